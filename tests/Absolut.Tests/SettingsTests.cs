/*
 * These tests use MainForm's settings handlers, then check menu text, UserResString, window
 * colours and the palette object that BVS.build returns. Tests that change the palette take a
 * snapshot with toArray first and restore it with fromArray in finally, so the saved values return
 * even when an assertion fails. Colour and file dialogs are answered from timers that are armed
 * before the click that opens them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Absolut.Tests
{
    /// <summary>Настройка: language switch, colour dialog, black-and-white palette, palette files.</summary>
    public class SettingsTests
    {
        static ToolStripMenuItem M(MainForm mf, string name) { return Ui.Item<ToolStripMenuItem>(mf, name); }

        /// <summary>
        /// The colour dialog is not a SetColorDialog, so it is found by polling for a visible modal
        /// form named DialogForm whose owner field holds a ColorDialog. The timer disposes itself
        /// on the first hit, sets Color, and presses okButton or cancelButton.
        /// </summary>
        static void AnswerColor(Color c, bool ok)
        {
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name == "DialogForm" && Ui.Field(f, "owner") is ColorDialog);
                if (d == null) return;
                t.Dispose();
                ColorDialog cd = (ColorDialog)Ui.Field(d, "owner");
                cd.Color = c;
                Ui.Item<Button>(cd, ok ? "okButton" : "cancelButton").PerformClick();
            };
            t.Start();
        }

        /// <summary>
        /// AnswerColor is armed before button1 is pressed, so the colour dialog that this press
        /// opens gets answered. button2 then closes SetColorDialog.
        /// </summary>
        static void ChangeColor(MainForm mf, int item, Color c, bool ok = true)
        {
            Ui.Answer<SetColorDialog>(d =>
            {
                Ui.Item<ListBox>(d, "listBox1").SelectedIndex = item;
                AnswerColor(c, ok);
                Ui.Press(d, "button1");
                Ui.Press(d, "button2");
            });
            Ui.Click(mf, "изменитьToolStripMenuItem_Click");
        }

        [Fact]
        public void EnglishSwitchesMenusStringsAndDialogsAndBack()
        {
            MainForm mf = Ui.NewMain();
            Ui.NewExperiment(mf, "E");
            Size size = mf.Size;
            // Switching the language changes the menu texts, the form title and UserResString,
            // leaves the form's size unchanged, and carries over to dialogs opened afterwards. A
            // second click switches back.
            Ui.Click(mf, "английскийToolStripMenuItem_Click");
            Assert.Equal("Archive", M(mf, "архивToolStripMenuItem").Text);
            Assert.Equal("Settings", M(mf, "настройкаToolStripMenuItem").Text);
            Assert.Equal("Russian", M(mf, "английскийToolStripMenuItem").Text);
            Assert.Equal("Stop", M(mf, "остановитьToolStripMenuItem").Text);
            Assert.Equal("Zoom in", M(mf, "увеличитToolStripMenuItem").Text);
            Assert.Equal("Global optimisation", mf.Text);
            Assert.Equal("Best", UserResString.getStr("Best"));
            Assert.True(Ui.Visible(mf, "mainMenu"));
            Assert.Equal(size, mf.Size);
            string title = null;
            Ui.Answer<CreateNewExp>(d => { title = d.Text; Ui.Press(d, "button2"); });
            Ui.Click(mf, "новыйToolStripMenuItem_Click");
            Assert.Equal("New experiment", title);
            Ui.Click(mf, "английскийToolStripMenuItem_Click");
            Assert.Equal("Архив", M(mf, "архивToolStripMenuItem").Text);
            Assert.Equal("Английский", M(mf, "английскийToolStripMenuItem").Text);
            Assert.Equal("Лучшая", UserResString.getStr("Best"));
        }

        [Fact]
        public void ColourDialogChangesPenAndWindowColour()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "E");
            BVS p = BVS.build();
            ArrayList saved = p.toArray();
            try
            {
                // The assertions tie list entry 3 to GraphPen and entry 16 to the window's colour.
                // Changing the window colour also sets the graph background to
                // ControlPaint.LightLight of that colour.
                ChangeColor(mf, 3, Color.FromArgb(255, 10, 200, 30));
                Assert.Equal(Color.FromArgb(255, 10, 200, 30).ToArgb(), p.GraphPen.Color.ToArgb());
                ChangeColor(mf, 16, Color.FromArgb(255, 120, 20, 90));
                Assert.Equal(Color.FromArgb(255, 120, 20, 90).ToArgb(), w.colorForm.ToArgb());
                Assert.Equal(ControlPaint.LightLight(w.colorForm), w.GraphView.BackColor);
                // Cancelling the colour dialog leaves both earlier colours in place.
                ChangeColor(mf, 3, Color.Gold, false);
                ChangeColor(mf, 16, Color.Gold, false);
                Assert.Equal(Color.FromArgb(255, 10, 200, 30).ToArgb(), p.GraphPen.Color.ToArgb());
                Assert.Equal(Color.FromArgb(255, 120, 20, 90).ToArgb(), w.colorForm.ToArgb());
            }
            finally { p.fromArray(saved); }
        }

        [Fact]
        public void BlackAndWhiteAndBack()
        {
            MainForm mf = Ui.NewMain();
            Ui.NewExperiment(mf, "E");
            BVS p = BVS.build();
            ArrayList saved = p.toArray();
            ToolStripMenuItem bw = M(mf, "чернобелаяПалитраToolStripMenuItem");
            // PerformClick goes through the item's own click wiring, so its check mark toggles.
            // The second click must restore the palette exactly to the snapshot.
            bw.PerformClick();
            Ui.Pump();
            Assert.True(bw.Checked);
            Assert.Equal(Color.Black.ToArgb(), p.GraphPen.Color.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), p.Accent_Pen.Color.ToArgb());
            Assert.Equal(Color.White.ToArgb(), ((SolidBrush)p.BG_Brush).Color.ToArgb());
            bw.PerformClick();
            Ui.Pump();
            Assert.Equal(saved, p.toArray());
        }

        [Fact]
        public void PaletteSavedAndLoadedBack()
        {
            MainForm mf = Ui.NewMain();
            Ui.NewExperiment(mf, "E");
            BVS p = BVS.build();
            ArrayList saved = p.toArray();
            // A unique temporary file is used and deleted in finally.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                p.GraphPen.Color = Color.Olive;
                ArrayList olive = p.toArray();
                Ui.AnswerFile(file);
                Ui.Click(mf, "сохранитьToolStripMenuItem1_Click");
                Assert.True(File.Exists(file));
                // The colours are changed after saving, so the load must bring back exactly the
                // olive snapshot.
                p.GraphPen.Color = Color.Crimson;
                ((SolidBrush)p.BG_Brush).Color = Color.Crimson;
                Ui.AnswerFile(file);
                Ui.Click(mf, "загрузитьToolStripMenuItem1_Click");
                Assert.Equal(olive, p.toArray());
            }
            finally { p.fromArray(saved); File.Delete(file); }
        }
    }
}
