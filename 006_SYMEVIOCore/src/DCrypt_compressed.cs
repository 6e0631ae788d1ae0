using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.Resources;
using System.Windows.Forms;
using SYMEVIOCore;
using SYMEVIOCore.DataSets;

using TorraVex;
using TorraVex.Date;

#pragma warning disable 1591






namespace SYMEVIOCore
{
    public class dalvinorDashas
    {
        public DashasVarshphalMode Mode { get; set; } = DashasVarshphalMode.LocalClientStandardVersion;
        /// <summary>
        /// Upper bound, in years, for the span of a dasha cycle. Period lengths and end dates are
        /// measured against this constant.
        /// </summary>
        public const double MaxDashaYears = 120;

        internal DashasVarshphalMode DashaMode;
        internal TorraVex.Date.DatePosition BirthDatePosition;
        internal TorraVex.Date.AstroDate StartDate;
        internal TorraVex.Date.AstroDate EndDate;
        internal int MaxDashaLevel;
        /// <summary>
        /// Zero means dasha dates are not shifted.
        /// </summary>
        internal double DaysShift = 0;
        internal TorraVex.Date.DatePosition CurrentPosition;
        internal TorraVex.Degree LagnaDegree;
        internal int LevelCount;
        internal double YearsElapsed;
        internal int CurrentLevel;
        internal double DaysRemaining = 0;
        internal TorraVex.Date.AstroDate CurrentDate;
        internal double TotalDays = 0;

        public TorraVex.Date.DatePosition BirthPos { get; }

        public TorraVex.Date.AstroDate MinDate { get; }

        public TorraVex.Date.AstroDate MaxDate { get; }

        public int MaxLevel { get; }

        /// <summary>
        /// Defaults to zero, which means no shift is applied to dasha dates.
        /// </summary>
        public double DaysShiftLater { get; } = 0;
    }

    public partial class dalvinorGraha : IComparable
    {

        internal Planets PlanetType;
        public Planets Typ { get; }

        internal GenderType Sex;
        public GenderType Gender { get; }

        internal int RashiIndex;
        public int Rashi { get; }

        internal int BhavaIndex;
        public int Bhava { get; }

        internal TorraVex.Degree LongitudeValue;
        public TorraVex.Degree Longitude { get; }

        /// <summary>
        /// Defaults to Hinter until a calculation assigns a different orientation.
        /// </summary>
        internal RaisingMode PositionOrientation = RaisingMode.Hinter;
        public RaisingMode GrahaPositionOrientation { get; } = RaisingMode.Hinter;

        internal bool NearSun = false;
        public bool MoonNearToSun { get; }

        internal GrahaNature NatureValue;

        internal GrahaNature NaturalNatureValue;
        public GrahaNature Nature { get; }
        public GrahaNature NaturalNature { get; }

        internal GrahaMotion MotionState;
        public GrahaMotion Motion { get; }

        internal Pakshbal PakshbalValue;
        public Pakshbal Pakshbal { get; }

        internal RaashiType NavamshSign;

        /// <summary>
        /// Single-character flag stored next to the navamsha sign. '\0' elsewhere in this class is
        /// used as the unset default for such flags.
        /// </summary>
        internal char NavamshFlag;
        public RaashiType NavamshRaashi { get; }

        public char NavamshVargottama { get; }

        internal RaashiType ShashtiamshSign;

        internal char ShashtiamshFlag;
        public RaashiType ShashtiamshRaashi { get; }

        public char ShashtiamshVargottama { get; }

        internal Planets NakLordPlanet;
        public Planets NakshatraLord { get; }

        internal NakshatraType NakshatraValue;
        public NakshatraType Nakshatra { get; }

        internal byte PaadaNumber;
        public byte NakPaada { get; }

        internal GrahaNakDosha NakDoshaValue;
        public GrahaNakDosha NakDosha { get; }


        internal bool OwnNakshatra;
        public bool IsOwnNak { get; }

        /// <summary>
        /// Na is the default for a graha that has been given no chara karaka role.
        /// </summary>
        internal CharaKarak KarakValue = CharaKarak.Na;
        public CharaKarak CharaKarak { get; } = CharaKarak.Na;

        internal Avastha3 Avastha3Value;
        public Avastha3 AV3 { get; }

        internal Avastha5 Avastha5Value;
        public Avastha5 AV5 { get; }

