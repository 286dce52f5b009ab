/*
 * Renders a 200×60 bitmap showing the iteration budget, the iterations remaining, and a bar filled
 * in proportion to the iterations done. A vertical mark on the bar shows where the best iteration
 * so far falls within the budget.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Absolut.Properties;

namespace Absolut.PaintMethodData
{
    class GetProgressIterInfo
    {
        Model m;
        OML_NET.OML oml_obj;
        public GetProgressIterInfo(Model _m)
        {
            m = _m;
        }
        public Image getImage()
        {
            oml_obj = m.oml;
            int x = 200, y = 60;
            Pen p_b = BVS.build().BorderPen;
            Pen p_v = BVS.build().ValuePen;
            Brush b = BVS.build().BG_Brush;
            Brush bp = BVS.build().BG_Progress_Brush;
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
                gg.DrawString(UserResString.getStr("Resource"), f, br_t, orr.X + 5, orr.Y);
                gg.DrawString(oml_obj.maxiter.ToString(), f, br_acc, orr.X + 110, orr.Y);

                gg.DrawString(UserResString.getStr("Remainder"), f, br_t, orr.X + 5, orr.Y + 40);
                gg.DrawString((oml_obj.maxiter - m.indexIter).ToString(), f, br_acc, orr.X + 110, orr.Y + 40);

                // The bar is 180 pixels wide, inset 10 pixels on each side, and sits between the
                // two text rows.
                Rectangle pbr = new Rectangle(orr.X + 10, orr.Y + 20, x - 20, 20);

                // The fill width is the done fraction of the bar: with maxiter 200 and indexIter
                // 50, 50/200·180 gives 45 pixels. The double cast keeps the division from
                // truncating to zero.
                Rectangle pbr_cur = new Rectangle(pbr.X, pbr.Y, (int)(m.indexIter / (double)oml_obj.maxiter * pbr.Width), pbr.Height);
                gg.FillRectangle(bp, pbr_cur);

                int pnt;
                if (m.indexIter > 0)
                {
                    int indexBest = m.indexBestIter;
                    // The best index is scaled the same way and shifted by the bar's left edge, so
                    // best index 100 of 200 lands at 10+90 = 100.
                    pnt = (int)(indexBest / (double)oml_obj.maxiter * pbr.Width);
                    pnt += pbr.X;
                    gg.DrawLine(p_v, pnt, pbr.Y, pnt, pbr.Y + pbr.Height);
                }

                gg.DrawRectangle(p_b, pbr);
            }
            gg.DrawRectangle(p_b, r);
            gg.Dispose();
            f.Dispose();
            ff.Dispose();
            return bmp;
        }
    }
}
