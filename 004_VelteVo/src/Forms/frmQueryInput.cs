/*
 * Asks the user for one line of text in a modal dialog and returns it, or null when the dialog is
 * cancelled. The static Show builds the form, shows it over Owner, and reads the text box before
 * the form is disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelteVo.Forms
{
    /// <summary>
    /// Fragt einen Text ab.
    /// </summary>
    public class frmQueryInput : Form
    {
        private TextBox txtValue = new TextBox();

        private frmQueryInput(string Title, string Prompt, string DefaultValue)
        {
            Label labPrompt = new Label { Text = Prompt, AutoSize = true, MaximumSize = new Size(300, 0), Margin = new Padding(10, 10, 10, 3) };
            txtValue.Text = DefaultValue;
            txtValue.Width = 300;
            txtValue.Margin = new Padding(10, 3, 10, 10);
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = Texte.frmQueryInput_Cancel, DialogResult = DialogResult.Cancel, Margin = new Padding(3, 3, 10, 10) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            // The panel flows right to left, so Cancel, added first, sits at the right edge and OK
            // sits to its left.
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 1 };
            table.Controls.Add(labPrompt);
            table.Controls.Add(txtValue);
            table.Controls.Add(buttons);
            Controls.Add(table);

            Text = Title;
            // Enter confirms and Escape cancels. Closing with the title-bar button also ends with
            // Cancel, so Show returns null.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// Liefert den eingegebenen Text, bei Abbruch null. Owner darf null sein.
        /// </summary>
        public static string Show(IWin32Window Owner, string Title, string Prompt, string DefaultValue)
        {
            using (frmQueryInput frm = new frmQueryInput(Title, Prompt, DefaultValue))
            {
                // OK with an emptied box returns "" rather than null, so callers can tell an empty
                // answer from a cancel.
                return frm.ShowDialog(Owner) == DialogResult.OK ? frm.txtValue.Text : null;
            }
        }
    }
}
