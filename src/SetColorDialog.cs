/*
 * Owner-drawn list of colour settings for the main form: the fixed palette pens and brushes from
 * BVS, followed by one entry per MDI child window. Each entry wraps an ISetColor, which supplies
 * the colour for its swatch and performs the change when the entry is chosen by the button or by a
 * double click. The list is built only in init and rebuilt on each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Absolut
{
    /// <summary>
    /// Lists the palette pens and brushes and the experiment windows, each with a swatch of its
    /// colour, and lets the user change any of them.
    /// </summary>
    public class SetColorDialog : Form
    {
        MainForm mf;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public SetColorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The drawn caption is whatever the ColorItem's ToString returns.
        /// </summary>
        void add(string ru, string en, ISetColor value)
        {
            listBox1.Items.Add(new ColorItem { ruText = ru, enText = en, Value = value });
        }

        public void init(MainForm _mf)
        {
            mf = _mf;
            // Clearing first keeps a repeated init from duplicating entries; with no main form the
            // list stays empty.
            listBox1.Items.Clear();
            if (mf == null) return;

            BVS p = BVS.build();
            add("Рамка", "Border", new SetSTDPen(p.BorderPen, mf));
            add("Рамка лупы", "Lens border", new SetSTDPen(p.BorderLeansPen, mf));
            add("Рамка плотности", "Density border", new SetSTDPen(p.BorderDensityPen, mf));
            add("График функции", "Function graph", new SetSTDPen(p.GraphPen, mf));
            add("Значения", "Values", new SetSTDPen(p.ValuePen, mf));
            add("Линия выделения", "Accent line", new SetSTDPen(p.Accent_Pen, mf));
            add("Линии и текст на значке лупы", "Lines and text in the lens badge", new SetSTDPen(p.LinePen, mf));
            add("Кривая результатов", "Result curve", new SetSTDPen(p.ResultPen, mf));

            add("Фон", "Background", new SetSTDBrush(p.BG_Brush, mf));
            add("Фон графика", "Plot background", new SetSTDBrush(p.BG_Accent_Brush, mf));
            add("Область точности", "Accuracy area", new SetSTDBrush(p.BG_Accent2_Brush, mf));
            add("Индикатор выполнения", "Progress bar", new SetSTDBrush(p.BG_Progress_Brush, mf));
            add("Столбцы статистики", "Statistics bars", new SetSTDBrush(p.BG_Stat_Brush, mf));
            add("Текст", "Text", new SetSTDBrush(p.TextBrush, mf));
            add("Выделенный текст", "Accented text", new SetSTDBrush(p.TextAсcentBrush, mf));
            add("Подписи осей", "Axis labels", new SetSTDBrush(p.v_TextBrush, mf));

            foreach (Form wnd in mf.MdiChildren)
            {
                // The cast requires every MDI child to be a WindowForMethod; any other child type
                // throws InvalidCastException.
                WindowForMethod wfm = (WindowForMethod)wnd;
                add("Окно: " + wfm.Text, "Window: " + wfm.Text, new SetWFMColor(wfm));
            }
            // Index 0 always exists here, because the palette entries are added before the
            // windows.
            listBox1.SelectedIndex = 0;
        }

        private void changeSelected()
        {
            ColorItem item = listBox1.SelectedItem as ColorItem;
            if (item != null)
            {
                // The list is invalidated after the change so the swatches are redrawn with the
                // new colour.
                item.Value.setColor();
                listBox1.Invalidate();
            }
        }

        private void listBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, so only the background and focus are
            // painted.
            if (e.Index >= 0)
            {
                ColorItem item = (ColorItem)listBox1.Items[e.Index];
                // The swatch is 30 px wide and inset 2 px. With ItemHeight 20 it is 15 px tall (20
                // - 5), and the text starts at X + 38 (X + 2 + 30 + 6).
                Rectangle sw = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 30, e.Bounds.Height - 5);
                // The temporary brush is disposed after each fill, while the stock black pen is
                // left alone.
                using (SolidBrush b = new SolidBrush(item.Value.getColor()))
                {
                    e.Graphics.FillRectangle(b, sw);
                }
                e.Graphics.DrawRectangle(Pens.Black, sw);
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font,
                    new Rectangle(sw.Right + 6, e.Bounds.Y, e.Bounds.Width - sw.Right - 6, e.Bounds.Height),
                    e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            changeSelected();
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            changeSelected();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Colours are applied as each entry changes, so closing has nothing left to commit.
            Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetColorDialog));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.IntegralHeight = false;
            this.listBox1.ItemHeight = 20;
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.Name = "listBox1";
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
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
            // SetColorDialog
            // 
            this.CancelButton = this.button2;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SetColorDialog";
            this.ResumeLayout(false);
        }
    }
}
