using System;

namespace VelteVo.Timeline
{
    /// <summary>
    /// Carries the hit frame, its row and the marker together with the mouse position; all values
    /// are fixed at construction.
    /// </summary>
    public class TimelineFrameHitEventArgs : EventArgs
    {
        private TimelineFrame _frame;
        /// <summary>
        /// The selected frame
        /// </summary>
        public TimelineFrame Frame
        {
            get { return _frame; }
        }

        private TimelineRow _row;
        /// <summary>
        /// The row that the frame belongs to
        /// </summary>
        public TimelineRow Row
        {
            get { return _row; }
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
        /// Mouse X Position in pixel
        /// </summary>
        private int _x;
        public int X
        {
            get { return _x; }
        }

        /// <summary>
        /// Mouse Y position in pixel
        /// </summary>
        private int _y;
        public int Y
        {
            get { return _y; }
        }

        /// <summary>
        /// Initializes a new instance of the VelteVo.Timeline.TimelineFrameHitEventArgs class.
        /// </summary>
        /// <param name="Frame">The selected frame.</param>
        public TimelineFrameHitEventArgs(TimelineFrame Frame, TimelineRow Row, TimelineMarker Marker, int X, int Y)
        {
            _frame = Frame;
            _row = Row;
            _marker = Marker;
            // Stored as passed; the caller decides which control's coordinates they are in.
            _x = X;
            _y = Y;
        }
    }
}
