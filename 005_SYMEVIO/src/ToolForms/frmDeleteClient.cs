/*
 * Modal dialog offering two radio choices; Init shows it and reports whether it was confirmed and
 * which choice was made.
 */
using System.Windows.Forms;

namespace SYMEVIO.ToolForms
{
    public partial class frmDeleteClient : Form
    {
        public frmDeleteClient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DeleteFromDB is assigned false first so it is set on cancel. With AllowRemove false,
        /// rbtnDeleteFromDB is forced and rbtnRemoveFolder disabled, so OK returns DeleteFromDB
        /// true.
        /// </summary>
        public bool Init(bool AllowRemove, out bool DeleteFromDB)
        {
            DeleteFromDB = false;
            if (!AllowRemove)
            {
                rbtnDeleteFromDB.Checked = true;
                rbtnRemoveFolder.Enabled = false;
            }
            if (ShowDialog() == DialogResult.OK)
            {
                DeleteFromDB = rbtnDeleteFromDB.Checked;
                return true;
            }
            return false;
        }
    }
}
