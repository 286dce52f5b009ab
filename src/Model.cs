using System;
using System.Collections;
using OML_NET;

namespace Absolut
{
    /// <summary>
    /// A task with its search: the trials of the current run are computed up front by the method
    /// and shown one by one (indexIter); the function's range and global minimum come from a fine
    /// scan.
    /// </summary>
    public class Model
    {
        const int ScanPoints = 5000;

        public OML oml;
        public ArrayList calcedVal = new ArrayList();

        int index_iter;
        int index_best_iter;
        bool calcMethod = true;
        bool manual;
        double minF, maxF, best_x, best_z;
        OML range_oml;
        int range_v = -1;
        int v;

        public Model()
        {
            oml = new OML();
            refresh();
        }

        /// <summary>
        /// A model for a picture of the function alone when calc is false: the method is not run.
        /// </summary>
        public Model(bool calc, double eps)
        {
            calcMethod = calc;
            oml = new OML();
            oml.eps = eps;
            refresh();
        }

        public int getV { get { checkRange(); return v; } }

        /// <summary>
        /// The function's global minimiser and minimum.
        /// </summary>
        public double bestX { get { checkRange(); return best_x; } }

        public double bestZ { get { checkRange(); return best_z; } }

        /// <summary>
        /// Trials shown so far; the best index follows the lowest z among them.
        /// </summary>
        public int indexIter
        {
            get { return index_iter; }
            set
            {
                index_iter = Math.Max(0, Math.Min(value, calcedVal.Count));
                index_best_iter = 0;
                for (int i = 1; i < index_iter; i++)
                    if (((NextPoint)calcedVal[i]).z < ((NextPoint)calcedVal[index_best_iter]).z)
                        index_best_iter = i;
            }
        }

        public int indexBestIter { get { return index_best_iter; } }

        public bool isManual { get { return manual; } }

        /// <summary>
        /// Distance from the best trial shown to the global minimiser.
        /// </summary>
        public double getDx
        {
            get
            {
                if (calcedVal.Count == 0) return Math.Abs(oml.B - oml.A);
                return Math.Abs(((NextPoint)calcedVal[index_best_iter]).x - bestX);
            }
        }

        public double getMinFunction() { checkRange(); return minF; }

        public double getMaxFunction() { checkRange(); return maxF; }

        /// <summary>
        /// Runs the method again and rewinds to the first trial.
        /// </summary>
        public void refresh()
        {
            manual = false;
            calcedVal = calcMethod ? oml.calc() : new ArrayList();
            range_v = -1;
            indexIter = 0;
        }

        /// <summary>
        /// Back to the first trial; after a manual search the method's trials are computed again.
        /// </summary>
        public void rewind()
        {
            if (manual) refresh();
            else indexIter = 0;
        }

        /// <summary>
        /// Manual search starts from the two ends of the interval.
        /// </summary>
        public void startManual()
        {
            manual = true;
            calcedVal = new ArrayList();
            calcedVal.Add(new NextPoint(oml.A, oml.calcFuncValue(oml.A)));
            calcedVal.Add(new NextPoint(oml.B, oml.calcFuncValue(oml.B)));
            range_v = -1;
            indexIter = calcedVal.Count;
        }

        public void addManual(double x)
        {
            x = Math.Max(oml.A, Math.Min(oml.B, x));
            calcedVal.Add(new NextPoint(x, oml.calcFuncValue(x)));
            range_v = -1;
            indexIter = calcedVal.Count;
        }

        void checkRange()
        {
            if (range_oml == oml && range_v == oml.getV) return;
            range_oml = oml;
            range_v = oml.getV;
            v++;
            double a = oml.A, b = oml.B, h = (b - a) / ScanPoints;
            int best = 0;
            best_z = double.MaxValue;
            minF = double.MaxValue;
            maxF = double.MinValue;
            for (int i = 0; i <= ScanPoints; i++)
            {
                double z = oml.calcFuncValue(a + i * h);
                if (double.IsNaN(z) || double.IsInfinity(z)) continue;
                if (z < best_z) { best_z = z; best = i; }
                maxF = Math.Max(maxF, z);
            }
            // Golden section search in the cells beside the best scan point.
            double lo = Math.Max(a, a + (best - 1) * h), hi = Math.Min(b, a + (best + 1) * h);
            double g = (Math.Sqrt(5) - 1) / 2;
            double x1 = hi - g * (hi - lo), x2 = lo + g * (hi - lo);
            double f1 = oml.calcFuncValue(x1), f2 = oml.calcFuncValue(x2);
            while (hi - lo > 1e-10)
            {
                if (f1 < f2) { hi = x2; x2 = x1; f2 = f1; x1 = hi - g * (hi - lo); f1 = oml.calcFuncValue(x1); }
                else { lo = x1; x1 = x2; f1 = f2; x2 = lo + g * (hi - lo); f2 = oml.calcFuncValue(x2); }
            }
            best_x = a + best * h;
            double zr = oml.calcFuncValue((lo + hi) / 2);
            if (zr < best_z) { best_z = zr; best_x = (lo + hi) / 2; }
            minF = best_z;
            foreach (NextPoint np in calcedVal)
            {
                if (double.IsNaN(np.z) || double.IsInfinity(np.z)) continue;
                minF = Math.Min(minF, np.z);
                maxF = Math.Max(maxF, np.z);
            }
            if (maxF <= minF) maxF = minF + 1;
        }
    }
}
