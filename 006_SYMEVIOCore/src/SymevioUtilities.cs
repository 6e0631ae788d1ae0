/*
 * Data holders for chart, timing and result calculations, made only of fields that callers fill
 * and read directly. No type here has methods, so field initializers are the only rules they
 * carry. Some fields start at -1, 255 or a set enum member instead of the language default, and a
 * maintainer must keep these starting values in mind when reading a fresh instance.
 */
using System;
using System.Collections.Generic;
using TorraVex;
using TorraVex.Date;
using System.Windows.Forms;
using System.Data.OleDb;
using TorvoNo;

namespace SYMEVIOCore
{
    /// <summary>
    /// Both strings are null until a caller sets them, so readers must allow for a result set that
    /// has never been filled.
    /// </summary>
    public class MuhurtaResultSet
    {
        public string TopResults;
        public string DetailResults;
    }


    /// <summary>
    /// The two nested classes are private, so only code inside this static class can create or read
    /// them.
    /// </summary>
    public static class dalvinorInterpolation
    {

        class LordDateEntry
        {
            internal DashaLords Lord;
            internal int LordIndex;
            internal AstroDate LordDate;
        }

        class DegreeTriple
        {
            internal Degree FirstDegreePoint;
            internal Degree SecondDegreePoint;
            internal Degree ThirdDegreePoint;
        }
    }

    public class dalvinorResults
    {
        /// <summary>
        /// Sambandha is allocated at construction with indexes 0 to 12 in both dimensions, while
        /// DPOnto and DPOn are not allocated and stay null until assigned.
        /// </summary>
        public string[,] Sambandha = new string[13, 13];
        public int[,] DPOnto;
        public int[,] DPOn;
        /// <summary>
        /// Gives completed calculation of Shadbala Dataset
        /// </summary>
        /// <remarks>Completed calculating up to 6th point</remarks>
        public SYMEVIOCore.DataSets.Shadbala ShadbalaSet;
        public SYMEVIOCore.DataSets.WhiteWindow WhiteWindowSet;
    }


    /// <summary>
    /// The class is itself the list of tithis, so callers add and enumerate TithiItem entries
    /// directly, with the Marana fields kept alongside the items.
    /// </summary>
    public class dalvinorTithis : List<TithiItem>
    {
        /// <summary>
        /// The Tithi-Marana range; null until the tithis are calculated.
        /// </summary>
        internal AstroDateRange MaranaRange;
        /// <summary>
        /// Both start at 0 until set, and that 0 looks the same as a value that was actually
        /// computed as zero.
        /// </summary>
        internal float MaranaValue;
        internal byte MaranaFlags;
    }

    internal class ChartSortEntry
    {
        internal ChartSortMode SortMode;
        internal int SortRank;
        /// <summary>
        /// SortCount starts at 17 while SortOrder has 18 slots, indexes 0 to 17; the three parallel
        /// arrays each hold three entries.
        /// </summary>
        internal int SortCount = 17;
        internal int[] SortIndexes = new int[3];
        internal string[] SortNames = new string[3];
        internal string[] SortLabels = new string[3];
        internal int[] SortOrder = new int[18];
        internal Degree SortDegree = new Degree();
    }


    /// <summary>
    /// The members start at 1, so default(ChartSortMode), which is 0, matches no named member.
    /// </summary>
    internal enum ChartSortMode
    {
        Sort01 = 1,
        Sort02 = 2,
        Sort03 = 3
    }

