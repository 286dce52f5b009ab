/*
 * Lets the user recolor a shared brush through a color dialog, then asks the main form to repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Absolut
{
    public class SetSTDBrush : ISetColor
    {
        SolidBrush p;
        MainForm mf;
        public SetSTDBrush(Brush _p, MainForm _mf)
        {
            // The brush must be a SolidBrush, or this cast throws.
            p = (SolidBrush)_p;
            mf = _mf;
        }
        public Color getColor()
        {
            return p.Color;
        }

        public void setColor()
        {
            ColorDialog cd1 = new ColorDialog();
            cd1.AllowFullOpen = false;
            cd1.ShowHelp = true;
            cd1.Color = p.Color;
            if (cd1.ShowDialog() == DialogResult.OK)
            {
                // The brush object is changed in place, so every holder of it draws with the new
                // color.
                p.Color = cd1.Color;
                mf.Repaint();
            }
        }
    }
}
