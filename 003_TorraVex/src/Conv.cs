/*
 * Converts between loosely typed values, such as database fields, boxed numbers and user text, and
 * typed values or their text and SQL forms. The readers share one path: HasValue screens out null
 * and DBNull, ToNullNumber turns anything numeric into a decimal, and the integer readers narrow
 * that through ToNullIntegral, so the To... readers give null or their Default when a value cannot
 * be read. Writers format with the invariant culture, and the matching readers try the invariant
 * form before the current culture, so written text reads back unchanged. The class keeps no state
 * between calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;

namespace TorraVex
{
    /// <summary>
    /// Conversions between values, their text form and their SQL form. Writers and readers are
    /// culture-invariant, so that what a ...ToString method writes the matching reader reads back.
    /// </summary>
    public static class Conv
    {
        /// <summary>
        /// Decides whether a value is joined by ArrayToSeparatedString.
        /// </summary>
        public delegate bool ArrayToSeparatedStringIncludeProc(object Value);

        /// <summary>
        /// All writers, and the first attempt of each reader, use this culture, so the decimal
        /// point is '.' whatever the machine's settings.
        /// </summary>
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// Fixed 24-hour form used for SQL dates; as text it sorts in date order, and DBToDateTime
        /// tries it first.
        /// </summary>
        private const string DBDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        #region Arrays
        public static string ArrayToSeparatedString(Array Values, string Separator)
        {
            return ArrayToSeparatedString(Values, Separator, null, "");
        }

        /// <summary>
        /// Items that Include rejects are skipped, and each kept item is written with its ToString.
        /// A separator goes in only once something has been written, so { "", "a", "b" } with ","
        /// gives "a,b". A null Values, or nothing written at all, gives EmptyText.
        /// </summary>
        public static string ArrayToSeparatedString(Array Values, string Separator, ArrayToSeparatedStringIncludeProc Include, string EmptyText)
        {
            StringBuilder sb = new StringBuilder();
            if (Values != null)
            {
                foreach (object o in Values)
                {
                    if (Include != null && !Include(o))
                        continue;
                    if (sb.Length > 0)
                        sb.Append(Separator);
                    sb.Append(o);
                }
            }
            return sb.Length == 0 ? EmptyText : sb.ToString();
        }

        /// <summary>
        /// Returns null unless every part parses: a null Value, fewer than MinCount parts or any
        /// non-integer part all give null. Parts are trimmed, so "1, 2,3" gives {1, 2, 3}; an empty
        /// string is one empty part and so gives null.
        /// </summary>
        public static int[] StringToIntArray(string Value, char Separator, int MinCount)
        {
            if (Value == null)
                return null;
            string[] parts = Value.Split(Separator);
            if (parts.Length < MinCount)
                return null;
            int[] res = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!int.TryParse(parts[i].Trim(), NumberStyles.Integer, Inv, out res[i]))
                    return null;
            }
            return res;
        }

        public static T StringToGeneric<T>(string Value)
        {
            // Nullable targets are converted as their underlying type, so for int? the text "5"
            // gives 5 and blank text gives null.
            Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            // A string target gets Value back unchanged, even when it is null or blank.
            if (t == typeof(string))
                return (T)(object)Value;
            // Blank text gives default(T), which is zero for a number and null for a Nullable.
            if (Value == null || Value.Trim().Length == 0)
                return default(T);
            if (t == typeof(bool))
                return (T)(object)ToBool(Value);
            // Enums are parsed by name or number, ignoring case. Like Convert.ChangeType below,
            // this throws on text that does not fit instead of giving a default.
            if (t.IsEnum)
                return (T)Enum.Parse(t, Value.Trim(), true);
            return (T)Convert.ChangeType(Value.Trim(), t, Inv);
        }

        /// <summary>
        /// A later row with the same key overwrites an earlier one. Keys and values are the raw
        /// column values, so a DBNull cell stays DBNull.
        /// </summary>
        public static Hashtable DataRowsToHashtable(DataRow[] Rows, string KeyColumn, string ValueColumn)
        {
            Hashtable h = new Hashtable();
            foreach (DataRow r in Rows)
                h[r[KeyColumn]] = r[ValueColumn];
            return h;
        }
        #endregion

        #region Tests
        public static bool HasValue(object Value)
        {
            return HasValue(Value, false);
        }

        /// <summary>
        /// With CheckString, a value whose text is empty, such as "", also counts as having no
        /// value.
        /// </summary>
        public static bool HasValue(object Value, bool CheckString)
        {
            if (Value == null || Value is DBNull)
                return false;
            return !CheckString || Value.ToString().Length > 0;
        }

        /// <summary>
        /// IsInt32 and IsDouble parse with the current culture, unlike the readers below, which try
        /// the invariant culture first.
        /// </summary>
        public static bool IsInt32(string Value)
        {
            int i;
            return int.TryParse(Value, out i);
        }

        public static bool IsDouble(string Value)
        {
            double d;
            return double.TryParse(Value, out d);
        }

        public static bool IsIntegerInRange(string Value, long Min, long Max)
        {
            long l;
            // Text that is not a long, or lies outside long's range, gives false before the bounds
            // are checked; both bounds are inclusive.
            return long.TryParse(Value, out l) && IsIntegerInRange(l, Min, Max);
        }

        public static bool IsIntegerInRange(long Value, long Min, long Max)
        {
            return Value >= Min && Value <= Max;
        }

        public static bool IsDoubleInRange(double Value, double Min, double Max)
        {
            return Value >= Min && Value <= Max;
        }
        #endregion

        #region Writers
        public static string BoolToDB(bool Value)
        {
            // The form ToBool reads back.
            return Value ? "1" : "0";
        }

        public static string BoolToDB(object Value)
        {
            // Any value ToBool accepts; values it cannot read are written as "0".
            return BoolToDB(ToBool(Value));
        }

        public static int BoolToInt(bool Value)
        {
            return Value ? 1 : 0;
        }

        public static int BoolToPlusMinusInt(bool Value)
        {
            return Value ? 1 : -1;
        }

        public static string DateTimeToDB(DateTime Value)
        {
            return DateTimeToDB(Value, false);
        }

        public static string DateTimeToDB(DateTime Value, bool Quoted)
        {
            // Quoted wraps the text in single quotes, for use as an SQL literal.
            return Quote(Value.ToString(DBDateTimeFormat, Inv), Quoted);
        }

        public static string DateTimeToDBTime(DateTime Value, bool Quoted)
        {
            return Quote(Value.ToString("HH:mm:ss", Inv), Quoted);
        }

        public static string DateTimeToISODate(DateTime Value, bool Quoted)
        {
            return Quote(Value.ToString("yyyy-MM-dd", Inv), Quoted);
        }

        private static string Quote(string Value, bool Quoted)
        {
            return Quoted ? "'" + Value + "'" : Value;
        }

        public static string DoubleToString(double Value, int Decimals)
        {
            // Rounds first, then formats with an optional fraction: 3.14159 with 2 gives "3.14",
            // 2.0 with 2 gives "2", and 2.5 with 0 gives "2" because Math.Round rounds halves to
            // even.
            return Math.Round(Value, Decimals).ToString(DecimalsFormat(Decimals), Inv);
        }

        private static string DecimalsFormat(int Decimals)
        {
            // Decimals 3 gives "0.###": at most three places and no trailing zeros; 0 or less
            // gives a whole number.
            return Decimals > 0 ? "0." + new string('#', Decimals) : "0";
        }

        public static string FloatToString(float Value, int Decimals)
        {
            return DoubleToString(Value, Decimals);
        }

        public static string DecimalToString(decimal Value, int Decimals)
        {
            // Same rounding and format as DoubleToString, done in decimal arithmetic.
            return Math.Round(Value, Decimals).ToString(DecimalsFormat(Decimals), Inv);
        }

        public static string HexBytesToString(byte[] Value)
        {
            // {0x0A, 0xFF} gives "0AFF": upper-case pairs, with the dashes BitConverter puts
            // between them removed.
            return BitConverter.ToString(Value).Replace("-", "");
        }

        public static string HtmlEncode(string Value)
        {
            return System.Net.WebUtility.HtmlEncode(Value);
        }

        /// <summary>
        /// Hours and minutes, the hours counted on past 24: 11:40 + 12:20 gives 24:00.
        /// </summary>
        public static string TimeSpanToString(TimeSpan Value)
        {
            // Whole days go into the hours, so 1 day 2 hours 5 minutes gives "26:05"; minutes are
            // padded to two digits.
            return string.Format("{0}:{1:00}", (int)Value.TotalHours, Math.Abs(Value.Minutes));
        }
        #endregion

        #region Readers
        public static string ToString(object Value)
        {
            return ToString(Value, "");
        }

        public static string ToString(object Value, string Default)
        {
            // Null and DBNull give Default; other values use their invariant text, so 1.5 gives
            // "1.5".
            return HasValue(Value) ? Convert.ToString(Value, Inv) : Default;
        }

        public static string ToNullString(object Value)
        {
            return HasValue(Value) ? Convert.ToString(Value, Inv) : null;
        }

        public static string ToNullTrimmedString(object Value)
        {
            string s = ToNullString(Value);
            if (s == null)
                return null;
            // Whitespace-only text also gives null, so callers see either null or non-blank
            // trimmed text.
            s = s.Trim();
            return s.Length == 0 ? null : s;
        }

        /// <summary>
        /// Reads what BoolToDB writes, as well as true/false and numbers.
        /// </summary>
        public static bool ToBool(object Value)
        {
            return ToNullBool(Value) ?? false;
        }

        public static bool? ToNullBool(object Value)
        {
            // Tried in order: a real bool, bool text such as " false ", then any number, where
            // zero is false and every other number is true, so "2" and "-1" give true. Text that
            // is none of these, such as "yes", gives null.
            if (!HasValue(Value))
                return null;
            if (Value is bool)
                return (bool)Value;
            string s = Convert.ToString(Value, Inv).Trim();
            bool b;
            if (bool.TryParse(s, out b))
                return b;
            double? d = ToNullDouble(s);
            return d.HasValue ? d.Value != 0 : (bool?)null;
        }

        /// <summary>
        /// Numbers are read through their text form, so the char '1' gives 1.
        /// </summary>
        private static decimal? ToNullNumber(object Value)
        {
            if (!HasValue(Value))
                return null;
            if (Value is bool)
                return (bool)Value ? 1 : 0;
            // NaN, infinities and doubles beyond decimal's range of about ±7.92e28 would make the
            // decimal cast throw, so they give null instead.
            if (Value is double || Value is float)
            {
                double d = Convert.ToDouble(Value);
                if (double.IsNaN(d) || double.IsInfinity(d) || Math.Abs(d) > 7.9e28)
                    return null;
                return (decimal)d;
            }
            // Other primitive numbers, enums and decimal convert directly. String, char and
            // DateTime are left to the text path, since Convert.ToDecimal does not accept a char
            // or a DateTime.
            if (Value is IConvertible && !(Value is string) && !(Value is char) && !(Value is DateTime))
                return Convert.ToDecimal(Value, Inv);
            string s = Convert.ToString(Value, Inv).Trim();
            decimal r;
            // The invariant culture is tried first, so "1.5" always gives 1.5. "1,5" gives 1.5
            // only when the current culture uses a comma as its decimal separator, because
            // NumberStyles.Float allows no thousands separators.
            if (decimal.TryParse(s, NumberStyles.Float, Inv, out r) || decimal.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out r))
                return r;
            return null;
        }

        private static decimal? ToNullIntegral(object Value, decimal Min, decimal Max)
        {
            // Only whole numbers within Min..Max pass, so 2.5, or 300 for a byte, gives null
            // rather than being truncated or wrapped.
            decimal? d = ToNullNumber(Value);
            if (!d.HasValue || d.Value != decimal.Truncate(d.Value) || d.Value < Min || d.Value > Max)
                return null;
            return d;
        }

        public static byte ToByte(object Value)
        {
            return ToByte(Value, 0);
        }

        public static byte ToByte(object Value, byte Default)
        {
            decimal? d = ToNullIntegral(Value, byte.MinValue, byte.MaxValue);
            // The cast cannot overflow, since ToNullIntegral has already checked the byte range;
            // the same holds for the wider types below.
            return d.HasValue ? (byte)d.Value : Default;
        }

        public static short? ToNullInt16(object Value)
        {
            decimal? d = ToNullIntegral(Value, short.MinValue, short.MaxValue);
            return d.HasValue ? (short)d.Value : (short?)null;
        }

        public static short ToInt16(object Value, short Default)
        {
            return ToNullInt16(Value) ?? Default;
        }

        public static int? ToNullInt32(object Value)
        {
            decimal? d = ToNullIntegral(Value, int.MinValue, int.MaxValue);
            return d.HasValue ? (int)d.Value : (int?)null;
        }

        public static int ToInt32(object Value)
        {
            return ToInt32(Value, 0);
        }

        public static int ToInt32(object Value, int Default)
        {
            // ToInt32("42", -1) gives 42, while ToInt32("4.2", -1) and ToInt32(DBNull.Value, -1)
            // give -1.
            return ToNullInt32(Value) ?? Default;
        }

        public static long? ToNullInt64(object Value)
        {
            decimal? d = ToNullIntegral(Value, long.MinValue, long.MaxValue);
            return d.HasValue ? (long)d.Value : (long?)null;
        }

        public static long ToInt64(object Value, long Default)
        {
            return ToNullInt64(Value) ?? Default;
        }

        public static double? ToNullDouble(object Value)
        {
            // Doubles and floats pass through as they are, NaN and infinities included, unlike
            // ToNullNumber, which rejects them.
            if (Value is double || Value is float)
                return Convert.ToDouble(Value);
            if (Value is string)
            {
                double r;
                string s = ((string)Value).Trim();
                // Strings are parsed directly as double, so values beyond decimal's range, such as
                // "1e300", are still read.
                if (double.TryParse(s, NumberStyles.Float, Inv, out r) || double.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out r))
                    return r;
                return null;
            }
            // Everything else goes through decimal, so bools give 1 or 0 and the char '7' gives 7.
            decimal? d = ToNullNumber(Value);
            return d.HasValue ? (double)d.Value : (double?)null;
        }

        public static double ToDouble(object Value)
        {
            return ToDouble(Value, 0);
        }

        public static double ToDouble(object Value, double Default)
        {
            return ToNullDouble(Value) ?? Default;
        }

        public static float? ToNullFloat(object Value)
        {
            double? d = ToNullDouble(Value);
            // Doubles beyond float's range become infinity in the cast.
            return d.HasValue ? (float)d.Value : (float?)null;
        }

        public static float ToFloat(object Value)
        {
            return ToFloat(Value, 0);
        }

        public static float ToFloat(object Value, float Default)
        {
            return ToNullFloat(Value) ?? Default;
        }

        public static decimal? ToNullDecimal(object Value)
        {
            return ToNullNumber(Value);
        }

        public static decimal ToDecimal(object Value, decimal Default)
        {
            return ToNullNumber(Value) ?? Default;
        }

        public static DateTime? ToNullDateTime(object Value)
        {
            return DBToDateTime(Value);
        }

        public static DateTime ToDateTime(object Value, DateTime Default)
        {
            return DBToDateTime(Value) ?? Default;
        }

        public static DateTime? DBToDateTime(object Value)
        {
            return DBToDateTime(Value, true);
        }

        /// <summary>
        /// Reads a date from the database. With AnyFormat false only the form DateTimeToDB writes
        /// is read; otherwise the current culture's forms as well.
        /// </summary>
        public static DateTime? DBToDateTime(object Value, bool AnyFormat)
        {
            if (!HasValue(Value))
                return null;
            // A boxed DateTime is returned as it is; only other values go through their text.
            if (Value is DateTime)
                return (DateTime)Value;
            string s = Convert.ToString(Value, Inv).Trim();
            DateTime d;
            // The exact forms are tried first. A time-only text gets the current date, as
            // DateTime.TryParseExact does when no date is given.
            if (DateTime.TryParseExact(s, new string[] { DBDateTimeFormat, "yyyy-MM-dd", "HH:mm:ss" }, Inv, DateTimeStyles.None, out d))
                return d;
            // The fallback parses with the current culture, so its result depends on the machine's
            // settings.
            if (AnyFormat && DateTime.TryParse(s, out d))
                return d;
            return null;
        }
        #endregion
    }
}
