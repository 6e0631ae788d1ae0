using System.Windows.Forms;
using SYMEVIOCore;
using static SYMEVIOCore.DataSets.DBDefinitions;

namespace SYMEVIOCore
{
    public enum CharaKarak
    {
        /// <summary>
        /// Na (0) means no chara karaka; the karakas start at 1.
        /// </summary>
        Na = 0,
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
