/*
 * Provides a birth-time rectification workspace for the current client: a grid of life events, a
 * grid of candidate birth times with five dasha-lord levels, six divisional timeline boxes and one
 * overall timeline. Init creates a BTREventManager for the client's events and candidate times,
 * and a BTRSelectionManager for the viewed time range, the user's selections and their history.
 * When the viewed range changes, the candidate times and amsh segments are recomputed and
 * everything is redrawn. Clicks in the grids and timeline boxes record selections in the selection
 * manager, and its events trigger the redraw. The abortListSelectedEvent flag stops the two grids'
 * selection handlers from rebuilding each other in a loop.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SYMEVIO.BTR;
using TenTec.Windows.iGridLib;
using Infragistics.Win.Misc;

using TorraVex.Date;
using VelteVo.TimeRegionBox;
using SYMEVIOCore;
using SYMEVIO.Code;
using System.Collections.Generic;
using SYMEVIO.ToolForms;

namespace SYMEVIO.Parts
{
	public partial class BtrUC : symevioPart
	{
		/// <summary>
		/// Holds the events, the candidate birth times and TimeEventCombinations indexed as [event
		/// row, birth-time row]; replaced in Init whenever the client or its date changes.
		/// </summary>
		private BTREventManager _btrManager;
		/// <summary>
		/// Draws listBirth columns 1 to 5 as bars, using the object array that DisplayDates
		/// attaches to each cell.
		/// </summary>
		private iGProgressBarCellManager _cellProgressManager;
		/// <summary>
		/// Each button's Tag is converted to a BTRSelectionHistoryActionEnum, both to enable the
		/// button and when it is clicked.
		/// </summary>
		private Control[] _historyButtons;
		/// <summary>
		/// Parallel to _amshBoxes by index; filled by CalcAmshRanges and read by
		/// DisplayAmshaTimeRanges, so CalcAmshRanges has to run before any display.
		/// </summary>
		private BTRDateDegRangeCollection[] _amshRanges;
		private AmshSelector[] _amshBoxes;
		private BTRSelectionManager _selectionManager;
		/// <summary>
		/// Re-entrancy guard: while true, both grids' SelectionChanged handlers return at once.
		/// </summary>
		private bool abortListSelectedEvent;

		public BtrUC()
		{
			InitializeComponent();
			_typ = PartType.BTR;
            
            // The Tags set in the designer run 0 to 3 across this array, from reset to last.
            _historyButtons = new Control[] { btnReset, btnUndo, btnRedo, btnLast };

            if (Program.Tips != null)
            {
                Program.Tips.RegisterControl(this, btnNewTime, VelteVo.ToolTipProvider.TipShowMode.OnRegisteredMouseMove, Lang.TipBtrTimeRangeTitle, Lang.TipBtrTimeRange);
                Program.Tips.RegisterControl(this, btnReset, VelteVo.ToolTipProvider.TipShowMode.OnRegisteredMouseMove, Lang.Reset, Lang.TipBtrReset);
                Program.Tips.RegisterControl(this, btnUndo, VelteVo.ToolTipProvider.TipShowMode.OnRegisteredMouseMove, Lang.Undo, Lang.TipBtrUndo);
                Program.Tips.RegisterControl(this, btnRedo, VelteVo.ToolTipProvider.TipShowMode.OnRegisteredMouseMove, Lang.Redo, Lang.TipBtrRedo);
                Program.Tips.RegisterControl(this, btnLast, VelteVo.ToolTipProvider.TipShowMode.OnRegisteredMouseMove, Lang.TipBtrCurrentTitle, Lang.TipBtrCurrent);
                Program.Tips.RegisterControl(this, btnTrim, VelteVo.ToolTipProvider.TipShowMode.OnRegisteredMouseMove, Lang.Trim, Lang.TipBtrTrim);
                Program.Tips.RegisterControl(this, btnSave, VelteVo.ToolTipProvider.TipShowMode.OnRegisteredMouseMove, Lang.TipBtrSaveAsBirthTitle, Lang.TipBtrSaveAsBirth);
            }

			// listEvents gets four columns; column 3 (Selection) is drawn by the dasha selection
			// cell manager attached below.
			GridTools.RegisterGridTooltipEvents(listEvents);
			GridTools.AddColumn(listEvents, Lang.Date, null, 120);
			GridTools.AddColumn(listEvents, Lang.EventDescription, null, 150);
			GridTools.AddColumn(listEvents, Lang.Dashas, null, 100);
			GridTools.AddColumn(listEvents, Lang.Selection, null, 100);

			GridTools.RegisterGridTooltipEvents(listBirth);
			// Column 0 holds the date and columns 1 to 5 hold dasha levels 1 to 5, so a column
			// index is also the dasha level (see listBirth_CellClick).
			GridTools.AddColumn(listBirth, Lang.Date, null, 100);
			GridTools.AddColumn(listBirth, vedStrings.DashaLevelToString(1), null, 50, 50);
			GridTools.AddColumn(listBirth, vedStrings.DashaLevelToString(2), null, 50, 50);
			GridTools.AddColumn(listBirth, vedStrings.DashaLevelToString(3), null, 50, 50);
			GridTools.AddColumn(listBirth, vedStrings.DashaLevelToString(4), null, 50, 50);
			GridTools.AddColumn(listBirth, vedStrings.DashaLevelToString(5), null, 50, 50);

			// Column 3 draws from the object array { ViewedRange, selected dasha ranges } that
			// DisplayEvents stores in each cell.
			iGDashaSelectionCellManager dblManager = new iGDashaSelectionCellManager();
			dblManager.AttachGrid(listEvents);
			dblManager.AttachCell(listEvents.Cols[3]);	
        
			listBirth.CellMouseEnter += new iGCellMouseEnterLeaveEventHandler(listBirth_CellMouseEnter);
			listBirth.CellMouseLeave += new iGCellMouseEnterLeaveEventHandler(listBirth_CellMouseLeave);

			_cellProgressManager = new iGProgressBarCellManager(iGProgressBarCellManager.Style.PctAndColorsFromAuxValue);
			_cellProgressManager.AttachGrid(listBirth);

			// Starts at 1 so the date column keeps plain text.
			for (int i = 1; i <= 5; i++)
			{
				_cellProgressManager.AttachCell(listBirth.Cols[i]);
			}

			// Box order matters: index i of this array matches index i of _amshRanges. Slot 0 gets
			// no kundali type, unlike the other five.
			_amshBoxes = new AmshSelector[6];
			_amshBoxes[0] = new AmshSelector(timeboxNakshatra,null,null,0);
			_amshBoxes[1] = new AmshSelector(timeboxNavamsh, KundaliTypes.Find(KTyp.Navamsh), null, 1);
			_amshBoxes[2] = new AmshSelector(timeboxSaptamsh, KundaliTypes.Find(KTyp.Saptamsh), null, 2);
			_amshBoxes[3] = new AmshSelector(timeboxDashamsh, KundaliTypes.Find(KTyp.Dashamsh), null, 3);
			_amshBoxes[4] = new AmshSelector(timeboxSaptavamsh, KundaliTypes.Find(KTyp.Saptavamsh), null, 4);
			_amshBoxes[5] = new AmshSelector(timeboxDvadashamsh, KundaliTypes.Find(KTyp.Dwadasamsh), null, 5);

            _amshRanges = new BTRDateDegRangeCollection[6];
            
			// The amsh boxes' mouse handlers are attached only when tips exist, because
			// MoveTimeSegment looks up the box's tip item.
			if (Program.Tips != null)
			{
				for (int i = 0; i < _amshBoxes.Length; i++)
				{
					Program.Tips.RegisterControl(this, _amshBoxes[i].Ctrl, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, "", "");

					((TimeRegionBox)_amshBoxes[i].Ctrl).DataMouseMove += new EventHandler<TimeRegionBox.MouseOver>(BtrUC_DataMouseMove);
					((TimeRegionBox)_amshBoxes[i].Ctrl).DataMouseClick += new EventHandler<TimeRegionBox.MouseOver>(BtrUC_DataMouseClick);
				}
				Program.Tips.RegisterControl(this, allTimeRegionBox, VelteVo.ToolTipProvider.TipShowMode.OnMouseOver, "", "");
			}
			allTimeRegionBox.DataMouseMove += new EventHandler<TimeRegionBox.MouseOver>(allTimeRegionBox_DataMouseMove);
			allTimeRegionBox.DataMouseClick += new EventHandler<TimeRegionBox.MouseOver>(allTimeRegionBox_DataMouseClick);
		}

		/// <summary>
		/// Returns null until Init has created a selection manager that has a viewed range.
		/// </summary>
		public TorraVex.Xml.SettingsItem SaveSettings()
		{
			if (_selectionManager == null || _selectionManager.ViewedRange == null)
				return null;
			// The viewed window is stored as a data string under the BirthDateRange code, which the
			// BTR layout reads back.
			return new TorraVex.Xml.SettingsItem((int)SettingsCodes.BirthDateRange, _selectionManager.ViewedRange.SaveToDataString());
		}

		/// <summary>
		/// Does nothing before Init; otherwise it restarts the selection manager on the given
		/// range.
		/// </summary>
		public void LoadFromDateRange(AstroDateRange Range)
		{
			if (_selectionManager == null) return;
			_selectionManager.Init(Range);
		}

		/// <summary>
		/// Managers are rebuilt only when a client is set and the client or its birth date changed;
		/// other modes just go to the base part.
		/// </summary>
		public override void Init(PartUpdateMode Mode)
		{
			base.Init(Mode);
			if (Client != null && (Mode == PartUpdateMode.ClientChanged || Mode == PartUpdateMode.ClientDateChanged))
			{
				// Unsubscribing from the old managers first stops them from calling back into this
				// control after being replaced; -= with a new delegate works because delegates
				// compare by target and method.
				if (_selectionManager != null)
					_selectionManager.SelectionChanged -= new EventHandler(_selectionManager_SelectionChanged);

				if (_selectionManager != null)
					_selectionManager.TimeRangeChanged -= new EventHandler(_selectionManager_TimeRangeChanged);

                if (_btrManager != null)
                    _btrManager.EventsChanged -= new EventHandler(_btrManager_EventsChanged);

                _btrManager = new BTREventManager(Client.ClientID, Client.DisplayName, Client.BirthData.PlaceLocal.GetZonePosition(), Properties.Settings.Default.BTRTestKundalis);
                _btrManager.EventsChanged += new EventHandler(_btrManager_EventsChanged);

                _selectionManager = new BTRSelectionManager();
                _selectionManager.SelectionChanged += new EventHandler(_selectionManager_SelectionChanged);
				_selectionManager.TimeRangeChanged +=new EventHandler(_selectionManager_TimeRangeChanged);
				// The first viewed window is the recorded birth time ±10 minutes, e.g. 12:00 gives
				// 11:50 to 12:10.
				_selectionManager.Init(new AstroDateRange(Client.BirthData.PlaceLocal.Date.AddMinutes(-10),Client.BirthData.PlaceLocal.Date.AddMinutes(10)));

			}
		}

		/// <summary>
		/// Drops every tooltip registered with this control as owner before the base tears down.
		/// </summary>
		public override void DeInit()
		{
			Program.Tips.RemoveTips(this);
			base.DeInit();
		}


		/// <summary>
		/// Pushes a candidate time out as the client's date; ChangeEventTime below uses
		/// GocharDateSync for an event's date instead.
		/// </summary>
		private void ChangeBirthTime(AstroDate BirthTime)
		{
			SetClientInfo(this, PartUpdateMode.ClientDateChanged, BirthTime);

		}

		private void ChangeEventTime(AstroDate Date)
		{
			SetClientInfo(this, PartUpdateMode.GocharDateSync, Date);
		}

		private bool CheckSelectedCombination()
		{
			return CheckSelectedTime() && CheckSelectedEvent();
		}

		/// <summary>
		/// Indexed [event row, birth-time row]; null unless both grids have one valid selected row.
		/// </summary>
		private BTRTimeEventCombination SelectedCombination
		{
			get
			{
				if (!CheckSelectedCombination())
					return null;
				return _btrManager.TimeEventCombinations[listEvents.SelectedRows[0].Index, listBirth.SelectedRows[0].Index];
			}
		}


		private AstroDate? SelectedTime
		{
			get
			{
				if (!CheckSelectedTime())
					return null;
				return _btrManager.BirthTimes[listBirth.SelectedRows[0].Index];
			}
		}

		private BTREvent SelectedEvent
		{
			get
			{
				if (!CheckSelectedEvent())
					return null;
				return _btrManager.Ereignisse[listEvents.SelectedRows[0].Index];
			}
		}


		/// <summary>
		/// Requires exactly one selected row whose index is still inside Ereignisse, so grid rows
		/// left over from an older list are rejected.
		/// </summary>
		private bool CheckSelectedEvent()
		{
			return 
				listEvents.SelectedRows.Count == 1 && 
				_btrManager.Ereignisse.Count > listEvents.SelectedRows[0].Index;
		}

		/// <summary>
		/// BirthTimes is null until SetBirthTimes has been called.
		/// </summary>
		private bool CheckSelectedTime()
		{
			return
				_btrManager.BirthTimes != null && 
				listBirth.SelectedRows.Count == 1 &&
				_btrManager.BirthTimes.Length > listBirth.SelectedRows[0].Index;
		}

		/// <summary>
		/// Order matters: the candidate times are set first, CalcAmshRanges fills _amshRanges next,
		/// and UpdateSelection then draws from both.
		/// </summary>
		private void _selectionManager_TimeRangeChanged(object sender, EventArgs e)
		{
			_btrManager.SetBirthTimes(_selectionManager.ViewedRange);
			CalcAmshRanges();
			UpdateSelection();

			labTimeRangeBegin.Text = Lang.from +": " + _selectionManager.ViewedRange.Begin.ToDateTimeString();
			labTimeRangeEnd.Text = Lang.to +": " + _selectionManager.ViewedRange.End.ToDateTimeString();		
		}

        private void _btrManager_EventsChanged(object sender, EventArgs e)
        {
            DisplayEvents();
            DisplayAllTimeRegionBox();
        }

		private void _selectionManager_SelectionChanged(object sender, EventArgs e)
		{
			UpdateSelection();
		}
        
		/// <summary>
		/// Sets every box's TotalRange to the viewed range first, then rebuilds each box and grid's
		/// content, then refreshes button states.
		/// </summary>
		private void UpdateSelection()
		{
			SetBoxTimeRanges();
			DisplayAllTimeRegionBox();
			DisplayEvents();
			DisplayAmshaTimeRanges();

			for (int i = 0; i < _historyButtons.Length;i++ )
			{
				_historyButtons[i].Enabled = _selectionManager.CanHistory(
					(BTRSelectionHistoryActionEnum)Convert.ToInt32(_historyButtons[i].Tag));
			}
			btnTrim.Enabled = _selectionManager.CheckCanTrim();
		}

		private void SetBoxTimeRanges()
		{
			allTimeRegionBox.TotalRange = _selectionManager.ViewedRange;

			for (int i = 0; i < _amshBoxes.Length; i++)
			{
				TimeRegionBox trb = _amshBoxes[i].Ctrl as TimeRegionBox;
				trb.TotalRange = _selectionManager.ViewedRange;
			}
		}

		/// <summary>
		/// Shared by all four history buttons; the sender's Tag picks the action, e.g. btnRedo's
		/// "2" becomes action value 2.
		/// </summary>
		private void btnUndo_Click(object sender, EventArgs e)
		{
			_selectionManager.DoHistory((BTRSelectionHistoryActionEnum)Convert.ToInt32(((Control)sender).Tag));
		}

		private void btnTrim_Click(object sender, EventArgs e)
		{
			_selectionManager.TrimTimeRangeBySelection();

            // Selecting row 1 and then row 0 makes the final selection of row 0 a real change, so
            // listBirth_SelectionChanged runs for the trimmed list.
            if (listBirth.Rows.Count > 1)
            {
                listBirth.Rows[1].Selected = true;
                listBirth.Rows[0].Selected = true;
            }
		}

		private void btnNewTime_Click(object sender, EventArgs e)
		{
			if (Client == null) return;

			frmBTRDateEdit frmBTRDateEdit = new frmBTRDateEdit();
			AstroDateRange range;
			// The dialog returns the new window through range; a false result or a null range
			// leaves the view unchanged. The dialog is disposed in both cases.
			if (frmBTRDateEdit.Init(Client, _selectionManager.ViewedRange, out range) && range != null)
			{
				_selectionManager.Init(range);
				// If a valid candidate row is selected after the restart, the chart follows that
				// time.
				if (CheckSelectedTime()) ChangeBirthTime(SelectedTime.Value); 
			}
			frmBTRDateEdit.Dispose();

		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (Client == null) return;

			frmBTRSaveAsBirthTime frm = new frmBTRSaveAsBirthTime();
			// The dialog starts from the client's current birth date; the confirmation appears
			// only when it reports success.
			if (frm.StartEdit(Client.BirthData.PlaceLocal.Date, Client))
				MessageBox.Show(Lang.DateSaved, Lang.AcceptTime, MessageBoxButtons.OK, MessageBoxIcon.Information);
			
			frm.Dispose();
		}
		#region AllDatesBox

		private void DisplayAllTimeRegionBox()
		{
			allTimeRegionBox.Items = CreateTimeRegionItems(allTimeRegionBox);
		}

		/// <summary>
		/// Builds one item per range of the current selection, coloured by its state. For the
		/// overall box, non-excluded items are faded to alpha 60 and all text is cleared.
		/// </summary>
		private TimeRegionBoxItemCollection CreateTimeRegionItems(TimeRegionBox sender)
		{
			bool all = sender == allTimeRegionBox;
			TimeRegionBoxItemCollection trbic = new TimeRegionBoxItemCollection();
			BTRSelectedRangeCollection range = _selectionManager.GetSelectionAsAstroDateRangeCollection();

			foreach (BTRSelectedRange r in range)
			{
				TimeRegionBoxItem trbi = new TimeRegionBoxItem(r, 0);
				trbi.ColBrush = BTRSelectionManager.SelectionToFillColor(r.Selection);
				trbi.ClrMode = TimeRegionBoxItem.ColorMode.OneBrushFade;

				if (all && r.Selection != BTRItemSelectionEnum.Excluded)
				{
					trbi.ColBrush = Color.FromArgb(60, trbi.ColBrush);
				}

				switch (r.SelectedObjectTyp)
				{
					case BTR.BTRSelectionObjectEnum.Amsh:
						BTRSelectedAmshaRange a = r as BTRSelectedAmshaRange;
						// Amsh ranges are labelled with the raashi of their total amsh number;
						// dasha ranges get no label.
						trbi.Text = dalvinorAmsh.AmshRaashi(a.TotalAmshNr, a.Typ).ToString();
						break;
					case BTR.BTRSelectionObjectEnum.Dasha:
						break;
					default:
						break;
				}
				if(all)trbi.Text = "";
				trbic.Add(trbi);
			}
			
			return trbic;
		}
		/// <summary>
		/// A right click on any box moves the chart's birth time to the time under the mouse. A
		/// left click only selects something in an amsh box, and only when exactly one range lies
		/// under the pointer.
		/// </summary>
		private void ClickTimeSegment(TimeRegionBox sender, TimeRegionBox.MouseOver e)
		{
			bool all =  sender == allTimeRegionBox;

			if (e.Mouse.Button == MouseButtons.Right)
			{
				ChangeBirthTime(e.CurrentTime);
				return;
			}

			if (!all && e.Ranges.Count == 1)
			{
				// Amsh boxes hold only BTRSelectedAmshaRange items, as built by
				// DisplayAmshaTimeRanges.
				BTRSelectedAmshaRange a = e.Ranges[0].Range as BTRSelectedAmshaRange;
				_selectionManager.SelectAmshItem(a, a.TotalAmshNr, a.Typ);
				// Hides the tooltip because its status line would still show the state from before
				// the click.
				Program.Tips.HideTip();
				sender.Redraw();
			}
		}

		/// <summary>
		/// Builds the tooltip: the time under the mouse, then one block per range under it. The
		/// title starts with the range count, e.g. 2 followed by Lang.FrmBtrRanges.
		/// </summary>
		private void MoveTimeSegment(TimeRegionBox sender, TimeRegionBox.MouseOver e)
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine(Lang.Time + ": " + e.CurrentTime.ToTimeString(AstroDate.AstroDateFormatLevel.Normal));

			string title = e.Ranges.Count + Lang.FrmBtrRanges;

			for (int i = 0; i < e.Ranges.Count; i++)
			{
				BTRSelectedRange s = e.Ranges[i].Range as BTRSelectedRange;

				switch (s.SelectedObjectTyp)
				{
					case BTR.BTRSelectionObjectEnum.Amsh:
						BTRSelectedAmshaRange a = e.Ranges[i].Range as BTRSelectedAmshaRange;
						sb.AppendLine("-----------");
						if(a.Typ != null)
						{
							sb.AppendLine(Lang.AmshKundali + ": " + vedStrings.KundaliToString(a.Typ.ID));
							sb.AppendLine(Lang.Lagna + ": " + dalvinorAmsh.AmshRaashi(a.TotalAmshNr, a.Typ));
						}
						if (s != null)
						{
							sb.AppendLine(Lang.Status + ": " + BTRSelectionManager.TimeBoxSelectionToString(s.Selection));
						}
						sb.AppendLine(Lang.Time + ": " + a.Begin.ToTimeString(AstroDate.AstroDateFormatLevel.Normal) + " - " + a.End.ToTimeString(AstroDate.AstroDateFormatLevel.Normal));	
						break;
					case BTR.BTRSelectionObjectEnum.Dasha:
						BTRSelectedDashaRange d = e.Ranges[i].Range as BTRSelectedDashaRange;

						if (s == null) return;
						sb.AppendLine("-----------");
						sb.AppendLine(Lang.DashaLord + ": " + vedStrings.GrahaToString(d.Graha, vedStrings.UseSanskrit) + " " + vedStrings.DashaLevelToString(d.GrahaLevel));
						sb.AppendLine(Lang.Status + ": " + BTRSelectionManager.TimeBoxSelectionToString(s.Selection));
						sb.AppendLine(Lang.Time + ": " + d.Begin.ToTimeString(AstroDate.AstroDateFormatLevel.Normal) + " - " + d.End.ToTimeString(AstroDate.AstroDateFormatLevel.Normal));
						break;
					default:
						break;
				}
			}

			// The tooltip is 350 wide, and the box must be registered with Program.Tips for
			// FindItemByControl to find it.
			VelteVo.ToolTipMouseMoveEventArgs ea = new VelteVo.ToolTipMouseMoveEventArgs(e.Mouse, title, sb.ToString(), 350, 0);
			Program.Tips.FindItemByControl(sender).TriggerMouseMove(ea);
		}

		private void allTimeRegionBox_DataMouseMove(object sender, TimeRegionBox.MouseOver e)
		{
			MoveTimeSegment(sender as TimeRegionBox, e);
		}

		private void allTimeRegionBox_DataMouseClick(object sender, TimeRegionBox.MouseOver e)
		{
			ClickTimeSegment(sender as TimeRegionBox, e);
		}
		#endregion


		#region AmshSelectorBoxes

		/// <summary>
		/// Computes the amsh segments for each box over the viewed range at the client's position,
		/// using that box's kundali type (null for slot 0).
		/// </summary>
		private void CalcAmshRanges()
		{
            for (int i = 0; i < _amshRanges.Length; i++)
			{
                _amshRanges[i] = dalvinorAmsh.GetAmshRangesInTimeRange(_selectionManager.ViewedRange, _btrManager.ClientPos, _amshBoxes[i].Typ);
            }
        }
		/// <summary>
		/// Wraps each segment in a BTRSelectedAmshaRange that carries its current selection state
		/// (None when unselected), so clicks and tooltips get the type and total segment number
		/// back.
		/// </summary>
		private void DisplayAmshaTimeRanges()
		{
			for (int i = 0; i < _amshBoxes.Length; i++)
			{
				TimeRegionBox tr = _amshBoxes[i].Ctrl as TimeRegionBox;

				TimeRegionBoxItemCollection col = new TimeRegionBoxItemCollection();

                for (int j = 0; j < _amshRanges[i].Count; j++)
				{
                    BTRDateDegRange tel = _amshRanges[i][j];
					BTRSelectedAmshaRange br = _selectionManager.FindAmshaByValues(tel.GetTotalAmshSegmentNr(), tel.Typ);
					
					BTRItemSelectionEnum val = br == null ? BTRItemSelectionEnum.None : br.Selection;

					BTRSelectedAmshaRange bar = new BTRSelectedAmshaRange(tel, val, tel.GetTotalAmshSegmentNr(), tel.Typ);
					TimeRegionBoxItem trbr = new TimeRegionBoxItem(bar, 0);

					// Amsh boxes are labelled with the segment's lagna raashi.
					trbr.Text = tel.GetLagnaRaashi().ToString();
					trbr.ClrMode = TimeRegionBoxItem.ColorMode.AllBordersFade;

					col.Add(trbr);
				}
				tr.Items = col;
            }
        }

		#region Events

		private void BtrUC_DataMouseMove(object sender, TimeRegionBox.MouseOver e)
		{
			MoveTimeSegment(sender as TimeRegionBox, e);
		}

		private void BtrUC_DataMouseClick(object sender, TimeRegionBox.MouseOver e)
		{
			ClickTimeSegment(sender as TimeRegionBox, e);
		}

		#endregion

		#endregion


		#region Events

		/// <summary>
		/// Rebuilds the event grid and keeps the previously selected index if it still exists;
		/// otherwise it selects the first row.
		/// </summary>
		private void DisplayEvents()
		{
			int? oldSel = listEvents.SelectedRows.Count == 1 ? listEvents.SelectedRows[0].Index : (int?)null;

			listEvents.BeginUpdate();
			listEvents.Rows.Clear();

			for (int i = 0; i < _btrManager.Ereignisse.Count; i++)
			{
				BTREvent e = _btrManager.Ereignisse[i];

				iGRow row = listEvents.Rows.Add();

				GridTools.AddCell(row, 0, e.Time.LocalDate.ToDateTimeString());
				GridTools.AddCell(row, 1, e.Row.description);

				// The Dashas column is filled only when a candidate birth time is selected, using
				// the combination [event i, selected birth row].
				if(CheckSelectedTime())
				{
					BTRTimeEventCombination combi = _btrManager.TimeEventCombinations[i, listBirth.SelectedRows[0].Index];
					GridTools.AddCell(row, 2, vedStrings.DashaItemsToString(combi.Lords, "", true, false));
				}
				else
					GridTools.AddCell(row, 2, "");

				BTRSelectedRangeCollection col = _selectionManager.GetSelectedDashaItemsByEvent(i, _btrManager.TimeEventCombinations);

				object[] data = { _selectionManager.ViewedRange, col};
				GridTools.AddCell(row, 3, "", data);
			}
			listEvents.EndUpdate();

			// This reselection raises listEvents_SelectionChanged, which rebuilds the birth grid
			// unless abortListSelectedEvent is set.
			if (oldSel.HasValue && listEvents.Rows.Count > oldSel.Value)
			{
				listEvents.Rows[oldSel.Value].Selected = true;
				return;
			}

			if(listEvents.Rows.Count > 0)
				listEvents.Rows[0].Selected = true;
		}

		private void btnPrintEvents_Click(object sender, EventArgs e)
		{
			// Printing needs at least one event and a selected candidate time; the PDF goes to the
			// same temp file each time.
			if (_btrManager.Ereignisse.Count == 0 || listBirth.SelectedRows.Count == 0)
				return;

			string outputFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dalvinor_print_btr.pdf");
			SYMEVIO.Printing.PrintBTR print = new SYMEVIO.Printing.PrintBTR();
			print.Print(_btrManager, listBirth.SelectedRows[0].Index, outputFile);
		}

		#endregion

		#region Dasha-events

		/// <summary>
		/// Drückt das "Neues Ereignis" button-event aus.
		/// </summary>
		private void btnAddEvent_Click(object sender, EventArgs e)
		{
			if (Client == null) return;
			
			frmBTREventEdit frm = new frmBTREventEdit();
			// Passing null opens the dialog for a new event; a null result means nothing was
			// entered.
			BTREvent ei = frm.Init(Client, null);
			frm.Dispose();

			if (ei != null)
			{
				_btrManager.Add(ei);
			}
		}

		/// <summary>
		/// Drückt das "Bearbeiten" button-event aus.
		/// </summary>
		private void btnEditEvent_Click(object sender, EventArgs e)
		{
			if (Client == null) return;
			if(!CheckSelectedEvent()) return;
			
			frmBTREventEdit frm = new frmBTREventEdit();
			BTREvent ei = frm.Init(Client, SelectedEvent);
			frm.Dispose();

			if (ei != null)
			{
				// The edited event replaces the one still selected in the grid.
				_btrManager.Replace(ei, SelectedEvent);
			}
		}

		/// <summary>
		/// Drückt das "Löschen" button-event aus.
		/// </summary>
		private void btnDeleteEvent_Click(object sender, EventArgs e)
		{
			if (Client == null) return;
			if (!CheckSelectedEvent()) return;

			// Only Yes deletes; No and Cancel do nothing. The event is removed from the manager
			// and then its stored row is deleted by id.
			if (MessageBox.Show(Lang.PromptDeleteBTREvent, Lang.DeleteBTREvent, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				BTREvent a = SelectedEvent;
				_btrManager.Remove(a);
				BTREvent.Delete(a.Row.id);
			}
		}

		/// <summary>
		/// With one row selected, the birth grid is rebuilt for that event and the transit date
		/// moves to the event's date.
		/// </summary>
		private void listEvents_SelectionChanged(object sender, EventArgs e)
		{
			if (abortListSelectedEvent) return;

			if (listEvents.SelectedRows.Count == 1)
			{
				btnEditEvent.Enabled = true;
				btnDeleteEvent.Enabled = true;
				
				DisplayDates();
				ChangeEventTime(SelectedEvent.Time.LocalDate);
			}
			else
			{
				btnEditEvent.Enabled = false;
				btnDeleteEvent.Enabled = false;
			}
		}

		/// <summary>
		/// Rebuilds the candidate-time grid for the selected event: each row shows a time and its
		/// five dasha lords, coloured by the selection state of each lord's signature.
		/// </summary>
		private void DisplayDates()
		{
			if (!CheckSelectedEvent()) return;
			int? oldRow = listBirth.SelectedRows.Count == 1 ? listBirth.SelectedRows[0].Index : (int?)null;
			
			listBirth.BeginUpdate();
			listBirth.Rows.Clear();

			// With no candidate times, the grid stays empty after EndUpdate.
			if (_btrManager.BirthTimes == null)
			{
				listBirth.EndUpdate();
				return;
			}
			for (int i = 0; i < _btrManager.BirthTimes.Length; i++)
			{
				BTRTimeEventCombination combi = _btrManager.TimeEventCombinations[listEvents.SelectedRows[0].Index, i];

				iGRow row = listBirth.Rows.Add();
				GridTools.AddCell(row, 0, _btrManager.BirthTimes[i].ToDateTimeString(AstroDate.AstroDateFormatLevel.Normal));


				for (int j = 0; j < 5; j++)
				{
					Color bgCol = Color.FromArgb(253, 243, 235);
					Color cellCol1 = Color.FromArgb(235, 160, 105);
					Color cellCol2 = Color.FromArgb(224, 114, 34);
					Color markColor = Color.FromArgb(139, 69, 19);


					BTRSelectedRange s = _selectionManager.FindDashaByValues(combi.Ereignis, combi.Lords.GetSignature(j));
					if (s != null)
					{
						bgCol = BTRSelectionManager.SelectionToBackColor(s.Selection);
						cellCol2 = BTRSelectionManager.SelectionToFillColor(s.Selection);
						cellCol1 = BTRSelectionManager.SelectionToFillLightColor(s.Selection);
						markColor = BTRSelectionManager.SelectionToBorderColor(s.Selection);
					}

					// Lords with at least half their balance left get the darker fill; e.g.
					// Balance 0.42 shows "42%" on the lighter fill.
					bool atLeastHalf = combi.Lords[j].Balance >= 0.5;
					cellCol2 = atLeastHalf ? cellCol2 : cellCol1;
					string pct = String.Format("{0:0}%", combi.Lords[j].Balance * 100);
					// The aux array order (percent text, balance, background, fill, mark colour,
					// flag) is what the progress bar cell manager reads.
					GridTools.AddCell(row, j + 1, vedStrings.GrahaAbrToString(combi.Lords[j].Graha, vedStrings.UseSanskrit), new object[] { pct, combi.Lords[j].Balance, bgCol, cellCol2, markColor, atLeastHalf });
				}
			}
			listBirth.EndUpdate();

			// select a row if possible
			if (oldRow.HasValue && listBirth.Rows.Count > oldRow.Value)
			{
				// The flag keeps this reselection from re-entering listBirth_SelectionChanged and
				// rebuilding the event grid.
				abortListSelectedEvent = true;
				listBirth.Rows[oldRow.Value].Selected = true;
				abortListSelectedEvent = false;
			}
			else if(listBirth.Rows.Count > 0)
				listBirth.Rows[0].Selected = true;
		}

		/// <summary>
		/// The flag stays set while DisplayEvents reselects its row, so listEvents_SelectionChanged
		/// does not rebuild this grid in the middle of the handler.
		/// </summary>
		private void listBirth_SelectionChanged(object sender, EventArgs e)
		{
			if (abortListSelectedEvent) return;
			abortListSelectedEvent = true;
			DisplayEvents();
			if (CheckSelectedTime()) ChangeBirthTime(SelectedTime.Value);
			abortListSelectedEvent = false;
		}

		/// <summary>
		/// Clicking a lord cell toggles that lord's period for the selected event. The clicked row,
		/// not the selected one, picks the combination.
		/// </summary>
		private void listBirth_CellClick(object sender, iGCellClickEventArgs e)
		{
			if (e.ColIndex < 1 || !CheckSelectedCombination()) return;

			BTRTimeEventCombination combi = _btrManager.TimeEventCombinations[listEvents.SelectedRows[0].Index, e.RowIndex];
			
			AstroDateRange ar = combi.EnsureLordRange(e.ColIndex);

			// The column is the dasha level and lords are zero-based, e.g. column 3 gives
			// Lords[2].
			int lordIndex = e.ColIndex - 1;
			_selectionManager.SelectDashaItem(ar, combi.Lords.Lords[lordIndex].Graha, e.ColIndex, combi.Lords.GetSignature(lordIndex),
				_btrManager.Ereignisse[listEvents.SelectedRows[0].Index]);

			// Redraws the grid so the clicked cell shows its new selection colours.
			DisplayDates();
		}

		private void listBirth_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			allTimeRegionBox.OverlayRange = null;
		}

		/// <summary>
		/// While hovering a lord cell, that lord's period is overlaid on the overall timeline;
		/// leaving the cell clears it.
		/// </summary>
		private void listBirth_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			if (e.ColIndex < 1 || !CheckSelectedEvent())return;
			BTRTimeEventCombination combi = _btrManager.TimeEventCombinations[listEvents.SelectedRows[0].Index, e.RowIndex];
			allTimeRegionBox.OverlayRange = combi.EnsureLordRange(e.ColIndex);
		}
		#endregion
	}
}
