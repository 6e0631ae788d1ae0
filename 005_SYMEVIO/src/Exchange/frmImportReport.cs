/*
 * Shows the import log in a read-only, non-wrapping, scrollable box under a line naming the file,
 * and asks whether to go on. Yes or Enter returns OK and No or Escape returns Cancel, which Start
 * maps to true and false.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SYMEVIO.Exchange
{
    /// <summary>
    /// Shows the BTR event records that could not be read during an import. Start returns true
    /// when the user continues the import without them, false when the import is to be cancelled.
    /// </summary>
    public class frmImportReport : Form
    {
        private Label labInfo;
        private TextBox txtLog;
        private Button btnYes;
        private Button btnNo;

        public frmImportReport()
        {
            InitializeComponent();
        }

        public bool Start(string Path, StringBuilder Log)
        {
            labInfo.Text = string.Format(Lang.FrmImportReportInfo, Path);
            txtLog.Text = Log.ToString();

            return (ShowDialog() == DialogResult.OK);
        }

        private void InitializeComponent()
        {
            this.labInfo = new Label();
            this.txtLog = new TextBox();
            this.btnYes = new Button();
            this.btnNo = new Button();
            this.SuspendLayout();
            // 
            // labInfo
            // 
            this.labInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labInfo.Location = new Point(12, 12);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new Size(496, 40);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLog.BackColor = SystemColors.Window;
            this.txtLog.Location = new Point(12, 56);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = ScrollBars.Both;
            this.txtLog.Size = new Size(496, 250);
            this.txtLog.TabIndex = 2;
            this.txtLog.WordWrap = false;
            // 
            // btnYes
            // 
            this.btnYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnYes.DialogResult = DialogResult.OK;
            this.btnYes.Location = new Point(352, 316);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new Size(75, 23);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = Lang.Yes;
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // btnNo
            // 
            this.btnNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNo.DialogResult = DialogResult.Cancel;
            this.btnNo.Location = new Point(433, 316);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new Size(75, 23);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = Lang.No;
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // frmImportReport
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnNo;
            this.ClientSize = new Size(520, 351);
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.btnNo);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "frmImportReport";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Lang.FrmImportReportTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
