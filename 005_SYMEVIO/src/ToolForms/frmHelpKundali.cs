/*
 * Modal help window with two zoomed pictures and captions side by side, one for the menu and one
 * for the views. Its OK button is both accept and cancel button, so Enter and Esc both close it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYMEVIO.ToolForms
{
    /// <summary>
    /// Help on the chart display: the Kundali menu and the view buttons, each with a picture and a
    /// short text.
    /// </summary>
    public class frmHelpKundali : Form
    {
        private Label labMenuTitle;
        private PictureBox pbMenu;
        private Label labMenu;
        private Label labViewTitle;
        private PictureBox pbView;
        private Label labView;
        private Button btnOK;

        public frmHelpKundali()
        {
            InitializeComponent();
        }

        public void Start()
        {
            ShowDialog();
        }

        private void InitializeComponent()
        {
            this.labMenuTitle = new Label();
            this.pbMenu = new PictureBox();
            this.labMenu = new Label();
            this.labViewTitle = new Label();
            this.pbView = new PictureBox();
            this.labView = new Label();
            this.btnOK = new Button();
            ((ISupportInitialize)(this.pbMenu)).BeginInit();
            ((ISupportInitialize)(this.pbView)).BeginInit();
            this.SuspendLayout();
            // 
            // labMenuTitle
            // 
            this.labMenuTitle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labMenuTitle.Location = new Point(12, 12);
            this.labMenuTitle.Name = "labMenuTitle";
            this.labMenuTitle.Size = new Size(400, 20);
            this.labMenuTitle.Text = Lang.Menu;
            // 
            // pbMenu
            // 
            this.pbMenu.BorderStyle = BorderStyle.FixedSingle;
            this.pbMenu.Image = global::SYMEVIO.Properties.Resources.help_kundalimenu;
            this.pbMenu.Location = new Point(12, 36);
            this.pbMenu.Name = "pbMenu";
            this.pbMenu.Size = new Size(400, 300);
            this.pbMenu.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbMenu.TabStop = false;
            // 
            // labMenu
            // 
            this.labMenu.Location = new Point(12, 344);
            this.labMenu.Name = "labMenu";
            this.labMenu.Size = new Size(400, 70);
            this.labMenu.Text = Lang.FrmHelpKundaliMenu;
            // 
            // labViewTitle
            // 
            this.labViewTitle.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labViewTitle.Location = new Point(424, 12);
            this.labViewTitle.Name = "labViewTitle";
            this.labViewTitle.Size = new Size(400, 20);
            this.labViewTitle.Text = Lang.View;
            // 
            // pbView
            // 
            this.pbView.BorderStyle = BorderStyle.FixedSingle;
            this.pbView.Image = global::SYMEVIO.Properties.Resources.help_ansichtumschalten;
            this.pbView.Location = new Point(424, 36);
            this.pbView.Name = "pbView";
            this.pbView.Size = new Size(400, 300);
            this.pbView.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbView.TabStop = false;
            // 
            // labView
            // 
            this.labView.Location = new Point(424, 344);
            this.labView.Name = "labView";
            this.labView.Size = new Size(400, 70);
            this.labView.Text = Lang.FrmHelpKundaliView;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(749, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmHelpKundali
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(836, 455);
            this.Controls.Add(this.labMenuTitle);
            this.Controls.Add(this.pbMenu);
            this.Controls.Add(this.labMenu);
            this.Controls.Add(this.labViewTitle);
            this.Controls.Add(this.pbView);
            this.Controls.Add(this.labView);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelpKundali";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Lang.FrmHelpKundaliTitle;
            ((ISupportInitialize)(this.pbMenu)).EndInit();
            ((ISupportInitialize)(this.pbView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
