/*
 * Checks that the main window comes up the way the program starts it. SetUpAsProgramMain fills the
 * global settings, language, data and help state, and it is called before MainForm is constructed.
 * The form is already visible once its constructor returns, and it is built inside a TestData
 * scope. The test then checks the form's menus, its selected tab and its registration with the
 * window manager.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SYMEVIO.Code;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TorraVex;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class StartTests
    {
        // What Program.Main sets up before the main window, on the open databases, after the first-start dialogs.
        internal static void SetUpAsProgramMain(bool StartPage)
        {
            var set = Properties.Settings.Default;
            // The same language ID 2 goes to SetCurrentLanguage and to both help loaders below,
            // and the menu texts expected later are English ones.
            set.LanguageID = 2;
            // Both flags are cleared, so the dialogs they govern count as already dismissed and
            // construction needs no user input.
            set.ShowAgainGrahaVisual = set.ShowAgainWelcomeForm = false;
            set.ShowStartPage = StartPage;
            symevioTools.SetCurrentLanguage(set.LanguageID, false);
            vedStrings.Sprache = Sprachen.Englisch;
            Dat.Data = DataCmd.Item.DataPersonen;
            Program.Messages = new global::VelteVo.coMessages();
            Program.KundaliHelpSet = new HelpKundaliSet(2);
            Program.KundaliHelpSet.LoadKundaliHelpTexts(DataCmd.Item.DataStrings);
            Program.HelpLordInBhava = HelpFct.LoadLordInBhavaHelp(DataCmd.Item.DataStrings, 2);
            // An existing provider is kept, so tests run in one process share a single Tips
            // instance.
            Program.Tips = Program.Tips ?? new global::VelteVo.ToolTipProvider(8000, 350);
        }

        // Starts the main window the way Program.Main does, on fresh databases, after the first-start dialogs.
        [Fact]
        public void MainWindow_StartsWithItsMenusAndTheStartPage()
        {
            using (new TestData())
            {
                SetUpAsProgramMain(true);
                using (MainForm main = new MainForm())
                {
                    Assert.True(main.Visible);
                    Assert.Equal(new[] { "File", "View", "Prashnas", "Tools", "Window" },
                        main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")).ToArray());
                    // Searches only the form's direct children and their own children for the
                    // first UltraTabControl, so a tab control nested deeper would not be found.
                    UltraTabControl tabs = main.Controls.OfType<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.OfType<Control>())).OfType<UltraTabControl>().First();
                    // With StartPage passed as true, the selected tab must be the start page.
                    Assert.Equal(Lang.Startpage, tabs.SelectedTab.Text);
                    Assert.Same(main, Program.WinManager.MainForm);
                }
            }
        }
    }
}
