/*
 * Runs parts and tool windows of the program inside a shown host form that InTheProgram prepares
 * as the program's start would: fresh databases, help texts, a tab control with the window
 * manager, and tooltips, all reset in finally. Each test then drives a layout or window through
 * SetClientInfo, button clicks or the window manager, and checks grids, the timeline or rows saved
 * in the database. MessageCaptions answers message boxes from Application.Idle, so boxes raised
 * while importing end on their own and their captions can be compared. A few tests check forms,
 * the splash screen and settings without the host.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using SYMEVIO.Code;
using SYMEVIO.Components;
using SYMEVIO.Parts;
using SYMEVIO.ToolForms;
using SYMEVIO.Tests.CoreData;
using SYMEVIOCore;
using TenTec.Windows.iGridLib;
using TorraVex;
using TorraVex.Date;
using VelteVo.Timeline;
using Xunit;

namespace SYMEVIO.Tests.App
{
    public class PartsRefreshTests
    {
        /// <summary>
        /// Single makes the lookup fail if the name is missing or appears more than once anywhere
        /// below Parent, because Controls.Find searches all descendants.
        /// </summary>
        static T Find<T>(Control Parent, string Name) where T : Control { return (T)Parent.Controls.Find(Name, true).Single(); }

        // Fresh databases and a shown main window with its tabs and window manager, as the program's start leaves them.
        static void InTheProgram(Action<Form> Act)
        {
            // Designer mode is off for the run and set back to true in finally, so later tests
            // find the flag as before.
            Program.IsInDesignerMode = false;
            int version = ConfigLayout.Default.Version;
            Program.Tips = new global::VelteVo.ToolTipProvider(8000, 350);
            try
            {
                using (new TestData())
                using (var frm = new Form { Width = 1200, Height = 900 })
                {
                    // Dat.Data and the Kundali help set are taken from the test databases; the
                    // help texts are loaded from the strings database.
                    Dat.Data = DataCmd.Item.DataPersonen;
                    Program.KundaliHelpSet = new HelpKundaliSet(2);
                    Program.KundaliHelpSet.LoadKundaliHelpTexts(DataCmd.Item.DataStrings);
                    var tabs = new UltraTabControl { Dock = DockStyle.Fill };
                    frm.Controls.Add(tabs);
                    // The window manager gets the tab control, so windows opened through it become
                    // tabs of this form.
                    Program.WinManager = new symevioWindowManager(frm, tabs);
                    // The form is shown before Act, so its controls get handles and real sizes.
                    frm.Show();
                    Act(frm);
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

        // Runs Act and answers each message box it shows with OK; returns the captions.
        static List<string> MessageCaptions(Action Act)
        {
            var captions = new List<string>();
            EventHandler idle = (s, e) =>
            {
                // A message box is recognised by the name of its form type among the open forms;
                // only a visible one counts, and one box is closed per idle pass.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                captions.Add(box.Text);
                box.Close();
            };
            // Idle is raised by the message loop that a modal box runs, which is how the handler
            // reaches boxes shown inside Act.
            Application.Idle += idle;
            // The handler is removed in finally, even when Act throws, so it cannot close boxes of
            // later tests.
            try { Act(); }
            finally { Application.Idle -= idle; }
            return captions;
        }

        [Fact]
        public void BtrWindow_ShowsTheEventsOfTheClientItOpensWith()
        {
            InTheProgram(frm =>
            {
                symevioClientItem client = TestData.NewClient("Weber", AstroDate.FromAstroDate(1975, 7, 12, 14.5));
                // One event is saved before the layout loads, so the events grid must hold exactly
                // that event, with its text in the second cell.
                BTREvent.FromValues(null, client.ClientID, AstroDate.FromAstroDate(2001, 5, 3, 10), 1, 1, "Heirat").Save(SqlWriteMode.Insert);
                var layout = new Layouts.BTR { Dock = DockStyle.Fill };
                frm.Controls.Add(layout);
                layout.SetClientInfo(null, PartUpdateMode.ClientChanged, client);
                Assert.Equal(new[] { "Heirat" }, Find<TenTec.Windows.iGridLib.iGrid>(layout, "listEvents").Rows.Cast<iGRow>().Select(r => (string)r.Cells[1].Value));
            });
        }

        [Fact]
        public void PrashnaText_IsSavedWhenItsWindowIsClosed()
        {
            InTheProgram(frm =>
            {
                // The place is saved with client id 0, and the new row's posid links it to the
                // question.
                ClientPosition place = ClientPosition.FromValues(0, "Wien", "Wien", "Österreich", 7, 0, 1, 1);
                place.Save(SqlWriteMode.Insert, 0);
                PrashnaItem prashna = PrashnaItem.FromValues(null, 0, place.Row.posid, AstroDate.FromAstroDate(2021, 5, 3, 10.25), "Wird das Haus verkauft?", null, 3);
                prashna.Save(SqlWriteMode.INSERT);
                // Opening through the window manager builds the client window with its parts,
                // among them the text box found next.
                Program.WinManager.OpenWindow(WindowType.Client, new symevioPrashnaClientItem(prashna));
                Find<TextBox>(frm, "WerdegangM").Text = "Ja, im Herbst.";
                Program.WinManager.Clear();                        // as on the program's exit and a tab's close
                // FindPrashna with a word of the question finds its row, whose werdegang column
                // must now hold the typed text.
                Assert.Equal("Ja, im Herbst.", PrashnaItem.FindPrashna("Haus").Rows[0]["werdegang"]);
            });
        }

        [Fact]
        public void TimePlanner_CalculatesTheTimelineAgainForANewPerson()
        {
            InTheProgram(frm =>
            {
                symevioClientItem anna = TestData.NewClient("Weber", AstroDate.FromAstroDate(1975, 7, 12, 14.5));
                symevioClientItem paul = TestData.NewClient("Kurz", AstroDate.FromAstroDate(1975, 7, 19, 14.5));
                var layout = new Layouts.layoutTimePlanner { Dock = DockStyle.Fill };
                frm.Controls.Add(layout);
                layout.SetClientInfo(null, PartUpdateMode.ClientChanged, anna);
                var begin = Find<DateTimePicker>(layout, "dtpBegin");
                // Begin and end are set to the same date before the calculation.
                Find<DateTimePicker>(layout, "dtpEnd").Value = begin.Value;
                Find<Button>(layout, "btnBerechnen").PerformClick();   // the calculation then shows the chart tab
                var timeline = Find<Timeline>(layout, "timeline1");
                // The first frame of the timeline carries the scoring results; their nakshatra
                // must be that of the Moon in the client's birth chart.
                Assert.Equal(anna.BirthData.Kundali.Moon.Nakshatra, ((ScoringDataDrawProvider)timeline.DrawProvider.Frames[0].Item).Results.Parent.NakshatraValue);

                // A new client through ClientChanged must recalculate without another click; the
                // two births lie seven days apart, so the Moon stands in another nakshatra and the
                // value must change.
                layout.SetClientInfo(null, PartUpdateMode.ClientChanged, paul);
                Assert.Equal(paul.BirthData.Kundali.Moon.Nakshatra, ((ScoringDataDrawProvider)timeline.DrawProvider.Frames[0].Item).Results.Parent.NakshatraValue);

                // An empty hour box counts as 0, an hour past the day as its end.
                Find<TextBox>(layout, "txtSpanStart").Text = "";
                // 30 lies past the last hour of a day; with an empty start, the recalculation must
                // still produce frames.
                Find<TextBox>(layout, "txtSpanEnd").Text = "30";
                layout.SetClientInfo(null, PartUpdateMode.ClientChanged, anna);
                Assert.NotEmpty(timeline.DrawProvider.Frames);
            });
        }

        [Fact]
        public void ClientInfoNotes_AreSavedWhenTheTransitDateMovesBeforeTheBoxIsLeft()
        {
            InTheProgram(frm =>
            {
                symevioClientItem client = TestData.NewClient("Weber", AstroDate.FromAstroDate(1975, 7, 12, 14.5));
                // Opening the client window makes it current with its layouts; OpenInfo then shows
                // the client info part in a tool window owned by the host form.
                Program.WinManager.OpenWindow(WindowType.Client, client);
                symevioLayout layout = Program.WinManager.CurrentWindow.Layouts[0];
                Program.WinManager.OpenInfo(layout, layout.ClientPanel, PartType.ClientInfo);
                // The notes box sits in the part displayer owned by frm, and the text is set while
                // the box keeps focus.
                Find<TextBox>(frm.OwnedForms.OfType<frmPartDisplayer>().Single(), "NotizenM").Text = "Rückruf";
                // Moving the transit date goes through SetClientInfo with GocharDateChanged, and
                // the typed notes must be in the database afterwards.
                layout.SetClientInfo(null, PartUpdateMode.GocharDateChanged, AstroDate.FromAstroDate(2024, 1, 1, 12));
                Assert.Equal("Rückruf", DataCmd.Item.readClientNotizen(client.ClientID));
            });
        }

        /// <summary>
        /// Shows the person directory inside the program host and disposes it after Act.
        /// </summary>
        static void InClientsForm(Action<ClientsForm> Act)
        {
            InTheProgram(frm =>
            {
                using (var clients = new ClientsForm())
                {
                    clients.Show();
                    Act(clients);
                }
            });
        }

        [Fact]
        public void PersonDirectory_SearchBoxHasRoomToType()
        {
            InClientsForm(clients =>
            {
                // The search box is a ToolStripTextBox item of the strip, so the width of its
                // hosted TextBox is measured.
                var search = (ToolStripTextBox)Find<ToolStrip>(clients, "toolStrip1").Items["txtPersonSuche"];
                Assert.True(search.TextBox.Width >= 100);
            });
        }

        [Fact]
        public void PersonDirectory_SelectsTheParentOfADeletedFolder()
        {
            InClientsForm(clients =>
            {
                var tree = Find<symevioClientTree>(clients, "Tree");
                // BuildTree fills the tree from the database; selecting node id 0 makes the root
                // node the parent of the next insert.
                tree.BuildTree();
                tree.SelectClientNodeID(null, 0);
                tree.InsertClientNode("Kunden", "");
                // The new folder is the first child of the root node, and its NodeID is read from
                // the symevioClientNode held in its Tag.
                int kunden = ((symevioClientNode)tree.Nodes[0].Nodes[0].Tag).NodeID;
                tree.SelectClientNodeID(null, kunden);
                tree.InsertClientNode("Alt", "");
                // The nested folder is selected so that the delete applies to it.
                tree.SelectClientNodeID(null, ((symevioClientNode)tree.Nodes[0].Nodes[0].Nodes[0].Tag).NodeID);

                // After the delete, the selection must move to the parent folder, and the tree's
                // selected node must carry the same object that SelectedClientNode returns.
                tree.DeleteClientNode();
                Assert.Equal(kunden, tree.SelectedClientNode.NodeID);
                Assert.Same(tree.SelectedNode.Tag, tree.SelectedClientNode);
            });
        }

        [Fact]
        public void Splash_IsClosedWhenCloseFormReturns()
        {
            // The status steps start at 0, as at the program's start (every MainForm of the tests counts on).
            typeof(SplashForm).GetField("StatusStep", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
            // ShowSplashScreen sets Frm; CloseForm must clear it and leave no splash form open by
            // the time it returns.
            SplashForm.ShowSplashScreen();
            Assert.NotNull(SplashForm.Frm);
            SplashForm.CloseForm();
            Assert.Null(SplashForm.Frm);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is SplashForm);
        }

        // File › Import person: reads the given file or folder as the window's Read button does.
        static List<string> Import(bool Symevio, string File)
        {
            // The import window is shown non-modally and disposed on leaving; the radio button
            // chooses which reader handles the file.
            using (var import = new frmClientImport())
            {
                import.Show();
                Find<RadioButton>(import, Symevio ? "rbSymevio" : "rbDalvinor").Checked = true;
                Find<TextBox>(import, "txtFilename").Text = File;
                // The boxes raised by the Read button are answered by MessageCaptions, whose
                // captions are returned.
                return MessageCaptions(() => Find<Button>(import, "btnRead").PerformClick());
            }
        }

        [Fact]
        public void ImportOfASymevio3Folder_SaysWithoutTheJetDriverThatItCannotRead()
        {
            InTheProgram(frm =>
            {
                // A unique folder holding an empty symevio.mdb looks like an old data folder;
                // reading it must raise exactly one box captioned with the import error.
                string folder = Path.Combine(Path.GetTempPath(), "symevio3-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    File.WriteAllText(Path.Combine(folder, "symevio.mdb"), "");
                    Assert.Equal(new[] { Lang.ImportError }, Import(true, folder));
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            });
        }

        [Fact]
        public void ImportOfAFileThatIsNoExport_ShowsTheImportError()
        {
            InTheProgram(frm =>
            {
                // A temp file holding plain text is no export, so reading it must end in a single
                // import error box.
                string file = Path.GetTempFileName();
                try
                {
                    File.WriteAllText(file, "no export");
                    Assert.Equal(new[] { Lang.ImportError }, Import(false, file));
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }

        [Fact]
        public void ToolWindows_TakeTheOpacitySetForThem()
        {
            var set = Properties.Settings.Default;
            byte opacity = set.ToolFormOpacity;
            // The setting is a percentage, so 60 must become an Opacity of 0.6, compared to two
            // decimals.
            set.ToolFormOpacity = 60;
            try
            {
                // Each form is created with the setting already changed and is disposed right
                // after its check.
                foreach (Form tool in new Form[] { new frmPartDisplayer(), new frmAstroClock(), new TutorForm() })
                    using (tool)
                        Assert.Equal(0.6, tool.Opacity, 2);
            }
            finally
            {
                set.ToolFormOpacity = opacity;
            }
        }

        [Fact]
        public void Settings_AStringLeftAtItsDefault_IsSavedWithItsDefault()
        {
            var set = new Properties.Settings();
            // Reading any property first loads the stored values, so PropertyValues is filled
            // before the GridFontName entry is replaced.
            int language = set.LanguageID;                     // loads the stored values
            // GridFontName as on a first start: nothing stored, so it reads its default
            set.PropertyValues.Remove("GridFontName");
            // A new SettingsPropertyValue holds no stored value, so reading it yields the
            // property's default.
            set.PropertyValues.Add(new SettingsPropertyValue(set.Properties["GridFontName"]));
            Assert.Equal("Microsoft Sans Serif", set.GridFontName);
            set.SettingsSaving += (s, e) => e.Cancel = true;   // the test host's settings file stays as it is
            // The canceled save leaves the stored settings untouched; the check is that the
            // value's serialized form is the default string itself.
            set.Save();
            Assert.Equal("Microsoft Sans Serif", set.PropertyValues["GridFontName"].SerializedValue);
        }
    }
}
