/*
 * Keeps the current set of selected spans plus a linear undo/redo history of snapshots, and raises
 * events when the selection or the viewed time range changes. Init must run first, because it
 * creates the history and the first snapshot. Every change first pushes a cloned snapshot through
 * SaveSelection and then changes that clone, so earlier history entries stay as they were.
 * Clicking an element moves its span through the selection states; an element that reaches
 * NotSelected drops out. Excluded spans can trim the viewed range, which adds a new snapshot with
 * the narrower range. Static helpers map selection states to text and drawing colours.
 */
using System;
using System.Collections.Generic;
using TorraVex;
using TorraVex.Date;
using System.Drawing;
using SYMEVIOCore;

namespace SYMEVIO.BTR
{
    public class BTRSelectionManager
    {
        /// <summary>
        /// Ordered snapshots; _selectedItems is always one of these objects, and its position,
        /// found by reference, marks the current point in the history.
        /// </summary>
        List<BTRSelectedRangeCollection> _selectionHistory;
        BTRSelectedRangeCollection _selectedItems;
        public AstroDateRange ViewedRange { get { return _selectedItems.ViewedRange; } }

        public event EventHandler SelectionChanged;
        public event EventHandler TimeRangeChanged;

        public BTRSelectionManager()
        {
        }

        /// <summary>
        /// Resets the history to a single empty snapshot for Range and raises TimeRangeChanged, so
        /// any history from before is dropped.
        /// </summary>
        public void Init(AstroDateRange Range)
        {
            _selectionHistory = new List<BTRSelectedRangeCollection>();
            _selectedItems = new BTRSelectedRangeCollection();
            _selectedItems.ViewedRange = Range;
            _selectionHistory.Add(_selectedItems);
            if (TimeRangeChanged != null)
                TimeRangeChanged(this, new EventArgs());
        }

        /// <summary>
        /// The snapshot is saved before the lookup, so the item that is found lives in the fresh
        /// clone and changing it does not touch the previous snapshot. An existing item keeps its
        /// own range and the Range argument is ignored, while a new item starts as Unsure. Returns
        /// null when a click removes the item.
        /// </summary>
        public BTRSelectedAmshaRange SelectAmshItem(AstroDateRange Range, int TotalAmshSegmentNr, KundaliType Typ)
        {
            SaveSelection();
            BTRSelectedAmshaRange amsh = FindAmshaByValues(TotalAmshSegmentNr, Typ);
            bool IsNewSelection = (amsh == null);
            if (amsh == null)
                amsh = new BTRSelectedAmshaRange(Range,
                                                 BTRItemSelectionEnum.Unsure,
                                                 TotalAmshSegmentNr,
                                                 Typ);
            return SelectItem(amsh, IsNewSelection) as BTRSelectedAmshaRange;
        }

        /// <summary>
        /// Looks up an existing period by event and signature rather than by IsSameAs, then behaves
        /// the same way as SelectAmshItem.
        /// </summary>
        public BTRSelectedDashaRange SelectDashaItem(AstroDateRange Range, Planets Graha, int GrahaLevel, string DashaSignature, BTREvent Event)
        {
            SaveSelection();
            BTRSelectedDashaRange dasha = FindDashaByValues(Event, DashaSignature);
            bool IsNewSelection = (dasha == null);
            if (dasha == null)
                dasha = new BTRSelectedDashaRange(Range,
                                                  BTRItemSelectionEnum.Unsure,
                                                  Graha,
                                                  GrahaLevel,
                                                  DashaSignature,
                                                  Event);
            return SelectItem(dasha, IsNewSelection) as BTRSelectedDashaRange;
        }

        /// <summary>
        /// A new item is added and the list re-sorted. An existing item moves to the next state,
        /// and is removed once that state is NotSelected. Re-sorting after a state change keeps the
        /// CompareTo order by state and then by Begin. SelectionChanged is raised in every case.
        /// </summary>
        private BTRSelectedRange SelectItem(BTRSelectedRange SelectedItem, bool IsNewSelection)
        {
            if (IsNewSelection)
            {
                _selectedItems.Add(SelectedItem);
                _selectedItems.Sort();
            }
            else
            {
                BTRItemSelectionEnum Selection = TimeBoxSelectionNext(SelectedItem.Selection);
                if (Selection == BTRItemSelectionEnum.NotSelected)
                {
                    _selectedItems.Remove(SelectedItem);
                    SelectedItem = null;
                }
                else
                {
                    SelectedItem.Selection = Selection;
                    _selectedItems.Sort();
                }
            }
            if (SelectionChanged != null)
                SelectionChanged(this, new EventArgs());
            return SelectedItem;
        }

