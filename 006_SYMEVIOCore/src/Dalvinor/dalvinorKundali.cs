/*
 * Calculate computes a whole chart for one birth moment and place. It takes Swiss Ephemeris
 * positions into GrahaList, then cusps, a sunrise-based day and panchanga, special lagnas and
 * upagrahas, Ashtakavarga bindus, graha states, chara karakas, the raashi and bhava tables and the
 * varga values, and finally calls CalcResults. Varga, ChartRaashi, FirstRaashi and InBhavas map a
 * longitude into a division or bhava chart, while DignityIn and Mark read digit tables from
 * vedSettings together with the positions in GrahaList. Because the sidereal mode is global
 * ephemeris state, Calculate sets Lahiri, switches briefly to Krishnamurti and switches back.
 * dalvinorKundaliDataView turns a computed chart into drawable items for one chart kind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    /// <summary>
    /// The calculation of a kundali with the Swiss Ephemeris: sidereal positions (Lahiri), Sripati bhavas,
    /// panchanga, vargas and the states of the grahas after the Parashari rules (BPHS).
    /// Grahas[(int)Planets.X] holds Sun to Ketu and the Lagna (1 to 10); Grahas[0] is the Lagna as well.
    /// </summary>
    public partial class dalvinorKundali
    {
        /// <summary>
        /// Every CalcUt call uses ephemeris files, sidereal output in the mode last set by
        /// SetSidMode, and speeds, so x[3] holds the daily motion that Motion classifies.
        /// </summary>
        private const int Flags = (int)(swEphem.se_CalcFlag.SEFLG_SWIEPH | swEphem.se_CalcFlag.SEFLG_SIDEREAL | swEphem.se_CalcFlag.SEFLG_SPEED);
        // Swiss Ephemeris numbers of Sun to Rahu (mean node)
        private static readonly int[] SweIndex = { (int)swEphem.se_Planets.SUN, (int)swEphem.se_Planets.MOON, (int)swEphem.se_Planets.MARS, (int)swEphem.se_Planets.MERCURY,
            (int)swEphem.se_Planets.JUPITER, (int)swEphem.se_Planets.VENUS, (int)swEphem.se_Planets.SATURN, (int)swEphem.se_Planets.MEAN_NODE };
        // mean daily motion and combustion orb of Sun to Saturn; deepest exaltation (absolute degrees)
        private static readonly double[] MeanSpeed = { 0.9856, 13.1764, 0.524, 0.9856, 0.0831, 0.9856, 0.0335 };
        /// <summary>
        /// Indexed by p − 1 for p = 1 to 7. The Sun's entry has no effect because NearSun requires
        /// p &gt; 1, and Calculate takes 2° off the orbs of retrograde Mercury and Venus.
        /// </summary>
        private static readonly double[] CombustOrb = { 0, 12, 17, 14, 11, 10, 15 };
        /// <summary>
        /// PositionOrientation compares a longitude with the point 180° beyond each of these
        /// absolute degrees.
        /// </summary>
        private static readonly double[] DeepExaltation = { 10, 33, 298, 165, 95, 357, 200 };
        /// <summary>
        /// One digit per Planets value from 1, read as a GenderType by NewGraha; the Lagna gets
        /// Neutral without reading the string.
        /// </summary>
        private const string Genders = "121012000";
        /// <summary>
        /// HoraLord starts at the weekday lord's digit in this string and moves one place per hour,
        /// wrapping after seven.
        /// </summary>
        private const string Chaldean = "7531642";
        // Ashtakavarga: for Sun to Saturn the benefic places (hex) counted from Sun to Saturn and the Lagna
        private static readonly string[] Ashtaka = {
            "124789AB 36AB 124789AB 3569ABC 569B 67C 124789AB 346ABC",
            "3678AB 1367AB 23569AB 134578AB 1478ABC 34579AB 356B 36AB",
            "356AB 36B 12478AB 356B 6ABC 68BC 14789AB 136AB",
            "569BC 2468AB 124789AB 13569ABC 68BC 1234589B 124789AB 12468AB",
            "1234789AB 2579B 12478AB 124569AB 123478AB 2569AB 356C 1245679AB",
            "8BC 1234589BC 3569BC 3569B 589AB 1234589AB 34589AB 1234589B",
            "12478AB 36B 356ABC 689ABC 56BC 6BC 356B 1346AB" };

        /// <summary>
        /// Latitude is north-positive and, after the sign flip in Calculate, longitude is
        /// east-positive; Ascendant, Rise and the house calls all use these.
        /// </summary>
        internal double JdUT, GeoLat, GeoLon;
        /// <summary>
        /// Longitudes of the upagrahas and special points, indexed by Planets (Gulika to Maandi).
        /// </summary>
        internal double[] Upagrahas = new double[(int)Planets.Maandi + 1];
        /// <summary>
        /// Index b holds the start of bhava b and index 0 is unused; InBhavas reads entries 1 to 12
        /// as twelve consecutive starts.
        /// </summary>
        internal double[] Sandhis = new double[13], KPCusps = new double[13];
        /// <summary>
        /// Adding KPShift to a Lahiri longitude gives the Krishnamurti one. GhatiLagna and
        /// BhavaLagna are absolute longitudes that FirstRaashi uses for the SiddhaLagna and
        /// Bhavabinduva charts.
        /// </summary>
        internal double KPShift, GhatiLagna, BhavaLagna;
        internal Dictionary<KTyp, AstroDateRange> AmshaRanges = new Dictionary<KTyp, AstroDateRange>();

        private void Calculate(DatePosition Position)
        {
            BirthPosition = Position;
            JdUT = Position.GetUTCDate().JD;
            GeoLat = Position.Latitude.WorldFloatDeg;
            GeoLon = -Position.Longitude.WorldFloatDeg;     // TorraVex counts longitudes west-positive
            // The sidereal mode must be set before any position, ayanamsha or house call below.
            swEphem.SetSidMode(swEphem.se_SiderealMode.SE_SIDM_LAHIRI, 0, 0);
            double ayanamsha = swEphem.GetAyanamsaUt(JdUT);

            // Slots 1 to 8 come from the ephemeris, slot 9 is Ketu, and slots 10 and 0 hold the
            // same Lagna object; speed and lat use the same p.
            GrahaList = new dalvinorGraha[11];
            double[] speed = new double[10], lat = new double[10];
            for (int p = 1; p <= 8; p++)
            {
                double[] x = Calc(JdUT, SweIndex[p - 1]);
                GrahaList[p] = NewGraha((Planets)p, x[0]);
                speed[p] = x[3];
                lat[p] = x[1];
            }
            // Ketu lies exactly opposite Rahu: Rahu at 350° gives Norm(530) = 170°.
            GrahaList[9] = NewGraha(Planets.Ketu, Norm(GrahaList[8].Longitude.FloatDeg + 180));
            double[] cusps = new double[13], ascmc = new double[10];
            // House system 'O' supplies the cusps for the sandhis and bhava madhyas, and through
            // ascmc the lagna and the midheaven.
            swEphem.HousesEx(JdUT, (int)swEphem.se_CalcFlag.SEFLG_SIDEREAL, GeoLat, GeoLon, 'O', cusps, ascmc);
            GrahaList[0] = GrahaList[10] = NewGraha(Planets.Lagna, ascmc[(int)swEphem.se_HousePoints.SE_ASC]);
            int L = Lagna.Rashi;
            double sun = Sun.Longitude.FloatDeg, moon = Moon.Longitude.FloatDeg, elong = Norm(moon - sun);
            // Each sandhi is the midpoint from the previous cusp to this one, measured forward so
            // it survives the wrap: cusps 350° and 10° give 350 + 20 / 2 = 360, normalised to 0°.
            for (int b = 1; b <= 12; b++)
                Sandhis[b] = Norm(cusps[(b + 10) % 12 + 1] + Norm(cusps[b] - cusps[(b + 10) % 12 + 1]) / 2);
            // Krishnamurti mode is needed only for the shift and the Placidus ('P') KP cusps;
            // Lahiri is restored because later Calc and Ascendant calls depend on the mode.
            swEphem.SetSidMode(swEphem.se_SiderealMode.SE_SIDM_KRISHNAMURTI, 0, 0);
            // Lahiri minus Krishnamurti ayanamsha, which ChartRaashi adds to a longitude for
            // KTyp.KP.
            KPShift = ayanamsha - swEphem.GetAyanamsaUt(JdUT);
            swEphem.HousesEx(JdUT, (int)swEphem.se_CalcFlag.SEFLG_SIDEREAL, GeoLat, GeoLon, 'P', KPCusps, new double[10]);
            swEphem.SetSidMode(swEphem.se_SiderealMode.SE_SIDM_LAHIRI, 0, 0);

            // day of the birth: from the sunrise before it; ishtakala in ghatis
            double rise = Rise(JdUT - 1, swEphem.se_RiseTrans.SE_CALC_RISE), rise2 = Rise(rise + 0.01, swEphem.se_RiseTrans.SE_CALC_RISE);
            // The first search starts a day early and may find the sunrise before the birth's day;
            // taking the next rise whenever it isn't after JdUT leaves rise as the last sunrise at
            // or before birth.
            if (rise2 <= JdUT)
                rise = rise2;
            // set is the first sunset after that sunrise and next the sunrise after it, so set −
            // rise is the day and next − set the night.
            double set = Rise(rise, swEphem.se_RiseTrans.SE_CALC_SET), next = Rise(set, swEphem.se_RiseTrans.SE_CALC_RISE);
            // Sixty ghatis per day: 0.25 days after sunrise gives 15 ghatis.
            double ghatis = (JdUT - rise) * 60;
            KundaliResults r = AstroResults;
            r.Sunrise = Local(rise);
            r.Sunset = Local(set);
            r.LengthOfDay = TimeSpan.FromDays(set - rise);
            r.LengthOfNight = TimeSpan.FromDays(next - set);
            r.Vara = r.Sunrise.DayOfWeek;
            // Whole ghatis, then sixtieths and 3600ths: 15.03 ghatis gives 901.8 → 1 and 54108 →
            // 48, so "15:01:48".
            r.IshtkalS = string.Format("{0}:{1:00}:{2:00}", (int)ghatis, (int)(ghatis * 60) % 60, (int)(ghatis * 3600) % 60);
            // DayOfWeek counts Sunday as 0, so adding 1 gives the Planets value of the weekday
            // lord, Sun 1 to Saturn 7, the same order as SweIndex.
            int varaLord = (int)r.Vara + 1;
            // An hour here is a 24th of the span from sunrise to the next sunrise; five such hours
            // after sunrise move five places along Chaldean from the weekday lord.
            r.HoraLord = (Planets)(Chaldean[(Chaldean.IndexOf((char)('0' + varaLord)) + (int)((JdUT - rise) / (next - rise) * 24)) % 7] - '0');
            // With an elongation of 100° the tithi is 9 and the karana 17; the yoga uses the sum
            // of both longitudes, so 200° × 3 / 40 = 15 gives 16.
            r.Tithi = (int)(elong / 12) + 1;
            r.Karana = (int)(elong / 6) + 1;
            r.Yoga = (int)(Norm(sun + moon) * 3 / 40) + 1;
            r.Ayanamsh = new Degree(ayanamsha);
            // SidTime returns hours; × 15 gives degrees, the east longitude makes it local, and
            // the result is stored as that fraction of a day after Position.Date.Date.
            r.SiderealTime = new AstroDate(Position.Date.Date.JD + Norm(swEphem.SidTime(JdUT) * 15 + GeoLon) / 360);
            r.DashamLagna = new Degree(ascmc[(int)swEphem.se_HousePoints.SE_MC]);

            // special lagnas, upagrahas (BPHS 3): Gulika and the others at the eighth parts of day or night
            double sunRise = Calc(rise, (int)swEphem.se_Planets.SUN)[0];
            GhatiLagna = Norm(sunRise + (JdUT - rise) * 1800);
            BhavaLagna = Norm(sunRise + (JdUT - rise) * 360);
            double[] u = Upagrahas;
            // 120° per ghati from the Sun plus 0, 240 or 120 chosen by (Sun.Rashi − 1) % 3; the
            // Sun in raashi 5 gives index 1 and adds 240°.
            u[(int)Planets.Pranapada] = Norm(sun + ghatis * 120 + new double[] { 0, 240, 120 }[(Sun.Rashi - 1) % 3]);
            // Each of these points is derived from the one before, so the order of the lines
            // matters; 400/3 is 133°20′ and 50/3 is 16°40′.
            u[(int)Planets.uDh] = Norm(sun + 400.0 / 3);
            u[(int)Planets.uVy] = Norm(360 - u[(int)Planets.uDh]);
            u[(int)Planets.uPv] = Norm(u[(int)Planets.uVy] + 180);
            u[(int)Planets.uId] = Norm(360 - u[(int)Planets.uPv]);
            u[(int)Planets.uUk] = Norm(u[(int)Planets.uId] + 50.0 / 3);
            // rise ≤ JdUT holds, so JdUT < set marks a daytime birth; that day or night is then
            // cut into eight equal parts.
            bool day = JdUT < set;
            double start = day ? rise : set, part = (day ? set - rise : next - set) / 8;
            // By day the parts start with the weekday lord, by night with (varaLord + 3) % 7 + 1,
            // four places further: Sunday night starts with 5.
            int first = day ? varaLord : (varaLord + 3) % 7 + 1;
            // The part index is q's distance from first in weekday order, with f = 0 for a part's
            // start and 0.5 for its middle. On a Sunday by day, Saturn gives (7 − 1 + 7) % 7 = 6,
            // so Gulika is the lagna at start + 6 parts and Maandi at 6.5 parts.
            Func<Planets, double, double> at = (q, f) => Ascendant(start + part * (((int)q - first + 7) % 7 + f));
            u[(int)Planets.Gulika] = at(Planets.Saturn, 0);
            u[(int)Planets.Maandi] = at(Planets.Saturn, 0.5);
            u[(int)Planets.kKa] = at(Planets.Sun, 0.5);
            u[(int)Planets.kMr] = at(Planets.Mars, 0.5);
            u[(int)Planets.kAp] = at(Planets.Mercury, 0.5);
            u[(int)Planets.kYg] = at(Planets.Jupiter, 0.5);
            r.PranpadLong = new Degree(u[(int)Planets.Pranapada]);
            r.GulikaLong = new Degree(u[(int)Planets.Gulika]);

            // states of the grahas
            int[,] bindus = new int[8, 13];
            // bindus[p, raashi] counts the benefic places for contributor p from 1 to 7; row 0 and
            // column 0 stay unused.
            for (int p = 1; p <= 7; p++)
            {
                // Each row has eight groups separated by spaces, one per reference point
                // GrahaList[j + 1]. Each hex digit h is a house counted from that point's raashi:
                // raashi 11 with h = A gives (11 + 10 − 2) % 12 + 1 = 8.
                string[] from = Ashtaka[p - 1].Split(' ');
                for (int j = 0; j < 8; j++)
                    foreach (char h in from[j])
                        bindus[p, (GrahaList[j + 1].Rashi + Convert.ToInt32(h.ToString(), 16) - 2) % 12 + 1]++;
            }
            // Holds Sun to Rahu for the karaka ranking; the p <= 8 test leaves out Ketu, and the
            // continue leaves out the Lagna.
            List<dalvinorGraha> karakas = new List<dalvinorGraha>();
            for (int p = 1; p <= 10; p++)
            {
                dalvinorGraha g = GrahaList[p];
                double lon = g.Longitude.FloatDeg, inSign = lon % 30;
                g.BhavaIndex = House(L, g.Rashi);
                g.DispositorPlanet = Lord(g.Rashi);
                // The Lagna gets only its house and dispositor; all graha states below are skipped
                // for it.
                if (p == 10)
                {
                    g.Avastha3Value = Avastha3.NA;
                    g.Avastha5Value = Avastha5.NA;
                    g.Avastha9Value = Avastha9.NA;
                    continue;
                }
                // Passing the absolute longitude makes DignityIn use the degree ranges; the
                // GrahaList raashis it reads are all set by now.
                g.DignityValue = DignityIn(g.PlanetType, g.Rashi, lon);
                // The three-part and nine-part avasthas are both read off the dignity, so they
                // follow the order of the GrahaDignity values.
                g.Avastha3Value = g.DignityValue >= GrahaDignity.OwnRaashi ? Avastha3.Awake : g.DignityValue >= GrahaDignity.Neutral ? Avastha3.Dream : Avastha3.Sleep;
                g.Avastha9Value = (Avastha9)(g.DignityValue - 1);
                // Five parts of 6° per raashi, reversed in even raashis: 20° in raashi 2 gives 3,
                // then 4 − 3 = 1.
                int a5 = (int)(inSign / 6);
                g.Avastha5Value = (Avastha5)(g.Rashi % 2 == 1 ? a5 : 4 - a5);
                g.FriendshipValues = new GrahaFriendship[10];
                // Natural friendship comes from a 9 × 9 row-major table of digits in which '4',
                // '5' and '6' become enemy, neutral and friend; the graha's own slot keeps its
                // default.
                for (int q = 1; q <= 9; q++)
                    if (q != p)
                        g.FriendshipValues[q] = new GrahaFriendship[] { GrahaFriendship.Enemy, GrahaFriendship.Neutral, GrahaFriendship.Friend }[vedSettings.nFrds[(p - 1) * 9 + q - 1] - '4'];
                // Sun, Mars, Saturn, Rahu and Ketu are natural malefics. The Moon turns malefic
                // from an elongation of 180°, and Mercury when it shares a raashi with Sun, Mars,
                // Saturn, Rahu or Ketu.
                g.NaturalNatureValue = p == 1 || p == 3 || p >= 7 ? GrahaNature.Malefactor : GrahaNature.Benefactor;
                g.NatureValue = g.NaturalNatureValue;
                if (p == 2 && elong >= 180)
                    g.NatureValue = GrahaNature.Malefactor;
                if (p == 4)
                    foreach (int q in new int[] { 1, 3, 7, 8, 9 })
                        if (GrahaList[q].Rashi == g.Rashi)
                            g.NatureValue = GrahaNature.Malefactor;
                g.MotionState = Motion(p, speed[p]);
                if (p <= 7)
                {
                    // Mercury's orb of 14° becomes 12° while it is retrograde.
                    double orb = CombustOrb[p - 1] - (speed[p] < 0 && (p == 4 || p == 6) ? 2 : 0);
                    g.NearSun = p > 1 && Degree.Distance(Sun.Longitude, g.Longitude, true).FloatDeg < orb;
                    g.Avastha9KopaFlag = g.NearSun;
                    // Raising means moving from the debilitation point towards exaltation: with
                    // exaltation at 10°, 250° gives Norm(60) = 60 < 180, raising, and 100° gives
                    // 270, falling.
                    g.PositionOrientation = Norm(lon - DeepExaltation[p - 1] - 180) < 180 ? RaisingMode.Raising : RaisingMode.Falling;
                    g.RekhaCount = (byte)bindus[p, g.Rashi];
                    // Slot 0 is a placeholder so that houses start at index 1; CreateItems skips
                    // it when joining lordships.
                    List<int> lordships = new List<int> { 0 };
                    for (int b = 1; b <= 12; b++)
                        if (Lord((L + b - 2) % 12 + 1) == g.PlanetType)
                            lordships.Add(b);
                    g.LordshipValues = lordships.ToArray();
                }
                if (p == 2)
                {
                    // The Sun–Moon distance folded to 0–180°: an elongation of 100° or 260° both
                    // give 100, which is Medium.
                    double d = Math.Min(elong, 360 - elong);
                    g.PakshbalValue = d < 72 ? Pakshbal.Weak : d < 144 ? Pakshbal.Medium : Pakshbal.Strong;
                }
                if (p <= 8)
                    karakas.Add(g);
            }
            // graha yuddha between Mars and Saturn: the northern one wins
            for (int p = 3; p <= 7; p++)
                for (int q = p + 1; q <= 7; q++)
                    if (Degree.Distance(GrahaList[p].Longitude, GrahaList[q].Longitude, true).FloatDeg < 1)
                    {
                        // For two grahas from Mars to Saturn within 1°, the one with the greater
                        // ecliptic latitude (x[1] from Calc) wins; on equal latitudes p wins.
                        int w = lat[p] >= lat[q] ? p : q;
                        foreach (int i in new int[] { p, q })
                        {
                            GrahaList[i].WarValue = i == w ? GrahaWar.Victory : GrahaWar.Defeat;
                            GrahaList[i].WarWinnerPlanet = (Planets)w;
                            GrahaList[i].Avastha9VikalFlag = i != w;
                        }
                    }
            // chara karakas (Jaimini, eight with Rahu counted backwards)
            karakas.Sort((a, b) => KarakaDegree(b).CompareTo(KarakaDegree(a)));
            // After the descending sort by degree within the raashi, the highest gets CharaKarak
            // value 1; Rahu counts from the end of its raashi, so 5° ranks as 25°.
            for (int i = 0; i < karakas.Count; i++)
                karakas[i].KarakValue = (CharaKarak)(i + 1);

            // Both tables are used from index 1, and index 0 stays null.
            RaashiList = new RaashiData[13];
            BhavaList = new BhavaData[13];
            for (int i = 1; i <= 12; i++)
            {
                // Sums the bindus of all seven contributors in raashi i.
                int sav = 0;
                for (int p = 1; p <= 7; p++)
                    sav += bindus[p, i];
                RaashiList[i] = new RaashiData { Nr = (byte)i, Bhava = (byte)House(L, i), Rekhas = sav };
            }
            for (int b = 1; b <= 12; b++)
            {
                // Raashi and LKMadhya count whole raashis and 30° steps from the lagna; Madhya,
                // Sandhi and BKRaashi come from the 'O' cusps.
                BhavaData bd = new BhavaData { Nr = (byte)b, Raashi = (byte)((L + b - 2) % 12 + 1), Madhya = cusps[b], Sandhi = Sandhis[b], LKMadhya = Norm(ascmc[(int)swEphem.se_HousePoints.SE_ASC] + 30 * (b - 1)), BKRaashi = RaashiOf(cusps[b]) };
                bd.LKLord = (int)Lord(bd.Raashi);
                bd.Rekhas = RaashiList[bd.Raashi].Rekhas;
                for (int p = 1; p <= 9; p++)
                {
                    double ratio;
                    if (GrahaList[p].Bhava == b)
                        bd.LKGrahasInBhav++;
                    // InBhavas returns the raashi counted from the lagna and House turns it back
                    // into a bhava number: bhava 3 with L = 5 gives raashi 7, and House(5, 7) = 3.
                    if (House(L, InBhavas(Sandhis, GrahaList[p].Longitude.FloatDeg, out ratio)) == b)
                        bd.BKGrahasInBhav++;
                }
                BhavaList[b] = bd;
            }
            ResultValues = new dalvinorResults { ShadbalaSet = new DataSets.Shadbala(), WhiteWindowSet = new DataSets.WhiteWindow() };
            // Must follow the karaka assignment and the raashi positions, because Mark and
            // DignityIn read GrahaList and FirstRaashi looks for the Atma karaka.
            for (int p = 1; p <= 10; p++)
            {
                dalvinorGraha g = GrahaList[p];
                g.NavamshFlag = Mark(g, (int)g.NavamshSign);
                g.ShashtiamshFlag = Mark(g, (int)g.ShashtiamshSign);
                g.AmshaValues = new typJyoVargaData[KundaliTypes.Types.Length];
                // One entry per KundaliTypes.Types in the same order, so AmshaValues[i] belongs to
                // Types[i].
                for (int i = 0; i < g.AmshaValues.Length; i++)
                    g.AmshaValues[i] = AmshaOf(g, KundaliTypes.Types[i].ID);
            }
            CalcResults();
        }

        /// <summary>
        /// Fills everything that depends only on the longitude: raashi, nakshatra, pada, nakshatra
        /// lord, gender, navamsha, shashtiamsha and trimshamsha lord.
        /// </summary>
        private static dalvinorGraha NewGraha(Planets Typ, double Lon)
        {
            dalvinorGraha g = new dalvinorGraha { PlanetType = Typ, LongitudeValue = new Degree(Lon), RashiIndex = RaashiOf(Lon) };
            // 27 nakshatras of 13°20′ and 108 padas of 3°20′: 100° gives index 7 (nakshatra 8) and
            // 30 % 4 + 1 = pada 3.
            int nak = (int)(Lon * 27 / 360), seg;
            double ratio;
            g.NakshatraValue = (NakshatraType)(nak + 1);
            g.PaadaNumber = (byte)((int)(Lon * 108 / 360) % 4 + 1);
            g.NakLordPlanet = (Planets)(vedSettings.NAKRulers[nak] - '0');
            g.OwnNakshatra = g.NakLordPlanet == Typ;
            g.Sex = Typ == Planets.Lagna ? GenderType.Neutral : (GenderType)(Genders[(int)Typ - 1] - '0');
            g.NavamshSign = (RaashiType)Varga(9, Lon, out ratio, out seg);
            g.ShashtiamshSign = (RaashiType)Varga(60, Lon, out ratio, out seg);
            // seg % 60 is the part inside the raashi, counted forward in odd raashis and backward
            // in even ones: part 0 gives 1 in raashi 1 and 60 in raashi 2.
            int nr = g.RashiIndex % 2 == 1 ? seg % 60 + 1 : 60 - seg % 60;
            // An 'S' in SHASHTI gives Neutral, and any other character gives Strong.
            g.ShashtiamshItemValue = new GrahaShashtiamshItem { Nr = nr, Nature = vedSettings.SHASHTI[nr - 1] == 'S' ? ShashtiamshNature.Neutral : ShashtiamshNature.Strong };
            g.TrimshamshaPlanet = Lord(Varga(30, Lon, out ratio, out seg));
            return g;
        }

        private static double KarakaDegree(dalvinorGraha g)
        {
            double d = g.Longitude.FloatDeg % 30;
            return g.Typ == Planets.Rahu ? 30 - d : d;
        }

        /// <summary>
        /// Motion is speed over mean daily speed: |r| &lt; 0.1 is Vikala, a negative r Wakra, and
        /// the limits 0.5, 0.9, 1.1 and 1.5 separate the rest. Rahu and Ketu are always Wakra. Mars
        /// at 0.3°/day gives r ≈ 0.57, Manda.
        /// </summary>
        private static GrahaMotion Motion(int p, double Speed)
        {
            if (p > 7)
                return GrahaMotion.Wakra;
            double r = Speed / MeanSpeed[p - 1];
            return Math.Abs(r) < 0.1 ? GrahaMotion.Vikala : r < 0 ? GrahaMotion.Wakra : r < 0.5 ? GrahaMotion.Mandantara : r < 0.9 ? GrahaMotion.Manda
                : r <= 1.1 ? GrahaMotion.Sama : r <= 1.5 ? GrahaMotion.Chara : GrahaMotion.Atichara;
        }

        /// <summary>
        /// The dignity of a graha in a raashi; with Lon (>= 0, the longitude in the raashi chart) after the degree ranges of
        /// exaltation and moolatrikona, else after the signs. Friendship is compound: natural and temporal (raashi chart).
        /// </summary>
        internal GrahaDignity DignityIn(Planets Typ, int Raashi, double Lon)
        {
            if (Typ == Planets.Lagna)
                return GrahaDignity.None;
            int i = (int)Typ - 1;
            // Debilitation is tested first and only by raashi, so it overrides every other
            // dignity.
            if (Raashi == Two(vedSettings.DEBILITIES, i))
                return GrahaDignity.Debilitation;
            // Degree tables hold six digits per graha, a start and an end-exclusive limit in
            // absolute degrees; raashi tables hold two digits per graha.
            if (Lon >= 0 ? InDegrees(vedSettings.EXALDEG, i, Lon) : Raashi == Two(vedSettings.EXALTATIONS, i))
                return GrahaDignity.Exaltation;
            // Without a longitude, the moolatrikona raashi is the raashi of its range's start
            // degree.
            if (Lon >= 0 ? InDegrees(vedSettings.MOOLADEG, i, Lon) : Raashi == RaashiOf(Convert.ToInt32(vedSettings.MOOLADEG.Substring(i * 6, 3))))
                return GrahaDignity.MoolaTrikona;
            Planets lord = Lord(Raashi);
            // A match in either RULERS or RULERS2 counts as own raashi.
            if (lord == Typ || vedSettings.RULERS2[Raashi - 1] - '0' == (int)Typ)
                return GrahaDignity.OwnRaashi;
            // Temporal friendship comes from GrahaList: the lord's raashi in houses 2–4 or 10–12
            // from the graha adds 1, anywhere else subtracts 1. Natural '6' with a temporal friend
            // gives Neutral + 2, and '4' with a temporal enemy gives Neutral − 2.
            int h = House(GrahaList[(int)Typ].Rashi, GrahaList[(int)lord].Rashi);
            return (GrahaDignity)((int)GrahaDignity.Neutral + vedSettings.nFrds[i * 9 + (int)lord - 1] - '5' + (h >= 2 && h <= 4 || h >= 10 ? 1 : -1));
        }

        /// <summary>
        /// Entry i is two digits long, so entry 3 is Substring(6, 2).
        /// </summary>
        private static int Two(string Table, int i) { return Convert.ToInt32(Table.Substring(i * 2, 2)); }

        private static bool InDegrees(string Table, int i, double Lon)
        {
            return Lon >= Convert.ToInt32(Table.Substring(i * 6, 3)) && Lon < Convert.ToInt32(Table.Substring(i * 6 + 3, 3));
        }

        /// <summary>
        /// The raashi (1 to 12) of a longitude in the varga D(Div) after BPHS, the part of that raashi it has reached (Ratio)
        /// and the number of its amsha in the zodiac (Segment, from 0). D9, D27 and D108 continue from Aries.
        /// </summary>
        internal static int Varga(int Div, double Lon, out double Ratio, out int Segment)
        {
            // s counts raashis from 0, so s % 2 == 0 marks the odd raashis 1, 3, 5 and so on.
            int s = (int)(Lon / 30), start;
            double d = Lon - s * 30;
            bool odd = s % 2 == 0;
            // The trimshamsha has unequal parts: 47° is s = 1 (even) at 17°, part n = 2 between 12
            // and 20, Ratio 5/8, Segment 7, result 12.
            if (Div == 30)
            {
                // odd signs: Mars 5, Saturn 5, Jupiter 8, Mercury 7, Venus 5 degrees; even signs the reverse
                int[] ends = odd ? new int[] { 5, 10, 18, 25, 30 } : new int[] { 5, 12, 20, 25, 30 };
                int n = 0;
                while (d >= ends[n])
                    n++;
                double b = n == 0 ? 0 : ends[n - 1];
                Ratio = (d - b) / (ends[n] - b);
                Segment = s * 5 + n;
                return (odd ? new int[] { 1, 11, 9, 3, 7 } : new int[] { 2, 6, 12, 10, 8 })[n];
            }
            // All other divisions use equal parts of 30/Div degrees, and k is the part within the
            // raashi.
            double a = d * Div / 30;
            int k = (int)a;
            Ratio = a - k;
            Segment = s * Div + k;
            switch (Div)
            {
                // The first half of an odd raashi or the second half of an even one gives 5; all
                // other cases give 4.
                case 2: return odd == (k == 0) ? 5 : 4;
                // The drekkana steps 4 raashis per part and the chaturthamsha 3, both starting
                // from the raashi itself.
                case 3: return (s + 4 * k) % 12 + 1;
                case 4: return (s + 3 * k) % 12 + 1;
                case 7: start = odd ? s : s + 6; break;
                case 10: start = odd ? s : s + 8; break;
                case 12: case 60: start = s; break;
                case 16: case 45: start = s % 3 * 4; break;
                case 20: start = new int[] { 0, 8, 4 }[s % 3]; break;
                case 24: start = odd ? 4 : 3; break;
                case 40: start = odd ? 0 : 6; break;
                // Starting at s × Div continues the count through the zodiac. For Div 1, k is 0
                // and the raashi itself results; 100° in D9 gives s = 3, k = 3 and (27 + 3) % 12 +
                // 1 = 7.
                default: start = s * Div; break;
            }
            return (start + k) % 12 + 1;
        }

        /// <summary>
        /// The raashi and part in which a longitude is shown in a chart of the given kind. Bhava charts show the bhava
        /// (between its starts) as the raashi counted from the Lagna.
        /// </summary>
        internal int ChartRaashi(KTyp Typ, double Lon, out double Ratio)
        {
            // KTyp values up to 60 act as division numbers, and larger values not listed here fall
            // back to D1.
            int seg;
            switch (Typ)
            {
                case KTyp.BhavaChalit: return InBhavas(Sandhis, Lon, out Ratio);
                case KTyp.KP: return InBhavas(KPCusps, Norm(Lon + KPShift), out Ratio);
                case KTyp.ChaturtamshaSurya: return Varga(4, Lon, out Ratio, out seg);
                case KTyp.KarakamsaD9: return Varga(9, Lon, out Ratio, out seg);
                case KTyp.Ashtottari: return Varga(108, Lon, out Ratio, out seg);
                default: return Varga((int)Typ <= 60 ? (int)Typ : 1, Lon, out Ratio, out seg);
            }
        }

        /// <summary>
        /// The raashi of the first bhava in a chart of the given kind.
        /// </summary>
        internal int FirstRaashi(KTyp Typ)
        {
            double ratio;
            int seg;
            switch (Typ)
            {
                // Mandala and Transit charts count from the Moon's raashi; unlisted kinds use the
                // lagna's raashi in that chart.
                case KTyp.Mandala:
                case KTyp.Transit: return Moon.Rashi;
                case KTyp.Swamsha:
                // Relies on the chara karakas set in Calculate; Array.Find also scans the two
                // Lagna slots.
                case KTyp.KarakamsaD9: return (int)Array.Find(GrahaList, g => g.CharaKarak == CharaKarak.Atma).NavamshRaashi;
                case KTyp.ChaturtamshaSurya: return Varga(4, Sun.Longitude.FloatDeg, out ratio, out seg);
                case KTyp.SiddhaLagna: return RaashiOf(GhatiLagna);
                case KTyp.Bhavabinduva: return RaashiOf(BhavaLagna);
                default: return ChartRaashi(Typ, Lagna.Longitude.FloatDeg, out ratio);
            }
        }

        private typJyoVargaData AmshaOf(dalvinorGraha g, KTyp Typ)
        {
            typJyoVargaData a = new typJyoVargaData();
            a.Raashi = ChartRaashi(Typ, g.Longitude.FloatDeg, out a.Ratio);
            a.LagnaAmsha = FirstRaashi(Typ);
            a.Bhava = House(a.LagnaAmsha, a.Raashi);
            // Must match ChartRaashi's choice of division for each kind.
            a.Division = Typ == KTyp.ChaturtamshaSurya ? 4 : Typ == KTyp.KarakamsaD9 ? 9 : Typ == KTyp.Ashtottari ? 108 : (int)Typ <= 60 ? (int)Typ : 1;
            // Only D1 keeps the degree-based dignity; every other chart uses the raashi rules
            // through Lon = −1.
            a.Dignity = (int)(a.Division == 1 ? g.DignityValue : DignityIn(g.Typ, a.Raashi, -1));
            if (a.Division > 1 && Mark(g, a.Raashi) != ' ')
                a.ExtraSymbol = Mark(g, a.Raashi).ToString();
            return a;
        }

        /// <summary>
        /// The mark of a graha's varga raashi: V vargottama, S own raashi (or moolatrikona), U exalted, N debilitated, else ' '.
        /// </summary>
        private char Mark(dalvinorGraha g, int Raashi)
        {
            GrahaDignity d = DignityIn(g.Typ, Raashi, -1);
            // The tests run in order, so a vargottama graha shows V even when the raashi is also
            // its own or its exaltation.
            return Raashi == g.Rashi ? 'V' : d == GrahaDignity.OwnRaashi || d == GrahaDignity.MoolaTrikona ? 'S' : d == GrahaDignity.Exaltation ? 'U' : d == GrahaDignity.Debilitation ? 'N' : ' ';
        }

        private int InBhavas(double[] Starts, double Lon, out double Ratio)
        {
            // Walks from bhava 1 until the forward offset from a start is smaller than that
            // bhava's width: starts at 10° and 40° put 25° in bhava 1 with Ratio 0.5, returning
            // Lagna.Rashi.
            int b = 1;
            // a point a rounding error before a start (the lagna on the first KP cusp) lies at that start
            while (Norm(Lon - Starts[b] + 1e-9) >= Norm(Starts[b % 12 + 1] - Starts[b]))
                b++;
            Ratio = Norm(Lon - Starts[b] + 1e-9) / Norm(Starts[b % 12 + 1] - Starts[b]);
            return (Lagna.Rashi + b - 2) % 12 + 1;
        }

        /// <summary>
        /// The time in which the lagna stays in its amsha of the varga, found by steps and halving.
        /// </summary>
        private AstroDateRange AmshaBeginEnd(int Div)
        {
            Func<double, int> segment = jd => { double ratio; int seg; Varga(Div, Ascendant(jd), out ratio, out seg); return seg; };
            // 15/Div minutes expressed in days, about 1.67 minutes for D9; the negative step
            // searches backwards for the start.
            double step = 15.0 / (Div * 1440);
            return new AstroDateRange(Local(Edge(segment, -step)), Local(Edge(segment, step)));
        }

        private double Edge(Func<double, int> Segment, double Step)
        {
            // Steps forward while the lagna stays in the birth's segment, then Bisect narrows the
            // last step; 30 halvings of a 1.67-minute step leave less than a microsecond.
            int s = Segment(JdUT);
            double inside = JdUT;
            while (Segment(inside + Step) == s)
                inside += Step;
            return Bisect(jd => Segment(jd) == s, inside, inside + Step);
        }

        /// <summary>
        /// The last point from Inside towards Outside at which Same still holds, by halving: Same(Inside) holds,
        /// Same(Outside) does not; Halvings halve the range.
        /// </summary>
        internal static double Bisect(Func<double, bool> Same, double Inside, double Outside, int Halvings = 30)
        {
            // Inside always satisfies Same and Outside never does, so the result lies within
            // (Outside − Inside) / 2^Halvings of the change.
            for (int i = 0; i < Halvings; i++)
            {
                double m = (Inside + Outside) / 2;
                if (Same(m))
                    Inside = m;
                else
                    Outside = m;
            }
            return Inside;
        }

        internal static double Norm(double Deg)
        {
            // C# % keeps the sign, so −30 stays −30 and then becomes 330; 720 gives 0.
            Deg %= 360;
            return Deg < 0 ? Deg + 360 : Deg;
        }

        /// <summary>
        /// 359.9 gives 12; −1 normalises to 359 and also gives 12.
        /// </summary>
        internal static int RaashiOf(double Lon) { return (int)(Norm(Lon) / 30) + 1; }

        /// <summary>
        /// Counting is inclusive, so From itself is house 1; From 3 and Raashi 1 give 11.
        /// </summary>
        internal static int House(int From, int Raashi) { return (Raashi - From + 12) % 12 + 1; }

        /// <summary>
        /// RULERS holds one digit per raashi, read as a Planets value.
        /// </summary>
        internal static Planets Lord(int Raashi) { return (Planets)(vedSettings.RULERS[Raashi - 1] - '0'); }

        internal static double[] Calc(double JdUT, int Planet)
        {
            double[] x = new double[6];
            // x[0] is the longitude, x[1] the latitude and x[3] the daily speed in longitude; the
            // error text is discarded.
            swEphem.CalcUt(JdUT, Planet, Flags, x, new StringBuilder(256));
            return x;
        }

        internal double Ascendant(double JdUT)
        {
            return Ascendant(JdUT, GeoLat, GeoLon);
        }

        /// <summary>
        /// The sidereal lagna at a UT moment and a place (east-positive longitude).
        /// </summary>
        internal static double Ascendant(double JdUT, double GeoLat, double GeoLon)
        {
            double[] ascmc = new double[10];
            // Only ascmc is needed, and the cusps go into a throwaway array.
            swEphem.HousesEx(JdUT, (int)swEphem.se_CalcFlag.SEFLG_SIDEREAL, GeoLat, GeoLon, 'O', new double[13], ascmc);
            return ascmc[(int)swEphem.se_HousePoints.SE_ASC];
        }

        private double Rise(double JdUT, swEphem.se_RiseTrans Mode)
        {
            double t = 0;
            // The position is passed as longitude, latitude and a height of 0; the event time
            // comes back in t.
            swEphem.RiseTrans(JdUT, (int)swEphem.se_Planets.SUN, null, (int)swEphem.se_CalcFlag.SEFLG_SWIEPH, (int)Mode, new double[] { GeoLon, GeoLat, 0 }, 0, 0, ref t, new StringBuilder(256));
            return t;
        }

        /// <summary>
        /// Uses BirthPosition for the conversion, so Calculate sets it before any call here.
        /// </summary>
        private AstroDate Local(double JdUT) { return BirthPosition.GetLocalDate(new AstroDate(JdUT)); }
    }

    public partial class dalvinorKundaliDataView
    {
        // raashis aspected by Sun to Ketu, counted from their own
        private static readonly string[] Drishtis = { "7", "7", "478", "7", "579", "7", "37A", "579", "579" };

        /// <summary>
        /// The bhava circle starts at the cusp and the raashi circle at 0°, both in 30° steps; each
        /// is replaced, not cleared.
        /// </summary>
        private void SetCusp(Degree Cusp)
        {
            FirstCuspValue = Cusp;
            BhavaCircle = new orbCircle();
            RaashiCircle = new orbCircle();
            for (int i = 0; i < 12; i++)
            {
                BhavaCircle.Points.Add(Cusp + 30.0 * i);
                RaashiCircle.Points.Add(new Degree(30.0 * i));
            }
        }

        private void AddObject(Planets Typ, string Text, dalvinorGraha Graha, double Position, GrahaDignity Dignity)
        {
            // A null Text falls back to the graha's abbreviation.
            Items.Add(new dalvinorUIObject(this, Text ?? vedStrings.GrahaAbrToString(Typ, vedStrings.UseSanskrit), vedStrings.GrahaToString(Typ, vedStrings.UseSanskrit), new Degree(Position), Dignity) { GrahaValue = Graha });
        }

        private void CreateItems(KTyp Typ)
        {
            dalvinorKundali k = KundaliSource;
            ItemCollection = new dalvinorUIObjectCollection();
            // The upagraha chart skips the Planets values from Dsc to IC within the Gulika–Maandi
            // range and draws raw longitudes without dignity.
            if (Typ == KTyp.Upagraha)
            {
                for (Planets p = Planets.Gulika; p <= Planets.Maandi; p++)
                    if (p < Planets.Dsc || p > Planets.IC)
                        AddObject(p, null, null, k.Upagrahas[(int)p], GrahaDignity.None);
                return;
            }
            for (int i = 1; i <= 10; i++)
            {
                dalvinorGraha g = k.Grahas[i];
                if (Typ == KTyp.GrahaDrishtis || Typ == KTyp.LordDrishtis)
                {
                    // Lordships are joined from index 1, skipping the placeholder slot; the Lagna
                    // gets no aspect items, and for lord aspects neither does a graha without
                    // lordships.
                    string[] lords = g.LKLordships == null ? null : Array.ConvertAll(g.LKLordships, l => l.ToString());
                    if (i == 10 || (Typ == KTyp.LordDrishtis && lords == null))
                        continue;
                    // Each hex digit h puts an item h − 1 raashis beyond the graha: 7 adds 180°
                    // and A adds 270°.
                    foreach (char h in Drishtis[i - 1])
                        AddObject(g.Typ, Typ == KTyp.LordDrishtis ? string.Join("/", lords, 1, lords.Length - 1) : null, null, g.Longitude.FloatDeg + 30 * (Convert.ToInt32(h.ToString(), 16) - 1), GrahaDignity.None);
                    continue;
                }
                // The position is the raashi start plus the part reached: raashi 4 with Ratio 0.5
                // gives 105°.
                typJyoVargaData a = g.Amsha(KundaliKind);
                AddObject(g.Typ, null, g, 30 * (a.Raashi - 1 + a.Ratio), (GrahaDignity)a.Dignity);
            }
        }

        private dalvinorKundaliDataView Copy(Degree Cusp, double Shift)
        {
            // MemberwiseClone shares every field, so the circles and the item list are replaced to
            // leave the original view unchanged; the graha objects stay shared.
            dalvinorKundaliDataView v = (dalvinorKundaliDataView)MemberwiseClone();
            v.ViewKind = ViewType.Overlay;
            v.SetCusp(Cusp);
            v.ItemCollection = new dalvinorUIObjectCollection();
            // Each copied item is moved by Shift degrees and keeps its text, title, dignity and
            // graha.
            foreach (dalvinorUIObject o in Items)
                v.Items.Add(new dalvinorUIObject(v, o.Text, o.Title, o.Position + Shift, o.Dignity) { GrahaValue = o.Graha });
            return v;
        }
    }
}
