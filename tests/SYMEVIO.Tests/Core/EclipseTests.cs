/*
 * Tests the eclipse search. EclipseCollection takes a local date range, a place, a name and two
 * flags that enable the solar and the lunar search. It lists the eclipses by time, each with
 * global circumstances and, where seen, local ones at the search place. The expected values come
 * from calling the Swiss Ephemeris directly. The last test drives frmEclipseFinder through its
 * named controls, covering the search, a selection and a PDF print. Every test runs in a TestData
 * scope because places come from the atlas database.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Controls;
using SYMEVIO.Tests.CoreData;
using SYMEVIO.ToolForms;
using SYMEVIOCore;
using TorraVex.Date;
using Xunit;
using Codes = SYMEVIOCore.swEphem.se_EclipseCodes;

namespace SYMEVIO.Tests.Core
{
    /// <summary>
    /// The eclipses of 2024 as libswe 2.10.03 finds them (swe_sol_eclipse_when_glob, swe_lun_eclipse_when, called from C):
    /// penumbral lunar 25.03. 07:13 UT, total solar 08.04. 18:17 UT (greatest at 104.15 W, 25.29 N; New York sees 0.91 of
    /// the diameter), partial lunar 18.09. 02:44 UT (17.09. in New York), annular solar 02.10. (not seen in New York). Times are local at the search place.
    /// </summary>
    public class EclipseTests
    {
        static AstroDate At(int Year, int Month, int Day, double Hour = 0) { return AstroDate.FromAstroDate(Year, Month, Day, Hour); }

        /// <summary>
        /// The time data is taken for a date inside the searched spring, so the zone offset applied
        /// is that season's.
        /// </summary>
        static DatePosition NewYork { get { return DataCmd.Item.Atlas.GetTimeData(21, false, At(2024, 4, 1)).Value; } }   // EDT

        [Fact]
        public void Year2024_FromNewYork_HasTheEclipsesOfTheLibrary_InOrder_WithGlobalAndLocalCircumstances()
        {
            using (new TestData())
            {
                EclipseCollection l = new EclipseCollection(new AstroDateRange(At(2024, 1, 1), At(2025, 1, 1)), NewYork, "New York", true, true);
                Assert.Equal(new[] { EclipseTyp.Moon, EclipseTyp.Sun, EclipseTyp.Moon, EclipseTyp.Sun }, l.Select(e => e.Typ).ToArray());
                // Each maximum date is encoded as month×100+day; for example the eighth of April
                // becomes 408.
                Assert.Equal(new[] { 325, 408, 917, 1002 }, l.Select(e => e.GetTimeOfMaximumEclipse().Month * 100 + e.GetTimeOfMaximumEclipse().Day).ToArray());
                Assert.Equal(new[] { Codes.SE_ECL_PENUMBRAL, Codes.SE_ECL_TOTAL, Codes.SE_ECL_PARTIAL, Codes.SE_ECL_ANNULAR },
                    l.Select(e => e.StyleGlobal & (Codes.SE_ECL_PENUMBRAL | Codes.SE_ECL_TOTAL | Codes.SE_ECL_PARTIAL | Codes.SE_ECL_ANNULAR)).ToArray());

                SunEclipse total = (SunEclipse)l[1];
                // The maximum is shown in local time: 18:17 UT minus 4 hours gives 14:17.
                Assert.Equal("14:17", total.TimesGlobal.TimeOfMaximumEclipse.ToTimeString());
                Assert.Equal(104.15, total.PosMaxArea.Longitude.WorldFloatDeg, 2);   // west-positive
                Assert.Equal(25.29, total.PosMaxArea.Latitude.WorldFloatDeg, 2);
                Assert.NotNull(total.TimesMaxArea.TimeOfSecondContact);              // totality at the place of maximum
                // At the search place the total eclipse is only partial and visible, so there is
                // no local second contact.
                Assert.Equal(Codes.SE_ECL_PARTIAL | Codes.SE_ECL_VISIBLE, total.StyleLocalArea & (Codes.SE_ECL_PARTIAL | Codes.SE_ECL_TOTAL | Codes.SE_ECL_VISIBLE));
                Assert.Null(total.TimesLocalArea.TimeOfSecondContact);
                Assert.Equal(0.91, total.AttrLocalArea.FractionOfSolarDiameterCoveredByMoon, 2);

                SunEclipse annular = (SunEclipse)l[3];
                // An eclipse not seen at the place has no local style and null local times, while
                // its times at the place of maximum remain.
                Assert.Equal(Codes.NONE, annular.StyleLocalArea);
                Assert.Null(annular.TimesLocalArea);
                Assert.NotNull(annular.TimesMaxArea);

                MoonEclipse penumbral = (MoonEclipse)l[0];
                Assert.Equal(Codes.SE_ECL_PENUMBRAL, penumbral.StyleLocalArea);     // the Moon is up in New York at 03:13 EDT
                Assert.Null(penumbral.Times.TimeOfPartialPhaseBegin);
                Assert.Equal(0.96, penumbral.Attr.PenumbralMagnitude, 2);
            }
        }

        [Fact]
        public void LunarEclipse_IsNotVisibleWhereTheMoonIsBelowTheHorizon()
        {
            using (new TestData())
            {
                DatePosition delhi = DataCmd.Item.Atlas.GetTimeData(15, false, At(2024, 3, 1)).Value;
                // Only the lunar search is enabled: the fourth argument is false and the fifth is
                // true.
                EclipseCollection l = new EclipseCollection(new AstroDateRange(At(2024, 3, 1), At(2024, 5, 1)), delhi, "New Delhi", false, true);
                MoonEclipse m = (MoonEclipse)l.Single();                            // 12:43 IST
                Assert.Equal(Codes.SE_ECL_PENUMBRAL, m.StyleGlobal);
                // The eclipse exists globally, but the local style is NONE for the place.
                Assert.Equal(Codes.NONE, m.StyleLocalArea);
            }
        }

        [Fact]
        public void Range_IsLocalTime_AndAnEmptyRangeOrNoSearchFindsNothing()
        {
            using (new TestData())
            {
                DatePosition ny = NewYork;
                // The half-hour window from 14:00 to 14:30 holds the 14:17 local maximum, so the
                // range must be read as local time.
                Assert.IsType<SunEclipse>(new EclipseCollection(new AstroDateRange(At(2024, 4, 8, 14), At(2024, 4, 8, 14.5)), ny, "", true, true).Single());
                // A range that begins just after the maximum finds nothing, although the eclipse
                // is still in progress then.
                Assert.Empty(new EclipseCollection(new AstroDateRange(At(2024, 4, 8, 14.5), At(2024, 9, 1)), ny, "", true, true));
                // With both search flags false, nothing is searched.
                Assert.Empty(new EclipseCollection(new AstroDateRange(At(2024, 1, 1), At(2025, 1, 1)), ny, "", false, false));
            }
        }

        [Fact]
        public void EclipseFinder_ListsTheFoundEclipses_AndPrintsThemToPdf()
        {
            using (new TestData())
            using (frmEclipseFinder frm = new frmEclipseFinder())
            {
                // The form is shown first, and its controls are then set and clicked by name,
                // found at any depth.
                frm.Show();
                ((AstroDateBoxEx)frm.Controls.Find("dateBegin", true)[0]).Value = At(2024, 1, 1);
                ((AstroDateBoxEx)frm.Controls.Find("dateEnd", true)[0]).Value = At(2025, 1, 1);
                ((PositionBoxEx)frm.Controls.Find("btnPosition", true)[0]).Value = ClientPosition.FromValues(0, "New York", "New York", "United States", 21, 0, 1, 0);
                ((Button)frm.Controls.Find("btnSearch", true)[0]).PerformClick();
                ListView list = (ListView)frm.Controls.Find("listSearch", true)[0];
                // The list mirrors the four eclipses of the year in the same order.
                Assert.Equal(4, list.Items.Count);
                Assert.Equal(vedStrings.EclipseTypToString(EclipseTyp.Sun), list.Items[1].Text);
                Assert.Equal(vedStrings.EclipseStyleToString(Codes.SE_ECL_TOTAL), list.Items[1].SubItems[1].Text);
                Assert.Equal(vedStrings.EclipseStyleToString(Codes.NONE), list.Items[3].SubItems[2].Text);
                // Selecting the row fills listDetails with that eclipse's contacts.
                list.Items[1].Selected = true;
                Assert.Contains(((ListView)frm.Controls.Find("listDetails", true)[0]).Items.Cast<ListViewItem>(), i => i.Text == Lang.FrmEclipseSecondContact);

                Program.StartDirectory = System.AppDomain.CurrentDomain.BaseDirectory;     // set by Main: the print's logo
                string pdf = Path.Combine(Path.GetTempPath(), "dalvinor_print_eclipse.pdf");
                // The old file is deleted first so the %PDF check reads only this print's output.
                File.Delete(pdf);
                try { ((Button)frm.Controls.Find("btnPrint", true)[0]).PerformClick(); }
                catch (Win32Exception) { }                                          // no PDF viewer here to open it
                // The PDF must already be written when the viewer fails to open, so the file
                // exists even after the exception is swallowed.
                Assert.StartsWith("%PDF", File.ReadAllText(pdf));
            }
        }
    }
}
