/*
 * Draws the lens view of a run over the interval [A, B]: the upper half of the area shows the
 * function curve or its points, the lower half shows X values and then either the X density or the
 * X dynamics, and each is split into a left part, a magnified central lens around valLens and a
 * right part. resetWL turns the panel width and lens position into the pixel widths of the three
 * parts and the lens half-interval, and paintLensX and each mapping method call it first, so those
 * fields hold only for the latest arguments. The mapping methods rebuild the same part rectangles
 * paintLensX draws into, so a click or value maps to the part drawn there. The function painters
 * come one per part, while the X-value and dynamics painters are single objects re-bordered before
 * each part.
 */
using System;
using System.Windows.Forms;
using OML_NET;
using System.Drawing;


namespace Absolut
{
    class PaintLens: PaintMethodData.CalcPositionAtBox
    {
        /// <summary>
        /// Pixel size of the scale-label bitmap; getCoeffImg fills exactly this area and paintLensX
        /// keeps the wB:hB ratio when stretching it.
        /// </summary>
        const int wB = 60; // размер картнки-масштабарующего коэффициента
        const int hB = 40;
        /// <summary>
        /// Reused for every label: getCoeffImg draws onto this one bitmap and returns it, so its
        /// content changes on each call and nothing here disposes it.
        /// </summary>
        Bitmap bmp = new Bitmap(wB, hB); // изображение-масштабарующий коэффициент

        /// <summary>
        /// One painter per part, so each keeps its own border interval; the mapping methods ask
        /// these same objects for coordinates.
        /// </summary>
        PaintMethodData.PaintFunction paint_fun_l; // левая часть
        PaintMethodData.PaintFunction paint_fun_c; // центральная часть линз
        PaintMethodData.PaintFunction paint_fun_r; // правая часть

        PaintMethodData.PaintFunctionByPoint paint_fun_by_p_l; // левая часть
        PaintMethodData.PaintFunctionByPoint paint_fun_by_p_c; // центральная часть линз
        PaintMethodData.PaintFunctionByPoint paint_fun_by_p_r; // правая часть

        /// <summary>
        /// The X-value and dynamics painters are re-bordered before each part is drawn; the density
        /// painter covers the whole width at once.
        /// </summary>
        PaintMethodData.Indicators.PaintXValue paint_X_l;
        PaintMethodData.Indicators.PaintDynamicX dynamic_X_l;
        PaintMethodData.Indicators.PaintDensityX density_X;

        /// <summary>
        /// Relative position of valLens in [A, B], 0 at A and 1 at B, set by resetWL.
        /// </summary>
        double coef; // точка линзовидности
        // ширины компонентов линзовидности
        private double w_l;
        /// <summary>
        /// Pixel widths of the right part and of each half of the lens; resetWL keeps w_l + 2 * w_c
        /// + w_r equal to w in every branch.
        /// </summary>
        private double w_r;
        private double w_c;

        private int w; // ширмна области по Х
        /// <summary>
        /// Half-width of the lens interval in function units: the central part shows valLens -
        /// d_leans to valLens + d_leans.
        /// </summary>
        private double d_leans; // растояние для отрисовки линз

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="_m"></param>
        public PaintLens(Model _m): base(_m)
        {
            paint_fun_l = new PaintMethodData.PaintFunction(_m, 100);
            paint_fun_r = new PaintMethodData.PaintFunction(_m, 100);
            paint_fun_c = new PaintMethodData.PaintFunction(_m, 10);
            paint_fun_c.LensBrorder = true;

            paint_fun_by_p_l = new PaintMethodData.PaintFunctionByPoint(_m);
            paint_fun_by_p_r = new PaintMethodData.PaintFunctionByPoint(_m);
            paint_fun_by_p_c = new PaintMethodData.PaintFunctionByPoint(_m);
            paint_fun_by_p_c.LensBrorder = true;
            paint_X_l = new PaintMethodData.Indicators.PaintXValue(_m);
            dynamic_X_l = new PaintMethodData.Indicators.PaintDynamicX(_m);
            density_X = new PaintMethodData.Indicators.PaintDensityX(_m);

        }

