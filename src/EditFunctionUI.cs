/*
 * Shows a function curve drawn by PaintFunction and lets the user reshape it by dragging its
 * control points up or down with the mouse. resetPoint samples a source function into arr_p and
 * installs those points as a spline in the control's own Model. MouseDown picks the point nearest
 * the click and grabs it if the click is close enough vertically; MouseUp moves that point's Y to
 * the release position, rebuilds the spline and resamples it. cond_point and moved_point carry the
 * selection from MouseDown to Paint and MouseUp, which clears both.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Absolut.PaintMethodData;
using OML_NET;

namespace Absolut
{
    public class EditFunctionUI : UserControl 
    {
        /// <summary>
        /// Number of sampling steps across [A, B] used by resetPoint.
        /// </summary>
        int N = 100;
        /// <summary>
        /// With N = 100 this gives nn = 5 in resetPoint, so every fifth sample becomes a control
        /// point besides the extrema.
        /// </summary>
        int NShow = 20;
        Model editing_fnc;
        PaintFunction pnt_fnc;
        /// <summary>
        /// Control points of the spline, ordered by X from A to B; every resetPoint call rebuilds
        /// the list.
        /// </summary>
        System.Collections.ArrayList arr_p = new System.Collections.ArrayList();
        WindowForMethod wfm;
        DPoint moved_point;
        DPoint cond_point;
        int m_ind = -1;
        private System.ComponentModel.IContainer components = null;

        public EditFunctionUI()
        {
            InitializeComponent();

            editing_fnc = new Model();
            pnt_fnc = new PaintFunction(editing_fnc);
        }

        public Model model_ref { get { return editing_fnc; } }

        public void resetPoint(OML oml)
        {
            double a = oml.A;
            double b = oml.B;

            // h is the step width; the endpoints A and B are always kept.
            double h = (b - a) / N;
            double x, y, y1, y0, y2;

            int nn = N / NShow;

            y = oml.calcFuncValue(a);
            arr_p.Clear();

            arr_p.Add(new DPoint(a, y));
            for (int n = 1; n < N; n++)
            {
                x = a + n * h;
                y0 = oml.calcFuncValue(x - h);
                y1 = oml.calcFuncValue(x);
                y2 = oml.calcFuncValue(x + h);
                y0 -= y1;
                y2 -= y1;
                // y0 and y2 are the neighbours' offsets from f(x); a positive product means both
                // neighbours lie above or both lie below, a local minimum or maximum, and a flat
                // neighbour gives zero and is not taken as one. Example: on [0, 1] with no extrema
                // the kept points are x = 0, 0.05, 0.10, ..., 0.95, 1, which is 21 points.
                if (y0 * y2 > 0)
                    arr_p.Add( new DPoint(x,y1));
                else if (n % nn == 0)
                    arr_p.Add(new DPoint(x, y1));
            }
            arr_p.Add(new DPoint(b,oml.calcFuncValue(b)));
            // The points replace the spline of editing_fnc, not of the oml passed in, so init
            // fills this control's own model from the method window's function.
            editing_fnc.oml.setSplineFunction(arr_p);
            this.Refresh();
        }

        public void init(WindowForMethod wfm)
        {
            this.wfm = wfm;
            OML oml = wfm.model_ref.oml;
            resetPoint(oml);
        }

        private void EditFunctionUI_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private Rectangle getRect()
        {
            return new Rectangle(0, 0, Width, Height);
        }

        private void EditFunctionUI_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            Brush condBG = new SolidBrush(Color.LightGray);
            Brush movedBG = new SolidBrush(Color.Violet);

            Rectangle rect = getRect();
            pnt_fnc.paint(e.Graphics, rect);

            // 6-pixel dots centred on the candidate point (gray) and the grabbed point (violet),
            // drawn over the curve.
            if (cond_point != null)
            {
                Point pt = pnt_fnc.getPointAtPanel(cond_point.X, cond_point.Y, rect);
                g.FillEllipse(condBG, pt.X - 3, pt.Y - 3, 6, 6);
            }

            if (moved_point != null)
            {
                Point pt = pnt_fnc.getPointAtPanel(moved_point.X, moved_point.Y, rect);
                g.FillEllipse(movedBG, pt.X - 3, pt.Y - 3, 6, 6);
            }
            condBG.Dispose();
            movedBG.Dispose();
        }

        private void EditFunctionUI_MouseDown(object sender, MouseEventArgs e)
        {

            // dx starts at the full interval width, so any point within that X distance of the
            // click can win; the loop keeps the one with the smallest X distance.
            double a = editing_fnc.oml.A;
            double b = editing_fnc.oml.B;
            double dx = b - a;

            Rectangle rect = getRect();
            DPoint dpt = pnt_fnc.getPointAtFunction(e.X, e.Y, rect);

            foreach(DPoint p in arr_p)
            {
                if(Math.Abs(dpt.X-p.X)<dx)
                {
                    dx = Math.Abs(dpt.X - p.X);
                    cond_point = p;
                }
            }
            if (cond_point != null)
            {
                Point pt = pnt_fnc.getPointAtPanel(cond_point.X, cond_point.Y, rect);
                // 40-pixel vertical tolerance: a click in the right column but far from the curve
                // only highlights the nearest point without grabbing it.
                if (Math.Abs(pt.Y - e.Y) < 40)
                {
                    moved_point = cond_point;
                    Cursor = Cursors.SizeNS;
                }
                else
                {
                    moved_point = null;
                    Cursor = Cursors.Default;
                }
                Refresh();
            }
        }

        private void EditFunctionUI_Load(object sender, EventArgs e)
        {

        }

        private void EditFunctionUI_MouseUp(object sender, MouseEventArgs e)
        {
            if (moved_point != null)
            {
                Rectangle rect = getRect();
                DPoint dpt = pnt_fnc.getPointAtFunction(e.X, e.Y, rect);

                // moved_point was taken from arr_p, so IndexOf finds its slot; keeping its X means
                // a drag only changes the value, never the point's place along the axis.
                m_ind = arr_p.IndexOf(moved_point);
                dpt.X = moved_point.X;
                arr_p[m_ind] = dpt;
                editing_fnc.oml.setSplineFunction(arr_p);
                // Resampling the new spline replaces arr_p with fresh points, so the next drag
                // works on the reshaped curve's own extrema and grid.
                resetPoint(editing_fnc.oml);
            }
            moved_point = null;
            cond_point = null;
            Cursor = Cursors.Default;
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Name = "EditFunctionUI";
            this.Load += new System.EventHandler(this.EditFunctionUI_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditFunctionUI_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditFunctionUI_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EditFunctionUI_MouseUp);
            this.Resize += new System.EventHandler(this.EditFunctionUI_Resize);
            this.ResumeLayout(false);
        }
    }
}