        /// <summary>
        /// Always allocated with exactly seven signed entries. Indexing code must stay within 0..6.
        /// </summary>
        internal sbyte[] Av6Values = new sbyte[7];
        public sbyte[] Av6 { get; }

        internal Avastha9 Avastha9Value;
        public Avastha9 AV9 { get; }

        internal GrahaDignity DignityValue;
        public GrahaDignity Dignity { get; }

        /// <summary>
        /// Stays null until friendships are computed. Readers must handle null as well as an empty
        /// array.
        /// </summary>
        internal GrahaFriendship[] FriendshipValues = null;
        public GrahaFriendship[] Friendships { get; } = null;

        internal int NeechBhangCount = 0;
        public int NeechBhangYog { get; } = 0;

        internal bool Avastha9KopaFlag = false;
        public bool Avastha9Kopa { get; }

        internal bool Avastha9VikalFlag = false;
        public bool Avastha9Vikal { get; }

        internal Avastha12 Avastha12Value;
        public Avastha12 AV12 { get; }

        internal Avastha12SubState Avastha12State;
        public Avastha12SubState AV12SubState { get; }

        internal PosNeg Avastha12EffectValue = PosNeg.Effect;
        public PosNeg AV12Effect { get; } = PosNeg.Effect;

        internal GrahaShashtiamshItem ShashtiamshItemValue;
        public GrahaShashtiamshItem Shashtiamsh { get; }

        internal Planets TrimshamshaPlanet;
        public Planets Trimshamsha { get; }

        internal byte RekhaCount;
        public byte Rekhas { get; }


        internal double RashmiValue;
        public double Rashmi { get; }

        internal RaisingMode RashmiOrientation;
        public RaisingMode RashmiRaising { get; }

        internal typShadbalDetails ShadbalValue;
        public typShadbalDetails Shadbal { get; }

        internal GrahaWar WarValue;
        public GrahaWar Yudhdh { get; }

        internal Planets WarWinnerPlanet;
        public Planets YuddhaGraha { get; }

        internal double TotalBala;
        public double TVB { get; }

        internal string LordshipDescription;
        public string fnL { get; }

        internal int MarakValue;
        public int Marak { get; }

        internal double ArgalaValue;
        public double Argala { get; } = 0;

        /// <summary>
        /// Starts as an empty string rather than null, so text can be appended or compared without
        /// a null check.
        /// </summary>
        internal string YogaLordshipText = string.Empty;
        public string DashvargaYogasBhavaLordship { get; } = string.Empty;

        internal byte GoodVargaCount = 0;
        public byte DashvargaYogaGoodVargas { get; } = 0;

        internal bool YogaCancelFlag = false;
        public bool DashvargaYogaCancel { get; } = false;

        /// <summary>
        /// Null until a cancellation reason is recorded. This differs from the empty-string default
        /// used by the other text fields.
        /// </summary>
        internal string YogaCancelText = null;
        public string DashvargaYogaCancelReason { get; } = null;


        internal byte VargottamaCountValue = 0;
        public byte VargottamasCount { get; } = 0;

        /// <summary>
        /// '\0' is the default and means no extra flag has been recorded.
        /// </summary>
        internal char VargottamaExtraFlag = '\0';
        public char VargottamasExtra { get; } = '\0';

        internal sbyte IshtaValue = 0;
        public sbyte Ishta { get; } = 0;

        internal sbyte KashtaValue = 0;
        public sbyte Kashta { get; } = 0;

        internal byte SandhiValue = 0;
        public byte SandhiStage { get; } = 0;

        internal string MadhyaClosenessText = string.Empty;
        public string ClosenessToMadhya { get; } = string.Empty;

        internal typJyoVargaData[] AmshaValues;
        public typJyoVargaData[] Amshas { get; }

        internal int[] LordshipValues;
        public int[] LKLordships { get; }

        /// <summary>
        /// Invalid is the default and marks that no dispositor has been set.
        /// </summary>
        internal Planets DispositorPlanet = Planets.Invalid;
        public Planets Dispositor { get; } = Planets.Invalid;

    } // class dalvinorGraha

    public class dalvinorKundali
    {
        /// <summary>
        /// This is a compile-time constant. Any branch guarded by it is fixed at build time and
        /// cannot be switched on at run time.
        /// </summary>
        internal const bool EnableDebugTrace = false;

        /// <summary>
        /// This is static, so the cache is shared by all dalvinorKundali instances rather than kept per
        /// chart.
        /// </summary>
        internal static RisingTimeCache RisingTimeCacheStore;

