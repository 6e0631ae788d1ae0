/*
 * Shows a client's birth data and derived chart values as a grouped list, and keeps one editable
 * text per client: notes for ordinary clients, the follow-up text for prashna clients. Init first
 * writes out pending edits of the previously shown client, then picks the visible tab by client
 * type and reloads the list and the matching text. Each editor has a dirty flag set by TextChanged
 * and remembers the item it was loaded for. The save methods write to that remembered item rather
 * than to the current Client, so edits land on the record they were typed for even after Client
 * has changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SYMEVIOCore;
using SYMEVIO.Code;
using TorraVex;

namespace SYMEVIO.Parts
{
	/// <summary>
	/// Panel with three tabs. Tab 0 lists the client's data, tab 1 holds free-text notes and tab 2
	/// holds the follow-up to a question chart. Pending edits are saved when a text box loses focus,
	/// before Init loads the panel again, or when the parent form closes.
	/// </summary>
	public class ClientInfoUC : symevioPart
	{
		#region ncode auto-generated 

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Details view without visible headers: the first column holds the caption, the second the
		/// value, and ShowInformation sorts rows into ListViewGroups.
		/// </summary>
		private System.Windows.Forms.ListView Liste;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.TextBox NotizenM;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tcTabs;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private System.Windows.Forms.TextBox txtWerdegang;
		private System.Windows.Forms.Label labFrage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labZeit;
		private System.Windows.Forms.Label label3;
	#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientInfoUC));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.Liste = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.NotizenM = new System.Windows.Forms.TextBox();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.labZeit = new System.Windows.Forms.Label();
			this.txtWerdegang = new System.Windows.Forms.TextBox();
			this.labFrage = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tcTabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcTabs)).BeginInit();
			this.tcTabs.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.Liste);
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// Liste
			// 
			this.Liste.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			resources.ApplyResources(this.Liste, "Liste");
			this.Liste.FullRowSelect = true;
			this.Liste.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.Liste.MultiSelect = false;
			this.Liste.Name = "Liste";
			this.Liste.UseCompatibleStateImageBehavior = false;
			this.Liste.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.NotizenM);
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			// 
			// NotizenM
			// 
			resources.ApplyResources(this.NotizenM, "NotizenM");
			this.NotizenM.Name = "NotizenM";
			this.NotizenM.TextChanged += new System.EventHandler(this.NotizenM_TextChanged);
			this.NotizenM.Leave += new System.EventHandler(this.NotizenM_Leave);
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.labZeit);
			this.ultraTabPageControl3.Controls.Add(this.txtWerdegang);
			this.ultraTabPageControl3.Controls.Add(this.labFrage);
			this.ultraTabPageControl3.Controls.Add(this.label2);
			this.ultraTabPageControl3.Controls.Add(this.label3);
			this.ultraTabPageControl3.Controls.Add(this.label1);
			resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// labZeit
			// 
			resources.ApplyResources(this.labZeit, "labZeit");
			this.labZeit.BackColor = System.Drawing.Color.Transparent;
			this.labZeit.Name = "labZeit";
			// 
			// txtWerdegang
			// 
			resources.ApplyResources(this.txtWerdegang, "txtWerdegang");
			this.txtWerdegang.Name = "txtWerdegang";
			this.txtWerdegang.TextChanged += new System.EventHandler(this.txtWerdegang_TextChanged);
			this.txtWerdegang.Leave += new System.EventHandler(this.txtWerdegang_Leave);
			// 
			// labFrage
			// 
			resources.ApplyResources(this.labFrage, "labFrage");
			this.labFrage.BackColor = System.Drawing.Color.Transparent;
			this.labFrage.Name = "labFrage";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// tcTabs
			// 
			this.tcTabs.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tcTabs.Controls.Add(this.ultraTabPageControl1);
			this.tcTabs.Controls.Add(this.ultraTabPageControl2);
			this.tcTabs.Controls.Add(this.ultraTabPageControl3);
			resources.ApplyResources(this.tcTabs, "tcTabs");
			this.tcTabs.Name = "tcTabs";
			this.tcTabs.SharedControlsPage = this.ultraTabSharedControlsPage1;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			ultraTab1.ForceApplyResources = "";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			ultraTab2.ForceApplyResources = "";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab3, "ultraTab3");
			ultraTab3.ForceApplyResources = "";
			this.tcTabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// ClientInfoUC
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tcTabs);
			resources.ApplyResources(this, "$this");
			this.Name = "ClientInfoUC";
			this.ParentChanged += new System.EventHandler(this.ClientInfoUC_ParentChanged);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tcTabs)).EndInit();
			this.tcTabs.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public ClientInfoUC()
		{
			_typ = PartType.ClientInfo;
			Caption = "Info 1;Info 1;Info 1";
			this.OptimalSize.Width = 490;
			this.OptimalSize.Height = 450;
			InitializeComponent();
		}

		/// <summary>
		/// ParentForm is null until the control sits on a form, so the closing hook can only be
		/// attached once a parent chain to a form exists.
		/// </summary>
		private void ClientInfoUC_ParentChanged(object sender, EventArgs e)
		{
			if (ParentForm != null)
			{
				ParentForm.FormClosing += ParentForm_FormClosing;
			}
		}

		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveNotizen();
			SavePrashna();
		}

		public override void Init(PartUpdateMode Mode)
		{
			base.Init(Mode);
			// Saving comes before the null check and the reload, so edits made for the previous
			// client are stored under that client even when the new Client is null.
			SaveNotizen();
			SavePrashna();
			if (Client == null) return;

			// Prashna clients get the follow-up tab shown and selected with the notes tab hidden;
			// all other clients get the reverse, with the data tab selected.
			if (Client is symevioPrashnaClientItem)
			{
				tcTabs.Tabs[1].Visible = false;
				tcTabs.Tabs[2].Visible = true;
				tcTabs.SelectedTab = tcTabs.Tabs[2];
				ShowInformation();
				LoadPrashna();
			}
			else
			{
				tcTabs.Tabs[1].Visible = true;
				tcTabs.Tabs[2].Visible = false;
				// The selection only moves when another tab is selected, for example tab 2 left
				// over from a prashna client, which is now hidden.
				if (tcTabs.SelectedTab != tcTabs.Tabs[0])
				{
					tcTabs.SelectedTab = tcTabs.Tabs[0];
				}
				ShowInformation();
				LoadNotizen();
			}
		}

		public void ShowInformation()
		{
			Liste.BeginUpdate();
			Liste.Items.Clear();
			string Titel = Client is symevioPrashnaClientItem ? Lang.Prashna : Lang.Person;
			// Used only for the shift in days shown by the DashasShiftShort row.
			dalvinorDashas ds = new dalvinorDashas(Client.OriginalBirthData.PlaceLocal);
			ListViewGroup Gruppe = Liste.Groups.Add("Person", Titel);
			AddItem(Lang.Name, Client.DisplayName, Gruppe);
			AddItem(Lang.Gender, vedStrings.GenderToString(Client.Gender), Gruppe);
			AddItem(Lang.BirthplaceCountry, Client.OriginalBirthData.Pos.Row.city + "(" + Client.OriginalBirthData.Pos.Row.country + ")", Gruppe);
			AddItem(Lang.BirthplaceDetails, Client.OriginalBirthData.PlaceLocal.Longitude.ToWorldPositionString(true) + ", " + Client.OriginalBirthData.PlaceLocal.Latitude.ToWorldPositionString(false), Gruppe);
			AddItem(Lang.ActualBirthtime, Client.OriginalBirthData.PlaceLocal.Date.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.FullTimeSeconds), Gruppe);
			AddItem(Lang.DefaultBirthtime, Client.OriginalBirthData.DefaultTimeLocal.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.FullTimeSeconds), Gruppe);
			AddItem(Lang.TimezoneLong + " / " + Lang.DSTLong, Client.OriginalBirthData.PlaceLocal.TimeZoneString + " / " + Client.OriginalBirthData.PlaceLocal.DST.ToString(), Gruppe);
			AddItem(Lang.DashasWhenBirth, vedStrings.DashaItemsToString(dalvinorKundali.GetDashasRunning(Client.OriginalBirthData.PlaceLocal), "", true, false), Gruppe);
			AddItem(Lang.DashasShiftShort1, string.Format(Lang.DashasShiftShort2, ds.DaysShiftLater), Gruppe);
			AddItem(Lang.Age, TorraVex.Date.AstroDateFct.GetAgeEx(Client.OriginalBirthData.DefaultTimeLocal).ToString(), Gruppe);

			Gruppe = Liste.Groups.Add("Zusatz", Lang.ExtendedInformations);
			KundaliResults K = Client.OriginalBirthData.Kundali.Astro;
			AddItem(Lang.Ishtakala, Client.OriginalBirthData.Kundali.Astro.IshtkalS, Gruppe);
			AddItem(Lang.Vara, vedStrings.VaraToString(K.Vara, true), Gruppe);
			AddItem(Lang.HoraLord, vedStrings.GrahaToString(K.HoraLord, vedStrings.UseSanskrit), Gruppe);
			AddItem(Lang.Tithi, vedStrings.TithiToString(K.Tithi), Gruppe);
			AddItem(Lang.Yoga, vedStrings.YogaToString(K.Yoga), Gruppe);
			AddItem(Lang.Karana, vedStrings.KaranToString(K.Karana), Gruppe);
			AddItem(Lang.Sunrise, K.Sunrise.ToTimeString(), Gruppe);
			AddItem(Lang.Sunset, K.Sunset.ToTimeString(), Gruppe);
			AddItem(Lang.LengthOfDay, Conv.TimeSpanToString(K.LengthOfDay), Gruppe);
			AddItem(Lang.LengthOfNight, Conv.TimeSpanToString(K.LengthOfNight), Gruppe);
			AddItem(Lang.Total, Conv.TimeSpanToString(K.LengthOfNight + K.LengthOfDay), Gruppe);
			AddItem(Lang.Ayanamsh, K.Ayanamsh.ToWorldString(), Gruppe);
			AddItem(Lang.SiderealTime, K.SiderealTime.ToTimeString(), Gruppe);

			AddItem(Lang.DasamLagna, K.DashamLagna.RemainderFrom30.ToString() + ", " + K.DashamLagna.SegmentFrom30Part, Gruppe);
			AddItem(Lang.Pranpada, K.PranpadLong.RemainderFrom30.ToString() + ", " + K.PranpadLong.SegmentFrom30Part, Gruppe);
			AddItem(Lang.Gulika, K.GulikaLong.RemainderFrom30.ToString() + ", " + K.GulikaLong.SegmentFrom30Part, Gruppe);

			Gruppe = Liste.Groups.Add("Gochar", Lang.Dashas + "/" + Lang.Gochar);
			// The gochar group is always added; without gochar data it holds a single caption-only
			// row.
			if (Client.HasGocharData)
			{
				AddItem(Lang.PlaceCountry, Client.GocharData.Pos.Row.city + "(" + Client.GocharData.Pos.Row.country + ")", Gruppe);
				AddItem(Lang.PlaceDetails, Client.GocharData.PlaceLocal.Longitude.ToWorldPositionString(true) + ", " + Client.GocharData.PlaceLocal.Latitude.ToWorldPositionString(false), Gruppe);
				AddItem(Lang.Date, Client.GocharData.PlaceLocal.Date.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.FullTimeSeconds), Gruppe);
				AddItem(Lang.TimezoneLong + " / " + Lang.DSTLong, Client.GocharData.PlaceLocal.TimeZoneString + " / " + Client.GocharData.PlaceLocal.DST.ToString(), Gruppe);
				// Running dashas here are computed from BirthData at the gochar time set, not from
				// OriginalBirthData as in the birth group.
				AddItem(Lang.Dashas, vedStrings.DashaItemsToString(dalvinorKundali.GetBTRDashasRunning(Client.BirthData.PlaceLocal, Client.GocharData.PlaceLocal.GetTimeSet(true)), "", true, false), Gruppe);
			}
			else
			{
				AddItem(Lang.PromptNotCalculated, null, Gruppe);
			}

			// The Varshphal group exists only in that view mode, and its age is measured up to the
			// Varshphal date.
			if (Client.Mode == symevioClientItem.ViewMode.Varshphal)
			{
				Gruppe = Liste.Groups.Add("Varshphal", Lang.Varshphal);
				AddItem(Lang.Date, Client.VarshBirthData.PlaceLocal.Date.ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.FullTimeSeconds), Gruppe);
				AddItem(Lang.Age, TorraVex.Date.AstroDateFct.GetAgeEx(Client.OriginalBirthData.DefaultTimeLocal, Client.VarshphalDateLocal).ToString(), Gruppe);
			}
			Liste.EndUpdate();
		}

		private void AddItem(string Caption, string Value, ListViewGroup Gruppe)
		{
			ListViewItem l = Liste.Items.Add(Caption);
			// A null or empty value adds no subitem, so the row shows its caption with an empty
			// value column.
			if (!string.IsNullOrEmpty(Value)) l.SubItems.Add(Value);
			l.Group = Gruppe;
		}

		public override string GetPrintableOutput(int Width, int Height)
		{
			// Always an empty string, whatever size is requested.
			return "";
		}

		/// <summary>
		/// Set by every TextChanged of the notes box, including changes made in code; cleared only
		/// by LoadNotizen and a successful SaveNotizen.
		/// </summary>
		private bool NotizenDirty;

		/// <summary>
		/// The client whose notes are in the box; SaveNotizen writes under this client's ID, not
		/// under the current Client.
		/// </summary>
		private symevioClientItem NotizenClient;

		private void LoadNotizen()
		{
			NotizenClient = Client;
			NotizenM.Text = DataCmd.Item.readClientNotizen(Client.ClientID);
			// Setting Text above raises TextChanged and marks the notes dirty, so the flag is
			// cleared afterwards to avoid writing back the text just read.
			NotizenDirty = false;
		}

		private void SaveNotizen()
		{
			// This also returns when no notes were loaded, because ClientID would need a client.
			if (!NotizenDirty || NotizenClient == null) return;
			DataCmd.Item.setClientNotizen(NotizenClient.ClientID, NotizenM.Text);
			NotizenDirty = false;
		}

		private void NotizenM_Leave(object sender, EventArgs e)
		{
			SaveNotizen();
		}

		private void NotizenM_TextChanged(object sender, EventArgs e)
		{
			NotizenDirty = true;
		}

		private void LoadPrashna()
		{
			// The cast holds because Init calls this only when Client is a
			// symevioPrashnaClientItem.
			PrashnaItem p = ((symevioPrashnaClientItem)Client).Prashna;
			LoadedPrashna = p;
			labFrage.Text = p.Row.frage;
			// A null follow-up column in the row shows as an empty box.
			if (!p.Row.IswerdegangNull()) txtWerdegang.Text = p.Row.werdegang;
			else txtWerdegang.Text = "";
			labZeit.Text = p.Datum.ToDateTimeString();
			// Cleared after the text is set, for the same reason as in LoadNotizen.
			WerdegangDirty = false;
		}

		private bool WerdegangDirty;

		private PrashnaItem LoadedPrashna;

		/// <summary>
		/// Saves into the prashna that LoadPrashna last loaded, which Init does only for prashna
		/// clients.
		/// </summary>
		private void SavePrashna()
		{
			if (!WerdegangDirty || LoadedPrashna == null) return;
			PrashnaItem p = LoadedPrashna;
			// The flag is cleared only after Save returns, so if UpdateText or Save throws, the
			// edit stays pending and is tried again on the next save trigger.
			p.UpdateText(txtWerdegang.Text);
			p.Save();
			WerdegangDirty = false;
		}

		private void txtWerdegang_Leave(object sender, EventArgs e)
		{
			SavePrashna();
		}

		private void txtWerdegang_TextChanged(object sender, EventArgs e)
		{
			WerdegangDirty = true;
		}
	}
}
