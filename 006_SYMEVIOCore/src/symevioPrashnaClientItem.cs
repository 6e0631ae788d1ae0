using System.Windows.Forms;
using SYMEVIOCore.DataSets.DBDefinitions;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class symevioPrashnaClientItem : symevioClientItem
    {
        internal PrashnaItem CurrentPrashna;

        public PrashnaItem Prashna { get { return this.CurrentPrashna; } }

        public override string DisplayName
        {
            // Yields " -<date>-". Throws if CurrentPrashna has not been set.
            get { return string.Empty + " " + "-" + this.Prashna.Datum.ToString() + "-"; }
        }

        public override string ShortDisplayName
        {
            get { return "-" + string.Empty + "-" + "-" + this.Prashna.Datum.ToString() + "-"; }
        }
    }
}