        /// <summary>
        /// Производить ли перерисовку
        /// </summary>
        public bool NeedRepaint
        {
            // Write-only; reaches the six function and point painters but not the X indicators.
            set 
            {
                paint_fun_l.NeedRepaint = value;
                paint_fun_r.NeedRepaint = value;
                paint_fun_c.NeedRepaint = value;

                paint_fun_by_p_l.NeedRepaint = value;
                paint_fun_by_p_r.NeedRepaint = value;
                paint_fun_by_p_c.NeedRepaint = value;
            }
        }

        /// <summary>
        /// Вычисление соотношения компонентов отрисовщика линзовидности
        /// </summary>
        /// <param name="width"></param>
        /// <param name="valLens"></param>
        private void resetWL(int width, double valLens, int coeff_lens)
        {
            w = width;
            // The lens half is a tenth of the width, so the lens takes a fifth of the panel at any
            // zoom.
            w_c = w / 10.0;

            // границы отрезка
            double A = m.oml.A;
            double B = m.oml.B;

            // valLens is clamped here only, so coef stays within 0..1.
            if (valLens < A) valLens = A;
            if (valLens > B) valLens = B;

            // Example: coeff_lens 10 and eps 0.001 give d_leans 0.005, so the lens shows an X
            // slice 0.01 wide.
            d_leans = coeff_lens * m.oml.eps / 2.0;
            coef = (valLens - A) / (B - A);

            // The lens is centred at coef * w: with w = 500, A = 0, B = 10 and valLens = 2.5, w_c
            // = 50, coef = 0.25, w_l = 75 and w_r = 325.
            w_l = w * coef - w_c;
            w_r = w - w_l - 2 * w_c;
            // Near A the left width goes negative (valLens = A gives w_l = -50 for w = 500), so it
            // is dropped and the lens sits at the left edge with w_r = 400.
            if (w_l < 0)
            {
                w_l = 0;
                w_r = w - 2 * w_c;
            }

            // Mirror case near B: the right part vanishes and the lens sits at the right edge.
            if (w_r < 0)
            {
                w_r = 0;
                w_l = w - 2 * w_c;
            }
        }
        
