/*
 * Draws a characteristic plot over the ASOPCH resource image into one bitmap that the constructor
 * sizes to that image. paint redraws the background, then, once init has supplied a
 * WindowForMethod, lets its ResultForWindows paint inside the 588 by 240 pixel rectangle at (23,
 * 10).
 */
using System.Drawing;
using Absolut.ResultComponent;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Absolut.ResultComponent
{
    class PaintCharacteristicForWindows
    {
        WindowForMethod wfm;
        /// <summary>
        /// Reused by every paint call, so each returned image is the same object, overwritten by
        /// the next call.
        /// </summary>
        Bitmap bmp;

        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
        }

        public PaintCharacteristicForWindows()
        {
            Image image = Absolut.Properties.Resources.ASOPCH;
            int W = image.Width;
            int H = image.Height;

            bmp = new Bitmap(W, H);
        }

        public Image paint()
        {
            Image image = Absolut.Properties.Resources.ASOPCH;

            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            g.DrawImage(image, 0, 0);
                        
            
            if (wfm == null) { g.Dispose(); return bmp; }
            wfm.ResultForWindows.paintCharactiristic(g, new Rectangle(23, 10, 588, 240), true);
            g.Dispose();

            return bmp;
        }
    }
}
