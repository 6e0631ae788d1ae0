/*
 * Binds functions of the Swiss Ephemeris C library to internal static methods. It also declares
 * public enums for the codes those functions take: calculation flags, eclipse types, house points
 * and systems, node methods, bodies, rise and set modes, and sidereal modes. Callers pass plain
 * double arrays for the library to fill, and cast enum values to int wherever a parameter is int.
 * The assembly attribute lets the SYMEVIO.Tests assembly call these internal members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

[assembly: InternalsVisibleTo("SYMEVIO.Tests")]

namespace SYMEVIOCore
{
	/// <summary>
	/// P/Invoke declarations for the Swiss Ephemeris library. The library keeps its ephemeris path,
	/// sidereal mode and topocentric position as process-wide state. Calls from several threads can
	/// therefore change each other's results. Every error argument is an output buffer: pass a
	/// StringBuilder(256) or null. Functions that return char* write their text into the
	/// StringBuilder passed to them; read the text there, not through the returned IntPtr.
	/// </summary>
	public static class swEphem
	{
		/// <summary>
		/// tjd is a Julian day in Terrestrial (ephemeris) Time. result needs six doubles:
		/// longitude, latitude, distance and their daily speeds, the speeds only with SEFLG_SPEED.
		/// The return is the flags actually used, or -1 with the reason written into error.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_calc")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int Calc(double tjd, int planet, int flags, double[] result, StringBuilder error);

		/// <summary>
		/// Same as Calc, but tjdUt is in Universal Time; the library adds delta T itself, so the
		/// caller must not convert the date first.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_calc_ut")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int CalcUt(double tjdUt, int planet, int flags, double[] result, StringBuilder error);

		/// <summary>
		/// Frees the library's open files and memory; afterwards a non-default ephemeris path or
		/// JPL file has to be set again before further calculations.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_close")]
		internal static extern void Close();

		/// <summary>
		/// source and target hold three doubles (longitude, latitude, distance); a negative
		/// obliquity turns ecliptic into equatorial coordinates, and a positive one does the
		/// reverse.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_cotrans")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern void CoTrans(double[] source, double[] target, double obliquity);

		/// <summary>
		/// Like CoTrans, but with six doubles per array, the speeds following the positions.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_cotrans_sp")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern void CoTransSp(double[] source, double[] target, double obliquity);

		/// <summary>
		/// These angles are in centiseconds: 360° is 360 × 3600 × 100 = 129,600,000, and CsNorm
		/// brings a value into the range from 0 up to that, e.g. -100 becomes 129,599,900.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_csnorm")]
		internal static extern int CsNorm(int centisec);

		[DllImport("swedll32.dll", EntryPoint = "swe_csroundsec")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int CsRoundSec(int centisec);

		[DllImport("swedll32.dll", EntryPoint = "swe_cs2degstr")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern IntPtr Cs2DegStr(int centisec, StringBuilder text);

		/// <summary>
		/// plusChar and minusChar are single ASCII bytes, such as (byte)'E' and (byte)'W', written
		/// in place of the sign.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_cs2lonlatstr")]
		internal static extern IntPtr Cs2LonLatStr(int centisec, byte plusChar, byte minusChar, StringBuilder text);

		[DllImport("swedll32.dll", EntryPoint = "swe_cs2timestr")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern IntPtr Cs2TimeStr(int centisec, int separator, int suppressZero, StringBuilder text);

		/// <summary>
		/// Returns 0 for Monday up to 6 for Sunday, unlike System.DayOfWeek, where 0 is Sunday.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_day_of_week")]
		internal static extern int DayOfWeek(double julianDay);

		/// <summary>
		/// Normalizes to 0 ≤ x &lt; 360, e.g. -30 becomes 330 and 370 becomes 10.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_degnorm")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern double DegNorm(double degrees);

		/// <summary>
		/// tjd is in UT; the result, TT minus UT, is in days, not seconds.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_deltat")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern double DeltaT(double tjd);

		/// <summary>
		/// Difference first − second in centiseconds, normalized to the range 0 up to 360°; DifCs2N
		/// normalizes it to −180° up to 180° instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_difcsn")]
		internal static extern int DifCsN(int first, int second);

		[DllImport("swedll32.dll", EntryPoint = "swe_difcs2n")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int DifCs2N(int first, int second);

		/// <summary>
		/// Degree versions of the same pair: DifDegN(350, 10) gives 340, and DifDeg2N(350, 10)
		/// gives −20.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_difdegn")]
		internal static extern double DifDegN(double first, double second);

		[DllImport("swedll32.dll", EntryPoint = "swe_difdeg2n")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern double DifDeg2N(double first, double second);

		/// <summary>
		/// Rounds to the nearest int with halves away from zero: 2.5 becomes 3 and -2.5 becomes -3.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_d2l")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int D2L(double value);

		/// <summary>
		/// star is read and overwritten with the full star name, so it needs room for 513 characters.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_fixstar")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int FixStar(StringBuilder star, double tjd, int flags, double[] result, StringBuilder error);

		/// <summary>
		/// UT variant of FixStar; star follows the same buffer rule.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_fixstar_ut")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int FixStarUt(StringBuilder star, double tjdUt, int flags, double[] result, StringBuilder error);

		[DllImport("swedll32.dll", EntryPoint = "swe_get_planet_name")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern IntPtr GetPlanetName(int planet, StringBuilder name);

		/// <summary>
		/// The Moon's tidal acceleration, which the library uses for delta T; SetTidAcc changes it
		/// for the whole process.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_get_tid_acc")]
		internal static extern double GetTidAcc();

		/// <summary>
		/// cusps is read from index 1 to 12, with index 0 unused, and needs 37 entries for
		/// Gauquelin sectors. ascmc needs ten entries, indexed by se_HousePoints. houseSystem is the
		/// letter code, e.g. (int)'P' for Placidus.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_houses")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int Houses(double tjdUt, double latitude, double longitude, int houseSystem, double[] cusps, double[] ascmc);

		/// <summary>
		/// With SEFLG_SIDEREAL in flags, the cusps come out sidereal by the mode last given to
		/// SetSidMode; Houses itself gives tropical cusps.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_houses_ex")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int HousesEx(double tjdUt, int flags, double latitude, double longitude, int houseSystem, double[] cusps, double[] ascmc);

		/// <summary>
		/// Takes the sidereal time as ARMC in degrees, with latitude and obliquity, instead of a
		/// date, so no ephemeris file is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_houses_armc")]
		internal static extern int HousesArmc(double armc, double latitude, double obliquity, int houseSystem, double[] cusps, double[] ascmc);

		/// <summary>
		/// position holds ecliptic longitude and latitude; the return is a house position from 1.0
		/// up to but not including 13.0, e.g. 3.5 is halfway through the third house.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_house_pos")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern double HousePos(double armc, double latitude, double obliquity, int houseSystem, double[] position, StringBuilder error);

		/// <summary>
		/// equation receives the equation of time in days; the int return is 0 on success and -1 on
		/// error.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_time_equ")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int TimeEqu(double tjd, ref double equation, StringBuilder error);

		/// <summary>
		/// The path is marshalled as an ANSI C string; set it before the first calculation, since
		/// the library opens its files from the path it holds.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_set_ephe_path")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern void SetEphePath(string path);

		/// <summary>
		/// Read only when SEFLG_JPLEPH is set; the file is looked up in the ephemeris path.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_set_jpl_file")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern void SetJplFile(string fileName);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_set_tid_acc")]
		internal static extern void SetTidAcc(double value);

		/// <summary>
		/// Longitude east and latitude north are positive, and altitude is in metres; the values
		/// apply to calculations made with SEFLG_TOPOCTR.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_set_topo")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern void SetTopo(double longitude, double latitude, double altitude);

		/// <summary>
		/// Returns sidereal time in hours (0 up to 24), not degrees; multiply by 15 to get degrees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_sidtime")]
		internal static extern double SidTime(double tjdUt);

		/// <summary>
		/// Same as SidTime, but with obliquity and nutation supplied in degrees instead of
		/// computed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_sidtime0")]
		internal static extern double SidTime0(double tjdUt, double obliquity, double nutation);

		/// <summary>
		/// t0 and ayanamsaT0 count only with SE_SIDM_USER; se_SidBits values can be OR'ed into mode
		/// by casting both to int and back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_set_sid_mode")]
		internal static extern void SetSidMode(swEphem.se_SiderealMode mode, double t0, double ayanamsaT0);

		/// <summary>
		/// Uses the mode last set by SetSidMode; tjd is in TT, while GetAyanamsaUt takes UT.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_get_ayanamsa")]
		internal static extern double GetAyanamsa(double tjd);

		[DllImport("swedll32.dll", EntryPoint = "swe_get_ayanamsa_ut")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern double GetAyanamsaUt(double tjdUt);

		/// <summary>
		/// geoPos receives the longitude, latitude and altitude of the place of greatest eclipse;
		/// the return is an se_EclipseCodes combination, 0 if there is no eclipse and -1 on error.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_sol_eclipse_where")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int SolEclipseWhere(double tjdUt, int flags, double[] geoPos, double[] attributes, StringBuilder error);

		[DllImport("swedll32.dll", EntryPoint = "swe_sol_eclipse_how")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int SolEclipseHow(double tjdUt, int flags, double[] geoPos, double[] attributes, StringBuilder error);

		/// <summary>
		/// backward is marshalled as a 4-byte Win32 BOOL, which matches the C int flag; true
		/// searches toward earlier dates.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_sol_eclipse_when_loc")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int SolEclipseWhenLoc(double tjdStart, int flags, double[] geoPos, double[] times, double[] attributes, bool backward, StringBuilder error);

		/// <summary>
		/// eclipseType is an se_EclipseCodes combination, with 0 meaning any type.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_sol_eclipse_when_glob")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int SolEclipseWhenGlob(double tjdStart, int flags, int eclipseType, double[] times, bool backward, StringBuilder error);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_lun_eclipse_how")]
		internal static extern int LunEclipseHow(double tjdUt, int flags, double[] geoPos, double[] attributes, StringBuilder error);

		[DllImport("swedll32.dll", EntryPoint = "swe_lun_eclipse_when")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int LunEclipseWhen(double tjdStart, int flags, int eclipseType, double[] times, bool backward, StringBuilder error);

		/// <summary>
		/// attributes receives, in order, the phase angle, illuminated fraction, elongation,
		/// apparent diameter and magnitude.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_pheno")]
		internal static extern int Pheno(double tjd, int planet, int flags, double[] attributes, StringBuilder error);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_pheno_ut")]
		internal static extern int PhenoUt(double tjdUt, int planet, int flags, double[] attributes, StringBuilder error);

		/// <summary>
		/// Pressure is in hPa (mbar) and temperature in °C; calcFlag 0 turns true altitude into
		/// apparent altitude, and 1 does the reverse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_refrac")]
		internal static extern double Refrac(double altitude, double pressure, double temperature, int calcFlag);

		/// <summary>
		/// calcFlag 0 reads input as ecliptic coordinates and 1 as equatorial ones; output receives
		/// azimuth, true altitude and apparent altitude.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_azalt")]
		internal static extern void AzAlt(double tjdUt, int calcFlag, double[] geoPos, double pressure, double temperature, double[] input, double[] output);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_azalt_rev")]
		internal static extern void AzAltRev(double tjdUt, int calcFlag, double[] geoPos, double[] input, double[] output);

		/// <summary>
		/// starName is null for a planet; riseSetMode is an se_RiseTrans combination, and time
		/// receives the event in UT. A return of -2 means the body stays above or below the
		/// horizon.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_rise_trans")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int RiseTrans(double tjdUt, int planet, string starName, int ephemerisFlag, int riseSetMode, double[] geoPos, double pressure, double temperature, ref double time, StringBuilder error);

		/// <summary>
		/// Each of the four output arrays takes six doubles; method is an se_NodeModes combination.
		/// </summary>
		[DllImport("swedll32.dll", EntryPoint = "swe_nod_aps")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static extern int NodAps(double tjd, int planet, int flags, int method, double[] ascendingNode, double[] descendingNode, double[] perihelion, double[] aphelion, StringBuilder error);

		[MethodImpl(MethodImplOptions.NoInlining)]
		[DllImport("swedll32.dll", EntryPoint = "swe_nod_aps_ut")]
		internal static extern int NodApsUt(double tjdUt, int planet, int flags, int method, double[] ascendingNode, double[] descendingNode, double[] perihelion, double[] aphelion, StringBuilder error);

		/// <summary>
		/// Equal to se_Planets.VESTA, as PlanetCount is to se_Planets.NPLANETS.
		/// </summary>
		internal const int VestaIndex = 20;

		internal const int PlanetCount = 21;

		internal const int ZeroIndex = 0;

		internal const int OneIndex = 1;

		internal const int ZeroMode = 0;

		internal const int OneMode = 1;

		internal const int ZeroFlag = 0;

		internal const int OneFlag = 1;

		internal static char[] CharBuffer = new char[0];

		/// <summary>
		/// At most one of JPLEPH, SWIEPH and MOSEPH picks the ephemeris; SIDEREAL depends on
		/// SetSidMode, and TOPOCTR on SetTopo.
		/// </summary>
		[Flags]
		public enum se_CalcFlag
		{
			SEFLG_NONE = 0,
			SEFLG_JPLEPH = 1,
			SEFLG_SWIEPH = 2,
			SEFLG_MOSEPH = 4,
			SEFLG_HELCTR = 8,
			SEFLG_TRUEPOS = 16,
			SEFLG_J2000 = 32,
			SEFLG_NONUT = 64,
			/// <summary>
			/// Without this bit, the speed entries of result stay zero.
			/// </summary>
			SEFLG_SPEED = 256,
			SEFLG_NOGDEFL = 512,
			SEFLG_NOABERR = 1024,
			SEFLG_EQUATORIAL = 2048,
			SEFLG_XYZ = 4096,
			SEFLG_RADIANS = 8192,
			SEFLG_BARYCTR = 16384,
			SEFLG_TOPOCTR = 32768,
			SEFLG_SIDEREAL = 65536
		}

		[Flags]
		public enum se_EclipseCodes
		{
			NONE = 0,
			SE_ECL_CENTRAL = 1,
			SE_ECL_NONCENTRAL = 2,
			SE_ECL_TOTAL = 4,
			SE_ECL_ANNULAR = 8,
			SE_ECL_PARTIAL = 16,
			SE_ECL_ANNULAR_TOTAL = 32,
			SE_ECL_PENUMBRAL = 64,
			SE_ECL_VISIBLE = 128,
			SE_ECL_MAX_VISIBLE = 256,
			SE_ECL_1ST_VISIBLE = 512,
			SE_ECL_2ND_VISIBLE = 1024,
			SE_ECL_3RD_VISIBLE = 2048,
			SE_ECL_4TH_VISIBLE = 4096
		}

		/// <summary>
		/// Indexes into the ascmc array of the Houses functions.
		/// </summary>
		public enum se_HousePoints
		{
			SE_ASC = 0,
			SE_MC = 1,
			SE_ARMC = 2,
			SE_VERTEX = 3,
			SE_EQUASC = 4,
			SE_COASC1 = 5,
			SE_COASC2 = 6,
			SE_POLASC = 7,
			SE_NASCMC = 8
		}

		/// <summary>
		/// The implicit values 0 to 12 are not the letter codes Houses takes, so each member must
		/// be mapped to its letter (e.g. hsPlacidus to 'P') before the call; inserting a member
		/// renumbers all those after it.
		/// </summary>
		public enum se_HouseSystem
		{
			hsPlacidus,
			hsKoch,
			hsPorphyrius,
			hsRegiomontanus,
			hsCampanus,
			hsEqual,
			hsVehlowEqual,
			hsAxialRotation,
			hsHorizontal,
			hsTopocentric,
			hsAlcabitus,
			hsGauquelin,
			hsMorinus
		}

		[Flags]
		public enum se_NodeModes
		{
			SE_NODBIT_MEAN = 1,
			SE_NODBIT_OSCU = 2,
			SE_NODBIT_OSCU_BAR = 4,
			SE_NODBIT_FOPOINT = 256
		}

		/// <summary>
		/// The values are the library's body numbers, passed as int. Two pairs share a number:
		/// CHIRON and NFICT_ELEM are 15, and FICT_OFFSET and CUPIDO are 40. An asteroid is
		/// AST_OFFSET plus its catalogue number, e.g. 10433.
		/// </summary>
		public enum se_Planets
		{
			SUN = 0,
			MOON = 1,
			MERCURY = 2,
			VENUS = 3,
			MARS = 4,
			JUPITER = 5,
			SATURN = 6,
			URANUS = 7,
			NEPTUNE = 8,
			PLUTO = 9,
			MEAN_NODE = 10,
			TRUE_NODE = 11,
			MEAN_APOG = 12,
			OSCU_APOG = 13,
			EARTH = 14,
			CHIRON = 15,
			NFICT_ELEM = 15,
			PHOLUS = 16,
			CERES = 17,
			PALLAS = 18,
			JUNO = 19,
			VESTA = 20,
			NPLANETS = 21,
			FICT_OFFSET = 40,
			CUPIDO = 40,
			HADES = 41,
			ZEUS = 42,
			KRONOS = 43,
			APOLLON = 44,
			ADMETOS = 45,
			VULKANUS = 46,
			POSEIDON = 47,
			ISIS = 48,
			NIBIRU = 49,
			HARRINGTON = 50,
			NEPTUNE_LEVERRIER = 51,
			NEPTUNE_ADAMS = 52,
			PLUTO_LOWELL = 53,
			PLUTO_PICKERING = 54,
			AST_OFFSET = 10000
		}

		/// <summary>
		/// Not marked [Flags], but the values are bits OR'ed into riseSetMode, e.g. SE_CALC_RISE |
		/// SE_BIT_DISC_CENTER = 257.
		/// </summary>
		public enum se_RiseTrans
		{
			SE_CALC_RISE = 1,
			SE_CALC_SET = 2,
			SE_CALC_MTRANSIT = 4,
			SE_CALC_ITRANSIT = 8,
			SE_BIT_DISC_CENTER = 256,
			SE_BIT_NO_REFRACTION = 512
		}

		[Flags]
		public enum se_SidBits
		{
			/// <summary>
			/// SE_SIDBITS and SE_SIDBIT_ECL_T0 share the value 256.
			/// </summary>
			SE_SIDBITS = 256,
			SE_SIDBIT_ECL_T0 = 256,
			SE_SIDBIT_SSY_PLANE = 512
		}

		/// <summary>
		/// The implicit numbering from 0 (SE_SIDM_LAHIRI is 1, SE_SIDM_B1950 is 20) matches the
		/// library's mode numbers only while this order is kept; SE_SIDM_USER is fixed at 255.
		/// </summary>
		public enum se_SiderealMode
		{
			SE_SIDM_FAGAN_BRADLEY,
			SE_SIDM_LAHIRI,
			SE_SIDM_DELUCE,
			SE_SIDM_RAMAN,
			SE_SIDM_USHASHASHI,
			SE_SIDM_KRISHNAMURTI,
			SE_SIDM_DJWHAL_KHUL,
			SE_SIDM_YUKTESHWAR,
			SE_SIDM_JN_BHASIN,
			SE_SIDM_BABYL_KUGLER1,
			SE_SIDM_BABYL_KUGLER2,
			SE_SIDM_BABYL_KUGLER3,
			SE_SIDM_BABYL_HUBER,
			SE_SIDM_BABYL_ETPSC,
			SE_SIDM_ALDEBARAN_15TAU,
			SE_SIDM_HIPPARCHOS,
			SE_SIDM_SASSANIAN,
			SE_SIDM_GALCENT_0SAG,
			SE_SIDM_J2000,
			SE_SIDM_J1900,
			SE_SIDM_B1950,
			SE_SIDM_USER = 255
		}
	}
}