        /// <summary>
        /// Отрисовка ФП в линзовидности
        /// </summary>
        /// <param name="g"></param>
        public void paintLensX( Rectangle rect,  bool paintFuntionOrPoint,  bool valX,
            bool densitX, Graphics g, int coeff_lens, double valLens, double visVal)
        {
            resetWL(rect.Width, valLens, coeff_lens);
            
            // Границы отрезка 
            double A = m.oml.A;
            double B = m.oml.B;
            // The left interval's upper end is kept at least 0.00001 above A and the right lower
            // end as far below B, so a lens pressed against an edge still leaves these painters a
            // nonempty interval.
            if (w_l>0) paint_fun_l.setBorder(A, Math.Max(valLens - d_leans, A + 0.00001));
            if (w_r>0) paint_fun_r.setBorder(Math.Min(valLens + d_leans, B - 0.00001), B);
            paint_fun_c.setBorder(valLens - d_leans, valLens + d_leans);
            
            // Upper half: the left panel starts at x = 5 and is w_l + 2 wide, the lens and right
            // panels start a few pixels earlier than the previous one ends, so neighbouring frames
            // overlap.
            if (paintFuntionOrPoint)
            {
                if (w_l>0)
                {
                    // Левая длина
                    paint_fun_l.setBorder(A, Math.Max(valLens - d_leans, A + 0.00001));
                    paint_fun_l.NeedRepaint = true;
                    paint_fun_l.paint(g, new Rectangle(5, 5, (int)w_l + 2, rect.Height / 2 - 5));
                }
                if (w_r>0)
                {
                    // Правая длина
                    paint_fun_r.setBorder(Math.Min(valLens + d_leans, B - 0.00001), B);
                    paint_fun_r.NeedRepaint = true;
                    paint_fun_r.paint(g, new Rectangle(5+(int)(w_l+2*w_c)-2, 5, (int)w_r + 2, rect.Height / 2 - 5));
                }
                // Центральная длина
                paint_fun_c.setBorder(valLens - d_leans, valLens + d_leans);
                paint_fun_c.NeedRepaint = true;
                paint_fun_c.paint(g, new Rectangle(5 + (int)w_l - 1, 5, (int)w_c * 2 + 2, rect.Height / 2 - 5));
                // Выводный коэффициент
                double coef = w_c * 1.5;
                g.DrawImage(getCoeffImg(coeff_lens), new Rectangle(5 + (int)w_l + 2, 10, (int)coef, (int)(coef / wB * hB)));
            }
            else
            {
                if (w_l >0)
                {
                    // Левая длина
                    paint_fun_by_p_l.setBorder(A, valLens - d_leans);
                    paint_fun_by_p_l.paint(g, new Rectangle(5, 5, (int)w_l + 2, rect.Height / 2 - 5));
                }
                if (w_r>0)
                {
                    // Правая длина
                    paint_fun_by_p_r.setBorder(valLens + d_leans, B);
                    paint_fun_by_p_r.paint(g, new Rectangle(5 + (int)(w_l + 2 * w_c) - 2, 5, (int)w_r + 2, rect.Height / 2 - 5));
                }
                // Центральная длина
                paint_fun_by_p_c.setBorder(valLens - d_leans, valLens + d_leans);
                paint_fun_by_p_c.paint(g, new Rectangle(5 + (int)w_l - 1, 5, (int)w_c * 2 + 2, rect.Height / 2 - 5));

            }

            // Рисование значений Х
            int y = 0; // сдвиг координат Y между двумя графиками функций
            // With X values on, a 25-pixel strip goes under the upper half and y = 30 pushes the
            // density or dynamics chart down by that much.
            if (valX)
            {
               // Рисование значений X
                if (w_l > 0)
                {
                    // The one PaintXValue object is re-bordered before each part, so each paint
                    // must follow its own setBorder.
                    paint_X_l.setBorder(A, valLens - d_leans);
                    paint_X_l.paint(g, new Rectangle(5, rect.Height / 2 + 5, (int)w_l + 2, 25));
                }
                if (w_r > 0)
                {
                    paint_X_l.setBorder(valLens + d_leans, B);
                    paint_X_l.paint(g, new Rectangle(5 + (int)(w_l + 2 * w_c) - 2, rect.Height / 2 + 5, (int)w_r + 2, 25));
                }
                paint_X_l.setBorder(valLens - d_leans, valLens + d_leans);
                paint_X_l.paint(g, new Rectangle(5 + (int)w_l - 1, rect.Height / 2 + 5, (int)w_c * 2 + 2, 25));
                y = 30;
            }

            // === Рисование плотности X =====
            if (densitX)
            {
                // Density is painted once over the full width w into an off-screen bitmap, then
                // cut into pieces matching the X intervals of the three parts and stretched into
                // their panels, which magnifies the lens slice.
                Rectangle rDensit = new Rectangle(0, 0, w, rect.Height / 2 - 10 - y);
                Bitmap bDencint = new Bitmap(rDensit.Width, rDensit.Height);
                Graphics g2 = Graphics.FromImage(bDencint);
                density_X.paint( g2, new Rectangle(0, 0, w, rect.Height / 2 - 10 - y));

                // Настройка на Х
                double fi = rDensit.Width / (B - A) * d_leans;
                double ws = rDensit.Width * coef - fi;
                double we = rDensit.Width - ws - 2 * fi;

                // When the lens interval covers the whole bitmap, the sides are set to 0 and the lens
                // shows the whole bitmap.
                if (2 * fi >= rDensit.Width)
                {
                    ws = 0; we = 0; fi = (rDensit.Width - we - ws) / 2;
                }

                // Same clamping as resetWL: a negative side becomes 0 and the other side takes the
                // rest of the width.
                if (ws < 0)
                {
                    ws = 0;
                    we = rDensit.Width - 2 * fi;
                }

                if (we < 0)
                {
                    we = 0;
                    ws = rDensit.Width - 2 * fi;
                }
            
                // A piece is cut only when it is at least one whole pixel wide.
                if ((int)ws > 0)
                {
                    Bitmap b_cut = bDencint.Clone(new Rectangle(0, 0, (int)ws, rDensit.Height), bDencint.PixelFormat);
                    g.DrawImage(b_cut, new Rectangle(5, rect.Height / 2 + 5 + y, (int)w_l + 2, rect.Height / 2 - 10 - y));
                    b_cut.Dispose();
                }
                // The right piece starts after the lens slice at ws + 2 * fi; when it is under one
                // pixel the right panel gets only background and border.
                if ((int)we > 0)
                {
                    Bitmap b_cut = bDencint.Clone(new Rectangle((int)(ws + 2 * fi), 0, (int)we, rDensit.Height), bDencint.PixelFormat);
                    g.DrawImage(b_cut, new Rectangle(5 + (int)(w_l + 2 * w_c), rect.Height / 2 + 5 + y, (int)w_r, rect.Height / 2 - 10 - y));
                    b_cut.Dispose();
                }
                else 
                {
                    Rectangle r = new Rectangle(5 + (int)(w_l + 2 * w_c), rect.Height / 2 + 5 + y, (int)w_r, rect.Height / 2 - 10 - y);
                    g.FillRectangle(BVS.build().BG_Brush, r);
                    g.DrawRectangle(BVS.build().BorderPen, r);
                }
                if ((int)(fi * 2) > 0)
                {
                    Bitmap b_cut = bDencint.Clone(new Rectangle((int)(ws), 0, (int)(fi * 2), rDensit.Height), bDencint.PixelFormat);
                    g.DrawImage(b_cut, new Rectangle(5 + (int)w_l - 1, rect.Height / 2 + 5 + y, (int)w_c * 2 + 2, rect.Height / 2 - 10 - y));
                    b_cut.Dispose();
                }
                // The off-screen Graphics and bitmap are created on each call and disposed here
                // once all pieces are cut.
                g2.Dispose();
                bDencint.Dispose();

                // Наружняя рамка
                g.DrawRectangle(BVS.build().BorderPen, new Rectangle(5, rect.Height / 2 + 5 + y, w, rect.Height / 2 - 10 - y));

            } // ========== End: Рисование плотности X ==========
            else
            {
                // Рисование динамики X
                if (w_l > 0)
                {
                    // Without density, dynamics is drawn per part like the X values, filling the
                    // rest of the lower half.
                    dynamic_X_l.setBorder(A, valLens - d_leans);
                    dynamic_X_l.paint(g, new Rectangle(5, rect.Height / 2 + 5 + y, (int)w_l + 2, rect.Height / 2 - 10 - y));
                }
                if (w_r > 0)
                {
                    dynamic_X_l.setBorder(valLens + d_leans, B);
                    dynamic_X_l.paint(g, new Rectangle(5 + (int)(w_l + 2 * w_c) - 2, rect.Height / 2 + 5 + y, (int)w_r + 2, rect.Height / 2 - 10 - y));
                }
                dynamic_X_l.setBorder(valLens - d_leans, valLens + d_leans);
                dynamic_X_l.paint(g, new Rectangle(5 + (int)w_l - 1, rect.Height / 2 + 5 + y, (int)w_c * 2 + 2, rect.Height / 2 - 10 - y));
            }
            
            // Рисование линз (видимая область)
            Rectangle rLens = new Rectangle(5 + (int)w_l - 1, 0, (int)w_c * 2 + 2, rect.Height);
            g.DrawRectangle(BVS.build().BorderLeansPen, rLens);

            // Вычисление положения точки (!) для График ФП и для Плотности Х
            Point p2 = getPointAtForm(rect, valLens, coeff_lens, visVal);
            // Рисование позиции точки
            g.DrawLine(BVS.build().BorderLeansPen, p2.X, rLens.Y, p2.X, rLens.Y + rLens.Height);

            // Рисование положения линзы
            g.DrawRectangle(BVS.build().BorderLeansPen, rLens);
        }

