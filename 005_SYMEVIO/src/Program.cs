/*
 * Starts the desktop application. It sets UI defaults, resolves the language, loads the visual
 * style, and opens the databases behind a splash screen. It then loads help texts and tooltips,
 * resets layout settings when their version changes, runs MainForm, and releases resources
 * afterwards. The static fields hold application-wide state that the rest of the program reads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TorraVex;
using SYMEVIO.Code;
using SYMEVIO.Horoskop;
using SYMEVIO.ToolForms;
using SYMEVIOCore;
using VelteVo;
using Infragistics.Win.AppStyling;

namespace SYMEVIO
{
    /// <summary>
    /// Eintrittspunkt der Anwendung
    /// </summary>
    static class Program
    {
        internal static symevioWindowManager WinManager = null;
        internal static HelpKundaliSet KundaliHelpSet;
        internal static HashRow HelpLordInBhava;
        internal static string StartDirectory;
        internal static VelteVo.ToolTipProvider Tips;
        internal static coMessages Messages;
        internal static bool AppIsExiting = false;
        internal static int KundalisRendered = 0;
        internal static int KundalisCalculated = 0;
        /// <summary>
        /// Starts true and is cleared first thing in Main. It stays true whenever this class is
        /// used without Main having run.
        /// </summary>
        internal static bool IsInDesignerMode = true;

        [STAThread]
        static void Main()
        {
            IsInDesignerMode = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ToolTipProvider.TooltipsEnabled = false;
            Messages = new coMessages();
            StartDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            
            //Language switch here.
            if (Properties.Settings.Default.ShowAgainGrahaVisual 
                && Properties.Settings.Default.LanguageID == 0)
            {
                var frm = new frmLanguage();
                Properties.Settings.Default.LanguageID = frm.Start();
                frm.Dispose();
            }

            var langid = Properties.Settings.Default.LanguageID;
            // Zero means no language has been chosen, so the current language from symevioTools is
            // used instead. The same id is then cast to Sprachen.
            if (langid == 0)
                langid = symevioTools.GetCurrentLanguageInt();

            symevioTools.SetCurrentLanguage(langid, false);
            vedStrings.Sprache = (Sprachen)langid;
            vedStrings.UseSanskrit = Properties.Settings.Default.LanguageUseSanskrit;

            // Falls back to the alternate chart font when the primary font is not installed.
            if (!Drawing.FontExists(HoroskopRenderer.FontName))
                HoroskopRenderer.FontName = HoroskopRenderer.AlternateFontName;

            // A missing or unreadable style file is reported, but startup continues.
            try
            {
                StyleManager.Load(Path.Combine(StartDirectory, "style.isl"));
            }
            catch
            {
                MessageBox.Show(Lang.ErrorStyleNotFound, Lang.FatalError);
            }

            Application.ApplicationExit += Application_ApplicationExit;

            SplashForm.ShowSplashScreen();
            SplashForm.SetStatus(Lang.Initializing);

            SplashForm.SetStatus(Lang.OpeningDatabase);
            
            // Init must succeed before any data source below is read. On failure, Main returns
            // before MainForm runs and without calling DeInit.
            if (!Initialization.Init(StartDirectory))
            {
                MessageBox.Show(Lang.ErrorOpeningDatabase, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Dat.Data = DataCmd.Item.DataPersonen;
            Dat.DefaultDatabaseType = SqlDatabaseType.MSSQL;
            SYMEVIOCore.GDB.TblGrahaDates.Data = DataCmd.Item.DataAtlas;

            SplashForm.SetStatus(Lang.StartingApplication);

            //Helps öffnen
            KundaliHelpSet = new HelpKundaliSet((int)vedStrings.Sprache);
            KundaliHelpSet.LoadKundaliHelpTexts(DataCmd.Item.DataStrings);

            HelpLordInBhava = HelpFct.LoadLordInBhavaHelp(DataCmd.Item.DataStrings, (int)vedStrings.Sprache);

            Tips = new VelteVo.ToolTipProvider(8000, 350);

            // Resets the layout settings once per version change and records the new version, so
            // the next start skips the reset.
            int ver = ConfigLayout.Default.Version;
            int lastloadedver = ConfigLayout.Default.LastLoadedVersion;
            if (ver != lastloadedver)
            {
                ConfigLayout.Default.Reset();
                ConfigLayout.Default.LastLoadedVersion = ver;
                ConfigLayout.Default.Save();
            }

            // Blocks until the main form closes. The cleanup below runs only after that.
            Application.Run(new MainForm());

            KundaliHelpSet.Dispose();
            
            Tips.Dispose();
            Initialization.DeInit();
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            AppIsExiting = true;
        }
    }
}
