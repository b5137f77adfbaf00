/*
 * Lists fee receipts for a chosen batch, receipt book, date range and pay type, saves them through
 * the sync web service, and then posts each one as a receipt voucher to the accounting server. On
 * load the form reads its app settings, fills the batch and pay type lists, and adds a combo
 * column of bank ledgers fetched through Tallyobj. Picking a batch loads the receipt books into
 * ReceiptBookTable and the combo. Picking a book enables Save from that book's lock flag and
 * refills the grid. Save first sends every grid row as XML. Only a result of 101 goes on to the
 * per-row voucher loop, whose branch is chosen by the 'Tally.PostingType' setting. The fields ds,
 * sQuery and the ledger-name strings are shared scratch state that several methods overwrite, so
 * each method reloads what it needs before it uses them.
 */
#pragma warning disable 1591

using System;
using BeltaRia.TallySyncWebReference;
using System.Data;
using System.Windows.Forms;

namespace BeltaRia {
    
    
    /// <summary>
    ///ReceiptPosting
    ///</summary>
    public class ReceiptPosting : System.Windows.Forms.Form {
        
        private System.Windows.Forms.Label label1;
        
        /// <summary>
        /// Grid of receipt rows. AutoGenerateColumns is false, so only the designer columns, the
        /// bank-ledger combo column added on load and the ledger columns added by FillGrid and Save
        /// ever appear.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        
        private System.Windows.Forms.Button SaveButton;

        private System.Windows.Forms.Label ReceiptBookLabel;

        private System.Windows.Forms.ComboBox ReceiptBookComboBox;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.DateTimePicker ReceiptDatePickerControl;

        private System.Windows.Forms.DateTimePicker ReceiptToDatePickerControl;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label BatchLabel;

        private System.Windows.Forms.ComboBox BatchComboBox;

        private System.Windows.Forms.Label NumberOfReceiptLabel;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.ComboBox PayTypeComboBox;

        private System.Windows.Forms.Button SearchButton;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptDate;

        /// <summary>
        /// Despite its name this column binds to the "FeeName" property. The posting modes parse
        /// its text as a long and use it as a student or receipt id, so in those modes it must hold
        /// a number.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FeeHeadName;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn PayType;

        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn Narration;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn PayTypeId;

        private System.Windows.Forms.DataGridViewTextBoxColumn FeeId;

        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptId;

        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeNo;

        private System.Windows.Forms.DataGridViewTextBoxColumn BankLedgerNameColumn;
        
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeLedgerNameColumn;

                
        #region CommonProperties
        /// <summary>Gets Tally sync service client object</summary>
        /// <value>Tally sync service client object</value>
        private TallySyncWebService TallySyncWebServiceObject
        {
            // Each read builds a new client, so every service call in this form goes through its
            // own freshly created instance.
            get { return new TallySyncWebService(); }
        }
        /// <summary>Gets common functions service client object</summary>
        /// <value>Time table common functions service client object</value>
        private Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions CommonFunctionsServiceClient
        {
            get { return new Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions(); }
        }

        #endregion

        #region Common Variables

        /// <summary>
        /// Used twice: appended to the server host to form the HTTP address, and appended to
        /// TallyODBCDSN to form the ledger query target.
        /// </summary>
        string TallyODBCPort = string.Empty;

        string TallyODBCServer = string.Empty;

        string TallyODBCDSN = string.Empty;
        
        /// <summary>
        /// Last reply from SentDataToTally. Every posting branch treats the exact text "0" as
        /// "server not started" and stops the save.
        /// </summary>
        string ResponseStr=string.Empty;

        /// <summary>
        /// Scratch query text shared by all methods. Each step assigns it right before use, so it
        /// never carries a query from one call to the next.
        /// </summary>
        string sQuery = string.Empty;

        /// <summary>
        /// Company passed to every voucher. It is only filled in Save from the CompanyName column
        /// of the receipt-book mapping.
        /// </summary>
        string CompanyNameTemp = string.Empty;

        /// <summary>
        /// Ledger for PayTypeId 1. Only Save reads it from the mapping; FillGrid does not.
        /// </summary>
        string CashLedgerName = string.Empty;

        /// <summary>
        /// This field and the ledger fields below come from the first tReceiptBookCompanyMapping
        /// row for the current book and batch. When no mapping row exists, they keep whatever an
        /// earlier call left in them.
        /// </summary>
        string BankLedgerName = string.Empty;

        string ChequeLedgerName = string.Empty;

        string DDLedgerName = string.Empty;

        string DebitCardLedgerName = string.Empty;

        string CreditCardLedgerName = string.Empty;

        string NetBankingLedgerName = string.Empty;

        string PaymentGatewayLedgerName = string.Empty;

        string UPILedgerName = string.Empty;
        string NEFTLedgerName = string.Empty;

        string ECSLedgerName = string.Empty;

        string DepositLedgerName = string.Empty;

        string CreditLedgerName = string.Empty;

        string NoChargedLedgerName = string.Empty;

        /// <summary>
        /// Value of the 'Tally.PostingType' setting. It picks the receipt-book source in
        /// BatchComboBox_SelectedIndexChanged and the voucher branch in Save. Save only overwrites
        /// it when its own lookup returns a row.
        /// </summary>
        string ReceiptPostingWise = string.Empty;
        
        /// <summary>
        /// Value of 'Tally.JournalPostingBy'. Only the ReceiptWise branch reads it, and there
        /// "InvoiceWise" makes the contra ledger "Fee Receivable".
        /// </summary>
        string JournalPostingWise = string.Empty;

        /// <summary>
        /// Id of the selected batch, or 0 while the combo is on index 0. It filters the
        /// receipt-book query.
        /// </summary>
        int OrgGroupBatchId = 0;

        /// <summary>
        /// Read from app settings on load, before LoadDropDown, because the batch, pay-type and
        /// configuration queries all filter by it.
        /// </summary>
        int OrgGroupId = 0;

        /// <summary>
        /// Narration text sent with the grid query when IsCustomNaraation is on.
        /// </summary>
        string CustomNarration = string.Empty;

        /// <summary>
        /// True when the "IsCustomNaraation" app setting (spelled that way) is present and not "0".
        /// </summary>
        bool IsCustomNaraation = false;
        /// <summary>
        /// Only the FeeHeadWiseReceipt_AllDetail branch reads this. When true, that branch's query
        /// joins the student ledger mapping so a StudentCostCenter column reaches CreateVoucher.
        /// </summary>
        bool IsCostCentre = false;

        /// <summary>
        /// Shared result holder. Load binds ColumnLedger to ds.Tables[0]. The column keeps that
        /// table reference, so later methods can reassign ds without changing the ledger list.
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// Receipt books for the current batch, in the same row order as the combo's entries after
        /// its leading entry. The receipt-book handler reads row SelectedIndex - 1.
        /// </summary>
        DataTable ReceiptBookTable = new DataTable();

        /// <summary>
        /// One instance serves the ledger query on load and all voucher building and sending in
        /// Save.
        /// </summary>
        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();

        /// <summary>
        /// Bank-ledger combo column. It is added to the grid on load only when the ledger query
        /// returned a table. Save's default pay-type branch takes its ledger from this column's
        /// cell.
        /// </summary>
        System.Windows.Forms.DataGridViewComboBoxColumn ColumnLedger = new System.Windows.Forms.DataGridViewComboBoxColumn();

        #endregion

        private System.ComponentModel.IContainer components = null;

        public ReceiptPosting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Settings must be read before LoadDropDown, because LoadDropDown
        /// selects a batch, which fires the batch handler, and that handler queries with
        /// OrgGroupId.
        /// </summary>
        private void ReceiptPosting_Load(object sender, EventArgs e)
        {
            // Parsing throws when the key is missing (ToString on null) or not numeric, and the
            // form then fails to load.
            OrgGroupId = int.Parse(System.Configuration.ConfigurationManager.AppSettings["OrgGroupId"].ToString());

            TallyODBCPort = System.Configuration.ConfigurationManager.AppSettings["TallyODBCPort"].ToString();

            TallyODBCServer = System.Configuration.ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
            TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort;

            TallyODBCDSN = System.Configuration.ConfigurationManager.AppSettings["TallyODBCDSN"].ToString();

            CustomNarration = System.Configuration.ConfigurationManager.AppSettings["CustomNarration"].ToString();
            // The flag is false when the key is absent or exactly "0", and true for any other
            // text. For example, "1", "true" and "2" all turn it on.
            bool IsCustomNarrationValue = System.Convert.ToBoolean((System.Configuration.ConfigurationManager.AppSettings["IsCustomNaraation"] == null) ? 0 : (System.Configuration.ConfigurationManager.AppSettings["IsCustomNaraation"] == "0") ? 0 : 1);
            if (IsCustomNarrationValue)
            {
                IsCustomNaraation = true;
            }

            // Same rule as above: absent or "0" gives false, anything else gives true.
            bool IsCostCentreValue = System.Convert.ToBoolean((System.Configuration.ConfigurationManager.AppSettings["IsCostCentre"] == null) ? 0 : (System.Configuration.ConfigurationManager.AppSettings["IsCostCentre"] == "0") ? 0 : 1);
            if (IsCostCentreValue)
            {
                IsCostCentre = true;
            }

            LoadDropDown();

            // Convert.ToInt64 turns a missing setting (null) into 0, so only the value 1 switches
            // the ledger query to the 'BALANCES WITH BANKS' parent. Any other number uses 'Bank
            // Accounts'. Non-numeric text throws.
            if (System.Convert.ToInt64(System.Configuration.ConfigurationManager.AppSettings["TallyCustomization"]) == 1)
                sQuery = "SELECT $Name FROM  Ledger WHERE $Parent Like 'BALANCES WITH BANKS'";
            else
                sQuery = "SELECT $Name FROM  Ledger WHERE $Parent Like 'Bank Accounts'";
            // The request target is the DSN text followed directly by the port text, with no
            // separator.
            ds = Tallyobj.TallyRequest(TallyODBCDSN + TallyODBCPort, sQuery);
            // The column is added only when a result table exists. An empty table still adds the
            // column, just with no choices in it.
            if (ds.Tables.Count > 0)
            {
                // Binds the cell to a "BankLedger" property of the grid source when one exists.
                // Otherwise the column stays unbound and the user picks a value.
                ColumnLedger.DataPropertyName = "BankLedger";
                ColumnLedger.AutoComplete = true;
                ColumnLedger.HeaderText = "BankLedger";
                ColumnLedger.Width = 120;
                ColumnLedger.DataSource = ds.Tables[0];
                // The $Name column serves as both the stored value and the shown text, so the cell
                // value is the ledger name itself. Save uses that name directly.
                ColumnLedger.ValueMember = "$Name";
                ColumnLedger.DisplayMember = "$Name";
                ColumnLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                // Added after the designer columns, so it appears last. Load runs once per form,
                // so the column is never added twice.
                dataGridView1.Columns.Add(ColumnLedger);
            }
        }

