/*
 * A panel for one layout that shows the current client's name and age, opens related windows
 * through Program.WinManager and offers client actions in a context menu opened from the name
 * link. SetParentLayout keeps a ViewChanged subscription on the current layout's views, and each
 * change rebuilds a row of numbered buttons, one per view, that switch views. Init syncs the
 * Gochar and Varshphal toggles from the layout and client, then UpdateClientInfo enables or
 * disables the controls depending on whether a client is present. The dates and positions submenus
 * are rebuilt from the client's stored rows each time they open, and their items carry row IDs in
 * Tag for the click handlers.
 */
namespace SYMEVIO.Parts
{
	using SYMEVIO.Code;
	using SYMEVIO.Components;
	using SYMEVIO.Controls;
	using SYMEVIO.Printing;
	using SYMEVIO.ToolForms;
	using SYMEVIOCore;
	using static SYMEVIOCore.DataSets.DBDefinitions;
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.CheckEditor;
	using System.Resources;
	using System.Drawing;

	public partial class ClientPanelUC : symevioPart
	{
		/// <summary>
		/// Buttons built by CreateAUButtons, where index i belongs to view i of the layout; null
		/// when there are fewer than two views or after RemoveAUButtons.
		/// </summary>
		private UltraCheckEditor[] AUButtons;

		public ClientPanelUC()
		{
			InitializeComponent();
			base._typ = PartType.ClientPanel;

			// Everything starts disabled and only UpdateClientInfo re-enables the controls once
			// HasClient is true.
			SetButtonsEnabled(false);

			// Tooltips are registered with this part as owner, so the single RemoveTips(this) call
			// in DeInit can drop them all again.
			if (!Program.IsInDesignerMode)
			{
				Program.Tips.RegisterControl(this, btnInfo, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipClientInfoWindow);
				Program.Tips.RegisterControl(this, btnKundali, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipKundaliWindow);
				Program.Tips.RegisterControl(this, btnUebersicht, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipListWindow);
				Program.Tips.RegisterControl(this, btnDashas, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipDashasWindow);
				Program.Tips.RegisterControl(this, btnShadbala, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipShadbalaWindow);
				Program.Tips.RegisterControl(this, btnTimePlanner, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipTimeOptimizerWindow);
				Program.Tips.RegisterControl(this, btnVarshphal, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipVarshphalaWindow);
				Program.Tips.RegisterControl(this, chkGochar, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.OpenWindow, Lang.TipGocharSwitch);
				Program.Tips.RegisterControl(this, NameL, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.PersonMenu, Lang.TipClientEditWindow);
				Program.Tips.RegisterControl(this, linkQuickLoad, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.PersonMenu, Lang.TipClientEditWindow);
			}
		}

		/// <summary>
		/// Read-only carrier for a client item, set once in the constructor.
		/// </summary>
		public class ClientInfoChangedEventArgs : EventArgs
		{
			private symevioClientItem fClient;

			public symevioClientItem Client
			{
				get { return fClient; }
			}

			public ClientInfoChangedEventArgs(symevioClientItem Client)
			{
				this.fClient = Client;
			}
		}

		public delegate void ClientInfoChangedEventHandler(object sender, ClientInfoChangedEventArgs e);

		/// <summary>
		/// Read-only carrier for an AstroDate, set once in the constructor.
		/// </summary>
		public class SyncDateEventArgs : EventArgs
		{
			private TorraVex.Date.AstroDate fGocharDate;

			public TorraVex.Date.AstroDate GocharDate
			{
				get { return fGocharDate; }
			}

			public SyncDateEventArgs(TorraVex.Date.AstroDate GocharDate)
			{
				this.fGocharDate = GocharDate;
			}
		}

		public delegate void SyncDateEventHandler(object sender, SyncDateEventArgs e);

