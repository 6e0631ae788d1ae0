/*
 * Shows a modal message with a bold header, wrapped text and an OK button, optionally with a
 * checkbox whose state is handed back to the caller. The form is reachable only through the static
 * Show, which builds it, waits for it to close and reads the checkbox before disposing it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelteVo
{
    /// <summary>
    /// Meldungsfenster mit Überschrift und, wenn gewünscht, der Option "nicht mehr anzeigen".
    /// </summary>
    public class frmCOMessageBox : Form
    {
        /// <summary>
        /// Kept as a field so that Show can read its state after the dialog has closed. When hidden
        /// it stays unchecked, so DontShowAgain comes back false.
        /// </summary>
        private CheckBox chkDontShowAgain = new CheckBox();

        private frmCOMessageBox(string Text, string Title, string Header, bool ShowHideCheck, int? Width, int? Height)
        {
            Label labHeader = new Label { Text = Header, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(10, 10, 10, 5) };
            // The text wraps at the given width, or 400 when none is given, less the 10-pixel
            // margins on each side.
            Label labText = new Label { Text = Text, AutoSize = true, MaximumSize = new Size((Width ?? 400) - 20, 0), Margin = new Padding(10, 5, 10, 10) };
            chkDontShowAgain.Text = Texte.frmCOMessageBox_DontShowAgain;
            chkDontShowAgain.AutoSize = true;
            chkDontShowAgain.Visible = ShowHideCheck;
            chkDontShowAgain.Margin = new Padding(10, 5, 10, 10);
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right, Margin = new Padding(10, 5, 10, 10) };

            // Two columns: the header and the text span both, and the last row has the checkbox on
            // the left and OK on the right.
            TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(labHeader, 0, 0);
            table.SetColumnSpan(labHeader, 2);
            table.Controls.Add(labText, 0, 1);
            table.SetColumnSpan(labText, 2);
            table.Controls.Add(chkDontShowAgain, 0, 2);
            table.Controls.Add(btnOK, 1, 2);
            Controls.Add(table);

            this.Text = Title;
            AcceptButton = btnOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // A null Width or Height sets no minimum in that direction; AutoSize still grows the
            // form to fit its content.
            MinimumSize = new Size(Width ?? 0, Height ?? 0);
        }

        /// <summary>
        /// Zeigt die Meldung modal; DontShowAgain gibt den Haken "nicht mehr anzeigen" zurück.
        /// </summary>
        public static void Show(string Text, string Title, string Header, bool ShowHideCheck, out bool DontShowAgain, int? Width, int? Height)
        {
            using (frmCOMessageBox frm = new frmCOMessageBox(Text, Title, Header, ShowHideCheck, Width, Height))
            {
                frm.ShowDialog();
                // Read inside the using block, while the form still exists.
                DontShowAgain = frm.chkDontShowAgain.Checked;
            }
        }
    }
}
