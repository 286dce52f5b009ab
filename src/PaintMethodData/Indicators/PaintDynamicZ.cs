/*
 * Plots the z value of each computed point against its iteration number, starting at the right
 * edge and stepping leftward by w / maxiter pixels per iteration. Only the vertical coordinate
 * from getPointAtPanel is used; its horizontal result is ignored. With no computed points, only
 * the background and border are drawn.
 */
using OML_NET;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Absolut.PaintMethodData.Indicators
{
    class PaintDynamicZ : CalcPositionAtBox
    {

        public PaintDynamicZ(Model _m) :base (_m) { 
        }

        void drawRect(Graphics g, Rectangle r)
        {
            Pen p = BVS.build().BorderPen;
            Brush b = BVS.build().BG_Brush;
            g.FillRectangle(b, r);
            g.DrawRectangle(p, r);

        }
        public void paint(Graphics g, Rectangle r)
        {
            int cnt = m.indexIter;
            if (cnt < 1) { drawRect(g, r); return; }
            oml_obj = m.oml;

            int w = r.Width;
            Pen borderPen = BVS.build().BorderPen;
            Pen graphPen = BVS.build().ValuePen;
            Brush b_Brush = BVS.build().BG_Brush;
            g.FillRectangle(b_Brush, r);
            // Example: width 200 and maxiter 100 give 2 pixels per iteration, so step i runs from
            // w - 2(i - 1) to w - 2i.
            double dX = (double)w / oml_obj.maxiter;
            NextPoint firstPoint =(NextPoint) m.calcedVal[0];
            double y = firstPoint.z;
            double x = firstPoint.x;
            Point start = getPointAtPanel(x,y, r);
            for (int i = 1; i < cnt; i++)
            {
                NextPoint np = (NextPoint)m.calcedVal[i];
                double x1 = np.x;
                double y1 = np.z;
                Point end = getPointAtPanel(x1, y1, r);
                int xL = (int)(w - dX * (i-1) + r.X);
                int xR= (int)(w - dX * i + r.X);
                g.DrawLine(graphPen, xL, start.Y, xR, end.Y);
                start = end;
            }
            g.DrawRectangle(borderPen, r);
        }

    } // class PaintDynamicZ

} // namespace Absolut.PaintMethodData.Indicators
