/*
 * Screen<T> opens one Tally screen inside a single main window kept in Data.Main. It captures that
 * screen's message boxes, and each lookup or click is followed by pumping the message loop. Data
 * runs SQL on the ERP through the web service's receipt-list method and queries Tally through its
 * configured DSN and port. Unique gives names that no earlier run used. Each mapping test picks a
 * batch and book, edits grid rows, saves, and then checks both the stored ERP row and the ledger
 * group Tally reports. Finally blocks delete or reset the mapping rows the test wrote.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BeltaRia.TallySyncWebReference;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>
    /// A Tally screen opened as the program opens it behind the refused module permission, in the one main window of
    /// the test run (under Mono a second MDIParent1 in one process loops in its MDI layout).
    /// </summary>
    internal sealed class Screen<T> : IDisposable where T : Form
    {
        /// <summary>
        /// Captures the boxes shown while this screen is in use. Dispose ends the capture.
        /// </summary>
        public readonly MessageBoxes Boxes;
        public readonly T Form;

        public Screen()
        {
            // The main window is created and shown once, with its startup boxes absorbed by a
            // separate capture, and every later screen reuses it.
            if (Data.Main == null)
            {
                Data.Main = new MDIParent1();
                using (new MessageBoxes())
                {
                    Data.Main.Show();
                    // Lets queued startup work run before the first screen opens.
                    Application.DoEvents();
                }
            }
            // The capture starts before the form opens, so boxes raised while it loads are
            // recorded too.
            Boxes = new MessageBoxes();
            Data.Main.ShowOrActivateForm<T>();
            // Single requires the new screen to be the only MDI child at this point.
            Form = (T)Data.Main.MdiChildren.Single();
            Application.DoEvents();
        }

        /// <summary>
        /// Find also searches nested controls. Single throws when the name matches no control or
        /// several.
        /// </summary>
        public C Get<C>(string name) where C : Control { return (C)Form.Controls.Find(name, true).Single(); }
        public DataGridView Grid { get { return Get<DataGridView>("dataGridView1"); } }
        /// <summary>
        /// Convert.ToString turns each cell value into text and gives an empty string for null.
        /// </summary>
        public string[] Column(string name) { return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray(); }
        /// <summary>
        /// Single throws unless exactly one row holds the value, so the values tests look up must
        /// be unique in the grid.
        /// </summary>
        public DataGridViewRow Row(string column, string value) { return Grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[column].Value) == value); }

        public void Pick(string combo, string text)
        {
            ComboBox box = Get<ComboBox>(combo);
            // FindStringExact returns -1 for unknown text, which clears the selection instead of
            // failing.
            box.SelectedIndex = box.FindStringExact(text);
            // Lets the selection handlers and any list reloads finish before the next step.
            Application.DoEvents();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Only the capture ends here. The form stays open in the main window.
            Boxes.Dispose();
        }
    }

    /// <summary>The stand-ins' data: the ERP's through its raw-SQL web method, Tally's through its data source.</summary>
    internal static class Data
    {
        public static MDIParent1 Main;
        /// <summary>
        /// Erp returns the first table of the result, and ErpRun is for statements whose result is
        /// not needed.
        /// </summary>
        public static DataTable Erp(string sql) { return new TallySyncWebService().GetFeeReceiptList(sql).Tables[0]; }
        public static void ErpRun(string sql) { new TallySyncWebService().GetFeeReceiptList(sql); }

        public static DataTable Tally(string sql)
        {
            // The connection target is the configured DSN followed by the port setting.
            return new TallySapphire.TallySapphire().TallyRequest(ConfigurationManager.AppSettings["TallyODBCDSN"] + ConfigurationManager.AppSettings["TallyODBCPort"], sql).Tables[0];
        }

        /// <summary>
        /// Appends six hex characters of a new GUID, for example "Hostel Bank 3f9a1c", so ledgers
        /// created in Tally by earlier runs never match.
        /// </summary>
        public static string Unique(string name) { return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6); }
    }

    public class TallyMappingTests
    {
        [Fact]
        public void ReceiptBookCompanyMappingListsTheBatchsBooksAndSavesCompanyAndLedgers()
        {
            string bank = Data.Unique("Hostel Bank");
            try
            {
                using (var s = new Screen<ReceiptBookCompanyMapping>())
                {
                    // Picking the batch fills the grid with that batch's receipt books.
                    s.Pick("BatchComboBox", "2024-25");
                    Assert.Equal(new[] { "Main Fee Book", "Transport Fee Book", "Hostel Fee Book" }, s.Column("ReceiptBookName"));
                    Assert.Equal("Demo School", s.Row("ReceiptBookName", "Main Fee Book").Cells["CompanyName"].Value);

                    DataGridViewRow hostel = s.Row("ReceiptBookName", "Hostel Fee Book");
                    hostel.Cells["CompanyName"].Value = "Demo School";
                    hostel.Cells["CashLedgerName"].Value = "Cash";
                    hostel.Cells["BankLedgerName"].Value = bank;
                    // Saving the hostel row stores the mapping and creates the new bank ledger in
                    // Tally.
                    s.Click("SaveButton");

                    Assert.Equal("Record Updated", s.Boxes.All);
                    // Book 3 in batch 12 is the row the save wrote, and its company and bank
                    // ledger must match the grid.
                    DataRow stored = Data.Erp("SELECT CompanyName, BankLedgerName FROM sTally.tReceiptBookCompanyMapping WHERE ReceiptBookId = 3 AND OrgGroupBatchId = 12").Rows[0];
                    Assert.Equal(new object[] { "Demo School", bank }, stored.ItemArray);
                    Assert.Equal("Bank Accounts", Data.Tally("SELECT $Parent FROM Ledger WHERE $Name = '" + bank + "'").Rows[0][0]);
                }
            }
            finally
            {
                // Only the ERP mapping is deleted. The Tally ledger remains, which is why its name
                // is unique per run.
                Data.ErpRun("DELETE FROM sTally.tReceiptBookCompanyMapping WHERE ReceiptBookId = 3 AND OrgGroupBatchId = 12");
            }
        }

        [Fact]
        public void ReceiptBookCompanyMappingKeepsALockedRowLockedAndAsksForABatch()
        {
            using (var s = new Screen<ReceiptBookCompanyMapping>())
            {
                s.Pick("BatchComboBox", "2023-24");
                // The earlier batch's Main Fee Book row is locked: its lock cell is read-only
                // while the cheque ledger stays editable.
                Assert.True(s.Row("ReceiptBookName", "Main Fee Book").Cells["IsLocked"].ReadOnly);
                Assert.False(s.Row("ReceiptBookName", "Main Fee Book").Cells["ChequeLedgerName"].ReadOnly);

                // Going back to the select row and saving must ask for a batch.
                s.Pick("BatchComboBox", "- Select -");
                s.Click("SaveButton");
                Assert.Equal("Please Select Batch", s.Boxes.All);
            }
        }

        [Fact]
        public void FeeHeadLedgerMappingListsTheBooksFeeHeadsAndCreatesTheirLedgers()
        {
            string ledger = Data.Unique("Term Fee");
            try
            {
                using (var s = new Screen<FeeHeadLedgerMapping>())
                {
                    s.Pick("BatchComboBox", "2024-25");
                    s.Pick("ReceiptBookComboBox", "Main Fee Book");
                    Assert.Equal(new[] { "Tuition Fee", "Term Fee", "Computer Fee" }, s.Column("FeeHeadName"));
                    // Tuition Fee is already mapped to a ledger of the same name.
                    Assert.Equal("Tuition Fee", s.Row("FeeHeadName", "Tuition Fee").Cells["LedgerName"].Value);

                    s.Row("FeeHeadName", "Term Fee").Cells["LedgerName"].Value = ledger;
                    s.Click("SaveButton");

                    // Contains accepts the message alongside any other text the save shows.
                    Assert.Contains("Record Updated", s.Boxes.All);
                    // The mapping is stored with ReceiptBookId 0, not the selected book's id.
                    Assert.Equal(ledger, Data.Erp("SELECT LedgerName FROM sTally.tFeeLedgerMapping WHERE FeeId = 2 AND ReceiptBookId = 0").Rows[0][0]);
                    Assert.Equal("Direct Incomes", Data.Tally("SELECT $Parent FROM Ledger WHERE $Name = '" + ledger + "'").Rows[0][0]);
                }
            }
            finally
            {
                // Deletes both fee 2 and fee 3 mappings, since the save may write more than the
                // edited row.
                Data.ErpRun("DELETE FROM sTally.tFeeLedgerMapping WHERE FeeId IN (2, 3)");
            }
        }

        [Fact]
        public void FeeHeadLedgerMappingWithTheTallyCheckSkipsLedgersTallyLacks()
        {
            string missing = Data.Unique("Term Fee");
            try
            {
                using (var s = new Screen<FeeHeadLedgerMapping>())
                {
                    s.Pick("BatchComboBox", "2024-25");
                    s.Pick("ReceiptBookComboBox", "Main Fee Book");
                    // With the Tally check on, a ledger name Tally lacks is reported by name, and
                    // it is neither stored in the ERP nor created in Tally.
                    s.Get<CheckBox>("IsCheckLedgerNameWithTally").Checked = true;
                    s.Row("FeeHeadName", "Term Fee").Cells["LedgerName"].Value = missing;
                    s.Click("SaveButton");

                    Assert.Contains("Ledger Name '" + missing + "' Not Match With Tally Ledger Name.", s.Boxes.All);
                    Assert.Equal(0, Data.Erp("SELECT FeeId FROM sTally.tFeeLedgerMapping WHERE FeeId = 2").Rows.Count);
                    Assert.Equal(0, Data.Tally("SELECT $Name FROM Ledger WHERE $Name = '" + missing + "'").Rows.Count);
                }
            }
            finally
            {
                Data.ErpRun("DELETE FROM sTally.tFeeLedgerMapping WHERE FeeId IN (2, 3)");
            }
        }

        [Fact]
        public void FeeHeadLedgerMappingOfALockedBatchCannotSave()
        {
            using (var s = new Screen<FeeHeadLedgerMapping>())
            {
                s.Pick("BatchComboBox", "2023-24");
                // A locked batch disables Save, and picking an open batch enables it again.
                Assert.False(s.Get<Button>("SaveButton").Enabled);
                s.Pick("BatchComboBox", "2024-25");
                Assert.True(s.Get<Button>("SaveButton").Enabled);
            }
        }

        [Fact]
        public void StudentLedgerMappingListsTheBooksStudentsAndSavesTheirLedgersInErpAndTally()
        {
            string ledger = Data.Unique("Diya Patel");
            try
            {
                using (var s = new Screen<StudentLedgerMappingForm>())
                {
                    s.Pick("BatchComboBox", "2024-25");
                    s.Pick("ReceiptBookComboBox", "Main Fee Book");
                    Assert.Contains("Diya Patel", s.Column("StudentName"));
                    // More than one row shows the book lists other students besides the one
                    // edited.
                    Assert.True(s.Grid.Rows.Count > 1);

                    s.Row("StudentName", "Diya Patel").Cells["LedgerName"].Value = ledger;
                    s.Click("SaveButton");

                    // Either message is accepted, since the row may be newly saved or already
                    // mapped.
                    Assert.Matches("^(StudentLedger Mapping successfully Done!!!|Record Updated)$", s.Boxes.All);
                    // The save keeps the company the row held.
                    Assert.Equal(new[] { ledger, "Demo School", "1" }, Data.Erp("SELECT LedgerName, CompanyName, OrgId FROM sTally.tStudentLedgerMapping WHERE StudentId = 2 AND ReceiptBookId = 1").Rows[0].ItemArray.Select(Convert.ToString));
                    Assert.Equal("Sundry Debtors", Data.Tally("SELECT $Parent FROM Ledger WHERE $Name = '" + ledger + "'").Rows[0][0]);
                }
            }
            finally
            {
                // Sets the ledger name back to its seeded value instead of deleting the row, which
                // other tests read.
                Data.ErpRun("UPDATE sTally.tStudentLedgerMapping SET LedgerName = 'Diya Patel S002' WHERE StudentId = 2 AND ReceiptBookId = 1");
            }
        }

        [Fact]
        public void AccountCompanyMappingListsTheAccountsAndSavesCompanyAndLedgers()
        {
            string bank = Data.Unique("Transport Bank");
            try
            {
                using (var s = new Screen<AccountCompanyMapping>())
                {
                    s.Pick("BatchComboBox", "2024-25");
                    // The grid lists the accounts of the picked batch in this order.
                    Assert.Equal(new[] { "General Account", "Building Fund Account", "Transport Account" }, s.Column("AccountName"));

                    DataGridViewRow transport = s.Row("AccountName", "Transport Account");
                    transport.Cells["CompanyName"].Value = "Demo School";
                    transport.Cells["CashLedgerName"].Value = "Cash";
                    transport.Cells["BankLedgerName"].Value = bank;
                    s.Click("SaveButton");

                    // Saving the transport row stores its bank ledger and creates that ledger in
                    // Tally under Bank Accounts.
                    Assert.Equal("Record Updated", s.Boxes.All);
                    Assert.Equal(bank, Data.Erp("SELECT BankLedgerName FROM sTally.tAccountCompanyMapping WHERE AccountId = 3 AND OrgGroupBatchId = 12").Rows[0][0]);
                    Assert.Equal("Bank Accounts", Data.Tally("SELECT $Parent FROM Ledger WHERE $Name = '" + bank + "'").Rows[0][0]);
                }
            }
            finally
            {
                Data.ErpRun("DELETE FROM sTally.tAccountCompanyMapping WHERE AccountId = 3 AND OrgGroupBatchId = 12");
            }
        }

        [Fact]
        public void AccountLedgerMappingListsTheYearsLedgersAndCreatesThem()
        {
            string ledger = Data.Unique("Construction");
            try
            {
                using (var s = new Screen<AccountLedgerMapping>())
                {
                    s.Pick("BatchComboBox", "2024-25");
                    // The batch, the account and the accounting year are all picked before the
                    // account's ledgers are listed.
                    s.Pick("AccountNameComboBox", "Building Fund Account");
                    s.Pick("AccountingYearComboBox", "2024-25");
                    Assert.Equal(new[] { "Cash", "Bank Account", "Construction Expenses" }, s.Column("AccountLedgerName"));

                    DataGridViewRow row = s.Row("AccountLedgerName", "Construction Expenses");
                    row.Cells["LedgerName"].Value = ledger;
                    // LedgerGroup sets the Tally group the new ledger is created under, as read
                    // back below.
                    row.Cells["LedgerGroup"].Value = "Indirect Expenses";
                    s.Click("SaveButton");

                    Assert.Contains("Record Updated", s.Boxes.All);
                    Assert.Equal(ledger, Data.Erp("SELECT LedgerName FROM sTally.tAccountLedgerMapping WHERE AccountLedgerId = 208 AND AccountingYearId = 3").Rows[0][0]);
                    Assert.Equal("Indirect Expenses", Data.Tally("SELECT $Parent FROM Ledger WHERE $Name = '" + ledger + "'").Rows[0][0]);
                }
            }
            finally
            {
                // Deletes the year-3 mappings this test may add and keeps ledger 207's mapping.
                Data.ErpRun("DELETE FROM sTally.tAccountLedgerMapping WHERE AccountingYearId = 3 AND AccountLedgerId <> 207");
            }
        }
    }
}
