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
                // Resetting to None keeps the dialog open, because OKB's DialogResult.OK would
                // otherwise close it.
                this.DialogResult = DialogResult.None;

                MessageBox.Show(Lang.ClientNodeEnterTitle, Lang.ClientNodeEnterTitleTitle);
            }
        }
    }
}
