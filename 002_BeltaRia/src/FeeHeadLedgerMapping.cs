/*
 * Maps each fee head to a ledger name and ledger group for one batch and one receipt book. Load
 * reads the app settings and the posting type, then fills the batch combo. Selecting a batch loads
 * that batch's receipt books into ReceiptBookList and the receipt combo. Selecting a receipt book
 * sets whether Save is enabled and refills the grid. Save turns the grid rows into one XML string,
 * sends a ledger-creation request through Tallyobj for each qualifying row, then posts the XML to
 * the web service and reloads the grid.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using Sapphire.Ohu.BaseFramework.Utilities;
using TallySapphire;
using Sapphire.Ohu.BusinessEntity.Framework;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using BeltaRia.CommonFunction;
using SortOrder = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder;

namespace BeltaRia
{
    public partial class FeeHeadLedgerMapping : Form
    {
        #region Service Refrence String
        /// <summary>
        /// Each read builds a new TallySyncWebService, so every call in this form goes through its
        /// own proxy instance.
        /// </summary>
        private TallySyncWebService TallySyncWebServiceObject
        {
            get
            {
                return new TallySyncWebService();
            }
        }

        /// <summary>
        /// Each read returns a new CommonFunctions instance.
        /// </summary>
        private CommonFunctions CommonFunctionsServiceClient
        {
            get
            {
                return new CommonFunctions();
            }
        }
        #endregion
        #region Variable Declaration
        /// <summary>
        /// Concatenated directly after TallyODBCDSN in Save, and also used to build TallyODBCServer
        /// in Load.
        /// </summary>
        string TallyODBCPort = string.Empty;
        /// <summary>
        /// Holds the bare host until Load rewrites it as a full URL; SentDataToTally receives that
        /// URL.
        /// </summary>
        string TallyODBCServer = string.Empty;
        /// <summary>
        /// Holds only the response from the most recent ledger-creation request; each row in Save
        /// overwrites it.
        /// </summary>
        string ResponseStr = string.Empty;
        /// <summary>
        /// Shared by LoadDropDown and the batch handler; it is executed and also passed to
        /// LoadDropDownListValues as TableName.
        /// </summary>
        string SQL_String = string.Empty;
        private int OrgGroupBatchId = 0;
        private int OrgGroupId = 0;
        /// <summary>
        /// Filled by the posting-type query in Load; Save declares a local ds1 that hides this
        /// field.
        /// </summary>
        DataSet ds1 = new DataSet();
        /// <summary>
        /// Receipt books for the current batch; combo index i corresponds to row i-1, because index
        /// 0 is treated as not being a receipt book.
        /// </summary>
        DataTable ReceiptBookList = new DataTable();
        /// <summary>
        /// Posting type read in Load; it selects the receipt book source table and the
        /// ReceiptBookId written by Save.
        /// </summary>
        string ReceiptPostingWise = string.Empty;
        bool IsCostCentre = false;
        string TallyODBCDSN = string.Empty;
        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();

        #endregion
        public FeeHeadLedgerMapping()
        {
            InitializeComponent();
        }

        private void FeeHeadLedgerMapping_Load(object sender, EventArgs e)
        {
            // A missing key makes AppSettings return null, so ToString throws; a non-numeric value
            // makes int.Parse throw. In both cases Load stops before any combo is filled.
            OrgGroupId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
            TallyODBCPort = ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
            TallyODBCServer = ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
            TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort;
            string strIsCostCentre = ConfigurationManager.AppSettings["IsCostCentre"];
            // A missing setting or "0" gives false; any other string, including "1", gives true.
            IsCostCentre = strIsCostCentre == null ? false : strIsCostCentre == "0" ? false : true;

            TallyODBCDSN = ConfigurationManager.AppSettings["TallyODBCDSN"].ToString();

            // Returns one value: the override in tConfigurationSetup for this OrgGroupId when one
            // exists, otherwise the master ItemValue.
            ds1 = TallySyncWebServiceObject.GetFeeReceiptList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  " +
                "FROM sConfig.tConfigurationMaster C INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId" +
                " LEFT JOIN sConfig.tConfigurationSetup CS ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId  + "" +
                "  WHERE  C.ItemKey = 'Tally.PostingType'");
            // With no row, ReceiptPostingWise stays empty, which selects tReceiptBookMaster for
            // receipt books and ReceiptBookId '0' on save.
            if (ds1.Tables[0].Rows.Count > 0)
            {
                ReceiptPostingWise = ds1.Tables[0].Rows[0][0].ToString();
            }
            LoadDropDown();
        }
        #region LoadDropDown
        protected void LoadDropDown()
        {
            DataTable dt = new DataTable();
            SQL_String = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId=" + OrgGroupId + " ORDER BY OrderIndex DESC";
            // The combo is filled from this DataTable, not by running SQL_String again.
            dt = TallySyncWebServiceObject.GetFeeReceiptList(SQL_String).Tables[0];
            LoadDropDownListValues(BatchComboBox, SQL_String, "Id", "Title", "", 0, SortOrder.Ascending, "", false, dt);
            // When this changes the index, BatchComboBox_SelectedIndexChanged runs and loads the
            // receipt books.
            if (BatchComboBox.Items.Count >= 1)
                BatchComboBox.SelectedIndex = 0;
        }
        #endregion
        #region LoadDropDownListValues

        /// <summary>
        /// Copies the arguments into a LoadDropDown descriptor and lets CommonFunctionWin fill the
        /// combo from dt.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string KeyFieldName, string FieldName, string Condition,
         int IncludeId, SortOrder SortOrderObj, string customSortField, Boolean ShowAll,DataTable dt)
        {
            CommonFunctionWin commonFunctionWin = new CommonFunctionWin();
            LoadDropDown LoadDropDown = new LoadDropDown();
            // Clears the old binding before the new data is applied.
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
        /// Fills the fee head grid for the selected batch and receipt book.
        /// Empties the grid when no receipt book is selected.
        /// </summary>
        private void FillGrid()
        {
            try
            {
                // Index 0, or -1 when the combo is empty, clears the grid.
                if (!(ReceiptBookComboBox.SelectedIndex > 0))
                {
                    dataGridView1.DataSource = null;
                    return;
                }
                // Keeps only the designer columns, which bind through their DataPropertyName
                // (FeeId, FeeName, CompanyName, LedgerName, LedgerGroup).
                dataGridView1.AutoGenerateColumns = false;
                FeeLedgerMapping Obj = new FeeLedgerMapping();

                #region FeeHead
                // A null SelectedValue or a non-numeric one throws here; the catch shows the
                // message and leaves the grid as it was.
                Obj.OrgGroupBatchId =int.Parse(BatchComboBox.SelectedValue.ToString());
                Obj.ReceiptBookId = int.Parse(ReceiptBookComboBox.SelectedValue.ToString());

                dataGridView1.DataSource = TallySyncWebServiceObject.GetFeeLedgerMappingList(Obj);

                // Fetches the stored groups for this receipt book only, across every batch.
                DataSet ds = TallySyncWebServiceObject.GetFeeReceiptList("Select FeeId,LedgerGroup From sTally.tFeeLedgerMapping where ReceiptBookid = " + Obj.ReceiptBookId);
                if (ds != null && ds.Tables.Count > 0)
                {
                    // Nested scan costs grid rows × stored rows. When several stored rows share a
                    // FeeId, the last match wins.
                    for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                    {
                        for (int j = 0; j <= ds.Tables[0].Rows.Count - 1; j++)
                        {
                            // Matches grid rows to stored mappings by FeeId in the FeeHeadId
                            // column and copies LedgerGroup into the LedgerGroup column. This
                            // overwrites whatever group the bound list returned; a fee head with no
                            // stored mapping keeps its original value.
                            if (dataGridView1.Rows[i].Cells[FeeHeadId.Index].Value.ToString() == ds.Tables[0].Rows[j][0].ToString())
                            {
                                dataGridView1.Rows[i].Cells[LedgerGroup.Index].Value = ds.Tables[0].Rows[j][1].ToString();
                            }
                        }
                    }
                }

                // Hides the grid when the bound list is empty.
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Visible = true;
                }
                else
                {
                    dataGridView1.Visible = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region ReceiptBookComboBox_SelectedIndexChanged
        private void ReceiptBookComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, index 2 reads IsLocked from ReceiptBookList row 1. At index 0, Save
            // keeps the state set by the batch handler.
            if (ReceiptBookComboBox.SelectedIndex > 0)
                SaveButton.Enabled = !Boolean.Parse(ReceiptBookList.Rows[ReceiptBookComboBox.SelectedIndex - 1]["IsLocked"].ToString());
            FillGrid();
        }
        #endregion
        #region SaveButton_Click

        /// <summary>
        /// Works row by row: optional existence check, then the XML element, then the ledger
        /// request. The XML is posted only after the loop, so a row that throws stops the whole
        /// save, but ledger requests already sent for earlier rows stay sent.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sbSaveXML = new StringBuilder();
                string SaveXML = string.Empty;
                string TableName = string.Empty;
                string ledgerGroup = string.Empty;
                TableName = "FeeLedgerMapping";
                sbSaveXML.Append("<Table>\r\n");

                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                // A row that fails the check gets one message and is left out of both the XML and
                // the ledger request.
                if (IsCheckLedgerNameWithTally.Checked)
                {
                    // Doubling each single quote keeps a name such as O'Neil inside the query
                    // literal.
                    string strGetLedgerNameCount = "SELECT $Name FROM  Ledger WHERE $Name = '" + 
                        Convert.ToString(row.Cells["LedgerName"].Value).Replace("'", "''") + "'";

                        DataSet ds1 = Tallyobj.TallyRequest(TallyODBCDSN + TallyODBCPort, strGetLedgerNameCount);

                    if (ds1 != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                    {
                    }
                    else
                    {
                            MessageBox.Show("Ledger Name '"+ Convert.ToString(row.Cells["LedgerName"].Value) + "' Not Match With Tally Ledger Name.");
                            continue;
                    }
                }
                 

                    sbSaveXML.Append("<" + TableName + " ");

                // Int32.Parse throws on a null or non-numeric FeeId, which sends control to the
                // catch below before anything is posted.
                sbSaveXML.Append("FeeId = '" + Int32.Parse(row.Cells["FeeHeadId"].Value.ToString()) + "' ");
                    if (row.Cells["LedgerName"].Value != null)
                        sbSaveXML.Append("LedgerName = '" + ReplaceSpecialChar(row.Cells["LedgerName"].Value.ToString()) + "' ");
                    else
                        sbSaveXML.Append("LedgerName = '' ");
                    DataGridViewTextBoxCell txtcell1;
                    txtcell1 = (DataGridViewTextBoxCell)row.Cells[LedgerGroup.Index];
                    // txtcell1 is the same cell as Cells["LedgerGroup"], taken by index instead of
                    // by name.
                    if (Common.CheckNullString(row.Cells["LedgerGroup"].Value) != "")
                        sbSaveXML.Append("LedgerGroup = '" + ReplaceSpecialChar(txtcell1.Value.ToString()) + "' ");
                    else
                        sbSaveXML.Append("LedgerGroup = '' ");
                
                // assigned the SelectedValue to ReceiptBookId for receipt-book-wise posting types
                if (ReceiptPostingWise == "FeeHeadAndReceiptBookWise" || ReceiptPostingWise == "FeeHeadWiseReceipt_AllDetail")
                    sbSaveXML.Append("ReceiptBookId = '" + int.Parse(ReceiptBookComboBox.SelectedValue.ToString()) + "' ");
                else
                    sbSaveXML.Append("ReceiptBookId = '0'");

                // For example, <FeeLedgerMapping FeeId = '12' LedgerName = 'Tuition' LedgerGroup =
                // 'Direct Incomes' ReceiptBookId = '3' />.
                sbSaveXML.Append("/>\r\n");


                // This copy stays unescaped because it goes to CreateLedger, not into the XML.
                if (Common.CheckNullString(row.Cells["LedgerGroup"].Value) != "")
                {
                    ledgerGroup = txtcell1.Value.ToString();
                }
                else
                    ledgerGroup = "";

                // A ledger request is sent only when FeeId is non-empty and LedgerName is not
                // null. A null CompanyName cell throws here. The response is stored but not
                // checked.
                if ((!string.IsNullOrEmpty(row.Cells[FeeHeadId.Index].Value.ToString())) && row.Cells["LedgerName"].Value != null)
                    ResponseStr = Tallyobj.SentDataToTally(
                        Tallyobj.CreateLedger(row.Cells[LedgerName.Index].Value.ToString(), ledgerGroup, "Create", row.Cells[CompanyName.Index].Value.ToString(), IsCostCentre), TallyODBCServer);
            }
            sbSaveXML.Append("</Table>");
            SaveXML = sbSaveXML.ToString();
            // The returned code decides which message, if any, is shown.
            long i = TallySyncWebServiceObject.CreateFeeLedgerMapping(SaveXML);

            // 101 and 102 each show a message; any other code shows nothing.
            if (i == 101)
                MessageBox.Show("FeeLedger Mapping successfully Done!!!");
            else if ((i == 102))
            {
                MessageBox.Show("Record Updated");
            }
            // Reloads the grid so it shows the groups as stored.
            FillGrid();
        }

            catch (Exception ex)
            {
                // ex.ToString includes the stack trace, unlike the message shown by FillGrid.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Index 0 or -1 sets OrgGroupBatchId to 0, so the receipt book query then asks for batch
        /// 0.
        /// </summary>
        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (BatchComboBox.SelectedIndex > 0)
            {
                OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
            }
            else
                OrgGroupBatchId = 0;
            // "OrgMainGroupWise" posting takes receipt books from tOrgSubGroupMaster; every other
            // posting type takes them from tReceiptBookMaster. ReceiptPostingWise is read in Load
            // before LoadDropDown, so the first batch selection made during Load sees it too.
            if (ReceiptPostingWise == "OrgMainGroupWise")
            {
                SQL_String = "SELECT RBM.Id,RBM.Title,Isnull(IsLocked,0) AS IsLocked from stally.tReceiptBookCompanyMapping RBC INNER JOIN sSetup.tOrgSubGroupMaster RBM  ON RBM.Id = RBC.ReceiptBookId WHERE RBC.OrgGroupBatchId =" + OrgGroupBatchId;
            }
            else
            {
                SQL_String = "SELECT RBM.Id,RBM.Title,Isnull(IsLocked,0) AS IsLocked from stally.tReceiptBookCompanyMapping RBC INNER JOIN sFee.tReceiptBookMaster RBM  ON RBM.Id = RBC.ReceiptBookId WHERE RBC.OrgGroupBatchId =" + OrgGroupBatchId;
            }
            // Keeps the rows in ReceiptBookList as well, because the receipt handler indexes into
            // it.
            DataTable dt = ReceiptBookList = TallySyncWebServiceObject.GetFeeReceiptList(SQL_String).Tables[0];
            // The first returned receipt book's IsLocked decides whether Save is enabled until a
            // book is selected; selecting one rechecks it for that book. Boolean.Parse expects
            // "True"/"False", which is how a bit column converts to text.
            SaveButton.Enabled = true;
            if (dt.Rows.Count > 0)
            {
                if(Boolean.Parse(dt.Rows[0]["IsLocked"].ToString()))
                {
                    SaveButton.Enabled = false;
                }
            }
            LoadDropDownListValues(ReceiptBookComboBox, SQL_String, "Id", "Title", "", 0, SortOrder.Ascending, "", false,dt);
            // Selecting index 0 makes the receipt handler clear the grid until a real receipt book
            // is chosen.
            if (ReceiptBookComboBox.Items.Count > 0) ReceiptBookComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Escapes five characters with #-prefixed tokens; for example, "A&amp;B's" becomes
        /// "A#amp;B#39;s". Null or empty input is returned unchanged.
        /// </summary>
        private string ReplaceSpecialChar(string str)
        {
            if (!String.IsNullOrEmpty(str))
            {
                str = str.Replace("&", "#amp;");
                str = str.Replace(">", "#gt;");
                str = str.Replace("\"", "#quot;");
                str = str.Replace("<", "#lt;");
                str = str.Replace("'", "#39;");
            }
            return str;
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Skips header cells, which report a negative RowIndex.
                if (e.RowIndex >= 0)
                {
                    // Entering a ledger name when the group is blank fills in "Direct Incomes", so
                    // saved rows carry a group.
                    if (e.ColumnIndex == LedgerName.Index)
                    {
                        int rowIndex = e.RowIndex;
                        // Convert.ToString turns a null cell value into "", so an empty cell
                        // counts as blank.
                        string LedgerGrp = Convert.ToString(dataGridView1.Rows[rowIndex].Cells["LedgerGroup"].Value);
                        if (Common.CheckNullString(LedgerGrp) == "")
                        {
                           dataGridView1.Rows[rowIndex].Cells["LedgerGroup"].Value = "Direct Incomes";
                        }
                    }
                   
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
