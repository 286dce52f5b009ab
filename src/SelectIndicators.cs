/*
 * Dialog that shows and edits the display flags of a window's graph view. init copies the current
 * flags into the check boxes and radio buttons, and OK copies them back to the same PaintMethod.
 * The dialog keeps no state beyond the bound window, and Cancel leaves the view untouched.
 */
using System;
using System.Windows.Forms;

namespace Absolut
{
    /// <summary>
    /// Chooses which indicators a window shows under its graph.
    /// </summary>
    public class SelectIndicators : Form
    {
        WindowForMethod wfm;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public SelectIndicators()
        {
            InitializeComponent();
        }

        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            // Without a window the designer defaults stay, with radioButton1 checked and every
            // check box clear.
            if (wfm != null)
            {
                PaintMethod pm = wfm.GraphView;
                checkBox1.Checked = pm.ShowXValue;
                // The two radio buttons share one flag: radioButton2 stands for ShowDensityX true
                // and radioButton1 for false, so exactly one of them is checked.
                radioButton1.Checked = !pm.ShowDensityX;
                radioButton2.Checked = pm.ShowDensityX;
                checkBox2.Checked = pm.ShowZValue;
                checkBox3.Checked = pm.ShowDynamicZ;
                checkBox4.Checked = pm.ShowDensityZ;
                checkBox5.Checked = pm.ShowMethodInfo;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (wfm != null)
            {
                PaintMethod pm = wfm.GraphView;
                pm.ShowXValue = checkBox1.Checked;
                // Only radioButton2 is read, because radioButton1 is its complement in the same
                // group.
                pm.ShowDensityX = radioButton2.Checked;
                pm.ShowZValue = checkBox2.Checked;
                pm.ShowDynamicZ = checkBox3.Checked;
                pm.ShowDensityZ = checkBox4.Checked;
                pm.ShowMethodInfo = checkBox5.Checked;
            }
            // The flags are written before the dialog closes, so the caller sees them already
            // applied when ShowDialog returns OK.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectIndicators));
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Checked = true;
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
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
            // SelectIndicators
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.checkBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SelectIndicators";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
