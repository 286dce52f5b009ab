/*
 * Plots the objective over the shown interval as a polyline into a cached bitmap, then draws that
 * bitmap into the requested rectangle. The cache is rebuilt only when the base class flags a
 * repaint, the size changes, the oml object or its version changes, the model's version grows, or
 * no bitmap exists yet. Otherwise the same image is reused.
 */
using System;
using System.Drawing;
using Absolut.Properties;

namespace Absolut.PaintMethodData
{
    class PaintFunction : CalcPositionAtBox
    {
        private Bitmap bmp;
        private int v, oml_v;
        /// <summary>
        /// Upper limit on line segments per curve; the second constructor overrides it.
        /// </summary>
        private int N = 200;
        private Rectangle r_tmp = new Rectangle();
        public PaintFunction(Model _m) : base(_m)
        { v = _m.getV; oml_v = 0; }
        public PaintFunction(Model _m, int _N) : base(_m)
        { N = _N; v = m.getV; oml_v = 0; }


        public void paint(Graphics gg, Rectangle r)
        {
            Boolean need_new_display = this.NeedRepaint;

            Rectangle retBounds = r;

            // Only the size is compared, so moving the rectangle alone reuses the cached image.
            if (r_tmp.Width != r.Width || r_tmp.Height != r.Height)
            {
                need_new_display = true;
                r_tmp = new Rectangle(0, 0, r.Width, r.Height);
            }
            if (this.oml_obj != m.oml)
            {
                this.oml_obj = m.oml;
                need_new_display = true;
            }
            if (oml_obj != null && oml_obj.getV != oml_v)
            {
                need_new_display = true;
                this.oml_v = this.oml_obj.getV;
            }
            if (this.v < m.getV)
            {
                need_new_display = true;
                this.v = m.getV;
            }
            if (this.bmp == null)
            {
                need_new_display = true;
            }
            if (need_new_display)
            {
                // The cache is drawn at its own origin, and retBounds keeps the caller's position
                // for the final DrawImage.
                r = new Rectangle(0, 0, r.Width, r.Height);
                bmp?.Dispose();
                bmp = new Bitmap(r.Width, r.Height);
                Graphics g = Graphics.FromImage(bmp);

                oml_obj = this.m.oml;
                double A = oml_obj.A;
                double B = oml_obj.B;
                double curX;
                double curY;
                if (userA != userB)
                {
                    A = userA;
                    B = userB;
                }
                int X = r.Width;
                // At most one segment per three pixels: a 300-pixel width gives min(200, 100) =
                // 100 segments, each (B-A)/100 wide.
                int countStep = Math.Min(N, X / 3);
                double stepX = (B - A) / countStep;

                Pen p_border = BVS.build().BorderPen;
                Pen p = BVS.build().GraphPen;
                if (this.lensBr)
                    p_border = BVS.build().BorderLeansPen;
                Brush br = BVS.build().BG_Accent_Brush;
                g.FillRectangle(br, r);

                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Point T;
                // The curve starts at A, and each step links the new point to the previous one,
                // ending at B.
                Point oldPoint = getPointAtPanel(A, oml_obj.calcFuncValue(A), r);
                for (int i = 1; i <= countStep; i++)
                {
                    curX = A + i * stepX;
                    curY = oml_obj.calcFuncValue(curX);
                    T = getPointAtPanel(curX, curY, r);
                    g.DrawLine(p, T, oldPoint);
                    oldPoint = T;
                }
                g.DrawRectangle(p_border, r);
                g.Dispose();
            }
            NeedRepaint = false;
            gg.DrawImage(bmp, retBounds);
        }
    }
}
