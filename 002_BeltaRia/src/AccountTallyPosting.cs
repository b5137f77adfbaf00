/*
 * Lists an account's vouchers for a batch, accounting year and date range from a web service, then
 * posts them twice: first to the service as one XML document, then one at a time to a Tally server
 * over HTTP. The selections cascade. Load fills the batches, a batch change fills the accounts and
 * caches them in AccountList, an account change fills the years, and a year change clears the
 * grid. The guards treat combo index 0 as no selection. Save reads the grid rows, so they must
 * come from a Search run with the current selections. Settings read at load and the last query
 * text in sQuery are kept in form fields.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using Sapphire.Ohu.BaseFramework.Utilities;
using System.Xml.Serialization;
using System.Data.Common;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Newtonsoft.Json;
using TallySapphire;
using SortOrder = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder;

namespace BeltaRia
{
    /// <summary>
    /// Windows Forms form whose controls and handlers are wired in InitializeComponent. All work
    /// runs on the UI thread, and Application.DoEvents lets the progress form repaint during Save.
    /// </summary>
    public class AccountTallyPosting : Form
    {
        #region Declaration
        
        private Label label1;
        private Button SaveButton;
        private Label AccountLabel;
        private ComboBox AccountComboBox;
        private Label FromDateLabel;
        private DateTimePicker FromDateReceiptDatePickerControl;
        private DateTimePicker ToDateReceiptDatePickerControl;
        private Label ToDateLabel;
        private Label BatchLabel;
        private ComboBox BatchComboBox;
        private Label label4;
        private Button SearchButton;
        private Label AccountingYear;
        private ComboBox AccountingYearComboBox;
        private DataGridView dataGridView1;
        private Label NumberOfReceiptLabel;
        private Label NumberOfAccountLabel;

        /// <summary>
        /// Builds a new proxy on every access, so each service call in this form uses its own
        /// instance and nothing is kept between calls.
        /// </summary>
        private TallySyncWebService TallySyncWebServiceObject { get { return new TallySyncWebService(); } }
        string TallyODBCPort = string.Empty;
        /// <summary>
        /// After load this holds the full Tally URL rather than the bare server name, and Save
        /// sends each voucher to it.
        /// </summary>
        string TallyODBCServer = string.Empty;
        string TallyODBCDSN = string.Empty;
        /// <summary>
        /// Last reply from the Tally server; Save stops at the first reply equal to "0".
        /// </summary>
        string ResponseStr = string.Empty;
        /// <summary>
        /// Shared query text: LoadDropDown sets it to the batch query,
        /// BatchComboBox_SelectedIndexChanged replaces it with the account query, and Save passes
        /// its current value to GetFeeReceiptList.
        /// </summary>
        string sQuery = string.Empty;
        /// <summary>
        /// Filled by Save from the first company mapping row and passed as the company of every
        /// voucher sent to Tally.
        /// </summary>
        string CompanyNameTemp = string.Empty;
        string CashLedgerName = string.Empty;
        string BankLedgerName = string.Empty;
        /// <summary>
        /// Set on each batch change from the 'Tally.PostingType' configuration value.
        /// </summary>
        string AccountPostingWise = string.Empty;
        string JournalPostingWise = string.Empty;
        int OrgGroupBatchId = 0;
        int OrgGroupId = 0;
        /// <summary>
        /// Read from the IsCostCentre setting at load with the same null-or-"0" rule as
        /// IsAccountNarration.
        /// </summary>
        bool IsCostCentre = false;
        int AccountNameId = 0;
        int AccountingYearId = 0;
        string AccountNarration = string.Empty;
        /// <summary>
        /// Both narration settings are passed unchanged to the service in FillGrid.
        /// </summary>
        bool IsAccountNarration = false;
        
        /// <summary>
        /// Replaced during Save; once posting returns 101 it holds the company mapping result that
        /// decides the success message.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// Accounts of the current batch in the order they were loaded. Combo item n is taken to
        /// match row n - 1, which the account handler relies on for the IsLocked check.
        /// </summary>
        DataTable AccountList = new DataTable();
        /// <summary>
        /// Builds the voucher XML and sends it to the Tally URL in Save.
        /// </summary>
        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();
        DataGridViewComboBoxColumn ColumnLedger = new DataGridViewComboBoxColumn();
        private DataGridViewTextBoxColumn VoucherType;
        private DataGridViewTextBoxColumn VoucherNo;
        private DataGridViewTextBoxColumn VoucherDate;
        private DataGridViewTextBoxColumn ByLedgerId;
        private DataGridViewTextBoxColumn ByLedger;
        private DataGridViewTextBoxColumn ToLedgerId;
        private DataGridViewTextBoxColumn ToLedger;
        private DataGridViewTextBoxColumn Credit;
        private DataGridViewTextBoxColumn Debit;
        private DataGridViewTextBoxColumn Narration;
        private DataGridViewTextBoxColumn AccountId;
        private DataGridViewTextBoxColumn AccountYearId;

        /// <summary>
        /// Like TallySyncWebServiceObject, returns a new instance on each access.
        /// </summary>
        private CommonFunctions CommonFunctionsServiceClient { get { return new CommonFunctions(); } }
        #endregion
        #region Variable

        private IContainer components = null;

        #endregion

        public AccountTallyPosting()
        {
            InitializeComponent();
        }
        private DateTime fr;
        public DateTime ReceiptDate
        {
            get { return fr; }
            set { fr = value; }
        }
        
        #region Events

        /// <summary>
        /// Reads the settings before filling any combo. A missing key whose value is used with
        /// ToString() throws, the message is shown, and LoadDropDown does not run.
        /// </summary>
        private void AccountPosting_Load(object sender, EventArgs e)
        {
            try
            {
                OrgGroupId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
                TallyODBCPort = ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
                TallyODBCServer = ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
                TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort;
                TallyODBCDSN = ConfigurationManager.AppSettings["TallyODBCDSN"].ToString();
                AccountNarration = ConfigurationManager.AppSettings["AccountNarration"].ToString();
                string Is = ConfigurationManager.AppSettings["IsAccountNarration"];
                // A missing key or "0" gives false; any other text, even "false", gives true.
                IsAccountNarration = Is == null ? false : Is == "0" ? false : true;

                string iscost = ConfigurationManager.AppSettings["IsCostCentre"];
                IsCostCentre = iscost == null ? false : iscost == "0" ? false : true;
                LoadDropDown();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// Fills the batch combo for the configured OrgGroupId, highest OrderIndex first.
        /// </summary>
        protected void LoadDropDown()
        {
            try
            {
                DataTable dtable = new DataTable();
                // OrgGroupId is joined into the SQL text, and the service runs that text as given.
                sQuery = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId="+ OrgGroupId +" ORDER BY OrderIndex DESC";
                dtable = TallySyncWebServiceObject.GetAccountTallyList( sQuery).Tables[0];
                LoadDropDownListValues(BatchComboBox, sQuery, "Id", "Title", "", 0, SortOrder.DESCENDING, "", false, dtable);

                // Picks item 1, the first batch after item 0, only when there is more than one
                // item. Changing the index raises BatchComboBox_SelectedIndexChanged, which loads
                // the accounts.
                if (BatchComboBox.Items.Count > 1)
                    BatchComboBox.SelectedIndex = 1;

            
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Packs the display settings into a LoadDropDown object and lets CommonFunctionWin fill
        /// the combo from dt. TableName receives the query text here, because the rows are already
        /// fetched.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string KeyFieldName, string FieldName, string Condition, int IncludeId, SortOrder SortOrderObj, string customSortField, bool ShowAll, DataTable dt)
        {
            CommonFunctionWin CommonFunctionsObject = new CommonFunctionWin();
            LoadDropDown LoadDropDownObject = new LoadDropDown();
            // Clears the old binding before the new table is applied.
            ComboboxControl.DataSource = null;
            LoadDropDownObject.ComboBoxControlName = ComboboxControl;
            LoadDropDownObject.TableName = TableName;
            LoadDropDownObject.KeyFieldName = KeyFieldName;
            LoadDropDownObject.FieldName = FieldName;
            LoadDropDownObject.Condition = Condition;
            LoadDropDownObject.IncludeId = IncludeId;
            LoadDropDownObject.SortOrderObject = SortOrderObj;
            LoadDropDownObject.DisplayDefaultTextAsAll = ShowAll;
            LoadDropDownObject.CustomSortField = customSortField;
            CommonFunctionsObject.LoadComboBoxWithDataSet(LoadDropDownObject, dt);
        }
        /// <summary>
        /// Each of the three guards clears the grid and returns, so a partial selection never
        /// leaves old rows on screen.
        /// </summary>
        private void FillGrid()
        {
            try
            {
                dataGridView1.AutoGenerateColumns = false;
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Select Batch");
                    dataGridView1.DataSource = null;
                    return;
                }

                if (AccountComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Select Account");
                    dataGridView1.DataSource = null;
                    return;
                }

                if (AccountingYearComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Select Accounting Year");
                    dataGridView1.DataSource = null;
                    return;
                }

                // Both OrgGroupBatchId and BatchId get the batch combo's value; SelectedValue is
                // parsed as an int, so a non-numeric value throws and is shown by the catch.
                AccountTallyPostingGet AccountTallyPostingGetObj;
                AccountTallyPostingGetObj = new AccountTallyPostingGet();
                AccountTallyPostingGetObj.OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
                AccountTallyPostingGetObj.AccountNameId = int.Parse(AccountComboBox.SelectedValue.ToString());
                AccountTallyPostingGetObj.AccountingYearId = int.Parse(AccountingYearComboBox.SelectedValue.ToString());
                AccountTallyPostingGetObj.ReceiptDate = DateTime.Parse(FromDateReceiptDatePickerControl.Value.ToString());
                AccountTallyPostingGetObj.ToReceiptDate = DateTime.Parse(ToDateReceiptDatePickerControl.Value.ToString());

                AccountTallyPostingGetObj.IsAccountNarration  = IsAccountNarration;
                AccountTallyPostingGetObj.AccountNarration = AccountNarration ;
                AccountTallyPostingGetObj.BatchName = BatchComboBox.Text;
                AccountTallyPostingGetObj.BatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
                // AutoGenerateColumns is false, so only the designer columns appear, each filled
                // from the field named by its DataPropertyName.
                dataGridView1.DataSource = TallySyncWebServiceObject.AccountTallyPostingListGet(AccountTallyPostingGetObj);
                // AllowUserToAddRows is false, so Rows.Count has no blank new row and equals the
                // number of rows returned.
                NumberOfAccountLabel.Text = "Number Of Receipt : " + dataGridView1.Rows.Count.ToString();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        #endregion

        #region Events - Button

        /// <summary>
        /// Sets AccountNameId and the Save lock for the chosen account, then reloads that account's
        /// accounting years.
        /// </summary>
        private void AccountComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (AccountComboBox.SelectedIndex > 0)
                {
                    AccountNameId = int.Parse(AccountComboBox.SelectedValue.ToString());
                    // Item 3 reads AccountList row 2, because row 0 matches item 1. Save is
                    // disabled when that row's IsLocked is true.
                    SaveButton.Enabled = !Boolean.Parse(AccountList.Rows[AccountComboBox.SelectedIndex - 1]["IsLocked"].ToString());
                }
                else
                {
                    AccountNameId = 0;
                }
                DataTable dtable;
                // With nothing selected, AccountNameId is 0 and the query asks for AccountId = 0.
                string Query = "SELECT Id,Title,Isnull(IsLocked,0) AS IsLocked from sAccounting.tAccountingYearMaster WHERE AccountId ="+ AccountNameId;
                dtable = TallySyncWebServiceObject.GetAccountLedgerMappingList(Query).Tables[0];
                LoadDropDownListValues(AccountingYearComboBox, Query, "Id", "Title", "", 0, SortOrder.DESCENDING, "", false, dtable);

                // Selects item 0, which FillGrid rejects, so a year must be chosen before
                // searching.
                if (AccountingYearComboBox.Items.Count > 0)
                    AccountingYearComboBox.SelectedIndex = 0;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
        /// <summary>
        /// Posts the grid rows to the service as XML, and only on a return of 101 sends each row as
        /// a voucher to Tally, then reloads the grid.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            frmProgressBar progressbar = new frmProgressBar("Please Wait...Receipt Posting...In Progress...");
            try
            {
                progressbar.TopMost = true;
                progressbar.Owner = this;
                progressbar.Show();
                // The form stays disabled while the progress form is up. The batch guard, the
                // Tally "0" return, the normal end and the catch each close the progress form and
                // enable the form again.
                this.Enabled = false;
                progressbar.StartPosition = FormStartPosition.CenterParent;
                progressbar.Progressupdate();
                ActivateMdiChild(this);
                Activate();

                StringBuilder xmlString = new StringBuilder();
                String TranXMLstring = string.Empty;
                string XMLTableName = string.Empty;
                int PostingTypeIndex = 0;

                // Only the batch is checked here; the account and year values are parsed when the
                // XML is posted.
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please select Batch");
                    progressbar.Close();
                    this.Enabled = true;
                    return;
                }

 
                ds = TallySyncWebServiceObject.GetFeeReceiptList(sQuery);

                xmlString = new StringBuilder();

                XMLTableName = "AccountTallyPosting";

                // Result shape: <Table> holding one self-closing AccountTallyPosting element per
                // grid row, with single-quoted attributes.
                xmlString.Append("<Table>\r\n");

                // Rows are read last to first, so the XML lists them in reverse grid order, and
                // the Tally pass below uses the same order.
                for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                {
                    Application.DoEvents();
                    DataGridViewRow dr = dataGridView1.Rows[i];
                    xmlString.Append("<" + XMLTableName + " ");
                    DateTime Voucherdate = DateTime.Parse(dr.Cells["VoucherDate"].Value.ToString());
                    xmlString.Append("VoucherDate = '" + Voucherdate.ToString("yyyy-MM-dd") + "' ");
                    // VoucherNo, the ledger ids and AccountId go through numeric parsing, so
                    // "00125" is written as 125 and a non-numeric cell throws a FormatException
                    // that the catch shows.
                    xmlString.Append("VoucherNo = '" + long.Parse(dr.Cells["VoucherNo"].Value.ToString()) + "' ");
                    xmlString.Append("VoucherType = '" + dr.Cells["VoucherType"].Value.ToString() + "' ");
                    xmlString.Append("ToLedgerId = '" + int.Parse(dr.Cells["ToLedgerId"].Value.ToString()) + "' ");
                    xmlString.Append("ByLedgerId = '" + int.Parse(dr.Cells["ByLedgerId"].Value.ToString()) + "' ");
                    xmlString.Append("Credit = '" + dr.Cells["Credit"].Value.ToString() + "' ");
                    xmlString.Append("Debit = '" + dr.Cells["Debit"].Value.ToString() + "' ");
                    // SecurityElement.Escape turns ' into &apos; and <, >, &, " into entities, so
                    // a quote in the narration cannot close the attribute.
                    xmlString.Append("Narration = '" + System.Security.SecurityElement.Escape(dr.Cells["Narration"].Value.ToString()) + "' ");
                    xmlString.Append("AccountId = '" + int.Parse(dr.Cells["AccountId"].Value.ToString()) + "' ");
                    xmlString.Append("/>\r\n");
                }

                xmlString.Append("</Table>");
                TranXMLstring = xmlString.ToString();
              
               
                // PostingTypeIndex is still 0 here. The returned code decides whether the Tally
                // pass runs.
                long RetVal = TallySyncWebServiceObject.CreateAccountTallyPosting(TranXMLstring, int.Parse(AccountComboBox.SelectedValue.ToString()), int.Parse(BatchComboBox.SelectedValue.ToString()), int.Parse(AccountingYearComboBox.SelectedValue.ToString()), PostingTypeIndex);
                                             
                // Any return other than 101 skips straight to closing the progress form and
                // reloading the grid, with no message.
                if (RetVal == 101)
                {
                    DataSet dsledgerlist = new DataSet();
                    string ByLedgerName = string.Empty;
                    string ToLedgerName = string.Empty;

                    // Looks up the company mapping for this account and batch. With no rows, no
                    // voucher goes to Tally and no success message is shown.
                    ds = TallySyncWebServiceObject.GetAccountTallyList("SELECT * FROM sTally.tAccountCompanyMapping where AccountId  = " + int.Parse(AccountComboBox.SelectedValue.ToString()) + " AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()));

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        CashLedgerName = ds.Tables[0].Rows[0]["CashLedgerName"].ToString();
                        BankLedgerName = ds.Tables[0].Rows[0]["BankLedgerName"].ToString();
                        CompanyNameTemp = ds.Tables[0].Rows[0]["CompanyName"].ToString();
                        // Second pass over the same rows, in the same reverse order, sending one
                        // voucher per row.
                        for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
                        {
                            progressbar.Progressupdate();
                            Application.DoEvents();
                            DataGridViewRow dr = dataGridView1.Rows[i];
                            ByLedgerName = ToLedgerName = string.Empty;

                            // TranXMLstring is reused to hold this lookup query: mapping rows for
                            // both ledger ids of the row in the selected accounting year.
                            TranXMLstring = "SELECT * FROM sTally.tAccountLedgerMapping WHERE AccountLedgerId IN (" + int.Parse(dr.Cells["ToLedgerId"].Value.ToString()) + ", " + int.Parse(dr.Cells["ByLedgerId"].Value.ToString()) + ") AND AccountingYearId = "+ int.Parse(AccountingYearComboBox.SelectedValue.ToString());
                            dsledgerlist = TallySyncWebServiceObject.GetAccountTallyList(TranXMLstring);
                            // A row with no mapping rows is skipped without a message, and the
                            // loop moves on to the next row.
                            if (dsledgerlist != null)
                            {
                                if (dsledgerlist.Tables != null)
                                {
                                    if (dsledgerlist.Tables.Count > 0)
                                    {
                                        if (dsledgerlist.Tables[0] != null)
                                        {
                                            if (dsledgerlist.Tables[0].Rows.Count > 0)
                                            {

                                                DateTime VoucherdatePre;
                                                VoucherdatePre = DateTime.Parse(dr.Cells["VoucherDate"].Value.ToString());

                                                progressbar.Progressupdate();
                                                Application.DoEvents();
                                                CommonFunctionWin CommonFunctionWinObj = new CommonFunctionWin();

                                                double creditValue = double.Parse(dr.Cells["Credit"].Value.ToString());
                                                double debitValue = double.Parse(dr.Cells["Debit"].Value.ToString());

                                                progressbar.Progressupdate();
                                                Application.DoEvents();
                                                // ByLedgerName gets the Tally ledger found for
                                                // ByLedgerId and ToLedgerName the one found for
                                                // ToLedgerId. They are passed to CreateVoucher as
                                                // its byLedger and toLedger arguments.
                                                var byLedgerRows = dsledgerlist.Tables[0].AsEnumerable().Where(row => row.Field<int>("AccountLedgerId") == int.Parse(dr.Cells["ByLedgerId"].Value.ToString()));
                                                // A ledger id with no mapping row leaves its name
                                                // empty, and the empty name is still passed to
                                                // CreateVoucher.
                                                if ((byLedgerRows.Any()))
                                                {
                                                    ByLedgerName = byLedgerRows.FirstOrDefault().Field<string>("LedgerName").ToString();
                                                }
                                                var toLedgerRows = dsledgerlist.Tables[0].AsEnumerable().Where(row => row.Field<int>("AccountLedgerId") == int.Parse(dr.Cells["ToLedgerId"].Value.ToString()));
                                                if ((toLedgerRows.Any()))
                                                {
                                                    ToLedgerName = toLedgerRows.FirstOrDefault().Field<string>("LedgerName").ToString();
                                                }

                                                string Voucher = dr.Cells["VoucherType"].Value.ToString();
                                                string VocherName = string.Empty;

                                                // Only these four type texts are mapped; any other
                                                // text leaves VocherName empty.
                                                if (Voucher == "Contra Voucher")
                                                {
                                                    VocherName = "Contra";
                                                }
                                                if (Voucher == "Receipt Voucher")
                                                {
                                                    VocherName = "Receipt";
                                                }
                                                if (Voucher == "Payment Voucher")
                                                {
                                                    VocherName = "Payment";
                                                }
                                                if (Voucher == "Journal Voucher")
                                                {
                                                    VocherName = "Journal";
                                                }

                                                // Amount: Credit 0 and Debit 500 give 500; Credit
                                                // 300 gives 300; Credit -20 and Debit 0 give 0,
                                                // because neither side is above zero. The voucher is
                                                // built once for the log under "Account Voucher" and
                                                // built again with the same arguments to send. The
                                                // voucher date goes out as yyyyMMdd in two
                                                // arguments.
                                                CommonFunctionWinObj.LogWrite(Tallyobj.CreateVoucher(VocherName, ByLedgerName, ToLedgerName, (double.Parse(dr.Cells["Credit"].Value.ToString()) != 0 || double.Parse(dr.Cells["Debit"].Value.ToString()) != 0) ? (double.Parse(dr.Cells["Credit"].Value.ToString()) > 0) ? double.Parse(dr.Cells["Credit"].Value.ToString()) : (double.Parse(dr.Cells["Debit"].Value.ToString()) > 0) ? double.Parse(dr.Cells["Debit"].Value.ToString()) : 0 : 0, "Create", DateTime.Parse(dr.Cells["VoucherDate"].Value.ToString()).ToString("yyyyMMdd"), DateTime.Parse(dr.Cells["VoucherDate"].Value.ToString()).ToString("yyyyMMdd"), dr.Cells["Narration"].Value.ToString(), dr.Cells["VoucherNo"].Value.ToString(), CompanyNameTemp, false, "Account No cheque"), "Account Voucher");
                                                
                                                // call a method to send XML to Tally
                                                ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucher(VocherName, ByLedgerName, ToLedgerName, (double.Parse(dr.Cells["Credit"].Value.ToString()) != 0 || double.Parse(dr.Cells["Debit"].Value.ToString()) != 0) ? (double.Parse(dr.Cells["Credit"].Value.ToString()) > 0) ? double.Parse(dr.Cells["Credit"].Value.ToString()) : (double.Parse(dr.Cells["Debit"].Value.ToString()) > 0) ? double.Parse(dr.Cells["Debit"].Value.ToString()) : 0 : 0, "Create", DateTime.Parse(dr.Cells["VoucherDate"].Value.ToString()).ToString("yyyyMMdd"), DateTime.Parse(dr.Cells["VoucherDate"].Value.ToString()).ToString("yyyyMMdd"), dr.Cells["Narration"].Value.ToString(), dr.Cells["VoucherNo"].Value.ToString(), CompanyNameTemp, false, "Account No cheque"), TallyODBCServer);


                                                // These DoEvents calls let the progress form repaint
                                                // after each send.
                                                progressbar.Progressupdate();
                                                Application.DoEvents();
                                                Application.DoEvents();
                                                Application.DoEvents();
                                                Application.DoEvents();
                                                Application.DoEvents();
                                                Application.DoEvents();
                                                // A "0" reply stops the loop. Vouchers already sent
                                                // and the service posting stay in place, the
                                                // remaining rows are not sent, and the grid is not
                                                // reloaded.
                                                if (ResponseStr.Equals("0"))
                                                {
                                                    MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                                                    progressbar.Close();
                                                    Application.DoEvents();
                                                    this.Enabled = true;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Normal end, reached whether or not posting returned 101.
                progressbar.Close();
                Application.DoEvents();
                this.Enabled = true;
                // The message needs both 101 and company mapping rows; ds holds that mapping
                // result here because the lookup above replaced it.
                if (RetVal == 101 && ds.Tables[0].Rows.Count > 0)
                    MessageBox.Show("AccountTally Posting successfully Done!!!");
                // Reloads the grid with the current selections, so it shows what the service
                // returns after posting.
                FillGrid();
            }
            catch (Exception exp)
            {
                // The catch shows exp.ToString(), which includes the stack trace, not only the
                // message.
                progressbar.Close();
                Application.DoEvents();
                this.Enabled = true;
                MessageBox.Show(exp.ToString());
            }
        }
        /// <summary>
        /// Handles a combo cell holding a value missing from its column's items by adding that
        /// value.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Matches the exception message text exactly; any other data error keeps the
                // grid's default handling.
                if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
                {
                    object value = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // Casts the column to DataGridViewComboBoxColumn, then adds the value only if
                    // the items lack it.
                    if (!((DataGridViewComboBoxColumn)this.dataGridView1.Columns[e.ColumnIndex]).Items.Contains(value))
                    {
                        ((DataGridViewComboBoxColumn)this.dataGridView1.Columns[e.ColumnIndex]).Items.Add(value);
                        // The error is suppressed only after the value has been added.
                        e.ThrowException = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the batch, reads the posting type setting, and loads that batch's accounts into
        /// AccountList and the account combo.
        /// </summary>
        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (BatchComboBox.SelectedIndex > 0)
                    OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
                else
                    OrgGroupBatchId = 0;
                
                DataSet DS = new DataSet();
                // For the configuration key, the value set up for OrgGroupId (CS) wins over the
                // default (C) through the CASE on the left join.
                DS = TallySyncWebServiceObject.GetAccountTallyList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  FROM sConfig.tConfigurationMaster C INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId + "  WHERE  C.ItemKey = 'Tally.PostingType'");

                if (DS.Tables[0].Rows.Count > 0)
                {

                    // Takes the first column of the first row; with no rows, the previous value
                    // stays.
                    AccountPostingWise = DS.Tables[0].Rows[0][0].ToString();
                }
                // Replaces sQuery with the account query, which Save later passes to
                // GetFeeReceiptList.
                sQuery = "SELECT AM.Id,AM.Title,Isnull(IsLocked,0) AS IsLocked from sTally.tAccountCompanyMapping ACM INNER JOIN sAccounting.tAccountMaster AM  ON AM.Id = ACM.AccountId WHERE ACM.OrgGroupBatchId =" + OrgGroupBatchId;
                DataTable dtable = new DataTable();
                // The same table goes to AccountList and to the combo, which keeps the account
                // handler's row n - 1 lookup in step with the items.
                dtable = AccountList = TallySyncWebServiceObject.GetAccountTallyList(sQuery).Tables[0];
                // Save is enabled first and then disabled if the first account row is locked.
                SaveButton.Enabled = true;
                if (dtable.Rows.Count > 0)
                {
                    // The first account row's IsLocked decides whether Save is enabled until an
                    // account is selected; selecting one rechecks it for that account.
                    if (Boolean.Parse(dtable.Rows[0]["IsLocked"].ToString()))
                    {
                        SaveButton.Enabled = false;
                    }
                }
                // Selecting item 0 raises the account handler when the index changes, which loads
                // years for AccountId 0.
                LoadDropDownListValues(AccountComboBox, sQuery, "Id", "Title", "", 0, SortOrder.DESCENDING, "", false, dtable);
                if (AccountComboBox.Items.Count > 0)
                    AccountComboBox.SelectedIndex = 0;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        private void AccountingYearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The rows of an earlier search are not saved under the account, batch or year now selected.
            dataGridView1.DataSource = null;
        }

        /// <summary>
        /// Search only runs FillGrid, with the same selection checks.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        #endregion

        #region Not for edit
        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The grid columns are named and bound to match the
        /// fields Save reads by name, and the id columns are hidden but still filled.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SaveButton = new System.Windows.Forms.Button();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.AccountComboBox = new System.Windows.Forms.ComboBox();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.FromDateReceiptDatePickerControl = new System.Windows.Forms.DateTimePicker();
            this.ToDateReceiptDatePickerControl = new System.Windows.Forms.DateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.BatchLabel = new System.Windows.Forms.Label();
            this.BatchComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SearchButton = new System.Windows.Forms.Button();
            this.AccountingYear = new System.Windows.Forms.Label();
            this.AccountingYearComboBox = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.NumberOfReceiptLabel = new System.Windows.Forms.Label();
            this.NumberOfAccountLabel = new System.Windows.Forms.Label();
            this.VoucherType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoucherNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoucherDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ByLedgerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ByLedger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToLedgerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToLedger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Narration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountYearId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(402, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Account Tally Posting";
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(12, 414);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 31);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // AccountLabel
            // 
            this.AccountLabel.AutoSize = true;
            this.AccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountLabel.Location = new System.Drawing.Point(327, 20);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(62, 13);
            this.AccountLabel.TabIndex = 7;
            this.AccountLabel.Text = "Account :";
            // 
            // AccountComboBox
            // 
            this.AccountComboBox.FormattingEnabled = true;
            this.AccountComboBox.Location = new System.Drawing.Point(330, 36);
            this.AccountComboBox.Name = "AccountComboBox";
            this.AccountComboBox.Size = new System.Drawing.Size(352, 21);
            this.AccountComboBox.TabIndex = 6;
            this.AccountComboBox.SelectedIndexChanged += new System.EventHandler(this.AccountComboBox_SelectedIndexChanged);
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FromDateLabel.Location = new System.Drawing.Point(327, 60);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(73, 13);
            this.FromDateLabel.TabIndex = 8;
            this.FromDateLabel.Text = "From Date :";
            // 
            // FromDateReceiptDatePickerControl
            // 
            this.FromDateReceiptDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDateReceiptDatePickerControl.Location = new System.Drawing.Point(330, 77);
            this.FromDateReceiptDatePickerControl.Name = "FromDateReceiptDatePickerControl";
            this.FromDateReceiptDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.FromDateReceiptDatePickerControl.TabIndex = 9;
            // 
            // ToDateReceiptDatePickerControl
            // 
            this.ToDateReceiptDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDateReceiptDatePickerControl.Location = new System.Drawing.Point(488, 77);
            this.ToDateReceiptDatePickerControl.Name = "ToDateReceiptDatePickerControl";
            this.ToDateReceiptDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.ToDateReceiptDatePickerControl.TabIndex = 11;
            // 
            // ToDateLabel
            // 
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToDateLabel.Location = new System.Drawing.Point(485, 60);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(61, 13);
            this.ToDateLabel.TabIndex = 10;
            this.ToDateLabel.Text = "To Date :";
            // 
            // BatchLabel
            // 
            this.BatchLabel.AutoSize = true;
            this.BatchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BatchLabel.Location = new System.Drawing.Point(12, 20);
            this.BatchLabel.Name = "BatchLabel";
            this.BatchLabel.Size = new System.Drawing.Size(48, 13);
            this.BatchLabel.TabIndex = 13;
            this.BatchLabel.Text = "Batch :";
            // 
            // BatchComboBox
            // 
            this.BatchComboBox.FormattingEnabled = true;
            this.BatchComboBox.Location = new System.Drawing.Point(15, 36);
            this.BatchComboBox.Name = "BatchComboBox";
            this.BatchComboBox.Size = new System.Drawing.Size(250, 21);
            this.BatchComboBox.TabIndex = 12;
            this.BatchComboBox.SelectedIndexChanged += new System.EventHandler(this.BatchComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(341, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 16;
            // 
            // SearchButton
            // 
            this.SearchButton.Location = new System.Drawing.Point(702, 67);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(77, 30);
            this.SearchButton.TabIndex = 17;
            this.SearchButton.Text = "Search";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // AccountingYear
            // 
            this.AccountingYear.AutoSize = true;
            this.AccountingYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountingYear.Location = new System.Drawing.Point(12, 60);
            this.AccountingYear.Name = "AccountingYear";
            this.AccountingYear.Size = new System.Drawing.Size(109, 13);
            this.AccountingYear.TabIndex = 19;
            this.AccountingYear.Text = "Accounting Year :";
            // 
            // AccountingYearComboBox
            // 
            this.AccountingYearComboBox.FormattingEnabled = true;
            this.AccountingYearComboBox.Location = new System.Drawing.Point(15, 76);
            this.AccountingYearComboBox.Name = "AccountingYearComboBox";
            this.AccountingYearComboBox.Size = new System.Drawing.Size(250, 21);
            this.AccountingYearComboBox.TabIndex = 18;
            this.AccountingYearComboBox.SelectedIndexChanged += new System.EventHandler(this.AccountingYearComboBox_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VoucherType,
            this.VoucherNo,
            this.VoucherDate,
            this.ByLedgerId,
            this.ByLedger,
            this.ToLedgerId,
            this.ToLedger,
            this.Credit,
            this.Debit,
            this.Narration,
            this.AccountId,
            this.AccountYearId});
            this.dataGridView1.Location = new System.Drawing.Point(13, 103);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(766, 305);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // NumberOfReceiptLabel
            // 
            this.NumberOfReceiptLabel.Location = new System.Drawing.Point(0, 0);
            this.NumberOfReceiptLabel.Name = "NumberOfReceiptLabel";
            this.NumberOfReceiptLabel.Size = new System.Drawing.Size(100, 23);
            this.NumberOfReceiptLabel.TabIndex = 0;
            // 
            // NumberOfAccountLabel
            // 
            this.NumberOfAccountLabel.AutoSize = true;
            this.NumberOfAccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumberOfAccountLabel.Location = new System.Drawing.Point(168, 423);
            this.NumberOfAccountLabel.Name = "NumberOfAccountLabel";
            this.NumberOfAccountLabel.Size = new System.Drawing.Size(130, 13);
            this.NumberOfAccountLabel.TabIndex = 20;
            this.NumberOfAccountLabel.Text = "Number Of Account : ";
            // 
            // VoucherType
            // 
            this.VoucherType.DataPropertyName = "VoucherType";
            this.VoucherType.HeaderText = "VoucherType";
            this.VoucherType.Name = "VoucherType";
            this.VoucherType.ReadOnly = true;
            // 
            // VoucherNo
            // 
            this.VoucherNo.DataPropertyName = "VoucherNo";
            this.VoucherNo.HeaderText = "VoucherNo";
            this.VoucherNo.Name = "VoucherNo";
            this.VoucherNo.ReadOnly = true;
            // 
            // VoucherDate
            // 
            this.VoucherDate.DataPropertyName = "VoucherDate";
            this.VoucherDate.HeaderText = "VoucherDate";
            this.VoucherDate.Name = "VoucherDate";
            this.VoucherDate.ReadOnly = true;
            // 
            // ByLedgerId
            // 
            this.ByLedgerId.DataPropertyName = "ByLedgerId";
            this.ByLedgerId.HeaderText = "ByLedgerId";
            this.ByLedgerId.Name = "ByLedgerId";
            this.ByLedgerId.Visible = false;
            // 
            // ByLedger
            // 
            this.ByLedger.DataPropertyName = "ByLedger";
            this.ByLedger.HeaderText = "ByLedger";
            this.ByLedger.Name = "ByLedger";
            // 
            // ToLedgerId
            // 
            this.ToLedgerId.DataPropertyName = "ToLedgerId";
            this.ToLedgerId.HeaderText = "ToLedgerId";
            this.ToLedgerId.Name = "ToLedgerId";
            this.ToLedgerId.Visible = false;
            // 
            // ToLedger
            // 
            this.ToLedger.DataPropertyName = "ToLedger";
            this.ToLedger.HeaderText = "ToLedger";
            this.ToLedger.Name = "ToLedger";
            // 
            // Credit
            // 
            this.Credit.DataPropertyName = "Credit";
            this.Credit.HeaderText = "Credit";
            this.Credit.Name = "Credit";
            this.Credit.ReadOnly = true;
            // 
            // Debit
            // 
            this.Debit.DataPropertyName = "Debit";
            this.Debit.HeaderText = "Debit";
            this.Debit.Name = "Debit";
            this.Debit.ReadOnly = true;
            // 
            // Narration
            // 
            this.Narration.DataPropertyName = "Narration";
            this.Narration.HeaderText = "Narration";
            this.Narration.Name = "Narration";
            this.Narration.Width = 250;
            // 
            // AccountId
            // 
            this.AccountId.DataPropertyName = "AccountId";
            this.AccountId.HeaderText = "AccountId";
            this.AccountId.Name = "AccountId";
            this.AccountId.Visible = false;
            // 
            // AccountYearId
            // 
            this.AccountYearId.DataPropertyName = "AccountYearId";
            this.AccountYearId.HeaderText = "AccountYearId";
            this.AccountYearId.Name = "AccountYearId";
            this.AccountYearId.Visible = false;
            // 
            // AccountTallyPosting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Not AutoSize: a maximized MDI child that sizes itself to its contents is resized back without end under Mono.
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(791, 457);
            this.Controls.Add(this.NumberOfAccountLabel);
            this.Controls.Add(this.NumberOfReceiptLabel);
            this.Controls.Add(this.AccountingYear);
            this.Controls.Add(this.AccountingYearComboBox);
            this.Controls.Add(this.SearchButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.BatchLabel);
            this.Controls.Add(this.BatchComboBox);
            this.Controls.Add(this.ToDateReceiptDatePickerControl);
            this.Controls.Add(this.ToDateLabel);
            this.Controls.Add(this.FromDateReceiptDatePickerControl);
            this.Controls.Add(this.FromDateLabel);
            this.Controls.Add(this.AccountLabel);
            this.Controls.Add(this.AccountComboBox);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "AccountTallyPosting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.AccountPosting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
