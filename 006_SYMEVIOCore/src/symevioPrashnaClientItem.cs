/*
 * Presents a prashna as a client item: the question's moment at its stored place serves as the
 * birth chart, and the transits use the same place. Settings reuse the base class's child entries;
 * only the type code 6 and the value differ, the value holding the prashna id instead of a client
 * id. LoadFromConfig reads that id back to find the prashna before ApplySettings restores the
 * rest.
 */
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

        /// <summary>
        /// Type code of the settings SaveSettings writes (the program's SettingsArgTypes.KlientConfigPrashna).
        /// </summary>
        public new const int ConfigSettingsTyp = 6;

        /// <summary>
        /// The chart of the question: its time at its place, transits at the same place from now.
        /// </summary>
        public symevioPrashnaClientItem(PrashnaItem Prashna)
        {
            this.CurrentPrashna = Prashna;
            ClientPosition p = ClientPosition.FromPosID(Prashna.Row.posid);
            // Date id -1, since the date comes from the prashna rather than from a stored client
            // date; the one place serves both the birth and the transit data.
            SetData(p, Prashna.Datum, -1, p);
        }

        public static new symevioPrashnaClientItem LoadFromConfig(TorraVex.Xml.SettingsItem Item)
        {
            PrashnaItem p = PrashnaItem.FromID(TorraVex.Conv.ToInt32(Item.Value));
            if (p == null)
                return null;
            symevioPrashnaClientItem c = new symevioPrashnaClientItem(p);
            // ApplySettings then overwrites the date, gochar place, view mode and varshphal year
            // with the saved ones.
            c.ApplySettings(Item);
            return c;
        }

        public override TorraVex.Xml.SettingsItem SaveSettings()
        {
            TorraVex.Xml.SettingsItem s = base.SaveSettings();
            s.Typ = ConfigSettingsTyp;
            // The prashna id replaces the client id that the base class put in the value.
            s.Value = this.Prashna.Row.prashnaid;
            return s;
        }

        public override string DisplayName
        {
            // Only the question's date, framed as " -date-" with a leading space.
            get { return string.Empty + " " + "-" + this.Prashna.Datum.ToString() + "-"; }
        }

        public override string ShortDisplayName
        {
            // Three dashes before the date and one after it.
            get { return "-" + string.Empty + "-" + "-" + this.Prashna.Datum.ToString() + "-"; }
        }
    }
}
