/*
 * Lets the user pick a date range, a daily hour window and a step in minutes, then fills a
 * timeline with per-frame scores and shows the selected frame on gauges, warning icons and a
 * horoscope view. A calculation starts either from btnBerechnen_Click or from CalcAktuell, which
 * the auto-mode check box and its timer drive. Each calculation builds a fresh ScoringCache,
 * rebuilds the timeline rows in PrepareTimeline and sets the timeline's date interval. The
 * timeline then asks for each frame's data through RequireDataItem and signals the end through
 * EndDataRead, where maximum and minimum markers are placed. Frame selection writes into the
 * gauges by fixed gauge, scale and marker indexes, so those depend on the order in which
 * InitializeComponent builds the gauges.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using SYMEVIO.Code;
using SYMEVIOCore;
using Infragistics.Win;
using Infragistics.UltraGauge.Resources;
using TorraVex;
using TorraVex.Date;
using VelteVo;
using VelteVo.Timeline;
using SYMEVIOCore.Scoring;

namespace SYMEVIO.Parts
{
    public partial class TimePlannerUC : symevioPart
    {
        /// <summary>
        /// Replaced by every calculation and read by RequireDataItem, FrameSelected (for
        /// RelativeAbsMaxValue) and DataComplete. It stays null until the first calculation, so it
        /// must be set before the timeline requests frame data.
        /// </summary>
        ScoringCache _scoringCache;
        /// <summary>
        /// Together with _lastResultLineHit, remembers the frame and row last under the mouse so
        /// FrameHit can skip rebuilding the same tooltip.
        /// </summary>
        TimelineFrame _lastFrameHit;
        TimelineRow _lastResultLineHit;

        /// <summary>
        /// Assigned only outside designer mode. CalcEclipse writes the eclipse summary into
        /// ttEclipse, and FrameHit feeds ttTimeline.
        /// </summary>
        VelteVo.ToolTipProviderItem ttTimeline;
        VelteVo.ToolTipProviderItem ttEclipse;

        /// <summary>
        /// Stays true until the first DataComplete. Init uses it so a client change only
        /// recalculates once a timeline has been filled at least once.
        /// </summary>
        bool _firstDraw = true;
        /// <summary>
        /// Captured once after InitializeComponent, so each calculation appends the place to the
        /// original caption instead of to the previous suffix.
        /// </summary>
        string groupTimelineDefaultText = "";

        public TimePlannerUC()
        {
            _typ = PartType.TimePlanner;
            this.Caption = "Vedischer Zeit-Optimierer (Muhurta Tool);Vedic Time Optimizer;Vedischer Zeit-Optimierer (Muhurta Tool)";
            OptimalSize.Width = 665;
            OptimalSize.Height = 650;
            // Must come before any control access below, since the controls are created here.
            this.InitializeComponent();
            symevioTools.CommitTypedValue(nudInterval);
            groupTimelineDefaultText = this.groupTimeline.Text;

            // Overrides the Primary data source set in InitializeComponent, so the list and the
            // horoscope view both work on the secondary data item.
            this.whiteListUC1.DataSource = symevioClientDataItemType.Secondary;
            this.kundaliUC1.Horoskop.HkBase.DefaultDataItem = symevioClientDataItemType.Secondary;
            this.kundaliUC1.Horoskop.HkBase.FixedCaption = Lang.AstroMonitor;
            this.kundaliUC1.Horoskop.HkBase.HideGochar = true;

            // Tooltips are registered only at run time, so ttEclipse and ttTimeline stay null in
            // the designer.
            if (!Program.IsInDesignerMode)
            {
                Program.Tips.RegisterControl(this, this.btnMarkerAdd, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOAddMarkerTitle, Lang.TipTOAddMarker);
                Program.Tips.RegisterControl(this, this.btnMarkerDelete, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTORemoveMarkerTitle, Lang.TipTORemoveMarker);
                Program.Tips.RegisterControl(this, this.btnZoomIn, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOZoomInTitle, Lang.TipTOZoomIn);
                Program.Tips.RegisterControl(this, this.btnZoomOut, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOZoomOutTitle, Lang.TipTOZoomOut);
                Program.Tips.RegisterControl(this, this.chkPosMarker, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOShowPositiveMarkersTitle, Lang.TipTOShowPositiveMarkers);
                Program.Tips.RegisterControl(this, this.chkNegMarker, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOShowNegativeMarkersTitle, Lang.TipTOShowNegativeMarkers);
                Program.Tips.RegisterControl(this, this.lnkOrt, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOPlaceTitle, Lang.TipTOPlace);
                Program.Tips.RegisterControl(this, this.chkAktuell, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOAutoModeTitle, Lang.TipTOAutoMode);
                Program.Tips.RegisterControl(this, this.btnAnleitung, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOHelpTitle, Lang.TipTOHelp);
                Program.Tips.RegisterControl(this, this.btnBerechnen, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOCalcTitle, Lang.TipTOCalc);
                Program.Tips.RegisterControl(this, this.labSankranti, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.Sankranti, Lang.TipTOSankranti);
                Program.Tips.RegisterControl(this, this.label21, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.Yuddha, Lang.TipTOYuddha);
                Program.Tips.RegisterControl(this, this.label20, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.Kopa, Lang.TipTOKopa);
                Program.Tips.RegisterControl(this, this.label19, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOLagnaSandhiTitle, Lang.TipTOLagnaSandhi);
                Program.Tips.RegisterControl(this, this.label18, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.TipTOGrahaSandhiTitle, Lang.TipTOGrahaSandhi);
                Program.Tips.RegisterControl(this, this.gaugeDetail, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.Indicator, Lang.FrmTimeOptimizer1Speedo);
                Program.Tips.RegisterControl(this, this.gaugeTotal, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.Indicator, Lang.FrmTimeOptimizer2Speedo);
                Program.Tips.RegisterControl(this, this.gaugeRelTotal, VelteVo.ToolTipProvider.TipShowMode.LeftBottom, Lang.Indicator, Lang.FrmTimeOptimizer3Speedo);
                // Eclipse
                ttEclipse = Program.Tips.RegisterControl(this, this.labEclipse, VelteVo.ToolTipProvider.TipShowMode.AlwaysVisible, Lang.Eclipses, Lang.PromptNone);
                // Timeline
                ttTimeline = Program.Tips.RegisterControl(this, this.timeline1, VelteVo.ToolTipProvider.TipShowMode.AutomaticBottom, "", "");
            }

            // Replaces the fixed dates and interval set in InitializeComponent with today-based
            // defaults.
            this.InitTimeControls();
            this.InitTimeInterval();
            // Legend
            Bitmap bmp = new Bitmap(this.pbLegende.Width, this.pbLegende.Height);
            // The legend is drawn once into a bitmap sized to the picture box as it is at
            // construction.
            SYMEVIO.Code.ScoringDataDrawProvider.DrawLegend(bmp);
            this.pbLegende.Image = bmp;
        }

        /// <summary>
        /// Forwards the update to both child parts first, so they refresh even when no client is
        /// loaded.
        /// </summary>
        public override void Init(PartUpdateMode Mode)
        {
            this.whiteListUC1.ParentLayout = this.ParentLayout;
            this.whiteListUC1.Init(Mode);

            this.kundaliUC1.ParentLayout = this.ParentLayout;
            this.kundaliUC1.Init(Mode);

            // The place link, the calculate button and auto mode are usable only when a client is
            // loaded. Without one, Init stops after this.
            this.lnkOrt.Enabled = (Client != null);
            this.btnBerechnen.Enabled = (Client != null);
            this.chkAktuell.Enabled = (Client != null);

            if (Client == null) return;

            switch (Mode)
            {
                // For these modes, refreshes the place text, selects the frame of the current
                // transit date without recalculating, and rebuilds the horoscope view.
                case PartUpdateMode.ClientChanged:
                case PartUpdateMode.GocharDateSync:
                case PartUpdateMode.GocharDateChanged:
                case PartUpdateMode.GocharPlaceChanged:
                case PartUpdateMode.Repaint:
                    this.DisplayGocharPlace();
                    // Select Current Transit Date Frame
                    timeline1.SetSelectedFrame(timeline1.DrawProvider.FindFrameByDate(Client.GocharData.PlaceLocal.Date), false);
                    // Update Kundali
                    this.kundaliUC1.Horoskop.HkBase.CreateView(Client, false, true);
                    break;
            }
            // After a client change, reruns the manual calculation only when one has completed
            // before and auto mode is off. Auto mode recalculates on its own timer.
            if (!_firstDraw && Mode == PartUpdateMode.ClientChanged && !chkAktuell.Checked) btnBerechnen_Click(btnBerechnen, EventArgs.Empty);
        }

        public override void DeInit()
        {
            // Removes the tooltips that the constructor registered for this part.
            Program.Tips.RemoveTips(this);
            base.DeInit();
        }

        private void InitTimeControls()
        {
            // Begin is today at midnight, and end is four days later. These values are also
            // restored when the begin date lies too far in the past.
            dtpBegin.Value = DateTime.Now.Date;
            dtpEnd.Value = DateTime.Now.Date.AddDays(4);
        }

        private void InitTimeInterval()
        {
            // The step is 20 minutes. The designer limits the control to 10..1440, and this value
            // is restored when the step is 90 or more.
            nudInterval.Value = 20;
        }

        private void DisplayGocharPlace()
        {
            SYMEVIOCore.symevioClientDataItem pl = Client.GocharData;

            // Builds the link text from the position, its time zone string and its DST value.
            lnkOrt.Text = String.Format("{0} ({1}:{2}, {3}:{4})",
                pl.Pos,
                Lang.TimezoneShort,
                pl.PlaceLocal.TimeZoneString,
                Lang.DSTShort,
                pl.PlaceLocal.DST);
        }

        ScoringDataDrawProvider MaxListScoringTest(ScoringDataDrawProvider Value1, ScoringDataDrawProvider Value2)
        {
            // Returns the provider with the larger hour-quality AbsSum. On a tie it returns
            // Value1.
            return Value1.Results.QualityHour.KundaliScore.AbsSum >= Value2.Results.QualityHour.KundaliScore.AbsSum ? Value1 : Value2;
        }

        ScoringDataDrawProvider MinListScoringTest(ScoringDataDrawProvider Value1, ScoringDataDrawProvider Value2)
        {
            // Returns the provider with the smaller hour-quality AbsSum. On a tie it returns
            // Value1.
            return Value1.Results.QualityHour.KundaliScore.AbsSum <= Value2.Results.QualityHour.KundaliScore.AbsSum ? Value1 : Value2;
        }

        bool CheckForChangedDST(AstroDateRange Range)
        {
            bool dst = false;
            // When the atlas reports a time zone change inside the range, shows an error and
            // returns false, and both callers then abort.
            if (DataCmd.Item.Atlas.IsTimeZoneChangeInRange(Client.GocharData.Pos, Range, ref dst))
            {
                MessageBox.Show(Lang.PromptTimeOptimizerDSTChanged, Lang.PromptTimeOptimizerDSTChangedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void PrepareTimeline()
        {
            // Rows are rebuilt for every calculation. Each AddScore gets a ScoreType id, which
            // FrameHit later reads back as the row's DataIndex. Headers group the hour-quality
            // rows and the day-quality rows.
            timeline1.Rows.Clear();
            timeline1.Rows.AddHeader(Lang.TOResultHourQualityTitle, null, Lang.TOResultHourQuality);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.KundaliPoints, Lang.TOResultLagnaShortCaption, Lang.TOResultLagnaLongCaption, Lang.TOResultLagna, 2);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.KundaliBar, Lang.TOResultEnergyShortCaption, Lang.TOResultEnergyLongCaption, Lang.TOResultEnergy);
            timeline1.Rows.AddHeader(Lang.TOResultDayQualityTitle, null, Lang.TOResultDayQuality);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.MuhurtaTotal, Lang.TOResultMuhurtaTotalShortCaption, Lang.TOResultMuhurtaTotalLongCaption, Lang.TOResultMuhurtaTotal, 2);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.Tarabala, Lang.TOResultTarabalaTitle, null, Lang.TOResultTarabala);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.Chandrabala, Lang.TOResultChandrabalaTitle, null, Lang.TOResultChandrabala);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.Nakshatra, Lang.Nakshatra, null, Lang.TOResultNakshatra);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.Tithi, Lang.Tithi, null, Lang.TOResultTithi);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.Weekday, Lang.Weekday, null, Lang.TOResultWeekday);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.MuhurtaYoga, Lang.TOResultMuhurtaYogasShortCaption, Lang.TOResultMuhurtaYogasLongCaption, Lang.TOResultMuhurtaYogas);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.Karana, Lang.Karana, null, Lang.TOResultKarana);
            timeline1.Rows.AddScore((int)ScoringResultItem.ScoreType.Yoga, Lang.Yoga, null, Lang.TOResultYoga);
        }

        private void btnBerechnen_Click(object sender, EventArgs e)
        {
            // Calc for Time
            chkAktuell.Checked = false;
            // Starting a manual calculation ends auto mode. Unchecking the box raises
            // CheckedChanged, and the timer is also stopped here directly.
            timerAktuell.Enabled = false;

            // Valid Input?
            if (dtpBegin.Value > dtpEnd.Value)
            {
                // An end date before the begin date aborts with no change to the timeline.
                MessageBox.Show(Lang.ErrorEndBeforeStart, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Realize Timespan Begin and End
            // Text that is no whole number counts as 0; the hours are held to what the timeline
            // takes (start 0-23, end 0-24).
            int aStart = Math.Max(0, Math.Min(23, Conv.ToInt32(this.txtSpanStart.Text, 0)));
            int aEnd = Math.Max(0, Math.Min(24, Conv.ToInt32(this.txtSpanEnd.Text, 0)));

            // Range
            AstroDateRange range;
            // The hour offsets are added to the picked dates. For example, begin 11 Sep with start
            // 8 gives 11 Sep 08:00, and end 15 Sep with end 24 gives 16 Sep 00:00.
            range = new AstroDateRange(AstroDate.FromDateTime(this.dtpBegin.Value.AddHours(aStart)), AstroDate.FromDateTime(this.dtpEnd.Value.AddHours(aEnd)));

            // TimeData
            System.Nullable<DatePosition> dpos = DataCmd.Item.Atlas.GetTimeData(Client.GocharData.Pos.Row.atlascityid, (Client.GocharData.Pos.Row.isusercity == 1), range.Begin);

            // Without time data for the transit place at the range begin, nothing is calculated.
            if (!dpos.HasValue)
            {
                MessageBox.Show(Lang.ErrorCalcTimeInfoForPlace, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Im Vergangenheitslimit?
            if (range.Begin < AstroDate.Now.AddDays(-7))
            {
                // A begin more than seven days before now aborts and resets both dates to the
                // defaults.
                Program.Messages.ShowMsg(Lang.PromptTimeOptimizerTooEarly, Lang.PromptTimeOptimizerTooEarlyTitle1, Lang.PromptTimeOptimizerTooEarlyTitle2, false);
                InitTimeControls();
                return;
            }
            // A step of 90 minutes or more aborts and resets the step to 20. A step of 45 or more
            // only warns, further down, and continues.
            if (Convert.ToInt32(this.nudInterval.Value) >= 90)
            {
                Program.Messages.ShowMsg(Lang.PromptTimeOptimizerIntervalTooLarge, Lang.PromptTimeOptimizerIntervalTooLargeTitle1, Lang.PromptTimeOptimizerIntervalTooLargeTitle2, false);
                InitTimeInterval();
                return;
            }
            // Im Zukunftslimit?
            if (range.End > AstroDate.Now.AddDays(5))
            {
                // An end more than five days ahead only shows a message, and the calculation
                // continues.
                Program.Messages.ShowMsg(Lang.PromptTimeOptimizerLate, Lang.PromptTimeOptimizerLateTitle1, Lang.PromptTimeOptimizerLateTitle2, true);
            }
            if (Convert.ToInt32(this.nudInterval.Value) >= 45)
            {
                Program.Messages.ShowMsg(Lang.PromptTimeOptimizerIntervalLarge, Lang.PromptTimeOptimizerIntervalLargeTitle1, Lang.PromptTimeOptimizerIntervalLargeTitle2, true);
            }

            // Check if DST changes in Range
            if (!CheckForChangedDST(range)) return;

            // If too much frames, stop
            int fc = Timeline.GetFramesCountByTimeRange(range.Begin, range.End, Convert.ToInt32(this.nudInterval.Value), (byte)aStart, (byte)aEnd);

            // The timeline computes the frame count from the range, step and hour window. Above
            // 15000 frames the run is refused, and from 5001 to 15000 the user may cancel.
            if (fc > 15000)
            {
                MessageBox.Show(String.Format(Lang.FrmTimeOptimizerTooManyFrames, fc.ToString()), Lang.FrmTimeOptimizerManyFramesTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (fc > 5000)
            {
                if (MessageBox.Show(String.Format(Lang.FrmTimeOptimizerManyFrames, fc.ToString()), Lang.FrmTimeOptimizerManyFramesTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Scoring Cache Prepare
            _scoringCache = new ScoringCache(dpos.Value, range, Client.BirthData.Kundali.Moon.Nakshatra, Client.BirthData.Kundali.Moon.Rashi);

            // The cache is built first because the timeline pulls frame data from it through
            // RequireDataItem once the interval is set.
            PrepareTimeline();

            // Range definieren
            timeline1.SetDateInterval(range.Begin, range.End, Convert.ToInt32(this.nudInterval.Value), (byte)aStart, (byte)aEnd);
            // Selects the first frame of the new interval.
            timeline1.SetSelectedFrame(timeline1.DrawProvider.Frames[0], true);

            // Eclipses are searched over the same range and place as the scores.
            CalcEclipse(range, dpos.Value);

            // Ort für TimeLine anzeigen
            groupTimeline.Text = groupTimelineDefaultText + " (" + Client.GocharData.Pos.Row.city + ", " + Client.GocharData.Pos.Row.country + ")";
        }

        void CalcAktuell()
        {
            // Auto mode covers one hour before now to three hours after. At 14:30, for example,
            // that is 13:30 to 17:30. It uses none of the input controls and skips the past,
            // future and step checks.
            AstroDateRange range = new AstroDateRange(AstroDate.Now.AddHours(-1), AstroDate.Now.AddHours(3));

            // Check if DST changes in Range
            if (!CheckForChangedDST(range)) return;

            System.Nullable<DatePosition> dpos = DataCmd.Item.Atlas.GetTimeData(Client.GocharData.Pos.Row.atlascityid, (Client.GocharData.Pos.Row.isusercity == 1), range.Begin);

            if (!dpos.HasValue)
            {
                MessageBox.Show(Lang.ErrorCalcTimeInfoForPlace, Lang.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Scoring Cache Prepare
            _scoringCache = new ScoringCache(dpos.Value, range, Client.BirthData.Kundali.Moon.Nakshatra, Client.BirthData.Kundali.Moon.Rashi);

            PrepareTimeline();

            // Range definieren
            timeline1.SetDateInterval(range.Begin, range.End, 2, null, null);
            // Uses a fixed 2-minute step with no hour window, and selects the frame that contains
            // the current moment.
            timeline1.SetSelectedFrame(timeline1.FindFrameByDate(AstroDate.Now), true);

            CalcEclipse(range, dpos.Value);

            // Ort für TimeLine anzeigen
            groupTimeline.Text = groupTimelineDefaultText + " (" + Client.GocharData.Pos.Row.city + ", " + Client.GocharData.Pos.Row.country + ")";
        }

        void CalcEclipse(AstroDateRange Range, DatePosition DPos)
        {
            // The eclipse list gets the range, the time data and a place string built from city,
            // province and country.
            EclipseCollection eclist = new EclipseCollection(Range, DPos, Client.GocharData.Pos.Row.city + ", " + Client.GocharData.Pos.Row.province + ", " + Client.GocharData.Pos.Row.country, true, true);
            if (eclist.Count == 0)
            {
                // With no eclipse, the label shows "none" and the tooltip says nothing was found.
                labEclipse.Text = Lang.PromptNone;
                ttEclipse.ToolTipText = Lang.PromptNothingFound;
                return;
            }
            string eclipseText = "";
            string eclipseToolTip = "";
            foreach (BaseEclipse e in eclist)
            {
                // Each eclipse adds a short label entry (type and date of maximum) and a longer
                // tooltip block (type, global and local style, and time of maximum).
                eclipseText += vedStrings.EclipseTypToString(e.Typ) + " " + e.GetTimeOfMaximumEclipse().ToDateString() + ". ";
                // ToolTip
                eclipseToolTip += vedStrings.EclipseTypToString(e.Typ).ToUpper() + "\n" +
                    Lang.Global + ": " + vedStrings.EclipseStyleToString(e.StyleGlobal) + ", " +
                    Lang.Local + ": " + vedStrings.EclipseStyleToString(e.StyleLocalArea) + "\n" +
                    Lang.EclipseMaxGlobal + ": " + e.GetTimeOfMaximumEclipse().ToDateTimeString(AstroDate.AstroDateFormatLevel.Normal) + "\n\n";
            }
            // The hint to more details goes after all tooltip entries.
            if (eclipseToolTip.Length > 0) eclipseToolTip += "\n" + Lang.FrmTimeOptimizerEclipseMoreDetails;
            labEclipse.Text = eclipseText;
            ttEclipse.ToolTipText = eclipseToolTip;
        }

        private void chkAktuell_CheckedChanged(object sender, EventArgs e)
        {
            // The timer runs only while the box is checked. Checking it calculates at once, then
            // again on each tick (60000 ms in InitializeComponent). Unchecking it stops updates
            // without clearing the timeline.
            timerAktuell.Enabled = chkAktuell.Checked;
            if (chkAktuell.Checked) CalcAktuell();
        }

        private void timerAktuell_Tick(object sender, EventArgs e)
        {
            // Aktuell
            CalcAktuell();
        }

        private void timeline1_RequireDataItem(object sender, VelteVo.Timeline.TimelineRequireDataItemEventArgs e)
        {
            bool isNew = false;
            // Each requested frame gets a new draw provider wrapping the cache's result for the
            // frame date. The isNew flag is not read afterwards.
            e.Frame.Item = new ScoringDataDrawProvider(_scoringCache.CalcAndInsertResults(e.Frame.Date, ref isNew));
        }

        private void timeline1_FrameSelected(object sender, VelteVo.Timeline.TimelineFrameSelectedEventArgs e)
        {
            // Anzeige
            txtSelectedDate.Text = e.Frame.Date.ToDateTimeString(AstroDate.AstroDateFormatLevel.Normal);
            ScoringDataDrawProvider sdp = (ScoringDataDrawProvider)e.Frame.Item;
            // When the input tab is showing, switches to the second tab, which holds the horoscope
            // view, so the selection is visible.
            if (this.ultraTabControl1.SelectedTab == this.ultraTabControl1.Tabs[0])
                this.ultraTabControl1.SelectedTab = this.ultraTabControl1.Tabs[1];
            // Moves the client's transit date to the selected frame's date and then redraws the
            // horoscope for it.
            this.SetClientInfo(null, PartUpdateMode.GocharDateChanged, sdp.Results.Date);
            this.kundaliUC1.Horoskop.HkBase.CreateView(Client, false, true);
            // Button für Marker
            btnMarkerAdd.Enabled = e.Marker == null;
            // Add is possible only where no marker exists. Delete is possible only for an editable
            // marker, which means one the user added.
            btnMarkerDelete.Enabled = e.Marker != null && e.Marker.Editable;

            // in 0..10
            double gauge2Value = Math.Min(380, sdp.Results.QualityHour.KundaliScore.AbsSum);
            // AbsSum is capped at 380 and divided by 38 to give 0..10, so 190 gives 5. Sum is
            // clamped to the -250..250 range of the needle at gaugeTotal.Gauges[1]. The relative
            // value is AbsSum as a percentage of the cache's RelativeAbsMaxValue, so 60 of 120
            // gives 50, and it is not clamped. In gaugeDetail.Gauges[1], marker 0 (green) takes
            // Positive and marker 1 (red) takes Negative, each capped at 280. Reordering the
            // gauges in InitializeComponent would break these casts.
            gauge2Value = gauge2Value / 38;

            // in -250..250
            double gauge1Value = Math.Max(-250, Math.Min(250, sdp.Results.QualityHour.KundaliScore.Sum));

            // in 0..100 %
            double gauge3Value = sdp.Results.QualityHour.KundaliScore.AbsSum / _scoringCache.RelativeAbsMaxValue * 100;

            // Set Values
            // 280 bzw positiv 250 oder negativ -250
            ((GaugeMarker)((RadialGauge)gaugeTotal.Gauges[1]).Scales[0].Markers[0]).Value = gauge1Value;
            // stimmt!
            ((GaugeMarker)((LinearGauge)gaugeTotal.Gauges[3]).Scales[0].Markers[0]).Value = gauge2Value;

            // stimmt!
            ((GaugeMarker)((RadialGauge)gaugeDetail.Gauges[1]).Scales[0].Markers[0]).Value = Math.Min(280, sdp.Results.QualityHour.KundaliScore.Positive);
            ((GaugeMarker)((RadialGauge)gaugeDetail.Gauges[1]).Scales[0].Markers[1]).Value = Math.Min(280, sdp.Results.QualityHour.KundaliScore.Negative);

            ((GaugeMarker)((LinearGauge)gaugeRelTotal.Gauges[0]).Scales[0].Markers[0]).Value = gauge3Value;

            // Each warning icon switches between its on and off images from the hour or day flags
            // of the selected frame.
            ShowWarningState(pbGrahaSandhi, sdp.Results.QualityHour.IsSandhiGraha);
            ShowWarningState(pbLagnaSandhi, sdp.Results.QualityHour.IsSandhiLagna);
            ShowWarningState(pbYuddha, sdp.Results.QualityHour.IsYuddha);
            ShowWarningState(pbKopa, sdp.Results.QualityHour.IsKopa);
            ShowWarningState(pbSankranti, sdp.Results.QualityDay.Sankranti);
        }

        void ShowWarningState(PictureBox PB, bool Prop)
        {
            if (Prop)
            {
                PB.Image = Properties.Resources.warning_on;
            }
            else
            {
                PB.Image = Properties.Resources.warning_off;
            }
        }

        private void timeline1_FrameHit(object sender, TimelineFrameHitEventArgs e)
        {
            // Mouse moves within the same frame and row return early, so the tooltip is rebuilt
            // only when either changes.
            if (_lastFrameHit == e.Frame && _lastResultLineHit == e.Row) return;
            _lastFrameHit = e.Frame;
            _lastResultLineHit = e.Row;
            ScoringDataDrawProvider sdp = (ScoringDataDrawProvider)e.Frame.Item;
            this.txtHitDate.Text = e.Frame.Date.ToDateTimeString(AstroDate.AstroDateFormatLevel.Normal);
            // ToopTip erstellen - Default
            string ttCaption = String.Format("{0:00}.{1:00} {2:00}:{3:00}", e.Frame.Date.Day, e.Frame.Date.Month, e.Frame.Date.Hour, e.Frame.Date.Minute) + " - " + e.Row.LongCaption;
            string ttText = "";
            // Description 1. Ebene
            if (e.Row.Typ == TimelineRow.RowTyp.Description)
            {
                // Description rows show their own caption and tooltip text instead of frame data.
                ttCaption = e.Row.LongCaption;
                ttText = e.Row.ToolTip;
            }
            else
            {
                // Row DataIndex values are the ScoreType ids given to AddScore in PrepareTimeline;
                // rows whose score type has no case keep the default caption and an empty text.
                switch ((ScoringResultItem.ScoreType)e.Row.DataIndex)
                {
                    #region Tithi
                    case ScoringResultItem.ScoreType.Tithi:
                        {
                            int aTithi = sdp.Results.QualityDay.Tithi.Nr;
                            // The tithi number is appended to the caption and used to look up its
                            // lord and its property text.
                            ttCaption += " " + aTithi;
                            ttText = Lang.Lord + ": " + vedStrings.TithiLordToString(aTithi) + "\n";
                            ttText += Lang.Property + ": " + vedStrings.TithiInfoToString(aTithi);
                            break;
                        }
                    #endregion

                    #region Nakshatra
                    case ScoringResultItem.ScoreType.Nakshatra:
                        {
                            NakshatraType aNakshi = sdp.Results.QualityDay.Nakshatra;
                            ttCaption += " " + vedStrings.NakshatraToString(aNakshi);
                            ttText = Lang.Nature + ": " + vedStrings.NakshatraNatureToString(aNakshi) + "\n";
                            // The nature text is followed by a help resource looked up by "Nak"
                            // plus the enum's number, so value 3 reads key "Nak3".
                            ttText += Help.ResourceManager.GetString("Nak" + (int)aNakshi);
                            break;
                        }
                    #endregion

                    #region Weekday
                    case ScoringResultItem.ScoreType.Weekday:
                        {
                            DayOfWeek adow = sdp.Results.QualityDay.DayOfWeek;
                            // The weekday entry combines the long weekday name and its quality
                            // text.
                            ttText = vedStrings.WeekdayToString(adow, true) + ", " + Lang.Quality + ": " + vedStrings.WeekdayInfoToString(adow);
                            break;
                        }
                    #endregion

                    #region MuhurtaYoga
                    case ScoringResultItem.ScoreType.MuhurtaYoga:
                        {
                            // Uses the text form of the day's muhurta yoga list.
                            ttText = sdp.Results.QualityDay.MuhurtaYogaList.ToString();
                            break;
                        }
                    #endregion

                    #region Tarabala
                    case ScoringResultItem.ScoreType.Tarabala:
                        {
                            // Converts the day's tarabala distance to its text.
                            ttText = SYMEVIOCore.vedStrings.TarabalaToString(sdp.Results.QualityDay.TarabalaDistance);
                            break;
                        }
                    #endregion
                }
            }

            // New ToolTip Args - Informationen aus der Timeline
            ToolTipMouseMoveEventArgs ttm = new ToolTipMouseMoveEventArgs(new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0), ttCaption, ttText, 350, 0);
            // The tooltip is driven by a synthetic mouse move at the hit position carrying the
            // built caption and text.
            ttTimeline.TriggerMouseMove(ttm);
        }

        private void timeline1_RowDescriptionHit(object sender, TimelineFrameHitEventArgs e)
        {
            // Row description hits always push the row's caption and tooltip, with no repeat
            // check.
            ToolTipMouseMoveEventArgs ttm = new ToolTipMouseMoveEventArgs(new MouseEventArgs(MouseButtons.None, 0, e.X, e.Y, 0), e.Row.LongCaption, e.Row.ToolTip, 350, 0);
            ttTimeline.TriggerMouseMove(ttm);
        }

        private void timeline1_DataComplete(object sender, EventArgs e)
        {
            // Clears the hit memory because the rows and frames may have been rebuilt, and clears
            // _firstDraw so later client changes recalculate.
            _lastFrameHit = null;
            _lastResultLineHit = null;

            _firstDraw = false;

            // Marker setzen!!
            timeline1.Markers.ClearNonEditableMarkers();

            // Extrema are computed after all frames are filled. Maxima get green markers with Tag
            // 1 and minima get red markers with Tag 2. Those tags match the "1" and "2" tags of
            // chkPosMarker and chkNegMarker, and each marker starts visible only if its box is
            // checked.
            _scoringCache.CalcExtrema();
            foreach (AstroDate Ad in _scoringCache.ExtremaMaxDates)
            {
                TimelineMarker tlm = new TimelineMarker(Ad, false, Color.DarkGreen);
                tlm.Tag = 1;
                tlm.Visible = chkPosMarker.Checked;
                timeline1.Markers.Add(tlm);
            }
            foreach (AstroDate Ad in _scoringCache.ExtremaMinDates)
            {
                TimelineMarker tlm = new TimelineMarker(Ad, false, Color.DarkRed);
                tlm.Tag = 2;
                tlm.Visible = chkNegMarker.Checked;
                timeline1.Markers.Add(tlm);
            }
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // A larger minimum frame width spreads the frames out, and the zoom-out button takes
            // back the same 10.
            timeline1.MinimalFrameWidth += 10;
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            timeline1.MinimalFrameWidth -= 10;
        }

        private void btnMarkerAdd_Click(object sender, EventArgs e)
        {
            if (timeline1.SelectedFrame == null) return;
            // User markers are editable and dark blue and carry no Tag, so the two marker check
            // boxes never hide them.
            timeline1.Markers.Add(new TimelineMarker(timeline1.SelectedFrame.Date, true, Color.DarkBlue));
            btnMarkerAdd.Enabled = false;
            this.timeline1.Refresh();
        }

        private void btnMarkerDelete_Click(object sender, EventArgs e)
        {
            if (timeline1.SelectedFrame == null) return;
            // Removes the marker at the selected frame's date, then disables the button until a
            // new selection.
            timeline1.Markers.RemoveMarkerByDate(timeline1.SelectedFrame.Date);
            btnMarkerDelete.Enabled = false;
            this.timeline1.Refresh();
        }

        private void chkPosMarker_CheckedChanged(object sender, EventArgs e)
        {
            // Both marker check boxes share this handler. The sender's string Tag ("1" or "2") is
            // compared with the boxed int Tag of each marker, and markers without an int Tag are
            // skipped.
            Infragistics.Win.UltraWinEditors.UltraCheckEditor chk = sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor;
            foreach (TimelineMarker tm in timeline1.Markers)
            {
                if (tm.Tag is int && Convert.ToInt32(tm.Tag) == Convert.ToInt32(chk.Tag))
                {
                    tm.Visible = chk.Checked;
                }
            }
            this.timeline1.Refresh();
        }
        
        private void PositionItem_Click(object sender, EventArgs e)
        {
            // Delegates the click on a position menu entry to the shared tool, together with the
            // parent layout and client.
            SYMEVIO.Code.symevioTools.ClientPositionMenuClick(sender, ParentLayout, Client);
        }

        private void lnkOrt_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is refilled with the client's positions on every mouse down, then opened at
            // a small offset on the link.
            SYMEVIO.Code.symevioTools.DisplayClientPositionsInMenu(Client, this.mnuPositions.Items, new EventHandler(this.PositionItem_Click));
            mnuPositions.Show(lnkOrt, new Point(10, 10));
        }

        private void btnAnleitung_Click(object sender, EventArgs e)
        {
            // Opens the time optimizer manual through the shared tool method.
            SYMEVIO.Code.symevioTools.StartTimeOptimizerManual();
        }
    }
}
