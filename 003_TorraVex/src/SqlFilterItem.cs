/*
 * Holds one filter condition and renders its value as SQL text: a field name, a boxed value, a
 * value type, a comparison connector and optional parameters. ItemValueToString first turns null,
 * DBNull and NULL text into the keyword NULL. It then switches on the item type. Most types yield
 * a literal, but some yield a whole condition that already contains the field name, or only the
 * tail of one. Text values pass through SqlTools.DBCompatible before quoting, and the Like
 * connectors decide where percent signs go. Copy rebuilds the item through the five-argument
 * constructor with a cloned parameter array.
 */
using System;
using System.Linq;

namespace TorraVex
{
        public class SqlFilterItem :  ISqlDataItemClass
        {
            /// <summary>
            /// No constructor assigns this; only the RefId property sets it.
            /// </summary>
            string _refId;
            string _fieldName;
            /// <summary>
            /// The runtime shape this must have depends on _typ. The date kinds need a DateTime,
            /// BitOrList an IntegerCollection, Distance an object[], and the array kinds an Array;
            /// otherwise the casts in ItemValueToString throw.
            /// </summary>
            object _value;
            /// <summary>
            /// Joined with commas as the argument list for the SQLFunction type. It stays null
            /// unless the five-argument constructor or the Parameter property sets it.
            /// </summary>
            string[] _parameter;
            SqlFilterItemType _typ;
            /// <summary>
            /// Decides where percent signs go for String and NString values. For Distance it is
            /// turned into the comparison operator. When no constructor passes it, it keeps the
            /// enum's default value.
            /// </summary>
            SqlMathConnector _mathConnector;

            public string RefId
            {
                get
                {
                    return _refId;
                }
                set
                {
                    _refId = value;
                }
            }
            public string FieldName
            {
                get
                {
                    return _fieldName;
                }
                set
                {
                    _fieldName = value;
                }
            }
            public object Value
            {
                get
                {
                    return _value;
                }
                set
                {
                    _value = value;
                }
            }
            public string[] Parameter
            {
                get
                {
                    return _parameter;
                }
                set
                {
                    _parameter = value;
                }
            }
            public SqlFilterItemType Typ
            {
                get
                {
                    return _typ;
                }
                set
                {
                    _typ = value;
                }
            }
            public SqlMathConnector MathConnector
            {
                get
                {
                    return _mathConnector;
                }
                set
                {
                    _mathConnector = value;
                }
            }
            
            /// <summary>
            /// Leaves MathConnector at its enum default and Parameter null.
            /// </summary>
            public SqlFilterItem(string FieldName, object Value, SqlFilterItemType Typ)
            {
                _fieldName = FieldName;
                _value = Value;
                _typ = Typ;
            }

            /// <summary>
            /// Leaves Parameter null, so this overload is not enough for SQLFunction items.
            /// </summary>
            public SqlFilterItem(string FieldName, object Value, SqlFilterItemType Typ, SqlMathConnector MathConnector)
            {
                _fieldName = FieldName;
                _value = Value;
                _typ = Typ;
                _mathConnector = MathConnector;
            }

            public SqlFilterItem(string FieldName, object Value, SqlFilterItemType Typ, SqlMathConnector MathConnector, string[] Parameter)
            {
                _fieldName = FieldName;
                _value = Value;
                _typ = Typ;
                _mathConnector = MathConnector;
                _parameter = Parameter;
            }
      
            

            /// <summary>
            /// Cloning the array means that editing the copy's parameter entries leaves the
            /// original untouched. _value is handed over as is, so a reference-type value such as
            /// an array or an IntegerCollection is shared by both items. RefId is not passed to the
            /// constructor.
            /// </summary>
            public ISqlDataItemClass Copy()
            {
                string[] p = null;
                if (_parameter != null)
                {
                    p = (string[])_parameter.Clone();
                }
                return new SqlFilterItem(_fieldName, _value, _typ, _mathConnector, p);
            }

