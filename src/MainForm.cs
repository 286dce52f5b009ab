/*
 * An MDI main window whose children are experiment windows; every handler casts each child to
 * WindowForMethod, so a child of any other form type would make these casts throw. Handlers act
 * either on ActiveMdiChild, doing nothing when it is null, or on every child in MdiChildren. The
 * form shows its mode by swapping which MenuStrip is visible: startMenu until an experiment
 * exists, then mainMenu, LensStrip, StopStrip, StepByStepStrip, iterStepStrip or seriesStrip.
 * update_play_btn and update_stop_btn pick the strip from the step flags, seriesRun, and each
 * window's isRun and canContine. Form-wide state includes the stored sample task, the remembered
 * printer choice and the shared series characteristic window.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

using Absolut.PaintMethodData.Indicators;
using Absolut.ResultComponent;
using OML_NET;
using Absolut.SeriesExperiments;

using System.Globalization;
using System.Threading;
using System.Xml.Serialization;
using System.Drawing.Printing;

namespace Absolut
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Sample task stored by Запомнить как образец and read by взятьОбразец and
        /// копироватьВоВсеОкна. It stays null until the first store, and both readers do nothing
        /// while it is null.
        /// </summary>
        public OML clone;

        /// <summary>
        /// Receives PrinterSettings when the print setup dialog returns OK. The printing methods
        /// build their own PrintDocument and copy the settings from printerDilog.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
        private System.Windows.Forms.PrintDialog printerDilog = new System.Windows.Forms.PrintDialog();
        /// <summary>
        /// Result of the last printer dialog. Once it is OK, later prints reuse printerDilog's
        /// settings without asking again. While it is Cancel, every print request shows the dialog
        /// first.
        /// </summary>
        private System.Windows.Forms.DialogResult resPrint = System.Windows.Forms.DialogResult.Cancel;

        /// <summary>
        /// The single non-modal characteristic window for a series. ShowCharSeries creates it on
        /// first use, and CloseSeries disposes it and sets it back to null.
        /// </summary>
        Absolut.ResultComponent.CharacteristicResult ch_res_series;
        /// <summary>
        /// Vertical distance already used on the current page by printDocument1_PrintPage, in page
        /// units. It is 0 at the top of each page.
        /// </summary>
        private int offset;
        /// <summary>
        /// Index into MdiChildren of the next window to print. It persists across PrintPage calls
        /// so that each new page continues where the last one stopped.
        /// </summary>
        private int printIndex;

        /// <summary>
        /// Gives other components the form-wide Results object; обнулить clears it through this
        /// property.
        /// </summary>
        public
        Absolut.ResultComponent.Results ResultComponent
        {
            get { return allResults; }
        }

        Absolut.ResultComponent.Results allResults = new Absolut.ResultComponent.Results();

        /// <summary>
        /// Series progress window, assigned from outside this class. пуск, остановить and the
        /// seriesRun setter check it for null before using it.
        /// </summary>
        public SeriesExperiments.ProgressSeries progressSeries;
        /// <summary>
        /// Backing field of seriesRun, which also drives the strip choice in update_play_btn and
        /// update_stop_btn.
        /// </summary>
        private bool series_run;

        /// <summary>
        /// Backing value of TempDemoVal, starting at 1.
        /// </summary>
        private int temp_val = 1;

        /// <summary>
        /// Step-mode flags read by update_play_btn_std and the stop handler. безОстанова sets
        /// stepByStepCont, while update_stop_btn_std and the step-mode stop clear it, so it marks
        /// "continuous run within step mode".
        /// </summary>
        public bool stepByStep = false;
        public bool stepByStepCont = false;
        public bool useStepIter = false;

        public int stepIter = 200;


        /// <summary>
        /// Linear scan over the open windows comparing winID. The first match returns true; with no
        /// windows open the result is false.
        /// </summary>
        public bool winExist(int winID)
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                if (wfm.winID == winID)
                {
                    return true;
                }
            }
            return false;
        }

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both Завершить items, in mainMenu and in startMenu, use this handler.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The experiment name is read only when the dialog returns OK. A cancel, or OK with an
        /// empty name, leaves ExpName empty, and no window is created. When a window is created,
        /// the name becomes both its caption and its task's Name, and the menus switch from
        /// startMenu to mainMenu.
        /// </summary>
        private void новыйToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateNewExp dlg = new CreateNewExp();
            string ExpName = "";
            dlg.ShowDialog();
            if (DialogResult.OK == dlg.DialogResult)
            {
                ExpName = dlg.ExpName;
            }

            if (ExpName != "")
            {
                WindowForMethod wind = new WindowForMethod();
                // init receives this form before the window becomes an MDI child and is shown.
                wind.init(this);
                wind.Text = ExpName;
                wind.MdiParent = this;
                wind.model_ref.oml.Name = ExpName;
                wind.Show();

                mainMenu.Visible = true;
                startMenu.Visible = false;
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Title image shown while no experiment window covers the client area; английский sets
            // it again when no windows are open.
            BackgroundImage = UserResString.getTitleImg;
        }

        private void запуститьВТекущемОкнеToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Every window's canContine is cleared first, so that afterwards only the active
            // window can be resumed by Продолжить.
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                wfm.canContine = false;
            }

            if (ActiveMdiChild != null)
            {
                WindowForMethod WFM = (WindowForMethod)ActiveMdiChild;
                WFM.canContine = true;
                // The iteration count is reset before play, so the search restarts from the
                // beginning rather than continuing.
                WFM.resetIter();
                WFM.play();
            }


        }

        /// <summary>
        /// Stops the search in the active window only, leaving the others running.
        /// </summary>
        private void остоновитьВТезущемОкнеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod WFM = (WindowForMethod)ActiveMdiChild;
                WFM.stop();
            }
        }

        private void запускВездеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each window is reset and started in turn. update_play_btn runs after each one, so
            // the strip follows the newly running windows. With no windows open, nothing runs and
            // the menus stay as they are.
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod WFM = (WindowForMethod)wnd;
                WFM.canContine = true;
                WFM.resetIter();
                WFM.play();
                update_play_btn();
            }

        }

        /// <summary>
        /// Stops the search in every open window.
        /// </summary>
        private void остановкаВездеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod WFM = (WindowForMethod)wnd;
                WFM.stop();
            }
        }

        private void расположитьСтопкойToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void показатьВсеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// MdiChildren returns a new array, so closing windows inside the loop does not disturb the
        /// enumeration.
        /// </summary>
        private void закрытьВсеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod WFM = (WindowForMethod)wnd;
                WFM.Close();
            }
        }

        /// <summary>
        /// The selection dialog receives the active window through init and is modal, so it applies
        /// its choice to that window before returning.
        /// </summary>
        private void стандартныйНаборToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                SelectFunction SF = new SelectFunction();
                SF.init((WindowForMethod)ActiveMdiChild);
                SF.ShowDialog();
            }
        }

        /// <summary>
        /// A new task with a random function replaces the active window's task through setOML.
        /// </summary>
        private void случайныйДатчикToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                OML oml = new OML();
                oml.setRandomFunction();
                WindowForMethod WFM = (WindowForMethod)ActiveMdiChild;
                WFM.setOML(oml);
            }
        }

        private void формульноеЗаданиеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                SelectUserFormula SF = new SelectUserFormula();
                SF.init((WindowForMethod)ActiveMdiChild);
                SF.ShowDialog();
            }
        }

        private void стандартныйМеетодToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                SelectMethod SM = new SelectMethod();
                SM.init((WindowForMethod)ActiveMdiChild);
                SM.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles the UI language between English and Russian. The current "lang_label" resource
        /// is read to decide the direction. The UI thread's CurrentUICulture is then set, and
        /// resources are re-applied to the form, to its controls recursively and to the items of
        /// each listed strip. startMenu's items are not in that list; the method hides startMenu at
        /// the end.
        /// </summary>
        private void английскийToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FormWindowState fws = this.WindowState;
            Size size = this.Size;
            CultureInfo ci = new CultureInfo("en");

            // Example: if the label currently reads "en", ci becomes "ru"; any other value keeps
            // the "en" culture created above.
            string lang = UserResString.getStr("lang_label");
            if (lang.Equals("en"))
            {
                ci = new CultureInfo("ru");
            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            // A fresh resource manager for MainForm; ApplyResources below looks up the resources
            // for the culture passed as ci.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            resources.ApplyResources(this, "$this");
            applyResources(resources, this.Controls, ci);

            applyResourcesItem(resources, mainMenu.Items, ci);
            applyResourcesItem(resources, LensStrip.Items, ci);
            applyResourcesItem(resources, StopStrip.Items, ci);
            applyResourcesItem(resources, StepByStepStrip.Items, ci);
            applyResourcesItem(resources, iterStepStrip.Items, ci);
            applyResourcesItem(resources, seriesStrip.Items, ci);

            // Each child window's controls are re-translated with MainForm's resource manager,
            // then the window is redrawn.
            foreach (Form wnd in MdiChildren)
            {
                applyResources(resources, wnd.Controls, ci);
                wnd.Refresh();
            }
            // Applying "$this" can load the size stored in the resources, so the size captured
            // before the switch is restored here.
            Size = size;

            // Setting Normal and then the saved state re-applies that state, so a maximized window
            // is laid out again after the size change.
            WindowState = FormWindowState.Normal;
            WindowState = fws;
            startMenu.Visible = false;
            mainMenu.Visible = true;

            // The title image is set again only when no experiment windows are open.
            if (MdiChildren.Length <= 0)
            {
                BackgroundImage = UserResString.getTitleImg;
            }

            this.Refresh();
        }

        //перевести все контролы расположенные на форме
        private void applyResources(System.ComponentModel.ComponentResourceManager resources, Control.ControlCollection ctls, CultureInfo ci)
        {
            // Depth-first walk over the control tree, keyed by each control's Name. A control
            // whose name has no resource entries is left unchanged, and the recursion reaches
            // controls nested inside containers.
            foreach (Control c in ctls)
            {
                resources.ApplyResources(c, c.Name, ci);
                applyResources(resources, c.Controls, ci);
            }
        }

        //перевести все итемы меню расположенные на форме
        private void applyResourcesItem(System.ComponentModel.ComponentResourceManager resources, ToolStripItemCollection ctls, CultureInfo ci)
        {
            // Each menu item is looked up by its Name, which must match the keys the designer
            // wrote for it. Only ToolStripDropDownItem instances have sub-items; separators
            // receive only their own resources.
            foreach (ToolStripItem c in ctls)
            {
                resources.ApplyResources(c, c.Name, ci);
                if (c is System.Windows.Forms.ToolStripDropDownItem)
                {
                    applyResourcesItem(resources, ((System.Windows.Forms.ToolStripDropDownItem)c).DropDownItems, ci);
                }
            }
        }

        private void обнулитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the form-wide Results object exposed by ResultComponent.
            ResultComponent.clean();
        }

        private void графическоеРедактированиеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                EditorFunction SF = new EditorFunction();
                SF.init((WindowForMethod)ActiveMdiChild);
                SF.ShowDialog();
            }
        }

        private void запомнитьКакОбразецToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod WFM = (WindowForMethod)ActiveMdiChild;
                // A copy is stored, so later edits in the active window do not change the sample.
                clone = WFM.model_ref.oml.clone();
            }
        }

        /// <summary>
        /// The search is stopped before the task is replaced. Each window gets its own copy of the
        /// sample, so later edits in one window change neither the others nor the sample.
        /// </summary>
        private void взятьОбразецToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod WFM = (WindowForMethod)ActiveMdiChild;
                if (clone != null)
                {
                    WFM.stop();
                    WFM.setOML(clone.clone());
                }
            }
        }

        /// <summary>
        /// With a stored sample, every window is stopped and then gets its own copy. With no
        /// sample, nothing happens.
        /// </summary>
        private void копироватьВоВсеОкнаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (clone != null)
            {
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod WFM = (WindowForMethod)wnd;
                    WFM.stop();
                    WFM.setOML(clone.clone());
                }
            }
        }

        private void параметрыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod WFM = (WindowForMethod)ActiveMdiChild;

                // The parameter dialog is chosen by the numeric method code. Codes 1 and 4 share
                // RandSetParam. Code 2 uses RandSetParam with EpsVisible turned off. Any code not
                // listed falls to the default; for example, code 7 opens AGPSetParam.
                switch (WFM.model_ref.oml.getMethod())
                {

                    case 10:
                        {
                            Absolut.SetPapamMethod.LocAGPSetParam SPS = new Absolut.SetPapamMethod.LocAGPSetParam();
                            SPS.init(WFM);
                            SPS.ShowDialog();
                            break;
                        }

                    case 8:
                        {
                            Absolut.SetPapamMethod.MixAGPSetParam SPS = new Absolut.SetPapamMethod.MixAGPSetParam();
                            SPS.init(WFM);
                            SPS.ShowDialog();
                            break;
                        }
                    case 1:
                    case 4:
                        {
                            Absolut.SetPapamMethod.RandSetParam SPS = new Absolut.SetPapamMethod.RandSetParam();
                            SPS.init(WFM);
                            SPS.ShowDialog();
                            break;
                        }
                    case 2:
                        {
                            Absolut.SetPapamMethod.RandSetParam SPS = new Absolut.SetPapamMethod.RandSetParam();
                            SPS.EpsVisible = false;
                            SPS.init(WFM);
                            SPS.ShowDialog();
                            break;
                        }
                    case 3:
                        {
                            Absolut.SetPapamMethod.LipSetParam SPS = new Absolut.SetPapamMethod.LipSetParam();
                            SPS.init(WFM);
                            SPS.ShowDialog();
                            break;
                        }
                    case 5:
                        {
                            Absolut.SetPapamMethod.KurSetParam SPS = new Absolut.SetPapamMethod.KurSetParam();
                            SPS.init(WFM);
                            SPS.ShowDialog();
                            break;
                        }

                    default:
                        {
                            Absolut.SetPapamMethod.AGPSetParam SPS = new Absolut.SetPapamMethod.AGPSetParam();
                            SPS.init(WFM);
                            SPS.ShowDialog();
                            break;
                        }
                }


                // Assigning Method its own value runs the Method setter again after the dialog has
                // changed parameters, so the window picks up the edited settings. Removing this
                // line would skip that setter.
                WFM.Method = WFM.Method;

            }
        }

        private void новыйМетодToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                UserMethod UF = new UserMethod();

                UF.init((WindowForMethod)ActiveMdiChild);
                UF.ShowDialog();
            }
        }

        /// <summary>
        /// Loads every task in a .problem file and opens one new window per task, captioned with
        /// the task's name. The menus switch to mainMenu even when the file held no tasks.
        /// </summary>
        private void загрузитьПакетЗаданийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.FileName = "*";
            fileDialog.DefaultExt = "problem";
            fileDialog.ValidateNames = true;
            fileDialog.Filter = "Absolute problem file|*.problem";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {

                
                // readProblem returns an ArrayList whose elements are cast to OML by the foreach.
                ArrayList oml_list = OML.readProblem(fileDialog.FileName);

                //создать окно
                foreach (OML oml in oml_list)
                {
                    WindowForMethod window = new WindowForMethod();
                    // The window's own task takes the name before setOML installs the loaded task.
                    window.model_ref.oml.Name = oml.Name;
                    window.setOML(oml);
                    window.Text = oml.Name;
                    window.MdiParent = this;
                    window.Show();
                }

                mainMenu.Visible = true;
                startMenu.Visible = false;

            }
        }

        /// <summary>
        /// Captures the active window, frame included, at its current size and puts the bitmap on
        /// the clipboard.
        /// </summary>
        private void копироватьВБуферОбменаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {

                WindowForMethod Wind = (WindowForMethod)(ActiveMdiChild);
                Wind.CreateGraphics().Dispose();

                Bitmap bmp = new Bitmap(Wind.Width, Wind.Height);

                Wind.DrawToBitmap(bmp, new Rectangle(0, 0, Wind.Width, Wind.Height));
                Clipboard.SetImage(bmp);
            }
        }

        /// <summary>
        /// Wired to the Save &gt; задачу item. Saves only the active window's function to a .task
        /// file. The window is stopped first, so its task is not being worked on while it is
        /// written.
        /// </summary>
        private void заданиеToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.FileName = "*";
                fileDialog.DefaultExt = "task";
                fileDialog.ValidateNames = true;
                fileDialog.Filter = "Absolute task file|*.task";

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;

                    wfm.stop();
                    wfm.model_ref.oml.saveFunction(fileDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Saves the tasks of all windows into one .problem file. The first write passes append =
        /// false, which starts the file over; each later write appends. Example with three windows:
        /// false, true, true. With no windows open, the file is not written.
        /// </summary>
        private void всеЗаданияToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.FileName = "*";
            fileDialog.DefaultExt = "problem";
            fileDialog.ValidateNames = true;
            fileDialog.Filter = "Absolute problem file|*.problem";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Boolean append = false;

                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;


                    wfm.stop();
                    OML.saveProblem(fileDialog.FileName, wfm.model_ref.oml, append);
                    append = true;
                }
            }
        }

        /// <summary>
        /// Opens only the first task of the chosen .problem file in a new window; any further tasks
        /// are ignored. An empty list opens nothing.
        /// </summary>
        private void заданиеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.FileName = "*";
            fileDialog.DefaultExt = "problem";
            fileDialog.ValidateNames = true;
            fileDialog.Filter = "Absolute problem file|*.problem";


            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ArrayList oml_list = OML.readProblem(fileDialog.FileName);

                //создать окно
                if (oml_list.Count > 0)
                {
                    OML oml = (OML)oml_list[0];
                    WindowForMethod window = new WindowForMethod();
                    window.model_ref.oml.Name = oml.Name;
                    window.setOML(oml);
                    window.Text = oml.Name;
                    window.MdiParent = this;
                    window.Show();
                }

            }

        }

        /// <summary>
        /// Reads a .task file into the active window's existing task, after stopping it. The Method
        /// setter is then re-run with the current method so the window picks up the new function.
        /// </summary>
        private void задачуToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;


                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.FileName = "*";
                fileDialog.DefaultExt = "task";
                fileDialog.ValidateNames = true;
                fileDialog.Filter = "Absolute task file|*.task";


                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    wfm.stop();
                    wfm.model_ref.oml.readFunction(fileDialog.FileName);
                    wfm.Method = wfm.Method;
                }
            }
        }

        /// <summary>
        /// Wired to the Save &gt; задание item. Writes the active window's task as a one-task
        /// .problem file; append = false starts the file over.
        /// </summary>
        private void заданиеToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.FileName = "*";
                fileDialog.DefaultExt = "problem";
                fileDialog.ValidateNames = true;
                fileDialog.Filter = "Absolute problem file|*.problem";

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;

                    wfm.stop();


                    OML.saveProblem(fileDialog.FileName, wfm.model_ref.oml, false);
                }
            }

        }



        #region ToolStripMenuItem

        /// <summary>
        /// PaintFuntionOrPoint is true for this item and false for the next one.
        /// resetViewFunctionButton then updates the two check marks to match.
        /// </summary>
        private void поТочкамРавномернойСеткиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.PaintFuntionOrPoint = true;
                resetViewFunctionButton();
            }
        }

        private void поТочкамВыполненыхИтерацийToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.PaintFuntionOrPoint = false;
                resetViewFunctionButton();
            }
        }

        /// <summary>
        /// Opens the indicator selection dialog for the active window.
        /// </summary>
        private void датчикиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                SelectIndicators fSarchIndicator = new SelectIndicators();

                fSarchIndicator.init(wfm);
                fSarchIndicator.ShowDialog();
            }
        }
        /// <summary>
        /// Turns the lens on in the active window and replaces mainMenu with LensStrip. LensStrip
        /// stays visible until завершитьНастройку or убратьЛупу calls resetViewFunctionButton.
        /// </summary>
        private void лупаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.Lens = true;
                mainMenu.Visible = false;
                LensStrip.Visible = true;
            }
        }




        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


        /// <summary>
        /// Leaves the lens on and only restores the menus through resetViewFunctionButton.
        /// </summary>
        private void завершитьНастройкуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            resetViewFunctionButton();
        }

        /// <summary>
        /// Turns the lens off when there is an active window. The menus are reset even when there
        /// is none, so LensStrip never stays visible.
        /// </summary>
        private void убратьЛупуToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.Lens = false;
            }
            resetViewFunctionButton();
        }

        /// <summary>
        /// Steps CoeffLens down through 500, 100 and 20: 500 becomes 100, and 100 becomes 20. At
        /// 20, or at any other value, nothing changes. Smaller values are reached by "увеличить".
        /// </summary>
        private void увеличитToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;

                if (wfm.GraphView.CoeffLens == 500)
                {
                    wfm.GraphView.CoeffLens = 100;
                }
                else
                {
                    if (wfm.GraphView.CoeffLens == 100)
                        wfm.GraphView.CoeffLens = 20;
                }


            }
        }

        /// <summary>
        /// The reverse of увеличит: 20 becomes 100, and 100 becomes 500. At 500, or at any value
        /// outside these three, nothing changes.
        /// </summary>
        private void уменьшитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;

                if (wfm.GraphView.CoeffLens == 20)
                {
                    wfm.GraphView.CoeffLens = 100;
                }
                else
                {
                    if (wfm.GraphView.CoeffLens == 100)
                        wfm.GraphView.CoeffLens = 500;
                }
            }
        }

        /// <summary>
        /// Copies the active window's MoveLens and VisBest flags onto LensStrip's check marks. Each
        /// pair gets opposite states, so exactly one item of each pair is checked.
        /// </summary>
        public void resetLensCh()
        {
            if (ActiveMdiChild != null)
            {

                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                лупыToolStripMenuItem.Checked = wfm.GraphView.MoveLens;
                визораToolStripMenuItem.Checked = !wfm.GraphView.MoveLens;
                наЛучшейТочкеToolStripMenuItem.Checked = wfm.GraphView.VisBest;
                установкаПоВизоруToolStripMenuItem.Checked = !wfm.GraphView.VisBest;


            }
        }
        /// <summary>
        /// Sets the lens to move instead of the viewfinder, then re-syncs the check marks.
        /// </summary>
        private void лупыToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.MoveLens = true;
                resetLensCh();
            }
        }

        private void визораToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.MoveLens = false;
                resetLensCh();
            }
        }

        /// <summary>
        /// VisBest is set to true here and to false by установкаПоВизору; resetLensCh shows the
        /// choice.
        /// </summary>
        private void наЛучшейТочкеToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.VisBest = true;
                resetLensCh();
            }
        }

        private void установкаПоВизоруToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.VisBest = false;
                resetLensCh();
            }
        }



        #endregion


        private void menuStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// In step mode (stepByStep or useStepIter), only the windows' timers are stopped and
        /// continuous stepping is switched off, so the run can still be stepped afterwards.
        /// Otherwise every window and the series are stopped fully, the menus are rebuilt, and
        /// manual search mode is cleared in every window.
        /// </summary>
        private void остановитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (stepByStep || useStepIter)
            {
                stepByStepCont = false;
                WindowForMethod wfm;
                foreach (Form wnd in MdiChildren)
                {
                    wfm = (WindowForMethod)wnd;
                    wfm.stop_timer();
                }
                // Refreshes the strip for step mode. With stepByStepCont now false,
                // update_play_btn_std can show StepByStepStrip again.
                update_play_btn();
            }
            else
            {
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;
                    wfm.stop();
                }
                // The null-conditional covers the case where no series has been set up.
                progressSeries?.stop();
                update_stop_btn();
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;
                    // This runs after update_stop_btn, so leaving manual search does not affect
                    // the strip choice made just above.
                    if (wfm.GraphView.manualSearch)
                    {
                        wfm.GraphView.manualSearch = false;
                    }
                }
            }
        }

        /// <summary>
        /// Resumes only the windows whose canContine is set. If none qualifies, nothing starts and
        /// the menus stay as they are.
        /// </summary>
        private void пРодолжитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                if (wfm.canContine)
                {
                    wfm.play();
                    update_play_btn();
                }

            }

        }

        /// <summary>
        /// Opens the demo-speed dialog modally, with this form passed through init.
        /// </summary>
        private void темпПоказаToolStripMenuItem_Click(object sender, EventArgs e)
        {

            TempDemo SS = new TempDemo();

            SS.init(this);
            SS.ShowDialog();



        }

        /// <summary>
        /// Advances each resumable window once. No strip update is made, so the step strip stays
        /// visible. iterStepStrip's пуск item is wired here too.
        /// </summary>
        private void шагToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                if (wfm.canContine)
                {
                    wfm.play();

                }

            }
        }

        /// <summary>
        /// Setting stepByStepCont makes update_play_btn_std skip StepByStepStrip, so the stop strip
        /// or iterStepStrip appears instead. iterStepStrip's безОстанова item uses this handler
        /// too.
        /// </summary>
        private void безОстановаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stepByStepCont = true;
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                if (wfm.canContine)
                {
                    wfm.play();
                    update_play_btn();
                }

            }
        }

        /// <summary>
        /// Used by both закрыть items. It stops every window and leaves step, stop and lens mode
        /// for mainMenu; seriesStrip is not touched.
        /// </summary>
        private void закрытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                wfm.stop();
            }

            StepByStepStrip.Visible = false;
            StopStrip.Visible = false;
            LensStrip.Visible = false;
            iterStepStrip.Visible = false;
            mainMenu.Visible = true;
        }

        private void iterStepStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void StepByStepStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }




        /// <summary>
        /// Opens the series parameter dialog with this form and the active window.
        /// </summary>
        private void выполнитьСериюToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                SetSeriesParam SSP = new SetSeriesParam();
                SSP.init(this, wfm);
                SSP.ShowDialog();
            }
        }

        private void пускToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Does nothing until progressSeries has been assigned.
            if (progressSeries != null)
            {
                progressSeries.run();
            }
        }

        /// <summary>
        /// Clearing seriesRun first runs its setter, which stops the series and hides seriesStrip
        /// through update_stop_btn. The progress window is then hidden and the characteristic
        /// displays are closed.
        /// </summary>
        private void закрвтьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            seriesRun = false;
            progressSeries.Visible = false;
            CloseSeries();
        }

        private void показатьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a modal summary of the form-wide results, reached through init(this).
            Absolut.ResultComponent.SummaryRes frmSumRes = new Absolut.ResultComponent.SummaryRes();
            frmSumRes.init(this);
            frmSumRes.ShowDialog();
        }

        private void операционныеХарактеристикиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A separate modal characteristic window, independent of the series window kept in
            // ch_res_series.
            Absolut.ResultComponent.CharacteristicResult frmSumRes = new Absolut.ResultComponent.CharacteristicResult();
            frmSumRes.init(this);
            frmSumRes.ShowDialog();
        }

        private void показатьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Shows the active window's own experiment log.
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                LogComponent lc = new LogComponent();
                lc.init(this, wfm.logResults);
                lc.ShowDialog();
            }
        }

        /// <summary>
        /// Adds one log record for a window and returns its id, which is also stored on the window.
        /// The best point's x and z are read from the model's computed-point list at the best
        /// iteration index, so that list must hold an entry at indexBestIter. The record also
        /// stores the window ID, caption, last iteration index, eps, grid step and the task itself.
        /// </summary>
        public int saveCurrLog(WindowForMethod wfm)
        {
            Model mdl = wfm.model_ref;
            int i_last = mdl.indexIter;
            int i_bestIter = mdl.indexBestIter;
            double best_X = ((NextPoint)mdl.calcedVal[i_bestIter]).x;
            double best_Z = ((NextPoint)mdl.calcedVal[i_bestIter]).z;
            double dx = mdl.getDx;

            int ID = wfm.logResults.add(wfm.winID, wfm.Text, i_bestIter, i_last, mdl.oml.eps, dx, best_X, best_Z, wfm.model_ref.oml);
            wfm.ID_log_result = ID;

            return ID;
        }

        /// <summary>
        /// Removes one record, identified by the id returned by saveCurrLog, from the window's log.
        /// </summary>
        public void removeLog(WindowForMethod wfm, int id)
        {
            wfm.logResults.remove(id);
        }

        /// <summary>
        /// When "apply in all windows" is checked, every window is logged; otherwise only the
        /// active one is. In both cases, windows in manual search mode are skipped.
        /// </summary>
        private void записатьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (применятьВоВсехОкнахToolStripMenuItem.Checked)
            {
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;
                    if (!wfm.GraphView.manualSearch)
                    {
                        saveCurrLog(wfm);
                    }
                }
            }
            else
            {
                if (ActiveMdiChild != null)
                {
                    WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                    if (!wfm.GraphView.manualSearch)
                    {
                        saveCurrLog(wfm);
                    }
                }
            }
        }

        /// <summary>
        /// In all-windows mode, the new flag is the negation of the menu check, and it is applied
        /// to every window. Differing windows therefore end up equal: for example, with the check
        /// off, A on and B off, both end on. Otherwise only the active window's own flag is
        /// toggled, and the check mark mirrors it.
        /// </summary>
        private void автозаписьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (применятьВоВсехОкнахToolStripMenuItem.Checked)
            {
                Boolean autoLog = !автозаписьToolStripMenuItem.Checked;
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;
                    wfm.autoLog = autoLog;
                }

                автозаписьToolStripMenuItem.Checked = autoLog;
            }
            else
            {
                if (ActiveMdiChild != null)
                {
                    WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                    wfm.autoLog = !wfm.autoLog;
                    автозаписьToolStripMenuItem.Checked = wfm.autoLog;
                }
            }
        }

        /// <summary>
        /// Clears the logs of all windows or only the active one, following the same check as
        /// записать.
        /// </summary>
        private void обнулитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (применятьВоВсехОкнахToolStripMenuItem.Checked)
            {
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;
                    wfm.logResults.clean();
                }
            }
            else
            {
                if (ActiveMdiChild != null)
                {
                    WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                    wfm.logResults.clean();
                }
            }
        }

        /// <summary>
        /// Left empty because CheckOnClick toggles the check mark; записать, автозапись and
        /// обнулить read its Checked state.
        /// </summary>
        private void применятьВоВсехОкнахToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the active window's log as a diagram.
        /// </summary>
        private void диаграммаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                DiagramComponent dc = new DiagramComponent();
                dc.init(this, wfm.logResults);
                dc.ShowDialog();
            }
        }

        private void сравнитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                LogDifComponent dc = new LogDifComponent();
                dc.init(this, wfm.logResults);
                dc.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the same comparison dialog as сравнить, with isDiagram set before it is shown.
        /// </summary>
        private void сравнитьИДиаграммаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                LogDifComponent dc = new LogDifComponent();
                dc.init(this, wfm.logResults);
                dc.isDiagram = true;
                dc.ShowDialog();
            }
        }
        /// <summary>
        /// Refreshes the series characteristic window if it is open; otherwise this call does
        /// nothing.
        /// </summary>
        public void UpdateCharSeries()
        {
            ch_res_series?.UpdateChar();
        }

        /// <summary>
        /// Creates the window once, keeps it on top and reuses it on later calls. It is refreshed
        /// before each non-modal Show.
        /// </summary>
        public void ShowCharSeries()
        {
            if (ch_res_series == null)
            {
                ch_res_series = new Absolut.ResultComponent.CharacteristicResult();
                ch_res_series.init(this);



                ch_res_series.TopMost = true;
            }
            ch_res_series.UpdateChar();
            ch_res_series.Show();
        }

        /// <summary>
        /// Shows the characteristics at the end of a series only when показатьВКонце is checked;
        /// CheckOnClick keeps that mark toggled.
        /// </summary>
        public void ShowCharSeriesAtStop()
        {
            if (показатьВКонцеToolStripMenuItem.Checked)
            {
                ShowCharSeries();
            }

        }

        /// <summary>
        /// Disposes the shared characteristic window and clears the reference, so the next
        /// ShowCharSeries builds a new one. Separate per-window drawing is also switched off, both
        /// in the menu and in every window.
        /// </summary>
        public void CloseSeries()
        {
            if (ch_res_series != null)
            {
                ch_res_series.Dispose();
                ch_res_series = null;
            }
            показатьРаздельноToolStripMenuItem.Checked = false;
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                wfm.GraphView.PaintCharacteristic = false;
            }
        }

        private void показатьСовместноToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowCharSeries();
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked before Click fires, so every window receives
        /// the new state.
        /// </summary>
        private void показатьРаздельноToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                wfm.GraphView.PaintCharacteristic = показатьРаздельноToolStripMenuItem.Checked;
            }
        }

        /// <summary>
        /// Puts the active window into manual search and shows StopStrip in place of mainMenu;
        /// остановить later clears manualSearch in every window.
        /// </summary>
        private void сравнитьСРучнымПоискомToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                wfm.GraphView.manualSearch = true;
                mainMenu.Visible = false;
                StopStrip.Visible = true;
            }
        }

        /// <summary>
        /// Each window is flagged to redraw its graph, then the form and its children are
        /// refreshed.
        /// </summary>
        public void Repaint()
        {
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                wfm.GraphView.NeedRepaint = true;
            }
            this.Refresh();
        }

        private void чернобелаяПалитраToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The palette object is obtained through BVS.build(). Checked already holds the new
            // state here because of CheckOnClick.
            BVS.build().setBWcolor(чернобелаяПалитраToolStripMenuItem.Checked);
            Repaint();
        }

        private void изменитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the colour settings dialog modally, with this form passed in.
            SetColorDialog SCD = new SetColorDialog();

            SCD.init(this);
            SCD.ShowDialog();
        }

        private void сохранитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.FileName = "*";
            fileDialog.DefaultExt = "xml";
            fileDialog.ValidateNames = true;
            fileDialog.Filter = "Absolute color file|*.xml";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
								// The palette is written as an ArrayList in XML, and загрузить
								// reads it back in the same form.
								SaveObjToFile.WriteToXmlFile<System.Collections.ArrayList>(fileDialog.FileName, BVS.build().toArray(), false);
            }
        }

        private void загрузитьToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.FileName = "*";
            fileDialog.DefaultExt = "xml";
            fileDialog.ValidateNames = true;
            fileDialog.Filter = "Absolute color file|*.xml";

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ArrayList al = SaveObjToFile.ReadFromXmlFile<System.Collections.ArrayList>(fileDialog.FileName);
                // The loaded list replaces the palette, and every window is redrawn with it.
                BVS.build().fromArray(al);
                Repaint();
            }
        }

        private void настройкаПечатиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The result is kept in resPrint, so a later OK lets the print methods skip the
            // dialog.
            resPrint = printerDilog.ShowDialog();
            if (resPrint == DialogResult.OK)
            {
                printDoc.PrinterSettings = printerDilog.PrinterSettings;
            }
        }

        /// <summary>
        /// Prints one bitmap, scaled to fit inside the page margins while keeping its aspect ratio.
        /// Example: an 800x400 bitmap (ratio 2) on 600x800 margins (ratio 0.75) takes the first
        /// branch, giving a height of 400/800*600 = 300. A 400x800 bitmap (ratio 0.5) takes the
        /// second, giving a width of 0.5*800 = 400.
        /// </summary>
        public void PrintSingleImage(Bitmap bmp)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();

            if (resPrint == DialogResult.OK)
            {
                pd.PrinterSettings = printerDilog.PrinterSettings;
            }
            else
            {
                // The dialog is shown only when no earlier OK is remembered; a Cancel here prints
                // nothing.
                resPrint = printerDilog.ShowDialog();
            }

            if (resPrint == DialogResult.OK)
            {
                pd.PrinterSettings = printerDilog.PrinterSettings;

                pd.PrintPage += new PrintPageEventHandler(
                    delegate (Object printSender, PrintPageEventArgs printE) {
                        Rectangle m = printE.MarginBounds;
                        if ((double)bmp.Width / bmp.Height > (double)m.Width / m.Height)
                        {
                            m.Height = (int)((double)bmp.Height / bmp.Width * m.Width);
                        }
                        else
                        {
                            m.Width = (int)((double)bmp.Width / bmp.Height * m.Height);
                        }

                        printE.Graphics.DrawImage(bmp, m);
                    }
                );

                // Print runs the page handler before returning, so the caller may dispose the
                // bitmap right after this call.
                pd.Print();
            }
        }

        /// <summary>
        /// Captures the active window and prints it on its own page, then frees the bitmap.
        /// </summary>
        private void вАктивномОкнеToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (ActiveMdiChild != null)
            {

                WindowForMethod Wind = (WindowForMethod)(ActiveMdiChild);
                Wind.CreateGraphics().Dispose();

                Bitmap bmp = new Bitmap(Wind.Width, Wind.Height);

                Wind.DrawToBitmap(bmp, new Rectangle(0, 0, Wind.Width, Wind.Height));
                PrintSingleImage(bmp);
                bmp.Dispose();



            }
        }

        private void воВсехОкнахToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both counters carry state between PrintPage calls, so they must restart at zero for
            // each print job.
            offset = 0;
            printIndex = 0;

            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            if (resPrint == DialogResult.OK)
            {
                pd.PrinterSettings = printerDilog.PrinterSettings;
            }
            else
            {
                resPrint = printerDilog.ShowDialog();
            }

            if (resPrint == DialogResult.OK)
            {
                pd.PrinterSettings = printerDilog.PrinterSettings;
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDocument1_PrintPage);
                pd.Print();
            }
        }

        /// <summary>
        /// Page handler shared by all print pages. Fields printIndex (next window index) and
        /// offset (vertical shift already used on this page) carry state between calls, so
        /// воВсехОкнах resets both before printing. Each window image is scaled to fit the margin width or
        /// height while keeping its aspect ratio, then stacked down the page with a 10-unit gap.
        /// </summary>
        private void printDocument1_PrintPage(System.Object printSender, PrintPageEventArgs printE)
        {
            // With no windows open, the only page has nothing on it and the job ends.
            if (printIndex >= MdiChildren.Length)
            {
                printE.HasMorePages = false;
                return;
            }

            printE.HasMorePages = true;

            while (printE.HasMorePages)
            {
                WindowForMethod Wind = (WindowForMethod)(MdiChildren[printIndex]);
                Wind.CreateGraphics().Dispose();

                Bitmap bmp = new Bitmap(Wind.Width, Wind.Height);

                Wind.DrawToBitmap(bmp, new Rectangle(0, 0, Wind.Width, Wind.Height));

                Rectangle m = printE.MarginBounds;
                // m keeps the full margin box for the bottom check, while r is shrunk to the
                // scaled image and moved down the page.
                Rectangle r = printE.MarginBounds;
                if ((double)bmp.Width / bmp.Height > (double)r.Width / r.Height)
                {
                    r.Height = (int)((double)bmp.Height / bmp.Width * r.Width);
                }
                else
                {
                    r.Width = (int)((double)bmp.Width / bmp.Height * r.Height);
                }

                // Example with a 1000-unit margin height and 450-unit images: the first image is
                // at offset 0 and the second at 460. The third would start at 920 and end at 1370,
                // so it moves to the next page.
                r.Y += offset;

                offset += r.Height + 10; //отступ
                // When the image would pass the bottom of the margin box, the current window is
                // not drawn and printIndex is not advanced, so it is printed first on the next page
                // with offset reset to 0.
                if (r.Bottom > m.Bottom)
                {
                    printE.HasMorePages = true;
                    offset = 0;
                    bmp.Dispose();
                    break;
                }

                printE.Graphics.DrawImage(bmp, r);
                bmp.Dispose();
                printIndex++;
                // After the last window, the loop ends and the job reports no further pages.
                if (printIndex >= MdiChildren.Length)
                {
                    printE.HasMorePages = false;

                }
            }




        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Every resize marks all graphs for redraw.
            Repaint();
        }

        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Setting the demo speed stops every window before handing it the new value, so a running
        /// search halts whenever the speed changes.
        /// </summary>
        public int TempDemoVal
        {
            get
            {
                return temp_val;
            }
            set
            {
                temp_val = value;
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;
                    wfm.stop();
                    wfm.DemoTemp = value;
                }
            }
        }

        /// <summary>
        /// Makes the function-view, autolog and lens check marks match the active window, then
        /// hides LensStrip. mainMenu returns only when no stop or step strip is showing, so leaving
        /// the lens during a run keeps the run's strip.
        /// </summary>
        public void resetViewFunctionButton()
        {
            if (ActiveMdiChild != null)
            {
                WindowForMethod wfm = (WindowForMethod)ActiveMdiChild;
                поТочкамРавномернойСеткиToolStripMenuItem.Checked = wfm.GraphView.PaintFuntionOrPoint;
                поТочкамВыполненыхИтерацийToolStripMenuItem.Checked = !wfm.GraphView.PaintFuntionOrPoint;
                автозаписьToolStripMenuItem.Checked = wfm.autoLog;
                resetLensCh();
            }
            LensStrip.Visible = false;
            if (!StopStrip.Visible && !StepByStepStrip.Visible && !iterStepStrip.Visible)
            {
                mainMenu.Visible = true;
            }
        }

        /// <summary>
        /// Clearing the flag also stops the series when one exists. Each assignment re-runs
        /// update_stop_btn.
        /// </summary>
        public bool seriesRun
        {
            get { return series_run; }
            set
            {
                series_run = value;
                if (!series_run && progressSeries != null)
                {
                    progressSeries.stop();
                }
                update_stop_btn();
            }
        }

        /// <summary>
        /// Outside a series, this hides seriesStrip and uses the standard stop logic. During a
        /// series, it returns unchanged at the first window that is still running; each window
        /// passed before that one has canContine cleared. Once no window runs and the series itself
        /// has stopped, seriesStrip alone is shown.
        /// </summary>
        public void update_stop_btn()
        {
            if (!seriesRun)
            {
                seriesStrip.Visible = false;
                update_stop_btn_std();
            }
            else
            {
                foreach (Form wnd in MdiChildren)
                {
                    WindowForMethod wfm = (WindowForMethod)wnd;
                    if (wfm.isRun())
                    {
                        return;
                    }
                    wfm.canContine = false;
                }

                if (!progressSeries.isRun())
                {
                    StepByStepStrip.Visible = false;
                    StopStrip.Visible = false;
                    iterStepStrip.Visible = false;
                    LensStrip.Visible = false;

                    mainMenu.Visible = false;
                    seriesStrip.Visible = true;
                }
            }
        }

        /// <summary>
        /// During a series, StopStrip is the only strip shown, whatever the step flags say.
        /// </summary>
        public void update_play_btn()
        {
            if (!seriesRun)
            {
                seriesStrip.Visible = false;
                update_play_btn_std();
            }
            else
            {

                seriesStrip.Visible = false;
                StepByStepStrip.Visible = false;
                iterStepStrip.Visible = false;
                LensStrip.Visible = false;

                mainMenu.Visible = false;
                StopStrip.Visible = true;
            }
        }

        /// <summary>
        /// Continuous stepping is cleared first, even if the method then returns early. If any
        /// window is still running, the strips are left as they are. Otherwise mainMenu comes back,
        /// and Продолжить is enabled only when some window can resume.
        /// </summary>
        public void update_stop_btn_std() //обычная кнопка стоп (со след кнопкой)
        {
            stepByStepCont = false;
            Boolean canContine = false;
            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                if (wfm.isRun())
                {
                    return;
                }

                if (wfm.canContine)
                {
                    canContine = true;
                }
            }

            StepByStepStrip.Visible = false;
            StopStrip.Visible = false;
            iterStepStrip.Visible = false;
            LensStrip.Visible = false;

            mainMenu.Visible = true;
            пРодолжитьToolStripMenuItem.Enabled = canContine;
        }

        /// <summary>
        /// mainMenu is hidden in every case. If any window is running, StopStrip is shown.
        /// Otherwise, step mode without continuous run shows StepByStepStrip, iteration stepping
        /// shows iterStepStrip, and anything else shows StopStrip. Example: with stepByStep true,
        /// stepByStepCont false and nothing running, the result is StepByStepStrip.
        /// </summary>
        public void update_play_btn_std()
        {
            Boolean canContine = false;
            Boolean isRun = false;

            foreach (Form wnd in MdiChildren)
            {
                WindowForMethod wfm = (WindowForMethod)wnd;
                if (wfm.canContine)
                {
                    canContine = true;
                }

                if (wfm.isRun())
                {
                    isRun = true;
                }

            }
            пРодолжитьToolStripMenuItem.Enabled = canContine;
            LensStrip.Visible = false;
            mainMenu.Visible = false;
            if (isRun)
            {
                StepByStepStrip.Visible = false;
                iterStepStrip.Visible = false;
                StopStrip.Visible = true;
            }
            else
            {
                if (stepByStep && !stepByStepCont)
                {
                    iterStepStrip.Visible = false;
                    StopStrip.Visible = false;
                    StepByStepStrip.Visible = true;
                }
                else
                {
                    if (useStepIter)
                    {
                        StepByStepStrip.Visible = false;
                        StopStrip.Visible = false;
                        iterStepStrip.Visible = true;
                    }
                    else
                    {
                        StepByStepStrip.Visible = false;
                        iterStepStrip.Visible = false;
                        StopStrip.Visible = true;
                    }
                }

            }
        }
    }
}
