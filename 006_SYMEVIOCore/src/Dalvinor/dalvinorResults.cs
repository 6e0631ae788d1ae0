using System;
using System.Collections.Generic;
using System.Linq;
using SYMEVIOCore.DataSets;

namespace SYMEVIOCore
{
    /// <summary>
    /// The values of the white window after BPHS: shadbala (ch. 27) and bhava bala, the avasthas 6 and 12 (ch. 45),
    /// argala (ch. 31), functional lordship (ch. 34), rashmis and ishta/kashta phala, the dashavarga and vimshopaka
    /// bala, sandhi, neecha bhanga, sambandha and the drishti pindas.
    /// </summary>
    public partial class dalvinorKundali
    {
        // the dashavarga; without D10, D16 and D60 (index 5, 7, 9) the saptavarga; vimshopaka weights of the ten
        private static readonly int[] Dashavarga = { 1, 2, 3, 7, 9, 10, 12, 16, 30, 60 };
        private static readonly double[] VimshopakaWeights = { 3, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 1.5, 5 };
        // points by GrahaDignity (GreatEnemy to OwnRaashi); saptavargaja after the halving series 30, 22.5, 15 ... (moolatrikona 45)
        private static readonly double[] VimshopakaPoints = { 0, 0, 5, 7, 10, 15, 18, 20 };
        private static readonly double[] SaptavargajaPoints = { 0, 0, 1.875, 3.75, 7.5, 15, 22.5, 30 };
        // Sun to Saturn: required virupas of the shadbala, the sthana, dig, kala, cheshta and ayana bala
        private static readonly int[,] Required = { { 390, 360, 300, 420, 390, 330, 300 }, { 165, 133, 96, 165, 165, 133, 96 }, { 35, 50, 30, 35, 35, 50, 30 },
            { 112, 100, 67, 112, 112, 100, 67 }, { 50, 30, 40, 50, 50, 30, 40 }, { 30, 40, 20, 30, 30, 40, 20 } };
        // cheshta bala of the eight motions, by GrahaMotion (Atichara to Vakra)
        private static readonly double[] CheshtaPoints = { 0, 30, 45, 7.5, 30, 15, 15, 30, 60 };
        // extra virupas of the special drishtis of Mars, Jupiter, Saturn and the nodes (as Jupiter); rays of Sun to Saturn
        private static readonly double[] SpecialDrishti = { 0, 0, 15, 0, 30, 0, 45, 30, 30 };
        private static readonly double[] Rays = { 10, 9, 5, 5, 7, 8, 5 };
        // Shayanadi: constants of the cheshta remainder; '+' for the avasthas of good effect
        private const string Av12Constants = "522353344", Av12Good = "---+-++++++-";
        // strongest bhava of a bhava's raashi (two halves each): two-footed 1, water 4, Scorpio 7, four-footed 10 (hex)
        private const string DigBhavas = "AAAA1144AA1111771AA41144";