            public string ItemValueToString()
            {
                // This runs before the switch, so no case below ever sees null or DBNull. A value
                // whose ToString yields NULL, such as the string NULL itself, is also rendered as
                // the bare keyword.
                if (_value == null || Convert.IsDBNull(_value) || _value.ToString() == "NULL")
                {
                    return "NULL";
                }
                
                switch (_typ)
                {
                    case SqlFilterItemType.Bool:
                        // The unboxing needs a stored bool; a boxed int throws
                        // InvalidCastException.
                        return Conv.BoolToDB(((bool)_value));


                    case SqlFilterItemType.Date:
                        // DateTime.MinValue counts as an unset date and renders as NULL. The Time,
                        // DateTime and MonthAndYear cases repeat this check.
                        if ((DateTime)Value == DateTime.MinValue)
                        {
                            return "NULL";
                        }
                        return Conv.DateTimeToISODate((DateTime)_value, true);

                    case SqlFilterItemType.Time:
                        if ((DateTime)Value == DateTime.MinValue)
                        {
                            return "NULL";
                        }
                        return Conv.DateTimeToDBTime((DateTime)_value, true);


                    case SqlFilterItemType.DateTime:
                        if ((DateTime)Value == DateTime.MinValue)
                        {
                            return "NULL";
                        }
                        return Conv.DateTimeToDB((DateTime)_value, true);
                    
                    case SqlFilterItemType.MonthAndYear:
                        if ((DateTime)Value == DateTime.MinValue)
                        {
                            return "NULL";
                        }
                        // Returns a complete condition rather than a literal. For field F and a
                        // value in month M of year Y the text is (YEAR(F)=Y AND MONTH(F)=M), so
                        // any day of that month matches.
                        return string.Format("(YEAR({0})={1} AND MONTH({0})={2})",_fieldName ,((DateTime)_value).Year, ((DateTime)_value).Month);

                    case SqlFilterItemType.Field:
                        // Only the bitwise tail is produced, without the field name. For example,
                        // value 4 gives " & 4 > 0".
                        return " & " + Convert.ToInt32(_value) + " > 0";

                    case SqlFilterItemType.Int32:
                        // Convert.ToInt32 also accepts numeric strings and other convertible
                        // values. It throws OverflowException when the value is out of range.
                        return Convert.ToInt32(_value).ToString();
                        
                    case SqlFilterItemType.Int64:
                        return Convert.ToInt64(_value).ToString();

                    case SqlFilterItemType.String:
                        // With value abc, LikeBegin gives '%abc', LikeEnd gives 'abc%',
                        // LikeBeginEnd gives '%abc%' and any other connector gives 'abc'.
                        // DBCompatible doubles any quote inside the value before the closing quote
                        // is added.
                        string r = "'";
                        if (_mathConnector == SqlMathConnector.LikeBegin || _mathConnector == SqlMathConnector.LikeBeginEnd)
                        {
                            r = r + "%";
                        }
                        r = r + SqlTools.DBCompatible(_value.ToString());
                        if (_mathConnector == SqlMathConnector.LikeEnd ||_mathConnector == SqlMathConnector.LikeBeginEnd)
                        {
                            r = r + "%";
                        }
                        r = r + "'";
                        return r;

                    
                    case SqlFilterItemType.NString:
                        // Same as the String case, but with the N prefix that marks a Unicode
                        // literal in SQL Server.
                        string rN = "N'";
                        if (_mathConnector == SqlMathConnector.LikeBegin || _mathConnector == SqlMathConnector.LikeBeginEnd)
                        {
                            rN = rN + "%";
                        }
                        rN = rN + SqlTools.DBCompatible(_value.ToString());
                        if (_mathConnector == SqlMathConnector.LikeEnd ||_mathConnector == SqlMathConnector.LikeBeginEnd)
                        {
                            rN = rN + "%";
                        }
                        rN = rN + "'";
                        return rN;




                    case SqlFilterItemType.DateRange:
                        // The value holds one or two whole-number day offsets from now, separated
                        // by an underscore.
                        string[] Token = _value.ToString().Split('_');
                        if (Token.Length < 1 || Token.Length > 2)
                        {
                            return "NOT NULL";
                        }
                        
                        // If any token is not an integer, the method returns NOT NULL instead of a
                        // date comparison.
                        for (int i = 0;i < Token.Length;i++)
                        {
                            if (!Conv.IsInt32(Token[i]))
                            {
                                return "NOT NULL";
                            }
                        }

                        // Value 3 gives = followed by the timestamp three days from now.
                        if (Token.Length == 1)
                        {
                            return "=" + Conv.DateTimeToDB(DateTime.Now.AddDays(Convert.ToInt32(Token[0])),true);
                        }
                        
                        // Value -7_0 gives >= (now minus 7 days) AND field <= (now). Only the
                        // second comparison names _fieldName; the first depends on text placed
                        // before it. Both bounds keep the time of day from DateTime.Now.
                        return ">=" + Conv.DateTimeToDB(DateTime.Now.AddDays(Convert.ToInt32(Token[0])), true) + " AND " + _fieldName + "<=" + Conv.DateTimeToDB(DateTime.Now.AddDays(Convert.ToInt32(Token[1])), true);

                        
                        

                    case SqlFilterItemType.SQLFunction:
                        // Renders _fieldName as a function call with the parameters inserted as
                        // given. For example, F with parameters a and b gives F(a,b).
                        return _fieldName + "(" + string.Join(",", _parameter) + ")";

                    case SqlFilterItemType.OrIntArray:
                        // Each element becomes (field=element) and the elements are joined by OR
                        // inside outer parentheses. The final argument is true here and false in
                        // the string variant. A _value that is not an Array reaches CombineArray
                        // as null through the as cast.
                        return "(" + (Arrays.CombineArray(_value as Array, "(" + _fieldName + "=", ")", " OR ", "1=1", true)) + ")";

                    case SqlFilterItemType.OrStringArray:
                        return "(" + (Arrays.CombineArray(_value as Array, "(" + _fieldName + "=", ")", " OR ", "1=1", false)) + ")";
                        
                    case SqlFilterItemType.InIntArray:
                        // Only the IN list is produced, without the field name. The fifth argument
                        // is 1=0 here, whereas the OR variants pass 1=1.
                        return " IN (" + (Arrays.CombineArray(_value as Array, "", "", ", ", "1=0", true)) + ")";


                    case SqlFilterItemType.InStringArray:
                        return " IN (" + (Arrays.CombineArray(_value as Array, "", "", ", ", "1=0", false)) + ")";
                        

                    
                    case SqlFilterItemType.BitOrList:
                        // The cast needs an IntegerCollection. An empty collection returns 1=1,
                        // which matches every row.
                        IntegerCollection  Ls = (IntegerCollection) _value;
                        if (Ls.Count == 0)
                        {
                            return "1=1";
                        }
                        string t = "(";
                        for (int i = 0; i < Ls.Count; i++)
                        {
                            // The list {2, 8} on field F yields ((F & 2 > 0) OR (F & 8 > 0)). No
                            // OR is added after the last entry.
                            t += "(" + _fieldName + " & " + Ls[i] + " > 0)";
                            if (i < Ls.Count -1)
                            {
                                t += " OR ";
                            }
                        }
                        return t + ")";


                    case SqlFilterItemType.BitmaskToBit:
                        // The loop walks the powers of two up to the value and collects each bit
                        // that is set. Value 5 collects 1 and 4 and gives ((F=0) OR (F IN (1,
                        // 4))). A value of zero or less never enters the loop and returns 1=1.
                        long v = Convert.ToInt64(_value);
                        long powoftwo = 1;
                        string Bits = "";
                        
                        while (powoftwo <= v)
                        {
                            if ((powoftwo & v) == powoftwo)
                            {
                                Bits = Bits.Length > 0 ? (Bits + ", " + powoftwo) : powoftwo.ToString();
                            }
                            // The loop stops at 2^62 because doubling it would wrap to
                            // long.MinValue. That negative number keeps passing the loop test, and
                            // further doubling would stick at zero, so the loop would never end.
                            if (powoftwo > long.MaxValue / 2)
                            {
                                break;
                            }
                            powoftwo = powoftwo * 2;
                        }

                        if (Bits.Length > 0)
                        {
                            return "((" + _fieldName + "=0) OR (" + _fieldName + " IN (" + Bits + ")))";
                        }

                        return "1=1";

                    case SqlFilterItemType.Double:
                        // Conv.ToNullDouble decides what counts as convertible. When it yields no
                        // value, the method throws instead of returning text.
                        double? v2 = Conv.ToNullDouble(_value);
                        
                        if (v2.HasValue)
                        {
                            return Conv.DoubleToString(v2.Value, 8);
                        }
                        
                        throw new Exception("Kein gültiger Double-Wert!");

                    
                    case SqlFilterItemType.Decimal:
                        // Same pattern as Double, using Conv.ToNullDecimal and
                        // Conv.DecimalToString.
                        decimal? v3 = Conv.ToNullDecimal(_value);
                        
                        if (v3.HasValue)
                        {
                            return Conv.DecimalToString(v3.Value, 8);
                        }

                        throw new Exception("Kein gültiger Decimal-Wert!");
                        
                    
                    case SqlFilterItemType.COSoundexString:
                        // Returns the whole LIKE condition, field name included. The converted
                        // value may appear anywhere in the column text.
                        return FieldName + " LIKE '%" + SqlTools.DBCompatible(SqlFilter.StringToCOSoundexString(_value.ToString())) + "%'";



                    case SqlFilterItemType.Distance:
                        // Two elements mean [geography text, distance]. Three elements mean two
                        // doubles for geography::Point followed by a distance. Any other length
                        // returns null rather than empty text.
                        object[] Value1 = (object[])_value;
                        if (Value1 == null || (Value1.Length != 2 && Value1.Length != 3))
                        {
                            return null;
                        }
                        else
                        {
                            if (Value1.Length == 2)
                            {
                                string tx = "{0}.STDistance('{1}') {2} {3}";
                                // For field G and value {text, 500}, the result is
                                // G.STDistance('text') followed by the operator from
                                // MathConnectorToString and then 500.
                                return string.Format(tx, _fieldName, SqlTools.DBCompatible(Convert.ToString(Value1[0])), SqlFilter.MathConnectorToString(_mathConnector), Convert.ToInt32(Value1[1]));
                            }
                            else
                            {
                                string tx = "{0}.STDistance(geography::Point({1}, {2}, 4326)) {3} {4}";
                                // The unboxing casts need boxed doubles in the first two slots; a
                                // boxed int or decimal throws InvalidCastException.
                                // Convert.ToInt32 rounds the distance to a whole number.
                                return string.Format(tx, _fieldName, Conv.DoubleToString((double)Value1[0], 8), Conv.DoubleToString((double)Value1[1], 8), SqlFilter.MathConnectorToString(_mathConnector), Convert.ToInt32(Value1[2]));
                            }
                        }


                    case SqlFilterItemType.Geography:
                        // Wraps the value as well-known text for geography::STGeomFromText after
                        // DBCompatible has doubled its quotes.
                        return (string.Format("geography::STGeomFromText('{0}', 4326)", SqlTools.DBCompatible(_value.ToString())));


                    
                    default:
                        // A type without its own case renders as an empty string.
                        return "";
                }
            }
        }
        
}
