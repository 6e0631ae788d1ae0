using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using SYMEVIO.Code;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class TabAndButtonTests
    {
        static T Find<T>(Control Parent, string Name) where T : Control { return (T)Parent.Controls.Find(Name, true).Single(); }

        // The main window started as Program.Main starts it, on fresh databases, with one standard window of a client.
        static void InStandardWindow(Action<Control> Check)
        {
            Program.IsInDesignerMode = false;
            try
            {
                using (new TestData())
                {
                    StartTests.SetUpAsProgramMain(false);
                    int version = ConfigLayout.Default.Version;                  // loads the views' layouts, as the program's start does
                    int id = TestData.NewClient("Weber", AstroDate.FromAstroDate(1975, 7, 12, 14.5)).ClientID;
                    using (MainForm main = new MainForm())
                    {
                        Program.WinManager.OpenWindow(WindowType.Client, symevioClientItem.FromID(id));
                        Check(main);
                    }
                }
            }
            finally { Program.IsInDesignerMode = true; }
        }

        // View 2 moves the dashas part onto the right tab page, which already holds the shared-controls page.
        [Fact]
        public void StandardWindowView2_ShowsTheDashasPartInFrontOfTheSharedPage()
        {
            InStandardWindow(main =>
            {
                var layout = Find<Layouts.ClientStandard>(main, "ClientStandard");
                layout.Views.ApplyView(1);
                var page = Find<UltraTabPageControl>(layout, "tpDashas");
                Point middle = new Point(page.Width / 2, page.Height / 2);
                Assert.Same(Find<Parts.DashasUC>(layout, "dashasUC1"), page.GetChildAtPoint(middle, GetChildAtPointSkip.Invisible));
            });
        }

        // More chart windows than the main window's tab row holds: the newest tab's header is still on it.
        [Fact]
        public void MainWindow_WithManyWindows_ShowsTheSelectedTabsHeader()
        {
            InStandardWindow(main =>
            {
                for (int i = 0; i < 10; i++)
                    Program.WinManager.OpenWindow(WindowType.Client);
                UltraTabControl tabs = Find<UltraTabControl>(main, "tcMain");
                UltraTab last = tabs.Tabs[tabs.Tabs.Count - 1];
                Assert.Same(last, tabs.SelectedTab);
                UIElement header = tabs.UIElement.ChildElements.Single(h => h.GetContext(typeof(ITabItem), false) == last);
                Point middle = new Point(header.Rect.X + header.Rect.Width / 2, header.Rect.Y + header.Rect.Height / 2);
                Assert.Same(last, tabs.UIElement.ElementFromPoint(middle)?.GetContext(typeof(ITabItem), true));
            });
        }

        // The Time button opens its date dialog on mouse down; once the dialog is cancelled and the mouse is up,
        // it must not open again.
        [Fact]
        public void GocharTimeButton_OpensItsDialogOnce()
        {
            InStandardWindow(main =>
            {
                int opened = 0;
                using (var closer = new Timer { Interval = 50 })
                {
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.OfType<Controls.frmAstroDateEdit>().Where(f => f.Visible).ToArray())
                        {
                            opened++;
                            f.DialogResult = DialogResult.Cancel;
                        }
                    };
                    closer.Start();
                    Button time = Find<Button>(main, "btnZeit");
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(time, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    for (Stopwatch w = Stopwatch.StartNew(); w.ElapsedMilliseconds < 800; )
                        Application.DoEvents();
                }
                Assert.Equal(1, opened);
            });
        }
    }
}
