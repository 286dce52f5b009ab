// Stand-in for the outside optimisation library OML_NET: the objective function, kept as a
// small state (kind + data) that can be evaluated, copied and written to / read from text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Flee.PublicTypes;

namespace OML_NET
{
    internal class Func
    {
        const int KHansen = 0, KRandom = 1, KSpline = 2, KFormula = 3;
        static readonly string[] kinds = { "hansen", "random", "spline", "formula" };
        static readonly Random rnd = new Random();

        int kind;
        int num = 2;            // Hansen problem number
        double[] coef;          // random function: a_1..a_14, b_1..b_14
        double[] px, py, m2;    // spline nodes and second derivatives
        string text;            // formula text
        ExpressionContext ctx;
        IGenericExpression<double> expr;
        public double A, B;

        public static Func Hansen(int n)
        {
            Func f = new Func();
            f.kind = KHansen;
            f.num = n;
            switch (n)
            {
                case 3: case 6: f.A = -10; f.B = 10; break;
                case 5: f.A = 0; f.B = 1.2; break;
                case 7: f.A = 2.7; f.B = 7.5; break;
                case 11: f.A = -Math.PI / 2; f.B = 2 * Math.PI; break;
                case 14: f.A = 0; f.B = 4; break;
                case 15: f.A = -5; f.B = 5; break;
                case 16: f.A = -3; f.B = 3; break;
                case 19: f.A = 0; f.B = 6.5; break;
                default: f.num = 2; f.A = 2.7; f.B = 7.5; break;
            }
            return f;
        }

        public static Func RandomFunc(double[] c)
        {
            Func f = new Func();
            f.kind = KRandom;
            f.A = 0;
            f.B = 1;
            if (c == null || c.Length != 28)
            {
                c = new double[28];
                lock (rnd)
                    for (int i = 0; i < c.Length; i++) c[i] = 2 * rnd.NextDouble() - 1;
            }
            f.coef = c;
            return f;
        }

        /// <summary>Natural cubic spline; null when fewer than two distinct nodes.</summary>
        public static Func Spline(double[] xs, double[] ys)
        {
            List<KeyValuePair<double, double>> p = new List<KeyValuePair<double, double>>();
            for (int i = 0; i < xs.Length && i < ys.Length; i++) p.Add(new KeyValuePair<double, double>(xs[i], ys[i]));
            p.Sort((u, v) => u.Key.CompareTo(v.Key));
            List<double> x = new List<double>(), y = new List<double>();
            foreach (KeyValuePair<double, double> q in p)
                if (x.Count == 0 || q.Key > x[x.Count - 1]) { x.Add(q.Key); y.Add(q.Value); }
            int n = x.Count;
            if (n < 2) return null;
            Func f = new Func();
            f.kind = KSpline;
            f.px = x.ToArray();
            f.py = y.ToArray();
            f.A = f.px[0];
            f.B = f.px[n - 1];
            double[] m = new double[n], u2 = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double sig = (x[i] - x[i - 1]) / (x[i + 1] - x[i - 1]);
                double q = sig * m[i - 1] + 2;
                m[i] = (sig - 1) / q;
                double s = (y[i + 1] - y[i]) / (x[i + 1] - x[i]) - (y[i] - y[i - 1]) / (x[i] - x[i - 1]);
                u2[i] = (6 * s / (x[i + 1] - x[i - 1]) - sig * u2[i - 1]) / q;
            }
            m[n - 1] = 0;
            for (int i = n - 2; i >= 0; i--) m[i] = m[i] * m[i + 1] + u2[i];
            f.m2 = m;
            return f;
        }

        /// <summary>Compiles a formula in x; null when it does not compile or evaluate, or a &gt;= b.</summary>
        public static Func Formula(string s, double a, double b)
        {
            if (string.IsNullOrWhiteSpace(s) || !(a < b)) return null;
            Func f = new Func();
            f.kind = KFormula;
            f.text = s;
            f.A = a;
            f.B = b;
            try
            {
                f.ctx = new ExpressionContext();
                f.ctx.Imports.AddType(typeof(Math));
                f.ctx.Options.CaseSensitive = false;
                f.ctx.Variables["x"] = 0.0;
                f.expr = f.ctx.CompileGeneric<double>(s);
                f.Eval(a);
                f.Eval((a + b) / 2);
                f.Eval(b);
            }
            catch (Exception)
            {
                return null;
            }
            return f;
        }

        public Func Copy()
        {
            switch (kind)
            {
                case KRandom: return RandomFunc(coef);
                case KSpline: return Spline(px, py);
                case KFormula: return Formula(text, A, B);
                default: return Hansen(num);
            }
        }

