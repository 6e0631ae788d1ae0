using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DeployLX.Licensing.v4;
using TorraVex.Date;
using System.Xml.Serialization;
using System.Xml.Schema;
using TorraVex;

namespace SYMEVIOCore
{
    /// <summary>
    /// Nakshatra dosha of a graha
    /// </summary>
    public enum GrahaNakDosha
    {
        /// <summary>
        /// No problem
        /// </summary>
        None,
        /// <summary>
        /// Very good
        /// </summary>
        Good100,
        /// <summary>
        /// Good
        /// </summary>
        Good50,
        /// <summary>
        /// Beneficial
        /// </summary>
        Good0,
        /// <summary>
        /// Very evil
        /// </summary>
        Evil100,
        /// <summary>
        /// Evil
        /// </summary>
        Evil50,
        /// <summary>
        /// Malefic
        /// </summary>
        Evil0

    }

    /// <summary>
    /// Friendship attainable by temporary placement in natural friend's enemy's house.
    /// 'Temporary friend' is ranked above natural but below compound friend.
    /// </summary>
    public enum GrahaTempFriendship
    {
        /// <summary>
        /// Temporary friend
        /// </summary>
        Friend,
        /// <summary>
        /// Temporary enemy
        /// </summary>
        Enemy
    }

    /// <summary>
    /// Type of friendships among grahas
    /// </summary>
    public enum GrahaFriendship
    {
        /// <summary>
        /// Indeterminate
        /// </summary>
        NA,
        /// <summary>
        /// Friend
        /// </summary>
        Friend,
        /// <summary>
        /// Enemy
        /// </summary>
        Enemy,
        /// <summary>
        /// Neutral planet or planet of mixed relation
        /// </summary>
        Neutral
    }

    /// <summary>
    /// Stage of sprashtatari by degree proximity after direction reversal
    /// </summary>
    public enum GrahaMotion
    {
        /// <summary>
        /// Indeterminate
        /// </summary>
        NA,
        /// <summary>
        /// The members follow NA in a fixed order, so their underlying values run 1 to 8; code that
        /// compares or stores them as numbers depends on this order.
        /// </summary>
        Atichara,
        Chara,
        Sama,
        Manda,
        Mandantara,
        Vikala,
        Anuwakra,
        Wakra
    }

    /// <summary>
    /// Type of war status
    /// </summary>
    public enum GrahaWar
    {
        /// <summary>
        /// Not waring
        /// </summary>
        None,
        /// <summary>
        /// Victory in war
        /// </summary>
        Victory,
        /// <summary>
        /// Defeat in war
        /// </summary>
        Defeat
    }

    /// <summary>
    /// Nature of shashtiamsh
    /// </summary>
    public enum ShashtiamshNature
    {
        /// <summary>
        /// Benevolent
        /// </summary>
        Neutral,
        /// <summary>
        /// Malevolent
        /// </summary>
        Strong
    }

    /// <summary>
    /// Nature (benevolent/malevolent) of grahas based on their shad-bala
    /// </summary>
    public enum GrahaNature
    {
        /// <summary>
        /// Benefactor is 0 and Malefactor is 1, so a default-initialized GrahaNature reads as
        /// Benefactor.
        /// </summary>
        Benefactor,
        Malefactor
    }

    /// <summary>
    /// Type of relation between grahas
    /// </summary>
    public enum SambandhaType
    {
        /// <summary>
        /// A default SambandhaType is Yuti, because it is the first member and has the value 0.
        /// </summary>
        Yuti,
        ApplyingSambandh,
        SeparatingSambandh,
        ParivartanYog,
        ParivartanMutualYog,
        SeparatingDrishti,
        ApplyingDrishti,
        SeparatingNegDrishti,
        ApplyingNegDrishti
    }

