/*
 * Draws how X moved across iterations as a polyline: the horizontal position comes from each
 * stored point's x through the inherited panel mapping, the vertical one from the iteration
 * number, rising from the bottom of the rectangle.
 */
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using OML_NET;
using Absolut.PaintMethodData.Indicators;


namespace Absolut.PaintMethodData.Indicators
{
    /// <summary>
    /// Динамика Х
    /// </summary>
    class PaintDynamicX : CalcPositionAtBox
    {
        public PaintDynamicX(Model _m): base (_m){}

        public void paint(Graphics g, Rectangle r)
        {
            oml_obj = m.oml;
            double minFun = m.getMinFunction();
            double maxFun = m.getMaxFunction();
            // Only the X of getPointAtPanel is kept, so this mid value just fills the Y argument.
            double valFun = (maxFun + minFun) / 2; // эмпирическое значение 1 части графика динамики

            int H = r.Height;

            int N = oml_obj.maxiter; // кол-во итераци

            ArrayList traces = m.calcedVal; // массив всех итераций

            Pen penBorder = BVS.build().BorderPen;
            if (lensBr) penBorder = BVS.build().BorderLeansPen;
            Pen penLine = BVS.build().ValuePen;
            Brush pBrushBG = BVS.build().BG_Brush;
            
            g.FillRectangle(pBrushBG, r);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Each iteration takes H / maxiter pixels: H = 100 and maxiter = 200 give 0.5, so
            // iteration 10 sits 5 pixels above the bottom.
            double coeffY=(double)H / N;

            // Рисование динамики X
            for (int i = 1; i < m.indexIter; i++)
            {
                Point p1 = getPointAtPanel(((NextPoint)traces[i - 1]).x, valFun, r);// Рисуемый отрезок
                Point p2 = getPointAtPanel(((NextPoint)traces[i]).x, valFun, r);// Рисуемый отрезок

                int y1 = r.Y + r.Height - (int)((i - 1) * coeffY);
                int y2 = r.Y + r.Height - (int)((i) * coeffY);
                p1.Y = y1; p2.Y = y2;

                g.DrawLine(penLine, p1, p2);
            }


            // Рисование рамки
            g.DrawRectangle(penBorder, r);
        }


 }
}
