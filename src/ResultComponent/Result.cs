/*
 * Holds one finished run: its ID, best iteration, iteration count, eps and final distance dx_exp.
 * Runs sort by iteration count.
 */
using System;

namespace Absolut.ResultComponent
{
    public class Result : IComparable
    {
        public int ID = -1;
        public int bestIter = 0;
        public int iterCount = 0;
        public Double eps = 0;
        public Double dx_exp = 0;
        /// <summary>
        /// Returns a negative value when this run took fewer iterations than obj; any object that
        /// is not a Result compares as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            Result rs = obj as Result;
            if (rs == null)
                return 0;
            else
                return this.iterCount - rs.iterCount;
        }
        public Result(int ID, int bestIter, int iterCount, Double eps, Double dx_exp)
        {
            this.ID = ID;
            this.bestIter = bestIter;
            this.iterCount = iterCount;
            this.eps = eps;
            this.dx_exp = dx_exp;
        }
    }
}