		/// <summary>
		/// The ViewChanged handler is moved from the old layout to the new one. Unsubscribing
		/// before the base call matters because SymevioLayout changes with it, and a stale
		/// subscription would keep rebuilding buttons for a layout this part no longer shows.
		/// </summary>
		public override void SetParentLayout(IPartDisplayer NewParentLayout)
		{
			if (SymevioLayout != null)
				SymevioLayout.Views.ViewChanged -= new EventHandler(Views_ViewChanged);

			base.SetParentLayout(NewParentLayout);

			if (SymevioLayout != null)
				SymevioLayout.Views.ViewChanged += new EventHandler(Views_ViewChanged);
		}

		public override void Init(PartUpdateMode Mode)
		{
			// Without a layout the toggles are left as they are, because GocharVisible has no
			// source.
			if (SymevioLayout == null)
				return;

			chkGochar.Checked = SymevioLayout.GocharVisible;

			// Varshphal is checked only for a client in Varshphal view mode, and is cleared when
			// there is no client.
			if (Client != null)
				btnVarshphal.Checked = (Client.Mode == symevioClientItem.ViewMode.Varshphal);
			else
				btnVarshphal.Checked = false;

			UpdateClientInfo();
		}

		public override void DeInit()
		{
			// This also removes the tips of the dynamic view buttons, since they were registered
			// with this part as owner.
			Program.Tips.RemoveTips(this);

			base.DeInit();
		}

		private void Client_VarshphalModeChanged(object sender, EventArgs e)
		{
			btnVarshphal.SetChecked(Client.Mode == symevioClientItem.ViewMode.Varshphal);
		}

		// click on a view button in submenu
		private void ApplyViewMenu_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem tsi = sender as ToolStripMenuItem;
			// Only items whose Tag holds a layout view apply one, and other items are ignored.
			if (tsi.Tag is symevioLayoutViewItem)
			{
				symevioLayoutViewItem view = (symevioLayoutViewItem)tsi.Tag;
				SymevioLayout.Views.ApplyView(view);
			}
		}

		// click on a extra view button
		private void ApplyViewButton_Click(object sender, EventArgs e)
		{
			UltraCheckEditor b = sender as UltraCheckEditor;

			// The Tag is the view that CreateAUButtons stored on the button.
			if (b.Tag is symevioLayoutViewItem)
			{
				symevioLayoutViewItem view = (symevioLayoutViewItem)b.Tag;
				SymevioLayout.Views.ApplyView(view);
			}
		}

		private void UpdateClientInfo()
		{
			SetButtonsEnabled(HasClient);
			if (!HasClient) return;

			// In Varshphal mode the age runs from the original birth time to the Varshphal date,
			// giving text like "Name (Vph: age)". Otherwise it is the one-argument age from the
			// current birth data, like "Name (age)".
			if (Client.Mode == symevioClientItem.ViewMode.Varshphal)
			{
				NameL.Text = Client.ToString() + " (Vph: " + TorraVex.Date.AstroDateFct.GetAgeEx(Client.OriginalBirthData.DefaultTimeLocal, Client.VarshphalDateLocal) + ")";
			}
			else
			{
				NameL.Text = Client.ToString() + " (" + TorraVex.Date.AstroDateFct.GetAgeEx(Client.BirthData.DefaultTimeLocal).ToString() + ")";
			}
		}

		private void CreateAUButtons()
		{
			if (SymevioLayout == null) return;
			// Old buttons are always removed first, so if the view count falls below two the row
			// disappears.
			RemoveAUButtons();

			// don't create buttons if thre are less than two available views
			if (SymevioLayout.Views.Count < 2)
				return;

			AUButtons = new UltraCheckEditor[SymevioLayout.Views.Count];

			// Layout is suspended while the buttons are added and resumed once at the end.
			pnlMain.SuspendLayout();

			for (int i = 0; i < SymevioLayout.Views.Count; i++)
			{
				symevioLayoutViewItem v = SymevioLayout.Views[i];

				UltraCheckEditor b = new UltraCheckEditor();
				b.Tag = v;
				b.Click += new EventHandler(ApplyViewButton_Click);
				b.AfterCheckStateChanged += new AfterCheckStateChangedHandler(AUButton_AfterCheckStateChanged);
				b.Style = Infragistics.Win.EditCheckStyle.Button;
				b.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
				// Captions are 1-based, so view index 2 shows "3".
				b.Text = Convert.ToString(i + 1);
				b.Appearance.TextHAlign = Infragistics.Win.HAlign.Center; 
				b.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				b.Appearance.Image = SYMEVIO.Properties.Resources.ico_layout24;
				b.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
				b.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;

				// Only the button of the current view starts checked.
				if (v == SymevioLayout.Views.CurrentView)
					b.Checked = true;

				b.Size = new Size(30, 30);
				// Buttons are 30 px wide with a 1 px gap, starting at x = 300. For example, i = 2
				// gives x = 300 + 2 * 31 = 362, at y = 4.
				b.Location = new Point(300 + i * (b.Width + 1), 4);

				pnlMain.Controls.Add(b);
				// Each button gets its own tip, so RemoveAUButtons must unregister it before
				// disposing.
				Program.Tips.RegisterControl(this, b, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.View, Lang.ActivatesView + ": " + v.Caption);

				AUButtons[i] = b;
			}

			pnlMain.ResumeLayout();
		}

