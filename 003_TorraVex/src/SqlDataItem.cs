/*
 * Pairs a DataColumn with a value and renders that value as a SQL literal for the INSERT and
 * UPDATE text that SqlWriter assembles. The column's DataType, or an explicitly given DBMetaType,
 * selects the formatting branch. The column's AllowDBNull decides whether a missing value becomes
 * NULL or causes an exception.
 */
using System;
using System.Data;

namespace TorraVex
{    
    public class SqlDataItem : ISqlDataItemFunctions
    {
        DataColumn _column;
        object _value;
        DBMetaType _typ;

        public System.Data.DataColumn Column
        {
            get { return _column; }
            set { SetColumn(value); }
        }
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }


        public SqlDataItem(DataColumn Column, object Value)
        {
            // Assigns through the Column property so that SetColumn also derives _typ from the
            // column's .NET type; the three-argument constructor sets the type directly instead.
            this.Column = Column;
            _value = Value;
        }

        public SqlDataItem(DataColumn Column, object Value, DBMetaType Typ)
        {
            _column = Column;
            _value = Value;
            _typ = Typ;
        }

        void SetColumn(DataColumn Column)
        {
            _column = Column;
            _typ = SqlTools.NetTypeToMetaType(_column.DataType);
        }

        public string ItemValueToString()
        {
            // A missing value becomes the literal NULL only when the column allows it; otherwise
            // an exception naming the column is thrown.
            if (!Conv.HasValue(_value))
            {
                if (_column.AllowDBNull)
                    return "NULL";
                else
                    throw new Exception("Wert NULL oder <DBNull> für Spalte '" + _column.ColumnName + "' nicht zugelassen.");
            }

            switch(_typ)
            {
                case DBMetaType.Bool: return Conv.BoolToDB(_value);
                case DBMetaType.DateTime:
                    {
                        // DateTime.MinValue is written as NULL. Other dates pass through
                        // SqlTools.DateTimeToRange for the default database type, and a result
                        // without a value is also written as NULL.
                        if ((DateTime)_value == DateTime.MinValue)
                            return "NULL";

                        DateTime? dt = SqlTools.DateTimeToRange((DateTime)_value, _column.AllowDBNull, Dat.DefaultDatabaseType);
                        if (!dt.HasValue)
                            return "NULL";

                        return Conv.DateTimeToDB(dt.Value, true);
                    }
                // Numbers go through Convert, so a string such as "5" is written as 5, and a value
                // that Convert cannot handle throws.
                case DBMetaType.Int32: return Convert.ToInt32(_value).ToString();
                case DBMetaType.Int64: return Convert.ToInt64(_value).ToString();
                case DBMetaType.String: return "'" + SqlTools.DBCompatible(_value.ToString()) + "'";
                // The N prefix marks the literal as a Unicode string in T-SQL.
                case DBMetaType.NString: return "N'" + SqlTools.DBCompatible(_value.ToString()) + "'";
                case DBMetaType.Double:
                    {
                        double? x = Conv.ToNullDouble(_value);
                        if (x.HasValue) return "'" + Conv.DoubleToString(x.Value, 8) + "'";
                        return null;
                    }
                case DBMetaType.Decimal:
                    {
                        decimal? dec = Conv.ToNullDecimal(_value);
                        if (dec.HasValue) return "'" + Conv.DecimalToString(dec.Value, 8) + "'";
                        return null;
                    }
                case DBMetaType.Geography:
                    {
                        // Expects a double array of exactly two elements, written in array order
                        // as the first two Point arguments.
                        double[] pos = (double[])_value;
                        if (pos == null || pos.Length != 2) return null;
                        return string.Format("geography::Point('{0}', '{1}', 4326)",
                            Conv.DoubleToString(pos[0], 8),
                            Conv.DoubleToString(pos[1], 8));
                    }
            
            }
            // Types without a branch produce an empty string.
            return "";
        }
    }
}
