/*
 * Drives the ERP's Tally posting screens end to end against seeded data. Each test opens a screen
 * through Screen, sets the April 2024 range and the book, clicks Search and Save, then checks the
 * ERP posting tables through Data and the vouchers Tally reports back through Vouchers and Lines.
 * Config changes the configuration items the screens read. Tests that post first record the
 * highest posting voucher number and delete everything above it in finally. Tests that switch a
 * configuration item reset it there. This way the shared database returns to its seeded rows
 * whichever assertion fails.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BeltaRia.Tests
{
    public class TallyPostingTests
    {
        private const string April = "TransactionDate >= '2024-04-01' AND TransactionDate <= '2024-04-30'";

        /// <summary>Sets the org group's own value of an ERP configuration item (null: the ERP default), as the screens read it.</summary>
        private static void Config(string key, string value)
        {
            // The item is found by key through a subquery, so a key absent from
            // tConfigurationMaster makes both the delete and the insert touch no rows.
            string item = "(SELECT Id FROM sConfig.tConfigurationMaster WHERE ItemKey = '" + key + "')";
            // Deleting first keeps at most one source-1 value per item, so repeated calls leave
            // only the last value.
            Data.ErpRun("DELETE FROM sConfig.tConfigurationSetup WHERE SourceId = 1 AND ConfigurationId = " + item);
            // With null the method stops after the delete, and the screens then fall back to the
            // ERP default.
            if (value != null)
            {
                Data.ErpRun("INSERT INTO sConfig.tConfigurationSetup (ConfigurationId, SourceId, ItemValue) SELECT Id, 1, '" + value + "' FROM sConfig.tConfigurationMaster WHERE ItemKey = '" + key + "'");
            }
        }

        /// <summary>
        /// Counts every voucher of the type in Tally, not only this test's, so tests compare it
        /// with a count taken before posting.
        /// </summary>
        private static long Vouchers(string type) { return Convert.ToInt64(Data.Tally("SELECT COUNT(*) FROM Voucher WHERE $VoucherTypeName = '" + type + "'").Rows[0][0]); }

        /// <summary>The ledgers of the last voucher with the narration in Tally: credit first.</summary>
        private static object[] Lines(string narration)
        {
            // MAX($MasterId) takes the newest voucher with that narration, so older vouchers with
            // the same text from earlier runs are ignored. Sorting on $IsDeemedPositive fixes the
            // order, so callers can compare whole arrays position by position.
            return Data.Tally("SELECT e.$LedgerName FROM LedgerEntries e WHERE e.$MasterId = (SELECT MAX($MasterId) FROM Voucher WHERE $Narration = '" + narration
                + "') ORDER BY e.$IsDeemedPositive").Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
        }

        /// <summary>Creates in Tally the ledgers (name, group) the ERP query lists, as the mapping screens do.</summary>
        private static void CreateLedgers(string sql)
        {
            // The first column of each row is the ledger name and the second its parent group. The
            // port is read from app settings on every call.
            var tally = new TallySapphire.TallySapphire();
            foreach (DataRow ledger in Data.Erp(sql).Rows)
            {
                // The response is not checked, so a ledger that already exists, or a send that
                // fails, does not stop the caller.
                tally.SentDataToTally(tally.CreateLedger(ledger[0].ToString(), ledger[1].ToString(), "Create", "Demo School", false), "http://localhost:" + ConfigurationManager.AppSettings["TallyODBCPort"]);
            }
        }

        /// <summary>
        /// COALESCE gives 0 on an empty table, so a cleanup of VoucherNumber &gt; last then removes
        /// every posting row.
        /// </summary>
        private static long LastPosting() { return Convert.ToInt64(Data.Erp("SELECT COALESCE(MAX(VoucherNumber), 0) FROM sTally.tReceiptPosting").Rows[0][0]); }

        /// <summary>Receipt Posting of the Main Fee Book's April receipts in batch 2024-25, up to Search.</summary>
        private static Screen<ReceiptPosting> SearchReceipts()
        {
            var s = new Screen<ReceiptPosting>();
            s.Get<DateTimePicker>("ReceiptDatePickerControl").Value = new DateTime(2024, 4, 1);
            s.Get<DateTimePicker>("ReceiptToDatePickerControl").Value = new DateTime(2024, 4, 30);
            s.Pick("ReceiptBookComboBox", "Main Fee Book");
            // The ledgers are created after Search and before the caller clicks Save, which is the
            // step that sends vouchers to Tally.
            s.Click("SearchButton");
            // The book's student ledgers exist in Tally (Student Ledger Mapping creates them).
            CreateLedgers("SELECT LedgerName, 'Sundry Debtors' FROM sTally.tStudentLedgerMapping WHERE ReceiptBookId = 1");
            // The caller owns the returned screen and disposes it with using.
            return s;
        }

        [Fact]
        public void ReceiptPostingListsTheBooksReceiptsAndPostsThemToErpAndTally()
        {
            // Both values are taken before anything posts: last bounds the ERP row count and the
            // cleanup, and before is the baseline for the Tally voucher count.
            long last = LastPosting(), before = Vouchers("Receipt");
            try
            {
                using (var s = SearchReceipts())
                {
                    // The seeded posting type is ReceiptWise: a row a receipt, credited to the student's ledger.
                    Assert.Equal("2024-25", s.Get<ComboBox>("BatchComboBox").Text);
                    Assert.Contains("Aarav Sharma S001", s.Column("FeeHeadName"));
                    // The row count is taken before Save because a successful save empties the
                    // grid, as the last assertion checks.
                    int rows = s.Grid.Rows.Count;
                    Assert.True(rows > 1);

                    s.Click("SaveButton");

                    Assert.Contains("Receipt Posting successfully Done!!!", s.Boxes.All);
                    // Each grid row becomes one posting row above last and one Receipt voucher.
                    // For example, 3 grid rows expect 3 ERP rows and before + 3 vouchers.
                    Assert.Equal(rows, Data.Erp("SELECT * FROM sTally.tReceiptPosting WHERE VoucherNumber > " + last).Rows.Count);
                    Assert.Equal(before + rows, Vouchers("Receipt"));
                    Assert.Equal(0, s.Grid.Rows.Count);
                }
            }
            finally
            {
                // Only postings above the recorded maximum are removed, so seeded postings stay.
                // Tally vouchers are not removed, which is why the counts are compared with before
                // and not with fixed numbers.
                Data.ErpRun("DELETE FROM sTally.tReceiptPosting WHERE VoucherNumber > " + last);
            }
        }

        [Fact]
        public void ReceiptPostingSearchAsksForAReceiptBook()
        {
            using (var s = new Screen<ReceiptPosting>())
            {
                s.Click("SearchButton");

                // Equal on Boxes.All requires exactly this text, so any other box shown by Search
                // would fail the test.
                Assert.Equal("Select Receipt Book", s.Boxes.All);
                Assert.Equal(0, s.Grid.Rows.Count);
            }
        }

        [Fact]
        public void ReceiptPostingThatTheErpDoesNotAcceptSendsNothingAndFreesTheScreen()
        {
            long last = LastPosting(), before = Vouchers("Receipt");
            try
            {
                using (var s = SearchReceipts())
                {
                    // Another posting of the first row got there first: the ERP answers 102, not 101.
                    DataGridViewRow row = s.Grid.Rows[0];
                    // The row reuses the first grid row's fee, date, narration, pay type and
                    // amount under number last + 1, so Save meets that receipt already posted. The
                    // date is written as yyyy-MM-dd for the SQL literal.
                    Data.ErpRun("INSERT INTO sTally.tReceiptPosting (VoucherNumber, ReceiptBookId, OrgGroupBatchId, StudentId, TransactionDate, Narration, PayTypeId, Amount) VALUES ("
                        + (last + 1) + ", 1, 12, " + row.Cells["FeeId"].Value + ", '" + ((DateTime)row.Cells["ReceiptDate"].Value).ToString("yyyy-MM-dd") + "', '"
                        + row.Cells["Narration"].Value + "', " + row.Cells["PayTypeId"].Value + ", " + row.Cells["Amount"].Value + ")");
                    s.Click("SaveButton");

                    // A refused save sends no voucher, re-enables the form and closes the progress
                    // form, so the screen stays usable.
                    Assert.DoesNotContain("successfully", s.Boxes.All);
                    Assert.Equal(before, Vouchers("Receipt"));
                    Assert.True(s.Form.Enabled);
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmProgressBar);
                }
            }
            finally
            {
                Data.ErpRun("DELETE FROM sTally.tReceiptPosting WHERE VoucherNumber > " + last);
            }
        }

        [Fact]
        public void ReceiptPostingStopsWhenTallyIsNotRunning()
        {
            string port = ConfigurationManager.AppSettings["TallyODBCPort"];
            long last = LastPosting();
            try
            {
                // Port 1 is expected to have no listener. The original port is put back in finally
                // so later tests and CreateLedgers use the real one.
                DBSetting.SaveSettingToAppConfig("TallyODBCPort", "1");
                using (var s = SearchReceipts())
                {
                    s.Click("SaveButton");

                    Assert.Equal("Tally Server is not Started... Please Start Tally for Import Voucher", s.Boxes.All);
                    Assert.True(s.Form.Enabled);
                }
            }
            finally
            {
                DBSetting.SaveSettingToAppConfig("TallyODBCPort", port);
                // Removes any posting rows the failed save wrote, so they cannot leak into other
                // tests.
                Data.ErpRun("DELETE FROM sTally.tReceiptPosting WHERE VoucherNumber > " + last);
            }
        }

        [Fact]
        public void BankReconciliationListsTheClearedPostedReceiptsWithTheirStudentLedgers()
        {
            using (var s = new Screen<BankReconciliation>())
            {
                s.Get<DateTimePicker>("ReceiptToDatePickerControl").Value = new DateTime(2024, 4, 30);
                s.Get<DateTimePicker>("ReceiptDatePickerControl").Value = new DateTime(2024, 4, 1);
                s.Pick("ReceiptBookComboBox", "Main Fee Book");
                // The grid fills as soon as the book is picked, with no Search click.
                Assert.Contains("Kabir Singh S003", s.Column("LedgerName"));

                s.Click("SaveButton");
                // Save on this screen shows the same success text as Receipt Posting.
                Assert.Equal("Receipt Posting successfully Done!!!", s.Boxes.All);
            }
        }

        [Fact]
        public void AccountTallyPostingPostsTheYearsVouchersWithTheirMappedLedgers()
        {
            // The year's mapped ledgers exist in Tally (Account Ledger Mapping creates them).
            CreateLedgers("SELECT LedgerName, LedgerGroup FROM sTally.tAccountLedgerMapping WHERE AccountId = 1 AND AccountingYearId = 2");
            try
            {
                using (var s = new Screen<AccountTallyPosting>())
                {
                    s.Pick("AccountComboBox", "General Account");
                    s.Pick("AccountingYearComboBox", "2024-25");
                    s.Get<DateTimePicker>("FromDateReceiptDatePickerControl").Value = new DateTime(2024, 4, 1);
                    s.Get<DateTimePicker>("ToDateReceiptDatePickerControl").Value = new DateTime(2024, 4, 30);
                    s.Click("SearchButton");
                    // Equal on the sequence checks both the four voucher types and their order.
                    Assert.Equal(new[] { "Payment Voucher", "Receipt Voucher", "Contra Voucher", "Journal Voucher" }, s.Column("VoucherType"));

                    s.Click("SaveButton");

                    // One save writes one ERP row per listed voucher for account 1, year 2.
                    Assert.Equal(4, Data.Erp("SELECT * FROM sTally.tAccountTallyPosting WHERE AccountId = 1 AND AccountingYearId = 2").Rows.Count);
                    // Example of the entry order Lines returns: the electricity bill's entries
                    // come as the bank ledger, then the expense ledger.
                    Assert.Equal(new object[] { "School Bank Account", "Electricity Charges" }, Lines("Electricity bill April"));
                    Assert.Equal(new object[] { "Cash", "School Bank Account" }, Lines("Cash deposited in bank"));
                    // The donation's credit ledger is not mapped: it is not posted with another row's ledger.
                    Assert.DoesNotContain("Cash", Lines("Donation from alumni"));
                }
            }
            finally
            {
                // Only the ERP rows are removed; the ledgers created at the start stay in Tally.
                Data.ErpRun("DELETE FROM sTally.tAccountTallyPosting WHERE AccountId = 1 AND AccountingYearId = 2");
            }
        }

        [Fact]
        public void PayrollPostingListsTheMonthsPayrollAmounts()
        {
            using (var s = new Screen<PayrollPosting>())
            {
                s.Pick("DepartmentComboBox", "Teaching");
                s.Pick("ForYearComboBox", "2024");
                s.Pick("ForMonthComboBox", "April");
                DataGridView grid = s.Get<DataGridView>("PayrollDataGridView");
                // Picking department, year and month fills the grid with no button click. Names
                // are sorted before comparing, so grid order does not matter.
                Assert.Equal(new[] { "Ravi Kumar", "Sunita Rao" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EmployeeNameC"].Value).OrderBy(n => n));
            }
        }

        [Fact]
        public void JournalPostingBooksTheFeeIncomeOnlyWhenJournalsAreInvoiceWise()
        {
            // Journal vouchers are not deleted afterwards, so the check is relative to this count.
            long before = Vouchers("Journal");
            try
            {
                using (var s = new Screen<JournalPosting>())
                {
                    s.Get<DateTimePicker>("ReceiptDatePickerControl").Value = new DateTime(2024, 4, 1);
                    s.Get<DateTimePicker>("ReceiptToDatePickerControl").Value = new DateTime(2024, 4, 30);
                    s.Pick("ReceiptBookComboBox", "Main Fee Book");
                    s.Click("SearchButton");
                    // Parsing and formatting with no decimals makes 6000.00 compare equal to 6000.
                    // The array also fixes the row order.
                    Assert.Equal(new[] { "6000", "7000", "4000" }, s.Column("Amount").Select(a => decimal.Parse(a).ToString("0")));

                    s.Click("SaveButton");
                    // The first Save is refused under the seeded setting. The value set next is
                    // honoured by the same open screen, so the screen reads it at Save and not
                    // when it opens.
                    Assert.Equal("Journal Posting is used when Tally.JournalPostingBy is InvoiceWise", s.Boxes.All);
                    Config("Tally.JournalPostingBy", "InvoiceWise");
                    s.Click("SaveButton");

                    Assert.Contains("Journal Posting successfully Done!!!", s.Boxes.All);
                    // Three grid rows give three Journal vouchers.
                    Assert.Equal(before + 3, Vouchers("Journal"));
                    // The fee income ledger comes first and the receivable second, in the order
                    // Lines returns.
                    Assert.Equal(new object[] { "Tuition Fee", "Fee Receivable" }, Lines("Tuition Fee 01-04-2024"));
                }
            }
            finally
            {
                // null deletes the org group's value, so the screen is back on the ERP default
                // that the first Save met.
                Config("Tally.JournalPostingBy", null);
            }
        }

        /// <summary>The other posting types that run on the stand-ins (the discount variants' temp tables do not).</summary>
        [Theory]
        [InlineData("FeeHeadWise", "Receipt")]
        [InlineData("FeeHeadAndReceiptBookWise", "Receipt")]
        [InlineData("FeeHeadWiseCustom", "Receipt-SF")]
        [InlineData("FeeHeadWiseReceipt_AllDetail", "Receipt")]
        public void ReceiptPostingModesPostTheirVouchers(string mode, string voucherType)
        {
            long last = LastPosting(), before = Vouchers(voucherType);
            // The book-wise types read the fee head ledgers Fee Head Ledger Mapping stores for the book.
            bool bookWise = mode == "FeeHeadAndReceiptBookWise" || mode == "FeeHeadWiseReceipt_AllDetail";
            try
            {
                // The mode is set before SearchReceipts opens the screen, so the screen reads it.
                Config("Tally.PostingType", mode);
                if (bookWise)
                {
                    // Copies the fee head ledgers stored for book 0 to book 1. The finally block
                    // deletes only these book-1 copies.
                    Data.ErpRun("INSERT INTO sTally.tFeeLedgerMapping (FeeId, ReceiptBookId, LedgerName, LedgerGroup) SELECT FeeId, 1, LedgerName, LedgerGroup FROM sTally.tFeeLedgerMapping WHERE ReceiptBookId = 0");
                }
                using (var s = SearchReceipts())
                {
                    s.Click("SaveButton");

                    Assert.Equal("Receipt Posting successfully Done!!!", s.Boxes.All);
                    // Only checks that at least one voucher of the mode's type was added, not how
                    // many.
                    Assert.True(Vouchers(voucherType) > before);
                }
            }
            finally
            {
                // Restores ReceiptWise as an explicit value rather than null, matching the posting
                // type the first test expects to be seeded.
                Config("Tally.PostingType", "ReceiptWise");
                if (bookWise)
                {
                    Data.ErpRun("DELETE FROM sTally.tFeeLedgerMapping WHERE ReceiptBookId = 1");
                }
                Data.ErpRun("DELETE FROM sTally.tReceiptPosting WHERE VoucherNumber > " + last);
            }
        }
    }
}
