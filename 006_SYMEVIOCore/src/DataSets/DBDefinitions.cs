/*
 * A DataSet of four typed tables, each built from one generic base that creates its columns from
 * alternating name/type arguments. That base also makes the named key column an auto-incrementing
 * primary key. Each table class passes only its name, key and column list to the base, and the
 * matching row class wraps column access in typed properties. DataTable calls NewRowFromBuilder
 * whenever it makes a row, so the base builds TRow by reflection through the row's internal
 * constructor. The DataSet properties look tables up by name, so each name passed to the base must
 * match the name its property uses.
 */
using System;
using System.Data;

namespace SYMEVIOCore.DataSets
{
    /// <summary>
    /// Typed DataSet of the userdata tables that are read as typed rows.
    /// </summary>
    public partial class DBDefinitions : DataSet
    {
        public DBDefinitions()
        {
            // Each table names itself in its own constructor, so these Add calls only register
            // them; the tblpositions, tbldates, tblprashnas and tblbtr properties depend on those
            // names.
            DataSetName = "DBDefinitions";
            Tables.Add(new tblpositionsDataTable());
            Tables.Add(new tbldatesDataTable());
            Tables.Add(new tblprashnasDataTable());
            Tables.Add(new tblbtrDataTable());
        }

        /// <summary>
        /// The table is fetched by name and cast, so a name that differs from the one its
        /// constructor sets yields a null property rather than the table.
        /// </summary>
        public tblpositionsDataTable tblpositions { get { return (tblpositionsDataTable)Tables["tblpositions"]; } }
        public tbldatesDataTable tbldates { get { return (tbldatesDataTable)Tables["tbldates"]; } }
        public tblprashnasDataTable tblprashnas { get { return (tblprashnasDataTable)Tables["tblprashnas"]; } }
        public tblbtrDataTable tblbtr { get { return (tblbtrDataTable)Tables["tblbtr"]; } }

        /// <summary>
        /// A typed table: its columns are given as name/type pairs, its rows are of type TRow.
        /// </summary>
        public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// NameTypePairs must alternate a string and a Type; for example ("id", typeof(int),
            /// "clientid", typeof(int)) runs with i = 0 and i = 2 and adds two columns. An odd
            /// count fails at i + 1, a wrong element type fails the cast, and a Key that names no
            /// column leaves k null, so setting AutoIncrement on it throws.
            /// </summary>
            protected TypedTable(string Name, string Key, params object[] NameTypePairs)
            {
                TableName = Name;
                for (int i = 0; i < NameTypePairs.Length; i += 2)
                    Columns.Add((string)NameTypePairs[i], (Type)NameTypePairs[i + 1]);
                DataColumn k = Columns[Key];
                k.AutoIncrement = true;
                // With seed -1 and step -1, the key values generated here run -1, -2, -3, and so
                // on. They stay apart from any non-negative keys that are put into the column.
                k.AutoIncrementSeed = -1;
                k.AutoIncrementStep = -1;
                PrimaryKey = new DataColumn[] { k };
            }

            /// <summary>
            /// The index is a position in Rows, not a primary-key value.
            /// </summary>
            public TRow this[int Index] { get { return (TRow)Rows[Index]; } }

            public int Count { get { return Rows.Count; } }

            protected override Type GetRowType() { return typeof(TRow); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder Builder)
            {
                // Both public and non-public binding flags are passed because every row class has
                // only an internal constructor. A TRow without a constructor that takes a
                // DataRowBuilder makes this call throw.
                return (DataRow)Activator.CreateInstance(typeof(TRow), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new object[] { Builder }, null);
            }

            /// <summary>
            /// The new row is not yet part of Rows; it becomes part of it only when passed to
            /// AddRow.
            /// </summary>
            public TRow NewTypedRow() { return (TRow)NewRow(); }

            public void AddRow(TRow Row) { Rows.Add(Row); }
        }

        public class tblpositionsDataTable : TypedTable<tblpositionsRow>
        {
            /// <summary>
            /// posid is the key. The three byte columns are read back by unboxing, so the values
            /// stored in them must be bytes.
            /// </summary>
            public tblpositionsDataTable() : base("tblpositions", "posid", "posid", typeof(int), "clientid", typeof(int), "city", typeof(string), "province", typeof(string), "country", typeof(string), "atlascityid", typeof(int), "isusercity", typeof(byte), "isbirth", typeof(byte), "isgochardefault", typeof(byte)) { }
        }

