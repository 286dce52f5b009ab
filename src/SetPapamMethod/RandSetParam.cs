/*
 * Modal dialog for editing a method window's eps and iteration limit through an embedded
 * SetBaseParam control. init copies the current values from the window's model into the control,
 * and OK writes them back and refreshes the window. Both buttons close the dialog by setting
 * DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Absolut.SetPapamMethod
{
    public class RandSetParam : Form
    {
        WindowForMethod wfm;

        private System.ComponentModel.IContainer components = null;
        private SetBaseParam setBaseParam1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public RandSetParam()
        {
            InitializeComponent();
        }
        public Boolean EpsVisible { set { setBaseParam1.EpsVisible = value; } }
        /// <summary>
        /// Must run before the dialog is shown for the sliders to start at the model's values; a
        /// null window leaves the designer defaults of 0.001 and 200.
        /// </summary>
        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            if (wfm != null)
            {
                setBaseParam1.eps = wfm.model_ref.oml.eps;
                setBaseParam1.maxiter = wfm.model_ref.oml.maxiter;
            }
        }
        private void RandSetParam_Load(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (wfm != null)
            {
                wfm.model_ref.oml.eps = setBaseParam1.eps;
                wfm.model_ref.oml.maxiter = setBaseParam1.maxiter;
                // Refresh makes the window repaint with the new settings.
                wfm.Refresh();
            }
            this.DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RandSetParam));
            this.setBaseParam1 = new SetBaseParam();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // setBaseParam1
            // 
            this.setBaseParam1.eps = 0.001;
            resources.ApplyResources(this.setBaseParam1, "setBaseParam1");
            this.setBaseParam1.maxiter = 200;
            this.setBaseParam1.Name = "setBaseParam1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // RandSetParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.setBaseParam1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RandSetParam";
            this.Load += new System.EventHandler(this.RandSetParam_Load);
            this.ResumeLayout(false);
        }
    }
}
