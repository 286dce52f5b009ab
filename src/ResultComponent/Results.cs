/*
 * Collects finished runs and reports counts and integer averages of their iteration counts, split
 * into successful runs, where dx_exp is at most eps, and the rest. add and remove keep cnt_true, a
 * tally of successful runs per iteration count, in step with the list. paintCharactiristic turns
 * that tally into a cumulative success curve scaled by the total number of runs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Absolut.Properties;

namespace Absolut.ResultComponent
{
    public class Results
    {
        /// <summary>
        /// The key is an iteration count, and the value is the number of successful runs that took
        /// exactly that many iterations.
        /// </summary>
        private Dictionary<int, int> cnt_true = new Dictionary<int, int>();
        private int ID;

        ArrayList res = new ArrayList();
        public Pen p_res = BVS.build().ResultPen;
        Color drawColor;

        public Results()
        {

        }
        public Results(Color c)
        {
            this.p_res = new Pen(c, 2);
        }
        /// <summary>
        /// The ID counter is not reset, so IDs stay unique across clean calls.
        /// </summary>
        public void clean()
        {
            res.Clear();
            cnt_true.Clear();
        }
        /// <summary>
        /// IDs start at 1, because the counter begins at 0 and is incremented first.
        /// </summary>
        public int getID()
        {
            ID++;
            return ID;
        }

        public int Count
        {
            get { return res.Count; }
        }
        public int Avg
        {
            get
            {
                if (this.Count == 0)
                    return 0;
                int ans = 0;
                foreach (Result r in res)
                {
                    ans += r.iterCount;
                }
                // Integer division truncates: a total of 250 over 3 runs gives 83.
                return ans / Count;
            }
        }
        public int CountPositive
        {
            get
            {
                int ans = 0;
                foreach (Result r in res)
                {
                    if (r.dx_exp <= r.eps)
                        ans++;
                }
                return ans;
            }
        }
        public int AvgPositive
        {
            get
            {
                if (this.CountPositive == 0)
                    return 0;
                int ans = 0;
                foreach (Result r in res)
                {
                    if (r.dx_exp <= r.eps)
                        ans += r.iterCount;
                }
                return ans / CountPositive;
            }
        }
        public int CountNegative
        {
            get
            {
                // Counts every run not counted as successful, that is, runs whose dx_exp is above
                // eps.
                return Count - CountPositive;
            }
        }
        public int AvgNegative
        {
            get
            {
                if (this.CountNegative == 0)
                    return 0;
                int ans = 0;
                foreach (Result r in res)
                {
                    if (r.dx_exp > r.eps)
                        ans += r.iterCount;
                }
                return ans / CountNegative;
            }
        }
        public double AvgNegativeDx
        {
            get
            {
                if (this.CountNegative == 0)
                    return 0;
                double ans = 0;
                foreach (Result r in res)
                {
                    if (r.dx_exp > r.eps)
                        ans += r.dx_exp;
                }
                return ans / CountNegative;
            }
        }
        /// <summary>
        /// A successful run's count is taken back out of cnt_true so the chart matches the list. A
        /// key left at zero is dropped, as the chart divides by the run count. An unknown ID changes
        /// nothing.
        /// </summary>
        public void remove(int ID_res)
        {
            // The loop stops right after removing, since changing the ArrayList would make the
            // enumerator throw on its next step.
            foreach (Result r in res)
            {
                if (r.ID == ID_res)
                {
                    if (r.dx_exp <= r.eps && --cnt_true[r.iterCount] == 0)
                        cnt_true.Remove(r.iterCount);
                    res.Remove(r);
                    break;
                }
            }
        }
        /// <summary>
        /// Returns the new run's ID, which remove takes later to delete it.
        /// </summary>
        public int add(int bestIter, int iterCount, Double eps, Double dx_exp)
        {
            int id = getID();
            Result r = new Result(id, bestIter, iterCount, eps, dx_exp);
            res.Add(r);

            if (r.dx_exp <= r.eps)
            {
                if (!cnt_true.ContainsKey(r.iterCount))
                    cnt_true[r.iterCount] = 1;
                else
                    cnt_true[r.iterCount] += 1;
            }

            return id;
        }

        public void paintCharactiristic(Graphics g, Rectangle r)
        {
            paintCharactiristic(g, r, false);
        }

        /// <summary>
        /// Draws a line from the bottom-left corner through one point per successful iteration
        /// count, in ascending order. Each point's height is the fraction of all runs, failed ones
        /// included, that succeeded within that many iterations. Example with 4 runs, successes at
        /// 50, 50 and 120, and a 300×100 box: the points fall at x 50, 50 up, and x 120, 75 up,
        /// then the line runs flat to the right edge.
        /// </summary>
        public void paintCharactiristic(Graphics g, Rectangle r, bool formula)
        {
            {
                Point p0 = new Point(r.X, r.Y + r.Height);
                Point p1;
                Point countPoint;
                double count = res.Count;
                int sum_cpnt = 0;
                List<int> keys = cnt_true.Keys.ToList();
                keys.Sort();
                foreach (int i in keys)
                {
                    int val = cnt_true[i];
                    double pnt_x = r.X;
                    if (formula)
                    {
                        // The log scale puts counts of 10 or fewer on the left edge.
                        if (i > 10)
                            pnt_x += -399 + 172.8147 * Math.Log(i);
                    }
                    else
                        pnt_x += i / 300.0 * r.Width;
                    sum_cpnt += val;
                    double pnt_y = r.Y + r.Height - sum_cpnt / count * r.Height;
                    countPoint = new Point((int)pnt_x, (int)pnt_y);
                    g.DrawLine(p_res, p0, countPoint);
                    p0 = countPoint;
                }

                // Extends the last level to the right edge; with no successful runs, only the
                // bottom edge gets this line.
                p1 = new Point(r.X + r.Width, p0.Y);
                g.DrawLine(p_res, p0, p1);
            }
        }
    }
}
