/*
 * Shows a transit view for the attached client: a moon-phase picture, a grid that lists either
 * muhurta results or planet positions for the transit date, a link showing the date, time zone and
 * place, and a label of running dashas. Step buttons move the transit date forward on a left click
 * and back on any other button, and every change goes through SetGocharDate, which hands the date
 * to SetClientInfo and then redraws through DisplayGocharDate. The grid is cleared and rebuilt
 * each time a page is shown, from whichever tab is selected. ViewMode controls whether the picture
 * and grid are visible, and the drawing methods return early in ButtonsOnly mode. Most handlers
 * read Client without a null check, so Init must have seen a client before they run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using VelteVo;
using Lang=SYMEVIO.Lang;
using Infragistics.Win.Misc;
using TorraVex.Date;
using SYMEVIO.Code;
using SYMEVIOCore;
using TorraVex;
using System.Collections.Generic;
using LanmeVel;
using TenTec.Windows.iGridLib;
using System.Collections;

namespace SYMEVIO.Parts {
    public class GocharUC : symevioPart {

        /// <summary>
        /// Only ButtonsOnly and Full change visibility in SetViewMode; InfoOnly is stored but hides
        /// or shows nothing there.
        /// </summary>
        public enum GocharViewMode {
            Full,
            ButtonsOnly,
            InfoOnly
        }

        #region Designer Generated
        private UltraButton btnJahr;
        private UltraButton btnMonat;
        private UltraButton btnTag;
        private UltraButton btnStunde;
        private UltraButton btnMinute;
        private UltraButton btnSync;
        private UltraButton btnJetzt;
        private ToolTip toolTip1;
        private SplitContainer splitContainer1;
        private PictureBox MondI;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private iGrid winTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private UltraButton btnWoche;
        private LinkLabel lnkOrt;
        private ContextMenuStrip mnuPositions;
        private UltraButton btnSekunde;
        private Label labDashas;
        private UltraButton btnZeit;
        private UltraButton btnShowGochar;
        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GocharUC));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            TenTec.Windows.iGridLib.iGColPattern iGColPattern1 = new TenTec.Windows.iGridLib.iGColPattern();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.MondI = new System.Windows.Forms.PictureBox();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.winTab = new TenTec.Windows.iGridLib.iGrid("<IGRID_LICENSE_KEY>");
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnJahr = new Infragistics.Win.Misc.UltraButton();
            this.btnMonat = new Infragistics.Win.Misc.UltraButton();
            this.btnTag = new Infragistics.Win.Misc.UltraButton();
            this.btnStunde = new Infragistics.Win.Misc.UltraButton();
            this.btnMinute = new Infragistics.Win.Misc.UltraButton();
            this.btnSync = new Infragistics.Win.Misc.UltraButton();
            this.btnJetzt = new Infragistics.Win.Misc.UltraButton();
            this.btnWoche = new Infragistics.Win.Misc.UltraButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lnkOrt = new System.Windows.Forms.LinkLabel();
            this.mnuPositions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnSekunde = new Infragistics.Win.Misc.UltraButton();
            this.labDashas = new System.Windows.Forms.Label();
            this.btnZeit = new Infragistics.Win.Misc.UltraButton();
            this.btnShowGochar = new Infragistics.Win.Misc.UltraButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MondI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.winTab)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.MondI);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl);
            // 
            // MondI
            // 
            this.MondI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.MondI, "MondI");
            this.MondI.Name = "MondI";
            this.MondI.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.None;
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.ultraTabPageControl1);
            this.tabControl.Controls.Add(this.ultraTabPageControl2);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.winTab});
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.winTab);
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // winTab
            // 
            this.winTab.Appearance = TenTec.Windows.iGridLib.iGControlPaintAppearance.Flat3D;
            this.winTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
            this.winTab.BackColorEvenRows = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.winTab.BackColorOddRows = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(159)))));
            this.winTab.BorderColor = System.Drawing.Color.Black;
            this.winTab.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            resources.ApplyResources(iGColPattern1, "iGColPattern1");
            this.winTab.Cols.AddRange(new TenTec.Windows.iGridLib.iGColPattern[] {
            iGColPattern1});
            // 
            // winTab.DefaultRow
            // 
            this.winTab.DefaultRow.Sortable = false;
            resources.ApplyResources(this.winTab, "winTab");
            this.winTab.ForeColor = System.Drawing.SystemColors.WindowText;
            this.winTab.Header.AllowPress = false;
            this.winTab.Header.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(190)))), ((int)(((byte)(0)))));
            this.winTab.Header.DrawSystem = false;
            this.winTab.Header.Height = ((int)(resources.GetObject("winTab.Header.Height")));
            this.winTab.Name = "winTab";
            this.winTab.ReadOnly = true;
            this.winTab.RowHeader.BackColor = System.Drawing.SystemColors.ControlDark;
            this.winTab.RowMode = true;
            this.winTab.SelCellsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(150)))), ((int)(((byte)(1)))));
            this.winTab.TreeCol = null;
            this.winTab.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // btnJahr
            // 
            this.btnJahr.AutoRepeat = true;
            resources.ApplyResources(this.btnJahr, "btnJahr");
            this.btnJahr.Name = "btnJahr";
            this.btnJahr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.JahreB_MouseDown);
            // 
            // btnMonat
            // 
            this.btnMonat.AutoRepeat = true;
            resources.ApplyResources(this.btnMonat, "btnMonat");
            this.btnMonat.Name = "btnMonat";
            this.btnMonat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonateB_MouseDown);
            // 
            // btnTag
            // 
            this.btnTag.AutoRepeat = true;
            resources.ApplyResources(this.btnTag, "btnTag");
            this.btnTag.Name = "btnTag";
            this.btnTag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TageB_MouseDown);
            // 
            // btnStunde
            // 
            this.btnStunde.AutoRepeat = true;
            resources.ApplyResources(this.btnStunde, "btnStunde");
            this.btnStunde.Name = "btnStunde";
            this.btnStunde.MouseDown += new System.Windows.Forms.MouseEventHandler(this.StdB_MouseDown);
            // 
            // btnMinute
            // 
            this.btnMinute.AutoRepeat = true;
            resources.ApplyResources(this.btnMinute, "btnMinute");
            this.btnMinute.Name = "btnMinute";
            this.btnMinute.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MinutenB_MouseDown);
            // 
            // btnSync
            // 
            resources.ApplyResources(this.btnSync, "btnSync");
            this.btnSync.Name = "btnSync";
            this.btnSync.Click += new System.EventHandler(this.SyncB_Click);
            // 
            // btnJetzt
            // 
            resources.ApplyResources(this.btnJetzt, "btnJetzt");
            this.btnJetzt.Name = "btnJetzt";
            this.btnJetzt.Click += new System.EventHandler(this.ResetB_Click);
            // 
            // btnWoche
            // 
            this.btnWoche.AutoRepeat = true;
            resources.ApplyResources(this.btnWoche, "btnWoche");
            this.btnWoche.Name = "btnWoche";
            this.btnWoche.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnWoche_MouseDown);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lnkOrt
            // 
            resources.ApplyResources(this.lnkOrt, "lnkOrt");
            this.lnkOrt.Name = "lnkOrt";
            this.lnkOrt.TabStop = true;
            this.lnkOrt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkOrt_MouseDown);
            // 
            // mnuPositions
            // 
            this.mnuPositions.Name = "mnuPositions";
            resources.ApplyResources(this.mnuPositions, "mnuPositions");
            // 
            // btnSekunde
            // 
            this.btnSekunde.AutoRepeat = true;
            resources.ApplyResources(this.btnSekunde, "btnSekunde");
            this.btnSekunde.Name = "btnSekunde";
            this.btnSekunde.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSekunde_MouseDown);
            // 
            // labDashas
            // 
            resources.ApplyResources(this.labDashas, "labDashas");
            this.labDashas.Name = "labDashas";
            // 
            // btnZeit
            // 
            this.btnZeit.AutoRepeat = true;
            resources.ApplyResources(this.btnZeit, "btnZeit");
            this.btnZeit.Name = "btnZeit";
            this.btnZeit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZeit_MouseDown);
            // 
            // btnShowGochar
            // 
            resources.ApplyResources(this.btnShowGochar, "btnShowGochar");
            this.btnShowGochar.AutoRepeat = true;
            this.btnShowGochar.Name = "btnShowGochar";
            this.btnShowGochar.Click += new System.EventHandler(this.btnShowGochar_Click);
            // 
            // GocharUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(183)))));
            this.Controls.Add(this.labDashas);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lnkOrt);
            this.Controls.Add(this.btnZeit);
            this.Controls.Add(this.btnJahr);
            this.Controls.Add(this.btnJetzt);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.btnMinute);
            this.Controls.Add(this.btnSekunde);
            this.Controls.Add(this.btnShowGochar);
            this.Controls.Add(this.btnMonat);
            this.Controls.Add(this.btnWoche);
            this.Controls.Add(this.btnTag);
            this.Controls.Add(this.btnStunde);
            resources.ApplyResources(this, "$this");
            this.Name = "GocharUC";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MondI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.winTab)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)) {
            	components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Holds the current mode; ShowMoonPhase and DisplayCurrentPage read it to skip drawing in
        /// ButtonsOnly.
        /// </summary>
        private GocharViewMode fViewMode;
        
        /// <summary>
        /// The setter goes through SetViewMode, so assigning a mode also applies the control
        /// visibility at once.
        /// </summary>
        public GocharViewMode ViewMode {
        	get { return fViewMode; } 
        	set { SetViewMode(value); }
        }

        /// <summary>
        /// The type, caption and optimal size are set on the base part before InitializeComponent
        /// builds the controls.
        /// </summary>
        public GocharUC() {
            base._typ = PartType.Gochar;
            base.Caption = "Gochar;Gochar;Gochar";
            base.OptimalSize.Width = 420; 
            base.OptimalSize.Height = 200;
            
            InitializeComponent();

            // The grid font comes from the user settings rather than the designer, so it is
            // applied after InitializeComponent.
            winTab.Font = new Font(Properties.Settings.Default.GridFontName, Properties.Settings.Default.GridFontSize);

            GridTools.RegisterGridTooltipEvents(winTab);

            // Tooltips are registered only when the global tip provider exists; without it the
            // buttons get no hover help.
            if(Program.Tips != null) {
                Program.Tips.RegisterControl(this, btnJahr, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharTimeYear);
                Program.Tips.RegisterControl(this, btnMonat, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharTimeMonth);
                Program.Tips.RegisterControl(this, btnWoche, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharTimeWeek);
                Program.Tips.RegisterControl(this, btnTag, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharTimeDay);
                Program.Tips.RegisterControl(this, btnStunde, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharTimeHour);
                Program.Tips.RegisterControl(this, btnMinute, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharTimeMinute);
                Program.Tips.RegisterControl(this, btnSekunde, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharTimeSecond);
                Program.Tips.RegisterControl(this, btnSync, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharSync);
                Program.Tips.RegisterControl(this, btnJetzt, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharNow);
                Program.Tips.RegisterControl(this, btnZeit, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharZeit);
                Program.Tips.RegisterControl(this, btnShowGochar, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, Lang.Gochar, Lang.TipGocharSwitch);
            }
        }

        #region Core Part - Mandatory EventHandlers

        /// <summary>
        /// First initialisation.
        /// </summary>
        public override void Init(PartUpdateMode Mode) {
            base.Init(Mode);

            // Every date control and the place link are enabled only with a client; btnShowGochar
            // is not in this list and keeps its designer state.
            bool act = Client != null;
            btnJahr.Enabled = act;
            btnMonat.Enabled = act;
            btnTag.Enabled = act;
            btnWoche.Enabled = act;
            btnStunde.Enabled = act;
            btnMinute.Enabled = act;
            btnSekunde.Enabled = act;
            btnSync.Enabled = act;
            btnJetzt.Enabled = act;
            lnkOrt.Enabled = act;
            btnZeit.Enabled = act;

            // Without a client nothing is drawn, since DisplayGocharDate reads Client directly.
            if(Client == null) return;

            this.DisplayGocharDate();
        }

        public override void DeInit() {
            Program.Tips.RemoveTips(this);
            base.DeInit();
        }

        #endregion

        /// <summary>
        /// ButtonsOnly hides the split area and grid. Full shows them again and redraws only when a
        /// client is present, because the content may be stale after being hidden.
        /// </summary>
        void SetViewMode(GocharViewMode NewMode) {
            fViewMode = NewMode;
            switch (NewMode) {
                case GocharViewMode.ButtonsOnly:
                    splitContainer1.Visible = false;
                    tabControl.Visible = false;
                    break;
                    case GocharViewMode.Full:
                    splitContainer1.Visible = true;
                    MondI.Visible = true;
                    tabControl.Visible = true;
                    if (HasClient) { ShowMoonPhase(false); DisplayCurrentPage(); }
                    break;
            }
        }

        /// <summary>
        /// Needs a non-null Client; callers check this first. The moon picture and grid page are
        /// refreshed before the link and dasha texts.
        /// </summary>
        private void DisplayGocharDate() {
            
            ShowMoonPhase(false);
            DisplayCurrentPage();

            symevioClientDataItem data = Client.GocharData;

            // Builds text such as "date (TZ:+01:00, DST:0) - place" from the short date, the time
            // zone string, the DST value and the position.
            lnkOrt.Text = String.Format("{0} ({1}:{2}, {3}:{4}) - {5}",
                data.PlaceLocal.Date.ToDateTimeString(AstroDate.AstroDateFormatLevel.Short),
                Lang.TimezoneShort, data.PlaceLocal.TimeZoneString,
                Lang.DSTShort, data.PlaceLocal.DST,
                data.Pos);

            // Set der laufenden Dashas
            labDashas.Text = vedStrings.DashaItemsToString(dalvinorKundali.GetBTRDashasRunning(Client.BirthData.PlaceLocal, Client.GocharData.PlaceLocal.GetTimeSet(true)), "", true, true);

        }

        /// <summary>
        /// Uses the birth chart when ShowBirth is true, else the transit chart; callers in this
        /// class always pass false.
        /// </summary>
        private void ShowMoonPhase(bool ShowBirth)
        {
            if (fViewMode == GocharViewMode.ButtonsOnly) return;
            dalvinorKundali kdl = Client.GocharData.Kundali;
            if(ShowBirth) kdl = Client.BirthData.Kundali;

            // The Sun-minus-Moon longitude is turned into a picture index, e.g. RM = 100 gives 100
            // / 18.947 ≈ 5.28, which Convert.ToInt32 rounds to 5 and loads resource "mond5".
            double RM = (kdl.Sun.Longitude - kdl.Moon.Longitude).FloatDeg;
            
            int idx = Convert.ToInt32(RM / 18.947);
            // Caps the index at 19 so values near the top of the range do not ask for a picture
            // beyond "mond19".
            if (idx > 19) idx = 19;
            MondI.Image = (Bitmap)Properties.Resources.ResourceManager.GetObject("mond" + idx);
        }

        /// <summary>
        /// Rebuilds the grid for the selected tab; the first tab gives muhurta, any other gives
        /// planet positions.
        /// </summary>
        void DisplayCurrentPage() {

            if (!HasClient || (fViewMode == GocharViewMode.ButtonsOnly)) return;

            winTab.BeginUpdate();
            // Columns are cleared as well as rows because each page adds its own column set.
            winTab.Cols.Clear();
            winTab.Rows.Clear();

            if (tabControl.SelectedTab == tabControl.Tabs[0]) DisplayMuhurta();
            else DisplayGrahaPositions();
            
            // Column widths are fitted after the rows are filled, inside the BeginUpdate/EndUpdate
            // pair so the grid repaints once.
            GridTools.AutoSizeColumns(winTab);
            winTab.EndUpdate();
            
        }

        /// <summary>
        /// Shows the muhurta detail text one line per row in a single column, comparing the transit
        /// chart against the birth chart.
        /// </summary>
        void DisplayMuhurta() {
            winTab.Cols.Add(Lang.Muhurta);

            MuhurtaResultSet rs = Client.GocharData.Kundali.CalcMuhurta(Client.BirthData.Kundali);
            String[] lines = rs.DetailResults.Split('\n');
            
            // Each line is trimmed, which also removes a trailing carriage return; empty lines
            // still produce empty rows.
            foreach (string txt in lines) {
                iGRow row = winTab.Rows.Add();
                row.Cells[0].Value = txt.Trim();
            }
        }

        /// <summary>
        /// Builds ten columns, one per detail, and fills one row per planet with short cell text
        /// and a longer tooltip text.
        /// </summary>
        void DisplayGrahaPositions() {

            dalvinorGraha[] gra = Client.GocharData.Kundali.Grahas;

            winTab.Cols.Add(Lang.TabGrahaShort).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.GrahaNames);
            winTab.Cols.Add(Lang.TabRashiShort).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.RashiNames);
            GridTools.AddColumn(winTab, Lang.TabPosition, vedStrings.ListCaptionToString(vedStrings.VedListCaption.AradhyaAsperitys), iGContentAlignment.MiddleRight);
            winTab.Cols.Add(Lang.TabKopaShort).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.Avastha9Behinderts);
            winTab.Cols.Add(Lang.TabMovementShort).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.GrahaMotions);
            winTab.Cols.Add(Lang.TabSandhiShort).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.SandhiStages);
            winTab.Cols.Add(Lang.TabYuddhaShort).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.GrahaWars);
            GridTools.AddColumn(winTab, Lang.TabNakshatraNrShort, vedStrings.ListCaptionToString(vedStrings.VedListCaption.Nakshatras), iGContentAlignment.MiddleRight);
            winTab.Cols.Add(Lang.TabNakshatra).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.NakshatraNames);
            winTab.Cols.Add(Lang.TabNakLordShort).Tag = vedStrings.ListCaptionToString(vedStrings.VedListCaption.GrahaShortNames);


            // The loop starts at index 1, so the first entry of the Grahas array gets no row.
            for (int i = 1; i < gra.Length; i++) {

                dalvinorGraha gr = gra[i];
                String v = "";
                String t = "";
                iGRow ir;
                
                // Ketu's row is inserted at the top of the grid instead of being appended in array
                // order.
                if(gr.Typ == Planets.Ketu) ir = winTab.Rows.Insert(0);
                else ir = winTab.Rows.Add();

                GridTools.AddCell(ir, 0, vedStrings.GrahaAbrToString(gr.Typ, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString(gr.Typ, false) + " / " + vedStrings.GrahaToString(gr.Typ, true));

                GridTools.AddCell(ir, 1, vedStrings.RaashiAbrToString(gr.Rashi, vedStrings.UseSanskrit).ToUpper(),
                    vedStrings.RaashiToString(gr.Rashi, false) + " / " + vedStrings.RaashiToString(gr.Rashi, true));

                // The position cell shows the degree within its sign plus an orientation mark; the
                // tooltip holds the full longitude and, when present, the meaning on a second
                // line.
                v = gr.Longitude.ToString();
                t = vedStrings.RaisingModeMeaningToString(gr.GrahaPositionOrientation);
                if (t.Length > 0) v += "\n" + t;
                GridTools.AddCell(ir, 2, gr.Longitude.RemainderFrom30.ToString() + vedStrings.RaisingModeToString(gr.GrahaPositionOrientation), v);

                // The kopa cell shows "-" unless the planet is not Ketu and has kopa, in which
                // case it shows the kopa character with its meaning as tooltip.
                v = "-";
                t = "";
                if (gr.Typ != Planets.Ketu && gr.Avastha9Kopa) {
                    v = "";
                    if (gr.Avastha9Kopa) v += Lang.TabKopaChar;
                    t = vedStrings.Avastha9BehindertToString(false, gr.Avastha9Kopa);
                }
                GridTools.AddCell(ir, 3, v, t);
                // The movement column shows paksha strength for the Moon, the motion for other
                // planets, and stays empty for Ketu.
                if (gr.Typ == Planets.Mond) GridTools.AddCell(ir, 4, vedStrings.PakshbalToString(gr.Pakshbal).ToString(), vedStrings.PakshbalMeaningToString(gr.Pakshbal));
                else if (gr.Typ != Planets.Ketu) GridTools.AddCell(ir, 4, vedStrings.GrahaMotionToString(gr.Motion).ToString(), vedStrings.GrahaMotionMeaningToString(gr.Motion));
                // The sandhi cell is filled only for a stage above zero.
                if (gr.SandhiStage > 0) GridTools.AddCell(ir, 5, vedStrings.SandhiStageToString((int)gr.SandhiStage), vedStrings.SandhiStageMeaningToString((int)gr.SandhiStage));
                GridTools.AddCell(ir, 6, vedStrings.GrahaWarToString(gr.Yudhdh), vedStrings.GrahaWarMeaningToString(gr.Yudhdh));
                // The nakshatra help row supplies name and two further fields joined by " | ",
                // used as tooltip for both the number and the name column.
                Hashtable ht = Program.KundaliHelpSet.GetRowByObjektNr(HelpKundaliTable.Nakshatras, (int)gr.Nakshatra);
                v = ht["name"] + " | " + ht["e"] + " | " + ht["i"];
                // The number cell reads like "5.2": nakshatra number, a dot, then the pada.
                GridTools.AddCell(ir, 7, ((int)gr.Nakshatra).ToString() + "." + gr.NakPaada, v);
                GridTools.AddCell(ir, 8, vedStrings.NakshatraToString(gr.Nakshatra), v);
                GridTools.AddCell(ir, 9, vedStrings.GrahaAbrToString(gr.NakshatraLord, vedStrings.UseSanskrit), vedStrings.GrahaToString(gr.NakshatraLord, vedStrings.UseSanskrit));

            }
        }


        #region Designer

        private void tabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e) {
            this.DisplayCurrentPage();
        }

        #region Datum editieren
        /// <summary>
        /// Does nothing without a client; otherwise hands the date to SetClientInfo first, so the
        /// following redraw reads the client data after that call.
        /// </summary>
        private void SetGocharDate(AstroDate Datum) {

            if (Client == null) return;

            SetClientInfo(PartUpdateMode.GocharDateChanged, Datum);
            DisplayGocharDate();
        }

        private void ResetB_Click(object sender, EventArgs e) {
            this.SetGocharDate(AstroDate.Now);
        }

        private void JahreB_MouseDown(object sender, MouseEventArgs e) {
            // A left click moves forward by one unit; right or middle clicks move back.
            int x = e.Button == MouseButtons.Left ? 1 : -1;
            this.SetGocharDate(Client.GocharData.PlaceLocal.Date.AddYears(x));
        }

        private void MonateB_MouseDown(object sender, MouseEventArgs e) {
            int x = e.Button == MouseButtons.Left ? 1 : -1;
            this.SetGocharDate(Client.GocharData.PlaceLocal.Date.AddMonths(x));
        }

        private void btnWoche_MouseDown(object sender, MouseEventArgs e) {
            // Steps by seven days in either direction.
            int x = e.Button == MouseButtons.Left ? 7 : -7;
            this.SetGocharDate(Client.GocharData.PlaceLocal.Date.AddDays(x));
        }

        private void TageB_MouseDown(object sender, MouseEventArgs e) {
            int x = e.Button == MouseButtons.Left ? 1 : -1;
            this.SetGocharDate(Client.GocharData.PlaceLocal.Date.AddDays(x));
        }

        private void StdB_MouseDown(object sender, MouseEventArgs e) {
            int x = e.Button == MouseButtons.Left ? 1 : -1;
            this.SetGocharDate(Client.GocharData.PlaceLocal.Date.AddHours(x));
        }

        private void MinutenB_MouseDown(object sender, MouseEventArgs e) {
            int x = e.Button == MouseButtons.Left ? 1 : -1;
            this.SetGocharDate(Client.GocharData.PlaceLocal.Date.AddMinutes(x));
        }

        private void btnSekunde_MouseDown(object sender, MouseEventArgs e) {
            int x = e.Button == MouseButtons.Left ? 1 : -1;
            this.SetGocharDate(Client.GocharData.PlaceLocal.Date.AddSeconds(x));
        }

        /// <summary>
        /// Passes the current transit date to the window's Sync; with no window the click is
        /// ignored.
        /// </summary>
        private void SyncB_Click(object sender, EventArgs e) {
            if(SymevioWindow == null) return;
            SymevioWindow.Sync(this, Client.GocharData.PlaceLocal.Date);
        }

        /// <summary>
        /// Opens a date editor filled with the current transit date and applies the result only
        /// when editing is confirmed and a value is returned.
        /// </summary>
        private void btnZeit_MouseDown(object sender, MouseEventArgs e) {
            Controls.frmAstroDateEdit frm = new SYMEVIO.Controls.frmAstroDateEdit();
            frm.ValueDate = Client.GocharData.PlaceLocal.Date;
            if(frm.StartEdit(null, "Gochar Datum und Zeit"))
                if(frm.ValueDate != null)
                    this.SetGocharDate(frm.ValueDate.Value);
            // The dialog is disposed whether or not a new date was applied.
            frm.Dispose();
        }

        #endregion

        #region Ortswahl

        /// <summary>
        /// Each position menu item raised by the place menu ends up here, passing the clicked item
        /// on with the layout and client.
        /// </summary>
        private void PositionItem_Click(object sender, EventArgs e) {
            symevioTools.ClientPositionMenuClick(sender, ParentLayout, Client);
        }

        /// <summary>
        /// Refills the menu with the client's positions, wiring each entry to PositionItem_Click,
        /// then shows it at offset (10, 10) from the link.
        /// </summary>
        private void lnkOrt_MouseDown(object sender, MouseEventArgs e) {
            symevioTools.DisplayClientPositionsInMenu(Client, mnuPositions.Items,
               new EventHandler(this.PositionItem_Click));

            mnuPositions.Show(lnkOrt, new Point(10, 10));
        }
        #endregion

        private void btnShowGochar_Click(object sender, EventArgs e)
        {
            // Sends the inverse of the layout's current GocharVisible flag, so each click toggles
            // the state.
            SetClientInfo(PartUpdateMode.GocharVisibleChanged, !this.SymevioLayout.GocharVisible);
        }

        #endregion

    }
}
