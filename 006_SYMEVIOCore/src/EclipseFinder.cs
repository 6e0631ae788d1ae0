using TorraVex.Date;
using TorraVex;

namespace SYMEVIOCore
{
	/// <summary>
	/// Provides the global times of a solar eclipse
	/// </summary>
	public class SolEclipseGlobalTimes
	{
		/// <summary>
		/// The time of maximum eclipse. Local time of the search place.
		/// </summary>
		public AstroDate TimeOfMaximumEclipse;
		/// <summary>
		/// The time eclipse at local apparent noon. Local time of the search place.
		/// </summary>
		public AstroDate TimeEclipseAtLocalApparentNoon;
		/// <summary>
		/// The time of eclipse begin at local apparent noon. Local time of the search place.
		/// </summary>
		public AstroDate TimeOfEclipseBegin;
		/// <summary>
		/// The time of eclipse end at local apparent noon. Local time of the search place.
		/// </summary>
		public AstroDate TimeOfEclipseEnd;
		/// <summary>
		/// The time of totality beginning at local apparent noon. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfTotalityBegin;
		/// <summary>
		/// The time of totality ending at local apparent noon. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfTotalityEnd;
		/// <summary>
		/// The time of beginning of central line at local apparent noon. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfCenterLineBegin;
		/// <summary>
		/// The time of end of central line at local apparent noon. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfCenterLineEnd;

	}

	/// <summary>
	/// Provides attributes of a solar eclipse
	/// </summary>
	public class SolEclipseAttr
	{
		/// <summary>
		/// The fraction of diameter of solar disc covered by moon's disc. Solar eclipse only.
		/// </summary>
		public double FractionOfSolarDiameterCoveredByMoon;
		/// <summary>
		/// The ratio of diameter of lunar disc to the diameter of solar one. Solar eclipse only.
		/// </summary>
		public double RatioOfLunarDiameterToSolarOne;
		/// <summary>
		/// The fraction of solar disc covered by moon's disc. Solar eclipse only.
		/// </summary>
		public double FractionOfSolarDiscCoveredByMoon;
		/// <summary>
		/// The diameter of core shadow in km. Solar eclipse only.
		/// </summary>
		public double DiameterOfCoreShadowKM;
		/// <summary>
		/// The azimuth of sun. Solar eclipse only.
		/// </summary>
		public Degree AzimuthOfSun;
		/// <summary>
		/// The true altitude of sun above horizon. Solar eclipse only.
		/// </summary>
		public Degree TrueAltitudeOfSunAboveHorizon;
		/// <summary>
		/// The apparent altitude of sun above horizon. Solar eclipse only.
		/// </summary>
		public Degree ApparentAltitudeOfSunAboveHorizon;
		/// <summary>
		/// The elongation of the moon (its angular distance from the sun). Solar eclipse only.
		/// </summary>
		public Degree ElongationOfMoon;
	}

	/// <summary>
	/// Provides the localized times of solar eclipse.
	/// </summary>
	public class SolEclipseLocalTimes
	{
		/// <summary>
		/// The time of maximum eclipse. Local time of the search place.
		/// </summary>
		public AstroDate TimeOfMaximumEclipse;
		/// <summary>
		/// The time of first contact. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfFirstContact;
		/// <summary>
		/// The time of second contact. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfSecondContact;
		/// <summary>
		/// The time of third contact. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfThirdContact;
		/// <summary>
		/// The time of forth contact. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfFourthContact;
	}

	/// <summary>
	/// Provides the times of lunar eclipse
	/// </summary>
	public class MoonEclipseTimes
	{
		/// <summary>
		/// The time of maximum eclipse. Local time of the search place.
		/// </summary>
		public AstroDate TimeOfMaximumEclipse;
		/// <summary>
		/// The time of partial eclipse begin. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfPartialPhaseBegin;
		/// <summary>
		/// The time of partial eclipse end. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfPartialPhaseEnd;
		/// <summary>
		/// The time of totality begin. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfTotalityBegin;
		/// <summary>
		/// The time of totality end. Local time of the search place.
		/// </summary>
		public AstroDate? TimeOfTotalityEnd;
		/// <summary>
		/// The time of penumbral eclipse begin. Local time of the search place.
		/// </summary>
		public AstroDate TimeOfPenumbralPhaseBegin;
		/// <summary>
		/// The time of penumbral eclipse end. Local time of the search place.
		/// </summary>
		public AstroDate TimeOfPenumbralPhaseEnd;
	}

	/// <summary>
	/// Provides attributes of a lunar eclipse
	/// </summary>
	public class MoonEclipseAttr
	{
		/// <summary>
		/// The magnitude of umbral eclipse. Lunar eclipse only.
		/// </summary>
		public double UmbralMagnitude;
		/// <summary>
		/// The magnitude of penumbral eclipse. Lunar eclipse only.
		/// </summary>
		public double PenumbralMagnitude;
		/// <summary>
		/// The distance of moon from opposition. Lunar eclipse only.
		/// </summary>
		public Degree DistanceOfMoonFromOpposition;
	}
}
