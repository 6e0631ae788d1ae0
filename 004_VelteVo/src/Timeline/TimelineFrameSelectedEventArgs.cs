using System;

namespace VelteVo.Timeline
{
    /// <summary>
    /// For using in TimelineFrameSelectedEventHandler
    /// </summary>
    public class TimelineFrameSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// All values are fixed at construction and exposed through read-only properties.
        /// </summary>
        private TimelineFrame _frame;
        /// <summary>
        /// The selected frame
        /// </summary>
        public TimelineFrame Frame
        {
            get { return _frame; }
        }

        private TimelineMarker _marker;
        /// <summary>
        /// The date marker
        /// </summary>
        public TimelineMarker Marker
        {
            get { return _marker; }
        }
        /// <summary>
        /// Initializes a new instance of the VelteVo.Timeline.TimelineFrameSelectedEventArgs class.
        /// </summary>
        /// <param name="Frame">The selected frame.</param>
        public TimelineFrameSelectedEventArgs(TimelineFrame Frame, TimelineMarker Marker)
        {
            // Frame and Marker are stored as passed, without null checks.
            _frame = Frame;
            _marker = Marker;
        }
    }
}