    internal enum SpecialVargaCode
    {
        /// <summary>
        /// The values equal the numbers in the names, from 1 to 13; there is no zero member, so a
        /// default value matches none of them.
        /// </summary>
        Code01 = 1, Code02 = 2, Code03 = 3, Code04 = 4, Code05 = 5, Code06 = 6, Code07 = 7, Code08 = 8, Code09 = 9, Code10 = 10, Code11 = 11, Code12 = 12, Code13 = 13
    }

    /// <summary>
    /// Lord positions for ground mode of kalchakradasha
    /// </summary>
    internal enum SpecialVargaCodeHigh
    {
        /// <summary>
        /// The values equal the numbers in the names; 14 and 15 are skipped, so a cast from those
        /// numbers gives no named member.
        /// </summary>
        Code13High = 13, Code16High = 16, Code17High = 17, Code18High = 18, Code19High = 19, Code20High = 20, Code21High = 21, Code22High = 22, Code23High = 23, Code24High = 24, Code25High = 25
    }

    internal enum SpecialVargaCodeOrdinal
    {
        /// <summary>
        /// The values run 1 to 14, matching the names; zero has no named member.
        /// </summary>
        Ordinal01 = 1, Ordinal02 = 2, Ordinal03 = 3, Ordinal04 = 4, Ordinal05 = 5, Ordinal06 = 6, Ordinal07 = 7, Ordinal08 = 8, Ordinal09 = 9, Ordinal10 = 10, Ordinal11 = 11, Ordinal12 = 12, Ordinal13 = 13, Ordinal14 = 14
    }

    /// <summary>
    /// Varga types
    /// </summary>
    public enum Vargas
    {
        /// <summary>
        /// The underlying values are positions, not division numbers: va9 is 4 and va60 is 10.
        /// Convert by name, not by casting the division number.
        /// </summary>
        va1 = 1,
        va2 = 2,
        va3 = 3,
        va9 = 4,
        va12 = 5,
        va30 = 6,
        va7 = 7,
        va10 = 8,
        va16 = 9,
        va60 = 10,
        va20 = 11,
        va24 = 12,
        va27 = 13,
        va4 = 14,
        va40 = 15,
        va45 = 16,
        /// <summary>
        /// From here on the members name chart kinds, not numeric divisions, and their values carry
        /// on from 17 to 35.
        /// </summary>
        vBK = 17,
        vSLB = 18,
        vSLH = 19,
        vSLG = 20,
        vCHL = 21,
        vSYL = 22,
        vKKL = 23,
        vAR = 24,
        vUpa = 25,
        vL1La = 26,
        vL1Bh = 27,
        vL1Ho = 28,
        vL1Gh = 29,
        v5KKL = 30,
        vMD = 31,
        vGO = 32,
        vVP = 33,
        vSyn = 34,
        vKBhav = 35
    }

    /// <summary>
    /// Special varga types unusable for visualization, but sometime useful in calcualtions
    /// </summary>
    public enum SpecialVargas
    {
        /// <summary>
        /// v1Ch shares the value 35 with Vargas.vKBhav, so a raw integer cannot tell which of the
        /// two enums it came from.
        /// </summary>
        v1Ch = 35,
        v2Ch = 36,
        v3Ma = 37,
        v4Ch = 38,
        v5Gu = 39,
        v6Bu = 40,
        v7Sk = 41,
        v8Sa = 42,
        v9Ch = 43,
        v10Sy = 44,
        v11Sy = 45,
        v11Ch = 46,
        v12Sa = 47
    }
    /// <summary>
    /// Language selection
    /// </summary>
    public enum Sprachen
    {
        /// <summary>
        /// The values start at 1, so a default Sprachen of 0 is no language.
        /// </summary>
        Deutsch = 1,
        Englisch = 2
    }

    /// <summary>
    /// Major rashis
    /// </summary>
    public enum RaashiType
    {
        /// <summary>
        /// None is 0, so Aries through Pisces take the values 1 to 12 and match the usual sign
        /// numbers.
        /// </summary>
        None

