/*
 * Tests stored planet event dates, the KP bhava of a lagna lying on a cusp, and the Gochar-Dasha
 * barometer control. TblGrahaDates.Read returns a DataTable of one planet's events between two
 * Julian days, which is made on first request and read back afterwards. InBarometer builds a form
 * holding the barometer layout, creates a client and lets the test set the transit data. It then
 * hands the client and the control to the check. It sets the global Program state (designer flag,
 * window manager, tooltips) and restores it in a finally block, so a failing check does not leave
 * that state behind.
 */
using System;
using System.Collections.Generic;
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
        // The Sun's sidereal (Lahiri) ingresses in 2024 from libswe 2.10.03 (swe_solcross_ut, SEFLG_SIDEREAL), UT.
        static readonly double[] Ingresses = { 2460324.38454, 2460353.92630, 2460383.79605, 2460414.14889, 2460445.01647, 2460476.28983,
            2460507.74235, 2460539.09333, 2460570.09234, 2460600.59211, 2460630.58474, 2460660.19527 };

        [Fact]
        public void GrahaDates_OfTheSunInAYear_HaveItsRaashiChangesAtTheIngresses()
        {
            using (new TestData())
            {
                DataTable t = TblGrahaDates.Read(Planets.Sun, 2460310.5, 2460676.5);
                // Only Raashi events, ordered by Julian day; changes keeps each row whose value
                // differs from the previous row's.
                DataRow[] raashi = t.Select("eventtyp = " + (int)GrahaEventsDBCreator.EventTyp.Raashi, "jd");
                DataRow[] changes = raashi.Where((r, i) => i > 0 && (int)r["value"] != (int)raashi[i - 1]["value"]).ToArray();
                Assert.Equal(9, (int)raashi[0]["value"]);                                         // Sagittarius
                // Starting from sign 9, the changes run 10, 11, 12, 1 … 9: (i+9)%12+1 gives 10 for
                // i=0 and 1 for i=3.
                Assert.Equal(Enumerable.Range(0, 12).Select(i => (i + 9) % 12 + 1), changes.Select(r => (int)r["value"]));
                for (int i = 0; i < 12; i++)
                    Assert.Equal(Ingresses[i], (double)changes[i]["jd"], 1.0 / 48);
                Assert.Equal(t.Rows.Count, TblGrahaDates.Read(Planets.Sun, 2460310.5, 2460676.5).Rows.Count);   // read from the table, not made again
            }
        }

        // At 19.7.2024 0h UT at 0°N 0°E the lagna (359.94°) lies on the first KP cusp, up to a rounding error.
        [Fact]
        public void Kundali_WithTheLagnaOnTheFirstKPCusp_HasItInTheFirstKPBhava()
        {
            dalvinorKundali k = new dalvinorKundali(new DatePosition(new AstroDate(2460505.5), 0, 0));
            // The lagna must fall in KP bhava 1, and the amsha keeps the lagna's own sign as its
            // lagna sign.
            typJyoVargaData kp = k.Lagna.Amsha(KundaliTypes.Find(KTyp.KP));
            Assert.Equal(1, kp.Bhava);
            Assert.Equal(k.Lagna.Rashi, kp.LagnaAmsha);
        }

        // Shows the client in the Gochar-Dasha barometer window, as the program opens it, after Transit has set the client's gochar data.
        static void InBarometer(Action<symevioClientItem> Transit, Action<symevioClientItem, GocharDashaBarometerUC> Test)
        {
            Program.IsInDesignerMode = false;
            // Reading Version makes the layouts load, and the value itself is not used further.
            int version = ConfigLayout.Default.Version;                  // loads the views' layouts, as the program's start does
            Program.Tips = new global::VelteVo.ToolTipProvider(8000, 350);
            try
            {
                using (new TestData())
                using (var frm = new Form { Width = 1200, Height = 800 })
                {
                    Program.WinManager = new symevioWindowManager(frm, null);
                    int id = TestData.NewClient("Weber", AstroDate.FromAstroDate(1975, 7, 12, 14.5)).ClientID;
                    var layout = new Layouts.GocharDashaBarometer { Dock = DockStyle.Fill };
                    frm.Controls.Add(layout);
                    frm.Show();
                    symevioClientItem client = symevioClientItem.FromID(id);
                    Transit(client);
                    // The client is passed only after Transit has run, so the barometer draws the
                    // transit state set there.
                    layout.SetClientInfo(null, PartUpdateMode.ClientChanged, client);
                    Test(client, (GocharDashaBarometerUC)layout.Controls.Find("gocharDashaBarometerUC1", true).Single());
                }
            }
            finally
            {
                Program.WinManager = null;
                Program.Tips.Dispose();
                Program.Tips = null;
                Program.IsInDesignerMode = true;
            }
        }

        // The client's dashas on 5.2.1996: Sun maha and antar dasha, Mars pratyantar.
        [Fact]
        public void Barometer_DrawsARowForEachRunningDashaLord_WithItsStatesAtTheTransitDate()
        {
            InBarometer(client => client.GocharData.SetDate(AstroDate.FromAstroDate(1996, 2, 5, 12)), (client, part) =>
            {
                var bm = new Bitmap(part.Width, part.Height);
                part.DrawToBitmap(bm, part.ClientRectangle);
                // Chart for the transit's UTC moment, whose grahas give the expected nakshatras.
                dalvinorKundali k = new dalvinorKundali(new DatePosition(client.GocharData.PlaceLocal.GetUTCDate(), 0, 0));
                // Index of the Nakshatra kind among the event kinds, used as the lane's column.
                int nak = Array.IndexOf(GrahaEventsDBCreator.Kinds, GrahaEventsDBCreator.EventTyp.Nakshatra);
                Planets[] lords = { Planets.Sun, Planets.Sun, Planets.Mars };
                for (int l = 0; l < 3; l++)
                {
                    Rectangle lane = part.Lane(l, nak);
                    // The first red pixel two rows below the lane's top marks the transit moment,
                    // and the pixel just left of it shows the lord's state at that moment.
                    int y = lane.Top + 2, now = Enumerable.Range(lane.Left, lane.Width).First(x => bm.GetPixel(x, y).ToArgb() == Color.Red.ToArgb());
                    // The expected colour is the palette entry for the lord's nakshatra number,
                    // wrapped by the palette's length.
                    Color c = GocharDashaBarometerUC.Palette[(int)k.Grahas[(int)lords[l]].Nakshatra % GocharDashaBarometerUC.Palette.Length];
                    Assert.Equal(c.ToArgb(), bm.GetPixel(now - 1, y).ToArgb());
                }
            });
        }

        // Berlin birth, New York transit 34 minutes after the Mars pratyantar dasha ended: the Rahu pratyantar runs, since the
        // dashas count in the birth place's time; so on opening (with the dasha tree beside) and after a new transit date.
        [Fact]
        public void Barometer_TakesTheTransitMomentInTheTimeOfTheDashas()
        {
            AstroDate ny = new AstroDate();
            InBarometer(client =>
            {
                var running = new List<DashaNode>();
                new dalvinorDashas(client.BirthData.PlaceLocal).GetMahaDashas().OpenDate(AstroDate.FromAstroDate(1996, 2, 5, 12), running);
                // running[2] is the level-3 dasha. The transit is set 34 minutes after its end in
                // the birth place's local time, then converted to UTC.
                AstroDate utc = client.BirthData.PlaceLocal.GetUTCDate(running[2].Begin.AddDays(running[2].Duration + 34.0 / 1440));
                ClientPosition pos = ClientPosition.FromValues(client.ClientID, "New York", "New York", "United States", 21, 0, 0, 0);
                // The UTC moment is turned into local time at the position's atlas entry, and that
                // local date becomes the transit.
                ny = DataCmd.Item.Atlas.GetTimeData(pos, utc).Value.GetLocalDate(utc);
                client.GocharData.ChangePos(pos, ny);
            }, (client, part) =>
            {
                // The barometer's private _lords list is read by reflection and holds the running
                // lord of each level.
                var lords = (List<DashaNode>)typeof(GocharDashaBarometerUC).GetField("_lords", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(part);
                Assert.Equal(new[] { Planets.Sun, Planets.Sun, Planets.Rahu }, lords.Select(n => n.Graha).ToArray());
                // The same local moment is sent again as a new gochar date, and the level-3 lord
                // in the list must still be Rahu.
                part.FindForm().Controls.OfType<SYMEVIO.Components.symevioLayout>().Single().SetClientInfo(null, PartUpdateMode.GocharDateChanged, ny);
                Assert.Equal(Planets.Rahu, lords[2].Graha);
            });
        }
    }
}
