namespace Absolut.SetPapamMethod
{
    partial class LipSetParam
    {
        private System.ComponentModel.IContainer components = null;
        private SetBaseParam setBaseParam1;
        private SetLip setLip1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LipSetParam));
            this.setBaseParam1 = new SetBaseParam();
            this.setLip1 = new SetLip();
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
            // setLip1
            // 
            this.setLip1.lip = 10D;
            resources.ApplyResources(this.setLip1, "setLip1");
            this.setLip1.Name = "setLip1";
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
            // LipSetParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.setLip1);
            this.Controls.Add(this.setBaseParam1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LipSetParam";
            this.ResumeLayout(false);
        }
    }
}
