using System;
using System.Runtime.Serialization;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    /// <summary>
    /// The reference birth is 15.08.1947 00:00 IST in Delhi (28°39' N, 77°13' E). The expected numbers come from
    /// libswe 2.10.03 called directly from C (swe_calc_ut sidereal Lahiri, mean node; swe_houses_ex 'O'; swe_rise_trans).
    /// </summary>
    public class KundaliTests
    {
        // TorraVex counts longitudes and time zones west-positive
        internal static readonly DatePosition Delhi1947 = new DatePosition(AstroDate.FromAstroDate(1947, 8, 15, 0), new Degree(-77.2167), new Degree(28.65), -5.5f, 0);
        private static readonly dalvinorKundali K = new dalvinorKundali(Delhi1947);

        [Fact]
        public void Kundali_OfAKnownBirth_HasTheSiderealPositionsOfSwissEphemeris()
        {
            double[] lon = { 117.989017, 93.983568, 67.456238, 103.674277, 205.877685, 112.561196, 110.473051, 35.069725, 215.069725, 37.760147 };
            for (int p = 1; p <= 10; p++)
            {
                Assert.Equal((Planets)p, K.Grahas[p].Typ);
                Assert.Equal(lon[p - 1], K.Grahas[p].Longitude.FloatDeg, 4);
            }
            Assert.Same(K.Lagna, K.Grahas[0]);
            Assert.Equal(2, K.Lagna.Rashi);
            Assert.Equal(4, K.Moon.Rashi);
            Assert.Equal(3, K.Moon.Bhava);
            Assert.Equal(NakshatraType.Pushya, K.Moon.Nakshatra);
            Assert.Equal(1, K.Moon.NakPaada);
            Assert.Equal(Planets.Saturn, K.Moon.NakshatraLord);
            Assert.Equal(111.460979, K.Bhavas[4].Madhya, 4);
            Assert.Equal(4, K.Bhavas[3].Raashi);
            Assert.Equal(5, K.Bhavas[3].LKGrahasInBhav);                 // Sun, Moon, Mercury, Venus, Saturn in Cancer
            Assert.Equal(291.460979, K.Astro.DashamLagna.FloatDeg, 4);
            Assert.Equal(23.125451, K.Astro.Ayanamsh.FloatDeg, 4);
            Assert.Equal(new int[] { 0, 4 }, K.Sun.LKLordships);
            Assert.Equal(new int[] { 0, 7, 12 }, K.Grahas[(int)Planets.Mars].LKLordships);
            Assert.Null(K.Grahas[(int)Planets.Rahu].LKLordships);
            Assert.NotNull(K.Results.ShadbalaSet);
            Assert.NotNull(K.Results.WhiteWindowSet);
        }

        [Fact]
        public void Panchanga_OfTheKnownBirth()
        {
            KundaliResults r = K.Astro;
            Assert.Equal(28, r.Tithi);                      // Krishna Trayodashi, a minute before its end (335.99 degrees)
            Assert.Equal(16, r.Yoga);                       // Siddhi
            Assert.Equal(56, r.Karana);                     // the 56th half tithi: Vanija
            Assert.Equal(DayOfWeek.Thursday, r.Vara);       // the day began at sunrise on the 14th
            Assert.Equal("05:48", r.Sunrise.ToTimeString());
            Assert.Equal("19:02", r.Sunset.ToTimeString());
            Assert.Equal(13.229, r.LengthOfDay.TotalHours, 2);
            Assert.Equal(Planets.Mercury, r.HoraLord);      // 19th hora of a Thursday
            Assert.Equal("45:27:58", r.IshtkalS);           // ghatis since sunrise
            Assert.Equal(15.988888 + 77.2167 / 15, r.SiderealTime.FloatHour, 3);
            Assert.Equal(dalvinorKundali.Norm(117.989017 + 45.466 * 120), r.PranpadLong.FloatDeg, 1);    // Sun in a movable sign
            Assert.Equal(64.602356, r.GulikaLong.FloatDeg, 4);  // lagna as Saturn's part of Thursday night begins, the 6th from the Moon's
        }

        [Theory]
        [InlineData(9, 3.4, 2)]
        [InlineData(9, 30.0, 10)]       // fixed signs from the 9th
        [InlineData(9, 60.0, 7)]        // dual signs from the 5th
        [InlineData(2, 14.0, 5)]        // odd sign: Sun, then Moon
        [InlineData(2, 31.0, 4)]        // even sign: Moon, then Sun
        [InlineData(3, 45.0, 6)]        // second drekkana: the 5th
        [InlineData(4, 25.0, 10)]
        [InlineData(7, 31.0, 8)]        // even sign from the 7th
        [InlineData(10, 31.0, 10)]      // even sign from the 9th
        [InlineData(12, 359.0, 11)]
        [InlineData(16, 31.0, 5)]       // fixed sign from Leo
        [InlineData(20, 31.0, 9)]       // fixed sign from Sagittarius
        [InlineData(24, 31.0, 4)]       // even sign from Cancer
        [InlineData(30, 7.0, 11)]       // odd sign 5-10: Saturn's Aquarius
        [InlineData(30, 37.0, 6)]       // even sign 5-12: Mercury's Virgo
        [InlineData(40, 30.5, 7)]       // even sign from Libra
        [InlineData(45, 60.5, 9)]       // dual sign from Sagittarius
        [InlineData(60, 35.5, 1)]       // from the sign itself: 12th part of Taurus
        public void Varga_FollowsTheParashariRules(int Div, double Lon, int Raashi)
        {
            double ratio;
            int seg;
            Assert.Equal(Raashi, dalvinorKundali.Varga(Div, Lon, out ratio, out seg));
        }

        [Fact]
        public void Dignity_ByDegreeInTheRaashiChart_BySignInTheVargas_ElseByCompoundFriendship()
        {
            Assert.Equal(GrahaDignity.Exaltation, K.DignityIn(Planets.Sun, 1, 10));
            Assert.Equal(GrahaDignity.Debilitation, K.DignityIn(Planets.Sun, 7, -1));
            Assert.Equal(GrahaDignity.Exaltation, K.DignityIn(Planets.Moon, 2, 32));
            Assert.Equal(GrahaDignity.MoolaTrikona, K.DignityIn(Planets.Moon, 2, 40));
            Assert.Equal(GrahaDignity.Exaltation, K.DignityIn(Planets.Moon, 2, -1));
            Assert.Equal(GrahaDignity.MoolaTrikona, K.DignityIn(Planets.Mercury, 6, 167));
            Assert.Equal(GrahaDignity.OwnRaashi, K.DignityIn(Planets.Mercury, 6, 175));
            Assert.Equal(GrahaDignity.OwnRaashi, K.DignityIn(Planets.Mars, 1, 20));
            Assert.Equal(GrahaDignity.Neutral, K.Sun.Dignity);                                  // friend, but beside the Moon
            Assert.Equal(GrahaDignity.OwnRaashi, K.Moon.Dignity);
            Assert.Equal(GrahaDignity.GreatEnemy, K.Grahas[(int)Planets.Venus].Dignity);        // enemy, beside the Moon
            Assert.Equal(GrahaDignity.Neutral, K.Grahas[(int)Planets.Jupiter].Dignity);         // enemy, Venus 10th from it
            Assert.Equal(GrahaDignity.Exaltation, K.Grahas[(int)Planets.Rahu].Dignity);
            Assert.Equal(Avastha9.Diena, K.Sun.AV9);
            Assert.Equal(Avastha3.Awake, K.Moon.AV3);
        }

        [Fact]
        public void Grahas_States()
        {
            dalvinorGraha mercury = K.Grahas[(int)Planets.Mercury], saturn = K.Grahas[(int)Planets.Saturn];
            Assert.Equal(GrahaNature.Malefactor, mercury.Nature);      // joined with the Sun and Saturn
            Assert.Equal(GrahaNature.Benefactor, mercury.NaturalNature);
            Assert.Equal(GrahaNature.Malefactor, K.Moon.Nature);       // waning
            Assert.Equal(Pakshbal.Weak, K.Moon.Pakshbal);              // 24 degrees behind the Sun
            Assert.True(saturn.MoonNearToSun);                         // 7.5 degrees from the Sun
            Assert.True(saturn.Avastha9Kopa);
            Assert.False(K.Grahas[(int)Planets.Jupiter].MoonNearToSun);
            Assert.Equal(GrahaMotion.Wakra, K.Grahas[(int)Planets.Rahu].Motion);
            Assert.Equal(GrahaMotion.Atichara, mercury.Motion);        // 1.8 degrees a day
            Assert.Equal(GrahaMotion.Sama, K.Grahas[(int)Planets.Jupiter].Motion);
            Assert.Equal(GrahaFriendship.Enemy, K.Sun.Friendships[(int)Planets.Saturn]);
            Assert.Equal(CharaKarak.Atma, K.Sun.CharaKarak);           // 27°59' Cancer
            Assert.Equal(Avastha5.Mrita, K.Moon.AV5);                  // 4 degrees of an even sign
            Assert.Equal(RaashiType.Leo, K.Moon.NavamshRaashi);          // second navamsa of Cancer
            Assert.Equal(' ', K.Moon.NavamshVargottama);
            Assert.Equal(53, K.Moon.Shashtiamsh.Nr);                   // 8th part of an even sign, counted backwards
            Assert.Equal(337, SumOfRekhas(K));
        }

        private static int SumOfRekhas(dalvinorKundali k)
        {
            int s = 0;
            for (int r = 1; r <= 12; r++)
                s += k.Raashis[r].Rekhas;
            return s;
        }

        [Fact]
        public void AmshaBeginEnd_IsTheTimeTheLagnaStaysInItsNavamsa()
        {
            KundaliType d9 = KundaliTypes.Find(KTyp.Navamsa);
            AstroDateRange r = K.GetCachedAmshaBeginEnd(d9);
            Assert.Same(r, K.GetCachedAmshaBeginEnd(d9));
            Assert.True(r.Begin < Delhi1947.Date && Delhi1947.Date < r.End);
            Func<AstroDate, int> segment = d => (int)(K.Ascendant(Delhi1947.GetUTCDate(d).JD) / (10.0 / 3));
            int s = segment(Delhi1947.Date);
            Assert.Equal(s, segment(r.Begin.AddSeconds(0.1)));
            Assert.NotEqual(s, segment(r.Begin.AddSeconds(-0.1)));
            Assert.Equal(s, segment(r.End.AddSeconds(-0.1)));
            Assert.NotEqual(s, segment(r.End.AddSeconds(0.1)));
            Assert.Null(K.GetCachedAmshaBeginEnd(KundaliTypes.Find(KTyp.Transit)));
        }

        [Fact]
        public void DataView_ShowsTheGrahasInTheVarga_AndItsCopiesKeepRaashiOrBhava()
        {
            dalvinorKundaliDataView v = new dalvinorKundaliDataView(Delhi1947, K, KTyp.Navamsa);
            Assert.Equal(10, v.Items.Count);
            Assert.Equal(330, v.FirstCusp.FloatDeg);                                   // the lagna's navamsa: Pisces
            Assert.Equal(5, v.Items.FindGraha(Planets.Moon).Position.SegmentFrom30Part); // Leo
            dalvinorKundaliDataViewCollection views = new dalvinorKundaliDataViewCollection { v, v.CopyAsOverlayByRaashi(new Degree(0)), v.CopyAsOverlayByBhava(new Degree(0), 1) };
            Assert.Same(v, views.GetPrimaryView());
            Assert.Equal(dalvinorKundaliDataView.ViewType.Overlay, views[2].ViewTyp);
            double moon = v.Items.FindGraha(Planets.Moon).Position.FloatDeg;
            Assert.Equal(moon, views[1].Items.FindGraha(Planets.Moon).Position.FloatDeg, 6);
            Assert.Equal(dalvinorKundali.Norm(moon + 60), views[2].Items.FindGraha(Planets.Moon).Position.FloatDeg, 6); // bhava 6, moved on to 7
            v.Items.Add(new dalvinorUIObject(v, "x", "x", new Degree(0), GrahaDignity.None));
            dalvinorUIObjectCollection all = views.CollectUIObjects(true);
            Assert.Equal(31, all.Count);
            Assert.True(all[0].Position <= all[30].Position);
            Assert.DoesNotContain(all.GetObjectsInRange(v.Bhavas.GetPart(1), null), o => o.Text == "x"); // a border belongs to the next bhava
            Assert.Contains(all.GetObjectsInRange(v.Bhavas.GetPart(2), null), o => o.Text == "x");
            Assert.Empty(all.GetObjectsInRange(v.Bhavas.GetPart(2), new[] { dalvinorKundaliDataView.ViewType.Primary, dalvinorKundaliDataView.ViewType.Overlay }));
            Assert.Equal(Planets.Jupiter, Mjpublic.CBLst[1, 0]);                      // lord of Pisces
        }

        [Fact]
        public void DataView_OtherKinds()
        {
            Assert.Equal(12, new dalvinorKundaliDataView(Delhi1947, K, KTyp.Upagraha).Items.Count);
            Assert.Equal(19, new dalvinorKundaliDataView(Delhi1947, K, KTyp.GrahaDrishtis).Items.Count);
            Assert.Equal("7/12", new dalvinorKundaliDataView(Delhi1947, K, KTyp.LordDrishtis).Items[3].Text); // Mars, lord of 7 and 12
            Assert.Equal(90, new dalvinorKundaliDataView(Delhi1947, K, KTyp.Transit).FirstCusp.FloatDeg);      // from the natal Moon
            dalvinorKundaliDataView chalit = new dalvinorKundaliDataView(Delhi1947, K, KTyp.BhavaChalit);
            Assert.Equal(30 + 37.760147 - 20.043619, chalit.Items.FindGraha(Planets.Lagna).Position.FloatDeg, 4); // bhava 1: sandhis 20.04 to 50.04
            Assert.Equal(K.Bhavas[3].BKGrahasInBhav, chalit.Items.FindAll(o => o.Graha.Typ != Planets.Lagna && o.Position.SegmentFrom30Part == 4).Count);
        }

        [Fact]
        public void Munth_MovesOnARaashiAYear_InVarshphalMode()
        {
            symevioClientDataItem birth = (symevioClientDataItem)FormatterServices.GetUninitializedObject(typeof(symevioClientDataItem));
            birth.PlaceLocalValue = Delhi1947;
            symevioClientItem c = (symevioClientItem)FormatterServices.GetUninitializedObject(typeof(symevioClientItem));
            typeof(symevioClientItem).GetField("_originalBirthData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(c, birth);
            c.VarshphalYearValue = 3;
            Assert.Null(c.CalcMunthaRaashi());
            c.CurrentViewMode = symevioClientItem.ViewMode.Varshphal;
            Assert.Equal(5, c.CalcMunthaRaashi());                                     // Taurus lagna, three years on: Leo
        }
    }
}
