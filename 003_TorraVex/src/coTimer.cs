/*
 * Measures named sections of work with one Stopwatch. Each Start closes a still-open section, then
 * records the wall-clock start as a new TimeItem. Stop puts the measured time on the latest item
 * and adds it to a running total. A timer built as disabled creates neither the watch nor the
 * list, and its methods return early; Items is null then. ToList prints each start and the gap to
 * the next start in milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace TorraVex
{
    #region Klassenbaum

    // coTimer
    // - TimeItemCollection
    //   - TimeItem

    #endregion

    public class coTimer
    {
        #region Members

        private Stopwatch _watch;
        private TimeItemCollection _items;
        /// <summary>
        /// Sum of the Stopwatch ticks of all stopped sections; Clear leaves it unchanged.
        /// </summary>
        private long _totalTicks;
        private bool _disabled;
        
        #endregion

        #region Properties

        public TimeItemCollection Items
        {
            get
            {
                return _items;
            }
        }

        public long TotalTicks
        {
            get
            {
                return _totalTicks;
            }
        }

        TimeSpan _totalDuration
        {
            get
            {
                return TimeSpan.FromTicks(_totalTicks);
            }
        }

        #endregion

        #region Constructor

        public coTimer(bool Disabled)
        {
            _disabled = Disabled;
            // When disabled, _watch and _items stay null, which is why the methods test _disabled
            // before touching them.
            if (!_disabled)
            {
                _watch = new Stopwatch();
                _items = new TimeItemCollection();
            }
        }

        public coTimer()
            : this(false)
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Löscht alle Einträge
        /// </summary>
        public void Clear()
        {
            this.Stop();
            if (!_disabled) _items.Clear();
        }

        public void Start()
        {
            Start("");
        }

        public void Start(string Description)
        {
            if (_disabled) return;

            // A running section is closed first so its time lands on its own item before the new
            // item becomes the last one.
            if (_watch.IsRunning) Stop();
            // Started holds DateTime ticks, used only by ToList; the duration comes from the
            // Stopwatch.
            _items.Add(new TimeItem(DateTime.Now.Ticks, Description));
            _watch.Start();
        }

        public void Stop()
        {
            if (_disabled) return;
            // Stopping twice does nothing; only a running watch updates the last item.
            if (!_watch.IsRunning) return;

            _watch.Stop();
            _totalTicks += _watch.ElapsedTicks;
            _items[_items.Count - 1].SetDuration(_watch.Elapsed, _watch.ElapsedTicks);
            // Reset sets the elapsed time to zero, so the next section is not added onto this one.
            _watch.Reset();
        }

        public string ToList()
        {
            StringBuilder sb = new StringBuilder();
            if (_disabled) return sb.ToString();

            double diff = 0;
            for (int I = 0; I < _items.Count; I++)
            {
                TimeItem o = _items[I];

                if (I < _items.Count -1)
                {
                    // Dividing DateTime ticks by 10000 gives milliseconds: starts 25000 ticks
                    // apart give 2.50. The last item has no successor and shows 0.
                    diff = (_items[I+1].Started - o.Started) / 10000d;
                }
                else
                {
                    diff = 0;
                }
                // The first column is the absolute start in milliseconds, the second the gap to
                // the next start, both padded to at least six integer digits.
                sb.AppendLine(string.Format("{0:000000.00}\t\t{1:000000.00}\t\t{2}", o.Started / 10000d, diff, o.Description));
            }
            return sb.ToString();
        }

        #endregion
    }

    public class TimeItemCollection : List<TimeItem>
    {

    }

    /// <summary>
    /// One measured section: the start is set at creation, the duration and ticks only when the
    /// timer stops it, so an unfinished item shows zero.
    /// </summary>
    public class TimeItem
    {
        #region Members

        private long _started;
        private long _ticks;
        private TimeSpan _duration;
        private string _description;

        #endregion

        #region Properties

        public long Started
        {
            get
            {
                return _started;
            }
        }

        public long Ticks
        {
            get
            {
                return _ticks;
            }
        }

        public TimeSpan Duration
        {
            get
            {
                return _duration;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
        }
        #endregion

        #region Constructor

        public TimeItem(long Started, string Description)
        {
            _started = Started;
            _description = Description;
        }

        #endregion

        /// <summary>
        /// Internal, so only code in this assembly, such as coTimer.Stop, sets the measured values.
        /// </summary>
        internal void SetDuration(TimeSpan Duration, long Ticks)
        {
            _duration = Duration;
            _ticks = Ticks;
        }

        #region Functions
        public override string ToString()
        {
            // Prints seconds with fractions, for example "1.5 sek. (Load)".
            return _duration.TotalSeconds + " sek. (" + _description + ")";
        }
        #endregion
    }
}
