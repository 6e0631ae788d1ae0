/*
 * Keeps chart windows one per tab of an Infragistics tab control, and finds the chart on a tab
 * through GetWindowFromTab. Windows open from a settings tree: a Window item whose Layout children
 * each hold a Client item. That tree is built by the OpenWindow overloads or read back from the
 * saved LastWindows setting. Save writes the settings of every open chart back to that setting, so
 * DisplayLastWindows can reopen the charts later. The queries over open windows and clients walk
 * the tabs, so a tab without a chart, such as the start page, is ignored. A second group of
 * methods finds the frmPartDisplayer forms owned by the main form by their layout, then shows,
 * hides or closes them.
 */
namespace SYMEVIO.Code
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinTabControl;
	using TorraVex.Xml;
	using SYMEVIO.Components;
	using SYMEVIO.ToolForms;
	using SYMEVIOCore;

	/// <summary>
	/// Owns the chart tabs of the main form. Each tab page counts as holding the first symevioWindow
	/// found among its controls, or none.
	/// </summary>
	public class symevioWindowManager
	{
		/// <summary>
		/// Holds one entry per WindowType value, in the order Enum.GetValues returns them. It is
		/// filled once in the constructor.
		/// </summary>
		private symevioWindowProperties[] _windowProperties;
		private Form _mainForm;
		private UltraTabControl _tabControl;

		public symevioWindowProperties[] WindowProperties { get { return _windowProperties; } }
		public Form MainForm { get { return _mainForm; } }
		public symevioWindow CurrentWindow
		{
			get
			{
				UltraTab tab = _tabControl.ActiveTab;
				if (tab != null)
					return GetWindowFromTab(tab);
				else
					return null;
			}
		}

		public symevioWindowManager (Form MainForm, UltraTabControl TabControl)
		{
			_mainForm = MainForm;
			_tabControl = TabControl;
			int i = 0;
			
			// The array is sized to the number of enum values, and i keeps the array index in step
			// with the foreach.
			_windowProperties = new symevioWindowProperties[Enum.GetValues(typeof(WindowType)).Length];
			foreach (WindowType wt in Enum.GetValues(typeof(WindowType)))
			{
				_windowProperties[i] = new symevioWindowProperties(wt);
				i++;
			}
		}

		public symevioWindowCollection GetOpenedWindows()
		{
			symevioWindowCollection wnds = new symevioWindowCollection();
			symevioWindow curWnd;
			foreach(UltraTab curTab in _tabControl.Tabs)
			{
				curWnd = GetWindowFromTab(curTab);
				if (curWnd != null)
					wnds.Add(curWnd);
			}

			return wnds;
		}

		/// <summary>
		/// Collects the clients of every layout in every open chart. A client whose ClientID was
		/// already added is skipped, so a client shown in two layouts appears once. The result is
		/// then sorted.
		/// </summary>
		public symevioClientCollection GetOpenedClients()
		{
			symevioClientCollection cls = new symevioClientCollection();
			symevioWindowCollection wnds = GetOpenedWindows();
			
			symevioClientItem cli;
			foreach(symevioWindow wnd in wnds)
				foreach(symevioLayout layout in wnd.Layouts)
				{
					cli = layout.Client;
					if (cli != null && cls.FindByClientID(cli.ClientID) == null)
						cls.Add(cli);
				}

			cls.Sort();
			return cls;
		}

		/// <summary>
		/// Only layouts whose current client has this ID are touched. Each one gets a fresh item
		/// from symevioClientItem.FromID, with ClientChanged as the update mode.
		/// </summary>
		public void UpdateClientsInWindows(int ClientId)
		{
			symevioWindowCollection wnds = GetOpenedWindows();
			foreach(symevioWindow wnd in wnds)
				foreach(symevioLayout layout in wnd.Layouts)
				{
					if (layout.Client != null && layout.Client.ClientID == ClientId)
						layout.SetClientInfo(null, PartUpdateMode.ClientChanged, symevioClientItem.FromID(ClientId));
				}
		}

		/// <summary>
		/// Clears all opened windows
		/// </summary>
		public void Clear()
		{
			symevioWindow wnd;
			foreach (UltraTab tab in _tabControl.Tabs)
			{
				// Tabs without a symevioWindow, such as the start page, are skipped here but still
				// removed by Tabs.Clear below.
				wnd = this.GetWindowFromTab(tab);
				if (wnd != null)
				{
					wnd.DeInit();
					wnd.Dispose();
				}
			}
			_tabControl.Tabs.Clear();
		}

		public symevioWindow GetWindowFromTab(UltraTab Tab)
		{
			// Returns null for a null tab, an empty page, or a page holding no symevioWindow.
			if (Tab == null || Tab.TabPage.Controls.Count == 0)
				return null;
			
			// The first symevioWindow on the page is returned, and any later one on the same page
			// is never seen.
			foreach (Control c in Tab.TabPage.Controls)
				if (c is symevioWindow)
				{
					return c as symevioWindow;
				}
			return null;
		}

		/// <summary>
		/// Opens the last windows
		/// </summary>
		public void DisplayLastWindows()
		{
			// A null result opens nothing; otherwise each child is passed to OpenWindow, which
			// ignores children that are not Window items.
			SettingsItem items = XmlSettings.ReadSettings(Properties.Settings.Default.LastWindows);
			
			if (items == null)
				return;

			foreach (SettingsItem SI in items.ChildValues)
				OpenWindow(SI);
		}

		/// <summary>
		/// Saves opened windows
		/// </summary>
		public void Save()
		{
			// Adds one child per chart tab in tab order, so DisplayLastWindows reopens the charts
			// in the same order.
			SettingsItem SI = new SettingsItem(SettingsItemType.LastWindows,"");

			symevioWindow wnd;
			foreach (UltraTab tab in _tabControl.Tabs)
			{
				wnd = GetWindowFromTab(tab);
				if(wnd != null)
					SI.AddChild(wnd.SaveSettings());
			}

			Properties.Settings.Default.LastWindows = XmlSettings.SaveSettings(SI);
			Properties.Settings.Default.Save();
		}
		
		/// <summary>
		/// Adds one Layout child, with value 0, per non-null client. For example, clients (a, null,
		/// b) give two layouts, and no clients give a window config with no layouts.
		/// </summary>
		public void OpenWindow(WindowType Typ, params symevioClientItem[] Clients)
		{
			SettingsItem SI = new SettingsItem(SettingsItemType.Window, Typ);

			SettingsItem SILay;
			foreach(symevioClientItem cli in Clients)
				if (cli != null)
				{
					SILay = SI.AddChild(SettingsItemType.Layout, 0);
					SILay.AddChild(SettingsItemType.Client, cli);
				}

			OpenWindow(SI);
		}

		/// <summary>
		/// Always builds two layouts: the first holds Client, and the second holds a prashna client
		/// item built from Prashna.
		/// </summary>
		public void OpenWindow(WindowType Typ, PrashnaItem Prashna, symevioClientItem Client)
		{
			SettingsItem SI = new SettingsItem(SettingsItemType.Window, Typ);

			symevioPrashnaClientItem cli = new symevioPrashnaClientItem(Prashna);
			SettingsItem SILay = SI.AddChild(SettingsItemType.Layout, 0);
			SILay.AddChild(SettingsItemType.Client, Client);

			SILay = SI.AddChild(SettingsItemType.Layout, 0);
			SILay.AddChild(SettingsItemType.Client, cli);

			OpenWindow(SI);
		}

		public void OpenWindow(WindowType Typ)
		{
			SettingsItem SI = new SettingsItem(SettingsItemType.Window, Typ);
			OpenWindow(SI);
		}

		/// <summary>
		/// Does nothing for a null config or one that is not a Window item. The window is placed on
		/// its tab page and the caption handler is attached before Init, so any caption change
		/// raised during Init already reaches the tab text.
		/// </summary>
		public void OpenWindow(SettingsItem Config)
		{
			if (Config == null || Config.Typ != SettingsItemType.Window)
				return;
			
			symevioWindow wnd = new symevioWindow();

			UltraTab tab = _tabControl.Tabs.Add();
			tab.TabPage.Controls.Add(wnd);

			wnd.WindowCaptionChanged += new symevioWindow.WindowCaptionChangedEventHandler(Wnd_WindowCaptionChanged);

			wnd.Init(Config);

			// Selecting the tab makes it the active tab, so CurrentWindow returns this window
			// afterwards.
			tab.Selected = true;
		}

		public void OpenStartPage()
		{
			ucStartPage sp = new ucStartPage();

			// Inserting at index 0 makes the start page the first tab. DoEvents processes pending
			// messages, such as painting the selected tab, before sp.Init runs.
			UltraTab tab = _tabControl.Tabs.Insert(0);
			tab.Text = Lang.Startpage;
			tab.TabPage.Controls.Add(sp);
			tab.Selected = true;
			Application.DoEvents();

			sp.Init();
		}

		private void Wnd_WindowCaptionChanged(object sender, EventArgs e)
		{
			if (sender is symevioWindow)
			{
				symevioWindow wnd = sender as symevioWindow;
				// The tab text is updated only when the window sits directly on a tab page;
				// otherwise the caption change is ignored.
				if (wnd.Parent is UltraTabPageControl)
				{
					UltraTabPageControl pgctrl = wnd.Parent as UltraTabPageControl;
					pgctrl.Tab.Text = wnd.Caption;
				}
			}
		}

		public void RepaintWindows()
		{
			symevioWindow wnd;
			foreach (UltraTab tab in _tabControl.Tabs)
			{
				wnd = GetWindowFromTab(tab);
				if (wnd != null)
					wnd.Repaint(null);
			}
		}

		#region Client Info
		/// <summary>
		/// Returns without opening anything when HasPartType reports the part for this layout.
		/// Otherwise the displayer is placed 10 pixels right of and below the Position control's
		/// top-left corner, in screen coordinates. It is shown owned by the main form, which is how
		/// the methods below find it through OwnedForms.
		/// </summary>
		public void OpenInfo(symevioLayout Layout, Control Position, PartType Part)
		{
			if (Layout.Parts.HasPartType(Part, true))
				return;

			frmPartDisplayer displayer = new frmPartDisplayer();

			Point p = Position.PointToScreen(new Point(10, 10));
			displayer.Left = p.X;
			displayer.Top = p.Y;

			displayer.Init(Layout, Part);
			displayer.Show(_mainForm);
		}

		/// <summary>
		/// Nothing matches no switch case, so the forms are left as they are.
		/// </summary>
		public enum ClientInfoWindowHandleAction
		{
			Nothing,
			Show,
			Hide,
			Close,
		}
		
		public void HandleClientInfoWindows(symevioWindow Wnd, ClientInfoWindowHandleAction Action)
		{
			foreach(symevioLayout Layout in Wnd.Layouts)
				if (Layout != null)
					HandleClientInfoWindows(Layout, Action);
		}

		/// <summary>
		/// Acts on every displayer whose ParentLayout is this same layout object, whatever its part
		/// type.
		/// </summary>
		public void HandleClientInfoWindows(symevioLayout Layout, ClientInfoWindowHandleAction Action)
		{
			if (Layout == null)
				return;
			
			Form[] owned = _mainForm.OwnedForms;
			frmPartDisplayer disp;
			foreach (Form frm in owned)
			{
				if (frm is frmPartDisplayer)
				{
					disp = (frmPartDisplayer)frm;
					if (Layout == disp.ParentLayout)
					{
						switch (Action)
						{
							case ClientInfoWindowHandleAction.Show:
								frm.Visible = true;
								break;
							case ClientInfoWindowHandleAction.Hide:
								frm.Visible = false;
								break;
							case ClientInfoWindowHandleAction.Close:
								frm.Close();
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike HandleClientInfoWindows, it also matches the part type, acts on the first match
		/// only and reports whether one was found. With Nothing, it only checks for existence.
		/// </summary>
		public bool ClientInfoExists(symevioLayout Layout, PartType Typ, ClientInfoWindowHandleAction Action)
		{
			if (Layout == null)
				return false;

			Form[] owned = _mainForm.OwnedForms;
			frmPartDisplayer disp;
			foreach (Form frm in owned)
			{
				if (frm is frmPartDisplayer)
				{
					disp = (frmPartDisplayer)frm;
					if (disp.Typ == Typ && Layout == disp.ParentLayout)
					{
						switch (Action)
						{
							case ClientInfoWindowHandleAction.Show:
								frm.Visible = true;
								break;
							case ClientInfoWindowHandleAction.Hide:
								frm.Visible = false;
								break;
							case ClientInfoWindowHandleAction.Close:
								frm.Dispose();
								break;
						}

						return true;
					}
				}
			}
			return false;
		}
		#endregion
	}
}
