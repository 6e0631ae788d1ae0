using System.Windows.Forms;
using static SYMEVIOCore.DataSets.DBDefinitions;
using System;
using TorraVex.Date;

namespace SYMEVIOCore
{
    public class symevioPrashnaClientItem : symevioClientItem
    {
        internal PrashnaItem CurrentPrashna;

        public PrashnaItem Prashna { get { return this.CurrentPrashna; } }

        public symevioPrashnaClientItem(PrashnaItem Prashna)
        {
            throw new NotImplementedException();
        }

        public static new symevioPrashnaClientItem LoadFromConfig(TorraVex.Xml.SettingsItem Item)
        {
            throw new NotImplementedException();
        }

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
