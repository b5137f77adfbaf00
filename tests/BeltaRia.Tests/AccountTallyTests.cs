/*
 * Drives the account and fee-head mapping screens and the account posting screen through
 * Screen<T>: it picks combo box items, edits grid cells and clicks buttons, then checks the Save
 * button's Enabled state, the text collected in Boxes.All, or the rows left in the sTally tables
 * read through Data.Erp. Each test seeds the rows it needs with Data.ErpRun and deletes them in a
 * finally block, so a failed assertion still leaves the tables ready for the next test. The
 * posting tests share SearchVouchers, which loads April 2024 of the General Account.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>Account and fee head mapping and account posting: empty ledger cells, locks of the selected item, stale grids.</summary>
    public class AccountTallyTests
    {
        // An empty cell holds null: the ERP sends no value for a ledger never mapped (the stand-in sends "").

        [Fact]
        public void AccountCompanyMappingSavesACompanyWithoutCashOrBankLedger()
        {
            try
            {
                using (var s = new Screen<AccountCompanyMapping>())
                {
                    s.Pick("BatchComboBox", "2024-25");
                    DataGridViewRow transport = s.Row("AccountName", "Transport Account");
                    transport.Cells["CompanyName"].Value = "Demo School";
                    // The chained assignment empties both ledger cells, so the save must succeed
                    // for a company that has neither a cash nor a bank ledger.
                    transport.Cells["CashLedgerName"].Value = transport.Cells["BankLedgerName"].Value = null;
                    s.Click("SaveButton");

                    Assert.Equal("Record Updated", s.Boxes.All);
                    // The keys read here, AccountId 3 and OrgGroupBatchId 12, are the same ones
                    // the finally block deletes; change both together.
                    Assert.Equal("Demo School", Data.Erp("SELECT CompanyName FROM sTally.tAccountCompanyMapping WHERE AccountId = 3 AND OrgGroupBatchId = 12").Rows[0][0]);
                }
            }
            finally
            {
                Data.ErpRun("DELETE FROM sTally.tAccountCompanyMapping WHERE AccountId = 3 AND OrgGroupBatchId = 12");
            }
        }

        [Fact]
        public void AccountLedgerMappingLocksSaveByTheSelectedYearAndChecksEmptyLedgersWithTally()
        {
            try
            {
                using (var s = new Screen<AccountLedgerMapping>())
                {
                    s.Pick("BatchComboBox", "2024-25");
                    s.Pick("AccountNameComboBox", "General Account");
                    s.Pick("AccountingYearComboBox", "2024-25");
                    Assert.True(s.Get<Button>("SaveButton").Enabled);
                    // The lock follows the year picked last, so Enabled is checked after each
                    // pick, not once per account.
                    s.Pick("AccountingYearComboBox", "2023-24");
                    Assert.False(s.Get<Button>("SaveButton").Enabled);

                    s.Pick("AccountNameComboBox", "Building Fund Account");
                    s.Pick("AccountingYearComboBox", "2024-25");
                    // With the Tally check on and the Cash ledger emptied, the save must still
                    // report Record Updated; Contains lets other messages appear alongside it.
                    s.Get<CheckBox>("IsCheckAccountLedgerNameWithTally").Checked = true;
                    s.Row("AccountLedgerName", "Cash").Cells["LedgerName"].Value = null;
                    s.Click("SaveButton");

                    Assert.Contains("Record Updated", s.Boxes.All);
                }
            }
            finally
            {
                // Removes every mapping of AccountingYearId 3 except those of AccountLedgerId 207,
                // which this cleanup leaves in place.
                Data.ErpRun("DELETE FROM sTally.tAccountLedgerMapping WHERE AccountingYearId = 3 AND AccountLedgerId <> 207");
            }
        }

        [Fact]
        public void FeeHeadLedgerMappingLocksSaveByTheSelectedBookAndChecksEmptyLedgersWithTally()
        {
            try
            {
                // 2023-24: the Main Fee Book is locked, the Transport Fee Book is not.
                Data.ErpRun("INSERT INTO sTally.tReceiptBookCompanyMapping (ReceiptBookId, OrgGroupBatchId, CompanyName, IsLocked) VALUES (2, 11, 'Demo School', 0)");
                using (var s = new Screen<FeeHeadLedgerMapping>())
                {
                    s.Pick("BatchComboBox", "2023-24");
                    s.Pick("ReceiptBookComboBox", "Transport Fee Book");
                    Assert.True(s.Get<Button>("SaveButton").Enabled);
                    s.Pick("ReceiptBookComboBox", "Main Fee Book");
                    Assert.False(s.Get<Button>("SaveButton").Enabled);

                    // After the batch changes, Main Fee Book is picked again, so the save below
                    // runs against the 2024-25 batch.
                    s.Pick("BatchComboBox", "2024-25");
                    s.Pick("ReceiptBookComboBox", "Main Fee Book");
                    s.Get<CheckBox>("IsCheckLedgerNameWithTally").Checked = true;
                    s.Row("FeeHeadName", "Term Fee").Cells["LedgerName"].Value = null;
                    s.Click("SaveButton");

                    Assert.Contains("Record Updated", s.Boxes.All);
                }
            }
            finally
            {
                Data.ErpRun("DELETE FROM sTally.tReceiptBookCompanyMapping WHERE ReceiptBookId = 2 AND OrgGroupBatchId = 11");
                // Clears the fee-head mappings for FeeId 2 and 3 that the save may have written.
                Data.ErpRun("DELETE FROM sTally.tFeeLedgerMapping WHERE FeeId IN (2, 3)");
            }
        }

        [Fact]
        public void AccountTallyPostingLocksSaveByTheSelectedAccount()
        {
            try
            {
                // 2023-24: the General Account is locked, the Building Fund Account is not.
                Data.ErpRun("INSERT INTO sTally.tAccountCompanyMapping (AccountId, OrgGroupBatchId, AccountName, CompanyName, IsLocked) VALUES (2, 11, 'Building Fund Account', 'Demo School', 0)");
                using (var s = new Screen<AccountTallyPosting>())
                {
                    s.Pick("BatchComboBox", "2023-24");
                    s.Pick("AccountComboBox", "Building Fund Account");
                    Assert.True(s.Get<Button>("SaveButton").Enabled);
                    s.Pick("AccountComboBox", "General Account");
                    Assert.False(s.Get<Button>("SaveButton").Enabled);
                }
            }
            finally
            {
                // Removes only the unlocked row this test inserted; the locked General Account
                // mapping stays.
                Data.ErpRun("DELETE FROM sTally.tAccountCompanyMapping WHERE AccountId = 2 AND OrgGroupBatchId = 11");
            }
        }

        /// <summary>
        /// The caller owns the returned screen and must dispose it. The four-row assertion also
        /// guarantees that Grid.Rows[0], which later tests read, exists.
        /// </summary>
        private static Screen<AccountTallyPosting> SearchVouchers()
        {
            var s = new Screen<AccountTallyPosting>();
            s.Pick("AccountComboBox", "General Account");
            s.Pick("AccountingYearComboBox", "2024-25");
            s.Get<DateTimePicker>("FromDateReceiptDatePickerControl").Value = new DateTime(2024, 4, 1);
            s.Get<DateTimePicker>("ToDateReceiptDatePickerControl").Value = new DateTime(2024, 4, 30);
            s.Click("SearchButton");
            Assert.Equal(4, s.Grid.Rows.Count);
            return s;
        }

        /// <summary>
        /// Selects the postings of AccountId 1 that these tests may write; the row with VoucherNo 9
        /// is excluded, as it is in the cleanups.
        /// </summary>
        private const string Posted = "SELECT * FROM sTally.tAccountTallyPosting WHERE AccountId = 1 AND VoucherNo <> 9";

        [Fact]
        public void AccountTallyPostingSavesNoVouchersOfAnotherYear()
        {
            try
            {
                using (var s = SearchVouchers())
                {
                    // The year is switched without a new search, so the grid still holds 2024-25
                    // vouchers; the save must write none of them under AccountingYearId 1.
                    s.Pick("AccountingYearComboBox", "2023-24");
                    s.Click("SaveButton");

                    Assert.Equal(0, Data.Erp(Posted + " AND AccountingYearId = 1").Rows.Count);
                }
            }
            finally
            {
                // Deletes rows of AccountingYearId 2 and any row whose VoucherNo is not 9, which
                // covers both the posting a save could write and the one the next test inserts.
                Data.ErpRun("DELETE FROM sTally.tAccountTallyPosting WHERE AccountId = 1 AND (AccountingYearId = 2 OR VoucherNo <> 9)");
            }
        }

        [Fact]
        public void AccountTallyPostingThatTheErpDoesNotAcceptIsNotShownAsDone()
        {
            try
            {
                using (var s = SearchVouchers())
                {
                    // Another posting of the first row got there first: the ERP answers 102, not 101.
                    Data.ErpRun("INSERT INTO sTally.tAccountTallyPosting (AccountId, OrgGroupBatchId, AccountingYearId, VoucherNumber, VoucherNo, VoucherType) VALUES (1, 12, 2, 0, "
                        + s.Grid.Rows[0].Cells["VoucherNo"].Value + ", '" + s.Grid.Rows[0].Cells["VoucherType"].Value + "')");
                    s.Click("SaveButton");

                    // Only the absence of "successfully" is checked, not any particular error
                    // text.
                    Assert.DoesNotContain("successfully", s.Boxes.All);
                }
            }
            finally
            {
                Data.ErpRun("DELETE FROM sTally.tAccountTallyPosting WHERE AccountId = 1 AND (AccountingYearId = 2 OR VoucherNo <> 9)");
            }
        }
    }
}
