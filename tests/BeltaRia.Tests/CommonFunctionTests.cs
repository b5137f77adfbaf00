/*
 * Exercises three helpers against real WinForms controls and the machine registry: combo box
 * loading through CommonFunctionWin, DSN creation, lookup and removal through ODBCManager, and a
 * non-public static text helper reached by reflection. The registry test deletes whatever keys it
 * created in a finally block, so a failed assertion leaves no entries behind.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>
    /// CommonFunctionWin's combo box loaders, ODBCManager on Mono's file-backed registry, and Utils.
    /// </summary>
    public class CommonFunctionTests
    {
        private readonly CommonFunctionWin cf = new CommonFunctionWin();

        /// <summary>
        /// Builds the LoadDropDown descriptor the loader takes: the combo box, the source table,
        /// the value column, the display column and the filter condition.
        /// </summary>
        private static LoadDropDown Load(ComboBox combo, string table, string key, string field, string condition)
        {
            return new LoadDropDown { ComboBoxControlName = combo, TableName = table, KeyFieldName = key, FieldName = field, Condition = condition };
        }

        /// <summary>
        /// Returns a two-column table whose single row has Id "7" and the given title, so two calls
        /// differ only in the display text.
        /// </summary>
        private static DataTable Table(string title)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id");
            table.Columns.Add("Title");
            table.Rows.Add("7", title);
            return table;
        }

        [Fact]
        public void LoadComboBoxWithDataSetReloadsABoundComboBox()
        {
            using (Form form = new Form())
            {
                ComboBox combo = new ComboBox();
                form.Controls.Add(combo);
                // Loading twice checks that the second call replaces the first data source. Index
                // 1 is read because the table has one row, so index 0 holds an entry the loader
                // puts ahead of the data.
                cf.LoadComboBoxWithDataSet(Load(combo, "T", "Id", "Title", ""), Table("Old"));
                cf.LoadComboBoxWithDataSet(Load(combo, "T", "Id", "Title", ""), Table("New"));
                Assert.Equal("New", combo.GetItemText(combo.Items[1]));
            }
        }

        [Fact]
        public void OdbcManagerCreatesFindsAndReportsDataSources()
        {
            // The random eight-character suffix keeps the DSN and driver names apart from existing
            // entries and from earlier runs.
            string name = "C2Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Picks the shallowest of the three keys that does not exist yet, so one tree delete
            // removes everything the test adds. For example, if SOFTWARE exists but SOFTWARE\ODBC
            // does not, the whole ODBC tree goes. If all three already exist, First throws before
            // the try.
            string made = new[] { "SOFTWARE", @"SOFTWARE\ODBC", @"SOFTWARE\ODBC\ODBCINST.INI\" + name + " Driver" }.First(k => Registry.LocalMachine.OpenSubKey(k) == null);
            try
            {
                // Before the driver is registered, a DSN that names it must fail to be created.
                Assert.ThrowsAny<Exception>(() => ODBCManager.CreateDSN(name, "Test", "localhost", name + " Missing Driver", true, "erp"));
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\" + name + " Driver").SetValue("Driver", "/usr/lib/libtest.so");
                ODBCManager.CreateDSN(name, "Test DSN", "localhost", name + " Driver", true, "erp");

                RegistryKey dsn = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBC.INI\" + name);
                // The DSN key holds the server and description as passed, "Yes" for the true
                // trusted flag, and no DriverId value.
                Assert.Equal(new object[] { "localhost", "Test DSN", "Yes", null }, new[] { "Server", "Description", "Trusted_Connection", "DriverId" }.Select(v => dsn.GetValue(v)));
                Assert.True(ODBCManager.DSNExists(name));
                // Only data sources count, so the driver's own name is not reported.
                Assert.False(ODBCManager.DSNExists(name + " Driver"));
                ODBCManager.RemoveDSN(name);
                Assert.False(ODBCManager.DSNExists(name));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(made, false);
            }
        }

        [Fact]
        public void RipOffDescriptionKeepsTextWithoutABodyTag()
        {
            MethodInfo rip = typeof(CommonFunctionWin).Assembly.GetType("BeltaRia.Utils").GetMethod("RipOffDescription", BindingFlags.Static | BindingFlags.NonPublic);
            // Text without a body tag comes back trimmed. With the tags, only the inner text is
            // kept, even when the opening and closing tags differ in case.
            Assert.Equal("Plain text", rip.Invoke(null, new object[] { " Plain text " }));
            Assert.Equal("Hi", rip.Invoke(null, new object[] { "<body>Hi</BODY>" }));
        }
    }
}
