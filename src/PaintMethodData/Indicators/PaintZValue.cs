/*
 * Draws each computed iteration's z as a full-width horizontal line scaled between the model's
 * minimum and maximum function values, and marks any iteration whose z is infinite with a red
 * square in the top-left corner.
 */
using System;
using System.Drawing;
using System.Collections;
using OML_NET;


namespace Absolut.PaintMethodData.Indicators
{
    /// <summary>
    ///  Значения функци Z
    /// </summary>
     class PaintZValue
    {
        private Model m;
        private OML_NET.OML oml_obj;

        public PaintZValue(Model _m)
        {
            m = _m;
        }


        public void paint(Graphics g, Rectangle r)
        {
            oml_obj = m.oml;
            double minFun = m.getMinFunction(); // мин функция без <Ymin
            double maxFun = m.getMaxFunction(); // макс функция

            double Z;
            int H = r.Height;

            ArrayList traces = m.calcedVal; // массив всех итераций

            Pen penBorder = BVS.build().BorderPen;
            Pen penLine = BVS.build().ValuePen;
            // A 2-pixel pen of the value pen's colour, disposed at the end, so the pen from BVS is
            // not changed.
            penLine = new Pen(penLine.Color, 2);
            Brush pBrushBG = BVS.build().BG_Brush;
            
            g.FillRectangle(pBrushBG, r);

            bool zIsInf = false;
            for (int i = 0; i < m.indexIter; i++)
            {
                NextPoint np = (NextPoint)traces[i];
                Z = np.z;

                if (Double.IsInfinity(Z))
                {
                    zIsInf = true;
                    continue;
                }
                double coeffY = ((Z - minFun) / (maxFun - minFun) * (H-10));// коэфициент отношения положения X к Y
                coeffY = r.Y + H - coeffY;
                g.DrawLine(penLine, r.X, (int)coeffY, r.X + r.Width, (int)coeffY);
            }
            if (zIsInf)
            {
                Brush br = new SolidBrush(Color.Red);
                g.FillRectangle(br, r.X, r.Y, 10, 10);
                br.Dispose();
            }

            g.DrawRectangle(penBorder, r);
            penLine.Dispose();



        }

 }
}
