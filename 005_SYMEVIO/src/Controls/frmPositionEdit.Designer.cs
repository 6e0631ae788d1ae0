namespace SYMEVIO.Controls
{
    partial class frmPositionEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPositionEdit));
            this.lvOrte = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtOrt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.labInfoPos = new System.Windows.Forms.Label();
            this.labInfoTime = new System.Windows.Forms.Label();
            this.labPosition = new System.Windows.Forms.Label();
            this.labZeit = new System.Windows.Forms.Label();
            this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.btnNewCity = new System.Windows.Forms.Button();
            this.btnEditCity = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvOrte
            // 
            this.lvOrte.AccessibleDescription = null;
            this.lvOrte.AccessibleName = null;
            resources.ApplyResources(this.lvOrte, "lvOrte");
            this.lvOrte.BackgroundImage = null;
            this.lvOrte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.lvOrte.Font = null;
            this.lvOrte.FullRowSelect = true;
            this.lvOrte.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvOrte.HideSelection = false;
            this.lvOrte.MultiSelect = false;
            this.lvOrte.Name = "lvOrte";
            this.lvOrte.SmallImageList = this.imageList1;
            this.inboxControlStyler1.SetStyleSettings(this.lvOrte, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.lvOrte.UseCompatibleStateImageBehavior = false;
            this.lvOrte.View = System.Windows.Forms.View.Details;
            this.lvOrte.SelectedIndexChanged += new System.EventHandler(this.lvOrte_SelectedIndexChanged);
            this.lvOrte.DoubleClick += new System.EventHandler(this.lvOrte_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ico_city_add16.png");
            // 
            // txtOrt
            // 
            this.txtOrt.AccessibleDescription = null;
            this.txtOrt.AccessibleName = null;
            resources.ApplyResources(this.txtOrt, "txtOrt");
            this.txtOrt.BackgroundImage = null;
            this.txtOrt.Font = null;
            this.txtOrt.Name = "txtOrt";
            this.inboxControlStyler1.SetStyleSettings(this.txtOrt, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.txtOrt.TextChanged += new System.EventHandler(this.txtOrt_TextChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = null;
            this.label4.Name = "label4";
            this.inboxControlStyler1.SetStyleSettings(this.label4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.Font = null;
            this.btnOk.Name = "btnOk";
            this.inboxControlStyler1.SetStyleSettings(this.btnOk, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.inboxControlStyler1.SetStyleSettings(this.btnClose, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // labInfoPos
            // 
            this.labInfoPos.AccessibleDescription = null;
            this.labInfoPos.AccessibleName = null;
            resources.ApplyResources(this.labInfoPos, "labInfoPos");
            this.labInfoPos.Font = null;
            this.labInfoPos.Name = "labInfoPos";
            this.inboxControlStyler1.SetStyleSettings(this.labInfoPos, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // labInfoTime
            // 
            this.labInfoTime.AccessibleDescription = null;
            this.labInfoTime.AccessibleName = null;
            resources.ApplyResources(this.labInfoTime, "labInfoTime");
            this.labInfoTime.Font = null;
            this.labInfoTime.Name = "labInfoTime";
            this.inboxControlStyler1.SetStyleSettings(this.labInfoTime, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // labPosition
            // 
            this.labPosition.AccessibleDescription = null;
            this.labPosition.AccessibleName = null;
            resources.ApplyResources(this.labPosition, "labPosition");
            this.labPosition.Font = null;
            this.labPosition.Name = "labPosition";
            this.inboxControlStyler1.SetStyleSettings(this.labPosition, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // labZeit
            // 
            this.labZeit.AccessibleDescription = null;
            this.labZeit.AccessibleName = null;
            resources.ApplyResources(this.labZeit, "labZeit");
            this.labZeit.Font = null;
            this.labZeit.Name = "labZeit";
            this.inboxControlStyler1.SetStyleSettings(this.labZeit, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            this.inboxControlStyler1.SetStyleSettings(this.label5, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // btnNewCity
            // 
            this.btnNewCity.AccessibleDescription = null;
            this.btnNewCity.AccessibleName = null;
            resources.ApplyResources(this.btnNewCity, "btnNewCity");
            this.btnNewCity.BackgroundImage = null;
            this.btnNewCity.Font = null;
            this.btnNewCity.Name = "btnNewCity";
            this.inboxControlStyler1.SetStyleSettings(this.btnNewCity, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnNewCity.UseVisualStyleBackColor = true;
            this.btnNewCity.Click += new System.EventHandler(this.btnNewCity_Click);
            // 
            // btnEditCity
            // 
            this.btnEditCity.AccessibleDescription = null;
            this.btnEditCity.AccessibleName = null;
            resources.ApplyResources(this.btnEditCity, "btnEditCity");
            this.btnEditCity.BackgroundImage = null;
            this.btnEditCity.Font = null;
            this.btnEditCity.Name = "btnEditCity";
            this.inboxControlStyler1.SetStyleSettings(this.btnEditCity, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.btnEditCity.UseVisualStyleBackColor = true;
            this.btnEditCity.Click += new System.EventHandler(this.btnEditCity_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = null;
            this.pictureBox1.AccessibleName = null;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = null;
            this.pictureBox1.Font = null;
            this.pictureBox1.Image = global::SYMEVIO.Properties.Resources.ico_city_add16;
            this.pictureBox1.ImageLocation = null;
            this.pictureBox1.Name = "pictureBox1";
            this.inboxControlStyler1.SetStyleSettings(this.pictureBox1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.AccessibleDescription = null;
            this.ultraGroupBox1.AccessibleName = null;
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.BackgroundImage = null;
            this.ultraGroupBox1.Controls.Add(this.btnEditCity);
            this.ultraGroupBox1.Controls.Add(this.btnNewCity);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.labZeit);
            this.ultraGroupBox1.Controls.Add(this.txtOrt);
            this.ultraGroupBox1.Controls.Add(this.labPosition);
            this.ultraGroupBox1.Controls.Add(this.lvOrte);
            this.ultraGroupBox1.Controls.Add(this.labInfoTime);
            this.ultraGroupBox1.Controls.Add(this.labInfoPos);
            this.ultraGroupBox1.Font = null;
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // frmPositionEdit
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPositionEdit";
            this.ShowInTaskbar = false;
            this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView lvOrte;
        private System.Windows.Forms.TextBox txtOrt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label labInfoPos;
        private System.Windows.Forms.Label labInfoTime;
        private System.Windows.Forms.Label labPosition;
        private System.Windows.Forms.Label labZeit;
        private System.Windows.Forms.ImageList imageList1;
        private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Button btnEditCity;
        private System.Windows.Forms.Button btnNewCity;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
    }
}
