/*
 * Describes the rows of a timeline, each either a header or a score row, with captions, a tooltip,
 * a weight and pixel placement. A list creates the rows and takes each index from its count.
 * Header rows carry DataIndex -1, score rows the data index the caller gives. Pixel offset, height
 * and middle are plain settable values that nothing here computes.
 */
using System;
using System.Collections.Generic;

namespace VelteVo.Timeline
{
    /// <summary>
    /// INdiziert die Zeilenreihenfolge
    /// </summary>
    public class TimelineRowCollection : List<TimelineRow>
    {
        /// <summary>
        /// Hides List.Clear but only forwards to it, so it behaves like the base method.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
        }
        /// <summary>
        /// Index is Count at the time of adding. It matches the row's position only while rows are
        /// added through these methods and never removed or inserted in between.
        /// </summary>
        public void AddHeader(string Name, string LongCaption, string Tooltip)
        {
            Add(new TimelineRow(Count, -1, TimelineRow.RowTyp.Header, Name, LongCaption,Tooltip));
        }
        public void AddScore(int DataIndex, string Name, string LongCaption, string Tooltip)
        {
            Add(new TimelineRow(Count, DataIndex, TimelineRow.RowTyp.Score, Name, LongCaption,Tooltip));
        }
        public void AddScore(int DataIndex, string Name, string LongCaption, string Tooltip, float Weight)
        {
            Add(new TimelineRow(Count, DataIndex, TimelineRow.RowTyp.Score, Name, LongCaption, Tooltip,Weight));
        }
        /// <summary>
        /// Since Description is an alias of Header, asking for either counts the same rows.
        /// </summary>
        public int CalcCountByTyp(TimelineRow.RowTyp Typ)
        {
            int Count=0;
            foreach (TimelineRow R in this)
                if (R.Typ == Typ)
                    Count++;
            return Count;
        }
    }

    public class TimelineRow
    {
        public enum RowTyp
        {
            Header,
            Score,
            Description = Header
        }

        /// <summary>
        /// Index, DataIndex, Typ and the captions are fixed at construction; only weight and pixel
        /// values can change.
        /// </summary>
        private int _index;
        private int _dataIndex;
        private RowTyp _typ;
        private int _pixelOffset;
        private int _pixelHeight;
        private int _pixelMiddle;
        private string _caption;
        private string _longCaption;
        private string _toolTip;

        public int Index
        {
            get
            {
                return _index;
            }
        }
        public int DataIndex
        {
            get
            {
                return _dataIndex;
            }
        }
        public RowTyp Typ
        {
            get
            {
                return _typ;
            }
        }
        /// <summary>
        /// Defaults to 1; only the seven-argument constructor or the setter changes it.
        /// </summary>
        private float _weight = 1;
        public float Weight
        {
            get
            {
                return _weight;
            }
            set
            {
                _weight=value;
            }
        }
        public int PixelOffset
        {
            get
            {
                return _pixelOffset;
            }
            set
            {
                _pixelOffset=value;
            }
        }
        public int PixelHeight
        {
            get
            {
                return _pixelHeight;
            }
            set
            {
                _pixelHeight=value;
            }
        }
        public int PixelMiddle
        {
            get
            {
                return _pixelMiddle;
            }
            set
            {
                _pixelMiddle=value;
            }
        }
        public string Caption
        {
            get
            {
                return _caption;
            }
        }
        public string LongCaption
        {
            get
            {
                return _longCaption;
            }
        }
        public string ToolTip
        {
            get
            {
                return _toolTip;
            }
        }

        /// <summary>
        /// Fallbacks chain: a null or empty LongCaption takes Caption, and a null or empty ToolTip
        /// then takes the resulting LongCaption. So Caption "Q1" alone yields "Q1" for all three.
        /// </summary>
        public TimelineRow(int Index, int DataIndex, RowTyp Typ, string Caption, string LongCaption, string Tooltip)
        {
            _index = Index;
            _dataIndex = DataIndex;
            _typ = Typ;
            _caption = Caption;
            _longCaption = LongCaption;
            _toolTip = Tooltip;
            if (String.IsNullOrEmpty(_longCaption))
                _longCaption = _caption;
            if (String.IsNullOrEmpty(_toolTip))
                _toolTip = _longCaption;
        }
        /// <summary>
        /// Same as the six-argument form apart from setting Weight; the same fallbacks run after
        /// it.
        /// </summary>
        public TimelineRow(int Index, int DataIndex, RowTyp Typ, string Caption, string LongCaption, string Tooltip, float Weight)
        {
            _index = Index;
            _dataIndex = DataIndex;
            _typ = Typ;
            _caption = Caption;
            _longCaption = LongCaption;
            _toolTip = Tooltip;
            _weight = Weight;
            if (String.IsNullOrEmpty(_longCaption))
                _longCaption = _caption;
            if (String.IsNullOrEmpty(_toolTip))
                _toolTip = _longCaption;
        }
    }
}
