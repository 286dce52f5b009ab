using System;
using System.Drawing;
using System.Windows.Forms;
using OML_NET;
using Absolut.ResultComponent;

namespace Absolut
{
    /// <summary>
    /// An experiment: one task with its search method, replayed trial by trial in the graph.
    /// </summary>
    public class WindowForMethod : Form
    {
        static int lastID;
        static readonly Color[] windowColors = { Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };

        MainForm mf;
        Model model = new Model();
        PaintMethod graph;
        Timer timer = new Timer();
        Color color_form;
        /// <summary>
        /// Trials left before the next pause; -1 runs on to the end.
        /// </summary>
        int stepsLeft = -1;

        public int winID;
        public bool canContine;
        public bool autoLog;
        public int ID_log_result = -1;
        public LogResults logResults = new LogResults();
        public Results ResultForWindows;

        public WindowForMethod()
        {
            winID = ++lastID;
            color_form = windowColors[(winID - 1) % windowColors.Length];
            ResultForWindows = new Results(color_form);
            graph = new PaintMethod(this, model);
            graph.Dock = DockStyle.Fill;
            graph.BackColor = ControlPaint.LightLight(color_form);
            Controls.Add(graph);
            ClientSize = new Size(900, 520);
            timer.Interval = 1;
            timer.Tick += new EventHandler(timer_Tick);
            Load += delegate { if (MF != null) DemoTemp = MF.TempDemoVal; };
            FormClosed += delegate { timer.Enabled = false; MF?.update_stop_btn(); };
        }

        /// <summary>
        /// Windows opened from a file are not given their main form: it is then their MDI parent.
        /// </summary>
        MainForm MF { get { return mf ?? MdiParent as MainForm; } }

        public void init(MainForm _mf)
        {
            mf = _mf;
            DemoTemp = mf.TempDemoVal;
        }

        /// <summary>
        /// The window draws the graph under it as well: a picture of the window (clipboard,
        /// printing) then holds the graph even where child controls are left out of it (Mono).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(graph.BackColor);
            graph.paint(e.Graphics);
        }

        public Model model_ref { get { return model; } }

        public PaintMethod GraphView { get { return graph; } }

        public int DemoTemp
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        public Color colorForm
        {
            get { return color_form; }
            set
            {
                color_form = value;
                ResultForWindows.p_res = new Pen(value, 2);
                graph.BackColor = ControlPaint.LightLight(value);
            }
        }

        public int Method
        {
            get { return model.oml.getMethod(); }
            set
            {
                if (isRun()) stop();
                model.oml.setMethod(value);
                recalc();
            }
        }

        public void setOML(OML oml)
        {
            model.oml = oml;
            recalc();
        }

        public void setOnlyFunctionOML(OML oml)
        {
            model.oml.setFunction(oml);
            recalc();
        }

        void recalc()
        {
            model.refresh();
            ID_log_result = -1;
            graph.NeedRepaint = true;
        }

        public void resetIter()
        {
            model.rewind();
            ID_log_result = -1;
            graph.NeedRepaint = true;
        }

        /// <summary>
        /// Shows the next trials at the demo tempo: one in step-by-step mode, stepIter in the
        /// step-of-N mode, else all that are left (always all in a series, which has no step strip).
        /// </summary>
        public void play()
        {
            MainForm f = MF;
            if (model.indexIter >= model.calcedVal.Count) return;
            stepsLeft = -1;
            if (f != null && !f.stepByStepCont && !f.seriesRun)
            {
                if (f.stepByStep) stepsLeft = 1;
                else if (f.useStepIter) stepsLeft = f.stepIter;
            }
            timer.Enabled = true;
            f?.update_play_btn();
        }

        public void stop()
        {
            timer.Enabled = false;
            MF?.update_stop_btn();
        }

        public void stop_timer()
        {
            timer.Enabled = false;
        }

        public bool isRun()
        {
            return timer.Enabled;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            model.indexIter++;
            graph.Invalidate();
            if (model.indexIter >= model.calcedVal.Count)
            {
                timer.Enabled = false;
                endRun();
            }
            else if (stepsLeft > 0 && --stepsLeft == 0)
            {
                timer.Enabled = false;
                MF?.update_play_btn();
            }
        }

        /// <summary>
        /// Records the finished run in the totals and the window's characteristic, and with autoLog
        /// in the journal in place of this run's earlier entry.
        /// </summary>
        void endRun()
        {
            canContine = false;
            MainForm f = MF;
            int bestIter = model.indexBestIter;
            ResultForWindows.add(bestIter, model.indexIter, model.oml.eps, model.getDx);
            if (f == null) return;
            f.ResultComponent.add(bestIter, model.indexIter, model.oml.eps, model.getDx);
            if (autoLog)
            {
                if (ID_log_result >= 0) f.removeLog(this, ID_log_result);
                f.saveCurrLog(this);
            }
            f.update_stop_btn();
        }
    }
}
