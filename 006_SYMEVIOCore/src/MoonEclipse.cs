/*
 * Holds a lunar eclipse's times and attributes, set from inside the assembly; the maximum that
 * BaseEclipse asks for comes from the times.
 */
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class MoonEclipse : BaseEclipse
    {
        internal MoonEclipseTimes MoonTimesData;

        internal MoonEclipseAttr MoonAttrData;

        public MoonEclipseTimes Times { get { return this.MoonTimesData; } }

        public MoonEclipseAttr Attr { get { return this.MoonAttrData; } }

        public override AstroDate GetTimeOfMaximumEclipse()
        {
            return this.MoonTimesData.TimeOfMaximumEclipse;
        }
    }
}
