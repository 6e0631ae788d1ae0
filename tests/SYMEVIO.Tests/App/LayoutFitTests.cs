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

        // View › 2 persons, opened empty or with persons, then a person loaded into each half: the second table shows the white list.
        [Fact]
        public void TwoPersonWindow_ShowsTheWhiteListInTheSecondTable()
        {
            InMainWindow((main, client) =>
            {
                foreach (symevioClientItem[] clients in new[] { new symevioClientItem[0], new[] { client, client } })
                {
                    Program.WinManager.OpenWindow(WindowType.MultiClient, clients);
                    foreach (symevioLayout l in Program.WinManager.CurrentWindow.Layouts)
                    {
                        l.SetClientInfo(null, PartUpdateMode.ClientChanged, client);
                        Control list = l.Controls.Find("whiteListUC2", true).Single();
                        Assert.Equal(1, ((Infragistics.Win.UltraWinTabControl.UltraTabControl)list.Controls.Find("ultraTabControl1", true).Single()).SelectedTab.Index);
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

        // Client panel › Edit date and › TimePlanner open their parts in their own windows, at the parts' default sizes.
        [Theory]
        [InlineData(PartType.DateOptimizer, "DateOptimizerUC")]
        [InlineData(PartType.TimePlanner, "TimePlannerUC")]
        public void DetailWindow_ShowsEachGroupOfItsPart(PartType Part, string Name)
        {
            InMainWindow((main, client) =>
            {
                Program.WinManager.OpenWindow(WindowType.Client, client);
                symevioLayout layout = Program.WinManager.CurrentWindow.Layouts[0];
                Program.WinManager.OpenInfo(layout, layout.ClientPanel, Part);
                Control part = main.OwnedForms.OfType<frmPartDisplayer>().Single().Controls.Find(Name, true).Single();
                AssertApart(part, Name);
                foreach (Control box in Descendants(part).OfType<UltraGroupBox>())
                    AssertApart(box, Name);
            });
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control Parent)
        {
            return Parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        // Client panel › Info: the first column holds its longest label, in English and German, within the part's width.
        [Theory]
        [InlineData(2)]
        [InlineData(1)]
        public void ClientInfo_ShowsEachLabelWhole(int Language)
        {
            InMainWindow((main, client) =>
            {
                symevioTools.SetCurrentLanguage(Language, true);
                Program.WinManager.OpenWindow(WindowType.Client, client);
                symevioLayout layout = Program.WinManager.CurrentWindow.Layouts[0];
                Program.WinManager.OpenInfo(layout, layout.ClientPanel, PartType.ClientInfo);
                var list = (ListView)main.OwnedForms.OfType<frmPartDisplayer>().Single().Controls.Find("Liste", true).Single();
                symevioTools.SetCurrentLanguage(2, false);
                Assert.NotEmpty(list.Items);
                foreach (ListViewItem item in list.Items)
                    Assert.True(TextRenderer.MeasureText(item.Text, list.Font).Width < list.Columns[0].Width, item.Text + " cut at " + list.Columns[0].Width);
                Assert.True(list.Columns[0].Width + list.Columns[1].Width <= list.ClientSize.Width, "columns wider than " + list.ClientSize.Width);
            });
        }

        // The standard window's Gochar part shows its step and time buttons whole, at the main window's first size.
        [Fact]
        public void GocharPart_ShowsEachButton_InTheStandardWindow()
        {
            InMainWindow((main, client) =>
            {
                main.ClientSize = new Size(1000, 700);
                Program.WinManager.OpenWindow(WindowType.Client, client);
                Application.DoEvents();
                Control part = Program.WinManager.CurrentWindow.Layouts[0].Controls.Find("gocharUC1", true).Single();
                ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)part.Parent).Tab.Selected = true;
                Assert.InRange(part.Width, 300, 420);
                AssertApart(part, "gochar at " + part.Width);
            });
        }
    }
}
