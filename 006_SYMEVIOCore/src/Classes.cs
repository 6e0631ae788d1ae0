/*
 * Declares plain value structs that carry birth data, begin and end times of chart divisions,
 * varga placement and shadbala scores between the core's calculations, plus static tables of sizes
 * and constants. None of these types has methods. Every struct field is public, so assigning a
 * struct copies each field, and a default instance holds only default values. vedItemSizes and
 * vedSettings supply shared sizes, separators, fixed-width code strings and astronomical factors
 * that other code reads by name.
 */
using System;

namespace SYMEVIOCore
{
	public struct typBTRAmshBegEnd
	{
		public byte Typ;

		public TorraVex.Date.AstroDate BegTime;

		public TorraVex.Date.AstroDate EndTime;
	}

	public struct typBTRBeginEndTimes
	{
		public byte Lagna;

		public byte Nakshatra;

		public byte Navamsha;

		public byte Shashtiamsha;

		public int Nak1;

		public int Nava1;

		public int Shashti1;

		public TorraVex.Date.AstroDate StartTime;

		public double optsStartJD;

		public double optsEndJD;

		public TorraVex.Degree StartPos;

		public TorraVex.Degree EndPos;

		public TorraVex.Date.AstroDate BegTime;

		public TorraVex.Date.AstroDate EndTime;
	}

	public struct typBTRNakshatraBegEnd
	{
		public NakshatraType Typ;

		public TorraVex.Date.AstroDate BegTime;

		public TorraVex.Date.AstroDate EndTime;
	}

	/// <summary>
	/// Time, zone and coordinates arrive as unparsed strings, and DST is a single char, so any test
	/// of it compares characters; in a default instance every string is null.
	/// </summary>
	public struct typBirthData
	{
		public string Time;

		public string TimeZone;

		public char DST;

		public string Longitude;

		public string Latitude;
	}

	public struct typJyoVargaData
	{
		public int Raashi;

		public int Bhava;

		public int DignityPtr;

		public int Dignity;

		public double Ratio;

		public int Division;

		public int LagnaAmsha;

		public string ExtraSymbol;
	}

	/// <summary>
	/// The int fields (percentages, counts, virupa sums, strengths) take a double only through an
	/// explicit cast, which in C# truncates toward zero, so 57.9 is stored as 57.
	/// </summary>
	public struct typShadbalDetails
	{
		public double ShadBalRupas;

		public double SthanBal;

		public double Uchcha;

		public double SaptaVarg;

		public double Ojhayug;

		public double Kendradi;

		public double Drekkana;

		public double DigBal;

		public double KaalBal;

		public double Nathonnatha;

		public double Paksha;

		public double Tribhaga;

		public double VarshMasDinHora;

		public double AyanaBal;

		public double Yuddha;

		public double ChestaBal;

		public double Naisargika;

		public double Drik;

		public int Dina;

		public double Total;

		public double TotalWithoutYuddha;

		public int StrongCount;

		public int ShadBalRelevant;

		public int SthanBalPercent;

		public int DigBalPercent;

		public int KaalBalPercent;

		public int ChestaBalPercent;

		public int AyanaBalPercent;

		public int VirupaSum;

		public int VirupaFullSum;

		public int Strength;

		public int FinalStrength;
	}

	/// <summary>
	/// The three sizes divide the circle evenly: 12 × 30 = 360, 27 × 40/3 = 360, and four paadas of
	/// 10/3 fill one nakshatra.
	/// </summary>
	public static class vedItemSizes
	{
		public static TorraVex.Degree Raashi = new TorraVex.Degree(30.0);

		/// <summary>
		/// 40.0 makes the division run in double; with two int operands 40 / 3 gives 13, which
		/// loses a third of a degree (20 arc minutes) for each nakshatra.
		/// </summary>
		public static TorraVex.Degree Nakshatra = new TorraVex.Degree(40.0 / 3);

		public static TorraVex.Degree Paada = new TorraVex.Degree(10.0 / 3);
	}

	public class vedSettings
	{
		public const string SpaceSeparator = " ";

		public const int OPTN_DrishtiThresh = 0;

		public const int OPTN_eightVelChesta = 0;

		public const string BarSeparator = "|";

		public const string PaddedBarSeparator = " | ";

		/// <summary>
		/// BarSeparatorAlt has the same value as BarSeparator, and PaddedBar the same as
		/// PaddedBarSeparator; changing one of a pair leaves its twin as it was.
		/// </summary>
		public const string BarSeparatorAlt = "|";

		public const string PaddedBar = " | ";

		public const string JatakItems = ("0.33   0.33   0.33   N  N0.25YNS1.00S1.002.000.000.006.000.000.000.00Y0.001.000.500.00N0.750.00YNNR0.00B1.00SS1.000.001.001.00N1.00YY25      100     25      12.5    3.125   25     12.5     3.125N0.500.50YNNNNYNN        1.001   1   2.002.00        y   ");

