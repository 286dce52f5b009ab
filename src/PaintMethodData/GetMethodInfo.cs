/*
 * Renders the method panel's header bitmap from the Model's current OML: the method name in the
 * accent brush, the task name and a parameter line. getParamStr chooses the parameters by method
 * code, and getImage draws the three rows and returns the bitmap.
 */
using System;
using System.Drawing;

namespace Absolut.PaintMethodData
{
    /// <summary>
    /// Builds the 600x60 header of the method panel: the method's name, the task's name and the
    /// method's parameters.
    /// </summary>
    class GetMethodInfo
    {
        Model m;

        public GetMethodInfo(Model _m)
        {
            m = _m;
        }

        string getParamStr()
        {
            OML_NET.OML oml = m.oml;
            // eps shows at most six decimals without trailing zeros; no culture is given, so the
            // current culture sets the decimal mark.
            string s = String.Format("eps = {0:0.######}  N = {1}", oml.eps, oml.maxiter);
            switch (oml.getMethod())
            {
                case 1: case 2: case 4: return s;
                case 3: return s + String.Format("  L = {0:0.#}", oml.p_lip);
                case 5: return s + String.Format("  α = {0:0.###}", oml.p_par);
                case 8: return s + String.Format("  r = {0:F1}  step = {1}", oml.p_knd, oml.p_smx);
                case 10: return s + String.Format("  r = {0:F1}  step = {1}  l = {2}", oml.p_knd, oml.p_smx, oml.p_slk);
                // Any code not listed above, including 0, shows r.
                default: return s + String.Format("  r = {0:F1}", oml.p_knd);
            }
        }

        public Image getImage()
        {
            int W = 600, H = 60;
            Bitmap bmp = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(bmp);
            FontFamily ff = new FontFamily("courier new");
            Font f = new Font(ff, 16, FontStyle.Bold, GraphicsUnit.Pixel);
            Rectangle r = new Rectangle(0, 0, W, H);
            g.FillRectangle(BVS.build().BG_Brush, r);
            g.DrawString(UserResString.getMethodName(m.oml.getMethod()), f, BVS.build().TextAсcentBrush, 5, 2);
            g.DrawString(UserResString.getStr("Task") + ": " + m.oml.Name, f, BVS.build().TextBrush, 5, 21);
            g.DrawString(getParamStr(), f, BVS.build().TextBrush, 5, 40);
            g.DrawRectangle(BVS.build().BorderPen, r);
            // The Graphics and fonts are freed here; the returned bitmap belongs to the caller.
            g.Dispose();
            f.Dispose();
            ff.Dispose();
            return bmp;
        }
    }
}
