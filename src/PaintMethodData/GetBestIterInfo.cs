/*
 * Renders a 200×60 bitmap panel showing which iteration so far gave the best value, with its z and
 * x to six decimals. The labels are always drawn. The numbers appear only once the model reports
 * at least one iteration, and come from the model's list of computed points at its best index.
 */
using System;
using System.Drawing;
using Absolut.Properties;

namespace Absolut.PaintMethodData
{
    class GetBestIterInfo
    {
        Model m;
        OML_NET.OML oml_obj;
        public GetBestIterInfo(Model _m)
        {
            m = _m;
        }
        public Image getImage()
        {
            oml_obj = m.oml;
            int x = 200, y = 60;
            Pen p_b = BVS.build().BorderPen;
            Brush b = BVS.build().BG_Brush;
            Brush br_t = BVS.build().TextBrush;
            Brush br_acc = BVS.build().TextAсcentBrush;
            FontFamily ff = new FontFamily("courier new");
            Font f = new Font(ff, 18, FontStyle.Bold, GraphicsUnit.Pixel);
            Rectangle r = new Rectangle(0, 0, x, y);
            Bitmap bmp = new Bitmap(x, y);
            Graphics gg = Graphics.FromImage(bmp);

            gg.FillRectangle(b, r);
            Rectangle orr = r;
            gg.DrawRectangle(p_b, orr);
            {
                gg.DrawString(UserResString.getStr("Best"), f, br_t, orr.X + 5, orr.Y);
                gg.DrawString("z = ", f, br_t, orr.X + 5, orr.Y + 20);
                gg.DrawString("x = ", f, br_t, orr.X + 5, orr.Y + 40);
                // Before the first iteration there is no best point to read, so the panel keeps
                // only its labels.
                if (m.indexIter > 0)
                {

                    int indexBest = m.indexBestIter;
                    OML_NET.NextPoint np = (OML_NET.NextPoint)m.calcedVal[indexBest];
                    // The stored index starts at zero, so the shown number is one higher: index 4
                    // is shown as 5.
                    gg.DrawString((indexBest + 1).ToString(), f, br_acc, orr.X + 100, orr.Y);
                    gg.DrawString(String.Format("{0:F6}", np.z), f, br_acc, orr.X + 45, orr.Y + 20);
                    gg.DrawString(String.Format("{0:F6}", np.x), f, br_acc, orr.X + 45, orr.Y + 40);

                }
                gg.DrawRectangle(p_b, r);
            }
            // Only the Graphics and the font objects made here are disposed; the returned bitmap
            // belongs to the caller.
            gg.Dispose();
            f.Dispose();
            ff.Dispose();
            return bmp;
        }
    }
}
