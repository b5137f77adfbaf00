/*
 * A Windows Forms screen that maps each account of a chosen batch to a Tally company and to cash
 * and bank ledger names, then saves the mapping. Loading the form reads the org group and Tally
 * connection settings from app settings and fills the batch combo box from a web service query.
 * Changing the batch reloads the grid from the web service. Saving checks each row's company
 * against Tally, creates its ledgers in Tally, and sends all accepted rows as XML with the batch
 * id. Load has to run first, because the Tally address and DSN fields stay empty until it does.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TallySapphire;
using System.Configuration;

namespace BeltaRia
{
    public class AccountCompanyMapping : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label BatchLabel;
        private System.Windows.Forms.ComboBox BatchComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountId;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CashLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BankLedgerName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsLocked;

        /// <summary>
        /// Each read builds a new web service proxy, so no instance is shared between calls.
        /// </summary>
        TallySyncWebService TallySyncWebServiceObject
        {
            get
            {
                return new TallySyncWebService();
            }
        }
        /// <summary>
        /// Each read returns a new instance.
        /// </summary>
        Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions CommonFunctionsServiceClient
        {
            get
            {
                return new Sapphire.Ohu.BaseFramework.Utilities.CommonFunctions();
            }
        }

        string TallyODBCPort = string.Empty;
        string TallyODBCServer = string.Empty;
        /// <summary>
        /// Holds only the most recent Tally response, because each ledger call overwrites it.
        /// </summary>
        string ResponseStr = string.Empty;

        /// <summary>
        /// Filters the batch query, so only batches of this org group are listed.
        /// </summary>
        int OrgGroupId = 0;

        TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();
        /// <summary>
        /// Company lookups in Save use this with the port appended, not the http URL.
        /// </summary>
        string TallyODBCDSN = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public AccountCompanyMapping()
        {
            InitializeComponent();
        }

        private void AccountCompanyMapping_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or non-numeric setting throws here. The message is shown and
                // LoadDropDownList never runs, so the combo box stays empty.
                OrgGroupId = int.Parse(System.Configuration.ConfigurationManager.AppSettings["OrgGroupId"].ToString());
                TallyODBCPort = ConfigurationManager.AppSettings["TallyODBCPort"].ToString();
                
                TallyODBCServer = System.Configuration.ConfigurationManager.AppSettings["TallyODBCServer"].ToString();
                TallyODBCServer = "http://" + TallyODBCServer + ":" + TallyODBCPort;
                TallyODBCDSN = System.Configuration.ConfigurationManager.AppSettings["TallyODBCDSN"].ToString();
                LoadDropDownList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);                
            }
        }
        private void LoadDropDownList()
        {
            try
            {
                string applnQry = string.Empty;
                DataTable dt = new DataTable();
                // Batches come back newest OrderIndex first. The first table of the result feeds
                // the combo box.
                applnQry = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId=" + OrgGroupId + " ORDER BY OrderIndex DESC";
                dt = TallySyncWebServiceObject.GetFeeReceiptList(applnQry).Tables[0];

                // The query text is passed in the TableName slot, together with the table already
                // fetched.
                LoadDropDownListValues(BatchComboBox, applnQry,
                    "Id", "Title", "",0 ,
                    Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder.Descending
                    ,"" ,false,dt);
                // Setting index 0 raises SelectedIndexChanged, so FillGrid runs. FillGrid and Save
                // both treat index 0 as no selection, so the grid stays hidden until a later entry
                // is picked.
                if (BatchComboBox.Items.Count >= 1)
                    BatchComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Copies the arguments into a LoadDropDown descriptor and hands it to
        /// LoadComboBoxWithDataSet with the table. The items are cleared first, so a reload does
        /// not add entries twice.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName,
            string KeyFieldName, string FieldName, string Condition,int IncludeId, 
            Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder SortOrderObj, string customSortField, bool ShowAll,DataTable dt)
        {
            try
            {
                CommonFunctionWin objNew = new CommonFunctionWin();
                Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoadDropDown obj = new Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.LoadDropDown();
                ComboboxControl.Items.Clear();
                obj.ComboBoxControlName = ComboboxControl;
                obj.TableName = TableName;
                obj.KeyFieldName = KeyFieldName;
                obj.FieldName = FieldName;
                obj.Condition = Condition;
                obj.IncludeId = IncludeId;
                obj.SortOrderObject = SortOrderObj;
                obj.DisplayDefaultTextAsAll = ShowAll;
                obj.CustomSortField = customSortField;
                objNew.LoadComboBoxWithDataSet(obj,dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        void FillGrid()
        {
            try
            {
                // Both -1 (nothing selected) and 0 count as no batch here.
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    dataGridView1.DataSource = null;
                    dataGridView1.Visible = false;
                    return;
                }
                // Turning this off keeps only the designer columns, each bound through its
                // DataPropertyName.
                dataGridView1.AutoGenerateColumns = false;
                CompanyMapping obj = new CompanyMapping();
                obj.OrgGroupBatchId=Int32.Parse(BatchComboBox.SelectedValue.ToString());
                // Rows are fetched for the selected batch id.
                dataGridView1.DataSource = TallySyncWebServiceObject.AccountCompanyMappingList(obj);
                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Visible = true;                    
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // A null IsLocked value here throws and the message box ends the loop
                        // for all later rows.
                        if (Boolean.Parse(dataGridView1.Rows[i].Cells[IsLocked.Index].Value.ToString()))
                        {
                            // A row that is already locked gets its check box made read-only, so
                            // it cannot be unlocked from the grid. Its other cells stay editable.
                            dataGridView1.Rows[i].Cells[IsLocked.Index].ReadOnly = true;
                        }
                    }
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

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same index rule as FillGrid, so entry 0 can never be saved.
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please Select Batch");
                    return;
                }

                System.Text.StringBuilder strBuilderObj = new System.Text.StringBuilder();
                string xmlDoc = string.Empty;
                string tableName = string.Empty;

                strBuilderObj = new System.Text.StringBuilder();
                tableName = "AccountCompanyMapping";
                strBuilderObj.Append("<Table>\r\n");
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    // A row with a blank company name is skipped completely. It adds no XML and
                    // creates no ledgers.
                    if (dr.Cells["CompanyName"].Value != null && !String.IsNullOrEmpty(dr.Cells["CompanyName"].Value.ToString()))
                    {
                        String requestString="";
                        // Single quotes are doubled, so a name like O'Neil is sent as O''Neil
                        // inside the quoted literal.
                        requestString="SELECT $Name FROM  Company WHERE $Name = '" + dr.Cells["CompanyName"].Value.ToString().Replace("'", "''") + "'";
                        DataSet dsCompany = Tallyobj.TallyRequest(TallyODBCDSN+TallyODBCPort, requestString); 
                      
                        // Any non-empty result counts as a match. The empty branch just falls
                        // through to the XML and ledger steps.
                        if (dsCompany != null && dsCompany.Tables.Count > 0 &&  dsCompany.Tables[0].Rows.Count > 0)
                        {
                            
                        }
                        else
                        {
                            // An unmatched company shows a message for that row. The row is then
                            // left out while the remaining rows are still processed.
                            MessageBox.Show("Company Name '" + dr.Cells["CompanyName"].Value.ToString() + "' Not Match With Tally Company Name." );
                            continue;
                        }

                        // Each accepted row becomes one self-closing element whose attributes are
                        // single-quoted. Escape turns apostrophes and markup characters into
                        // entities, so values cannot end an attribute early.
                        strBuilderObj.Append("<" + tableName + " ");
                        // A non-numeric AccountId throws here. That aborts the whole save before
                        // the web service call, but ledgers created for earlier rows remain in
                        // Tally.
                        strBuilderObj.Append("AccountId = '" + int.Parse(dr.Cells["AccountId"].Value.ToString()) + "' ");
                        strBuilderObj.Append("AccountName = '" + System.Security.SecurityElement.Escape(dr.Cells["AccountName"].Value.ToString()) + "' ");
                        strBuilderObj.Append("CompanyName = '" + System.Security.SecurityElement.Escape(dr.Cells["CompanyName"].Value.ToString()) + "' ");
                        // Convert.ToString turns an empty ledger cell into an empty string rather
                        // than throwing.
                        strBuilderObj.Append("CashLedgerName = '" + System.Security.SecurityElement.Escape(Convert.ToString(dr.Cells["CashLedgerName"].Value)) + "' ");
                        strBuilderObj.Append("BankLedgerName = '" + System.Security.SecurityElement.Escape(Convert.ToString(dr.Cells["BankLedgerName"].Value)) + "' ");
                        // The bool's ToString gives "True" or "False".
                        strBuilderObj.Append("IsLocked = '" + System.Security.SecurityElement.Escape(dr.Cells["IsLocked"].Value.ToString()) + "' ");
                        strBuilderObj.Append("/>\r\n");


                        // A cash ledger is created under the Cash-in-hand group only when a name
                        // is given. The response is stored but not checked.
                        if (!String.IsNullOrEmpty(Convert.ToString(dr.Cells["CashLedgerName"].Value)))
                        ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(dr.Cells["CashLedgerName"].Value.ToString(),
                        "Cash-in-hand", "Create", dr.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);

                        if (!String.IsNullOrEmpty(Convert.ToString(dr.Cells["BankLedgerName"].Value))){
                            
                        // A setting of 1 puts the bank ledger under BALANCE WITH BANKS. Any other
                        // value, including a missing setting (which Convert reads as 0), uses Bank
                        // Accounts.
                        if (Convert.ToInt64(ConfigurationManager.AppSettings["TallyCustomization"]) == 1)
                            ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(dr.Cells["BankLedgerName"].Value.ToString(),
                              "BALANCE WITH BANKS", "Create", dr.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);
                        else
                            ResponseStr = Tallyobj.SentDataToTally(Tallyobj.CreateLedger(dr.Cells["BankLedgerName"].Value.ToString(),
                              "Bank Accounts", "Create", dr.Cells["CompanyName"].Value.ToString(), false), TallyODBCServer);

                        }
                    }
                }

                strBuilderObj.Append("</Table>");
                xmlDoc = strBuilderObj.ToString();


                // The service returns a code. 101 and 102 each show a message, and any other value
                // shows nothing.
                Int64 result = TallySyncWebServiceObject.CreateAccountCompanyMapping(xmlDoc, Int32.Parse(BatchComboBox.SelectedValue.ToString()));
                if (result == 101)
                    MessageBox.Show("Company Mapping successfully Done!!!");
                else if (result == 102)
                {
                    MessageBox.Show("Record Updated");
                }
            }
            catch (Exception err)
            {
                // Unlike the other handlers, this shows the full exception text, stack trace
                // included.
                MessageBox.Show(err.ToString());
            }
        }

        /// <summary>
        /// Every change of selection reloads the grid from the web service, discarding any unsaved
        /// edits.
        /// </summary>
        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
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
        /// Builds the layout. Save finds the grid columns by their Name strings, and FillGrid binds
        /// them through DataPropertyName, so renaming a column here needs matching changes in both.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.AccountId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CashLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsLocked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SaveButton = new System.Windows.Forms.Button();
            this.BatchLabel = new System.Windows.Forms.Label();
            this.BatchComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Account Company Mapping";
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
            this.AccountName,
            this.CompanyName,
            this.CashLedgerName,
            this.BankLedgerName,
            this.IsLocked});
            this.dataGridView1.Location = new System.Drawing.Point(15, 50);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(764, 294);
            this.dataGridView1.TabIndex = 3;
            // 
            // AccountId
            // 
            this.AccountId.DataPropertyName = "AccountId";
            this.AccountId.HeaderText = "AccountId";
            this.AccountId.Name = "AccountId";
            this.AccountId.Visible = false;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "AccountName";
            this.AccountName.HeaderText = "AccountName";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            // 
            // CompanyName
            // 
            this.CompanyName.DataPropertyName = "CompanyName";
            this.CompanyName.HeaderText = "CompanyName";
            this.CompanyName.Name = "CompanyName";
            // 
            // CashLedgerName
            // 
            this.CashLedgerName.DataPropertyName = "CashLedgerName";
            this.CashLedgerName.HeaderText = "Cash Ledger";
            this.CashLedgerName.Name = "CashLedgerName";
            this.CashLedgerName.Width = 150;
            // 
            // BankLedgerName
            // 
            this.BankLedgerName.DataPropertyName = "BankLedgerName";
            this.BankLedgerName.HeaderText = "Bank Ledger";
            this.BankLedgerName.Name = "BankLedgerName";
            this.BankLedgerName.Width = 150;
            // 
            // IsLocked
            // 
            this.IsLocked.DataPropertyName = "IsLocked";
            this.IsLocked.HeaderText = "Locked";
            this.IsLocked.Name = "IsLocked";
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(15, 359);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(120, 31);
            this.SaveButton.TabIndex = 4;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // BatchLabel
            // 
            this.BatchLabel.AutoSize = true;
            this.BatchLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BatchLabel.Location = new System.Drawing.Point(253, 26);
            this.BatchLabel.Name = "BatchLabel";
            this.BatchLabel.Size = new System.Drawing.Size(48, 13);
            this.BatchLabel.TabIndex = 13;
            this.BatchLabel.Text = "Batch :";
            // 
            // BatchComboBox
            // 
            this.BatchComboBox.FormattingEnabled = true;
            this.BatchComboBox.Location = new System.Drawing.Point(307, 23);
            this.BatchComboBox.Name = "BatchComboBox";
            this.BatchComboBox.Size = new System.Drawing.Size(188, 21);
            this.BatchComboBox.TabIndex = 12;
            this.BatchComboBox.SelectedIndexChanged += new System.EventHandler(this.BatchComboBox_SelectedIndexChanged);
            // 
            // AccountCompanyMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(791, 457);
            this.Controls.Add(this.BatchLabel);
            this.Controls.Add(this.BatchComboBox);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "AccountCompanyMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.AccountCompanyMapping_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
