/*
 * Lets a user pick a batch, an account and an accounting year, then shows that year's account
 * ledgers in a grid where the ledger name and group can be edited. On Save, it sends one
 * create-ledger request per row through Tallyobj and posts all rows as one XML-like string to the
 * sync web service. The three combo boxes cascade: Load fills batches, the batch handler fills
 * accounts, the account handler fills years, and the year handler refills the grid. Settings read
 * once in Load (OrgGroupId, server URL, cost-centre flag, DSN) are kept in fields for Save, and
 * every database read is a SQL string passed to GetAccountLedgerMappingList.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using Sapphire.Ohu.BusinessEntity.Framework;
using BaseFrameworkBE = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;

namespace BeltaRia
{
    public class AccountLedgerMapping : Form
    {
        #region "Declaration"
        /// <summary>
        /// Each access builds a new proxy, so every call below runs on its own instance and no
        /// proxy state is kept between calls.
        /// </summary>
        TallySyncWebService TallySyncWebServiceObject
        {
            get
            {
                return new TallySyncWebService();
            }
        }
        /// <summary>
        /// Like TallySyncWebServiceObject, a new instance is returned on every access.
        /// </summary>
        Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions CommonFunctionsServiceClient
      {
          get
          {
              return new Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions();
          }
      }

        /// <summary>
        /// The port is kept on its own because Save appends it to TallyODBCDSN for the name lookup,
        /// while Load folds it into TallyODBCServer.
        /// </summary>
        string TallyODBCPort = String.Empty;
        string TallyODBCServer = String.Empty;
        /// <summary>
        /// Overwritten by every ledger sent in Save, so after a save only the reply for the last
        /// row is held.
        /// </summary>
        string ResponseStr = String.Empty;
        /// <summary>
        /// Shared scratch text: LoadDropDown and the batch and account handlers each overwrite it
        /// before they query and load their combo box.
        /// </summary>
        string SQL_String = String.Empty;
        int OrgGroupBatchId = 0;
        int AccountNameId = 0;
        int OrgGroupId = 0;
        DataSet ds1 = new DataSet();
        /// <summary>
        /// Holds the year rows last loaded by the account handler; the year handler reads the lock
        /// flag from it by combo index minus one.
        /// </summary>
        DataTable AccountingYearList = new DataTable();
        string ReceiptPostingWise = String.Empty;
        bool IsCostCentre = false;
        string TallyODBCDSN = String.Empty;
        /// <summary>
        /// One instance serves the whole form, for both the name lookups and the ledger creation in
        /// Save.
        /// </summary>
        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();
      
    
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label AccountName;
        private System.Windows.Forms.ComboBox AccountNameComboBox;
       
        private DataGridViewTextBoxColumn AccountId;
        private DataGridViewTextBoxColumn AccountingYearId;
        private DataGridViewTextBoxColumn AccountLedgerId;
      
        private System.Windows.Forms.Label BatchLabel;
        private System.Windows.Forms.ComboBox BatchComboBox;
        private System.Windows.Forms.CheckBox IsCheckAccountLedgerNameWithTally;
        private DataGridViewTextBoxColumn AccountLedgerName;
        private DataGridViewTextBoxColumn CompanyName;

        private System.Windows.Forms.Label AccountingYear;
        private System.Windows.Forms.ComboBox AccountingYearComboBox;
        private DataGridViewTextBoxColumn LedgerName;
        private DataGridViewTextBoxColumn LedgerGroup;
        private System.Diagnostics.EventLog eventLog1;
        private Label label3;
        private System.ComponentModel.IContainer components = null;
        #endregion "declaration"
    
        public AccountLedgerMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The reads must run in this order because LoadDropDown needs OrgGroupId. Selecting the
        /// first batch there starts the cascade that fills accounts, years and the grid. Any
        /// missing setting makes int.Parse or ToString throw, and the remaining steps are skipped
        /// after the message is shown.
        /// </summary>
        private void AccountLedgerMapping_Load(object sender, EventArgs e)
        {
            try
            {
                OrgGroupId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
                 TallyODBCPort = ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
                 TallyODBCServer = ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
                 TallyODBCServer = "http://" + TallyODBCServer+":"+TallyODBCPort;
                 var IsCostCentreconfig = ConfigurationManager.AppSettings["IsCostCentre"];
                 // A missing key or "0" gives false; any other text, for example "1" or "yes",
                 // gives true.
                 IsCostCentre = IsCostCentreconfig == null ? false : IsCostCentreconfig == "0" ? false : true;
                 TallyODBCDSN = ConfigurationManager.AppSettings["TallyODBCDSN"].ToString();
                LoadDropDown();
               
                // Uses the organisation group's own value from tConfigurationSetup where one
                // exists; otherwise it falls back to the master default for Tally.PostingType.
                ds1 = TallySyncWebServiceObject.GetAccountLedgerMappingList("SELECT CASE WHEN CS.ItemValue IS NULL THEN C.ItemValue ELSE CS.ItemValue END  "
                                        + "FROM sConfig.tConfigurationMaster C INNER JOIN sConfig.tConfigurationLevelMaster CM ON CM.Id = C.ConfigurationLevelId "
                                        + "LEFT JOIN sConfig.tConfigurationSetup CS "
                                        + "ON CS.ConfigurationId = C.Id AND CS.SOURCEID=" + OrgGroupId + "  WHERE  C.ItemKey = 'Tally.PostingType'");
                // With no row returned, ReceiptPostingWise stays empty.
                if (ds1.Tables[0].Rows.Count > 0)
                {
                    ReceiptPostingWise = ds1.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
               MessageBox.Show(ex.Message);
            }
          
        }
        #region "drop down"
        /// <summary>
        /// Fetches the batches of this organisation group, newest OrderIndex first, and then
        /// selects item 0. When this changes the index, the batch handler runs and refills the
        /// accounts.
        /// </summary>
        protected void LoadDropDown()
        {
            try
            {
                DataTable BatchTable = new DataTable();
                SQL_String = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId=" + OrgGroupId + " ORDER BY OrderIndex DESC";
                BatchTable = TallySyncWebServiceObject.GetAccountLedgerMappingList(SQL_String).Tables[0];
                LoadDropDownListValues(BatchComboBox, SQL_String, "Id", "Title", "", 0, BaseFrameworkBE.SortOrder.Descending, "", false, BatchTable);
                if (BatchComboBox.Items.Count >= 1) BatchComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The rows always come from dt, which the caller has already fetched. The SQL text passed
        /// as TableName and the other arguments are only carried in the LoadDropDown object to
        /// LoadComboBoxWithDataSet. DataSource is cleared first so the old binding is dropped
        /// before the reload.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string KeyFieldName, string FieldName, string Condition, int IncludeId, BaseFrameworkBE.SortOrder SortOrderObj, string customSortField, bool ShowAll, DataTable dt)
        {
            CommonFunctionWin Commonfunctionwin = new CommonFunctionWin();
            BaseFrameworkBE.LoadDropDown LoadDropDown1 = new BaseFrameworkBE.LoadDropDown();
            ComboboxControl.DataSource = null;
            LoadDropDown1.ComboBoxControlName = ComboboxControl;
            LoadDropDown1.TableName = TableName;
            LoadDropDown1.KeyFieldName = KeyFieldName;
            LoadDropDown1.FieldName = FieldName;
            LoadDropDown1.Condition = Condition;
            LoadDropDown1.IncludeId = IncludeId;
            LoadDropDown1.SortOrderObject = SortOrderObj;
            LoadDropDown1.DisplayDefaultTextAsAll = ShowAll;
            LoadDropDown1.CustomSortField = customSortField;
            Commonfunctionwin.LoadComboBoxWithDataSet(LoadDropDown1, dt);
        }
        #endregion "drop down"
        /// <summary>
        /// Year index 0 counts as no year, so the grid is emptied. This is the state right after
        /// each handler selects item 0.
        /// </summary>
        private void FillGrid()
        {
            try
            {
                if ((AccountingYearComboBox.SelectedIndex) <= 0)
                {
                    dataGridView1.DataSource = null;
                    return;
                }

                dataGridView1.AutoGenerateColumns = false;
                    AccountLedgerMappingEntity list = new AccountLedgerMappingEntity();

                    // All three combo boxes must hold a value here; a null SelectedValue throws
                    // and only the message is shown.
                    list.OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
                    list.AccountId = int.Parse(AccountNameComboBox.SelectedValue.ToString());
                    list.AccountingYearId = int.Parse(AccountingYearComboBox.SelectedValue.ToString());

                    dataGridView1.DataSource = TallySyncWebServiceObject.AccountLedgerMappingList(list);

                    // Lays the stored LedgerGroup of each ledger for this year over the grid rows,
                    // matched by AccountLedgerId. If two stored rows share an id, the later one
                    // wins. Setting these cells raises CellValueChanged, but that handler acts
                    // only on the LedgerName column.
                    DataSet Ds = TallySyncWebServiceObject.GetAccountLedgerMappingList("Select AccountLedgerId,LedgerGroup From sTally.tAccountLedgerMapping Where AccountingYearId = " + list.AccountingYearId);
                    if (Ds != null && Ds.Tables.Count > 0)
                    {
                        for (int i = 0; i <= dataGridView1.Rows.Count - 1; i++)
                        {

                            for (int j = 0; j <= Ds.Tables[0].Rows.Count - 1; j++)
                            {
                                if (dataGridView1.Rows[i].Cells[AccountLedgerId.Index].Value.ToString() == Ds.Tables[0].Rows[j][0].ToString())
                                {
                                    dataGridView1.Rows[i].Cells[LedgerGroup.Index].Value = Ds.Tables[0].Rows[j][1].ToString();
                                }
                            }
                        }


                    }
                    // The grid is hidden when the year has no ledgers, so an empty grid is never
                    // shown.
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
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Index 0 or no selection gives AccountNameId 0, and the year query then returns whatever
        /// rows exist for AccountId 0. Save is first enabled or disabled from the lock flag of the
        /// first year row only; the year handler then sets it again for the year that is actually
        /// chosen.
        /// </summary>
        private void AccountNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (AccountNameComboBox.SelectedIndex > 0)
                {
                    AccountNameId = int.Parse(AccountNameComboBox.SelectedValue.ToString());
                }
                else
                {
                    AccountNameId = 0;
                }
                SQL_String = "SELECT Id,Title,Isnull(IsLocked,0) AS IsLocked from sAccounting.tAccountingYearMaster WHERE AccountId =" + AccountNameId;
                DataTable AccountingYearTable = AccountingYearList = TallySyncWebServiceObject.GetAccountLedgerMappingList(SQL_String).Tables[0];
                SaveButton.Enabled = true;
                if (AccountingYearTable.Rows.Count > 0)
                {
                    if (bool.Parse(AccountingYearTable.Rows[0]["IsLocked"].ToString()) == true)
                    {
                        SaveButton.Enabled = false;
                    }
                }
                
                LoadDropDownListValues(AccountingYearComboBox, SQL_String, "Id", "Title", "", 0, BaseFrameworkBE.SortOrder.Descending, "", false, AccountingYearTable);
                if (AccountingYearComboBox.Items.Count > 0) AccountingYearComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds one element per grid row, for example &lt;AccountLedgerMapping AccountId = '5'
        /// AccountingYearId = '2' AccountLedgerId = '9' LedgerName = 'Sales' LedgerGroup = 'Direct
        /// Incomes' /&gt;, inside &lt;Table&gt;. Each ledger is created through Tallyobj before the
        /// whole string is posted. Any exception ends the save with only a message: ledgers already
        /// sent for earlier rows stay sent, and nothing is posted to the web service.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb;
                string tableName = String.Empty;
                string xmlDoc = String.Empty;
                string GroupName = String.Empty;
                sb = new StringBuilder();
                tableName = "AccountLedgerMapping";
                sb.Append("<Table>\r\n");
                foreach (DataGridViewRow Row in dataGridView1.Rows)
                {
                    // With the check box ticked, a row whose ledger name the lookup does not find
                    // is skipped completely. It is neither written to the string nor sent for
                    // creation. Single quotes in the name are doubled so the lookup text stays one
                    // literal.
                    if (IsCheckAccountLedgerNameWithTally.Checked == true)
                    {
                        var TallyLedgerQuery = "SELECT $Name FROM  Ledger WHERE $Name = '"+ Convert.ToString(Row.Cells["LedgerName"].Value).Replace("'", "''") + "'";
                       DataSet LedgerNameExistItems= Tallyobj.TallyRequest(TallyODBCDSN + TallyODBCPort, TallyLedgerQuery);
                        if (LedgerNameExistItems != null && LedgerNameExistItems.Tables.Count >0 && LedgerNameExistItems.Tables[0].Rows.Count > 0 )
                        {
                          
                        }
                        else
                        {
                            MessageBox.Show("Ledger Name '" + Convert.ToString(Row.Cells["LedgerName"].Value) + "' Not Match With Tally Ledger Name.");
                            continue;
                        }
                    }
                    sb.Append("<" + tableName + " ");
                    // The three id cells come from hidden grid columns and must hold whole
                    // numbers; otherwise int.Parse throws and the save stops.
                    sb.Append("AccountId = '" + int.Parse((Row).Cells["AccountId"].Value.ToString()) + "' ");
                    sb.Append("AccountingYearId = '" +int.Parse((Row).Cells["AccountingYearId"].Value.ToString()) + "' ");
                    sb.Append("AccountLedgerId = '" + int.Parse((Row).Cells["AccountLedgerId"].Value.ToString()) + "' ");

                    // Text values pass through ReplaceSpecialChar so they cannot break the
                    // attribute quoting.
                    if (Row.Cells["LedgerName"].Value != null)
                        sb.Append("LedgerName = '" + ReplaceSpecialChar(Row.Cells["LedgerName"].Value.ToString()) + "' ");
                    else
                        sb.Append("LedgerName = '' ");

                    DataGridViewTextBoxCell dgviewTbCell = (DataGridViewTextBoxCell)Row.Cells[LedgerGroup.Index];
                    
                    if (CommonFunction.Common.CheckNullString(Row.Cells["LedgerGroup"].Value) != "")
                    {
                        sb.Append("LedgerGroup = '" + ReplaceSpecialChar(dgviewTbCell.Value.ToString()) + "' ");
                    }
                    else
                        sb.Append("LedgerGroup = '' ");
                    sb.Append("/>\r\n");

                    // GroupName keeps the raw, unreplaced text, because it goes to CreateLedger
                    // and not into the string.
                    if (CommonFunction.Common.CheckNullString(Row.Cells["LedgerGroup"].Value) != "")
                    {
                        GroupName = dgviewTbCell.Value.ToString();
                    }
                    else
                        GroupName = "";

                    

                    // A ledger is created only for rows with an account id and a ledger name;
                    // CompanyName must be non-null here or ToString throws.
                    if (string.IsNullOrEmpty(Row.Cells[AccountId.Index].Value.ToString()) == false && Row.Cells["LedgerName"].Value != null)
                        ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(Row.Cells[LedgerName.Index].Value.ToString(), GroupName, "Create", Row.Cells[CompanyName.Index].Value.ToString(), IsCostCentre), TallyODBCServer);

                }

                sb.Append("</Table>");
                xmlDoc = sb.ToString();
                // 101 shows the success message and 102 shows "Record Updated"; any other value
                // shows nothing. FillGrid then reloads the rows and their stored groups either
                // way.
                long SaveFlag = TallySyncWebServiceObject.CreateAccountLedgerMapping(xmlDoc);
                if (SaveFlag == 101)
                    MessageBox.Show("AccountLedger Mapping successfully Done!!!");
                else if (SaveFlag == 102)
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

        /// <summary>
        /// Mirrors the account handler one level up. It loads the accounts mapped to the chosen
        /// batch, sets Save from the first row's IsLocked, and selects item 0, which reloads the
        /// years.
        /// </summary>
        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                if (BatchComboBox.SelectedIndex > 0)
                {
                    OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());
                }
                else
                {
                    OrgGroupBatchId = 0;
                }

                SQL_String = "SELECT AM.Id,AM.Title,Isnull(IsLocked,0) AS IsLocked from sTally.tAccountCompanyMapping ACM INNER JOIN sAccounting.tAccountMaster AM " +
                             " ON AM.Id = ACM.AccountId WHERE ACM.OrgGroupBatchId =" + OrgGroupBatchId;
                DataTable AccountTable = TallySyncWebServiceObject.GetAccountLedgerMappingList(SQL_String).Tables[0];
                SaveButton.Enabled = true;
                if (AccountTable.Rows.Count > 0)
                {
                    if (bool.Parse(AccountTable.Rows[0]["IsLocked"].ToString()) == true)
                    {
                        SaveButton.Enabled = false;
                    }
                }
                LoadDropDownListValues(AccountNameComboBox, SQL_String, "Id", "Title", "", 0, BaseFrameworkBE.SortOrder.Descending, "", false, AccountTable);
                if (AccountNameComboBox.Items.Count > 0) AccountNameComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// Swaps markup characters for #-prefixed codes. For example, "A&amp;B's" becomes
        /// "A#amp;B#39;s". Null or empty input is returned unchanged.
        /// </summary>
        private string ReplaceSpecialChar(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                str = str.Replace("&", "#amp;");
                str = str.Replace(">", "#gt;");
                str = str.Replace("\"", "#quot;");
                str = str.Replace("<", "#lt;");
                str = str.Replace("'", "#39;");
            }
            return str;
        }

        /// <summary>
        /// Assumes item 0 is not a row of AccountingYearList, so item 3 reads row 2. At index 0,
        /// Save keeps the state the account handler gave it.
        /// </summary>
        private void AccountingYearComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AccountingYearComboBox.SelectedIndex > 0)
                SaveButton.Enabled = !bool.Parse(AccountingYearList.Rows[AccountingYearComboBox.SelectedIndex - 1]["IsLocked"].ToString());
            FillGrid();
        }

        /// <summary>
        /// When a ledger name is edited and its group is blank, the group defaults to "Direct
        /// Incomes". Writing that cell raises this event again, but for the LedgerGroup column, so
        /// nothing further happens.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == LedgerName.Index)
                {
                    int rowIndex = e.RowIndex;
                    string LedgerGroup = Convert.ToString(dataGridView1.Rows[rowIndex].Cells["LedgerGroup"].Value);
                    if (CommonFunction.Common.CheckNullString(LedgerGroup) == "")
                    {
                        dataGridView1.Rows[rowIndex].Cells["LedgerGroup"].Value = "Direct Incomes";
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// components is disposed only on an explicit Dispose, not when called from a finalizer.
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
        /// Columns are bound by DataPropertyName to the list's properties. Because FillGrid turns
        /// off column generation, only these seven appear, and the three hidden id columns carry
        /// the keys that Save reads by name. All the form's event handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.AccountId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountingYearId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountLedgerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LedgerGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaveButton = new System.Windows.Forms.Button();
            this.AccountName = new System.Windows.Forms.Label();
            this.AccountNameComboBox = new System.Windows.Forms.ComboBox();
            this.BatchLabel = new System.Windows.Forms.Label();
            this.BatchComboBox = new System.Windows.Forms.ComboBox();
            this.IsCheckAccountLedgerNameWithTally = new System.Windows.Forms.CheckBox();
            this.AccountingYear = new System.Windows.Forms.Label();
            this.AccountingYearComboBox = new System.Windows.Forms.ComboBox();
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Account Ledger Mapping";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AccountId,
            this.AccountingYearId,
            this.AccountLedgerId,
            this.AccountLedgerName,
            this.CompanyName,
            this.LedgerName,
            this.LedgerGroup});
            this.dataGridView1.Location = new System.Drawing.Point(12, 94);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1218, 299);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            // 
            // AccountId
            // 
            this.AccountId.DataPropertyName = "AccountId";
            this.AccountId.HeaderText = "AccountId";
            this.AccountId.Name = "AccountId";
            this.AccountId.Visible = false;
            // 
            // AccountingYearId
            // 
            this.AccountingYearId.DataPropertyName = "AccountingYearId";
            this.AccountingYearId.HeaderText = "AccountingYearId";
            this.AccountingYearId.Name = "AccountingYearId";
            this.AccountingYearId.Visible = false;
            // 
            // AccountLedgerId
            // 
            this.AccountLedgerId.DataPropertyName = "AccountLedgerId";
            this.AccountLedgerId.HeaderText = "AccountLedgerId";
            this.AccountLedgerId.Name = "AccountLedgerId";
            this.AccountLedgerId.Visible = false;
            // 
            // AccountLedgerName
            // 
            this.AccountLedgerName.DataPropertyName = "AccountLedgerName";
            this.AccountLedgerName.HeaderText = "AccountLedgerName";
            this.AccountLedgerName.Name = "AccountLedgerName";
            this.AccountLedgerName.ReadOnly = true;
            this.AccountLedgerName.Width = 200;
            // 
            // CompanyName
            // 
            this.CompanyName.DataPropertyName = "CompanyName";
            this.CompanyName.HeaderText = "CompanyName";
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Width = 300;
            // 
            // LedgerName
            // 
            this.LedgerName.DataPropertyName = "LedgerName";
            this.LedgerName.HeaderText = "LedgerName";
            this.LedgerName.Name = "LedgerName";
            this.LedgerName.Width = 150;
            // 
            // LedgerGroup
            // 
            this.LedgerGroup.DataPropertyName = "LedgerGroup";
            this.LedgerGroup.HeaderText = "LedgerGroup";
            this.LedgerGroup.Name = "LedgerGroup";
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(12, 399);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 31);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // AccountName
            // 
            this.AccountName.AutoSize = true;
            this.AccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountName.Location = new System.Drawing.Point(275, 55);
            this.AccountName.Name = "AccountName";
            this.AccountName.Size = new System.Drawing.Size(94, 13);
            this.AccountName.TabIndex = 7;
            this.AccountName.Text = "AccountName :";
            // 
            // AccountNameComboBox
            // 
            this.AccountNameComboBox.FormattingEnabled = true;
            this.AccountNameComboBox.Location = new System.Drawing.Point(369, 52);
            this.AccountNameComboBox.Name = "AccountNameComboBox";
            this.AccountNameComboBox.Size = new System.Drawing.Size(325, 21);
            this.AccountNameComboBox.TabIndex = 6;
            this.AccountNameComboBox.SelectedIndexChanged += new System.EventHandler(this.AccountNameComboBox_SelectedIndexChanged);
            // 
            // BatchLabel
            // 
            this.BatchLabel.AutoSize = true;
            this.BatchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BatchLabel.Location = new System.Drawing.Point(11, 55);
            this.BatchLabel.Name = "BatchLabel";
            this.BatchLabel.Size = new System.Drawing.Size(48, 13);
            this.BatchLabel.TabIndex = 15;
            this.BatchLabel.Text = "Batch :";
            // 
            // BatchComboBox
            // 
            this.BatchComboBox.FormattingEnabled = true;
            this.BatchComboBox.Location = new System.Drawing.Point(59, 52);
            this.BatchComboBox.Name = "BatchComboBox";
            this.BatchComboBox.Size = new System.Drawing.Size(188, 21);
            this.BatchComboBox.TabIndex = 14;
            this.BatchComboBox.SelectedIndexChanged += new System.EventHandler(this.BatchComboBox_SelectedIndexChanged);
            // 
            // IsCheckAccountLedgerNameWithTally
            // 
            this.IsCheckAccountLedgerNameWithTally.AutoSize = true;
            this.IsCheckAccountLedgerNameWithTally.Location = new System.Drawing.Point(1010, 54);
            this.IsCheckAccountLedgerNameWithTally.Name = "IsCheckAccountLedgerNameWithTally";
            this.IsCheckAccountLedgerNameWithTally.Size = new System.Drawing.Size(220, 17);
            this.IsCheckAccountLedgerNameWithTally.TabIndex = 44;
            this.IsCheckAccountLedgerNameWithTally.Text = "Check Account Ledger Name With Tally ";
            this.IsCheckAccountLedgerNameWithTally.UseVisualStyleBackColor = true;
            // 
            // AccountingYear
            // 
            this.AccountingYear.AutoSize = true;
            this.AccountingYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccountingYear.Location = new System.Drawing.Point(707, 55);
            this.AccountingYear.Name = "AccountingYear";
            this.AccountingYear.Size = new System.Drawing.Size(109, 13);
            this.AccountingYear.TabIndex = 46;
            this.AccountingYear.Text = "Accounting Year :";
            // 
            // AccountingYearComboBox
            // 
            this.AccountingYearComboBox.FormattingEnabled = true;
            this.AccountingYearComboBox.Location = new System.Drawing.Point(816, 52);
            this.AccountingYearComboBox.Name = "AccountingYearComboBox";
            this.AccountingYearComboBox.Size = new System.Drawing.Size(176, 21);
            this.AccountingYearComboBox.TabIndex = 45;
            this.AccountingYearComboBox.SelectedIndexChanged += new System.EventHandler(this.AccountingYearComboBox_SelectedIndexChanged);
            // 
            // eventLog1
            // 
            this.eventLog1.SynchronizingObject = this;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Location = new System.Drawing.Point(196, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(850, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "NOTE : Kindly verify the Ledger Group Name with Tally. If the name does not match Tally's predefined groups, the ledger will not be created.";
            // 
            // AccountLedgerMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(1245, 457);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.AccountingYear);
            this.Controls.Add(this.AccountingYearComboBox);
            this.Controls.Add(this.IsCheckAccountLedgerNameWithTally);
            this.Controls.Add(this.BatchLabel);
            this.Controls.Add(this.BatchComboBox);
            this.Controls.Add(this.AccountName);
            this.Controls.Add(this.AccountNameComboBox);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "AccountLedgerMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.AccountLedgerMapping_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
