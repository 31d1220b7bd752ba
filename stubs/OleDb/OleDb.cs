// Stand-in for System.Data.OleDb with the Jet (Access) provider, which Mono does not have
// ("OleDb is not implemented"). Only the members the program calls, over SQLite through
// Mono.Data.Sqlite. Each statement is turned into SQLite's dialect as Jet would run it:
// "select top N" becomes a LIMIT on its own select, @name placeholders are bound by position,
// a date written as a string literal is stored as a sortable date, and the schema's COUNTER
// and Now() are mapped. A missing database file is created from the .sql schema beside it.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        VarChar = 200
    }

    public sealed class OleDbParameter
    {
        public string ParameterName;
        public OleDbType OleDbType;
        public int Size;
        public object Value;

        public OleDbParameter(string name, OleDbType dataType, int size)
        {
            ParameterName = name;
            OleDbType = dataType;
            Size = size;
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;
        private string _File;

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source=([^;]+)", RegexOptions.IgnoreCase);
            _File = m.Groups[1].Value.Trim();
            // WAL lets a row be deleted while another connection still reads the table.
            Sqlite = new SqliteConnection("Data Source=" + _File + ";Journal Mode=WAL");
        }

        public void Open()
        {
            bool create = !File.Exists(_File);
            Sqlite.Open();
            if (create)
            {
                string schema = Jet.Schema(File.ReadAllText(Path.ChangeExtension(_File, ".sql")));
                using (SqliteCommand cmd = new SqliteCommand(schema, Sqlite))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Close()
        {
            Sqlite.Close();
        }

        public void Dispose()
        {
            Sqlite.Dispose();
        }
    }

    public sealed class OleDbCommand
    {
        private string _Text;
        private OleDbConnection _Conn;
        public CommandType CommandType = CommandType.Text;
        public List<OleDbParameter> Parameters = new List<OleDbParameter>();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            _Text = cmdText;
            _Conn = connection;
        }

        private SqliteCommand Prepare()
        {
            SqliteCommand cmd = new SqliteCommand(Jet.Statement(_Text), _Conn.Sqlite);
            foreach (OleDbParameter p in Parameters)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value is DateTime ? ((DateTime)p.Value).ToString(Jet.DateFormat, CultureInfo.InvariantCulture) : p.Value });
            }
            return cmd;
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Prepare().ExecuteReader(behavior));
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Prepare()) { return cmd.ExecuteNonQuery(); }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Prepare()) { return cmd.ExecuteScalar(); }
        }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        private SqliteDataReader _Reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _Reader = reader;
        }

        public object this[string name]
        {
            get { return _Reader[name]; }
        }

        public bool Read()
        {
            return _Reader.Read();
        }

        public void Close()
        {
            _Reader.Close();
        }

        public void Dispose()
        {
            _Reader.Dispose();
        }
    }

    // Jet SQL to SQLite
    internal static class Jet
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public static string Schema(string sql)
        {
            sql = Regex.Replace(sql, @"\bCOUNTER\b", "INTEGER", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"\bNow\(\)", "(strftime('%Y-%m-%d %H:%M:%S','now','localtime'))", RegexOptions.IgnoreCase);
        }

        public static string Statement(string sql)
        {
            // Positional placeholders, so a parameter binds by its place, not its name.
            sql = Regex.Replace(sql, @"@\w+", "?");
            // A string literal that reads as a date in this culture is stored as a sortable date.
            sql = Regex.Replace(sql, @"'(\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}[^']*)'", m =>
            {
                DateTime d;
                return DateTime.TryParse(m.Groups[1].Value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                    ? "'" + d.ToString(DateFormat, CultureInfo.InvariantCulture) + "'" : m.Value;
            });
            // "select top N" takes a LIMIT at the end of its own select: at the parenthesis that
            // closes its subquery, or at the end of the statement.
            StringBuilder sb = new StringBuilder();
            Stack<string> limits = new Stack<string>();
            Stack<int> depths = new Stack<int>();
            int depth = 0;
            Regex top = new Regex(@"\G(?<!\w)select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            for (int i = 0; i < sql.Length; i++)
            {
                Match m = top.Match(sql, i);
                if (m.Success)
                {
                    limits.Push(m.Groups[1].Value);
                    depths.Push(depth);
                    sb.Append("select ");
                    i += m.Length - 1;
                    continue;
                }
                if (sql[i] == '(') depth++;
                if (sql[i] == ')')
                {
                    depth--;
                    while (depths.Count > 0 && depths.Peek() > depth)
                    {
                        depths.Pop();
                        sb.Append(" limit " + limits.Pop());
                    }
                }
                sb.Append(sql[i]);
            }
            while (limits.Count > 0) sb.Append(" limit " + limits.Pop());
            return sb.ToString();
        }
    }
}
