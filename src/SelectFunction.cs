/*
 * Dialog that lets the user pick a standard test function from an embedded selector control and
 * hands it to a window. init binds the window before the dialog is shown. OK stops the window's
 * run and passes only the selected function, while Cancel closes with DialogResult.Cancel and
 * changes nothing.
 */
using System;
using System.Windows.Forms;

namespace Absolut
{
    /// <summary>
    /// Picks one of the standard test functions for a window; the window keeps its method.
    /// </summary>
    public class SelectFunction : Form
    {
        /// <summary>
        /// Target window set by init; if init is never called it stays null, and OK then only
        /// closes.
        /// </summary>
        WindowForMethod wfm;

        private System.ComponentModel.IContainer components = null;
        private SelectSTDFunction selectSTDFunction1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public SelectFunction()
        {
            InitializeComponent();
        }

        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
        }

        /// <summary>
        /// Only the function is taken over, so the window's method and its parameters stay.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (wfm != null)
            {
                wfm.stop();
                wfm.setOnlyFunctionOML(selectSTDFunction1.getSelectedOML());
            }
            // Setting DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFunction));
            this.selectSTDFunction1 = new Absolut.SelectSTDFunction();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // selectSTDFunction1
            // 
            resources.ApplyResources(this.selectSTDFunction1, "selectSTDFunction1");
            this.selectSTDFunction1.Name = "selectSTDFunction1";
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
            // SelectFunction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.selectSTDFunction1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SelectFunction";
            this.ResumeLayout(false);
        }
    }
}
