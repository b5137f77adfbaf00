namespace BeltaRia
{
    partial class JournalPosting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ReceiptDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.SearchButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(402, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Journal Posting";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ReceiptDate,
            this.Amount,
            this.LedgerName});
            this.dataGridView1.Location = new System.Drawing.Point(13, 103);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(766, 305);
            this.dataGridView1.TabIndex = 3;
            // 
            // ReceiptDate
            // 
            this.ReceiptDate.DataPropertyName = "ReceiptDate";
            this.ReceiptDate.HeaderText = "ReceiptDate";
            this.ReceiptDate.Name = "ReceiptDate";
            this.ReceiptDate.ReadOnly = true;
            this.ReceiptDate.Width = 150;
            // 
            // Amount
            // 
            this.Amount.DataPropertyName = "Amount";
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.ReadOnly = true;
            // 
            // LedgerName
            // 
            this.LedgerName.DataPropertyName = "LedgerName";
            this.LedgerName.HeaderText = "LedgerName";
            this.LedgerName.Name = "LedgerName";
            this.LedgerName.ReadOnly = true;
            this.LedgerName.Width = 250;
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
            this.ReceiptBookLabel.Location = new System.Drawing.Point(341, 20);
            this.ReceiptBookLabel.Name = "ReceiptBookLabel";
            this.ReceiptBookLabel.Size = new System.Drawing.Size(88, 13);
            this.ReceiptBookLabel.TabIndex = 7;
            this.ReceiptBookLabel.Text = "ReceiptBook :";
            // 
            // ReceiptBookComboBox
            // 
            this.ReceiptBookComboBox.FormattingEnabled = true;
            this.ReceiptBookComboBox.Location = new System.Drawing.Point(344, 36);
            this.ReceiptBookComboBox.Name = "ReceiptBookComboBox";
            this.ReceiptBookComboBox.Size = new System.Drawing.Size(352, 21);
            this.ReceiptBookComboBox.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Receipt From Date :";
            // 
            // ReceiptDatePickerControl
            // 
            this.ReceiptDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReceiptDatePickerControl.Location = new System.Drawing.Point(14, 77);
            this.ReceiptDatePickerControl.Name = "ReceiptDatePickerControl";
            this.ReceiptDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.ReceiptDatePickerControl.TabIndex = 9;
            // 
            // ReceiptToDatePickerControl
            // 
            this.ReceiptToDatePickerControl.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ReceiptToDatePickerControl.Location = new System.Drawing.Point(172, 77);
            this.ReceiptToDatePickerControl.Name = "ReceiptToDatePickerControl";
            this.ReceiptToDatePickerControl.Size = new System.Drawing.Size(149, 20);
            this.ReceiptToDatePickerControl.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(169, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Receipt To Date :";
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
            // NumberOfReceiptLabel
            // 
            this.NumberOfReceiptLabel.AutoSize = true;
            this.NumberOfReceiptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NumberOfReceiptLabel.Location = new System.Drawing.Point(168, 423);
            this.NumberOfReceiptLabel.Name = "NumberOfReceiptLabel";
            this.NumberOfReceiptLabel.Size = new System.Drawing.Size(127, 13);
            this.NumberOfReceiptLabel.TabIndex = 14;
            this.NumberOfReceiptLabel.Text = "Number Of Receipt : ";
            // 
            // SearchButton
            // 
            this.SearchButton.Location = new System.Drawing.Point(702, 67);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(77, 30);
            this.SearchButton.TabIndex = 17;
            this.SearchButton.Text = "Search";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // JournalPosting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(791, 457);
            this.Controls.Add(this.SearchButton);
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
            this.Name = "JournalPosting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.JournalPosting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn LedgerName;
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
        private System.Windows.Forms.Button SearchButton;
    }
}
