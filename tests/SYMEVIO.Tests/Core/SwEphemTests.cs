/*
 * Calls the ephemeris wrapper directly at J2000. It checks a sidereal Sun position under the
 * Lahiri mode and several plain calls whose declarations must yield correct values, including the
 * error path for an unknown body.
 */
using System.Text;
using SYMEVIOCore;
using Xunit;

namespace SYMEVIO.Tests.Core
{
    public class SwEphemTests
    {
        private const double J2000 = 2451545.0; // 2000-01-01 12:00 UT, a Saturday

        [Fact]
        public void SiderealSunLongitude_IsTropicalMinusLahiriAyanamsa()
        {
            // The sidereal mode is global ephemeris state, so it must be set before any call that
            // passes SEFLG_SIDEREAL.
            swEphem.SetSidMode(swEphem.se_SiderealMode.SE_SIDM_LAHIRI, 0, 0);
            double[] x = new double[6];
            StringBuilder error = new StringBuilder(256);
            // SEFLG_SPEED fills x[3] with the daily motion, checked below as about 1.019 degrees a
            // day.
            int flags = (int)(swEphem.se_CalcFlag.SEFLG_SIDEREAL | swEphem.se_CalcFlag.SEFLG_SWIEPH | swEphem.se_CalcFlag.SEFLG_SPEED);
            int rc = swEphem.CalcUt(J2000, (int)swEphem.se_Planets.SUN, flags, x, error);
            Assert.True((rc & (int)swEphem.se_CalcFlag.SEFLG_SWIEPH) != 0, error.ToString()); // the ephemeris files were found
            // The expected value works out to 256.5159 degrees and is compared to 3 decimals.
            Assert.Equal(280.3689 + 0.0039 - 23.857, x[0], 3); // tropical, without nutation (-0.0039), minus Lahiri
            Assert.Equal(1.019, x[3], 3);
            Assert.Equal(23.857, swEphem.GetAyanamsaUt(J2000), 3);
        }

        [Fact]
        public void MendedDeclarations_GiveRightResults()
        {
            // J2000 is a Saturday and comes back as 5, so DayOfWeek counts Monday as 0.
            Assert.Equal(5, swEphem.DayOfWeek(J2000));
            Assert.Equal(18.6971, swEphem.SidTime0(J2000, 23.4377, -0.0039), 4);
            StringBuilder name = new StringBuilder(256);
            swEphem.GetPlanetName((int)swEphem.se_Planets.MOON, name);
            Assert.Equal("Moon", name.ToString());
            StringBuilder error = new StringBuilder(256);
            // An invalid body number returns -1 and leaves a message in the error buffer.
            Assert.Equal(-1, swEphem.CalcUt(J2000, 99999, 0, new double[6], error));
            Assert.NotEqual("", error.ToString());
        }
    }
}
