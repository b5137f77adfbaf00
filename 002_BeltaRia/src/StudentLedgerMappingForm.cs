/*
 * Lets the user pick a batch and then a receipt book, lists that book's students in a grid, and
 * saves the ledger names typed into it. Load reads the settings and fills the batch list; choosing
 * a batch loads its receipt books and disables Save when the first book is flagged locked;
 * choosing a book fills the grid. Save turns each named row into one element of a single XML table
 * sent to the sync service. For each of those rows it also has Tallyobj create the ledger,
 * optionally checking first that the name already exists.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using BeltaRia.CommonFunction;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using SortOrder = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder;

namespace BeltaRia
{
    /// <summary>
    /// Maps each student of a receipt book to a Tally ledger (sTally.tStudentLedgerMapping), which
    /// Receipt Posting and Bank Reconciliation read by StudentId and ReceiptBookId.
    /// </summary>
    public partial class StudentLedgerMappingForm : Form
    {
        #region Service Refrence String
        /// <summary>
        /// Each access creates a new service proxy; nothing is cached between calls.
        /// </summary>
        private TallySyncWebService TallySyncWebServiceObject
        {
            get
            {
                return new TallySyncWebService();
            }
        }
        #endregion
        #region Variable Declaration
        string TallyODBCPort = string.Empty;
        string TallyODBCServer = string.Empty;
        /// <summary>
        /// Holds only the reply to the last ledger creation of a save; each row overwrites the
        /// previous reply.
        /// </summary>
        string ResponseStr = string.Empty;
        /// <summary>
        /// Shared scratch for query text; LoadDropDown and the batch handler each overwrite it
        /// before use.
        /// </summary>
        string SQL_String = string.Empty;
        /// <summary>
        /// Set by the batch handler; it is 0 when the selected batch is the first entry or none.
        /// </summary>
        private int OrgGroupBatchId = 0;
        private int OrgGroupId = 0;
        bool IsCostCentre = false;
        string TallyODBCDSN = string.Empty;
        // Students owe the fees: their ledgers go under Tally's debtors group.
        const string StudentLedgerGroup = "Sundry Debtors";
        /// <summary>
        /// One instance serves both the name lookups and the ledger creation of every save.
        /// </summary>
        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();

        #endregion
        public StudentLedgerMappingForm()
        {
            InitializeComponent();
        }

        private void StudentLedgerMappingForm_Load(object sender, EventArgs e)
        {
            // These keys must exist: a missing key yields null and ToString throws, and Load has
            // no catch. Only IsCostCentre is read tolerantly.
            OrgGroupId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
            TallyODBCPort = ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
            TallyODBCServer = ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
            // A server srv and port 9000 give an http address of host srv on port 9000, which is
            // where created ledgers are sent.
            TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort;
            string strIsCostCentre = ConfigurationManager.AppSettings["IsCostCentre"];
            // A missing key or "0" means false; any other text, such as "1" or "yes", means true.
            IsCostCentre = strIsCostCentre == null ? false : strIsCostCentre == "0" ? false : true;

            TallyODBCDSN = ConfigurationManager.AppSettings["TallyODBCDSN"].ToString();

            LoadDropDown();
        }
        #region LoadDropDown
        protected void LoadDropDown()
        {
            DataTable dt = new DataTable();
            SQL_String = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId=" + OrgGroupId + " ORDER BY OrderIndex DESC";
            dt = TallySyncWebServiceObject.GetFeeReceiptList(SQL_String).Tables[0];
            LoadDropDownListValues(BatchComboBox, SQL_String, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
            // Selecting the first batch fires BatchComboBox_SelectedIndexChanged, which treats
            // index 0 as batch id 0 and loads the receipt books for that id.
            if (BatchComboBox.Items.Count >= 1)
                BatchComboBox.SelectedIndex = 0;
        }
        #endregion
        #region LoadDropDownListValues

        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string KeyFieldName, string FieldName, string Condition,
         int IncludeId, SortOrder SortOrderObj, string customSortField, Boolean ShowAll, DataTable dt)
        {
            CommonFunctionWin commonFunctionWin = new CommonFunctionWin();
            LoadDropDown LoadDropDown = new LoadDropDown();
            // Clearing the old binding first lets the new table replace it; the query text travels
            // in the TableName slot.
            ComboboxControl.DataSource = null;
            LoadDropDown.ComboBoxControlName = ComboboxControl;
            LoadDropDown.TableName = TableName;
            LoadDropDown.KeyFieldName = KeyFieldName;
            LoadDropDown.FieldName = FieldName;
            LoadDropDown.Condition = Condition;
            LoadDropDown.IncludeId = IncludeId;
            LoadDropDown.SortOrderObject = SortOrderObj;
            LoadDropDown.DisplayDefaultTextAsAll = ShowAll;
            LoadDropDown.CustomSortField = customSortField;
            commonFunctionWin.LoadComboBoxWithDataSet(LoadDropDown, dt);
        }
        #endregion
        #region FillGrid
        /// <summary>
        /// Fills the student grid for the selected receipt book; empties it when none is selected.
        /// </summary>
        private void FillGrid()
        {
            try
            {
                // Only an index above 0 counts as a chosen book, so index 0 and -1 both clear the
                // grid.
                if (!(ReceiptBookComboBox.SelectedIndex > 0))
                {
                    dataGridView1.DataSource = null;
                    return;
                }
                dataGridView1.AutoGenerateColumns = false;
                StudentLedgerMapping Obj = new StudentLedgerMapping();
                Obj.ReceiptBookId = int.Parse(ReceiptBookComboBox.SelectedValue.ToString());

                dataGridView1.DataSource = TallySyncWebServiceObject.GetStudentLedgerMappingList(Obj);

                // The grid is hidden for a book with no students and shown again when a later fill
                // returns rows.
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Visible = true;
                }
                else
                {
                    dataGridView1.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // A failed fill shows only the message, while a failed save shows the full
                // exception text.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region ReceiptBookComboBox_SelectedIndexChanged
        private void ReceiptBookComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        #endregion
        #region SaveButton_Click

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(ReceiptBookComboBox.SelectedIndex > 0))
                {
                    MessageBox.Show("Please select Receipt Book");
                    return;
                }
                int ReceiptBookId = int.Parse(ReceiptBookComboBox.SelectedValue.ToString());
                StringBuilder sbSaveXML = new StringBuilder();
                string TableName = "StudentLedgerMapping";
                // All mapped rows go into one Table element, each as a StudentLedgerMapping
                // element with single-quoted attributes, e.g. StudentId = '12' LedgerName =
                // 'A#amp;B' CompanyName = 'X' ReceiptBookId = '5'. With no mapped rows, only the
                // empty Table is sent.
                sbSaveXML.Append("<Table>\r\n");

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    string LedgerNameValue = Common.CheckNullString(row.Cells["LedgerName"].Value);
                    // A student without a ledger name is left unmapped.
                    if (LedgerNameValue == "")
                        continue;
                    // With the box cleared, every non-empty name is mapped and sent for creation
                    // without a lookup.
                    if (IsCheckLedgerNameWithTally.Checked)
                    {
                        // A ledger Tally does not have skips the row: not mapped, not created.
                        DataSet ds1 = Tallyobj.TallyRequest(TallyODBCDSN + TallyODBCPort, "SELECT $Name FROM  Ledger WHERE $Name = '" + LedgerNameValue.Replace("'", "''") + "'");
                        // The lookup doubles single quotes, so O'Neil is queried as O''Neil. A
                        // null result, no table or no row counts as no match.
                        if (!(ds1 != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0))
                        {
                            MessageBox.Show("Ledger Name '" + LedgerNameValue + "' Not Match With Tally Ledger Name.");
                            continue;
                        }
                    }

                    sbSaveXML.Append("<" + TableName + " ");
                    // An empty or non-numeric StudentId throws here and ends the save. Ledgers
                    // already sent for earlier rows stay sent, and no mapping is stored.
                    sbSaveXML.Append("StudentId = '" + long.Parse(row.Cells["StudentId"].Value.ToString()) + "' ");
                    sbSaveXML.Append("LedgerName = '" + ReplaceSpecialChar(LedgerNameValue) + "' ");
                    // A null company cell becomes an empty string through Convert.ToString.
                    sbSaveXML.Append("CompanyName = '" + ReplaceSpecialChar(Convert.ToString(row.Cells["CompanyName"].Value)) + "' ");
                    sbSaveXML.Append("ReceiptBookId = '" + ReceiptBookId + "' ");
                    sbSaveXML.Append("/>\r\n");

                    // Creation is requested once per mapped row on every save, under the debtors
                    // group, with the row's company and the cost-centre setting.
                    ResponseStr = Tallyobj.SentDataToTally(
                        Tallyobj.CreateLedger(LedgerNameValue, StudentLedgerGroup, "Create", Convert.ToString(row.Cells["CompanyName"].Value), IsCostCentre), TallyODBCServer);
                }
                sbSaveXML.Append("</Table>");
                // One service call stores the whole table, and its result code picks the message
                // below.
                long i = TallySyncWebServiceObject.CreateStudentLedgerMapping(sbSaveXML.ToString());

                // Codes 101 and 102 get their own messages; any other code shows nothing, but the
                // grid is still refilled.
                if (i == 101)
                    MessageBox.Show("StudentLedger Mapping successfully Done!!!");
                else if (i == 102)
                {
                    MessageBox.Show("Record Updated");
                }
                FillGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BatchComboBox.SelectedIndex > 0)
            {
                // SelectedValue must parse as an int; index 0 is handled the same as no batch.
                OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
            }
            else
                OrgGroupBatchId = 0;
            SQL_String = "SELECT RBM.Id,RBM.Title,Isnull(IsLocked,0) AS IsLocked from stally.tReceiptBookCompanyMapping RBC INNER JOIN sFee.tReceiptBookMaster RBM  ON RBM.Id = RBC.ReceiptBookId WHERE RBC.OrgGroupBatchId =" + OrgGroupBatchId;
            DataTable dt = TallySyncWebServiceObject.GetFeeReceiptList(SQL_String).Tables[0];
            SaveButton.Enabled = true;
            if (dt.Rows.Count > 0)
            {
                // Only the first receipt book's IsLocked decides. Boolean.Parse accepts only True
                // or False text, so the column must come back as a boolean.
                if (Boolean.Parse(dt.Rows[0]["IsLocked"].ToString()))
                {
                    SaveButton.Enabled = false;
                }
            }
            LoadDropDownListValues(ReceiptBookComboBox, SQL_String, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
            // Index 0 never counts as a chosen book in FillGrid or SaveButton_Click, so the user
            // must pick a later entry before rows appear or Save proceeds.
            if (ReceiptBookComboBox.Items.Count > 0) ReceiptBookComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The same "#name;" tokens as the other ledger mappings send to the service.
        /// </summary>
        private string ReplaceSpecialChar(string str)
        {
            if (!String.IsNullOrEmpty(str))
            {
                // Each special character becomes a # token, so A&B's becomes A#amp;B#39;s; null or
                // empty text is returned unchanged.
                str = str.Replace("&", "#amp;");
                str = str.Replace(">", "#gt;");
                str = str.Replace("\"", "#quot;");
                str = str.Replace("<", "#lt;");
                str = str.Replace("'", "#39;");
            }
            return str;
        }
    }
}
