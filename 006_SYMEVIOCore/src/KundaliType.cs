/*
 * Names the chart kinds the program can draw and describes each one. KTyp numbers the divisional
 * charts by their division, and numbers the extra charts and the overlays from 61 up. CreateTypes
 * turns these three groups into KundaliType descriptors with a name and a category, and
 * KundaliType derives IsAmsh and Has5Avastha from those two values. KundaliResults only holds the
 * panchanga and time values of one chart, and only this assembly can write them.
 */
using System;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    /// <summary>
    /// Chart kinds. The vargas carry their division number; several spellings name one value.
    /// </summary>
    public enum KTyp
    {
        /// <summary>
        /// Aliases share one value, so KTyp.Birth == KTyp.Lagna holds. ToString on such a value may
        /// return any of its spellings.
        /// </summary>
        Lagna = 1, Birth = Lagna, Janma = Lagna,
        Hora = 2,
        Drekkana = 3,
        Chaturthamsha = 4,
        Saptamsa = 7, Saptamsh = Saptamsa,
        Navamsa = 9, Navamsh = Navamsa,
        Dasamsa = 10, Dashamsh = Dasamsa,
        Dwadasamsa = 12, Dwadasamsh = Dwadasamsa,
        Shodasamsa = 16,
        Vimsamsa = 20,
        Chaturvimsamsa = 24,
        Saptavimshamsa = 27, Saptavamsh = Saptavimshamsa,
        Trimsamsa = 30,
        Khavedamsa = 40,
        Akshavedamsa = 45,
        Shashtiamsha = 60,

        // additional charts
        Mandala = 61,
        /// <summary>
        /// Mandala and the values after it are above 60, the largest division, so no extra chart or
        /// overlay shares a number with a varga.
        /// </summary>
        Swamsha = 62,
        ChaturtamshaSurya = 63,
        Transit = 64,
        BhavaChalit = 65,
        Ashtottari = 66,
        KP = 67,
        SiddhaLagna = 68,
        Bhavabinduva = 69,
        KarakamsaD9 = 70,
        Munth = 71,

        // overlays on a chart
        Upagraha = 72,
        GrahaDrishtis = 73,
        LordDrishtis = 74
    }

    /// <summary>
    /// Describes one chart kind.
    /// </summary>
    public class KundaliType
    {
        public KTyp ID { get; private set; }
        public string Name { get; private set; }
        public KundaliTypes.Category Category { get; private set; }
        // D1 is listed with the vargas (Category Amsh) but is not an amsha.
        public bool IsAmsh { get { return Category == KundaliTypes.Category.Amsh && ID != KTyp.Lagna; } }
        /// <summary>
        /// The five avasthas (by degree in the raashi) are shown in the raashi chart only.
        /// </summary>
        public bool Has5Avastha { get { return ID == KTyp.Lagna; } }

        internal KundaliType(KTyp ID, string Name, KundaliTypes.Category Category)
        {
            this.ID = ID;
            this.Name = Name;
            this.Category = Category;
        }

        /// <summary>
        /// Builds a new array on every call. It holds the sixteen vargas in rising order of
        /// division, named by number (Navamsa gives "D9", Lagna gives "D1"). Then come the eleven
        /// extra charts and the three overlays, named by their enum spelling, which is unique for
        /// each of them. Naming the vargas by number keeps the aliases out of the names. An index
        /// into the array is not the KTyp value.
        /// </summary>
        internal static KundaliType[] CreateTypes()
        {
            System.Collections.Generic.List<KundaliType> l = new System.Collections.Generic.List<KundaliType>();
            foreach (KTyp t in new KTyp[] { KTyp.Lagna, KTyp.Hora, KTyp.Drekkana, KTyp.Chaturthamsha, KTyp.Saptamsa, KTyp.Navamsa, KTyp.Dasamsa, KTyp.Dwadasamsa, KTyp.Shodasamsa, KTyp.Vimsamsa, KTyp.Chaturvimsamsa, KTyp.Saptavimshamsa, KTyp.Trimsamsa, KTyp.Khavedamsa, KTyp.Akshavedamsa, KTyp.Shashtiamsha })
                l.Add(new KundaliType(t, "D" + (int)t, KundaliTypes.Category.Amsh));
            foreach (KTyp t in new KTyp[] { KTyp.Mandala, KTyp.Swamsha, KTyp.ChaturtamshaSurya, KTyp.Transit, KTyp.BhavaChalit, KTyp.Ashtottari, KTyp.KP, KTyp.SiddhaLagna, KTyp.Bhavabinduva, KTyp.KarakamsaD9, KTyp.Munth })
                l.Add(new KundaliType(t, t.ToString(), KundaliTypes.Category.Extra));
            foreach (KTyp t in new KTyp[] { KTyp.Upagraha, KTyp.GrahaDrishtis, KTyp.LordDrishtis })
                l.Add(new KundaliType(t, t.ToString(), KundaliTypes.Category.Insert));
            return l.ToArray();
        }
    }

    /// <summary>
    /// Panchanga and time values of a chart.
    /// </summary>
    public class KundaliResults
    {
        /// <summary>
        /// The setters are internal, so code outside this assembly can only read these values.
        /// </summary>
        public string IshtkalS { get; internal set; }
        public DayOfWeek Vara { get; internal set; }
        public Planets HoraLord { get; internal set; }
        public int Tithi { get; internal set; }
        public int Yoga { get; internal set; }
        public int Karana { get; internal set; }
        public AstroDate Sunrise { get; internal set; }
        public AstroDate Sunset { get; internal set; }
        public AstroDate SiderealTime { get; internal set; }
        public TimeSpan LengthOfDay { get; internal set; }
        public TimeSpan LengthOfNight { get; internal set; }
        public Degree Ayanamsh { get; internal set; }
        public Degree DashamLagna { get; internal set; }
        public Degree PranpadLong { get; internal set; }
        public Degree GulikaLong { get; internal set; }
    }
}
