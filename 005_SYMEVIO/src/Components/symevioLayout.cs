/*
 * Hosts a set of parts that all display the same client, and keeps them in step when that client
 * or its data changes. Outside designer mode the constructor builds a two-row table: a
 * fixed-height client panel on top and a fill panel below, with the client panel registered as a
 * part. The parent window calls Init, which stores the parent and, when the settings carry a
 * client entry, loads that client through SetClientInfo. SetClientInfo is the hub: it applies one
 * kind of change to the shared client and then calls Init on every other part. DeInit saves the
 * views, then de-initializes every part.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using SYMEVIO.Code;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using TorraVex.Xml;
using SYMEVIO.Parts;

namespace SYMEVIO.Components {
	public class symevioLayout :UserControl, IPartDisplayer, IPrintableSurface,ISettingsControl {

		#region Felder

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Height in pixels of the client panel row (absolute row style). SetClientPanelHidden
		/// writes it back when the panel is shown again.
		/// </summary>
		private float NormalClientPanelRowHeight = 38F;
		private ClientPanelUC _clientPanel;

		[Description("Tabelle mit zwei Zeilen. Oben ClientPanel, unten MasterPanel")]
		private TableLayoutPanel _masterTable;
		private Panel _masterPanel;

		protected LayoutType _typ;
		private symevioLayoutViewCollection _views;
		private symevioPartsCollection _parts;
		protected ILayoutDisplayer _parentWindow;
		private SettingsItem _settings;
		private symevioClientItem _client;
		private bool _gocharVisible;
		/// <summary>
		/// Holds the requested state even when no table exists yet, so the getter reports what was
		/// last set.
		/// </summary>
		private bool _clientPanelHidden;

		#endregion

		#region Initialisierung

		/// <summary>
		/// Konstruktor 
		/// </summary>
		public symevioLayout() {
			InitializeComponent();
			_parts = new symevioPartsCollection();
			_views = new symevioLayoutViewCollection(this);

			// In designer mode no table is built, so ClientPanel and MasterPanel stay null and
			// SetClientPanelHidden only records the flag.
			if (!Program.IsInDesignerMode) {
				AddClientSelectionPanel();
			}
		}

		/// <summary>
		/// Erzeugt die Tabelle  für das Mastelayout und fügt ClientPanel und MasterPanel ein
		/// </summary>
		/// <remarks></remarks>
		private void AddClientSelectionPanel() {
			this.SuspendLayout();

			_masterPanel = new Panel();
			_masterPanel.Name = "MasterPanel";			
			_masterPanel.Margin = new Padding(0);
			_masterPanel.Dock = DockStyle.Fill;

			_clientPanel = new ClientPanelUC();
			_clientPanel.Dock = DockStyle.Fill;
			_clientPanel.Margin = new Padding(1);
			_clientPanel.Name = "ClientInfo";
			_clientPanel.ParentLayout = this;
			// The client panel is added to the parts like any other part, so SetClientInfo
			// notifies it too.
			_parts.Add (_clientPanel,this,true);

			_masterTable = new TableLayoutPanel();
			_masterTable.ColumnCount = 1;
			_masterTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,100F));
			_masterTable.Controls.Add(_clientPanel,0,0);
			_masterTable.Controls.Add(_masterPanel,0,1);
			_masterTable.Dock = DockStyle.Fill;
			_masterTable.Margin = new Padding(0);
			_masterTable.Name = "MasterTable";
			_masterTable.RowCount = 2;
			// Row 0 is fixed at 38 pixels and row 1 takes whatever height is left.
			_masterTable.RowStyles.Add(new RowStyle(SizeType.Absolute,NormalClientPanelRowHeight));
			_masterTable.RowStyles.Add(new RowStyle(SizeType.Percent,100F));
			this.Controls.Add(_masterTable);

			this.ResumeLayout();
		}

		#endregion


		#region Abstrakte Eigenschaften

		[Description("Ermöglichst die Auswahl der Person")]
		public ClientPanelUC ClientPanel {
			get{return _clientPanel;}
		}

		[Description("Nimmt die Inhalte des Layouts auf")]
		public Panel MasterPanel {
			get{ return _masterPanel;}
		}

		#endregion

		#region Eigenschaften

		public LayoutType Typ {
			get {return _typ;}
		}

		public symevioLayoutViewCollection Views {
			get {return _views;}
		}

		public symevioPartsCollection Parts {
			get { return _parts;}
		}

		public ILayoutDisplayer ParentWindow {
			get { return _parentWindow;}
		}

		public symevioWindow SymevioWindow {
			get { return _parentWindow as symevioWindow; }
		}

		public SettingsItem Settings {
			get {return _settings;}
		}

		public symevioClientItem Client {
			get{ return _client;}
		}

		/// <summary>
		/// Returns null when no client is assigned, so callers must check before using the chart.
		/// </summary>
		public dalvinorKundali Kundali {
			get {
				if (_client != null) {
					return _client.BirthData.Kundali;
				} else {
					return null;
				}
			}
		}

		public bool GocharVisible {
			get { return _gocharVisible;}
		}

		public bool ClientPanelHidden {
			get {
			    return _clientPanelHidden;}
			set {
			    this.SetClientPanelHidden(value);
			}
		}
		#endregion

		#region Ereignisse

		[Description("Tritt ein, bevor dem Layout ein neuer Client zugewiesen wird")]
		public event EventHandler ClientChanging;
		
		[Description("Tritt ein, nachdem dem Layout ein neuer Client zugewiesen wurde")]
		public event EventHandler ClientChanged;
		
		public event EventHandler Initialized;
		#endregion

		#region Public

		/// <summary>
		/// Writes a PartInfo item that carries the layout type, with the client's settings as its
		/// child. Init reads only the first child back as the client entry.
		/// </summary>
		public virtual SettingsItem SaveSettings() {
			SettingsItem s = new SettingsItem ((int)SettingsArgTypes.PartInfo,_typ);
			if (_client != null) {
				s.AddChild (_client.SaveSettings());
			}
			return s;
		}

		/// <summary>
		/// Wenn die Daten des Clients im Layout neu zugewiesen werden müssen, werden die Teile über die neuen Daten informiert.
		/// </summary>
		/// <param name="Executor">Die Komponente die die Änderung durchgeführt hat</param>
		/// <param name="UpdateMode">Die Art der Änderung</param>
		/// <param name="Value"></param>
		public virtual void SetClientInfo (object Executor,PartUpdateMode UpdateMode,object Value) {
			// Without a client, only ClientChanged is processed. Every other mode returns before
			// any part is notified, because those branches dereference _client.
			if (_client == null && UpdateMode != PartUpdateMode.ClientChanged) {
				return;
			}
			switch (UpdateMode) {
				case PartUpdateMode.ClientChanged:
					// ClientChanging fires before client info windows are closed and _client is
					// replaced, so handlers still see the old client.
					if (ClientChanging != null) {
						ClientChanging (this,new EventArgs());
					}
					Program.WinManager.HandleClientInfoWindows(this,symevioWindowManager.ClientInfoWindowHandleAction.Close);
					// Value must be a symevioClientItem or null. Null leaves the layout without a
					// client.
					_client = (symevioClientItem)Value;					
					if (_parentWindow != null) {
						_parentWindow.UpdateCaption();
					}
					break;
				case PartUpdateMode.ClientDateChanged:
					_client.BirthData.SetDate((AstroDate)Value);
					break;
				// GocharDateSync falls through and is handled exactly like GocharDateChanged.
				case PartUpdateMode.GocharDateSync:					
				case PartUpdateMode.GocharDateChanged:
					_client.GocharData.SetDate((AstroDate)Value);
					break;
				case PartUpdateMode.GocharPlaceChanged:
					_client.SetGocharPosition((ClientPosition)Value);
					break;
				case PartUpdateMode.GocharVisibleChanged:
					_gocharVisible = (bool)Value;
					break;
				case PartUpdateMode.ViewModeChanged:
					_client.Mode = (symevioClientItem.ViewMode)Value;
					break;
				case PartUpdateMode.VarshphalDateChanged:
					Client.VarshphalDatesIndex = (int) Value;
					break;
				// Repaint changes no state; it only reaches the notification loop below.
				case PartUpdateMode.Repaint:
					break;
			}
			// The executor is skipped so the part that made the change is not re-initialized by
			// its own update. Passing null as the executor, as Init does, notifies every part.
			foreach (symevioPart p in _parts) {
				if (Executor != p) {
					p.Init (UpdateMode);
				}
			}
			// ClientChanged is raised only after all parts have been re-initialized with the new
			// client.
			if (UpdateMode == PartUpdateMode.ClientChanged && ClientChanged != null) {
				ClientChanged (this,new EventArgs());
			}
		}

		#endregion

		#region Internal

		internal void Init (ILayoutDisplayer Parent,SettingsItem Settings) {
			// The client is cleared before the settings are checked. Missing, wrong-typed or
			// childless settings therefore leave no client, and Initialized is not raised.
			_client = null;
			_parentWindow = Parent;
			if (Settings == null || Settings.Typ != (int)SettingsArgTypes.PartInfo
				|| Settings.ChildValues.Count <1) {
				return;
			}
			this._settings = Settings;
			SettingsItem c = _settings.ChildValues[0];
			if (c.Typ == (int)SettingsArgTypes.Klient) {
				this.SetClientInfo(null,PartUpdateMode.ClientChanged,(symevioClientItem)c.Value);
			} else if (c.Typ == (int)SettingsArgTypes.KlientID) {
				// The stored value is converted to an int ID before the client is loaded from it.
				this.SetClientInfo (null,PartUpdateMode.ClientChanged, symevioClientItem.FromID(Convert.ToInt32(c.Value)));
			} else if (c.Typ == (int)SettingsArgTypes.KlientConfig) {
				this.SetClientInfo (null, PartUpdateMode.ClientChanged, symevioClientItem.LoadFromConfig (c));
			} else if (c.Typ == (int)SettingsArgTypes.KlientConfigPrashna) {
				this.SetClientInfo(null,PartUpdateMode.ClientChanged,symevioPrashnaClientItem.LoadFromConfig(c));
			}
			// Initialized is also raised when the child type matches none of the four branches;
			// the client then stays null.
			if (Initialized != null) {
				Initialized(this,new EventArgs());
			}
			
		}

		public void DeInit() {
			// Views are saved before the parts are de-initialized.
			this._views.CheckSave();
			foreach (symevioPart p in _parts) {
				p.DeInit();
			}
		}

		#endregion

		#region Protected

		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed(e);
		}

		#endregion

		#region Private

		private void SetClientPanelHidden(bool Hidden)
		{
		    _clientPanelHidden = Hidden;
            if (_masterTable == null) return;
		    if (Hidden) {
		        // A height of 0 collapses the client row, and the percent row fills the freed
		        // space.
		        _masterTable.RowStyles[0].Height = 0F;
		    } else {
		        _masterTable.RowStyles[0].Height = NormalClientPanelRowHeight;
		    }
		}

		#endregion

		#region Printable-Interface Implementierung
		/// <summary>
		/// IPrintableSurface - Memberfunktion
		/// </summary>
		/// <param name="Width"></param>
		/// <param name="Height"></param>
		/// <returns></returns>
		public string GetPrintableOutput(int Width, int Height) {
			// With a client, the result is the enum name of the layout type plus the client name,
			// e.g. "TimePlanner: " followed by DisplayName.
			if (_client == null)
				return "";
			return _typ.ToString() + ": " + _client.DisplayName;
		}
		#endregion

		#region Designer generated code

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// symevioLayout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "symevioLayout";
			this.Size = new System.Drawing.Size(685, 415);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
