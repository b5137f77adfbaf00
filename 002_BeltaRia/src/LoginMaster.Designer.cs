using System.Windows.Forms;
using System.Drawing;
using System;

namespace BeltaRia
{
    partial class LoginMaster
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
            this.ErrorMessageLabl = new System.Windows.Forms.Label();
            this.ImportDataButton = new System.Windows.Forms.Button();
            this.SelectButtonId = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TimeTableSchemaNameComboBox = new System.Windows.Forms.ComboBox();
            this.ImportTimeTableSchemaButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LoginButtonId = new System.Windows.Forms.Button();
            this.TimeTableSchemaButton = new System.Windows.Forms.Button();
            this.PasswordLable = new System.Windows.Forms.Label();
            this.UserNameLable = new System.Windows.Forms.Label();
            this.BatchLable = new System.Windows.Forms.Label();
            this.OrganizationLable = new System.Windows.Forms.Label();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.BatchComboBox = new System.Windows.Forms.ComboBox();
            this.OrganizationcomboBox = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ErrorMessageLabl
            // 
            this.ErrorMessageLabl.AutoSize = true;
            this.ErrorMessageLabl.Location = new System.Drawing.Point(64, 246);
            this.ErrorMessageLabl.Name = "ErrorMessageLabl";
            this.ErrorMessageLabl.Size = new System.Drawing.Size(0, 13);
            this.ErrorMessageLabl.TabIndex = 9;// 
            // ImportDataButton
            // 
            this.ImportDataButton.BackColor = System.Drawing.Color.Salmon;
            this.ImportDataButton.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ImportDataButton.Location = new System.Drawing.Point(358, 159);
            this.ImportDataButton.Name = "ImportDataButton";
            this.ImportDataButton.Size = new System.Drawing.Size(161, 23);
            this.ImportDataButton.TabIndex = 5;
            this.ImportDataButton.Text = "Import Master Data";
            this.ImportDataButton.UseVisualStyleBackColor = false;
            this.ImportDataButton.Click += new System.EventHandler(this.ImportDataButton_Click);
            // 
            // SelectButtonId
            // 
            this.SelectButtonId.Location = new System.Drawing.Point(687, 404);
            this.SelectButtonId.Name = "SelectButtonId";
            this.SelectButtonId.Size = new System.Drawing.Size(75, 23);
            this.SelectButtonId.TabIndex = 14;
            this.SelectButtonId.Text = "Select";
            this.SelectButtonId.UseVisualStyleBackColor = true;
            this.SelectButtonId.Visible = false;
            this.SelectButtonId.Click += new System.EventHandler(this.SelectButtonId_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(579, 388);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Time Table Schema Name";
            this.label1.Visible = false;// 
            // TimeTableSchemaNameComboBox
            // 
            this.TimeTableSchemaNameComboBox.FormattingEnabled = true;
            this.TimeTableSchemaNameComboBox.Location = new System.Drawing.Point(582, 406);
            this.TimeTableSchemaNameComboBox.Name = "TimeTableSchemaNameComboBox";
            this.TimeTableSchemaNameComboBox.Size = new System.Drawing.Size(102, 21);
            this.TimeTableSchemaNameComboBox.TabIndex = 12;
            this.TimeTableSchemaNameComboBox.Visible = false;// 
            // ImportTimeTableSchemaButton
            // 
            this.ImportTimeTableSchemaButton.Location = new System.Drawing.Point(582, 433);
            this.ImportTimeTableSchemaButton.Name = "ImportTimeTableSchemaButton";
            this.ImportTimeTableSchemaButton.Size = new System.Drawing.Size(180, 23);
            this.ImportTimeTableSchemaButton.TabIndex = 15;
            this.ImportTimeTableSchemaButton.Text = "Import TimeTable Schema Data";
            this.ImportTimeTableSchemaButton.UseVisualStyleBackColor = true;
            this.ImportTimeTableSchemaButton.Visible = false;
            this.ImportTimeTableSchemaButton.Click += new System.EventHandler(this.ImportTimeTableSchemaButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.LoginButtonId);
            this.panel1.Controls.Add(this.TimeTableSchemaButton);
            this.panel1.Controls.Add(this.PasswordLable);
            this.panel1.Controls.Add(this.UserNameLable);
            this.panel1.Controls.Add(this.BatchLable);
            this.panel1.Controls.Add(this.OrganizationLable);
            this.panel1.Controls.Add(this.ImportDataButton);
            this.panel1.Controls.Add(this.PasswordTextBox);
            this.panel1.Controls.Add(this.UserNameTextBox);
            this.panel1.Controls.Add(this.BatchComboBox);
            this.panel1.Controls.Add(this.OrganizationcomboBox);
            this.panel1.Location = new System.Drawing.Point(23, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(538, 210);
            this.panel1.TabIndex = 16;
            // 
            // LoginButtonId
            // 
            this.LoginButtonId.BackColor = System.Drawing.Color.Salmon;
            this.LoginButtonId.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginButtonId.Location = new System.Drawing.Point(148, 159);
            this.LoginButtonId.Name = "LoginButtonId";
            this.LoginButtonId.Size = new System.Drawing.Size(75, 23);
            this.LoginButtonId.TabIndex = 4;
            this.LoginButtonId.Text = "Login";
            this.LoginButtonId.UseVisualStyleBackColor = false;
            this.LoginButtonId.Click += new System.EventHandler(this.LoginButtonId_Click);
            // 
            // TimeTableSchemaButton
            // 
            this.TimeTableSchemaButton.BackColor = System.Drawing.Color.Salmon;
            this.TimeTableSchemaButton.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeTableSchemaButton.Location = new System.Drawing.Point(229, 159);
            this.TimeTableSchemaButton.Name = "TimeTableSchemaButton";
            this.TimeTableSchemaButton.Size = new System.Drawing.Size(123, 23);
            this.TimeTableSchemaButton.TabIndex = 6;
            this.TimeTableSchemaButton.Text = "Time Table Schema";
            this.TimeTableSchemaButton.UseVisualStyleBackColor = false;
            this.TimeTableSchemaButton.Click += new System.EventHandler(this.TimeTableSchemaButton_Click);
            // 
            // PasswordLable
            // 
            this.PasswordLable.AutoSize = true;
            this.PasswordLable.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.PasswordLable.Location = new System.Drawing.Point(76, 133);
            this.PasswordLable.Name = "PasswordLable";
            this.PasswordLable.Size = new System.Drawing.Size(63, 14);
            this.PasswordLable.TabIndex = 16;
            this.PasswordLable.Text = "Password : ";
            // 
            // UserNameLable
            // 
            this.UserNameLable.AutoSize = true;
            this.UserNameLable.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.UserNameLable.Location = new System.Drawing.Point(69, 100);
            this.UserNameLable.Name = "UserNameLable";
            this.UserNameLable.Size = new System.Drawing.Size(72, 14);
            this.UserNameLable.TabIndex = 15;
            this.UserNameLable.Text = "User Name : ";
            // 
            // BatchLable
            // 
            this.BatchLable.AutoSize = true;
            this.BatchLable.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.BatchLable.Location = new System.Drawing.Point(94, 62);
            this.BatchLable.Name = "BatchLable";
            this.BatchLable.Size = new System.Drawing.Size(44, 14);
            this.BatchLable.TabIndex = 14;
            this.BatchLable.Text = "Batch : ";
            // 
            // OrganizationLable
            // 
            this.OrganizationLable.AutoSize = true;
            this.OrganizationLable.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.OrganizationLable.Location = new System.Drawing.Point(63, 24);
            this.OrganizationLable.Name = "OrganizationLable";
            this.OrganizationLable.Size = new System.Drawing.Size(79, 14);
            this.OrganizationLable.TabIndex = 13;
            this.OrganizationLable.Text = "Organization : ";
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PasswordTextBox.Location = new System.Drawing.Point(148, 133);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(164, 22);
            this.PasswordTextBox.TabIndex = 3;
            this.PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserNameTextBox.Location = new System.Drawing.Point(148, 97);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new System.Drawing.Size(164, 22);
            this.UserNameTextBox.TabIndex = 2;
            // 
            // BatchComboBox
            // 
            this.BatchComboBox.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BatchComboBox.FormattingEnabled = true;
            this.BatchComboBox.Location = new System.Drawing.Point(148, 59);
            this.BatchComboBox.Name = "BatchComboBox";
            this.BatchComboBox.Size = new System.Drawing.Size(164, 22);
            this.BatchComboBox.TabIndex = 1;
            // 
            // OrganizationcomboBox
            // 
            this.OrganizationcomboBox.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrganizationcomboBox.FormattingEnabled = true;
            this.OrganizationcomboBox.Location = new System.Drawing.Point(148, 21);
            this.OrganizationcomboBox.Name = "OrganizationcomboBox";
            this.OrganizationcomboBox.Size = new System.Drawing.Size(301, 22);
            this.OrganizationcomboBox.TabIndex = 0;
            this.OrganizationcomboBox.SelectedIndexChanged += new System.EventHandler(this.OrganizationcomboBox_SelectedIndexChanged);
            // 
            // LoginMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Snow;
            this.ClientSize = new System.Drawing.Size(580, 245);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ImportTimeTableSchemaButton);
            this.Controls.Add(this.SelectButtonId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TimeTableSchemaNameComboBox);
            this.Controls.Add(this.ErrorMessageLabl);
            this.Name = "LoginMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LoginMaster";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label ErrorMessageLabl;
        private Button ImportDataButton;
        private Button SelectButtonId;
        private Label label1;
        private ComboBox TimeTableSchemaNameComboBox;
        private Button ImportTimeTableSchemaButton;
        private Panel panel1;
        private Button LoginButtonId;
        private Button TimeTableSchemaButton;
        private Label PasswordLable;
        private Label UserNameLable;
        private Label BatchLable;
        private Label OrganizationLable;
        private TextBox PasswordTextBox;
        private TextBox UserNameTextBox;
        private ComboBox BatchComboBox;
        private ComboBox OrganizationcomboBox;




    }
}
