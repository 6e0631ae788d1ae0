/*
 * Asks for a description under which a chosen date is inserted as a new client date, optionally
 * marking it as the client's birth time. StartEdit keeps the date and client in fields for
 * btnSave_Click, which writes them and closes the dialog with OK; Cancel writes nothing. The
 * description starts with preset text, and Save stays enabled only while the trimmed text is not
 * empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIO.ToolForms
{
    /// <summary>
    /// Stores the rectified time as a new date of the client under a description and, when chosen,
    /// makes it the client's birth time. StartEdit returns true once the date is saved.
    /// </summary>
    public class frmBTRSaveAsBirthTime : Form
    {
        private Label labDate;
        private Label labDescription;
        private TextBox txtDescription;
        private CheckBox chkBirth;
        private Button btnSave;
        private Button btnCancel;
        private AstroDate _date;
        private symevioClientItem _client;

        public frmBTRSaveAsBirthTime()
        {
            InitializeComponent();
        }

        public bool StartEdit(AstroDate Date, symevioClientItem Client)
        {
            _date = Date;
            _client = Client;
            labDate.Text = Lang.ChosenDate + Date.ToDateTimeString(AstroDate.AstroDateFormatLevel.AstroWithTime);

            return (ShowDialog() == DialogResult.OK);
        }

        #region Events
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, matching the trimmed text that btnSave_Click
            // stores.
            btnSave.Enabled = txtDescription.Text.Trim().Length > 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ClientDate cd = ClientDate.FromValues(_client.ClientID, _date, 0, txtDescription.Text.Trim());
            // The insert must come first, because SetAsClientBirthDate below is given
            // cd.Row.dateid of this newly saved row.
            cd.Save(SqlWriteMode.Insert);
            // The former birth time stays stored as an ordinary date of the client.
            if (chkBirth.Checked)
                ClientDate.SetAsClientBirthDate(_client.ClientID, cd.Row.dateid);

            // Set only after both writes, so StartEdit returns true only once the date is stored.
            DialogResult = DialogResult.OK;
        }
        #endregion

        private void InitializeComponent()
        {
            this.labDate = new Label();
            this.labDescription = new Label();
            this.txtDescription = new TextBox();
            this.chkBirth = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labDate
            // 
            this.labDate.Location = new Point(12, 12);
            this.labDate.Name = "labDate";
            this.labDate.Size = new Size(366, 18);
            // 
            // labDescription
            // 
            this.labDescription.Location = new Point(12, 43);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new Size(96, 16);
            this.labDescription.Text = Lang.ClientEditTimeDescription + ":";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(110, 40);
            this.txtDescription.MaxLength = 255;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(268, 21);
            this.txtDescription.TabIndex = 0;
            this.txtDescription.Text = Lang.BTR;
            this.txtDescription.TextChanged += new EventHandler(this.txtDescription_TextChanged);
            // 
            // chkBirth
            // 
            this.chkBirth.Checked = true;
            this.chkBirth.Location = new Point(110, 68);
            this.chkBirth.Name = "chkBirth";
            this.chkBirth.Size = new Size(268, 20);
            this.chkBirth.TabIndex = 1;
            this.chkBirth.Text = Lang.DefaultBirthtime;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(212, 100);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = Lang.Save;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(298, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = Lang.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmBTRSaveAsBirthTime
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(390, 135);
            this.Controls.Add(this.labDate);
            this.Controls.Add(this.labDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.chkBirth);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBTRSaveAsBirthTime";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Lang.TipBtrSaveAsBirthTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
