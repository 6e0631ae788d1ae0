using SYMEVIOCore;
using System.Windows.Forms;
using SYMEVIO.Parts;
using TorraVex.Xml;
using SYMEVIO.Components;

namespace SYMEVIO.Printing
{
	/// <summary>
	/// Stellt einen bestimmten Teil die speziellen Druck-Konfigurationssektion dar.
	/// </summary>
	public interface PrintablePartConfigForm
	{
		/// <summary>
		/// Startet die Konfigurationsdaten.
		/// </summary>
		/// <returns>Return a HashRow object with the properties:
		/// PropertyName / FullContent.
		/// All content of the specific tab config is in DetailsElement
		/// </returns>
		TorraVex.HashRow Start (symevioPrinter Printer);
	}

	/// <summary>
	/// Callbacks invoked for each node and attribute met while parsing print settings XML.
	/// </summary>
	public delegate void ProcFoundNode (symevioPrinter Printer, XmlParserFoundNodeEventArgs e);
	public delegate void ProcFoundAttribute (symevioPrinter Printer, XmlParserFoundAttributeEventArgs e);

	/// <summary>
	/// Returns whether the given layout may be printed.
	/// </summary>
	public delegate bool ProcCheckCanPrint (symevioLayout Layout);
}
