/*
 * Modal welcome dialog that records which start action the user chose. Start shows it owned by the
 * given form. Each action button sets ActionTyp and closes the dialog with OK by assigning
 * DialogResult, after which the caller reads ActionTyp and ShowAgain. The time planner button
 * instead opens its window directly and leaves ActionTyp at None.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using SYMEVIOCore;

namespace SYMEVIO.ToolForms
{
    public partial class frmWelcome : Form
    {
        public enum WelcomeActionType { None, CreateClient, ClientList, Config };

        private WelcomeActionType _actionTyp;

        public frmWelcome()
        {
            InitializeComponent();
            _actionTyp = WelcomeActionType.None;
        }

        public WelcomeActionType ActionTyp
        {
            get { return _actionTyp; }
        }

        public bool ShowAgain
        {
            get { return chkShowAgain.Checked; }
        }

        public void Start(Form Parent)
        {
            this.ShowDialog(Parent);
        }

        private void btnAddPerson_Click(object sender, EventArgs e)
        {
            _actionTyp = frmWelcome.WelcomeActionType.CreateClient;
            DialogResult = DialogResult.OK;
        }

        private void btnPersonenverzeichnis_Click(object sender, EventArgs e)
        {
            _actionTyp = frmWelcome.WelcomeActionType.ClientList;
            DialogResult = DialogResult.OK;
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            _actionTyp = frmWelcome.WelcomeActionType.Config;
            DialogResult = DialogResult.OK;
        }

        private void btnTimePlanner_Click(object sender, EventArgs e)
        {
            // Opens the planner here rather than through ActionTyp, so callers see None together
            // with an OK result.
            Program.WinManager.OpenWindow(SYMEVIO.Code.WindowType.TimePlanner);
            DialogResult = DialogResult.OK;
        }
    }
}
