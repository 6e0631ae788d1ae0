/*
 * Collects the parts of a SQL WHERE clause as an ordered list of conditions, bracket markers and
 * AND/OR connectors, and turns them into text. GenerateSQL walks the list in order, putting AND
 * between two conditions, or before an opening bracket, unless a connector or opening bracket was
 * written just before. CombineFilter picks how each condition is written from its item type. The
 * same list also yields stored procedure parameter pairs and a comma-separated function argument
 * list. Static helpers give LIMIT text, operator text and a wildcard form of German spellings.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

#endregion

namespace TorraVex
{
    public class SqlFilter
    {
        #region Members

        /// <summary>
        /// Holds conditions, brackets and connectors in the order they will be written; GenerateSQL
        /// depends on that order.
        /// </summary>
        protected List<ISqlDataItemClass> _items;

        #endregion

        #region Properties

        public SqlFilterItem this[string FieldName]
        {
            get
            {
                return FindItemByName(FieldName);
            }
        }

        public SqlFilterItem this[int Index]
        {
            get
            {
                // Returns null rather than throwing when the item at Index is a bracket or
                // connector; an index out of range throws.
                return _items[Index] as SqlFilterItem;
            }
        }

        public List<ISqlDataItemClass> Items
        {
            get
            {
                return _items;
            }
        }

        public SqlFilterItem Last
        {
            get
            {
                // Throws on an empty list, and gives null if the last entry is not a condition.
                return _items[_items.Count - 1] as SqlFilterItem;
            }
        }

        #endregion

        #region Constructor

        public SqlFilter()
        {
            _items = new List<ISqlDataItemClass>();
        }

        public SqlFilter(params SqlFilterItem[] Items) : this()
        {
            foreach (SqlFilterItem I in Items)
            {
                _items.Add(I);
            }
        }

        #endregion

        public void Add(string PlainText)
        {
            // The empty field name means FindItemByName("") matches such entries; CombineFilter
            // writes their Value unchanged.
            _items.Add(new SqlFilterItem("", PlainText, SqlFilterItemType.PlainText));
        }

        public void Add(string FieldName, object Value, SqlFilterItemType Typ)
        {
            _items.Add(new SqlFilterItem(FieldName, Value, Typ));
        }

        public void Add(string FieldName, object Value, SqlFilterItemType Typ, SqlMathConnector MathConnector)
        {
            _items.Add(new SqlFilterItem(FieldName, Value, Typ, MathConnector));
        }

        public void AddCol(System.Data.DataColumn Column, object Value)
        {
            // The filter type comes from the column's .NET type through SqlTools, so the caller
            // does not pick it.
            _items.Add(new SqlFilterItem(Column.ColumnName, Value, SqlTools.NetTypeToSqlFilter(Column.DataType)));
        }

        public void AddCol(System.Data.DataColumn Column, object Value, SqlMathConnector MathConnector)
        {
            _items.Add(new SqlFilterItem(Column.ColumnName, Value, SqlTools.NetTypeToSqlFilter(Column.DataType), MathConnector));
        }

        public void AddRange(SqlFilter Filter)
        {
            // Adds the same item objects, not copies, so changing an item later changes both
            // filters; Copy gives independent entries.
            foreach (ISqlDataItemClass I in Filter._items) _items.Add(I);
        }

        public bool Contains(string FieldName)
        {
            return FindItemByName(FieldName) != null;
        }

        public SqlFilterItem FindItemByName(string FieldName)
        {
            foreach (ISqlDataItemClass I in _items)
            {
                // The first match wins, so with duplicate field names only the earliest condition
                // is found.
                if (I is SqlFilterItem && ((SqlFilterItem)I).FieldName == FieldName)
                {
                    return (SqlFilterItem)I;
                }
            }
            return null;
        }

        public SqlFilterItem FindItemByRefId(string RefId)
        {
            foreach (ISqlDataItemClass I in _items)
            {
                if (I is SqlFilterItem && ((SqlFilterItem)I).RefId == RefId)
                {
                    return (SqlFilterItem)I;
                }
            }
            return null;
        }

        public void Clear()
        {
            _items.Clear();
        }

        public void Remove(string FieldName)
        {
            foreach (ISqlDataItemClass I in _items)
            {
                if (I is SqlFilterItem && ((SqlFilterItem)I).FieldName == FieldName)
                {
                    // Removing and returning at once stops the foreach from going on over a
                    // changed list; only the first match is removed.
                    _items.Remove(I);
                    return;
                }
            }
        }

        public void RemoveByRefId(string RefId)
        {
            foreach (ISqlDataItemClass I in _items)
            {
                if (I is SqlFilterItem && ((SqlFilterItem)I).RefId == RefId)
                {
                    _items.Remove(I);
                    return;
                }
            }
        }

        public SqlFilter Copy()
        {
            SqlFilter o = new SqlFilter();
            foreach (ISqlDataItemClass I in _items)
            {
                // Each entry goes through its own Copy rather than being shared as AddRange does.
                o._items.Add(I.Copy());
            }

            return o;
        }
        
        public void AddFunction(string FunctionName, SqlMathConnector MathConnector, params string[] Parameter)
        {
            // The function name takes the field-name slot; the parameters are kept on the item for
            // its text form.
            SqlFilterItem f = new SqlFilterItem(FunctionName, null, SqlFilterItemType.SQLFunction, MathConnector);
            f.Parameter = Parameter;
            _items.Add(f);
        }

        public void GroupBegin()
        {
            // Brackets are list entries like any other; GenerateSQL decides the AND before them,
            // and this class does not pair openings with closings.
            SqlGroupItem p = new SqlGroupItem();
            p.Group = SqlGroupType.BeginGroup;
            _items.Add(p);
        }

        public void GroupClose()
        {
            SqlGroupItem p = new SqlGroupItem();
            p.Group = SqlGroupType.EndGroup;
            _items.Add(p);
        }
        
        public void And()
        {
            SqlConnectorItem p = new SqlConnectorItem();
            p.Connector = SqlLogicConnector.And;
            _items.Add(p);
        }
        
        public void Or()
        {
            SqlConnectorItem p = new SqlConnectorItem();
            p.Connector = SqlLogicConnector.Or;
            _items.Add(p);
        }

        public override string ToString()
        {
            // IfNeeded leaves out WHERE for an empty filter, so an empty filter prints as an empty
            // string.
            return this.GenerateSQL(SqlIncludeWhereMode.IfNeeded);
        }

        public string GenerateSQL(SqlIncludeWhereMode IncludeWhere)
        {
            return GenerateSQL(IncludeWhere, "");
        }

        public string GenerateSQL(SqlIncludeWhereMode IncludeWhere, string Order)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // Always writes WHERE even with no items, Never leaves it to the caller, and IfNeeded
            // writes it only when there are items.
            if (IncludeWhere == SqlIncludeWhereMode.Always || (IncludeWhere == SqlIncludeWhereMode.IfNeeded && _items.Count > 0)) sb.Append(" WHERE ");

            // HasConnector says whether the text just written already joins onto what follows, an
            // AND/OR or an opening bracket, so no automatic AND is added after it.
            bool HasConnector = false;
            ISqlDataItemClass LastItem = null;
            foreach (ISqlDataItemClass o in _items)
            {
                // Gruppen Klammern
                if (o is SqlGroupItem)
                {
                    SqlGroupItem GroupItem = o as SqlGroupItem;
                    SqlGroupItem LastGroupItem = LastItem as SqlGroupItem;
                    if (GroupItem.Group == SqlGroupType.BeginGroup)
                    {
                        if (LastItem != null)
                        {
                            // Two openings in a row, as in "((", get no AND between them; any
                            // other earlier entry gets AND unless a connector came first.
                            if (LastGroupItem == null || LastGroupItem.Group != GroupItem.Group)
                            {
                                if (!HasConnector) sb.Append(" AND ");
                            }
                        }
                        HasConnector = true;
                    }
                    else
                    {
                        // After a closing bracket the next condition or opening needs a joiner
                        // again.
                        HasConnector = false;
                    }
                    sb.Append(o.ItemValueToString());
                    
                }
                // Filter Connector
                else if (o is SqlConnectorItem)
                {
                    sb.Append(o.ItemValueToString());
                    HasConnector = true;
                }
                // Filter Eintrag
                else if (o is SqlFilterItem)
                {
                    SqlFilterItem fi = (SqlFilterItem)o;
                    // Example: conditions A and B, then an Or entry and C, come out as A AND B,
                    // the Or text, then C with no extra AND.
                    if (LastItem != null && HasConnector == false) sb.Append(" AND ");
                    sb.Append(SqlFilter.CombineFilter(fi));
                    HasConnector = false;
                }
                LastItem = o;
            }

            // An empty Order adds nothing; any other text is appended as given after ORDER BY.
            if (Order.Length > 0)
            {
                sb.Append(" ORDER BY " + Order);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Yields pairs, a field name followed by its full condition text, so the count is twice
        /// the number of conditions; brackets and connectors are skipped.
        /// </summary>
        public StringCollection GenerateSPParameters()
        {
            StringCollection sc = new StringCollection();
            foreach (ISqlDataItemClass o in _items)
            {
                if (o is SqlFilterItem)
                {
                    SqlFilterItem fi = (SqlFilterItem)o;
                    sc.Add(fi.FieldName);
                    sc.Add(SqlFilter.CombineFilter(fi));
                }
            }
            return sc;
        }
        
        public string GenerateFuncParameters()
        {
            string sc = "";
            foreach (ISqlDataItemClass o in _items)
            {
                if (o is SqlFilterItem)
                {
                    SqlFilterItem fi = (SqlFilterItem)o;

                    // If the first condition's text is empty, sc is still empty for the next one,
                    // which then starts the list without a leading comma.
                    if (string.IsNullOrEmpty(sc))
                    {
                        sc = fi.ItemValueToString();
                    }
                    else
                    {
                        sc = sc + ", " + fi.ItemValueToString();
                    }
                }
            }
            return sc;
        }

        static string CombineFilter(SqlFilterItem Item)
        {
            string v = Item.ItemValueToString();
            // A value text of NULL or NOT NULL becomes an IS test, since "= NULL" never matches in
            // SQL.
            if (v == "NULL" || v == "NOT NULL")
            {
                return "" + Item.FieldName + " IS " + v + "";
            }
            else if (Item.Typ == SqlFilterItemType.COSoundexString || Item.Typ == SqlFilterItemType.BitOrList ||
                     Item.Typ == SqlFilterItemType.Distance || Item.Typ == SqlFilterItemType.BitmaskToBit ||
                  Item.Typ == SqlFilterItemType.OrIntArray || Item.Typ == SqlFilterItemType.OrStringArray || Item.Typ == SqlFilterItemType.MonthAndYear)
            {
                // These types build a complete condition in their own text, so neither the field
                // name nor an operator is added.
                return Item.ItemValueToString();
            }
            else if (Item.Typ == SqlFilterItemType.DateRange || Item.Typ == SqlFilterItemType.Field ||
                  Item.Typ == SqlFilterItemType.InIntArray || Item.Typ == SqlFilterItemType.InStringArray)
            {
                // For these types only the field name goes in front of the item text; no operator
                // from MathConnector is written.
                return Item.FieldName + Item.ItemValueToString();
            }
            else if (Item.Typ == SqlFilterItemType.SQLFunction)
            {
                // Function items write their own text, then the operator, then Value, for example
                // a function text, " > " and 5.
                return Item.ItemValueToString() + SqlFilter.MathConnectorToString(Item.MathConnector) + Item.Value.ToString();
            }
            else if (Item.Typ == SqlFilterItemType.PlainText)
            {
                return Item.Value.ToString();
            }
            else
            {
                // Default form: field name, operator, value text; Age with GreaterEquals and a
                // value text of 18 gives "Age >= 18".
                return Item.FieldName + SqlFilter.MathConnectorToString(Item.MathConnector) + Item.ItemValueToString();
            }
        }

        public static string GetLimiting(int Page, int IPP)
        {
            // A negative page turns paging off. Page counts from zero: Page 2 with IPP 20 gives
            // "LIMIT 40,20", offset first, then row count.
            if (Page < 0) return "";
            return "LIMIT " + (Page * IPP) + "," + IPP;
        }

        public static string MathConnectorToString(SqlMathConnector Connector)
        {
            switch (Connector)
            {
                case SqlMathConnector.Equals:
                    return " = ";
                case SqlMathConnector.Greater:
                    return " > ";
                // Every Like variant yields the same LIKE keyword; where the % signs go is not
                // decided here.
                case SqlMathConnector.LikeNone:
                    return " LIKE ";
                case SqlMathConnector.LikeBegin:
                    return " LIKE ";
                case SqlMathConnector.LikeBeginEnd:
                    return " LIKE ";
                case SqlMathConnector.LikeEnd:
                    return " LIKE ";
                case SqlMathConnector.NotEquals:
                    return " <> ";
                case SqlMathConnector.Smaller:
                    return " < ";
                case SqlMathConnector.Soundex:
                    return " SOUNDS LIKE ";
                case SqlMathConnector.GreaterEquals:
                    return " >= ";
                case SqlMathConnector.SmallerEquals:
                    return " <= ";
                default:
                    // Connectors not listed above fall back to equality.
                    return " = ";
            }
        }

        public static string StringToCOSoundexString(string s)
        {
            // Umlauts, ß and their two-letter spellings all become %, so "Müller" and "Mueller"
            // both give "M%ller" for a LIKE pattern; "eye" and "eie" become "e_e", with one free
            // letter in the middle.
            s = s.Replace("ä", "%");
            s = s.Replace("ö", "%");
            s = s.Replace("ü", "%");
            s = s.Replace("ß", "%");
            s = s.Replace("ae", "%");
            s = s.Replace("oe", "%");
            s = s.Replace("ue", "%");
            s = s.Replace("ss", "%");
            s = s.Replace("eye", "e_e");
            s = s.Replace("eie", "e_e");
            return s;
        }
    }
}
