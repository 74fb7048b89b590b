// Stand-in for Microsoft SQL Server, which cannot run here.
// A database is the SQLite file <server>/<database>.db (the server is a folder; a relative one is
// taken from the program's folder), opened with Mono.Data.Sqlite. The project's T-SQL is run as
// written: LIKE follows SQL Server's rules, Len() exists, TOP n becomes LIMIT n, isnull( becomes
// ifnull(, a string + beside a quoted literal becomes ||, and integer scalars come back as Int32.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public static class SqlServerHost
    {
        static SqlServerHost()
        {
            SqliteFunction.RegisterFunction(typeof(LikeFunction));
            SqliteFunction.RegisterFunction(typeof(LikeEscapeFunction));
            SqliteFunction.RegisterFunction(typeof(LenFunction));
        }

        /// <summary>The file that holds a database of a server.</summary>
        public static string DatabaseFile(string server, string database)
        {
            string folder = Path.IsPathRooted(server) ? server : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, server);
            return Path.Combine(folder, database + ".db");
        }

        /// <summary>An unopened connection; opening it fails when the server or the database is missing.
        /// A file has no accounts, so the user and password of a SQL Server sign-in are not asked for.</summary>
        public static IDbConnection Connect(string server, string database)
        {
            return new SqliteConnection("Data Source=" + DatabaseFile(server, database) + ";FailIfMissing=True");
        }

        public static IDbCommand CreateCommand(IDbConnection connection, string sql, IEnumerable<IDataParameter> parameters)
        {
            IDbCommand command = connection.CreateCommand();
            command.CommandText = Translate(sql);
            if (parameters != null)
            {
                foreach (IDataParameter p in parameters)
                {
                    // SQL Server refuses a parameter whose value is null (DBNull.Value is NULL).
                    if (p.Value == null) throw new ArgumentException("The parameterized query expects the parameter '" + p.ParameterName + "', which was not supplied.");
                    object value = p.Value;
                    if (value is DateTime) value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                    command.Parameters.Add(new SqliteParameter(p.ParameterName, value));
                }
            }
            return command;
        }

        /// <summary>The rows of a query, without keys or constraints, in a table named "Table" as
        /// SqlDataAdapter.Fill(DataSet) gives them (a DataView binds only to a named table).</summary>
        public static DataTable Fill(IDbCommand command)
        {
            DataTable table = new DataTable("Table");
            new SqliteDataAdapter((SqliteCommand)command).Fill(table);
            return table;
        }

        /// <summary>Lets go of pooled connections; no data is touched.</summary>
        public static void ReleaseConnections()
        {
            SqliteConnection.ClearAllPools();
        }

        /// <summary>A scalar as SQL Server gives it: integers that fit are Int32.</summary>
        public static object Scalar(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue) return (int)(long)value;
            return value;
        }

        static readonly Regex TopRegex = new Regex(@"\bselect\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
        static readonly Regex IsNullRegex = new Regex(@"\bisnull\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex ConcatRegex = new Regex(@"('(?:[^']|'')*')\s*\+|\+\s*(?=')");

        public static string Translate(string sql)
        {
            sql = IsNullRegex.Replace(sql, "ifnull(");
            sql = ConcatRegex.Replace(sql, m => m.Groups[1].Success ? m.Groups[1].Value + " ||" : "|| ");
            Match top;
            while ((top = TopRegex.Match(sql)).Success)
            {
                int end = ScopeEnd(sql, top.Index + top.Length);
                string limit = " LIMIT " + top.Groups[1].Value;
                sql = sql.Substring(0, end).TrimEnd().TrimEnd(';') + limit + sql.Substring(end);
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ");
            }
            return sql;
        }

        // The position where the select that starts before 'from' ends: its closing parenthesis or the end.
        static int ScopeEnd(string sql, int from)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = from; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) return i;
            }
            return sql.Length;
        }

        /// <summary>SQL Server's LIKE: % and _, [abc], [a-z] and [^a] classes, case-insensitive.</summary>
        public static bool Like(string value, string pattern, char? escape)
        {
            if (value == null || pattern == null) return false;
            StringBuilder regex = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                if (escape.HasValue && c == escape.Value && i + 1 < pattern.Length)
                    regex.Append(Regex.Escape(pattern[++i].ToString()));
                else if (c == '%') regex.Append(".*");
                else if (c == '_') regex.Append('.');
                else if (c == '[' && pattern.IndexOf(']', i + 1) > i + 1)
                {
                    int close = pattern.IndexOf(']', i + 1);
                    string set = pattern.Substring(i + 1, close - i - 1);
                    bool negate = set.StartsWith("^");
                    if (negate) set = set.Substring(1);
                    regex.Append(negate ? "[^" : "[").Append(set.Replace("\\", "\\\\")).Append(']');
                    i = close;
                }
                else regex.Append(Regex.Escape(c.ToString()));
            }
            regex.Append('$');
            return Regex.IsMatch(value, regex.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
        class LikeFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Like(Convert.ToString(args[1]), Convert.ToString(args[0]), null) ? 1 : 0;
            }
        }

        [SqliteFunction(Name = "like", Arguments = 3, FuncType = FunctionType.Scalar)]
        class LikeEscapeFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string escape = Convert.ToString(args[2]);
                return Like(Convert.ToString(args[1]), Convert.ToString(args[0]), escape.Length > 0 ? escape[0] : (char?)null) ? 1 : 0;
            }
        }

        [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
        class LenFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull) return DBNull.Value;
                return Convert.ToString(args[0]).TrimEnd(' ').Length;
            }
        }
    }
}
