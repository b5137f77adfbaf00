namespace BeltaRia
{
    partial class ReceiptBookCompanyMapping
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.SaveButton = new System.Windows.Forms.Button();
            this.BatchLabel = new System.Windows.Forms.Label();
            this.BatchComboBox = new System.Windows.Forms.ComboBox();
            this.ReceiptBookId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceiptBookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CashLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DDLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DebitCardLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditCardLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetBankingLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentGatewayLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UPILedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NEFTLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ECSLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepositLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoChargedLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsLocked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "ReceiptBook Company Mapping";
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
            this.ReceiptBookId,
            this.ReceiptBookName,
            this.CompanyName,
            this.CashLedgerName,
            this.BankLedgerName,
            this.ChequeLedgerName,
            this.DDLedgerName,
            this.DebitCardLedgerName,
            this.CreditCardLedgerName,
            this.NetBankingLedgerName,
            this.PaymentGatewayLedgerName,
            this.UPILedgerName,
            this.NEFTLedgerName,
            this.ECSLedgerName,
            this.DepositLedgerName,
            this.CreditLedgerName,
            this.NoChargedLedgerName,
            this.IsLocked});
            this.dataGridView1.Location = new System.Drawing.Point(15, 50);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(764, 294);
            this.dataGridView1.TabIndex = 3;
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
            // ReceiptBookId
            // 
            this.ReceiptBookId.DataPropertyName = "ReceiptBookId";
            this.ReceiptBookId.HeaderText = "ReceiptBookId";
            this.ReceiptBookId.Name = "ReceiptBookId";
            this.ReceiptBookId.Visible = false;
            // 
            // ReceiptBookName
            // 
            this.ReceiptBookName.DataPropertyName = "ReceiptBookName";
            this.ReceiptBookName.HeaderText = "ReceiptBookName";
            this.ReceiptBookName.Name = "ReceiptBookName";
            this.ReceiptBookName.ReadOnly = true;
            this.ReceiptBookName.Width = 200;
            // 
            // CompanyName
            // 
            this.CompanyName.DataPropertyName = "CompanyName";
            this.CompanyName.HeaderText = "CompanyName";
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Width = 300;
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
            // ChequeLedgerName
            // 
            this.ChequeLedgerName.DataPropertyName = "ChequeLedgerName";
            this.ChequeLedgerName.HeaderText = "Cheque Ledger";
            this.ChequeLedgerName.Name = "ChequeLedgerName";
            // 
            // DDLedgerName
            // 
            this.DDLedgerName.DataPropertyName = "DDLedgerName";
            this.DDLedgerName.HeaderText = "DD Ledger";
            this.DDLedgerName.Name = "DDLedgerName";
            // 
            // DebitCardLedgerName
            // 
            this.DebitCardLedgerName.DataPropertyName = "DebitCardLedgerName";
            this.DebitCardLedgerName.HeaderText = "DebitCard Ledger";
            this.DebitCardLedgerName.Name = "DebitCardLedgerName";
            // 
            // CreditCardLedgerName
            // 
            this.CreditCardLedgerName.DataPropertyName = "CreditCardLedgerName";
            this.CreditCardLedgerName.HeaderText = "CreditCard Ledger";
            this.CreditCardLedgerName.Name = "CreditCardLedgerName";
            // 
            // NetBankingLedgerName
            // 
            this.NetBankingLedgerName.DataPropertyName = "NetBankingLedgerName";
            this.NetBankingLedgerName.HeaderText = "NetBanking Ledger";
            this.NetBankingLedgerName.Name = "NetBankingLedgerName";
            // 
            // PaymentGatewayLedgerName
            // 
            this.PaymentGatewayLedgerName.DataPropertyName = "PaymentGatewayLedgerName";
            this.PaymentGatewayLedgerName.HeaderText = "PaymentGateway Ledger";
            this.PaymentGatewayLedgerName.Name = "PaymentGatewayLedgerName";
            // 
            // UPILedgerName
            // 
            this.UPILedgerName.DataPropertyName = "UPILedgerName";
            this.UPILedgerName.HeaderText = "UPI Ledger";
            this.UPILedgerName.Name = "UPILedgerName";
            // 
            // NEFTLedgerName
            // 
            this.NEFTLedgerName.DataPropertyName = "NEFTLedgerName";
            this.NEFTLedgerName.HeaderText = "NEFT Ledger";
            this.NEFTLedgerName.Name = "NEFTLedgerName";
            // 
            // ECSLedgerName
            // 
            this.ECSLedgerName.DataPropertyName = "ECSLedgerName";
            this.ECSLedgerName.HeaderText = "ECS Ledger";
            this.ECSLedgerName.Name = "ECSLedgerName";
            // 
            // DepositLedgerName
            // 
            this.DepositLedgerName.DataPropertyName = "DepositLedgerName";
            this.DepositLedgerName.HeaderText = "Deposit Ledger";
            this.DepositLedgerName.Name = "DepositLedgerName";
            // 
            // CreditLedgerName
            // 
            this.CreditLedgerName.DataPropertyName = "CreditLedgerName";
            this.CreditLedgerName.HeaderText = "Credit Ledger";
            this.CreditLedgerName.Name = "CreditLedgerName";
            // 
            // NoChargedLedgerName
            // 
            this.NoChargedLedgerName.DataPropertyName = "NoChargedLedgerName";
            this.NoChargedLedgerName.HeaderText = "NoCharged Ledger";
            this.NoChargedLedgerName.Name = "NoChargedLedgerName";
            // 
            // IsLocked
            // 
            this.IsLocked.DataPropertyName = "IsLocked";
            this.IsLocked.HeaderText = "Locked";
            this.IsLocked.Name = "IsLocked";
            // 
            // ReceiptBookCompanyMapping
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
            this.Name = "ReceiptBookCompanyMapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.ReceiptBookCompanyMapping_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Label BatchLabel;
        private System.Windows.Forms.ComboBox BatchComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptBookId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptBookName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompanyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CashLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BankLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DDLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DebitCardLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditCardLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetBankingLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PaymentGatewayLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UPILedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NEFTLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ECSLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DepositLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoChargedLedgerName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsLocked;
    }
}
