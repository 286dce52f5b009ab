/*
 * Dialog that edits a user-defined method as three strings, parameters, alphabet and search, each
 * held in its own text box. init fills them from the OML object of the given window; OK stops that
 * window's run, passes the strings to setUserMethod and, when it accepts them, switches the window
 * to the user method. A refused input keeps the dialog open, with an error box chosen by the
 * returned status.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OML_NET;
using Absolut.PaintMethodData.Indicators;

namespace Absolut
{
	/// <summary>
	/// Задание своего метода 
	/// </summary>
	public partial class UserMethod : Form
	{
        WindowForMethod wfm;

        /// <summary>
        /// Строка параметров
        /// </summary>
        public string Param // Параметры
        {
            // Thin wrappers over the text boxes, so reads return whatever is typed, unchecked.
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
        
        /// <summary>
        /// Алфовит
        /// </summary>
        public string Char // Алфовит
        {
            get { return textBox2.Text; }
            set { textBox2.Text = value; }
        }

        /// <summary>
        ///  Поиск
        /// </summary>
        public string Point // Поиск
        {
            get { return textBox3.Text; }
            set { textBox3.Text = value; }
        }

		public UserMethod()
		{
			InitializeComponent();
		}

        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            if (wfm != null)
            {
                this.Param = wfm.model_ref.oml.getParam();
                this.Char = wfm.model_ref.oml.getChar();
                this.Point = wfm.model_ref.oml.getPoint();
            }
        }

        void button1_Click(object sender, EventArgs e)
        {
            int status = 0;
            if (wfm != null)
            {
                // The run is stopped before setUserMethod replaces the method.
                wfm.stop();
                status = wfm.model_ref.oml.setUserMethod(Param, Char, Point);
                // Statuses 1, 2 and 3 map to the parameter, alphabet and search errors; any other
                // nonzero status shows nothing and leaves the dialog open.
                if (status == 1) MessageBox.Show(UserResString.getStr("ErrParam"), UserResString.getStr("MethodTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (status == 2) MessageBox.Show(UserResString.getStr("ErrChar"), UserResString.getStr("MethodTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (status == 3) MessageBox.Show(UserResString.getStr("ErrPoint"), UserResString.getStr("MethodTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (status == 0)
            {
                // Method 11 selects the user method. It is set only after setUserMethod accepted
                // the input, and the dialog then closes with OK; without a window only the latter.
                if (wfm != null) wfm.Method = 11;
                this.DialogResult = DialogResult.OK;
            }
        }

        void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
