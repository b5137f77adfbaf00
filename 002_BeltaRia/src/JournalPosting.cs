/*
 * Lists a batch's fee receipts by day and fee head ledger, then posts each row to Tally as a
 * Journal voucher. The form load reads the organisation group and Tally server from app settings
 * and fills the batch list. Picking a batch sets OrgGroupBatchId and reloads the receipt books
 * mapped to it. Search fills the grid and remembers the book's Tally company. Save then checks the
 * Tally.JournalPostingBy setting and sends one voucher per grid row. Index 0 of either combo box
 * is always treated as no selection.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using BeltaRia.CommonFunction;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using SortOrder = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder;

namespace BeltaRia
{
    /// <summary>
    /// With Tally.JournalPostingBy = InvoiceWise, Receipt Posting credits "Fee Receivable"; this
    /// screen books the fee income of the same receipts: one Journal voucher per day and fee head
    /// ledger, Dr "Fee Receivable", Cr the fee head's ledger (sTally.tFeeLedgerMapping).
    /// </summary>
    public partial class JournalPosting : Form
    {
        #region Service Refrence String
        /// <summary>
        /// Each access builds a new service proxy, so every query in this form uses its own
        /// instance.
        /// </summary>
        private TallySyncWebService TallySyncWebServiceObject
        {
            get { return new TallySyncWebService(); }
        }
        #endregion

        #region Variable Declaration
        /// <summary>
        /// After load, TallyODBCServer holds the full base URL rather than the bare host name.
        /// </summary>
        string TallyODBCPort = string.Empty;
        string TallyODBCServer = string.Empty;
        string ResponseStr = string.Empty;
        /// <summary>
        /// sQuery is shared scratch text, overwritten by each query before it is run.
        /// </summary>
        string sQuery = string.Empty;
        /// <summary>
        /// Set only by FillGrid, so Save posts to the company found by the last search, or to an
        /// empty company name if that book has no mapping.
        /// </summary>
        string CompanyNameTemp = string.Empty;
        string JournalPostingWise = string.Empty;
        /// <summary>
        /// Set only by BatchComboBox_SelectedIndexChanged; 0 while no batch is chosen.
        /// </summary>
        int OrgGroupBatchId = 0;
        int OrgGroupId = 0;
        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();
        #endregion

        public JournalPosting()
        {
            InitializeComponent();
        }

        private void JournalPosting_Load(object sender, EventArgs e)
        {
            OrgGroupId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
            TallyODBCPort = ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
            TallyODBCServer = ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
            TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort;
            LoadDropDown();
        }

        protected void LoadDropDown()
        {
            sQuery = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId=" + OrgGroupId + " ORDER BY OrderIndex DESC";
            DataTable dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            LoadDropDownListValues(BatchComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Descending, "", false, dt);
            // Setting SelectedIndex raises BatchComboBox_SelectedIndexChanged, so the receipt
            // books for this batch load at once. With OrderIndex descending, index 1 is the first
            // batch row.
            if (BatchComboBox.Items.Count > 1) BatchComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// TableName gets the query text here; the rows to bind come from dt, which
        /// LoadComboBoxWithDataSet loads into the combo box.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string KeyFieldName, string FieldName, string Condition,
         int IncludeId, SortOrder SortOrderObj, string customSortField, Boolean ShowAll, DataTable dt)
        {
            CommonFunctionWin cfWin = new CommonFunctionWin();
            LoadDropDown LoadDropDownObj = new LoadDropDown();
            // Clearing the old binding first lets the same combo box be rebound when the batch
            // changes.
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
        /// Lists the fee income of the book's receipts between the dates: one row per day and fee head ledger.
        /// </summary>
        private void FillGrid()
        {
            try
            {
                // With auto generation off, only the three designer columns show, bound by their
                // DataPropertyName values ReceiptDate, Amount and LedgerName.
                dataGridView1.AutoGenerateColumns = false;
                if (ReceiptBookComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Select Receipt Book");
                    dataGridView1.DataSource = null;
                    return;
                }
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Select Batch");
                    dataGridView1.DataSource = null;
                    return;
                }
                int ReceiptBookId = int.Parse(ReceiptBookComboBox.SelectedValue.ToString());
                // Both date bounds are inclusive. A day with two receipts of 500 and 300 under one
                // fee head gives a single row with Amount 800 for that ledger.
                sQuery = "SELECT FR.ReceiptDate, FLM.LedgerName, SUM(FRD.Amount) AS Amount FROM sFee.tReceipt FR " +
                    "INNER JOIN sFee.tReceiptDetail FRD ON FR.Id = FRD.ReceiptId " +
                    "INNER JOIN sFee.tFeeSetup FS ON FS.Id = FRD.FeeSetupId " +
                    "INNER JOIN sFee.tFeeMaster FM ON FM.Id = FS.FeeId " +
                    "INNER JOIN sTally.tFeeLedgerMapping FLM ON FLM.FeeId = FM.FeeHeadId " +
                    "WHERE FR.ReceiptBookId = " + ReceiptBookId + " AND FR.OrgGroupBatchId = " + OrgGroupBatchId +
                    " AND FR.ReceiptDate >= '" + ReceiptDatePickerControl.Value.ToString("yyyy-MM-dd") + "' AND FR.ReceiptDate <= '" + ReceiptToDatePickerControl.Value.ToString("yyyy-MM-dd") + "'" +
                    " GROUP BY FR.ReceiptDate, FLM.LedgerName ORDER BY FR.ReceiptDate, FLM.LedgerName";
                dataGridView1.DataSource = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];

                DataSet ds = TallySyncWebServiceObject.GetFeeReceiptList("SELECT * FROM sTally.tReceiptBookCompanyMapping where ReceiptBookId  = " + ReceiptBookId + " AND OrgGroupBatchId = " + OrgGroupBatchId + "");
                // Reads the Tally company mapped to this book and batch, which Save uses as the
                // voucher's company.
                CompanyNameTemp = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["CompanyName"].ToString() : string.Empty;
                NumberOfReceiptLabel.Text = "Number Of Journal : " + dataGridView1.Rows.Count.ToString();
                // An empty result hides the grid, and the label then shows 0.
                dataGridView1.Visible = dataGridView1.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // From here on, every exit path closes the progress form and re-enables this form,
            // since the form is disabled while posting.
            frmProgressBar MyProgress = new frmProgressBar("Please Wait...Journal Posting...In Progress...");
            try
            {
                MyProgress.TopMost = true;
                MyProgress.Owner = this;
                MyProgress.Show();
                this.Enabled = false;
                MyProgress.Progressupdate();
                if (BatchComboBox.SelectedIndex <= 0 || ReceiptBookComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please select Batch and Receipt Book");
                    MyProgress.Close();
                    this.Enabled = true;
                    return;
                }
                // A value set for this organisation group in tConfigurationSetup overrides the
                // master default for the Tally.JournalPostingBy key.
                DataSet Dsdata = TallySyncWebServiceObject.GetFeeReceiptList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  FROM sConfig.tConfigurationMaster C "
                                                              + "INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId "
                                                              + "LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId +
                                                              " WHERE  C.ItemKey = 'Tally.JournalPostingBy'");
                JournalPostingWise = Dsdata.Tables[0].Rows.Count > 0 ? Dsdata.Tables[0].Rows[0][0].ToString() : string.Empty;
                // The comparison is exact and case-sensitive; a missing setting gives an empty
                // string and is refused too.
                if (JournalPostingWise != "InvoiceWise")
                {
                    MessageBox.Show("Journal Posting is used when Tally.JournalPostingBy is InvoiceWise");
                    MyProgress.Close();
                    this.Enabled = true;
                    return;
                }
                CommonFunctionWin Win = new CommonFunctionWin();
                // Rows are sent from the last to the first. The loop stops at the first refused
                // send, and the rows already sent stay posted in Tally.
                for (int I = dataGridView1.Rows.Count - 1; I >= 0; I--)
                {
                    MyProgress.Progressupdate();
                    // Pumping messages keeps the progress form painting during the network calls.
                    Application.DoEvents();
                    DataGridViewRow row = dataGridView1.Rows[I];
                    DateTime dt = DateTime.Parse(row.Cells["ReceiptDate"].Value.ToString());
                    string FeeLedger = row.Cells["LedgerName"].Value.ToString();
                    // Each row debits "Fee Receivable" and credits its fee ledger, with the
                    // receipt date as both voucher dates in yyyyMMdd form. The narration is the
                    // ledger name plus the day in dd-MM-yyyy form.
                    string VoucherXml = Tallyobj.CreateVoucher("Journal", "Fee Receivable", FeeLedger, double.Parse(row.Cells["Amount"].Value.ToString()), "Create", dt.ToString("yyyyMMdd"), dt.ToString("yyyyMMdd"), FeeLedger + " " + dt.ToString("dd-MM-yyyy"), string.Empty, CompanyNameTemp, false, string.Empty);
                    // The voucher XML is logged before it is sent, so a failed send still leaves a
                    // record of what was built.
                    Win.LogWrite(VoucherXml, "Journal");
                    ResponseStr = Tallyobj.SentDataToTally(VoucherXml, TallyODBCServer);
                    // A response of "0" is taken to mean Tally is not running, and posting stops.
                    if (ResponseStr.Equals("0"))
                    {
                        MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                        MyProgress.Close();
                        this.Enabled = true;
                        return;
                    }
                }
                MyProgress.Close();
                this.Enabled = true;
                MessageBox.Show("Journal Posting successfully Done!!!");
            }
            catch (Exception ex)
            {
                MyProgress.Close();
                this.Enabled = true;
                MessageBox.Show(ex.ToString());
            }
        }

        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to batch id 0, which loads no receipt books.
            if (BatchComboBox.SelectedIndex > 0)
                OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
            else
                OrgGroupBatchId = 0;
            // Clearing the grid on a batch change means Save cannot post rows from the old batch.
            dataGridView1.DataSource = null;
            sQuery = "SELECT RBM.Id,RBM.Title,ISnull(IsLocked,0) AS IsLocked from stally.tReceiptBookCompanyMapping RBC INNER JOIN sFee.tReceiptBookMaster RBM  ON RBM.Id = RBC.ReceiptBookId WHERE RBC.OrgGroupBatchId =" + OrgGroupBatchId;
            DataTable dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            LoadDropDownListValues(ReceiptBookComboBox, sQuery, "Id", "Title", "", 0, SortOrder.Descending, "", false, dt);
            // Index 0 counts as no selection in FillGrid, so the user must still pick a book
            // before searching.
            if (ReceiptBookComboBox.Items.Count > 0)
                ReceiptBookComboBox.SelectedIndex = 0;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            FillGrid();
        }
    }
}
