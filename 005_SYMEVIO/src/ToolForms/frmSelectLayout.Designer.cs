namespace SYMEVIO.ToolForms
{
	public partial class frmSelectLayout : System.Windows.Forms.Form
	{

#region " Vom Windows Form-Designer generierter Code "

		//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if ((!(components == null))) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		//Für Windows Form-Designer erforderlich
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label InfoL;
		private VelteVo.CoToggleButton btnP1;
		private VelteVo.CoToggleButton btnP2;
		private VelteVo.CoToggleButton btnP3;
		private VelteVo.CoToggleButton btnP4;
		private VelteVo.CoToggleButton btnP6;
		private VelteVo.CoToggleButton btnP1Btr;
		private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
		private Infragistics.Win.Misc.UltraButton ultraButton1;
		private System.Windows.Forms.Label labAnzahlPersonen;
		private VelteVo.CoToggleButton btnP1TP;

		//HINWEIS: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
		//Sie kann mit dem Windows Form-Designer modifiziert werden.  
		//Verwenden Sie nicht den Code-Editor zur Bearbeitung.
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectLayout));
			this.InfoL = new System.Windows.Forms.Label();
			this.btnP1 = new VelteVo.CoToggleButton();
			this.btnP2 = new VelteVo.CoToggleButton();
			this.btnP3 = new VelteVo.CoToggleButton();
			this.btnP4 = new VelteVo.CoToggleButton();
			this.btnP6 = new VelteVo.CoToggleButton();
			this.btnP1Btr = new VelteVo.CoToggleButton();
			this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
			this.labAnzahlPersonen = new System.Windows.Forms.Label();
			this.btnP1TP = new VelteVo.CoToggleButton();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
			this.SuspendLayout();
			//
			//InfoL
			//
			this.InfoL.AccessibleDescription = null;
			this.InfoL.AccessibleName = null;
			resources.ApplyResources(this.InfoL, "InfoL");
			this.InfoL.Name = "InfoL";
			this.inboxControlStyler1.SetStyleSettings(this.InfoL, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			//
			//btnP1
			//
			this.btnP1.AccessibleDescription = null;
			this.btnP1.AccessibleName = null;
			resources.ApplyResources(this.btnP1, "btnP1");
			this.btnP1.BackgroundImage = null;
			this.btnP1.Checked = false;
			this.btnP1.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnP1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnP1.Font = null;
			this.btnP1.Image = global::SYMEVIO.Properties.Resources.person_1;
			this.btnP1.Name = "btnP1";
			this.inboxControlStyler1.SetStyleSettings(this.btnP1, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			this.btnP1.Tag = "0";
			this.btnP1.UseVisualStyleBackColor = false;
			this.btnP1.Click += new System.EventHandler(coToggleButton5_Click);
			//
			//btnP2
			//
			this.btnP2.AccessibleDescription = null;
			this.btnP2.AccessibleName = null;
			resources.ApplyResources(this.btnP2, "btnP2");
			this.btnP2.BackgroundImage = null;
			this.btnP2.Checked = false;
			this.btnP2.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnP2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnP2.Font = null;
			this.btnP2.Image = global::SYMEVIO.Properties.Resources.person_2;
			this.btnP2.Name = "btnP2";
			this.inboxControlStyler1.SetStyleSettings(this.btnP2, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			this.btnP2.Tag = "1";
			this.btnP2.UseVisualStyleBackColor = false;
			this.btnP2.Click += new System.EventHandler(coToggleButton5_Click);
			//
			//btnP3
			//
			this.btnP3.AccessibleDescription = null;
			this.btnP3.AccessibleName = null;
			resources.ApplyResources(this.btnP3, "btnP3");
			this.btnP3.BackgroundImage = null;
			this.btnP3.Checked = false;
			this.btnP3.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnP3.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnP3.Font = null;
			this.btnP3.Image = global::SYMEVIO.Properties.Resources.person_3;
			this.btnP3.Name = "btnP3";
			this.inboxControlStyler1.SetStyleSettings(this.btnP3, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			this.btnP3.Tag = "2";
			this.btnP3.UseVisualStyleBackColor = false;
			this.btnP3.Click += new System.EventHandler(coToggleButton5_Click);
			//
			//btnP4
			//
			this.btnP4.AccessibleDescription = null;
			this.btnP4.AccessibleName = null;
			resources.ApplyResources(this.btnP4, "btnP4");
			this.btnP4.BackgroundImage = null;
			this.btnP4.Checked = false;
			this.btnP4.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnP4.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnP4.Font = null;
			this.btnP4.Image = global::SYMEVIO.Properties.Resources.person_4;
			this.btnP4.Name = "btnP4";
			this.inboxControlStyler1.SetStyleSettings(this.btnP4, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			this.btnP4.Tag = "3";
			this.btnP4.UseVisualStyleBackColor = false;
			this.btnP4.Click += new System.EventHandler(coToggleButton5_Click);
			//
			//btnP6
			//
			this.btnP6.AccessibleDescription = null;
			this.btnP6.AccessibleName = null;
			resources.ApplyResources(this.btnP6, "btnP6");
			this.btnP6.BackgroundImage = null;
			this.btnP6.Checked = false;
			this.btnP6.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnP6.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnP6.Font = null;
			this.btnP6.Image = global::SYMEVIO.Properties.Resources.person_6;
			this.btnP6.Name = "btnP6";
			this.inboxControlStyler1.SetStyleSettings(this.btnP6, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			this.btnP6.Tag = "4";
			this.btnP6.UseVisualStyleBackColor = false;
			this.btnP6.Click += new System.EventHandler(coToggleButton5_Click);
			//
			//btnP1Btr
			//
			this.btnP1Btr.AccessibleDescription = null;
			this.btnP1Btr.AccessibleName = null;
			resources.ApplyResources(this.btnP1Btr, "btnP1Btr");
			this.btnP1Btr.BackgroundImage = null;
			this.btnP1Btr.Checked = false;
			this.btnP1Btr.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnP1Btr.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnP1Btr.Font = null;
			this.btnP1Btr.Image = global::SYMEVIO.Properties.Resources.person_btr;
			this.btnP1Btr.Name = "btnP1Btr";
			this.inboxControlStyler1.SetStyleSettings(this.btnP1Btr, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			this.btnP1Btr.Tag = "5";
			this.btnP1Btr.UseVisualStyleBackColor = false;
			this.btnP1Btr.Click += new System.EventHandler(coToggleButton5_Click);
			//
			//labAnzahlPersonen
			//
			this.labAnzahlPersonen.AccessibleDescription = null;
			this.labAnzahlPersonen.AccessibleName = null;
			resources.ApplyResources(this.labAnzahlPersonen, "labAnzahlPersonen");
			this.labAnzahlPersonen.Font = null;
			this.labAnzahlPersonen.Name = "labAnzahlPersonen";
			this.inboxControlStyler1.SetStyleSettings(this.labAnzahlPersonen, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			//
			//btnP1TP
			//
			this.btnP1TP.AccessibleDescription = null;
			this.btnP1TP.AccessibleName = null;
			resources.ApplyResources(this.btnP1TP, "btnP1TP");
			this.btnP1TP.BackgroundImage = null;
			this.btnP1TP.Checked = false;
			this.btnP1TP.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.btnP1TP.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnP1TP.Font = null;
			this.btnP1TP.Image = global::SYMEVIO.Properties.Resources.person_zp;
			this.btnP1TP.Name = "btnP1TP";
			this.inboxControlStyler1.SetStyleSettings(this.btnP1TP, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			this.btnP1TP.Tag = "6";
			this.btnP1TP.UseVisualStyleBackColor = false;
			this.btnP1TP.Click += new System.EventHandler(coToggleButton5_Click);
			//
			//ultraButton1
			//
			this.ultraButton1.AccessibleDescription = null;
			this.ultraButton1.AccessibleName = null;
			resources.ApplyResources(this.ultraButton1, "ultraButton1");
			this.ultraButton1.BackgroundImage = null;
			this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButton1.Font = null;
			this.ultraButton1.Name = "ultraButton1";
			//
			//frmSelectLayout
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.labAnzahlPersonen);
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.btnP6);
			this.Controls.Add(this.btnP4);
			this.Controls.Add(this.btnP3);
			this.Controls.Add(this.btnP2);
			this.Controls.Add(this.btnP1Btr);
			this.Controls.Add(this.btnP1TP);
			this.Controls.Add(this.btnP1);
			this.Controls.Add(this.InfoL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectLayout";
			this.ShowInTaskbar = false;
			this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings("", Infragistics.Win.DefaultableBoolean.False));
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

#endregion

	}
}
