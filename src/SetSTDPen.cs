/*
 * Lets the user recolor a shared pen through a color dialog, then asks the main form to repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Absolut
{
    public class SetSTDPen : ISetColor
    {
        Pen p;
        MainForm mf;
        public SetSTDPen(Pen _p, MainForm _mf)
        {
            p = _p;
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
                // Changes the pen object in place, so all code holding it picks up the new color;
                // a cancelled dialog changes nothing.
                p.Color = cd1.Color;
                mf.Repaint();
            }
        }
    }
}
