/*
 * A dialog that wraps an EditFunctionUI started from a WindowForMethod. On OK it stops that window
 * and hands it the function built in the editor.
 */
using System;
using System.Windows.Forms;

namespace Absolut
{
    /// <summary>
    /// Graphical editing of the window's function as a spline through draggable points.
    /// </summary>
    public class EditorFunction : Form
    {
        WindowForMethod wfm;

        private System.ComponentModel.IContainer components = null;
        private EditFunctionUI editFunctionUI1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public EditorFunction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The editor starts from a spline through points of the window's function.
        /// </summary>
        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            // With a null window, the editor is left uninitialised and OK changes nothing.
            if (wfm != null)
            {
                editFunctionUI1.init(wfm);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (wfm != null)
            {
                // The window is stopped before its function is replaced, so no run continues with
                // the old function.
                wfm.stop();
                wfm.setOnlyFunctionOML(editFunctionUI1.model_ref.oml);
            }
            // OK is returned even when no window was given.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorFunction));
            this.editFunctionUI1 = new Absolut.EditFunctionUI();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // editFunctionUI1
            // 
            resources.ApplyResources(this.editFunctionUI1, "editFunctionUI1");
            this.editFunctionUI1.Name = "editFunctionUI1";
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
            // EditorFunction
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.editFunctionUI1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditorFunction";
            this.ResumeLayout(false);
        }
    }
}
