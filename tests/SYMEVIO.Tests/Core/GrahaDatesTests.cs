using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Parts;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using SYMEVIOCore.GDB;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    public class GrahaDatesTests
    {
        // At 19.7.2024 0h UT at 0°N 0°E the lagna (359.94°) lies on the first KP cusp, up to a rounding error.
        [Fact]
        public void Kundali_WithTheLagnaOnTheFirstKPCusp_HasItInTheFirstKPBhava()
        {
            dalvinorKundali k = new dalvinorKundali(new DatePosition(new AstroDate(2460505.5), 0, 0));
            typJyoVargaData kp = k.Lagna.Amsha(KundaliTypes.Find(KTyp.KP));
            Assert.Equal(1, kp.Bhava);
            Assert.Equal(k.Lagna.Rashi, kp.LagnaAmsha);
        }
    }
}
