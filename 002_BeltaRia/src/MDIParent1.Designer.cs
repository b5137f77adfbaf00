namespace BeltaRia
{
    partial class MDIParent1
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIParent1));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.LogInPanel = new System.Windows.Forms.Panel();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.CancelLogInButton = new System.Windows.Forms.Button();
            this.LoginButton = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.masterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptBookComapnyMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.feeHeadLedgerMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.studentLedgerMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.journalPostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptPostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankReconciliationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.payrollTallyPostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tallyAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountCompanyMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountLedgerMappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountTallyPostingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateVersionToolStripClick = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.LogInPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.statusStrip1.Location = new System.Drawing.Point(0, 431);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1023, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // LogInPanel
            // 
            this.LogInPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LogInPanel.BackColor = System.Drawing.Color.Black;
            this.LogInPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.LogInPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LogInPanel.Controls.Add(this.PasswordLabel);
            this.LogInPanel.Controls.Add(this.UserNameLabel);
            this.LogInPanel.Controls.Add(this.PasswordTextBox);
            this.LogInPanel.Controls.Add(this.UserNameTextBox);
            this.LogInPanel.Controls.Add(this.CancelLogInButton);
            this.LogInPanel.Controls.Add(this.LoginButton);
            this.LogInPanel.Location = new System.Drawing.Point(670, 189);
            this.LogInPanel.Name = "LogInPanel";
            this.LogInPanel.Size = new System.Drawing.Size(268, 117);
            this.LogInPanel.TabIndex = 9;
            this.LogInPanel.Visible = false;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PasswordLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.PasswordLabel.Location = new System.Drawing.Point(7, 39);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(87, 16);
            this.PasswordLabel.TabIndex = 5;
            this.PasswordLabel.Text = "Password :";
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.AutoSize = true;
            this.UserNameLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserNameLabel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.UserNameLabel.Location = new System.Drawing.Point(3, 11);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(96, 16);
            this.UserNameLabel.TabIndex = 4;
            this.UserNameLabel.Text = "User Name :";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PasswordTextBox.Location = new System.Drawing.Point(105, 35);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(154, 23);
            this.PasswordTextBox.TabIndex = 1;
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserNameTextBox.Location = new System.Drawing.Point(105, 10);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(154, 23);
            this.UserNameTextBox.TabIndex = 0;
            // 
            // CancelLogInButton
            // 
            this.CancelLogInButton.Location = new System.Drawing.Point(187, 78);
            this.CancelLogInButton.Name = "CancelLogInButton";
            this.CancelLogInButton.Size = new System.Drawing.Size(76, 27);
            this.CancelLogInButton.TabIndex = 3;
            this.CancelLogInButton.Text = "Cancel";
            this.CancelLogInButton.UseVisualStyleBackColor = true;
            this.CancelLogInButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // LoginButton
            // 
            this.LoginButton.Location = new System.Drawing.Point(105, 78);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(76, 27);
            this.LoginButton.TabIndex = 2;
            this.LoginButton.Text = "LogIn";
            this.LoginButton.UseVisualStyleBackColor = true;
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Enabled = false;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.masterToolStripMenuItem,
            this.tallyToolStripMenuItem,
            this.tallyAccountToolStripMenuItem,
            this.dBSettingToolStripMenuItem,
            this.UpdateVersionToolStripClick,
            this.exitToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1023, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // masterToolStripMenuItem
            // 
            this.masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            this.masterToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.masterToolStripMenuItem.Text = "Time Table";
            this.masterToolStripMenuItem.Click += new System.EventHandler(this.masterToolStripMenuItem_Click);
            // 
            // tallyToolStripMenuItem
            // 
            this.tallyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.receiptBookComapnyMappingToolStripMenuItem,
            this.feeHeadLedgerMappingToolStripMenuItem,
            this.studentLedgerMappingToolStripMenuItem,
            this.journalPostingToolStripMenuItem,
            this.receiptPostingToolStripMenuItem,
            this.bankReconciliationToolStripMenuItem,
            this.payrollTallyPostingToolStripMenuItem});
            this.tallyToolStripMenuItem.Name = "tallyToolStripMenuItem";
            this.tallyToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.tallyToolStripMenuItem.Text = "Tally";
            // 
            // receiptBookComapnyMappingToolStripMenuItem
            // 
            this.receiptBookComapnyMappingToolStripMenuItem.Name = "receiptBookComapnyMappingToolStripMenuItem";
            this.receiptBookComapnyMappingToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.receiptBookComapnyMappingToolStripMenuItem.Text = "ReceiptBook Comapny Mapping";
            this.receiptBookComapnyMappingToolStripMenuItem.Click += new System.EventHandler(this.receiptBookComapnyMappingToolStripMenuItem_Click);
            // 
            // feeHeadLedgerMappingToolStripMenuItem
            // 
            this.feeHeadLedgerMappingToolStripMenuItem.Name = "feeHeadLedgerMappingToolStripMenuItem";
            this.feeHeadLedgerMappingToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.feeHeadLedgerMappingToolStripMenuItem.Text = "Fee Head Ledger Mapping";
            this.feeHeadLedgerMappingToolStripMenuItem.Click += new System.EventHandler(this.feeHeadLedgerMappingToolStripMenuItem_Click);
            // 
            // studentLedgerMappingToolStripMenuItem
            // 
            this.studentLedgerMappingToolStripMenuItem.Name = "studentLedgerMappingToolStripMenuItem";
            this.studentLedgerMappingToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.studentLedgerMappingToolStripMenuItem.Text = "Student Ledger Mapping";
            this.studentLedgerMappingToolStripMenuItem.Click += new System.EventHandler(this.studentLedgerMappingToolStripMenuItem_Click);
            // 
            // journalPostingToolStripMenuItem
            // 
            this.journalPostingToolStripMenuItem.Name = "journalPostingToolStripMenuItem";
            this.journalPostingToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.journalPostingToolStripMenuItem.Text = "Journal Posting";
            this.journalPostingToolStripMenuItem.Click += new System.EventHandler(this.journalPostingToolStripMenuItem_Click);
            // 
            // receiptPostingToolStripMenuItem
            // 
            this.receiptPostingToolStripMenuItem.Name = "receiptPostingToolStripMenuItem";
            this.receiptPostingToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.receiptPostingToolStripMenuItem.Text = "Receipt Tally Posting";
            this.receiptPostingToolStripMenuItem.Click += new System.EventHandler(this.receiptPostingToolStripMenuItem_Click);
            // 
            // bankReconciliationToolStripMenuItem
            // 
            this.bankReconciliationToolStripMenuItem.Name = "bankReconciliationToolStripMenuItem";
            this.bankReconciliationToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.bankReconciliationToolStripMenuItem.Text = "Bank Reconciliation";
            this.bankReconciliationToolStripMenuItem.Click += new System.EventHandler(this.bankReconciliationToolStripMenuItem_Click);
            // 
            // payrollTallyPostingToolStripMenuItem
            // 
            this.payrollTallyPostingToolStripMenuItem.Name = "payrollTallyPostingToolStripMenuItem";
            this.payrollTallyPostingToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.payrollTallyPostingToolStripMenuItem.Text = "Payroll Tally Posting";
            this.payrollTallyPostingToolStripMenuItem.Visible = false;
            this.payrollTallyPostingToolStripMenuItem.Click += new System.EventHandler(this.payrollTallyPostingToolStripMenuItem_Click);
            // 
            // tallyAccountToolStripMenuItem
            // 
            this.tallyAccountToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountCompanyMappingToolStripMenuItem,
            this.accountLedgerMappingToolStripMenuItem,
            this.accountTallyPostingToolStripMenuItem});
            this.tallyAccountToolStripMenuItem.Name = "tallyAccountToolStripMenuItem";
            this.tallyAccountToolStripMenuItem.Size = new System.Drawing.Size(88, 20);
            this.tallyAccountToolStripMenuItem.Text = "TallyAccount";
            // 
            // accountCompanyMappingToolStripMenuItem
            // 
            this.accountCompanyMappingToolStripMenuItem.Name = "accountCompanyMappingToolStripMenuItem";
            this.accountCompanyMappingToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.accountCompanyMappingToolStripMenuItem.Text = "Account Company Mapping";
            this.accountCompanyMappingToolStripMenuItem.Click += new System.EventHandler(this.accountCompanyMappingToolStripMenuItem_Click);
            // 
            // accountLedgerMappingToolStripMenuItem
            // 
            this.accountLedgerMappingToolStripMenuItem.Name = "accountLedgerMappingToolStripMenuItem";
            this.accountLedgerMappingToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.accountLedgerMappingToolStripMenuItem.Text = "Account Ledger Mapping";
            this.accountLedgerMappingToolStripMenuItem.Click += new System.EventHandler(this.accountLedgerMappingToolStripMenuItem_Click);
            // 
            // accountTallyPostingToolStripMenuItem
            // 
            this.accountTallyPostingToolStripMenuItem.Name = "accountTallyPostingToolStripMenuItem";
            this.accountTallyPostingToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.accountTallyPostingToolStripMenuItem.Text = "Account Tally Posting";
            this.accountTallyPostingToolStripMenuItem.Click += new System.EventHandler(this.accounttallypostingToolStripMenuItem_Click);
            // 
            // dBSettingToolStripMenuItem
            // 
            this.dBSettingToolStripMenuItem.Name = "dBSettingToolStripMenuItem";
            this.dBSettingToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.dBSettingToolStripMenuItem.Text = "DBSetting";
            this.dBSettingToolStripMenuItem.Click += new System.EventHandler(this.dBSettingToolStripMenuItem_Click);
            // 
            // UpdateVersionToolStripClick
            // 
            this.UpdateVersionToolStripClick.Name = "UpdateVersionToolStripClick";
            this.UpdateVersionToolStripClick.Size = new System.Drawing.Size(98, 20);
            this.UpdateVersionToolStripClick.Text = "Update Version";
            this.UpdateVersionToolStripClick.Click += new System.EventHandler(this.UpdateVersionToolStripClick_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.exitToolStripMenuItem1.Text = "E&xit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // MDIParent1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1023, 453);
            this.Controls.Add(this.LogInPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MDIParent1";
            this.Text = "NetWelnedor Time Table";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIParent1_FormClosing);
            this.Load += new System.EventHandler(this.MDIParent1_Load);
            this.LogInPanel.ResumeLayout(false);
            this.LogInPanel.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel LogInPanel;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Label UserNameLabel;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.TextBox UserNameTextBox;
        private System.Windows.Forms.Button CancelLogInButton;
        private System.Windows.Forms.Button LoginButton;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem masterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receiptBookComapnyMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem feeHeadLedgerMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receiptPostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem studentLedgerMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem journalPostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dBSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bankReconciliationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem payrollTallyPostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UpdateVersionToolStripClick;
        private System.Windows.Forms.ToolStripMenuItem tallyAccountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountLedgerMappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountTallyPostingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem accountCompanyMappingToolStripMenuItem;
    }
}
