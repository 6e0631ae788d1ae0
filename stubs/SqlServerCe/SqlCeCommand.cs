// Replacement for System.Data.SqlServerCe.SqlCeCommand (stubs/SqlServerCe): runs the command on SQLite through
// Mono.Data.Sqlite and translates the T-SQL of SQL CE that SQLite lacks:
//   SELECT @@IDENTITY -> last_insert_rowid(); SELECT [DISTINCT] TOP(n)/TOP n -> LIMIT n at the end of that SELECT;
//   + next to a string literal -> ||; N'..' -> '..'.
// SQL CE compares text case-insensitively (umlauts too, accents count); SQLite's = and ORDER BY only do that with
// a collation, and the schema's plain CREATE TABLE gives none. So every string literal and every ORDER BY term gets
// COLLATE CI (SqlCeConnection registers it): an explicit collation decides a comparison, and collations touch only
// text, so numbers compare as before. LIKE uses SqlCeConnection's like(). (A DEFAULT '..' of DDL sent through here
// would turn into a column collation; the code sends no DDL.) Integer scalars come back as Int32, as SQL CE's int.
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : DbCommand
    {
        readonly SqliteCommand _cmd = new SqliteCommand();
        SqlCeConnection _con;
        string _text;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            _text = commandText;
            Connection = connection;
        }

        public override string CommandText { get { return _text; } set { _text = value; } }
        public override int CommandTimeout { get { return _cmd.CommandTimeout; } set { _cmd.CommandTimeout = value; } }
        // Mono.Data.Sqlite refuses anything but Text, as SQL CE has no stored procedures.
        public override CommandType CommandType { get { return _cmd.CommandType; } set { _cmd.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }

        protected override DbConnection DbConnection
        {
            get { return _con; }
            set { _con = (SqlCeConnection)value; _cmd.Connection = _con == null ? null : _con.Inner; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return _cmd.Parameters; } }
        protected override DbTransaction DbTransaction { get { return _cmd.Transaction; } set { _cmd.Transaction = (SqliteTransaction)value; } }
        public override void Cancel() { _cmd.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return _cmd.CreateParameter(); }
        public override int ExecuteNonQuery() { return Translated().ExecuteNonQuery(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Translated().ExecuteReader(behavior); }

        public override object ExecuteScalar()
        {
            object o = Translated().ExecuteScalar();
            return o is long ? Convert.ToInt32(o) : o;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _cmd.Dispose();
            base.Dispose(disposing);
        }

        SqliteCommand Translated()
        {
            _cmd.CommandText = Translate(_text);
            return _cmd;
        }

        static readonly Regex Tokens = new Regex(@"N?'(?:[^']|'')*'|@@IDENTITY|\w+|\s+|.", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        // One level of brackets: a pending LIMIT, and the ORDER BY state (0 none, 1 in a term, 2 term has ASC/DESC).
        class Level { public string Limit; public int Order; }

        internal static string Translate(string sql)
        {
            List<string> t = new List<string>();
            foreach (Match m in Tokens.Matches(sql))
                t.Add(m.Value);
            StringBuilder sb = new StringBuilder();
            Stack<Level> levels = new Stack<Level>();
            levels.Push(new Level());
            string prev = "";
            for (int i = 0; i < t.Count; i++)
            {
                string s = t[i], u = s.ToUpperInvariant();
                Level l = levels.Peek();
                int next = Next(t, i);
                if (u.EndsWith("'"))
                    s = s.Substring(s.IndexOf('\'')) + " COLLATE CI";
                else if (u == "@@IDENTITY")
                    s = "last_insert_rowid()";
                else if (s == "+" && (prev.EndsWith("'") || next < t.Count && t[next].EndsWith("'")))
                    s = "||";
                else if (u == "TOP" && (prev == "SELECT" || prev == "DISTINCT"))
                {
                    bool bracket = t[next] == "(";
                    i = bracket ? Next(t, next) : next;
                    l.Limit = t[i];
                    if (bracket)
                        i = Next(t, i);
                    continue;
                }
                else if (u == "BY" && prev == "ORDER")
                    l.Order = 1;
                else if (l.Order == 1 && (u == "ASC" || u == "DESC"))
                {
                    sb.Append("COLLATE CI ");
                    l.Order = 2;
                }
                else if (s == "," && l.Order > 0)
                {
                    EndTerm(sb, l);
                    l.Order = 1;
                }
                else if (s == "(")
                    levels.Push(new Level());
                else if (s == ")" && levels.Count > 1)
                    Close(sb, levels.Pop());
                sb.Append(s);
                if (s.Trim().Length > 0)
                    prev = u;
            }
            Close(sb, levels.Pop());
            return sb.ToString();
        }

        static int Next(List<string> t, int i)
        {
            do i++; while (i < t.Count && t[i].Trim().Length == 0);
            return i;
        }

        static void EndTerm(StringBuilder sb, Level l)
        {
            if (l.Order == 1)
                sb.Append(" COLLATE CI");
        }

        static void Close(StringBuilder sb, Level l)
        {
            EndTerm(sb, l);
            if (l.Limit != null)
                sb.Append(" LIMIT " + l.Limit);
        }
    }
}
