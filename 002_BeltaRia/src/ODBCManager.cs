using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;

namespace BeltaRia
{
    /// <summary>
    /// This class implements methods to create a ODBC System DSN
    /// Configuration from your own application... 
    /// </summary>
    public static class ODBCManager
    {
        private const string ODBC_INI_REG_PATH = @"SOFTWARE\ODBC\ODBC.INI\";
        private const string ODBCINST_INI_REG_PATH = @"SOFTWARE\ODBC\ODBCINST.INI\";

        /// <summary>
        /// Writes a System DSN under HKEY_LOCAL_MACHINE, which needs rights to write that hive.
        /// </summary>
        public static void CreateDSN(string dsnName, string description, string server,
            string driverName, bool trustedConnection, string database)
        {

            // Every failure, including a missing driver key or one with no "Driver" value, is
            // passed on to the caller.
            try
            {
                // Look up the registry to verify the keys do not already exist.
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(ODBCINST_INI_REG_PATH + driverName);
                if (regKey == null)
                    throw new Exception(string.Format("ODBC Registry key for driver " +
                        "'{0}' does not exist", driverName));

                // The driver DLL path is copied from the driver's own key so the DSN points at the
                // same file.
                string driver = regKey.GetValue("Driver").ToString();


                // Add the ODBC Driver name.
                regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources");
                if (regKey == null) throw new Exception("ODBC Registry key for datasources does not exist");


                // Listing the name under "ODBC Data Sources" makes the DSN visible to ODBC; its
                // settings go in a key of the same name.
                regKey.SetValue(dsnName, driverName);

                // Add key name for the new data source name.

                regKey = Registry.LocalMachine.CreateSubKey(ODBC_INI_REG_PATH + dsnName);
                if (regKey == null) throw new Exception("ODBC Registry key for DSN was not created");

                regKey.SetValue("Driver", driver);
                regKey.SetValue("Description", description);
                // The Access-specific values below are written as fixed strings and one integer for
                // an Access driver; any other driver gets its server, database and trusted connection.
                if (driverName.Contains("Access"))
                {
                    regKey.SetValue("DBQ", database);
                    regKey.SetValue("DriverId", "25");
                    regKey.SetValue("FIL", "MS Access;");
                    regKey.SetValue("SafeTransactions", 0);
                }
                else
                {
                    regKey.SetValue("Server", server);
                    regKey.SetValue("Database", database);
                    regKey.SetValue("Trusted_Connection", trustedConnection ? "Yes" : "No");
                }
            }
            catch
            {
                throw;
            }
        }


        public static void RemoveDSN(string dsnName)
        {

            // The settings key is removed before the list entry; if either is missing the registry
            // call throws and nothing is caught here.
            Registry.LocalMachine.DeleteSubKeyTree(ODBC_INI_REG_PATH + dsnName);
            RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources");
            if (regKey == null) throw new Exception("ODBC Registry key for datasources does not exist");


            regKey.DeleteValue(dsnName);


        }

        public static bool DSNExists(string dsnName)
        {
            // Looks the name up in the data-source list.
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources");
            if (regKey == null) throw new Exception("ODBC Registry key for datasources does not exist");

            return (regKey.GetValue(dsnName) != null); ;
        }

        public static string[] GetInstalledDrivers()
        {

            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers");
            if (regKey == null) throw new Exception("ODBC Registry key for drivers does not exist");
            string[] driverNames = regKey.GetValueNames();



            List<string> allValuesExceptDefault = new List<string>();

            foreach (string driverName in driverNames)
            {
                // Leaves out an entry literally named "(Default)"; the unnamed default value shows
                // up as an empty string and is kept.
                if (driverName != "(Default)")
                {
                    allValuesExceptDefault.Add(driverName);
                }
            }

            return allValuesExceptDefault.ToArray();


        }

    }


}
