/*
 * Keeps an ordered list of date ranges with a running total of their lengths and an overall range
 * from the first item's Begin to the last item's End. Every method that changes the list assumes
 * the items are sorted by Begin and, after AddRange or FlattenRanges, free of overlaps. Each such
 * method updates _actualSpan itself, and most finish with CalcTotalSpan so TotalRange follows the
 * first and last item. RemoveRange cuts time out of the items. Invert builds the gaps by adding
 * one whole range to a new region and removing every item from it. FillCollection turns a date
 * range plus two daily hours into one window per day, and the query methods measure elapsed time
 * against the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace TorraVex.Date
{
    public class AstroDateRegion
    {
        /// <summary>
        /// Null while the list is empty; otherwise rebuilt by CalcTotalSpan.
        /// </summary>
        private AstroDateRange _totalRange;
        private TimeSpan _actualSpan;
        private AstroDateRangeCollection _items;
        /// <summary>
        /// Fixed at construction. Flatten merges touching or overlapping ranges into one item; any
        /// other mode keeps the pieces as separate items.
        /// </summary>
        private ADRCombinationMode _combinationMode;
        public AstroDateRange TotalRange { get { return _totalRange; } }
        [Description("Summe der einzelnen Spans aller Elemente")] public TimeSpan ActualSpan { get { return _actualSpan; } }
        public AstroDateRangeCollection Items { get { return _items; } }
        public ADRCombinationMode CombinationMode { get { return _combinationMode; } }
        public AstroDateRegion(ADRCombinationMode CombinationMode)
        {
            this._combinationMode = CombinationMode;
            this._items = new AstroDateRangeCollection();
            this._totalRange = null;
            _actualSpan = new TimeSpan(0);
        }
        /// <summary>
        /// Uses only the first item's Begin and the last item's End, which bound the whole list
        /// because the items are kept sorted by Begin.
        /// </summary>
        private void CalcTotalSpan()
        {
            if (_items.Count == 0)
            {
                _totalRange = null;
                return;
            }
            _totalRange = new AstroDateRange(_items[0].Begin, _items[_items.Count - 1].End);
        }
        public void AddRange(AstroDateRange Range)
        {
            // Null and reversed ranges are dropped without notice; a zero-length range (Begin ==
            // End) passes.
            if (Range == null || Range.Begin > Range.End)
            {
                return;
            }
            // A range strictly after the last item is appended, since the sorted list keeps the
            // latest End in the last position.
            if (_items.Count == 0 || Range.Begin > _items[_items.Count - 1].End)
            {
                _items.Add(Range);
                _actualSpan += Range.Span;
            }
            else if (Range.Begin == _items[_items.Count - 1].End)
            {
                // direkt anfügen
                if (_combinationMode == ADRCombinationMode.Flatten)
                {
                    // The two ranges meet at one instant, so the total grows by exactly the new
                    // range's own span. Example: last item 10:00–12:00 plus 12:00–15:00 becomes
                    // one item 10:00–15:00, and the total rises by 3 hours.
                    _items[_items.Count - 1] = Range.CreateNew(_items[_items.Count - 1].Begin, Range.End);
                }
                else
                {
                    _items.Add(Range);
                }
                _actualSpan += Range.Span;
            }
            else if (Range.End < _items[0].Begin)
            {
                // ganz am Anfang
                _items.Insert(0,Range);
                _actualSpan += Range.Span;
            }
            else if (Range.End == _items[0].Begin)
            {
                // direkt anfügen
                if (_combinationMode == ADRCombinationMode.Flatten)
                {
                    // Mirror of the append case: the first item is widened backwards to
                    // Range.Begin.
                    _items[0] = Range.CreateNew(Range.Begin, _items[0].End);
                }
                else
                {
                    _items.Insert(0,Range);
                }
                _actualSpan += Range.Span;
            }
            else if (Range.Begin <= _items[0].Begin && Range.End >= _items[_items.Count - 1].End)
            {
                // komplett überlappt -> nur einen hinzufügen
                _items.Clear();
                // The new range covers every existing item, so the old list and its total are
                // discarded and the total becomes this range's span alone.
                _items.Add(Range);
                _actualSpan = Range.Span;
            }
            else
            {
                // irgendwo dazwischen
                int Index = FindInsertIndex(Range);
                // Index is the slot after the last item whose Begin is earlier. In Flatten mode
                // the range is inserted even if it overlaps, and FlattenRanges then merges
                // neighbours and recounts _actualSpan from scratch. Otherwise RemoveRange first
                // cuts the overlapped time out of existing items and subtracts it from the total,
                // so the inserted range's span is not counted twice.
                if (_combinationMode == ADRCombinationMode.Flatten)
                {
                    _items.Insert(Index, Range);
                    FlattenRanges();
                }
                else
                {
                    // erstmal evtl vorhandene Bereiche entfernen
                    RemoveRange(Range);
                    _items.Insert(Index, Range);
                    _actualSpan += Range.Span;
                }
            }
            // Every branch above may change the first or last item, so the overall range is
            // recomputed once here.
            CalcTotalSpan();
        }
        public void AddRangeCollection(IEnumerable<AstroDateRange> Items)
        {
            // Items are appended as given, with no ordering, overlap or mode handling, and Items
            // is enumerated twice. Callers must supply ranges that extend the list in Begin order
            // for TotalRange and the other methods to stay consistent.
            _items.AddRange(Items);
            foreach (AstroDateRange Range in Items)
            {
                _actualSpan += Range.Span;
            }
            CalcTotalSpan();
        }
        public void RemoveRange(AstroDateRange Range)
        {
            if (Range == null || _items.Count == 0 || Range.Begin > Range.End)
            {
                return;
            }
            // nicht innerhalb?
            if (_items[_items.Count - 1].End < Range.Begin)
            {
                return;
            }
            if (_items[0].Begin > Range.End)
            {
                return;
            }
            // Walks the sorted list once. Items that only touch Range at a single instant
            // (Item.End == Range.Begin or Item.Begin == Range.End) lose no time.
            int i = 0;
            while (i < _items.Count)
            {
                AstroDateRange Item = _items[i];
                if (Item.End < Range.Begin)
                {
                    // vorher
                    i += 1;
                }
                else if (Item.Begin > Range.End)
                {
                    // hinter dem Bereich
                    break;
                }
                else if (Range.Begin <= Item.Begin && Range.End >= Item.End)
                {
                    // Item liegt komplett zwischen Range
                    _actualSpan -= Item.Span;
                    // No index increment here: RemoveAt shifts the next item into position i.
                    _items.RemoveAt(i);
                }
                else if (Range.Begin > Item.Begin && Range.End < Item.End)
                {
                    // Range liegt in Item
                    _actualSpan -= Range.Span;
                    // Range lies strictly inside the item, which is split in two. Example: item
                    // 08:00–18:00 minus 10:00–12:00 leaves 08:00–10:00 and 12:00–18:00, the total
                    // drops by 2 hours, and i skips both pieces.
                    AstroDateRange NewRange = Item.CreateNew(Range.End, Item.End);
                    _items[i] = NewRange;
                    NewRange = Item.CreateNew(Item.Begin, Range.Begin);
                    _items.Insert(i, NewRange);
                    i += 2;
                }
                else if (Range.Begin <= Item.Begin && Range.End < Item.End)
                {
                    // Range liegt links in Item
                    _actualSpan -= Range.End - Item.Begin;
                    // Range covers the item's start, so the item now begins at Range.End and loses
                    // only the overlapping part.
                    AstroDateRange NewRange = Item.CreateNew(Range.End, Item.End);
                    _items[i] = NewRange;
                    i += 1;
                }
                else if (Range.Begin < Item.End && Range.End >= Item.End)
                {
                    // Range liegt rechts in Item
                    _actualSpan -= Item.End - Range.Begin;
                    // Range covers the item's end, so the item is cut back to end at Range.Begin.
                    AstroDateRange NewRange = Item.CreateNew(Item.Begin, Range.Begin);
                    _items[i] = NewRange;
                    i += 1;
                }
                else
                {
                    i += 1;
                }
            }// while <Bereich innerhalb Items>
            CalcTotalSpan();
        }
        public void RemoveItem(AstroDateRange Item)
        {
            // The span is subtracted only when the collection finds the item, so an unknown item
            // leaves the total untouched.
            if (_items.Contains(Item))
            {
                _actualSpan -= Item.Span;
            }
            _items.Remove(Item);
            CalcTotalSpan();
        }
        public void Clear()
        {
            _items.Clear();
            _actualSpan = new TimeSpan(0);
            _totalRange=null;
        }
        /// <summary>
        /// Needs the list sorted by Begin. Prev is the item being grown; each later item either
        /// disappears inside it, extends its End, or starts a new item, while _actualSpan is
        /// rebuilt from zero during the walk. Example: 1–5, 3–8, 9–10 becomes 1–8 and 9–10 with a
        /// total of 4 + 3 + 1 = 8. AddRange calls CalcTotalSpan afterwards.
        /// </summary>
        public void FlattenRanges()
        {
            if (_items.Count < 2)
            {
                return;
            }
            AstroDateRange Prev = _items[0];
            _actualSpan = Prev.Span;
            int i = 1;
            while (i < _items.Count)
            {
                AstroDateRange Range = _items[i];
                if (Range.Begin <= Prev.End)
                {
                    // ist Teil des vorhergehenden
                    if (Range.End <= Prev.End)
                    {
                        // komplett gekapseltes? R
                        _items.RemoveAt(i);// R muss raus
                    }
                    else
                    {
                        // Ende muß angehängt werden
                        _actualSpan += (Range.End - Prev.End);
                        Prev = Prev.CreateNew(Prev.Begin, Range.End);
                        _items[i - 1] = Prev;
                        // i stays put because the following item moves into position i after
                        // RemoveAt.
                        _items.RemoveAt(i);
                    }
                }
                else
                {
                    // ist NICHT Teil des vorhergehenden -> ist neuer Bereich
                    _actualSpan += Range.Span;
                    i += 1;
                }
            }
        }
        public AstroDateRegion Invert()
        {
            if (_items.Count == 0)
            {
                return new AstroDateRegion(_combinationMode);
            }
            // Bounds the inversion by the first item's End and the last item's Begin, so only the
            // gaps between items remain. Example: items 1–3, 5–7, 9–10 give the bound 3–9 and the
            // result 3–5, 7–9.
            AstroDateRange NewRange = _items[0].CreateNew(_items[0].End, _items[_items.Count - 1].Begin);
            return Invert(NewRange);
        }
        /// <summary>
        /// Builds a new region with the same mode and leaves this one unchanged. The result holds
        /// the parts of NewTotalRange that no item covers.
        /// </summary>
        public AstroDateRegion Invert(AstroDateRange NewTotalRange)
        {
            AstroDateRegion Result = new AstroDateRegion(_combinationMode);
            Result.AddRange(NewTotalRange);
            foreach (AstroDateRange current in _items)
            {
                Result.RemoveRange(current);
            }
            return Result;
        }
        public AstroDateRange FindItemByDate(AstroDate Date)
        {
            int Index = 0;
            return FindItemByDate(Date, out Index);
        }
        /// <summary>
        /// Linear scan with both ends inclusive, so a date on a shared boundary matches the earlier
        /// item. Index is -1 and the result null when no item contains the date.
        /// </summary>
        public AstroDateRange FindItemByDate(AstroDate Date, out int Index)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                AstroDateRange Range = _items[i];
                if (Date >= Range.Begin && Date <= Range.End)
                {
                    Index = i;
                    return Range;
                }
            }
            Index = -1;
            return null;
        }
        /// <summary>
        /// Scans from the end and returns the slot after the last item whose Begin is strictly
        /// earlier, so a range with an equal Begin goes before the existing one. Example: Begins 1,
        /// 5, 9 and Range.Begin 5 return 1.
        /// </summary>
        public int FindInsertIndex(AstroDateRange Range)
        {
            // dazwischen
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                if (Range.Begin > _items[i].Begin)
                {
                    return i + 1;
                }
            }
            return 0;
        }
        public TimeSpan GetTotalPassedTime(AstroDate Date)
        {
            // Measured from the first item's Begin with gaps included and no upper cap, so dates
            // after the last End keep growing.
            if (_items.Count == 0 || Date < _items[0].Begin)
            {
                return new TimeSpan(0);
            }
            return Date - _items[0].Begin;
        }
        public double GetTotalPassedPct(AstroDate Date)
        {
            TimeSpan Passed = GetTotalPassedTime(Date);
            if (Passed.Ticks == 0)
            {
                return 0;
            }
            // Share of TotalRange in percent. The zero check above also covers an empty region,
            // where _totalRange is null. Example: a total range of 10 hours and a date 2.5 hours
            // after its start give 25; dates after the end give more than 100.
            return (((double)Passed.Ticks / (double)_totalRange.Span.Ticks) * 100);
        }
        /// <summary>
        /// Counts only time covered by items. Example: items 08:00–10:00 and 12:00–14:00 with date
        /// 13:00 give 2 hours plus 1 hour = 3 hours.
        /// </summary>
        public TimeSpan GetActualPassedTime(AstroDate Date)
        {
            TimeSpan Passed = new TimeSpan(0);
            int Index = 0;
            AstroDateRange Range = FindItemByDate(Date, out Index);
            // The date lies in a gap or outside all items, so only items that ended before it
            // count, each in full.
            if (Index < 0)
            {
                foreach (AstroDateRange Item in _items)
                {
                    if (Item.End < Date)
                    {
                        Passed += Item.Span;
                    }
                }
                return Passed;
            }
            for (int i = 0; i < Index; i++)
            {
                Passed += _items[i].Span;
            }
            Passed += (Date - _items[Index].Begin);
            return Passed;
        }
        /// <summary>
        /// Rejects a reversed range, end hours outside 0–24 and begin hours outside 0–23 as judged
        /// by Conv.IsIntegerInRange, and a call that gives only one of the two hours. Giving
        /// neither hour is valid.
        /// </summary>
        public static bool CheckValidTimeRange(AstroDateRange Range, byte? SpanBegin, byte? SpanEnd)
        {
            if (Range.Begin > Range.End)
            {
                return false;
            }
            if (SpanEnd.HasValue && SpanBegin.HasValue)
            {
                if (!Conv.IsIntegerInRange((int)SpanEnd.Value, 0, 24))
                {
                    return false;
                }
                if (!Conv.IsIntegerInRange((int)SpanBegin.Value, 0, 23))
                {
                    return false;
                }
            }
            if (SpanEnd.HasValue ^ SpanBegin.HasValue)
            {
                // hier gibt es ein Ende ohne Anfang, oder einen Anfang ohne Ende?
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds either the whole range or one window per day between the two hours, each through
        /// AddRange so the combination mode still applies.
        /// </summary>
        public void FillCollection(AstroDateRange Range, byte? SpanBegin, byte? SpanEnd)
        {
            if (!CheckValidTimeRange(Range, SpanBegin, SpanEnd))
            {
                // ungültiger Bereich oder ungültige Zeiten
                return;
            }
            // With no hours, or equal hours, there is no daily window, and the whole range is
            // added once.
            if (!(SpanEnd.HasValue && SpanBegin.HasValue) || SpanEnd.Value == SpanBegin.Value)
            {
                // für den gesamten Begin->Ende Bereich
                AddRange(Range);
                return;
            }
            // hier muß es einen Start oder ein Ende geben
            bool FlipOverDay = false;
            // Example: 22 to 6 yields 22:00 of each day to 06:00 of the next.
            if (SpanBegin.Value > SpanEnd.Value)
            {
                // dann geht der Zeitabschnitt vom Vortag zum aktuellen Tag
                FlipOverDay = true;
            }
            // Example: 8 to 24 becomes 08:00 to 00:00 of the next day.
            if (SpanEnd.Value == 24)
            {
                // 24 Uhr bedeutet das selbe wie 00 Uhr nächster Tag
                FlipOverDay = true;
                SpanEnd = 00;
            }
            AstroDate Begin = Range.Begin;
            AstroDate End = Range.End;
            // Steps one day at a time from Range.Begin; only each step's year, month and day are
            // used to build the window.
            for (AstroDate t = Begin; t <= End; t = t.AddDays(1))
            {
                AstroDate RangeBegin = AstroDate.FromAstroDate(t.AstroYear, t.Month, t.Day, (double)SpanBegin.Value);
                AstroDate RangeEnd = AstroDate.FromAstroDate(t.AstroYear, t.Month, t.Day, (double)SpanEnd.Value);
                if (FlipOverDay)
                {
                    // ein Ende am nächsten Tag
                    RangeEnd = RangeEnd.AddDays(1);
                }
                // auf Begrenzungen anpassen
                if (RangeBegin > End)
                {
                    // Windows are clamped into Range, so partial first and last days are cut, and
                    // a window clamped to zero length is skipped. Example with Flatten: hours 0 to
                    // 24 give touching day-long windows that merge into one item.
                    RangeBegin = End;
                }
                if (RangeEnd > End)
                {
                    RangeEnd = End;
                }
                if (RangeBegin < Begin)
                {
                    RangeBegin = Begin;
                }
                if (RangeEnd < Begin)
                {
                    RangeEnd = Begin;
                }
                if (RangeBegin != RangeEnd)
                {
                    // nur in gültigen Fällen
                    AddRange(Range.CreateNew(RangeBegin, RangeEnd));
                }
            }// next time Range
        }
        /// <summary>
        /// Lists timestamps every IntervalMinutes from each item's Begin up to and including its
        /// End. Example: 10:00–10:30 at 15 gives 10:00, 10:15 and 10:30. Items that share a
        /// boundary yield that instant twice, and IntervalMinutes must be positive for the loop to
        /// advance.
        /// </summary>
        public AstroDateCollection GetFrames(int IntervalMinutes)
        {
            AstroDateCollection frames = new AstroDateCollection();
            for (int i = 0; i < _items.Count; i++)
            {
                AstroDateRange Range = _items[i];
                for (AstroDate t = Range.Begin; t <= Range.End; t = t.AddMinutes(IntervalMinutes))
                {
                    frames.Add(t);
                }// next t
            }// next Range
            return frames;
        }
    }// class AstroDateRegion
}//namespace
