namespace SYMEVIO.Parts
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Win;
	using System.Resources;

	partial class ClientPanelUC
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientPanelUC));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.btnVarshphal = new LanmeVel.COCheckButton();
			this.chkGochar = new LanmeVel.COCheckButton();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			this.btnInfo = new Infragistics.Win.Misc.UltraButton();
			this.btnTimePlanner = new Infragistics.Win.Misc.UltraButton();
			this.btnShadbala = new Infragistics.Win.Misc.UltraButton();
			this.btnDashas = new Infragistics.Win.Misc.UltraButton();
			this.btnUebersicht = new Infragistics.Win.Misc.UltraButton();
			this.btnKundali = new Infragistics.Win.Misc.UltraButton();
			this.NameL = new System.Windows.Forms.LinkLabel();
			this.cmsClient = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuClientEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.personDruckenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopyCLient = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDateEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDates = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPositions = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPrashnaEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrashnaCreate = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuClientOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.linkQuickLoad = new System.Windows.Forms.LinkLabel();
			this.pnlMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.cmsClient.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.pnlMain.Controls.Add(this.btnVarshphal);
			this.pnlMain.Controls.Add(this.chkGochar);
			this.pnlMain.Controls.Add(this.pbLogo);
			this.pnlMain.Controls.Add(this.btnInfo);
			this.pnlMain.Controls.Add(this.btnTimePlanner);
			this.pnlMain.Controls.Add(this.btnShadbala);
			this.pnlMain.Controls.Add(this.btnDashas);
			this.pnlMain.Controls.Add(this.btnUebersicht);
			this.pnlMain.Controls.Add(this.btnKundali);
			this.pnlMain.Controls.Add(this.linkQuickLoad);
			this.pnlMain.Controls.Add(this.NameL);
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Name = "pnlMain";
			// 
			// appearance1
			// 
			resources.ApplyResources(appearance1, "appearance1");
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			appearance1.ForceApplyResources = "FontData|";
			// 
			// btnVarshphal
			// 
			this.btnVarshphal.Appearance = appearance1;
			this.btnVarshphal.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			resources.ApplyResources(this.btnVarshphal, "btnVarshphal");
			this.btnVarshphal.Name = "btnVarshphal";
			this.btnVarshphal.Style = Infragistics.Win.EditCheckStyle.Button;
			this.btnVarshphal.Click += new System.EventHandler(this.btnVarshphal_Click);
			// 
			// appearance2
			// 
			resources.ApplyResources(appearance2, "appearance2");
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForceApplyResources = "FontData|";
			// 
			// chkGochar
			// 
			this.chkGochar.Appearance = appearance2;
			this.chkGochar.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			resources.ApplyResources(this.chkGochar, "chkGochar");
			this.chkGochar.Name = "chkGochar";
			this.chkGochar.Style = Infragistics.Win.EditCheckStyle.Button;
			this.chkGochar.Click += new System.EventHandler(this.chkGochar_Click);
			// 
			// pbLogo
			// 
			resources.ApplyResources(this.pbLogo, "pbLogo");
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.TabStop = false;
			// 
			// btnInfo
			// 
			resources.ApplyResources(this.btnInfo, "btnInfo");
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Click += new System.EventHandler(this.ClientInfoB_Click);
			// 
			// btnTimePlanner
			// 
			resources.ApplyResources(this.btnTimePlanner, "btnTimePlanner");
			this.btnTimePlanner.Name = "btnTimePlanner";
			this.btnTimePlanner.Click += new System.EventHandler(this.btnTimePlanner_Click);
			// 
			// btnShadbala
			// 
			resources.ApplyResources(this.btnShadbala, "btnShadbala");
			this.btnShadbala.Name = "btnShadbala";
			this.btnShadbala.Click += new System.EventHandler(this.WindowShadbalaB_Click);
			// 
			// btnDashas
			// 
			resources.ApplyResources(this.btnDashas, "btnDashas");
			this.btnDashas.Name = "btnDashas";
			this.btnDashas.Click += new System.EventHandler(this.WindowDashasB_Click);
			// 
			// btnUebersicht
			// 
			resources.ApplyResources(this.btnUebersicht, "btnUebersicht");
			this.btnUebersicht.Name = "btnUebersicht";
			this.btnUebersicht.Click += new System.EventHandler(this.WindowUebersicht1B_Click);
			// 
			// btnKundali
			// 
			resources.ApplyResources(this.btnKundali, "btnKundali");
			this.btnKundali.Name = "btnKundali";
			this.btnKundali.Click += new System.EventHandler(this.WindowKundaliB_Click);
			// 
			// NameL
			// 
			resources.ApplyResources(this.NameL, "NameL");
			this.NameL.Name = "NameL";
			this.NameL.TabStop = true;
			this.NameL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.NameL_LinkClicked);
			// 
			// cmsClient
			// 
			this.cmsClient.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuClientEdit,
            this.personDruckenToolStripMenuItem,
            this.mnuCopyCLient,
            this.mnuDateEdit,
            this.mnuDates,
            this.mnuPositions,
            this.toolStripMenuItem1,
            this.mnuPrashnaEdit,
            this.mnuPrashnaCreate,
            this.mnuSep1,
            this.mnuClientOpen});
			this.cmsClient.Name = "cmsClient";
			resources.ApplyResources(this.cmsClient, "cmsClient");
			// 
			// mnuClientEdit
			// 
			resources.ApplyResources(this.mnuClientEdit, "mnuClientEdit");
			this.mnuClientEdit.Image = global::SYMEVIO.Properties.Resources.ico_person_edit16;
			this.mnuClientEdit.Name = "mnuClientEdit";
			this.mnuClientEdit.Click += new System.EventHandler(this.mnuClientEdit_Click);
			// 
			// personDruckenToolStripMenuItem
			// 
			resources.ApplyResources(this.personDruckenToolStripMenuItem, "personDruckenToolStripMenuItem");
			this.personDruckenToolStripMenuItem.Image = global::SYMEVIO.Properties.Resources.ico_print16;
			this.personDruckenToolStripMenuItem.Name = "personDruckenToolStripMenuItem";
			this.personDruckenToolStripMenuItem.Click += new System.EventHandler(this.personDruckenToolStripMenuItem_Click);
			// 
			// mnuCopyCLient
			// 
			resources.ApplyResources(this.mnuCopyCLient, "mnuCopyCLient");
			this.mnuCopyCLient.Image = global::SYMEVIO.Properties.Resources.ico_person_add16;
			this.mnuCopyCLient.Name = "mnuCopyCLient";
			this.mnuCopyCLient.Click += new System.EventHandler(this.mnuCopyCLient_Click);
			// 
			// mnuDateEdit
			// 
			resources.ApplyResources(this.mnuDateEdit, "mnuDateEdit");
			this.mnuDateEdit.Image = global::SYMEVIO.Properties.Resources.ico_time16;
			this.mnuDateEdit.Name = "mnuDateEdit";
			this.mnuDateEdit.Click += new System.EventHandler(this.mnuDateEdit_Click);
			// 
			// mnuDates
			// 
			this.mnuDates.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
			resources.ApplyResources(this.mnuDates, "mnuDates");
			this.mnuDates.Name = "mnuDates";
			this.mnuDates.DropDownOpening += new System.EventHandler(this.mnuDates_DropDownOpening);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// mnuPositions
			// 
			this.mnuPositions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
			resources.ApplyResources(this.mnuPositions, "mnuPositions");
			this.mnuPositions.Name = "mnuPositions";
			this.mnuPositions.DropDownOpening += new System.EventHandler(this.mnuPositions_DropDownOpening);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// mnuPrashnaEdit
			// 
			this.mnuPrashnaEdit.Image = global::SYMEVIO.Properties.Resources.ico_prashna_edit16;
			this.mnuPrashnaEdit.Name = "mnuPrashnaEdit";
			resources.ApplyResources(this.mnuPrashnaEdit, "mnuPrashnaEdit");
			this.mnuPrashnaEdit.Click += new System.EventHandler(this.mnuPrashnaEdit_Click);
			// 
			// mnuPrashnaCreate
			// 
			resources.ApplyResources(this.mnuPrashnaCreate, "mnuPrashnaCreate");
			this.mnuPrashnaCreate.Image = global::SYMEVIO.Properties.Resources.ico_prashna16;
			this.mnuPrashnaCreate.Name = "mnuPrashnaCreate";
			this.mnuPrashnaCreate.Click += new System.EventHandler(this.mnuPrashnaCreate_Click);
			// 
			// mnuSep1
			// 
			this.mnuSep1.Name = "mnuSep1";
			resources.ApplyResources(this.mnuSep1, "mnuSep1");
			// 
			// mnuClientOpen
			// 
			this.mnuClientOpen.Image = global::SYMEVIO.Properties.Resources.ico_person16;
			this.mnuClientOpen.Name = "mnuClientOpen";
			resources.ApplyResources(this.mnuClientOpen, "mnuClientOpen");
			this.mnuClientOpen.Click += new System.EventHandler(this.mnuClientOpen_Click);
			// 
			// linkQuickLoad
			// 
			resources.ApplyResources(this.linkQuickLoad, "linkQuickLoad");
			this.linkQuickLoad.Name = "linkQuickLoad";
			this.linkQuickLoad.TabStop = true;
			this.linkQuickLoad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkQuickLoad_LinkClicked);
			// 
			// ClientPanelUC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.pnlMain);
			resources.ApplyResources(this, "$this");
			this.Name = "ClientPanelUC";
			this.pnlMain.ResumeLayout(false);
			this.pnlMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.cmsClient.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion The Component Designer Generated Code

		#region Control References

		public System.Windows.Forms.PictureBox pbLogo;

		#endregion

		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.LinkLabel NameL;
		private System.Windows.Forms.ContextMenuStrip cmsClient;
		private System.Windows.Forms.ToolStripMenuItem mnuClientOpen;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuClientEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuDateEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuDates;
		private System.Windows.Forms.ToolStripMenuItem mnuPositions;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private Infragistics.Win.Misc.UltraButton btnInfo;
		private Infragistics.Win.Misc.UltraButton btnShadbala;
		private Infragistics.Win.Misc.UltraButton btnDashas;
		private Infragistics.Win.Misc.UltraButton btnUebersicht;
		private Infragistics.Win.Misc.UltraButton btnKundali;
		private System.Windows.Forms.ToolStripMenuItem mnuCopyCLient;
		private System.Windows.Forms.ToolStripSeparator mnuSep1;
		private System.Windows.Forms.ToolStripMenuItem mnuPrashnaCreate;
		private System.Windows.Forms.ToolStripMenuItem mnuPrashnaEdit;
		private LanmeVel.COCheckButton chkGochar;
		private LanmeVel.COCheckButton btnVarshphal;
		private Infragistics.Win.Misc.UltraButton btnTimePlanner;
		private System.Windows.Forms.ToolStripMenuItem personDruckenToolStripMenuItem;
		private System.Windows.Forms.LinkLabel linkQuickLoad;
	}
	
}
