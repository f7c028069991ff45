// Stand-in for Microsoft SQL Server Compact (System.Data.SqlServerCe): the members that the program and
// LINQ to SQL (Mono's System.Data.Linq, which runs in its SQL CE mode when the connection's type is
// System.Data.SqlServerCe.SqlCeConnection) call, handed on to SQLite through Mono.Data.Sqlite.
// - The .sdf file is a SQLite file. Open fails when it is missing or not a database (as in SQL CE);
//   SqlCeEngine.CreateDatabase creates a new, empty one.
// - Connection string: only "Data Source" is used ('\' becomes '/' off Windows). "Password" is NOT applied
//   (the file is not encrypted) and "Mode" (Exclusive) is ignored.
// - Values: DateTime is stored as text "yyyy-MM-dd HH:mm:ss.FFFFFFF" (sorts and compares as dates), decimal as
//   SQLite REAL, bool as 0/1; the reader converts back to the type asked for.
// - SqlCeCommand rewrites the T-SQL that the program and LINQ to SQL send into SQLite's dialect: N'..' literals,
//   TOP (n) -> LIMIT n, CONVERT(type, x) -> CAST, DATEPART/DATEADD -> strftime, LEN -> length, @@IDENTITY /
//   SCOPE_IDENTITY() -> last_insert_rowid(), single-row OUTER/CROSS APPLY -> scalar subqueries,
//   "int IDENTITY ... PRIMARY KEY" columns -> INTEGER PRIMARY KEY AUTOINCREMENT, INFORMATION_SCHEMA.INDEXES/
//   TABLES/COLUMNS -> queries on sqlite_master, and index names made per table (SQL CE index names are per
//   table, SQLite ones per database): CREATE INDEX i ON t creates index "t$i", DROP INDEX t.i drops it.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum RepairOption
    {
        RecoverCorruptedRows = 1
    }

    public sealed class SqlCeConnection : DbConnection
    {
        internal SqliteConnection Inner;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database => "";
        public override string DataSource => FilePath(ConnectionString);
        public override string ServerVersion => "3.5.0.0";
        public override ConnectionState State => Inner == null ? ConnectionState.Closed : Inner.State;

        /// <summary>The file named by "Data Source", with '/' separators when not on Windows.</summary>
        internal static string FilePath(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            // A |DataDirectory| placeholder is not expanded here, while SQL CE replaces it with
            // the application's data directory.
            string path = builder.ContainsKey("Data Source") ? Convert.ToString(builder["Data Source"]) : "";
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', '/');
        }

        public override void Open()
        {
            string path = DataSource;
            // This throws FileNotFoundException where SQL CE throws SqlCeException, so callers
            // that catch only SqlCeException do not catch this error.
            if (!File.Exists(path))
                throw new FileNotFoundException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]", path);
            if (Inner == null)
                Inner = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path }.ConnectionString);
            Inner.Open();
            // Like SQL CE, Open fails on a file that is not a database.
            using (SqliteCommand check = new SqliteCommand("SELECT COUNT(*) FROM sqlite_master", Inner))
                try { check.ExecuteScalar(); } catch { Inner.Close(); throw; }
        }

        public override void Close() { if (Inner != null) Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() => new SqlCeCommand(null, this);

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // RepeatableRead, like every level except Serializable, becomes ReadCommitted here.
            // SQL CE keeps RepeatableRead as a level of its own.
            if (isolationLevel != IsolationLevel.Serializable) isolationLevel = IsolationLevel.ReadCommitted;
            return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null) { Inner.Dispose(); Inner = null; }
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner) { this.connection = connection; Inner = inner; }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        public SqlCeParameter() { }
        public SqlCeParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        /// <summary>
        /// DbType, Size, Direction and the other settings are only stored. ToSqlite passes just
        /// each parameter's name and converted Value, and DbType is not inferred from Value as SQL
        /// CE does.
        /// </summary>
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override string SourceColumn { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override int Size { get; set; }
        public override void ResetDbType() { }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            items.Add(parameter);
            return parameter;
        }

        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) => items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) => items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
    }

    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }
        public SqlCeCommand(string commandText) { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType is never read, so TableDirect command text is run as SQL instead of opening
        /// the named table as SQL CE does.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeParameterCollection Parameters => parameters;
        protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlCeConnection)value; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlCeParameter();

        public new SqlCeDataReader ExecuteReader() => (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand command = ToSqlite();
            return new SqlCeDataReader(command, command.ExecuteReader(behavior));
        }
        public override int ExecuteNonQuery() { using (SqliteCommand command = ToSqlite()) return command.ExecuteNonQuery(); }
        public override object ExecuteScalar() { using (SqliteCommand command = ToSqlite()) return command.ExecuteScalar(); }

        /// <summary>The SQLite command: the rewritten text and the parameters with SQLite's value forms.</summary>
        private SqliteCommand ToSqlite()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");
            SqliteCommand command = new SqliteCommand(Rewrite(CommandText), Connection.Inner);
            SqlCeTransaction transaction = DbTransaction as SqlCeTransaction;
            if (transaction != null) command.Transaction = transaction.Inner;
            foreach (DbParameter p in parameters)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, ToSqliteValue(p.Value)));
            return command;
        }

        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

        private static object ToSqliteValue(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            // A double keeps only about 15 to 17 significant digits, so 12345678901234567.89m is
            // stored as about 1.2345678901234568E16. SQL CE keeps numeric values exact.
            if (value is decimal) return (double)(decimal)value;
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is char || value is Guid) return value.ToString();
            return value ?? DBNull.Value;
        }

        #region T-SQL to SQLite

        private const string IndexName = "CASE WHEN substr(name, 1, length(tbl_name) + 1) = tbl_name || '$' THEN substr(name, length(tbl_name) + 2) ELSE name END";
        private static readonly Dictionary<string, string> InformationSchema = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "INDEXES", "(SELECT tbl_name AS TABLE_NAME, " + IndexName + " AS INDEX_NAME FROM sqlite_master WHERE type = 'index')" },
            { "TABLES", "(SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')" },
            { "COLUMNS", "(SELECT m.name AS TABLE_NAME, c.name AS COLUMN_NAME, c.type AS DATA_TYPE, c.cid + 1 AS ORDINAL_POSITION, "
                       + "CASE WHEN c.\"notnull\" = 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE FROM sqlite_master m, pragma_table_info(m.name) c WHERE m.type = 'table')" },
        };

        /// <summary>Rewrites T-SQL into SQLite's dialect; string literals are kept out of the rewriting.</summary>
        internal static string Rewrite(string sql)
        {
            List<string> literals = new List<string>();
            sql = Regex.Replace(sql ?? "", @"(?<!\w)N?('(?:[^']|'')*')", m => { literals.Add(m.Groups[1].Value); return "\u0001" + (literals.Count - 1) + "\u0001"; });

            sql = Regex.Replace(sql, @"@@IDENTITY|SCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.(\w+)", m => InformationSchema.TryGetValue(m.Groups[1].Value, out string view) ? view : m.Value, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"^(\s*CREATE\s+(?:UNIQUE\s+)?(?:NONCLUSTERED\s+)?INDEX\s+)\[?(\w+)\]?(\s+ON\s+)\[?(\w+)\]?",
                                m => m.Groups[1].Value + "[" + m.Groups[4].Value + "$" + m.Groups[2].Value + "]" + m.Groups[3].Value + "[" + m.Groups[4].Value + "]", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"^(\s*DROP\s+INDEX\s+)\[?(\w+)\]?\.\[?(\w+)\]?", "$1[$2$$$3]", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE", RegexOptions.IgnoreCase))
            {
                // The IDENTITY(seed, increment) part is replaced along with the rest, so
                // AUTOINCREMENT starts at 1 and steps by 1. IDENTITY(100, 5) numbers rows 1, 2, 3
                // here, not 100, 105, 110 as in SQL CE.
                string identity = @"\b(?:BIG)?INT(?:EGER)?(?=(?:\s+NOT\s+NULL|\s+PRIMARY\s+KEY)*\s+IDENTITY)(?:\s+NOT\s+NULL|\s+PRIMARY\s+KEY|\s+IDENTITY(?:\s*\(\s*\d+\s*,\s*\d+\s*\))?)+";
                if (Regex.IsMatch(sql, identity, RegexOptions.IgnoreCase))
                    sql = Regex.Replace(Regex.Replace(sql, @",\s*(?:CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*\([^)]*\)", "", RegexOptions.IgnoreCase),
                                        identity, "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            }
            sql = RewriteFunctions(sql);
            sql = RewriteApply(sql);
            sql = RewriteTop(sql);

            return Regex.Replace(sql, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        private static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "YEAR", "%Y" }, { "MONTH", "%m" }, { "DAY", "%d" }, { "DAYOFYEAR", "%j" }, { "HOUR", "%H" }, { "MINUTE", "%M" }, { "SECOND", "%S" }
        };

        /// <summary>CONVERT(type, x) -> CAST(x AS affinity) (dates stay text, uncast); DATEPART and DATEADD -> strftime.</summary>
        private static string RewriteFunctions(string sql)
        {
            sql = RewriteCalls(sql, "CONVERT", args =>
            {
                // A third argument, the style, is dropped. SQL CE formats CONVERT(nvarchar, date,
                // 102) by that style, while here the stored date text is cast unchanged.
                string type = args[0].Trim().ToLowerInvariant();
                string affinity = type.Contains("char") || type.Contains("text") ? "TEXT"
                                : type.Contains("int") || type == "bit" ? "INTEGER"
                                : type.StartsWith("float") || type == "real" ? "REAL"
                                : type.StartsWith("decimal") || type.StartsWith("numeric") || type.Contains("money") ? "NUMERIC" : null;
                return affinity == null ? "(" + args[1] + ")" : "CAST(" + args[1] + " AS " + affinity + ")";
            });
            sql = RewriteCalls(sql, "DATEPART", args => args[0].Trim().Equals("MILLISECOND", StringComparison.OrdinalIgnoreCase)
                ? "CAST(substr(strftime('%f', " + args[1] + "), 4) AS INTEGER)"
                : "CAST(strftime('" + DateParts[args[0].Trim()] + "', " + args[1] + ") AS INTEGER)");
            // The result keeps the stored text form (no trailing zero fraction), so it compares equal to stored values.
            sql = RewriteCalls(sql, "DATEADD", args =>
            {
                string part = args[0].Trim().ToLowerInvariant();
                // Only parts that form SQLite modifiers (day, hour, minute, second, month, year)
                // and millisecond work here. Week, quarter or an abbreviation like dd becomes a
                // modifier such as 'dds', which strftime rejects with NULL, while SQL CE accepts
                // these parts.
                string modifier = part == "millisecond" || part == "ms" ? "((" + args[1] + ") / 1000.0) || ' seconds'" : "(" + args[1] + ") || ' " + part + "s'";
                return "rtrim(rtrim(strftime('%Y-%m-%d %H:%M:%f', " + args[2] + ", " + modifier + "), '0'), '.')";
            });
            // SQLite's length counts the trailing spaces that T-SQL LEN drops, so LEN('ab  ')
            // gives 2 in SQL CE and 4 here.
            return Regex.Replace(sql, @"\bLEN\s*\(", "length(", RegexOptions.IgnoreCase);
        }

        /// <summary>Replaces each call name(args) by rewrite(args), innermost and last calls first.</summary>
        private static string RewriteCalls(string sql, string name, Func<List<string>, string> rewrite)
        {
            Match m;
            while ((m = Regex.Matches(sql, @"\b" + name + @"\s*\(", RegexOptions.IgnoreCase).Cast<Match>().LastOrDefault()) != null)
            {
                int open = m.Index + m.Length - 1, close = ClosingParen(sql, open);
                sql = sql.Substring(0, m.Index) + rewrite(SplitArguments(sql.Substring(open + 1, close - open - 1))) + sql.Substring(Math.Min(close + 1, sql.Length));
            }
            return sql;
        }

        /// <summary>
        /// OUTER/CROSS APPLY (SELECT [TOP (1)] items FROM ...) AS [tN], which SQLite lacks, when the subquery gives one row
        /// (TOP (1), or aggregates without GROUP BY): the clause goes and each [tN].[item] becomes a scalar subquery.
        /// </summary>
        private static string RewriteApply(string sql)
        {
            Match m;
            int start = 0;
            while ((m = new Regex(@"\s(?:OUTER|CROSS)\s+APPLY\s*\(", RegexOptions.IgnoreCase).Match(sql, start)).Success)
            {
                start = m.Index + m.Length;
                int open = start - 1, close = ClosingParen(sql, open);
                string sub = sql.Substring(open + 1, close - open - 1);
                Match alias = Regex.Match(sql.Substring(close + 1), @"^\s*AS\s+(\[\w+\])");
                Match head = Regex.Match(sub, @"^\s*SELECT\s+(TOP\s*\(\s*1\s*\)\s*)?", RegexOptions.IgnoreCase);
                Match from = Regex.Matches(sub, @"\bFROM\b", RegexOptions.IgnoreCase).Cast<Match>().FirstOrDefault(f => ClosingParen(sub, f.Index) == sub.Length);
                if (!alias.Success || !head.Success || from == null) continue;
                string items = sub.Substring(head.Length, from.Index - head.Length), rest = sub.Substring(from.Index);
                bool aggregate = Regex.IsMatch(items, @"\b(COUNT|SUM|MIN|MAX|AVG)\s*\(", RegexOptions.IgnoreCase) && !Regex.IsMatch(rest, @"\bGROUP\s+BY\b", RegexOptions.IgnoreCase);
                // A multi-row APPLY, or one without an AS [alias] or a top-level FROM, is left as
                // written. SQLite then rejects it, although SQL CE runs it.
                if (!head.Groups[1].Success && !aggregate) continue;
                sql = sql.Substring(0, m.Index) + " " + sql.Substring(close + 1 + alias.Length);
                foreach (string item in SplitArguments(items))
                {
                    string column = Regex.Match(item, @"\[\w+\]\s*$").Value.Trim();
                    sql = sql.Replace(alias.Groups[1].Value + "." + column, "(SELECT " + head.Groups[1].Value + item + " " + rest + ")");
                }
                start = m.Index;
            }
            return sql;
        }

        /// <summary>SELECT [DISTINCT] TOP (n) ... -> SELECT [DISTINCT] ... LIMIT n, at the end of that SELECT.</summary>
        private static string RewriteTop(string sql)
        {
            foreach (Match m in Regex.Matches(sql, @"\bSELECT\s+(?:DISTINCT\s+)?(TOP\s*(?:\(([^()]*)\)|(\d+))\s*)", RegexOptions.IgnoreCase).Cast<Match>().Reverse())
            {
                Group top = m.Groups[1];
                string count = m.Groups[2].Success ? m.Groups[2].Value.Trim() : m.Groups[3].Value;
                int end = ClosingParen(sql, top.Index - 1);
                if (end == sql.Length) end = sql.TrimEnd(' ', '\t', '\r', '\n', ';').Length;
                sql = sql.Substring(0, top.Index) + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " LIMIT " + count + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>The index of the ')' that closes the parenthesis open at 'open' (or the end of the text).</summary>
        private static int ClosingParen(string sql, int open)
        {
            int depth = 0;
            for (int i = open + 1; i < sql.Length; i++)
            {
                if (sql[i] == '(') depth++;
                else if (sql[i] == ')' && depth-- == 0) return i;
            }
            return sql.Length;
        }

        private static List<string> SplitArguments(string text)
        {
            List<string> args = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                else if (text[i] == ',' && depth == 0) { args.Add(text.Substring(start, i - start)); start = i + 1; }
            }
            args.Add(text.Substring(start));
            return args;
        }

        #endregion
    }

    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader inner) { this.command = command; this.inner = inner; }

        public override int Depth => inner.Depth;
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => inner.IsClosed;
        public override int RecordsAffected => inner.RecordsAffected;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool Read() => inner.Read();
        public override bool NextResult() => inner.NextResult();
        public override void Close() { inner.Close(); command.Dispose(); }
        public override DataTable GetSchemaTable() => inner.GetSchemaTable();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override Type GetFieldType(int ordinal) => inner.GetFieldType(ordinal);
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        /// <summary>
        /// GetValue and the indexers return SQLite's raw Int64, Double or text. A datetime, decimal
        /// or bit column therefore comes back as string, Double or Int64, where SQL CE gives
        /// DateTime, Decimal or Boolean.
        /// </summary>
        public override object GetValue(int ordinal) => inner.GetValue(ordinal);
        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++) values[i] = GetValue(i);
            return count;
        }

        // SQLite hands out Int64, Double and text; each getter converts to the type that is asked for.
        private object Value(int ordinal) => inner.GetValue(ordinal);
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(Value(ordinal), CultureInfo.InvariantCulture);
        public override byte GetByte(int ordinal) => Convert.ToByte(Value(ordinal), CultureInfo.InvariantCulture);
        public override char GetChar(int ordinal) => Convert.ToString(Value(ordinal), CultureInfo.InvariantCulture)[0];
        public override short GetInt16(int ordinal) => Convert.ToInt16(Value(ordinal), CultureInfo.InvariantCulture);
        public override int GetInt32(int ordinal) => Convert.ToInt32(Value(ordinal), CultureInfo.InvariantCulture);
        public override long GetInt64(int ordinal) => Convert.ToInt64(Value(ordinal), CultureInfo.InvariantCulture);
        public override float GetFloat(int ordinal) => Convert.ToSingle(Value(ordinal), CultureInfo.InvariantCulture);
        public override double GetDouble(int ordinal) => Convert.ToDouble(Value(ordinal), CultureInfo.InvariantCulture);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(Value(ordinal), CultureInfo.InvariantCulture);
        public override string GetString(int ordinal) => Convert.ToString(Value(ordinal), CultureInfo.InvariantCulture);
        public override Guid GetGuid(int ordinal) { object v = Value(ordinal); return v is Guid ? (Guid)v : new Guid(v.ToString()); }
        public override DateTime GetDateTime(int ordinal)
        {
            object v = Value(ordinal);
            return v is DateTime ? (DateTime)v : DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
    }

    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }
        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        /// <summary>Creates a new, empty database file (an empty file is an empty SQLite database).</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.FilePath(LocalConnectionString);
            if (File.Exists(path))
                throw new IOException("The database file already exists. [ Data Source = " + path + " ]");
            // If the file already exists, this throws IOException where SQL CE throws
            // SqlCeException.
            SqliteConnection.CreateFile(path);
        }

        /// <summary>Rebuilds the indexes and the file (REINDEX, VACUUM); a different target receives the repaired copy.</summary>
        public void Repair(string connectionString, RepairOption options)
        {
            // The options argument is ignored. REINDEX and VACUUM run for every RepairOption, and
            // rows are neither recovered nor deleted one by one as the SQL CE options choose.
            string source = SqlCeConnection.FilePath(LocalConnectionString);
            string target = connectionString == null ? source : SqlCeConnection.FilePath(connectionString);
            using (SqlCeConnection connection = new SqlCeConnection(LocalConnectionString))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand("REINDEX; VACUUM;", connection.Inner))
                    command.ExecuteNonQuery();
                using (SqliteCommand command = new SqliteCommand("PRAGMA integrity_check", connection.Inner))
                    if (!"ok".Equals(command.ExecuteScalar()))
                        throw new InvalidOperationException("The database file " + source + " could not be repaired.");
            }
            if (Path.GetFullPath(target) != Path.GetFullPath(source))
                File.Copy(source, target, true);
        }

        public void Dispose() { }
    }
}