        , Aries
                        , Taurus
                            , Gemini
                                , Cancer
                                    , Leo
                                        , Virgo
                                        , Libra
                                        , Scorpio
                                        , Sagittarius
                                        , Capricorn
                                        , Aquarius
                                        , Pisces
    }

    /// <summary>
    /// Data of a rashi
    /// </summary>
    public class RaashiData
    {
        /// <summary>
        /// Nr and Bhava are bytes, so any value above 255 will not fit.
        /// </summary>
        public byte Nr;
        public byte Bhava;
        public int Rekhas;
        public int AshthakvargRed;
    }

    /// <summary>
    /// Type of calculated shatabala far a graha's bala of benevolance (+) or malevolance (-)
    /// </summary>
    public enum PosNeg
    {
        /// <summary>
        /// Negative is 0, so a default PosNeg is Negative.
        /// </summary>
        Negative
                                            , Positive
                                            , Effect
    }

    /// <summary>
    /// Type of rajju for nakshatra positions
    /// </summary>
    public enum RaisingMode
    {
        /// <summary>
        /// None is 0 and is the default before a mode is set.
        /// </summary>
        None
                                                , Raising
                                                    , Falling
                                                    , Hinter
    }

    /// <summary>
    /// List of nakshatras
    /// </summary>
    public enum NakshatraType
    {
        /// <summary>
        /// Ashvini is 1, so the 27 members run from 1 to 27 and 0 names no nakshatra.
        /// </summary>
        Ashvini = 1, Bharani, Krittikaa, Rohini, Mrigashiraa, Aardraa, Punarvasu, Pushya, Aashleshaa, Magha, PuurvaPhalguni, UttaraPhalguni, Hasta, Chitraa, Svaati, Vishaakhaa, Anuraadhaa, Jyeshthaa, Muula, PuurvaAshaadhaa, UttaraAshaadhaa, Shravana, Dhanisthaa, Shatabhishaa, PuurvaBhadrapadaa, UttaraBhadrapadaa, Revati,
        Ashwaini = Ashvini, Krittika = Krittikaa, Mrigashirsha = Mrigashiraa, Ardra = Aardraa, Ashlesha = Aashleshaa, PurvaPhalguni = PuurvaPhalguni, Chitra = Chitraa, Svati = Svaati, Vishakha = Vishaakhaa, Anuradha = Anuraadhaa, Jyeshtha = Jyeshthaa, Mula = Muula, PurvaAshadha = PuurvaAshaadhaa, UttaraAshadha = UttaraAshaadhaa, Dhanishtha = Dhanisthaa, Shatabhisha = Shatabhishaa, PurvaBhadra = PuurvaBhadrapadaa, UttaraBhadra = UttaraBhadrapadaa
    }

    /// <summary>
    /// Tatkalika/Saptavargiya Paksha bala
    /// </summary>
    public enum Pakshbal
    {
        /// <summary>
        /// NA is 0 and is the default; the Half and Low grades come after Strong, so numeric order
        /// is not strength order.
        /// </summary>
        NA, Weak, Medium, Strong, WeakHalf, MediumHalf, WeakLow
    }

    /// <summary>
    /// Type of shashiamsh
    /// </summary>
    public struct GrahaShashtiamshItem {
        /// <summary>
        /// Nature goes with the number held in Nr.
        /// </summary>
        public int Nr;
        public ShashtiamshNature Nature;
    }

    /// <summary>
    /// Graha selection for lords
    /// </summary>
    public enum Planets
    {
        /// <summary>
        /// Arrow specifier
        /// </summary>
        NA,
        /// <summary>
        /// After NA at 0, Sun to Ketu take the values 1 to 9 and the chart points follow; arrays
        /// indexed by this enum have to allow for the NA slot.
        /// </summary>
        Sun,
        Moon,
        Mars,
        Mercury,
        Jupiter,
        Venus,
        Saturn,
        Rahu,
        Ketu,
        Lagna,
        Gulika,
        Pranapada,
        Dsc,
        MC,
        IC,
        uDh,
        uVy,
        uPv,
        uId,
        uUk,
        kKa,
        kMr,
        kYg,
        kAp,
        Maandi,
        Munth,
        Contra,
        Ascendant = Lagna,
        Mond = Moon,
        Nothing = NA,
        /// <summary>
        /// No graha, e.g. no dispositor set.
        /// </summary>
        Invalid = -1
    }

