/*
 * Drives the experiment MDI window through the same menu click handlers the UI uses, found by
 * reflection from the item name, and fakes mouse input by calling the graph control's protected
 * mouse handlers directly. Each test builds a fresh MainForm through the Ui helpers, opens one or
 * more experiment windows, then checks run state, strip visibility, graph fields and recorded
 * results. The last three tests construct Model and internal drawing panels without any form to
 * check trial bookkeeping and drawing edge cases.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OML_NET;
using Xunit;

namespace Absolut.Tests
{
    /// <summary>Experiment window: new window, runs and their controls, graph modes, lens, manual search, layout, model rules.</summary>
    public class ExperimentTests
    {
        /// <summary>
        /// Public and non-public instance members, so reflection can reach protected Control
        /// handlers such as OnMouseDown and private members such as plotWidth.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Calls a protected Control mouse handler, named by what, with a single left-button event
        /// at (x, y), then pumps before the caller asserts.
        /// </summary>
        static void Mouse(PaintMethod g, string what, int x, int y)
        {
            typeof(Control).GetMethod(what, Any).Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
            Ui.Pump();
        }

        /// <summary>
        /// Menu handlers follow the pattern item + "ToolStripMenuItem_Click", so each test passes
        /// only the item's prefix.
        /// </summary>
        static void Go(MainForm mf, string item) { Ui.Click(mf, item + "ToolStripMenuItem_Click"); }

        static ToolStripMenuItem Item(MainForm mf, string item) { return Ui.Item<ToolStripMenuItem>(mf, item + "ToolStripMenuItem"); }

        /// <summary>
        /// Tests turn a fraction of this width into a click x as 5 + fraction * pw, placing the
        /// plot's left edge 5 px inside the control.
        /// </summary>
        static int PlotWidth(PaintMethod g) { return (int)typeof(PaintMethod).GetProperty("plotWidth", Any).GetValue(g); }

        /// <summary>
        /// Used both for pixel checks and, disposed at once, to force a full paint in the current
        /// state so that any drawing exception fails the test.
        /// </summary>
        static Bitmap Shot(PaintMethod g)
        {
            Bitmap bmp = new Bitmap(g.Width, g.Height);
            g.DrawToBitmap(bmp, new Rectangle(0, 0, g.Width, g.Height));
            return bmp;
        }

        [Fact]
        public void NewOpensWindowWithDefaultTaskAndEmptyNameOpensNone()
        {
            MainForm mf = Ui.NewMain();
            // The dialog answer types only spaces; a whitespace-only name must create no window
            // and keep startMenu showing.
            Ui.Answer<CreateNewExp>(d => { Ui.Item<TextBox>(d, "textBox1").Text = "  "; Ui.Press(d, "button1"); });
            Go(mf, "новый");
            Assert.Empty(mf.MdiChildren);
            Assert.True(Ui.Visible(mf, "startMenu"));

            // The padded name is trimmed, and both the window title and the model's OML name get
            // the trimmed text.
            WindowForMethod w = Ui.NewExperiment(mf, " Опыт 1 ");
            Assert.Single(mf.MdiChildren);
            Assert.Equal(new[] { "Опыт 1", "Опыт 1" }, new[] { w.Text, w.model_ref.oml.Name });
            OML oml = w.model_ref.oml;
            Assert.Equal(new[] { 2.7, 7.5 }, new[] { oml.A, oml.B });
            // Default task: f(x) = sin x + sin(10x/3) on [2.7, 7.5], checked at two interior
            // points to 9 places.
            foreach (double x in new[] { 3.0, 5.5 }) Assert.Equal(Math.Sin(x) + Math.Sin(10 * x / 3), oml.calcFuncValue(x), 9);
            Assert.Equal(0, w.model_ref.indexIter);
            Assert.True(Ui.Visible(mf, "mainMenu") && !Ui.Visible(mf, "startMenu"));
            // Painting must succeed with indexIter 0, when no trial is shown yet.
            Shot(w.GraphView).Dispose();
        }

        [Fact]
        public void RunInActiveWindowStopsContinuesAndRecordsResult()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod other = Ui.NewExperiment(mf, "A");
            WindowForMethod w = Ui.NewExperiment(mf, "B");
            mf.TempDemoVal = 20;
            Model m = w.model_ref;
            int count = m.calcedVal.Count;
            Go(mf, "запуститьВТекущемОкне");
            Assert.True(Ui.Visible(mf, "StopStrip"));
            Ui.Pump(150);
            // After 150 ms the run must be partway: at least one trial shown but not all of them.
            Assert.InRange(m.indexIter, 1, count - 1);

            Go(mf, "остановить");
            int stopped = m.indexIter;
            Assert.False(w.isRun());
            Assert.True(Ui.Visible(mf, "mainMenu"));
            Assert.True(Item(mf, "пРодолжить").Enabled);
            Ui.Pump(100);
            // Once stopped, a further 100 ms of pumping must not advance the shown trials.
            Assert.Equal(stopped, m.indexIter);

            Go(mf, "пРодолжить");
            // Continue resumes only the active window; the other window stays idle.
            Assert.False(other.isRun());
            Ui.Pump(30);
            Assert.True(m.indexIter >= stopped);
            Ui.WaitRuns(mf);
            Assert.Equal(count, m.indexIter);
            // One finished run gives one result whose average equals the window's trial count,
            // e.g. 40 trials give Avg 40.
            Assert.Equal(new[] { 1, count, 1 }, new[] { mf.ResultComponent.Count, mf.ResultComponent.Avg, mf.ResultComponent.CountPositive });
            Assert.Equal(1, w.ResultForWindows.Count);
            Assert.Equal(0, other.ResultForWindows.Count);
            Assert.False(Item(mf, "пРодолжить").Enabled);
        }

        [Fact]
        public void RunInAllWindowsEndsEveryWindowWithResults()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod[] ws = { Ui.NewExperiment(mf, "A"), Ui.NewExperiment(mf, "B") };
            Go(mf, "запускВезде");
            Assert.All(ws, w => Assert.True(w.isRun()));
            Assert.True(Ui.Visible(mf, "StopStrip"));
            Ui.WaitRuns(mf);
            // Every window must show all its trials and hold exactly one result, and the shared
            // ResultComponent counts both runs.
            Assert.All(ws, w => Assert.True(w.model_ref.indexIter == w.model_ref.calcedVal.Count && w.ResultForWindows.Count == 1));
            Assert.Equal(2, mf.ResultComponent.Count);
            Assert.True(Ui.Visible(mf, "mainMenu") && !Ui.Visible(mf, "StopStrip"));
        }

        [Fact]
        public void StepByStepShowsOneTrialPerStepAndCloseLeavesTheMode()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "S");
            Model m = w.model_ref;
            mf.stepByStep = true;
            Go(mf, "запуститьВТекущемОкне");
            Ui.WaitRuns(mf);
            // In step mode a start shows only the first trial and swaps mainMenu for
            // StepByStepStrip.
            Assert.Equal(1, m.indexIter);
            Assert.True(Ui.Visible(mf, "StepByStepStrip") && !Ui.Visible(mf, "mainMenu"));
            Go(mf, "шаг");
            Ui.WaitRuns(mf);
            Assert.Equal(2, m.indexIter);
            Assert.True(Ui.Visible(mf, "StepByStepStrip"));
            Go(mf, "закрыть");
            Assert.True(Ui.Visible(mf, "mainMenu") && !Ui.Visible(mf, "StepByStepStrip"));

            // Restarting after закрыть begins again from trial 1 rather than going on from 2.
            Go(mf, "запуститьВТекущемОкне");
            Ui.WaitRuns(mf);
            Assert.Equal(1, m.indexIter);
            Go(mf, "безОстанова");
            Ui.WaitRuns(mf);
            Assert.Equal(m.calcedVal.Count, m.indexIter);
            // The run ended with закрыть added no result; only the run finished through
            // безОстанова counts.
            Assert.Equal(1, mf.ResultComponent.Count);
            Assert.True(Ui.Visible(mf, "mainMenu") && !Ui.Visible(mf, "StepByStepStrip"));
        }

        [Fact]
        public void StepOfNTrialsRunsNPerStart()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "N");
            mf.useStepIter = true;
            mf.stepIter = 5;
            Go(mf, "запуститьВТекущемОкне");
            Ui.WaitRuns(mf);
            // With stepIter 5 each start or step adds five trials: 5 after the start, 10 after one
            // шаг.
            Assert.Equal(5, w.model_ref.indexIter);
            Assert.True(Ui.Visible(mf, "iterStepStrip") && !Ui.Visible(mf, "mainMenu"));
            Go(mf, "шаг");
            Ui.WaitRuns(mf);
            Assert.Equal(10, w.model_ref.indexIter);
            Assert.True(Ui.Visible(mf, "iterStepStrip"));
        }

        [Fact]
        public void FunctionViewSwitchesBetweenGridAndTrials()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "F");
            ToolStripMenuItem grid = Item(mf, "поТочкамРавномернойСетки");
            ToolStripMenuItem trials = Item(mf, "поТочкамВыполненыхИтераций");
            Go(mf, "поТочкамВыполненыхИтераций");
            // PaintFuntionOrPoint is false for the trial view and true for the grid view, and the
            // two menu checks exclude each other.
            Assert.False(w.GraphView.PaintFuntionOrPoint);
            Assert.True(trials.Checked && !grid.Checked);
            Shot(w.GraphView).Dispose();
            Go(mf, "поТочкамРавномернойСетки");
            Assert.True(w.GraphView.PaintFuntionOrPoint);
            Assert.True(grid.Checked);
            Assert.False(trials.Checked);
        }

        [Fact]
        public void LensMenuZoomsShiftsAndCloses()
        {
            MainForm mf = Ui.NewMain();
            PaintMethod g = Ui.NewExperiment(mf, "L").GraphView;
            Go(mf, "лупа");
            Assert.True(g.Lens);
            Assert.True(Ui.Visible(mf, "LensStrip") && !Ui.Visible(mf, "mainMenu"));
            // Zooming in steps CoeffLens to 100 and then 20, and 20 is the floor.
            foreach (int c in new[] { 100, 20, 20 })
            {
                Go(mf, "увеличит");
                Assert.Equal(c, g.CoeffLens);
            }
            Shot(g).Dispose();
            // Zooming out steps back to 100 and then 500, and 500 is the ceiling.
            foreach (int c in new[] { 100, 500, 500 })
            {
                Go(mf, "уменьшить");
                Assert.Equal(c, g.CoeffLens);
            }
            Go(mf, "визора");
            Assert.False(g.MoveLens);
            Assert.True(Item(mf, "визора").Checked && !Item(mf, "лупы").Checked);
            Go(mf, "лупы");
            Assert.True(g.MoveLens);
            Go(mf, "наЛучшейТочке");
            Assert.True(g.VisBest && Item(mf, "наЛучшейТочке").Checked);
            Go(mf, "установкаПоВизору");
            Assert.True(!g.VisBest && Item(mf, "установкаПоВизору").Checked);

            // завершитьНастройку only closes the settings strip and keeps the lens on; убратьЛупу
            // is what turns it off.
            Go(mf, "завершитьНастройку");
            Assert.True(g.Lens);
            Assert.True(!Ui.Visible(mf, "LensStrip") && Ui.Visible(mf, "mainMenu"));
            Go(mf, "лупа");
            Go(mf, "убратьЛупу");
            Assert.False(g.Lens);
            Assert.True(!Ui.Visible(mf, "LensStrip") && Ui.Visible(mf, "mainMenu"));
        }

        [Fact]
        public void ClickInGraphDragsLensOrSetsVisor()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "M");
            PaintMethod g = w.GraphView;
            OML oml = w.model_ref.oml;
            // mid is the centre of the plot, so with the default [2.7, 7.5] a click there maps to
            // about 5.1.
            int pw = PlotWidth(g), mid = 5 + pw / 2;
            Mouse(g, "OnMouseDown", mid, g.Height / 4);
            Mouse(g, "OnMouseUp", mid, g.Height / 4);
            double vis = (double)Ui.Field(g, "visVal");
            Assert.Equal((oml.A + oml.B) / 2, vis, 1);
            Bitmap bmp = Shot(g);
            Color orange = BVS.build().BorderLeansPen.Color;
            // The visor line is drawn in the BorderLeansPen colour, so a pixel within 3 px of mid,
            // 10 px above the bottom, must have it.
            Assert.Contains(Enumerable.Range(mid - 3, 7), x => bmp.GetPixel(x, g.Height - 10).ToArgb() == orange.ToArgb());

            Go(mf, "лупа");
            Shot(g).Dispose();
            double before = (double)Ui.Field(g, "lensX");
            Mouse(g, "OnMouseDown", mid, g.Height / 4);
            // In lens mode, dragging by a tenth of the plot width moves lensX by (B - A) / 10,
            // 0.48 on the default range, and leaves visVal alone.
            Mouse(g, "OnMouseMove", mid + pw / 10, g.Height / 4);
            Mouse(g, "OnMouseUp", mid + pw / 10, g.Height / 4);
            // This move comes after the button is released, so it must not move the lens any
            // further.
            Mouse(g, "OnMouseMove", mid + pw / 2, g.Height / 4);
            Assert.Equal(before + (oml.B - oml.A) / 10, (double)Ui.Field(g, "lensX"), 1);
            Assert.Equal(vis, (double)Ui.Field(g, "visVal"));
            Shot(g).Dispose();
            Go(mf, "визора");
            double lens = (double)Ui.Field(g, "lensX");
            // In visor mode, pressing near the left edge sets the visor there, and the move that
            // follows changes neither the lens nor the visor.
            Mouse(g, "OnMouseDown", 10, g.Height / 4);
            Mouse(g, "OnMouseMove", mid, g.Height / 4);
            Assert.Equal(lens, (double)Ui.Field(g, "lensX"));
            // The range excludes the middle value, which shows the visor stayed near A instead of
            // following the move to mid.
            Assert.InRange((double)Ui.Field(g, "visVal"), oml.A, vis - 0.5);
            Shot(g).Dispose();
        }

        [Fact]
        public void ManualSearchStartsAtEndsAddsClickedTrialsAndStops()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "R");
            Model m = w.model_ref;
            OML oml = m.oml;
            PaintMethod g = w.GraphView;
            Go(mf, "сравнитьСРучнымПоиском");
            Assert.True(g.manualSearch);
            Assert.True(Ui.Visible(mf, "StopStrip") && !Ui.Visible(mf, "mainMenu"));
            // Manual search starts with exactly two trials at the interval ends, A then B, and
            // shows both.
            Assert.Equal(new[] { oml.A, oml.B }, m.calcedVal.Cast<NextPoint>().Select(p => p.x));
            Assert.Equal(2, m.indexIter);

            int pw = PlotWidth(g), x = 5 + pw * 3 / 4;
            // A press in the upper quarter at 3/4 of the plot adds a third trial at A + 0.75(B -
            // A), 6.3 on the default range, with z computed from the function.
            Mouse(g, "OnMouseDown", x, g.Height / 4);
            Assert.Equal(3, m.calcedVal.Count);
            Assert.Equal(3, m.indexIter);
            NextPoint p = (NextPoint)m.calcedVal[2];
            Assert.Equal(oml.A + 0.75 * (oml.B - oml.A), p.x, 1);
            Assert.Equal(oml.calcFuncValue(p.x), p.z, 9);
            // A press in the lower quarter of the graph at the same x adds no trial.
            Mouse(g, "OnMouseDown", x, g.Height * 3 / 4);
            Assert.Equal(3, m.calcedVal.Count);
            Shot(g).Dispose();
            Go(mf, "остановить");
            Assert.False(g.manualSearch);
            Assert.True(Ui.Visible(mf, "mainMenu") && !Ui.Visible(mf, "StopStrip"));

            // In step mode Остановить keeps the manual search; the next run ends it.
            mf.stepByStep = true;
            Go(mf, "сравнитьСРучнымПоиском");
            Go(mf, "остановить");
            Assert.True(Ui.Visible(mf, "StepByStepStrip"));
            Go(mf, "закрыть");
            mf.stepByStep = false;
            // A normal run ends the manual search left over from step mode and replaces its trials
            // with the computed list, after which clicks add nothing.
            Go(mf, "запуститьВТекущемОкне");
            Ui.WaitRuns(mf);
            int n = m.calcedVal.Count;
            Assert.True(n > 3);
            Assert.False(g.manualSearch);
            Mouse(g, "OnMouseDown", x, g.Height / 4);
            Assert.Equal(n, m.calcedVal.Count);
        }

        [Fact]
        public void CascadeTileAndCloseAll()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod a = Ui.NewExperiment(mf, "A"), b = Ui.NewExperiment(mf, "B");
            Go(mf, "расположитьСтопкой");
            Assert.True(b.Left > a.Left && b.Top > a.Top);
            Go(mf, "показатьВсе");
            Assert.Equal(a.Top, b.Top);
            Assert.NotEqual(a.Left, b.Left);
            Assert.True(a.Width + b.Width <= mf.ClientSize.Width);
            Go(mf, "закрытьВсе");
            Assert.Empty(mf.MdiChildren);
            Assert.True(a.IsDisposed && b.IsDisposed);
        }

        [Fact]
        public void ModelBestTrialDxAndRangeFollowTheShownTrials()
        {
            Model m = new Model();
            Assert.True(Math.Abs(m.bestX - 5.145735) < 1e-6);
            foreach (int k in new[] { 1, 2, 5, m.calcedVal.Count })
            {
                // For each shown prefix of k trials, the best index must be the first trial with
                // the lowest z among those k, getDx its distance from bestX, and the function
                // range must cover every shown z.
                m.indexIter = k;
                NextPoint[] shown = m.calcedVal.Cast<NextPoint>().Take(k).ToArray();
                int best = Array.IndexOf(shown, shown.OrderBy(p => p.z).First());
                Assert.Equal(best, m.indexBestIter);
                Assert.Equal(Math.Abs(shown[best].x - m.bestX), m.getDx, 12);
                foreach (NextPoint p in shown) Assert.InRange(p.z, m.getMinFunction(), m.getMaxFunction());
            }
            // Setting indexIter past the end clamps it to the number of trials.
            m.indexIter = m.calcedVal.Count + 5;
            Assert.Equal(m.calcedVal.Count, m.indexIter);

            // Function on [0, 1] that equals x except for a -10 spike at 0.50011 and a +10 spike
            // at 0.70011, narrow enough that only the manual trials hit them.
            Assert.Equal(0, m.oml.setFormulaFunction("if(abs(x-0.50011)<0.00005, -10.0, if(abs(x-0.70011)<0.00005, 10.0, x))", 0, 1));
            m.startManual();
            // Manual trials follow A = 0 and B = 1, so they sit at indices 2, 3 and 4, and the
            // spike at -10 in index 2 is the best.
            foreach (double x in new[] { 0.50011, 0.70011, 7.0 }) m.addManual(x);
            // 7.0 lies outside [0, 1] and is stored as the right end, 1.0.
            Assert.Equal(1.0, ((NextPoint)m.calcedVal[4]).x);
            Assert.Equal(2, m.indexBestIter);
            // The min/max range must widen to include both spikes, -10 and 10.
            foreach (NextPoint p in m.calcedVal) Assert.InRange(p.z, m.getMinFunction(), m.getMaxFunction());
            Assert.InRange(m.bestZ, m.getMinFunction(), m.getMaxFunction());
            // rewind leaves manual mode and brings back a computed trial list longer than the five
            // manual points.
            m.rewind();
            Assert.False(m.isManual);
            Assert.True(m.calcedVal.Count > 5);
        }

        [Fact]
        public void ZValueLinesStayInsideTheirPanel()
        {
            Model m = new Model();
            m.indexIter = m.calcedVal.Count;
            Type t = typeof(Model).Assembly.GetType("Absolut.PaintMethodData.Indicators.PaintZValue");
            object z = Activator.CreateInstance(t, m);
            int value = BVS.build().ValuePen.Color.ToArgb();
            using (Bitmap bmp = new Bitmap(40, 320))
            using (Graphics gr = Graphics.FromImage(bmp))
            {
                gr.Clear(Color.Magenta);
                // The panel occupies rows 100 to 299 of a 320-row bitmap; lines in ValuePen colour
                // may appear only from row 100 down, never above the panel.
                t.GetMethod("paint").Invoke(z, new object[] { gr, new Rectangle(5, 100, 30, 200) });
                Func<int, bool> line = y => Enumerable.Range(0, 40).Any(x => bmp.GetPixel(x, y).ToArgb() == value);
                Assert.DoesNotContain(Enumerable.Range(0, 100), y => line(y));
                Assert.Contains(Enumerable.Range(100, 220), y => line(y));
            }
        }

        /// <summary>
        /// Creates an internal type named under the Absolut namespace from the Model assembly,
        /// passing the model to its constructor.
        /// </summary>
        static object Panel(string type, Model m) { return Activator.CreateInstance(typeof(Model).Assembly.GetType("Absolut." + type), m); }

        [Fact]
        public void PanelsDrawNoErrorBeforeTheFirstTrialSubPixelLensPiecesReversedZoomAndInfiniteTrials()
        {
            Model m = new Model();
            object acc = Panel("PaintMethodData.GetTempAccuracy", m);
            int fill = ((SolidBrush)BVS.build().BG_Accent2_Brush).Color.ToArgb();
            Func<int> pink = () =>
            {
                using (Bitmap b = (Bitmap)acc.GetType().GetMethod("getImage").Invoke(acc, null))
                    return Enumerable.Range(0, b.Width * b.Height).Count(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb() == fill);
            };
            // With no trial shown, the accuracy image must contain no BG_Accent2 fill; one shown
            // trial must produce some.
            Assert.Equal(0, pink());
            m.indexIter = 1;
            Assert.True(pink() > 0);

            object zoom = Panel("PaintMethodData.CalcPositionAtBox", m);
            // The borders are given in reverse order (right below left), and A + 0.25 is half the
            // 0.5 span away from A, so its point must land near the middle of a 100 px panel.
            zoom.GetType().GetMethod("setBorder").Invoke(zoom, new object[] { m.oml.A, m.oml.A - 0.5 });
            Point p = (Point)zoom.GetType().GetMethod("getPointAtPanel").Invoke(zoom, new object[] { m.oml.A + 0.25, 0.0, new Rectangle(0, 0, 100, 100) });
            Assert.InRange(p.X, 45, 55);

            // The lens sits 0.5 px of the density strip right of the left piece's edge.
            object lens = Panel("PaintLens", m);
            // On the default range this is 2.7 + 0.0048 + 0.01 = 2.7148; the call only has to draw
            // without throwing.
            double at = m.oml.A + 0.5 / 500 * (m.oml.B - m.oml.A) + 0.01;
            using (Bitmap bmp = new Bitmap(510, 400))
            using (Graphics gr = Graphics.FromImage(bmp))
                lens.GetType().GetMethod("paintLensX").Invoke(lens, new object[] { new Rectangle(0, 0, 500, 400), true, false, true, gr, 20, at, at });

            // 1/x on [0, 1] makes the first trial, at x = 0, infinite; the density panel must
            // still paint every trial without throwing.
            Assert.Equal(0, m.oml.setFormulaFunction("1/x", 0, 1));
            m.refresh();
            m.indexIter = m.calcedVal.Count;
            Assert.Equal(double.PositiveInfinity, ((NextPoint)m.calcedVal[0]).z);
            object density = Panel("PaintMethodData.Indicators.PaintDensityZ", m);
            using (Bitmap bmp = new Bitmap(40, 200))
            using (Graphics gr = Graphics.FromImage(bmp))
                density.GetType().GetMethod("paint").Invoke(density, new object[] { gr, new Rectangle(0, 0, 40, 200) });
        }
    }
}
