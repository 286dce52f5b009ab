using OML_NET;
using System.Collections;
using System.Drawing;

namespace Absolut.PaintMethodData.Indicators
{
    /// <summary>
    /// Histogram of trial points split into Nshow bands over [A, B], drawn as bars growing upward
    /// from the bottom edge; the bar scale comes from all trials of the run, as in PaintDensityZ.
    /// </summary>
    class PaintDensityX
    {
        Model m;
        int Nshow = 40;
        int[] cntValue;

        public PaintDensityX(Model _m)
        {
            m = _m;
            cntValue = new int[Nshow];
        }

        int band(double x)
        {
            int i = (int)((x - m.oml.A) / (m.oml.B - m.oml.A) * Nshow);
            if (i < 0) i = 0;
            if (i >= Nshow) i = Nshow - 1;
            return i;
        }

        public void paint(Graphics g, Rectangle r)
        {
            ArrayList traces_all = m.calcedVal;
            for (int i = 0; i < Nshow; i++) cntValue[i] = 0;
            foreach (NextPoint np in traces_all) cntValue[band(np.x)]++;
            int maxY = 1;
            for (int i = 0; i < Nshow; i++) if (maxY < cntValue[i]) maxY = cntValue[i];
            for (int i = 0; i < Nshow; i++) cntValue[i] = 0;
            for (int i = 0; i < m.indexIter; i++) cntValue[band(((NextPoint)traces_all[i]).x)]++;

            g.FillRectangle(BVS.build().BG_Brush, r);
            for (int i = 0; i < Nshow; i++)
            {
                int X = r.X + r.Width * i / Nshow;
                int W = r.X + r.Width * (i + 1) / Nshow - X;
                int H = (int)((double)r.Height / maxY * cntValue[i] + 0.5);
                g.FillRectangle(BVS.build().BG_Stat_Brush, X, r.Y + r.Height - H, W, H);
                g.DrawRectangle(BVS.build().BorderDensityPen, X, r.Y + r.Height - H, W, H);
            }
            g.DrawRectangle(BVS.build().BorderPen, r);
        }
    }
}
