using System;
using TorraVex.Date;

namespace VelteVo.Timeline
{
    /// <summary>
    /// Carries no data.
    /// </summary>
    public class TimelineRequireDataItemEventArgs : EventArgs
    {
        public TimelineRequireDataItemEventArgs()
            : base()
        {
        }
    }

    public delegate void TimelineRequireDataItemEventHandler(Object sender, TimelineRequireDataItemEventArgs e);
}
