namespace BeltaRia
{
    partial class TimeTableSchemaNameForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.TimeTableSchemaNameLabel = new System.Windows.Forms.Label();
            this.TimeTableSchemaNameComboBox = new System.Windows.Forms.ComboBox();
            this.SelectButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.TimeTableSchemaNameLabel);
            this.panel1.Controls.Add(this.TimeTableSchemaNameComboBox);
            this.panel1.Controls.Add(this.SelectButton);
            this.panel1.Location = new System.Drawing.Point(23, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(538, 110);
            this.panel1.TabIndex = 0;
            // 
            // TimeTableSchemaNameLabel
            // 
            this.TimeTableSchemaNameLabel.AutoSize = true;
            this.TimeTableSchemaNameLabel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.TimeTableSchemaNameLabel.Location = new System.Drawing.Point(20, 24);
            this.TimeTableSchemaNameLabel.Name = "TimeTableSchemaNameLabel";
            this.TimeTableSchemaNameLabel.Text = "Time Table Schema Name : ";
            // 
            // TimeTableSchemaNameComboBox
            // 
            this.TimeTableSchemaNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TimeTableSchemaNameComboBox.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.TimeTableSchemaNameComboBox.Location = new System.Drawing.Point(180, 21);
            this.TimeTableSchemaNameComboBox.Name = "TimeTableSchemaNameComboBox";
            this.TimeTableSchemaNameComboBox.Size = new System.Drawing.Size(301, 22);
            this.TimeTableSchemaNameComboBox.TabIndex = 0;
            // 
            // SelectButton
            // 
            this.SelectButton.BackColor = System.Drawing.Color.Salmon;
            this.SelectButton.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.SelectButton.Location = new System.Drawing.Point(180, 60);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(75, 23);
            this.SelectButton.TabIndex = 1;
            this.SelectButton.Text = "Select";
            this.SelectButton.UseVisualStyleBackColor = false;
            this.SelectButton.Click += new System.EventHandler(this.SelectButton_Click);
            // 
            // TimeTableSchemaNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(580, 140);
            this.Controls.Add(this.panel1);
            this.Name = "TimeTableSchemaNameForm";
            this.Text = "Time Table Schema";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label TimeTableSchemaNameLabel;
        private System.Windows.Forms.ComboBox TimeTableSchemaNameComboBox;
        private System.Windows.Forms.Button SelectButton;
    }
}
