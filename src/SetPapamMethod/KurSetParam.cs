/*
 * Dialog that edits eps, maxiter and p_par of the window's OML object: init copies the current
 * values into the embedded controls, OK writes them back and refreshes the window, Cancel only
 * closes. The designer values 0.001, 200 and 0.1 remain only when init gets no window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace Absolut.SetPapamMethod
{
    /// <summary>
    /// Окно для задания параметров ГВП
    /// </summary>
    public partial class KurSetParam : Form
    {
        System.ComponentModel.IContainer components = null;
        private SetBaseParam setBaseParam1;
        private SetKur setKur1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KurSetParam));
            this.setBaseParam1 = new Absolut.SetPapamMethod.SetBaseParam();
            this.setKur1 = new Absolut.SetPapamMethod.SetKur();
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
            // setKur1
            // 
            this.setKur1.kur = 0.1D;
            resources.ApplyResources(this.setKur1, "setKur1");
            this.setKur1.Name = "setKur1";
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
            // KurSetParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.setKur1);
            this.Controls.Add(this.setBaseParam1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "KurSetParam";
            this.ResumeLayout(false);

        }


        public KurSetParam()
        {
            InitializeComponent();
        }

        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            // With a null window the designer values stay and OK later changes nothing.
            if (wfm != null)
            {
                this.setBaseParam1.eps = wfm.model_ref.oml.eps;
                this.setBaseParam1.maxiter = wfm.model_ref.oml.maxiter;
                this.setKur1.kur = wfm.model_ref.oml.p_par;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        // Подтверждение
        private void button1_Click(object sender, EventArgs e)
        {
            // Values go back only when a window was given; the dialog closes with OK either way.
            if (wfm != null)
            {
                wfm.model_ref.oml.eps = this.setBaseParam1.eps;
                wfm.model_ref.oml.maxiter = this.setBaseParam1.maxiter;
                wfm.model_ref.oml.p_par = this.setKur1.kur;
                wfm.Refresh();
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
