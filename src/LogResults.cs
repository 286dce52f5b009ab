using System.Collections.Generic;
using System.Globalization;

namespace Absolut
{
    /// <summary>
    /// One journal record: the state of a window's run at the moment it was written.
    /// </summary>
    public class LogEntry
    {
        public int id;
        public int winID;
        public string title;
        /// <summary>Index of the best trial, counting from 0 (shown as bestIter + 1).</summary>
        public int bestIter;
        public int lastIter;
        public double eps;
        public double dx;
        public double bestX;
        public double bestZ;
        public int methodCode;
        public string methodName;
        public string taskName;
        /// <summary>The method's own parameters in short form, for example "r=2".</summary>
        public string param;
        /// <summary>dx &lt;= eps, the rule Results.CountPositive uses.</summary>
        public bool success;
    }

    /// <summary>
    /// The journal of one window. IDs start at 1 and only grow; clean does not reset them.
    /// </summary>
    public class LogResults
    {
        int lastID;
        public List<LogEntry> entries = new List<LogEntry>();

        public int add(int winID, string title, int bestIter, int lastIter, double eps, double dx, double bestX, double bestZ, OML_NET.OML oml)
        {
            LogEntry e = new LogEntry();
            e.id = ++lastID;
            e.winID = winID;
            e.title = title;
            e.bestIter = bestIter;
            e.lastIter = lastIter;
            e.eps = eps;
            e.dx = dx;
            e.bestX = bestX;
            e.bestZ = bestZ;
            e.methodCode = oml.getMethod();
            e.methodName = UserResString.getMethodName(e.methodCode);
            e.taskName = oml.Name;
            e.param = methodParam(oml);
            e.success = dx <= eps;
            entries.Add(e);
            return e.id;
        }

        public void remove(int id)
        {
            entries.RemoveAll(e => e.id == id);
        }

        public void clean()
        {
            entries.Clear();
        }

        /// <summary>
        /// The parameters each method's dialog edits: r for the AGP family, L for the broken-line
        /// method, the Kushner parameter, the mixing step and the local index.
        /// </summary>
        static string methodParam(OML_NET.OML oml)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            switch (oml.getMethod())
            {
                case 0: return string.Format(ci, "r={0}", oml.p_knd);
                case 3: return string.Format(ci, "L={0}", oml.p_lip);
                case 5: return string.Format(ci, "p={0}", oml.p_par);
                case 8: return string.Format(ci, "r={0}, s={1}", oml.p_knd, oml.p_smx);
                case 10: return string.Format(ci, "r={0}, s={1}, l={2}", oml.p_knd, oml.p_smx, oml.p_slk);
                default: return "";
            }
        }
    }
}