        /// <summary>Loads the drop down.</summary>
        protected void LoadDropDown()
        {
            // Fills the batch combo and then the pay-type combo. Selecting a batch here triggers
            // the receipt-book load.
            DataTable dt = new DataTable();
            // Only current batches for this org group, newest OrderIndex first.
            sQuery = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId=" + OrgGroupId + " ORDER BY OrderIndex DESC";
            // GetFeeReceiptList runs the query text and returns a DataSet. Only its first table is
            // used.
            dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            // The query text goes in the TableName slot because the rows are already fetched and
            // are handed over as dt. ShowAll is false, so no "All" entry is requested.
            LoadDropDownListValues(BatchComboBox, sQuery, "Id", "Title", "", 0, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder.Descending, "", false, dt);

            // Index 0 is treated as "no selection" everywhere, so index 1 picks the first real
            // batch. The change raises BatchComboBox_SelectedIndexChanged, which loads the receipt
            // books.
            if (BatchComboBox.Items.Count > 1) BatchComboBox.SelectedIndex = 1;

            dt = new DataTable();
            // If the org group has no rows in tApplicablePayType, every non-obsolete pay type is
            // listed. Otherwise only the pay types joined to that table are listed, sorted by
            // title.
            sQuery = "IF NOT EXISTS(SELECT 1 FROM sFee.tApplicablePayType WHERE OrgGroupId = " + OrgGroupId + ") BEGIN " +
                      " SELECT Id,Title FROM sFinanceCommon.tPayTypeMaster WHERE IsObsolete = 0 ORDER BY Title END " +
                      " ELSE BEGIN " +
                      " SELECT PTM.Id,PTM.Title FROM sFinanceCommon.tPayTypeMaster PTM " +
                      " INNER JOIN sFee.tApplicablePayType APT ON APT.PayTypeId = PTM.Id " +
                      " WHERE PTM.IsObsolete = 0 ORDER BY PTM.Title END";
            dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            // ShowAll is true for pay types, so index 0 can act as "all pay types" in FillGrid.
            LoadDropDownListValues(PayTypeComboBox, sQuery, "Id", "Title", "", 0, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder.Descending, "",true, dt);
            // FillGrid reads index 0 as no pay-type filter and sends PayTypeId 0.
            PayTypeComboBox.SelectedIndex = 0;
        }

        /// <summary>Loads the drop down list values.</summary>
        /// <param name="ComboboxControl">ComboBox control.</param>
        /// <param name="TableName">Table name.</param>
        /// <param name="KeyFieldName">Key field name.</param>
        /// <param name="FieldName">Field name.</param>
        /// <param name="Condition">Condition.</param>
        /// <param name="SortOrderObj">Sort order object.</param>
        /// <param name="customSortField">Custom sort field.</param>
        /// <param name="ShowAll">Display ALL option on ComboBox if true.</param>
        private void LoadDropDownListValues(System.Windows.Forms.ComboBox ComboboxControl,
            string TableName, string KeyFieldName,
            string FieldName, string Condition,Int32 IncludeId, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder SortOrderObj,
            string customSortField, Boolean ShowAll,DataTable dt)
        {
            // Wraps the arguments in a LoadDropDown descriptor and lets CommonFunctionWin fill the
            // combo from the prefetched table.
            CommonFunctionWin cfWin = new CommonFunctionWin();
            Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoadDropDown LoadDropDownObj = new Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoadDropDown();

            // Detaches any earlier binding first, so the same combo can be refilled each time the
            // batch changes.
            ComboboxControl.DataSource = null;

            LoadDropDownObj.ComboBoxControlName = ComboboxControl;
            LoadDropDownObj.TableName = TableName;
            LoadDropDownObj.KeyFieldName = KeyFieldName;
            LoadDropDownObj.FieldName = FieldName;
            LoadDropDownObj.Condition = Condition;
            LoadDropDownObj.IncludeId = IncludeId;
            LoadDropDownObj.SortOrderObject = SortOrderObj;
            LoadDropDownObj.DisplayDefaultTextAsAll = ShowAll;
            LoadDropDownObj.CustomSortField = customSortField;
            cfWin.LoadComboBoxWithDataSet(LoadDropDownObj, dt);
        }

