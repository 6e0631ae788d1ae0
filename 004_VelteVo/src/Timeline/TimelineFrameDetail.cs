using System;
using TorraVex.Date;

namespace VelteVo.Timeline
{
    public delegate void TimelineFrameSelectedEventHandler(Object sender, TimelineFrameSelectedEventArgs e);

    public delegate void TimelineFrameHitEventHandler(Object sender, TimelineFrameHitEventArgs e);


}
