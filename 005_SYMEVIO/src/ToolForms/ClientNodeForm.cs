/*
 * Dialog asking for a title and description; OK closes it with DialogResult.OK only when the title
 * is non-empty, otherwise a message requests one.
 */
using System;
using System.Windows.Forms;

namespace SYMEVIO.ToolForms
{
    public partial class ClientNodeForm : Form
    {
        public ClientNodeForm()
        {
            InitializeComponent();
        }

        private void OKB_Click(object sender, EventArgs e)
        {
            if (TitelE.Text.Length == 0)
            {
                MessageBox.Show(Lang.ClientNodeEnterTitle, Lang.ClientNodeEnterTitleTitle);
            }
            else
                this.DialogResult = DialogResult.OK;
        }
    }
}
