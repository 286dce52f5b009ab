/*
 * A dialog that edits the eps, maxiter and p_lip of the model behind a WindowForMethod. init
 * copies the current values into the controls, OK writes them back and refreshes the window, and
 * Cancel leaves the model unchanged. Without a window passed to init, OK only closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace Absolut.SetPapamMethod
{
    public partial class LipSetParam : Form
    {
        WindowForMethod wfm;
        public LipSetParam()
        {
            InitializeComponent();
        }
        public void init(WindowForMethod _wfm)
        {
            wfm = _wfm;
            if (wfm != null)
            {
                setBaseParam1.eps = wfm.model_ref.oml.eps;
                setBaseParam1.maxiter = wfm.model_ref.oml.maxiter;
                setLip1.lip = wfm.model_ref.oml.p_lip;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Setting DialogResult closes a modal dialog after the values are stored.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (wfm != null)
            {
                wfm.model_ref.oml.eps = setBaseParam1.eps;
                wfm.model_ref.oml.maxiter = setBaseParam1.maxiter;
                wfm.model_ref.oml.p_lip = setLip1.lip;
                wfm.Refresh();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
