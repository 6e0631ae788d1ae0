/*
 * Frames of a timeline, each with a start date, a length in minutes and a pixel offset and width,
 * kept in a list that tracks their total width. The list finds a frame by pixel offset or by date
 * with binary search. Both comparisons report 0 when a probe falls inside a frame's range, which
 * turns BinarySearch into a range lookup. The list must be sorted and non-overlapping on the key
 * being searched.
 */
using System;
using System.Collections.Generic;
using TorraVex.Date;

namespace VelteVo.Timeline
{
    public class TimelineFrameCollection : List<TimelineFrame>
    {
        private int _totalPixelWidth;
        public int TotalPixelWidth { get { return _totalPixelWidth; } }

        public TimelineFrameCollection()
        {
            _totalPixelWidth = 0;
        }

        /// <summary>
        /// Only these hiding members keep TotalPixelWidth in step. Calls through a
        /// List&lt;TimelineFrame&gt; reference, or AddRange, Insert and the like, bypass them, and
        /// a later SetPosition on a frame already added does not update the total.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            _totalPixelWidth = 0;
        }
        public new void Add(TimelineFrame Item)
        {
            base.Add(Item);
            _totalPixelWidth += Item.PixelWidth;
        }
        public new void Remove(TimelineFrame Item)
        {
            if(this.Contains(Item))
                _totalPixelWidth -= Item.PixelWidth;
            base.Remove(Item);
        }
        /// <summary>
        /// The probe has width 1 and each list element is compared against it. An element at 100
        /// with width 50 matches offsets 100 to 149; at offset 150 it returns -1 and the search
        /// moves right. Returns null when no element covers the offset.
        /// </summary>
        public TimelineFrame FindFrameByOffset(int Offset)
        {
            TimelineFrame Search=new TimelineFrame(1,AstroDate.Now);
            Search.SetPosition(Offset, 1);
            int idx= BinarySearch(Search);
            if (idx > -1)
                return this[idx];
            else
                return null;
        }
        public TimelineFrame FindFrameByDate(AstroDate Date)
        {
            TimelineFrame Search=new TimelineFrame(1,Date);
            int idx = BinarySearch(Search, new TimelineFrame.DateComparer());
            if (idx > -1)
                return this[idx];
            else
                return null;
        }
    }

    public class TimelineFrame:IComparable
    {
        public class DateComparer : IComparer<TimelineFrame>
        {
            /// <summary>
            /// Example: a frame at 10:00 with 15 minutes matches a probe at 10:10. At 10:15 the end
            /// is not later than the probe, so it returns negative and the search moves on.
            /// </summary>
            public int Compare(TimelineFrame x, TimelineFrame y)
            {
                int res = x.Date.CompareTo( y.Date );
                if(res<0)
                    if (x.Date.AddMinutes( x.IntervalMinutes ) > y.Date)
                        return 0;
                return res;
            }
        }

        private int _pixelOffset;
        private int _pixelWidth;

        private int _intervalMinutes;
        private AstroDate _date;

        private ITimelineData _item;

        public int PixelOffset
        {
            get
            {
                return _pixelOffset;
            }
        }
        public int PixelWidth
        {
            get
            {
                return _pixelWidth;
            }
        }

        public int IntervalMinutes
        {
            get
            {
                return _intervalMinutes;
            }
        }
        public AstroDate Date
        {
            get
            {
                return _date;
            }
        }

        public ITimelineData Item
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }

        public TimelineFrame(int IntervalMinutes, AstroDate Date)
        {
            _intervalMinutes = IntervalMinutes;
            _date = Date;
        }


        public int CompareTo(object o)
        {
            TimelineFrame fr = (TimelineFrame)o;
            int ret = _pixelOffset.CompareTo(fr._pixelOffset);
            if (ret < 0)
                if (_pixelOffset + _pixelWidth > fr._pixelOffset)
                    return 0;
            return ret;
        }

        internal void SetPosition(int Offset, int Width)
        {
            _pixelOffset = Offset;
            _pixelWidth = Width;
        }
    }
}
