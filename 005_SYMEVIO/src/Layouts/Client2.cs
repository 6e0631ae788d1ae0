/*
 * Lays out a client screen with two chart parts on the left, two list parts beside them and a tab
 * control below holding Gochar, Dashas and a Prashna page that starts hidden. The constructor
 * registers every part, hands the visible blocks to the view manager and applies the first view.
 * SetClientInfo then shows or hides the Prashna tab by client type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SYMEVIO.Code;
using SYMEVIOCore;

namespace SYMEVIO.Layouts
{
	/// <summary>
	/// полная карта рождения, гочар, дашаручи
	/// </summary>
	public class Client2 : SYMEVIO.Components.symevioLayout
	{
		private System.ComponentModel.IContainer components;
		private SYMEVIO.Parts.KundaliUC kundaliUC1;
        private SYMEVIO.Parts.KundaliUC kundaliUC2;
        private SYMEVIO.Parts.WhiteListUC whiteListUC1;
        private SYMEVIO.Parts.WhiteListUC whiteListUC2;
		/// <summary>
		/// SetClientInfo uses these tabs by index (0 is Gochar, 1 is Dashas, 2 is Prashna), so
		/// adding or reordering tabs changes what it shows and selects.
		/// </summary>
		private UltraTabControl tcDashas;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private SYMEVIO.Parts.GocharUC gocharUC1;
		private UltraTabPageControl ultraTabPageControl2;
		private SYMEVIO.Parts.DashasUC dashasUC1;
		private UltraTabPageControl ultraTabPageControl3;
        private SYMEVIO.Parts.PrashnaUC prashnaUC1;

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tcDashas = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gocharUC1 = new SYMEVIO.Parts.GocharUC();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.dashasUC1 = new SYMEVIO.Parts.DashasUC();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.prashnaUC1 = new SYMEVIO.Parts.PrashnaUC();
            this.kundaliUC1 = new SYMEVIO.Parts.KundaliUC();
            this.kundaliUC2 = new SYMEVIO.Parts.KundaliUC();
            this.whiteListUC1 = new SYMEVIO.Parts.WhiteListUC();
            this.whiteListUC2 = new SYMEVIO.Parts.WhiteListUC();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcDashas)).BeginInit();
            this.tcDashas.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDashas
            // 
            this.tcDashas.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcDashas.Controls.Add(this.ultraTabPageControl1);
            this.tcDashas.Controls.Add(this.ultraTabPageControl2);
            this.tcDashas.Controls.Add(this.ultraTabPageControl3);
            this.tcDashas.Location = new System.Drawing.Point(12, 420);
            this.tcDashas.Margin = new System.Windows.Forms.Padding(0);
            this.tcDashas.Name = "tcDashas";
            this.tcDashas.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcDashas.Size = new System.Drawing.Size(663, 166);
            this.tcDashas.TabIndex = 14;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Gochar";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Dashas";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Prashna";
            ultraTab3.Visible = false;
            this.tcDashas.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(659, 140);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gocharUC1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(659, 140);
            // 
            // gocharUC1
            // 
            this.gocharUC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
            this.gocharUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gocharUC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gocharUC1.IsPrimaryPart = false;
            this.gocharUC1.Location = new System.Drawing.Point(0, 0);
            this.gocharUC1.Margin = new System.Windows.Forms.Padding(0);
            this.gocharUC1.Name = "gocharUC1";
            this.gocharUC1.ParentLayout = null;
            this.gocharUC1.Size = new System.Drawing.Size(659, 140);
            this.gocharUC1.TabIndex = 1;
            this.gocharUC1.ViewMode = SYMEVIO.Parts.GocharUC.GocharViewMode.Full;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.dashasUC1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(637, 140);
            // 
            // dashasUC1
            // 
            this.dashasUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashasUC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dashasUC1.IsPrimaryPart = false;
            this.dashasUC1.Location = new System.Drawing.Point(0, 0);
            this.dashasUC1.Margin = new System.Windows.Forms.Padding(1);
            this.dashasUC1.Name = "dashasUC1";
            this.dashasUC1.ParentLayout = null;
            this.dashasUC1.Size = new System.Drawing.Size(637, 140);
            this.dashasUC1.TabIndex = 1;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.prashnaUC1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(637, 140);
            // 
            // prashnaUC1
            // 
            this.prashnaUC1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
            this.prashnaUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prashnaUC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prashnaUC1.IsPrimaryPart = false;
            this.prashnaUC1.Location = new System.Drawing.Point(0, 0);
            this.prashnaUC1.Name = "prashnaUC1";
            this.prashnaUC1.ParentLayout = null;
            this.prashnaUC1.Size = new System.Drawing.Size(637, 140);
            this.prashnaUC1.TabIndex = 0;
            // 
            // kundaliUC1
            // 
            this.kundaliUC1.IsPrimaryPart = false;
            this.kundaliUC1.Location = new System.Drawing.Point(12, 14);
            this.kundaliUC1.Margin = new System.Windows.Forms.Padding(0);
            this.kundaliUC1.Name = "kundaliUC1";
            this.kundaliUC1.ParentLayout = null;
            this.kundaliUC1.Size = new System.Drawing.Size(275, 192);
            this.kundaliUC1.TabIndex = 0;
            // 
            // kundaliUC2
            // 
            this.kundaliUC2.IsPrimaryPart = false;
            this.kundaliUC2.Location = new System.Drawing.Point(12, 216);
            this.kundaliUC2.Margin = new System.Windows.Forms.Padding(0);
            this.kundaliUC2.Name = "kundaliUC2";
            this.kundaliUC2.ParentLayout = null;
            this.kundaliUC2.Size = new System.Drawing.Size(275, 192);
            this.kundaliUC2.TabIndex = 1;
            // 
            // whiteListUC1
            // 
            this.whiteListUC1.DataSource = SYMEVIOCore.symevioClientDataItemType.Daivadnya;
            this.whiteListUC1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whiteListUC1.IsPrimaryPart = false;
            this.whiteListUC1.Location = new System.Drawing.Point(309, 14);
            this.whiteListUC1.Margin = new System.Windows.Forms.Padding(0);
            this.whiteListUC1.Name = "whiteListUC1";
            this.whiteListUC1.ParentLayout = null;
            this.whiteListUC1.Size = new System.Drawing.Size(366, 192);
            this.whiteListUC1.TabIndex = 5;
            this.whiteListUC1.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.BrownList;
            // 
            // whiteListUC2
            // 
            this.whiteListUC2.DataSource = SYMEVIOCore.symevioClientDataItemType.Daivadnya;
            this.whiteListUC2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.whiteListUC2.IsPrimaryPart = false;
            this.whiteListUC2.Location = new System.Drawing.Point(309, 216);
            this.whiteListUC2.Margin = new System.Windows.Forms.Padding(0);
            this.whiteListUC2.Name = "whiteListUC2";
            this.whiteListUC2.ParentLayout = null;
            this.whiteListUC2.Size = new System.Drawing.Size(366, 192);
            this.whiteListUC2.TabIndex = 6;
            this.whiteListUC2.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.BrownList;
            // 
            // Client2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.whiteListUC1);
            this.Controls.Add(this.kundaliUC1);
            this.Controls.Add(this.whiteListUC2);
            this.Controls.Add(this.kundaliUC2);
            this.Controls.Add(this.tcDashas);
            this.Name = "Client2";
            this.Size = new System.Drawing.Size(696, 599);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcDashas)).EndInit();
            this.tcDashas.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#endregion

		public Client2()
		{
			InitializeComponent();

			Initialized += new EventHandler(Client2_Initialized);
			// A window opened without settings raises no Initialized, so the mode is set here too.
			Client2_Initialized(this, EventArgs.Empty);

			_typ = LayoutType.Client2;
            // Only the second chart gets a default type, Navamsa; the first keeps the part's own
            // default.
            kundaliUC2.SetDefaultKundaliTyp(KundaliTypes.Find(KTyp.Navamsa));

			Parts.Add(kundaliUC1, this, true);
			Parts.Add(kundaliUC2, this, true);
			Parts.Add(whiteListUC1, this, true);
			Parts.Add(whiteListUC2, this, true);
			Parts.Add(dashasUC1, this, true);
			Parts.Add(gocharUC1, this, true);
			Parts.Add(prashnaUC1, this, true);

			// The tab control is handed over as one block rather than its inner parts.
			Views.SetHandledControls(new Control[] { kundaliUC1, kundaliUC2, whiteListUC1, whiteListUC2, tcDashas });

			// Index 0 is the view flagged true, and it is the one applied below.
			Views.Add(new symevioLayoutViewItem(null, Lang.Layout_ViewDefault, "Layout_Client2_0", true));
			Views.Add(new symevioLayoutViewItem(null, Lang.Layout2_View2, "Layout_Client2_1", false));

			Views.ApplyView(0);
		}

		private void Client2_Initialized(object sender, EventArgs e)
		{
			// This overrides the BrownList mode set in InitializeComponent, so the lower list
			// shows WhiteList while the upper list stays BrownList.
			whiteListUC2.TabMode = SYMEVIO.Parts.WhiteListUC.WhiteListTabMode.WhiteList;
		}

		public override void SetClientInfo(object Executor, SYMEVIO.Code.PartUpdateMode UpdateMode, object Value)
		{
			base.SetClientInfo(Executor, UpdateMode, Value);

			// Other update modes leave tab visibility and selection unchanged.
			if (UpdateMode == PartUpdateMode.ClientInfo)
			{
				if ((Client is symevioPrashnaClientItem))
				{
					tcDashas.Tabs[2].Visible = true;
					tcDashas.SelectedTab = tcDashas.Tabs[2];
				}
				else
				{
					// A non-prashna client gets the Prashna tab hidden and Dashas selected, not
					// Gochar; a prashna client instead gets tab 2 shown and selected.
					tcDashas.Tabs[2].Visible = false;
					tcDashas.SelectedTab = tcDashas.Tabs[1];
				}
			}
		}
	}
}
