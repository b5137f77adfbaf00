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

            // Every failure, including a driver key with no "Driver" value, is swallowed, so the
            // caller cannot tell whether the DSN was created.
            try
            {
                // Look up the registry to verify the keys do not already exist.
                RegistryKey regKey = Registry.LocalMachine.CreateSubKey(ODBCINST_INI_REG_PATH + driverName);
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

                regKey.SetValue("DBQ", database);
                regKey.SetValue("Driver", driver);
                // The Access-specific values below are written as fixed strings and one integer,
                // whatever driver name is passed.
                regKey.SetValue("DriverId", "25");
                regKey.SetValue("FIL", "MS Access;");
                regKey.SetValue("SafeTransactions", 0);
            }
            catch
            {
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
            // Looks the name up in the installed-driver list, not in the data-source list.
            RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers");
            if (regKey == null) throw new Exception("ODBC Registry key for drivers does not exist");

            return (regKey.GetValue(dsnName) != null); ;
        }

        public static string[] GetInstalledDrivers()
        {

            RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers");
            if (regKey == null) throw new Exception("ODBC Registry key for drivers does not exist");
            string[] driverNames = regKey.GetValueNames();



            List<string> allValuesExceptDefault = new List<string>();

            foreach (string driveName in driverNames)
            {
                // Leaves out an entry literally named "(Default)"; the unnamed default value shows
                // up as an empty string and is kept.
                if (driveName != "(Default)")
                {
                    allValuesExceptDefault.Add(driveName);
                }
            }

            return allValuesExceptDefault.ToArray();


        }

    }


}