    /// <summary>
    /// Every array and Degree is created by a field initializer, so each instance gets its own and
    /// two states never share one.
    /// </summary>
    internal class PlanetChartState
    {
        internal dalvinorKundali Kundali;
        internal Planets Planet;
        internal int HouseIndex = 0;
        internal byte Sign;
        internal Degree Longitude = new Degree(0.0)
        ;
        internal Degree Latitude = new Degree(0.0)
        ;
        internal double Speed = 0.0;
        internal int Strength = 0;
        internal int Dignity = 0;
        internal char[] SignLetters = new char[7];
        internal GrahaNakDosha NakshatraDosha = GrahaNakDosha.None;
        /// <summary>
        /// Starts at 255, the largest byte value, rather than 0.
        /// </summary>
        internal byte NakshatraPada = 255;
        internal int NakshatraIndex = 0;
        internal int NakshatraLord = 0;
        internal string NakshatraName = "";
        internal typJyoVargaData[] VargaData = new typJyoVargaData[27];
        internal int VargaIndex = 0;
        internal double[] VargaValues = new double[3];
        internal int[] VargaCounts = new int[3];
        internal int AspectCount = 0;
        internal int AspectIndex = 0;
        internal char AspectSign = '-';
        internal int MotionIndex = 0;
        /// <summary>
        /// A fresh state reads as Vikala motion and DebilitatedEnemy dignity, while PakshaBalance
        /// and the avastha fields start at NA.
        /// </summary>
        internal GrahaMotion Motion = GrahaMotion.Vikala;
        internal Pakshbal PakshaBalance = Pakshbal.NA;
        internal int RetroIndex = 0;
        /// <summary>
        /// CombustIndex, StateIndexB and ShadbalaLast start at -1, while the other index fields
        /// start at 0, so a check against 0 treats the two groups differently.
        /// </summary>
        internal int CombustIndex = -1;
        internal int[] HouseCounts = new int[13];
        internal string StateLabel;
        internal char[] StateLetters = new char[18];
        internal double ShadbalaA = 0.0d;
        internal double ShadbalaB = 0.0d;
        internal double ShadbalaC = 0.0d;
        internal double ShadbalaD = 0.0d;
        internal double ShadbalaE = 0.0d;
        internal double ShadbalaF = 0.0d;
        internal double ShadbalaG = 0.0d;
        internal char StateCode = ' ';
        internal Planets StatePlanet = Planets.Moon;
        internal double StateValue = 0.0d;
        internal bool StateFlag;
        internal int StateIndexA = 0;
        internal int StateIndexB = -1;
        internal GrahaDignity StateDignity = GrahaDignity.DebilitatedEnemy;
        internal Avastha3 AvasthaThree = Avastha3.NA;
        internal Avastha5 AvasthaFive = Avastha5.NA;
        internal int[] AvasthaValues = new int[13];
        internal Avastha9 AvasthaNine = Avastha9.NA;
        internal int AvasthaIndex = 0;
        internal char AvasthaCode = '-';
        internal bool AvasthaFlag;
        internal int AvasthaRank = 0;
        internal int[] BalaValues = new int[6];
        internal int[] DrikBalaValues = new int[6];
        internal int DrikIndex = 0;
        internal int DrikCount = 0;
        internal int DrikRank = 0;
        internal int DrikSlot = 0;
        /// <summary>
        /// The first dimension has six slots, the same count as BalaValues and DrikBalaValues. For
        /// example, DrikMatrix[5, 12] is the last cell.
        /// </summary>
        internal int[,] DrikMatrix = new int[6, 13];
        internal int DrikTotal = 0;
        internal typShadbalDetails ShadbalaDetails = new typShadbalDetails();
        internal int ShadbalaIndex = 0;
        internal int ShadbalaRank = 0;
        internal int ShadbalaSlot = 0;
        internal int[] ShadbalaValuesA = new int[19];
        internal int[] ShadbalaValuesB = new int[15];
        internal int[] ShadbalaValuesC = new int[27];
        internal int[] ShadbalaValuesD = new int[6];
        internal int[] ShadbalaValuesE = new int[10];
        internal int[] ShadbalaValuesF = new int[13];
        internal int[] ShadbalaValuesG = new int[13];
        internal int ShadbalaCount = 0;
        internal int[] ShadbalaValuesH = new int[13];
        internal int ShadbalaTotalIndex = 0;
        internal int ShadbalaTotalRank = 0;
        internal bool ShadbalaFlag;
        internal int[] ShadbalaValuesI = new int[19];
        internal int[] ShadbalaValuesJ = new int[19];
        internal int[] ShadbalaValuesK = new int[15];
        internal int ShadbalaLast = -1;
        internal char ShadbalaCode = '-';
    }

    internal class KundaliCacheEntry
    {
        internal int CacheRank;
        internal int CacheIndex;
        /// <summary>
        /// CacheCount starts at -1 and the name and title start empty, but CacheNote and CacheType
        /// are left unset.
        /// </summary>
        internal int CacheCount = -1;
        internal string CacheName = "";
        internal string CacheTitle = "";
        internal KundaliType CacheType;
        internal string CacheNote;
        internal int CacheVersion = 0;
    }

    internal class ChartRecord
    {
        internal int RecordKind;
        internal int RecordLevel;
        internal string RecordLabel;
        /// <summary>
        /// RecordValues has no initializer and stays null until a caller assigns an array.
        /// </summary>
        internal int[] RecordValues;
    }

    /// <summary>
    /// No field here has an initializer, so arrays, strings and Matrix start null and every number
    /// starts at zero.
    /// </summary>
    internal class PlanetTimingData
    {
        internal int StartHour;
        internal int StartMinute;
        internal int EndHour;
        internal int EndMinute;
        internal DayOfWeek StartWeekday;
        internal DayOfWeek EndWeekday;
        internal double DurationHours;
        internal string TimingLabel;
        internal Degree StartDegree;
        internal AstroDate StartDate;
        internal AstroDate EndDate;
        internal TimeSpan StartSpan;
        internal TimeSpan EndSpan;
        internal TimeSpan LengthSpan;
        internal int Sequence;
        internal Degree MidDegree;
        internal Degree EndDegree;
        internal int Rank;
        internal string[] Names;
        internal double[] ValuesA;
        internal double[] ValuesB;
        internal double[] ValuesC;
        internal double[] ValuesD;
        internal double[] ValuesE;
        internal double[] ValuesF;
        internal double ScoreA;
        internal double ScoreB;
        internal double ScoreC;
        internal double ScoreD;
        internal double ScoreE;
        internal Degree FirstDegree;
        internal Degree SecondDegree;
        internal Gandanta FirstGandanta;
        internal Gandanta SecondGandanta;
        internal Gandanta ThirdGandanta;
        internal double WeightA;
        internal double WeightB;
        internal double WeightC;
        internal string[,] Matrix;
    }
}
