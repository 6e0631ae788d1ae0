using System;

namespace SYMEVIO.Code
{
	/// <summary>
	/// Defines the type of a layout.
	/// </summary>
	public enum LayoutType
	{
		Client2,
		Client3,
		Client4,
		Client6,
		Shadbala,
		Standard,
		SinglePart,
		BTR,
		Space,
		TimePlanner,
		GocharDashaBarometer
	}

	/// <summary>
	/// Definiert die Art des Parts. Je nach Part-Typ werden unterschiedliche
	/// Darstellungen verwendet.
	/// </summary>
	public enum PartType
	{
		BrownList,		// Anzeige der Dashas in braun
		ClientInfo,		// Anzeige der Client-Informationen
		Dashas,			// Anzeige der Dashas
		Gochar,			// Anzeige des Gochar
		Kundali,		// Anzeige des Kundali
		Shadbala,		// Anzeige der Shadbalawerte
		WhiteList,		// Anzeige der Dashas in weiss,
		SmallGochar,	// kleiner Gochar
		Prashna,
		Varshphal,		// Jahres-Vorhersagen
		BTR,			// Doppelkurono-Suche
		DateOptimizer,	// Planungsfeature >> sonst nicht verwendet
		TimePlanner,
		ClientPanel,
		HoraTable,
		TrimshamshTable,
		GocharDashaBarometer, // Gochar und Dasha Barometer
	}

	/// <summary>
	/// Stellt die möglichen Änderungen am Part fest, die zu einem Update-Vorgang führen sollen.
	/// </summary>
	public enum PartUpdateMode
	{
		/// <summary>
		/// Der angezeigte Client hat sich geändert.
		/// Es kann ein komplettes Update erforderlich sein.
		/// </summary>
		ClientChanged,
		/// <summary>
		/// Das Datum des Clients wurde geändert (z.B. GB-Reihe).
		/// Es kann erforderlich sein, sich (ggf.) sich ändernde Werte neu anzuzeigen.
		/// </summary>
		ClientDateChanged,
		/// <summary>
		/// Nur das Gochar-Datum des Clients wurde geändert.
		/// </summary>
		GocharDateSync,
		/// <summary>
		/// Der Gochar-Property wurde geändert.
		/// </summary>
		GocharDateChanged,
		/// <summary>
		/// Der Gochar-Standort wurde geändert.
		/// </summary>
		GocharPlaceChanged,
		/// <summary>
		/// Der Wert GocharVisibility wurde geändert
		/// </summary>
		GocharVisibleChanged,
		/// <summary>
		/// ViewModeChanged
		/// </summary>
		ViewModeChanged,
		/// <summary>
		/// Das Datum der Varshphal wurde geändert.
		/// </summary>
		VarshphalDateChanged,
		/// <summary>
		/// Allgemeines Neu-Zeichnen
		/// </summary>
		Repaint,
		// Names the parts use for the first or full load of a client, which the layouts announce
		// as ClientChanged
		Initiate = ClientChanged,
		ClientLoaded = ClientChanged,
		Initialize = ClientChanged,
		Completely = ClientChanged,
		Full = ClientChanged,
		ClientInfo = ClientChanged,
	}



	/// <summary>
	/// Defines a window`s type. Every layout is supposed to be opened into a specific window type.
	/// </summary>
	public enum WindowType
	{
		/// <summary>
		/// Specifies a single client window, including a big kundali and comments.
		/// </summary>
		Client,
		/// <summary>
		/// Specifies a two clients window, including big kundalis and comments.
		/// </summary>
		MultiClient,
		/// <summary>
		/// Specifies a three clients window, including kundalis, wl, bl and gochar.
		/// </summary>
		Multi3Client,
		/// <summary>
		/// Specifies a four client window, including kundalis, wl, bl and gochar.
		/// </summary>
		Multi4Client,
		/// <summary>
		/// Specifies a six client window, including kundalis, wl and bl.
		/// </summary>
		Multi6Client,
		/// <summary>
		/// Specifies a window for little chess or BTR basic search.
		/// </summary>
		BTR,
		/// <summary>
		/// Zeitplanner
		/// </summary>
		TimePlanner,
		/// <summary>
		/// Ein gemeinsames Fenster für GocharDashaBarometer-Berechnung
		/// </summary>
		GocharDashaBarometer,
	}

	public enum HelpKundaliTable
	{
		Grahas,
		Raashis,
		Bhavas,
		Nakshatras,
	}

	/// <summary>
	/// Bit flags that can be combined; All is 15, the sum of the four permissions 1+2+4+8.
	/// </summary>
	[Flags]
	public enum symevioClientNodeSecurity
	{
		None             = 0,
		EditChildFolders = 1,
		DeleteFolder     = 2,
		MoveFolder       = 4,
		CreateClient     = 8,
		All              = 15,
		// Names the client tree uses
		EditFolderItem   = MoveFolder,
		WriteFolder      = EditChildFolders,
		EditFolder       = CreateClient,
	}

	public enum symevioClientNodeType
	{
		Normal,
		LastClients,
		All,
		Special,
	}

	public delegate void symevioLayoutInitFunction ();

	/// <summary>
	/// Type codes of the layout settings (SettingsItem.Typ).
	/// </summary>
	public enum SettingsArgTypes
	{
		PartInfo = 2,
		Klient = 3,
		KlientID = 4,
		KlientConfig = 5,
		KlientConfigPrashna = 6,
	}

	/// <summary>
	/// Codes of the settings a layout keeps for itself.
	/// </summary>
	public enum SettingsCodes
	{
		BirthDateRange = 7,
	}

	/// <summary>
	/// Type codes of the window-state settings; symevioWindow.SaveSettings writes 1 for a window.
	/// </summary>
	public static class SettingsItemType
	{
		public const int LastWindows = 0;
		public const int Window = 1;
		public const int Layout = (int)SettingsArgTypes.PartInfo;
		public const int Client = (int)SettingsArgTypes.Klient;
	}
}
