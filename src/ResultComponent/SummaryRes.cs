/*
 * A modal dialog that shows seven figures from MainForm's Results, each in its own label. The
 * captions, positions and sizes come from the form's resources.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Absolut.ResultComponent
{
    /// <summary>
    /// Summary of all recorded runs: counts and average iterations of all, successful and failed
    /// runs, and the average error of the failed ones.
    /// </summary>
    public class SummaryRes : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label value1;
        private System.Windows.Forms.Label value2;
        private System.Windows.Forms.Label value3;
        private System.Windows.Forms.Label value4;
        private System.Windows.Forms.Label value5;
        private System.Windows.Forms.Label value6;
        private System.Windows.Forms.Label value7;
        private System.Windows.Forms.Button button1;

        public SummaryRes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the values from the shared Results. Counts and averages use current-culture
        /// ToString, while the failed runs' error shows six fixed decimals with an invariant dot.
        /// </summary>
        public void init(MainForm mf)
        {
            Results r = mf.ResultComponent;
            value1.Text = r.Count.ToString();
            value2.Text = r.Avg.ToString();
            value3.Text = r.CountPositive.ToString();
            value4.Text = r.AvgPositive.ToString();
            value5.Text = r.CountNegative.ToString();
            value6.Text = r.AvgNegative.ToString();
            value7.Text = r.AvgNegativeDx.ToString("F6", CultureInfo.InvariantCulture);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog; this button is also the Accept and
            // Cancel button, so Enter and Esc do the same.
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

        /// <summary>
        /// Each control's text and layout are applied from resources by its name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryRes));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.value1 = new System.Windows.Forms.Label();
            this.value2 = new System.Windows.Forms.Label();
            this.value3 = new System.Windows.Forms.Label();
            this.value4 = new System.Windows.Forms.Label();
            this.value5 = new System.Windows.Forms.Label();
            this.value6 = new System.Windows.Forms.Label();
            this.value7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // value1
            // 
            resources.ApplyResources(this.value1, "value1");
            this.value1.Name = "value1";
            // 
            // value2
            // 
            resources.ApplyResources(this.value2, "value2");
            this.value2.Name = "value2";
            // 
            // value3
            // 
            resources.ApplyResources(this.value3, "value3");
            this.value3.Name = "value3";
            // 
            // value4
            // 
            resources.ApplyResources(this.value4, "value4");
            this.value4.Name = "value4";
            // 
            // value5
            // 
            resources.ApplyResources(this.value5, "value5");
            this.value5.Name = "value5";
            // 
            // value6
            // 
            resources.ApplyResources(this.value6, "value6");
            this.value6.Name = "value6";
            // 
            // value7
            // 
            resources.ApplyResources(this.value7, "value7");
            this.value7.Name = "value7";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // SummaryRes
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.button1;
            this.CancelButton = this.button1;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.value1);
            this.Controls.Add(this.value2);
            this.Controls.Add(this.value3);
            this.Controls.Add(this.value4);
            this.Controls.Add(this.value5);
            this.Controls.Add(this.value6);
            this.Controls.Add(this.value7);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SummaryRes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
