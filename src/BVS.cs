/*
 * Holds one process-wide set of pens and brushes, created by the first build() call and returned
 * by every later one. Two private array properties list the pens and the brushes in a fixed order.
 * toArray and fromArray use that order to turn the colours into 16 ARGB ints (pens at 0–7, brushes
 * at 8–15) and back. setBWcolor saves such a list before forcing black-and-white colours and
 * restores it through fromArray when switched off.
 */
using System.Collections;
using System.Drawing;

namespace Absolut
{
    /// <summary>
    /// The palette shared by every painter. Pens and brushes are changed in place, so whoever holds
    /// one sees the new colour at the next repaint.
    /// </summary>
    public class BVS
    {
        static BVS palette;

        public Pen BorderPen = new Pen(Color.DimGray);
        public Pen BorderLeansPen = new Pen(Color.DarkOrange, 2);
        public Pen BorderDensityPen = new Pen(Color.SteelBlue);
        public Pen GraphPen = new Pen(Color.Blue, 2);
        public Pen ValuePen = new Pen(Color.DarkRed);
        public Pen Accent_Pen = new Pen(Color.Red, 2);
        public Pen LinePen = new Pen(Color.Black);
        public Pen ResultPen = new Pen(Color.Black, 2);
        public Brush BG_Brush = new SolidBrush(Color.White);
        public Brush BG_Accent_Brush = new SolidBrush(Color.Ivory);
        public Brush BG_Accent2_Brush = new SolidBrush(Color.LightPink);
        public Brush BG_Progress_Brush = new SolidBrush(Color.LightGreen);
        public Brush BG_Stat_Brush = new SolidBrush(Color.LightSkyBlue);
        public Brush TextBrush = new SolidBrush(Color.Black);
        public Brush TextAсcentBrush = new SolidBrush(Color.DarkBlue);
        public Brush v_TextBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// Snapshot from toArray, taken when black-and-white is switched on; null while the normal
        /// colours are in place.
        /// </summary>
        ArrayList colorBeforeBW;

        public static BVS build()
        {
            if (palette == null) palette = new BVS();
            return palette;
        }

        /// <summary>
        /// A fresh array on each call, but of the same Pen objects, so setting Color on an element
        /// changes the field's pen; this order fixes list positions 0–7.
        /// </summary>
        Pen[] pens { get { return new Pen[] { BorderPen, BorderLeansPen, BorderDensityPen, GraphPen, ValuePen, Accent_Pen, LinePen, ResultPen }; } }

        /// <summary>
        /// Every brush field must hold a SolidBrush or this cast throws; this order fixes list
        /// positions 8–15.
        /// </summary>
        SolidBrush[] brushes
        {
            get
            {
                return new SolidBrush[] { (SolidBrush)BG_Brush, (SolidBrush)BG_Accent_Brush, (SolidBrush)BG_Accent2_Brush,
                    (SolidBrush)BG_Progress_Brush, (SolidBrush)BG_Stat_Brush, (SolidBrush)TextBrush, (SolidBrush)TextAсcentBrush, (SolidBrush)v_TextBrush };
            }
        }

        /// <summary>
        /// Black and white: lines and text black, backgrounds white and greys; turning it off brings
        /// back the colours in use before.
        /// </summary>
        public void setBWcolor(bool bw)
        {
            if (bw)
            {
                // Only the first switch-on takes the snapshot, so a second setBWcolor(true) cannot
                // overwrite the saved colours with black.
                if (colorBeforeBW == null) colorBeforeBW = toArray();
                foreach (Pen p in pens) p.Color = Color.Black;
                // One colour per brush in the order of brushes: two white backgrounds, then light
                // grey, grey and silver, then black for the three text brushes.
                Color[] bg = { Color.White, Color.White, Color.LightGray, Color.Gray, Color.Silver, Color.Black, Color.Black, Color.Black };
                for (int i = 0; i < bg.Length; i++) brushes[i].Color = bg[i];
            }
            else if (colorBeforeBW != null)
            {
                fromArray(colorBeforeBW);
                colorBeforeBW = null;
            }
        }

        /// <summary>
        /// The colours as ARGB values, pens first, then brushes.
        /// </summary>
        public ArrayList toArray()
        {
            ArrayList al = new ArrayList();
            foreach (Pen p in pens) al.Add(p.Color.ToArgb());
            foreach (SolidBrush b in brushes) al.Add(b.Color.ToArgb());
            return al;
        }

        public void fromArray(ArrayList al)
        {
            Pen[] p = pens;
            SolidBrush[] b = brushes;
            // Stops at the shorter of the list and the 16 slots, so a short list leaves later
            // colours unchanged; each item must be a boxed int. Index 9, for example, sets b[1],
            // BG_Accent_Brush.
            for (int i = 0; i < al.Count && i < p.Length + b.Length; i++)
            {
                Color c = Color.FromArgb((int)al[i]);
                if (i < p.Length) p[i].Color = c;
                else b[i - p.Length].Color = c;
            }
        }
    }
}
