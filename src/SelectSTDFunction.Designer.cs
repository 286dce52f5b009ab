namespace Absolut
{
    partial class SelectSTDFunction
    {
        private System.ComponentModel.IContainer components = null;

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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SelectSTDFunction";
            this.Size = new System.Drawing.Size(607, 322);
            this.Load += new System.EventHandler(this.SelectSTDFunction_Load);
            this.Click += new System.EventHandler(this.SelectSTDFunction_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SelectSTDFunction_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SelectSTDFunction_MouseClick);
            this.Resize += new System.EventHandler(this.SelectSTDFunction_Resize);
            this.ResumeLayout(false);
        }
    }
}