        /// <summary>
        /// Returns the first stored item that Search considers the same, or null.
        /// </summary>
        public BTRSelectedRange FindItemByValues(BTRSelectedRange Search)
        {
            foreach (BTRSelectedRange item in _selectedItems)
            {
                if (Search.IsSameAs(item))
                    return item;
            }
            return null;
        }
        /// <summary>
        /// The kind tag check comes before the cast, so the cast to an amsha span is only done on
        /// items tagged as Amsh.
        /// </summary>
        public BTRSelectedAmshaRange FindAmshaByValues(int TotalAmshSegmentNr, KundaliType Typ)
        {
            BTRSelectedAmshaRange o;
            foreach (BTRSelectedRange item in _selectedItems)
            {
                if (item.SelectedObjectTyp == BTRSelectionObjectEnum.Amsh)
                {
                    o = item as BTRSelectedAmshaRange;
                    if ((o.TotalAmshNr == TotalAmshSegmentNr) &&
                        (o.Typ == Typ))
                        return o;
                }
            }
            return null;
        }
        public BTRSelectedDashaRange FindDashaByValues(BTREvent Event, string SearchSignature)
        {
            BTRSelectedDashaRange o;
            foreach (BTRSelectedRange item in _selectedItems)
            {
                if (item.SelectedObjectTyp == BTRSelectionObjectEnum.Dasha)
                {
                    o = item as BTRSelectedDashaRange;
                    if ((o.BtrEvent == Event) &&
                        (o.DashaSignature == SearchSignature))
                        return o;
                }
            }
            return null;
        }

        /// <summary>
        /// For each dasha item, scans row EventIndex of CombiList and keeps the item if any
        /// combination in that row has the same event and, at the item's level minus one, the same
        /// lord signature. The break adds each item at most once. EventIndex must be a valid row of
        /// CombiList.
        /// </summary>
        public BTRSelectedRangeCollection GetSelectedDashaItemsByEvent(int EventIndex, BTRTimeEventCombination[,] CombiList)
        {
            BTRSelectedRangeCollection Found = new BTRSelectedRangeCollection();
            BTRSelectedDashaRange o;
            BTRTimeEventCombination comb;
            foreach (BTRSelectedRange Item in _selectedItems)
            {
                if (Item.SelectedObjectTyp == BTRSelectionObjectEnum.Dasha)
                {
                    o = Item as BTRSelectedDashaRange;
                    for (int i = 0; i < CombiList.GetLength(1); i++)
                    {
                        comb = CombiList[EventIndex, i];
                        if ((comb.Ereignis == o.BtrEvent) &&
                            (comb.Lords.GetSignature(o.GrahaLevel - 1) == o.DashaSignature))
                        {
                            Found.Add(Item);
                            break;
                        }
                    }
                }
            }
            return Found;
        }

        /// <summary>
        /// Returns the current items as shared references, not clones.
        /// </summary>
        public BTRSelectedRangeCollection GetSelectionAsAstroDateRangeCollection()
        {
            return _selectedItems.ConvertToAstroDateRangeCollection();
        }

        /// <summary>
        /// Collects the dasha items whose event equals BtrEvent, in the current sort order.
        /// </summary>
        public BTRSelectedRangeCollection GetSelectedItemsByBTREvent(BTREvent BtrEvent)
        {
            BTRSelectedRangeCollection Sel = new BTRSelectedRangeCollection();
            foreach (BTRSelectedRange Item in _selectedItems)
            {
                if ((Item is BTRSelectedDashaRange) &&
                    (((BTRSelectedDashaRange)Item).BtrEvent == BtrEvent))
                        Sel.Add(Item);
            }
            return Sel;
        }

