// Replacement for System.Data.SqlServerCe.SqlCeDataAdapter (stubs/SqlServerCe): fills through SqlCeCommand's SQLite
// reader. Columns SQLite reads as Int64 (INTEGER PRIMARY KEY, int expressions) are made Int32, as SQL CE's int;
// the schema has no bigint.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataAdapter : DbDataAdapter
    {
        protected override int Fill(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
        {
            AddColumns(dataTables[0], dataReader);
            return base.Fill(dataTables, dataReader, startRecord, maxRecords);
        }

        protected override int Fill(DataSet dataSet, string srcTable, IDataReader dataReader, int startRecord, int maxRecords)
        {
            if (dataReader.FieldCount > 0)
                AddColumns(dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable), dataReader);
            return base.Fill(dataSet, srcTable, dataReader, startRecord, maxRecords);
        }

        // Adds the reader's columns that the table lacks, in the reader's order, before the base class would.
        static void AddColumns(DataTable table, IDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                Type type = reader.GetFieldType(i);
                if (!table.Columns.Contains(reader.GetName(i)))
                    table.Columns.Add(reader.GetName(i), type == typeof(long) ? typeof(int) : type);
            }
        }
    }
}
