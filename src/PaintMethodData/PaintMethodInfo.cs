/*
 * Lays out five information panels in a rectangle, each rendered to an image by a helper built on
 * the model and then stretched into its cell and outlined. The height is split into 11 rows: a
 * header two rows high across the full width, a left column holding blocks of 3, 3 and the
 * remaining rows, and a right area taking the rest below the header. Each image is disposed right
 * after it is drawn.
 */
using OML_NET;
using System.Collections;
using System.Drawing;

namespace Absolut.PaintMethodData
{
    class PaintMethodInfo
    {
        Model m;
        OML oml_obj;
        public PaintMethodInfo(Model _m)
        {
            m = _m;
        }
        public void paint(Graphics g, Rectangle r)
        {
            oml_obj = m.oml;
            int cntW = r.Width;
            int cntH = r.Height;
            // The left column takes a third of the panel width.
            int leftColumnWidth = cntW / 3;
            // cntH / 11 is integer division, so cellHeight is whole; cntH = 230 gives 20, and the
            // 10 leftover pixels go to the bottom-left cell.
            double cellHeight = cntH / 11;
            Pen borderPen = BVS.build().BorderPen;
            Brush bg_Brush = BVS.build().BG_Brush;

            g.FillRectangle(bg_Brush, r);
            Rectangle cover = new Rectangle(r.X, r.Y,
                r.Width, (int)(cellHeight * 2));
            GetMethodInfo gmi =  new GetMethodInfo(m);
            using (Image img = gmi.getImage()) g.DrawImage(img, cover);
            g.DrawRectangle(borderPen, cover);

            cover = new Rectangle(r.X, r.Y + (int)(cellHeight * 2),
                leftColumnWidth, (int)(cellHeight * 3));
            GetTempIterInfo gti = new GetTempIterInfo(m);
            using (Image img = gti.getImage()) g.DrawImage(img, cover);
            g.DrawRectangle(borderPen, cover);

            cover = new Rectangle(r.X, r.Y + (int)(cellHeight * 5),
                leftColumnWidth, (int)(cellHeight * 3));
            GetBestIterInfo bti = new GetBestIterInfo(m);
            using (Image img = bti.getImage()) g.DrawImage(img, cover);
            g.DrawRectangle(borderPen, cover);

            // Height is what is left after eight rows, absorbing the rounding remainder.
            cover = new Rectangle(r.X, r.Y + (int)(cellHeight * 8),
                leftColumnWidth, r.Height - (int)(cellHeight * 8));
            GetProgressIterInfo gpi = new GetProgressIterInfo(m);
            using (Image img = gpi.getImage()) g.DrawImage(img, cover);
            g.DrawRectangle(borderPen, cover);

            // Spans from below the header to the bottom of the panel.
            cover = new Rectangle(r.X + leftColumnWidth, r.Y + (int)(cellHeight * 2),
                (r.Width - leftColumnWidth), r.Height - (int)(cellHeight * 2));
            GetTempAccuracy gta = new GetTempAccuracy(m);
            using (Image img = gta.getImage()) g.DrawImage(img, cover);
            g.DrawRectangle(borderPen, cover);

            g.DrawRectangle(borderPen, r);
        }

    } // class PaintMethodInfo

} // namespace Absolut.PaintMethodData
