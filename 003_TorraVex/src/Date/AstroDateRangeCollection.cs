using System.Collections.Generic;

namespace TorraVex.Date
{
    /// <summary>
    /// This class represents a list of AstroDateRange objects.
    /// </summary>
    public class AstroDateRangeCollection : List<AstroDateRange>
    {
        /// <summary>
        /// This property provides the first item of the list.
        /// </summary>
        public AstroDateRange First
        {
            get
            {
                // An empty list gives null instead of the exception the indexer would throw, so
                // callers must check for null.
                if (Count <= 0)
                    return null;

                return this[0];
            }
        }

        /// <summary>
        /// This property provides the last item of the list.
        /// </summary>
        public AstroDateRange Last
        {
            get
            {
                // An empty list gives null here too; with one item, First and Last return the same
                // object.
                if (Count <= 0)
                    return null;

                return this[this.Count - 1];
            }
        }
    }
}
