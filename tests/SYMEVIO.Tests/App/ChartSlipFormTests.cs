using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Controls;
using SYMEVIO.Horoskop;
using SYMEVIO.Parts;
using SYMEVIO.Tests.Core;
using SYMEVIO.Tests.CoreData;
using SYMEVIO.ToolForms;
using SYMEVIOCore;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class ChartSlipFormTests
    {
        // The standard window as the program opens it for one client; the Gochar part then moves the gochar date.
        [Fact]
        public void StandardWindow_TransitChart_ShowsTheGrahasAtTheGocharDate()
        {
            Program.IsInDesignerMode = false;
            int version = ConfigLayout.Default.Version;                  // loads the views' layouts, as the program's start does
            Program.Tips = Program.Tips ?? new global::VelteVo.ToolTipProvider(8000, 350);
            try
            {
                using (new TestData())
                using (var frm = new Form { Width = 1200, Height = 900 })
                {
                    Program.WinManager = new symevioWindowManager(frm, null);
                    Program.KundaliHelpSet = new HelpKundaliSet(2);                    // the help texts the lists show
                    Program.KundaliHelpSet.LoadKundaliHelpTexts(DataCmd.Item.DataStrings);
                    var layout = new Layouts.ClientStandard { Dock = DockStyle.Fill };
                    frm.Controls.Add(layout);
                    frm.Show();
                    symevioClientItem c = ChartSlipTests.NewClient();
                    layout.SetClientInfo(null, PartUpdateMode.ClientChanged, c);
                    layout.SetClientInfo(null, PartUpdateMode.ClientDateChanged, c.BirthData.PlaceLocal.Date);
                    ((GocharUC)layout.Controls.Find("gocharUC1", true).Single()).SetClientInfo(PartUpdateMode.GocharDateChanged, AstroDate.FromAstroDate(2024, 1, 1, 12));

                    dalvinorKundaliDataView transit = ((KundaliUC)layout.Controls.Find("kundaliUC5", true).Single()).Horoskop.HkBase.PrimaryView;
                    Assert.Equal(KTyp.Transit, transit.KundaliTyp.ID);
                    Assert.Equal(c.GocharData.Kundali.Moon.Longitude.FloatDeg, transit.Items.FindGraha(Planets.Moon).Position.FloatDeg, 3);
                }
            }
            finally
            {
                Program.WinManager = null;
                Program.IsInDesignerMode = true;
            }
        }

        // New York keeps summer time from March to November: the total lunar eclipses of 07.09.2025 (18:11 UT) and
        // 03.03.2026 (11:33 UT) are seen there at 14:11 EDT and 06:33 EST, whatever the date of the search.
        [Fact]
        public void EclipseFinder_GivesEachEclipseTheSummerTimeOfItsDate()
        {
            using (new TestData())
            using (frmEclipseFinder frm = new frmEclipseFinder())
            {
                frm.Show();
                ((AstroDateBoxEx)frm.Controls.Find("dateBegin", true)[0]).Value = AstroDate.FromAstroDate(2025, 9, 1);
                ((AstroDateBoxEx)frm.Controls.Find("dateEnd", true)[0]).Value = AstroDate.FromAstroDate(2026, 3, 31);
                ((PositionBoxEx)frm.Controls.Find("btnPosition", true)[0]).Value = ClientPosition.FromValues(0, "New York", "New York", "United States", 21, 0, 1, 0);
                ((Button)frm.Controls.Find("btnSearch", true)[0]).PerformClick();
                MoonEclipse[] moon = ((ListView)frm.Controls.Find("listSearch", true)[0]).Items.Cast<ListViewItem>().Select(i => i.Tag).OfType<MoonEclipse>().ToArray();
                Assert.Equal(new[] { "14:11", "06:33" }, moon.Select(m => m.Times.TimeOfMaximumEclipse.ToTimeString()));
            }
        }

        // Cambridge lies 0°07' east: typed into the city editor's longitude box and left, as OnLostFocus reads and rewrites it.
        [Fact]
        public void DegreeBox_KeepsTheSignOfALongitudeUnderOneDegree()
        {
            using (DegreeBox box = new DegreeBox { IsLatitude = false })
            {
                box.Text = "-000° 07' 00''";
                box.Value = box.GetValue();
                Assert.Equal("-000° 07' 00''", box.Text);
                Assert.Equal(-7 / 60.0, box.GetValue().WorldFloatDeg, 6);
            }
        }
    }
}