        /// <summary>
        /// Stays null until results are assigned. Code reading it must check for null first.
        /// </summary>
        internal dalvinorResults ResultValues = null;
        public dalvinorResults Results { get; } = null;

        internal KundaliResults AstroResults = new KundaliResults();
        public KundaliResults Astro { get; } = new KundaliResults();

        internal DatePosition BirthPosition = new DatePosition();
        public DatePosition PosData { get; } = new DatePosition();

        internal DashaResultProperties DashaPropertiesData = new DashaResultProperties();
        public DashaResultProperties DashaProperties { get; } = new DashaResultProperties();

        internal dalvinorGraha[] GrahaList = null;
        public dalvinorGraha[] Grahas { get; } = null;

        internal BhavaData[] BhavaList = null;
        public BhavaData[] Bhavas { get; } = null;

        internal RaashiData[] RaashiList = null;
        public RaashiData[] Raashis { get; } = null;

        /// <summary>
        /// Nullable on purpose. Null means no lagna was supplied in advance, and that must be
        /// checked before reading the value.
        /// </summary>
        internal Degree? PredefinedLagnaValue;
        public Degree? PredefinedLagna { get; }

        internal int SwarankValue = 0;

        internal ChartSortEntry[] SupportItems = null;

        internal PlanetTimingData AspectData = new PlanetTimingData();

        internal PlanetChartState[] PlanetaryPoints = null;


        internal ChartRecord LagnaSnapshot = new ChartRecord();

        /// <summary>
        /// Null when no overlay chart is attached to this kundali.
        /// </summary>
        internal KundaliCacheEntry ChartOverlay = null;
        public dalvinorGraha Lagna { get; }

        public dalvinorGraha Sun { get; }

        public dalvinorGraha Moon { get; }

        public int Swarank { get; }

        internal PlanetChartState FirstPoint { get; }

        internal PlanetChartState SecondPoint { get; }

        internal PlanetChartState ThirdPoint { get; }
    } // class dalvinorKundali



    public class dalvinorKundaliDataView
    {
        /// <summary>
        /// The members have explicit int values, so casting a view type to or from int gives the
        /// same number even if members are reordered.
        /// </summary>
        public enum ViewType : int
        {
            Primary = 0,
            Overlay = 1,
            Gochar = 2
        } // enum ViewType



        /// <summary>
        /// Null until a client birth position is assigned to the view.
        /// </summary>
        internal DatePosition ClientBirthPosition = null;
        public DatePosition ClientBirth { get; }

        internal dalvinorKundali KundaliSource;
        public dalvinorKundali Kundali { get; }

        internal dalvinorKundaliDataView.ViewType ViewKind;
        public dalvinorKundaliDataView.ViewType ViewTyp { get; set; }


        internal dalvinorUIObjectCollection ItemCollection;
        public dalvinorUIObjectCollection Items { get; }

        internal KundaliType KundaliKind;
        public KundaliType KundaliTyp { get; set; }

        internal TorraVex.Degree FirstCuspValue;
        public TorraVex.Degree FirstCusp { get; }

        internal orbCircle BhavaCircle;
        public orbCircle Bhavas { get; }

        internal orbCircle RaashiCircle;
        public orbCircle Raashis { get; }

    } // class dalvinorKundaliDataView

    /// <summary>
    /// Inherits List, so views can be added, removed and indexed directly, and ordering follows
    /// insertion order.
    /// </summary>
    public class dalvinorKundaliDataViewCollection : List<dalvinorKundaliDataView>
    {
        public Degree FirstCusp { get; }

        public bool IsDisplayingSpecialBhavas { get; } = false;

    } // class dalvinorKundaliDataViewCollection

    public partial class dalvinorUIObject : IComparable
    {
        internal string DisplayText;
        public string Text { get; }

        internal string TitleValue;
        public string Title { get; } = null;

        internal GrahaDignity DignityValue;
        public GrahaDignity Dignity { get; } = GrahaDignity.Normal;

        internal dalvinorKundaliDataView ParentView;
        public dalvinorKundaliDataView Parent { get; }

        internal dalvinorGraha GrahaValue;
        public dalvinorGraha Graha { get; }


        internal symevioClientItem ClientValue;
        public symevioClientItem Client { get; set; } = null;

        /// <summary>
        /// Public mutable field, so layout code can change the rectangle in place without going
        /// through a property.
        /// </summary>
        public RectangleF Block;

