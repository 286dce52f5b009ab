/*
 * Dialog that builds a new function from a typed formula and interval and gives it to a window.
 * init fills the bounds with the window's current A and B. OK checks the numbers, the formula text
 * and a < b in that order, then asks a cloned OML to accept the formula. Only when
 * setFormulaFunction returns 0 is the run stopped and the clone handed over. Any other outcome
 * shows a localized error and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using OML_NET;

namespace Absolut
{
    /// <summary>
    /// Sets the window's function from a formula in x over [a, b].
    /// </summary>
    public class SelectUserFormula : Form
    {
        WindowForMethod wfm;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private NumericTextBox numericTextBox1;
        private System.Windows.Forms.Label label3;
        private NumericTextBox numericTextBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public SelectUserFormula()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The interval fields start with the window's current bounds.
        /// </summary>
        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            if (wfm != null)
            {
                // The cast to decimal throws OverflowException if A or B is not finite or lies
                // outside the decimal range.
                numericTextBox1.Text = ((decimal)wfm.model_ref.oml.A).ToString();
                numericTextBox2.Text = ((decimal)wfm.model_ref.oml.B).ToString();
            }
        }

        /// <summary>
        /// Both the message and the caption come from UserResString by key.
        /// </summary>
        private void showError(string key)
        {
            MessageBox.Show(UserResString.getStr(key), UserResString.getStr("FormulaTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// On any error a message is shown, the window is left as it was and the dialog stays open.
        /// The formula is tried on a copy, so a rejected one cannot touch the window's task.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            double a, b;
            // A FormatException or OverflowException from either field ends the click with
            // ErrNumber; other exceptions propagate.
            try
            {
                a = (double)numericTextBox1.DecimalValue;
                b = (double)numericTextBox2.DecimalValue;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                showError("ErrNumber");
                return;
            }

            string formula = textBox1.Text.Trim();
            if (formula == "")
            {
                showError("ErrFormula");
                return;
            }
            // Equal bounds are rejected as well, for example a = 2 and b = 2.
            if (a >= b)
            {
                showError("ErrInterval");
                return;
            }
            // With no bound window the input is still validated, but the dialog neither applies it
            // nor closes.
            if (wfm == null) return;

            OML o = wfm.model_ref.oml.clone();
            int status = o.setFormulaFunction(formula, a, b);
            // Status 1 is reported as a formula error, and every other non-zero status as an
            // interval error.
            if (status == 1)
            {
                showError("ErrFormula");
                return;
            }
            if (status != 0)
            {
                showError("ErrInterval");
                return;
            }
            wfm.stop();
            wfm.setOnlyFunctionOML(o);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectUserFormula));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericTextBox1 = new Absolut.NumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericTextBox2 = new Absolut.NumericTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // numericTextBox1
            // 
            resources.ApplyResources(this.numericTextBox1, "numericTextBox1");
            this.numericTextBox1.Name = "numericTextBox1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // numericTextBox2
            // 
            resources.ApplyResources(this.numericTextBox2, "numericTextBox2");
            this.numericTextBox2.Name = "numericTextBox2";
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
            // SelectUserFormula
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.numericTextBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericTextBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SelectUserFormula";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