		private void RemoveAUButtons()
		{
			// Handlers are unhooked, each button is taken off its parent and disposed, and the
			// array is cleared, so a second call does nothing.
			if (AUButtons != null)
			{
				foreach (UltraCheckEditor b in AUButtons)
				{
					Program.Tips.UnregisterControl(b);
					b.Click -= new EventHandler(ApplyViewButton_Click);
					b.AfterCheckStateChanged -= new AfterCheckStateChangedHandler(AUButton_AfterCheckStateChanged);
					b.Parent.Controls.Remove(b);
					b.Dispose();
				}

				AUButtons = null;
			}
		}

		private void AUButton_AfterCheckStateChanged(object sender, EventArgs e)
		{
			UltraCheckEditor b = sender as UltraCheckEditor;

			symevioLayoutViewItem v = b.Tag as symevioLayoutViewItem;
			bool isCurrent = (v == SymevioLayout.Views.CurrentView);

			// Whatever the check toggle did, the state is forced back to whether this button's
			// view is current. Clicking the button of the current view therefore cannot leave it
			// unchecked, and other buttons stay unchecked until their view really becomes current.
			if (isCurrent != b.Checked)
			{
				b.Checked = isCurrent;
			}
		}

		/// <summary>
		/// Buttons are rebuilt rather than updated because the number and order of views may have
		/// changed. CreateAUButtons already removes the old set, so the earlier RemoveAUButtons
		/// call only guarantees they are gone even when SymevioLayout is null and creation returns
		/// early.
		/// </summary>
		private void Views_ViewChanged(object sender, EventArgs e)
		{
			RemoveAUButtons();
			CreateAUButtons();
			// After rebuilding, every button's checked state is resynced to the current view.
			UpdateCheckedState();
		}

		private void UpdateCheckedState()
		{
			if (AUButtons == null) return;

			foreach (UltraCheckEditor b in AUButtons)
			{
				// Exactly the button whose Tag equals CurrentView ends up checked.
				b.Checked = (((symevioLayoutViewItem)b.Tag) == SymevioLayout.Views.CurrentView);
			}
		}

		private void SetButtonsEnabled(bool Enabled)
		{
			// Prashna clients get their own edit entry and lose the person-specific entries. The
			// print item and mnuClientOpen stay visible, and mnuClientOpen is never disabled, so
			// another client can be opened even when none is loaded.
			bool isPrashna = (Client is symevioPrashnaClientItem);

			mnuPrashnaEdit.Visible = isPrashna;

			mnuClientEdit.Visible = !isPrashna;
			mnuCopyCLient.Visible = !isPrashna;
			mnuDateEdit.Visible = !isPrashna;
			mnuDates.Visible = !isPrashna;
			mnuPositions.Visible = !isPrashna;
			mnuPrashnaCreate.Visible = !isPrashna;
			mnuSep1.Visible = !isPrashna;

			mnuPrashnaEdit.Enabled = Enabled;
			personDruckenToolStripMenuItem.Enabled = Enabled;
			mnuClientEdit.Enabled = Enabled;
			mnuCopyCLient.Enabled = Enabled;
			mnuDateEdit.Enabled = Enabled;
			mnuDates.Enabled = Enabled;
			mnuPositions.Enabled = Enabled;
			mnuPrashnaCreate.Enabled = Enabled;
			btnInfo.Enabled = Enabled;
			btnKundali.Enabled = Enabled;
			btnUebersicht.Enabled = Enabled;
			btnDashas.Enabled = Enabled;
			btnShadbala.Enabled = Enabled;
			btnTimePlanner.Enabled = Enabled;
			chkGochar.Enabled = Enabled;
			// Varshphal stays disabled for Prashna clients even when a client is present.
			btnVarshphal.Enabled = Enabled && !isPrashna;
		}