        public class tblpositionsRow : DataRow
        {
            internal tblpositionsRow(DataRowBuilder Builder) : base(Builder) { }
            public int posid { get { return (int)this["posid"]; } set { this["posid"] = value; } }
            public int clientid { get { return (int)this["clientid"]; } set { this["clientid"] = value; } }
            /// <summary>
            /// The string getters use "as", so a DBNull value reads as null; the int and byte
            /// getters unbox and throw on DBNull.
            /// </summary>
            public string city { get { return this["city"] as string; } set { this["city"] = value; } }
            public string province { get { return this["province"] as string; } set { this["province"] = value; } }
            public string country { get { return this["country"] as string; } set { this["country"] = value; } }
            public int atlascityid { get { return (int)this["atlascityid"]; } set { this["atlascityid"] = value; } }
            public byte isusercity { get { return (byte)this["isusercity"]; } set { this["isusercity"] = value; } }
            public byte isbirth { get { return (byte)this["isbirth"]; } set { this["isbirth"] = value; } }
            public byte isgochardefault { get { return (byte)this["isgochardefault"]; } set { this["isgochardefault"] = value; } }
        }

        public class tbldatesDataTable : TypedTable<tbldatesRow>
        {
            public tbldatesDataTable() : base("tbldates", "dateid", "dateid", typeof(int), "clientid", typeof(int), "jddate", typeof(double), "isbirth", typeof(byte), "description", typeof(string)) { }
        }

        public class tbldatesRow : DataRow
        {
            internal tbldatesRow(DataRowBuilder Builder) : base(Builder) { }
            public int dateid { get { return (int)this["dateid"]; } set { this["dateid"] = value; } }
            public int clientid { get { return (int)this["clientid"]; } set { this["clientid"] = value; } }
            public double jddate { get { return (double)this["jddate"]; } set { this["jddate"] = value; } }
            public byte isbirth { get { return (byte)this["isbirth"]; } set { this["isbirth"] = value; } }
            /// <summary>
            /// Unlike the other string getters, this one casts directly and throws on DBNull, so
            /// IsdescriptionNull must be checked first.
            /// </summary>
            public string description { get { return (string)this["description"]; } set { this["description"] = value; } }
            public bool IsdescriptionNull() { return IsNull("description"); }
        }

        public class tblprashnasDataTable : TypedTable<tblprashnasRow>
        {
            /// <summary>
            /// Besides its own key, prashnaid, this table carries a posid column of type int.
            /// </summary>
            public tblprashnasDataTable() : base("tblprashnas", "prashnaid", "prashnaid", typeof(int), "clientid", typeof(int), "jddate", typeof(double), "frage", typeof(string), "werdegang", typeof(string), "num_kun", typeof(int), "posid", typeof(int)) { }
        }

        public class tblprashnasRow : DataRow
        {
            internal tblprashnasRow(DataRowBuilder Builder) : base(Builder) { }
            public int prashnaid { get { return (int)this["prashnaid"]; } set { this["prashnaid"] = value; } }
            public int clientid { get { return (int)this["clientid"]; } set { this["clientid"] = value; } }
            public double jddate { get { return (double)this["jddate"]; } set { this["jddate"] = value; } }
            public string frage { get { return this["frage"] as string; } set { this["frage"] = value; } }
            /// <summary>
            /// werdegang casts directly like tbldates.description, so IswerdegangNull must be
            /// called before reading it.
            /// </summary>
            public string werdegang { get { return (string)this["werdegang"]; } set { this["werdegang"] = value; } }
            public bool IswerdegangNull() { return IsNull("werdegang"); }
            public int num_kun { get { return (int)this["num_kun"]; } set { this["num_kun"] = value; } }
            public int posid { get { return (int)this["posid"]; } set { this["posid"] = value; } }
        }

        public class tblbtrDataTable : TypedTable<tblbtrRow>
        {
            /// <summary>
            /// tz is a double and dst an int; both are non-nullable getters that throw if the
            /// column holds DBNull.
            /// </summary>
            public tblbtrDataTable() : base("tblbtr", "id", "id", typeof(int), "clientid", typeof(int), "jddate", typeof(double), "tz", typeof(double), "dst", typeof(int), "description", typeof(string)) { }
        }

        public class tblbtrRow : DataRow
        {
            internal tblbtrRow(DataRowBuilder Builder) : base(Builder) { }
            public int id { get { return (int)this["id"]; } set { this["id"] = value; } }
            public int clientid { get { return (int)this["clientid"]; } set { this["clientid"] = value; } }
            public double jddate { get { return (double)this["jddate"]; } set { this["jddate"] = value; } }
            public double tz { get { return (double)this["tz"]; } set { this["tz"] = value; } }
            public int dst { get { return (int)this["dst"]; } set { this["dst"] = value; } }
            public string description { get { return this["description"] as string; } set { this["description"] = value; } }
        }
    }
}
