/*
 * Runs AppHelperClass against the local timetable database: executing statements, bulk copying
 * into a table, running Access SQL through OLE DB with the column types it returns, and filling a
 * combo box with a leading select row. Each test deletes the rows of its own group or schema id
 * before writing and again after reading. The assertions come after that cleanup, so a failed
 * assertion still leaves the table clean for reruns.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>
    /// The local timetable database as the timetable screens and LoginMaster reach it (AppHelperClass
    /// with App.config's TimeTableLocalDB, the file created from the embedded schema when missing).
    /// </summary>
    public class DataLayerTests
    {
        private readonly AppHelperClass cf = new AppHelperClass();

        [Fact]
        public void ExecuteQueryCommandThrowsOnABadStatement()
        {
            // LoginMaster probes for tBatchMaster.OrgGroupBatchId this way and adds the column when it throws.
            Assert.ThrowsAny<Exception>(() => cf.ExecuteQueryCommand("SELECT Top 1 NoSuchColumn From tBatchMaster"));
        }

        [Fact]
        public void BulkCopyAccessWritesAcceptedRowsAndCopesWithAnEmptyTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("OrgGroupId", typeof(int));
            table.Rows.Add(1, "A", "Alpha", 9101);
            table.Rows.Add(2, "B", "Beta", 9101);
            // After AcceptChanges the rows are no longer in the Added state, and the stored titles
            // show that BulkCopyAccess still writes them.
            table.AcceptChanges();

            cf.ExecuteQueryCommand("delete from tOrganizationMaster Where OrgGroupId=9101");
            cf.BulkCopyAccess(table, "tOrganizationMaster");
            // A table with no columns and no rows must neither throw nor disturb the rows already
            // copied.
            cf.BulkCopyAccess(new DataTable(), "tOrganizationMaster");

            DataTable stored = cf.GetDataSetOLEDB("SELECT Id,Title FROM tOrganizationMaster Where OrgGroupId=9101 ORDER BY Id").Tables[0];
            cf.ExecuteQueryCommand("delete from tOrganizationMaster Where OrgGroupId=9101");
            Assert.Equal(new[] { "Alpha", "Beta" }, stored.Rows.Cast<DataRow>().Select(r => r["Title"]));
        }

        [Fact]
        public void GetDataSetOLEDBRunsAccessSqlAndReturnsTheTypesTheTimetableReads()
        {
            // GetDataSetOLEDB also runs non-queries such as delete and insert, and "delete *" is
            // Access syntax.
            cf.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=9102");
            // The values are matched to columns by position, so this insert depends on the table's
            // column order.
            cf.GetDataSetOLEDB("Insert Into tTimeTable Values (1, 9102, 101, 12, 7, 2, 3, 1, '#FF0000', 0, 0)");

            DataRow row = cf.GetDataSetOLEDB("Select * from tTimeTable Where TimeTableSchemaId=9102").Tables[0].Rows[0];
            cf.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=9102");
            // The timetable reads these with DataRow.Field<T>, which throws unless T is the column's type.
            Assert.Equal(101L, row["EmployeeId"]);
            // Boxed values compare by type as well as value: 12 is an int, the byte cells need
            // casts, and the employee id is a long.
            Assert.Equal(12, row["DivisionId"]);
            Assert.Equal((byte)2, row["DAyId"]);
            Assert.Equal((byte)3, row["LectureNumber"]);
            Assert.Equal((byte)1, row["LockNo"]);
            Assert.Equal(false, row["IsBreak"]);
        }

        [Fact]
        public void LoadDropDownListPutsTheSelectRowAtIndexZero()
        {
            cf.ExecuteQueryCommand("delete from tBatchMaster Where OrgGroupId=9103");
            // One batch for org 9103 means the query below returns exactly one data row.
            cf.ExecuteQueryCommand("INSERT INTO tBatchMaster (Id, Title, OrgId, OrgGroupId) VALUES (5, '2024-25', 9103, 9103)");
            using (Form form = new Form())
            {
                ComboBox combo = new ComboBox();
                form.Controls.Add(combo);
                cf.LoadDropDownList(combo, "SELECT Id,Title FROM [tBatchMaster] Where OrgId = 9103 ORDER BY Title", "Id", "Title", true);
                // The rows are deleted before the assertions, and the combo box keeps the items it
                // has already loaded.
                cf.ExecuteQueryCommand("delete from tBatchMaster Where OrgGroupId=9103");

                // Two items: the select row added because the last argument is true, then the one
                // batch.
                Assert.Equal(2, combo.Items.Count);
                Assert.Equal("- Select -", combo.GetItemText(combo.Items[0]));
                combo.SelectedIndex = 1;
                // The value member is Id, so selecting the batch row yields its id as the string
                // "5".
                Assert.Equal("5", combo.SelectedValue);
            }
        }
    }
}
