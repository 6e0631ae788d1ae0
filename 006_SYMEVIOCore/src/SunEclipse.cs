/*
 * Holds a solar eclipse seen three ways: its global times, the times and attributes at the place
 * where it is strongest (that place being PosMaxArea), and the times and attributes at the local
 * place. The fields are set from inside the assembly, and the public properties only read them;
 * the Description attributes give the German labels that a property view shows.
 * GetTimeOfMaximumEclipse answers from the global times, so it is the same for every place.
 */
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class SunEclipse : BaseEclipse
    {
        internal orbPosition PosMaxAreaValue;
        internal SolEclipseGlobalTimes TimesGlobalValue;
        internal SolEclipseLocalTimes TimesMaxAreaValue;
        internal SolEclipseAttr AttrMaxAreaValue;
        internal SolEclipseLocalTimes TimesLocalAreaValue;
        internal SolEclipseAttr AttrLocalAreaValue;

        public orbPosition PosMaxArea { get { return this.PosMaxAreaValue; } }

        [System.ComponentModel.Description("Zeitbereiche der gesamten Finsternis")]
        public SolEclipseGlobalTimes TimesGlobal { get { return this.TimesGlobalValue; } }

        [System.ComponentModel.Description("Zeitbereiche der Finsternis bei dem Ort, wo sie maximale Stärke errreicht")]
        public SolEclipseLocalTimes TimesMaxArea { get { return this.TimesMaxAreaValue; } }

        [System.ComponentModel.Description("Eigenschaften der Finsternis bei dem Ort, wo sie maximale Stärke erreicht")]
        public SolEclipseAttr AttrMaxArea { get { return this.AttrMaxAreaValue; } }

        [System.ComponentModel.Description("Zeitbereiche der Finsternis beim lokalen Ort")]
        public SolEclipseLocalTimes TimesLocalArea { get { return this.TimesLocalAreaValue; } }

        [System.ComponentModel.Description("Eigenschaften der Finsternis beim lokalen Ort")]
        public SolEclipseAttr AttrLocalArea { get { return this.AttrLocalAreaValue; } }

        public override AstroDate GetTimeOfMaximumEclipse()
        {
            return this.TimesGlobalValue.TimeOfMaximumEclipse;
        }
    }
}