        /// <summary>
        /// Checks the selections, asks the service for the receipt rows matching the filters, binds
        /// them, and then stamps the mapped ledger names into extra unbound columns on every row.
        /// Errors are only shown in a message box.
        /// </summary>
        private void FillGrid()
        {
            try
            {
                // Only declared columns show. Bound values reach them through each column's
                // DataPropertyName.
                dataGridView1.AutoGenerateColumns = false;
                // Index 0 or no selection counts as missing. The grid is cleared so an earlier
                // result cannot be saved by mistake.
                if (ReceiptBookComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Select Receipt Book");
                    dataGridView1.DataSource = null;
                    return;
                }
                // Same rule for the batch.
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Select Batch");
                    dataGridView1.DataSource = null;
                    return;
                }
                // The date pickers give an inclusive-looking From/To pair, but both labels are
                // hidden. The values are passed exactly as picked.
                var QueryArgs = new ReceiptTallyPosting();
                QueryArgs.OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
                QueryArgs.ReceiptBookId = int.Parse(ReceiptBookComboBox.SelectedValue.ToString());
                QueryArgs.ReceiptDate = ReceiptDatePickerControl.Value;
                QueryArgs.ToReceiptDate = ReceiptToDatePickerControl.Value;
                // Any index above 0 is a real pay type. Otherwise 0 is sent in place of an id.
                if (PayTypeComboBox.SelectedIndex > 0)
                    QueryArgs.PayTypeId = int.Parse(PayTypeComboBox.SelectedValue.ToString());
                else
                    QueryArgs.PayTypeId = 0;
                QueryArgs.IsCustomNarration = IsCustomNaraation;
                QueryArgs.CustomNarration = CustomNarration;
                // Rebinding recreates the rows, so every unbound cell value from a previous call
                // is gone after this line.
                dataGridView1.DataSource = TallySyncWebServiceObject.GetReceiptTallyPostingList(QueryArgs);

                // AllowUserToAddRows is false, so Rows.Count equals the number of returned records
                // with no blank new-row.
                NumberOfReceiptLabel.Text = "Number Of Receipt : " + dataGridView1.Rows.Count.ToString();
                if (dataGridView1.Rows.Count > 0)
                {
                    // Mapping row for this receipt book and batch. It supplies the per-pay-type
                    // ledger names shown in the grid.
                    ds = TallySyncWebServiceObject.GetFeeReceiptList("SELECT * FROM sTally.tReceiptBookCompanyMapping where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + "");
                    // The column names double as header text. The Contains check keeps repeated
                    // searches from adding the same columns again, since columns outlive each
                    // rebind.
                    var Columns = new[] { "ChequeLedgerName", "DDLedgerName", "DebitCardLedgerName", "CreditCardLedgerName", "NetBankingLedgerName", "PaymentGatewayLedgerName", "UPILedgerName", "NEFTLedgerName", "ECSLedgerName", "DepositLedgerName", "CreditLedgerName", "NoChargedLedgerName" };
                    foreach (var column in Columns)
                    {
                        if (!dataGridView1.Columns.Contains(column))
                        {
                            dataGridView1.Columns.Add(column, column);
                        }
                    }
                    // With no mapping row, the fields keep their earlier values (empty on first
                    // use), and those values are stamped below.
                    if(ds.Tables[0].Rows.Count> 0)
                    {
                        BankLedgerName = ds.Tables[0].Rows[0]["BankLedgerName"].ToString();
                        ChequeLedgerName = ds.Tables[0].Rows[0]["ChequeLedgerName"].ToString();
                        DDLedgerName = ds.Tables[0].Rows[0]["DDLedgerName"].ToString();
                        DebitCardLedgerName = ds.Tables[0].Rows[0]["DebitCardLedgerName"].ToString();
                        CreditCardLedgerName = ds.Tables[0].Rows[0]["CreditCardLedgerName"].ToString();
                        NetBankingLedgerName = ds.Tables[0].Rows[0]["NetBankingLedgerName"].ToString();
                        PaymentGatewayLedgerName = ds.Tables[0].Rows[0]["PaymentGatewayLedgerName"].ToString();
                        UPILedgerName = ds.Tables[0].Rows[0]["UPILedgerName"].ToString();
                        NEFTLedgerName = ds.Tables[0].Rows[0]["NEFTLedgerName"].ToString();
                        ECSLedgerName = ds.Tables[0].Rows[0]["ECSLedgerName"].ToString();
                        DepositLedgerName = ds.Tables[0].Rows[0]["DepositLedgerName"].ToString();
                        CreditLedgerName = ds.Tables[0].Rows[0]["CreditLedgerName"].ToString();
                        NoChargedLedgerName = ds.Tables[0].Rows[0]["NoChargedLedgerName"].ToString();
                    }
                        // Must run after every bind, because the rebind above cleared the unbound
                        // cells. Every row gets the same twelve values.
                        for (var Row = 0; Row < dataGridView1.Rows.Count; Row++)
                        {
                            var Datarow = dataGridView1.Rows[Row];
                            Datarow.Cells["ChequeLedgerName"].Value = ChequeLedgerName;
                            Datarow.Cells["DDLedgerName"].Value = DDLedgerName;
                            Datarow.Cells["DebitCardLedgerName"].Value = DebitCardLedgerName;
                            Datarow.Cells["CreditCardLedgerName"].Value = CreditCardLedgerName;
                            Datarow.Cells["NetBankingLedgerName"].Value = NetBankingLedgerName;
                            Datarow.Cells["PaymentGatewayLedgerName"].Value = PaymentGatewayLedgerName;
                            Datarow.Cells["UPILedgerName"].Value = UPILedgerName;
                            Datarow.Cells["NEFTLedgerName"].Value = NEFTLedgerName;
                            Datarow.Cells["ECSLedgerName"].Value = ECSLedgerName;
                            Datarow.Cells["DepositLedgerName"].Value = DepositLedgerName;
                            Datarow.Cells["CreditLedgerName"].Value = CreditLedgerName;
                            Datarow.Cells["NoChargedLedgerName"].Value = NoChargedLedgerName;
                        }
                    // The grid is hidden when nothing matched and shown again once a search
                    // returns rows.
                    dataGridView1.Visible = true;
                }
                else
                {
                    dataGridView1.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Only the message is shown. The grid keeps whatever binding it had reached before
                // the error.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Index 0 means no book: the grid is cleared and Save keeps its current state.
        /// </summary>
        private void ReceiptBookComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ReceiptBookComboBox.SelectedIndex > 0)
            {
                // Row SelectedIndex - 1 of ReceiptBookTable belongs to the chosen book, skipping
                // the combo's leading entry. For example, index 3 reads row 2. The IsLocked text
                // must parse as "True" or "False", and a locked book disables Save.
                SaveButton.Enabled = !Boolean.Parse(ReceiptBookTable.Rows[ReceiptBookComboBox.SelectedIndex - 1]["IsLocked"].ToString());
                FillGrid();
            }
            else dataGridView1.DataSource = null;
        }

        /// <summary>
        /// Works in two phases. First, every grid row is sent as XML to CreateReceiptTallyPosting.
        /// Second, only if that returns 101, each row is posted as a voucher according to the
        /// posting type. A progress form stays on top while this form is disabled, and DoEvents
        /// keeps repainting. Every exit path closes the progress form and re-enables this form.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            frmProgressBar MyProgress = new frmProgressBar("Please Wait...Receipt Posting...In Progress...");

            try
            {
                MyProgress.TopMost = true;
                MyProgress.Owner = this;
                MyProgress.Show();
                // Disabling the form blocks user input while the DoEvents calls below still
                // process paint and timer messages. Every return path and the catch re-enable it.
                this.Enabled = false;
                MyProgress.StartPosition = FormStartPosition.CenterParent;
                
                MyProgress.Progressupdate();
                ActivateMdiChild(this);
                System.Text.StringBuilder sb = new System.Text.StringBuilder(); string xmlString = string.Empty; string ELEMENT_NAME = string.Empty;
                Int32 VoucherNumber = 0;
                // Only the batch is checked here. The receipt book's SelectedValue is parsed
                // further down.
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please select Batch");
                    MyProgress.Close();
                    this.Enabled = true;
                    return;

                }
                // Highest voucher number across the whole posting table, converted to decimal(10),
                // with null treated as 0. For example, a stored maximum of "245" gives 245, and an
                // empty table gives 0. It is passed to the service as the numbering base.
                sQuery = "Select isnull(Max(Convert(decimal(10),isnull(VoucherNumber,0))),0)  AS VoucherNumber From sTally.tReceiptPosting";
                ds = TallySyncWebServiceObject.GetFeeReceiptList(sQuery);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                        VoucherNumber = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
                sb = new System.Text.StringBuilder();
                ELEMENT_NAME = "ReceiptTallyPosting";
                sb.Append("<Table>\r\n");
                // Walks the rows from last to first, so the XML lists them in reverse grid order.
                for (int I = dataGridView1.Rows.Count - 1; I >= 0; I--)
                {
                    MyProgress.Progressupdate();
                    System.Windows.Forms.Application.DoEvents();
                    DataGridViewRow row = dataGridView1.Rows[I];
                    // Each row becomes one self-closing element whose attributes are wrapped in
                    // single quotes.
                    sb.Append("<" + ELEMENT_NAME + " ");
                    DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                    // The cell text is parsed with the current culture and written back as
                    // yyyy-MM-dd, so the service always gets one date format.
                    sb.Append("ReceiptDate = '" + dt.ToString("yyyy-MM-dd") + "' ");
                    // Parsing here means a non-numeric PayTypeId throws before anything is sent.
                    sb.Append("PayTypeId = '" + int.Parse(row.Cells["PayTypeId"].Value.ToString()) + "' ");
                    // The setting is read for every row. When it is 1, the FeeId attribute comes
                    // from the FeeHeadName column; otherwise it comes from the hidden FeeId
                    // column. Either cell must parse as a long.
                    if (System.Convert.ToInt64(System.Configuration.ConfigurationManager.AppSettings["TallyCustomization"]) == 1)
                        sb.Append("FeeId = '" + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) + "' ");
                    else
                        sb.Append("FeeId = '" + long.Parse(row.Cells["FeeId"].Value.ToString()) + "' ");
                    // SecurityElement.Escape replaces &, <, >, quotes and apostrophes, which keeps
                    // the single-quoted attribute well formed. For example, "Term's fee" becomes
                    // "Term&apos;s fee".
                    sb.Append("Amount = '" + System.Security.SecurityElement.Escape(row.Cells["Amount"].Value.ToString()) + "' ");
                    sb.Append("Narration = '" + System.Security.SecurityElement.Escape(row.Cells["Narration"].Value.ToString()) + "' ");
                    // The cheque cell may be empty, so it goes through CheckNullString before it
                    // is escaped.
                    sb.Append("ChequeNo = '" + System.Security.SecurityElement.Escape(BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)) + "' ");

                    sb.Append("/>\r\n");
                }
                sb.Append("</Table>");
                xmlString = sb.ToString();
                // The service gets the whole batch in one call, together with the book id, the
                // batch id and the voucher base computed above.
                long result = TallySyncWebServiceObject.CreateReceiptTallyPosting(xmlString, int.Parse(ReceiptBookComboBox.SelectedValue.ToString()), int.Parse(BatchComboBox.SelectedValue.ToString()), VoucherNumber);
                // Vouchers are posted only for a result of 101. Any other value closes the
                // progress form and skips straight to the grid refresh.
                if (result == 101)
                {
                    DataSet Dsdata = new DataSet();
                    string PaymentMode = string.Empty;
                    string FeePostingWithoutDiscount = string.Empty;
                    DataTable dt1 = new DataTable(); 
                    // A local copy with the same settings value hides the field of the same name
                    // inside this block.
                    int OrgGroupId = int.Parse(System.Configuration.ConfigurationManager.AppSettings["OrgGroupId"].ToString());
                  
                    // Reads a setting with an org-group override. The CASE prefers
                    // tConfigurationSetup.ItemValue for this OrgGroupId and falls back to the
                    // master default. No row leaves the earlier ReceiptPostingWise in place.
                    Dsdata = TallySyncWebServiceObject.GetFeeReceiptList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  FROM sConfig.tConfigurationMaster C "
                                                                  + "INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId "
                                                                  + "LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId +
                                                                  " WHERE  C.ItemKey = 'Tally.PostingType'");
                    if (Dsdata.Tables[0].Rows.Count > 0)
                    {
                        ReceiptPostingWise = Dsdata.Tables[0].Rows[0][0].ToString();                       
                    }