        /// <summary>
        /// Uses the same tests as TrimTimeRangeBySelection, so it reports true exactly when that
        /// method would move at least one edge. Excluded spans that cover the whole view are
        /// skipped. For example, with a view of 10:00–12:00, an excluded span of 09:00–10:30
        /// overlaps the start and gives true.
        /// </summary>
        public bool CheckCanTrim()
        {
            foreach (BTRSelectedRange selrange in _selectedItems)
            {
                if (selrange.Selection == BTRItemSelectionEnum.Excluded)
                {
                    if (((selrange.Begin <= _selectedItems.ViewedRange.Begin)
                        && (selrange.End >= _selectedItems.ViewedRange.End)) == false)
                    {
                        if ((selrange.Begin <= _selectedItems.ViewedRange.Begin) && (selrange.End > _selectedItems.ViewedRange.Begin))
                            return true;
                        if ((selrange.Begin <= _selectedItems.ViewedRange.End) && (selrange.End > _selectedItems.ViewedRange.End))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the view start past excluded spans that overlap it, then moves the view end before
        /// those that overlap it. It pushes the result as a new snapshot and raises
        /// TimeRangeChanged.
        /// </summary>
        public void TrimTimeRangeBySelection()
        {
            AstroDate MyBegin = _selectedItems.ViewedRange.Begin;
            AstroDate MyEnd = _selectedItems.ViewedRange.End;
            // Forward order matters: the list holds excluded spans by ascending Begin, and MyBegin
            // is updated inside the loop, so spans that follow one after another advance the start
            // in turn. For example, a view starting at 10:00 with excluded spans of 09:00–10:30
            // and 10:20–11:00 moves the start to 10:30:01 and then to 11:00:01.
            for (int i = 0; i < _selectedItems.Count; i++)
            {
                BTRSelectedRange selrange = _selectedItems[i];
                if (selrange.Selection == BTRItemSelectionEnum.Excluded)
                {
                    if (((selrange.Begin <= MyBegin) && (selrange.End >= MyEnd)) == false)
                    {
                        if ((selrange.Begin <= MyBegin) && (selrange.End > MyBegin))
                            MyBegin = selrange.End.AddSeconds(1);
                    }
                }
            }
            // Runs backwards so later excluded spans pull the end back first; the end is set one
            // second before the span begins.
            for (int i = _selectedItems.Count - 1; i >= 0; i--)
            {
                BTRSelectedRange selrange = _selectedItems[i];
                if (selrange.Selection == BTRItemSelectionEnum.Excluded)
                {
                    if (((selrange.Begin <= MyBegin) && (selrange.End >= MyEnd)) == false)
                    {
                        if ((selrange.Begin <= MyEnd) && (selrange.End > MyEnd))
                            MyEnd = selrange.Begin.AddSeconds(-1);
                    }
                }
            }
            // Adds the trimmed range as a new snapshot, which keeps the untrimmed range reachable
            // through the history.
            SaveSelection(new AstroDateRange(MyBegin, MyEnd));
            if (TimeRangeChanged != null)
                TimeRangeChanged(this, new EventArgs());
        }

        /// <summary>
        /// Must be checked before DoHistory, because Prev at the first snapshot or Next at the last
        /// would index outside the history list.
        /// </summary>
        public bool CanHistory(BTRSelectionHistoryActionEnum Action)
        {
            switch (Action)
            {
                case BTRSelectionHistoryActionEnum.First:
                case BTRSelectionHistoryActionEnum.Prev:
                    return (_selectionHistory.IndexOf(_selectedItems) > 0);
                case BTRSelectionHistoryActionEnum.Next:
                case BTRSelectionHistoryActionEnum.Last:
                    return (_selectionHistory.IndexOf(_selectedItems) < (_selectionHistory.Count - 1));
                default:
                    return false;
            }
        }

        /// <summary>
        /// When the viewed span length differs, only TimeRangeChanged is raised, otherwise only
        /// SelectionChanged. A snapshot whose range has shifted but whose length is the same is
        /// therefore reported as a selection change. Unknown actions return without raising any
        /// event.
        /// </summary>
        public void DoHistory(BTRSelectionHistoryActionEnum Action)
        {
            AstroDateRange oldrange = _selectedItems.ViewedRange;
            switch (Action)
            {
                case BTRSelectionHistoryActionEnum.First:
                    _selectedItems = _selectionHistory[0];
                    break;
                case BTRSelectionHistoryActionEnum.Prev:
                    _selectedItems = _selectionHistory[_selectionHistory.IndexOf(_selectedItems) - 1];
                    break;
                case BTRSelectionHistoryActionEnum.Next:
                    _selectedItems = _selectionHistory[_selectionHistory.IndexOf(_selectedItems) + 1];
                    break;
                case BTRSelectionHistoryActionEnum.Last:
                    _selectedItems = _selectionHistory[_selectionHistory.Count - 1];
                    break;
                default:
                    return;
            }
            if (oldrange.Span != _selectedItems.ViewedRange.Span)
            {
                if (TimeRangeChanged != null)
                    TimeRangeChanged(this, new EventArgs());
            }
            else
            {
                if (SelectionChanged != null)
                    SelectionChanged(this, new EventArgs());
            }
        }

        private void SaveSelection()
        {
            SaveSelection(_selectedItems.ViewedRange);
        }
        /// <summary>
        /// Clones the current snapshot with the given range and drops any redo entries after the
        /// current position before adding it. For example, with history [A, B, C] and A current,
        /// RemoveRange(1, 2) leaves [A] and the clone A' is appended, giving [A, A'] with A'
        /// current.
        /// </summary>
        private void SaveSelection(AstroDateRange NewViewedRange)
        {
            BTRSelectedRangeCollection cloned = _selectedItems.Clone() as BTRSelectedRangeCollection;
            cloned.ViewedRange = NewViewedRange;
            int p = _selectionHistory.IndexOf(_selectedItems);
            if (p < (_selectionHistory.Count - 1))
                _selectionHistory.RemoveRange(p + 1, _selectionHistory.Count - p - 1);
            _selectionHistory.Add(cloned);
            _selectedItems = cloned;
        }

        /// <summary>
        /// BTRDateDegRange maps to Amsh and BTRSelectedDashaRange to Dasha; any other object,
        /// including null, throws.
        /// </summary>
        public static BTRSelectionObjectEnum TypeToSelectionObjectType(Object t)
        {
            if (t is BTRDateDegRange)
                return BTRSelectionObjectEnum.Amsh;
            if (t is BTRSelectedDashaRange)
                return BTRSelectionObjectEnum.Dasha;
            throw new Exception("Nicht unterstützter Typ");
        }

        /// <summary>
        /// Only Unsure and Excluded have text; every other state gives null.
        /// </summary>
        public static string TimeBoxSelectionToString(BTRItemSelectionEnum Selection)
        {
            switch (Selection)
            {
                case BTRItemSelectionEnum.Unsure:
                    return "(Bereich könnte akzeptiert werden)";
                case BTRItemSelectionEnum.Excluded:
                    return "(Bereich ist als Geburtszeit ausgeschlossen)";
            }
            return null;
        }
        /// <summary>
        /// Steps to the next state, wrapping through RoundInt, whose lower bound is NotSelected and
        /// whose size is the number of members in the enum; SelectItem uses this for each click on
        /// an existing item.
        /// </summary>
        public static BTRItemSelectionEnum TimeBoxSelectionNext(BTRItemSelectionEnum Selection)
        {
            int nr = (int)Selection + 1;
            RoundInt r = new RoundInt(nr, (int)BTRItemSelectionEnum.NotSelected, Enum.GetValues(typeof(BTRItemSelectionEnum)).Length);
            return (BTRItemSelectionEnum)r.Value;
        }
        /// <summary>
        /// Same as TimeBoxSelectionNext but steps backwards.
        /// </summary>
        public static BTRItemSelectionEnum TimeBoxSelectionPrior(BTRItemSelectionEnum Selection)
        {
            int nr = (int)Selection - 1;
            RoundInt r = new RoundInt(nr, (int)BTRItemSelectionEnum.NotSelected, Enum.GetValues(typeof(BTRItemSelectionEnum)).Length);
            return (BTRItemSelectionEnum)r.Value;
        }
        /// <summary>
        /// Fill colour for a state: blue for Unsure, red for Excluded, transparent otherwise.
        /// </summary>
        public static Color SelectionToFillColor(BTRItemSelectionEnum Selection)
        {
            switch (Selection)
            {
                case BTRItemSelectionEnum.Unsure:
                    return Color.FromArgb(1, 79, 255); //blue
                case BTRItemSelectionEnum.Excluded:
                    return Color.FromArgb(255, 0, 0);
                default:
                    return Color.Transparent;
            }
        }
        /// <summary>
        /// Lighter fill variants of the same two colours, transparent for other states.
        /// </summary>
        public static Color SelectionToFillLightColor(BTRItemSelectionEnum Selection)
        {
            switch (Selection)
            {
                case BTRItemSelectionEnum.Unsure:
                    return Color.FromArgb(101, 148, 255);
                case BTRItemSelectionEnum.Excluded:
                    return Color.FromArgb(255, 80, 80);
                default:
                    return Color.Transparent;
            }
        }
        /// <summary>
        /// Pale background tints for Unsure and Excluded, transparent for other states.
        /// </summary>
        public static Color SelectionToBackColor(BTRItemSelectionEnum Selection)
        {
            switch (Selection)
            {
                case BTRItemSelectionEnum.Unsure:
                    return Color.FromArgb(213, 226, 255);
                case BTRItemSelectionEnum.Excluded:
                    return Color.FromArgb(255, 220, 220);
                default:
                    return Color.Transparent;
            }
        }
        /// <summary>
        /// Border colours matching the fill colours, transparent for other states.
        /// </summary>
        public static Color SelectionToBorderColor(BTRItemSelectionEnum Selection)
        {
            switch (Selection)
            {
                case BTRItemSelectionEnum.Unsure:
                    return Color.MidnightBlue;
                case BTRItemSelectionEnum.Excluded:
                    return Color.DarkRed;
                default:
                    return Color.Transparent;
            }
        }
    }
}
