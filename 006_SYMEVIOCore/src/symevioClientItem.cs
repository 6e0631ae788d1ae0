using System;
using System.Windows.Forms;
using static SYMEVIOCore.DataSets.DBDefinitions;
using TorraVex.Date;
using System.Collections.Generic;

namespace SYMEVIOCore
{
    public partial class symevioClientItem : IComparable
    {
        public enum ViewMode { Birthday = 0, Varshphal = 1, Natal = Birthday, Radix = Birthday }

        protected symevioClientDataItem _gocharData;
        protected int _swarank = 0;
        protected symevioClientDataItem _varshBirthData;

        protected int _clientID = 0;
        protected symevioClientDataItem _originalBirthData;

        internal DatePosition[] DatePositions = null;
        internal int VarshphalYearValue = 0;
        internal bool UseLunarModeFlag = false;
        internal ViewMode CurrentViewMode = ViewMode.Birthday;
        internal int DatesIndexValue = 0;
        internal List<BTRSimpleEvent> BtrEventList;
        internal string FirstNameText = null;
        internal string LastNameText = null;
        internal GenderType GenderCode = GenderType.Unknown;
        internal string BiographyText = string.Empty;
        internal string OccupationText = string.Empty;


        // -- properties --

        public int ClientID { get { return this._clientID; } }

        [System.ComponentModel.Description("Speichert die Original Geburtsdaten (Für Varshphal)")]
        public symevioClientDataItem OrigiginalBirthData
        {
            get
            {
                return this._originalBirthData;
            }
        }

        [System.ComponentModel.Description("Speichert die Varshphal Geburtsdaten")]
        public symevioClientDataItem VarshBirthData
        {
            get
            {
                return this._varshBirthData;
            }
        }

        [System.ComponentModel.Description("Geburtsdaten (Ort und Zeit)")]
        public symevioClientDataItem BirthData
        {
            // Returns the original birth data, not the annual-chart data, even in Varshphal mode.
            get { return this._originalBirthData; }
        }

        [System.ComponentModel.Description("Gochar Daten (Ort und Zeit)")]
        public symevioClientDataItem GocharData
        {
            get { return _gocharData; }
        }

        public bool HasGocharData
        {
            get
            {
                return _gocharData != null;
            }
        }

        public string FirstName { get { return this.FirstNameText; } }

        public string LastName { get { return this.LastNameText; } }

        public virtual string DisplayName
        {
            // A null first or last name concatenates as empty, which leaves a stray leading or
            // trailing space.
            get { return this.FirstNameText + " " + this.LastNameText; }
        }

        public virtual string ShortDisplayName
        {
            // Uses initials, so "Anna" and "Berg" give "A.B.". An empty or null part becomes "-",
            // so no Substring call runs on an empty string.
            get { return (string.IsNullOrEmpty(this.FirstNameText) ? "-" : this.FirstNameText.Substring(0, 1) + ".") + (string.IsNullOrEmpty(this.LastNameText) ? "-" : this.LastNameText.Substring(0, 1) + "."); }
        }

        public int Swarank { get { return this._swarank; } }

        public GenderType Gender { get { return this.GenderCode; } }

        public string Biography { get { return BiographyText; } }

        public string Occupation { get { return OccupationText; } }

        public List<BTRSimpleEvent> BtrEvents
        {
            get
            {
                return this.BtrEventList;
            }
        }

        public AstroDate VarshphalDateLocal
        {
            get
            {
                // Moves the annual-chart Julian day by the birth year minus the annual-chart year,
                // divided by 365.25 days. For a 1980 birth and a 2020 chart this is -40 / 365.25,
                // about -0.11 days. Throws if either data item is null.
                return new AstroDate(this._varshBirthData.PlaceLocal.Date.JD + (1.0 / 365.25) * (this._originalBirthData.PlaceLocal.Date.AstroYear - this._varshBirthData.PlaceLocal.Date.AstroYear));
            }
        }

        public AstroDate FirstVarshphalDateLocal
        {
            get
            {
                // This is the birth year plus VarshphalYear, minus the annual-chart year. For a
                // 1980 birth, VarshphalYear 41 and a 2020 chart, num is 1, which shifts the date
                // by 1/365.25 days (about 3.9 minutes).
                double num = (this._originalBirthData.PlaceLocal.Date.AstroYear + this.VarshphalYearValue) - this._varshBirthData.PlaceLocal.Date.AstroYear;
                return new AstroDate(this._varshBirthData.PlaceLocal.Date.JD + ((1.0 / 365.25) * num));
            }
        }

        public DatePosition FirstVarshphalDPosLocal { get { return this._varshBirthData.PlaceLocal.GetZonePosition().GetDatePosition(this.FirstVarshphalDateLocal); } }

        public int VarshphalYear
        {
            get
            {
                return this.VarshphalYearValue;
            }
            set
            {
                this.VarshphalYearValue = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool VarshphalUseLunarMode { get { return this.UseLunarModeFlag; } set { this.UseLunarModeFlag = value; } }

        public int VarshphalDatesCount
        {
            get
            {
                // DatePositions starts as null, so this throws until it has been assigned.
                return this.DatePositions.Length;
            }
        }

        public int VarshphalDatesIndex
        {
            get
            {
                return this.DatesIndexValue;
            }
            set
            {
                // Wraps around at both ends: count goes to 0 and -1 goes to count-1. With a count
                // of 0, a value of -1 is stored as -1.
                if (value >= this.VarshphalDatesCount)
                    value = 0;
                else if (value < 0)
                    value = this.VarshphalDatesCount - 1;
                this.DatesIndexValue = value;
            }
        }

        public ViewMode Mode { get { return this.CurrentViewMode; } set { this.CurrentViewMode = value; } }

        /// <summary>
        /// Sorted by last name, first name, then client id.
        /// </summary>
        public int CompareTo(object obj)
        {
            symevioClientItem o = (symevioClientItem)obj;
            int i = string.Compare(this.LastNameText, o.LastNameText, StringComparison.CurrentCultureIgnoreCase);
            if (i == 0)
                i = string.Compare(this.FirstNameText, o.FirstNameText, StringComparison.CurrentCultureIgnoreCase);
            return i != 0 ? i : this._clientID.CompareTo(o._clientID);
        }

        public dalvinorKundali GetKundali(symevioClientDataItemType Typ)
        {
            return Typ == symevioClientDataItemType.Gochar ? this.GocharData.Kundali : this.BirthData.Kundali;
        }

        public static symevioClientItem FromID(int ClientID)
        {
            throw new NotImplementedException();
        }

        public static symevioClientItem GetAdmin()
        {
            throw new NotImplementedException();
        }

        public static symevioClientItem LoadFromConfig(TorraVex.Xml.SettingsItem Item)
        {
            throw new NotImplementedException();
        }

        public virtual TorraVex.Xml.SettingsItem SaveSettings()
        {
            throw new NotImplementedException();
        }

        public virtual symevioClientItem Copy(bool NewWindow)
        {
            throw new NotImplementedException();
        }

        public void SetGocharPosition(ClientPosition Position)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The raashi of the Munth (Muntha) for the varshphal year; null if there is none.
        /// </summary>
        public int? CalcMunthaRaashi()
        {
            throw new NotImplementedException();
        }
    }

}
