using System;
using TorraVex;
using TorraVex.Date;

namespace SYMEVIOCore
{
    /// <summary>
    /// One time and place of a client (birth, gochar or varshphal) with the kundali cast for it.
    /// The kundali is cast when first read and again after the date or place changed.
    /// </summary>
    public class symevioClientDataItem
    {
        internal symevioClientDataItemType DataType;
        internal DatePosition PlaceLocalValue;
        internal ClientPosition PosValue;
        internal AstroDate DefaultTimeLocalValue;
        internal int ClientDateIDValue;
        internal dalvinorKundali KundaliValue;

        public symevioClientDataItemType Typ { get { return DataType; } }

        /// <summary>
        /// Local date with the place's position, time zone and DST.
        /// </summary>
        public DatePosition PlaceLocal { get { return PlaceLocalValue; } }

        public ClientPosition Pos { get { return PosValue; } }

        /// <summary>
        /// The stored date of the loaded date record, before any change made with SetDate.
        /// </summary>
        public AstroDate DefaultTimeLocal { get { return DefaultTimeLocalValue; } }

        public int ClientDateID { get { return ClientDateIDValue; } }

        public dalvinorKundali Kundali
        {
            get
            {
                if (KundaliValue == null)
                    KundaliValue = new dalvinorKundali(PlaceLocalValue);
                return KundaliValue;
            }
        }

        internal symevioClientDataItem(symevioClientDataItemType Typ, ClientPosition Pos, AstroDate LocalDate, int ClientDateID)
        {
            this.DataType = Typ;
            this.ClientDateIDValue = ClientDateID;
            this.DefaultTimeLocalValue = LocalDate;
            ChangePos(Pos, LocalDate);
        }

        public void SetDate(AstroDate LocalDate)
        {
            ChangePos(PosValue, LocalDate);
        }

        public void ChangePos(ClientPosition Pos, AstroDate LocalDate)
        {
            this.PosValue = Pos;
            this.PlaceLocalValue = DataCmd.Item.Atlas.GetTimeData(Pos, LocalDate).Value;
            this.KundaliValue = null;
        }

        /// <summary>
        /// A copy whose kundali is cast anew.
        /// </summary>
        internal symevioClientDataItem Copy()
        {
            symevioClientDataItem c = (symevioClientDataItem)MemberwiseClone();
            c.KundaliValue = null;
            return c;
        }

        public void LoadDateID(int DateID)
        {
            ClientDate d = ClientDate.FromDateID(DateID);
            this.ClientDateIDValue = DateID;
            this.DefaultTimeLocalValue = d.Datum;
            SetDate(d.Datum);
        }
    }
}
