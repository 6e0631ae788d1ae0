using SYMEVIO.Horoskop;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    public class ChartSlipTests
    {
        // A client born in Delhi on 15.08.1947 at 07:30 IST: Leo lagna, Sun, Moon, Mercury, Venus and Saturn in Cancer.
        internal static symevioClientItem NewClient()
        {
            int id = DataCmd.Item.insertClient(null, "Slip", "Anna", 0, 2, 0, null, 1, 2);
            ClientDate.FromValues(id, AstroDate.FromAstroDate(1947, 8, 15, 7.5), (byte)1).Save(SqlWriteMode.Insert);
            ClientPosition.FromValues(id, "New Delhi", "Delhi", "India", 15, 0, 1, 1).Save(SqlWriteMode.Insert, id);
            return symevioClientItem.FromID(id);
        }

        // The lagna's raashi begins exactly at the first cusp; the South Indian chart must still put it in the lagna's block.
        [Fact]
        public void SouthIndianChart_DrawsTheLagnaInTheBlockOfItsRaashi()
        {
            dalvinorKundali k = new dalvinorKundali(KundaliTests.Delhi1947);                          // Taurus lagna
            dalvinorKundaliDataView v = new dalvinorKundaliDataView(KundaliTests.Delhi1947, k, KTyp.Lagna);
            SouthIndianUIProvider south = new SouthIndianUIProvider(KundaliRenderMode.HighQuality);
            Assert.Equal(k.Lagna.Rashi, south.GetRashiFromBlockNr(v, 0, south.GetVirtualBhava(v, 0, 1).Value));
        }

        // Display > Upagrahas and Display > Rekhas on the birth chart, as the chart menu sets them.
        [Fact]
        public void BirthChart_KeepsUpagrahasAndRekhas()
        {
            using (new TestData())
            {
                symevioClientItem c = NewClient();
                HoroskopBase h = new HoroskopBase(KundaliTypes.Find(KTyp.Lagna));
                h.CreateView(c, false, true);
                h.ShowRaashiRekhas = h.ShowUpagrahas = true;
                h.CreateView(c, false, true);
                Assert.True(h.ShowRaashiRekhas);
                Assert.Contains(h.Views, v => v.KundaliTyp.ID == KTyp.Upagraha);
            }
        }

        // Atlas longitudes count west positive: London lies 0°07'40'' west, Wien 16°22'26'' east.
        [Fact]
        public void AtlasPlaces_ShowTheirCoordinatesUnsigned_WithTheDirectionOfTheValue()
        {
            Assert.Equal("0°07'40'' W", Atlas.AtlasPositionToDegree(460).ToWorldPositionString(true));
            Assert.Equal("16°22'26'' E", Atlas.AtlasPositionToDegree(-58946).ToWorldPositionString(true));
        }
    }
}
