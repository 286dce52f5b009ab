/*
 * Maps between function coordinates and pixel positions inside a rectangle, in both directions, as
 * a base for the panels that draw the function and its trace. The horizontal range is the model's
 * oml A..B unless setBorder has stored a zoom window, which is used whenever userA differs from
 * userB. The vertical range is the model's current min and max function values, with values drawn
 * from 5 pixels above the bottom edge up to 5 pixels below the top edge, so larger values appear
 * higher.
 */
using OML_NET;
using System.Drawing;

namespace Absolut.PaintMethodData
{
    class CalcPositionAtBox
    {
        protected Model m;
        protected OML oml_obj;
        /// <summary>
        /// Zoom window; both start at 0, and while they are equal the full A..B range is used.
        /// </summary>
        protected double userA, userB;
        protected bool needRepaint;
        protected bool lensBr;
        public bool NeedRepaint { get => needRepaint; set => needRepaint = value; }
        public bool LensBrorder { get => lensBr; set => lensBr = value; }

        public CalcPositionAtBox(Model _m)
        {
            needRepaint = true;
            m = _m;
            oml_obj = m.oml;
        }
        public Point getPointAtPanel(double x , double value, Rectangle r)
        {
            needRepaint = true;
            double a = oml_obj.A;
            double b = oml_obj.B;
            if (userA != userB)
            {
                a = userA;
                b = userB;
            }
            double minF = m.getMinFunction();
            double maxF = m.getMaxFunction();
            int cntW = r.Width;
            int cntH = r.Height;
            double px, py;
            px = 0;
            // x at or below a stays at px = 0. Example: a = 0, b = 10, width 200, x = 2.5 gives px
            // = 2.5 * 200 / 10 = 50.
            if (x > a && x < b)
            {
                px = (x - a) * cntW / (b - a);
            }
            if (x >= b)
            {
                px = cntW;
            }
            // value = minF gives py = 0, so the point sits at cntH - 5; value = maxF gives cntH -
            // 10, so it sits at 5.
            py = (value - minF) / (maxF - minF) * (cntH - 10);
            py = cntH - 5 - py;
            return new Point((int)(px) + r.X, (int)(py) + r.Y);
        }

        /// <summary>
        /// Sets a zoom window of width |b - a|, shifting it to stay inside [A, B] while keeping its
        /// width.
        /// </summary>
        public void setBorder(double a , double b)
        {
            oml_obj = m.oml;
            double width = System.Math.Abs(b - a);
            userA = a;
            userB = b;
            // Both conditions hold together, so for a > b the bounds are swapped and each is
            // pushed 0.00001 outward.
            if (a > b) userA = b - 0.00001;
            if (b < a) userB = a + 0.00001;
            // Each clamp shifts the window back inside the range while keeping its width.
            if (userA <= oml_obj.A)
            {
                userA = oml_obj.A;
                userB = userA + width;
            }
            if (userB >= oml_obj.B)
            {
                userB = oml_obj.B;
                userA = userB - width;
            }
        }
        public DPoint getPointAtFunction(int X, int Y , Rectangle r)
        {
            oml_obj = m.oml;
            double px, py;
            double a = oml_obj.A;
            double b = oml_obj.B;
            if (userA != userB)
            {
                a = userA;
                b = userB;
            }
            double minF = m.getMinFunction();
            double maxF = m.getMaxFunction();
            int cntW = r.Width;
            int cntH = r.Height;
            // Inverse of getPointAtPanel horizontally. Example: a = 0, b = 10, width 200, X = r.X
            // + 50 gives 2.5.
            px = (b - a) / (cntW);
            px *= (X - r.X);
            px += a;
            py = (maxF - minF) / (cntH - 10);
            // Y is not shifted by r.Y here, unlike X.
            int yr = cntH - Y - 5;
            py *= yr;
            py += minF;
            return new DPoint(px, py);
        }

    } // class CalcPositionAtBox

} // namespace Absolut.PaintMethodData
