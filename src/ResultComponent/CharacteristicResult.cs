using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Absolut.ResultComponent
{
    /// <summary>
    /// Operating characteristics of all windows together: each window's curve in its own colour
    /// and the total curve, over the ASOPCH background, with a legend below.
    /// </summary>
    public class CharacteristicResult : Form
    {
        private System.ComponentModel.IContainer components = null;
        MainForm mf;
        Image background = Absolut.Properties.Resources.ASOPCH;

        public CharacteristicResult()
        {
            InitializeComponent();
        }

        public void init(MainForm _mf)
        {
            mf = _mf;
        }

        /// <summary>
        /// Repaints at once from the current results.
        /// </summary>
        public void UpdateChar()
        {
            if (!IsDisposed) Refresh();
        }

        /// <summary>
        /// The series window is reused by MainForm, so closing it by hand only hides it.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(BVS.build().BG_Brush, ClientRectangle);
            g.DrawImage(background, 0, 0, background.Width, background.Height);
            if (mf == null) return;
            Rectangle rect = new Rectangle(23, 10, 588, 240);
            Point legend = new Point(23, background.Height + 6);
            foreach (Form wnd in mf.MdiChildren)
            {
                WindowForMethod wfm = wnd as WindowForMethod;
                if (wfm == null) continue;
                wfm.ResultForWindows.paintCharactiristic(g, rect, true);
                paintLegend(g, wfm.ResultForWindows.p_res, wfm.Text, ref legend);
            }
            mf.ResultComponent.paintCharactiristic(g, rect, true);
            paintLegend(g, mf.ResultComponent.p_res, UserResString.getStr("Total"), ref legend);
        }

        /// <summary>
        /// A short line in the curve's pen and its caption; wraps to the next row at the right edge.
        /// </summary>
        void paintLegend(Graphics g, Pen p, string text, ref Point at)
        {
            int w = 24 + (int)g.MeasureString(text, Font).Width;
            if (at.X + w > ClientSize.Width - 10 && at.X > 23)
                at = new Point(23, at.Y + 16);
            g.DrawLine(p, at.X, at.Y + 7, at.X + 18, at.Y + 7);
            g.DrawString(text, Font, BVS.build().TextBrush, at.X + 22, at.Y);
            at.X += w + 16;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacteristicResult));
            this.SuspendLayout();
            // 
            // CharacteristicResult
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharacteristicResult";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
