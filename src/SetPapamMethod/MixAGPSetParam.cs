using System;
using System.Windows.Forms;

namespace Absolut.SetPapamMethod
{
    /// <summary>
    /// Окно для задания параметров АГП со смешанным алгоритмом
    /// </summary>
    public class MixAGPSetParam : Form
    {
        WindowForMethod wfm;

        private System.ComponentModel.IContainer components = null;
        private SetBaseParam setBaseParam1;
        private SetReliabilltyParam setReliabilltyParam1;
        private StepAdapt stepAdapt1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public MixAGPSetParam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the window's current parameters; with no window the designer defaults stay.
        /// </summary>
        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            if (wfm != null)
            {
                setBaseParam1.eps = wfm.model_ref.oml.eps;
                setBaseParam1.maxiter = wfm.model_ref.oml.maxiter;
                setReliabilltyParam1.reliabillty = wfm.model_ref.oml.p_knd;
                stepAdapt1.step_adap = wfm.model_ref.oml.p_smx;
            }
        }

        /// <summary>
        /// Parameters reach the model only on OK; the caller then reassigns the method so the
        /// trials are recomputed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (wfm != null)
            {
                wfm.model_ref.oml.eps = setBaseParam1.eps;
                wfm.model_ref.oml.maxiter = setBaseParam1.maxiter;
                wfm.model_ref.oml.p_knd = setReliabilltyParam1.reliabillty;
                wfm.model_ref.oml.p_smx = stepAdapt1.step_adap;
                wfm.Refresh();
            }
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MixAGPSetParam));
            this.setBaseParam1 = new Absolut.SetPapamMethod.SetBaseParam();
            this.setReliabilltyParam1 = new Absolut.SetPapamMethod.SetReliabilltyParam();
            this.stepAdapt1 = new Absolut.SetPapamMethod.StepAdapt();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // setBaseParam1
            // 
            this.setBaseParam1.eps = 0.001D;
            resources.ApplyResources(this.setBaseParam1, "setBaseParam1");
            this.setBaseParam1.maxiter = 200;
            this.setBaseParam1.Name = "setBaseParam1";
            // 
            // setReliabilltyParam1
            // 
            resources.ApplyResources(this.setReliabilltyParam1, "setReliabilltyParam1");
            this.setReliabilltyParam1.Name = "setReliabilltyParam1";
            this.setReliabilltyParam1.reliabillty = 2D;
            // 
            // stepAdapt1
            // 
            resources.ApplyResources(this.stepAdapt1, "stepAdapt1");
            this.stepAdapt1.Name = "stepAdapt1";
            this.stepAdapt1.step_adap = 200;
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
            // MixAGPSetParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.stepAdapt1);
            this.Controls.Add(this.setReliabilltyParam1);
            this.Controls.Add(this.setBaseParam1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MixAGPSetParam";
            this.ResumeLayout(false);
        }
    }
}
