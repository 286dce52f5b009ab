/*
 * Paints a strip with one vertical line for every computed point whose x falls within the shown
 * interval, which makes the clustering of trial points visible.
 */
using System.Drawing;
using System.Collections;
using Absolut.Properties;

namespace Absolut.PaintMethodData.Indicators
{
    class PaintXValue : CalcPositionAtBox
    {
        public PaintXValue(Model _m)
            : base(_m)
        {

        }
        public void paint(Graphics g, Rectangle r)
        {
            oml_obj = this.m.oml;
            double A = oml_obj.A;
            double B = oml_obj.B;
            double minY = m.getMinFunction();
            double maxY = m.getMaxFunction();
            // Only x matters here; the mid height is passed because getPointAtPanel needs a y
            // value.
            double curZ = (maxY + minY) / 2;
            // Equal userA and userB means no user interval is set, so the method's full [A, B] is
            // shown.
            if (userA != userB)
            {
                A = userA;
                B = userB;
            }
            double curX;
            ArrayList aL = m.calcedVal;

            Pen p_border = BVS.build().BorderPen;
            if (this.lensBr)
                p_border = BVS.build().BorderLeansPen;
            Pen p_v = BVS.build().ValuePen;
            // A 2-pixel copy of the shared pen is made so the shared pen keeps its width; the copy
            // is disposed at the end.
            p_v = new Pen(p_v.Color, 2);
            Brush br = BVS.build().BG_Brush;
            g.FillRectangle(br, r);
            for (int i = 0; i < m.indexIter; i++)
            {
                OML_NET.NextPoint np = (OML_NET.NextPoint)aL[i];
                curX = np.x;
                if (curX >= A && curX <= B)
                {
                    Point p_cur = getPointAtPanel(curX, curZ, r);
                    g.DrawLine(p_v, p_cur.X, r.Y, p_cur.X, r.Y + r.Height);
                }
            }
            g.DrawRectangle(p_border, r);
            p_v.Dispose();
        }
    }
}
