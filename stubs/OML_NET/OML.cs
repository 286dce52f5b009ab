// Stand-in for the outside optimisation library OML_NET: one optimisation task - the function,
// the search method with its parameters, the search itself and the .task / .problem files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace OML_NET
{
    public class OML
    {
        static readonly Random rnd = new Random();

        public string Name = "";
        public double A { get; private set; }
        public double B { get; private set; }
        public double eps = 0.001;
        public int maxiter = 200;
        public double p_knd = 2;    // reliability r
        public double p_lip = 10;   // Lipschitz constant L
        public double p_par = 0.1;  // Kushner parameter
        public int p_smx = 200;     // mixing step
        public int p_slk = 3;       // local index

        int version;
        int method;
        Func func;
        UserRule user = UserRule.Default();

        public int getV { get { return version; } }

        public OML()
        {
            SetFunc(Func.Hansen(2));
        }

        void SetFunc(Func f)
        {
            func = f;
            A = f.A;
            B = f.B;
            version++;
        }

        public double calcFuncValue(double x) { return func.Eval(x); }

        public OML clone()
        {
            OML o = new OML();
            o.Name = Name;
            o.SetFunc(func.Copy());
            o.version = version;
            o.CopyParams(this);
            o.user = user.Copy();
            return o;
        }

        void CopyParams(OML s)
        {
            method = s.method;
            eps = s.eps;
            maxiter = s.maxiter;
            p_knd = s.p_knd;
            p_lip = s.p_lip;
            p_par = s.p_par;
            p_smx = s.p_smx;
            p_slk = s.p_slk;
        }

        public int getMethod() { return method; }

        public void setMethod(int code) { method = code; }

        public void setHansenFunction(int n) { SetFunc(Func.Hansen(n)); }

        public void setRandomFunction() { SetFunc(Func.RandomFunc(null)); }

        public void setSplineFunction(ArrayList points)
        {
            double[] x = new double[points.Count], y = new double[points.Count];
            for (int i = 0; i < points.Count; i++)
            {
                DPoint p = (DPoint)points[i];
                x[i] = p.X;
                y[i] = p.Y;
            }
            Func f = Func.Spline(x, y);
            if (f != null) SetFunc(f);
        }

        public int setFormulaFunction(string formula, double a, double b)
        {
            if (!(a < b)) return 2;
            Func f = Func.Formula(formula, a, b);
            if (f == null) return 1;
            SetFunc(f);
            return 0;
        }

        public void setFunction(OML src) { SetFunc(src.func.Copy()); }

        public string getParam() { return user.Param; }
        public string getChar() { return user.Char; }
        public string getPoint() { return user.Point; }

        public int setUserMethod(string param, string chr, string point)
        {
            UserRule u;
            int res = UserRule.Build(param, chr, point, out u);
            if (res == 0) user = u;
            return res;
        }

        /// <summary>Runs the current method from scratch; the trials (NextPoint) in trial order.</summary>
        public ArrayList calc()
        {
            ArrayList res = new ArrayList();
            Func f = func;
            UserRule u = user;
            int meth = method, n = maxiter, smx = p_smx, slk = p_slk;
            double a = A, b = B, e = eps, r = p_knd, L = p_lip, par = p_par;
            if (meth == 2)
            {
                for (int i = 0; i < n; i++)
                {
                    double x;
                    lock (rnd) x = a + rnd.NextDouble() * (b - a);
                    res.Add(new NextPoint(x, f.Eval(x)));
                }
                return res;
            }
            List<double> xs = new List<double>(), zs = new List<double>();
            for (int i = 0; i < n && i < 2; i++)
            {
                double x = i == 0 ? a : b, z = f.Eval(x);
                res.Add(new NextPoint(x, z));
                xs.Add(x);
                zs.Add(z);
            }
            List<double> slope = new List<double>(), R = new List<double>(), mi = new List<double>();
            while (res.Count < n)
            {
                int cnt = xs.Count, k = res.Count, best = 0;
                double M = 0, dmax = 0, zmin = zs[0], zmax = zs[0];
                slope.Clear();
                slope.Add(0);
                for (int i = 1; i < cnt; i++)
                {
                    double d = xs[i] - xs[i - 1];
                    slope.Add(Math.Abs(zs[i] - zs[i - 1]) / d);
                    M = Math.Max(M, slope[i]);
                    dmax = Math.Max(dmax, d);
                }
                for (int i = 1; i < cnt; i++)
                {
                    if (zs[i] < zmin) { zmin = zs[i]; best = i; }
                    zmax = Math.Max(zmax, zs[i]);
                }
                if (M == 0) M = 1;
                if (meth == 11) u.Start(M, r, e, k, zmin);
                double fs = zmin - par * (zmax - zmin);

                // Characteristics of the intervals (x[i-1], x[i]), i = 1..cnt-1.
                R.Clear();
                mi.Clear();
                R.Add(0);
                mi.Add(0);
                int t = 1;
                for (int i = 1; i < cnt; i++)
                {
                    double x1 = xs[i - 1], x2 = xs[i], z1 = zs[i - 1], z2 = zs[i], d = x2 - x1, dz = z2 - z1, m = r * M, ri;
                    if (meth == 10)
                    {
                        double lam = 0;
                        for (int j = Math.Max(1, i - slk); j <= Math.Min(cnt - 1, i + slk); j++) lam = Math.Max(lam, slope[j]);
                        m = r * Math.Max(lam, M * d / dmax);
                        if (m == 0) m = 1;
                    }
                    else if (meth == 3) m = L;
                    switch (meth)
                    {
                        case 1: case 4: ri = d; break;
                        case 3: ri = L * d / 2 - (z2 + z1) / 2; break;
                        case 5: ri = -4 * (z1 - fs) * (z2 - fs) / d; break;
                        case 11: ri = u.R(x1, x2, z1, z2); break;
                        default: ri = m * d + dz * dz / (m * d) - 2 * (z2 + z1); break;
                    }
                    R.Add(ri);
                    mi.Add(m);
                    if (ri > R[t]) t = i;
                }
                // Mixed methods: every p_smx-th trial goes beside the best trial so far.
                if ((meth == 8 || meth == 10) && smx > 0 && (k + 1) % smx == 0)
                {
                    if (best == 0) t = 1;
                    else if (best == cnt - 1) t = cnt - 1;
                    else t = R[best + 1] > R[best] ? best + 1 : best;
                }

                double xl = xs[t - 1], xr = xs[t], zl = zs[t - 1], zr = zs[t];
                if (xr - xl < e) break;
                double xn;
                switch (meth)
                {
                    case 1: case 4: xn = (xl + xr) / 2; break;
                    case 5:
                        double den = (zl - fs) + (zr - fs);
                        xn = den == 0 ? (xl + xr) / 2 : xl + (xr - xl) * (zl - fs) / den;
                        break;
                    case 11: xn = u.X(xl, xr, zl, zr); break;
                    default: xn = (xl + xr) / 2 - (zr - zl) / (2 * mi[t]); break;
                }
                if (!(xn > xl && xn < xr)) xn = (xl + xr) / 2;   // keep the trial inside the interval
                double zn = f.Eval(xn);
                xs.Insert(t, xn);
                zs.Insert(t, zn);
                res.Add(new NextPoint(xn, zn));
            }
            return res;
        }

        // ---- files ----

        public void saveFunction(string path)
        {
            StringBuilder sb = new StringBuilder();
            func.Write(sb);
            File.WriteAllText(path, sb.ToString());
        }

        public void readFunction(string path)
        {
            Func f = Func.Read(Fmt.Parse(File.ReadAllLines(path), false)[0]);
            if (f != null) SetFunc(f);
        }

        public static void saveProblem(string path, OML oml, bool append)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[task]\n");
            sb.Append("name=").Append(Fmt.Esc(oml.Name)).Append('\n');
            oml.func.Write(sb);
            sb.Append("method=").Append(oml.method).Append('\n');
            sb.Append("eps=").Append(Fmt.Num(oml.eps)).Append('\n');
            sb.Append("maxiter=").Append(oml.maxiter).Append('\n');
            sb.Append("p_knd=").Append(Fmt.Num(oml.p_knd)).Append('\n');
            sb.Append("p_lip=").Append(Fmt.Num(oml.p_lip)).Append('\n');
            sb.Append("p_par=").Append(Fmt.Num(oml.p_par)).Append('\n');
            sb.Append("p_smx=").Append(oml.p_smx).Append('\n');
            sb.Append("p_slk=").Append(oml.p_slk).Append('\n');
            sb.Append("param=").Append(Fmt.Esc(oml.user.Param)).Append('\n');
            sb.Append("char=").Append(Fmt.Esc(oml.user.Char)).Append('\n');
            sb.Append("point=").Append(Fmt.Esc(oml.user.Point)).Append('\n');
            if (append) File.AppendAllText(path, sb.ToString());
            else File.WriteAllText(path, sb.ToString());
        }

        public static ArrayList readProblem(string path)
        {
            ArrayList res = new ArrayList();
            if (!File.Exists(path)) return res;
            foreach (Dictionary<string, string> d in Fmt.Parse(File.ReadAllLines(path), true))
            {
                OML o = new OML();
                string s, c, p;
                if (d.TryGetValue("name", out s)) o.Name = Fmt.Unesc(s);
                Func f = Func.Read(d);
                if (f != null) o.SetFunc(f);
                o.method = (int)Fmt.Get(d, "method", o.method);
                o.eps = Fmt.Get(d, "eps", o.eps);
                o.maxiter = (int)Fmt.Get(d, "maxiter", o.maxiter);
                o.p_knd = Fmt.Get(d, "p_knd", o.p_knd);
                o.p_lip = Fmt.Get(d, "p_lip", o.p_lip);
                o.p_par = Fmt.Get(d, "p_par", o.p_par);
                o.p_smx = (int)Fmt.Get(d, "p_smx", o.p_smx);
                o.p_slk = (int)Fmt.Get(d, "p_slk", o.p_slk);
                if (d.TryGetValue("param", out s) && d.TryGetValue("char", out c) && d.TryGetValue("point", out p))
                    o.setUserMethod(Fmt.Unesc(s), Fmt.Unesc(c), Fmt.Unesc(p));
                res.Add(o);
            }
            return res;
        }
    }
}
