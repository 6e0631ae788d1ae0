using System;
using System.Collections.Generic;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    /// <summary>
    /// The solar and lunar eclipses of a time range, seen from one place.
    /// </summary>
    public class EclipseCollection : List<BaseEclipse>
    {
        public AstroDateRange Range { get; private set; }
        public string PlaceName { get; private set; }
        public bool SearchSun { get; private set; }
        public bool SearchMoon { get; private set; }

        /// <summary>
        /// With a Place, each local time takes the zone and DST the atlas gives the place at that date.
        /// </summary>
        public EclipseCollection(AstroDateRange Range, DatePosition LocalPosition, string PlaceName, bool SearchSun, bool SearchMoon, ClientPosition Place = null)
        {
            this.Range = Range;
            this.PlaceName = PlaceName;
            this.SearchSun = SearchSun;
            this.SearchMoon = SearchMoon;
            Position = LocalPosition;
            this.Place = Place;
            // The range is local time at the place; the library searches and answers in UT.
            double begin = LocalPosition.GetUTCDate(Range.Begin).JD, end = LocalPosition.GetUTCDate(Range.End).JD;
            double[] t = new double[10], geo = new double[10], a = new double[20];
            double[] local = { -LocalPosition.Longitude.WorldFloatDeg, LocalPosition.Latitude.WorldFloatDeg, 0 };     // library: east-positive
            for (double jd = begin; SearchSun; jd = t[0] + 1)
            {
                int style = swEphem.SolEclipseWhenGlob(jd, Flags, 0, t, false, Err);
                if (style < 0 || t[0] > end)
                    break;
                SunEclipse e = new SunEclipse { EclipseKind = EclipseTyp.Sun, GlobalStyleValue = (swEphem.se_EclipseCodes)style };
                e.TimesGlobalValue = new SolEclipseGlobalTimes { TimeOfMaximumEclipse = Local(t[0]), TimeEclipseAtLocalApparentNoon = Local(t[1]),
                    TimeOfEclipseBegin = Local(t[2]), TimeOfEclipseEnd = Local(t[3]), TimeOfTotalityBegin = Opt(t[4]), TimeOfTotalityEnd = Opt(t[5]),
                    TimeOfCenterLineBegin = Opt(t[6]), TimeOfCenterLineEnd = Opt(t[7]) };
                swEphem.SolEclipseWhere(t[0], Flags, geo, a, Err);
                e.PosMaxAreaValue = new orbPosition(-geo[0], geo[1]);
                SunAt(new[] { geo[0], geo[1], 0 }, t, out e.TimesMaxAreaValue, out e.AttrMaxAreaValue);
                e.LocalStyleValue = SunAt(local, t, out e.TimesLocalAreaValue, out e.AttrLocalAreaValue);
                Add(e);
            }
            for (double jd = begin; SearchMoon; jd = t[0] + 1)
            {
                int style = swEphem.LunEclipseWhen(jd, Flags, 0, t, false, Err);
                if (style < 0 || t[0] > end)
                    break;
                // 0 when the Moon is below the horizon of the place at the maximum
                int seen = swEphem.LunEclipseHow(t[0], Flags, local, a, Err);
                Add(new MoonEclipse { EclipseKind = EclipseTyp.Moon, GlobalStyleValue = (swEphem.se_EclipseCodes)style, LocalStyleValue = (swEphem.se_EclipseCodes)Math.Max(seen, 0),
                    MoonTimesData = new MoonEclipseTimes { TimeOfMaximumEclipse = Local(t[0]), TimeOfPartialPhaseBegin = Opt(t[2]), TimeOfPartialPhaseEnd = Opt(t[3]),
                        TimeOfTotalityBegin = Opt(t[4]), TimeOfTotalityEnd = Opt(t[5]), TimeOfPenumbralPhaseBegin = Local(t[6]), TimeOfPenumbralPhaseEnd = Local(t[7]) },
                    MoonAttrData = new MoonEclipseAttr { UmbralMagnitude = a[0], PenumbralMagnitude = a[1], DistanceOfMoonFromOpposition = new Degree(a[7]) } });
            }
            Sort();
        }

        private const int Flags = (int)swEphem.se_CalcFlag.SEFLG_SWIEPH;
        private readonly System.Text.StringBuilder Err = new System.Text.StringBuilder(256);
        private readonly DatePosition Position;
        private readonly ClientPosition Place;

        private AstroDate Local(double JdUT) { return (Place == null ? Position : DataCmd.Item.Atlas.GetTimeData(Place, Position.GetLocalDate(new AstroDate(JdUT))).Value).GetLocalDate(new AstroDate(JdUT)); }

        private AstroDate? Opt(double JdUT) { return JdUT > 0 ? Local(JdUT) : (AstroDate?)null; }

        /// <summary>
        /// The solar eclipse of the global times Glob as seen at Geo (east-positive); no times or attributes when it is not visible there.
        /// </summary>
        private swEphem.se_EclipseCodes SunAt(double[] Geo, double[] Glob, out SolEclipseLocalTimes Times, out SolEclipseAttr Attr)
        {
            double[] t = new double[10], a = new double[20];
            int style = swEphem.SolEclipseWhenLoc(Glob[2] - 1, Flags, Geo, t, a, false, Err);
            Times = null;
            Attr = null;
            if (style <= 0 || t[0] > Glob[3])
                return swEphem.se_EclipseCodes.NONE;
            Times = new SolEclipseLocalTimes { TimeOfMaximumEclipse = Local(t[0]), TimeOfFirstContact = Opt(t[1]), TimeOfSecondContact = Opt(t[2]),
                TimeOfThirdContact = Opt(t[3]), TimeOfFourthContact = Opt(t[4]) };
            Attr = new SolEclipseAttr { FractionOfSolarDiameterCoveredByMoon = a[0], RatioOfLunarDiameterToSolarOne = a[1], FractionOfSolarDiscCoveredByMoon = a[2],
                DiameterOfCoreShadowKM = a[3], AzimuthOfSun = new Degree(a[4]), TrueAltitudeOfSunAboveHorizon = new Degree(a[5]),
                ApparentAltitudeOfSunAboveHorizon = new Degree(a[6]), ElongationOfMoon = new Degree(a[7]) };
            return (swEphem.se_EclipseCodes)style;
        }
    }

    /// <summary>
    /// A time range in which the lagna stays in one segment (amsha) of a varga chart.
    /// </summary>
    public class BTRDateDegRange : DateDegRange
    {
        public KundaliType Typ { get; private set; }

        public BTRDateDegRange(AstroDateRange DateRange, orbRange DegRange, KundaliType Typ) : base(DateRange, DegRange)
        {
            this.Typ = Typ;
        }

        /// <summary>
        /// The number of the amsha segment in the whole zodiac, counted from 1.
        /// </summary>
        public int GetTotalAmshSegmentNr() { return dalvinorAmsh.SegmentNr(DegRange.Middle.FloatDeg, Typ); }

        /// <summary>
        /// The raashi (1 to 12) the lagna has in the varga chart during this range.
        /// </summary>
        public int GetLagnaRaashi() { return dalvinorAmsh.AmshRaashi(GetTotalAmshSegmentNr(), Typ); }
    }

    public class BTRDateDegRangeCollection : List<BTRDateDegRange>
    {
    }

    /// <summary>
    /// Amsha (varga segment) calculations for the rectification. A null Typ stands for the 27 nakshatras (the Nakshatra
    /// box and selector); their "raashi" is the nakshatra's number.
    /// </summary>
    public static class dalvinorAmsh
    {
        /// <summary>
        /// The raashi of the segment TotalAmshNr (from 1) in the varga Typ.
        /// </summary>
        public static int AmshRaashi(int TotalAmshNr, KundaliType Typ)
        {
            if (Typ == null)
                return TotalAmshNr;
            double[] cuts = Cuts(Typ);
            double ratio;
            int seg;
            return dalvinorKundali.Varga((int)Typ.ID, (cuts[TotalAmshNr - 1] + (TotalAmshNr < cuts.Length ? cuts[TotalAmshNr] : 360)) / 2, out ratio, out seg);
        }

        /// <summary>
        /// The whole lagna raashis rising on the local day of Day, from the one rising at midnight.
        /// </summary>
        public static BTRDateDegRangeCollection GetLagnaRanges(AstroDate Day, ZonePosition Pos)
        {
            return GetAmshRangesInTimeRange(new AstroDateRange(Day.Date, Day.Date.AddDays(1)), Pos, KundaliTypes.Find(KTyp.Lagna));
        }

        /// <summary>
        /// The whole segments of the varga Typ the lagna passes in Range (local times of Pos).
        /// </summary>
        public static BTRDateDegRangeCollection GetAmshRangesInTimeRange(AstroDateRange Range, ZonePosition Pos, KundaliType Typ)
        {
            double[] cuts = Cuts(Typ);
            double from = Pos.GetUTCDate(Range.Begin).JD, lon = Asc(Pos, from);
            int i = Array.FindLastIndex(cuts, c => c <= lon);
            return Ranges(Pos, Typ, Reach(Pos, from, cuts[i], -Step(cuts)), Around(cuts, i), Pos.GetUTCDate(Range.End).JD);
        }

        /// <summary>
        /// The segments of the varga Typ the lagna passes in the parent segment DegRange, which it enters at Begin (local
        /// time of Pos); the first and last are cut at the parent's ends.
        /// </summary>
        public static BTRDateDegRangeCollection GetAmshRangesInParentAmsh(AstroDate Begin, orbRange DegRange, ZonePosition Pos, KundaliType Typ)
        {
            double min = DegRange.Min.FloatDeg, width = DegRange.Range.FloatDeg;
            List<double> degs = new List<double> { 0, width };
            foreach (double c in Cuts(Typ))
                if (dalvinorKundali.Norm(c - min) > 1e-6 && dalvinorKundali.Norm(c - min) < width - 1e-6)
                    degs.Add(dalvinorKundali.Norm(c - min));
            degs.Sort();
            return Ranges(Pos, Typ, Pos.GetUTCDate(Begin).JD, degs.ConvertAll(d => min + d), double.MaxValue);
        }

        internal static int SegmentNr(double Lon, KundaliType Typ)
        {
            return Array.FindLastIndex(Cuts(Typ), c => c <= Lon) + 1;
        }

        // The longitudes where the segments begin: equal parts, in D30 where the segment of Varga changes.
        private static double[] Cuts(KundaliType Typ)
        {
            List<double> cuts = new List<double>();
            int n = Typ == null ? 27 : 12 * (int)Typ.ID;
            for (int i = 0; i < n; i++)
                if (Typ == null || Typ.ID != KTyp.Trimsamsa)
                    cuts.Add(i * 360.0 / n);
                else if (i == 0 || Segment(30, i) != Segment(30, i - 0.5))
                    cuts.Add(i);
            return cuts.ToArray();
        }

        private static int Segment(int Div, double Lon)
        {
            double ratio;
            int seg;
            dalvinorKundali.Varga(Div, Lon, out ratio, out seg);
            return seg;
        }

        // Steps (days) of about an eighth of the time a segment takes to rise.
        private static double Step(double[] Cuts) { return 15.0 * 12 / (Cuts.Length * 1440); }

        private static IEnumerable<double> Around(double[] Cuts, int First)
        {
            for (int i = First; ; i = (i + 1) % Cuts.Length)
                yield return Cuts[i];
        }

        // The ranges from Begin (UT) in which the lagna passes from each of Degs to the next, until one ends after To.
        private static BTRDateDegRangeCollection Ranges(ZonePosition Pos, KundaliType Typ, double Begin, IEnumerable<double> Degs, double To)
        {
            BTRDateDegRangeCollection l = new BTRDateDegRangeCollection();
            double? last = null;
            double step = Step(Cuts(Typ));
            foreach (double d in Degs)
            {
                if (last.HasValue)
                {
                    double end = Reach(Pos, Begin, d, step);
                    l.Add(new BTRDateDegRange(new AstroDateRange(Pos.GetLocalDate(new AstroDate(Begin)), Pos.GetLocalDate(new AstroDate(end))), new orbRange(last.Value, d), Typ));
                    if ((Begin = end) >= To)
                        break;
                }
                last = d;
            }
            return l;
        }

        // The UT moment, from Jd on in the direction of Step, at which the lagna reaches Lon: by steps, then halving.
        private static double Reach(ZonePosition Pos, double Jd, double Lon, double Step)
        {
            Func<double, double> past = t => dalvinorKundali.Norm(Asc(Pos, t) - Lon + 180) - 180;
            double outside = Jd + Step;
            while (past(outside) * Step < 0)
                outside = (Jd = outside) + Step;
            return dalvinorKundali.Bisect(t => past(t) * Step < 0, Jd, outside);
        }

        private static double Asc(ZonePosition Pos, double JdUT)
        {
            return dalvinorKundali.Ascendant(JdUT, Pos.Latitude.WorldFloatDeg, -Pos.Longitude.WorldFloatDeg);
        }
    }
}

