/*
 * These tests drive three MainForm dialogs and check the form state that results. The tempo dialog
 * sets the step modes, the indicators dialog sets the graph flags, and the series dialog prepares
 * random tasks. Each helper arms Ui.Answer before clicking the handler and returns what the dialog
 * showed when it opened, so one call checks both the previous state and the new one. RunSeries
 * starts a prepared series and pumps messages until the progress form reports its end and no
 * window is running. Png and Panel capture parts of a window's graph, so tests can compare pixels
 * before and after a change.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Absolut.ResultComponent;
using Absolut.SeriesExperiments;
using Xunit;

namespace Absolut.Tests
{
    /// <summary>Поиск → Темп показа, Графика → Датчики and Поиск → Выполнить серию with the series strip.</summary>
    public class SeriesTests
    {
        /// <summary>
        /// The result reads as "tempo stepFlag iterFlag steps", taken from the controls before they
        /// are overwritten. With ok set, button1 applies the changes; otherwise button2 is pressed,
        /// and the last tempo test shows that this keeps every earlier value.
        /// </summary>
        static string Tempo(MainForm mf, int tempo, bool step, bool iter, int n, bool ok = true)
        {
            string shown = null;
            Ui.Answer<TempDemo>(d =>
            {
                NumericUpDown t = Ui.Item<NumericUpDown>(d, "numericUpDown1"), s = Ui.Item<NumericUpDown>(d, "numericUpDown2");
                CheckBox c1 = Ui.Item<CheckBox>(d, "checkBox1"), c2 = Ui.Item<CheckBox>(d, "checkBox2");
                shown = $"{t.Value} {c1.Checked} {c2.Checked} {s.Value}";
                t.Value = tempo; c1.Checked = step; c2.Checked = iter; s.Value = n;
                Ui.Press(d, ok ? "button1" : "button2");
            });
            Ui.Click(mf, "темпПоказаToolStripMenuItem_Click");
            return shown;
        }

        /// <summary>
        /// The result reads as five checkbox states followed by radioButton2's state. All five
        /// boxes are then set to on, and radioButton1 is chosen when on is true, radioButton2
        /// otherwise.
        /// </summary>
        static string Indicators(MainForm mf, bool on, bool ok = true)
        {
            string shown = null;
            Ui.Answer<SelectIndicators>(d =>
            {
                CheckBox[] cs = Enumerable.Range(1, 5).Select(i => Ui.Item<CheckBox>(d, "checkBox" + i)).ToArray();
                shown = string.Join(" ", cs.Select(c => c.Checked)) + " " + Ui.Item<RadioButton>(d, "radioButton2").Checked;
                foreach (CheckBox c in cs) c.Checked = on;
                Ui.Item<RadioButton>(d, on ? "radioButton1" : "radioButton2").Checked = true;
                Ui.Press(d, ok ? "button1" : "button2");
            });
            Ui.Click(mf, "датчикиToolStripMenuItem_Click");
            return shown;
        }

        /// <summary>
        /// When all is true, radioButton2 is chosen; the all-windows test relies on it. Otherwise
        /// radioButton1 runs the series only in the active window.
        /// </summary>
        static void Series(MainForm mf, int n, bool all, bool ok = true)
        {
            Ui.Answer<SetSeriesParam>(d =>
            {
                Ui.Item<NumericUpDown>(d, "numericUpDown1").Value = n;
                Ui.Item<RadioButton>(d, all ? "radioButton2" : "radioButton1").Checked = true;
                Ui.Press(d, ok ? "button1" : "button2");
            });
            Ui.Click(mf, "выполнитьСериюToolStripMenuItem_Click");
        }

        /// <summary>
        /// TempDemoVal is set to 1 before the start. The loop stops when the series has ended,
        /// nothing is running, and no window is running, or after 60 seconds. sawStop records
        /// whether StopStrip was ever visible, because it is hidden again by the end.
        /// </summary>
        static bool RunSeries(MainForm mf)
        {
            bool sawStop = false;
            mf.TempDemoVal = 1;
            Ui.Click(mf, "пускToolStripMenuItem1_Click");
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!(mf.progressSeries.isEnd() && !mf.progressSeries.isRun() && !mf.MdiChildren.Cast<WindowForMethod>().Any(w => w.isRun()))
                && DateTime.Now < end)
            {
                Ui.Pump(5);
                sawStop |= Ui.Visible(mf, "StopStrip");
            }
            Ui.Pump();
            return sawStop;
        }

        /// <summary>
        /// The whole control is rendered, the region r is cut out, and it is encoded as PNG, so two
        /// captures can be compared as byte arrays.
        /// </summary>
        static byte[] Png(Control c, Rectangle r)
        {
            using (Bitmap b = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
                using (Bitmap part = b.Clone(r, b.PixelFormat))
                using (MemoryStream ms = new MemoryStream())
                {
                    part.Save(ms, ImageFormat.Png);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// This is the right two-fifths of the control, inset by 5 pixels. For a 500-pixel width it
        /// gives x=305 and a width of 190.
        /// </summary>
        static Rectangle Panel(Control g) { return new Rectangle(g.Width * 3 / 5 + 5, 5, g.Width * 2 / 5 - 10, g.Height - 10); }

        static CharacteristicResult[] Charts() { return Application.OpenForms.OfType<CharacteristicResult>().Where(f => f.Visible).ToArray(); }

        [Fact]
        public void TempoReachesEveryWindowAndStepModesShapeTheNextRun()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w1 = Ui.NewExperiment(mf, "a");
            // Defaults on first opening are tempo 1, both modes off and 200 steps. The tempo is
            // applied to the existing w1 and also to w2, which is created only afterwards.
            Assert.Equal("1 False False 200", Tempo(mf, 5, true, false, 200));
            WindowForMethod w2 = Ui.NewExperiment(mf, "b");
            Assert.Equal(new[] { 5, 5, 5 }, new[] { mf.TempDemoVal, w1.DemoTemp, w2.DemoTemp });

            // This run happens in w2, the newest window. In step-by-step mode it stops after one
            // iteration and shows StepByStepStrip.
            Ui.Click(mf, "запуститьВТекущемОкнеToolStripMenuItem_Click");
            Ui.WaitRuns(mf);
            Assert.Equal(1, w2.model_ref.indexIter);
            Assert.True(Ui.Visible(mf, "StepByStepStrip"));

            // Iteration stepping with 3 stops at iteration 3. It shows iterStepStrip instead of
            // StepByStepStrip.
            Assert.Equal("5 True False 200", Tempo(mf, 1, false, true, 3));
            Assert.Equal(1, w1.DemoTemp);
            Ui.Click(mf, "запуститьВТекущемОкнеToolStripMenuItem_Click");
            Ui.WaitRuns(mf);
            Assert.Equal(3, w2.model_ref.indexIter);
            Assert.True(Ui.Visible(mf, "iterStepStrip"));
            Assert.False(Ui.Visible(mf, "StepByStepStrip"));

            // The dialog is cancelled, so every value from the previous answer stays in force.
            Assert.Equal("1 False True 3", Tempo(mf, 9, true, false, 50, false));
            Assert.Equal(new object[] { 1, false, true, 3 }, new object[] { mf.TempDemoVal, mf.stepByStep, mf.useStepIter, mf.stepIter });
        }

        [Fact]
        public void IndicatorsDialogSetsTheFlagsAndTheGraphShowsExactlyThem()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            PaintMethod g = w.GraphView;
            byte[] all = Png(g, new Rectangle(0, 0, g.Width, g.Height)), info = Png(g, Panel(g));

            Assert.Equal("True True True True True False", Indicators(mf, false));
            // With all boxes off and radioButton2 on, only ShowDensityX is true. With all boxes on
            // and radioButton1 (below), ShowDensityX is false, so it follows the radio choice
            // rather than a checkbox.
            Assert.Equal(new[] { false, true, false, false, false, false },
                new[] { g.ShowXValue, g.ShowDensityX, g.ShowZValue, g.ShowDynamicZ, g.ShowDensityZ, g.ShowMethodInfo });
            Assert.NotEqual(info, Png(g, Panel(g)));

            // Cancelling still shows the state from the last answer and leaves the flags
            // unchanged.
            Assert.Equal("False False False False False True", Indicators(mf, true, false));
            Assert.False(g.ShowMethodInfo || g.ShowXValue);

            Indicators(mf, true);
            Assert.True(g.ShowXValue && !g.ShowDensityX && g.ShowZValue && g.ShowDynamicZ && g.ShowDensityZ && g.ShowMethodInfo);
            // Turning everything back on with radioButton1 reproduces the starting image exactly.
            Assert.Equal(all, Png(g, new Rectangle(0, 0, g.Width, g.Height)));
        }

        [Fact]
        public void SeriesRunsEachRandomTaskInTheActiveWindowToTheEnd()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            w.Method = 3;
            // The function value at 0.5 is sampled so the test can detect that the series replaced
            // the task.
            double f0 = w.model_ref.oml.calcFuncValue(0.5);
            // Cancelling creates no progressSeries and leaves the main menu in place.
            Series(mf, 5, false, false);
            Assert.Null(mf.progressSeries);
            Assert.True(Ui.Visible(mf, "mainMenu"));

            // Accepting prepares the series without running it, and seriesStrip replaces mainMenu.
            Series(mf, 5, false);
            Assert.NotNull(mf.progressSeries);
            Assert.True(mf.seriesRun && mf.progressSeries.Visible && !mf.progressSeries.isEnd());
            Assert.True(Ui.Visible(mf, "seriesStrip"));
            Assert.False(Ui.Visible(mf, "mainMenu"));

            // With the show-at-end item checked, exactly one visible chart is expected when the
            // series ends.
            Ui.Item<ToolStripMenuItem>(mf, "показатьВКонцеToolStripMenuItem").Checked = true;
            Assert.True(RunSeries(mf));
            // Five tasks give five results in the form and five in the window. The window keeps
            // Method 3 while its task changes.
            Assert.Equal(5, mf.ResultComponent.Count);
            Assert.Equal(5, w.ResultForWindows.Count);
            Assert.Equal(3, w.Method);
            Assert.NotEqual(f0, w.model_ref.oml.calcFuncValue(0.5));
            Assert.True(Ui.Visible(mf, "seriesStrip"));
            Assert.False(Ui.Visible(mf, "StopStrip") || Ui.Visible(mf, "mainMenu"));
            Assert.Single(Charts());
        }

        [Fact]
        public void CharacteristicOptionsShowTheChartsAndCloseEndsTheSeries()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w1 = Ui.NewExperiment(mf, "a"), w2 = Ui.NewExperiment(mf, "b");
            Series(mf, 2, false);
            byte[] info = Png(w1.GraphView, Panel(w1.GraphView));
            // After the item is checked and its handler runs, every window's graph paints the
            // characteristic, and the side panel no longer matches its earlier image.
            Ui.Item<ToolStripMenuItem>(mf, "показатьРаздельноToolStripMenuItem").Checked = true;
            Ui.Click(mf, "показатьРаздельноToolStripMenuItem_Click");
            Assert.True(w1.GraphView.PaintCharacteristic && w2.GraphView.PaintCharacteristic);
            Assert.NotEqual(info, Png(w1.GraphView, Panel(w1.GraphView)));

            // Two clicks still leave a single visible chart, and that chart is TopMost.
            Ui.Click(mf, "показатьСовместноToolStripMenuItem_Click");
            Ui.Click(mf, "показатьСовместноToolStripMenuItem_Click");
            CharacteristicResult chart = Assert.Single(Charts());
            Assert.True(chart.TopMost);

            ProgressSeries old = mf.progressSeries;
            // Closing ends the series. It hides the progress form, disposes the chart, clears
            // every graph's characteristic and the item's check, and brings back mainMenu.
            Ui.Click(mf, "закрвтьToolStripMenuItem_Click");
            Assert.False(mf.seriesRun || old.Visible);
            Assert.True(chart.IsDisposed);
            Assert.False(w1.GraphView.PaintCharacteristic || w2.GraphView.PaintCharacteristic);
            Assert.False(Ui.Item<ToolStripMenuItem>(mf, "показатьРаздельноToolStripMenuItem").Checked);
            Assert.True(Ui.Visible(mf, "mainMenu"));
            Assert.False(Ui.Visible(mf, "seriesStrip"));

            // A new series gets a fresh progressSeries, while the old one stays hidden.
            Series(mf, 1, false);
            Assert.True(mf.progressSeries != old && mf.progressSeries.Visible && mf.seriesRun && !old.Visible);
            Assert.True(Ui.Visible(mf, "seriesStrip"));
        }

        [Fact]
        public void AllWindowsSeriesRunsEveryTaskToItsEndInEachWindowWithItsOwnMethod()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w1 = Ui.NewExperiment(mf, "a"), w2 = Ui.NewExperiment(mf, "b");
            w1.Method = 3;
            double f0 = w2.model_ref.oml.calcFuncValue(0.5);
            // Step-by-step mode is on, yet the test expects every task to run to its end.
            mf.stepByStep = true;
            Series(mf, 3, true);
            RunSeries(mf);
            // Three tasks in each of two windows give 6 results in total.
            Assert.Equal(new[] { 3, 3, 6 }, new[] { w1.ResultForWindows.Count, w2.ResultForWindows.Count, mf.ResultComponent.Count });
            Assert.Equal(new[] { 3, 0 }, new[] { w1.Method, w2.Method });
            // After the series, both windows hold the same task, which differs from the starting
            // one, while each keeps its own method.
            Assert.Equal(w1.model_ref.oml.calcFuncValue(0.5), w2.model_ref.oml.calcFuncValue(0.5));
            Assert.NotEqual(f0, w2.model_ref.oml.calcFuncValue(0.5));
            Assert.True(Ui.Visible(mf, "seriesStrip"));
            // No chart appears because the show-at-end item was not checked on this form.
            Assert.Empty(Charts());
        }
    }
}
