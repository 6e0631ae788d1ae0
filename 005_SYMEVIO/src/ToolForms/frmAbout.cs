/*
 * Fills the about dialog's labels from the executing assembly's version and the licence state,
 * then shows it modally without returning a result. The single OK button is both accept and cancel
 * button, so Enter and Escape close it as well.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SYMEVIOCore;

namespace SYMEVIO.ToolForms
{
    /// <summary>
    /// About box: program name, version and the licence holder, or the note that this is a trial.
    /// </summary>
    public class frmAbout : Form
    {
        private PictureBox pictureBox1;
        private Label labName;
        private Label labVersion;
        private Label labLicence;
        private Button btnOK;

        public frmAbout()
        {
            InitializeComponent();
        }

        public void Start()
        {
            labName.Text = Lang.DALVINORName;
            labVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // A trial shows only the trial note; otherwise licence name and user name go on two
            // lines of the fixed-size label.
            if (Licence.Item.IsTrial)
                labLicence.Text = Lang.Trial;
            else
            {
                string licenceName, userName;
                Licence.Item.GetUserInfo(out licenceName, out userName);
                labLicence.Text = Lang.PrintLicencedFor + ": " + licenceName + "\r\n" + userName;
            }

            ShowDialog();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.labName = new Label();
            this.labVersion = new Label();
            this.labLicence = new Label();
            this.btnOK = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.dalvinor_logo;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(240, 80);
            this.pictureBox1.TabStop = false;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labName.Location = new Point(12, 104);
            this.labName.Name = "labName";
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.Location = new Point(12, 128);
            this.labVersion.Name = "labVersion";
            // 
            // labLicence
            // 
            this.labLicence.Location = new Point(12, 150);
            this.labLicence.Name = "labLicence";
            this.labLicence.Size = new Size(300, 32);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(237, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(324, 225);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.labLicence);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Lang.FrmAboutTitle;
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
