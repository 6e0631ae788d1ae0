/*
 * Tests muhurta scoring against the shared reference chart K. It covers tara and chandra bala
 * counted from a given natal nakshatra and rashi, and the weekday yogas. It also checks the tithi
 * found around the moment and the ScoringCache, which scores each time step once and then finds
 * the best and worst step of each day. The last test checks the texts from CalcMuhurta. Every
 * expected number below follows from the one moment of K.
 */
using System.Linq;
using SYMEVIOCore;
using SYMEVIOCore.Scoring;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    /// <summary>
    /// The moment is the reference birth of KundaliTests: a Thursday (from sunrise) with the Moon in Pushya in Karka,
    /// Krishna Trayodashi (28) a minute before its end.
    /// </summary>
    public class ScoringTests
    {
        /// <summary>
        /// The chart is static, so it is computed once for all tests and every test reads the same
        /// moment.
        /// </summary>
        private static readonly dalvinorKundali K = new dalvinorKundali(KundaliTests.Delhi1947);

        /// <summary>
        /// Each row gives the natal nakshatra and rashi, then the expected tara distance and score,
        /// then the Moon's house from the natal rashi and its score. Traced from Bharani (2) to
        /// Pushya (8): 8 - 2 + 1 = 7. From Ashlesha (9): 8 - 9 + 27 + 1 = 27, and (27 - 1) % 9 + 1
        /// = 9. From rashi 9 to Karka (4): 4 - 9 + 12 + 1 = 8.
        /// </summary>
        [Theory]
        [InlineData(NakshatraType.Bharani, 9, 7, -6, 8, -6)]        // Naidhana tara, Chandrashtama
        [InlineData(NakshatraType.Ashlesha, 4, 9, 6, 1, 4)]         // the 27th nakshatra is the 9th tara
        [InlineData(NakshatraType.Krittika, 8, 6, 4, 9, -2)]        // the 9th from the natal Moon is good only in the bright half
        public void TaraAndChandraBala_CountFromTheNatalMoon(NakshatraType Natal, int NatalRashi, int Tara, double TaraScore, int House, double ChandraScore)
        {
            // The tithi supplies the paksha. Krishna tithi 28 is the dark half, so the Krittika
            // row scores its 9th house at -2.
            ScoringMuhurta m = new ScoringMuhurta(K, Natal, NatalRashi, TithiItem.Of(K));
            Assert.Equal(Tara, m.TarabalaDistance);
            Assert.Equal(TaraScore, m.TarabalaFactor.Sum);
            Assert.Equal(House, m.ChandrabalaDistance);
            Assert.Equal(ChandraScore, m.Chandrabala.Sum);
        }

        [Fact]
        public void PushyaOnAThursday_MakesAmritaSiddhi()
        {
            // The yogas are compared as an ordered sequence, and their scores must add up to 13.
            MuhurtaYogas y = MuhurtaYogas.Of(K, 4);
            Assert.Equal(new[] { MuhurtaYogas.Typ.AmritaSiddhi, MuhurtaYogas.Typ.SarvarthaSiddhi, MuhurtaYogas.Typ.AmritaYoga }, y.Select(i => i.Id).ToArray());
            Assert.Equal(13, y.Score.Sum);
            // The second argument is a rashi number: with 7 (Tula), the rising Vrishabha counts 2
            // - 7 + 12 + 1 = 8.
            Assert.Contains(MuhurtaYogas.Of(K, 7), i => i.Id == MuhurtaYogas.Typ.LagnaShuunya);  // Vrishabha rises, 8th from Tula
        }

        [Fact]
        public void Tithi_EndsAMinuteAfterTheMoment()
        {
            TithiItem t = TithiItem.Of(K);
            // RealNr runs 1 to 30 over both halves, so Krishna Trayodashi is 15 + 13 = 28.
            Assert.Equal(28, t.RealNr);
            // Julian days count days, so the difference times 1440 gives minutes.
            double minutes = (t.Range.End.JD - KundaliTests.Delhi1947.Date.JD) * 1440;
            Assert.InRange(minutes, 0, 3);
            Assert.InRange(t.Range.Span.TotalHours, 19, 27);
        }

        [Fact]
        public void Cache_ScoresEachStepOnceAndFindsTheExtremaPerDay()
        {
            AstroDate begin = AstroDate.FromAstroDate(2024, 3, 1, 0);
            // Covers three days from midnight with natal Pushya and rashi 4. The two-hour steps
            // below give 36 times, 12 per day.
            ScoringCache c = new ScoringCache(KundaliTests.Delhi1947.AdjustTime(begin), new AstroDateRange(begin, begin.AddDays(3)), NakshatraType.Pushya, 4);
            bool isNew = false;
            for (int h = 0; h < 72; h += 2)
            {
                // The first call for a time computes and stores the result and sets isNew. A
                // second call for that time returns the same instance and clears isNew.
                ScoringResultItem r = c.CalcAndInsertResults(begin.AddHours(h), ref isNew);
                Assert.True(isNew);
                Assert.Same(r, c.CalcAndInsertResults(begin.AddHours(h), ref isNew));
                Assert.False(isNew);
            }
            // CalcExtrema runs after all steps are inserted. The following calls for the same
            // times only read back cached results, which is why Assert.Same held earlier.
            c.CalcExtrema();
            ScoringResultItem[] all = Enumerable.Range(0, 36).Select(i => c.CalcAndInsertResults(begin.AddHours(2 * i), ref isNew)).ToArray();
            // There is one maximum date and one minimum date per day of the three-day range.
            Assert.Equal(3, c.ExtremaMaxDates.Count);
            Assert.Equal(all.Max(r => r.QualityHour.KundaliScore.AbsSum), c.RelativeAbsMaxValue);
            for (int d = 0; d < 3; d++)
            {
                // Steps 12*d to 12*d + 11 make up day d. The extremum dates the cache picked must
                // score as the best and worst of those twelve.
                double[] day = all.Skip(12 * d).Take(12).Select(r => r.QualityHour.KundaliScore.Sum).ToArray();
                Assert.Equal(day.Max(), c.CalcAndInsertResults(c.ExtremaMaxDates[d], ref isNew).QualityHour.KundaliScore.Sum);
                Assert.Equal(day.Min(), c.CalcAndInsertResults(c.ExtremaMinDates[d], ref isNew).QualityHour.KundaliScore.Sum);
            }
            Assert.True(all.Select(r => r.QualityDay.Tithi).Distinct().Count() <= 5);  // a tithi is found once for its steps
        }

        [Fact]
        public void CalcMuhurta_ListsTheFactorsOfTheMoment()
        {
            // K serves as the natal chart. The second chart keeps Delhi1947's place through
            // AdjustTime but uses another date as the moment to judge.
            MuhurtaResultSet rs = K.CalcMuhurta(new dalvinorKundali(KundaliTests.Delhi1947.AdjustTime(AstroDate.FromAstroDate(1980, 5, 17, 6))));
            Assert.StartsWith("Muhurta ", rs.TopResults);
            Assert.Contains("Amrita Siddhi", rs.TopResults);
            Assert.Equal(9, rs.DetailResults.Split('\n').Length);
        }
    }
}
