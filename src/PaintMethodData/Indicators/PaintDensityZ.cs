/*
 * Draws a horizontal histogram of the z values of the model's computed points, split into Nshow
 * equal bands over the model's min to max function values. A first pass over every point finds the
 * largest band count, which fixes the bar scale. A second pass counts only the first indexIter
 * points, so the bars grow against that fixed scale as the iteration index advances. Bars are
 * right-aligned, with the lowest band drawn at the bottom.
 */
using OML_NET;
using System.Collections;
using System.Drawing;

namespace Absolut.PaintMethodData.Indicators
{
    class PaintDensityZ
    {
        Model m;
        OML oml_obj;
        int Nshow = 10;
        int[] cntValue;

        public PaintDensityZ(Model _m)
        {
            m = _m;
            // One slot more than the bands; values equal to the maximum go into the top band.
            cntValue = new int[Nshow + 1];
        }

        public void paint(Graphics g, Rectangle r)
        {

            oml_obj = m.oml;
            double minF = m.getMinFunction();
            double maxF = m.getMaxFunction();
            int curIndex;
            double tagX;
            int w = r.Width;
            int h = r.Height;
            ArrayList traces_all = m.calcedVal;
            for (int i = 0; i < Nshow + 1; i++) cntValue[i] = 0;
            foreach (NextPoint np in traces_all)
            {
                tagX = np.z;
                tagX -= minF;
                tagX /= (maxF - minF);
                tagX *= Nshow;
                // Example: minF = 0, maxF = 20, z = 7 gives 7 / 20 * 10 = 3.5, so index 3.
                curIndex = (int)tagX;
                if (curIndex < 0) curIndex = 0;
                // Indices at or above Nshow go into the top drawn band.
                if (curIndex >= Nshow) curIndex = Nshow - 1;
                cntValue[curIndex]++;
            }
            int maxY = 1; // чтоб точно не было деления на 0
            for (int i = 0; i < Nshow + 1; i++) if (maxY < cntValue[i]) maxY = cntValue[i];
            for (int i = 0; i < Nshow + 1; i++) cntValue[i] = 0;
            // Counts are reset and rebuilt from only the points up to indexIter, while maxY still
            // reflects all points.
            for (int i = 0; i < m.indexIter; i++)
            {
                NextPoint np = (NextPoint)traces_all[i];
                tagX = np.z;
                tagX -= minF;
                tagX /= (maxF - minF);
                tagX *= Nshow;
                // Clamped as in the first pass: an infinite value lies outside the bands.
                curIndex = (int)tagX;
                if (curIndex < 0) curIndex = 0;
                if (curIndex >= Nshow) curIndex = Nshow - 1;
                cntValue[curIndex]++;
            }
            Pen borderPen = BVS.build().BorderPen;
            Pen bdrPen = BVS.build().BorderDensityPen;
            Brush bg_Brush = BVS.build().BG_Brush;
            Brush bg_Stat_Brush = BVS.build().BG_Stat_Brush;
            g.FillRectangle(bg_Brush, r);
            // Integer band height; the top edges use h * i / Nshow, so rounding gaps are spread
            // over the bands.
            int dY = h / Nshow;
            double alf;
            int Y;
            int X;
            for (int i = 0; i < Nshow; i++)
            {
                Y = r.Y + h * i / (Nshow);
                // Row i = 0 is the top of the panel and shows band Nshow - 1. Example: w = 100,
                // maxY = 40, count 10 gives a bar 25 pixels wide.
                alf = (double)w / maxY * cntValue[Nshow - i - 1];
                X = r.X + r.Width - (int)(alf+0.5);
                g.FillRectangle(bg_Stat_Brush,  X, Y, (int)(alf+0.5), dY);
                g.DrawRectangle(bdrPen, X, Y, (int)(alf+0.5), dY);
            }
            g.DrawRectangle(borderPen, r);
        }

    } // class PaintDensityZ

} // namespace Absolut.PaintMethodData.Indicators