    /// <summary>
    /// Kundali Types
    /// </summary>
    /// <remarks>Types are completed up to V60</remarks>
    public enum KundaliKind
    {
        /// <summary>
        /// Most general: Birth chart (lagna division), general prasna
        /// </summary>
        Lagna1 = 1,

        /// <summary>
        /// Wealth distribution
        /// </summary>
        AmshHora2 = 2,
        /// <summary>
        /// Brothers
        /// </summary>
        Drekkana3 = 3,
        /// <summary>
        /// Luck, fortune
        /// </summary>
        Chaturthamsh4 = 4,
        /// <summary>
        /// Children
        /// </summary>
        Saptamamsh7 = 7,
        /// <summary>
        /// Dharma, marriage
        /// </summary>
        Navamsh9 = 9,
        /// <summary>
        /// Occupation
        /// </summary>
        Dashamsh10 = 10,
        /// <summary>
        /// Father, ability, probity
        /// </summary>
        Dvadashamsh12 = 12,
        /// <summary>
        /// Vehicles, gainful possessions
        /// </summary>
        Shodashamsh16 = 16,
        /// <summary>
        /// Spiritual prowess
        /// </summary>
        Vimshamsh20 = 20,
        /// <summary>
        /// Academic performance
        /// </summary>
        Chaturvimshamsh24 = 24,
        /// <summary>
        /// Academics, strength, virtues
        /// </summary>
        Saptavimshamsh27 = 27,
        /// <summary>
        /// Misfortune, ill-health
        /// </summary>
        Trimshamsh30 = 30,
        /// <summary>
        /// Benefic + malefic balance
        /// </summary>
        Chatvarimshamsh40 = 40,
        /// <summary>
        /// Character flaws
        /// </summary>
        Akshavedamsh45 = 45,
        /// <summary>
        /// Deep, philosophical
        /// </summary>
        Shashtiamsh60 = 60,

        /// <summary>
        /// These chart kinds start at 61, just above Shashtiamsh60, so they never clash with a
        /// division number.
        /// </summary>
        ChandraLagna = 61,
        SuryaLagna = 62,
        EqualHouses = 63,
        BhavaKundali = 64,
        BhavaLagna = 65,
        HoraLagna = 66,
        GhatikaLagna = 67,
        BhavaArudha = 68,
        GrahaArudha = 69,
        Upapada = 70,
        Karakamsh = 71,
        Upagrahas = 72,
        GrahaDrishtis = 73,
        LordDrishtis = 74,
        ArudhaLagna = 75,

        /// <summary>
        /// Visualizer
        /// </summary>
        Rashi1 = 100,
        /// <summary>
        /// Rashi1 to Rashi12 have the values 100 to 111; the sign number is the value minus 99.
        /// </summary>
        Rashi2 = 101,
        Rashi3 = 102,
        Rashi4 = 103,
        Rashi5 = 104,
        Rashi6 = 105,
        Rashi7 = 106,
        Rashi8 = 107,
        Rashi9 = 108,
        Rashi10 = 109,
        Rashi11 = 110,
        Rashi12 = 111
    }


    /// <summary>
    /// Types lists every chart kind, in menu order.
    /// </summary>
    public static class KundaliTypes
    {
        public enum Category
        {
            Amsh,
            Extra,
            Insert,
            Rotated,
            Amshas = Amsh,
            Additional = Extra
        }

        /// <summary>
        /// Equal matches the EqualHouses chart kind; Nonequal covers the other house systems.
        /// </summary>
        public enum HouseTyp { Normal, Equal, Nonequal };
        public static KundaliType[] Types = KundaliType.CreateTypes();

