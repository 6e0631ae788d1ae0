using System;
using TorraVex.Date;
using TorraVex;


namespace SYMEVIOCore
{
    /// <summary>
	/// Provides the results structure for Surya and Chandra Grahan
	/// </summary>
	public struct se_PlanetPosition
    {
        /// <summary>
        /// The ecliptic longitude. Returned in Degrees 
        /// </summary>
        public double Longitude;
        /// <summary>
        /// The ecliptic latitude. Returned in Degrees
        /// </summary>
        public double Latitude;

        #region InternalCode

        /// <summary>
        /// Internal working values kept beside the public longitude and latitude; they are not part
        /// of the result callers read.
        /// </summary>
        internal double AuxiliaryA;
        internal double AuxiliaryB;
        internal double AuxiliaryC;
        internal double AuxiliaryD;

        #endregion
    }

	/// <summary>
	/// Provides the type of data the client object is linked to
	/// </summary>
	public enum symevioClientDataItemType
	{
		/// <summary>
		/// Birth links the client object to natal data and Gochar to transit data; the order fixes
		/// their underlying values as 0 and 1.
		/// </summary>
		Birth, Gochar,
		BirthChart = Birth, Radix = Birth, Kundali = Birth, Primary = Birth, NONE = Birth, Daivadnya = Birth, SriLalKitab12 = Birth, sitWhiteList = Birth,
		Secondary = Gochar
	}

	/// <summary>
	/// Each member's doc comment names the type of value stored under that setting, so a reader
	/// casts to that type.
	/// </summary>
	public enum symevioSettingTypes
	{
		/// <summary>
		/// string
		/// </summary>
		Windows,
		/// <summary>
		/// string
		/// </summary>
		Window,
		/// <summary>
		/// string
		/// </summary>
		SavedClient,
		/// <summary>
		/// string
		/// </summary>
		SavedPrashnaClient,
		/// <summary>
		/// SYMEVIOClientLoader
		/// </summary>
		ClientObject,
		/// <summary>
		/// String
		/// </summary>
		ClientID,
		/// <summary>
		/// Tuple(Of Nullable(Of GlobalSettings.JesHouses), Nullable(Of GlobalSettings.LayoutStyle))
		/// </summary>
		Layout,
		/// <summary>
		/// string
		/// </summary>
		BTRRange
	}
}
