using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Absolut.Tests
{
    /// <summary>
    /// Drives MainForm as a user would: its menu handlers, the dialogs they open (answered from a
    /// timer) and the windows' runs (the message loop is pumped until they end).
    /// </summary>
    static class Ui
    {
        public static MainForm NewMain()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
            MainForm mf = new MainForm();
            mf.Show();
            Pump();
            return mf;
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static T Item<T>(object o, string name) { return (T)Field(o, name); }

        /// <summary>
        /// Runs a menu handler of MainForm by name, as a click on its item does.
        /// </summary>
        public static void Click(MainForm mf, string handler)
        {
            MethodInfo m = typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            m.Invoke(mf, new object[] { mf, EventArgs.Empty });
            Pump();
        }

        /// <summary>
        /// Answers the next modal dialog of type T that opens: act sets its fields and presses a
        /// button.
        /// </summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dlg == null) return;
                t.Stop();
                t.Dispose();
                act(dlg);
                Pump();
                if (dlg.Visible && dlg.Modal && dlg.DialogResult == DialogResult.None) dlg.DialogResult = DialogResult.Cancel;
            };
            t.Start();
        }

        /// <summary>
        /// Answers the next open or save file dialog with this path.
        /// </summary>
        public static void AnswerFile(string path)
        {
            Answer<Form>(d =>
            {
                if (!d.GetType().Name.Equals("DialogForm")) return;
                d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        public static void Press(Form dlg, string button)
        {
            ((Button)Field(dlg, button)).PerformClick();
        }

        /// <summary>
        /// A new experiment window through Начало -> Выполнить новый эксперимент.
        /// </summary>
        public static WindowForMethod NewExperiment(MainForm mf, string name)
        {
            Answer<CreateNewExp>(d => { Item<TextBox>(d, "textBox1").Text = name; Press(d, "button1"); });
            Click(mf, "новыйToolStripMenuItem_Click");
            return mf.MdiChildren.Cast<WindowForMethod>().Last();
        }

        public static void Pump(int ms = 0)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                Application.DoEvents();
                if (ms > 0) Thread.Sleep(1);
            } while (DateTime.Now < end);
        }

        /// <summary>
        /// Pumps messages until no window runs (or a minute passes).
        /// </summary>
        public static void WaitRuns(MainForm mf)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            do
            {
                Application.DoEvents();
                Thread.Sleep(1);
            } while (mf.MdiChildren.Cast<WindowForMethod>().Any(w => w.isRun()) && DateTime.Now < end);
            Pump();
        }

        public static bool Visible(MainForm mf, string strip)
        {
            return Item<Control>(mf, strip).Visible;
        }
    }
}
