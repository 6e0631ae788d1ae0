using System.Collections.Generic;

namespace VelteVo.TimeRegionBox
{
    /// <summary>
    /// Eine Liste für den Inhalt der TimeRegionBox
    /// </summary>
    public class TimeRegionBoxItemCollection : List<TimeRegionBoxItem>
    {
        public TimeRegionBoxItemCollection() { }

        /// <summary>
        /// Erzeugt die Liste mit leeren Werten (value=0) aus einer Zeitbereichsliste
        /// </summary>
        /// <param name="Ranges"></param>
        public TimeRegionBoxItemCollection(TorraVex.Date.AstroDateRangeCollection Ranges)
        {
            // Each range becomes one item with Value 0, in the order of Ranges. Group stays 0 and
            // the colour mode stays RedGreen.
            foreach (TorraVex.Date.AstroDateRange range in Ranges)
                this.Add(new TimeRegionBoxItem(range, 0));


        }

    }
}
