/*
 * Collects column values and a key filter for one table and renders them as an INSERT or UPDATE
 * statement, with each value formatted by SqlDataItem. Items come from a DataRow, from
 * DataColumns, or from field names with a DBMetaType. Key columns go to the filter instead of the
 * value list. The Exec methods render the statement and run it through Dat.Data.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TorraVex
{
    public class SqlWriter
    {
        SqlFilter _filter;
        SqlDataItemCollection _items;
        string Tablename;


        /// <summary>
        /// Returns the first item with that column name, or null.
        /// </summary>
        public SqlDataItem this[string FieldName]
        {
            get { return _items.FindItemByFieldname(FieldName); }
        }
        public SqlFilter Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        public SqlWriter(string ATablename)
        {
            _items = new SqlDataItemCollection();
            _filter = new SqlFilter();
            Tablename = ATablename;
        }




        public void Clear() { _items.Clear(); }
        /// <summary>
        /// Insert mode takes every column except AutoIncrement ones, key columns included. Other
        /// modes move key columns, as Dat.IsKeyColumn judges them, into the filter and add the
        /// remaining columns as values.
        /// </summary>
        public void AddRow(DataRow Row, SqlWriteMode Mode)
        {
            bool KeyColumn;
            foreach (DataColumn column in Row.Table.Columns)
            {
                KeyColumn = Dat.IsKeyColumn(column);
                if (Mode == SqlWriteMode.Insert)
                {
                    if (!column.AutoIncrement)
                        Add(column, Row[column]);
                }
                else
                {
                    if (KeyColumn)
                        _filter.AddCol(column, Row[column]);
                    else
                        Add(column, Row[column]);
                }
            }
        }

        #region public Functions: Add and Find (FromField)
        public void Add(string Fieldname, object Value, DBMetaType DataType) { Add(Fieldname, Value, DataType, true, -1); }
        public void Add(string Fieldname, object Value, DBMetaType DataType, bool AllowDBNull) { Add(Fieldname, Value, DataType, AllowDBNull, -1); }
        public void Add(string Fieldname, object Value, DBMetaType DataType, bool AllowDBNull, int MaxLength)
        {
            // The new column belongs to no Table, so ToSql never treats it as a key column in
            // UPDATE mode. The MaxLength of -1 passed by the shorter overloads leaves the length
            // unlimited.
            DataColumn col = new DataColumn(Fieldname, SqlTools.MetaTypeToNetType(DataType));
            col.AllowDBNull = AllowDBNull;
            col.MaxLength = MaxLength;

            _items.Add(new SqlDataItem(col, Value, DataType));
        }
        public void Add(SqlDataItem Item) { _items.Add(Item); }
        public void Add(DataColumn Column, object Value) { _items.Add(new SqlDataItem(Column, Value)); }


        public SqlDataItem FindItem(string Name)
        {
            foreach (SqlDataItem item in _items)
            {
                if (item.Column.ColumnName == Name)
                    return item;
            }
            return null;
        }
        public SqlDataItem FindItem(DataColumn Column)
        {
            foreach (SqlDataItem item in _items)
            {
                if (item.Column == Column)
                    return item;
            }
            return null;
        }
        #endregion

        #region public Functions: Remove
        public void RemoveItem(SqlDataItem Item) { _items.Remove(Item); }
        public void RemoveItem(string Name)
        {
            SqlDataItem iExists = FindItem(Name);
            if (iExists != null)
                _items.Remove(iExists);
        }
        #endregion


        #region Functions for Performing SQL
        public string ToUpdateSql() { return ToSql(SqlWriteMode.Update); }
        public string ToInsertSql() { return ToSql(SqlWriteMode.Insert); }
        public string ToSql(SqlWriteMode Typ)
        {
            string resp = "";
            bool HasContent = false;

            switch(Typ)
            {
                case SqlWriteMode.Insert:
                    // Example: Int32 items a=1 and b=2 on table T give INSERT INTO T (a,b) VALUES
                    // (1,2). The trailing commas are removed only when at least one item exists.
                    resp = "INSERT INTO " + Tablename + " (";
                    string names = "";
                    string values = "";
                    foreach(SqlDataItem item in _items)
                    {
                        names += item.Column.ColumnName + ",";
                        values += item.ItemValueToString() + ",";
                        HasContent = true;
                    }
                    if (HasContent)
                    {
                        names = names.Remove(names.Length - 1);
                        values = values.Remove(values.Length - 1);
                    }
                    resp += names + ") VALUES (" + values + ")";
                    break;


                case SqlWriteMode.Update:
                    resp = "UPDATE " + Tablename + " SET ";
                    foreach(SqlDataItem item in _items)
                    {
                        // Key items whose column belongs to a table are added to _filter on every
                        // call, so the filter still holds them after this method returns.
                        if (item.Column.Table != null && Dat.IsKeyColumn(item.Column))
                        {
                            _filter.AddCol(item.Column, item.Value);
                        }
                        else
                        {
                            resp += item.Column.ColumnName + "=" + item.ItemValueToString() + ",";
                            HasContent = true;
                        }
                    }
                    // Removes the trailing comma after the last assignment.
                    resp = resp.Remove(resp.Length - 1);
                    break;
            }

            // When there are no values to write, the result is null in either mode.
            if (!HasContent)
                return null;

            // The filter text is appended in both modes, so an INSERT also receives it when the
            // filter is not empty; an UPDATE without filter items is refused.
            if (_filter.Items.Count > 0)
                resp += _filter.ToString();
            else if (Typ == SqlWriteMode.Update)
                throw new Exception("Ein Aktualisierungsbefehl (UPDATE) ohne Filter ist nicht erlaubt!");

            return resp;
        }



        public void ExecInsertSql() { Dat.Data.ExecQueryNoResult(ToSql(SqlWriteMode.Insert)); }
        public int ExecInsertSqlReturnId() { return Dat.Data.ExecQueryReturnInsertID(ToSql(SqlWriteMode.Insert)); }
        public void ExecUpdateSql() { Dat.Data.ExecQueryNoResult(ToSql(SqlWriteMode.Update)); }

        #endregion
    }

}
