/*
 * Modal dialog for switching three chart display settings (drawn border, coloured rank, 5-avastha
 * on grahas) while a picture shows a matching preview. Init copies the saved settings into the
 * check boxes, shows the dialog over Parent, and writes the values back only when the dialog
 * returns OK; Cancel leaves the settings untouched. Each check box change recomputes the preview
 * image.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using SYMEVIO.Properties;

#endregion

namespace SYMEVIO.ToolForms
{
    public class frmSetupKundaliVisual : Form
    {

        #region Private Fields (16) 

        private UltraButton btnCancel;
        private UltraButton btnSave;
        private UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private Label label3;
        private Label label6;
        private PictureBox pbPreview;
        private Label label5;
        private Label label4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private PictureBox pictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkVis5Avastha;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkVisBorder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkVisRank;
        private IContainer components;

        #endregion Private Fields 

        #region Protected Methods (1) 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on explicit disposal; the base cleanup
            // runs either way.
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion Protected Methods 

        #region Private Methods (5) 

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupKundaliVisual));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.chkVis5Avastha = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkVisBorder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkVisRank = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.btnSave = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.chkVis5Avastha);
            this.ultraGroupBox1.Controls.Add(this.chkVisBorder);
            this.ultraGroupBox1.Controls.Add(this.chkVisRank);
            this.ultraGroupBox1.Controls.Add(this.label6);
            this.ultraGroupBox1.Controls.Add(this.pictureBox3);
            this.ultraGroupBox1.Controls.Add(this.pictureBox2);
            this.ultraGroupBox1.Controls.Add(this.pictureBox1);
            this.ultraGroupBox1.Controls.Add(this.pbPreview);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.label4);
            this.ultraGroupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // chkVis5Avastha
            // 
            this.chkVis5Avastha.BackColor = System.Drawing.Color.Transparent;
            this.chkVis5Avastha.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkVis5Avastha, "chkVis5Avastha");
            this.chkVis5Avastha.Name = "chkVis5Avastha";
            this.chkVis5Avastha.CheckedValueChanged += new System.EventHandler(this.chkVisRank_CheckStateChanged);
            // 
            // chkVisBorder
            // 
            this.chkVisBorder.BackColor = System.Drawing.Color.Transparent;
            this.chkVisBorder.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkVisBorder, "chkVisBorder");
            this.chkVisBorder.Name = "chkVisBorder";
            this.chkVisBorder.CheckedValueChanged += new System.EventHandler(this.chkVisRank_CheckStateChanged);
            // 
            // chkVisRank
            // 
            this.chkVisRank.BackColor = System.Drawing.Color.Transparent;
            this.chkVisRank.BackColorInternal = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.chkVisRank, "chkVisRank");
            this.chkVisRank.Name = "chkVisRank";
            this.chkVisRank.CheckedValueChanged += new System.EventHandler(this.chkVisRank_CheckStateChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.inboxControlStyler1.SetStyleSettings(this.label6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Image = global::SYMEVIO.Properties.Resources.graha_vis4;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = global::SYMEVIO.Properties.Resources.graha_vis2;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.graha_vis1;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox1.TabStop = false;
            // 
            // pbPreview
            // 
            this.pbPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPreview.Image = global::SYMEVIO.Properties.Resources.graha_vis0;
            resources.ApplyResources(this.pbPreview, "pbPreview");
            this.pbPreview.Name = "pbPreview";
            this.inboxControlStyler1.SetStyleSettings(this.pbPreview, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pbPreview.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // frmSetupKundaliVisual
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ultraGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSetupKundaliVisual";
            this.ShowInTaskbar = false;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Encodes the three boxes as bits (border 1, rank 2, 5-avastha 4) and loads resource
        /// "graha_vis" plus that number. Border and 5-avastha checked give 1|4 = 5, so graha_vis5;
        /// the range is 0 to 7, with 0 when no box is checked.
        /// </summary>
        private void DisplayPreview()
        {
            int i = 0;

            if (this.chkVisBorder.Checked)
            {
                i = i | 1;
            }
            if (this.chkVisRank.Checked)
            {
                i = i | 2;
            }
            if (this.chkVis5Avastha.Checked)
            {
                i = i | 4;
            }

            this.pbPreview.Image = (System.Drawing.Image)Resources.ResourceManager.GetObject("graha_vis" + i);
        }

        /// <summary>
        /// Copies the three persisted options into the check boxes; Init calls this before
        /// ShowDialog so the dialog opens on the saved values.
        /// </summary>
        private void LoadSettings()
        {

            this.chkVisBorder.Checked = Settings.Default.KundaliDrawBorder;
            this.chkVisRank.Checked = Settings.Default.GrahaColoredRank;
            this.chkVis5Avastha.Checked = Settings.Default.Show5AvasthaOnGrahas;
        }

        /// <summary>
        /// Besides the three options, this sets ShowAgainGrahaVisual to false, and
        /// Settings.Default.Save then persists all four at once.
        /// </summary>
        private void SaveSettings()
        {
            Settings.Default.KundaliDrawBorder = this.chkVisBorder.Checked;
            Settings.Default.GrahaColoredRank = this.chkVisRank.Checked;
            Settings.Default.Show5AvasthaOnGrahas = this.chkVis5Avastha.Checked;

            Settings.Default.ShowAgainGrahaVisual = false;

            Settings.Default.Save();
        }

        /// <summary>
        /// Despite its name, this handler is wired to all three check boxes in InitializeComponent.
        /// </summary>
        private void chkVisRank_CheckStateChanged(object sender, EventArgs e)
        {
            this.DisplayPreview();
        }

        #endregion Private Methods 

        #region Public Constructors (1) 

        public frmSetupKundaliVisual()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

        }

        #endregion Public Constructors 

        #region Public Methods (1) 

        /// <summary>
        /// Blocks until the dialog closes; any result other than OK, including closing the window,
        /// discards the edits.
        /// </summary>
        public void Init(Form Parent)
        {

            this.LoadSettings();

            if(this.ShowDialog(Parent) == DialogResult.OK)
            {
                this.SaveSettings();
            }
        }

        #endregion Public Methods 

    }
}
