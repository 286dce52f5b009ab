/*
 * Each test builds a fresh main form with Ui, starts runs through MainForm's menu handlers, waits
 * for them, and then opens a result dialog or reads a journal to compare it with the windows'
 * models. Two prepares two windows that get opposite outcomes under Ok. Journal prepares one
 * window whose journal holds a method-0 run followed by a method-1 run. Dialog arms the answer to
 * the modal dialog before clicking the handler that opens it. Shot, Top and Pixels turn rendered
 * forms into bitmaps and locate colours in them. The last test checks Results and LogResults
 * directly, without any form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Absolut.ResultComponent;
using OML_NET;
using Xunit;

namespace Absolut.Tests
{
    /// <summary>Results: totals, operating characteristics and the experiments journal after real runs.</summary>
    public class ResultsTests
    {
        /// <summary>
        /// Expected strings are formatted and dialog text is parsed with the invariant culture, so
        /// the "F6" text and the parsed decimals do not depend on the thread's culture.
        /// </summary>
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Window b is given Method 1 and a keeps its default; the summary test asserts that after
        /// running, a passes Ok and b fails it.
        /// </summary>
        static MainForm Two(out WindowForMethod a, out WindowForMethod b, bool run = true)
        {
            MainForm mf = Ui.NewMain();
            a = Ui.NewExperiment(mf, "AGP");
            b = Ui.NewExperiment(mf, "Scan");
            b.Method = 1;
            // When run is false the windows are created but never started; the reset and autolog
            // tests need that state.
            if (run) { Ui.Click(mf, "запускВездеToolStripMenuItem_Click"); Ui.WaitRuns(mf); }
            // Handlers that act on the active window should target a. The write test asserts that
            // only a's journal receives the entry.
            a.Activate();
            Ui.Pump();
            return mf;
        }

        /// <summary>
        /// Each run is awaited before it is written, so the journal holds two finished entries in
        /// method order 0 then 1. ShowListsTheJournal expects the first to succeed and the second
        /// to fail.
        /// </summary>
        static MainForm Journal(out WindowForMethod w)
        {
            MainForm mf = Ui.NewMain();
            w = Ui.NewExperiment(mf, "J");
            for (int m = 0; m < 2; m++)
            {
                w.Method = m;
                Ui.Click(mf, "запуститьВТекущемОкнеToolStripMenuItem_Click");
                Ui.WaitRuns(mf);
                Ui.Click(mf, "записатьToolStripMenuItem_Click");
            }
            return mf;
        }

        /// <summary>
        /// This is the success rule that every test compares against: the final dx must be no
        /// greater than eps. The last test shows that dx equal to eps (0.01 against 0.01) counts as
        /// a success.
        /// </summary>
        static bool Ok(WindowForMethod w) { return w.model_ref.getDx <= w.model_ref.oml.eps; }

        /// <summary>
        /// The item's Checked state is set directly, without running a click handler. The handlers
        /// then log, reset or toggle in every window when it is on, and only in the active window
        /// when it is off.
        /// </summary>
        static void AllWindows(MainForm mf, bool on) { Ui.Item<ToolStripMenuItem>(mf, "применятьВоВсехОкнахToolStripMenuItem").Checked = on; }

        /// <summary>
        /// The best point is read from calcedVal at indexBestIter, and success is recomputed with
        /// Ok. Both sides are packed into object arrays so that one assertion covers all eight
        /// fields and reports any mismatch at once.
        /// </summary>
        static void AssertRun(LogEntry e, WindowForMethod w)
        {
            Model m = w.model_ref;
            NextPoint best = (NextPoint)m.calcedVal[m.indexBestIter];
            Assert.Equal(new object[] { w.winID, w.Method, m.indexBestIter, m.indexIter, m.getDx, best.x, best.z, Ok(w) },
                new object[] { e.winID, e.methodCode, e.bestIter, e.lastIter, e.dx, e.bestX, e.bestZ, e.success });
        }

        /// <summary>
        /// The answer must be armed before the click, because the handler shows the dialog modally
        /// and does not return until the dialog closes. The timer fires inside that modal loop,
        /// runs look, and closes the dialog.
        /// </summary>
        static void Dialog<T>(MainForm mf, string handler, Action<T> look) where T : Form
        {
            Ui.Answer<T>(d => { look(d); d.Close(); });
            Ui.Click(mf, handler);
        }

        static Bitmap Shot(Control c)
        {
            Bitmap b = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
            return b;
        }

        /// <summary>
        /// Two colours match when the sum of their channel differences is below 30. For example,
        /// (250,0,0) differs from Red by 5 and matches, so slightly blended pixels still count.
        /// </summary>
        static bool Near(Color p, Color c) { return Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 30; }

        /// <summary>
        /// The scan goes row by row, so it returns the smallest y of any matching pixel, meaning
        /// the highest point drawn in that colour. When nothing matches it returns int.MaxValue.
        /// </summary>
        static int Top(Bitmap b, Color c)
        {
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (Near(b.GetPixel(x, y), c)) return y;
            return int.MaxValue;
        }

        /// <summary>
        /// The count of matching pixels serves as an area measure, which the diagram test uses to
        /// compare bars.
        /// </summary>
        static int Pixels(Bitmap b, Color c)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (Near(b.GetPixel(x, y), c)) n++;
            return n;
        }

        static string[] Summary(MainForm mf)
        {
            string[] v = null;
            // The labels value1 through value7 are read in order while the dialog is still open,
            // and the text is kept after it closes.
            Dialog<SummaryRes>(mf, "показатьToolStripMenuItem_Click", d => v = Enumerable.Range(1, 7).Select(i => Ui.Item<Label>(d, "value" + i).Text).ToArray());
            return v;
        }

        [Fact]
        public void SummaryShowsTheRunsAndResetEmptiesIt()
        {
            MainForm mf = Two(out WindowForMethod a, out WindowForMethod b);
            Assert.True(Ok(a) && !Ok(b));
            int ia = a.model_ref.indexIter, ib = b.model_ref.indexIter;
            // With one success (a) and one failure (b), each group's average is that window's own
            // iteration count, and the overall average uses integer division. For example, ia=40
            // and ib=101 give (141)/2 = 70.
            Assert.Equal(new[] { "2", ((ia + ib) / 2).ToString(), "1", ia.ToString(), "1", ib.ToString(), b.model_ref.getDx.ToString("F6", Inv) }, Summary(mf));
            Ui.Click(mf, "обнулитьToolStripMenuItem_Click");
            // After the reset, every count and average reads zero, and the dx label reads
            // 0.000000.
            Assert.Equal(new[] { "0", "0", "0", "0", "0", "0", "0.000000" }, Summary(mf));
        }

        [Fact]
        public void CharacteristicDrawsEachWindowInItsColourAndRedrawsAfterARun()
        {
            MainForm mf = Two(out WindowForMethod a, out WindowForMethod b);
            // These locals carry values out of the callback, because the dialog is closed before
            // Dialog returns.
            int aTop = 0, bTop = 0, bAfter = 0, paints = 0;
            Dialog<CharacteristicResult>(mf, "операционныеХарактеристикиToolStripMenuItem_Click", d =>
            {
                Bitmap s = Shot(d);
                aTop = Top(s, a.colorForm);
                bTop = Top(s, b.colorForm);
                // Window b is rerun with eps raised to 1 while the chart dialog is still open. The
                // test then expects b's curve to be 90 to 150 pixels higher than before.
                b.model_ref.oml.eps = 1;
                b.Method = 1;
                Ui.Click(mf, "запускВездеToolStripMenuItem_Click");
                Ui.WaitRuns(mf);
                int n = 0;
                // The Paint counter is attached just before UpdateChar, and paints is copied
                // before the next Shot, so only the painting that UpdateChar causes is counted.
                // The test expects exactly one paint.
                d.Paint += delegate { n++; };
                d.UpdateChar();
                paints = n;
                bAfter = Top(Shot(d), b.colorForm);
            });
            // The pixel ranges depend on the dialog's layout: a's curve is drawn near the top, and
            // b's curve starts about 200 to 270 pixels down.
            Assert.InRange(aTop, 0, 40);
            Assert.InRange(bTop, 200, 270);
            Assert.Equal(1, paints);
            Assert.InRange(bAfter, bTop - 150, bTop - 90);
        }

        [Fact]
        public void WriteLogsTheActiveWindowOrEveryWindow()
        {
            MainForm mf = Two(out WindowForMethod a, out WindowForMethod b);
            // With the all-windows option off, writing logs only the active window a.
            Ui.Click(mf, "записатьToolStripMenuItem_Click");
            Assert.Single(a.logResults.entries);
            Assert.Empty(b.logResults.entries);
            AssertRun(a.logResults.entries[0], a);
            // With the option on, the same handler adds an entry to every window, so a now has two
            // entries and b has one.
            AllWindows(mf, true);
            Ui.Click(mf, "записатьToolStripMenuItem_Click");
            Assert.Equal(2, a.logResults.entries.Count);
            AssertRun(a.logResults.entries[1], a);
            AssertRun(b.logResults.entries.Single(), b);
        }

        [Fact]
        public void ResetEmptiesTheActiveJournalOrEveryJournal()
        {
            // No runs are started here; writing still creates one entry per window.
            MainForm mf = Two(out WindowForMethod a, out WindowForMethod b, false);
            AllWindows(mf, true);
            Ui.Click(mf, "записатьToolStripMenuItem_Click");
            AllWindows(mf, false);
            // Reset with the option off clears only the active window's journal, and b's entry
            // survives until the option is turned on.
            Ui.Click(mf, "обнулитьToolStripMenuItem1_Click");
            Assert.Empty(a.logResults.entries);
            Assert.Single(b.logResults.entries);
            AllWindows(mf, true);
            Ui.Click(mf, "обнулитьToolStripMenuItem1_Click");
            Assert.Empty(b.logResults.entries);
        }

        [Fact]
        public void AutologReplacesTheRunsEntryInOneOrEveryWindow()
        {
            MainForm mf = Two(out WindowForMethod a, out WindowForMethod b, false);
            // With the all-windows option off, autolog turns on only for the active window a.
            Ui.Click(mf, "автозаписьToolStripMenuItem_Click");
            Assert.True(a.autoLog && !b.autoLog);
            Ui.Click(mf, "запуститьВТекущемОкнеToolStripMenuItem_Click");
            // The test waits until a has made at least 5 iterations, or 20 seconds pass, and
            // writes while a is still running. After the run ends, only one entry exists and it
            // matches the finished run, so the autologged result replaced the mid-run entry
            // instead of adding a second one.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (a.model_ref.indexIter < 5 && DateTime.Now < end) Ui.Pump(1);
            Ui.Click(mf, "записатьToolStripMenuItem_Click");
            Assert.True(a.isRun());
            Ui.WaitRuns(mf);
            AssertRun(a.logResults.entries.Single(), a);
            Assert.Equal(a.model_ref.calcedVal.Count, a.logResults.entries[0].lastIter);
            // A second run adds a second entry rather than replacing the first, and b's journal
            // stays empty throughout.
            Ui.Click(mf, "запуститьВТекущемОкнеToolStripMenuItem_Click");
            Ui.WaitRuns(mf);
            Assert.Equal(2, a.logResults.entries.Count);
            Assert.Empty(b.logResults.entries);
            ToolStripMenuItem mark = Ui.Item<ToolStripMenuItem>(mf, "автозаписьToolStripMenuItem");
            // With the option on and a mixed state (a on, b off), the first click turns autolog
            // off in both windows and clears the mark. The second click turns it on in both and
            // checks the mark.
            AllWindows(mf, true);
            Ui.Click(mf, "автозаписьToolStripMenuItem_Click");
            Assert.False(a.autoLog || b.autoLog || mark.Checked);
            Ui.Click(mf, "автозаписьToolStripMenuItem_Click");
            Assert.True(a.autoLog && b.autoLog && mark.Checked);
        }

        [Fact]
        public void ShowListsTheJournal()
        {
            MainForm mf = Journal(out WindowForMethod w);
            string[][] rows = null;
            // Each row becomes an array of its sub-item texts, read before the dialog closes.
            Dialog<LogComponent>(mf, "показатьToolStripMenuItem1_Click", d => rows = Ui.Item<ListView>(d, "listView1").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray());
            // Only columns 0, 1, 4, 5, 7 and 10 are checked: id, window name, best iteration, last
            // iteration, dx and success. The best iteration is shown 1-based, so a bestIter of 0
            // appears as "1". Dx uses six decimals, and success is shown as "+" or "-".
            Assert.Equal(w.logResults.entries.Select(e => new[] { e.id.ToString(), "J", (e.bestIter + 1).ToString(), e.lastIter.ToString(), e.dx.ToString("F6", Inv), e.success ? "+" : "-" }),
                rows.Select(r => new[] { r[0], r[1], r[4], r[5], r[7], r[10] }));
            // The method-0 run succeeds and the method-1 run fails, which gives one row of each.
            Assert.Equal(new[] { "+", "-" }, rows.Select(r => r[10]));
        }

        [Fact]
        public void DiagramShowsASuccessAndAFailureBar()
        {
            MainForm mf = Journal(out WindowForMethod w);
            bool shown = false;
            int green = 0, pink = 0;
            Dialog<DiagramComponent>(mf, "диаграммаToolStripMenuItem_Click", d =>
            {
                shown = d.Visible;
                Bitmap s = Shot(d);
                green = Pixels(s, Color.LightGreen);
                pink = Pixels(s, Color.LightPink);
            });
            Assert.True(shown);
            // The success bar (LightGreen) must cover at least 200 pixels, and the failure bar
            // (LightPink) must cover at least 200 pixels more than it.
            Assert.InRange(green, 200, pink - 200);
        }

        [Fact]
        public void CompareShowsSecondMinusFirstWithOrWithoutDiagram()
        {
            MainForm mf = Journal(out WindowForMethod w);
            LogEntry e1 = w.logResults.entries[0], e2 = w.logResults.entries[1];
            // Both compare handlers are checked. Only the one whose name contains "Диаграмма"
            // shows pictureBox1.
            foreach (string h in new[] { "сравнитьToolStripMenuItem_Click", "сравнитьИДиаграммаToolStripMenuItem_Click" })
            {
                string[] dif = null;
                bool pic = false;
                Dialog<LogDifComponent>(mf, h, d =>
                {
                    // Column 3 of each row holds the difference, second entry minus first. Rows 4,
                    // 5, 7 and 8 carry bestIter, lastIter, dx and bestX.
                    dif = Ui.Item<ListView>(d, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).ToArray();
                    pic = Ui.Item<PictureBox>(d, "pictureBox1").Visible;
                });
                Assert.Equal(h.Contains("Диаграмма"), pic);
                Assert.Equal(e2.bestIter - e1.bestIter, int.Parse(dif[4], Inv));
                Assert.Equal(e2.lastIter - e1.lastIter, int.Parse(dif[5], NumberStyles.AllowLeadingSign, Inv));
                // Precision 6 matches the six decimals that the list shows.
                Assert.Equal(e2.dx - e1.dx, double.Parse(dif[7], Inv), 6);
                Assert.Equal(e2.bestX - e1.bestX, double.Parse(dif[8], Inv), 6);
            }
        }

        [Fact]
        public void SuccessIsDxWithinEpsInCountsCharacteristicAndRemove()
        {
            // Judging by the averages, the second argument of add is the iteration count:
            // (50+100+150)/3 = 100 overall, and (50+150)/2 = 100 for the successes. A run succeeds
            // when the fourth argument is no greater than the third, so 0.0100001 > 0.01 fails.
            // Each add returns an id that remove accepts.
            Results r = new Results(Color.Red);
            int first = r.add(0, 50, 0.01, 0.01);
            int failed = r.add(0, 100, 0.01, 0.0100001);
            int ok = r.add(0, 150, 0.01, 0);
            Assert.Equal(new double[] { 3, 2, 1, 100, 100, 100, 0.0100001 },
                new double[] { r.Count, r.CountPositive, r.CountNegative, r.Avg, r.AvgPositive, r.AvgNegative, r.AvgNegativeDx });
            Func<int> top = () =>
            {
                // The bitmap is 101 rows tall for a 100-row drawing area, so a curve drawn at
                // y=100 still lands inside the image.
                Bitmap b = new Bitmap(300, 101);
                using (Graphics g = Graphics.FromImage(b)) r.paintCharactiristic(g, new Rectangle(0, 0, 300, 100));
                return Top(b, Color.Red);
            };
            // The tops follow the share of successes in a 100-pixel area. Two of three successes
            // put the top near 33. After removing ok, one of two gives about 50. After removing
            // failed, one of one gives 0. When the set is empty, the curve lies at the bottom,
            // near 100.
            Assert.InRange(top(), 31, 35);
            r.remove(ok);
            Assert.InRange(top(), 48, 51);
            r.remove(failed);
            Assert.InRange(top(), 0, 1);
            Assert.Equal(new[] { 1, 1, 0 }, new[] { r.Count, r.CountPositive, r.CountNegative });
            r.remove(first);
            Assert.InRange(top(), 99, 100);
            LogResults log = new LogResults();
            // LogResults applies the same rule when it sets success: dx equal to eps succeeds, and
            // dx just above eps fails.
            log.add(1, "", 0, 1, 0.01, 0.01, 0, 0, new OML());
            log.add(1, "", 0, 1, 0.01, 0.0100001, 0, 0, new OML());
            Assert.Equal(new[] { true, false }, log.entries.Select(e => e.success));
        }
    }
}
