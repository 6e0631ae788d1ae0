using System;
using System.Drawing;
using System.ComponentModel;

namespace TorraVex
{
    #region interface
    /// <summary>
    /// Defines a class, that's stored inside a SqlSimpleDataObject
    /// </summary>
    public interface ISqlDataItemClass
    {
        /// <summary>
        /// Each Class must Convert itself in a (sql compatible) String
        /// </summary>
        string ItemValueToString();
        /// <summary>
        /// each Class most be able to return a cloned object
        /// </summary>
        ISqlDataItemClass Copy();
    }

    /// <summary>
    /// Defines the functions of an item that can be converted into a (sql compatible) String
    /// </summary>
    public interface ISqlDataItemFunctions
    {
        /// <summary>
        /// Has the same signature as ISqlDataItemClass.ItemValueToString, but does not require
        /// Copy.
        /// </summary>
        string ItemValueToString();
    }
    #endregion
    /// <summary>
    /// Mode for Executing an SQL Query
    /// </summary>
    public enum SqlWriteMode : int
    {
        Update = 0,
        Insert = 1,
        ForceUpdate = Update,
        ForceInsert = Insert,
        INSERT = Insert,
        /// <summary>
        /// Updates the row when it is stored already, inserts it otherwise.
        /// </summary>
        InsertOrUpdatePrioInsert = 2,
        /// <summary>
        /// Inserts the row unless a row with the same values is stored already.
        /// </summary>
        InsertOnlyIfNotExists = 3
    }

    /// <summary>
    /// NotSet is zero, so a field that was never assigned reads as NotSet.
    /// </summary>
    public enum SqlDatabaseType : int
    {
        NotSet = 0,
        MySql = 1,
        SqlServer = 2,
        OleDB = 3,
        SqlCe = 4,
        None = NotSet,
        MSSQL = SqlServer
    }

    #region Sql Filter Emuns
    /// <summary>
    /// The Type of an SqlFilterItem
    /// </summary>
    public enum SqlFilterItemType : int
    {
        /// <summary>
        /// int
        /// </summary>
        Int32 = 0,
        /// <summary>
        /// long
        /// </summary>
        Int64 = 1,
        /// <summary>
        /// text
        /// </summary>
        String = 2,
        /// <summary>
        /// date
        /// </summary>
        Date = 3,
        /// <summary>
        /// time
        /// </summary>
        Time = 4,
        /// <summary>
        /// date and time
        /// </summary>
        DateTime = 5,
        /// <summary>
        /// A Month and a Year
        /// </summary>
        MonthAndYear = 6,
        /// <summary>
        /// must be <see cref="System.ComponentModel.ImmutableObject">immutablet</see>
        /// </summary>
        DateRange = 7,
        /// <summary>
        /// bool (converts into int in Sql)
        /// </summary>
        Bool = 8,
        /// <summary>
        /// A Field compare (e.g. asc.Date = desc.Date)
        /// </summary>
        Field = 9,
        /// <summary>
        /// A SQL function (must contain "?", but may also an inner Field-compare)
        /// e.g. "LOCATE('?','x')>0"
        /// </summary>
        SQLFunction = 10,
        /// <summary>
        /// A int Array: comparation items a & c with or
        /// </summary>
        OrIntArray = 11,
        /// <summary>
        /// String Array: comparison of items a & c with or
        /// </summary>
        OrStringArray = 12,
        /// <summary>
        /// decimal
        /// </summary>
        Decimal = 13,
        /// <summary>
        /// double
        /// </summary>
        Double = 14,
        /// <summary>
        /// Soudex LIKE Filter
        /// </summary>
        COSoundexString = 15,
        /// <summary>
        /// Plain Text(like a function)
        /// </summary>
        PlainText = 16,
        /// <summary>
        /// A Bit Operation with OR => "BitField OR Int = Int"
        /// </summary>
        BitOrList = 17,
        /// <summary>
        /// A Geography Distance Calculation (y=lat,x=lon)
        /// </summary>
        Distance = 18,
        /// <summary>
        /// nvarchar
        /// </summary>
        NString = 19,
        /// <summary>
        /// A Bit from the Bitmask (bit0 = 1, bit1 = 2, bit2 = 4, bit3 = 8, bit4 = 16, bit5 = 32 ...
        /// </summary>
        BitmaskToBit = 20,
        /// <summary>
        /// Geography
        /// </summary>
        Geography = 21,
        /// <summary>
        /// A int Array: comparison of items a & c with "IN"
        /// </summary>
        InIntArray = 22,
        /// <summary>
        /// A string Array: comparison of items a & c with "IN"
        /// </summary>
        InStringArray = 23,
        EQUAL = Double,
        LIKE_String = String,
        IN_Int = InIntArray
    }

    
    /// <summary>
    /// Select the Math Connector to connect two Items
    /// </summary>
    public enum SqlMathConnector : int
    {
        Equals = 0,
        Greater = 1,
        Smaller = 2,
        NotEquals = 3,
        /// <summary>
        /// The Like values choose where a wildcard goes: none, at the beginning, at the end, or at
        /// both.
        /// </summary>
        LikeNone = 4,
        LikeBegin = 5,
        LikeEnd = 6,
        LikeBeginEnd = 7,
        Soundex = 8,
        GreaterEquals = 9,
        SmallerEquals = 10,
        PERCENT = LikeEnd
    }

