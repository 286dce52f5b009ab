/*
 * Draws one experiment window's view of a Model and turns mouse input into visor, lens and
 * manual-search actions. All painters are built over the same Model, so they read its trials and
 * indexIter directly; this control only decides the layout and which painters run. Layout is
 * worked out on every paint from Width, Height and the show flags: a plot column on the left, Z
 * columns after it and a right panel of two fifths of the width. A mouse press either adds a
 * manual trial, starts a lens drag or places the visor; mouse move and release carry the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Absolut.PaintMethodData;
using Absolut.PaintMethodData.Indicators;
using Absolut.ResultComponent;

namespace Absolut
{
    /// <summary>
    /// The experiment window's graph: the function (or the lens) with the X indicators under it,
    /// the Z indicators at its right and the method panel or the characteristic at the right edge.
    /// </summary>
    public class PaintMethod : UserControl
    {
        /// <summary>
        /// Shared with every painter below, which read the trials and the current index from it.
        /// </summary>
        Model m;
        PaintFunction paintFunction;
        PaintFunctionByPoint paintFunctionByPoint;
        PaintLens paintLens;
        CalcPositionAtBox position;
        PaintXValue xValue;
        PaintDynamicX dynamicX;
        PaintDensityX densityX;
        PaintZValue zValue;
        PaintDynamicZ dynamicZ;
        PaintDensityZ densityZ;
        PaintMethodInfo methodInfo;
        PaintCharacteristicForWindows characteristic = new PaintCharacteristicForWindows();

        bool paintFuntionOrPoint = true, lens, moveLens = true, visBest, manual, paintChar;
        bool showXValue = true, showDensityX, showZValue = true, showDynamicZ = true, showDensityZ = true, showMethodInfo = true;
        int coeffLens = 500;
        /// <summary>
        /// NaN means unset: visVal is the visor's x and stays unset until the first click; lensX
        /// falls back to the interval midpoint on first use.
        /// </summary>
        double visVal = double.NaN, lensX = double.NaN;
        /// <summary>
        /// -1 when no lens drag is in progress, otherwise the mouse X last seen during the drag.
        /// </summary>
        int dragX = -1;

        public PaintMethod(WindowForMethod wfm, Model _m)
        {
            m = _m;
            paintFunction = new PaintFunction(m);
            paintFunctionByPoint = new PaintFunctionByPoint(m);
            paintLens = new PaintLens(m);
            position = new CalcPositionAtBox(m);
            xValue = new PaintXValue(m);
            dynamicX = new PaintDynamicX(m);
            densityX = new PaintDensityX(m);
            zValue = new PaintZValue(m);
            dynamicZ = new PaintDynamicZ(m);
            densityZ = new PaintDensityZ(m);
            methodInfo = new PaintMethodInfo(m);
            characteristic.init(wfm);
            // Every paint redraws the whole control, so double buffering avoids flicker;
            // ResizeRedraw is needed because the whole layout depends on Width and Height.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// Shared setter for the display flags: store the value and schedule a repaint so the
        /// change shows at once.
        /// </summary>
        void set(ref bool field, bool value)
        {
            field = value;
            Invalidate();
        }

        public bool PaintFuntionOrPoint { get { return paintFuntionOrPoint; } set { set(ref paintFuntionOrPoint, value); } }
        public bool Lens { get { return lens; } set { set(ref lens, value); } }
        public bool MoveLens { get { return moveLens; } set { set(ref moveLens, value); } }
        public bool PaintCharacteristic { get { return paintChar; } set { set(ref paintChar, value); } }
        public bool ShowXValue { get { return showXValue; } set { set(ref showXValue, value); } }
        public bool ShowDensityX { get { return showDensityX; } set { set(ref showDensityX, value); } }
        public bool ShowZValue { get { return showZValue; } set { set(ref showZValue, value); } }
        public bool ShowDynamicZ { get { return showDynamicZ; } set { set(ref showDynamicZ, value); } }
        public bool ShowDensityZ { get { return showDensityZ; } set { set(ref showDensityZ, value); } }
        public bool ShowMethodInfo { get { return showMethodInfo; } set { set(ref showMethodInfo, value); } }
        public int CoeffLens { get { return coeffLens; } set { coeffLens = value; Invalidate(); } }

        /// <summary>
        /// The lens sits on the best trial, or else where the visor was when this was turned off.
        /// </summary>
        public bool VisBest
        {
            get { return visBest; }
            set
            {
                // Runs before the flag is stored so the repaint already centres the lens on the
                // old visor position.
                if (!value && !double.IsNaN(visVal)) lensX = visVal;
                set(ref visBest, value);
            }
        }

        /// <summary>
        /// Manual search starts again from the two ends of the interval; it ends when the model runs
        /// the method again.
        /// </summary>
        public bool manualSearch
        {
            // The model drops its manual state whenever refresh runs, so this reads false once the
            // method is run again even while the local flag is still set.
            get { return manual && m.isManual; }
            set
            {
                // Turning it on replaces the model's trials with the two interval ends; turning it
                // off only clears the local flag.
                if (value) m.startManual();
                set(ref manual, value);
            }
        }

        public bool NeedRepaint
        {
            // The getter reports only the function painter's flag, while the setter sets both the
            // function and the lens painter.
            get { return paintFunction.NeedRepaint; }
            set
            {
                paintFunction.NeedRepaint = value;
                paintLens.NeedRepaint = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Example: Width 1000 gives a 400 px right panel when the method info or the
        /// characteristic is shown, and 0 otherwise.
        /// </summary>
        int infoWidth { get { return showMethodInfo || paintChar ? Width * 2 / 5 : 0; } }

        /// <summary>
        /// Each column's drawn width plus a 5 px gap: 30, 100 and 50 px.
        /// </summary>
        int zWidth { get { return (showZValue ? 35 : 0) + (showDynamicZ ? 105 : 0) + (showDensityZ ? 55 : 0); } }

        /// <summary>
        /// What remains after the right panel, the Z columns and 15 px of margins, never under 50
        /// px. Example: Width 1000 with everything on gives 1000 - 400 - 195 - 15 = 390.
        /// </summary>
        int plotWidth { get { return Math.Max(50, Width - infoWidth - zWidth - 15); } }

        /// <summary>
        /// Upper half of the control, inset by 5 px; the X indicators fill the lower half.
        /// </summary>
        Rectangle functionRect { get { return new Rectangle(5, 5, plotWidth, Height / 2 - 5); } }

        double lensCentre
        {
            get
            {
                // While the best trial is followed and at least one trial is shown, the lens
                // centres on that trial's x.
                if (visBest && m.indexIter > 0) return ((OML_NET.NextPoint)m.calcedVal[m.indexBestIter]).x;
                // Set lazily, so the default is the midpoint of the interval at first use.
                if (double.IsNaN(lensX)) lensX = (m.oml.A + m.oml.B) / 2;
                return lensX;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            paint(e.Graphics);
        }

        /// <summary>
        /// Draws the whole graph.
        /// </summary>
        internal void paint(Graphics g)
        {
            // Too small to lay out the columns, so nothing is drawn.
            if (Width < 100 || Height < 60) return;
            int w = plotWidth, h = Height;
            Rectangle fr = functionRect;
            if (lens)
            {
                // The lens painter gets the full plot column and draws its own X indicators;
                // without a visor it marks the lens centre.
                paintLens.paintLensX(new Rectangle(0, 0, w, h), paintFuntionOrPoint, showXValue, showDensityX, g, coeffLens, lensCentre,
                    double.IsNaN(visVal) ? lensCentre : visVal);
            }
            else
            {
                if (paintFuntionOrPoint) paintFunction.paint(g, fr);
                else paintFunctionByPoint.paint(g, fr);
                int y = 0;
                if (showXValue)
                {
                    xValue.paint(g, new Rectangle(5, h / 2 + 5, w, 25));
                    // A 25 px strip plus a 5 px gap, so the indicator below starts 30 px lower.
                    y = 30;
                }
                Rectangle dr = new Rectangle(5, h / 2 + 5 + y, w, h / 2 - 10 - y);
                if (showDensityX) densityX.paint(g, dr);
                else dynamicX.paint(g, dr);
                if (!double.IsNaN(visVal))
                {
                    // Only the X of the mapped point is used; the line spans the full height to
                    // cross the function and the X indicators.
                    int vx = position.getPointAtPanel(visVal, m.getMinFunction(), fr).X;
                    g.DrawLine(BVS.build().BorderLeansPen, vx, 0, vx, h);
                }
            }
            // Z columns start 10 px right of the plot column and take the function area's height.
            int x0 = w + 10;
            if (showZValue) { zValue.paint(g, new Rectangle(x0, 5, 30, fr.Height)); x0 += 35; }
            if (showDynamicZ) { dynamicZ.paint(g, new Rectangle(x0, 5, 100, fr.Height)); x0 += 105; }
            if (showDensityZ) { densityZ.paint(g, new Rectangle(x0, 5, 50, fr.Height)); x0 += 55; }
            Rectangle ir = new Rectangle(Width - infoWidth, 5, infoWidth - 5, h - 10);
            // The characteristic wins over the method panel when both are on; these are the same
            // two flags that make infoWidth non-zero.
            if (paintChar) g.DrawImage(characteristic.paint(), ir);
            else if (showMethodInfo) methodInfo.paint(g, ir);
        }

        /// <summary>
        /// The x of the function plot under the mouse, through the lens when it is on.
        /// </summary>
        double xAt(int X, int Y)
        {
            // The inverse of the mapping used in paint, so a click lands on the x drawn beneath
            // it.
            if (lens) return paintLens.getPointAtFunction(new Rectangle(0, 0, plotWidth, Height), X, Y, lensCentre, coeffLens).X;
            return position.getPointAtFunction(X, Y, functionRect).X;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Clicks left or right of the plot column are ignored.
            if (e.X < 5 || e.X > 5 + plotWidth) return;
            if (manualSearch)
            {
                // Only clicks on the function area in the upper half add a trial; addManual clamps
                // x to [A, B].
                if (e.Y <= Height / 2) m.addManual(xAt(e.X, e.Y));
            }
            else if (lens && moveLens) dragX = e.X;
            else visVal = Math.Max(m.oml.A, Math.Min(m.oml.B, xAt(e.X, e.Y)));
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragX < 0) return;
            // Pixels moved are scaled by the interval width per plot pixel, then clamped to [A,
            // B]. Example: on [0, 10] with plotWidth 500, a 50 px move right shifts the centre by
            // 1.
            lensX = Math.Max(m.oml.A, Math.Min(m.oml.B, lensCentre + (e.X - dragX) * (m.oml.B - m.oml.A) / plotWidth));
            // The next move is measured from here, so each pixel of movement counts once.
            dragX = e.X;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Ends any lens drag; later mouse moves are ignored until the next press.
            dragX = -1;
        }
    }
}