        public double Eval(double x)
        {
            switch (kind)
            {
                case KRandom: return EvalRandom(x);
                case KSpline: return EvalSpline(x);
                case KFormula:
                    lock (ctx)
                    {
                        ctx.Variables["x"] = x;
                        return expr.Evaluate();
                    }
            }
            switch (num)
            {
                case 3:
                    double s = 0;
                    for (int k = 1; k <= 5; k++) s -= k * Math.Sin((k + 1) * x + k);
                    return s;
                case 5: return (3 * x - 1.4) * Math.Sin(18 * x);
                case 6: return -(x + Math.Sin(x)) * Math.Exp(-x * x);
                case 7: return Math.Sin(x) + Math.Sin(10 * x / 3) + Math.Log(x) - 0.84 * x + 3;
                case 11: return 2 * Math.Cos(x) + Math.Cos(2 * x);
                case 14: return -Math.Exp(-x) * Math.Sin(2 * Math.PI * x);
                case 15: return (x * x - 5 * x + 6) / (x * x + 1);
                case 16: return 2 * (x - 3) * (x - 3) + Math.Exp(x * x / 2);
                case 19: return -x + Math.Sin(3 * x) - 1;
                default: return Math.Sin(x) + Math.Sin(10 * x / 3);
            }
        }

        double EvalRandom(double x)
        {
            double t = 2 * Math.PI * x, s1 = Math.Sin(t), c1 = Math.Cos(t), s = s1, c = c1, sum = 0;
            for (int k = 0; k < 14; k++)
            {
                sum += coef[k] * s + coef[k + 14] * c;
                double sn = s * c1 + c * s1;
                c = c * c1 - s * s1;
                s = sn;
            }
            return sum;
        }

        double EvalSpline(double x)
        {
            int lo = 0, hi = px.Length - 1;
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if (px[mid] > x) hi = mid; else lo = mid;
            }
            double h = px[hi] - px[lo], a = (px[hi] - x) / h, b = (x - px[lo]) / h;
            return a * py[lo] + b * py[hi] + ((a * a * a - a) * m2[lo] + (b * b * b - b) * m2[hi]) * h * h / 6;
        }

        public void Write(StringBuilder sb)
        {
            sb.Append("function=").Append(kinds[kind]).Append('\n');
            switch (kind)
            {
                case KHansen: sb.Append("hansen=").Append(num).Append('\n'); break;
                case KRandom: sb.Append("coef=").Append(Fmt.Nums(coef)).Append('\n'); break;
                case KSpline:
                    sb.Append("px=").Append(Fmt.Nums(px)).Append('\n');
                    sb.Append("py=").Append(Fmt.Nums(py)).Append('\n');
                    break;
                case KFormula:
                    sb.Append("formula=").Append(Fmt.Esc(text)).Append('\n');
                    sb.Append("a=").Append(Fmt.Num(A)).Append('\n');
                    sb.Append("b=").Append(Fmt.Num(B)).Append('\n');
                    break;
            }
        }

        /// <summary>Rebuilds a function from the keys written by Write; null when they are missing or bad.</summary>
        public static Func Read(Dictionary<string, string> d)
        {
            string k;
            if (!d.TryGetValue("function", out k)) return null;
            switch (Array.IndexOf(kinds, k.Trim().ToLowerInvariant()))
            {
                case KHansen: return Hansen((int)Fmt.Get(d, "hansen", 2));
                case KRandom:
                    double[] c = Fmt.GetNums(d, "coef");
                    return c != null && c.Length == 28 ? RandomFunc(c) : null;
                case KSpline:
                    double[] x = Fmt.GetNums(d, "px"), y = Fmt.GetNums(d, "py");
                    return x != null && y != null && x.Length == y.Length ? Spline(x, y) : null;
                case KFormula:
                    string s;
                    return d.TryGetValue("formula", out s) ? Formula(Fmt.Unesc(s), Fmt.Get(d, "a", 0), Fmt.Get(d, "b", 0)) : null;
            }
            return null;
        }
    }

    /// <summary>Text helpers for the key=value files.</summary>
    internal static class Fmt
    {
        static readonly CultureInfo ci = CultureInfo.InvariantCulture;

        public static string Num(double v) { return v.ToString("R", ci); }

        public static string Nums(double[] v)
        {
            string[] s = new string[v.Length];
            for (int i = 0; i < v.Length; i++) s[i] = Num(v[i]);
            return string.Join(" ", s);
        }

        public static double Get(Dictionary<string, string> d, string key, double def)
        {
            string s;
            double v;
            return d.TryGetValue(key, out s) && double.TryParse(s, NumberStyles.Float, ci, out v) ? v : def;
        }

        public static double[] GetNums(Dictionary<string, string> d, string key)
        {
            string s;
            if (!d.TryGetValue(key, out s)) return null;
            string[] p = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            double[] v = new double[p.Length];
            for (int i = 0; i < p.Length; i++)
                if (!double.TryParse(p[i], NumberStyles.Float, ci, out v[i])) return null;
            return v;
        }

        public static string Esc(string s)
        {
            return (s ?? "").Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public static string Unesc(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        /// <summary>Splits text into key=value blocks; a line "[task]" starts a new block when tasks is true.</summary>
        public static List<Dictionary<string, string>> Parse(string[] lines, bool tasks)
        {
            List<Dictionary<string, string>> res = new List<Dictionary<string, string>>();
            Dictionary<string, string> cur = tasks ? null : new Dictionary<string, string>();
            if (cur != null) res.Add(cur);
            foreach (string line in lines)
            {
                if (tasks && line.Trim() == "[task]")
                {
                    cur = new Dictionary<string, string>();
                    res.Add(cur);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (cur != null && eq > 0) cur[line.Substring(0, eq).Trim().ToLowerInvariant()] = line.Substring(eq + 1);
            }
            return res;
        }
    }
}
