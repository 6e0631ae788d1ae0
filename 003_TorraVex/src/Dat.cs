using System;
using System.Collections.Generic;
using System.Data;

namespace TorraVex
{
    /// <summary>
    /// Statische Klasse für Datenbankfunktionen
    /// </summary>
    public static class Dat
    {
        #region Public

        /// <summary>
        /// Aktueller Datenbankmanager. Kann/muss gesetzt werden.
        /// </summary>
        public static BaseDataManager Data;
        /// <summary>
        /// Der Datenbanktyp, der von dieser Anwendung verwendet wird - falls keine Verbindung besteht.
        /// </summary>
        public static SqlDatabaseType DefaultDatabaseType = SqlDatabaseType.SqlServer;

        /// <summary>
        /// Überprüft, ob es sich bei der angegebenen Spalte um eine Schlüsselspalte handelt.
        /// </summary>
        /// <param name="Column">Die zu überprüfende Spalte</param>
        public static bool IsKeyColumn(DataColumn Column)
        {
            // This compares references, so a column from another DataTable with the same name is
            // not treated as a key.
            foreach (DataColumn col in Column.Table.PrimaryKey)
            {
                if (ReferenceEquals(col, Column))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Lädt einen bestimmten Datensatz anhand einer zuvor angegebenen Tabelle und des jeweiligen Primärschlüssels.
        /// </summary>
        /// <param name="Tab">Die zu verwendende Tabelle</param>
        /// <param name="PrimaryKey">Der Primärschlüssel des einzelnen Datensatzes</param>
        /// <returns></returns>
        public static HashRow ReadHashRow(DataTable Tab, int PrimaryKey)
        {
            // Single-column keys are required because only PrimaryKey[0] is used in the filter.
            if (Tab.PrimaryKey.Length != 1)
                throw new Exception("Das automatische Laden funktioniert nur mit einer PK-Spalte!");
            SqlReader rdr = new SqlReader(Tab.TableName, "");
            rdr.Where.AddCol(Tab.PrimaryKey[0], PrimaryKey);
            return rdr.ExecSelectHashRow();
        }

        public static void DeleteRow(DataTable Tab, int PrimaryKey)
        {
            DeleteRow(Dat.Data, Tab, PrimaryKey);
        }
        public static void DeleteRow(BaseDataManager Data, DataTable Tab, int PrimaryKey)
        {
            if (Tab.PrimaryKey.Length != 1)
                throw new Exception("Das automatische Löschen funktioniert nur mit einer PK-Spalte!");
            // The table and column names are added directly into the SQL text. Only the integer
            // key value goes in as a number.
            Data.ExecQueryNoResult("DELETE FROM " + Tab.TableName + " WHERE " + Tab.PrimaryKey[0].ColumnName + " = " + PrimaryKey);
        }

        /// <summary>
        /// Gibt eine Liste von Werten zurück, die entsprechend der Spaltennamen verwendet werden.
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="FieldNames"></param>
        /// <returns></returns>
        public static object[] ExtractValues(DataRow Row, string[] FieldNames)
        {
            object[] ReturnPars = new object[FieldNames.Length];
            for (int i = 0; i < FieldNames.Length; i++)
            {
                ReturnPars[i] = Row[FieldNames[i]];
            }
            return ReturnPars;
        }
        /// <summary>
        /// Gibt eine Liste von Werten zurück, die entsprechend der Spaltennamen verwendet werden.
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="FieldNames"></param>
        /// <returns></returns>
        public static object[] ExtractValues(HashRow Row, string[] FieldNames)
        {
            object[] ReturnPars = new object[FieldNames.Length];
            for (int i = 0; i < FieldNames.Length; i++)
            {
                ReturnPars[i] = Row[FieldNames[i]];
            }
            return ReturnPars;
        }
        /// <summary>
        /// Exportiert anhand der angegebenen Wertetabellen Werte, um diese in der Datenbank zu speichern.
        /// </summary>
        /// <param name="Tab">Die Tabelle, die exportiert werden soll</param>
        /// <param name="Values">Eine Liste von aktualisierten Werten</param>
        public static string GetUpdateSql(DataTable Tab, HashRow Values)
        {
            return ToSql(Tab, SqlWriteMode.Update, Values);
        }
        /// <summary>
        /// Exportiert anhand der angegebenen Wertetabelle Werte, um diese in die Datenbank zu speichern.
        /// </summary>
        /// <param name="Tab">Die Tabelle, die exportiert werden soll</param>
        /// <param name="Values">Eine Liste von Werten für einen Datensatz</param>
        public static string GetInsertSql(DataTable Tab, HashRow Values)
        {
            return ToSql(Tab, SqlWriteMode.Insert, Values);
        }

        #endregion

        #region Private

        /// <summary>
        /// Exportiert die angegebenen Daten und gibt diese als String zurück
        /// </summary>
        /// <param name="Tab">Die Tabelle, in die exportiert werden soll</param>
        /// <param name="Mode">Speicher-Modus (Update / Insert)</param>
        /// <param name="Values">Daten</param>
        private static string ToSql(DataTable Tab, SqlWriteMode Mode, HashRow Values)
        {
            DataColumn PrimaryKey = null;
            SqlWriter w = new SqlWriter(Tab.TableName);
            DataColumn col;
            foreach (KeyValuePair<string, object> val in Values)
            {
                // If a key in Values is not a column of Tab, col is null and the AutoIncrement
                // access below fails.
                col = Tab.Columns[val.Key];
                // This assumes the table has at least one key column. Without one, PrimaryKey[0]
                // throws an exception for every mode.
                if (ReferenceEquals(Tab.PrimaryKey[0], col))
                {
                    PrimaryKey = col;
                    if (Mode == SqlWriteMode.Update)
                    {
                        // For an update, the key becomes the filter and is not written as a set
                        // value.
                        w.Filter.Add(col.ColumnName, val.Value, SqlFilterItemType.Int32);
                        continue;
                    }
                }
                // On insert, auto-increment columns are skipped so that the database assigns them.
                if (Mode == SqlWriteMode.Insert && col.AutoIncrement)
                    continue;
                w.Add(col, val.Value);
            }

            // Without a key an update would have no filter, so it is refused.
            if (Mode == SqlWriteMode.Update && PrimaryKey == null)
                throw new Exception("Update nicht möglich. Primärschlüssel fehlt!");
            return w.ToSql(Mode);
        }

        #endregion
    }
}
