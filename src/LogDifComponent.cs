/*
 * Compares two records of a journal. init fills both combo boxes with the same records in the same
 * order, so a selected index is also an index into log.entries. Each selection change rebuilds an
 * eleven-row table, with differences only for the numeric rows, and invalidates the picture box.
 * Its Paint handler then redraws the two chosen records through DiagramComponent.paintDiagram.
 * isDiagram must be set before the form loads, because the Load handler reads it once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Absolut
{
    /// <summary>
    /// Two journal records side by side with their differences (second minus first); with
    /// isDiagram the bar diagram of the two is shown below.
    /// </summary>
    public class LogDifComponent : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button1;

        LogResults log;
        public bool isDiagram;

        public LogDifComponent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both lists with the records; the last two are picked.
        /// </summary>
        public void init(MainForm mf, LogResults _log)
        {
            log = _log;
            foreach (LogEntry le in log.entries)
            {
                string s = "№" + le.id + " " + le.title;
                comboBox1.Items.Add(s);
                comboBox2.Items.Add(s);
            }
            int n = log.entries.Count;
            if (n > 0)
            {
                // Picks the last two records; with one record, both boxes pick index 0 (5 records
                // give 3 and 4). Setting SelectedIndex raises SelectedIndexChanged, so log must
                // already be set. The table stays empty until comboBox2 is set too.
                comboBox1.SelectedIndex = Math.Max(0, n - 2);
                comboBox2.SelectedIndex = n - 1;
            }
        }

        private void LogDifComponent_Load(object sender, EventArgs e)
        {
            pictureBox1.Visible = isDiagram;
            // Shrinks the form so that only 10 px remain between the list and the bottom-anchored
            // button. With the list ending at 200 and the button at 420, the height drops by 210.
            if (!isDiagram)
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - (button1.Top - listView1.Bottom) + 10);
        }

        /// <summary>
        /// Null while nothing is selected; the index maps straight into log.entries because the
        /// items were added in that order.
        /// </summary>
        LogEntry first { get { return comboBox1.SelectedIndex < 0 ? null : log.entries[comboBox1.SelectedIndex]; } }
        LogEntry second { get { return comboBox2.SelectedIndex < 0 ? null : log.entries[comboBox2.SelectedIndex]; } }

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LogEntry a = first, b = second;
            listView1.Items.Clear();
            // Either side unselected leaves the table empty.
            if (a == null || b == null) return;
            CultureInfo ci = CultureInfo.InvariantCulture;
            ComponentResourceManager res = new ComponentResourceManager(typeof(LogDifComponent));
            // The sign format shows differences as "+3", "-2" or "0". For eps it keeps up to six
            // decimals and drops trailing zeros.
            string[][] rows = {
                new string[] { a.title, b.title, "" },
                new string[] { a.taskName, b.taskName, "" },
                new string[] { a.methodName, b.methodName, "" },
                new string[] { a.param, b.param, "" },
                // The best iteration is stored from 0 and shown from 1.
                new string[] { (a.bestIter + 1).ToString(), (b.bestIter + 1).ToString(), (b.bestIter - a.bestIter).ToString("+0;-0;0") },
                new string[] { a.lastIter.ToString(), b.lastIter.ToString(), (b.lastIter - a.lastIter).ToString("+0;-0;0") },
                new string[] { a.eps.ToString(ci), b.eps.ToString(ci), (b.eps - a.eps).ToString("+0.######;-0.######;0", ci) },
                new string[] { a.dx.ToString("F6", ci), b.dx.ToString("F6", ci), (b.dx - a.dx).ToString("+0.000000;-0.000000;0", ci) },
                new string[] { a.bestX.ToString("F6", ci), b.bestX.ToString("F6", ci), (b.bestX - a.bestX).ToString("+0.000000;-0.000000;0", ci) },
                new string[] { a.bestZ.ToString("F6", ci), b.bestZ.ToString("F6", ci), (b.bestZ - a.bestZ).ToString("+0.000000;-0.000000;0", ci) },
                new string[] { a.success ? "+" : "-", b.success ? "+" : "-", "" },
            };
            for (int i = 0; i < rows.Length; i++)
            {
                // Row captions are read from the resources as row0 to row10, so the order of rows
                // must match those keys.
                ListViewItem it = new ListViewItem(res.GetString("row" + i));
                it.SubItems.AddRange(rows[i]);
                listView1.Items.Add(it);
            }
            // The diagram shows the selected pair, so it is repainted on each change.
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            LogEntry a = first, b = second;
            List<LogEntry> two = new List<LogEntry>();
            // Without two selections, an empty list is passed and only the legend and axes are
            // drawn. One record picked in both boxes gives two equal bars.
            if (a != null && b != null) { two.Add(a); two.Add(b); }
            DiagramComponent.paintDiagram(e.Graphics, pictureBox1.ClientRectangle, two);
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            // paintDiagram lays out the whole client area, so a resize needs a full repaint, not
            // just the newly exposed part.
            pictureBox1.Invalidate();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogDifComponent));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // LogDifComponent
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.button1;
            this.CancelButton = this.button1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "LogDifComponent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.LogDifComponent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
