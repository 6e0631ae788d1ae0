namespace SYMEVIO.ToolForms
{
    partial class frmDeleteClient
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeleteClient));
            this.rbtnRemoveFolder = new System.Windows.Forms.RadioButton();
            this.rbtnDeleteFromDB = new System.Windows.Forms.RadioButton();
            this.OKB = new System.Windows.Forms.Button();
            this.AbbrechenB = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            this.SuspendLayout();
            // 
            // rbtnRemoveFolder
            // 
            this.rbtnRemoveFolder.AccessibleDescription = null;
            this.rbtnRemoveFolder.AccessibleName = null;
            resources.ApplyResources(this.rbtnRemoveFolder, "rbtnRemoveFolder");
            this.rbtnRemoveFolder.BackgroundImage = null;
            this.rbtnRemoveFolder.Checked = true;
            this.rbtnRemoveFolder.Font = null;
            this.rbtnRemoveFolder.Name = "rbtnRemoveFolder";
            this.inboxControlStyler1.SetStyleSettings(this.rbtnRemoveFolder, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.rbtnRemoveFolder.TabStop = true;
            this.rbtnRemoveFolder.UseVisualStyleBackColor = true;
            // 
            // rbtnDeleteFromDB
            // 
            this.rbtnDeleteFromDB.AccessibleDescription = null;
            this.rbtnDeleteFromDB.AccessibleName = null;
            resources.ApplyResources(this.rbtnDeleteFromDB, "rbtnDeleteFromDB");
            this.rbtnDeleteFromDB.BackgroundImage = null;
            this.rbtnDeleteFromDB.Font = null;
            this.rbtnDeleteFromDB.Name = "rbtnDeleteFromDB";
            this.inboxControlStyler1.SetStyleSettings(this.rbtnDeleteFromDB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.rbtnDeleteFromDB.UseVisualStyleBackColor = true;
            // 
            // OKB
            // 
            this.OKB.AccessibleDescription = null;
            this.OKB.AccessibleName = null;
            resources.ApplyResources(this.OKB, "OKB");
            this.OKB.BackgroundImage = null;
            this.OKB.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKB.Font = null;
            this.OKB.Name = "OKB";
            this.inboxControlStyler1.SetStyleSettings(this.OKB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.OKB.UseVisualStyleBackColor = true;
            // 
            // AbbrechenB
            // 
            this.AbbrechenB.AccessibleDescription = null;
            this.AbbrechenB.AccessibleName = null;
            resources.ApplyResources(this.AbbrechenB, "AbbrechenB");
            this.AbbrechenB.BackgroundImage = null;
            this.AbbrechenB.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AbbrechenB.Font = null;
            this.AbbrechenB.Name = "AbbrechenB";
            this.inboxControlStyler1.SetStyleSettings(this.AbbrechenB, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.AbbrechenB.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.ico_folder_delete16;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleDescription = null;
            this.pictureBox2.AccessibleName = null;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BackgroundImage = null;
            this.pictureBox2.Font = null;
            this.pictureBox2.Image = global::SYMEVIO.Properties.Resources.ico_person_delete16;
            this.pictureBox2.ImageLocation = null;
            this.pictureBox2.Name = "pictureBox2";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox2.TabStop = false;
            // 
            // frmDeleteClient
            // 
            this.AcceptButton = this.OKB;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = null;
            this.CancelButton = this.AbbrechenB;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.AbbrechenB);
            this.Controls.Add(this.OKB);
            this.Controls.Add(this.rbtnDeleteFromDB);
            this.Controls.Add(this.rbtnRemoveFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteClient";
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnRemoveFolder;
        private System.Windows.Forms.RadioButton rbtnDeleteFromDB;
        private System.Windows.Forms.Button OKB;
        private System.Windows.Forms.Button AbbrechenB;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
    }
}
