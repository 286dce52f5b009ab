/*
 * Draws a 400×200 log-log panel that sets the error of the best point found so far, measured
 * against the model's bestX and bestZ, on two axes: x error horizontally and z error vertically. A
 * shaded rectangle grows from the lower-left corner to the error pair, and a vertical line marks
 * eps on the same x scale. getXpnt and getYpnt share one mapping over five decades, from 1e-6 to
 * 0.1.
 */
using System;
using System.Drawing;
using Absolut.Properties;

namespace Absolut.PaintMethodData
{
    class GetTempAccuracy
    {
        Model m;
        OML_NET.OML oml_obj;

        public GetTempAccuracy(Model _m)
        {
            this.m = _m;
            oml_obj = m.oml;
        }
        /// <summary>
        /// Draws a triangle 10 wide and 12 tall at offset (x, y) inside r, as the delta sign
        /// between "log" and the axis letter.
        /// </summary>
        private void paintDelta(int x, int y, Rectangle r, Graphics g)
        {
            Pen p = new Pen(BVS.build().v_TextBrush, 2);
            g.DrawLine(p, r.X + x, r.Y + y + 16, r.X + x + 5, r.Y + y + 4);
            g.DrawLine(p, r.X + x + 5, r.Y + y + 4, r.X + x + 10, r.Y + y + 16);
            g.DrawLine(p, r.X + x, r.Y + y + 16, r.X + x + 10, r.Y + y + 16);
            p.Dispose();
        }

        /// <summary>
        /// Maps log10(x)+1 from -5..0 onto the width, so 1e-6 lands on the left edge and 0.1 on the
        /// right; 0.001 gives (5-2)/5 = 0.6 of the width. Positions outside the box are clamped to
        /// its edges.
        /// </summary>
        private int getXpnt(Rectangle r_tmp, double x)
        {
            double yk = Math.Log10(x);
            yk++;
            yk = (5 + yk) / 5;
            yk *= r_tmp.Width;
            int xx = r_tmp.X + (int)yk;
            if (xx < r_tmp.X)
                xx = r_tmp.X;
            if (xx > r_tmp.X + r_tmp.Width)
                xx = r_tmp.X + r_tmp.Width;

            return xx;
        }
        /// <summary>
        /// Uses the same mapping as getXpnt, flipped so that larger values sit higher: 0.001 gives
        /// 0.6 of the height, which is drawn 40% down from the top.
        /// </summary>
        private int getYpnt(Rectangle r_tmp, double y)
        {
            double yk = Math.Log10(y);
            yk++;
            yk = (5 + yk) / 5;
            yk *= r_tmp.Height;
            yk = r_tmp.Height - yk;
            int yy = r_tmp.Y + (int)yk;
            if (yy < r_tmp.Y)
                yy = r_tmp.Y;
            if (yy > r_tmp.Y + r_tmp.Height)
                yy = r_tmp.Y + r_tmp.Height;

            return yy;
        }

        public Image getImage()
        {
            int x = 400, y = 200;
            Pen p_b = BVS.build().BorderPen;
            Pen p_acc = BVS.build().Accent_Pen;
            Brush b = BVS.build().BG_Brush;
            Brush br_t = BVS.build().TextBrush;
            FontFamily ff = new FontFamily("courier new");
            Font f = new Font(ff, 18, FontStyle.Bold, GraphicsUnit.Pixel);
            Rectangle r = new Rectangle(0, 0, x, y);
            Bitmap bmp = new Bitmap(x, y);
            Graphics gg = Graphics.FromImage(bmp);

            gg.FillRectangle(b, r);
            {
                //z
                gg.DrawString("log  z", f, br_t, r.X + 10, r.Y + 0);
                paintDelta(58, 0, r, gg);
                //x
                gg.DrawString("log  x", f, br_t, r.X + 320, r.Y + 180);
                paintDelta(365, 180, r, gg);
                gg.DrawString("min", f, br_t, r.X + 10, r.Y + 180);
            }
            Rectangle r_tmp = new Rectangle(10, 25, x - 20, y - 50);
            {
                // Before the first iteration there is no best point, so no error area.
                if (m.indexIter > 0)
                {
                    int indexBest = m.indexBestIter;
                    OML_NET.NextPoint np = (OML_NET.NextPoint)m.calcedVal[indexBest];
                    double dltx = Math.Abs(m.bestX - np.x);
                    double dltz = Math.Abs(m.bestZ - np.z);

                    int xx = getXpnt(r_tmp, dltx);
                    int yy = getYpnt(r_tmp, dltz);

                    // Spans from the left edge to xx and from yy down to the bottom, so when both
                    // errors are small only a small lower-left corner is shaded.
                    Rectangle r1 = new Rectangle(r_tmp.X, yy, xx - r_tmp.X, r_tmp.Y + r_tmp.Height - yy);
                    gg.FillRectangle(BVS.build().BG_Accent2_Brush, r1);
                    gg.DrawRectangle(p_b, r1);
                }

                double stepX = r_tmp.Width / 5.0;
                double stepY = r_tmp.Height / 5.0;

                gg.DrawRectangle(p_b, r_tmp);
                // Four ticks per axis split it into five parts, one per decade of the log scale.
                for (int i = 1; i <= 4; i++)
                {
                    gg.DrawLine(p_b, (int)(r_tmp.X + i * stepX), r_tmp.Y + r_tmp.Height, (int)(r_tmp.X + i * stepX), r_tmp.Y + r_tmp.Height - 8);
                    gg.DrawLine(p_b, r_tmp.X, (int)(r_tmp.Y + i * stepY), r_tmp.X + 8, (int)(r_tmp.Y + i * stepY));
                }
            }
            gg.DrawRectangle(p_b, r);

            // Drawn after the frame so the eps line stays on top. It uses the error scale, so a
            // shaded area ending left of it means the x error is below eps.
            int xxx = getXpnt(r_tmp, oml_obj.eps);
            gg.DrawLine(p_acc, xxx, r.Y, xxx, r.Y + r.Height);
            gg.Dispose();
            f.Dispose();
            ff.Dispose();
            return bmp;
        }
    }
}