		private void ClientInfoB_Click(object sender, EventArgs e)
		{
			// Each window button passes itself as the anchor, together with the part type to open
			// for this layout.
			Program.WinManager.OpenInfo(SymevioLayout, btnInfo, PartType.ClientInfo);
		}

		private void WindowKundaliB_Click(object sender, EventArgs e)
		{
			Program.WinManager.OpenInfo(SymevioLayout, btnKundali, PartType.Kundali);
		}

		private void WindowUebersicht1B_Click(object sender, EventArgs e)
		{
			Program.WinManager.OpenInfo(SymevioLayout, btnUebersicht, PartType.BrownList);
		}

		private void WindowDashasB_Click(object sender, EventArgs e)
		{
			Program.WinManager.OpenInfo(SymevioLayout, btnDashas, PartType.Dashas);
		}

		private void WindowShadbalaB_Click(object sender, EventArgs e)
		{
			Program.WinManager.OpenInfo(SymevioLayout, btnShadbala, PartType.Shadbala);
		}

		private void btnTimePlanner_Click(object sender, EventArgs e)
		{
			Program.WinManager.OpenInfo(SymevioLayout, btnTimePlanner, PartType.TimePlanner);
		}

		private void btnVarshphal_Click(object sender, EventArgs e)
		{
			Program.WinManager.OpenInfo(SymevioLayout, btnVarshphal, PartType.Varshphal);
		}

		private void chkGochar_Click(object sender, EventArgs e)
		{
			// The layout's Gochar flag is flipped through SetClientInfo, then read back, so the
			// toggle shows what the layout actually holds rather than the click's toggled state.
			SetClientInfo(PartUpdateMode.GocharVisibleChanged, !SymevioLayout.GocharVisible);
			chkGochar.Checked = SymevioLayout.GocharVisible;
			chkGochar.Refresh();
		}

