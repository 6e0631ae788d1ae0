using System.Windows.Forms;
using SYMEVIOCore;
using SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public enum CharaKarak
    {
        /// <summary>
        /// Starts at 1.
        /// </summary>
        Atma = 0x1,
        Amatya,
        Bhratru,
        Matru,
        Pitru,
        Putra,
        Gnati,
        Dara,
    }

}
