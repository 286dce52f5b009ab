/*
 * Runs a queued series of OML tasks through the main form's method windows one at a time, showing
 * progress in a bar. addTask stops every window and appends a task; run starts the timer, and each
 * tick waits while any window is still running, then calls next. next hands the current task to
 * the active window, or to every window when useAll is set, and starts it. Once all tasks are
 * used, next stops the timer and asks the main form to show the series characteristics. init must
 * be called first: without a main form, addTask, next and the tick do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace Absolut.SeriesExperiments
{
    public class ProgressSeries : Form
    {
        /// <summary>
        /// Queued OML tasks, handed out in order by index iter.
        /// </summary>
        ArrayList series = new ArrayList();
        MainForm mf;

        /// <summary>
        /// Index of the next task to start; the progress bar value follows it.
        /// </summary>
        int iter;
        public bool useAll = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer runTest;

        public ProgressSeries()
        {
            InitializeComponent();
        }

        public void init(MainForm _mf)
        {
            mf = _mf;
            clean();
        }

        public void clean()
        {
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = 1;
            iter = 0;
            series.Clear();
        }

        /// <summary>
        /// Every MDI child is cast to WindowForMethod, so any other form type there makes the cast
        /// throw. Adding a task resets iter to 0, so the series restarts from the first task; after
        /// three adds the bar runs from 0 to 3.
        /// </summary>
        public void addTask(OML_NET.OML oml)
        {
            if (mf == null) return;

            foreach (Form f in mf.MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)f;
                wfm.canContine = false;
                wfm.stop();
            }

            series.Add(oml);
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = series.Count;
            iter = 0;
        }

        public void next() 
        {
            if (mf == null) return;
            if (iter >= series.Count)
            {
                runTest.Enabled = false;
                mf.update_stop_btn();
                mf.ShowCharSeriesAtStop();   
                return;
            }

            foreach (Form f in mf.MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)f;
                wfm.canContine = false;
            }

            // If no child is active, no window starts but iter still advances, so that task is
            // passed over.
            if (!useAll)
            {
                if (mf.ActiveMdiChild != null)
                {
                    WindowForMethod wfm = (WindowForMethod)mf.ActiveMdiChild;
                    wfm.setOML((OML_NET.OML)series[iter]);
                    wfm.play();
                }
            }
            else
            {
                foreach (Form f in mf.MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)f;
                    wfm.setOnlyFunctionOML((OML_NET.OML)series[iter]);
                    wfm.play();
                }
            }

                // With three tasks the bar reads 1, 2, 3; the tick after the third run finishes
                // finds iter equal to Count and ends the series.
                iter++;
                progressBar1.Value = iter;
                mf.update_play_btn();
        }

        public bool isRun() { return runTest.Enabled; }
        public bool isEnd() { return iter >= series.Count; }

        public void run()
        { 
            progressBar1.Value = iter;
            runTest.Enabled = true;
        }

        public void stop() 
        { 
            runTest.Enabled = false;
            foreach (Form f in mf.MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)f;
               
                wfm.stop();
            }
            mf.update_stop_btn();
        }

        /// <summary>
        /// A tick advances only once no window reports isRun, so each task finishes before the next
        /// one starts.
        /// </summary>
        private void runTest_Tick(object sender, EventArgs e)
        {

            bool needNext = false;

            if (mf == null)  return;

            foreach (Form f in mf.MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)f;
                if (wfm.isRun())
                    needNext = true;
            }

            if (needNext) return;

            next();

            mf.UpdateCharSeries();
        }

        /// <summary>
        /// Closing the dialog tells the main form the series is no longer running.
        /// </summary>
        private void ProgressSeries_FormClosed(object sender, FormClosedEventArgs e)
        {
            mf.seriesRun = false;
            mf.CloseSeries();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressSeries));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.runTest = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Value = 10;
            // 
            // runTest
            // 
            this.runTest.Tick += new System.EventHandler(this.runTest_Tick);
            // 
            // ProgressSeries
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProgressSeries";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressSeries_FormClosed);
            this.ResumeLayout(false);
        }
    }
    }
