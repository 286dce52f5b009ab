/*
 * Checks saving and loading of single tasks, problems and task batches through MainForm's menu
 * handlers, with file dialogs and the overwrite prompt answered ahead of each click. Each test
 * writes to its own temporary file and deletes it at the end. Other tests cover copying the active
 * window to the clipboard and print pagination, which is driven by calling the private PrintPage
 * handler on a bitmap-backed Graphics.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OML_NET;
using Xunit;

namespace Absolut.Tests
{
    /// <summary>Архив: task and problem files, the batch of tasks, clipboard and the print page layout.</summary>
    public class FilesTests
    {
        /// <summary>
        /// A new Guid per call keeps concurrent tests from sharing a file.
        /// </summary>
        static string Tmp(string ext) { return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext); }

        /// <summary>
        /// Polls every 50 ms for a visible MessageBoxForm and closes it with OK; it must start
        /// before the click that opens the modal box, and the timer is disposed on the first match
        /// so it answers only once.
        /// </summary>
        static void AnswerOverwrite()
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (d == null) return;
                t.Dispose();
                d.DialogResult = DialogResult.OK;
            };
            t.Start();
        }

        static WindowForMethod Exp(MainForm mf, string name, int method)
        {
            WindowForMethod w = Ui.NewExperiment(mf, name);
            // The function is randomised so that a load can only match by actually reading it from
            // the file; the method number is only compared.
            w.model_ref.oml.setRandomFunction();
            w.Method = method;
            return w;
        }

        /// <summary>
        /// Bounds must match exactly, and values at five evenly spaced points from A to B must
        /// agree to 12 places, e.g. 0, 1, 2, 3, 4 for [0, 4].
        /// </summary>
        static void SameFunction(OML a, OML b)
        {
            Assert.Equal(a.A, b.A);
            Assert.Equal(a.B, b.B);
            for (int k = 0; k <= 4; k++)
                Assert.Equal(a.calcFuncValue(a.A + k * (a.B - a.A) / 4), b.calcFuncValue(a.A + k * (a.B - a.A) / 4), 12);
        }

        [Fact]
        public void TaskSavedAndLoadedIntoActiveWindowKeepsItsMethod()
        {
            MainForm mf = Ui.NewMain();
            string file = Tmp(".task");
            WindowForMethod w1 = Exp(mf, "A", 3);
            Ui.AnswerFile(file);
            Ui.Click(mf, "заданиеToolStripMenuItem1_Click");
            WindowForMethod w2 = Exp(mf, "B", 5);
            Assert.Same(w2, mf.ActiveMdiChild);
            Ui.AnswerFile(file);
            Ui.Click(mf, "задачуToolStripMenuItem_Click");
            OML o = w2.model_ref.oml;
            // Loading a task into the active window replaces its function but keeps that window's
            // method (5) and title.
            SameFunction(w1.model_ref.oml, o);
            Assert.Equal(5, w2.Method);
            Assert.Equal("B", w2.Text);
            NextPoint first = (NextPoint)w2.model_ref.calcedVal[0];
            // The trial list is rebuilt, so the first trial's z comes from the loaded function.
            Assert.Equal(o.calcFuncValue(first.x), first.z);
            File.Delete(file);
        }

        [Fact]
        public void ProblemSavedAndLoadedIntoNewWindow()
        {
            MainForm mf = Ui.NewMain();
            string file = Tmp(".problem");
            WindowForMethod w1 = Exp(mf, "P1", 8);
            w1.model_ref.oml.eps = 0.01;
            w1.model_ref.oml.p_smx = 20;
            w1.Method = 8;
            Ui.AnswerFile(file);
            Ui.Click(mf, "заданиеToolStripMenuItem1_Click_1");
            Ui.AnswerFile(file);
            Ui.Click(mf, "заданиеToolStripMenuItem_Click");
            // A problem loads into a new second window carrying the saved name, method, eps and
            // p_smx, and the same number of trials.
            Assert.Equal(2, mf.MdiChildren.Length);
            WindowForMethod w = (WindowForMethod)mf.MdiChildren[1];
            OML o = w.model_ref.oml;
            Assert.Equal("P1", w.Text);
            SameFunction(w1.model_ref.oml, o);
            Assert.Equal(8, w.Method);
            Assert.Equal(0.01, o.eps);
            Assert.Equal(20, o.p_smx);
            Assert.Equal(w1.model_ref.calcedVal.Count, w.model_ref.calcedVal.Count);
            // Loading an empty problem file must add no window.
            File.WriteAllText(file, "");
            Ui.AnswerFile(file);
            Ui.Click(mf, "заданиеToolStripMenuItem_Click");
            Assert.Equal(2, mf.MdiChildren.Length);
            File.Delete(file);
        }

        [Fact]
        public void AllTasksSavedAndLoadedAsBatch()
        {
            MainForm mf = Ui.NewMain();
            string file = Tmp(".problem");
            // The file already holds an old task, so saving the batch prompts to overwrite; after
            // loading, only A, B and C appear, so the old content was replaced.
            File.WriteAllText(file, "[task]\nname=old\n");
            WindowForMethod[] ws = { Exp(mf, "A", 0), Exp(mf, "B", 3), Exp(mf, "C", 5) };
            Ui.AnswerFile(file);
            AnswerOverwrite();
            Ui.Click(mf, "всеЗаданияToolStripMenuItem_Click");
            MainForm mf2 = Ui.NewMain();
            Ui.AnswerFile(file);
            Ui.Click(mf2, "загрузитьПакетЗаданийToolStripMenuItem_Click");
            Assert.Equal(new[] { "A", "B", "C" }, mf2.MdiChildren.Select(f => f.Text));
            for (int k = 0; k < 3; k++)
            {
                WindowForMethod w = (WindowForMethod)mf2.MdiChildren[k];
                SameFunction(ws[k].model_ref.oml, w.model_ref.oml);
                Assert.Equal(ws[k].Method, w.Method);
            }
            Assert.True(Ui.Visible(mf2, "mainMenu"));
            Assert.False(Ui.Visible(mf2, "startMenu"));
            Ui.AnswerFile(file);
            Ui.Click(mf2, "заданиеToolStripMenuItem_Click");
            // Loading the batch file as a single problem adds one window, taken from the first
            // task, A.
            Assert.Equal(new[] { "A", "B", "C", "A" }, mf2.MdiChildren.Select(f => f.Text));
            File.Delete(file);
        }

        [Fact]
        public void CopyToClipboardHoldsWindowPicture()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "E");
            // Putting text on the clipboard first ensures that ContainsImage becomes true only
            // through the copy.
            Clipboard.SetText("x");
            Assert.False(Clipboard.ContainsImage());
            Ui.Click(mf, "копироватьВБуферОбменаToolStripMenuItem_Click");
            Assert.True(Clipboard.ContainsImage());
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            // When Clipboard.GetImage returns null, the image is read from the X11 backend's
            // static Clipboard field instead.
            Bitmap img = (Bitmap)(Clipboard.GetImage() ?? Ui.Item<Image>(x11.GetField("Clipboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), "image_source"));
            Assert.Equal(w.Size, img.Size);
            // The picture has the window's size, and its corner pixel has the graph's background
            // colour.
            Assert.Equal(w.GraphView.BackColor.ToArgb(), img.GetPixel(1, 1).ToArgb());
        }

        static PrintPageEventArgs Page(MainForm mf, Bitmap page, Rectangle margin)
        {
            using (Graphics g = Graphics.FromImage(page))
            {
                // The page bounds are the whole bitmap and margin is the printable area; the
                // handler draws on g, and only HasMorePages is read after g is disposed.
                PrintPageEventArgs e = new PrintPageEventArgs(g, margin, new Rectangle(Point.Empty, page.Size), null);
                typeof(MainForm).GetMethod("printDocument1_PrintPage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mf, new object[] { mf, e });
                return e;
            }
        }

        [Fact]
        public void PrintPagesStackWindowsInsideMargins()
        {
            MainForm mf = Ui.NewMain();
            Rectangle margin = new Rectangle(100, 100, 650, 900);
            Assert.False(Page(mf, new Bitmap(850, 1100), margin).HasMorePages);
            WindowForMethod[] ws = new WindowForMethod[3];
            for (int k = 0; k < 3; k++) { ws[k] = Ui.NewExperiment(mf, "W" + k); ws[k].ClientSize = new Size(650, 310); }
            Ui.Pump();
            Bitmap p1 = new Bitmap(850, 1100), p2 = new Bitmap(850, 1100);
            // With 650x310 client areas, each window is scaled to the 650 px margin width; two fit
            // on the first page, so printIndex is 2 and the third goes to the next page.
            Assert.True(Page(mf, p1, margin).HasMorePages);
            Assert.Equal(2, Ui.Item<int>(mf, "printIndex"));
            Assert.Equal(0, Ui.Item<int>(mf, "offset"));
            Assert.Equal(ws[0].GraphView.BackColor.ToArgb(), p1.GetPixel(101, 101).ToArgb());
            // h is the first window's printed height, and the second window begins just below it,
            // 100 + h + 11 px from the top.
            int h = (int)((double)ws[0].Height / ws[0].Width * margin.Width);
            Assert.Equal(ws[1].GraphView.BackColor.ToArgb(), p1.GetPixel(101, 100 + h + 11).ToArgb());
            // Below the margin bottom (row 1000) nothing is drawn, so the pixel stays transparent.
            Assert.Equal(0, p1.GetPixel(101, 1001).ToArgb());
            Assert.False(Page(mf, p2, margin).HasMorePages);
            Assert.Equal(3, Ui.Item<int>(mf, "printIndex"));
            Assert.Equal(ws[2].GraphView.BackColor.ToArgb(), p2.GetPixel(101, 101).ToArgb());
            mf = Ui.NewMain();
            Ui.NewExperiment(mf, "W").ClientSize = new Size(650, 310);
            Ui.Pump();
            // One window taller than the 650x300 printable area still counts as printed and ends
            // the job after a single page.
            Assert.False(Page(mf, new Bitmap(650, 300), new Rectangle(0, 0, 650, 300)).HasMorePages);
            Assert.Equal(1, Ui.Item<int>(mf, "printIndex"));
        }
    }
}
