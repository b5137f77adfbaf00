/*
 * Runs a query on a configured database and returns everything it selects as a DataSet. Each call
 * builds a fresh DataBase for the named connection string, prepares a text or stored-procedure
 * command, and lets DataBase.ExecuteDataSet open, fill and close the connection.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.DataAccess.Framework.BaseDA;

namespace Sapphire.Ohu.BaseFramework.Utilities
{
    /// <summary>
    /// Runs SQL text or a stored procedure on a named database and returns what it selects.
    /// </summary>
    public class CommonFunctions
    {
        public DataSet GetDataset(string sql)
        {
            // Uses the connection string named by DataBase.DefaultConnectionName.
            return GetDatasetWithConnection(DataBase.DefaultConnectionName, sql);
        }

        public DataSet GetDatasetWithConnection(string connectionName, string sql)
        {
            DataBase dataBase = new DataBase(connectionName);
            using (DbCommand command = dataBase.GetSqlStringCommand(sql))
            {
                return dataBase.ExecuteDataSet(command);
            }
        }

        public DataSet GetDatasetFromSpWithConnection(string connectionName, string storedProcedureName, List<DataParameter> parameters)
        {
            DataBase dataBase = new DataBase(connectionName);
            using (DbCommand command = dataBase.GetStoredProcCommand(storedProcedureName))
            {
                // A null list throws here; an empty list runs the procedure with no parameters.
                foreach (DataParameter parameter in parameters)
                {
                    // Each DataParameter becomes an input parameter; AddInParameter sends a null
                    // Value as DBNull.
                    dataBase.AddInParameter(command, parameter.Name, parameter.DataType, parameter.Value);
                }
                return dataBase.ExecuteDataSet(command);
            }
        }
    }
}
