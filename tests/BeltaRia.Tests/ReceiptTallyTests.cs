/*
 * Drives the Receipt Posting and Bank Reconciliation screens through Screen<T>. ERP rows are read
 * and changed through Data.Erp and ErpRun, and posted vouchers are read back through Data.Tally.
 * Search fills the date range and book and presses Search, and each test goes on from that state.
 * Tests that change shared data restore it in finally: locks are cleared, the posting type and
 * Tally server settings are reset, and posting rows above the voucher number noted at the start
 * are deleted.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>Receipt Posting and Bank Reconciliation on the stand-ins.</summary>
    public class ReceiptTallyTests
    {
        /// <summary>
        /// The message expected when posting cannot reach Tally.
        /// </summary>
        private const string NotStarted = "Tally Server is not Started... Please Start Tally for Import Voucher";

        /// <summary>
        /// Returns the highest voucher number in the posting table, or 0 when it is empty. Rows
        /// above it after a test are the ones that test added.
        /// </summary>
        private static long LastPosting() { return Convert.ToInt64(Data.Erp("SELECT COALESCE(MAX(VoucherNumber), 0) FROM sTally.tReceiptPosting").Rows[0][0]); }

        /// <summary>Sets the org group's receipt posting type, as TallyPostingTests does.</summary>
        private static void PostingType(string value)
        {
            Data.ErpRun("UPDATE sConfig.tConfigurationSetup SET ItemValue = '" + value + "' WHERE SourceId = 1 AND ConfigurationId = 401");
        }

        /// <summary>Receipt Posting of the Main Fee Book's receipts in the month, up to Search.</summary>
        private static Screen<ReceiptPosting> Search(int month)
        {
            var s = new Screen<ReceiptPosting>();
            // The range runs from day 1 to day 28, which exists in every month.
            s.Get<DateTimePicker>("ReceiptDatePickerControl").Value = new DateTime(2024, month, 1);
            s.Get<DateTimePicker>("ReceiptToDatePickerControl").Value = new DateTime(2024, month, 28);
            s.Pick("ReceiptBookComboBox", "Main Fee Book");
            // Search is pressed only after the dates and the book are set.
            s.Click("SearchButton");
            return s;
        }

        [Fact]
        public void ReceiptPostingListsAndLocksTheBookTheUserSelects()
        {
            // Locks book 2 for batch 12 so that switching to it shows a locked state. The finally
            // block unlocks it.
            Data.ErpRun("UPDATE sTally.tReceiptBookCompanyMapping SET IsLocked = 1 WHERE ReceiptBookId = 2 AND OrgGroupBatchId = 12");
            try
            {
                using (var s = Search(4))
                {
                    // The first book is not locked, so Save is enabled.
                    Assert.True(s.Get<Button>("SaveButton").Enabled);
                    // Another book, without searching again: its own receipts, and its own lock.
                    s.Pick("ReceiptBookComboBox", "Transport Fee Book");
                    Assert.Equal(new[] { "Transport receipt R-0006" }, s.Column("Narration"));
                    // Switching to the locked book disables Save without a new search.
                    Assert.False(s.Get<Button>("SaveButton").Enabled);
                }
            }
            finally
            {
                Data.ErpRun("UPDATE sTally.tReceiptBookCompanyMapping SET IsLocked = 0 WHERE ReceiptBookId = 2 AND OrgGroupBatchId = 12");
            }
        }

        [Fact]
        public void ReceiptPostingPostsAnotherPayTypeToTheBankLedgerChosenInTheRow()
        {
            // Noted before posting so the cleanup deletes only the vouchers this test creates.
            long last = LastPosting();
            // Adds pay type 15, then a receipt in month 6 that uses it, with one detail line of
            // 3000.
            Data.ErpRun("INSERT INTO sFinanceCommon.tPayTypeMaster VALUES (15, 'Wallet', 0)");
            Data.ErpRun("INSERT INTO sFee.tReceipt (Id, ReceiptNo, SourceId, SourceTypeId, OrgGroupBatchId, BatchId, ReceiptBookId, ReceiptDate, PayTypeId, IsChequeCleared, DiscountAmount, Narration, CreatedUserId)"
                + " VALUES (70012, 'R-0012', 501, 1, 12, 21, 1, '2024-06-03', 15, 0, 0, 'Wallet receipt R-0012', 1)");
            Data.ErpRun("INSERT INTO sFee.tReceiptDetail VALUES (16, 70012, 1001, 3000)");
            try
            {
                var tally = new TallySapphire.TallySapphire();
                // Creates the debtor ledger in Tally through the configured port before posting.
                tally.SentDataToTally(tally.CreateLedger("Aarav Sharma S001", "Sundry Debtors", "Create", "Demo School", false), "http://localhost:" + ConfigurationManager.AppSettings["TallyODBCPort"]);
                using (var s = Search(6))
                {
                    DataGridViewColumn bankLedger = s.Grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "BankLedger");
                    // Sets the bank ledger on the single listed row, and the posted voucher must
                    // use that ledger.
                    s.Grid.Rows.Cast<DataGridViewRow>().Single().Cells[bankLedger.Index].Value = "School Bank Account";
                    s.Click("SaveButton");

                    Assert.Equal("Receipt Posting successfully Done!!!", s.Boxes.All);
                    // Reads the deemed-positive entry of the newest voucher with this narration,
                    // which must carry the ledger chosen in the row.
                    Assert.Equal("School Bank Account", Data.Tally("SELECT e.$LedgerName FROM LedgerEntries e WHERE e.$MasterId = (SELECT MAX($MasterId) FROM Voucher WHERE $Narration = 'Wallet receipt R-0012')"
                        + " AND e.$IsDeemedPositive = 1").Rows[0][0]);
                }
            }
            finally
            {
                // Deletes the posting rows first, then the details before the receipt they point
                // to, and the pay type last.
                Data.ErpRun("DELETE FROM sTally.tReceiptPosting WHERE VoucherNumber > " + last);
                Data.ErpRun("DELETE FROM sFee.tReceiptDetail WHERE ReceiptId = 70012");
                Data.ErpRun("DELETE FROM sFee.tReceipt WHERE Id = 70012");
                Data.ErpRun("DELETE FROM sFinanceCommon.tPayTypeMaster WHERE Id = 15");
            }
        }

        [Fact]
        public void ReceiptPostingFeeHeadWiseCustomSendsToTheConfiguredTallyServer()
        {
            // Kept so the finally block can restore the server address.
            string server = ConfigurationManager.AppSettings["TallyODBCServer"];
            long last = LastPosting();
            try
            {
                PostingType("FeeHeadWiseCustom");
                // Tally is configured on another address of this machine, where it is not running.
                DBSetting.SaveSettingToAppConfig("TallyODBCServer", "127.0.0.2");
                using (var s = Search(4))
                {
                    s.Click("SaveButton");

                    // Saving with an address where Tally is not listening must show the
                    // not-started message.
                    Assert.Equal(NotStarted, s.Boxes.All);
                }
            }
            finally
            {
                DBSetting.SaveSettingToAppConfig("TallyODBCServer", server);
                // Puts the posting type back to ReceiptWise for the other tests.
                PostingType("ReceiptWise");
                Data.ErpRun("DELETE FROM sTally.tReceiptPosting WHERE VoucherNumber > " + last);
            }
        }

        [Fact]
        public void BankReconciliationListsOnlyTheSelectedReceiptBook()
        {
            using (var s = new Screen<BankReconciliation>())
            {
                s.Get<DateTimePicker>("ReceiptToDatePickerControl").Value = new DateTime(2024, 4, 30);
                s.Get<DateTimePicker>("ReceiptDatePickerControl").Value = new DateTime(2024, 4, 1);
                // Picking the book refreshes the list without a Search click, and only that book's
                // ledger appears.
                s.Pick("ReceiptBookComboBox", "Transport Fee Book");

                Assert.Equal(new[] { "Meera Iyer S004" }, s.Column("LedgerName"));
            }
        }
    }
}