        private void CalcResults()
        {
            dalvinorResults res = ResultValues;
            double[] speed = new double[11];
            for (int p = 1; p <= 8; p++)
                speed[p] = Calc(JdUT, SweIndex[p - 1])[3];
            speed[9] = speed[8];
            int L = Lagna.Rashi;
            double birth = Local(JdUT).JD, weighted;
            int ghatis = (int)((birth - AstroResults.Sunrise.JD) * 60);
            for (int p = 1; p <= 10; p++)
            {
                dalvinorGraha g = GrahaList[p];
                double lon = g.Longitude.FloatDeg, inSign = lon % 30, border = Math.Min(inSign, 30 - inSign) * 3600;
                g.SandhiValue = (byte)(border < 3 * vedSettings.RasSandhi ? 3 - (int)(border / vedSettings.RasSandhi) : 0);
                Argala(g.Rashi, p == 8 || p == 9, out weighted);
                g.ArgalaValue = weighted;
                if (p == 10)
                    continue;
                // Shayanadi (BPHS 45): nakshatra x graha x navamsha in the raashi, plus the Moon's nakshatra, the ghatis and the lagna;
                // the first letter of the name is not known here and counts 0
                int a = ((int)g.Nakshatra * p * ((int)(inSign * 0.3) + 1) + (int)Moon.Nakshatra + ghatis + L) % 12;
                a = a == 0 ? 12 : a;
                g.Avastha12Value = (Avastha12)a;
                g.Avastha12State = (Avastha12SubState)((a * a % 12 + Av12Constants[p - 1] - '0') % 3);
                g.Avastha12EffectValue = Av12Good[a - 1] == '+' ? PosNeg.Positive : PosNeg.Negative;
                // Lajjitadi: Lajjita, Garvita, Kshudhita, Trushita, Mudita, Kshobhita
                Func<int, bool> with = q => q != p && GrahaList[q].Rashi == g.Rashi, seen = q => q != p && Aspects(q, GrahaList[q].Rashi, g.Rashi);
                Func<int, bool> enemy = q => g.FriendshipValues[q] == GrahaFriendship.Enemy, friend = q => g.FriendshipValues[q] == GrahaFriendship.Friend;
                Func<int, bool> malefic = q => GrahaList[q].NatureValue == GrahaNature.Malefactor;
                IEnumerable<int> all = Enumerable.Range(1, 9);
                bool[] av6 = {
                    g.Bhava == 5 && new[] { 1, 3, 7, 8, 9 }.Any(with),
                    g.DignityValue == GrahaDignity.Exaltation || g.DignityValue == GrahaDignity.MoolaTrikona,
                    g.DignityValue == GrahaDignity.Enemy || g.DignityValue == GrahaDignity.GreatEnemy || all.Any(q => enemy(q) && (with(q) || seen(q))) || with(7),
                    g.Rashi % 4 == 0 && all.Any(q => seen(q) && malefic(q)) && !all.Any(q => seen(q) && !malefic(q)),
                    g.DignityValue == GrahaDignity.Friend || g.DignityValue == GrahaDignity.GoodFriend || all.Any(q => friend(q) && (with(q) || seen(q))) || with(5),
                    with(1) && all.Any(q => seen(q) && (malefic(q) || enemy(q))) };
                for (int i = 0; i < 6; i++)
                    g.Av6Values[i + 1] = (sbyte)(av6[i] ? 1 : 0);
                // dashavarga: good vargas are own raashi, moolatrikona and exaltation
                double tvb = 0;
                string cancel = "";
                for (int i = 0; i < Dashavarga.Length; i++)
                {
                    double ratio;
                    int seg, r = Varga(Dashavarga[i], lon, out ratio, out seg);
                    bool good = DignityIn(g.Typ, r, -1) >= GrahaDignity.OwnRaashi;
                    g.GoodVargaCount += (byte)(good ? 1 : 0);
                    g.VargottamaCountValue += (byte)(i > 0 && r == g.Rashi ? 1 : 0);
                    tvb += VimshopakaWeights[i] * (good ? 20 : VimshopakaPoints[(int)Relation(p, r)]) / 20;
                }
                g.VargottamaExtraFlag = g.NavamshFlag == 'V' ? 'V' : ' ';
                foreach (bool c in new[] { g.NearSun, g.WarValue == GrahaWar.Defeat, g.DignityValue == GrahaDignity.Debilitation,
                    g.DignityValue == GrahaDignity.Enemy || g.DignityValue == GrahaDignity.GreatEnemy, g.Bhava % 6 == 0 || g.Bhava == 8 })
                    cancel += c ? vedStrings.DashvargaCancelCodes[cancel.Length] : '-';
                g.YogaCancelText = cancel;
                g.YogaCancelFlag = g.GoodVargaCount >= 2 && cancel != "-----";
                if (p >= 8)
                {
                    g.LordshipDescription = "A";        // the nodes give the results of their associates
                    continue;
                }
                g.TotalBala = tvb;
                g.YogaLordshipText = string.Join(",", g.LordshipValues.Skip(1));
                g.LordshipDescription = FunctionalLordship(g.LordshipValues);
                g.MarakValue = g.LordshipValues.Count(b => b == 2 || b == 7) + (g.Bhava == 2 || g.Bhava == 7 ? 1 : 0);
                double uchcha = Math.Abs(Norm(lon - DeepExaltation[p - 1]) - 180) / 3;
                g.RashmiValue = Rays[p - 1] * uchcha / 60;
                g.RashmiOrientation = g.MotionState != GrahaMotion.Wakra ? g.PositionOrientation : g.PositionOrientation == RaisingMode.Raising ? RaisingMode.Falling : RaisingMode.Raising;
                // neecha bhanga: the lord of the raashi, the lord of the exaltation raashi or the graha exalted there in a kendra
                // from the lagna or the Moon, or the graha exalted in the navamsha
                if (g.DignityValue == GrahaDignity.Debilitation)
                {
                    int ex = Two(vedSettings.EXALTATIONS, p - 1);
                    Func<int, bool> kendra = q => q > 0 && (House(L, GrahaList[q].Rashi) % 3 == 1 || House(Moon.Rashi, GrahaList[q].Rashi) % 3 == 1);
                    g.NeechBhangCount = new[] { kendra((int)Lord(g.Rashi)), kendra((int)Lord(ex)),
                        kendra(Enumerable.Range(1, 7).FirstOrDefault(q => Two(vedSettings.EXALTATIONS, q - 1) == g.Rashi)), (int)g.NavamshSign == ex }.Count(c => c);
                }
            }
            CalcShadbala(res.ShadbalaSet);
            res.DPOnto = new int[10, 10];
            res.DPOn = new int[10, 13];
            for (int p = 1; p <= 9; p++)
            {
                dalvinorGraha g = GrahaList[p];
                for (int b = 1; b <= 12; b++)
                    res.DPOn[p, b] = (int)Math.Round(Drishti(p, g.Longitude.FloatDeg, BhavaList[b].Madhya));
                for (int q = 1; q <= 9; q++)
                {
                    dalvinorGraha h = GrahaList[q];
                    res.Sambandha[p, q] = "";
                    if (q == p)
                        continue;
                    res.DPOnto[p, q] = (int)Math.Round(Drishti(p, g.Longitude.FloatDeg, h.Longitude.FloatDeg));
                    // Sambandha[p, q], p onto q: conjunction or mutual drishti applying / separating, exchange of the raashis,
                    // exchange of the nakshatras (the mutual parivartana), else the one-sided drishti of p
                    bool conj = g.Rashi == h.Rashi, drishti = Aspects(p, g.Rashi, h.Rashi), mutual = drishti && Aspects(q, h.Rashi, g.Rashi);
                    double gap = Norm(h.Longitude.FloatDeg - g.Longitude.FloatDeg - 30 * (House(g.Rashi, h.Rashi) - 1) + 180) - 180;
                    bool applying = gap * (speed[q] - speed[p]) < 0;
                    string s = (conj ? "Y" : "") + (conj || mutual ? (applying ? "A" : "S") : "")
                        + (Lord(g.Rashi) == h.Typ && Lord(h.Rashi) == g.Typ ? "P" : "") + (g.NakshatraLord == h.Typ && h.NakshatraLord == g.Typ ? "M" : "");
                    if (drishti && !mutual)
                        s += vedStrings.SambandhaCodes[5 + (applying ? 1 : 0) + (g.NatureValue == GrahaNature.Malefactor ? 2 : 0)];
                    res.Sambandha[p, q] = s;
                }
            }
            CalcArgala(res.WhiteWindowSet.Argala);
            CalcBhavabala(res.WhiteWindowSet.Bhavabala);
        }

