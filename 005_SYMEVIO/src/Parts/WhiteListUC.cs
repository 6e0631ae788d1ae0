/*
 * Shows one table of graha or bhava data at a time in a single grid, chosen by the selected tab.
 * All tabs share the grid winTab through the tab control's shared-controls page. A tab switch, or
 * an Init call with a qualifying update mode, clears the grid and passes the selected tab's key to
 * DrawList, which rebuilds columns and rows through one Print method. TabMode chooses which tab is
 * selected and whether the Hora and Trimshamsh tabs are visible. DataSource picks the kundali that
 * most Print methods read, and the IsInitializing flag keeps selection changes made during Init
 * from drawing the grid.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using TenTec.Windows.iGridLib;

using TorraVex;
using VelteVo;

using SYMEVIO.Code;
using SYMEVIO.Parts;
using SYMEVIOCore;
using SYMEVIOCore.DataSets;
using SYMEVIOCore.Dalvinor;

namespace SYMEVIO.Parts
{
    public partial class WhiteListUC : symevioPart
    {
        #region TabMode-Handling

        /// <summary>
        /// SetTabMode tests these values as bit masks. HoraTable is 0x03, which is BrownList |
        /// WhiteList, so a mode equal to HoraTable also passes the BrownList and WhiteList tests.
        /// </summary>
        [Flags]
        public enum WhiteListTabMode
        {
            BrownList = 0x01,
            WhiteList = 0x02,
            HoraTable = 0x03,
            /// <summary>
            /// This is the only value that uses bit 0x04, so it can be OR-ed with another mode; for
            /// example WhiteList | TrimshamshTable gives 0x06.
            /// </summary>
            TrimshamshTable = 0x04
        }

        /// <summary>
        /// Выбор отображаемых таблиц
        /// </summary>
        public WhiteListTabMode TabMode
        {
            // Assigning a mode applies it at once. When this changes the selected tab after Init
            // has finished, SelectedTabChanged redraws the grid for the new tab.
            set
            {
                SetTabMode (value);
            }

            // Returns the mode last passed to SetTabMode, or BrownList as set in the constructor.
            get
            {
                return _tabMode;
            }
        }

        /// <summary>
        /// Holds the mode from the constructor onward. The first Init with
        /// PartUpdateMode.Initialize applies it to the tab control.
        /// </summary>
        WhiteListTabMode _tabMode;

        /// <summary>
        /// Runs the four mask tests in order, and each match sets SelectedTab, so the last match
        /// decides the selection. BrownList (0x01) passes only the first test and selects tab 0.
        /// TrimshamshTable (0x04) passes only the last test and selects tab 10. HoraTable (0x03)
        /// passes the first three tests (0x03&amp;0x01, 0x03&amp;0x02 and 0x03&amp;0x03), so the
        /// selection moves through tabs 0 and 1 and ends on tab 9.
        /// </summary>
        void SetTabMode (WhiteListTabMode Mode)
        {
            // Stored first so the getter and a later Init(Initialize) see the new mode, even
            // though the statements below raise tab events.
            _tabMode = Mode;

            // Tabs 9 and 10 carry the keys "Hora" and "Trimshamsh" and start hidden. Hiding both
            // on every call means that switching from HoraTable to WhiteList, for example, removes
            // the Hora tab again.
            ultraTabControl1.Tabs[9].Visible = false;
            ultraTabControl1.Tabs[10].Visible = false;

            // BrownList
            if ((Mode & WhiteListTabMode.BrownList) == WhiteListTabMode.BrownList)
            {
                // Tab 0 has the key "Ü1", which DrawList maps to PrintBrownPage1.
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[0];
            }

            // WhiteList
            if ((Mode & WhiteListTabMode.WhiteList) == WhiteListTabMode.WhiteList)
            {
                // Tab 1 has the key "Ü2", which DrawList maps to PrintWhitePage1. Because this
                // test runs after the BrownList test, a mode with both low bits set moves on from
                // tab 0 to here.
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[1];
            }

            // Hora-Tafel
            if ((Mode & WhiteListTabMode.HoraTable) == WhiteListTabMode.HoraTable)
            {
                // The tab is made visible before it is selected.
                ultraTabControl1.Tabs[9].Visible = true;

                // Reached only for modes containing both low bits. By this point the selection has
                // already passed through tabs 0 and 1.
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[9];
            }

            // Trimshamsh-Tafel
            if ((Mode & WhiteListTabMode.TrimshamshTable) == WhiteListTabMode.TrimshamshTable)
            {
                // Shown only when bit 0x04 is set. Otherwise the hide step at the top keeps it
                // hidden.
                ultraTabControl1.Tabs[10].Visible = true;

                // This is the last test, so it overrides any earlier selection; for example, 0x06
                // first selects tab 1 and then ends on tab 10.
                ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[10];
            }
        }
        #endregion

        #region Constructor, symevioPart things

        /// <summary>
        /// Chooses which kundali Client.GetKundali returns to the Print methods. Init also uses it
        /// to decide which date or place changes cause a redraw.
        /// </summary>
        symevioClientDataItemType _dataSource;

        /// <summary>
        /// Starts as true, so SelectedTabChanged events raised while controls are built or during
        /// the first Init do not call DrawList. Only the end of Init sets it to false.
        /// </summary>
        bool IsInitializing = true;

        /// <summary>
        /// The setter only stores the value. The grid shows the new source after the next redrawing
        /// Init or the next tab switch.
        /// </summary>
        public symevioClientDataItemType DataSource
        {
            get
            {
                return _dataSource;
            }

            set
            {
                _dataSource = value;
            }
        }

        /// <summary>
        /// Sets the part's fields inherited from symevioPart, builds the designer controls, then
        /// sets the grid font from the application settings and registers the tooltip handlers. The
        /// tab mode is not applied here; Init does that.
        /// </summary>
        public WhiteListUC()
        {
            _typ = PartType.WhiteList;
            _singleInstanceOnly = false;
            Caption = "Info;Info;Info";
            OptimalSize.Width = 420;
            OptimalSize.Height = 220;

            // Constructor
            InitializeComponent();

            // Font für das Grid
            winTab.Font = new Font (global::SYMEVIO.Properties.Settings.Default.GridFontName,
                global::SYMEVIO.Properties.Settings.Default.GridFontSize);

            // Tooltips zum Aufklappen am Grid registrieren
            GridTools.RegisterGridTooltipEvents (winTab);

            // Default
            _tabMode = WhiteListTabMode.BrownList;
        }
        #endregion

        /// <summary>
        /// Redraws the grid only for update modes that affect its content. While it runs, selection
        /// changes do not redraw, because IsInitializing stays true until the last statement.
        /// </summary>
        public override void Init(PartUpdateMode Mode)
        {
            // Set again on every call, so the selection changes that SetTabMode makes below
            // produce no DrawList calls of their own. Drawing happens once, through RedrawTab.
            IsInitializing = true;

            // Base initialisation runs first. Client is checked only after it.
            base.Init(Mode);
            
            // Returning here skips the last statement, so IsInitializing stays true and tab clicks
            // are ignored until a later Init runs to the end.
            if (Client == null)
                return;

            // The first run applies the stored tab mode and then draws whichever tab that leaves
            // selected. The explicit draw is needed because the selection events were suppressed.
            if (Mode == PartUpdateMode.Initialize)
            {
                // Erstlauf
                SetTabMode (_tabMode);
                RedrawTab();
            }
            else
            if (
                _dataSource == symevioClientDataItemType.Radix &&
                    (
                    Mode == PartUpdateMode.ClientDateChanged
                    ) 
                ||
                _dataSource == symevioClientDataItemType.Gochar &&
                    (
                    Mode == PartUpdateMode.GocharDateChanged ||
                    Mode == PartUpdateMode.GocharPlaceChanged ||
                    Mode == PartUpdateMode.GocharDateSync
                    )
                ||
                Mode == PartUpdateMode.ViewModeChanged ||
                Mode == PartUpdateMode.VarshphalDateChanged ||

                Mode == PartUpdateMode.Repaint
                )
            {
                // && binds tighter than ||, so the condition holds in three cases: a Radix source
                // with ClientDateChanged, a Gochar source with a Gochar date, place or sync
                // change, or ViewModeChanged, VarshphalDateChanged or Repaint with any source.
                // Every other mode leaves the grid as it was.
                RedrawTab ();
            }

            // From here on, tab switches redraw the grid through the SelectedTabChanged handler.
            IsInitializing = false;
        }

        /// <summary>
        /// Redraws whichever tab is currently selected, using the key that the designer gave that
        /// tab.
        /// </summary>
        void RedrawTab()
        {
            // Reads SelectedTab.Key without a null check, so a tab is expected to be selected.
            DrawList (ultraTabControl1.SelectedTab.Key);
        }

        #region Gemeinsamer Code für das Bauen der Listen

        /// <summary>
        /// Rebuilds the whole grid for one tab key. The grid is cleared, the matching Print method
        /// adds its own columns and rows, and the column widths are then fitted to the content.
        /// </summary>
        void DrawList(string Key)
        {
            // Both early returns come before BeginUpdate, so they leave the grid's update state
            // unchanged.
            if (ParentLayout == null)
                return;
            if (Client == null)
                return;

            // Painting stays suspended until the matching EndUpdate at the end, so the grid is not
            // redrawn while columns and rows are being added.
            winTab.BeginUpdate ();

            // Each page defines its own column set. Clearing columns and rows lets every Print
            // method address cells by column indices starting at 0.
            winTab.Cols.Clear();
            winTab.Rows.Clear();

            // The keys come from UltraTab.Key in the designer. A key with no case leaves the grid
            // empty, with no columns.
            switch (Key)
            {
                case "Ü1":
                    PrintBrownPage1();
                    break;
                case "Ü2":
                    PrintWhitePage1();
                    break;
                // This is the same string as the third tab's key "Ü3", written as an escape.
                case "\u00dc3":
                    PrintWhitePage2();
                    break;
                case "Bhavabala":
                    PrintBhavabala();
                    break;
                case "DYogas":
                    PrintWhitePage3();
                    break;
                case "Sambandha":
                    PrintSambandha ();
                    break;
                case "DPGr":
                    PrintDPOnto();
                    break;
                case "DPBh":
                    PrintDPOn();
                    break;
                case "Argala":
                    PrintArgala();
                    break;
                case "Hora":
                    PrintHoraTable ();
                    break;
                case "Trimshamsh":
                    PrintTrimshamshTable ();
                    break;

            }
            // Runs after all rows exist, so each column width covers the longest cell text.
            GridTools.AutoSizeColumns(winTab);

            winTab.EndUpdate ();
        }

        /// <summary>
        /// Responds to user tab switches. e.Tab is the newly selected tab, and its key picks the
        /// Print method.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Skips selection changes made by InitializeComponent and by SetTabMode during Init,
            // which draws the grid itself afterwards.
            if (IsInitializing)
                return;

            DrawList(e.Tab.Key);
        }
        #endregion

        /// <summary>
        /// Builds the avastha and strength table with one row per graha. It skips index 0 and any
        /// Lagna entry, and fills columns 0 to 10 in the order they are created.
        /// </summary>
        private void PrintBrownPage1()
        {
            // An 11-pixel Courier New font is applied to the Av6 header and to each Av6 cell.
            Font courierFont = new Font("Courier New", 11f, FontStyle.Regular, GraphicsUnit.Pixel);

            // Kundali
            dalvinorGraha[] g = Client.GetKundali(_dataSource).Grahas;

            // Index 0 skipped Lagna
            //---------------------
            winTab.Cols.Add(Lang.TabGrahaShort).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Graha);
            // The order of column creation sets the indices used by AddCell below: 0 graha, 1 Av3,
            // 2 Av5, 3 Av9, 4 Vikal/Kopa hint, 5 rank (dignity), 6 Av6, 7 Av12, 8 Cs, 9 Vimshopaka
            // total, 10 functional lordship.
            winTab.Cols.Add(Lang.TabAV3Char).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Av3);
            winTab.Cols.Add(Lang.TabAV5Char).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Av5);
            winTab.Cols.Add(Lang.TabAV9Char).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Av9);
            // This column has an empty header. Its cells show the Vikal/Kopa markers built below.
            winTab.Cols.Add("").Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Av129Hint);
            // GridTools.AddColumn right-aligns the column and sets the given text as its Tag.
            GridTools.AddColumn(winTab, Lang.Rank, vedStrings.ListCaptionToString((int)WhiteListTable.Av129Rank), iGContentAlignment.MiddleRight);
            winTab.Cols.Add(Lang.TabAV6).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Av6);
            // Sets the font of the header only. The loop sets the font of each Av6 cell
            // separately.
            winTab.Cols[winTab.Cols.Count - 1].ColHdrStyle.Font= courierFont;
            GridTools.AddColumn(winTab, Lang.TabAV12Char, vedStrings.ListCaptionToString((int)WhiteListTable.Av12), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabComparableShadbalaShort, vedStrings.ListCaptionToString((int)WhiteListTable.Cs), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabTotalVimshopakaBalaShort, vedStrings.ListCaptionToString((int)WhiteListTable.TotalVimshopakaBala), iGContentAlignment.MiddleRight);
            winTab.Cols.Add(Lang.TabFunctionalLordshipShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.FunctionalLordship);

            // Rows add, start at 1
            // für Spalten und Tags schon oben erledigt

            for (int i = 1; i < g.Length; i++)
            {
                // The loop starts at 1, so index 0 is never shown. The check below also drops a
                // Lagna entry anywhere else in the array.
                dalvinorGraha gr = g[i];
                if (gr.Typ == Planets.Lagna)
                    continue;

                // s and t are reused for each column, usually as the cell text and the tooltip
                // text.
                string s = "";
                string t = "";

                // Rows are appended in array order, one per graha that is not skipped.
                iGRow row = winTab.Rows.Add();

                // The cell shows the graha abbreviation. The tooltip shows the two full names
                // joined by " / ".
                GridTools.AddCell(row, 0,
                    vedStrings.GrahaAbrToString(gr.Typ, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString(gr.Typ)
                    + " / " + vedStrings.GrahaToString(gr.Typ, true)
                    );
                GridTools.AddCell(row, 1,
                    vedStrings.Avastha3AbrToString(gr.AV3, gr.Dignity, gr.Typ),
                    vedStrings.Avastha3ToString(gr.AV3, gr.Dignity, gr.Typ)
                    );
                GridTools.AddCell(row, 2,
                    vedStrings.Avastha5AbrToString(gr.AV5),
                    vedStrings.Avastha5ToString(gr.AV5)
                    );

                // Av9
                s = vedStrings.Avastha9AbrToString(gr.AV9, gr.Typ);
                // For example, two Neech Bhang yogas turn the abbreviation into abbreviation +
                // "2", and the tooltip gains a line "2 " followed by the label.
                t = vedStrings.Avastha9ToString(gr.AV9, gr.Typ);
                if (gr.NeechBhangYog > 0)
                {
                    s += gr.NeechBhangYog.ToString();
                    t += "\n" + gr.NeechBhangYog + " " + Lang.TabNiechabhangaYogas;
                }

                GridTools.AddCell(row, 3, s, t);

                // 5 + 9
                s = "-";
                t = "";
                // The cell shows "-" when neither flag is set. Otherwise it concatenates the Vikal
                // character and then the Kopa character, so both flags give two characters, and
                // the tooltip explains the combination.
                if (gr.Avastha9Kopa || gr.Avastha9Vikal)
                {
                    s = "";
                    if (gr.Avastha9Vikal)
                        s += Lang.TabVikalChar;    // nur deutsch als Bedeutung
                    if (gr.Avastha9Kopa)
                        s += Lang.TabKopaChar;     // nur deutsch als Bedeutung

                    t = vedStrings.Avastha9BehindertToString(gr.Avastha9Vikal, gr.Avastha9Kopa);
                }

                GridTools.AddCell(row, 4, s, t);

                // Column 5, under the Rank header, shows the dignity abbreviation, with the full
                // dignity text as the tooltip.
                GridTools.AddCell(row, 5,
                    vedStrings.DignityAbrToString(gr.Dignity, gr.Typ),
                    vedStrings.DignityToString(gr.Dignity, gr.Typ)
                    );
                
                // av6 , hier mit kürzerer Schrift als oben bei den Spaltenerstellungen Font=courierFont
                iGCell c = row.Cells[6];
                // The cell reference is taken before AddCell and its font is set afterwards. The
                // cell shows the short Av6 form (false) and the tooltip shows the long form
                // (true).
                GridTools.AddCell(row, 6,
                    vedStrings.Avastha6ToString(gr.Av6, false),
                    vedStrings.Avastha6ToString(gr.Av6, true)
                    );
                c.Font = courierFont;

                // av12 
                s = (int)gr.AV12 + ". "
                    + vedStrings.Avastha12ToString(gr.AV12)
                    + " = "
                    + vedStrings.Avastha12InfoToString(gr.AV12)     // für die arabischen Benennungen
                    + "\n" 
                    + vedStrings.Avastha12SubStateMeaningToString(gr.AV12SubState)
                    + "\n\n"
                    + vedStrings.Avastha12InfoToString(gr.AV12, gr.Typ)
                    ;
                // The cell shows the Av12 number followed by a substate marker. The tooltip is the
                // multi-line text in s: number, name, info, substate meaning, a blank line, then
                // the graha-specific info.
                GridTools.AddCell(row, 7,
                    System.Convert.ToString((int)gr.AV12)
                    + vedStrings.Avastha12SubStateToString(gr.AV12SubState, gr.AV12Effect),
                s);

                // CS
                s = "";
                t = "";
                // Filled only when the Shadbal total is positive, otherwise left empty. For
                // example, a total of 85 with StrongCount 3 shows as the war marker + "85%3".
                if (gr.Shadbal.Total > 0)
                {
                    s = vedStrings.GrahaWarToString(gr.Yudhdh) + gr.Shadbal.Total.ToString() + "%" + gr.Shadbal.StrongCount;
                    t = vedStrings.GrahaWarMeaningToString(gr.Yudhdh) + "\n\n";

                    t += vedStrings.StrongShadbalPartsToString (gr.Shadbal);

                    // The rounded percentage without yuddha is added only when the graha is in a
                    // graha war.
                    if (gr.Yudhdh != GrahaWar.None)
                        t += "\n" + Lang.TabPercentWithoutYuddha + ": " + Math.Round (gr.Shadbal.TotalWithoutYuddha);

                }
                GridTools.AddCell(row, 8, s, t);


                // VstPk
                s = "";
                // Formatted with at least two integer digits and one decimal, for example 7.4
                // becomes "07.4". A value of zero or less leaves the cell empty.
                if (gr.TVB > 0)
                {
                    s = gr.TVB.ToString("00.0");
                }
                GridTools.AddCell(row, 9, s);


                // FL
                GridTools.AddCell(row, 10, gr.fnL, vedStrings.FunctionalLordshipToString(gr.fnL));

            }
        }

        /// <summary>
        /// Builds the position and nakshatra table, with Lagna as the first row and columns 0 to
        /// 11. Column 3 shows Pakshbal for the Moon and the motion for every other graha.
        /// </summary>
        private void PrintWhitePage1()
        {
            // Kundali
            dalvinorGraha[] g = Client.GetKundali(_dataSource).Grahas;

            winTab.Cols.Add(Lang.TabGrahaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Graha);
            winTab.Cols.Add(Lang.TabRashiShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Rashi);
            GridTools.AddColumn (winTab, Lang.TabPosition, vedStrings.ListCaptionToString((int)WhiteListTable.Position), iGContentAlignment.MiddleRight);
            winTab.Cols.Add(Lang.TabMovementShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Movement);
            winTab.Cols.Add(Lang.TabSandhiShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Sandhi);
            GridTools.AddColumn(winTab, Lang.TabNvRShort, vedStrings.ListCaptionToString((int)WhiteListTable.NavamshRashi), iGContentAlignment.MiddleRight);
            GridTools.AddColumn (winTab, Lang.TabShRShort, vedStrings.ListCaptionToString((int)WhiteListTable.ShashtiamshRashiVargottama), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabNakshatraNrShort, vedStrings.ListCaptionToString((int)WhiteListTable.NakshatraNr), iGContentAlignment.MiddleRight);
            winTab.Cols.Add(Lang.TabNakshatra).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Nakshatra);
            winTab.Cols.Add(Lang.TabNakLordShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.NakshatraLord);
            // This column's Tag is a fixed string, not a ListCaptionToString lookup.
            winTab.Cols.Add(Lang.TabVirtualNakshatra).Tag = "Virtuelles Nakshatra";
            winTab.Cols.Add(Lang.TabCharaKarakShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.CharaKarak);

            // Rows add
            // für Spalten und Tags schon oben erledigt

            for (int i = 1; i < g.Length; i++)
            {
                dalvinorGraha gr = g[i];

                string s = "";
                string t = "";

                iGRow row;
                // Lagna is inserted at row 0, so it appears first wherever it sits in the array.
                // All other grahas are appended in array order.
                if (gr.Typ == Planets.Lagna)
                {
                    // Lagna as first grid row, optical reasons
                    row = winTab.Rows.Insert(0);
                }
                else
                {
                    row = winTab.Rows.Add();
                }

                GridTools.AddCell(row, 0,
                    vedStrings.GrahaAbrToString(gr.Typ, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString(gr.Typ)
                    + " / " + vedStrings.GrahaToString(gr.Typ, true)
                    );
                GridTools.AddCell(row, 1,
                    vedStrings.RaashiAbrToString(gr.Rashi, vedStrings.UseSanskrit).ToUpper(),
                    vedStrings.RaashiToString(gr.Rashi)
                    + " / " + vedStrings.RaashiToString(gr.Rashi, true)
                    );

                // Position
                s = gr.Longitude.ToString();
                // The tooltip gets the orientation meaning on a second line only when that meaning
                // is not empty.
                t = vedStrings.RaisingModeMeaningToString(gr.GrahaPositionOrientation);
                if (t.Length > 0)
                    s += "\n" + t;

                // The cell shows the longitude remainder within its sign plus the orientation
                // marker. The tooltip shows the full longitude.
                GridTools.AddCell(row, 2,
                    gr.Longitude.RemainderFrom30.ToString()
                    + vedStrings.RaisingModeToString(gr.GrahaPositionOrientation),
                    s
                    );

                // Pakshabala henceforward illegal
                if (gr.Typ == Planets.Moon)
                    GridTools.AddCell(row, 3,
                        vedStrings.PakshbalToString(gr.Pakshbal).ToString(),
                        vedStrings.PakshbalMeaningToString(gr.Pakshbal)
                        );
                else
                    GridTools.AddCell(row, 3,
                        vedStrings.GrahaMotionToString(gr.Motion).ToString(),
                        vedStrings.GrahaMotionMeaningToString(gr.Motion)
                        );

                // Column 4 is filled only for a positive Sandhi stage, otherwise it stays empty.
                if (gr.SandhiStage > 0)
                {
                    GridTools.AddCell(row, 4,
                        vedStrings.SandhiStageToString ((int)gr.SandhiStage),
                        vedStrings.SandhiStageMeaningToString ((int)gr.SandhiStage)
                        );
                }

                // Navamsh
                s = "";
                // The cell shows the navamsh sign number, with the vargottama character appended
                // when it is not a space. The tooltip is set only in that case.
                t = (int)gr.NavamshRaashi + "";
                if (gr.NavamshVargottama!=' ')
                {
                    t += gr.NavamshVargottama;
                    s = vedStrings.AmshVargottamaToString(gr.NavamshVargottama);
                }
                GridTools.AddCell(row, 5, t, s);

                // Shashtiamsh
                s = "";
                // Same pattern as the navamsh cell, for the shashtiamsh sign and its marker.
                t = (int)gr.ShashtiamshRaashi + "";
                if (gr.ShashtiamshVargottama != ' ')
                {
                    t += gr.ShashtiamshVargottama;
                    s = vedStrings.AmshVargottamaToString(gr.ShashtiamshVargottama);
                }
                GridTools.AddCell(row, 6, t, s);

                // Nakshatra

                // Helpinformationen zum Nakshatra besorgen
                //---
                Hashtable helpRow = Program.KundaliHelpSet.GetRowByObjektNr(HelpKundaliTable.Nakshatras, (int)gr.Nakshatra);
                // The help row for this nakshatra number gives the "name", "e" and "i" entries,
                // joined by " | ". The same text is the tooltip for columns 7 and 8.
                s = helpRow["name"] + " | " + helpRow["e"] + " | " + helpRow["i"];

                // Shows the number and paada as "nr.paada", for example "12.3".
                GridTools.AddCell (row, 7, ((int)gr.Nakshatra).ToString() + "." + gr.NakPaada, s);
                GridTools.AddCell(row, 8, vedStrings.NakshatraToString(gr.Nakshatra), s);
                GridTools.AddCell (row, 9,
                    vedStrings.GrahaAbrToString(gr.NakshatraLord, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString(gr.NakshatraLord, vedStrings.UseSanskrit)
                    );

                // Virtual Nakshatra
                Degree d = gr.Longitude - vedItemSizes.Raashi * (Client.GetKundali(_dataSource).Lagna.Rashi - 1);
                // The longitude is shifted back by (Lagna.Rashi - 1) sign sizes, so it is measured
                // from the start of the Lagna's sign; Lagna.Rashi 1 means no shift, and 3 means
                // two sign sizes. The cell shows the nakshatra segment of the shifted degree and
                // the paada within that segment, as "n.p".
                GridTools.AddCell(row, 10,
                   d.SegmentFromXDegreePart (vedItemSizes.Nakshatra).ToString()
                   + "."
                   + d.RemainderFromXDegree(vedItemSizes.Nakshatra).SegmentFromXDegreePart(vedItemSizes.Paada));

                // Chara-Karak
                GridTools.AddCell(row, 11,
                    vedStrings.CharaKarakToString(gr.CharaKarak),
                    vedStrings.CharaKarakMeaningToString(gr.CharaKarak)
                    );
            }
        }

        /// <summary>
        /// Builds the Av12, shashtiamsh, trimshamsha and rashmi table, with Lagna as the first row
        /// and columns 0 to 9. Most cells have no tooltip.
        /// </summary>
        private void PrintWhitePage2()
        {
            // Kundali
            dalvinorGraha[] g = Client.GetKundali(_dataSource).Grahas;

            winTab.Cols.Add(Lang.TabGrahaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Graha);
            winTab.Cols.Add(Lang.TabAV12Long).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Av12);
            winTab.Cols.Add(Lang.Shashtiamsh).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Shashtiamsh);
            winTab.Cols.Add(Lang.TabShashtiamshLordShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.ShashtiamshLord);
            GridTools.AddColumn(winTab, Lang.TabShashtiamshNrShort, vedStrings.ListCaptionToString((int)WhiteListTable.ShashtiamshNr), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabShashtiamshRashiShort, vedStrings.ListCaptionToString((int)WhiteListTable.ShashtiamshRashi), iGContentAlignment.MiddleRight);
            winTab.Cols.Add(Lang.TabTrimshamshaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Trimshamshaka);
            GridTools.AddColumn(winTab, Lang.TabRashmiShort, vedStrings.ListCaptionToString((int)WhiteListTable.Rashmi), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabArgalaShort, vedStrings.ListCaptionToString((int)WhiteListTable.Argala), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabRekhasShort, vedStrings.ListCaptionToString((int)WhiteListTable.Rekhas), iGContentAlignment.MiddleRight);

            // Rows add
            // für Spalten und Tags schon oben erledigt

            for (int i = 1; i < g.Length; i++)
            {
                dalvinorGraha gr = g[i];

                iGRow row = null;
                if (gr.Typ == Planets.Lagna)
                {
                    // Lagna as first grid row, optical reasons
                    row = winTab.Rows.Insert(0);
                }
                else
                {
                    row = winTab.Rows.Add();
                }

                GridTools.AddCell(row, 0,
                    vedStrings.GrahaAbrToString(gr.Typ, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString(gr.Typ)
                    + " / " + vedStrings.GrahaToString(gr.Typ, true)
                    );
                GridTools.AddCell(row, 1,
                    vedStrings.Avastha12ToString(gr.AV12)
                    );
                GridTools.AddCell(row, 2,
                    vedStrings.ShashtiamshToString(gr.Shashtiamsh)
                    );
                GridTools.AddCell(row, 3,
                    vedStrings.ShashtiamshNatureToString(gr.Shashtiamsh.Nature),
                    vedStrings.ShashtiamshNatureMeaningToString(gr.Shashtiamsh.Nature)
                    );
                GridTools.AddCell(row, 4,
                    gr.Shashtiamsh.Nr.ToString()
                    );
                GridTools.AddCell(row, 5,
                   ((int)gr.ShashtiamshRaashi).ToString()
                   );
                GridTools.AddCell (row, 6,
                    vedStrings.GrahaAbrToString (gr.Trimshamsha, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString (gr.Trimshamsha, vedStrings.UseSanskrit)
                    );
                // The rashmi value is shown with one decimal followed by the rising-mode marker,
                // and the tooltip holds that marker's meaning.
                string s = vedStrings.RaisingModeMeaningToString(gr.RashmiRaising);
                GridTools.AddCell(row, 7,
                    gr.Rashmi.ToString("0.0") + vedStrings.RaisingModeToString(gr.RashmiRaising),
                    s
                    );
                // The argala value is shown with one decimal and no tooltip.
                GridTools.AddCell(row, 8,
                    gr.Argala.ToString("0.0")
                    );
                GridTools.AddCell(row, 9,
                    gr.Rekhas.ToString()
                    );
            }
        }

        /// <summary>
        /// Builds the Dashvarga yoga table with one row per graha, skipping index 0 and any Lagna
        /// entry.
        /// </summary>
        private void PrintWhitePage3()
        {
            Font courierFont = new Font("Courier New", 11f, FontStyle.Regular, GraphicsUnit.Pixel);

            // Kundali
            dalvinorGraha[] g = Client.GetKundali(_dataSource).Grahas;

            winTab.Cols.Add(Lang.TabGrahaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Graha);
            winTab.Cols.Add(Lang.TabLordShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.DYogasBhavaLordship);
            winTab.Cols.Add(Lang.TabGoodVargasCountShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.GoodVargaCount);
            winTab.Cols.Add(Lang.TabDashvargaYogasShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.DashngaBhaga);
            winTab.Cols.Add(Lang.TabStatus).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.DashngaBhagaCancelStatus);
            winTab.Cols.Add(Lang.TabCancellation).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.DashngaBhagaCancelType);
            winTab.Cols.Add(Lang.TabVargottamasShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Vargottamas);
            winTab.Cols.Add(Lang.TabIshtaKashtaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.IshtaKashtaPhala);

            // Rows add
            // für Spalten und Tags schon oben erledigt

            for (int i = 1; i < g.Length; i++)
            {
                dalvinorGraha gr = g[i];

                if (gr.Typ == Planets.Lagna)
                    continue;

                iGRow row = winTab.Rows.Add();

                GridTools.AddCell(row, 0,
                    vedStrings.GrahaAbrToString(gr.Typ, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString(gr.Typ)
                    + " / " + vedStrings.GrahaToString(gr.Typ, true)
                    );
                GridTools.AddCell(row, 1,
                    gr.DashvargaYogasBhavaLordship
                    );
                GridTools.AddCell(row, 2,
                    gr.DashvargaYogaGoodVargas.ToString()
                    );
                // The yoga name is shown in lower case when the yoga is cancelled, so cancelled
                // entries stand out in the grid.
                string s = vedStrings.DashvargaYogaToString ((int)gr.DashvargaYogaGoodVargas);
                if (gr.DashvargaYogaCancel == true)
                    s = s.ToLower();
                GridTools.AddCell(row, 3,
                    s
                    );
                GridTools.AddCell(row, 4,
                    vedStrings.DashvargaYogaCancelToString (gr.DashvargaYogaCancel)
                    );
                s = gr.DashvargaYogaCancelReason;
                // An empty cancel reason shows as "-----". The tooltip comes from the string
                // overload of DashvargaYogaToString.
                if (s.Length == 0)
                    s = "-----";
                // As in the Av6 column, the cell reference is taken first and given the Courier
                // font after AddCell.
                iGCell c = row.Cells[5];
                GridTools.AddCell(row, 5,
                    s,
                    vedStrings.DashvargaYogaToString(s)
                    );
                c.Font = courierFont;
                string hint = "";
                s = gr.VargottamasCount.ToString();
                // The cell shows the vargottama count, with the extra character appended when it
                // is not a space. The hint tooltip is set only in that case.
                if (gr.VargottamasExtra != ' ')
                {
                    s += gr.VargottamasExtra.ToString();
                    hint = vedStrings.ListCaptionToString ((int)WhiteListTable.VargottamasExtraCell);
                }
                GridTools.AddCell(row, 6, s, hint);
                // Filled only when both values are positive, for example Ishta 30 and Kashta 12
                // show as "30/12". Otherwise the cell stays empty.
                if (gr.Ishta > 0 && gr.Kashta > 0)
                {
                    GridTools.AddCell(row, 7, gr.Ishta+"/"+gr.Kashta);
                }

            }
        }

        /// <summary>
        /// Shows the argala table in two halves of seven columns each, separated by an empty
        /// column. Rows 1 to 6 pair bhava n on the left with bhava n+6 on the right, and a seventh
        /// row pairs Rahu with Ketu.
        /// </summary>
        private void PrintArgala ()
        {
            winTab.Cols.Add (Lang.TabBhavaShort).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Bhava);
            winTab.Cols.Add (Lang.TabArgalaBenefactorShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Benefactor);
            winTab.Cols.Add (Lang.TabArgalaMalefactorShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Malefactor);
            winTab.Cols.Add (Lang.TabArgalaCancellationShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Cancellation);
            GridTools.AddColumn(winTab, Lang.TabArgalaBhavaCountShort, vedStrings.ListCaptionToString((int)WhiteListTable.BhavaArgala), iGContentAlignment.MiddleRight);
            GridTools.AddColumn (winTab, Lang.TabArgalaLordCountShort, vedStrings.ListCaptionToString((int)WhiteListTable.LordArgala), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabArgalaSumShort, vedStrings.ListCaptionToString((int)WhiteListTable.ArgalaSum), iGContentAlignment.MiddleRight);

            // A blank spacer column of width 5 at index 7 separates the two halves.
            winTab.Cols.Add ("", 5);

            winTab.Cols.Add (Lang.TabBhavaShort).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Bhava);
            winTab.Cols.Add (Lang.TabArgalaBenefactorShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Benefactor);
            winTab.Cols.Add (Lang.TabArgalaMalefactorShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Malefactor);
            winTab.Cols.Add (Lang.TabArgalaCancellationShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Cancellation);
            GridTools.AddColumn(winTab, Lang.TabArgalaBhavaCountShort, vedStrings.ListCaptionToString((int)WhiteListTable.BhavaArgala), iGContentAlignment.MiddleRight);
            GridTools.AddColumn(winTab, Lang.TabArgalaLordCountShort, vedStrings.ListCaptionToString((int)WhiteListTable.LordArgala), iGContentAlignment.MiddleRight);
            GridTools.AddColumn (winTab, Lang.TabArgalaSumShort, vedStrings.ListCaptionToString((int)WhiteListTable.ArgalaSum), iGContentAlignment.MiddleRight);

            // The loop reads up to row index 13, so this table needs at least 14 rows.
            WhiteWindow.ArgalaDataTable p = Client.GetKundali(_dataSource).Results.WhiteWindowSet.Argala;

            // beginnt mit [0]

            for (int i = 0; i < 7; i++)
            {
                iGRow row = winTab.Rows.Add();

                // For i from 0 to 5, the left half reads row i and the right half reads row i+6;
                // for example, i = 2 pairs bhava 3 with bhava 9.
                WhiteWindow.ArgalaRow r = (WhiteWindow.ArgalaRow)p.Rows[i];
                WhiteWindow.ArgalaRow s = (WhiteWindow.ArgalaRow)p.Rows[i + 6];
                // For the last row both references are replaced: row 12 (Rahu) goes to the left
                // half and row 13 (Ketu) to the right.
                if (i == 6)
                {
                    r = (WhiteWindow.ArgalaRow)p.Rows[i + 6];   // Rāḥu
                    s = (WhiteWindow.ArgalaRow)p.Rows[i + 6 + 1];   // Ketu
                }

                //H1
                string h = System.Convert.ToString(i + 1);
                // The label "7" is replaced by the Rahu abbreviation for the last row.
                if (i == 6)
                    h = vedStrings.GrahaAbrToString(Planets.Rahu, vedStrings.UseSanskrit);
                GridTools.AddCell(row, 0, h );

                // Ben
                PrintArgalaRow(r, row, 1);

                // Spalte zum Abtrennen mit Leere füllen
                GridTools.AddCell(row, 7, "");

                // H2
                h = System.Convert.ToString(i + 7);
                // The label "13" is replaced by the Ketu abbreviation for the last row.
                if (i == 6)
                    h = vedStrings.GrahaAbrToString(Planets.Ketu, vedStrings.UseSanskrit);
                GridTools.AddCell(row, 8, h);

                // Ben
                PrintArgalaRow(s, row, 9);
            }
        }

        /// <summary>
        /// Fills six consecutive columns starting at i. Called with 1 this fills columns 1 to 6,
        /// and with 9 it fills columns 9 to 14.
        /// </summary>
        private void PrintArgalaRow(WhiteWindow.ArgalaRow Item, iGRow Row, int i)
        {
            GridTools.AddCell(Row, i, Item.Ben);
            GridTools.AddCell(Row, i+1, Item.Mal);
            // A cancellation value of "0" is shown as an empty cell.
            string _can = Item.Cancellation == "0" ? "" : Item.Cancellation;
            GridTools.AddCell(Row, i + 2, _can);
            GridTools.AddCell(Row, i + 3, Item.BhavaArgala);
            GridTools.AddCell(Row, i + 4, Item.Lord);
            GridTools.AddCell(Row, i + 5, Item.Total);
        }

        /// <summary>
        /// Shows the bhavabala table as two halves of five columns each, separated by an empty
        /// column. Each of the six rows pairs bhava n (data row n-1) with bhava n+6 (data row n+5),
        /// so twelve data rows are read.
        /// </summary>
        private void PrintBhavabala()
        {
            winTab.Cols.Add (Lang.TabBhavaShort).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Bhava);
            winTab.Cols.Add (Lang.TabBhavabalaLordShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.LordOfBhava);
            winTab.Cols.Add(Lang.TabBhavabalaComparableShadbalaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Cs);
            winTab.Cols.Add(Lang.TabBhavabalaRupaVirupaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.BhavaBalaRV);
            winTab.Cols.Add(Lang.TabBhavabalaComparableShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.ComparableBhavabala);
            // A blank spacer column of width 5 at index 5. The right half uses columns 6 to 10.
            winTab.Cols.Add("", 5);

            // ab 6

            winTab.Cols.Add (Lang.TabBhavaShort).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Bhava);
            winTab.Cols.Add (Lang.TabBhavabalaLordShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.LordOfBhava);
            winTab.Cols.Add(Lang.TabBhavabalaComparableShadbalaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.Cs);
            winTab.Cols.Add(Lang.TabBhavabalaRupaVirupaShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.BhavaBalaRV);
            winTab.Cols.Add(Lang.TabBhavabalaComparableShort).Tag = vedStrings.ListCaptionToString((int)WhiteListTable.ComparableBhavabala);

            WhiteWindow.BhavabalaDataTable p = Client.GetKundali(_dataSource).Results.WhiteWindowSet.Bhavabala;

            for (int i = 0; i < 6; i++)
            {
                iGRow row =  winTab.Rows.Add();
                
                WhiteWindow.BhavabalaRow r = (WhiteWindow.BhavabalaRow)p.Rows[i];
                WhiteWindow.BhavabalaRow s = (WhiteWindow.BhavabalaRow)p.Rows[i+6];

                GridTools.AddCell(row, 0, System.Convert.ToString(i + 1));
                PrintBhavabalaRow (r, row, 1);

                // Leerspalte
                GridTools.AddCell(row, 5, "");

                GridTools.AddCell(row, 6, System.Convert.ToString(i + 7));
                PrintBhavabalaRow (s, row, 7);
            }
        }
            
        /// <summary>
        /// Fills four consecutive columns starting at i: columns 1 to 4 for the left half and 7 to
        /// 10 for the right half.
        /// </summary>
        private void PrintBhavabalaRow(WhiteWindow.BhavabalaRow Item, iGRow Row, int i)
        {
            GridTools.AddCell(Row, i, Item.Ld);
            GridTools.AddCell(Row, i+1, Item.CSB);
            GridTools.AddCell(Row, i+2, Item.BhRV);
            GridTools.AddCell(Row, i+3, Item.CBhB);
        }

        /// <summary>
        /// Drishtipindas der Bhavas
        /// </summary>
        private void PrintDPOn()
        {
            // Column 0 holds the graha label, and columns 1 to 12 are headed by the bhava numbers.
            winTab.Cols.Add(Lang.TabDrishtiPindasShort);
            for (int i = 1; i <= 12; i++)
            {
                winTab.Cols.Add(i.ToString());
            }

            // One row for each Planets value from 1 to 9, cast from the loop counter.
            for (int i = 1; i <= 9; i++)
            {
                iGRow row = winTab.Rows.Add();

                GridTools.AddCell (row, 0,
                    vedStrings.GrahaAbrToString ((Planets)i, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString ((Planets) i, vedStrings.UseSanskrit)
                    );

                for (int j = 1; j <= 12; j++)
                {
                    // DPOn is indexed [graha, bhava]. Only positive values are written, so a zero
                    // leaves the cell empty.
                    int d = Client.GetKundali(_dataSource).Results.DPOn[i, j];
                    if (d>0)
                        GridTools.AddCell(row, j, d.ToString (), null);
                }
            }
        }

        /// <summary>
        /// Drishtipindas der Grahas
        /// </summary>
        private void PrintDPOnto()
        {
            // The columns are the grahas 1 to 9 in the same order as the rows, so the grid is a
            // 9×9 graha matrix.
            winTab.Cols.Add(Lang.TabDrishtiPindasShort);
            for (int i = 1; i <= 9; i++)
            {
                winTab.Cols.Add(vedStrings.GrahaAbrToString((Planets)i, vedStrings.UseSanskrit)).Tag = vedStrings.GrahaToString((Planets)i, vedStrings.UseSanskrit);
            }

            for (int i = 1; i <= 9; i++)
            {
                iGRow row = winTab.Rows.Add();
                
                GridTools.AddCell(row, 0, 
                    vedStrings.GrahaAbrToString((Planets)i, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString((Planets)i, vedStrings.UseSanskrit)
                    );

                for (int j = 1; j <= 9; j++)
                {
                    // The first index is the column's graha (j) and the second is the row's graha
                    // (i). Positive values are shown as numbers, anything else as "..".
                    int d = Client.GetKundali(_dataSource).Results.DPOnto[j,i];
                    if (d>0)
                        
                        GridTools.AddCell(row, j, d.ToString(),null);
                    else
                        GridTools.AddCell(row, j, "..", null);
                }
            }
        }

        /// <summary>
        /// Sambandha
        /// </summary>
        private void PrintSambandha ()
        {
            // Same 9×9 graha layout as PrintDPOnto, with the Sambandha codes taken from the
            // kundali results.
            winTab.Cols.Add (Lang.TabSambandhaShort).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Sambandha);
            for (int i = 1; i <= 9; i++)
            {
                winTab.Cols.Add (vedStrings.GrahaAbrToString((Planets)i, vedStrings.UseSanskrit)).Tag = vedStrings.GrahaToString((Planets)i, vedStrings.UseSanskrit);
                }

            string[,] S = Client.GetKundali(_dataSource).Results.Sambandha;

            for (int i = 1; i <= 9; i++)
            {
                iGRow row = winTab.Rows.Add ();

                GridTools.AddCell(row, 0,
                    vedStrings.GrahaAbrToString((Planets)i, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString((Planets)i, vedStrings.UseSanskrit)
                    );

                for (int j = 1; j <= 9; j++)
                {
                    // Indexed [column graha, row graha], like DPOnto. Every cell is filled, and
                    // the tooltip comes from SambandhaToString for that code.
                    string s = S[j,i];
                    GridTools.AddCell(row, j, s, vedStrings.SambandhaToString(s));
                }
            }
        }

        /// <summary>
        /// Reads Client.OriginalBirthData.Kundali, not the kundali chosen by DataSource, so the
        /// Hora table does not change with the Radix or Gochar setting.
        /// </summary>
        private void PrintHoraTable ()
        {
            dalvinorTables.HoraTableEntry[] t = dalvinorTables.CalcHoraTable (Client.OriginalBirthData.Kundali);

            winTab.Cols.Add (Lang.Graha).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Graha);
            winTab.Cols.Add (Lang.Lord).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Av12);
            winTab.Cols.Add (Lang.TabHTAuspiciousEffect).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Shashtiamsh);
            winTab.Cols.Add (Lang.TabHTOddEvenPowerful).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.ShashtiamshLord);
            winTab.Cols.Add (Lang.TabHTEffectivity).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Trimshamshaka);

            // beginnt bei 1
            for (int i = 1; i < t.Length; i++)
            {
                // The loop starts at 1, so entry 0 of the computed table is not shown.
                dalvinorTables.HoraTableEntry r = t[i];
                iGRow row = winTab.Rows.Add();

                GridTools.AddCell (row, 0,
                    vedStrings.GrahaAbrToString (r.Graha, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString (r.Graha) + " / " + vedStrings.GrahaToString (r.Graha, true)
                    );
                GridTools.AddCell (row, 1,
                    vedStrings.GrahaAbrToString (r.Lord, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString (r.Lord) + " / " + vedStrings.GrahaToString (r.Lord, true)
                    );
                // The effect and strength flags are shown as yes/no text, and Wirksam is shown as
                // a strength level via StrengthToString.
                GridTools.AddCell (row, 2, vedStrings.YesNoToString (r.Effekt));
                GridTools.AddCell (row, 3, vedStrings.YesNoToString (r.Stark));
                GridTools.AddCell (row, 4, vedStrings.StrengthToString ((int)r.Wirksam));
            }


        }

        /// <summary>
        /// Like the Hora table, this reads the original birth kundali and skips entry 0.
        /// </summary>
        private void PrintTrimshamshTable ()
        {
            dalvinorTables.TrimshamshTableEntry[] t = dalvinorTables.CalcTrimshamshTable (Client.OriginalBirthData.Kundali);

            winTab.Cols.Add (Lang.Graha).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Graha);
            winTab.Cols.Add (Lang.Lord).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Av12);
            winTab.Cols.Add (Lang.Rank).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Shashtiamsh);
            winTab.Cols.Add (Lang.TabTTEffectivity).Tag = vedStrings.ListCaptionToString ((int)WhiteListTable.Trimshamshaka);

            // beginnt bei 1
            for (int i = 1; i < t.Length; i++)
            {
                dalvinorTables.TrimshamshTableEntry r = t[i];
                iGRow row = winTab.Rows.Add ();

                GridTools.AddCell (row, 0,
                    vedStrings.GrahaAbrToString (r.Graha, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString (r.Graha) + " / " + vedStrings.GrahaToString (r.Graha, true)
                    );
                GridTools.AddCell (row, 1,
                    vedStrings.GrahaAbrToString (r.Lord, vedStrings.UseSanskrit),
                    vedStrings.GrahaToString (r.Lord) + " / " + vedStrings.GrahaToString (r.Lord, true)
                    );
                // Rang is shown as friendship text under the Rank header. Wirksam is shown as a
                // strength level in the last column.
                GridTools.AddCell (row, 2, vedStrings.FriendshipToString (r.Rang));
                GridTools.AddCell (row, 3, vedStrings.StrengthToString ((int)r.Wirksam));
            }
        }
    }
}