namespace SYMEVIOCore.Classes
{
    /// <summary>
    /// Captions of the kundali tooltip lists.
    /// </summary>
    public enum ListCaption
    {
        Pakshbal = 100,
        Motion = 101
    }
}

namespace SYMEVIOCore.Dalvinor
{
    /// <summary>
    /// Column ids of the white window tables; vedStrings.ListCaptionToString gives their captions.
    /// </summary>
    public enum WhiteListTable
    {
        Graha = 1, Rashi, Position, Movement, Sandhi, NavamshRashi, ShashtiamshRashiVargottama, NakshatraNr, Nakshatra, NakshatraLord,
        CharaKarak, Av3, Av5, Av6, Av9, Av12, Av129Hint, Av129Rank, Cs, TotalVimshopakaBala, FunctionalLordship,
        Shashtiamsh, ShashtiamshLord, ShashtiamshNr, ShashtiamshRashi, Trimshamshaka, Rashmi, Argala, Rekhas,
        DYogasBhavaLordship, GoodVargaCount, DashngaBhaga, DashngaBhagaCancelStatus, DashngaBhagaCancelType, Vargottamas, IshtaKashtaPhala, VargottamasExtraCell,
        Bhava, Benefactor, Malefactor, Cancellation, BhavaArgala, LordArgala, ArgalaSum, LordOfBhava, BhavaBalaRV, ComparableBhavabala, Sambandha
    }
}

namespace SYMEVIOCore.GDB
{
    /// <summary>
    /// The table tblgrahadates of graha event dates, in the atlas database.
    /// </summary>
    public static partial class TblGrahaDates
    {
        public static TorvoNo.SqlCeDataManager Data;
    }
}
