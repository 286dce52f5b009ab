/*
 * Dialog that lists the search methods named by the codes array and assigns the chosen code to a
 * window. The constructor fills the list in array order, so a list index maps straight back to a
 * code. init selects the window's current code, and OK stops the window's run before writing the
 * new one.
 */
using System;
using System.Windows.Forms;

namespace Absolut
{
    /// <summary>
    /// Chooses one of the built-in search methods for a window.
    /// </summary>
    public class SelectMethod : Form
    {
        WindowForMethod wfm;

        /// <summary>
        /// Method codes in list order.
        /// </summary>
        static readonly int[] codes = { 0, 1, 2, 3, 5, 8, 10 };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public SelectMethod()
        {
            InitializeComponent();
            foreach (int code in codes)
            {
                listBox1.Items.Add(UserResString.getMethodName(code));
            }
        }

        /// <summary>
        /// Selects the window's current method; a code not in the list leaves nothing selected.
        /// </summary>
        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            if (wfm != null)
            {
                // Array.IndexOf returns -1 for a code not in the array, such as 4, and
                // SelectedIndex -1 clears the selection.
                listBox1.SelectedIndex = Array.IndexOf(codes, wfm.Method);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK still closes but leaves the window's method unchanged.
            if (wfm != null && listBox1.SelectedIndex >= 0)
            {
                wfm.stop();
                // Index 4 maps to code 5, because the codes skip 4, 6, 7 and 9.
                wfm.Method = codes[listBox1.SelectedIndex];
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMethod));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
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
            // SelectMethod
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SelectMethod";
            this.ResumeLayout(false);
        }
    }
}
