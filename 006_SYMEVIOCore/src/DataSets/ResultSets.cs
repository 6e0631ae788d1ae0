/*
 * Two DataSets that hold computed results for display. Shadbala has an overview table, whose Graha
 * column is text and whose other columns are doubles, and a detail table that copies its columns
 * from the public fields of typShadbalDetails by reflection, so changing that type changes the
 * table. WhiteWindow holds two typed tables whose columns are all strings, each with a row class
 * of string properties.
 */
using System;
using System.Data;

namespace SYMEVIOCore.DataSets
{
    /// <summary>
    /// Shadbala results of a kundali: the overview (one row per graha, Sun to Saturn) and the
    /// details of each bala (one row per graha). The column names are the placeholders
    /// [%row_column%] of the Shadbala detail templates.
    /// </summary>
    public class Shadbala : DataSet
    {
        /// <summary>
        /// Both tables are exposed as fields for direct use and are also registered in the
        /// DataSet's Tables.
        /// </summary>
        public readonly DataTable ShadbalaOverview = new DataTable("ShadbalaOverview");
        public readonly DataTable typSBdetail = new DataTable("typSBdetail");

        public Shadbala()
        {
            DataSetName = "Shadbala";
            // Rupas, Required, Ratio and Rank are typed double, so values put into them must
            // convert to double.
            foreach (string c in new string[] { "Graha", "Rupas", "Required", "Ratio", "Rank" })
                ShadbalaOverview.Columns.Add(c, c == "Graha" ? typeof(string) : typeof(double));
            typSBdetail.Columns.Add("Graha", typeof(string));
            // Each public field becomes a column with the same name and type. Adding, renaming or
            // retyping a field in typShadbalDetails therefore changes this table. Graha is added
            // first, so a field named Graha would clash with it.
            foreach (System.Reflection.FieldInfo f in typeof(typShadbalDetails).GetFields())
                typSBdetail.Columns.Add(f.Name, f.FieldType);
            Tables.Add(ShadbalaOverview);
            Tables.Add(typSBdetail);
        }
    }

    /// <summary>
    /// Result tables of the white window: Argala (12 bhavas, then Rahu and Ketu) and Bhavabala
    /// (12 bhavas). All values are display text.
    /// </summary>
    public class WhiteWindow : DataSet
    {
        /// <summary>
        /// The tables are built by their own constructors, and WhiteWindow only adds them to
        /// Tables.
        /// </summary>
        public readonly ArgalaDataTable Argala = new ArgalaDataTable();
        public readonly BhavabalaDataTable Bhavabala = new BhavabalaDataTable();

        public WhiteWindow()
        {
            DataSetName = "WhiteWindow";
            Tables.Add(Argala);
            Tables.Add(Bhavabala);
        }

        public class ArgalaDataTable : TypedTableBase<ArgalaRow>
        {
            public ArgalaDataTable()
            {
                TableName = "Argala";
                foreach (string c in new string[] { "Ben", "Mal", "Cancellation", "BhavaArgala", "Lord", "Total" })
                    Columns.Add(c, typeof(string));
            }
            protected override Type GetRowType() { return typeof(ArgalaRow); }
            /// <summary>
            /// The row is made with its internal constructor directly, since it lies within the
            /// same assembly, so no reflection is needed here.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder Builder) { return new ArgalaRow(Builder); }
        }

        public class ArgalaRow : DataRow
        {
            internal ArgalaRow(DataRowBuilder Builder) : base(Builder) { }
            /// <summary>
            /// Every column is a string, and "as" turns DBNull into null, so no Argala getter
            /// throws on an empty cell.
            /// </summary>
            public string Ben { get { return this["Ben"] as string; } set { this["Ben"] = value; } }
            public string Mal { get { return this["Mal"] as string; } set { this["Mal"] = value; } }
            public string Cancellation { get { return this["Cancellation"] as string; } set { this["Cancellation"] = value; } }
            public string BhavaArgala { get { return this["BhavaArgala"] as string; } set { this["BhavaArgala"] = value; } }
            public string Lord { get { return this["Lord"] as string; } set { this["Lord"] = value; } }
            public string Total { get { return this["Total"] as string; } set { this["Total"] = value; } }
        }

        public class BhavabalaDataTable : TypedTableBase<BhavabalaRow>
        {
            public BhavabalaDataTable()
            {
                TableName = "Bhavabala";
                // Ld, CSB, BhRV and CBhB are the only columns, all text, and the row class exposes
                // exactly these four.
                foreach (string c in new string[] { "Ld", "CSB", "BhRV", "CBhB" })
                    Columns.Add(c, typeof(string));
            }
            protected override Type GetRowType() { return typeof(BhavabalaRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder Builder) { return new BhavabalaRow(Builder); }
        }

        public class BhavabalaRow : DataRow
        {
            internal BhavabalaRow(DataRowBuilder Builder) : base(Builder) { }
            /// <summary>
            /// Like the Argala row, a DBNull cell reads as null here.
            /// </summary>
            public string Ld { get { return this["Ld"] as string; } set { this["Ld"] = value; } }
            public string CSB { get { return this["CSB"] as string; } set { this["CSB"] = value; } }
            public string BhRV { get { return this["BhRV"] as string; } set { this["BhRV"] = value; } }
            public string CBhB { get { return this["CBhB"] as string; } set { this["CBhB"] = value; } }
        }
    }
}