        /// <summary>
        /// получить точку нажатия в масштабе формы
        /// </summary>
        /// <returns></returns>
        public Point getPointAtForm(Rectangle rect, double valLens, int coeff_lens, double visVal)
        {
            // Recomputes widths so the rectangles match those paintLensX builds for the same
            // arguments.
            resetWL(rect.Width, valLens, coeff_lens);
            Point retVal;
            // minFun only fills the Y argument; paintLensX uses just the returned X for its marker
            // line.
            double minFun = m.getMinFunction();

            // visVal below the lens interval maps through the left painter, above it through the
            // right one, otherwise through the lens painter.
            if (visVal < valLens - d_leans)
            {
                // Левая часть линз
                retVal = paint_fun_l.getPointAtPanel(
                    visVal,// X
                    minFun,// Y
                    new Rectangle(5, 5, (int)w_l + 2, rect.Height / 2 - 5));// Рисуемый отрезок
            }
            else if (visVal > valLens + d_leans)
            {
                // Правая часть линз
                retVal = paint_fun_r.getPointAtPanel(
                    visVal,// X
                    minFun,// Y
                    new Rectangle(5 + (int)(w_l + 2 * w_c) - 2, 5, (int)w_r + 2, rect.Height / 2 - 5));// Рисуемый отрезок
            }
            else
            {
                // Центральная часть линз
                retVal = paint_fun_c.getPointAtPanel(
                    visVal,// X
                    minFun,// Y
                    new Rectangle(5 + (int)w_l - 1, 5, (int)w_c * 2 + 2, rect.Height / 2 - 5));// Рисуемый отрезок
            }

            return retVal;
        }

