/*
 * Draws a bar chart of LogEntry iteration counts. The form paints the entries of the LogResults
 * passed to init. The static paintDiagram does all the drawing from a Graphics, a rectangle and
 * any list of LogEntry, so other forms can reuse it. drawCentered places each label and skips any
 * that is too wide.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Absolut
{
    /// <summary>
    /// Bar diagram of the iteration counts of a window's journal, one bar per record.
    /// </summary>
    public class DiagramComponent : Form
    {
        private System.ComponentModel.IContainer components = null;
        LogResults log;

        public DiagramComponent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The MainForm argument is not used; until init runs, OnPaint draws only the form's
        /// background.
        /// </summary>
        public void init(MainForm mf, LogResults _log)
        {
            log = _log;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (log != null)
                paintDiagram(e.Graphics, ClientRectangle, log.entries);
        }

        /// <summary>
        /// Draws one bar per LogEntry, its height the entry's iteration count scaled to the largest
        /// one; successful runs in BG_Progress_Brush, failed ones in BG_Accent2_Brush. Each bar is
        /// labelled under it by its № (and the window title when it fits) and above it by its count.
        /// </summary>
        public static void paintDiagram(Graphics g, Rectangle r, IList entries)
        {
            BVS bvs = BVS.build();
            g.FillRectangle(bvs.BG_Brush, r);
            using (Font f = new Font(FontFamily.GenericSansSerif, 8))
            {
                // One text line plus 2 px; the layout below is measured in these lines.
                int lineH = (int)f.GetHeight(g) + 2;
                // Legend on top, the count axis on the left, labels at the bottom.
                int y = r.Y + 4;
                g.FillRectangle(bvs.BG_Progress_Brush, r.X + 40, y + 2, 10, 10);
                g.DrawString(UserResString.getStr("LogSuccess"), f, bvs.TextBrush, r.X + 54, y);
                // Starts the second legend square 10 px after the end of the first label, which
                // itself begins 14 px after its square.
                int x2 = r.X + 64 + (int)g.MeasureString(UserResString.getStr("LogSuccess"), f).Width;
                g.FillRectangle(bvs.BG_Accent2_Brush, x2, y + 2, 10, 10);
                g.DrawString(UserResString.getStr("LogFail"), f, bvs.TextBrush, x2 + 14, y);

                // Leaves 40 px on the left for the axis numbers, and room for the legend, the
                // counts above the bars and the labels below. With r 400×300 and lineH 15, the
                // plot is at (40, 38) and measures 350×239.
                Rectangle plot = new Rectangle(r.X + 40, r.Y + 8 + 2 * lineH, r.Width - 50, r.Height - 16 - 3 * lineH);
                // A window too small for a plot shows only the legend.
                if (plot.Width <= 0 || plot.Height <= 0) return;
                // Starting at 1 keeps the scale divisor above zero, so all-zero counts give flat
                // bars instead of a division by zero.
                int max = 1;
                foreach (LogEntry le in entries) max = Math.Max(max, le.lastIter);
                g.DrawLine(bvs.BorderPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(bvs.BorderPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawString("0", f, bvs.TextBrush, r.X + 4, plot.Bottom - lineH / 2);
                g.DrawString(max.ToString(), f, bvs.TextBrush, r.X + 4, plot.Top - lineH / 2);
                // With no entries, the axes still show 0 and 1.
                if (entries.Count == 0) return;

                float slot = (float)plot.Width / entries.Count;
                // Each bar takes 70% of its slot, at least 1 px, and is centred in it: 350 px for
                // 5 entries gives a slot of 70, a bar of 49 and a 10.5 px margin.
                float barW = Math.Max(1, slot * 0.7f);
                for (int i = 0; i < entries.Count; i++)
                {
                    // Every item must be a LogEntry or this cast throws.
                    LogEntry le = (LogEntry)entries[i];
                    float h = (float)le.lastIter / max * plot.Height;
                    float x = plot.Left + i * slot + (slot - barW) / 2;
                    RectangleF bar = new RectangleF(x, plot.Bottom - h, barW, h);
                    g.FillRectangle(le.success ? bvs.BG_Progress_Brush : bvs.BG_Accent2_Brush, bar);
                    g.DrawRectangle(bvs.BorderPen, bar.X, bar.Y, bar.Width, bar.Height);
                    drawCentered(g, le.lastIter.ToString(), f, bvs.TextAсcentBrush, x + barW / 2, bar.Y - lineH, slot);
                    string label = "№" + le.id;
                    string full = label + " " + le.title;
                    // The window title is added only when the whole label fits the slot width.
                    if (g.MeasureString(full, f).Width <= slot) label = full;
                    drawCentered(g, label, f, bvs.TextBrush, x + barW / 2, plot.Bottom + 2, slot);
                }
            }
        }

        static void drawCentered(Graphics g, string s, Font f, Brush b, float cx, float y, float maxW)
        {
            float w = g.MeasureString(s, f).Width;
            // Text may spill up to 10 px past each side of the slot; anything wider is not drawn.
            if (w > maxW + 20) return;
            g.DrawString(s, f, b, cx - w / 2, y);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramComponent));
            this.SuspendLayout();
            // 
            // DiagramComponent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "DiagramComponent";
            this.ResizeRedraw = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
