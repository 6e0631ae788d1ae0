using System;
using System.Collections.Generic;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    /// <summary>
    /// The solar and lunar eclipses of a time range, seen from one place.
    /// </summary>
    public class EclipseCollection : List<BaseEclipse>
    {
        public AstroDateRange Range { get; private set; }
        public string PlaceName { get; private set; }
        public bool SearchSun { get; private set; }
        public bool SearchMoon { get; private set; }

        public EclipseCollection(AstroDateRange Range, DatePosition LocalPosition, string PlaceName, bool SearchSun, bool SearchMoon)
        {
            this.Range = Range;
            this.PlaceName = PlaceName;
            this.SearchSun = SearchSun;
            this.SearchMoon = SearchMoon;
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// A time range in which the lagna stays in one segment (amsha) of a varga chart.
    /// </summary>
    public class BTRDateDegRange : DateDegRange
    {
        public KundaliType Typ { get; private set; }

        public BTRDateDegRange(AstroDateRange DateRange, orbRange DegRange, KundaliType Typ) : base(DateRange, DegRange)
        {
            this.Typ = Typ;
        }

        /// <summary>
        /// The number of the amsha segment in the whole zodiac, counted from 1.
        /// </summary>
        public int GetTotalAmshSegmentNr() { throw new NotImplementedException(); }

        /// <summary>
        /// The raashi (1 to 12) the lagna has in the varga chart during this range.
        /// </summary>
        public int GetLagnaRaashi() { throw new NotImplementedException(); }
    }

    public class BTRDateDegRangeCollection : List<BTRDateDegRange>
    {
    }

    /// <summary>
    /// Amsha (varga segment) calculations for the rectification.
    /// </summary>
    public static class dalvinorAmsh
    {
        public static int AmshRaashi(int TotalAmshNr, KundaliType Typ) { throw new NotImplementedException(); }
        public static BTRDateDegRangeCollection GetLagnaRanges(AstroDate Day, ZonePosition Pos) { throw new NotImplementedException(); }
        public static BTRDateDegRangeCollection GetAmshRangesInTimeRange(AstroDateRange Range, ZonePosition Pos, KundaliType Typ) { throw new NotImplementedException(); }
        public static BTRDateDegRangeCollection GetAmshRangesInParentAmsh(AstroDate Begin, orbRange DegRange, ZonePosition Pos, KundaliType Typ) { throw new NotImplementedException(); }
    }
}

namespace SYMEVIOCore.Classes
{
    /// <summary>
    /// Captions of the kundali tooltip lists.
    /// </summary>
    public enum ListCaption
    {
        Pakshbal = 100,
        Motion = 101
    }
}

namespace SYMEVIOCore.Dalvinor
{
    /// <summary>
    /// Column ids of the white window tables; vedStrings.ListCaptionToString gives their captions.
    /// </summary>
    public enum WhiteListTable
    {
        Graha = 1, Rashi, Position, Movement, Sandhi, NavamshRashi, ShashtiamshRashiVargottama, NakshatraNr, Nakshatra, NakshatraLord,
        CharaKarak, Av3, Av5, Av6, Av9, Av12, Av129Hint, Av129Rank, Cs, TotalVimshopakaBala, FunctionalLordship,
        Shashtiamsh, ShashtiamshLord, ShashtiamshNr, ShashtiamshRashi, Trimshamshaka, Rashmi, Argala, Rekhas,
        DYogasBhavaLordship, GoodVargaCount, DashngaBhaga, DashngaBhagaCancelStatus, DashngaBhagaCancelType, Vargottamas, IshtaKashtaPhala, VargottamasExtraCell,
        Bhava, Benefactor, Malefactor, Cancellation, BhavaArgala, LordArgala, ArgalaSum, LordOfBhava, BhavaBalaRV, ComparableBhavabala, Sambandha
    }
}

namespace SYMEVIOCore.GDB
{
    /// <summary>
    /// The table tblgrahadates of graha event dates, in the atlas database.
    /// </summary>
    public static class TblGrahaDates
    {
        public static TorvoNo.SqlCeDataManager Data;
    }
}
