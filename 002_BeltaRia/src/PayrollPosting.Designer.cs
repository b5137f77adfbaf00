namespace BeltaRia
{
    partial class PayrollPosting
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DepartmentComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ForMonthComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ForYearComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.PayrollComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.PayrollGroupComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.PayrollYearComboBox = new System.Windows.Forms.ComboBox();
            this.PayrollDataGridView = new System.Windows.Forms.DataGridView();
            this.ElementNameC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeCodeC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeNameC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalDeductionAmountC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalEarningAmountC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalAmountC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label8 = new System.Windows.Forms.Label();
            this.OrganizationComboBox = new System.Windows.Forms.ComboBox();
            this.SaveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PayrollDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(372, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Payroll Posting";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(239, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Department :";
            // 
            // DepartmentComboBox
            // 
            this.DepartmentComboBox.FormattingEnabled = true;
            this.DepartmentComboBox.Location = new System.Drawing.Point(239, 117);
            this.DepartmentComboBox.Name = "DepartmentComboBox";
            this.DepartmentComboBox.Size = new System.Drawing.Size(200, 21);
            this.DepartmentComboBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(598, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "For Month :";
            // 
            // ForMonthComboBox
            // 
            this.ForMonthComboBox.FormattingEnabled = true;
            this.ForMonthComboBox.Location = new System.Drawing.Point(598, 117);
            this.ForMonthComboBox.Name = "ForMonthComboBox";
            this.ForMonthComboBox.Size = new System.Drawing.Size(121, 21);
            this.ForMonthComboBox.TabIndex = 4;
            this.ForMonthComboBox.SelectedIndexChanged += new System.EventHandler(this.ForMonthComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(457, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "For Year :";
            // 
            // ForYearComboBox
            // 
            this.ForYearComboBox.FormattingEnabled = true;
            this.ForYearComboBox.Location = new System.Drawing.Point(457, 117);
            this.ForYearComboBox.Name = "ForYearComboBox";
            this.ForYearComboBox.Size = new System.Drawing.Size(121, 21);
            this.ForYearComboBox.TabIndex = 6;
            this.ForYearComboBox.SelectedIndexChanged += new System.EventHandler(this.ForYearComboBox_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(15, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Payroll :";
            // 
            // PayrollComboBox
            // 
            this.PayrollComboBox.FormattingEnabled = true;
            this.PayrollComboBox.Location = new System.Drawing.Point(15, 64);
            this.PayrollComboBox.Name = "PayrollComboBox";
            this.PayrollComboBox.Size = new System.Drawing.Size(210, 21);
            this.PayrollComboBox.TabIndex = 8;
            this.PayrollComboBox.SelectedIndexChanged += new System.EventHandler(this.PayrollComboBox_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(457, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Payroll Group :";
            // 
            // PayrollGroupComboBox
            // 
            this.PayrollGroupComboBox.FormattingEnabled = true;
            this.PayrollGroupComboBox.Location = new System.Drawing.Point(457, 64);
            this.PayrollGroupComboBox.Name = "PayrollGroupComboBox";
            this.PayrollGroupComboBox.Size = new System.Drawing.Size(200, 21);
            this.PayrollGroupComboBox.TabIndex = 10;
            this.PayrollGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.PayrollGroupComboBox_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(239, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Payroll Year :";
            // 
            // PayrollYearComboBox
            // 
            this.PayrollYearComboBox.FormattingEnabled = true;
            this.PayrollYearComboBox.Location = new System.Drawing.Point(239, 64);
            this.PayrollYearComboBox.Name = "PayrollYearComboBox";
            this.PayrollYearComboBox.Size = new System.Drawing.Size(200, 21);
            this.PayrollYearComboBox.TabIndex = 12;
            this.PayrollYearComboBox.SelectedIndexChanged += new System.EventHandler(this.PayrollYearComboBox_SelectedIndexChanged);
            // 
            // PayrollDataGridView
            // 
            this.PayrollDataGridView.AllowUserToAddRows = false;
            this.PayrollDataGridView.AllowUserToDeleteRows = false;
            this.PayrollDataGridView.AllowUserToOrderColumns = true;
            this.PayrollDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PayrollDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ElementNameC,
            this.EmployeeCodeC,
            this.EmployeeNameC,
            this.TotalDeductionAmountC,
            this.TotalEarningAmountC,
            this.TotalAmountC});
            this.PayrollDataGridView.Location = new System.Drawing.Point(12, 144);
            this.PayrollDataGridView.Name = "PayrollDataGridView";
            this.PayrollDataGridView.Size = new System.Drawing.Size(804, 223);
            this.PayrollDataGridView.TabIndex = 13;
            // 
            // ElementNameC
            // 
            this.ElementNameC.DataPropertyName = "ElementTitle";
            this.ElementNameC.HeaderText = "ElementName";
            this.ElementNameC.Name = "ElementNameC";
            // 
            // EmployeeCodeC
            // 
            this.EmployeeCodeC.DataPropertyName = "EmployeeCode";
            this.EmployeeCodeC.HeaderText = "EmployeeCode";
            this.EmployeeCodeC.Name = "EmployeeCodeC";
            // 
            // EmployeeNameC
            // 
            this.EmployeeNameC.DataPropertyName = "EmployeeName";
            this.EmployeeNameC.HeaderText = "EmployeeName";
            this.EmployeeNameC.Name = "EmployeeNameC";
            // 
            // TotalDeductionAmountC
            // 
            this.TotalDeductionAmountC.DataPropertyName = "TotalDeduction";
            this.TotalDeductionAmountC.HeaderText = "TotalDeductionAmount";
            this.TotalDeductionAmountC.Name = "TotalDeductionAmountC";
            // 
            // TotalEarningAmountC
            // 
            this.TotalEarningAmountC.DataPropertyName = "TotalEarning";
            this.TotalEarningAmountC.HeaderText = "TotalEarningAmount";
            this.TotalEarningAmountC.Name = "TotalEarningAmountC";
            // 
            // TotalAmountC
            // 
            this.TotalAmountC.DataPropertyName = "TotalAmount";
            this.TotalAmountC.HeaderText = "TotalAmount";
            this.TotalAmountC.Name = "TotalAmountC";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(15, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Organization :";
            // 
            // OrganizationComboBox
            // 
            this.OrganizationComboBox.FormattingEnabled = true;
            this.OrganizationComboBox.Location = new System.Drawing.Point(15, 116);
            this.OrganizationComboBox.Name = "OrganizationComboBox";
            this.OrganizationComboBox.Size = new System.Drawing.Size(210, 21);
            this.OrganizationComboBox.TabIndex = 15;
            this.OrganizationComboBox.SelectedIndexChanged += new System.EventHandler(this.OrganizationComboBox_SelectedIndexChanged);
            // 
            // SaveButton
            // 
            this.SaveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveButton.Location = new System.Drawing.Point(375, 383);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(100, 23);
            this.SaveButton.TabIndex = 16;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // PayrollPosting
            // 
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(831, 418);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.OrganizationComboBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.PayrollDataGridView);
            this.Controls.Add(this.PayrollYearComboBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.PayrollGroupComboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.PayrollComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ForYearComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ForMonthComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DepartmentComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "PayrollPosting";
            this.Text = "BeltaRia";
            this.Load += new System.EventHandler(this.PayrollPosting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PayrollDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox DepartmentComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ForMonthComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ForYearComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox PayrollComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox PayrollGroupComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox PayrollYearComboBox;
        private System.Windows.Forms.DataGridView PayrollDataGridView;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox OrganizationComboBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn ElementNameC;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeCodeC;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmployeeNameC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalDeductionAmountC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalEarningAmountC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalAmountC;
        private System.Windows.Forms.Button SaveButton;
    }
}
