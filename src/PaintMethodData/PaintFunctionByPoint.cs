/*
 * Draws the function as a polyline through its values at both ends of the visible range plus every
 * computed point lying strictly inside that range. Points are kept sorted by pixel X as they are
 * added, so the line runs left to right. The visible range is the zoom window from the base class
 * when one is set. With fewer than two computed points only the accent background and border
 * appear; LensBrorder switches the border pen.
 */
using OML_NET;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Absolut.PaintMethodData
{
    class PaintFunctionByPoint :CalcPositionAtBox
    {
        /// <summary>
        /// Buffer reused across paints; it only grows and is never shrunk.
        /// </summary>
        private Point[] points;

        public PaintFunctionByPoint(Model _m) : base (_m) {
            points = new Point[1];
        }
        void resetSizePointArray(int cnt)
        {
            // Two extra slots hold the endpoint values at a and b.
            if (points.Length < cnt + 2) points = new Point[cnt + 2];
        }
        void drawRect(Graphics g, Rectangle r)
        {
            Pen p = BVS.build().BorderPen;
            Brush b = BVS.build().BG_Accent_Brush;
            g.FillRectangle(b, r);
            g.DrawRectangle(p, r);

        }
        public void paint(Graphics g, Rectangle r)
        {
            int cnt = m.indexIter;
            if (cnt < 2) { drawRect(g,r); return; }
            oml_obj = m.oml;
            double a = oml_obj.A;
            double b = oml_obj.B;
            if (userA != userB)
            {
                a = userA;
                b = userB;
            }
            resetSizePointArray(cnt);
            double x = a;
            double value = oml_obj.calcFuncValue(x);
            // getPointAtPanel places a at the left edge and b at the right edge, bracketing every
            // inner point.
            points[0] = getPointAtPanel(x,value, r);
            x = b;
            value = oml_obj.calcFuncValue(x);
            points[1] = getPointAtPanel(x, value, r);
            int pointCount = 2;
            // Slots start at 2 because the endpoints occupy 0 and 1; computed point i - 2 feeds
            // slot i.
            for (int i = 2; i < cnt + 2; i++)
            {
                NextPoint np = (NextPoint)m.calcedVal[i-2];
                 x = np.x;
                 value = np.z;
                if (x > a && x < b)
                {
                    points[pointCount] = getPointAtPanel(x, value, r);
                    // bubble sort
                    for (int j = pointCount; j > 0; j--)
                    {
                        // The prefix is already sorted, so moving the new point left past larger X
                        // values keeps points[0..pointCount] in order.
                        if (points[j - 1].X > points[j].X)
                        {
                            Point tm = points[j];
                            points[j] = points[j - 1];
                            points[j - 1] = tm;
                        }
                    }
                    pointCount++;
                }
            }
            Pen borderPen = BVS.build().BorderPen;
            Pen graphPen = BVS.build().GraphPen;
            if (lensBr)
            {
                borderPen = BVS.build().BorderLeansPen;
            }
            Brush bgBrush = BVS.build().BG_Accent_Brush;
            g.FillRectangle(bgBrush, r);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            
            // Only the filled prefix is drawn; points outside the range were never stored.
            for (int k=0;k<pointCount-1;k++)
                g.DrawLine(graphPen, points[k], points[k + 1]);
            g.DrawRectangle(borderPen, r);

        }

    } // class PaintFunctionByPoint

} // namespace Absolut.PaintMethodData
