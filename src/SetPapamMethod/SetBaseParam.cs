/*
 * User control with two sliders, each mirrored in a label: one sets the iteration limit in steps
 * of 10, the other sets eps on a log scale. The eps and maxiter properties convert between slider
 * positions and the actual values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Absolut.SetPapamMethod
{
    public class SetBaseParam : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label1;

        public SetBaseParam()
        {
            // The labels are filled here because the ValueChanged handlers are attached only after
            // the designer sets the initial slider values.
            InitializeComponent();
            label2.Text = maxiter.ToString();
            label4.Text = getEpsStr;
        }
        public double eps
        {
            set
            {
                double val = value;
                val = Math.Log10(val);
                val += 6;
                val *= 5;
                // This is the inverse of the getter: 0.001 gives (-3+6)·5 = 15. The small offset
                // keeps a result like 14.9999999 from truncating to 14. Values outside 1e-6..0.1
                // map past the slider's 0..25 range, which TrackBar rejects.
                this.trackBar2.Value = (int)(val + 1e-9);
            }
            get
            {
                return Math.Pow(10, -6 + this.trackBar2.Value / 5.0);
            }
        }
        public int maxiter
        {
            set
            {
                // The slider holds tens from 1 to 30, so values from 10 to 300 are valid; 205 is
                // stored as 20 and reads back as 200.
                this.trackBar1.Value = value / 10;
                this.trackBar1.Refresh();
            }
            get
            {
                return this.trackBar1.Value * 10;
            }
        }
        public String getEpsStr
        {
            get
            {
                return String.Format("  {0:0.######}", eps);
            }
        }
        public Boolean EpsVisible
        {
            set
            {
                label3.Visible = value;
                label4.Visible = value;
                trackBar2.Visible = value;
            }
        }

        private void SetBaseParam_Load(object sender, EventArgs e)
        {

        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            label2.Text = maxiter.ToString();
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            label4.Text = getEpsStr;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetBaseParam));
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar2 = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Name = "label2";
            // 
            // trackBar2
            // 
            resources.ApplyResources(this.trackBar2, "trackBar2");
            this.trackBar2.Maximum = 25;
            this.trackBar2.Name = "trackBar2";
            this.trackBar2.Value = 15;
            this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
            this.trackBar2.ValueChanged += new System.EventHandler(this.trackBar2_Scroll);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // trackBar1
            // 
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.Maximum = 30;
            this.trackBar1.Minimum = 1;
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
            // SetBaseParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trackBar2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label1);
            this.Name = "SetBaseParam";
            this.Load += new System.EventHandler(this.SetBaseParam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
