using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TenTec.Windows.iGridLib;
using TorraVex;
using TorraVex.Date;
using VelteVo.TimeRegionBox;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class BtrPartTests
    {
        static T Find<T>(Control Parent, string Name) where T : Control { return (T)Parent.Controls.Find(Name, true).Single(); }

        // Behind the licence gate: the layout is built directly, as the BTR window holds it.
        [Fact]
        public void BtrLayout_ShowsTheClientsEvents_TheBirthTimesAroundTheBirth_AndTheAmshaRangesOfTheLagna()
        {
            Program.IsInDesignerMode = false;
            int version = ConfigLayout.Default.Version;                  // loads the views' layouts, as the program's start does
            Program.Tips = new global::VelteVo.ToolTipProvider(8000, 350);
            var set = Properties.Settings.Default;
            int tests = set.BTRTestKundalis;
            set.BTRTestKundalis = 5;
            try
            {
                using (new TestData())
                using (var frm = new Form { Width = 1200, Height = 900 })
                {
                    Program.WinManager = new symevioWindowManager(frm, null);
                    AstroDate birth = AstroDate.FromAstroDate(1975, 7, 12, 14.5);
                    int id = DataCmd.Item.insertClient(null, "Weber", "Anna", 0, 2, 0, null, 1, 2);
                    ClientDate.FromValues(id, birth, (byte)1).Save(SqlWriteMode.Insert);
                    ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(SqlWriteMode.Insert, id);
                    BTREvent.FromValues(null, id, AstroDate.FromAstroDate(2001, 5, 3, 10), 1, 1, "Heirat").Save(SqlWriteMode.Insert);
                    BTREvent.FromValues(null, id, AstroDate.FromAstroDate(1994, 9, 1, 8), 1, 1, "Abitur").Save(SqlWriteMode.Insert);

                    var layout = new Layouts.BTR { Dock = DockStyle.Fill };
                    frm.Controls.Add(layout);
                    frm.Show();
                    symevioClientItem client = symevioClientItem.FromID(id);
                    layout.SetClientInfo(null, PartUpdateMode.ClientChanged, client);
                    layout.SetClientInfo(null, PartUpdateMode.ClientDateChanged, birth);

                    var events = Find<TenTec.Windows.iGridLib.iGrid>(layout, "listEvents");
                    Assert.Equal(new[] { "Abitur", "Heirat" }, events.Rows.Cast<iGRow>().Select(r => (string)r.Cells[1].Value));
                    var times = Find<TenTec.Windows.iGridLib.iGrid>(layout, "listBirth");
                    Assert.Equal(5, times.Rows.Count);
                    Assert.Equal(birth.AddMinutes(-10).ToDateTimeString(AstroDate.AstroDateFormatLevel.Normal), times.Rows[0].Cells[0].Value);
                    // each birth time: the lords of the five dasha levels at the selected event
                    DashaLords lords = dalvinorKundali.GetBTRDashasRunning(client.BirthData.PlaceLocal.GetZonePosition().GetDatePosition(birth.AddMinutes(10)),
                        new TimeSet(AstroDate.FromAstroDate(1994, 9, 1, 8), 1, 1));
                    Assert.Equal(lords.Lords.Select(l => vedStrings.GrahaAbrToString(l.Graha, vedStrings.UseSanskrit)),
                        Enumerable.Range(1, 5).Select(c => (string)times.Rows[4].Cells[c].Value));
                    Assert.NotEqual("", events.Rows[0].Cells[2].Value);

                    // the navamshas of the lagna around the birth, each with its raashi
                    var nav = Find<TimeRegionBox>(layout, "timeboxNavamsh").Items;
                    Assert.True(nav.Count >= 2);
                    Assert.All(nav, i => Assert.InRange(int.Parse(i.Text), 1, 12));
                    Assert.Equal(dalvinorAmsh.GetAmshRangesInTimeRange(new AstroDateRange(birth.AddMinutes(-10), birth.AddMinutes(10)),
                        client.BirthData.PlaceLocal.GetZonePosition(), KundaliTypes.Find(KTyp.Navamsa)).Select(r => r.GetLagnaRaashi().ToString()), nav.Select(i => i.Text));
                }
            }
            finally
            {
                set.BTRTestKundalis = tests;
                Program.WinManager = null;
                Program.Tips.Dispose();
                Program.Tips = null;
                Program.IsInDesignerMode = true;
            }
        }
    }
}
