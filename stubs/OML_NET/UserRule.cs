// Stand-in for the outside optimisation library OML_NET: the user method (code 11), three texts
// compiled with Flee - parameter statements, the characteristic R and the new trial point.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Flee.PublicTypes;

namespace OML_NET
{
    internal class UserRule
    {
        public const string DefParam = "m = r*M";
        public const string DefChar = "m*d + (z2-z1)^2/(m*d) - 2*(z2+z1)";
        public const string DefPoint = "(x1+x2)/2 - (z2-z1)/(2*m)";
        static readonly string[] globals = { "M", "r", "eps", "k", "zmin", "x1", "x2", "z1", "z2", "d" };
        static readonly Regex ident = new Regex(@"^[A-Za-z_][A-Za-z0-9_]*$");
        static readonly Regex word = new Regex(@"\b[A-Za-z_][A-Za-z0-9_]*\b");

        public string Param, Char, Point;
        // Flee matches names case-insensitively here (so sin, Sin and SIN all work), while the
        // user's variables are case-sensitive (m and M differ): every variable is renamed to an
        // internal name v<i>_ before compiling.
        readonly Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.Ordinal);
        ExpressionContext ctx;
        readonly List<string> targets = new List<string>();
        readonly List<IGenericExpression<double>> stmts = new List<IGenericExpression<double>>();
        IGenericExpression<double> chr, pnt;

        /// <summary>0 ok, 1/2/3 = the parameter / characteristic / point text does not compile.</summary>
        public static int Build(string param, string chr, string point, out UserRule rule)
        {
            rule = null;
            UserRule u = new UserRule();
            u.Param = param ?? "";
            u.Char = chr ?? "";
            u.Point = point ?? "";
            u.ctx = new ExpressionContext();
            u.ctx.Imports.AddType(typeof(Math));
            u.ctx.Options.CaseSensitive = false;
            foreach (string g in globals) u.Declare(g);
            try
            {
                foreach (string st in u.Param.Split(';'))
                {
                    if (st.Trim().Length == 0) continue;
                    int eq = st.IndexOf('=');
                    if (eq < 0) return 1;
                    string name = st.Substring(0, eq).Trim();
                    if (!ident.IsMatch(name)) return 1;
                    IGenericExpression<double> e = u.Compile(st.Substring(eq + 1));
                    if (e == null) return 1;
                    u.stmts.Add(e);
                    u.targets.Add(u.Declare(name));
                }
            }
            catch (Exception)
            {
                return 1;
            }
            u.chr = u.Compile(u.Char);
            if (u.chr == null) return 2;
            u.pnt = u.Compile(u.Point);
            if (u.pnt == null) return 3;
            rule = u;
            return 0;
        }

        public static UserRule Default()
        {
            UserRule u;
            Build(DefParam, DefChar, DefPoint, out u);
            return u;
        }

        public UserRule Copy()
        {
            UserRule u;
            Build(Param, Char, Point, out u);
            return u;
        }

        string Declare(string name)
        {
            string v;
            if (!map.TryGetValue(name, out v))
            {
                v = "v" + map.Count + "_";
                map[name] = v;
                ctx.Variables[v] = 0.0;
            }
            return v;
        }

        IGenericExpression<double> Compile(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            string t = word.Replace(text, w => { string v; return map.TryGetValue(w.Value, out v) ? v : w.Value; });
            try
            {
                return ctx.CompileGeneric<double>(t);
            }
            catch (Exception)
            {
                return null;
            }
        }

        void Set(string name, double value) { ctx.Variables[map[name]] = value; }

        /// <summary>Sets the per-iteration values and evaluates the parameter statements in order.</summary>
        public void Start(double M, double r, double eps, int k, double zmin)
        {
            Set("M", M);
            Set("r", r);
            Set("eps", eps);
            Set("k", k);
            Set("zmin", zmin);
            for (int i = 0; i < stmts.Count; i++) ctx.Variables[targets[i]] = stmts[i].Evaluate();
        }

        void Interval(double x1, double x2, double z1, double z2)
        {
            Set("x1", x1);
            Set("x2", x2);
            Set("z1", z1);
            Set("z2", z2);
            Set("d", x2 - x1);
        }

        public double R(double x1, double x2, double z1, double z2)
        {
            Interval(x1, x2, z1, z2);
            return chr.Evaluate();
        }

        public double X(double x1, double x2, double z1, double z2)
        {
            Interval(x1, x2, z1, z2);
            return pnt.Evaluate();
        }
    }
}
