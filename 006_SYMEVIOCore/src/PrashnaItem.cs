using TorraVex;
using TorraVex.Date;
using SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public class PrashnaItem
    {
        /// <summary>
        /// The date and time for which the question chart is cast.
        /// </summary>
        internal AstroDate DatumDate;
        internal static tblprashnasDataTable PrashnasTable;

        public AstroDate Datum
        {
            get { return DatumDate; }
        }
    }
}