		private void NameL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			cmsClient.Show(NameL, NameL.Location);
		}

		private void linkQuickLoad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The current client's ID is offered as the default input, or an empty string when
			// there is no client.
			string current = (Client == null) ? "" : Client.ClientID.ToString();

			string input = VelteVo.Forms.frmQueryInput.Show(null,
				Lang.PromptQuickLoadPersonTitle, Lang.PromptQuickLoadPersonPrompt, current);

			// Input that is not an integer does nothing. A valid ID with no client behind it shows
			// an error, and a found client first closes this layout's client info windows before
			// becoming the layout's client.
			if (TorraVex.Conv.IsInt32(input))
			{
				symevioClientItem client = symevioClientItem.FromID(Convert.ToInt32(input));
				if (client != null)
				{
					Program.WinManager.HandleClientInfoWindows(this.SymevioLayout, symevioWindowManager.ClientInfoWindowHandleAction.Close);
					SymevioLayout.SetClientInfo(null, PartUpdateMode.ClientChanged, client);
				}
				else
				{
					MessageBox.Show(Lang.ErrorPersonNotFound, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void mnuClientOpen_Click(object sender, EventArgs e)
		{
			ClientsForm f = new ClientsForm();
			// The dialog is disposed before its result is used. Only the first selected client is
			// loaded, and an empty or null result changes nothing.
			List<symevioClientItem> clients = f.Init(false);
			f.Dispose();

			if (clients != null && clients.Count > 0)
			{
				Program.WinManager.HandleClientInfoWindows(this.SymevioLayout, symevioWindowManager.ClientInfoWindowHandleAction.Close);
				SymevioLayout.SetClientInfo(null, PartUpdateMode.ClientChanged, clients[0]);
			}
		}

		private void mnuClientEdit_Click(object sender, EventArgs e)
		{
			ClientEditForm f = new ClientEditForm();
			bool hasChanges;
			// The editor reports through hasChanges, and only then are all windows showing this
			// client ID refreshed.
			f.Init(Client.ClientID, ClientEditForm.EditPage.Person, out hasChanges);
			f.Dispose();

			if (hasChanges)
				Program.WinManager.UpdateClientsInWindows(Client.ClientID);
		}

		private void mnuDateEdit_Click(object sender, EventArgs e)
		{
			// The date optimizer is opened with btnShadbala as its anchor.
			Program.WinManager.OpenInfo(SymevioLayout, btnShadbala, PartType.DateOptimizer);
		}

		private void DisplayClientDatesInMenu()
		{
			// The list is rebuilt on every opening, so it reflects dates added or changed since
			// the last time.
			mnuDates.DropDownItems.Clear();

			ClientDate birthDate = ClientDate.FromClientBirthdate(Client.ClientID);
			if (birthDate != null)
			{
				int birthDateID = birthDate.Row.dateid;
			}

			tbldatesDataTable dt = ClientDate.FromClient(Client.ClientID);

			foreach (tbldatesRow r in dt)
			{
				// Each entry shows the stored Julian date formatted as date and time, plus the
				// description in parentheses when one exists.
				string t = new TorraVex.Date.AstroDate(r.jddate).ToDateTimeString(TorraVex.Date.AstroDate.AstroDateFormatLevel.Sonstige);

				if (!r.IsdescriptionNull())
					t += " (" + r.description + ")";

				ToolStripMenuItem di = new ToolStripMenuItem(t);
				// The int date ID in Tag is what DateItem_Click uses to tell date entries from the
				// edit entry.
				di.Tag = r.dateid;

				// Later checks overwrite earlier icons. A row that is both the current date and
				// the birth date passes all three and ends with the combined icon.
				if (r.dateid == Client.BirthData.ClientDateID)
				{
					di.Image = SYMEVIO.Properties.Resources.ico_ok16;
				}
				if (r.isbirth == 1)
				{
					di.Image = SYMEVIO.Properties.Resources.ico_ok_orange16;
				}
				if ((r.isbirth == 1) && (r.dateid == Client.BirthData.ClientDateID))
				{
					di.Image = SYMEVIO.Properties.Resources.ico_ok_orgr16;
				}

				di.Click += new EventHandler(DateItem_Click);
				mnuDates.DropDownItems.Add(di);
			}

			// The table is disposed once the items are built, because the items keep only strings
			// and IDs.
			dt.Dispose();

			// The trailing edit entry has no Tag, so clicking it opens the editor instead of
			// loading a date.
			ToolStripMenuItem i = new ToolStripMenuItem(Lang.PromptEditTimes);
			i.Click += new EventHandler(DateItem_Click);
			mnuDates.DropDownItems.Add(i);
		}

		private void DateItem_Click(object sender, EventArgs e)
		{
			ToolStripItem i = sender as ToolStripItem;
			// A date entry loads that date into the birth data and pushes the new default time to
			// the layout. The edit entry opens the editor on the times page and refreshes windows
			// only if something changed.
			if (i.Tag is int)
			{
				Client.BirthData.LoadDateID((int)i.Tag);
				SetClientInfo(PartUpdateMode.ClientDateChanged, Client.BirthData.DefaultTimeLocal);
			}
			else
			{
				ClientEditForm f = new ClientEditForm();
				bool hasChanges;
				f.Init(Client.ClientID, ClientEditForm.EditPage.Zeiten, out hasChanges);
				f.Dispose();

				if (hasChanges)
					Program.WinManager.UpdateClientsInWindows(Client.ClientID);
			}
		}

		private void DisplayClientPositionsInMenu()
		{
			mnuPositions.DropDownItems.Clear();

			// Positions follow the same pattern as dates: one item per stored row, the position ID
			// in Tag and a trailing edit entry without a Tag.
			tblpositionsDataTable dt = ClientPosition.FromClient(Client.ClientID);
			foreach (tblpositionsRow r in dt)
			{
				ToolStripItem i = new ToolStripMenuItem(r.country + ", " + r.city);
				i.Tag = r.posid;

				// The same icon precedence applies: the current Gochar position and the Gochar
				// default position together end with the combined icon.
				if (Client.GocharData.Pos.Row.posid == r.posid) i.Image = SYMEVIO.Properties.Resources.ico_ok16;
				if (r.isgochardefault == 1) i.Image = SYMEVIO.Properties.Resources.ico_ok_orange16;
				if ((r.isgochardefault == 1) && (Client.GocharData.Pos.Row.posid == r.posid)) i.Image = SYMEVIO.Properties.Resources.ico_ok_orgr16;

				i.Click += new EventHandler(PositionItem_Click);
				mnuPositions.DropDownItems.Add(i);
			}
			dt.Dispose();

			ToolStripItem w = new ToolStripMenuItem(Lang.PromptEditPlaces);
			w.Click += new EventHandler(PositionItem_Click);
			mnuPositions.DropDownItems.Add(w);
		}

		private void PositionItem_Click(object sender, EventArgs e)
		{
			// Both position entries and the edit entry are handled by symevioTools, using the
			// layout and the client.
			symevioTools.ClientPositionMenuClick(sender, ParentLayout, Client);
		}

		private void mnuDates_DropDownOpening(object sender, EventArgs e)
		{
			DisplayClientDatesInMenu();
		}

		private void mnuPositions_DropDownOpening(object sender, EventArgs e)
		{
			DisplayClientPositionsInMenu();
		}

		private void mnuCopyCLient_Click(object sender, EventArgs e)
		{
			if (Client == null) return;

			frmSelectLayout f = new frmSelectLayout();
			// A window is opened only if a layout type was chosen, and it receives
			// Client.Copy(true) rather than the shown client.
			symevioWindowProperties? result = f.Init(1);

			if (result != null)
			{
				Program.WinManager.OpenWindow(result.Value.Typ, new symevioClientItem[] { Client.Copy(true) });
			}
		}

		private void personDruckenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Printing runs only when the parent layout is a symevioLayout, which is then passed
			// as the single layout to print.
			if ((ParentLayout == null) || !(ParentLayout is symevioLayout)) return;

			frmPrintLayout frm = new frmPrintLayout();
			List<symevioLayout> layouts = new List<symevioLayout>();
			layouts.Add(ParentLayout as symevioLayout);
			frm.Start(layouts);
			frm.Dispose();
		}

		private void mnuPrashnaCreate_Click(object sender, EventArgs e)
		{
			if (Client == null) return;

			// create prashna out of current chart
			frmPrashnaEdit f = new frmPrashnaEdit();
			f.PrashnaClientID = Client.ClientID;
			if (f.StartEdit())
			{
				// The new Prashna is inserted into the database before a multi-client window opens
				// with it and a copy of the current client.
				f.ValuePrashna.Save(TorraVex.SqlWriteMode.Insert);
				Program.WinManager.OpenWindow(WindowType.MultiClient, f.ValuePrashna, Client.Copy(false));
			}
			f.Dispose();
		}

		private void mnuPrashnaEdit_Click(object sender, EventArgs e)
		{
			if (Client == null) return;

			if (Client is symevioPrashnaClientItem)
			{
				frmPrashnaEdit f = new frmPrashnaEdit();
				f.ValuePrashna = ((symevioPrashnaClientItem)Client).Prashna;
				if (f.StartEdit())
				{
					// The edited Prashna is saved as an update, and a fresh Prashna client item
					// built from it replaces this layout's client, with this part as sender.
					f.ValuePrashna.Save(TorraVex.SqlWriteMode.Update);
					symevioClientItem c = new symevioPrashnaClientItem(f.ValuePrashna);
					SymevioLayout.SetClientInfo(this, PartUpdateMode.ClientChanged, c);
				}
				f.Dispose();
			}
		}
	}
}
