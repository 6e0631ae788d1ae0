using System;

namespace VelteVo.Timeline
{
    /// <summary>
    /// For using in TimelineRequireDataItemEventHandler
    /// </summary>
    public class TimelineRequireDataItemEventArgs : EventArgs
    {
        /// <summary>
        /// All values are set once in the constructor and exposed read-only.
        /// </summary>
        private TimelineFrame _frame;
        /// <summary>
        /// The frame that should be drawn and need to be filled with the items.
        /// </summary>
        public TimelineFrame Frame
        {
            get { return _frame; }
        }

        /// <summary>
        /// Passed through as given; no range is enforced here.
        /// </summary>
        private int _progressPercent;
        /// <summary>
        /// The progress in percent for displaying in a progressbar.
        /// </summary>
        public int ProgressPercent
        {
            get { return _progressPercent; }
        }

        /// <summary>
        /// Initializes a new instance of the VelteVo.Timeline.TimelineRequireDataItemEventArgs class.
        /// </summary>
        /// <param name="Frame">The frame within the underlying timeline control that should be refreshed.</param>
        public TimelineRequireDataItemEventArgs(TimelineFrame Frame, int ProgressPercent)
        {
            // No null check is made on Frame.
            _frame = Frame;
            _progressPercent = ProgressPercent;
        }
    }
}
