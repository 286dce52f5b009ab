/*
 * Dialog for five OML parameters: eps and maxiter through the base control, p_knd through the
 * reliability control, p_smx through the adaptation-step control and p_slk through the local-index
 * control. init loads them from the given window's model, and OK stores them all back and
 * refreshes the window; Cancel leaves the model untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Absolut.SetPapamMethod
{
    /// <summary>
    /// Окно для задания параметров АГП_GL - Локальный
    /// </summary>
    public partial class LocAGPSetParam : Form
    {
        System.ComponentModel.IContainer components = null;
        private SetReliabilltyParam setReliabilltyParam1;
        private SetBaseParam setBaseParam1;
        private StepAdapt stepAdapt1;
        private LocalInd localInd1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        WindowForMethod wfm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocAGPSetParam));
            this.setReliabilltyParam1 = new Absolut.SetPapamMethod.SetReliabilltyParam();
            this.setBaseParam1 = new Absolut.SetPapamMethod.SetBaseParam();
            this.stepAdapt1 = new Absolut.SetPapamMethod.StepAdapt();
            this.localInd1 = new Absolut.SetPapamMethod.LocalInd();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // setReliabilltyParam1
            // 
            resources.ApplyResources(this.setReliabilltyParam1, "setReliabilltyParam1");
            this.setReliabilltyParam1.Name = "setReliabilltyParam1";
            this.setReliabilltyParam1.reliabillty = 2D;
            // 
            // setBaseParam1
            // 
            this.setBaseParam1.eps = 0.001D;
            resources.ApplyResources(this.setBaseParam1, "setBaseParam1");
            this.setBaseParam1.maxiter = 200;
            this.setBaseParam1.Name = "setBaseParam1";
            // 
            // stepAdapt1
            // 
            resources.ApplyResources(this.stepAdapt1, "stepAdapt1");
            this.stepAdapt1.Name = "stepAdapt1";
            this.stepAdapt1.step_adap = 200;
            // 
            // localInd1
            // 
            this.localInd1.local_index = 3;
            resources.ApplyResources(this.localInd1, "localInd1");
            this.localInd1.Name = "localInd1";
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
            // LocAGPSetParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.localInd1);
            this.Controls.Add(this.stepAdapt1);
            this.Controls.Add(this.setReliabilltyParam1);
            this.Controls.Add(this.setBaseParam1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LocAGPSetParam";
            this.ResumeLayout(false);

        }


        public LocAGPSetParam()
        {
            InitializeComponent();
        }

        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            // Without a window the designer values stay: eps 0.001, maxiter 200, reliability 2,
            // step 200 and local index 3.
            if (wfm != null)
            {
                this.setBaseParam1.eps = wfm.model_ref.oml.eps;
                this.setBaseParam1.maxiter = wfm.model_ref.oml.maxiter;
                this.setReliabilltyParam1.reliabillty = wfm.model_ref.oml.p_knd;
                this.stepAdapt1.step_adap = wfm.model_ref.oml.p_smx;
                this.localInd1.local_index = wfm.model_ref.oml.p_slk;
            }
        }

        // Подтверждение
        private void button1_Click(object sender, EventArgs e)
        {
            // All five fields are written before the single Refresh, so the window redraws once
            // with the complete new settings; without a window the dialog still closes with OK.
            if (wfm != null)
            {

                wfm.model_ref.oml.eps = this.setBaseParam1.eps;
                wfm.model_ref.oml.maxiter = this.setBaseParam1.maxiter;
                wfm.model_ref.oml.p_knd = this.setReliabilltyParam1.reliabillty;
                wfm.model_ref.oml.p_smx = this.stepAdapt1.step_adap;
                wfm.model_ref.oml.p_slk = this.localInd1.local_index;
                wfm.Refresh();
            }
            this.DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
