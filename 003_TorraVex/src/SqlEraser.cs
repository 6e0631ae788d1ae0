/*
 * Builds and runs DELETE statements for one table, with the condition taken from a SqlFilter. The
 * connection is read from Dat.Data when the eraser is constructed.
 */
using System;

namespace TorraVex
{
    /// <summary>
    /// Erstellt einfache DELETE Befehle anhand eines Filters
    /// </summary>
    public class SqlEraser
    {
        #region Members

        string _tableName;
        protected SqlFilter _filter;
        BaseDataManager _data;

        #endregion

        #region Properties

        public SqlFilter Filter
        {
            get
            {
                return _filter;
            }
        }

        #endregion
        
        #region Constructor

        public SqlEraser(string TableName)
        {
            _tableName = TableName;
            _data = Dat.Data;
            _filter = new SqlFilter();
        }

        #endregion

        #region Functions

        public void Erase(string FieldName, int ID)
        {
            // Clearing first replaces any earlier conditions with a single Int32 equality, so
            // repeated calls don't pile up conditions.
            _filter.Clear();
            _filter.Add(FieldName, ID, SqlFilterItemType.Int32);
            Erase();
        }
        
        public void Erase(SqlFilter Filter)
        {
            // Keeps the caller's filter object itself, so a later Erase(FieldName, ID), which
            // clears the filter, also empties the caller's object.
            _filter = Filter;
            Erase();
        }

        public void Erase()
        {
            _data.ExecQueryNoResult(BuildEraseSql());
        }
        
        public string BuildEraseSql()
        {
            // Refusing an empty filter stops a statement that would delete every row; Never keeps
            // GenerateSQL from adding its own WHERE after the one written here.
            if (_filter.Items.Count == 0) throw new Exception("Ein Löschvorgang darf nicht ohne Filter ausgeführt werden!");
            return string.Format("DELETE FROM {0} WHERE {1}", _tableName, _filter.GenerateSQL(SqlIncludeWhereMode.Never));
        }

        #endregion
    }
}
