using System.ComponentModel;
using System.Windows.Forms;
using SYMEVIO.Properties;
using SYMEVIOCore;

namespace SYMEVIO.Horoskop
{
	public delegate void HorClickEventHandler (object sender, HorClickEventArgs e);

	/// <summary>
	/// Bestimmt, wie das Kundali zusammen mit Gochar dargestellt wird
	/// </summary>
	[Description("Bestimmt, wie das Kundali zusammen mit Gochar dargestellt wird")]
	public enum KundaliGocharDisplayStyle
	{
		/// <summary>
		/// Signs: rashi, Settings: bhav/gochar, Planets rashi + bhav/gochar
		/// </summary>
		Mixed = 0,
		/// <summary>
		/// Signs: gochar, Settings: gochar, Planets: gochar
		/// </summary>
		GocharOnly = 1,
		/// <summary>
		/// Kein Gochar: Signs: rashi, Settings: bhav, Planets: bhav
		/// </summary>
		NoGochar = 2,
	}

	/// <summary>
	/// Darstellungs-Stil des Kundalis
	/// </summary>
	[Description ("Darstellungs-Stil des Kundalis")]
	public enum KundaliDrawStyle
	{
		/// <summary>
		/// Raashies begrenzt mit äußerem Polygon
		/// </summary>
		NorthIndian = 0,
		/// <summary>
		/// Ewiger Kreislauf
		/// </summary>
		SouthIndian = 1,
		/// <summary>
		/// Wahre Bhavas begrenzt mit stehenden Linien
		/// </summary>
		Real = 2,
	}

	/// <summary>
	/// Quality level used when rendering a kundali.
	/// </summary>
	public enum KundaliRenderMode
	{
		/// <summary>
		/// Hohe Qualität, verarbeitungsintensiv
		/// </summary>
		HighQuality = 0,
		/// <summary>
		/// Hohe Performance
		/// </summary>
		Fast = 1,
		/// <summary>
		/// Zum Drucken optimiert
		/// </summary>
		Printer = 2
	}
}
