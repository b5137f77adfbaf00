// STAND-IN for the school ERP's SQL Server database: the SQLite file erp.db beside the program, reached
// through the SQL engine stand-in (provider "SqlEngine", which takes the T-SQL the program sends). When the
// file is missing it is created from ErpSchema.sql and filled from ErpSeed.sql (both embedded).
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace ErpServer
{
    /// <summary>
    /// Holds the ERP data in a file-backed database. EnsureCreated builds it once from two embedded
    /// scripts, Query and Table read from it, and Write runs a caller's statements in one
    /// transaction; reads and writes are serialized on Gate.
    /// </summary>
    public static class ErpDatabase
    {
        private static readonly ConnectionStringSettings Setting = ConfigurationManager.ConnectionStrings["ErpDatabase"];
        private static readonly DbProviderFactory Factory = DbProviderFactories.GetFactory(Setting.ProviderName);

        /// <summary>SQLite allows one writer at a time: the server runs one database call at a time.</summary>
        public static readonly object Gate = new object();

        public static string FilePath
        {
            get
            {
                string file = new DbConnectionStringBuilder { ConnectionString = Setting.ConnectionString }["Data Source"].ToString();
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            }
        }

        public static void EnsureCreated()
        {
            if (File.Exists(FilePath))
            {
                return;
            }
            try
            {
                using (DbConnection connection = Open())
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    foreach (string script in new[] { "ErpSchema.sql", "ErpSeed.sql" })
                    {
                        foreach (string statement in Statements(Resource(script)))
                        {
                            using (DbCommand command = Command(connection, statement))
                            {
                                command.Transaction = transaction;
                                command.ExecuteNonQuery();
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
            catch
            {
                // A failed build leaves no file behind, so the next EnsureCreated finds none and
                // builds again from the scripts instead of returning early.
                File.Delete(FilePath);
                throw;
            }
        }

        /// <summary>Runs SQL text as written (the raw-SQL web methods) and returns what it selects.</summary>
        public static DataSet Query(string sql, params object[] nameValuePairs)
        {
            lock (Gate)
            {
                using (DbConnection connection = Open())
                using (DbCommand command = Command(connection, sql, nameValuePairs))
                using (DbDataAdapter adapter = Factory.CreateDataAdapter())
                {
                    var result = new DataSet();
                    adapter.SelectCommand = command;
                    adapter.Fill(result);
                    return result;
                }
            }
        }

        public static DataTable Table(string sql, params object[] nameValuePairs)
        {
            return Query(sql, nameValuePairs).Tables[0];
        }

        /// <summary>Runs work in one transaction: every statement of a Create* call is stored, or none.</summary>
        public static T Write<T>(Func<Writer, T> work)
        {
            lock (Gate)
            {
                using (DbConnection connection = Open())
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    T result = work(new Writer(connection, transaction));
                    transaction.Commit();
                    return result;
                }
            }
        }

        public sealed class Writer
        {
            private readonly DbConnection connection;
            private readonly DbTransaction transaction;

            public Writer(DbConnection connection, DbTransaction transaction)
            {
                this.connection = connection;
                this.transaction = transaction;
            }

            public int Execute(string sql, params object[] nameValuePairs)
            {
                using (DbCommand command = Command(connection, sql, nameValuePairs))
                {
                    command.Transaction = transaction;
                    return command.ExecuteNonQuery();
                }
            }

            public object Scalar(string sql, params object[] nameValuePairs)
            {
                using (DbCommand command = Command(connection, sql, nameValuePairs))
                {
                    command.Transaction = transaction;
                    return command.ExecuteScalar();
                }
            }
        }

        public static DbConnection Open()
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = Setting.ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>A command with parameters given as name, value, name, value, ...</summary>
        public static DbCommand Command(DbConnection connection, string sql, params object[] nameValuePairs)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // A trailing name with no value is skipped, since the loop needs both i and i + 1; a
            // null value is sent as DBNull.
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = (string)nameValuePairs[i];
                parameter.Value = nameValuePairs[i + 1] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static string Resource(string name)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ErpServer." + name))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>The script's statements: each ends with ';' at the end of a line; '--' lines are comments.</summary>
        private static string[] Statements(string script)
        {
            string text = string.Join("\n", script.Split('\n').Where(line => !line.TrimStart().StartsWith("--")));
            return Regex.Split(text, @";[ \t\r]*\n").Select(s => s.Trim().TrimEnd(';')).Where(s => s.Length > 0).ToArray();
        }
    }
}
