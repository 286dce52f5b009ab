/*
 * Reads and sets a method window's colorForm through a color dialog; unlike the pen and brush
 * setters, it triggers no main-form repaint itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Absolut
{
    public class SetWFMColor : ISetColor
    {
        WindowForMethod wfm;
        public SetWFMColor(WindowForMethod _wfm)
        {
            wfm = _wfm;
        }

        public Color getColor()
        {
            return wfm.colorForm;
        }

        public void setColor()
        {
            ColorDialog cd1 = new ColorDialog();
            // With AllowFullOpen off, the dialog offers only the basic palette, without the custom
            // color section.
            cd1.AllowFullOpen = false;
            cd1.ShowHelp = true;
            cd1.Color = wfm.colorForm;
            if (cd1.ShowDialog() == DialogResult.OK)
            {
                wfm.colorForm = cd1.Color;
            }
        }
    }
}