        /// <summary>
        /// Items are visible by default and must be hidden explicitly.
        /// </summary>
        public bool Visible = true;

        internal Degree PositionValue;
        public Degree Position { get; set; }

        /// <summary>
        /// Fixed spacing of 8 units, used alongside Block for the layout of display items.
        /// </summary>
        private int Spacing { get; } = 8;

    } // class dalvinorUIObject

    public abstract partial class BaseEclipse : IComparable
    {
        public abstract TorraVex.Date.AstroDate GetTimeOfMaximumEclipse();

        internal EclipseTyp EclipseKind;
        /// <summary>
        /// The Description text is shown by property-grid style UI when this property is selected.
        /// The wording is German, matching the other descriptions here.
        /// </summary>
        [System.ComponentModel.Description("Typ der Finsterniss (Sonne oder Mond)")]
        public EclipseTyp Typ { get; }

        internal swEphem.se_EclipseCodes GlobalStyleValue;
        [System.ComponentModel.Description("Stärke der Finsternis global berechnet (maximum)")]
        public swEphem.se_EclipseCodes StyleGlobal { get; }

        internal swEphem.se_EclipseCodes LocalStyleValue;
        [System.ComponentModel.Description("Stärke der Finsternis bezogen auf den lokalen Ort")]
        public swEphem.se_EclipseCodes StyleLocalArea { get; }

    } // class BaseEclipse

    public partial class BTREvent : IComparable
    {
        /// <summary>
        /// This counter is shared by every BTREvent instance. It is incremented once per
        /// construction, through the UniqueId initializer.
        /// </summary>
        internal static int InstanceCounter = 0;

        internal int UniqueIdValue;
        /// <summary>
        /// Each new instance takes the next value of the shared static counter, so the first event
        /// created gets 1. The counter is never reset in this class, so ids keep rising for the
        /// life of the process.
        /// </summary>
        public int UniqueId { get; } = ++InstanceCounter;

        internal TorraVex.Date.TimeSet TimeValue;
        public TorraVex.Date.TimeSet Time { get; }

        /// <summary>
        /// This table is static, so every BTREvent instance reads and writes the same table.
        /// </summary>
        internal static SYMEVIOCore.DataSets.DBDefinitions.tblbtrDataTable EventTable;
    } // class BTREvent

    /// <summary>
    /// Carries the single event that changed, so handlers do not need to search the collection.
    /// </summary>
    public class BTREventChangedEventArgs : EventArgs
    {
        internal BTREvent ChangedEvent;
        public BTREvent Event { get; }

    } // class BTREventChangedEventArgs

    // methods to manipulate events related to birth time rectification
    public class BTREventManager
    {
        internal int DatesCountValue = 0;
        public int DatesCount { get; } = 0;

        internal BTREventCollection EventCollection;
        public BTREventCollection Ereignisse { get; }

        internal AstroDate[] BirthTimeValues = null;
        public AstroDate[] BirthTimes { get; } = null;

        internal AstroDateRange TotalRangeValue;
        public AstroDateRange TotalBirthTimeRange { get; }

        /// <summary>
        /// Two-dimensional grid of time and event combinations. It stays null until it is
        /// allocated, so callers must check for null first.
        /// </summary>
        internal BTRTimeEventCombination[,] CombinationGrid = null;
        public BTRTimeEventCombination[,] TimeEventCombinations { get; } = null;

        /// <summary>
        /// Keyed by name. A dictionary key is unique, so adding a second range under an existing
        /// name throws.
        /// </summary>
        internal Dictionary<string, AstroDateRange> RangeByName = null;
        internal Dictionary<string, AstroDateRange> RangeLookup { get; } = null;

        internal int ClientIdValue = 0;
        public int ClientId { get; } = 0;

        internal string ClientNameValue = string.Empty;
        public string ClientName { get; } = string.Empty;

        internal ZonePosition ClientZonePosition;
        public ZonePosition ClientPos { get; }

        internal EventHandler EventsChangedHandler;

        /// <summary>
        /// Raised when the set of rectification events changes. Subscribers should treat it as a
        /// signal to re-read the events rather than expect a payload.
        /// </summary>
        public event EventHandler EventsChanged;


    } // class BTREventManager

    public class BTRSimpleEvent
    {
        internal TimeSet EventTime;
        public TimeSet Time { get; }

        internal string EventDescription = null;
        public string Description { get; } = null;

    } // class BTRSimpleEvent
}

#pragma warning restore 1591
