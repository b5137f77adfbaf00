/*
 * Lets the user map each receipt book in a chosen batch to a Tally company and a set of
 * payment-mode ledgers, then saves that mapping. Loading the form reads settings and fills the
 * batch list; choosing a batch reloads the grid from the web service. Saving checks each row's
 * company against Tally, creates the named ledgers there, and only after every row passes sends
 * one XML document for the whole batch. The settings fields filled in the Load handler must be set
 * before any save, since both the Tally calls and the company lookup use them.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BaseFramework.Utilities;
using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL;
using TallySapphire;
using System.Configuration;
using BeltaRia.com.blogdns.renravik;
namespace BeltaRia
{
    public partial class ReceiptBookCompanyMapping : Form
    {
        /// <summary>
        /// Connection settings read once in the Load handler; all Tally traffic during a save
        /// depends on them.
        /// </summary>
        string TallyODBCPort = string.Empty;
        string TallyODBCServer = string.Empty;
        /// <summary>
        /// Holds the latest reply from Tally, overwritten by each ledger request and read right
        /// after it.
        /// </summary>
        string ResponseStr = string.Empty;
        int OrgGroupId = 0;
        /// <summary>
        /// One Tally helper instance is kept for the form's lifetime and reused for every query and
        /// ledger request.
        /// </summary>
        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();
        private Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions CommonFunctionsServiceClient
        {
            get { return new Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions(); }
        }
        /// <summary>
        /// Each read of this property builds a new web service client, so no state carries over
        /// between calls.
        /// </summary>
        private TallySyncWebService TallySyncWebServiceObject
        {
            get { return new TallySyncWebService(); }
        }
        string TallyODBCDSN = string.Empty;
        public ReceiptBookCompanyMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A missing setting makes ToString throw, and a non-numeric OrgGroupId makes int.Parse
        /// throw; neither is caught here.
        /// </summary>
        private void ReceiptBookCompanyMapping_Load(object sender, EventArgs e)
        {
            OrgGroupId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
            TallyODBCPort = ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
            TallyODBCServer = ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
            TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort ;
            TallyODBCDSN = ConfigurationManager.AppSettings["TallyODBCDSN"].ToString();
            LoadDropDownList();
        }
        private void LoadDropDownList()
        {
            string CommandText = string.Empty;
            DataTable dt = new DataTable();
            // The batch query is limited to the configured organisation group, with obsolete and
            // history rows left out, highest OrderIndex first.
            CommandText = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId="
                               + OrgGroupId + " ORDER BY OrderIndex DESC";
            dt = TallySyncWebServiceObject.GetFeeReceiptList(CommandText).Tables[0];
            LoadDropDownListValues(BatchComboBox, CommandText, "Id", "Title", string.Empty, 0, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder.DESC, string.Empty, false, dt);
            // Selecting the first entry fires SelectedIndexChanged, which runs FillGrid; since
            // FillGrid only loads for an index above 0, the grid starts hidden.
            if (!(BatchComboBox.Items.Count < 1))
                BatchComboBox.SelectedIndex = 0;
        }
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName,
                   string KeyFieldName, string FieldName, string Condition, int IncludeId,
                   Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder SortOrderObj, string customSortField, bool ShowAll, DataTable dt)
        {

            // Passes the query text in as TableName; the rows themselves come from the supplied
            // DataTable, which the helper binds to the combo box.
            CommonFunctionWin commonFunctionWin = new CommonFunctionWin();
            LoadDropDown objLoadDropDown = new LoadDropDown();
            ComboboxControl.Items.Clear();
            objLoadDropDown.ComboBoxControlName = ComboboxControl;
            objLoadDropDown.TableName = TableName;
            objLoadDropDown.KeyFieldName = KeyFieldName;
            objLoadDropDown.FieldName = FieldName;
            objLoadDropDown.Condition = Condition;
            objLoadDropDown.IncludeId = IncludeId;
            objLoadDropDown.SortOrderObject = SortOrderObj;
            objLoadDropDown.DisplayDefaultTextAsAll = ShowAll;
            objLoadDropDown.CustomSortField = customSortField;
            commonFunctionWin.LoadComboBoxWithDataSet(objLoadDropDown, dt);
        }
        private void FillGrid()
        {
            try
            {
                // Index 0 counts as no batch: the grid is unbound and hidden, as in the else
                // branch.
                if (BatchComboBox.SelectedIndex > 0)
                {
                    // Turning off auto-generation keeps only the designer columns, bound by their
                    // DataPropertyName values.
                    dataGridView1.AutoGenerateColumns = false;
                    CompanyMapping classe = new CompanyMapping(); 
                    classe.OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString()); 
                    dataGridView1.DataSource = TallySyncWebServiceObject.GetCompanyMappingList(classe);
                    if (dataGridView1.Rows.Count > 0)
                    {
                        dataGridView1.Visible = true;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            // A locked row makes its IsLocked cell read-only.
                            if (bool.Parse(dataGridView1.Rows[i].Cells[IsLocked.Index].Value.ToString()))
                            {
                                dataGridView1.Rows[i].Cells[IsLocked.Index].ReadOnly = true;                                
                            }
                        }
                    }
                    else
                    {
                        dataGridView1.Visible = false;
                    }
                }
                else
                {
                    dataGridView1.DataSource = null;
                    dataGridView1.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The same rule as FillGrid: nothing is saved unless a batch past the first entry
                // is picked.
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please Select Batch");
                    return;
                }
                StringBuilder mySB = new StringBuilder();
                string saveXml = string.Empty;
                string tableName = string.Empty;
                tableName = "CompanyMapping";
                mySB.Append("<Table>\r\n");
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Rows with an empty company are left out of the XML and get no ledgers.
                    if (row.Cells["CompanyName"].Value != null && !string.IsNullOrEmpty(row.Cells["CompanyName"].Value.ToString()))
                    {
                        // Single quotes are doubled so a name such as "Arts 'n' Crafts" stays one
                        // literal in the Tally query.
                        string TallyCompanyQuery = "SELECT $Name FROM  Company WHERE $Name = '" + row.Cells["CompanyName"].Value.ToString().Replace("'", "''") + "'";
                        // The company lookup uses DSN plus port, while ledger creation uses the
                        // HTTP address built in the Load handler.
                        DataSet dscompany = Tallyobj.TallyRequest(TallyODBCDSN + TallyODBCPort, TallyCompanyQuery);
                        if (dscompany != null && dscompany.Tables.Count > 0 && dscompany.Tables[0].Rows.Count > 0)
                        {
                        }
                        else
                        {
                            // A company Tally does not return is reported and its row skipped, but
                            // the other rows are still handled and saved.
                            MessageBox.Show("Company Name '" + row.Cells["CompanyName"].Value.ToString() + "' Not Match With Tally Company Name.");
                            continue;
                        }
                        mySB.Append("<" + tableName + " ");
                        // ReceiptBookId is run through int.Parse, so a non-numeric id throws and
                        // ends the whole save.
                        mySB.Append("ReceiptBookId = '" + int.Parse(row.Cells["ReceiptBookId"].Value.ToString()) + "' ");
                        mySB.Append("ComapnyName = '" + SecurityElement.Escape(row.Cells["CompanyName"].Value.ToString()) + "' ");


                        // Each ledger value is XML-escaped before going into a single-quoted
                        // attribute; a null cell makes ToString throw, which the catch reports.
                        mySB.Append("CashLedgerName = '" + SecurityElement.Escape(row.Cells["CashLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("BankLedgerName = '" + SecurityElement.Escape(row.Cells["BankLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("ChequeLedgerName = '" + SecurityElement.Escape(row.Cells["ChequeLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("DDLedgerName = '" + SecurityElement.Escape(row.Cells["DDLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("DebitCardLedgerName = '" + SecurityElement.Escape(row.Cells["DebitCardLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("CreditCardLedgerName = '" + SecurityElement.Escape(row.Cells["CreditCardLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("NetBankingLedgerName = '" + SecurityElement.Escape(row.Cells["NetBankingLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("PaymentGatewayLedgerName = '" + SecurityElement.Escape(row.Cells["PaymentGatewayLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("UPILedgerName = '" + SecurityElement.Escape(row.Cells["UPILedgerName"].Value.ToString()) + "' ");
                        mySB.Append("NEFTLedgerName = '" + SecurityElement.Escape(row.Cells["NEFTLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("ECSLedgerName = '" + SecurityElement.Escape(row.Cells["ECSLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("DepositLedgerName = '" + SecurityElement.Escape(row.Cells["DepositLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("CreditLedgerName = '" + SecurityElement.Escape(row.Cells["CreditLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("NoChargedLedgerName = '" + SecurityElement.Escape(row.Cells["NoChargedLedgerName"].Value.ToString()) + "' ");
                        mySB.Append("IsLocked = '" + SecurityElement.Escape(row.Cells["IsLocked"].Value.ToString()) + "' ");
                        mySB.Append("/>\r\n");
                       
                        // This call's reply is not checked; the checked request for the cash
                        // ledger comes after the bank ledger.
                        if (!string.IsNullOrEmpty(row.Cells["CashLedgerName"].Value.ToString()))
                            ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(row.Cells["CashLedgerName"].Value.ToString(), "Cash-in-hand", "Create", row.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);
                            
                        if (!string.IsNullOrEmpty(row.Cells["BankLedgerName"].Value.ToString()))
                        {
                            // The TallyCustomization setting chooses the parent group for bank
                            // ledgers: 1 gives "BALANCE WITH BANKS", any other number "Bank
                            // Accounts".
                            if (Convert.ToInt64(ConfigurationManager.AppSettings["TallyCustomization"]) == 1)
                                ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(row.Cells["BankLedgerName"].Value.ToString(), "BALANCE WITH BANKS", "Create", row.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);
                            else
                                ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(row.Cells["BankLedgerName"].Value.ToString(), "Bank Accounts", "Create", row.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);
                            // A reply without a zero error count ends the save at once: no mapping
                            // is sent for any row, but ledgers already created in Tally stay
                            // there.
                            if (!ResponseStr.Contains("<ERRORS>0</ERRORS>")) { MessageBox.Show("Ledger Not Created In Tally: " + ResponseStr); return; }
                        }
                        if (!string.IsNullOrEmpty(row.Cells["CashLedgerName"].Value.ToString()))
                        {
                            ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(row.Cells["CashLedgerName"].Value.ToString(), "Cash-in-hand", "Create", row.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);
                            if (!ResponseStr.Contains("<ERRORS>0</ERRORS>")) { MessageBox.Show("Ledger Not Created In Tally: " + ResponseStr); return; }
                        }
                        // Every other payment-mode ledger is created under "Bank Accounts", with
                        // the same stop-on-error rule.
                        string[] ledgerNames = new string[]
                        {
                            "ChequeLedgerName", "DDLedgerName", "DebitCardLedgerName", "CreditCardLedgerName",
                            "NetBankingLedgerName", "PaymentGatewayLedgerName", "UPILedgerName", "NEFTLedgerName", "ECSLedgerName",
                            "DepositLedgerName", "CreditLedgerName", "NoChargedLedgerName"
                        };

                        foreach (string ledge in ledgerNames)
                        {
                            if (!string.IsNullOrEmpty(row.Cells[ledge].Value.ToString()))
                            {
                                ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(row.Cells[ledge].Value.ToString(), "Bank Accounts", "Create", row.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);
                                if (!ResponseStr.Contains("<ERRORS>0</ERRORS>")) { MessageBox.Show("Ledger Not Created In Tally: " + ResponseStr); return; }
                            }
                        }
                    }
                }
                mySB.Append("</Table>");
                saveXml = mySB.ToString();
               
                // The whole batch goes in one call, keyed by the selected batch id.
                long result = TallySyncWebServiceObject.CreateCompanyMapping(saveXml, int.Parse(BatchComboBox.SelectedValue.ToString()));
                         
                // Only 101 and 102 get a message; any other result gives the user no feedback.
                if (result == 101)
                    MessageBox.Show("Company Mapping successfully Done!!!");
                else if(result==102)
                {
                    MessageBox.Show("Record Updated");
                }
            }
            catch (Exception ex)
            {
                // Unlike FillGrid, the full exception text with stack trace is shown here.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Every change of batch rebuilds the grid, dropping edits not yet saved.
        /// </summary>
        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
    }
}
