/*
 * Looks up one entry of the application's connectionStrings section and keeps its provider factory
 * and connection text. It builds connections, commands and parameters from that provider, so
 * callers stay provider-neutral. ExecuteDataSet opens a new connection for each call and closes it
 * before returning, while ExecuteReader hands the open connection over to the reader.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Sapphire.Ohu.DataAccess.Framework.BaseDA
{
    /// <summary>
    /// Reaches one named database of App.config's connectionStrings through the ADO.NET provider it names.
    /// </summary>
    public class DataBase
    {
        /// <summary>
        /// The name looked up by the parameterless constructor and by CommonFunctions.GetDataset.
        /// </summary>
        public const string DefaultConnectionName = "DefaultConnection";

        private readonly DbProviderFactory factory;
        private readonly string connectionString;

        public DataBase() : this(DefaultConnectionName)
        {
        }

        public DataBase(string connectionName) : this(connectionName, false)
        {
        }

        public DataBase(string connectionName, bool isWebDatabase)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[connectionName];
            // A missing entry fails when the object is built, not at the first query.
            if (setting == null)
            {
                throw new ConfigurationErrorsException("The connection string '" + connectionName + "' is not set.");
            }
            // GetFactory throws if this provider invariant name is not registered with
            // DbProviderFactories.
            factory = DbProviderFactories.GetFactory(setting.ProviderName);
            connectionString = setting.ConnectionString;
        }

        public DbConnection CreateConnection()
        {
            DbConnection connection = factory.CreateConnection();
            // Every connection is new and unopened; whoever receives it opens and disposes it.
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            // A null value becomes DBNull, the value ADO.NET providers need in order to send SQL
            // NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// The reader keeps its connection open until it is closed.
        /// </summary>
        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            DbConnection connection = CreateConnection();
            try
            {
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandType = commandType;
                command.CommandText = commandText;
                // CloseConnection ties the connection's lifetime to the reader, so the caller must
                // close or dispose the returned reader to free it.
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // The connection is disposed here only on failure; on success the reader owns it.
                connection.Dispose();
                throw;
            }
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                DataSet result = new DataSet();
                using (DbDataAdapter adapter = factory.CreateDataAdapter())
                {
                    adapter.SelectCommand = command;
                    // Fill adds one DataTable per result set, named Table, Table1 and so on, so a
                    // batch of two SELECTs gives two tables.
                    adapter.Fill(result);
                }
                // The using block closes the connection before the filled, disconnected DataSet
                // reaches the caller.
                return result;
            }
        }
    }
}
