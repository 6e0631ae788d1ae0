/*
 * Static helpers used by the filter classes. They map between .NET types, ADO.NET DbType,
 * DBMetaType and SqlFilterItemType, escape strings for SQL literals, clamp dates to what a target
 * database accepts, and fill a format string from named columns of a row. The type mappings widen
 * small integers to Int32, uint to Int64 and float to Double, and throw for types they cannot
 * represent. A column named geo is recognised by its name before its DbType is considered.
 * DBCompatible is what SqlFilterItem calls before quoting text values.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;

namespace TorraVex
{
    public static class SqlTools
    {
        /// <summary>
        /// i.e. DbType.Int32
        /// </summary>
        public static bool IsOrdinalNumericType(DbType Typ)
        {
            // See http://msdn.microsoft.com/en-us/library/System.Data.DbType.aspx
            switch (Typ)
            {
                // Only byte, Int16, Int32, UInt16 and UInt32 count as ordinal. Int64, UInt64,
                // SByte and every non-integer type fall through to false.
                case DbType.Byte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.UInt16:
                case DbType.UInt32:
                    return true;
            }

            return false;
        }
        
        /// <summary>
        /// Wandelt den Typ in DBMetaType um
        /// </summary>
        public static DBMetaType NetTypeToMetaType(Type Typ)
        {
            // Prüfung auf unzulässige Typen
            DBMetaType Result = DBMetaType.Int32;
            // Every branch either assigns Result or throws, so the Int32 start value is never what
            // an unmatched type gets. Byte, SByte, Int16 and ushort all fit in Int32, so they
            // share that kind.
            if (Typ == typeof(bool))
            {
                Result = DBMetaType.Bool;
            }
            else if (Typ == typeof(byte))
            {
                Result = DBMetaType.Int32;
            }
            else if (Typ == typeof(char))
            {
                Result = DBMetaType.String;
            }
            else if (Typ == typeof(System.DateTime))
            {
                Result = DBMetaType.DateTime;
            }
            else if (Typ == typeof(System.Decimal))
            {
                Result = DBMetaType.Decimal;
            }
            else if (Typ == typeof(System.Double))
            {
                Result = DBMetaType.Double;
            }
            else if (Typ == typeof(System.Int16))
            {
                Result = DBMetaType.Int32;
            }
            else if (Typ == typeof(System.Int32))
            {
                Result = DBMetaType.Int32;
            }
            else if (Typ == typeof(System.Int64))
            {
                Result = DBMetaType.Int64;
            }
            else if (Typ == typeof(System.SByte))
            {
                Result = DBMetaType.Int32;
            }
            else if (Typ == typeof(System.Single))
            {
                // Single widens to Double, so the mapped type can hold every float value.
                Result = DBMetaType.Double;
            }
            else if (Typ == typeof(string))
            {
                Result = DBMetaType.String;
            }
            else if (Typ == typeof(System.TimeSpan))
            {
                // TimeSpan, ulong and any type not listed have no DBMetaType and throw; only the
                // message text differs.
                throw new Exception("Der DataTable Typ TimeSpan wird nicht unterstützt.");
            }
            else if (Typ == typeof(ushort))
            {
                Result = DBMetaType.Int32;
            }
            else if (Typ == typeof(uint))
            {
                // uint goes to Int64 because values above Int32.MaxValue would not fit in Int32.
                Result = DBMetaType.Int64;
            }
            else if (Typ == typeof(ulong))
            {
                throw new Exception("Der DataTable Typ UInt64 wird nicht unterstützt.");
            }
            else
            {
                throw new Exception("Der DataTable Typ " + Typ.ToString() + " wird nicht unterstützt.");
            }
            // Return
            return Result;
        }
        
        /// <summary>
        /// Wandelt DBTypeToMetaType um
        /// </summary>
        public static Type MetaTypeToNetType(DBMetaType Typ)
        {
            // The first seven kinds map back to the .NET types that NetTypeToMetaType takes them
            // from. Geography becomes object, and NString shares string with String. Because
            // NetTypeToMetaType never returns NString or Geography, a round trip through both
            // methods never produces them.
            switch (Typ)
            {
                case DBMetaType.Bool:
                    return typeof(bool);
                case DBMetaType.Int32:
                    return typeof(int);
                case DBMetaType.Int64:
                    return typeof(long);
                case DBMetaType.Double:
                    return typeof(double);
                case DBMetaType.Decimal:
                    return typeof(decimal);
                case DBMetaType.String:
                    return typeof(string);
                case DBMetaType.DateTime:
                    return typeof(System.DateTime);
                case DBMetaType.Geography:
                    return typeof(object);
                case DBMetaType.NString:
                    return typeof(string);
                default:
                    throw new Exception("Der Typ " + Typ.ToString() + " wird nicht unterstützt!");
            }
        }
        
        /// <summary>
        /// Wandelt den Typ in DBMetaType um
        /// </summary>
        public static DBMetaType DBTypeToMetaType(string ColumnName, DbType Typ)
        {
            // If-Typisierte Spezial-Behandlungen
            if (ColumnName.ToLower() == "geo")
            {
                // The name check comes first and ignores case, so a column called GEO or Geo is
                // Geography whatever its DbType is.
                return DBMetaType.Geography;
            }
            else
            {
                // Date, DateTime2 and DateTimeOffset all collapse to DateTime, Currency goes to
                // Decimal and Object goes to Geography. Binary, Guid, Time, UInt64, VarNumeric,
                // Xml and unlisted values throw.
                switch (Typ)
                {
                    case DbType.AnsiString:
                        return DBMetaType.String;
                    case DbType.AnsiStringFixedLength:
                        return DBMetaType.String;
                    case DbType.Binary:
                        throw new Exception("Das Format DbType.Binary ist nicht in DBMetaType übersetzbar.");
                    case DbType.Boolean:
                        return DBMetaType.Bool;
                    case DbType.Byte:
                        return DBMetaType.Int32;
                    case DbType.Currency:
                        return DBMetaType.Decimal;
                    // DBMetaType has no date-only or time kind here, whereas DBTypeToSqlFilter
                    // keeps Date and Time separate.
                    case DbType.Date:
                        return DBMetaType.DateTime;
                    case DbType.DateTime:
                        return DBMetaType.DateTime;
                    case DbType.DateTime2:
                        return DBMetaType.DateTime;
                    case DbType.DateTimeOffset:
                        return DBMetaType.DateTime;
                    case DbType.Decimal:
                        return DBMetaType.Decimal;
                    case DbType.Double:
                        return DBMetaType.Double;
                    case DbType.Guid:
                        throw new Exception("Das Format DbType.Guid ist nicht in DBMetaType übersetzbar.");
                    case DbType.Int16:
                        return DBMetaType.Int32;
                    case DbType.Int32:
                        return DBMetaType.Int32;
                    case DbType.Int64:
                        return DBMetaType.Int64;
                    // Any Object column counts as Geography here, even when it is not named geo.
                    // DBTypeToSqlFilter throws for Object instead.
                    case DbType.Object:
                        return DBMetaType.Geography;
                    case DbType.SByte:
                        return DBMetaType.Int32;
                    case DbType.Single:
                        return DBMetaType.Double;
                    case DbType.String:
                        return DBMetaType.String;
                    case DbType.StringFixedLength:
                        return DBMetaType.String;
                    // Time throws here but maps to SqlFilterItemType.Time in DBTypeToSqlFilter.
                    case DbType.Time:
                        throw new Exception("Das Format DbType.Time ist nicht in DBMetaType übersetzbar.");
                    case DbType.UInt16:
                        return DBMetaType.Int32;
                    case DbType.UInt32:
                        return DBMetaType.Int64;
                    case DbType.UInt64:
                        throw new Exception("Das Format DbType.UInt64 ist nicht in DBMetaType übersetzbar.");
                    case DbType.VarNumeric:
                        throw new Exception("Das Format DbType.VarNumeric ist nicht in DBMetaType übersetzbar.");
                    case DbType.Xml:
                        throw new Exception("Das Format DbType.Xml ist nicht in DBMetaType übersetzbar.");
                    default:
                        throw new Exception("Das Format " + Typ.ToString() + " ist nicht in DBMetaType übersetzbar.");
                }
            }
        }
        
        /// <summary>
        /// Wandelt den Typ in SqlFilterItemType um
        /// </summary>
        public static SqlFilterItemType NetTypeToSqlFilter(Type Typ)
        {
            // Prüfung auf unzulässige Typen
            SqlFilterItemType Result = SqlFilterItemType.Int32;
            // The branches mirror NetTypeToMetaType. DateTime maps to SqlFilterItemType.DateTime,
            // so the Date and Time filter kinds only come from DBTypeToSqlFilter.
            if (Typ == typeof(bool))
            {
                Result = SqlFilterItemType.Bool;
            }
            else if (Typ == typeof(byte))
            {
                Result = SqlFilterItemType.Int32;
            }
            else if (Typ == typeof(char))
            {
                Result = SqlFilterItemType.String;
            }
            else if (Typ == typeof(System.DateTime))
            {
                Result = SqlFilterItemType.DateTime;
            }
            else if (Typ == typeof(System.Decimal))
            {
                Result = SqlFilterItemType.Decimal;
            }
            else if (Typ == typeof(System.Double))
            {
                Result = SqlFilterItemType.Double;
            }
            else if (Typ == typeof(System.Int16))
            {
                Result = SqlFilterItemType.Int32;
            }
            else if (Typ == typeof(System.Int32))
            {
                Result = SqlFilterItemType.Int32;
            }
            else if (Typ == typeof(System.Int64))
            {
                Result = SqlFilterItemType.Int64;
            }
            else if (Typ == typeof(System.SByte))
            {
                Result = SqlFilterItemType.Int32;
            }
            else if (Typ == typeof(System.Single))
            {
                Result = SqlFilterItemType.Double;
            }
            else if (Typ == typeof(string))
            {
                Result = SqlFilterItemType.String;
            }
            else if (Typ == typeof(System.TimeSpan))
            {
                throw new Exception("Der DataTable Typ TimeSpan wird nicht unterstützt.");
            }
            else if (Typ == typeof(ushort))
            {
                Result = SqlFilterItemType.Int32;
            }
            else if (Typ == typeof(uint))
            {
                // uint goes to Int64, so values above Int32.MaxValue are rendered through
                // Convert.ToInt64 in SqlFilterItem instead of overflowing Convert.ToInt32.
                Result = SqlFilterItemType.Int64;
            }
            else if (Typ == typeof(ulong))
            {
                throw new Exception("Der DataTable Typ UInt64 wird nicht unterstützt.");
            }
            else
            {
                // TimeSpan, ulong and any type not listed throw, so callers cannot get a default
                // filter kind for them.
                throw new Exception("Der DataTable Typ " + Typ.ToString() + " wird nicht unterstützt.");
            }
            // Return
            return Result;
        }
        
        /// <summary>
        /// Wandelt DBTypeToSqlFilter um
        /// </summary>
        public static SqlFilterItemType DBTypeToSqlFilter(string ColumnName, DbType Typ)
        {
            // If-Typisierte Spezial-Behandlungen
            if (ColumnName.ToLower() == "geo")
            {
                // A geo column gets the Distance filter, whose value SqlFilterItem expects as a
                // two- or three-element object array.
                return SqlFilterItemType.Distance;
            }
            else
            {
                switch (Typ)
                {
                        case DbType.AnsiString:
                        return SqlFilterItemType.String;
                        case DbType.AnsiStringFixedLength:
                        return SqlFilterItemType.String;
                        case DbType.Binary:
                        throw new Exception("Das Format DbType.Binary ist nicht in SqlFilterItemType übersetzbar.");
                        case DbType.Boolean:
                        return SqlFilterItemType.Bool;
                        case DbType.Byte:
                        return SqlFilterItemType.Int32;
                        case DbType.Currency:
                        return SqlFilterItemType.Decimal;
                        // Date stays Date here, so SqlFilterItem renders the value through
                        // Conv.DateTimeToISODate rather than Conv.DateTimeToDB.
                        case DbType.Date:
                        return SqlFilterItemType.Date;
                        case DbType.DateTime:
                        return SqlFilterItemType.DateTime;
                        case DbType.DateTime2:
                        return SqlFilterItemType.DateTime;
                        case DbType.DateTimeOffset:
                        return SqlFilterItemType.DateTime;
                        case DbType.Decimal:
                        return SqlFilterItemType.Decimal;
                        case DbType.Double:
                        return SqlFilterItemType.Double;
                        case DbType.Guid:
                        throw new Exception("Das Format DbType.Guid ist nicht in SqlFilterItemType übersetzbar.");
                        case DbType.Int16:
                        return SqlFilterItemType.Int32;
                        case DbType.Int32:
                        return SqlFilterItemType.Int32;
                        case DbType.Int64:
                        return SqlFilterItemType.Int64;
                        // Object throws here, whereas DBTypeToMetaType maps it to Geography.
                        case DbType.Object:
                        throw new Exception("Das Format DbType.Object ist nicht in SqlFilterItemType übersetzbar.");
                        case DbType.SByte:
                        return SqlFilterItemType.Int32;
                        case DbType.Single:
                        return SqlFilterItemType.Double;
                        case DbType.String:
                        return SqlFilterItemType.String;
                        case DbType.StringFixedLength:
                        return SqlFilterItemType.String;
                        // Time keeps its own kind, which SqlFilterItem renders through
                        // Conv.DateTimeToDBTime.
                        case DbType.Time:
                        return SqlFilterItemType.Time;
                        case DbType.UInt16:
                        return SqlFilterItemType.Int32;
                        case DbType.UInt32:
                        return SqlFilterItemType.Int64;
                        case DbType.UInt64:
                        throw new Exception("Das Format DbType.UInt64 ist nicht in SqlFilterItemType übersetzbar.");
                        case DbType.VarNumeric:
                        throw new Exception("Das Format DbType.VarNumeric ist nicht in SqlFilterItemType übersetzbar.");
                        case DbType.Xml:
                        throw new Exception("Das Format DbType.Xml ist nicht in SqlFilterItemType übersetzbar.");
                    default:
                        throw new Exception("Das Format " + Typ.ToString() + " ist nicht in SqlFilterItemType übersetzbar.");
                }
            }
        }
        
        /// <summary>
        /// Übersetzt die String-Repräsentation in eine Datenbank-verträgliche String-Repräsentation. Abhängig vom Target-Typ
        /// </summary>
        public static string DBCompatible(string s)
        {
            // The escaping follows Dat.DefaultDatabaseType as it is at call time, so changing that
            // setting changes the output of every filter rendered afterwards.
            return DBCompatible(s, Dat.DefaultDatabaseType);
        }
        
        /// <summary>
        /// Übersetzt die String-Repräsentation in eine Datenbank-verträgliche String-Repräsentation. Abhängig vom Target-Typ
        /// </summary>
        public static string DBCompatible(string s, SqlDatabaseType Typ)
        {
            // Single quotes are doubled and NUL characters dropped for every target. For example,
            // a\b'c becomes a\b''c. The backslash step adds no quotes, so running it after the
            // quote step cannot undo that escaping.
            s = s.Replace(@"'", @"''").Replace("\0", "");
            // Only MySQL reads the backslash as an escape character.
            return Typ == SqlDatabaseType.MySql ? s.Replace(@"\", @"\\") : s;
        }
        
        /// <summary>
        /// DateTime-Objekte werden in die unterstützte Range der Ziel-Datenbank überverschoben.
        /// </summary>
        public static DateTime? DateTimeToRange(DateTime Date, bool ConvertErrorToNull, SqlDatabaseType Typ)
        {
            // Only SqlCe and SqlServer get a lower-bound check. MySql and OleDB return the date
            // unchanged, and any other database type returns null whatever the date is.
            switch (Typ)
            {
                case SqlDatabaseType.MySql:
                    return Date;
                case SqlDatabaseType.OleDB:
                    return Date;
                case SqlDatabaseType.SqlCe:
                case SqlDatabaseType.SqlServer:
                    // A date before RangeMin becomes null when ConvertErrorToNull is set and is
                    // clamped to RangeMin at midnight otherwise. For example, a date in year 1700
                    // with ConvertErrorToNull false returns RangeMin. No upper bound is checked.
                    DateTime RangeMin = new DateTime(1753, 1, 1);
                    if (Date < RangeMin)
                    {
                        if (ConvertErrorToNull)
                        {
                            return null;
                        }
                        else
                        {
                            return RangeMin;
                        }
                    }
                    else
                    {
                        return Date;
                    }
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Formatiert einen einzelnen Datensatz.
        /// </summary>
        public static string BindToFormatString(HashRow Row, string DataValueFields, string FormatString)
        {
            // A missing row returns null before the format string is looked at.
            if (Row == null)
            {
                return null;
            }
            // Without a format string, DataValueFields is used as one column name and is not
            // split, so A;B is looked up as a single column.
            if (string.IsNullOrEmpty(FormatString))
            {
                return Convert.ToString(Row[DataValueFields]);
            }
            // Values are passed in the order of the names, so the first name fills {0}. With
            // fields Name;City and format {0} ({1}), the result is the name followed by the city
            // in parentheses. A placeholder beyond the number of names makes string.Format throw
            // FormatException.
            string[] Values = DataValueFields.Split(';');
            object[] DataValues = new object[Values.Length];
            for (int i = 0;i < Values.Length;i++)
            {
                DataValues[i] = Row[Values[i]];
            }
            return string.Format(FormatString, DataValues);
        }
        
        /// <summary>
        /// Formatiert einen einzelnen Datensatz.
        /// </summary>
        public static string BindToFormatString(HashRow Row, string[] DataValueFields, string FormatString)
        {
            if (Row == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(FormatString))
            {
                // Without a format string only the first name is read. An empty array throws
                // IndexOutOfRangeException here.
                return Convert.ToString(Row[DataValueFields[0]]);
            }
            // Values follow the array order, so element i fills placeholder {i}.
            object[] DataValues = new object[DataValueFields.Length];
            for (int i = 0;i < DataValueFields.Length;i++)
            {
                DataValues[i] = Row[DataValueFields[i]];
            }
            return string.Format(FormatString, DataValues);
        }
        
        /// <summary>
        /// Formatiert einen einzelnen Datensatz.
        /// </summary>
        public static string BindToFormatString(DataRowView Row, string DataValueFields, string FormatString)
        {
            if (Row == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(FormatString))
            {
                // Like the HashRow overload, but values are read through the DataRowView indexer,
                // which throws for an unknown column name.
                return Convert.ToString(Row[DataValueFields]);
            }
            // Splitting on semicolons happens only when a format string is present, exactly as in
            // the HashRow version.
            string[] Values = DataValueFields.Split(';');
            object[] DataValues = new object[Values.Length];
            for (int i = 0;i < Values.Length;i++)
            {
                DataValues[i] = Row[Values[i]];
            }
            return string.Format(FormatString, DataValues);
        }
        
        /// <summary>
        /// Formatiert einen einzelnen Datensatz.
        /// </summary>
        public static string BindToFormatString(DataRowView Row, string[] DataValueFields, string FormatString)
        {
            if (Row == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(FormatString))
            {
                // Only the first name is used when no format string is given.
                return Convert.ToString(Row[DataValueFields[0]]);
            }
            object[] DataValues = new object[DataValueFields.Length];
            for (int i = 0;i < DataValueFields.Length;i++)
            {
                DataValues[i] = Row[DataValueFields[i]];
            }
            return string.Format(FormatString, DataValues);
        }
        
        /// <summary>
        /// Formatiert einen einzelnen Datensatz.
        /// </summary>
        public static string BindToFormatString(DataRow Row, string DataValueFields, string FormatString)
        {
            if (Row == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(FormatString))
            {
                // The DataRow indexer also throws for an unknown column name, so every name must
                // exist in the row's table.
                return Convert.ToString(Row[DataValueFields]);
            }
            // Names are split and their values passed to string.Format in order, as in the other
            // string overloads.
            string[] Values = DataValueFields.Split(';');
            object[] DataValues = new object[Values.Length];
            for (int i = 0;i < Values.Length;i++)
            {
                DataValues[i] = Row[Values[i]];
            }
            return string.Format(FormatString, DataValues);
        }
        
        /// <summary>
        /// Formatiert einen einzelnen Datensatz.
        /// </summary>
        public static string BindToFormatString(DataRow Row, string[] DataValueFields, string FormatString)
        {
            if (Row == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(FormatString))
            {
                // Without a format string only the first column is returned, converted with
                // Convert.ToString, which turns DBNull into an empty string.
                return Convert.ToString(Row[DataValueFields[0]]);
            }
            // Each name is read in turn, and its value fills the placeholder with the same index.
            object[] DataValues = new object[DataValueFields.Length];
            for (int i = 0;i < DataValueFields.Length;i++)
            {
                DataValues[i] = Row[DataValueFields[i]];
            }
            return string.Format(FormatString, DataValues);
        }
    }
}
