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
        // The lagna's raashi begins exactly at the first cusp; the South Indian chart must still put it in the lagna's block.
        [Fact]
        public void SouthIndianChart_DrawsTheLagnaInTheBlockOfItsRaashi()
        {
            dalvinorKundali k = new dalvinorKundali(KundaliTests.Delhi1947);                          // Taurus lagna
            dalvinorKundaliDataView v = new dalvinorKundaliDataView(KundaliTests.Delhi1947, k, KTyp.Lagna);
            SouthIndianUIProvider south = new SouthIndianUIProvider(KundaliRenderMode.HighQuality);
            Assert.Equal(k.Lagna.Rashi, south.GetRashiFromBlockNr(v, 0, south.GetVirtualBhava(v, 0, 1).Value));
        }
    }
}
