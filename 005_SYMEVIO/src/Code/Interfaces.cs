using System;
using SYMEVIO.Code;
using SYMEVIOCore;

namespace SYMEVIO.Code
{
	/// <summary>
	/// A PartDisplayer is an object that manages a Part object by defining which client information (or client
	/// inheritance) the Part has to use.
	/// </summary>
	public interface IPartDisplayer
	{
		/// <summary>
		/// Gets the client object that the whole part should use.
		/// </summary>
		symevioClientItem Client { get; }

		/// <summary>
		/// Gets the kundali property that the part should use.
		/// </summary>
		dalvinorKundali Kundali { get; }

		/// <summary>
		/// Gibt an, ob der Gochar eingeblendet werden soll. In jedem Fall wird er berechnet, aber je nach gesetztem Flag wird er nicht
		/// explizit dargestellt.
		/// </summary>
		bool GocharVisible { get; }

		/// <summary>
		/// Gibt die aktualisierten Client-Informationen weiter bzw. veranlasst die Aktualisierung der Anzeige.
		/// </summary>
		/// <param name="Executor">Diejenige Komponente, die die Werte geändert hat.</param>
		/// <param name="Value">Der zu ändernde/geänderte Wert - abhängig vom zweiten Parameter.</param>
		/// <param name="UpdateMode">Die Art der Änderung am Client</param>
		void SetClientInfo (Object Executor, PartUpdateMode UpdateMode, Object Value);
	}

	/// <summary>
	/// Interface für zu druckende Informationen (SYMEVIO.Components.symevioLayout-Objekt)
	/// </summary>
	public interface IPrintableSurface
	{
		/// <summary>
		/// Liefert die aktuell gültige Darstellung zurück.
		/// </summary>
		string GetPrintableOutput (Int32 Width, Int32 Height);
	}

	/// <summary>
	/// Bestimmt, ob ein Layout entweder manuell über den Layoutlieferanten geupdated werden kann
	/// (=Update-Methode), oder über den Client ein Update ausgelöst wird.
	/// </summary>
	public interface ILayoutDisplayer
	{
		/// <summary>
		/// Settings store belonging to this layout.
		/// </summary>
		TorraVex.Xml.SettingsItem Settings { get; }

		/// <summary>
		/// Gibt die Werte eines Clients an ein Layout weiter
		/// </summary>
		void Sync (object sender, TorraVex.Date.AstroDate Datum);

		/// <summary>
		/// Aktualisiert die Windows-Titelzeile
		/// </summary>
		void UpdateCaption ();
	}
}
