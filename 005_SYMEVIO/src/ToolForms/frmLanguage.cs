/*
 * Asks for the interface language with two buttons that share one click handler. The handler
 * stores the chosen Sprachen value and closes the dialog with OK. Start resets the choice to 0
 * first, so closing the window without a button returns 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SYMEVIO.ToolForms
{
    /// <summary>
    /// Language choice at the first start. It is shown before any culture is set, so its texts are
    /// bilingual. Start returns 1 (Deutsch) or 2 (English), 0 when the dialog is closed without a
    /// choice.
    /// </summary>
    public class frmLanguage : Form
    {
        private PictureBox pictureBox1;
        private Label label1;
        private Button btnDeutsch;
        private Button btnEnglish;
        private int _language;

        public frmLanguage()
        {
            InitializeComponent();
        }

        public int Start()
        {
            _language = 0;
            ShowDialog();
            return _language;
        }

        private void btnLanguage_Click(object sender, EventArgs e)
        {
            // The Sprachen values are also those of symevioTools.SetCurrentLanguage and
            // Settings.LanguageID.
            _language = (sender == btnDeutsch) ? (int)SYMEVIOCore.Sprachen.Deutsch : (int)SYMEVIOCore.Sprachen.Englisch;
            // Setting DialogResult ends ShowDialog inside Start, which then returns _language.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.btnDeutsch = new Button();
            this.btnEnglish = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.dalvinor_logo;
            this.pictureBox1.Location = new Point(40, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(240, 80);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 100);
            this.label1.Name = "label1";
            this.label1.Size = new Size(296, 36);
            this.label1.Text = "Bitte wählen Sie Ihre Sprache.\r\nPlease choose your language.";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnDeutsch
            // 
            this.btnDeutsch.Location = new Point(40, 146);
            this.btnDeutsch.Name = "btnDeutsch";
            this.btnDeutsch.Size = new Size(110, 30);
            this.btnDeutsch.TabIndex = 0;
            this.btnDeutsch.Text = "Deutsch";
            this.btnDeutsch.UseVisualStyleBackColor = true;
            this.btnDeutsch.Click += new EventHandler(this.btnLanguage_Click);
            // 
            // btnEnglish
            // 
            this.btnEnglish.Location = new Point(170, 146);
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Size = new Size(110, 30);
            this.btnEnglish.TabIndex = 1;
            this.btnEnglish.Text = "English";
            this.btnEnglish.UseVisualStyleBackColor = true;
            this.btnEnglish.Click += new EventHandler(this.btnLanguage_Click);
            // 
            // frmLanguage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(320, 192);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDeutsch);
            this.Controls.Add(this.btnEnglish);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = global::SYMEVIO.Properties.Resources.dalvinor;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLanguage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sprache / Language";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