        private void CalcShadbala(Shadbala Set)
        {
            typShadbalDetails[] sb = new typShadbalDetails[8];
            double[] cheshta = new double[8];
            KundaliResults r = AstroResults;
            double asc = Lagna.Longitude.FloatDeg, mc = r.DashamLagna.FloatDeg, birth = Local(JdUT).JD;
            double elong = Norm(Moon.Longitude.FloatDeg - Sun.Longitude.FloatDeg), paksha = Math.Min(elong, 360 - elong) / 3;
            double noon = Math.Abs(birth - (r.Sunrise.JD + r.Sunset.JD) / 2) % 1, fromNoon = Math.Min(noon, 1 - noon);
            bool day = birth < r.Sunset.JD;
            double part = day ? (birth - r.Sunrise.JD) / r.LengthOfDay.TotalDays : (birth - r.Sunset.JD) / r.LengthOfNight.TotalDays;
            // lords of the year and the month: weekdays of the 360 and 30 day periods counted from the Kali yuga (JD 588466)
            long ahargana = (long)Math.Floor(r.Sunrise.JD + 0.5) - 588466;
            int year = ((int)r.Vara - (int)(ahargana % 360 % 7) + 7) % 7 + 1, month = ((int)r.Vara - (int)(ahargana % 30 % 7) + 7) % 7 + 1;
            for (int p = 1; p <= 7; p++)
            {
                dalvinorGraha g = GrahaList[p];
                double lon = g.Longitude.FloatDeg, inSign = lon % 30, ratio;
                int seg;
                typShadbalDetails s = new typShadbalDetails();
                s.Uchcha = Math.Abs(Norm(lon - DeepExaltation[p - 1]) - 180) / 3;
                foreach (int i in new[] { 0, 1, 2, 3, 4, 6, 8 })
                    s.SaptaVarg += i == 0 && g.DignityValue == GrahaDignity.MoolaTrikona ? 45 : SaptavargajaPoints[(int)Relation(p, Varga(Dashavarga[i], lon, out ratio, out seg))];
                bool even = p == 2 || p == 6;
                s.Ojhayug = ((g.Rashi % 2 == 0) == even ? 15 : 0) + (((int)g.NavamshSign % 2 == 0) == even ? 15 : 0);
                s.Kendradi = new double[] { 15, 60, 30 }[g.Bhava % 3];
                s.Drekkana = (int)(inSign / 10) == "102"[Genders[p - 1] - '0'] - '0' ? 15 : 0;
                s.SthanBal = s.Uchcha + s.SaptaVarg + s.Ojhayug + s.Kendradi + s.Drekkana;
                double weak = new[] { mc + 180, mc, mc + 180, asc + 180, asc + 180, mc, asc }[p - 1];
                s.DigBal = (180 - Math.Abs(Norm(lon - weak) - 180)) / 3;
                s.Nathonnatha = p == 4 ? 60 : p == 1 || p == 5 || p == 6 ? 60 * (1 - 2 * fromNoon) : 120 * fromNoon;
                // paksha: benefics the Moon's distance from the Sun / 3, malefics the rest; the Moon always the benefic share, doubled
                s.Paksha = p == 2 ? 2 * paksha : g.NatureValue == GrahaNature.Benefactor ? paksha : 60 - paksha;
                s.Tribhaga = p == 5 || (day ? "417" : "263")[Math.Min(2, (int)(part * 3))] - '0' == p ? 60 : 0;
                s.VarshMasDinHora = (year == p ? 15 : 0) + (month == p ? 30 : 0) + ((int)r.Vara + 1 == p ? 45 : 0) + (r.HoraLord == g.Typ ? 60 : 0);
                double decl = Math.Asin(Math.Sin(23.45 * vedSettings.DegreesToRadians) * Math.Sin((lon + r.Ayanamsh.FloatDeg) * vedSettings.DegreesToRadians)) * vedSettings.RadiansToDegrees;
                s.AyanaBal = (24 + (p == 4 ? Math.Abs(decl) : p == 2 || p == 7 ? -decl : decl)) * 60 / 48 * (p == 1 ? 2 : 1);
                s.ChestaBal = p == 1 ? s.AyanaBal : p == 2 ? s.Paksha : CheshtaPoints[(int)g.MotionState];
                s.Naisargika = 60.0 * ("7623451"[p - 1] - '0') / 7;
                for (int q = 1; q <= 7; q++)
                    if (q != p)
                        s.Drik += (GrahaList[q].NatureValue == GrahaNature.Benefactor ? 1 : -1) * Drishti(q, GrahaList[q].Longitude.FloatDeg, lon) / 4;
                s.KaalBal = s.Nathonnatha + s.Paksha + s.Tribhaga + s.VarshMasDinHora + s.AyanaBal;
                s.TotalWithoutYuddha = s.SthanBal + s.DigBal + s.KaalBal + s.ChestaBal + s.Naisargika + s.Drik;
                sb[p] = s;
            }
            // graha yuddha: the difference of the two shadbalas goes from the defeated to the victor
            for (int p = 3; p <= 7; p++)
                if (GrahaList[p].WarValue == GrahaWar.Defeat)
                {
                    int w = (int)GrahaList[p].WarWinnerPlanet;
                    double d = Math.Abs(sb[w].TotalWithoutYuddha - sb[p].TotalWithoutYuddha);
                    sb[p].Yuddha -= d;
                    sb[w].Yuddha += d;
                }
            double[] ratios = new double[8];
            for (int p = 1; p <= 7; p++)
            {
                typShadbalDetails s = sb[p];
                double total = s.TotalWithoutYuddha + s.Yuddha;
                s.KaalBal += s.Yuddha;
                s.ShadBalRupas = total / 60;
                ratios[p] = total / Required[0, p - 1];
                Func<double, int, int> percent = (v, i) => (int)Math.Round(100 * v / Required[i, p - 1]);
                s.Total = percent(total, 0);
                s.TotalWithoutYuddha = percent(s.TotalWithoutYuddha, 0);
                s.SthanBalPercent = percent(s.SthanBal, 1);
                s.DigBalPercent = percent(s.DigBal, 2);
                s.KaalBalPercent = percent(s.KaalBal, 3);
                s.ChestaBalPercent = percent(s.ChestaBal, 4);
                s.AyanaBalPercent = percent(s.AyanaBal, 5);
                s.StrongCount = new[] { s.SthanBalPercent, s.DigBalPercent, s.KaalBalPercent, s.ChestaBalPercent, s.AyanaBalPercent }.Count(v => v >= 100);
                GrahaList[p].ShadbalValue = s;
                // ishta and kashta phala from the uchcha and the cheshta bala
                double c = Math.Min(60, s.ChestaBal);
                GrahaList[p].IshtaValue = (sbyte)Math.Round(Math.Sqrt(s.Uchcha * c));
                GrahaList[p].KashtaValue = (sbyte)Math.Round(Math.Sqrt((60 - s.Uchcha) * (60 - c)));
            }
            for (int p = 1; p <= 7; p++)
            {
                string name = vedStrings.GrahaToString((Planets)p, vedStrings.UseSanskrit);
                Set.ShadbalaOverview.Rows.Add(name, ratios[p] * Required[0, p - 1] / 60, Required[0, p - 1] / 60.0, ratios[p], ratios.Count(v => v > ratios[p]) + 1.0);
                List<object> row = new List<object> { name };
                foreach (System.Reflection.FieldInfo f in typeof(typShadbalDetails).GetFields())
                    row.Add(f.GetValue(GrahaList[p].ShadbalValue));
                Set.typSBdetail.Rows.Add(row.ToArray());
            }
        }

