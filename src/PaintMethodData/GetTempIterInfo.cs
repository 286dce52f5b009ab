/*
 * Renders a 200 by 60 pixel status bitmap for a Model's current iteration: a "Current" caption and
 * "z =" and "x =" labels, each on its own 20-pixel row. When indexIter is positive, the iteration
 * number and the z and x of m.calcedVal[indexIter - 1] are drawn beside them with six decimals. A
 * new Bitmap is built on each call and handed to the caller.
 */
using System.Drawing;

namespace Absolut.PaintMethodData
{
    class GetTempIterInfo
    {
        Model m;
        OML_NET.OML oml_obj;

        public GetTempIterInfo(Model _m)
        {
            m = _m;
        }

        public Image getImage()
        {
            oml_obj = m.oml;
            int W = 200;
            int H = 60;
            Pen borderPen = BVS.build().BorderPen;
            Brush BG_brush = BVS.build().BG_Brush;
            Brush textBrush = BVS.build().TextBrush;
            Brush textAccentBrush = BVS.build().TextAсcentBrush;
            FontFamily Font_Family = new FontFamily("courier new");
            Font courier_font = new Font(Font_Family, 18, FontStyle.Bold, GraphicsUnit.Pixel);
         
            Rectangle rect = new Rectangle(0, 0, W, H);

            Bitmap bmp = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(bmp);


            g.FillRectangle(BG_brush, rect);
            Rectangle rt = rect;
            g.DrawString(UserResString.getStr("Current"), courier_font, textBrush, rt.X + 5, rt.Y);
            g.DrawString("z = ", courier_font, textBrush, rt.X + 5, rt.Y+20);
            g.DrawString("x = ", courier_font, textBrush, rt.X+5, rt.Y+40);

            // With indexIter at 0 only the labels appear.
            if (m.indexIter > 0)
            {
                int nn = m.indexIter;
                // The entry at indexIter - 1 is read, so calcedVal must hold at least indexIter
                // items.
                OML_NET.NextPoint np = (OML_NET.NextPoint)m.calcedVal[nn - 1];
                g.DrawString("" + nn,
                    courier_font, textAccentBrush, rt.X + 100, rt.Y);
                g.DrawString(string.Format("{0:F6}", np.z),
                courier_font, textAccentBrush, rt.X+45, rt.Y + 20);
                g.DrawString(string.Format("{0:F6}", np.x),
                courier_font, textAccentBrush, rt.X + 45, rt.Y + 40);
            }


            g.DrawRectangle(borderPen, rect);
            g.Dispose();
            courier_font.Dispose();
            Font_Family.Dispose();

            return bmp;

        }



    }
}