    /// <summary>
    /// Select the Logic Connector to connect two Items
    /// </summary>
    public enum SqlLogicConnector : int
    {
        And = 0,
        Or = 1
    }

    /// <summary>
    /// Select Groupmodus
    /// </summary>
    public enum SqlGroupType : int
    {
        /// <summary>
        /// A BeginGroup needs a matching EndGroup so that the parentheses in the generated SQL stay
        /// balanced.
        /// </summary>
        BeginGroup = 0, // begin group with (
        EndGroup = 1    // end group with )
    }
    #endregion

    /// <summary>
    /// Mode for including the Where Clause in an Sql Query
    /// </summary>
    public enum SqlIncludeWhereMode : int
    {
        /// <summary>
        /// Always adds WHERE even when there are no filter items.
        /// </summary>
        Always = 0, // Where will been added
        IfNeeded = 1, // Where will been added if needed (e.g. if there is som Data)
        Never = 2
    }

    /// <summary>
    /// Type of a database value
    /// </summary>
    public enum DBMetaType : int
    {
        Bool = 0,
        Int32 = 1,
        Int64 = 2,
        Double = 3,
        Decimal = 4,
        String = 5,
        DateTime = 6,
        /// <summary>
        /// AstroDate and Degree are this library's own types, not SQL column types.
        /// </summary>
        AstroDate = 7,
        Degree = 8,
        Geography = 9,
        NString = 10,
        Integer = Int32
    }

    #region enumerations
    /// <summary>
    /// Type of ProgressValue
    /// </summary>
    public enum coProgressType : int
    {
        /// <summary>
        /// Progress has just Started
        /// </summary>
        StartAll = 0,
        /// <summary>
        /// Next Sub-Progress Started
        /// </summary>
        StartGlobal = 1,
        /// <summary>
        /// A Tick
        /// </summary>
        Step = 2,
        /// <summary>
        /// Progress Finished Successfull
        /// </summary>
        Finished = 3,
        /// <summary>
        /// Progress was canceled by User
        /// </summary>
        Canceled = 4,
        /// <summary>
        /// Progress was canceled due an Error
        /// </summary>
        Error = 5
    }
    #endregion

    /// <summary>
    /// Delegate used to raise a cancel request; it receives the sender and the cancel event
    /// arguments.
    /// </summary>
    public delegate void coCancelEventHandler(object sender, coCancelEventArgs e);
    /// <summary>
    /// Delegate for ProgressChangedEvent
    /// </summary>
    public delegate void coProgressChangedEventHandler(object sender, coProgressChangedEventArgs e);
    /// <summary>
    /// Delegate for a single progress step, separate from the general progress-changed delegate.
    /// </summary>
    public delegate void coProgressStepEventHandler(object sender, coProgressStepEventArgs e);