        private void CalcArgala(WhiteWindow.ArgalaDataTable Table)
        {
            double weighted;
            for (int b = 1; b <= 14; b++)
            {
                int r = b <= 12 ? BhavaList[b].Raashi : GrahaList[b - 5].Rashi;
                int[] n = Argala(r, b > 12, out weighted), l = Argala(GrahaList[(int)Lord(r)].Rashi, false, out weighted);
                Table.Rows.Add(n[0].ToString(), n[1].ToString(), n[2].ToString(), (n[0] + n[1]).ToString(), (l[0] + l[1]).ToString(), (n[0] + n[1] + l[0] + l[1]).ToString());
            }
        }

        /// <summary>
        /// Argala onto a raashi (BPHS 31): the benefics and the malefics in the 2nd, 4th, 11th and 5th from it, and those whose
        /// argala is cancelled by at least as many grahas in the 12th, 10th, 3rd and 9th. Reverse counts backwards (the nodes).
        /// Weighted counts the 5th half.
        /// </summary>
        private int[] Argala(int Raashi, bool Reverse, out double Weighted)
        {
            int[] n = new int[3];
            Weighted = 0;
            for (int i = 0; i < 4; i++)
            {
                Func<char, dalvinorGraha[]> at = h => GrahaList.Skip(1).Take(9).Where(g => (Reverse ? House(g.Rashi, Raashi) : House(Raashi, g.Rashi)) == Convert.ToInt32(h.ToString(), 16)).ToArray();
                dalvinorGraha[] argala = at("24B5"[i]);
                if (at("CA39"[i]).Length >= argala.Length)
                    n[2] += argala.Length;
                else
                    foreach (dalvinorGraha g in argala)
                    {
                        n[(int)g.NatureValue]++;
                        Weighted += i == 3 ? 0.5 : 1;
                    }
            }
            return n;
        }

