using System;
using TorraVex.Date;

namespace VelteVo.Timeline
{
    /// <summary>
    /// Remembered is set once at construction.
    /// </summary>
    public class TimelineFrameSelectedEventArgs : EventArgs
    {
        private bool _remembered;
        public bool Remembered
        {
            get
            {
                return _remembered;
            }
        }
        public TimelineFrameSelectedEventArgs(bool Remembered)
            : base()
        {
            _remembered = Remembered;
        }
    }

    public delegate void TimelineFrameSelectedEventHandler(Object sender, TimelineFrameSelectedEventArgs e);

    /// <summary>
    /// Same shape as the selected args, but for hit events.
    /// </summary>
    public class TimelineFrameHitEventArgs : EventArgs
    {
        private bool _remembered;
        public bool Remembered
        {
            get
            {
                return _remembered;
            }
        }
        public TimelineFrameHitEventArgs(bool Remembered)
            : base()
        {
            _remembered = Remembered;
        }
    }

    public delegate void TimelineFrameHitEventHandler(Object sender, TimelineFrameHitEventArgs e);


}