    public delegate void FoundTagEventHandler(object sender, FoundTagEventArgs e);
    /// <summary>
    /// Type of a web image
    /// </summary>
    public enum WebImageType : int
    {
        /// <summary>
        /// Jpeg-File
        /// </summary>
        Jpeg = 0,
        /// <summary>
        /// CompuServe-GIF
        /// </summary>
        Gif = 1,
        /// <summary>
        /// Portable-Network---Graphics
        /// </summary>
        Png = 2
    }

    /// <summary>
    /// Define the Time Overlay
    /// </summary>
    public enum DateTimeInterval : int
    {
        /// <summary>
        /// Unknown is zero, so an unassigned interval reads as Unknown rather than Milliseconds.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// milliseconds
        /// </summary>
        Milliseconds = 1,
        /// <summary>
        /// seconds
        /// </summary>
        Seconds = 2,
        /// <summary>
        /// minutes
        /// </summary>
        Minutes = 3,
        /// <summary>
        /// hours
        /// </summary>
        Hours = 4,
        /// <summary>
        /// Days
        /// </summary>
        Days = 5,
        /// <summary>
        /// Weeks
        /// </summary>
        Weeks = 6,
        /// <summary>
        /// Months
        /// </summary>
        Months = 7,
        /// <summary>
        /// Years
        /// </summary>
        Years = 8,
        /// <summary>
        /// Centuries
        /// </summary>
        Centuries = 9
    }
}
namespace TorraVex
{
    /// <summary>
    /// Compares two values of different types, so a list of T can be searched with a key of type
    /// T2.
    /// </summary>
    public interface IExtComparer<T, T2>
    {
        int Compare(T x, T2 y);
    }

    public delegate bool Predicate2<T, T2>(T obj1, T2 obj2);

}

namespace TorraVex
{
    /// <summary>
    /// Despite the name, this does not return bool. It maps a T2 to a T.
    /// </summary>
    public delegate T PredicateGeneric<T, T2>(T2 obj);

    public delegate bool PredicateIndex<T>(T obj, int Index);
    public delegate bool PredicateTwo<T>(T obj1, T obj2);
    public delegate int PredicateInt<T>(T obj);
    public delegate void ListProceduralHandler<T>(T a, T b);
    public delegate string ListGetItemHash<T>(T obj);
    public delegate double Calcer<T>(T obj);
    /// <summary>
    /// Returns whichever of the two values should be kept as the running maximum.
    /// </summary>
    public delegate T MaxListTestHandler<T>(T OldValue, T NewValue);
    public delegate T Duplicater<T>(T obj);
}
namespace TorraVex{
/// <summary>
/// T is contravariant, so a delegate written for a base type can be used where a derived type is
/// expected.
/// </summary>
public delegate T2 FetchFieldDelegate<in T, T2>(T obj);
}
namespace TorraVex
{
    #region HashKeyType

    /// <summary>
    /// Type tag stored with a hashed value. Nothing = 3 marks an entry that has no value.
    /// </summary>
    public enum HashKeyType : int
    {
        String = 0,
        Int = 1,
        Bool = 2,
        Nothing = 3,
        Color = 4,
        Stringlist = 5,
        Intlist = 6,
        Size = 7,
        DateTime = 8,
        Float = 9,
        Double = 10,
        Decimal = 11
    }

    #endregion
}
namespace TorraVex.Date
{

    #region astrodate-enums
    public enum AstroDateCalendarType : int
    {
        /// <summary>
        /// Gregorian is zero, so it is the default calendar.
        /// </summary>
        Gregorian = 0,
        Julian = 1
    }
    #endregion
}
namespace TorraVex
{
    /// <summary>
    /// Structur with image information for ImageUpload
    /// </summary>
    public struct ImageInfos
    {
        /// <summary>
        /// Public fields on a struct: copies are independent, and a changed copy does not update
        /// the original.
        /// </summary>
        public string Filename;
        public int Width;
        public int Height;
    }

}