        /// <summary>
        /// Bhava bala: the shadbala of the lord, the dig bala of the bhava's raashi and the drishti onto the madhya (benefics
        /// plus, malefics minus, a quarter each, Jupiter and Mercury in full). The comparable value is percent of the chart's mean.
        /// </summary>
        private void CalcBhavabala(WhiteWindow.BhavabalaDataTable Table)
        {
            for (int b = 1; b <= 12; b++)
            {
                BhavaData bd = BhavaList[b];
                double m = bd.Madhya, v = GrahaList[bd.LKLord].ShadbalValue.ShadBalRupas * 60;
                int k = (b - Convert.ToInt32(DigBhavas[(RaashiOf(m) - 1) * 2 + (m % 30 < 15 ? 0 : 1)].ToString(), 16) + 12) % 12;
                v += 10 * (6 - Math.Min(k, 12 - k));
                for (int q = 1; q <= 7; q++)
                    v += (GrahaList[q].NatureValue == GrahaNature.Benefactor ? 1 : -1) * Drishti(q, GrahaList[q].Longitude.FloatDeg, m) * (q == 4 || q == 5 ? 1 : 0.25);
                bd.BhavBal = (int)Math.Round(v);
            }
            double mean = BhavaList.Skip(1).Average(bd => bd.BhavBal);
            for (int b = 1; b <= 12; b++)
            {
                BhavaData bd = BhavaList[b];
                Table.Rows.Add(vedStrings.GrahaAbrToString((Planets)bd.LKLord, vedStrings.UseSanskrit), GrahaList[bd.LKLord].Shadbal.Total.ToString(),
                    (bd.BhavBal / 60.0).ToString("0.00"), Math.Round(100 * bd.BhavBal / mean).ToString());
            }
        }

