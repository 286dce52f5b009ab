/*
 * Exercises the main window's task and method menu handlers end to end. Each test opens a main
 * form with one or more experiment windows and registers a callback that fills the next dialog and
 * presses button1. It then calls the menu handler by name and checks the window's OML model: its
 * function, interval, method code and list of trials. Expected reruns a clone of the model, so
 * each check asks whether the window recomputed its trials for its current settings. Error cases
 * read the text of a message box, which AnswerMessage catches through a timer that must be started
 * before the dialog's button is pressed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Absolut.SetPapamMethod;
using OML_NET;
using Xunit;

namespace Absolut.Tests
{
    /// <summary>Задача and Метод menus: the task and method dialogs change the window's function, method and trials.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Casts every element of the window's trial list to NextPoint, so an element of another
        /// type throws, and keeps list order.
        /// </summary>
        static double[] Xs(WindowForMethod w)
        {
            return w.model_ref.calcedVal.Cast<NextPoint>().Select(p => p.x).ToArray();
        }

        /// <summary>
        /// Runs calc on a clone so the window's own model stays untouched. Equality with Xs means
        /// the window's trials match a fresh run with its current function, method and parameters.
        /// The parameters test skips this check for method 2.
        /// </summary>
        static double[] Expected(WindowForMethod w)
        {
            return w.model_ref.oml.clone().calc().Cast<NextPoint>().Select(p => p.x).ToArray();
        }

        /// <summary>
        /// Compares both ends and the values at 11 evenly spaced points, i = 0..10, each to 9
        /// decimal places. For the interval [-1, 3] the step is 0.4, giving -1, -0.6, ..., 3.
        /// </summary>
        static void SameFunc(OML e, OML a)
        {
            Assert.Equal(e.A, a.A, 9);
            Assert.Equal(e.B, a.B, 9);
            for (int i = 0; i <= 10; i++)
            {
                double x = e.A + i * (e.B - e.A) / 10;
                Assert.Equal(e.calcFuncValue(x), a.calcFuncValue(x), 9);
            }
        }

        /// <summary>
        /// Invokes the protected Control.OnMouse&lt;what&gt; method by reflection, so the control's
        /// mouse handlers run without real input. what must name an existing method such as Click,
        /// Down or Up. Otherwise GetMethod returns null and the call throws.
        /// </summary>
        static void Mouse(Control c, string what, int x, int y)
        {
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// Text of the last message box caught by AnswerMessage, or null when none appeared before
        /// the timer was disposed.
        /// </summary>
        static string message;
        /// <summary>
        /// Kept so that callers can dispose the timer after the dialog closes. The tick handler
        /// stops the timer only when it finds a box, so without this it would keep ticking when no
        /// box appears.
        /// </summary>
        static Timer msgTimer;

        static void AnswerMessage()
        {
            // Reset first, so a text left over from an earlier case cannot satisfy the next
            // assertion.
            message = null;
            // A Windows Forms timer ticks through the message loop, and a modal dialog or box
            // pumps that loop, so the handler runs while the box is open.
            Timer t = msgTimer = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // Looks for a visible open form whose type is named MessageBoxForm; until one
                // appears the tick does nothing and polling continues every 50 ms.
                Form mb = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (mb == null) return;
                // Stopped and disposed before the box is closed, so one arming answers exactly one
                // box.
                t.Stop();
                t.Dispose();
                message = Ui.Item<string>(mb, "msgbox_text");
                mb.Close();
            };
            t.Start();
        }

        [Fact]
        public void StandardSetPutsChosenFunctionAndKeepsMethod()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            // Set before the dialog so the test can check that choosing a function keeps the
            // window's method.
            w.Method = 3;
            Ui.Answer<SelectFunction>(d =>
            {
                Control s = Ui.Item<Control>(d, "selectSTDFunction1");
                // Clicks at 70% of the width and a quarter of the height of the selector. The
                // assertions below expect this spot to pick Hansen function 6.
                Mouse(s, "Click", s.Width * 7 / 10, s.Height / 4);
                Ui.Press(d, "button1");
            });
            Ui.Click(mf, "стандартныйНаборToolStripMenuItem_Click");
            OML e = new OML();
            e.setHansenFunction(6);
            SameFunc(e, w.model_ref.oml);
            Assert.Equal(3, w.Method);
            Assert.Equal(Expected(w), Xs(w));
            // The first trial must be -10, the left end expected for this function.
            Assert.Equal(-10, Xs(w)[0]);
        }

        /// <summary>
        /// Enters the formula and both ends as text, so the dialog's own number parsing and
        /// interval checks are exercised. Disposing the timer afterwards also covers the case where
        /// no box appeared.
        /// </summary>
        static void Formula(MainForm mf, string f, string a, string b)
        {
            Ui.Answer<SelectUserFormula>(d =>
            {
                Ui.Item<TextBox>(d, "textBox1").Text = f;
                Ui.Item<TextBox>(d, "numericTextBox1").Text = a;
                Ui.Item<TextBox>(d, "numericTextBox2").Text = b;
                AnswerMessage();
                Ui.Press(d, "button1");
            });
            Ui.Click(mf, "формульноеЗаданиеToolStripMenuItem_Click");
            msgTimer.Dispose();
        }

        [Fact]
        public void UserFormulaSetsFunctionOnInterval()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            w.Method = 5;
            Formula(mf, "x^2 - 2*x", "-1", "3");
            Assert.Null(message);
            OML o = w.model_ref.oml;
            Assert.Equal(-1, o.A);
            Assert.Equal(3, o.B);
            // Expected values are 3 at -1, -0.75 at 0.5, 0 at 2 and 3 at 3.
            foreach (double x in new[] { -1, 0.5, 2, 3 }) Assert.Equal(x * x - 2 * x, o.calcFuncValue(x), 9);
            Assert.Equal(1, w.model_ref.bestX, 4);
            Assert.Equal(5, w.Method);
            Assert.Equal(Expected(w), Xs(w));
        }

        [Fact]
        public void UserFormulaRefusesBadInputAndKeepsTask()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            OML old = w.model_ref.oml.clone();
            double[] xs = Xs(w);
            // Five bad inputs: an unclosed parenthesis and an empty text give ErrFormula; a = b
            // and a > b give ErrInterval; "1a" gives ErrNumber. After each one, the function and
            // trials must equal those saved before.
            foreach (var c in new[] { ("sin(", "-1", "3", "ErrFormula"), ("", "-1", "3", "ErrFormula"),
                ("x", "3", "3", "ErrInterval"), ("x", "4", "-1", "ErrInterval"), ("x", "1a", "3", "ErrNumber") })
            {
                Formula(mf, c.Item1, c.Item2, c.Item3);
                Assert.Equal(UserResString.getStr(c.Item4), message);
                SameFunc(old, w.model_ref.oml);
                Assert.Equal(xs, Xs(w));
            }
        }

        [Fact]
        public void RandomSensorPutsNewFunctionOnUnitInterval()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            Ui.Click(mf, "случайныйДатчикToolStripMenuItem_Click");
            OML first = w.model_ref.oml.clone();
            Assert.Equal(0, first.A);
            Assert.Equal(1, first.B);
            Ui.Click(mf, "случайныйДатчикToolStripMenuItem_Click");
            OML o = w.model_ref.oml;
            Assert.Equal(0, o.A);
            Assert.Equal(1, o.B);
            // Two independently drawn functions are compared at one point. Equal values there
            // would make this assertion fail.
            Assert.NotEqual(first.calcFuncValue(0.37), o.calcFuncValue(0.37));
            Assert.Equal(Expected(w), Xs(w));
        }

        [Fact]
        public void GraphicEditorPutsEditedSplineIntoWindow()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            OML old = w.model_ref.oml.clone();
            OML edited = null;
            double px = 0;
            Ui.Answer<EditorFunction>(d =>
            {
                EditFunctionUI ui = Ui.Item<EditFunctionUI>(d, "editFunctionUI1");
                ArrayList pts = Ui.Item<ArrayList>(ui, "arr_p");
                // Takes the middle node of the editor's point list and converts it to panel pixels
                // with the paint object's getPointAtPanel.
                DPoint p = (DPoint)pts[pts.Count / 2];
                px = p.X;
                object paint = Ui.Field(ui, "pnt_fnc");
                Point at = (Point)paint.GetType().GetMethod("getPointAtPanel")
                    .Invoke(paint, new object[] { p.X, p.Y, new Rectangle(0, 0, ui.Width, ui.Height) });
                Mouse(ui, "Down", at.X, at.Y);
                Mouse(ui, "Up", at.X, at.Y - 30);
                // Keeps the editor's model before OK is pressed, so the window's function can be
                // compared with exactly what was edited.
                edited = ui.model_ref.oml;
                Ui.Press(d, "button1");
            });
            Ui.Click(mf, "графическоеРедактированиеToolStripMenuItem_Click");
            SameFunc(edited, w.model_ref.oml);
            Assert.True(w.model_ref.oml.calcFuncValue(px) > old.calcFuncValue(px) + 0.1);
            Assert.Equal(Expected(w), Xs(w));
        }

        [Fact]
        public void SampleFromOneWindowGoesToOthers()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w1 = Ui.NewExperiment(mf, "a");
            Ui.Click(mf, "случайныйДатчикToolStripMenuItem_Click");
            w1.Method = 5;
            Ui.Click(mf, "запомнитьКакОбразецToolStripMenuItem_Click");
            OML sample = w1.model_ref.oml.clone();
            // The window's method is changed after the sample is stored, so the next steps show
            // that copying uses the stored sample (method 5), not the window's current state.
            w1.Method = 3;
            WindowForMethod w2 = Ui.NewExperiment(mf, "b");
            Ui.Click(mf, "взятьОбразецToolStripMenuItem_Click");
            SameFunc(sample, w2.model_ref.oml);
            Assert.Equal(5, w2.Method);
            Assert.Equal(Expected(w2), Xs(w2));
            w2.Method = 1;
            WindowForMethod w3 = Ui.NewExperiment(mf, "c");
            Ui.Click(mf, "копироватьВоВсеОкнаToolStripMenuItem_Click");
            foreach (WindowForMethod w in new[] { w1, w2, w3 })
            {
                SameFunc(sample, w.model_ref.oml);
                Assert.Equal(5, w.Method);
                Assert.Equal(Expected(w), Xs(w));
            }
            // Changing one window after the copy must not change another, so the windows do not
            // share a method setting.
            w3.Method = 0;
            Assert.Equal(5, w1.Method);
        }

        [Fact]
        public void StandardMethodSetsMethodAndRecomputesTrials()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            double[] before = Xs(w);
            // Picks list index 3 and expects method code 3. The trials must change and match a
            // fresh run.
            Ui.Answer<SelectMethod>(d => { Ui.Item<ListBox>(d, "listBox1").SelectedIndex = 3; Ui.Press(d, "button1"); });
            Ui.Click(mf, "стандартныйМеетодToolStripMenuItem_Click");
            Assert.Equal(3, w.Method);
            Assert.NotEqual(before, Xs(w));
            Assert.Equal(Expected(w), Xs(w));
        }

        static void NewMethod(MainForm mf, string param, string chr, string point)
        {
            Ui.Answer<UserMethod>(d =>
            {
                // The three texts are set through the dialog's properties rather than its
                // controls.
                d.Param = param;
                d.Char = chr;
                d.Point = point;
                AnswerMessage();
                Ui.Press(d, "button1");
            });
            Ui.Click(mf, "новыйМетодToolStripMenuItem_Click");
            msgTimer.Dispose();
        }

        [Fact]
        public void UserMethodSetsMethod11AndRunFindsMinimum()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            NewMethod(mf, "m = 2.5*M", "m*d + (z2-z1)^2/(m*d) - 2*(z2+z1)", "(x1+x2)/2 - (z2-z1)/(2*m)");
            Assert.Null(message);
            Assert.Equal(11, w.Method);
            Assert.Equal("m = 2.5*M", w.model_ref.oml.getParam());
            Ui.Click(mf, "запуститьВТекущемОкнеToolStripMenuItem_Click");
            Ui.WaitRuns(mf);
            // After the run finishes, the window must have stepped through every computed trial,
            // and getDx must fall below 0.01.
            Assert.Equal(w.model_ref.calcedVal.Count, w.model_ref.indexIter);
            Assert.True(w.model_ref.getDx < 0.01);
        }

        [Fact]
        public void UserMethodRefusesBadTextsAndKeepsMethod()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            w.Method = 3;
            string p = w.model_ref.oml.getParam(), c = w.model_ref.oml.getChar(), t = w.model_ref.oml.getPoint();
            // Each case breaks one text: a statement with no '=', an unfinished characteristic,
            // and a point with an unclosed call. Each must give its own error message and keep
            // method 3 and the old parameter text.
            foreach (var e in new[] { ("m 2*M", c, t, "ErrParam"), (p, "m*d +", t, "ErrChar"), (p, c, "(x1+x2)/2 - q(", "ErrPoint") })
            {
                NewMethod(mf, e.Item1, e.Item2, e.Item3);
                Assert.Equal(UserResString.getStr(e.Item4), message);
                Assert.Equal(3, w.Method);
                Assert.Equal(p, w.model_ref.oml.getParam());
            }
        }

        [Fact]
        public void ParametersDialogFitsMethodAndChangesNextRun()
        {
            MainForm mf = Ui.NewMain();
            WindowForMethod w = Ui.NewExperiment(mf, "a");
            // eps = 10^(-6 + 1.6) = 10^-4.4, about 3.98e-5, and lip = 10^0.3, about 1.995. Because
            // of this, their checks use tolerances.
            double eps = Math.Pow(10, -6 + 8 / 5.0), lip = Math.Pow(10, 6 / 20.0);
            // Each row holds a method code, the type name of the dialog expected for it, a setter
            // for that dialog's controls and a check on the resulting model.
            var rows = new (int m, string dlg, Action<Form> set, Func<OML, bool> ok)[]
            {
                (2, "RandSetParam", d => Ui.Item<SetBaseParam>(d, "setBaseParam1").maxiter = 50, o => o.maxiter == 50),
                (1, "RandSetParam", d => { Ui.Item<SetBaseParam>(d, "setBaseParam1").eps = eps; Ui.Item<SetBaseParam>(d, "setBaseParam1").maxiter = 100; },
                    o => Math.Abs(o.eps - eps) < 1e-12 && o.maxiter == 100),
                (3, "LipSetParam", d => Ui.Item<SetLip>(d, "setLip1").lip = lip, o => Math.Abs(o.p_lip - lip) < 1e-9),
                (5, "KurSetParam", d => Ui.Item<SetKur>(d, "setKur1").kur = 0.3, o => o.p_par == 0.3),
                (8, "MixAGPSetParam", d => Ui.Item<StepAdapt>(d, "stepAdapt1").step_adap = 10, o => o.p_smx == 10),
                (10, "LocAGPSetParam", d => { Ui.Item<LocalInd>(d, "localInd1").local_index = 1; Ui.Item<StepAdapt>(d, "stepAdapt1").step_adap = 20; },
                    o => o.p_slk == 1 && o.p_smx == 20),
                (0, "AGPSetParam", d => Ui.Item<SetReliabilltyParam>(d, "setReliabilltyParam1").reliabillty = 4.5, o => o.p_knd == 4.5),
            };
            foreach (var r in rows)
            {
                w.Method = r.m;
                double[] before = Xs(w);
                string seen = null;
                bool epsShown = false;
                Ui.Answer<Form>(d =>
                {
                    seen = d.GetType().Name;
                    epsShown = Ui.Item<Control>(Ui.Field(d, "setBaseParam1"), "trackBar2").Visible;
                    r.set(d);
                    Ui.Press(d, "button1");
                });
                Ui.Click(mf, "параметрыToolStripMenuItem_Click");
                OML o = w.model_ref.oml;
                Assert.Equal(r.dlg, seen);
                Assert.Equal(r.m != 2, epsShown);
                Assert.True(r.ok(o), r.dlg);
                // A run may stop early but never yields more trials than maxiter.
                Assert.True(Xs(w).Length <= o.maxiter);
                if (r.m != 2) Assert.Equal(Expected(w), Xs(w));
                Assert.NotEqual(before, Xs(w));
                // All seven parameters are joined into one string. Pressing OK again without
                // changes must leave every one of them as it was.
                string kept = string.Join(" ", o.eps, o.maxiter, o.p_knd, o.p_lip, o.p_par, o.p_smx, o.p_slk);
                Ui.Answer<Form>(d => Ui.Press(d, "button1"));
                Ui.Click(mf, "параметрыToolStripMenuItem_Click");
                Assert.Equal(kept, string.Join(" ", o.eps, o.maxiter, o.p_knd, o.p_lip, o.p_par, o.p_smx, o.p_slk));
            }
        }
    }
}
