using System.Data;
using System.Linq;
using SYMEVIO.Code;
using SYMEVIOCore;
using SYMEVIOCore.Dalvinor;
using SYMEVIOCore.DataSets;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    /// <summary>
    /// The white window values of the known birth of KundaliTests (Taurus lagna; Sun, Moon, Mercury, Venus and Saturn in
    /// Cancer, Mars in Gemini, Jupiter in Libra, Rahu in Taurus), checked against BPHS by hand.
    /// </summary>
    public class WhiteWindowTests
    {
        private static readonly dalvinorKundali K = new dalvinorKundali(KundaliTests.Delhi1947);

        [Fact]
        public void Shadbala_FillsSevenRowsOfEveryTemplateColumn_WithUchchaAndNaisargikaAfterBPHS()
        {
            Shadbala set = K.Results.ShadbalaSet;
            Assert.Equal(7, set.ShadbalaOverview.Rows.Count);
            Assert.Equal(7, set.typSBdetail.Rows.Count);
            string page = symevioTools.FillTemplate(set.typSBdetail, symevioTools.FillTemplate(set.ShadbalaOverview, SYMEVIO.Properties.Resources.ShadbalaDetails_En));
            Assert.DoesNotContain("[%", page);
            // the Sun is 72.01 degrees from its deepest debilitation (Libra 10): a third of it
            Assert.Equal((190 - 117.989017) / 3, K.Sun.Shadbal.Uchcha, 3);
            Assert.Equal(new[] { 60, 51.43, 17.14, 25.71, 34.29, 42.86, 8.57 }, set.typSBdetail.Rows.Cast<DataRow>().Select(r => System.Math.Round((double)r["Naisargika"], 2)));
            // the birth hora is Mercury's, the day Jupiter's (Thursday); year and month began on a Saturday
            Assert.Equal(new double[] { 0, 0, 0, 60, 45, 0, 45 }, Enumerable.Range(1, 7).Select(p => K.Grahas[p].Shadbal.VarshMasDinHora));
            Assert.Equal(K.Sun.Shadbal.Total, System.Math.Round(100 * (double)set.ShadbalaOverview.Rows[0]["Ratio"]));
        }

        [Fact]
        public void Argala_OfTheFirstBhava_AndTwelveBhavasWithRahuAndKetu()
        {
            WhiteWindow w = K.Results.WhiteWindowSet;
            Assert.Equal(14, w.Argala.Rows.Count);
            Assert.Equal(12, w.Bhavabala.Rows.Count);
            // Taurus: malefic Mars in the 2nd, nothing in the 12th; its lord Venus in Cancer: Jupiter 4th, Rahu 11th, Ketu 5th
            WhiteWindow.ArgalaRow r = (WhiteWindow.ArgalaRow)w.Argala.Rows[0];
            Assert.Equal(new[] { "0", "1", "0", "1", "3", "4" }, new[] { r.Ben, r.Mal, r.Cancellation, r.BhavaArgala, r.Lord, r.Total });
            Assert.Equal("Ve", ((WhiteWindow.BhavabalaRow)w.Bhavabala.Rows[0]).Ld);
        }

        [Fact]
        public void Avastha12_FunctionalLordship_AndHoraTable_AfterBPHS()
        {
            // Sun: nakshatra 9 x graha 1 x navamsha 9, + the Moon's nakshatra 8 + 45 ghatis + lagna 2 = 136 = 11 x 12 + 4
            Assert.Equal(Avastha12.Prakashan, K.Sun.AV12);
            // Taurus: Saturn lord of 9 and 10, Venus of 1 and 6, Mercury of 2 and 5, Mars of 7 and 12, the Sun of 4 only
            Assert.Equal(new[] { "N", "P", "M", "Sm", "P", "Sp", "Y", "A", "A" }, Enumerable.Range(1, 9).Select(p => K.Grahas[p].fnL));
            // the Sun in the second half of even Cancer: the Sun's hora, auspicious, but the Sun is strong in odd raashis
            dalvinorTables.HoraTableEntry h = dalvinorTables.CalcHoraTable(K)[1];
            Assert.Equal(new object[] { Planets.Sun, Planets.Sun, true, false, (byte)1 }, new object[] { h.Graha, h.Lord, h.Effekt, h.Stark, h.Wirksam });
            // Venus: own raashi in two vargas (Parijata), cancelled: combust and in the raashi of an enemy
            Assert.Equal(2, K.Grahas[(int)Planets.Venus].DashvargaYogaGoodVargas);
            Assert.True(K.Grahas[(int)Planets.Venus].DashvargaYogaCancel);
            Assert.Equal("A--S-", K.Grahas[(int)Planets.Venus].DashvargaYogaCancelReason);
        }
    }
}
