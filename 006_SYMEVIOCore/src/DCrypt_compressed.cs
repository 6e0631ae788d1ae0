/*
 * Holds the state of a birth chart, a dasha calculator, chart views for drawing, eclipse ordering
 * and the events used to rectify a birth time. A dalvinorKundali computes its state in its
 * constructor through Calculate. A dalvinorKundaliDataView turns one chart into UI objects placed
 * against a first cusp, and dalvinorKundaliDataViewCollection merges several views and fills
 * Mjpublic.CBLst from the primary one. For rectification, BTREventManager loads a client's events
 * from the tblbtr table, and SetBirthTimes spreads candidate birth times over a range. Its Calc
 * then builds an event-by-time grid of running dasha lords through
 * dalvinorKundali.GetBTRDashasRunning and dalvinorDashas.LordsAt.
 */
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
    public partial class dalvinorDashas
    {
        /// <summary>
        /// Reads and writes go straight to DashaMode, so setting Mode changes the value the
        /// internal code sees.
        /// </summary>
        public DashasVarshphalMode Mode { get => DashaMode; set => DashaMode = value; }
        public const double MaxDashaYears = 120;

        /// <summary>
        /// This initializer runs before any constructor body; the one-argument constructor passes
        /// DashasVarshphalMode.None down the chain.
        /// </summary>
        internal DashasVarshphalMode DashaMode = DashasVarshphalMode.LocalClientStandardVersion;
        internal TorraVex.Date.DatePosition BirthDatePosition;
        internal TorraVex.Date.AstroDate StartDate;
        internal TorraVex.Date.AstroDate EndDate;
        internal int MaxDashaLevel;
        internal double DaysShift = 0;
        internal TorraVex.Date.DatePosition CurrentPosition;
        internal TorraVex.Degree LagnaDegree;
        internal int LevelCount;
        internal double YearsElapsed;
        internal int CurrentLevel;
        internal double DaysRemaining = 0;
        internal TorraVex.Date.AstroDate CurrentDate;
        internal double TotalDays = 0;

        public TorraVex.Date.DatePosition BirthPos => BirthDatePosition;

        public TorraVex.Date.AstroDate MinDate => StartDate;

        public TorraVex.Date.AstroDate MaxDate => EndDate;

        public int MaxLevel => MaxDashaLevel;

        /// <summary>
        /// Read-only view of DaysShift, which starts at 0.
        /// </summary>
        public double DaysShiftLater => DaysShift;

        /// <summary>
        /// The birth serves both as the dasha position and as the birth, with mode None, so the
        /// chain through the next constructor starts the dashas at the birth's own date.
        /// </summary>
        public dalvinorDashas(DatePosition Birth) : this(Birth, Birth, DashasVarshphalMode.None) { }
        /// <summary>
        /// Passes DasaPos.Date as the date and null as the last argument to the five-parameter
        /// constructor, so dashas start at the date of DasaPos.
        /// </summary>
        public dalvinorDashas(DatePosition DasaPos, DatePosition Birth, DashasVarshphalMode Mode) : this(DasaPos, Birth, Mode, DasaPos.Date, null) { }
    }

    public partial class dalvinorGraha : IComparable
    {

        internal Planets PlanetType;
        public Planets Typ => PlanetType;

        internal GenderType Sex;
        public GenderType Gender => Sex;

        internal int RashiIndex;
        public int Rashi => RashiIndex;

        internal int BhavaIndex;
        public int Bhava => BhavaIndex;

        internal TorraVex.Degree LongitudeValue;
        public TorraVex.Degree Longitude => LongitudeValue;

        /// <summary>
        /// Orders grahas by their Planets value, so sorting an array of grahas puts them in enum
        /// order; an argument of another type makes the cast throw InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.PlanetType.CompareTo(((dalvinorGraha)obj).PlanetType);
        }

        /// <summary>
        /// The graha's place in the given varga chart.
        /// </summary>
        public typJyoVargaData Amsha(KundaliType Typ)
        {
            // The index of Typ in KundaliTypes.Types picks the entry, so AmshaValues must be
            // filled in that same order; a type missing from Types gives IndexOf -1 and an
            // IndexOutOfRangeException.
            return AmshaValues[Array.IndexOf(KundaliTypes.Types, Typ)];
        }

        /// <summary>
        /// Hinter until the chart calculation sets another orientation.
        /// </summary>
        internal RaisingMode PositionOrientation = RaisingMode.Hinter;
        public RaisingMode GrahaPositionOrientation => PositionOrientation;

        internal bool NearSun = false;
        public bool MoonNearToSun => NearSun;

        /// <summary>
        /// The current nature is kept apart from NaturalNatureValue, so both can be read side by
        /// side.
        /// </summary>
        internal GrahaNature NatureValue;

        internal GrahaNature NaturalNatureValue;
        public GrahaNature Nature => NatureValue;
        public GrahaNature NaturalNature => NaturalNatureValue;

        internal GrahaMotion MotionState;
        public GrahaMotion Motion => MotionState;

        internal Pakshbal PakshbalValue;
        public Pakshbal Pakshbal => PakshbalValue;

        internal RaashiType NavamshSign;

        internal char NavamshFlag;
        public RaashiType NavamshRaashi => NavamshSign;

        public char NavamshVargottama => NavamshFlag;

        internal RaashiType ShashtiamshSign;

        internal char ShashtiamshFlag;
        public RaashiType ShashtiamshRaashi => ShashtiamshSign;

        public char ShashtiamshVargottama => ShashtiamshFlag;

        internal Planets NakLordPlanet;
        public Planets NakshatraLord => NakLordPlanet;

        internal NakshatraType NakshatraValue;
        public NakshatraType Nakshatra => NakshatraValue;

        internal byte PaadaNumber;
        public byte NakPaada => PaadaNumber;

        internal GrahaNakDosha NakDoshaValue;
        public GrahaNakDosha NakDosha => NakDoshaValue;


        internal bool OwnNakshatra;
        public bool IsOwnNak => OwnNakshatra;

        /// <summary>
        /// CharaKarak.Na until a karaka is assigned.
        /// </summary>
        internal CharaKarak KarakValue = CharaKarak.Na;
        public CharaKarak CharaKarak => KarakValue;

        internal Avastha3 Avastha3Value;
        public Avastha3 AV3 => Avastha3Value;

        internal Avastha5 Avastha5Value;
        public Avastha5 AV5 => Avastha5Value;

        /// <summary>
        /// Each graha gets its own array of seven values; Av6 returns this same array, so a caller
        /// writing into it changes the graha's state.
        /// </summary>
        internal sbyte[] Av6Values = new sbyte[7];
        public sbyte[] Av6 => Av6Values;

        internal Avastha9 Avastha9Value;
        public Avastha9 AV9 => Avastha9Value;

        internal GrahaDignity DignityValue;
        public GrahaDignity Dignity => DignityValue;

        /// <summary>
        /// Null until friendships are filled, so callers of Friendships must handle null.
        /// </summary>
        internal GrahaFriendship[] FriendshipValues = null;
        public GrahaFriendship[] Friendships => FriendshipValues;

        internal int NeechBhangCount = 0;
        public int NeechBhangYog => NeechBhangCount;

        internal bool Avastha9KopaFlag = false;
        public bool Avastha9Kopa => Avastha9KopaFlag;

        internal bool Avastha9VikalFlag = false;
        public bool Avastha9Vikal => Avastha9VikalFlag;

        internal Avastha12 Avastha12Value;
        public Avastha12 AV12 => Avastha12Value;

        internal Avastha12SubState Avastha12State;
        public Avastha12SubState AV12SubState => Avastha12State;

        /// <summary>
        /// PosNeg.Effect until the chart calculation sets it.
        /// </summary>
        internal PosNeg Avastha12EffectValue = PosNeg.Effect;
        public PosNeg AV12Effect => Avastha12EffectValue;

        internal GrahaShashtiamshItem ShashtiamshItemValue;
        public GrahaShashtiamshItem Shashtiamsh => ShashtiamshItemValue;

        internal Planets TrimshamshaPlanet;
        public Planets Trimshamsha => TrimshamshaPlanet;

        internal byte RekhaCount;
        public byte Rekhas => RekhaCount;


        internal double RashmiValue;
        public double Rashmi => RashmiValue;

        internal RaisingMode RashmiOrientation;
        public RaisingMode RashmiRaising => RashmiOrientation;

        internal typShadbalDetails ShadbalValue;
        public typShadbalDetails Shadbal => ShadbalValue;

        internal GrahaWar WarValue;
        public GrahaWar Yudhdh => WarValue;

        internal Planets WarWinnerPlanet;
        public Planets YuddhaGraha => WarWinnerPlanet;

        internal double TotalBala;
        public double TVB => TotalBala;

        internal string LordshipDescription;
        public string fnL => LordshipDescription;

        internal int MarakValue;
        public int Marak => MarakValue;

        internal double ArgalaValue;
        public double Argala => ArgalaValue;

        /// <summary>
        /// The lordship text starts empty, while YogaCancelText below starts null, so a cancel
        /// reason may be null even when this text is not.
        /// </summary>
        internal string YogaLordshipText = string.Empty;
        public string DashvargaYogasBhavaLordship => YogaLordshipText;

        internal byte GoodVargaCount = 0;
        public byte DashvargaYogaGoodVargas => GoodVargaCount;

        internal bool YogaCancelFlag = false;
        public bool DashvargaYogaCancel => YogaCancelFlag;

        internal string YogaCancelText = null;
        public string DashvargaYogaCancelReason => YogaCancelText;


        internal byte VargottamaCountValue = 0;
        public byte VargottamasCount => VargottamaCountValue;

        internal char VargottamaExtraFlag = '\0';
        public char VargottamasExtra => VargottamaExtraFlag;

        internal sbyte IshtaValue = 0;
        public sbyte Ishta => IshtaValue;

        internal sbyte KashtaValue = 0;
        public sbyte Kashta => KashtaValue;

        internal byte SandhiValue = 0;
        public byte SandhiStage => SandhiValue;

        internal string MadhyaClosenessText = string.Empty;
        public string ClosenessToMadhya => MadhyaClosenessText;

        /// <summary>
        /// Kept in the same order as KundaliTypes.Types, which Amsha relies on to index it.
        /// </summary>
        internal typJyoVargaData[] AmshaValues;
        public typJyoVargaData[] Amshas => AmshaValues;

        internal int[] LordshipValues;
        public int[] LKLordships => LordshipValues;

        /// <summary>
        /// Planets.Invalid marks a graha that has no dispositor assigned yet.
        /// </summary>
        internal Planets DispositorPlanet = Planets.Invalid;
        public Planets Dispositor => DispositorPlanet;

    } // class dalvinorGraha

    public partial class dalvinorKundali
    {
        /// <summary>
        /// A compile-time constant, so the compiler treats any branch that tests it as false.
        /// </summary>
        internal const bool EnableDebugTrace = false;

        /// <summary>
        /// This is static, so the cache is shared by all dalvinorKundali instances rather than kept per
        /// chart.
        /// </summary>
        internal static RisingTimeCache RisingTimeCacheStore;

        /// <summary>
        /// Null until results are assigned, so Results may return null.
        /// </summary>
        internal dalvinorResults ResultValues = null;
        public dalvinorResults Results => ResultValues;

        /// <summary>
        /// Each chart gets its own results object; CalcMuhurta reads its Yoga.
        /// </summary>
        internal KundaliResults AstroResults = new KundaliResults();
        public KundaliResults Astro => AstroResults;

        internal DatePosition BirthPosition = new DatePosition();
        public DatePosition PosData => BirthPosition;

        internal DashaResultProperties DashaPropertiesData = new DashaResultProperties();
        public DashaResultProperties DashaProperties => DashaPropertiesData;

        /// <summary>
        /// Lagna, Sun and Moon index this array by their Planets value, so it must be ordered by
        /// that enum and reach those entries.
        /// </summary>
        internal dalvinorGraha[] GrahaList = null;
        public dalvinorGraha[] Grahas => GrahaList;

        internal BhavaData[] BhavaList = null;
        public BhavaData[] Bhavas => BhavaList;

        internal RaashiData[] RaashiList = null;
        public RaashiData[] Raashis => RaashiList;

        internal Degree? PredefinedLagnaValue;
        public Degree? PredefinedLagna => PredefinedLagnaValue;

        internal int SwarankValue = 0;

        internal ChartSortEntry[] SupportItems = null;

        internal PlanetTimingData AspectData = new PlanetTimingData();

        internal PlanetChartState[] PlanetaryPoints = null;


        internal ChartRecord LagnaSnapshot = new ChartRecord();

        internal KundaliCacheEntry ChartOverlay = null;
        public dalvinorGraha Lagna => GrahaList[(int)Planets.Lagna];

        public dalvinorGraha Sun => GrahaList[(int)Planets.Sun];

        public dalvinorGraha Moon => GrahaList[(int)Planets.Moon];

        public int Swarank => SwarankValue;

        /// <summary>
        /// These get-only properties can be assigned only in a constructor, and the constructor
        /// shown only calls Calculate.
        /// </summary>
        internal PlanetChartState FirstPoint { get; }

        internal PlanetChartState SecondPoint { get; }

        internal PlanetChartState ThirdPoint { get; }

        internal dalvinorKundali(DatePosition Position)
        {
            // All chart state comes from this one call.
            Calculate(Position);
        }

        /// <summary>
        /// The muhurta of this chart's moment for the native of Natal: the total and the yogas in TopResults, one factor a
        /// line with its score in DetailResults.
        /// </summary>
        public MuhurtaResultSet CalcMuhurta(dalvinorKundali Natal)
        {
            // The scoring takes this chart as the moment to judge, plus the natal Moon's nakshatra
            // and rashi and this chart's tithi.
            Scoring.ScoringMuhurta m = new Scoring.ScoringMuhurta(this, Natal.Moon.Nakshatra, Natal.Moon.Rashi, TithiItem.Of(this));
            // The format has a positive, a negative and a zero section, and each adds its own sign
            // and a leading space: 2.5 gives " +2.5", -1 gives " -1" and 0 gives " 0".
            Func<Score, string> v = s => s.Sum.ToString(" +0.#; -0.#; 0");
            // An empty list is shown as "-" so the line never ends in a bare colon.
            string yogas = m.MuhurtaYogaList.Count == 0 ? "-" : m.MuhurtaYogaList.ToString();
            // DetailResults joins the factors with newlines, gives the Nakshatra line no score and
            // appends "\nSankranti" only when that flag is set.
            return new MuhurtaResultSet
            {
                TopResults = "Muhurta" + v(m.TotalScore) + ": " + yogas,
                DetailResults = string.Join("\n", "Muhurta" + v(m.TotalScore),
                    "Tarabala " + m.TarabalaDistance + ": " + vedStrings.TarabalaToString(m.TarabalaDistance) + v(m.TarabalaFactor),
                    "Chandrabala " + m.ChandrabalaDistance + ":" + v(m.Chandrabala),
                    "Nakshatra: " + vedStrings.NakshatraToString(m.Nakshatra) + ", " + vedStrings.NakshatraNatureToString(m.Nakshatra),
                    "Tithi: " + vedStrings.TithiToString(m.Tithi.RealNr) + v(m.TithiScore),
                    "Vara: " + vedStrings.WeekdayToString(m.DayOfWeek, vedStrings.UseSanskrit) + v(m.VaraScore),
                    "Yoga: " + vedStrings.YogaToString(Astro.Yoga) + v(m.YogaScore),
                    "Karana: " + vedStrings.KaranToString(m.KaranaNr) + v(m.KaranaScore),
                    "Muhurta-Yogas: " + yogas + v(m.MuhurtaYogaScore)) + (m.Sankranti ? "\nSankranti" : "")
            };
        }

        /// <summary>
        /// The time range around the chart's date in which the lagna stays in the same amsha (in D1 its raashi).
        /// </summary>
        public AstroDateRange GetCachedAmshaBeginEnd(KundaliType Typ)
        {
            // Only amsha-category types are cached, and any other category returns null.
            if (Typ.Category != KundaliTypes.Category.Amsh)
                return null;
            // Each type ID is computed once per chart by AmshaBeginEnd and then served from
            // AmshaRanges.
            if (!AmshaRanges.ContainsKey(Typ.ID))
                AmshaRanges[Typ.ID] = AmshaBeginEnd((int)Typ.ID);
            return AmshaRanges[Typ.ID];
        }

        /// <summary>
        /// The dashas running at the birth moment itself, with the birth date as the date asked
        /// for.
        /// </summary>
        public static DashaLords GetDashasRunning(DatePosition Birth) { return dalvinorDashas.LordsAt(Birth, Birth.Date); }

        /// <summary>
        /// The dashas of the birth running at Now (any place): MD to PrD with the part of each already passed.
        /// </summary>
        public static DashaLords GetBTRDashasRunning(DatePosition Birth, TimeSet Now) { return dalvinorDashas.LordsAt(Birth, Birth.GetLocalDate(Now.UTCDate)); }
    } // class dalvinorKundali



    public partial class dalvinorKundaliDataView
    {
        /// <summary>
        /// Several names share values: Normal and NativeView are Primary (0), Copied is Overlay
        /// (1), and LastGochar and SecondaryView are Gochar (2). A test against an alias matches
        /// the primary name, and ToString may print either name.
        /// </summary>
        public enum ViewType : int
        {
            Primary = 0,
            Overlay = 1,
            Gochar = 2,
            Dasha = 3,
            Normal = Primary,
            NativeView = Primary,
            Copied = Overlay,
            LastGochar = Gochar,
            SecondaryView = Gochar
        } // enum ViewType



        internal DatePosition ClientBirthPosition;
        public DatePosition ClientBirth => ClientBirthPosition;

        internal dalvinorKundali KundaliSource;
        public dalvinorKundali Kundali => KundaliSource;

        internal dalvinorKundaliDataView.ViewType ViewKind;
        /// <summary>
        /// Settable, and GetPrimaryView in the collection picks views by this value.
        /// </summary>
        public dalvinorKundaliDataView.ViewType ViewTyp { get => ViewKind; set => ViewKind = value; }


        internal dalvinorUIObjectCollection ItemCollection;
        public dalvinorUIObjectCollection Items => ItemCollection;

        internal KundaliType KundaliKind;
        public KundaliType KundaliTyp { get => KundaliKind; set => KundaliKind = value; }

        internal TorraVex.Degree FirstCuspValue;
        public TorraVex.Degree FirstCusp => FirstCuspValue;

        internal orbCircle BhavaCircle;
        public orbCircle Bhavas => BhavaCircle;

        internal orbCircle RaashiCircle;
        public orbCircle Raashis => RaashiCircle;

        /// <summary>
        /// The grahas (or the marks of an overlay kind) of the kundali in the chart of the given kind. The transit
        /// chart counts its bhavas from the natal Moon.
        /// </summary>
        public dalvinorKundaliDataView(DatePosition ClientBirth, dalvinorKundali Kundali, KTyp Typ)
        {
            this.ClientBirthPosition = ClientBirth;
            this.KundaliSource = Kundali;
            this.KundaliKind = KundaliTypes.Find(Typ);
            // A new view is always Primary, so a collection finds it as the primary view unless
            // ViewTyp is changed.
            this.ViewKind = ViewType.Primary;
            // The cusp lies at 30 × (raashi − 1) degrees, so raashi 1 gives 0° and raashi 5 gives
            // 120°. For Transit the raashi comes from a fresh calculation at the client's UTC
            // birth JD, and otherwise from the kundali's FirstRaashi.
            SetCusp(new Degree(30.0 * ((Typ == KTyp.Transit ? dalvinorKundali.RaashiOf(dalvinorKundali.Calc(ClientBirth.GetUTCDate().JD, 1)[0]) : Kundali.FirstRaashi(Typ)) - 1)));
            CreateItems(Typ);
        }

        /// <summary>
        /// A copy whose objects keep their raashis, shown with the bhavas that begin at FirstCusp.
        /// </summary>
        public dalvinorKundaliDataView CopyAsOverlayByRaashi(Degree FirstCusp) { return Copy(FirstCusp, 0); }

        /// <summary>
        /// A copy whose objects keep their bhavas, moved on by Rotation bhavas, shown with the bhavas that begin at FirstCusp.
        /// </summary>
        public dalvinorKundaliDataView CopyAsOverlayByBhava(Degree FirstCusp, int Rotation) { return Copy(FirstCusp, (FirstCusp - this.FirstCuspValue).FloatDeg + 30 * Rotation); }

    } // class dalvinorKundaliDataView

    /// <summary>
    /// A list of views that merges their UI objects and finds views by kind.
    /// </summary>
    public class dalvinorKundaliDataViewCollection : List<dalvinorKundaliDataView>
    {
        public Degree FirstCusp { get; }

        public bool IsDisplayingSpecialBhavas { get; } = false;

        /// <summary>
        /// The objects of all views; also sets Mjpublic.CBLst from the primary view.
        /// </summary>
        public dalvinorUIObjectCollection CollectUIObjects(bool Sort)
        {
            // Every view's items are added in list order, the primary view's among them.
            dalvinorUIObjectCollection all = new dalvinorUIObjectCollection();
            foreach (dalvinorKundaliDataView v in this)
                all.AddRange(v.Items);
            // The sort uses dalvinorUIObject.CompareTo, which orders by longitude in degrees.
            if (Sort)
                all.Sort();
            // With no primary view, Mjpublic.CBLst keeps whatever it held before.
            dalvinorKundaliDataView p = GetPrimaryView();
            if (p != null)
            {
                // Row 0 stays unused and rows 1 to 12 are the bhavas. Column 0 holds the lord of
                // the segment at the bhava's middle, and column 1 holds a non-Lagna graha found in
                // that bhava, or Planets.NA.
                Mjpublic.CBLst = new Planets[13, 2];
                for (int b = 1; b <= 12; b++)
                {
                    Mjpublic.CBLst[b, 0] = dalvinorKundali.Lord(p.Bhavas.GetPart(b).Middle.SegmentFrom30Part);
                    // Find returns the first match in the primary view's own item order, which the
                    // sort of the merged list leaves as it is, so only one graha is recorded per
                    // bhava even when several lie there.
                    dalvinorUIObject o = p.Items.Find(x => x.Graha != null && x.Graha.Typ != Planets.Lagna && p.Bhavas.PositionInPartNr(x.Position) == b);
                    Mjpublic.CBLst[b, 1] = o == null ? Planets.NA : o.Graha.Typ;
                }
            }
            return all;
        }

        public dalvinorKundaliDataView GetPrimaryView()
        {
            // The first Primary view in list order, or null if there is none.
            return Find(v => v.ViewTyp == dalvinorKundaliDataView.ViewType.Primary);
        }

        /// <summary>
        /// A ViewType overload beside List.Find(Predicate), returning the first view of that kind
        /// or null.
        /// </summary>
        public dalvinorKundaliDataView Find(dalvinorKundaliDataView.ViewType Typ)
        {
            return Find(v => v.ViewTyp == Typ);
        }

    } // class dalvinorKundaliDataViewCollection

    public partial class dalvinorUIObject : IComparable
    {
        internal string DisplayText;
        public string Text => DisplayText;

        internal string TitleValue;
        public string Title => TitleValue;

        internal GrahaDignity DignityValue;
        public GrahaDignity Dignity => DignityValue;

        internal dalvinorKundaliDataView ParentView;
        public dalvinorKundaliDataView Parent => ParentView;

        internal dalvinorGraha GrahaValue;
        public dalvinorGraha Graha => GrahaValue;


        internal symevioClientItem ClientValue;
        public symevioClientItem Client { get => ClientValue; set => ClientValue = value; }

        /// <summary>
        /// Public fields set by drawing code: Block is the object's rectangle, and Visible starts
        /// true.
        /// </summary>
        public RectangleF Block;

        public bool Visible = true;

        internal Degree PositionValue;
        public Degree Position { get => PositionValue; set => PositionValue = value; }

        private int Spacing { get; } = 8;

        public dalvinorUIObject(dalvinorKundaliDataView Parent, string Text, string Title, Degree Position, GrahaDignity Dignity)
        {
            this.ParentView = Parent;
            this.DisplayText = Text;
            this.TitleValue = Title;
            this.PositionValue = Position;
            this.DignityValue = Dignity;
        }

        public int CompareTo(object obj)
        {
            // Orders objects by their longitude in degrees; an argument of another type throws
            // InvalidCastException.
            return this.PositionValue.FloatDeg.CompareTo(((dalvinorUIObject)obj).PositionValue.FloatDeg);
        }

    } // class dalvinorUIObject

    public abstract partial class BaseEclipse : IComparable
    {
        /// <summary>
        /// Each subclass gives its time of maximum eclipse, which CompareTo uses for ordering.
        /// </summary>
        public abstract TorraVex.Date.AstroDate GetTimeOfMaximumEclipse();

        internal EclipseTyp EclipseKind;
        /// <summary>
        /// The Description attributes give German captions of the kind that property grids display.
        /// </summary>
        [System.ComponentModel.Description("Typ der Finsterniss (Sonne oder Mond)")]
        public EclipseTyp Typ => EclipseKind;

        internal swEphem.se_EclipseCodes GlobalStyleValue;
        [System.ComponentModel.Description("Stärke der Finsternis global berechnet (maximum)")]
        public swEphem.se_EclipseCodes StyleGlobal => GlobalStyleValue;

        internal swEphem.se_EclipseCodes LocalStyleValue;
        [System.ComponentModel.Description("Stärke der Finsternis bezogen auf den lokalen Ort")]
        public swEphem.se_EclipseCodes StyleLocalArea => LocalStyleValue;

        public int CompareTo(object obj)
        {
            // Eclipses sort by time of maximum; each comparison calls GetTimeOfMaximumEclipse on
            // both sides.
            return this.GetTimeOfMaximumEclipse().CompareTo(((BaseEclipse)obj).GetTimeOfMaximumEclipse());
        }

    } // class BaseEclipse

    public partial class BTREvent : IComparable
    {
        /// <summary>
        /// Shared by all events, and incremented once each time an event is built.
        /// </summary>
        internal static int InstanceCounter = 0;

        internal int UniqueIdValue;
        /// <summary>
        /// Runs once per instance, so the first BTREvent gets 1 and the second gets 2.
        /// </summary>
        public int UniqueId { get; } = ++InstanceCounter;

        internal TorraVex.Date.TimeSet TimeValue;
        public TorraVex.Date.TimeSet Time => TimeValue;

        /// <summary>
        /// Shared by all events: FromValues creates its rows from it and Delete removes from it, so
        /// it must be set before either is used.
        /// </summary>
        internal static SYMEVIOCore.DataSets.DBDefinitions.tblbtrDataTable EventTable;

        internal SYMEVIOCore.DataSets.DBDefinitions.tblbtrRow RowValue;
        public SYMEVIOCore.DataSets.DBDefinitions.tblbtrRow Row => RowValue;

        internal List<BTREventTime> TimeItems = new List<BTREventTime>();
        /// <summary>
        /// The times of the event, one for each birth time of the manager.
        /// </summary>
        public List<BTREventTime> Items => TimeItems;

        public int CompareTo(object obj)
        {
            // Events sort by their local date, which is the order Calc puts them in.
            return this.TimeValue.LocalDate.CompareTo(((BTREvent)obj).TimeValue.LocalDate);
        }

        /// <summary>
        /// Writes the event's row with the given mode through DataCmd.SaveRow.
        /// </summary>
        public void Save(SqlWriteMode Mode) { DataCmd.SaveRow(RowValue, Mode); }

        /// <summary>
        /// For example, TimeZone 1 and DST -1 give a TimeSet with zone 2 and DST 0, while DST 2
        /// gives zone 1 and DST 2. The row keeps the original tz and dst, so rebuilding an event
        /// from the row gives the same TimeSet.
        /// </summary>
        public static BTREvent FromValues(int? ID, int ClientID, AstroDate Date, float TimeZone, int DST, string Description)
        {
            // TimeSet holds DST unsigned: a negative DST (the dialog allows -2..2) is carried by the zone, so UTC stays right.
            BTREvent e = new BTREvent { RowValue = EventTable.NewTypedRow(), TimeValue = new TorraVex.Date.TimeSet(Date, TimeZone - Math.Min(DST, 0), (byte)Math.Max(DST, 0)) };
            // Without an ID, the row keeps the id that NewTypedRow gave it.
            if (ID.HasValue)
                e.RowValue.id = ID.Value;
            e.RowValue.clientid = ClientID;
            // The date is stored as its Julian day, which the manager's constructor turns back
            // into an AstroDate.
            e.RowValue.jddate = Date.JD;
            e.RowValue.tz = TimeZone;
            e.RowValue.dst = DST;
            e.RowValue.description = Description;
            return e;
        }

        /// <summary>
        /// Removes the row with this ID from the tblbtr table through PersistentClass.
        /// </summary>
        public static void Delete(int ID) { PersistentClass.Delete(DataCmd.Item.DataPersonen, EventTable, ID); }
    } // class BTREvent

    public class BTREventTime
    {
        /// <summary>
        /// Only code in this assembly can set the time, as Calc does with one item per birth time.
        /// </summary>
        public AstroDate Time { get; internal set; }
    }

    public class BTREventChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The event that changed, exposed read-only through Event.
        /// </summary>
        internal BTREvent ChangedEvent;
        public BTREvent Event => ChangedEvent;

    } // class BTREventChangedEventArgs

    // methods to manipulate events related to birth time rectification
    public class BTREventManager
    {
        /// <summary>
        /// The number of candidate birth times, taken from TestKundalis; SetBirthTimes sizes its
        /// array by it.
        /// </summary>
        internal int DatesCountValue = 0;
        public int DatesCount => DatesCountValue;

        internal BTREventCollection EventCollection;
        public BTREventCollection Ereignisse => EventCollection;

        internal AstroDate[] BirthTimeValues = null;
        public AstroDate[] BirthTimes => BirthTimeValues;

        internal AstroDateRange TotalRangeValue;
        public AstroDateRange TotalBirthTimeRange => TotalRangeValue;

        /// <summary>
        /// Indexed [event, birth time]; row e belongs to the e-th event in date order after Calc
        /// sorts them.
        /// </summary>
        internal BTRTimeEventCombination[,] CombinationGrid = null;
        public BTRTimeEventCombination[,] TimeEventCombinations => CombinationGrid;

        /// <summary>
        /// Null until SetBirthTimes replaces it with an empty dictionary.
        /// </summary>
        internal Dictionary<string, AstroDateRange> RangeByName = null;
        internal Dictionary<string, AstroDateRange> RangeLookup => RangeByName;

        internal int ClientIdValue = 0;
        public int ClientId => ClientIdValue;

        internal string ClientNameValue = string.Empty;
        public string ClientName => ClientNameValue;

        internal ZonePosition ClientZonePosition;
        public ZonePosition ClientPos => ClientZonePosition;

        internal EventHandler EventsChangedHandler;

        public event EventHandler EventsChanged;

        /// <summary>
        /// The client's events from the data; TestKundalis birth times are tried.
        /// </summary>
        public BTREventManager(int ClientID, string ClientName, ZonePosition Pos, int TestKundalis)
        {
            // No birth times are set here, so the events get no times and no grid until
            // SetBirthTimes is called.
            ClientIdValue = ClientID;
            ClientNameValue = ClientName;
            ClientZonePosition = Pos;
            DatesCountValue = TestKundalis;
            EventCollection = new BTREventCollection();
            // Each of the client's tblbtr rows becomes an event through FromValues; EventsChanged
            // is not raised while loading.
            foreach (DBDefinitions.tblbtrRow r in DataCmd.ReadTable(new DBDefinitions.tblbtrDataTable(), "clientid", ClientID, "jddate"))
                EventCollection.Add(BTREvent.FromValues(r.id, ClientID, new AstroDate(r.jddate), (float)r.tz, r.dst, r.description));
        }

        /// <summary>
        /// Each change re-sorts, rebuilds the grid and then raises EventsChanged. Replace throws
        /// ArgumentOutOfRangeException if OldEvent is not in the list, and Remove of an absent
        /// event still recalculates and notifies.
        /// </summary>
        public void Add(BTREvent Event) { EventCollection.Add(Event); Calc(); OnEventsChanged(); }
        public void Remove(BTREvent Event) { EventCollection.Remove(Event); Calc(); OnEventsChanged(); }
        public void Replace(BTREvent NewEvent, BTREvent OldEvent) { EventCollection[EventCollection.IndexOf(OldEvent)] = NewEvent; Calc(); OnEventsChanged(); }

        /// <summary>
        /// Spreads the birth times evenly over Range, its begin and end included.
        /// </summary>
        public void SetBirthTimes(AstroDateRange Range)
        {
            TotalRangeValue = Range;
            BirthTimeValues = new AstroDate[DatesCountValue];
            // The product (End.JD − Begin.JD) × i is a double, so the division is floating-point.
            // With 5 times over 10:00 to 12:00, the step is 0.5 hours: 10:00, 10:30, 11:00, 11:30
            // and 12:00.
            for (int i = 0; i < DatesCountValue; i++)
                BirthTimeValues[i] = Range.Begin.AddDays((Range.End.JD - Range.Begin.JD) * i / (DatesCountValue - 1));
            // Named ranges from an earlier range are dropped whenever the birth times change.
            RangeByName = new Dictionary<string, AstroDateRange>();
            Calc();
        }

        /// <summary>
        /// Sorts the events by date and gives each its times and, with every birth time, the dashas running at it.
        /// </summary>
        internal void Calc()
        {
            // Sorting runs even without birth times, so the event list stays in date order after
            // every change.
            EventCollection.Sort();
            if (BirthTimeValues == null)
                return;
            // Reallocated on each run, because the event count may have changed since the last
            // grid.
            CombinationGrid = new BTRTimeEventCombination[EventCollection.Count, BirthTimeValues.Length];
            for (int e = 0; e < EventCollection.Count; e++)
            {
                // Cleared first so each event ends with exactly one time per birth time, in
                // BirthTimeValues order.
                EventCollection[e].TimeItems.Clear();
                for (int t = 0; t < BirthTimeValues.Length; t++)
                {
                    EventCollection[e].TimeItems.Add(new BTREventTime { Time = BirthTimeValues[t] });
                    // Each cell keeps a back-reference to the manager, its two indices and the
                    // dasha lords running at that event for that birth time.
                    CombinationGrid[e, t] = new BTRTimeEventCombination { Manager = this, eventIndex = e, timeIndex = t, lordSequence = LordsAt(EventCollection[e], BirthTimeValues[t]) };
                }
            }
        }

        /// <summary>
        /// Builds the candidate birth at the client's place, then asks for the dashas running at
        /// the event's UTC moment taken as a local date of that birth.
        /// </summary>
        internal DashaLords LordsAt(BTREvent Event, AstroDate BirthTime) { return dalvinorKundali.GetBTRDashasRunning(ClientZonePosition.GetDatePosition(BirthTime), Event.Time); }

        internal void OnEventsChanged()
        {
            // With no subscribers, nothing is raised.
            EventsChanged?.Invoke(this, EventArgs.Empty);
        }


    } // class BTREventManager

    public class BTRSimpleEvent
    {
        internal TimeSet EventTime;
        public TimeSet Time => EventTime;

        /// <summary>
        /// Null until a description is assigned.
        /// </summary>
        internal string EventDescription = null;
        public string Description => EventDescription;

    } // class BTRSimpleEvent
}

#pragma warning restore 1591