		public const string SYSLST2 = "AshwinBharanKrittiRohiniMrigasArdra PunarvPushyaAsleshMagha P.PhalU.PhalHasta ChitraSwati VishakAnuradJyeshtMool  P.AshaU.AshaShravaDhanisShatabP.BhadU.BhadRevati";

		public const string GrahaCodes = "SYCHMABUGUSKSARHKTLG";

		public const string Rashi3UCLst = "MESVRBMITKARSIMKANTULVRKDHAMAKKUMMEE";

		public const string SYSLST64 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		public const string KarakBhavas = "2232546721127";

		public const string RefKarakBhavas = "01020304050607080910111112";

		public const string SYSLST65 = "1234567890";

		public const int cNodeLd = 13;

		/// <summary>
		/// 180/π; DegreesToRadians below is its reciprocal, π/180.
		/// </summary>
		public const double RadiansToDegrees = 57.29577951308232;

		public const double DegreesToRadians = 0.017453292519943295;

		/// <summary>
		/// TicksPerYear / 12 in .NET ticks of 100 ns: 315569259754560 / 12 = 26297438312880.
		/// </summary>
		public const long TicksPerMonth = 26297438312880L;

		/// <summary>
		/// π / (180 × 3600), one arcsecond in radians.
		/// </summary>
		public const double ArcsecToRadians = 4.84813681109536E-06;

		public const string NakshatraLords = "KtSkSyChMaRhGuSaBu";

		public const int SkyIndex = 11;

		public const string TwoDecimalFormat = "000.00";

		/// <summary>
		/// LengthOfYear in 100-ns ticks: 365.24219879 days × 864,000,000,000 ticks per day =
		/// 315569259754560.
		/// </summary>
		public const long TicksPerYear = 315569259754560L;

		public const double LengthOfYear = 365.24219879;

		public const double SiderealYearLength = 365.25636042;

		public const int DualMode = 0;

		/// <summary>
		/// LengthOfYear / 12: 365.24219879 / 12 = 30.436849899166…
		/// </summary>
		public const double LengthOfMonth = 30.436849899166663;

		public const double SynodicLunarMonth = 29.53059d;

		public const double JD1900 = 2415020.5d;

		public const double YearFactor = 1d;

		public const string SHASHTI = ("ppSSSSppppppSSppSSSSSSSSSSSSSpppppppSSSpppppSSSpSSppSSpSSSpS");

		public const string sSysDateFormat = "DD.MM.YYYY";

		/// <summary>
		/// These four values, 1024, 128, 64 and 32, are distinct powers of two, so they can share
		/// one int and still be tested one by one.
		/// </summary>
		public const int oDashaCalc = 1024;

		public const string SPECIAL_RULERS = "364214635775,,,,,,,9,,8,";

		public const string RULERS2 = "008000099080";

		public const int GrahaMainCount = 9;

		public const string RULERS = "364214635775";

		public const int oDefineDashas = 128;

		public const int BhavasCount = 12;

		public const int RaashisCount = 12;

		/// <summary>
		/// GrahaCount (12) is larger than GrahaMainCount (9), so a loop bounded by one does not
		/// cover the same grahas as a loop bounded by the other.
		/// </summary>
		public const int GrahaCount = 12;

		public const int NakshatrasCount = 27;

		public const int oLongDashas = 64;

		public const int oStandardDashas = 32;

		public const int RasSandhi = 1800;

		public const string NAKRulers = "961238574961238574961238574";

		public const string OWN_MF = "EEDDAHCFILGBKJKKHH";

		public const string MOOLADEG = "120140033060000012165170240250180195300320060090240270";

		public const string EXALTATIONS = "010210060412070208";

		public const string DEBILITIES = "070804121006010802";

		public const string EXALDEG = "000030030033270300150165090120330360180210030060210240";

		public const string KENDRAS = "01,04,07,10";

		public const string DUSTHANAS = "06,08,12";

		public const string DEBI = "GHDLJFAHB  ";

		public const string MOOLA = "EBAFIGKCI  ";

		public const string EXALTATIONS_SHORT = "120504700306";

		public const string nFrds = "966564444695655544669465555645956555666494555445659655444656955445555696446555569";

		public const string NAKLORD = "9 6 1 2 3 8 5 7 4 9 6 1 2 3 8 5 7 4 ";

		public const string DASADUR = " 720 610 718161917 720 610 718161917";

		public const string HARMONICS = "01,02,03,09,12,30,07,10,16,60,20,24,27,04,40,45";

		public const string DashaDur = ". 720 610 718161917";

		internal const int SeventeenIndex = 17;

		internal const double UnitValue = 1.0;

		/// <summary>
		/// Same values as LengthOfMonth and LengthOfYear, but visible only inside this assembly.
		/// </summary>
		internal const double AverageMonthDays = 30.436849899166663;

		internal const double AverageYearDays = 365.24219879;

		/// <summary>
		/// SiderealYearLength / LengthOfYear: 365.25636042 / 365.24219879 ≈ 1.0000387733, so 1000
		/// sidereal years span about 1000.039 tropical years.
		/// </summary>
		internal const double YearLengthRatio = 1.000038773258;
	}
}
