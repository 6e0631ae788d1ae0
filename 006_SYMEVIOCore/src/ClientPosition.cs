using System.Windows.Forms;
using SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public class ClientPosition
    {
        /// <summary>
        /// Shared positions table; it is null until assigned.
        /// </summary>
        internal static tblpositionsDataTable PositionsTable;
    }

}
