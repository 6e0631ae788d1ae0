/*
 * Saves, loads and deletes single DataRows through a BaseDataManager, building the SQL with
 * SqlWriter and SqlReader. The helpers also copy a row's values into a fresh typed row made by a
 * caller-supplied factory.
 */
using System;
using System.Data;

namespace TorraVex
{
    public static class PersistentClass
    {
        public static int? Save(BaseDataManager Data, DataRow Values, SqlWriteMode Mode)
        {
            // The table name comes from the row's own DataTable, so the row must belong to a table
            // whose name matches the database table.
            SqlWriter w = new SqlWriter(Values.Table.TableName);
            w.AddRow(Values, Mode);
            
            // Insert returns the new key reported by ExecQueryReturnInsertID; any other mode runs
            // the update statement and returns null.
            if (Mode == SqlWriteMode.Insert) return Data.ExecQueryReturnInsertID(w.ToInsertSql());
            Data.ExecQueryNoResult(w.ToUpdateSql());
            return null;
        }
        
        /// <summary>
        /// Lädt einen Datensatz aus der Tabelle
        /// </summary>
        /// <param name="Data">Datenbankverbindung</param>
        /// <param name="Tab">Tabelle</param>
        /// <param name="NewRow">Eine Funktion eine getypte DataRow anzulegen</param>
        /// <param name="ID">Der Primärschlüssel</param>
        /// <returns></returns>
        public static DataRow Read(BaseDataManager Data, DataTable Tab, BaseDataManager.GetTypedRowProc NewRow, int ID)
        {
            // The filter built below matches one column, so tables with composite keys are refused
            // before any SQL is built.
            if (Tab.PrimaryKey.Length != 1) throw new Exception("Das automatische Laden funktioniert nur mit einer PK-Spalte!");
            SqlReader r = new SqlReader(Tab, "");
            // The key column's .NET type decides how the ID is written into the WHERE condition.
            r.Where.AddCol(Tab.PrimaryKey[0], ID);
            return Data.ExecQueryTypedDataRow(NewRow, r.BuildSelect(Data.DbTyp));
        }

        /// <summary>
        /// Löscht einen Datensatz in der PK Tabelle
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Tab"></param>
        /// <param name="ID"></param>
        public static void Delete(BaseDataManager Data, DataTable Tab, int ID)
        {
            Dat.DeleteRow(Data, Tab, ID);
        }
        
        public static DataRow DuplicateRow(BaseDataManager.GetTypedRowProc NewRow, DataRow Row)
        {
            object[] o = Row.ItemArray;
            DataRow r = NewRow();
            // Values are copied by position, not by name, so the typed row's table needs the same
            // column order as Row's table.
            r.ItemArray = o;
            return r;
        }

        public static DataRow ToTypedRow(BaseDataManager.GetTypedRowProc NewRow, DataRow Row)
        {
            DataRow r = NewRow();
            foreach (DataColumn c in r.Table.Columns)
            {
                // Copies by column name instead: every column of the new row is looked up in Row,
                // so Row needs each of them, and extra columns in Row are ignored.
                r[c] = Row[c.ColumnName];
            }
            return r;
        }
    }
}
