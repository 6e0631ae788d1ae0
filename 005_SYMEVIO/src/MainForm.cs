/*
 * Runs the main application window. The constructor restores the saved window geometry from
 * settings and creates the shared window manager on the tab control. It then wires some menu items
 * through an action manager, starts the title clock, and reopens the last session's windows before
 * the optional startup dialogs. Menu handlers mostly follow one pattern: create a modal helper
 * form, run it via Start/Init/StartEdit, dispose it, then pass its result to
 * Program.WinManager.OpenWindow with a WindowType. Closing confirms with the user, saves geometry
 * and the open window set, and can be skipped through MustExit when the app restarts or exits
 * itself.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SYMEVIO.Controls;
using SYMEVIO.Components;
using VelteVo;
using TorraVex;
using SYMEVIOCore;
using SYMEVIO.ToolForms;
using SYMEVIO.Code;
using System.IO;
using LanmeVel;
using SYMEVIO.Printing;

namespace SYMEVIO
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Registry for the menu items wired in the constructor; the other menu items get their
        /// Click handlers directly from the designer code.
        /// </summary>
        VelteVo.ActionManager Actions;
        /// <summary>
        /// Kept as fields, unlike the other action items, because ShowWelcomeScreen triggers them
        /// later through PerformClick.
        /// </summary>
        VelteVo.ActionItem ActionEditClients, ActionConfig;
        /// <summary>
        /// Set just before Application.Restart or Application.Exit so that MainForm_FormClosing
        /// returns at once, with no prompts and without saving geometry or windows.
        /// </summary>
        bool MustExit;

        /// <summary>
        /// Does the whole startup, including showing the form and running dialogs, so construction
        /// does not return until those dialogs are closed.
        /// </summary>
        public MainForm()
        {

            SplashForm.SetStatus(Lang.InitializingApplication);

            InitializeComponent();

            // An empty rectangle leaves the designer's location and size in place, e.g. when no
            // geometry was ever saved.
            Rectangle PositionSize = Serializer.RectFromString(SYMEVIO.Properties.Settings.Default.FormRect);
            if (!PositionSize.IsEmpty)
            {
                Location = PositionSize.Location;
                // While maximized, the saved rectangle holds the maximized bounds, so the restore
                // size is set to half the primary screen instead: a 1920x1080 screen gives
                // 960x540.
                if (SYMEVIO.Properties.Settings.Default.FormIsMaximized)
                {
                    Size = new Size(Screen.PrimaryScreen.Bounds.Width / 2,
                                    Screen.PrimaryScreen.Bounds.Height / 2);
                }
                else
                {
                    Size = PositionSize.Size;
                }
            }
            // Set after Location and Size so those values become the bounds the window returns to
            // when un-maximized.
            WindowState = (SYMEVIO.Properties.Settings.Default.FormIsMaximized ? FormWindowState.Maximized : FormWindowState.Normal);

            // Must exist before the tab filter hookup, DisplayLastWindows and every handler below,
            // all of which go through Program.WinManager.
            Program.WinManager = new Code.symevioWindowManager(this, tcMain);
            TabItemCreationFilter.ApplyFilter(tcMain);

            // Relies on ApplyFilter having set tcMain.CreationFilter to a TabItemCreationFilter;
            // the cast is needed to subscribe to its TabClosing event.
            TabItemCreationFilter CreationFilter = tcMain.CreationFilter as TabItemCreationFilter;
            CreationFilter.TabClosing += Filter_TabClosing;

            SplashForm.SetStatus(Lang.PrepareWindows);

            Actions = new VelteVo.ActionManager();

            // Registered through Actions, so the handler attaches to the returned ActionItem
            // rather than to the menu item itself.
            ActionEditClients = Actions.Add(eingabeKlientSuchenToolStripMenuItem);
            ActionEditClients.Click += new EventHandler(ActionEditClients_Click);

            VelteVo.ActionItem ActionPrint = Actions.Add(druckenToolStripMenuItem);
            ActionPrint.Click += new EventHandler(ActionPrint_Click);

            VelteVo.ActionItem ActionCloseApplication = Actions.Add(beendenToolStripMenuItem);
            ActionCloseApplication.Click += new EventHandler(ActionCloseApplication_Click);

            VelteVo.ActionItem ActionViewStandard = Actions.Add(standardToolStripMenuItem);
            ActionViewStandard.Click += new EventHandler(ActionViewStandard_Click);

            VelteVo.ActionItem ActionView2Clients = Actions.Add(klientenToolStripMenuItem);
            ActionView2Clients.Click += new EventHandler(ActionView2Clients_Click);

            VelteVo.ActionItem ActionView3Clients = Actions.Add(klientenToolStripMenuItem1);
            ActionView3Clients.Click += new EventHandler(ActionView3Clients_Click);

            VelteVo.ActionItem ActionView4Clients = Actions.Add(klientenToolStripMenuItem2);
            ActionView4Clients.Click += new EventHandler(ActionView4Clients_Click);

            VelteVo.ActionItem ActionView6Clients = Actions.Add(klientenToolStripMenuItem3);
            ActionView6Clients.Click += new EventHandler(ActionView6Clients_Click);

            VelteVo.ActionItem ActionSearchPrashna = Actions.Add(prashnaSuchenToolStripMenuItem);
            ActionSearchPrashna.Click += new EventHandler(ActionSearchPrashna_Click);

            ActionConfig = Actions.Add(einstellungenToolStripMenuItem);
            ActionConfig.Click += new EventHandler(ActionConfig_Click);

            // The timer interval is 1000 ms, so the title bar clock refreshes once a second.
            UhrzeitT.Enabled = true;

            // The splash is closed before the main window is shown and before any startup dialog
            // can open on top of it.
            SplashForm.CloseForm();

            // Shown inside the constructor so the restored tabs and the dialogs that follow appear
            // over a visible main window.
            base.Show();

            //now open persons and multiwindows
            Program.WinManager.DisplayLastWindows();

            if (SYMEVIO.Properties.Settings.Default.ShowAgainGrahaVisual)
            {
                ShowGrahaVisualForm();
            }

            if (SYMEVIO.Properties.Settings.Default.ShowStartPage)
            {
                ShowWelcomePage();
            }
            // Lets pending window messages run before the modal welcome dialog takes over the
            // message loop.
            Application.DoEvents();
            // With false, the dialog appears only while the ShowAgainWelcomeForm setting is still
            // on.
            ShowWelcomeScreen(false);

            // Tooltips are switched on only once startup is finished.
            ToolTipProvider.TooltipsEnabled = true;



        }
        #region Shutdown
        /// <summary>
        /// The prompt depends on the number of open windows. With more than 25, closing is refused
        /// outright. With 10 to 25, the user must answer Yes to a save warning. With 9 or fewer, a
        /// plain close confirmation is shown. For example, 12 windows and an answer of No cancels
        /// the close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MustExit)
            {
                return;
            }
            int WindowCount = Program.WinManager.GetOpenedWindows().Count;

            if (WindowCount > 25)
            {
                MessageBox.Show(Lang.PromptSaveOpenedWindowsToMany, Lang.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
            else
                if (WindowCount > 9)
                {
                    if (MessageBox.Show(Lang.PromptSaveOpenedWindowsMany, Lang.Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = (MessageBox.Show(Lang.PromptCloseDALVINOR, Lang.CloseApplication, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes);
                    if (e.Cancel) return;
                }

            // Geometry is stored only when the form is not minimized and is larger than 50x50
            // pixels, so a minimized or collapsed window never overwrites the saved size.
            if (WindowState != FormWindowState.Minimized && Width > 50 && Height > 50)
            {
                SYMEVIO.Properties.Settings.Default.FormIsMaximized = WindowState == FormWindowState.Maximized;
                SYMEVIO.Properties.Settings.Default.FormRect = Serializer.RectToString(new Rectangle(Location, Size));
                SYMEVIO.Properties.Settings.Default.Save();
            }

            // Save runs before Clear so the stored window list still holds the windows open at
            // close; the reverse order would store an empty set.
            Program.WinManager.Save();
            Program.WinManager.Clear();
            Program.AppIsExiting = true;
        }
        #endregion
        #region Init
        /// <summary>
        /// ForceShow (true from the Welcome menu item) skips the setting check. ActionTyp and
        /// ShowAgain are read before Dispose, and the chosen action runs only after the dialog is
        /// gone.
        /// </summary>
        private void ShowWelcomeScreen(bool ForceShow)
        {
            if (!ForceShow && !Properties.Settings.Default.ShowAgainWelcomeForm) return;

            frmWelcome form = new frmWelcome();
            form.Start(this);

            frmWelcome.WelcomeActionType action = form.ActionTyp;
            bool ShowAgain = form.ShowAgain;

            form.Dispose();

            switch (action)
            {
                case frmWelcome.WelcomeActionType.CreateClient:
                    // PerformClick reuses the normal menu handlers, so the welcome choices behave
                    // exactly like the menu commands.
                    datenEingebenFürHoroskopToolStripMenuItem.PerformClick();
                    break;
                case frmWelcome.WelcomeActionType.ClientList:
                    ActionEditClients.PerformClick();
                    break;
                case frmWelcome.WelcomeActionType.Config:
                    ActionConfig.PerformClick();
                    break;
            }

            // This only ever turns the setting off; a ShowAgain of true leaves the stored value as
            // it is.
            if (!ShowAgain)
            {
                SYMEVIO.Properties.Settings.Default.ShowAgainWelcomeForm = false;
                SYMEVIO.Properties.Settings.Default.Save();
            }

        }
        /// <summary>
        /// Shared by startup and both start-page menu items.
        /// </summary>
        private void ShowWelcomePage()
        {
            Program.WinManager.OpenStartPage();
        }
        private void ShowGrahaVisualForm()
        {
            frmSetupKundaliVisual form = new frmSetupKundaliVisual();
            form.Init(this);
            form.Dispose();
        }
        #endregion

        /// <summary>
        /// The whole title is rebuilt on each tick: program name, executing assembly version, then
        /// either the trial label or the licence name, then the current long date and long time.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Text = Lang.DALVINORName + " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            if (Licence.Item.IsTrial)
            {
                Text += " " + Lang.Trial;
            }
            else
            {
                string LicenceName;
                string UserName;
                Licence.Item.GetUserInfo(out LicenceName, out UserName);
                Text += " " + Lang.Licence + ": " + LicenceName;
            }

            Text += string.Format(" - {0}: {1} {2}: {3}", Lang.Date, DateTime.Now.ToLongDateString(), Lang.Time, DateTime.Now.ToLongTimeString());
        }




        private void individuellesOrtsregisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCityManager Frm = new frmCityManager();
            Frm.Start();
            Frm.Dispose();
        }

        /// <summary>
        /// AppIsExiting is set before Close, but FormClosing still shows its confirmation because
        /// MustExit stays false.
        /// </summary>
        private void ActionCloseApplication_Click(object sender, EventArgs e)
        {
            Program.AppIsExiting = true;
            Close();
        }
        private void ActionPrint_Click(object sender, EventArgs e)
        {

            frmPrintLayout form = new frmPrintLayout();
        }



        /// <summary>
        /// Init(true) returns the clients picked in the list; null or an empty collection ends the
        /// handler. frmSelectLayout receives the client count and returns null when no layout is
        /// chosen.
        /// </summary>
        private void ActionEditClients_Click(object sender, EventArgs e)
        {
            ClientsForm Frm = new ClientsForm();
            symevioClientCollection Clients = Frm.Init(true);
            Frm.Dispose();

            if (Clients != null && Clients.Count > 0)
            {
                //decide how to show
                frmSelectLayout frm = new frmSelectLayout();
                symevioWindowProperties? WindowProperties = frm.Init(Clients.Count);
                frm.Dispose();

                //open window
                if (WindowProperties != null)
                {
                    // Every selected client is passed to the window of the chosen type.
                    Program.WinManager.OpenWindow(WindowProperties.Value.Typ, Clients.ToArray());
                }
            }
        }

        private void personImportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmClientImport frm = new frmClientImport();
            frm.Start();
            frm.Dispose();
        }

        private void personExportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmClientExport frm = new frmClientExport();
            frm.Start();
            frm.Dispose();
        }

        /// <summary>
        /// The suggested name appends 12 digits of year, month, day, hour and minute, so backups
        /// made in different minutes get different names. The copy overwrites an existing target
        /// file.
        /// </summary>
        private void datenbankSichernToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            dbSaveDialog.FileName = "apadb" + DateTime.Now.ToString("yyyyMMddHHmm") + ".bak";
            if (dbSaveDialog.ShowDialog() == DialogResult.OK)
            {
                // The live database file in the data directory is the backup source.
                string DBSource = Path.Combine(Initialization.GetDataPath(), "userdata.sdf");
                File.Copy(DBSource, dbSaveDialog.FileName, true);

                MessageBox.Show(Lang.DatabaseBackupFinished,
                                Lang.BackupDatabase,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Asks for confirmation, refuses while any window is open, then asks for the backup file.
        /// </summary>
        private void datenbankWiederherstellenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Lang.WarningRestoreDatabase,
                                Lang.RestoreDatabase,
                                MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (Program.WinManager.CurrentWindow != null)
                {
                    MessageBox.Show(Lang.CloseOpenWindows, Lang.PersonsOpened, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                if (dbRestoreDialog.ShowDialog() == DialogResult.OK)
                {
                    string DBSource = Path.Combine(Initialization.GetDataPath(), "userdata.sdf");

                    // DeInit comes before the overwrite and Init after it, so the database file is
                    // replaced while the data layer is shut down and then reloaded from the
                    // restored copy.
                    Initialization.DeInit();

                    File.Copy(dbRestoreDialog.FileName, DBSource, true);
                    Initialization.Init(Program.StartDirectory);
                    MessageBox.Show(Lang.DatabaseRestored, Lang.RestoreDatabase, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// StartEdit returns the new client's ID, or null when nothing was created.
        /// </summary>
        private void datenEingebenFürHoroskopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int? ClientID = null;
            frmClientCreate frm = new frmClientCreate();            
            ClientID = frm.StartEdit();
            frm.Dispose();

            if (ClientID.HasValue)
            {
                frmClientCreated frm2 = new frmClientCreated();
                DialogResult res = frm2.ShowDialog();
                frm2.Dispose();
                // OK opens the new client in a layout chosen for one client. Retry clicks this
                // same menu item again, re-entering the handler to create another client. Any
                // other result does nothing more.
                switch (res)
                {
                    case DialogResult.OK:
                        {
                            frmSelectLayout frmLayout = new frmSelectLayout();
                            symevioWindowProperties? WindowProperties = frmLayout.Init(1);
                            frmLayout.Dispose();

                            //open window
                            if (WindowProperties != null)
                            {
                                Program.WinManager.OpenWindow(WindowProperties.Value.Typ, symevioClientItem.FromID(ClientID.Value));
                            }

                            break;
                        }
                    case DialogResult.Retry:
                        {
                            datenEingebenFürHoroskopToolStripMenuItem.PerformClick();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// When Init returns true, every open window is repainted so the new settings show at once.
        /// </summary>
        private void ActionConfig_Click(object sender, EventArgs e)
        {
            ConfigForm frm = new ConfigForm();
            if (frm.Init(ConfigForm.ConfigPage.Allgemein))
            {
                Program.WinManager.RepaintWindows();
            }
            frm.Dispose();
        }

        private void ActionManual_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each of these view handlers opens an empty window of its type; the clients are picked
        /// inside that window.
        /// </summary>
        private void ActionView6Clients_Click(object sender, EventArgs e)
        {
            Program.WinManager.OpenWindow(WindowType.Multi6Client);
        }

        private void ActionView4Clients_Click(object sender, EventArgs e)
        {
            Program.WinManager.OpenWindow(WindowType.Multi4Client);
        }

        private void ActionView3Clients_Click(object sender, EventArgs e)
        {
            Program.WinManager.OpenWindow(WindowType.Multi3Client);
        }

        private void ActionView2Clients_Click(object sender, EventArgs e)
        {
            Program.WinManager.OpenWindow(WindowType.MultiClient);
        }

        private void ActionViewStandard_Click(object sender, EventArgs e)
        {
            Program.WinManager.OpenWindow(WindowType.Client);
        }

        private void zeitplanerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.WinManager.OpenWindow(WindowType.TimePlanner);
        }

        private void gocharDashaBarometerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.WinManager.OpenWindow(WindowType.GocharDashaBarometer);
        }

        private void bTRTestsystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void startseiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWelcomePage();
        }

        /// <summary>
        /// Opening the BTR window requires the BTR licence feature; without it the user only gets
        /// an error message.
        /// </summary>
        private void mnuBTR_Click(object sender, EventArgs e)
        {
            if (!Licence.Item.HasBTR)
            {
                MessageBox.Show(Lang.ErrorBTRLicenceRequired);
                return;
            }

            Program.WinManager.OpenWindow(WindowType.BTR);
        }

        private void astroUhrToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            frmAstroClock f = new frmAstroClock();
            f.Start(this);
        }

        private void finsternisseSuchenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEclipseFinder f = new frmEclipseFinder();
            f.Start(this);
        }

        private void willkommenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowWelcomeScreen(true);
        }

        /// <summary>
        /// A prashna with a linked client (clientid above 0) opens in a two-client window next to
        /// that client. Otherwise it opens alone in a single-client window.
        /// </summary>
        private void ActionSearchPrashna_Click(object sender, EventArgs e)
        {
            frmSearchPrashna form = new frmSearchPrashna();
            PrashnaItem Result = form.Init();
            form.Dispose();
            if (Result != null)
            {
                symevioPrashnaClientItem PrashnaItem = new symevioPrashnaClientItem(Result);
                if (Result.Row.clientid > 0)
                {
                    Program.WinManager.OpenWindow(WindowType.MultiClient, symevioClientItem.FromID(Result.Row.clientid), PrashnaItem);
                }
                else
                {
                    Program.WinManager.OpenWindow(WindowType.Client, PrashnaItem);
                }
            }
        }

        /// <summary>
        /// The new prashna is inserted into the database before its window opens. The form is
        /// disposed last because ValuePrashna is read from it until then.
        /// </summary>
        private void mnuPrashnaNew_Click(object sender, EventArgs e)
        {
            frmPrashnaEdit form = new frmPrashnaEdit();
            if (form.StartEdit() && form.ValuePrashna != null)
            {
                // Uses INSERT because this prashna was just created in the edit form.
                form.ValuePrashna.Save(SqlWriteMode.INSERT);
                symevioPrashnaClientItem PrashnaItem = new symevioPrashnaClientItem(form.ValuePrashna);

                if (form.ValuePrashna.Row.clientid > 0)
                {
                    Program.WinManager.OpenWindow(WindowType.MultiClient, symevioClientItem.FromID(form.ValuePrashna.Row.clientid), PrashnaItem);
                }
                else
                {
                    Program.WinManager.OpenWindow(WindowType.Client, PrashnaItem);
                }
            }
            form.Dispose();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Info windows follow the selected tab: those of the previous tab are hidden and those of
        /// the new tab are shown. A tab without a matching window is skipped on either side.
        /// </summary>
        private void tcMain_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            symevioWindow LastWindow = Program.WinManager.GetWindowFromTab(e.PreviousSelectedTab);
            if (LastWindow != null)
            {
                Program.WinManager.HandleClientInfoWindows(LastWindow, Code.symevioWindowManager.ClientInfoWindowHandleAction.Hide);
            }

            symevioWindow NewWindow = Program.WinManager.GetWindowFromTab(e.Tab);
            if (NewWindow != null)
            {
                Program.WinManager.HandleClientInfoWindows(NewWindow, Code.symevioWindowManager.ClientInfoWindowHandleAction.Show);
            }
        }

        /// <summary>
        /// Raised by the tab creation filter. The window is de-initialized before its client info
        /// windows are closed.
        /// </summary>
        private void Filter_TabClosing(object sender, UltraTabItemClosingEventArgs e)
        {
            symevioWindow window = Program.WinManager.GetWindowFromTab(e.Tab);
            if (window != null)
            {
                window.DeInit();
                Program.WinManager.HandleClientInfoWindows(window, Code.symevioWindowManager.ClientInfoWindowHandleAction.Close);
            }
        }

        private void grahaDarstellungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGrahaVisualForm();
        }

        private void startseiteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowWelcomePage();
        }

        private void hilfeZurGrahaDarstellungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHelpKundali form = new frmHelpKundali();
            form.Start();
            form.Dispose();
        }

        private void überDALVINORUltimateEditionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout form = new frmAbout();
            form.Start();
            form.Dispose();
        }

        /// <summary>
        /// Needs two Yes answers. The user data file is then replaced by the copy of the same name
        /// in the program's start directory.
        /// </summary>
        private void datenbankZurücksetzenToolStripMenuItem_Click(object sender, EventArgs e)
        {            
            if (MessageBox.Show(Lang.DatabaseResetInfo1, Lang.DatabaseReset, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show(Lang.DatabaseResetInfo2, Lang.DatabaseReset, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string DBClean = "userdata.sdf";
                    string DBSource = Path.Combine(Program.StartDirectory, DBClean);
                    string DBDest = Path.Combine(Initialization.GetDataPath(), DBClean);

                    // The person data connection is closed first so the file being overwritten is
                    // released.
                    DataCmd.Item.DataPersonen.Close();
                    File.Copy(DBSource, DBDest, true);

                    MessageBox.Show(Lang.DatabaseResetted,
                                    Lang.Restart,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);

                    // MustExit makes the restart skip the close prompts and the window save.
                    MustExit = true;
                    Application.Restart();
                }
            }
        }

        private void feedbackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The subject and body are escaped with EscapeDataString so spaces, ampersands and
            // line breaks in the localized text keep the mailto query intact.
            symevioTools.OpenTarget("mailto:contact@vendor.example?subject=" + Uri.EscapeDataString(Lang.EMailFeedbackSubject) + "&body=" + Uri.EscapeDataString(Lang.EMailFeedbackBody));
        }

        private void infoFürBenutzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            symevioTools.StartManual();
        }

        private void programmlizenzNeuEingebenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After the licence is deleted, the application exits at once through MustExit, with
            // no close prompt and no save.
            if (MessageBox.Show(Lang.PromptLicenceDelete, Lang.Licence, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Licence.Item.DeleteLicence();
                MustExit = true;
                Application.Exit();
            }
        }

        private void dalviNorUltimateEditionKaufenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            symevioTools.OpenTarget("http://www.vendor.example/kaufen.html");
        }

        private void anleitungFürVedischenZeitOptimiererToolStripMenuItem_Click(object sender, EventArgs e)
        {
            symevioTools.StartTimeOptimizerManual();
        }

        private void druckenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Printing needs at least one open window; otherwise the user only gets a warning.
            if(Program.WinManager.GetOpenedWindows().Count == 0)
            {
                MessageBox.Show(Lang.PromptPrintNoOpenedPersons, Lang.PromptPrintNoOpenedPersonsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            frmPrint form = new frmPrint();
            form.StartEdit();
        }
    }
}
