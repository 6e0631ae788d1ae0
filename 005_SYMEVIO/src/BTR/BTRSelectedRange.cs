/*
 * Models marked time spans for birth-time work and groups them into a list that can be copied.
 * Each span keeps its Begin and End, a selection state and a kind tag that subclasses set, so
 * callers can branch on SelectedObjectTyp instead of testing types. The two concrete kinds, for
 * amsha segments and for dasha periods, each say which fields make two spans count as the same
 * item. They also rebuild themselves in Clone. The list's Clone relies on those per-item clones to
 * give a copy whose items can change without touching the source.
 */
using System;
using System.Collections.Generic;
using TorraVex.Date;
using SYMEVIOCore;

namespace SYMEVIO.BTR
{
    /// <summary>
    /// Holds one snapshot of selected spans along with the time range being viewed; the selection
    /// manager keeps a history of these snapshots.
    /// </summary>
    public class BTRSelectedRangeCollection : List<BTRSelectedRange>, ICloneable
    {
        AstroDateRange _viewedRange;
        public AstroDateRange ViewedRange
        {
            get { return _viewedRange; }
            set { _viewedRange = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new list from each item's own Clone, so changing a copy's Selection does not
        /// reach the source items. ViewedRange is not carried over, so the caller must set it on
        /// the copy.
        /// </summary>
        public object Clone()
        {
            BTRSelectedRangeCollection Collection = new BTRSelectedRangeCollection();
            foreach (BTRSelectedRange sobj in this)
                Collection.Add(sobj.Clone() as BTRSelectedRange);
            return Collection;
        }

        /// <summary>
        /// Returns a new list holding the same item objects, not clones, so edits to an item show
        /// in both lists; ViewedRange stays unset here too.
        /// </summary>
        public BTRSelectedRangeCollection ConvertToAstroDateRangeCollection()
        {
            BTRSelectedRangeCollection Collection = new BTRSelectedRangeCollection();
            foreach (BTRSelectedRange sobj in this)
                Collection.Add(sobj);
            return Collection;
        }
        #endregion
    }
    /// <summary>
    /// A marked time span; SelectedObjectTyp tells subclasses apart without type tests.
    /// </summary>
    public abstract class BTRSelectedRange : AstroDateRange, IComparable
    {
        BTRItemSelectionEnum _selection;
        public BTRItemSelectionEnum Selection
        {
            get { return _selection; }
            set { _selection = value; }
        }

        protected BTRSelectionObjectEnum _selectedObectTyp;
        public BTRSelectionObjectEnum SelectedObjectTyp { get { return _selectedObectTyp; } }

        /// <summary>
        /// Only Begin and End are read from Range, so the passed range object is not kept after
        /// construction.
        /// </summary>
        public BTRSelectedRange(AstroDateRange Range, BTRSelectionObjectEnum SelectedTyp, BTRItemSelectionEnum Selection)
            : base(Range.Begin, Range.End)
        {
            _selectedObectTyp = SelectedTyp;
            _selection = Selection;
        }

        public override string ToString()
        {
            return "Selection: " + _selection.ToString() + " Zeit: " + this.Begin + " - " + this.End;
        }

        #region IComparable Members

        /// <summary>
        /// Sorts by selection state first and by Begin within the same state, which keeps all spans
        /// of one state together in ascending time order. o must be a BTRSelectedRange, or the cast
        /// throws.
        /// </summary>
        public int CompareTo(object o)
        {
            int result = this._selection.CompareTo(((BTRSelectedRange)o).Selection);
            if (result == 0)
                result = this.Begin.CompareTo(((BTRSelectedRange)o).Begin);
            return result;
        }

        #endregion

        /// <summary>
        /// Decides whether Item stands for the same chart element as this span; each subclass picks
        /// the fields to compare.
        /// </summary>
        public abstract bool IsSameAs(BTRSelectedRange Item);
    }
    /// <summary>
    /// A selected amsha segment, identified by its total segment number together with its chart
    /// type.
    /// </summary>
    public class BTRSelectedAmshaRange : BTRSelectedRange
    {
        int _totalAmshNr;
        public int TotalAmshNr { get { return _totalAmshNr; } }
        KundaliType _typ;
        public KundaliType Typ { get { return _typ; } }

        public BTRSelectedAmshaRange(AstroDateRange Range,
                                     BTRItemSelectionEnum Selection,
                                     int TotalAmshNr,
                                     KundaliType Typ)
            : base(Range,
                   BTRSelectionObjectEnum.Amsh,
                   Selection)
        {
            _totalAmshNr = TotalAmshNr;
            _typ = Typ;
        }

        #region BTRSelectedRange Members

        /// <summary>
        /// Matches on segment number and chart type only; Begin, End and Selection are ignored, and
        /// any other subclass gives false.
        /// </summary>
        public  override bool IsSameAs(BTRSelectedRange Item)
        {
            if (Item is BTRSelectedAmshaRange)
            {
                BTRSelectedAmshaRange o = Item as BTRSelectedAmshaRange;
                return ((_totalAmshNr == o._totalAmshNr) && (_typ == o._typ));
            }
            return false;
        }

		#endregion

        #region ICloneable Members

        /// <summary>
        /// Passes itself as the range so the copy takes over the same Begin and End.
        /// </summary>
        public override object Clone()
        {
            return new BTRSelectedAmshaRange(this, this.Selection, this._totalAmshNr, this._typ);
        }

        #endregion
    }
    /// <summary>
    /// A selected dasha period, identified by planet, nesting level and dasha signature, and tied
    /// to a birth-time event.
    /// </summary>
    public class BTRSelectedDashaRange : BTRSelectedRange
    {
        int _grahaLevel;
        public int GrahaLevel { get { return _grahaLevel; } }
        Planets _graha;
        public Planets Graha { get { return _graha; } }
        string _dashaSignature;
        public string DashaSignature { get { return _dashaSignature; } }
        BTREvent _btrEvent;
        public BTREvent BtrEvent { get { return _btrEvent; } }
        
        public BTRSelectedDashaRange(AstroDateRange Range,
                                     BTRItemSelectionEnum Selection,
                                     Planets Graha,
                                     int GrahaLevel,
                                     string DashaSignature,
                                     BTREvent Event)
            : base(Range,
                   BTRSelectionObjectEnum.Dasha,
                   Selection)
        {
            _grahaLevel = GrahaLevel;
            _dashaSignature = DashaSignature;
            _graha = Graha;
            _btrEvent = Event;
        }

        #region BTRSelectedRange Members

        /// <summary>
        /// The event is not compared here, so two periods with equal level, planet and signature
        /// match even when they belong to different events.
        /// </summary>
        public override bool IsSameAs(BTRSelectedRange Item)
        {
            if (Item is BTRSelectedDashaRange)
            {
                BTRSelectedDashaRange o = Item as BTRSelectedDashaRange;
                return ((_grahaLevel == o._grahaLevel) &&
                        (_graha == o._graha) &&
                        (_dashaSignature == o._dashaSignature));
            }
            return false;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The event object is handed to the copy as the same reference, while the value fields are
        /// copied.
        /// </summary>
        public override object Clone()
        {
            return new BTRSelectedDashaRange(this, this.Selection, this._graha, this._grahaLevel, this._dashaSignature, this._btrEvent);
        }

        #endregion
    }
}
