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
	}

	public enum symevioClientNodeType
	{
		Normal,
		LastClients,
		All,
	}

	public delegate void symevioLayoutApplyView ();
	public delegate void symevioLayoutInitFunction ();
}
