using System;
using System.Windows.Forms;
using static SYMEVIOCore.DataSets.DBDefinitions;
using TorraVex.Date;
using System.Collections.Generic;
using System.Linq;
using TorraVex;
using TorraVex.Xml;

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
        public symevioClientDataItem OriginalBirthData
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
            // In Varshphal mode the data of the selected return, so every part shows the annual chart.
            get { return this.CurrentViewMode == ViewMode.Varshphal ? this._varshBirthData : this._originalBirthData; }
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

        public override string ToString() { return DisplayName; }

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
                // Moves the annual-chart Julian day by the birth year plus VarshphalYear, minus the
                // annual-chart year, divided by 365.25 days. For a 1980 birth, VarshphalYear 41 and a
                // 2020 chart this is 1 / 365.25 days (about 3.9 minutes).
                return new AstroDate(this._varshBirthData.PlaceLocal.Date.JD + (1.0 / 365.25) * ((this._originalBirthData.PlaceLocal.Date.AstroYear + this.VarshphalYearValue) - this._varshBirthData.PlaceLocal.Date.AstroYear));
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
                CalcVarshphalDates();
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool VarshphalUseLunarMode { get { return this.UseLunarModeFlag; } set { this.UseLunarModeFlag = value; CalcVarshphalDates(); } }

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
                if (this.VarshphalDatesCount > 0)
                {
                    this._varshBirthData.PlaceLocalValue = this.DatePositions[value];
                    this._varshBirthData.KundaliValue = null;
                }
            }
        }

        public ViewMode Mode
        {
            get { return this.CurrentViewMode; }
            set
            {
                // Switching to Varshphal computes the return dates anew, from the birth data as it is now.
                this.CurrentViewMode = value;
                if (value == ViewMode.Varshphal)
                    CalcVarshphalDates();
            }
        }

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

        /// <summary>
        /// Type code of the settings SaveSettings writes (the program's SettingsArgTypes.KlientConfig).
        /// </summary>
        public const int ConfigSettingsTyp = 5;

        // Codes of the child settings.
        const int BirthDateIDTyp = 1, BirthDateTyp = 2, GocharPosTyp = 3, GocharDateTyp = 4, ModeTyp = 5, VarshphalYearTyp = 6;

        /// <summary>
        /// The client with birth date and place, the transit data at its default place and now, and its BTR events;
        /// null when the client or its birth date or birth place is missing.
        /// </summary>
        public static symevioClientItem FromID(int ClientID)
        {
            HashRow c = DataCmd.Item.DataPersonen.ExecQueryHashRowWithParams("SELECT * FROM tblclients WHERE id = {0}", ClientID);
            ClientDate d = ClientDate.FromClientBirthdate(ClientID);
            ClientPosition p = ClientPosition.FromClientBirthPosition(ClientID);
            if (c == null || d == null || p == null)
                return null;
            symevioClientItem i = new symevioClientItem { _clientID = ClientID, FirstNameText = c.ReadAsString("firstname"), LastNameText = c.ReadAsString("lastname"),
                GenderCode = (GenderType)c.ReadAsInt32("gender"), BiographyText = c.ReadAsString("biography"), OccupationText = c.ReadAsString("occupation"), _swarank = c.ReadAsInt32("swarank") };
            i.SetData(p, d.Datum, d.Row.dateid, GocharDefault(ClientID) ?? p);
            i.BtrEventList = DataCmd.ReadTable(new tblbtrDataTable(), "clientid", ClientID, "jddate")
                .Select(r => new BTRSimpleEvent { EventTime = new TimeSet(new AstroDate(r.jddate), (float)r.tz, (byte)r.dst), EventDescription = r.description }).ToList();
            return i;
        }

        /// <summary>
        /// The user's own data (client 0): the user's birth place and default place, at the current time; null when
        /// the user has no places.
        /// </summary>
        public static symevioClientItem GetAdmin()
        {
            ClientPosition p = ClientPosition.FromClientBirthPosition(0);
            if (p == null)
                return null;
            symevioClientItem i = new symevioClientItem();
            i.SetData(p, AstroDate.Now, -1, GocharDefault(0) ?? p);
            return i;
        }

        static ClientPosition GocharDefault(int ClientID)
        {
            return ClientPosition.FromRow(ClientPosition.FromClient(ClientID).FirstOrDefault(r => r.isgochardefault == 1));
        }

        /// <summary>
        /// Birth (and varshphal) data at the birth place and date, transit data at the gochar place and now.
        /// </summary>
        internal void SetData(ClientPosition Birth, AstroDate Date, int DateID, ClientPosition Gochar)
        {
            _originalBirthData = new symevioClientDataItem(symevioClientDataItemType.Birth, Birth, Date, DateID);
            _varshBirthData = new symevioClientDataItem(symevioClientDataItemType.Birth, Birth, Date, DateID);
            _gocharData = new symevioClientDataItem(symevioClientDataItemType.Gochar, Gochar, AstroDate.Now, -1);
            DatePositions = new DatePosition[0];
        }

        public static symevioClientItem LoadFromConfig(SettingsItem Item)
        {
            symevioClientItem c = FromID(Conv.ToInt32(Item.Value));
            if (c != null)
                c.ApplySettings(Item);
            return c;
        }

        /// <summary>
        /// Restores the dates, the gochar place, the view mode and the varshphal year that SaveSettings wrote.
        /// </summary>
        internal void ApplySettings(SettingsItem Item)
        {
            _originalBirthData.ClientDateIDValue = Conv.ToInt32(Item.FindChildSetting(BirthDateIDTyp).Value);
            _originalBirthData.SetDate(AstroDate.FromDataString((string)Item.FindChildSetting(BirthDateTyp).Value));
            ClientPosition g = ClientPosition.FromPosID(Conv.ToInt32(Item.FindChildSetting(GocharPosTyp).Value));
            _gocharData.ChangePos(g ?? _gocharData.Pos, AstroDate.FromDataString((string)Item.FindChildSetting(GocharDateTyp).Value));
            CurrentViewMode = (ViewMode)Conv.ToInt32(Item.FindChildSetting(ModeTyp).Value);
            VarshphalYear = Conv.ToInt32(Item.FindChildSetting(VarshphalYearTyp).Value);
        }

        public virtual SettingsItem SaveSettings()
        {
            SettingsItem s = new SettingsItem(ConfigSettingsTyp, _clientID);
            s.AddChild(BirthDateIDTyp, _originalBirthData.ClientDateID);
            s.AddChild(BirthDateTyp, _originalBirthData.PlaceLocal.Date.ToDataString());
            s.AddChild(GocharPosTyp, _gocharData.Pos.Row.posid);
            s.AddChild(GocharDateTyp, _gocharData.PlaceLocal.Date.ToDataString());
            s.AddChild(ModeTyp, (int)CurrentViewMode);
            s.AddChild(VarshphalYearTyp, VarshphalYearValue);
            return s;
        }

        /// <summary>
        /// A copy with its own data items, so that its dates and places change apart from this one.
        /// </summary>
        public virtual symevioClientItem Copy(bool NewWindow)
        {
            symevioClientItem c = (symevioClientItem)MemberwiseClone();
            c._originalBirthData = _originalBirthData.Copy();
            c._varshBirthData = _varshBirthData.Copy();
            c._gocharData = _gocharData.Copy();
            return c;
        }

        /// <summary>
        /// Moves the transit data to another place, keeping its date.
        /// </summary>
        public void SetGocharPosition(ClientPosition Position)
        {
            _gocharData.ChangePos(Position, _gocharData.PlaceLocal.Date);
        }

        /// <summary>
        /// The raashi of the Munth (Muntha) for the varshphal year; null if there is none. The Munth moves on one raashi
        /// a year from the birth lagna; VarshphalYear counts the completed years.
        /// </summary>
        public int? CalcMunthaRaashi()
        {
            if (this.CurrentViewMode != ViewMode.Varshphal)
                return null;
            return ((this._originalBirthData.Kundali.Lagna.Rashi - 1 + this.VarshphalYearValue) % 12 + 12) % 12 + 1;
        }

        /// <summary>
        /// The return dates (local at the birth place) of the year of life after VarshphalYear completed years: solar,
        /// the moment the sidereal Sun stands at its natal longitude again; lunar, the returns of the Moon to its natal
        /// longitude from then up to the next solar return (13 or 14). The index is applied again and wraps if too large.
        /// </summary>
        internal void CalcVarshphalDates()
        {
            DatePosition b = this._originalBirthData.PlaceLocal;
            double jd = b.GetUTCDate().JD, sun = dalvinorKundali.Calc(jd, (int)swEphem.se_Planets.SUN)[0], moon = dalvinorKundali.Calc(jd, (int)swEphem.se_Planets.MOON)[0];
            double sr = NextReturn(jd + this.VarshphalYearValue * vedSettings.SiderealYearLength - 10, (int)swEphem.se_Planets.SUN, sun);
            List<double> l = new List<double>();
            if (!this.UseLunarModeFlag)
                l.Add(sr);
            else
                for (double m = NextReturn(sr, (int)swEphem.se_Planets.MOON, moon), end = NextReturn(sr + 1, (int)swEphem.se_Planets.SUN, sun); m < end; m = NextReturn(m + 1, (int)swEphem.se_Planets.MOON, moon))
                    l.Add(m);
            this.DatePositions = l.Select(u =>
            {
                AstroDate utc = new AstroDate(u);
                DatePosition p = DataCmd.Item.Atlas.GetTimeData(this._originalBirthData.Pos, b.GetLocalDate(utc)).Value;
                return p.AdjustTime(p.GetLocalDate(utc));
            }).ToArray();
            this.VarshphalDatesIndex = this.DatesIndexValue;
        }

        // The first moment from JdUT on at which the Sun or the Moon (Planet) stands at Lon: mean motion, then Newton's method.
        static double NextReturn(double JdUT, int Planet, double Lon)
        {
            JdUT += dalvinorKundali.Norm(Lon - dalvinorKundali.Calc(JdUT, Planet)[0]) / (Planet == (int)swEphem.se_Planets.SUN ? 0.9856 : 13.1764);
            for (int i = 0; i < 6; i++)
            {
                double[] x = dalvinorKundali.Calc(JdUT, Planet);
                JdUT += (dalvinorKundali.Norm(Lon - x[0] + 180) - 180) / x[3];
            }
            return JdUT;
        }
    }

}