        public static KundaliType Find(KTyp ID)
        {
            return Array.Find(Types, t => t.ID == ID);
        }
    }


    /// <summary>
    /// Public variables
    /// </summary>
    public static class Mjpublic
    {
        /// <summary>
        /// These shared static tables stay null until filled, and every caller sees the same
        /// instance.
        /// </summary>
        public static string[] Drish, BHang;
        public static Planets[,] CombinationList;
        public static Planets[] BhavaKaraka;
        public static string[,] lstLSHIPS;
        public static string[,] FriendshipTable;
        /// <summary>
        /// Per bhava (1 to 12): [Nr, 0] the lord, [Nr, 1] the graha placed in the bhava.
        /// </summary>
        public static Planets[,] CBLst;
    }

    public static class Initialization
    {
        /// <summary>
        /// Internal configuration text, shared process-wide.
        /// </summary>
        internal static string ConfigText;

        /// <summary>
        /// The folder GetDataPath gives when set (tests); null for the user's application data folder.
        /// </summary>
        internal static string DataPath;

        /// <summary>
        /// Opens the databases; false when they can't be opened. The user's userdata.sdf lies in GetDataPath and is
        /// copied there from the clean one in StartDirectory when missing; atlas.sdf and strings.sdf lie in StartDirectory.
        /// </summary>
        public static bool Init(string StartDirectory)
        {
            try
            {
                string userData = System.IO.Path.Combine(System.IO.Directory.CreateDirectory(GetDataPath()).FullName, "userdata.sdf");
                if (!System.IO.File.Exists(userData))
                    System.IO.File.Copy(System.IO.Path.Combine(StartDirectory, "userdata.sdf"), userData);
                DataCmd.instance = new DataCmd { personenStore = Open(userData), atlasStore = Open(System.IO.Path.Combine(StartDirectory, "atlas.sdf")),
                    stringsStore = Open(System.IO.Path.Combine(StartDirectory, "strings.sdf")), atlas = new Atlas() };
            }
            catch (Exception)
            {
                return false;
            }
            TorraVex.Dat.Data = DataCmd.instance.personenStore;
            GDB.TblGrahaDates.Data = DataCmd.instance.atlasStore;
            ClientPosition.PositionsTable = new DataSets.DBDefinitions.tblpositionsDataTable();
            ClientDate.datesTable = new DataSets.DBDefinitions.tbldatesDataTable();
            PrashnaItem.PrashnasTable = new DataSets.DBDefinitions.tblprashnasDataTable();
            BTREvent.EventTable = new DataSets.DBDefinitions.tblbtrDataTable();
            swEphem.SetSidMode(swEphem.se_SiderealMode.SE_SIDM_LAHIRI, 0, 0);
            return true;
        }

        static TorvoNo.SqlCeDataManager Open(string File)
        {
            TorvoNo.SqlCeDataManager d = new TorvoNo.SqlCeDataManager("Data Source=" + File);
            d.Open();
            return d;
        }

        /// <summary>
        /// Closes the databases, so that their files can be copied over.
        /// </summary>
        public static void DeInit()
        {
            DataCmd.instance.personenStore.Close();
            DataCmd.instance.atlasStore.Close();
            DataCmd.instance.stringsStore.Close();
        }

        /// <summary>
        /// The folder of the user's userdata.sdf.
        /// </summary>
        public static string GetDataPath()
        {
            return DataPath ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SYMEVIO");
        }
    }

    public class RisingTimeCache
    {
        /// <summary>
        /// CacheSize is kept beside the dictionary; the dictionary does not enforce it.
        /// </summary>
        internal int CacheSize;
        /// <summary>
        /// Calculators are looked up by a string key; a duplicate key throws on Add.
        /// </summary>
        internal Dictionary<string, RisingTimeCalculator> RisingCalculators;
    }
}
