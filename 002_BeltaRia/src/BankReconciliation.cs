/*
 * A Windows Forms screen that lists cleared cheque receipts for a chosen batch, receipt book and
 * date range, with every query sent as SQL text to a web service that returns a DataSet. On load,
 * OrgGroupId is read from configuration and the batch combo is filled. Choosing a batch loads that
 * batch's receipt books into ReceiptBookTable and the receipt book combo. Choosing a receipt book,
 * or changing either date, sets the Save button from that book's IsLocked flag and refills the
 * grid. Both combos treat index 0 as a leading entry with no data row behind it, so table rows are
 * read at SelectedIndex - 1.
 */
using System;
using BeltaRia.TallySyncWebReference;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sapphire.Ohu.BaseFramework;
using Sapphire.Ohu.BusinessEntity;
using Sapphire.Ohu.DataAccess;
using Sapphire.Ohu.DataAccess.Framework.BaseDA;
using Sapphire.Ohu.BaseFramework.Utilities;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using System.Configuration;
using TallySapphire;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Text;
using System.Web.Services;
using System.Security.Policy;
using Microsoft.CSharp;


namespace BeltaRia
{
    /// <summary>
    /// The form holds all state in private fields, shared across the event handlers below.
    /// </summary>
    public class BankReconciliation : Form
    {
        #region Controls

        private System.Windows.Forms.Label label1;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn LedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeClearDate;

        #endregion

        #region Variables

        private string TallyODBCPort = string.Empty;
        private string TallyODBCServer = string.Empty;
        private string TallyODBCDSN = string.Empty;
        private string ResponseStr = string.Empty;
        private string sQuery = string.Empty;
        private string CompanyName = string.Empty;
        private string CashLedgerName = string.Empty;
        private string BankLedgerName = string.Empty;
        /// <summary>
        /// Set by BatchComboBox_SelectedIndexChanged, and 0 when no batch is selected.
        /// </summary>
        private int OrgGroupBatchId = 0;
        /// <summary>
        /// Read from the OrgGroupId app setting on load and used to filter the batch query.
        /// </summary>
        private int OrgGroupId = 0;

        /// <summary>
        /// Holds the last query result. FillGrid and SaveButton_Click both overwrite it, and the
        /// grid is bound to its first table.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// After a batch change, its rows match the receipt book combo items, shifted by one. The
        /// receipt book handler reads IsLocked from it.
        /// </summary>
        private DataTable ReceiptBookTable = new DataTable();
       
        private TallySapphire.TallySapphire Tallyobj = new TallySapphire.TallySapphire();
        private DataGridViewComboBoxColumn ColumnLedger = new DataGridViewComboBoxColumn();

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Service Provider

        private TallySyncWebService TallySyncWebServiceObject
        {
            // Each access builds a new service proxy, so every query call uses a fresh instance.
            get { return new TallySyncWebService(); }
        }

