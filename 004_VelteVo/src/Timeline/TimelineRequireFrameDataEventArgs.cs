using System;
using TorraVex.Date;

namespace VelteVo.Timeline
{
    public delegate void TimelineRequireDataItemEventHandler(Object sender, TimelineRequireDataItemEventArgs e);
}
