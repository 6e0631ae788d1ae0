/*
 * Opens every form and user control named in Classes under an English and a German UI culture,
 * then walks each control tree. Labels, group boxes, tab pages and buttons without an image must
 * have a caption, and visible undocked controls that share a parent must not intersect. Cases
 * crosses the 46 names with the two cultures, which gives 92 theory cases.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class FormLayoutTests
    {
        /// <summary>
        /// Each name is matched against type names in the program's assembly with Single, so a name
        /// that is missing or used by two types fails its case.
        /// </summary>
        static readonly string[] Classes = {
            "MainForm", "ConfigForm", "ClientsForm", "ClientNodeForm", "ClientEditForm", "SplashForm", "TutorForm", "frmAstroClock",
            "frmBTRDateEdit", "frmBTREventEdit", "frmCityCheck", "frmCityEdit", "frmCityManager", "frmClientCreate", "frmClientCreated",
            "frmClientExport", "frmDeleteClient", "frmEclipseFinder", "frmFullVersionInfo", "frmSearchPrashna", "frmSelectDashaLords",
            "frmSelectLayout", "frmSetupKundaliVisual", "frmWelcome", "frmAstroDateEdit", "frmPositionEdit", "frmPrashnaEdit", "frmConfigDashas",
            "frmPrint", "frmPrintLayout", "frmProgress", "AstroCalendar", "BtrUC", "ClientInfoUC", "ClientPanelUC", "DashasUC", "DateOptimizerUC",
            "GocharUC", "KundaliUC", "PrashnaUC", "TimePlannerUC", "VarshphalUC", "WhiteListUC", "symevioClientList", "symevioClientTree", "ucStartPage" };

        public static IEnumerable<object[]> Cases => from n in Classes from c in new[] { "en-US", "de-DE" } select new object[] { n, c };

        // Opens each form or control the way the program does (tooltips set up, no first-start dialogs): its
        // InitializeComponent reads the resx, so a missing GetObject key throws; captions must be there and
        // the visible controls of one container must not overlap.
        [Theory, MemberData(nameof(Cases))]
        public void OpensCaptionedAndWithoutOverlaps(string name, string culture)
        {
            Program.Tips = Program.Tips ?? new global::VelteVo.ToolTipProvider(8000, 350);
            var set = Properties.Settings.Default;
            // Keeps first-start dialogs and the start page from opening while a form is built.
            set.ShowAgainGrahaVisual = set.ShowAgainWelcomeForm = set.ShowStartPage = false;
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                // The true argument lets Activator use a constructor that is not public.
                var c = (Control)Activator.CreateInstance(typeof(Program).Assembly.GetTypes().Single(t => t.Name == name), true);
                // A bare control gets a host form of its own size, so that Show lays it out.
                Form f = c as Form ?? new Form { ClientSize = c.Size };
                if (f != c)
                    f.Controls.Add(c);
                using (f)
                {
                    // The UI culture set above stays in force until the finally block restores it.
                    f.Show();
                    // frmFullVersionInfo places its controls in code, not through its resx.
                    Check(f, name != "frmFullVersionInfo");
                }
            }
            finally { Thread.CurrentThread.CurrentUICulture = old; }
        }

        static void Check(Control parent, bool overlaps)
        {
            // Visible undocked siblings checked so far; each new one is compared with these, so
            // every pair is tested once.
            var free = new List<Control>();
            foreach (Control c in parent.Controls)
            {
                // A hidden control is skipped with its whole subtree, so nothing under it is
                // checked.
                if (!c.Visible)
                    continue;
                if (c is Label || c is GroupBox || c is TabPage || (c is ButtonBase && ((ButtonBase)c).Image == null))
                    Assert.False(string.IsNullOrEmpty(c.Text), c.Name + " has no caption");
                // Docked controls and Infragistics tab pages are left out of the overlap check,
                // because they share their area with siblings.
                if (overlaps && c.Dock == DockStyle.None && !(c is UltraTabPageControl || c is UltraTabSharedControlsPage))
                {
                    Control hit = free.FirstOrDefault(o => o.Bounds.IntersectsWith(c.Bounds));
                    Assert.True(hit == null, c.Name + " overlaps " + hit?.Name + " in " + parent.Name);
                    free.Add(c);
                }
                // Passes the overlap flag down, so one exempt form goes unchecked at every depth.
                Check(c, overlaps);
            }
        }
    }
}