        /// <summary>
        /// Functional lordship (BPHS 34) as FunctionalLordshipCodes: Y lord of a kendra and a trikona, S of a trikona, P of
        /// 3, 6, 8 or 11 (not the 8th of the lagna lord, the Sun or the Moon), M of 2 or 7, N of a kendra, A else (12th);
        /// p and m add a malefic or maraka lordship of the same graha.
        /// </summary>
        private static string FunctionalLordship(int[] Houses)
        {
            Func<string, bool> rules = s => Houses.Skip(1).Any(b => s.Contains("-" + b + "-"));
            bool kendra = rules("-4-7-10-"), bad = rules("-3-6-11-") || rules("-8-") && !rules("-1-") && Houses.Length > 2, maraka = rules("-2-7-");
            char c = kendra && rules("-5-9-") ? 'Y' : rules("-1-5-9-") ? 'S' : bad ? 'P' : maraka ? 'M' : kendra ? 'N' : 'A';
            return c + (bad && c != 'P' ? "p" : "") + (maraka && c != 'M' ? "m" : "");
        }

        /// <summary>
        /// Compound relation (natural and temporal) of graha P to the lord of a raashi, OwnRaashi for its own.
        /// </summary>
        private GrahaDignity Relation(int P, int Raashi)
        {
            int lord = (int)Lord(Raashi), h = House(GrahaList[P].Rashi, GrahaList[lord].Rashi);
            if (lord == P || vedSettings.RULERS2[Raashi - 1] - '0' == P)
                return GrahaDignity.OwnRaashi;
            return (GrahaDignity)((int)GrahaDignity.Neutral + vedSettings.nFrds[(P - 1) * 9 + lord - 1] - '5' + (h >= 2 && h <= 4 || h >= 10 ? 1 : -1));
        }

        /// <summary>
        /// Sphuta drishti in virupas of graha P at From onto the longitude To; the special drishtis add to it, up to the full 60.
        /// </summary>
        internal static double Drishti(int P, double From, double To)
        {
            double d = Norm(To - From);
            double v = d < 30 || d >= 300 ? 0 : d < 60 ? (d - 30) / 2 : d < 90 ? d - 45 : d < 120 ? 30 + (120 - d) / 2 : d < 150 ? 150 - d : d < 180 ? (d - 150) * 2 : (300 - d) / 2;
            int h = (int)(d / 30) + 1;
            return h != 7 && Aspects(P, 1, h) ? Math.Min(60, v + SpecialDrishti[P - 1]) : v;
        }

        /// <summary>
        /// Whether graha P (1 to 9) in raashi From casts its full drishti onto raashi To.
        /// </summary>
        internal static bool Aspects(int P, int From, int To)
        {
            return dalvinorKundaliDataView.DrishtiHouses(P).IndexOf(House(From, To).ToString("X")[0]) >= 0;
        }
    }

    public partial class dalvinorKundaliDataView
    {
        internal static string DrishtiHouses(int P) { return Drishtis[P - 1]; }
    }
}
