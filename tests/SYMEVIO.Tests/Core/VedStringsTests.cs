/*
 * Checks the text lookups of vedStrings for grahas, raashis, weekdays, dignities, list captions,
 * dasha chains, panchanga terms, chart kinds, avasthas, lordship and yoga codes, and eclipse
 * styles. The language and the Sanskrit choice are static state, so each test calls Lang before
 * its first lookup and again whenever it changes language. xUnit runs the tests of one class one
 * after another, so a Lang call holds until the next one.
 */
using System;
using System.Linq;
using SYMEVIOCore;
using SYMEVIOCore.Classes;
using SYMEVIOCore.Dalvinor;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    // vedStrings keeps its language in static fields: every test sets them first.
    public class VedStringsTests
    {
        /// <summary>
        /// Sets both fields every time, so a Sanskrit choice left by an earlier test never carries
        /// over.
        /// </summary>
        private static void Lang(Sprachen Sprache, bool Sanskrit = false)
        {
            vedStrings.Sprache = Sprache;
            vedStrings.UseSanskrit = Sanskrit;
        }

        [Fact]
        public void Names_FollowTheLanguage_AndSanskrit()
        {
            Lang(0);    // no language set: English
            Assert.Equal("Sun", vedStrings.GrahaToString(Planets.Sun));
            // With false the English abbreviation is used; with true, and UseSanskrit set, the
            // Sanskrit one is used, as in Ch and Vrb below.
            Assert.Equal("Me", vedStrings.GrahaAbrToString(Planets.Mercury, false));
            Assert.Equal("Ari", vedStrings.RaashiAbrToString(1, false));
            Lang(Sprachen.Deutsch, true);
            Assert.Equal("Sonne", vedStrings.GrahaToString(Planets.Sun));  // the plain form pairs with the Sanskrit one in tooltips
            Assert.Equal("Löwe", vedStrings.RaashiToString(5));
            Assert.Equal("Montag", vedStrings.WeekdayToString(DayOfWeek.Monday, false));
            // With UseSanskrit set, passing true gives the Sanskrit name even while the language
            // is German.
            Assert.Equal("Surya", vedStrings.GrahaToString(Planets.Sun, true));
            Assert.Equal("Ch", vedStrings.GrahaAbrToString(Planets.Moon, true));
            Assert.Equal("Vrb", vedStrings.RaashiAbrToString(2, true));
            Assert.Equal("Somavara", vedStrings.VaraToString(DayOfWeek.Monday, true));
            // With UseSanskrit set, the dignity text is the Sanskrit term; after switching to
            // English without Sanskrit, the plain word is returned.
            Assert.Equal("Uchcha", vedStrings.DignityToString(GrahaDignity.Himmelskammer, Planets.Sun));
            Lang(Sprachen.Englisch);
            Assert.Equal("exalted", vedStrings.DignityToString(GrahaDignity.Exaltation, Planets.Sun));
        }

        [Fact]
        public void EveryCaptionIdTheCodePasses_GivesACaption()
        {
            foreach (Sprachen s in new[] { Sprachen.Deutsch, Sprachen.Englisch })
            {
                Lang(s);
                // WhiteListTable values go in as plain ints, while the other two enums use their
                // own overloads. Every value of all three must have a caption in both languages.
                foreach (WhiteListTable c in Enum.GetValues(typeof(WhiteListTable)))
                    Assert.NotEqual("", vedStrings.ListCaptionToString((int)c));
                foreach (vedStrings.VedListCaption c in Enum.GetValues(typeof(vedStrings.VedListCaption)))
                    Assert.NotEqual("", vedStrings.ListCaptionToString(c));
                foreach (ListCaption c in Enum.GetValues(typeof(ListCaption)))
                    Assert.NotEqual("", vedStrings.ListCaptionToString(c));
            }
            // The loop ends on English, so these captions come back in English.
            Assert.Equal("Birth", vedStrings.ListCaptionToString(50));
            Assert.Equal("Sambandha: relations between the grahas", vedStrings.ListCaptionToString((int)WhiteListTable.Sambandha));
            Assert.Equal("Graha war (Yuddha)", vedStrings.ListCaptionToString(vedStrings.VedListCaption.GrahaWars));
            Assert.Equal("Motion", vedStrings.ListCaptionToString(ListCaption.Motion));
        }

        [Fact]
        public void RunningDashas_ListTheLordsFromTheMahaDasha()
        {
            Lang(Sprachen.Englisch);
            // Three lords, from maha dasha down; only graha is set on each.
            DashaLords l = new DashaLords { lords = new[] { Planets.Jupiter, Planets.Saturn, Planets.Mercury }.Select(g => new DashaLord { graha = g }).ToArray() };
            // The third argument picks abbreviations and the fourth adds the level prefixes MD, AD
            // and PD. With an empty separator, abbreviations are joined by '-' and full names by '
            // / '.
            Assert.Equal("Ju-Sa-Me", vedStrings.DashaItemsToString(l, "", true, false));
            Assert.Equal("MD Ju-AD Sa-PD Me", vedStrings.DashaItemsToString(l, "", true, true));
            Assert.Equal("Jupiter / Saturn / Mercury", vedStrings.DashaItemsToString(l, "", false, false));
            Lang(Sprachen.Englisch, true);
            // With Sanskrit on, the abbreviations switch to the Sanskrit set, and a given
            // separator replaces the default.
            Assert.Equal("Gu, Sa, Bu", vedStrings.DashaItemsToString(l, ", ", true, false));
            Assert.Equal("", vedStrings.DashaItemsToString(null, "", true, true));   // a BTR combination not computed yet
        }

        [Fact]
        public void Panchanga_FollowsTheRulesOfTithiKaranaAndTara()
        {
            Lang(Sprachen.Englisch);
            // Tithis run 1 to 30: 1-15 are Shukla with 15 as Purnima, and 16-30 are Krishna with
            // 30 as Amavasya, so 16 is Krishna Pratipada.
            Assert.Equal("Shukla Pratipada", vedStrings.TithiToString(1));
            Assert.Equal("Purnima", vedStrings.TithiToString(15));
            Assert.Equal("Krishna Pratipada", vedStrings.TithiToString(16));
            Assert.Equal("Amavasya", vedStrings.TithiToString(30));
            // After Rahu at 8, tithi 9 starts the lord sequence again at Sun; 30 also gives Rahu.
            Assert.Equal(new[] { "Rahu", "Sun", "Saturn", "Rahu" }, new[] { 8, 9, 15, 30 }.Select(vedStrings.TithiLordToString));
            Assert.Equal("Purna (full)", vedStrings.TithiInfoToString(30));
            // Karanas run 1 to 60, two per tithi. 1 is Kimstughna, the repeating set starts with
            // Bava at 2, and 57 to 60 close the month.
            Assert.Equal(new[] { "Kimstughna", "Bava", "Vishti", "Shakuni", "Naga" }, new[] { 1, 2, 57, 58, 60 }.Select(vedStrings.KaranToString));
            // Taras repeat every nine nakshatras, so 19 reads like 1, and 27 gives (27 - 1) % 9 +
            // 1 = 9.
            Assert.Equal(vedStrings.TarabalaToString(1), vedStrings.TarabalaToString(19));
            Assert.StartsWith("Parama Mitra", vedStrings.TarabalaToString(27));
            Assert.Equal("fixed (Dhruva)", vedStrings.NakshatraNatureToString(NakshatraType.Rohini));
            Assert.Equal("soft (Mridu)", vedStrings.NakshatraNatureToString(NakshatraType.Revati));
            Assert.Equal("sharp (Tikshna)", vedStrings.WeekdayInfoToString(DayOfWeek.Saturday));
            // The leftover half day is dropped, so two years, three months and 5.5 days print as
            // 5d.
            Assert.Equal("2y 3m 5d", vedStrings.TimeSpanToString(TimeSpan.FromDays(2 * vedSettings.LengthOfYear + 3 * vedSettings.LengthOfMonth + 5.5)));
        }

        [Fact]
        public void EveryChartKind_HasANameAndAMeaning()
        {
            foreach (Sprachen s in new[] { Sprachen.Deutsch, Sprachen.Englisch })
            {
                Lang(s);
                // Every KTyp value needs both a name and a meaning in both languages.
                foreach (KTyp t in Enum.GetValues(typeof(KTyp)))
                {
                    Assert.NotEqual("", vedStrings.KundaliToString(t));
                    Assert.NotEqual("", vedStrings.KundaliMeaningToString(t));
                }
            }
            Assert.Equal("Navamsha (D9)", vedStrings.KundaliToString(KTyp.Navamsh));
            Assert.Equal("Aspects of the bhava lords", vedStrings.KundaliMeaningToString(KTyp.LordDrishtis));
        }

        [Fact]
        public void StatesMarksAndEngineCodes_AreSpelledOut()
        {
            Lang(Sprachen.Englisch);
            // NA prints '-' for Avastha3 but an empty symbol for Avastha5.
            Assert.Equal("-", vedStrings.Avastha3ToString(Avastha3.NA, GrahaDignity.None, Planets.Sun));
            Assert.Equal("Jagrat (awake): own raashi", vedStrings.Avastha3ToString(Avastha3.Awake, GrahaDignity.OwnRaashi, Planets.Sun));
            Assert.Equal("", vedStrings.Avastha5ToSymbol(Avastha5.NA));
            // Set entries give their state's letter in the short form, or the full name on its own
            // line in the long form; unset entries give '.' in the short form.
            Assert.Equal("L...M.", vedStrings.Avastha6ToString(new sbyte[] { 0, 1, 0, 0, 0, 1, 0 }, false));
            Assert.Equal("Lajjita (ashamed)\nMudita (delighted)", vedStrings.Avastha6ToString(new sbyte[] { 0, 1, 0, 0, 0, 1, 0 }, true));
            Assert.Equal("Vikala, Kopa", vedStrings.Avastha9BehindertShortToString(true, true));
            // A fully effective positive substate prints '++', and a not effective one prints
            // nothing.
            Assert.Equal("++", vedStrings.Avastha12SubStateToString(Avastha12SubState.FullEffective, PosNeg.Positive));
            Assert.Equal("", vedStrings.Avastha12SubStateToString(Avastha12SubState.NotEffective, PosNeg.Negative));
            // Space-separated codes each give one line, and null gives no text.
            Assert.Equal("Yogakaraka: rules a kendra and a trikona\nPaapa: functional malefic", vedStrings.FunctionalLordshipToString("Y P"));
            Assert.Equal("", vedStrings.FunctionalLordshipToString(null));
            // Each place in the five-character code stands for one cancellation: '-' means it is
            // absent, and each letter adds a line of text.
            Assert.Equal("no cancellation", vedStrings.DashvargaYogaToString("-----"));
            Assert.Equal("combust\nin a dusthana (6, 8, 12)", vedStrings.DashvargaYogaToString("A---D"));
            // The int overload gives no name for 1 and Parijata for 2.
            Assert.Equal("", vedStrings.DashvargaYogaToString(1));
            Assert.Equal("Parijata", vedStrings.DashvargaYogaToString(2));
            // Eclipse codes are flags; TOTAL combined with CENTRAL still reads as total, and NONE
            // reads as not visible.
            Assert.Equal("total", vedStrings.EclipseStyleToString(swEphem.se_EclipseCodes.SE_ECL_TOTAL | swEphem.se_EclipseCodes.SE_ECL_CENTRAL));
            Assert.Equal("not visible", vedStrings.EclipseStyleToString(swEphem.se_EclipseCodes.NONE));
            // GetSwarank yields items valued 0 to 4, in that order.
            Assert.Equal(Enumerable.Range(0, 5), vedStrings.GetSwarank().Select(i => i.Value));
        }
    }
}
