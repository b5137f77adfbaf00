/*
 * Opens and, on first use, creates the local database named in App.config, then runs queries,
 * commands and transactional inserts on it. Every public method opens its own connection through
 * OpenConnection and disposes it before returning, so no connection is shared between calls.
 * OpenConnection caches the provider factory, which GetDataSetOLEDB also needs for its adapter.
 * BulkCopyAccess inserts only the columns that the target table has, and can put back rows removed
 * just before a failed insert.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sapphire.Ohu.BaseFramework.BusinessEntity;

namespace BeltaRia
{
    /// <summary>
    /// The local timetable database (it shipped as an Access file): queries, commands and bulk inserts
    /// through the provider that App.config names for "TimeTableLocalDB". The file is created from
    /// the schema TimeTableLocal.sql when it is missing.
    /// </summary>
    public class AppHelperClass
    {
        /// <summary>
        /// A missing entry leaves the setting null, so the first OpenConnection throws.
        /// </summary>
        public const string ConnectionName = "TimeTableLocalDB";

        /// <summary>
        /// Null until the first OpenConnection, which is why GetDataSetOLEDB creates its adapter
        /// only after opening the connection.
        /// </summary>
        private DbProviderFactory factory;
        private string connectionString;

        /// <summary>
        /// A relative Data Source is resolved against the application folder; for example,
        /// "data\tt.db" becomes BaseDirectory\data\tt.db. The file's existence is checked before
        /// Open, so the schema runs only for a file that was absent beforehand. The caller owns the
        /// open connection and must dispose it.
        /// </summary>
        private DbConnection OpenConnection()
        {
            if (factory == null)
            {
                ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConnectionName];
                factory = DbProviderFactories.GetFactory(setting.ProviderName);
                connectionString = setting.ConnectionString;
            }
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string file = Convert.ToString(builder["Data Source"]);
            if (!Path.IsPathRooted(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            }
            bool isNew = !File.Exists(file);
            builder["Data Source"] = file;
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = builder.ConnectionString;
            connection.Open();
            if (isNew)
            {
                CreateSchema(connection);
            }
            return connection;
        }

        /// <summary>
        /// The script is split at every ';' and blank pieces are dropped, so a ';' inside a
        /// statement would cut it in two. The statements run one by one without a transaction, and
        /// once the file exists, later opens do not run the script again.
        /// </summary>
        private static void CreateSchema(DbConnection connection)
        {
            using (Stream stream = typeof(AppHelperClass).Assembly.GetManifestResourceStream("BeltaRia.TimeTableLocal.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                foreach (string statement in reader.ReadToEnd().Split(';').Where(s => s.Trim().Length > 0))
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the query; values, where given, are its parameters @p0, @p1, ...
        /// </summary>
        public DataSet GetDataSetOLEDB(string sql, params object[] values)
        {
            using (DbConnection connection = OpenConnection())
            using (DbCommand command = connection.CreateCommand())
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                command.CommandText = sql;
                // Names follow argument order, so the first value binds to @p0; with no values the
                // query runs without parameters.
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@p" + i;
                    parameter.Value = values[i];
                    command.Parameters.Add(parameter);
                }
                adapter.SelectCommand = command;
                DataSet result = new DataSet();
                adapter.Fill(result);
                return result;
            }
        }

        /// <summary>
        /// Returns the provider's count of affected rows.
        /// </summary>
        public int ExecuteQueryCommand(string sql)
        {
            using (DbConnection connection = OpenConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts every row of the table into the table of that name, by the columns both have. If that
        /// fails, the saved rows, where given (those a delete just before removed), are inserted back
        /// and the error is passed on.
        /// </summary>
        public void BulkCopyAccess(DataTable table, string tableName, DataTable saved = null)
        {
            try
            {
                InsertRows(table, tableName);
            }
            catch when (saved != null)
            {
                InsertRows(saved, tableName);
                throw;
            }
        }

        private void InsertRows(DataTable table, string tableName)
        {
            using (DbConnection connection = OpenConnection())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                HashSet<string> targetColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                using (DbCommand schemaCommand = connection.CreateCommand())
                {
                    schemaCommand.Transaction = transaction;
                    schemaCommand.CommandText = "SELECT * FROM [" + tableName + "] WHERE 1 = 0";
                    using (DbDataReader reader = schemaCommand.ExecuteReader())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            targetColumns.Add(reader.GetName(i));
                        }
                    }
                }
                List<DataColumn> columns = table.Columns.Cast<DataColumn>().Where(c => targetColumns.Contains(c.ColumnName)).ToList();
                // With no shared columns, nothing is inserted, but the empty transaction still
                // commits.
                if (columns.Count > 0)
                {
                    using (DbCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = "INSERT INTO [" + tableName + "] (" + string.Join(", ", columns.Select(c => "[" + c.ColumnName + "]"))
                            + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                        for (int i = 0; i < columns.Count; i++)
                        {
                            DbParameter parameter = command.CreateParameter();
                            parameter.ParameterName = "@p" + i;
                            command.Parameters.Add(parameter);
                        }
                        foreach (DataRow row in table.Rows)
                        {
                            for (int i = 0; i < columns.Count; i++)
                            {
                                command.Parameters[i].Value = row[columns[i]];
                            }
                            command.ExecuteNonQuery();
                        }
                    }
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Fills the combo box from the query; with addSelect the "- Select -" row stands at index 0.
        /// </summary>
        public void LoadDropDownList(ComboBox comboBox, string sql, string keyField, string textField, bool addSelect)
        {
            // Keys are stored as strings, so SelectedValue is a string and the placeholder's is
            // "-1". DataSource is cleared before the new list is bound, so the old binding is
            // dropped first.
            List<DropDownManagerProperties> list = new List<DropDownManagerProperties>();
            if (addSelect)
            {
                list.Add(new DropDownManagerProperties { Key = "-1", Value = "- Select -" });
            }
            foreach (DataRow row in GetDataSetOLEDB(sql).Tables[0].Rows)
            {
                list.Add(new DropDownManagerProperties { Key = Convert.ToString(row[keyField]), Value = Convert.ToString(row[textField]) });
            }
            comboBox.DataSource = null;
            comboBox.DataSource = list;
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
        }
    }
}
