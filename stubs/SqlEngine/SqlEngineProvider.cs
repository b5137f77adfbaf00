// STAND-IN for the database engines this program reaches: SQL Server (the ERP database, through
// DbProviderFactories) and the Access engine behind the local timetable file (OLE DB). Neither can be had
// here, so this ADO.NET provider runs everything on SQLite (Mono.Data.Sqlite, which ships with Mono).
// The command turns the T-SQL and Access SQL forms the program sends into SQLite's (SqlTranslator) and
// hands everything else to SQLite unchanged; what SQLite cannot run fails with its error.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlEngine
{
    /// <summary>
    /// CreateCommandBuilder is not overridden, so this factory gives null when asked for a command
    /// builder, whereas SqlClientFactory gives a SqlCommandBuilder.
    /// </summary>
    public sealed class SqlEngineProviderFactory : DbProviderFactory
    {
        public static readonly SqlEngineProviderFactory Instance = new SqlEngineProviderFactory();

        public override DbConnection CreateConnection() { return new SqlEngineConnection(); }
        public override DbCommand CreateCommand() { return new SqlEngineCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new SqlEngineDataAdapter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new SqliteConnectionStringBuilder(); }
    }

    public sealed class SqlEngineDataAdapter : DbDataAdapter
    {
    }

    /// <summary>
    /// A SQLite connection whose relative "Data Source" is a file in the program's base directory.
    /// </summary>
    public sealed class SqlEngineConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString = "";

        public SqlEngineConnection() { }
        public SqlEngineConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object source;
                if (builder.TryGetValue("Data Source", out source))
                {
                    string file = Convert.ToString(source);
                    if (file != ":memory:" && !Path.IsPathRooted(file))
                    {
                        builder["Data Source"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                    }
                }
                Inner.ConnectionString = builder.ConnectionString;
            }
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new SqlEngineCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Whether the database holds a table or view of that name (any letter case).</summary>
        internal bool HasTable(string name)
        {
            using (SqliteCommand command = Inner.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type IN ('table', 'view') AND name = @name COLLATE NOCASE";
                command.Parameters.Add(new SqliteParameter("@name", name));
                return Convert.ToInt64(command.ExecuteScalar()) > 0;
            }
        }
    }

    /// <summary>
    /// Translates its text before SQLite runs it; a batch with IF ... BEGIN ... END runs branch by branch.
    /// </summary>
    public sealed class SqlEngineCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private SqlEngineConnection connection;
        private string translatedFrom; // the text last translated without IF, and what it came to
        private string translated;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlEngineConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel() { inner.Cancel(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Prepare does nothing in this stub, whereas SqlClient's Prepare prepares the command on
        /// the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override int ExecuteNonQuery()
        {
            Translate();
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            Translate();
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Translate();
            return inner.ExecuteReader(behavior);
        }

        /// <summary>
        /// Sets the inner SQLite command's text. IF conditions are decided here, on this connection, and the
        /// statements before each IF that are no queries run first, so that the condition sees what they did.
        /// </summary>
        private void Translate()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                // SQL Server runs a named stored procedure, but this stub throws for any
                // StoredProcedure command before it touches the database.
                throw new NotSupportedException("Stored procedure '" + CommandText + "' cannot run: the SQL engine stand-in (SQLite) has no stored procedures.");
            }
            if (connection == null)
            {
                throw new InvalidOperationException("The command has no connection.");
            }
            inner.CommandType = CommandType.Text;
            if (translatedFrom != null && translatedFrom == CommandText)
            {
                inner.CommandText = translated;
                return;
            }
            SqlTranslator translator = new SqlTranslator(connection.HasTable);
            List<string> statements = new List<string>();
            bool decided = translator.Run(CommandText ?? "", statements, condition => IsTrue(condition, statements));
            if (statements.Count > 0 && SqlTranslator.IsQuery(statements[statements.Count - 1]))
            {
                statements[statements.Count - 1] = KeepIsNullTypes(statements[statements.Count - 1]);
            }
            inner.CommandText = string.Join(";\n", statements);
            translatedFrom = decided ? null : CommandText;
            translated = inner.CommandText;
        }

        /// <summary>
        /// T-SQL's ISNULL(column, x) keeps the column's type (a bit stays a bit); SQLite's IFNULL gives a plain
        /// number. A TYPES line before the query gives each such result column the declared type of its column.
        /// </summary>
        private string KeepIsNullTypes(string query)
        {
            Match select = Regex.Match(query, @"^\s*SELECT\s+(?:DISTINCT\s+)?", RegexOptions.IgnoreCase);
            if (!select.Success || query.IndexOf("IFNULL", StringComparison.OrdinalIgnoreCase) < 0)
            {
                return query;
            }
            List<string> items = new List<string>();
            int depth = 0, start = select.Length, i = start;
            for (; i < query.Length; i++)
            {
                char c = query[i];
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == '\'') i = query.IndexOf('\'', i + 1) < 0 ? query.Length : query.IndexOf('\'', i + 1);
                else if (depth == 0 && c == ',') { items.Add(query.Substring(start, i - start)); start = i + 1; }
                else if (depth == 0 && Regex.IsMatch(query.Substring(i), @"^FROM\b", RegexOptions.IgnoreCase) && !char.IsLetterOrDigit(query[i - 1])) break;
            }
            items.Add(query.Substring(start, Math.Min(i, query.Length) - start));
            List<string> tables = Regex.Matches(query, @"\b(?:FROM|JOIN)\s+\[?(\w+)\]?", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            string[] types = new string[items.Count];
            bool any = false;
            for (int k = 0; k < items.Count; k++)
            {
                Match isNull = Regex.Match(items[k], @"^\s*IFNULL\s*\(\s*(?:(?:MIN|MAX)\s*\(\s*)?(?:[\w\[\]]+\.)*\[?(\w+)\]?\s*\)?\s*,", RegexOptions.IgnoreCase);
                types[k] = isNull.Success ? DeclaredType(tables, isNull.Groups[1].Value) : "";
                any |= types[k] != "";
                // '' converted to a date is SQL Server's 1900-01-01.
                if (types[k].StartsWith("DATE", StringComparison.OrdinalIgnoreCase) && Regex.IsMatch(items[k], @",\s*''\s*\)"))
                {
                    query = query.Replace(items[k], Regex.Replace(items[k], @",\s*''\s*\)", ",'1900-01-01 00:00:00')"));
                }
            }
            return any ? "TYPES " + string.Join(", ", types) + ";\n" + query : query;
        }

        private string DeclaredType(List<string> tables, string column)
        {
            foreach (string table in tables)
            {
                using (SqliteCommand command = connection.Inner.CreateCommand())
                {
                    command.CommandText = "PRAGMA table_info(\"" + table.Replace("\"", "") + "\")";
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            if (string.Equals(Convert.ToString(reader["name"]), column, StringComparison.OrdinalIgnoreCase))
                            {
                                return Regex.Replace(Convert.ToString(reader["type"]), @"\(.*", "");
                            }
                        }
                    }
                }
            }
            return "";
        }

        private bool IsTrue(string condition, List<string> pending)
        {
            using (SqliteCommand command = connection.Inner.CreateCommand())
            {
                command.Transaction = inner.Transaction;
                foreach (SqliteParameter parameter in inner.Parameters)
                {
                    command.Parameters.Add((SqliteParameter)((ICloneable)parameter).Clone());
                }
                // Statements ahead of an IF run here, while the command text is still being built,
                // not when the batch is executed. SQL Server runs the whole batch on the server in
                // one go. Here, rows those statements change are left out of the count
                // ExecuteNonQuery returns, and the statements stay done even if the later
                // execution fails, unless a transaction is rolled back.
                for (int i = 0; i < pending.Count; i++)
                {
                    if (!SqlTranslator.IsQuery(pending[i]))
                    {
                        command.CommandText = pending[i];
                        command.ExecuteNonQuery();
                        pending.RemoveAt(i--);
                    }
                }
                command.CommandText = "SELECT CASE WHEN " + condition + " THEN 1 ELSE 0 END";
                return Convert.ToInt64(command.ExecuteScalar()) == 1;
            }
        }
    }
}
