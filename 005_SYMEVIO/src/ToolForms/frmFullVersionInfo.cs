/*
 * Fixed-size dialog holding explanatory labels, a link and a close button that returns
 * DialogResult.OK; clicking the link hands a fixed web address to symevioTools.OpenTarget.
 */
namespace SYMEVIO.ToolForms
{
    using Infragistics.Win;
    using Infragistics.Win.AppStyling.Runtime;
    using Infragistics.Win.Misc;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmFullVersionInfo : Form
    {
        private IContainer components;
        private InboxControlStyler inboxControlStyler1;
        private Label label1;
        private Label label2;
        private Label label3;
        private LinkLabel lnkDALVINOR;
        private UltraButton ultraButton1;

        public frmFullVersionInfo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The web address opens in the desktop's default browser.
        /// </summary>
        private void lnkDALVINOR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This address and the link's displayed text are separate literals, so changing one
            // does not update the other.
            Code.symevioTools.OpenTarget("http://www.trial-download.example/");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFullVersionInfo));
            this.label1 = new Label();
            this.inboxControlStyler1 = new InboxControlStyler(this.components);
            this.lnkDALVINOR = new LinkLabel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.ultraButton1 = new UltraButton();
            ((ISupportInitialize)this.inboxControlStyler1).BeginInit();
            base.SuspendLayout();
            this.label1.Location = new Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(448, 169);
            this.inboxControlStyler1.SetStyleSettings(this.label1, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            this.lnkDALVINOR.AutoSize = true;
            this.lnkDALVINOR.Location = new Point(12, 195);
            this.lnkDALVINOR.Name = "lnkDALVINOR";
            this.lnkDALVINOR.Size = new Size(116, 13);
            this.inboxControlStyler1.SetStyleSettings(this.lnkDALVINOR, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            this.lnkDALVINOR.TabIndex = 2;
            this.lnkDALVINOR.TabStop = true;
            this.lnkDALVINOR.Text = "www.trial-download.example";
            this.lnkDALVINOR.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkDALVINOR_LinkClicked);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 182);
            this.label2.Name = "label2";
            this.label2.Size = new Size(305, 13);
            this.inboxControlStyler1.SetStyleSettings(this.label2, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            this.label2.TabIndex = 3;
            this.label2.Text = "Die zeitlich limitierte Vollversion können Sie hier herunterladen:";
            this.label3.Location = new Point(16, 234);
            this.label3.Name = "label3";
            this.label3.Size = new Size(445, 58);
            this.inboxControlStyler1.SetStyleSettings(this.label3, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            this.label3.TabIndex = 4;
            this.label3.Text = "Tipp:\r\nUm den genauen Längen- und Breitengrad Ihres Geburtsortes auch ohne den ACS-Atlas bestimmen zu können, nutzen Sie einfach das kostenlose Programm Google Earth.";
            this.ultraButton1.DialogResult = DialogResult.OK;
            this.ultraButton1.Location = new Point(386, 295);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new Size(75, 23);
            this.ultraButton1.TabIndex = 1;
            this.ultraButton1.Text = "Schließen";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(472, 329);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.lnkDALVINOR);
            base.Controls.Add(this.ultraButton1);
            base.Controls.Add(this.label1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmFullVersionInfo";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.inboxControlStyler1.SetStyleSettings(this, new InboxControlStyleSettings("", DefaultableBoolean.Default));
            this.Text = "Feature nur in der Vollversion";
            ((ISupportInitialize)this.inboxControlStyler1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
