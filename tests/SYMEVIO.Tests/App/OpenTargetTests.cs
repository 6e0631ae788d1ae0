/*
 * Checks which files, mail and web targets the program hands to the system opener by putting a
 * shell script named xdg-open first on PATH; the script appends its first argument to a log file.
 * The constructor writes the script into a unique temp folder and prepends that folder to PATH,
 * and Dispose restores PATH and deletes the folder. Each test reads the log through Opened, which
 * waits because the opener runs as a separate process. The tests cover the manuals in both
 * languages, two menu items of the main window, and printing layouts to PDF.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Printing;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TorraVex;
using TorraVex.Date;
using Xunit;

namespace SYMEVIO.Tests.App
{
    // Files, mail and web addresses go to xdg-open: an xdg-open first on the PATH writes down what it was handed.
    public class OpenTargetTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps repeated or parallel runs from sharing a log.
        /// </summary>
        readonly string _bin = Path.Combine(Path.GetTempPath(), "symevio-xdg-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// PATH as it was before the test, put back in Dispose.
        /// </summary>
        readonly string _path = Environment.GetEnvironmentVariable("PATH");

        public OpenTargetTests()
        {
            Directory.CreateDirectory(_bin);
            string script = Path.Combine(_bin, "xdg-open");
            // The script appends "$1" with >>, so each call adds one line and earlier calls stay
            // in the log.
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + Path.Combine(_bin, "opened") + "\"\n");
            // The script must be executable to be found as a command on PATH; WaitForExit makes
            // sure the mode is set before any test runs.
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            // The folder goes first, so this script is found before any other xdg-open; the colon
            // is the Unix PATH separator.
            Environment.SetEnvironmentVariable("PATH", _bin + ":" + _path);
            // StartDirectory points at the test output folder, so paths the program builds from it
            // land there.
            Program.StartDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", _path);
            Directory.Delete(_bin, true);
        }

        string[] Opened(int Count)
        {
            string log = Path.Combine(_bin, "opened");
            // Polls every 10 ms for up to 500 rounds, about five seconds, until the log has at
            // least Count lines; after that it returns whatever is there, and ReadAllLines throws
            // if the log was never written.
            for (int i = 0; i < 500 && (!File.Exists(log) || File.ReadAllLines(log).Length < Count); i++)
                Thread.Sleep(10);
            return File.ReadAllLines(log);
        }

        [Fact]
        public void Manuals_OpenInTheLanguageOfTheProgram()
        {
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Both manuals are opened once per culture, which gives four log lines.
                foreach (string lang in new[] { "de", "en" })
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                    symevioTools.StartManual();
                    symevioTools.StartTimeOptimizerManual();
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
            }
            string[] opened = Opened(4);
            // Only the file names are compared, and sorted, since the opener processes may finish
            // in any order.
            Assert.Equal(new[] { "Manual.de.pdf", "Manual.en.pdf", "TimeOptimizer.de.pdf", "TimeOptimizer.en.pdf" }, opened.Select(Path.GetFileName).OrderBy(f => f));
            // Each opened path must be a real PDF file, recognised by its %PDF header.
            Assert.All(opened, f => Assert.StartsWith("%PDF", File.ReadAllText(f)));
        }

        [Fact]
        public void FeedbackMailAndBuyPage_OpenFromTheMenu()
        {
            using (new TestData())
            {
                // SetUpAsProgramMain prepares the program state that MainForm needs before it is
                // constructed.
                StartTests.SetUpAsProgramMain(false);
                using (MainForm main = new MainForm())
                {
                    // The menu items are private fields of MainForm, so they are fetched by
                    // reflection and clicked without showing the window.
                    foreach (string item in new[] { "feedbackToolStripMenuItem", "dalviNorUltimateEditionKaufenToolStripMenuItem" })
                        ((ToolStripMenuItem)typeof(MainForm).GetField(item, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(main)).PerformClick();
                }
            }
            // The mail target carries the subject and body escaped with Uri.EscapeDataString, so
            // the expected string is built the same way; both lists are sorted because the order
            // of the calls is not fixed.
            Assert.Equal(new[] { "mailto:contact@vendor.example?subject=" + Uri.EscapeDataString(Lang.EMailFeedbackSubject) + "&body=" + Uri.EscapeDataString(Lang.EMailFeedbackBody),
                "http://www.vendor.example/kaufen.html" }.OrderBy(f => f), Opened(2).OrderBy(f => f));
        }

        [Fact]
        public void Print_WritesAndOpensThePdfOfEachCheckedWindow()
        {
            Program.IsInDesignerMode = false;
            int version = ConfigLayout.Default.Version;
            try
            {
                using (new TestData())
                using (var frm = new Form { Width = 1000, Height = 700 })
                {
                    StartTests.SetUpAsProgramMain(false);
                    // The window manager is bound to the test form and is set back to null in
                    // finally.
                    Program.WinManager = new symevioWindowManager(frm, null);
                    var layouts = new List<symevioLayout>();
                    foreach (string name in new[] { "Weber", "Huber" })
                    {
                        // Each client gets its own standard layout, docked in the form and loaded
                        // through SetClientInfo, so the print dialog has two windows to offer.
                        int id = TestData.NewClient(name, AstroDate.FromAstroDate(1975, 7, 12, 14.5)).ClientID;
                        var layout = new Layouts.ClientStandard { Dock = DockStyle.Fill };
                        frm.Controls.Add(layout);
                        layout.SetClientInfo(null, PartUpdateMode.ClientChanged, symevioClientItem.FromID(id));
                        layouts.Add(layout);
                    }
                    frm.Show();
                    using (var print = new frmPrintLayout())
                    {
                        // From Shown, the first list entry is selected and Print is pressed, so
                        // Start prints without a user.
                        print.Shown += (s, e) =>
                        {
                            var list = (ListView)print.Controls.Find("listLayouts", true)[0];
                            list.Items[0].Selected = true;
                            ((Button)print.Controls.Find("btnPrint", true)[0]).PerformClick();
                        };
                        print.Start(layouts);
                    }
                    // The asserts expect one PDF per layout in the temp folder, named after its
                    // client id, and an open call for each.
                    string[] files = layouts.Select(l => Path.Combine(Path.GetTempPath(), "dalvinor_" + l.Client.ClientID + ".pdf")).ToArray();
                    Assert.Equal(files.OrderBy(f => f), Opened(2).OrderBy(f => f));
                    Assert.All(files, f => Assert.True(File.Exists(f)));
                }
            }
            finally
            {
                Program.WinManager = null;
                Program.IsInDesignerMode = true;
            }
        }
    }
}
