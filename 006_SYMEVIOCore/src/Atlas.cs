using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class Atlas
    {
        /// <summary>
        /// One atlas record: a date, a number, two degree values, a weight and a count.
        /// </summary>
        private class AtlasEntry
        {
            internal AstroDate EntryDate;
            internal int EntryNumber;
            internal Degree FirstDegree;
            internal Degree SecondDegree;
            internal double EntryWeight;
            internal int EntryCount;
        }
    }
}
