/*
 * Lets the user pick a reliability value with a track bar and echoes it with one decimal in a
 * label. The bar's range of 11 to 100 is read as tenths, giving 1.1 to 10.0.
 */
using System;
using System.Windows.Forms;

namespace Absolut.SetPapamMethod
{
    public class SetReliabilltyParam : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label1;

        public SetReliabilltyParam()
        {
            InitializeComponent();
            label2.Text = reliabilltyStr;
        }

        public double reliabillty
        {
            get { return trackBar1.Value / 10.0; }
            set { 
                // Rounds to tenths: 2.34 becomes 23 and reads back as 2.3. A value outside 1.1 to
                // 10.0 makes TrackBar throw ArgumentOutOfRangeException.
                trackBar1.Value = (int)Math.Round((value) * 10); 
                trackBar1.Refresh(); 
            }
        }

        public string reliabilltyStr { get { return string.Format("  {0:F1}", reliabillty); } }

        /// <summary>
        /// Bound to both Scroll and ValueChanged, so a value set through the property also updates
        /// the label.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            label2.Text = reliabilltyStr;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetReliabilltyParam));
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // trackBar1
            // 
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.Maximum = 100;
            this.trackBar1.Minimum = 11;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Value = 20;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SetReliabilltyParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label1);
            this.Name = "SetReliabilltyParam";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
