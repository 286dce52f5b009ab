using System.Drawing;

namespace Absolut
{
    /// <summary>
    /// Something whose colour the colour dialog shows and lets the user change.
    /// </summary>
    public interface ISetColor
    {
        Color getColor();
        void setColor();
    }
}
