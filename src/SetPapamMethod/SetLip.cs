/*
 * Two controls that wrap a track bar and a label showing its value. SetLip maps the bar position
 * to a logarithmic value, lip = 10^(position / 20), so 20 steps make a factor of ten. LocalInd
 * exposes the raw position.
 */
using System;
using System.Windows.Forms;

namespace Absolut.SetPapamMethod
{
    public partial class SetLip : UserControl
    {
        public SetLip()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Example: position 20 gives 10 and position 30 gives about 31.6; with the designer's
        /// maximum of 80 the range is 1 to 10^4.
        /// </summary>
        public double lip { get => Math.Pow(10,trackBar1.Value / 20.0);
            set
            {
                double d = value;
                d = Math.Log10(d);
                d *= 20;
                // The 1e-9 keeps an exact result such as 20 from truncating to 19. Values off the
                // grid round down: 50 gives 33.98, so 33, which reads back as about 44.7. A lip
                // outside 1 to 10^4 gives a position that TrackBar rejects with
                // ArgumentOutOfRangeException.
                trackBar1.Value = (int)(d + 1e-9);
                label2.Text = getLipStr;
            }
        }
        /// <summary>
        /// Shows at most one decimal place.
        /// </summary>
        public string getLipStr { get => String.Format("  {0:0.#}", lip); }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            label2.Text = getLipStr;
        }
    }

    public partial class LocalInd : UserControl
    {
        public LocalInd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The designer also binds ValueChanged to the scroll handler, so the label follows any
        /// change of value.
        /// </summary>
        public int local_index { get => trackBar1.Value;
            set
            {
                trackBar1.Value = value;
                label2.Text = local_index.ToString();
                trackBar1.Refresh();
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            label2.Text = local_index.ToString();
        }
    }
} // namespace Absolut.SetPapamMethod