        /// <summary>
        /// Находися ли щелчок в линзах
        /// </summary>
        /// <param name="X"></param>
        /// <returns></returns>
        public bool isLens(Rectangle rect, int X, int Y, double valLens, int coeff_lens)
        {
            resetWL(rect.Width, valLens, coeff_lens);
            // Strictly between w_l + 7 and the right panel's left edge; w_l = 75 and w_c = 50 give
            // 82 < X < 178.
            if ((X > w_l + 7) && (X < 5 + (int)(w_l + 2 * w_c) - 2))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Смещение линз (изменение растояния линз)
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public int dxLens(Rectangle rect, int X, int Y, double valLens, int coeff_lens)
        {
            resetWL(rect.Width, valLens, coeff_lens);
            if ((X > w_l + 7) && (X < 5 + (int)(w_l + 2 * w_c) - 2))
            {
                // Negated offset from the lens centre at 5 + w_l + w_c: with w_l = 75 and w_c = 50
                // the centre is 130, so X = 150 gives -20 and X = 110 gives 20; outside the lens
                // the result is 0.
                return -(int)(X - (w_l + w_c + 5));
            }
            return 0;
        }

        /// <summary>
        /// Нахождение точки на графике ФП в рамках объекта-координатной линейки или в линзе
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public DPoint getPointAtFunction( Rectangle rect, int X,  int Y,  double valLens, int coeff_lens)
        {
            resetWL(rect.Width, valLens, coeff_lens);
            // Left band is below w_l + 7, right band above the right panel's left edge; X exactly
            // on either edge goes to the lens painter.
            if (X < w_l + 7)
            {
                // Левая область
                return paint_fun_l.getPointAtFunction(X, Y, new Rectangle(5, 5, (int)w_l + 2, rect.Height / 2 - 5));
            }
            else
            {
                if (X > 5 + (int)(w_l + 2 * w_c) - 2)
                {
                    // Правая область
                    return paint_fun_r.getPointAtFunction(X, Y, new Rectangle(5 + (int)(w_l + 2 * w_c) - 2, 5, (int)w_r + 2, rect.Height / 2 - 5));
                }
                else
                {
                    // Линзы
                    return paint_fun_c.getPointAtFunction(X, Y, new Rectangle(5 + (int)w_l - 1, 5, (int)w_c * 2 + 2, rect.Height / 2 - 5));
                }
            }
        }

        /// <summary>
        /// Получить картинку масштабирующего коэффициента 
        /// </summary>
        /// <returns></returns>
        private Image getCoeffImg(int coeffLens)
        {
            FontFamily fontFamily = new FontFamily("courier new");
            Font font = new Font(fontFamily, 18, FontStyle.Bold, GraphicsUnit.Pixel);
            Graphics g = Graphics.FromImage(bmp);
            Brush pBrushText = new SolidBrush(BVS.build().LinePen.Color);

            // Integer division: coeffLens 50 gives the lines x50 and 50ε; coeffLens must be
            // nonzero.
            int coef = 2500 / coeffLens; 

            g.FillRectangle(BVS.build().BG_Accent_Brush, 0, 0, wB, hB);
            g.DrawString(@"x"+coef, font, pBrushText, 0, 0);
            g.DrawString(@"" + coeffLens + "ε", font, pBrushText, 0, 20);
            // The brush, Graphics, font and font family are disposed here, but bmp is returned
            // live for the caller to draw.
            pBrushText.Dispose();
            g.Dispose();
            font.Dispose();
            fontFamily.Dispose();
            return bmp;
        }
    }
}
