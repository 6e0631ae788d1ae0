namespace SYMEVIO.Printing {
	partial class frmConfigDashas {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigDashas));
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOk = new Infragistics.Win.Misc.UltraButton();
			this.gbConfig = new Infragistics.Win.Misc.UltraGroupBox();
			this.labEbene = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tbEbene = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
			this.dbEnd = new SYMEVIO.Controls.AstroDateBoxEx();
			this.dbStart = new SYMEVIO.Controls.AstroDateBoxEx();
			this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
			this.rbPrintWysiwyg = new System.Windows.Forms.RadioButton();
			this.rbPrintConfig = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.gbConfig)).BeginInit();
			this.gbConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbEbene)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.Name = "btnOk";
			// 
			// gbConfig
			// 
			this.gbConfig.Controls.Add(this.labEbene);
			this.gbConfig.Controls.Add(this.label3);
			this.gbConfig.Controls.Add(this.label2);
			this.gbConfig.Controls.Add(this.label1);
			this.gbConfig.Controls.Add(this.tbEbene);
			this.gbConfig.Controls.Add(this.dbEnd);
			this.gbConfig.Controls.Add(this.dbStart);
			resources.ApplyResources(this.gbConfig, "gbConfig");
			this.gbConfig.Name = "gbConfig";
			// 
			// labEbene
			// 
			resources.ApplyResources(this.labEbene, "labEbene");
			this.labEbene.Name = "labEbene";
			this.inboxControlStyler1.SetStyleSettings(this.labEbene, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.inboxControlStyler1.SetStyleSettings(this.label3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.inboxControlStyler1.SetStyleSettings(this.label2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.inboxControlStyler1.SetStyleSettings(this.label1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			// 
			// tbEbene
			// 
			resources.ApplyResources(this.tbEbene, "tbEbene");
			this.tbEbene.MaxValue = 5;
			this.tbEbene.MinValue = 1;
			this.tbEbene.Name = "tbEbene";
			this.tbEbene.Value = 4;
			this.tbEbene.ValueObject = 4;
			this.tbEbene.ValueChanged += new System.EventHandler(this.tbEbene_ValueChanged);
			// 
			// dbEnd
			// 
			resources.ApplyResources(this.dbEnd, "dbEnd");
			this.dbEnd.Name = "dbEnd";
			this.dbEnd.Value = null;
			// 
			// dbStart
			// 
			resources.ApplyResources(this.dbStart, "dbStart");
			this.dbStart.Name = "dbStart";
			this.dbStart.Value = null;
			// 
			// rbPrintWysiwyg
			// 
			resources.ApplyResources(this.rbPrintWysiwyg, "rbPrintWysiwyg");
			this.rbPrintWysiwyg.Checked = true;
			this.rbPrintWysiwyg.Name = "rbPrintWysiwyg";
			this.inboxControlStyler1.SetStyleSettings(this.rbPrintWysiwyg, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.rbPrintWysiwyg.TabStop = true;
			this.rbPrintWysiwyg.UseVisualStyleBackColor = true;
			this.rbPrintWysiwyg.CheckedChanged += new System.EventHandler(this.rbPrintWysiwyg_CheckedChanged);
			// 
			// rbPrintConfig
			// 
			resources.ApplyResources(this.rbPrintConfig, "rbPrintConfig");
			this.rbPrintConfig.Name = "rbPrintConfig";
			this.inboxControlStyler1.SetStyleSettings(this.rbPrintConfig, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			this.rbPrintConfig.UseVisualStyleBackColor = true;
			this.rbPrintConfig.CheckedChanged += new System.EventHandler(this.rbPrintWysiwyg_CheckedChanged);
			// 
			// frmConfigDashas
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.rbPrintConfig);
			this.Controls.Add(this.rbPrintWysiwyg);
			this.Controls.Add(this.gbConfig);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfigDashas";
			this.ShowInTaskbar = false;
			this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.Default));
			((System.ComponentModel.ISupportInitialize)(this.gbConfig)).EndInit();
			this.gbConfig.ResumeLayout(false);
			this.gbConfig.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbEbene)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraButton btnOk;
		private Infragistics.Win.Misc.UltraGroupBox gbConfig;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinEditors.UltraTrackBar tbEbene;
		private SYMEVIO.Controls.AstroDateBoxEx dbEnd;
		private SYMEVIO.Controls.AstroDateBoxEx dbStart;
		private System.Windows.Forms.Label labEbene;
		private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
		private System.Windows.Forms.RadioButton rbPrintWysiwyg;
		private System.Windows.Forms.RadioButton rbPrintConfig;
	}
}
