/*
 * Checks the program's resources: language strings and help texts follow the UI culture, format
 * strings hold a placeholder for each argument their callers pass, settings survive a save and
 * reload, and the images, start page and shadbala templates exist and match the data set columns.
 * InCulture sets the thread's UI culture for one action and restores it in finally, so culture
 * changes never reach other tests.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using TorraVex.Xml;
using Xunit;
using SYMEVIO.Properties;

namespace SYMEVIO.Tests.App
{
    public class ResourceTests
    {
        static void InCulture(string name, Action action)
        {
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
            try { action(); }
            finally { Thread.CurrentThread.CurrentUICulture = old; }
        }

        [Fact]
        public void LangAndHelpFollowTheUICulture()
        {
            InCulture("en-US", () =>
            {
                Assert.Equal("Error", Lang.Error);
                // Resources are also read by name through ResourceManager, which uses the current
                // UI culture when none is passed.
                Assert.Equal("Dasha tree", Lang.ResourceManager.GetString("PrintLayout7Title"));
                Assert.StartsWith("Ashvini (lord Ketu", Help.Nak1);
            });
            InCulture("de-DE", () =>
            {
                Assert.Equal("Fehler", Lang.Error);
                Assert.Equal("Dasha-Baum", Lang.ResourceManager.GetString("PrintLayout7Title"));
                Assert.StartsWith("Ashvini (Herrscher Ketu", Help.Nak1);
                // The help keys are numbered, so the 27th entry is reached by building its name.
                Assert.StartsWith("Revati", Help.ResourceManager.GetString("Nak" + 27));
            });
        }

        [Fact]
        public void FormatStringsTakeExactlyTheArgumentsTheirCallersPass()
        {
            // Each entry pairs a format string with the number of arguments its callers pass, for
            // example 2 for PrintReportErrorInEvent and 0 for QueryTimeInputEditError.
            var calls = new (Func<string> Text, int Args)[] {
                (() => Lang.ClientsPersonSaved, 1), (() => Lang.DashasShiftLong, 1), (() => Lang.DashasShiftShort2, 1),
                (() => Lang.ErrorWindowType, 1), (() => Lang.FileNotFoundLong, 1), (() => Lang.FrmClientExportClientExported, 1),
                (() => Lang.FrmTimeOptimizerManyFrames, 1), (() => Lang.FrmTimeOptimizerTooManyFrames, 1), (() => Lang.ImportFileError, 1),
                (() => Lang.ImportToManyRecords, 1), (() => Lang.PrintReportErrorDate, 1), (() => Lang.PrintReportErrorDateBeforeBirth, 1),
                (() => Lang.PrintReportErrorInEvent, 2), (() => Lang.PrintReportErrorInFile, 2), (() => Lang.PrintReportErrorInFileSum, 2),
                (() => Lang.QueryTimeInputEditError, 0), (() => Lang.QueryTimeInputOkAdd, 1), (() => Lang.QueryTimeInputOkEdit, 1),
                (() => Lang.TipKundaliLordOfInHouse, 2), (() => Lang.ValidateNumber, 3) };
            foreach (string culture in new[] { "en-US", "de-DE" })
                InCulture(culture, () =>
                {
                    foreach (var c in calls)
                    {
                        object[] args = new object[c.Args];
                        // Each argument is a distinct marker <0>, <1>, and so on, so a missing
                        // placeholder leaves its marker out of the result, and a placeholder
                        // beyond the count makes string.Format throw.
                        for (int i = 0; i < c.Args; i++) args[i] = "<" + i + ">";
                        string s = string.Format(c.Text(), args);
                        foreach (object a in args) Assert.Contains((string)a, s);
                    }
                });
            // The full expected text also checks the order: {0} takes the field name, {1} and {2}
            // the ends of the range.
            InCulture("de-DE", () => Assert.Equal("Minuten muss eine Zahl von 0 bis 59 sein.", string.Format(Lang.ValidateNumber, Lang.Minutes, 0, 59)));
        }

        [Fact]
        public void SettingsSavePersistsForAFreshInstance()
        {
            // Reload first drops unsaved changes, so the old values kept here are the stored ones,
            // which finally writes back.
            Settings.Default.Reload();
            string old = Settings.Default.LastWindows;
            int oldCount = Settings.Default.BTRTestKundalis;
            try
            {
                Settings.Default.LastWindows = "<Windows test=\"1\" />";
                Settings.Default.BTRTestKundalis = 7;
                Settings.Default.Save();
                // A new Settings instance, reloaded from storage, must see the saved values rather
                // than values cached in Default.
                var fresh = new Settings();
                fresh.Reload();
                Assert.Equal("<Windows test=\"1\" />", fresh.LastWindows);
                Assert.Equal(7, fresh.BTRTestKundalis);
            }
            finally
            {
                Settings.Default.LastWindows = old;
                Settings.Default.BTRTestKundalis = oldCount;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void ResourcesHoldImagesIconAndStartPage()
        {
            Bitmap ok = Resources.ico_ok16;
            Assert.Equal(new Size(16, 16), ok.Size);
            // Moon images are fetched by a numbered name.
            Assert.IsType<Bitmap>(Resources.ResourceManager.GetObject("mond" + 19));
            Assert.Equal(32, Resources.dalvinor.Width);
            // StartPage is a format string whose placeholder takes the logo URL.
            Assert.Contains("file:///x/apalogo.jpg", string.Format(Resources.StartPage, "file:///x/apalogo.jpg"));
        }

        [Fact]
        public void ShadbalaTemplatesUseTheColumnsOfTheShadbalaTables()
        {
            var set = new SYMEVIOCore.DataSets.Shadbala();
            foreach (string t in new[] { Resources.ShadbalaDetails_En, Resources.ShadbalaDetails_De })
            {
                // Placeholders have the form [%n_Column%] with n from 1 to 7, and each template
                // must hold 175 of them, written as 7 × 25.
                MatchCollection found = Regex.Matches(t, @"\[%[1-7]_(\w+)%\]");
                Assert.Equal(7 * 25, found.Count);
                foreach (Match m in found)
                    Assert.True(set.ShadbalaOverview.Columns.Contains(m.Groups[1].Value) || set.typSBdetail.Columns.Contains(m.Groups[1].Value), m.Value);
            }
        }
    }
}
