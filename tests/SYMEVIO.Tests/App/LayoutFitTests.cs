using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.App
{
    // The parts at the program's own window sizes: the main window 1000 px wide, and maximised at 1600 px.
    public class LayoutFitTests
    {
        static readonly int[] Widths = { 1000, 1600 };

        // The shown controls of a container lie inside it and apart from each other. The client panel's logo (blank
        // art, shown in the top-right cell only) is left out: Mono leaves it where it lay while hidden.
        static void AssertApart(Control Parent, string Where)
        {
            var shown = Parent.Controls.Cast<Control>().Where(c => c.Visible && c.Name != "pbLogo").ToList();
            foreach (Control c in shown)
            {
                Assert.True(Parent.ClientRectangle.Contains(c.Bounds), Where + ": " + c.Name + c.Text + " " + c.Bounds + " outside " + Parent.Name + " " + Parent.ClientSize);
                Control hit = shown.FirstOrDefault(o => o != c && o.Bounds.IntersectsWith(c.Bounds));
                Assert.True(hit == null, Where + ": " + c.Name + c.Text + " overlaps " + hit?.Name + hit?.Text);
            }
        }

        static symevioClientItem NewClient()
        {
            int id = DataCmd.Item.insertClient(null, "Weber", "Annamaria", 0, 2, 0, null, 1, 2);
            ClientDate.FromValues(id, AstroDate.FromAstroDate(1975, 7, 12, 14.5), (byte)1).Save(global::TorraVex.SqlWriteMode.Insert);
            ClientPosition.FromValues(id, "Berlin", "Berlin", "Deutschland", 1, 0, 1, 1).Save(global::TorraVex.SqlWriteMode.Insert, id);
            return symevioClientItem.FromID(id);
        }

        // Starts the main window the way Program.Main does, with one client and the views' layouts loaded.
        static void InMainWindow(Action<MainForm, symevioClientItem> Test)
        {
            Program.IsInDesignerMode = false;
            int version = ConfigLayout.Default.Version;
            try
            {
                using (new TestData())
                {
                    StartTests.SetUpAsProgramMain(false);
                    symevioClientItem client = NewClient();
                    using (MainForm main = new MainForm())
                        Test(main, client);
                }
            }
            finally { Program.IsInDesignerMode = true; }
        }

        // Name, switch link, view buttons and part buttons of the client panel, in every window of one to six persons.
        [Fact]
        public void ClientPanel_KeepsItsControlsApart_InEveryPersonWindow()
        {
            InMainWindow((main, client) =>
            {
                foreach (int width in Widths)
                {
                    main.ClientSize = new Size(width, 700);
                    foreach (WindowType t in new[] { WindowType.Client, WindowType.MultiClient, WindowType.Multi3Client, WindowType.Multi4Client, WindowType.Multi6Client })
                    {
                        Program.WinManager.OpenWindow(t, Enumerable.Repeat(client, 6).ToArray());
                        Application.DoEvents();
                        foreach (symevioLayout l in Program.WinManager.CurrentWindow.Layouts)
                            AssertApart(l.ClientPanel.Controls[0], t + " at " + width);
                    }
                }
            });
        }

        // Behind the licence gate: the BTR layout is built directly, at the size of its window.
        [Fact]
        public void BtrPart_ShowsItsButtonsAndTheTimeRange_InItsShareOfTheWindow()
        {
            InMainWindow((main, client) =>
            {
                foreach (int width in Widths)
                using (var frm = new Form { ClientSize = new Size(width, 651) })
                {
                    var layout = new Layouts.BTR { Dock = DockStyle.Fill };
                    frm.Controls.Add(layout);
                    frm.Show();
                    layout.SetClientInfo(null, PartUpdateMode.ClientChanged, client);
                    layout.SetClientInfo(null, PartUpdateMode.ClientDateChanged, client.BirthData.PlaceLocal.Date);
                    Application.DoEvents();
                    foreach (string box in new[] { "txtNavigation", "ultraGroupBox3" })
                        AssertApart(layout.Controls.Find(box, true).Single(), "BTR at " + width);
                    Label begin = (Label)layout.Controls.Find("labTimeRangeBegin", true).Single();
                    Assert.True(begin.PreferredWidth <= begin.Width, begin.Text + " cut at " + begin.Width);
                }
            });
        }

        // Client panel › Edit date opens the date optimizer in its own window, at the part's default size.
        [Fact]
        public void DateOptimizer_ShowsTheGaugeAndTheDashaShift_InItsDetailWindow()
        {
            InMainWindow((main, client) =>
            {
                Program.WinManager.OpenWindow(WindowType.Client, client);
                symevioLayout layout = Program.WinManager.CurrentWindow.Layouts[0];
                Program.WinManager.OpenInfo(layout, layout.ClientPanel, PartType.DateOptimizer);
                Control part = main.OwnedForms.OfType<frmPartDisplayer>().Single().Controls.Find("DateOptimizerUC", true).Single();
                AssertApart(part, "date optimizer");
                foreach (UltraGroupBox box in part.Controls.OfType<UltraGroupBox>())
                    AssertApart(box, "date optimizer");
            });
        }
    }
}
