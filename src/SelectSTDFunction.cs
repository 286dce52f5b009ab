/*
 * A control that shows a grid of thumbnails for the functions numbered in fnum and lets the user
 * pick one by clicking a cell or pressing Down; the chosen cell is outlined in red. Each cell has
 * its own Model and painter, built once in the constructor. getRect is shared by painting and
 * hit-testing, so a click matches the drawn cell. getSelectedOML hands back the oml of the chosen
 * model.
 */
using OML_NET;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Absolut
{
    public partial class SelectSTDFunction : UserControl
    {
        private Model[] fnc_values;
        private PaintMethodData.PaintFunction[] pnt_fnc;
        /// <summary>
        /// Numbers passed to setHansenFunction; ten entries laid out as h_num rows of five columns.
        /// </summary>
        private int[] fnum = new int[] { 2, 3, 5, 6, 7, 11, 14, 15, 19, 16 };
        private int h_num = 2;
        /// <summary>
        /// Index into fnum and fnc_values; starts at 0, so the first cell is selected.
        /// </summary>
        private int curent;
        public SelectSTDFunction()
        {
            InitializeComponent();
            fnc_values = new Model[fnum.Length];
            pnt_fnc = new PaintMethodData.PaintFunction[fnum.Length];
            for (int i = 0; i < fnum.Length; i++)
            {
                fnc_values[i] = new Model(false, 0.1);
                fnc_values[i].oml.setHansenFunction(fnum[i]);
                // Refreshed before its painter is built.
                fnc_values[i].refresh();
                pnt_fnc[i] = new PaintMethodData.PaintFunction(fnc_values[i], 70);
            }
        }

        private void SelectSTDFunction_Load(object sender, EventArgs e)
        {

        }
        private Rectangle getRect(int Num)
        {
            int w = this.Width;
            int h = this.Height;
            // Columns = fnum.Length / h_num; only h_num * cW cells are ever drawn or hit.
            int cW = fnum.Length / h_num;
            int w1 = w / cW;
            int h1 = h / h_num;
            int N2 = Num / cW;
            int N1 = Num % cW;
            // Each cell has a 10-pixel margin. Example: 607 x 322 gives 121 x 161 cells; Num = 7
            // lands at row 1, column 2, giving (252, 171, 101, 141).
            Rectangle res = new Rectangle(N1 * w1 + 10,N2 * h1 + 10 , w1 - 20, h1 - 20);
            return res;
        }
        private void SelectSTDFunction_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int curW = fnum.Length / h_num;
            Pen red = new Pen(Color.Red, 3);
            Rectangle rf = new Rectangle();
            for (int i = 0; i < h_num; i++)
            {
                for(int j=0 ; j < curW ; j++)
                {
                    int num = i * curW + j;
                    Rectangle r = getRect(num);
                    pnt_fnc[num].paint(g, r);
                    // rf stays empty if curent is not among the drawn cells.
                    if (num == curent) rf = r;
                }
            }
            g.DrawRectangle(red, rf);
            red.Dispose();
        }

        private void SelectSTDFunction_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void SelectSTDFunction_Click(object sender, EventArgs e)
        {
            
        }

        private void SelectSTDFunction_MouseClick(object sender, MouseEventArgs e)
        {
            // Margins keep cells apart, so a click in a gap leaves the selection unchanged.
            for (int i = 0; i < fnum.Length; i++)
            {
                Rectangle r = getRect(i);
                if (r.Contains(e.X, e.Y)) curent = i;
            }
            this.Refresh();
        }
        public OML getSelectedOML()
        {
            return fnc_values[curent].oml;
        }

        /// <summary>
        /// Only Down is handled: it moves one row down, wrapping to the first row and keeping the
        /// column. Example: curent = 7 gives row 1, column 2, so it becomes 2.
        /// </summary>
        public void SelectSTDFunction_KeyDown(object sender, KeyEventArgs e)
        {
            int curW = fnum.Length / h_num;
            int h2 = curent / curW;
            int w = curent % curW;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        curent = (h2 + 1) % h_num * curW + w;
                        this.Refresh();
                    }
                    break;
            }
        }
    } // class SelectSTDFunction

} // namespace Absolut