        /// <summary>
        /// Common Function Service Provider
        /// </summary>
        private CommonFunctions CommonFunctionsServiceClient
        {
            get { return new CommonFunctions(); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for BankReconciliation
        /// </summary>
        public BankReconciliation()
        {
            InitializeComponent();
        }

        #endregion


        #region Events


        /// <summary>
        /// Load event for BankReconciliation
        /// </summary>
        private void BankReconciliation_Load(object sender, EventArgs e)
        {
            // The AppSettings indexer returns null for a missing key, so a missing or non-numeric
            // setting throws here. Load has no try block, so the exception is not caught.
            OrgGroupId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString());
            LoadDropDown();
        }

        protected void LoadDropDown()
        {
            DataTable dt = new DataTable();
            // OrgGroupId is concatenated into the SQL, and rows come back ordered by OrderIndex,
            // highest first.
            sQuery = "SELECT Id,Title FROM sSetup.tOrgGroupBatchMaster WHERE IsObsolete = 0 AND IsHistory = 0 AND OrgGroupId=" + OrgGroupId + " ORDER BY OrderIndex DESC";
            dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            // The query text goes into the TableName slot. The items themselves come from dt.
            LoadDropDownListValues(this.BatchComboBox, sQuery, "Id", "Title", "", 0, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder.Ascending, "", false, dt);

            // Selects the first entry after index 0. This raises
            // BatchComboBox_SelectedIndexChanged, which loads the receipt books for that batch.
            if (BatchComboBox.Items.Count > 1)
                BatchComboBox.SelectedIndex = 1;
        }
        /// <summary>
        /// Function to Load Combox
        /// </summary >
        private void LoadDropDownListValues(ComboBox ComboboxControl, string TableName, string
            KeyFieldName, string FieldName, string Condition, int IncludeId, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder SortOrderObj, string customSortField, bool ShowAll, DataTable dt)
        {
            CommonFunctionWin objCommonFunction = new
            CommonFunctionWin();
            LoadDropDown LoadDropDownObject = new LoadDropDown();
            // Clears the old binding before the helper rebinds the control.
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
            // The settings above are carried in the LoadDropDown object, and the rows come from
            // dt.
            objCommonFunction.LoadComboBoxWithDataSet(LoadDropDownObject,dt);
        }

        /// <summary>
        /// FillGrid for Tally_BankReconciliationEntry
        /// </summary>
        private void FillGrid()
        {
            try
            {
                // Only the designer columns are shown. They bind by DataPropertyName to
                // TransactionDate, LedgerName, ReceiptAmount and ChequeClearDate from the query
                // below.
                this.dataGridView1.AutoGenerateColumns = false;
                // Index 0 means no real receipt book, so the grid is emptied instead of queried.
                if (ReceiptBookComboBox.SelectedIndex<=0)
                {
                    this.dataGridView1.DataSource = null;

                    return;
                }
                if (this.BatchComboBox.SelectedIndex <= 0)
                {
                    this.dataGridView1.DataSource = null;

                    return;
                }
                string tquery = string.Empty;

                // Selects receipts with PayTypeId 2 or 3 and IsChequeCleared = 1, for the selected
                // batch and receipt book. ReceiptDate is limited to an inclusive range between the
                // two pickers. The picker text is parsed with the current culture and written as
                // yyyy-MM-dd.
                tquery = "SELECT RP.TransactionDate,SL.LedgerName,ISNULL(RP.Amount,0)AS ReceiptAmount,ISNULL(R.ChequeClearDate,'') AS ChequeClearDate  "
                    + " FROM sFee.tReceipt R "
                    + " INNER JOIN sStudent.vStudentAcademic A ON A.AcademicId=R.SourceId "
                    + " INNER JOIN sCommon.tSourceTypeMaster STM ON STM.Id=R.SourceTypeId "
                    + " INNER JOIN sSetup.tBatchMaster BM ON BM.Id=R.BatchId AND BM.OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " "
                + " INNER JOIN sTally.tStudentLedgerMapping SL ON SL.StudentId= A.StudentID AND SL.ReceiptBookId=R.ReceiptBookId "
                + " INNER JOIN [sTally].[tReceiptPosting] RP ON RP.StudentId = SL.StudentId AND RP.ReceiptBookId=R.ReceiptBookId AND BM.OrgGroupBatchId = RP.OrgGroupBatchId "
                + " LEFT JOIN sSecurity.tUser U ON U.Id=R.CreatedUserId "
                + " WHERE ISNULL(R.PayTypeId,0) in (2,3) AND (R.ReceiptDate>='" + Convert.ToDateTime(ReceiptDatePickerControl.Text).ToString("yyyy-MM-dd") + "') " +
                " AND (R.ReceiptDate<='" + Convert.ToDateTime(ReceiptToDatePickerControl.Text).ToString("yyyy-MM-dd") + "') " +
                " AND IsChequeCleared= 1 AND R.ReceiptBookId = " + int.Parse(ReceiptBookComboBox.SelectedValue.ToString());
                                
                ds = TallySyncWebServiceObject.GetFeeReceiptList(tquery);
                dataGridView1.DataSource = ds.Tables[0];
                dataGridView1.Visible = true;
            }
            catch (Exception ex)
            {
                // On any failure, only the message is shown, and the grid keeps its previous
                // binding.
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// SelectedIndexChanged for Tally_BankReconciliationEntry
        /// </summary>
        private void ReceiptBookComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler is also wired to both date pickers' ValueChanged, so a date change
            // re-checks the lock and refreshes the grid. For example, SelectedIndex 3 reads
            // IsLocked from ReceiptBookTable row 2.
            if (ReceiptBookComboBox.SelectedIndex > 0)
                SaveButton.Enabled = !bool.Parse(ReceiptBookTable.Rows[ReceiptBookComboBox.SelectedIndex - 1]["IsLocked"].ToString());
            // Runs even at index 0, where FillGrid clears the grid.
            FillGrid();
        }



        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {


                #region Validation part....

                // A batch is required. The receipt book selection is not checked here.
                if (BatchComboBox.SelectedIndex <= 0)
                {
                    MessageBox.Show("Please select Batch");
                    return;
                }
                string ClearedChequeQuery = string.Empty;
                // Unlike the grid query, this one matches only PayTypeId 2 and has no receipt book
                // filter. The batch and date range still apply.
                ClearedChequeQuery = " SELECT RP.TransactionDate,SL.LedgerName,ISNULL(RP.Amount,0)AS ReceiptAmount,ISNULL(R.ChequeClearDate,'') AS ChequeClearDate "
                   + " FROM sFee.tReceipt R "
                   + " INNER JOIN sStudent.vStudentAcademic A ON A.AcademicId=R.SourceId "
                   + " INNER JOIN sCommon.tSourceTypeMaster STM ON STM.Id=R.SourceTypeId "
                   + " INNER JOIN sSetup.tBatchMaster BM ON BM.Id=R.BatchId AND BM.OrgGroupBatchId = " + int.Parse(BatchComboBox.SelectedValue.ToString()) + " "
               + " INNER JOIN sTally.tStudentLedgerMapping SL ON SL.StudentId= A.StudentID AND SL.ReceiptBookId=R.ReceiptBookId "
               + " INNER JOIN [sTally].[tReceiptPosting] RP ON RP.StudentId = SL.StudentId AND RP.ReceiptBookId=R.ReceiptBookId AND BM.OrgGroupBatchId = RP.OrgGroupBatchId "
               + " LEFT JOIN sSecurity.tUser U ON U.Id=R.CreatedUserId "
               + " WHERE ISNULL(R.PayTypeId,0)=2 AND (R.ReceiptDate>='" + Convert.ToDateTime(ReceiptDatePickerControl.Text).ToString("yyyy-MM-dd") + "') " +
               " AND (R.ReceiptDate<='" + Convert.ToDateTime(ReceiptToDatePickerControl.Text).ToString("yyyy-MM-dd") + "') " +
               " AND IsChequeCleared= 1";
                ds = TallySyncWebServiceObject.GetFeeReceiptList(ClearedChequeQuery);
                // ResponseStr is consulted only when cleared rows exist. A value of "0" stops with
                // the Tally message.
                if (ds.Tables[0].Rows.Count>0)
                {
                    if (ResponseStr.Equals("0"))
                    {
                        MessageBox.Show("Tally Server is not Started... Please Start Tally for Import Voucher");
                        return;
                    }
                }
                
                // Shown in every other case, including when the query returns no rows.
                MessageBox.Show("Receipt Posting successfully Done!!!");

                #endregion
            }
            catch (Exception R)
            {
                // Shows the full exception text, stack trace included, unlike FillGrid, which
                // shows only the message.
                MessageBox.Show(R.ToString());
            }

        }

       private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
                try
                 {
                // Matches this exact message text, so only combo-box value errors get special
                // handling.
                if (e.Exception.Message == "DataGridViewComboBoxCell value is not valid.")
                {
                    // Adds the rejected cell value to the column's items so it becomes valid, then
                    // stops the grid from raising the error.
                    object value = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (!((DataGridViewComboBoxColumn)dataGridView1.Columns[e.ColumnIndex]).Items.Contains(value))
                    {
                        ((DataGridViewComboBoxColumn)dataGridView1.Columns[e.ColumnIndex]).Items.Add(value);
                        e.ThrowException = false;
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// SelectedIndexChanged for BatchComboBox
        /// </summary>
        private void BatchComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to 0, so the receipt book query below filters on OrgGroupBatchId 0.
            if (BatchComboBox.SelectedIndex <= 0)
                OrgGroupBatchId = 0;
            else
                OrgGroupBatchId = int.Parse(BatchComboBox.SelectedValue.ToString());

            // Returns each receipt book mapped to the batch, with IsLocked defaulting to 0 when
            // null, so bool.Parse later sees a value.
            sQuery = "SELECT RBM.Id,RBM.Title,ISnull(IsLocked,0) AS IsLocked from stally.tReceiptBookCompanyMapping RBC INNER JOIN sFee.tReceiptBookMaster RBM  ON RBM.Id = RBC.ReceiptBookId WHERE RBC.OrgGroupBatchId =" + OrgGroupBatchId;
            DataTable dt = new DataTable();
            dt = TallySyncWebServiceObject.GetFeeReceiptList(sQuery).Tables[0];
            // Kept so the receipt book handler can read IsLocked by index.
            ReceiptBookTable = dt;

            // Save starts enabled and is disabled only when the first returned book is locked.
            SaveButton.Enabled = true;
            if (dt.Rows.Count > 0)
            {
                if (bool.Parse(dt.Rows[0]["IsLocked"].ToString()))
                {
                    SaveButton.Enabled = false;
                }
            }

            LoadDropDownListValues(ReceiptBookComboBox, sQuery, "Id", "Title", "", 0, Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE.SortOrder.Ascending, "", false, dt);

            // Index 0 leaves no receipt book chosen, so whenever FillGrid runs after this, it
            // empties the grid until the user picks a book.
            if (ReceiptBookComboBox.Items.Count > 0)
                ReceiptBookComboBox.SelectedIndex = 0;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The base Form disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and binds the grid columns. It wires the handlers,
        /// sending both date pickers to the receipt book handler and the form's Load to
        /// BankReconciliation_Load.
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
            this.ReceiptDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeClearDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(402, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Bank Reconciliation";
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
            this.ReceiptDate,
            this.LedgerName,
            this.Amount,
            this.ChequeClearDate});
            this.dataGridView1.Location = new System.Drawing.Point(12, 103);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(764, 305);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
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
            // ReceiptBookLabel
            // 
            this.ReceiptBookLabel.AutoSize = true;
            this.ReceiptBookLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReceiptBookLabel.Location = new System.Drawing.Point(12, 60);
            this.ReceiptBookLabel.Name = "ReceiptBookLabel";
            this.ReceiptBookLabel.Size = new System.Drawing.Size(88, 13);
            this.ReceiptBookLabel.TabIndex = 7;
            this.ReceiptBookLabel.Text = "ReceiptBook :";
            // 
            // ReceiptBookComboBox
            // 
            this.ReceiptBookComboBox.FormattingEnabled = true;
            this.ReceiptBookComboBox.Location = new System.Drawing.Point(15, 76);
            this.ReceiptBookComboBox.Name = "ReceiptBookComboBox";
            this.ReceiptBookComboBox.Size = new System.Drawing.Size(352, 21);
            this.ReceiptBookComboBox.TabIndex = 6;
            this.ReceiptBookComboBox.SelectedIndexChanged += new System.EventHandler(this.ReceiptBookComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(402, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Receipt From Date :";
            this.label2.Visible = false;
            // 
            // ReceiptDatePickerControl
            // 
            this.ReceiptDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReceiptDatePickerControl.Location = new System.Drawing.Point(405, 77);
            this.ReceiptDatePickerControl.Name = "ReceiptDatePickerControl";
            this.ReceiptDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.ReceiptDatePickerControl.TabIndex = 9;
            this.ReceiptDatePickerControl.ValueChanged += new System.EventHandler(this.ReceiptBookComboBox_SelectedIndexChanged);
            // 
            // ReceiptToDatePickerControl
            // 
            this.ReceiptToDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReceiptToDatePickerControl.Location = new System.Drawing.Point(563, 77);
            this.ReceiptToDatePickerControl.Name = "ReceiptToDatePickerControl";
            this.ReceiptToDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.ReceiptToDatePickerControl.TabIndex = 11;
            this.ReceiptToDatePickerControl.ValueChanged += new System.EventHandler(this.ReceiptBookComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(560, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Receipt To Date :";
            this.label3.Visible = false;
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
            // ReceiptDate
            // 
            this.ReceiptDate.DataPropertyName = "TransactionDate";
            this.ReceiptDate.HeaderText = "ReceiptDate";
            this.ReceiptDate.Name = "ReceiptDate";
            // 
            // LedgerName
            // 
            this.LedgerName.DataPropertyName = "LedgerName";
            this.LedgerName.HeaderText = "LedgerName";
            this.LedgerName.Name = "LedgerName";
            this.LedgerName.ReadOnly = true;
            this.LedgerName.Width = 200;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "ReceiptAmount";
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.Width = 150;
            // 
            // ChequeClearDate
            // 
            this.ChequeClearDate.DataPropertyName = "ChequeClearDate";
            this.ChequeClearDate.HeaderText = "ChequeClearDate";
            this.ChequeClearDate.Name = "ChequeClearDate";
            // 
            // BankReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(791, 457);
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
            this.Name = "BankReconciliation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.BankReconciliation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
