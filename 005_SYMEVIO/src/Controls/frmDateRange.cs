/*
 * Edits a begin date and an optional end date in a modal dialog. StartEdit fills the two date
 * boxes from ValueBegin and ValueEnd or their defaults, shows the dialog and, on OK, writes the
 * boxes back into the same properties for the caller to read after a true result. CheckOk runs on
 * every change of either box or of the end checkbox, keeping the end box usable only while checked
 * and OK usable only while every required date is filled. btnOK_Click then refuses a checked end
 * that lies before the begin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorraVex.Date;

namespace SYMEVIO.Controls
{
    /// <summary>
    /// Dialog for a date range. A missing begin starts at ValueBeginDefault; with ValueEndNullable
    /// the end may stay empty (no end), otherwise a missing end starts at ValueEndDefault. Both
    /// reset buttons go back to the defaults.
    /// </summary>
    public class frmDateRange : Form
    {
        private Label labBegin;
        private AstroDateBoxEx dbBegin;
        private Button btnBeginDefault;
        private CheckBox chkEnd;
        private AstroDateBoxEx dbEnd;
        private Button btnEndDefault;
        private Button btnOK;
        private Button btnCancel;

        public AstroDate? ValueBegin { get; set; }
        public AstroDate ValueBeginDefault { get; set; }
        public AstroDate? ValueEnd { get; set; }
        public AstroDate? ValueEndDefault { get; set; }
        public bool ValueEndNullable { get; set; }

        public frmDateRange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On true ValueBegin holds a date, and ValueEnd is null only when ValueEndNullable allows it.
        /// </summary>
        public bool StartEdit(Point? Location)
        {
            dbBegin.Value = ValueBegin ?? ValueBeginDefault;
            // With ValueEndNullable false the checkbox cannot be changed and SetEnd keeps it
            // checked, so an end date is required.
            chkEnd.Enabled = ValueEndNullable;
            // An existing end wins; otherwise a nullable end starts empty and unchecked, and a
            // required one starts at ValueEndDefault, which may itself be null and leave the box
            // to be filled in.
            SetEnd(ValueEnd ?? (ValueEndNullable ? null : ValueEndDefault));

            // A null Location keeps the CenterParent start position set in InitializeComponent.
            if (Location != null)
            {
                StartPosition = FormStartPosition.Manual;
                this.Location = Location.Value;
            }

            if (ShowDialog() != DialogResult.OK)
                return false;

            ValueBegin = dbBegin.Value;
            // An unchecked end is reported as no end, whatever date the box still holds.
            ValueEnd = chkEnd.Checked ? dbEnd.Value : null;
            return true;
        }

        private void SetEnd(AstroDate? Date)
        {
            // For example, a null date with a nullable end gives an unchecked box, while a null
            // date with a required end gives a checked but empty box.
            chkEnd.Checked = (Date != null || !ValueEndNullable);
            dbEnd.Value = Date;
        }

        private void CheckOk(object sender, EventArgs e)
        {
            dbEnd.Enabled = chkEnd.Checked;
            btnOK.Enabled = dbBegin.Value != null && (!chkEnd.Checked || dbEnd.Value != null);
        }

        #region Events
        private void btnBeginDefault_Click(object sender, EventArgs e)
        {
            dbBegin.Value = ValueBeginDefault;
        }

        private void btnEndDefault_Click(object sender, EventArgs e)
        {
            SetEnd(ValueEndDefault);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both Value reads rely on CheckOk, which enables OK only when begin is set and, with
            // the end checked, the end is set too; equal dates pass.
            if (chkEnd.Checked && dbEnd.Value.Value < dbBegin.Value.Value)
            {
                MessageBox.Show(Lang.ErrorEndBeforeStart, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult closes the modal dialog so ShowDialog in StartEdit returns OK;
            // the early return above leaves the dialog open.
            DialogResult = DialogResult.OK;
        }
        #endregion

        private void InitializeComponent()
        {
            this.labBegin = new Label();
            this.dbBegin = new AstroDateBoxEx();
            this.btnBeginDefault = new Button();
            this.chkEnd = new CheckBox();
            this.dbEnd = new AstroDateBoxEx();
            this.btnEndDefault = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // labBegin
            // 
            this.labBegin.Location = new Point(12, 17);
            this.labBegin.Name = "labBegin";
            this.labBegin.Size = new Size(76, 16);
            this.labBegin.Text = Lang.Start + ":";
            // 
            // dbBegin
            // 
            this.dbBegin.FormCaption = Lang.Start;
            this.dbBegin.Location = new Point(90, 12);
            this.dbBegin.Name = "dbBegin";
            this.dbBegin.Size = new Size(220, 26);
            this.dbBegin.TabIndex = 0;
            this.dbBegin.ValueChanged += new EventHandler(this.CheckOk);
            // 
            // btnBeginDefault
            // 
            this.btnBeginDefault.Location = new Point(316, 12);
            this.btnBeginDefault.Name = "btnBeginDefault";
            this.btnBeginDefault.Size = new Size(90, 26);
            this.btnBeginDefault.TabIndex = 1;
            this.btnBeginDefault.Text = Lang.Reset;
            this.btnBeginDefault.UseVisualStyleBackColor = true;
            this.btnBeginDefault.Click += new EventHandler(this.btnBeginDefault_Click);
            // 
            // chkEnd
            // 
            this.chkEnd.Location = new Point(12, 48);
            this.chkEnd.Name = "chkEnd";
            this.chkEnd.Size = new Size(76, 20);
            this.chkEnd.TabIndex = 2;
            this.chkEnd.Text = Lang.EclipseEnd + ":";
            this.chkEnd.CheckedChanged += new EventHandler(this.CheckOk);
            // 
            // dbEnd
            // 
            this.dbEnd.FormCaption = Lang.EclipseEnd;
            this.dbEnd.Location = new Point(90, 44);
            this.dbEnd.Name = "dbEnd";
            this.dbEnd.Size = new Size(220, 26);
            this.dbEnd.TabIndex = 3;
            this.dbEnd.ValueChanged += new EventHandler(this.CheckOk);
            // 
            // btnEndDefault
            // 
            this.btnEndDefault.Location = new Point(316, 44);
            this.btnEndDefault.Name = "btnEndDefault";
            this.btnEndDefault.Size = new Size(90, 26);
            this.btnEndDefault.TabIndex = 4;
            this.btnEndDefault.Text = Lang.Reset;
            this.btnEndDefault.UseVisualStyleBackColor = true;
            this.btnEndDefault.Click += new EventHandler(this.btnEndDefault_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(235, 84);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(326, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = Lang.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmDateRange
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(418, 119);
            this.Controls.Add(this.labBegin);
            this.Controls.Add(this.dbBegin);
            this.Controls.Add(this.btnBeginDefault);
            this.Controls.Add(this.chkEnd);
            this.Controls.Add(this.dbEnd);
            this.Controls.Add(this.btnEndDefault);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDateRange";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Lang.TipBtrTimeRangeTitle;
            this.ResumeLayout(false);
        }
    }
}