                    // Same override lookup for the journal contra rule used by the ReceiptWise
                    // branch.
                    Dsdata = TallySyncWebServiceObject.GetFeeReceiptList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  FROM sConfig.tConfigurationMaster C "
                                                                  + "INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId "
                                                                  + "LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId + 
                                                                  " WHERE  C.ItemKey = 'Tally.JournalPostingBy'");
                    if (Dsdata.Tables[0].Rows.Count > 0)
                    {
                        JournalPostingWise = Dsdata.Tables[0].Rows[0][0].ToString();
                    }

                    // Same lookup. Later checks compare the value to "true" without regard to
                    // case, so "True" and "TRUE" both enable the discount split.
                    Dsdata = TallySyncWebServiceObject.GetFeeReceiptList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  FROM sConfig.tConfigurationMaster C "
                                                                  + "INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId "
                                                                  + "LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId +
                                                                  " WHERE  C.ItemKey = 'Fee.IsFeePostingWithoutDiscount'");
                    if (Dsdata.Tables[0].Rows.Count > 0)
                    {
                        FeePostingWithoutDiscount = Dsdata.Tables[0].Rows[0][0].ToString();
                    }

                    // Reloads the mapping. Unlike FillGrid, this also reads the cash ledger and
                    // the company name that every voucher needs.
                    ds = TallySyncWebServiceObject.GetFeeReceiptList("SELECT * FROM sTally.tReceiptBookCompanyMapping where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + "");
                    // Adds a visible column, once, that records the ledger chosen for each posted
                    // row.
                    if (!dataGridView1.Columns.Contains("LedgerName"))
                    {
                        dataGridView1.Columns.Add("LedgerName", "Ledger Name");
                    }
                    // When the book and batch have no mapping row, the whole voucher loop is
                    // skipped and the success message below still shows.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        
                        CashLedgerName = ds.Tables[0].Rows[0]["CashLedgerName"].ToString();
                        BankLedgerName = ds.Tables[0].Rows[0]["BankLedgerName"].ToString();
                        CompanyNameTemp = ds.Tables[0].Rows[0]["CompanyName"].ToString();
                        ChequeLedgerName = ds.Tables[0].Rows[0]["ChequeLedgerName"].ToString();
                        DDLedgerName = ds.Tables[0].Rows[0]["DDLedgerName"].ToString();
                        DebitCardLedgerName = ds.Tables[0].Rows[0]["DebitCardLedgerName"].ToString();
                        CreditCardLedgerName = ds.Tables[0].Rows[0]["CreditCardLedgerName"].ToString();
                        NetBankingLedgerName = ds.Tables[0].Rows[0]["NetBankingLedgerName"].ToString();
                        PaymentGatewayLedgerName = ds.Tables[0].Rows[0]["PaymentGatewayLedgerName"].ToString();
                        UPILedgerName = ds.Tables[0].Rows[0]["UPILedgerName"].ToString();
                        NEFTLedgerName = ds.Tables[0].Rows[0]["NEFTLedgerName"].ToString();
                        ECSLedgerName = ds.Tables[0].Rows[0]["ECSLedgerName"].ToString();
                        DepositLedgerName = ds.Tables[0].Rows[0]["DepositLedgerName"].ToString();
                        CreditLedgerName = ds.Tables[0].Rows[0]["CreditLedgerName"].ToString();
                        NoChargedLedgerName = ds.Tables[0].Rows[0]["NoChargedLedgerName"].ToString();
                        // Again walks the rows from last to first, so vouchers go out in reverse
                        // grid order.
                        for (int I = dataGridView1.Rows.Count - 1; I >= 0; I--)
                        {
                            MyProgress.Progressupdate();
                            System.Windows.Forms.Application.DoEvents();
                            DataGridViewRow row = dataGridView1.Rows[I];
                            int PayTypeId = int.Parse(row.Cells["PayTypeId"].Value.ToString());
                            PaymentMode = string.Empty;
                            // Maps the pay-type id to a ledger from the mapping. For example, 1
                            // gives CashLedgerName, 2 gives ChequeLedgerName, 3 gives
                            // BankLedgerName and 9 gives UPILedgerName. An id outside 1–14 falls
                            // through to the row's bank-ledger combo cell.
                            switch (PayTypeId)
                            {
                                case 1:
                                    PaymentMode = CashLedgerName;
                                    break;
                                case 2:
                                    PaymentMode = ChequeLedgerName;
                                    break;
                                case 3:
                                    PaymentMode = BankLedgerName;
                                    break;
                                case 4:
                                    PaymentMode = DDLedgerName;
                                    break;
                                case 5:
                                    PaymentMode = DebitCardLedgerName;
                                    break;
                                case 6:
                                    PaymentMode = CreditCardLedgerName;
                                    break;
                                case 7:
                                    PaymentMode = NetBankingLedgerName;
                                    break;
                                case 8:
                                    PaymentMode = PaymentGatewayLedgerName;
                                    break;
                                case 9:
                                    PaymentMode = UPILedgerName;
                                    break;
                                case 10:
                                    PaymentMode = NEFTLedgerName;
                                    break;
                                case 11:
                                    PaymentMode = ECSLedgerName;
                                    break;
                                case 12:
                                    PaymentMode = DepositLedgerName;
                                    break;
                                case 13:
                                    PaymentMode = CreditLedgerName;
                                    break;
                                case 14:
                                    PaymentMode = NoChargedLedgerName;
                                    break;
                                default:
                                    // Takes the ledger the user picked in the combo column. That
                                    // cell's value is converted with ToString, so such rows need a
                                    // chosen ledger.
                                    PaymentMode = row.Cells[ColumnLedger.Index].Value.ToString();
                                    break;
                            }
                                // Shows in the grid which ledger the row was posted against.
                                row.Cells["LedgerName"].Value = PaymentMode;                        
                            // ReceiptWise: one voucher per grid row. The number is the highest
                            // stored number for the same book, date, batch, student (the FeeId
                            // cell), pay type and narration.
                            if (ReceiptPostingWise == "ReceiptWise")
                            {
                                DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                                // The narration match is a LIKE on the trimmed cell text, with "&"
                                // replaced by "AND" and quotes doubled. A stored narration that
                                // merely contains that text also matches.
                                sQuery = "Select Max(VoucherNumber) AS VoucherNumber From sTally.tReceiptPosting Where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND TransactionDate = '" + DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString()).ToString("yyyy-MM-dd") + "' AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " AND StudentId=" + long.Parse(row.Cells["FeeId"].Value.ToString()) + " AND Narration like '%" + row.Cells["Narration"].Value.ToString().Replace("&", "AND").Replace("'", "''").Trim() + "%' AND PayTypeId=" + int.Parse(row.Cells["PayTypeId"].Value.ToString()) + "";
                                ds = TallySyncWebServiceObject.GetFeeReceiptList(sQuery);
                                // An aggregate with no GROUP BY always returns one row. So this
                                // check holds even when nothing matched, and the voucher number is
                                // then empty text.
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // With "InvoiceWise" the contra ledger is the fixed "Fee
                                    // Receivable", and the fee name is appended to the narration
                                    // after a hyphen. Otherwise the FeeHeadName cell itself is the
                                    // contra ledger.
                                    if (JournalPostingWise == "InvoiceWise")
                                    {
                                        MyProgress.Progressupdate();
                                        System.Windows.Forms.Application.DoEvents();
                                        CommonFunctionWin Win = new CommonFunctionWin();
                                        // CreateVoucher is called twice with the same arguments:
                                        // once to log the payload under "Receipt", and once to
                                        // build what is actually sent.
                                        Win.LogWrite(Tallyobj.CreateVoucher("Receipt", PaymentMode, "Fee Receivable", double.Parse(row.Cells["Amount"].Value.ToString()), "Create",dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString() + '-' + row.Cells["FeeHeadName"].Value.ToString(), ds.Tables[0].Rows[0]["VoucherNumber"].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), "Receipt");
                                        // Posts the voucher payload to the HTTP address built on
                                        // load and keeps the reply for the "0" check below.
                                        ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucher("Receipt", PaymentMode, "Fee Receivable", double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"),dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString() + '-' + row.Cells["FeeHeadName"].Value.ToString(), ds.Tables[0].Rows[0]["VoucherNumber"].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), TallyODBCServer);
                                        MyProgress.Progressupdate();
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                    else
                                    {
                                        MyProgress.Progressupdate();
                                        System.Windows.Forms.Application.DoEvents();
                                        CommonFunctionWin Win = new CommonFunctionWin();
                                        Win.LogWrite(Tallyobj.CreateVoucher("Receipt", PaymentMode, row.Cells["FeeHeadName"].Value.ToString(), double.Parse(row.Cells["Amount"].Value.ToString()), "Create",dt.ToString("yyyyMMdd"),dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0]["VoucherNumber"].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), "Receipt");
                                        ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucher("Receipt", PaymentMode, row.Cells["FeeHeadName"].Value.ToString(), double.Parse(row.Cells["Amount"].Value.ToString()),"Create",dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0]["VoucherNumber"].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), TallyODBCServer);
                                        MyProgress.Progressupdate();
                                        System.Windows.Forms.Application.DoEvents();
                                        // The raw reply is shown only when the "ShowResponse"
                                        // setting exists and parses to a non-zero integer.
                                        // Non-numeric text throws and ends the save in the catch.
                                        if (System.Configuration.ConfigurationManager.AppSettings["ShowResponse"] != null)
                                        {
                                            if (Convert.ToBoolean(int.Parse(System.Configuration.ConfigurationManager.AppSettings["ShowResponse"])))
                                                MessageBox.Show(ResponseStr);
                                        }
                                    }
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Windows.Forms.Application.DoEvents();
                                    System.Windows.Forms.Application.DoEvents();
                                    // A reply of "0" stops the whole run. Rows already posted stay
                                    // posted, and the return skips the grid refresh at the end.
                                    if (ResponseStr.Equals("0"))
                                    {
                                        MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                                        MyProgress.Close();
                                        this.Enabled = true;
                                        return;
                                    }
                                }
                            }
                            else if(ReceiptPostingWise == "FeeHeadWise")
                            {
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                                Dsdata = TallySyncWebServiceObject.GetFeeReceiptList("SELECT * FROM sTally.tFeeLedgerMapping Where FeeId = " + long.Parse(row.Cells["FeeId"].Value.ToString()));
                                if (Dsdata.Tables[0].Rows.Count > 0)
                                {
                                    // Grouped by narration, so this yields zero rows when nothing
                                    // matches, and the row is then skipped. Otherwise the first
                                    // group's highest number is used.
                                    this.ds = TallySyncWebServiceObject.GetFeeReceiptList("Select ISNULL(Max(VoucherNumber),0),ISNULL(Narration,'') From sTally.tReceiptPosting Where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " AND StudentId=" + long.Parse(Dsdata.Tables[0].Rows[0]["FeeId"].ToString()) + " AND transactiondate ='" + Convert.ToDateTime(row.Cells["ReceiptDate"].Value.ToString()).ToString("yyyy-MM-dd") + "' AND PayTypeId=" + int.Parse(row.Cells["PayTypeId"].Value.ToString()) + " Group by Narration");
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        CommonFunctionWin Win = new CommonFunctionWin();
                                        DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                                        // The payload is logged under the "FeeHeadWise" tag, with
                                        // the amount taken from the grid row.
                                        Win.LogWrite(Tallyobj.CreateVoucher("Receipt", PaymentMode, Dsdata.Tables[0].Rows[0]["LedgerName"].ToString(), double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0][0].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), "FeeHeadWise");
                                        ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucher("Receipt", PaymentMode, Dsdata.Tables[0].Rows[0]["LedgerName"].ToString(), double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0][0].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), TallyODBCServer);
                                        if (ResponseStr.Equals("0"))
                                        {
                                            MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                                            MyProgress.Close();
                                            this.Enabled = true;
                                            return;
                                        }
                                    }
                                }
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                            }
                            else if (ReceiptPostingWise == "FeeHeadAndReceiptBookWise")
                            {
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                                Dsdata = TallySyncWebServiceObject.GetFeeReceiptList("SELECT * FROM sTally.tFeeLedgerMapping Where ReceiptBookId=" + ReceiptBookComboBox.SelectedValue + " And FeeId = " + long.Parse(row.Cells["FeeId"].Value.ToString()));
                                for (int J = 0; J < Dsdata.Tables[0].Rows.Count; J++)
                                {
                                    // Here the narration must match exactly, with only quotes
                                    // doubled. Each group returns its highest voucher number and
                                    // its stored amount.
                                    this.ds = TallySyncWebServiceObject.GetFeeReceiptList("Select ISNULL(Max(VoucherNumber),0),ISNULL(Narration,''),Amount From sTally.tReceiptPosting Where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND Narration ='" + row.Cells["Narration"].Value.ToString().Replace("'", "''") + "' AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " AND StudentId=" + long.Parse(Dsdata.Tables[0].Rows[J]["FeeId"].ToString()) + " AND transactiondate ='" + Convert.ToDateTime(row.Cells["ReceiptDate"].Value.ToString()).ToString("yyyy-MM-dd") + "' AND PayTypeId=" + int.Parse(row.Cells["PayTypeId"].Value.ToString()) + " Group by Narration,Amount");
                                    // For example, two mapping rows with one group each send two
                                    // vouchers, each using the amount from column 2 of its group
                                    // rather than the grid amount.
                                    for (int K = 0; K < ds.Tables[0].Rows.Count; K++)
                                    {
                                        CommonFunctionWin Win = new CommonFunctionWin();
                                        DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                                        // Logged under the same "FeeHeadWise" tag as the branch
                                        // above.
                                        Win.LogWrite(Tallyobj.CreateVoucher("Receipt", PaymentMode, Dsdata.Tables[0].Rows[J]["LedgerName"].ToString(), double.Parse(ds.Tables[0].Rows[K][2].ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[K][0].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), "FeeHeadWise");
                                        ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucher("Receipt", PaymentMode, Dsdata.Tables[0].Rows[J]["LedgerName"].ToString(), double.Parse(ds.Tables[0].Rows[K][2].ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[K][0].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), TallyODBCServer);
                                        if (ResponseStr.Equals("0"))
                                        {
                                            MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                                            MyProgress.Close();
                                            this.Enabled = true;
                                            return;
                                        }
                                    }
                                }
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                            }
                            else if (ReceiptPostingWise == "FeeHeadWiseCustom")
                            {
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                                DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                                sQuery = "Select Max(VoucherNumber) AS VoucherNumber,ISNULL(Narration,'') From sTally.tReceiptPosting Where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " AND StudentId=" + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) + " AND Narration like '%" + row.Cells["Narration"].Value.ToString().Replace("&", "AND").Replace("'", "''").Trim() + "%' AND PayTypeId=" + int.Parse(row.Cells["PayTypeId"].Value.ToString()) + " Group by Narration";
                                ds = TallySyncWebServiceObject.GetFeeReceiptList(sQuery);
                                if (ds.Tables[0].Rows.Count > 0)
                                {

                                    // Discount split. The SQL sums the receipt's detail amounts
                                    // per party ledger, numbers the ledgers from largest total
                                    // down, and removes the receipt's DiscountAmount from them in
                                    // that order until the discount is used up. For example,
                                    // totals 500, 300, 100 with discount 600 become 0, 200, 100.
                                    // All values are held as int.
                                    if (FeePostingWithoutDiscount.Equals("true", StringComparison.OrdinalIgnoreCase))
                                    {
                                        sQuery = @" IF OBJECT_ID(N'tempdb..#TempVoucherData') IS NOT NULL 
                                        BEGIN DROP TABLE #TempVoucherData END
                                        SELECT ROW_NUMBER() OVER (ORDER BY sum(FRD.Amount) DESC) AS RowNo, FLM.LedgerName As PartyLedger,sum(FRD.Amount) as VoucherAmount,ISNULL(MIN(FR.ChequeClearDate),'') AS ChequeDate, SM.Name AS StudentName,SLM.LedgerName AS StudentCostCenter 
                                        INTO #TempVoucherData
                                        FROM sFee.tReceipt FR  
                                        INNER JOIN sFee.tReceiptDetail FRD ON FR.Id = FRD.ReceiptId  
                                        INNER JOIN sStudent.vStudentAcademic SM ON SM.AcademicId = FR.SourceId AND SM.OrgGRoupBatchId = FR.OrgGRoupBatchId   
                                        INNER JOIN sFee.tFeeSetup FS ON FS.Id = FRD.FeeSetupId  
                                        INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId 
                                        INNER JOIN sFee.tFeeHeadMaster FHM ON FHM.Id = FM.FeeHeadId  
                                        INNER JOIN sTally.tFeeLedgerMapping FLM  ON FLM.FeeId = FHM.Id AND FR.ReceiptBookId=FLM.ReceiptBookId  
                                        Inner Join sTally.tStudentLedgerMapping SLM ON SLM.StudentId = SM.StudentId AND SLM.ReceiptBookid = FR.ReceiptBookId 
                                        WHERE	FR.ID=" + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) +
                                        @" GRoup By FLM.LedgerName,SM.Name,SLM.LedgerName
                                        DECLARE @lTotalRecord int = (SELECT COUNT(1) FROM #TempVoucherData)
                                        DECLARE @li int = 1
                                        DECLARE @lDiscountAmount int = (SELECT DiscountAmount FROM sFee.tReceipt WHERE Id = " + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) +
                                        @") 
                                        DECLARE @lTotalDiscountAmount int = @lDiscountAmount
                                        WHILE @li <= @lTotalRecord 
                                        BEGIN 	
											DECLARE @lVoucherAmount int = (SELECT VoucherAmount FROM #TempVoucherData WHERE RowNo = @li) 
											IF(@lVoucherAmount > @lTotalDiscountAmount) 
											BEGIN 
												UPDATE #TempVoucherData SET VoucherAmount = VoucherAmount - @lTotalDiscountAmount WHERE RowNo = @li 
												BREAK;
											END 
											ELSE 
											BEGIN 
												UPDATE #TempVoucherData SET VoucherAmount = VoucherAmount - @lVoucherAmount	WHERE RowNo = @li  
												SET @lTotalDiscountAmount = @lTotalDiscountAmount - @lVoucherAmount   
											END 
											SET @li = @li + 1  
                                        END
                                        SELECT  PartyLedger, VoucherAmount,ChequeDate,StudentName,StudentCostCenter FROM #TempVoucherData";
                                    }
                                    else
                                    {
                                        // Without the discount split, the SQL returns plain
                                        // per-ledger totals for the receipt. This query does not
                                        // restrict the fee mapping to the receipt book.
                                        sQuery = "SELECT FLM.LedgerName As PartyLedger,sum(FRD.Amount) as VoucherAmount  " +
                                       "FROM sFee.tReceipt FR  " +
                                       "INNER JOIN sFee.tReceiptDetail FRD ON FR.Id = FRD.ReceiptId  " +
                                       "INNER JOIN sFee.tFeeSetup FS ON FS.Id = FRD.FeeSetupId  " +
                                       "INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId  " +
                                       "INNER JOIN sFee.tFeeHeadMaster FHM ON FHM.Id = FM.FeeHeadId  " +
                                       "INNER JOIN sTally.tFeeLedgerMapping FLM  ON FLM.FeeId = FHM.Id  WHERE	FR.ID=" +
                                       long.Parse(row.Cells["FeeHeadName"].Value.ToString()) + "  GRoup By FLM.LedgerName";
                                    }


                                    // The first breakdown row's party ledger becomes the main
                                    // ledger, and the whole breakdown table goes to
                                    // CreateVoucherCustom under the "Receipt-SF" voucher type. At
                                    // least one row is required.
                                    dt1 = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                                    ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucherCustom("Receipt-SF", PaymentMode, dt1.Rows[0][0].ToString(), double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0][0].ToString(), CompanyNameTemp, dt1, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), TallyODBCServer);
                                    if (System.Configuration.ConfigurationManager.AppSettings["ShowResponse"] != null)
                                    {
                                        if (Convert.ToBoolean(int.Parse(System.Configuration.ConfigurationManager.AppSettings["ShowResponse"])))
                                            MessageBox.Show(ResponseStr);
                                    }
                                    if (ResponseStr.Equals("0"))
                                    {
                                        MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                                        MyProgress.Close();
                                        this.Enabled = true;
                                        return;
                                    }
                                }
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                            }
                            else if (ReceiptPostingWise == "OrgMainGroupWise")
                            {
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                                DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                                sQuery = "Select Max(VoucherNumber) AS VoucherNumber,ISNULL(Narration,'') From sTally.tReceiptPosting Where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " AND Narration like '%" + row.Cells["Narration"].Value.ToString().Replace("&", "AND").Replace("'", "''").Trim() + "%' AND PayTypeId=" + int.Parse(row.Cells["PayTypeId"].Value.ToString()) + " Group by Narration";
                                ds = TallySyncWebServiceObject.GetFeeReceiptList(sQuery);
                                if (ds.Tables[0].Rows.Count > 0)
                                {

                                    sQuery = "select FLM.LEDGERNAME from sStudent.tACademic A INNER JOIN [sTally].[tFeeLedgerMapping] FLM ON FLM.FEEID = A.ORGID Where A.ID = " + long.Parse(row.Cells["FeeHeadName"].Value.ToString());
                                    dt1 = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                                    // Sends a single voucher against the first ledger found for
                                    // that academic record.
                                    ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucher("Receipt", PaymentMode, dt1.Rows[0][0].ToString(), double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0]["VoucherNumber"].ToString(), CompanyNameTemp, false, BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), TallyODBCServer);
                                    if (ResponseStr.Equals("0"))
                                    {
                                        MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                                        MyProgress.Close();
                                        this.Enabled = true;
                                        return;
                                    }
                                }
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                            }

                            else if (ReceiptPostingWise == "FeeHeadWiseReceipt_AllDetail")
                            {
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                                DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                                sQuery = "Select Max(VoucherNumber) AS VoucherNumber,ISNULL(Narration,'') From sTally.tReceiptPosting Where ReceiptBookId  = " + ReceiptBookComboBox.SelectedValue + " AND OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " AND StudentId=" + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) + " AND Narration like '%" + row.Cells["Narration"].Value.ToString().Replace("&", "AND").Replace("'", "''").Trim() + "%' AND PayTypeId=" + int.Parse(row.Cells["PayTypeId"].Value.ToString()) + " Group by Narration";
                                ds = TallySyncWebServiceObject.GetFeeReceiptList(sQuery);
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    // Without cost centres, the plain query leaves out the student
                                    // ledger join. The discount-split query is the same in both
                                    // settings and always returns StudentCostCenter.
                                    if (IsCostCentre == false)
                                    {
                                        if (FeePostingWithoutDiscount.Equals("true", StringComparison.OrdinalIgnoreCase))
                                        {
                                            sQuery = @" IF OBJECT_ID(N'tempdb..#TempVoucherData') IS NOT NULL 
                                        BEGIN DROP TABLE #TempVoucherData END
                                        SELECT ROW_NUMBER() OVER (ORDER BY sum(FRD.Amount) DESC) AS RowNo, FLM.LedgerName As PartyLedger,sum(FRD.Amount) as VoucherAmount,ISNULL(MIN(FR.ChequeClearDate),'') AS ChequeDate, SM.Name AS StudentName,SLM.LedgerName AS StudentCostCenter 
                                        INTO #TempVoucherData
                                        FROM sFee.tReceipt FR  
                                        INNER JOIN sFee.tReceiptDetail FRD ON FR.Id = FRD.ReceiptId  
                                        INNER JOIN sStudent.vStudentAcademic SM ON SM.AcademicId = FR.SourceId AND SM.OrgGRoupBatchId = FR.OrgGRoupBatchId   
                                        INNER JOIN sFee.tFeeSetup FS ON FS.Id = FRD.FeeSetupId  
                                        INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId 
                                        INNER JOIN sFee.tFeeHeadMaster FHM ON FHM.Id = FM.FeeHeadId  
                                        INNER JOIN sTally.tFeeLedgerMapping FLM  ON FLM.FeeId = FHM.Id AND FR.ReceiptBookId=FLM.ReceiptBookId  
                                        Inner Join sTally.tStudentLedgerMapping SLM ON SLM.StudentId = SM.StudentId AND SLM.ReceiptBookid = FR.ReceiptBookId 
                                        WHERE	FR.ID=" + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) +
                                            @" GRoup By FLM.LedgerName,SM.Name,SLM.LedgerName
                                        DECLARE @lTotalRecord int = (SELECT COUNT(1) FROM #TempVoucherData)
                                        DECLARE @li int = 1
                                        DECLARE @lDiscountAmount int = (SELECT DiscountAmount FROM sFee.tReceipt WHERE Id = " + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) +
                                            @") 
                                        DECLARE @lTotalDiscountAmount int = @lDiscountAmount
                                        WHILE @li <= @lTotalRecord 
                                        BEGIN 	
											DECLARE @lVoucherAmount int = (SELECT VoucherAmount FROM #TempVoucherData WHERE RowNo = @li) 
											IF(@lVoucherAmount > @lTotalDiscountAmount) 
											BEGIN 
												UPDATE #TempVoucherData SET VoucherAmount = VoucherAmount - @lTotalDiscountAmount WHERE RowNo = @li 
												BREAK;
											END 
											ELSE 
											BEGIN 
												UPDATE #TempVoucherData SET VoucherAmount = VoucherAmount - @lVoucherAmount	WHERE RowNo = @li  
												SET @lTotalDiscountAmount = @lTotalDiscountAmount - @lVoucherAmount   
											END 
											SET @li = @li + 1  
                                        END
                                        SELECT  PartyLedger, VoucherAmount,ChequeDate,StudentName,StudentCostCenter FROM #TempVoucherData";
                                        }
                                        else
                                        {
                                            // Grouped by ledger and student name, which gives one
                                            // row per party ledger for this receipt, each with its
                                            // earliest cheque clear date.
                                            sQuery = "SELECT FLM.LedgerName As PartyLedger,sum(FRD.Amount) as VoucherAmount,ISNULL(MIN(FR.ChequeClearDate),'') AS ChequeDate,SM.Name AS StudentName  " +
                                        "FROM sFee.tReceipt FR  " +
                                        "INNER JOIN sFee.tReceiptDetail FRD ON FR.Id = FRD.ReceiptId  " +
                                        "INNER JOIN sStudent.vStudentAcademic SM ON SM.AcademicId = FR.SourceId AND SM.OrgGRoupBatchId = FR.OrgGRoupBatchId   " +
                                        "INNER JOIN sFee.tFeeSetup FS ON FS.Id = FRD.FeeSetupId  " +
                                        "INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId  " +
                                        "INNER JOIN sFee.tFeeHeadMaster FHM ON FHM.Id = FM.FeeHeadId  " +
                                        "INNER JOIN sTally.tFeeLedgerMapping FLM  ON FLM.FeeId = FHM.Id AND FR.ReceiptBookId=FLM.ReceiptBookId  WHERE	FR.ID=" +
                                        long.Parse(row.Cells["FeeHeadName"].Value.ToString()) + "  GRoup By FLM.LedgerName,SM.Name";
                                        }
                                    }
                                    else if(IsCostCentre == true)
                                    {
                                        if (FeePostingWithoutDiscount.Equals("true", StringComparison.OrdinalIgnoreCase))
                                        {
                                            sQuery = @" IF OBJECT_ID(N'tempdb..#TempVoucherData') IS NOT NULL 
                                        BEGIN DROP TABLE #TempVoucherData END
                                        SELECT ROW_NUMBER() OVER (ORDER BY sum(FRD.Amount) DESC) AS RowNo, FLM.LedgerName As PartyLedger,sum(FRD.Amount) as VoucherAmount,ISNULL(MIN(FR.ChequeClearDate),'') AS ChequeDate, SM.Name AS StudentName,SLM.LedgerName AS StudentCostCenter 
                                        INTO #TempVoucherData
                                        FROM sFee.tReceipt FR  
                                        INNER JOIN sFee.tReceiptDetail FRD ON FR.Id = FRD.ReceiptId  
                                        INNER JOIN sStudent.vStudentAcademic SM ON SM.AcademicId = FR.SourceId AND SM.OrgGRoupBatchId = FR.OrgGRoupBatchId   
                                        INNER JOIN sFee.tFeeSetup FS ON FS.Id = FRD.FeeSetupId  
                                        INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId 
                                        INNER JOIN sFee.tFeeHeadMaster FHM ON FHM.Id = FM.FeeHeadId  
                                        INNER JOIN sTally.tFeeLedgerMapping FLM  ON FLM.FeeId = FHM.Id AND FR.ReceiptBookId=FLM.ReceiptBookId  
                                        Inner Join sTally.tStudentLedgerMapping SLM ON SLM.StudentId = SM.StudentId AND SLM.ReceiptBookid = FR.ReceiptBookId 
                                        WHERE	FR.ID=" + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) +
                                            @" GRoup By FLM.LedgerName,SM.Name,SLM.LedgerName
                                        DECLARE @lTotalRecord int = (SELECT COUNT(1) FROM #TempVoucherData)
                                        DECLARE @li int = 1
                                        DECLARE @lDiscountAmount int = (SELECT DiscountAmount FROM sFee.tReceipt WHERE Id = " + long.Parse(row.Cells["FeeHeadName"].Value.ToString()) +
                                            @") 
                                        DECLARE @lTotalDiscountAmount int = @lDiscountAmount
                                        WHILE @li <= @lTotalRecord 
                                        BEGIN 	
											DECLARE @lVoucherAmount int = (SELECT VoucherAmount FROM #TempVoucherData WHERE RowNo = @li) 
											IF(@lVoucherAmount > @lTotalDiscountAmount) 
											BEGIN 
												UPDATE #TempVoucherData SET VoucherAmount = VoucherAmount - @lTotalDiscountAmount WHERE RowNo = @li 
												BREAK;
											END 
											ELSE 
											BEGIN 
												UPDATE #TempVoucherData SET VoucherAmount = VoucherAmount - @lVoucherAmount	WHERE RowNo = @li  
												SET @lTotalDiscountAmount = @lTotalDiscountAmount - @lVoucherAmount   
											END 
											SET @li = @li + 1  
                                        END
                                        SELECT  PartyLedger, VoucherAmount,ChequeDate,StudentName,StudentCostCenter FROM #TempVoucherData";
                                        }
                                        else
                                        {
                                            // With cost centres, the query also joins the student
                                            // ledger mapping for the receipt's book. A student
                                            // with no mapping row drops out of the result.
                                            sQuery = "SELECT FLM.LedgerName As PartyLedger,sum(FRD.Amount) as VoucherAmount,ISNULL(MIN(FR.ChequeClearDate),'') AS ChequeDate,SM.Name AS StudentName,SLM.LedgerName AS StudentCostCenter  " +
                                        "FROM sFee.tReceipt FR  " +
                                        "INNER JOIN sFee.tReceiptDetail FRD ON FR.Id = FRD.ReceiptId  " +
                                        "INNER JOIN sStudent.vStudentAcademic SM ON SM.AcademicId = FR.SourceId AND SM.OrgGRoupBatchId = FR.OrgGRoupBatchId   " +
                                        "INNER JOIN sFee.tFeeSetup FS ON FS.Id = FRD.FeeSetupId  " +
                                        "INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId  " +
                                        "INNER JOIN sFee.tFeeHeadMaster FHM ON FHM.Id = FM.FeeHeadId  " +
                                        "INNER JOIN sTally.tFeeLedgerMapping FLM  ON FLM.FeeId = FHM.Id AND FR.ReceiptBookId=FLM.ReceiptBookId  " +
                                        " Inner Join sTally.tStudentLedgerMapping SLM ON SLM.StudentId = SM.StudentId AND SLM.ReceiptBookid = FR.ReceiptBookId " +
                                        "WHERE	FR.ID=" +
                                        long.Parse(row.Cells["FeeHeadName"].Value.ToString()) + "  GRoup By FLM.LedgerName,SM.Name,SLM.LedgerName";
                                        }
                                    }
                                    // The first row supplies the main ledger, the cheque date and
                                    // the student name. The full table, IsCostCentre and the
                                    // pay-type id go to this CreateVoucher overload.
                                    dt1 = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
                                    CommonFunctionWin Win = new CommonFunctionWin();
                                    // The cheque date is parsed from the first breakdown row and
                                    // rewritten as yyyyMMdd before it is logged under
                                    // "FeeHeadWiseReceipt_AllDetail".
                                    Win.LogWrite(Tallyobj.CreateVoucher("Receipt", PaymentMode, dt1.Rows[0][0].ToString(), double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0][0].ToString(), CompanyNameTemp, DateTime.Parse(dt1.Rows[0]["ChequeDate"].ToString()).ToString("yyyyMMdd"), dt1.Rows[0]["StudentName"].ToString(), dt1, IsCostCentre,int.Parse(row.Cells["PayTypeId"].Value.ToString()), BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), "FeeHeadWiseReceipt_AllDetail");
                                    ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateVoucher("Receipt", PaymentMode, dt1.Rows[0][0].ToString(), double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), row.Cells["Narration"].Value.ToString(), ds.Tables[0].Rows[0][0].ToString(), CompanyNameTemp, DateTime.Parse(dt1.Rows[0]["ChequeDate"].ToString()).ToString("yyyyMMdd"), dt1.Rows[0]["StudentName"].ToString(), dt1, IsCostCentre,int.Parse(row.Cells["PayTypeId"].Value.ToString()), BeltaRia.CommonFunction.Common.CheckNullString(row.Cells["ChequeNo"].Value)), TallyODBCServer);
                                    if (System.Configuration.ConfigurationManager.AppSettings["ShowResponse"] != null)
                                    {
                                        if (Convert.ToBoolean(int.Parse(System.Configuration.ConfigurationManager.AppSettings["ShowResponse"])))
                                            MessageBox.Show(ResponseStr);
                                    }
                                    if (ResponseStr.Equals("0"))
                                    {
                                        MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                                        MyProgress.Close();
                                        this.Enabled = true;
                                        return;
                                    }
                                }
                                MyProgress.Progressupdate();
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                    }
                    // Reached after every row has been processed without a "0" reply.
                    MyProgress.Close();
                    System.Windows.Forms.Application.DoEvents();
                    this.Enabled = true;
                    MessageBox.Show("Receipt Posting successfully Done!!!");
                }
                else { MyProgress.Close(); this.Enabled = true; }
                // Runs after success and after a non-101 result, so the grid shows what the
                // service now returns.
                FillGrid();
            }
            catch (Exception ex)
            {
                MyProgress.Close();
                System.Windows.Forms.Application.DoEvents();
                this.Enabled = true;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Handles grid binding errors. It reacts only to the exact English text of the invalid
        /// combo-cell message, and only by trying to add the offending value to that column's
        /// items.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
                {
                    object value = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // The value is added only when the column's item list does not contain it yet,
                    // so repeated errors do not add duplicates.
                    if (!((DataGridViewComboBoxColumn)dataGridView1.Columns[e.ColumnIndex]).Items.Contains(value))
                    {
                        ((DataGridViewComboBoxColumn)dataGridView1.Columns[e.ColumnIndex]).Items.Add(value);
                        // Suppresses the grid's own error dialog for this value. Any exception
                        // inside the handler is swallowed, which leaves ThrowException unchanged.
                        e.ThrowException = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads the receipt books for the chosen batch. The posting type is read first, because
        /// it decides which table supplies the book titles.
        /// </summary>
        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (BatchComboBox.SelectedIndex > 0)
                OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
            else
                OrgGroupBatchId = 0;            



            DataSet Dsdata = new DataSet();

            // Same org-group override lookup as in Save, so the receipt-book source follows the
            // current setting.
            Dsdata = TallySyncWebServiceObject.GetFeeReceiptList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  FROM sConfig.tConfigurationMaster C "
                                                                  + "INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId "
                                                                  + "LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId +
                                                                  " WHERE  C.ItemKey = 'Tally.PostingType'");
            if (Dsdata.Tables[0].Rows.Count > 0)
            {
                ReceiptPostingWise = Dsdata.Tables[0].Rows[0][0].ToString();
            }
            // In OrgMainGroupWise the book ids come from tOrgSubGroupMaster; otherwise from
            // tReceiptBookMaster. Both are reached through the mapping for this batch, and a
            // missing IsLocked counts as 0.
            if (ReceiptPostingWise == "OrgMainGroupWise")
            {
                sQuery = "SELECT RBM.Id,RBM.Title,Isnull(IsLocked,0) AS IsLocked from stally.tReceiptBookCompanyMapping RBC INNER JOIN sSetup.tOrgSubGroupMaster RBM  ON RBM.Id = RBC.ReceiptBookId WHERE RBC.OrgGroupBatchId =" + OrgGroupBatchId;
            }
            else
            {
                sQuery = "SELECT RBM.Id,RBM.Title,ISnull(IsLocked,0) AS IsLocked from stally.tReceiptBookCompanyMapping RBC INNER JOIN sFee.tReceiptBookMaster RBM  ON RBM.Id = RBC.ReceiptBookId WHERE RBC.OrgGroupBatchId =" + OrgGroupBatchId;
            }
            DataTable dt = new DataTable();
            dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            // Stored before the combo is refilled, because refilling can raise the receipt-book
            // handler, which indexes this table.
            ReceiptBookTable = dt;
            // Save is enabled by default and disabled if the first book is locked. Choosing a book
            // later replaces this with that book's own flag.
            SaveButton.Enabled = true;
            if (dt.Rows.Count > 0)
            {
                if (Boolean.Parse(dt.Rows[0]["IsLocked"].ToString()))
                {
                    SaveButton.Enabled = false;
                }
            }
            LoadDropDownListValues(ReceiptBookComboBox,  sQuery, "Id", "Title", "", 0, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder.Descending, "", false,dt);
            // Moving to index 0 leaves no book chosen. The receipt-book handler then clears the
            // grid.
            if (ReceiptBookComboBox.Items.Count > 0)
                ReceiptBookComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Any pay-type change re-runs the search with the current filters.
        /// </summary>
        private void PayTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Re-runs the search, picking up date changes, since the date pickers have no change
        /// handlers.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees designer components only on an explicit Dispose, not on finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the controls, binds each grid column to its DataPropertyName
        /// (FeeHeadName to "FeeName"), hides PayTypeId, FeeId and ReceiptId, and wires the Load,
        /// Save, Search, batch, receipt-book and grid DataError handlers. BeginInit/EndInit bracket
        /// the grid setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.SaveButton = new System.Windows.Forms.Button();
            this.ReceiptBookLabel = new System.Windows.Forms.Label();
            this.ReceiptBookComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ReceiptDatePickerControl = new System.Windows.Forms.DateTimePicker();
            this.ReceiptToDatePickerControl = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.BatchLabel = new System.Windows.Forms.Label();
            this.BatchComboBox = new System.Windows.Forms.ComboBox();
            this.NumberOfReceiptLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PayTypeComboBox = new System.Windows.Forms.ComboBox();
            this.SearchButton = new System.Windows.Forms.Button();
            this.ReceiptDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeeHeadName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Narration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceiptId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankLedgerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(402, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Receipt Posting";

            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReceiptDate,
            this.FeeHeadName,
            this.PayType,
            this.Amount,
            this.Narration,
            this.PayTypeId,
            this.FeeId,
            this.ReceiptId,
            this.ChequeNo,
            this.BankLedgerNameColumn});
            this.dataGridView1.Location = new System.Drawing.Point(13, 103);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(766, 305);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);

            this.SaveButton.Location = new System.Drawing.Point(12, 414);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 31);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);

            this.ReceiptBookLabel.AutoSize = true;
            this.ReceiptBookLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReceiptBookLabel.Location = new System.Drawing.Point(341, 60);
            this.ReceiptBookLabel.Name = "ReceiptBookLabel";
            this.ReceiptBookLabel.Size = new System.Drawing.Size(88, 13);
            this.ReceiptBookLabel.TabIndex = 7;
            this.ReceiptBookLabel.Text = "ReceiptBook :";

            this.ReceiptBookComboBox.FormattingEnabled = true;
            this.ReceiptBookComboBox.Location = new System.Drawing.Point(344, 76);
            this.ReceiptBookComboBox.Name = "ReceiptBookComboBox";
            this.ReceiptBookComboBox.Size = new System.Drawing.Size(352, 21);
            this.ReceiptBookComboBox.TabIndex = 6;
            this.ReceiptBookComboBox.SelectedIndexChanged += new System.EventHandler(this.ReceiptBookComboBox_SelectedIndexChanged);

            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Receipt From Date :";
            this.label2.Visible = false;

            this.ReceiptDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReceiptDatePickerControl.Location = new System.Drawing.Point(14, 77);
            this.ReceiptDatePickerControl.Name = "ReceiptDatePickerControl";
            this.ReceiptDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.ReceiptDatePickerControl.TabIndex = 9;

            this.ReceiptToDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReceiptToDatePickerControl.Location = new System.Drawing.Point(172, 77);
            this.ReceiptToDatePickerControl.Name = "ReceiptToDatePickerControl";
            this.ReceiptToDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.ReceiptToDatePickerControl.TabIndex = 11;

            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(169, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Receipt To Date :";
            this.label3.Visible = false;

            this.BatchLabel.AutoSize = true;
            this.BatchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BatchLabel.Location = new System.Drawing.Point(12, 20);
            this.BatchLabel.Name = "BatchLabel";
            this.BatchLabel.Size = new System.Drawing.Size(48, 13);
            this.BatchLabel.TabIndex = 13;
            this.BatchLabel.Text = "Batch :";

            this.BatchComboBox.FormattingEnabled = true;
            this.BatchComboBox.Location = new System.Drawing.Point(15, 36);
            this.BatchComboBox.Name = "BatchComboBox";
            this.BatchComboBox.Size = new System.Drawing.Size(250, 21);
            this.BatchComboBox.TabIndex = 12;
            this.BatchComboBox.SelectedIndexChanged += new System.EventHandler(this.BatchComboBox_SelectedIndexChanged);

            this.NumberOfReceiptLabel.AutoSize = true;
            this.NumberOfReceiptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumberOfReceiptLabel.Location = new System.Drawing.Point(168, 423);
            this.NumberOfReceiptLabel.Name = "NumberOfReceiptLabel";
            this.NumberOfReceiptLabel.Size = new System.Drawing.Size(127, 13);
            this.NumberOfReceiptLabel.TabIndex = 14;
            this.NumberOfReceiptLabel.Text = "Number Of Receipt : ";

            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(341, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "PayType :";

            this.PayTypeComboBox.FormattingEnabled = true;
            this.PayTypeComboBox.Location = new System.Drawing.Point(344, 36);
            this.PayTypeComboBox.Name = "PayTypeComboBox";
            this.PayTypeComboBox.Size = new System.Drawing.Size(352, 21);
            this.PayTypeComboBox.TabIndex = 15;

            this.SearchButton.Location = new System.Drawing.Point(702, 67);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(77, 30);
            this.SearchButton.TabIndex = 17;
            this.SearchButton.Text = "Search";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);

            this.ReceiptDate.DataPropertyName = "ReceiptDate";
            this.ReceiptDate.HeaderText = "ReceiptDate";
            this.ReceiptDate.Name = "ReceiptDate";
            this.ReceiptDate.Width = 300;

            this.FeeHeadName.DataPropertyName = "FeeName";
            this.FeeHeadName.HeaderText = "FeeHeadName";
            this.FeeHeadName.Name = "FeeHeadName";
            this.FeeHeadName.ReadOnly = true;
            this.FeeHeadName.Width = 200;

            this.PayType.DataPropertyName = "PayType";
            this.PayType.HeaderText = "PayType";
            this.PayType.Name = "PayType";

            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.Width = 150;

            this.Narration.DataPropertyName = "Narration";
            this.Narration.HeaderText = "Narration";
            this.Narration.Name = "Narration";
            this.Narration.Width = 300;

            this.PayTypeId.DataPropertyName = "PayTypeId";
            this.PayTypeId.HeaderText = "PayTypeId";
            this.PayTypeId.Name = "PayTypeId";
            this.PayTypeId.Visible = false;

            this.FeeId.DataPropertyName = "FeeId";
            this.FeeId.HeaderText = "FeeId";
            this.FeeId.Name = "FeeId";
            this.FeeId.Visible = false;

            this.ReceiptId.DataPropertyName = "ReceiptId";
            this.ReceiptId.HeaderText = "ReceiptId";
            this.ReceiptId.Name = "ReceiptId";
            this.ReceiptId.Visible = false;

            this.ChequeNo.DataPropertyName = "ChequeNo";
            this.ChequeNo.HeaderText = "ChequeNo";
            this.ChequeNo.Name = "ChequeNo";

            this.BankLedgerNameColumn.HeaderText = "BankLedgerName";
            this.BankLedgerNameColumn.Name = "BankLedgerNameColumn";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(791, 457);
            this.Controls.Add(this.SearchButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.PayTypeComboBox);
            this.Controls.Add(this.NumberOfReceiptLabel);
            this.Controls.Add(this.BatchLabel);
            this.Controls.Add(this.BatchComboBox);
            this.Controls.Add(this.ReceiptToDatePickerControl);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ReceiptDatePickerControl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ReceiptBookLabel);
            this.Controls.Add(this.ReceiptBookComboBox);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "ReceiptPosting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.ReceiptPosting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
