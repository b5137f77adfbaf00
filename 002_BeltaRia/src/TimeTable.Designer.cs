using System.Drawing;
using System.Windows.Forms;

namespace BeltaRia
{
    partial class TimeTable
    {
        // Named only by a branch that cannot be reached (TimeTable.CombosAndMenus.cs), so it is not placed on the form.
        private ComboBox ClassTimeTableReportComboBox;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.timeTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GenerateTimeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShowTimeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteTimeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.AutoArrangeTimeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetByTeacherMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetBySubjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetByClassTeacherMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ChangeTimeTableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synchTimeTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightTeacherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightSubjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highLightPriodToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UnsetColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eraseModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drageAndDropModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceCellModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockPeriodModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unSetLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addInSameLectureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeWeeklyLectureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.subjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teacherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.divisionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSameLectureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSameLectureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.OrganizationLabel = new System.Windows.Forms.Label();
            this.OrganizationcomboBox = new System.Windows.Forms.ComboBox();
            this.ClassLabel = new System.Windows.Forms.Label();
            this.ClassComboBox = new System.Windows.Forms.ComboBox();
            this.DivisionLabel = new System.Windows.Forms.Label();
            this.DivisionComboBox = new System.Windows.Forms.ComboBox();
            this.SubjectLabel = new System.Windows.Forms.Label();
            this.SubjectComboBox = new System.Windows.Forms.ComboBox();
            this.TeacherLabel = new System.Windows.Forms.Label();
            this.TeacherComboBox = new System.Windows.Forms.ComboBox();
            this.DayLabel = new System.Windows.Forms.Label();
            this.DayComboBox = new System.Windows.Forms.ComboBox();
            this.PeriodFromLabel = new System.Windows.Forms.Label();
            this.PeriodFromTextBox = new System.Windows.Forms.TextBox();
            this.PeriodToLabel = new System.Windows.Forms.Label();
            this.PeriodToTextBox = new System.Windows.Forms.TextBox();
            this.SearchButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.UpdateLocalDB = new System.Windows.Forms.Button();
            this.UpdateReaminButton = new System.Windows.Forms.Button();
            this.ExitButton = new System.Windows.Forms.Button();
            this.LockeColorLabel = new System.Windows.Forms.Label();
            this.ColorTextBox = new System.Windows.Forms.TextBox();
            this.ColorButton = new System.Windows.Forms.Button();
            this.TimeTableSchemaNameLabel = new System.Windows.Forms.Label();
            this.ModeLabel = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SearchdataGridView = new System.Windows.Forms.DataGridView();
            this.DivisionId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubjectId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Division = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Teacher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalLabel = new System.Windows.Forms.Label();
            this.RemainLabel = new System.Windows.Forms.Label();
            this.MainDataGridView = new System.Windows.Forms.DataGridView();
            this.ViewPanel = new System.Windows.Forms.Panel();
            this.ViewDataGridView = new System.Windows.Forms.DataGridView();
            this.ClosePanelButton = new System.Windows.Forms.Button();
            this.RemainPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.ReaminPanelClosebutton = new System.Windows.Forms.Button();
            this.RemainDivisiondataGridView = new System.Windows.Forms.DataGridView();
            this.RemainTeacherdataGridView = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.ReplaceThisLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.WithLabel = new System.Windows.Forms.Label();
            this.ShowButton = new System.Windows.Forms.Button();
            this.ArrangementButton = new System.Windows.Forms.Button();
            this.ReplaceButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.lblVavacantPosition = new System.Windows.Forms.Label();
            this.lblVacantPostionValue = new System.Windows.Forms.Label();
            this.ReportPanel = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ReportdataGridView = new System.Windows.Forms.DataGridView();
            this.ReportCloseButton = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainDataGridView)).BeginInit();
            this.ViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewDataGridView)).BeginInit();
            this.RemainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RemainDivisiondataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemainTeacherdataGridView)).BeginInit();
            this.ReportPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportdataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeTableToolStripMenuItem,
            this.colorManagementToolStripMenuItem,
            this.utilityToolStripMenuItem,
            this.reportToolStripMenuItem1});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // timeTableToolStripMenuItem
            // 
            this.timeTableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GenerateTimeTableMenuItem,
            this.ShowTimeTableMenuItem,
            this.DeleteTimeTableMenuItem,
            this.toolStripSeparator1,
            this.AutoArrangeTimeTableMenuItem,
            this.SetByTeacherMenuItem,
            this.SetBySubjectMenuItem,
            this.SetByClassTeacherMenuItem,
            this.toolStripSeparator2,
            this.ChangeTimeTableMenuItem,
            this.synchTimeTableToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.timeTableToolStripMenuItem.Name = "timeTableToolStripMenuItem";
            this.timeTableToolStripMenuItem.Text = "Time Table";
            // 
            // GenerateTimeTableMenuItem
            // 
            this.GenerateTimeTableMenuItem.Name = "GenerateTimeTableMenuItem";
            this.GenerateTimeTableMenuItem.Text = "Generate Time Table";
            this.GenerateTimeTableMenuItem.Click += new System.EventHandler(this.GenerateTimeTableMenuItem_Click);
            // 
            // ShowTimeTableMenuItem
            // 
            this.ShowTimeTableMenuItem.Name = "ShowTimeTableMenuItem";
            this.ShowTimeTableMenuItem.Text = "Show Time Table";
            this.ShowTimeTableMenuItem.Click += new System.EventHandler(this.ShowTimeTableMenuItem_Click);
            // 
            // DeleteTimeTableMenuItem
            // 
            this.DeleteTimeTableMenuItem.Name = "DeleteTimeTableMenuItem";
            this.DeleteTimeTableMenuItem.Text = "Delete Time Table";
            this.DeleteTimeTableMenuItem.Click += new System.EventHandler(this.DeleteTimeTableMenuItem_Click);
            // 
            // AutoArrangeTimeTableMenuItem
            // 
            this.AutoArrangeTimeTableMenuItem.Name = "AutoArrangeTimeTableMenuItem";
            this.AutoArrangeTimeTableMenuItem.Text = "Auto Arrange Time Table";
            this.AutoArrangeTimeTableMenuItem.Click += new System.EventHandler(this.AutoArrangeTimeTableMenuItem_Click);
            // 
            // SetByTeacherMenuItem
            // 
            this.SetByTeacherMenuItem.Name = "SetByTeacherMenuItem";
            this.SetByTeacherMenuItem.Text = "Set By Teacher";
            this.SetByTeacherMenuItem.Click += new System.EventHandler(this.SetByTeacherMenuItem_Click);
            // 
            // SetBySubjectMenuItem
            // 
            this.SetBySubjectMenuItem.Name = "SetBySubjectMenuItem";
            this.SetBySubjectMenuItem.Text = "Set By Subject";
            this.SetBySubjectMenuItem.Click += new System.EventHandler(this.SetBySubjectMenuItem_Click);
            // 
            // SetByClassTeacherMenuItem
            // 
            this.SetByClassTeacherMenuItem.Name = "SetByClassTeacherMenuItem";
            this.SetByClassTeacherMenuItem.Text = "Set By Class Teacher";
            this.SetByClassTeacherMenuItem.Click += new System.EventHandler(this.SetByClassTeacherMenuItem_Click);
            // 
            // ChangeTimeTableMenuItem
            // 
            this.ChangeTimeTableMenuItem.Name = "ChangeTimeTableMenuItem";
            this.ChangeTimeTableMenuItem.Text = "Change Time Table";
            this.ChangeTimeTableMenuItem.Click += new System.EventHandler(this.ChangeTimeTableMenuItem_Click);
            // 
            // synchTimeTableToolStripMenuItem
            // 
            this.synchTimeTableToolStripMenuItem.Name = "synchTimeTableToolStripMenuItem";
            this.synchTimeTableToolStripMenuItem.Text = "Synch Time Table";
            this.synchTimeTableToolStripMenuItem.Click += new System.EventHandler(this.synchTimeTableToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // colorManagementToolStripMenuItem
            // 
            this.colorManagementToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.highLightTeacherToolStripMenuItem,
            this.highLightSubjectToolStripMenuItem,
            this.highLightPriodToolStripMenuItem,
            this.setColorToolStripMenuItem,
            this.UnsetColorToolStripMenuItem});
            this.colorManagementToolStripMenuItem.Name = "colorManagementToolStripMenuItem";
            this.colorManagementToolStripMenuItem.Text = "Color Management";
            // 
            // highLightTeacherToolStripMenuItem
            // 
            this.highLightTeacherToolStripMenuItem.Name = "highLightTeacherToolStripMenuItem";
            this.highLightTeacherToolStripMenuItem.Text = "High Light Teacher";
            this.highLightTeacherToolStripMenuItem.Visible = false;
            // 
            // highLightSubjectToolStripMenuItem
            // 
            this.highLightSubjectToolStripMenuItem.Name = "highLightSubjectToolStripMenuItem";
            this.highLightSubjectToolStripMenuItem.Text = "High Light Subject";
            this.highLightSubjectToolStripMenuItem.Visible = false;
            // 
            // highLightPriodToolStripMenuItem
            // 
            this.highLightPriodToolStripMenuItem.Name = "highLightPriodToolStripMenuItem";
            this.highLightPriodToolStripMenuItem.Text = "High Light Priod";
            this.highLightPriodToolStripMenuItem.Visible = false;
            // 
            // setColorToolStripMenuItem
            // 
            this.setColorToolStripMenuItem.CheckOnClick = true;
            this.setColorToolStripMenuItem.Name = "setColorToolStripMenuItem";
            this.setColorToolStripMenuItem.Text = "Set Color";
            this.setColorToolStripMenuItem.Click += new System.EventHandler(this.setColorToolStripMenuItem_Click);
            // 
            // UnsetColorToolStripMenuItem
            // 
            this.UnsetColorToolStripMenuItem.Name = "UnsetColorToolStripMenuItem";
            this.UnsetColorToolStripMenuItem.Text = "Unset Color";
            this.UnsetColorToolStripMenuItem.Click += new System.EventHandler(this.UnsetColorToolStripMenuItem_Click);
            // 
            // utilityToolStripMenuItem
            // 
            this.utilityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.normalModeToolStripMenuItem,
            this.eraseModeToolStripMenuItem,
            this.drageAndDropModeToolStripMenuItem,
            this.replaceCellModeToolStripMenuItem,
            this.blockPeriodModeToolStripMenuItem,
            this.setLockToolStripMenuItem,
            this.unSetLockToolStripMenuItem,
            this.addInSameLectureToolStripMenuItem});
            this.utilityToolStripMenuItem.Name = "utilityToolStripMenuItem";
            this.utilityToolStripMenuItem.Text = "Utility";
            // 
            // normalModeToolStripMenuItem
            // 
            this.normalModeToolStripMenuItem.Checked = true;
            this.normalModeToolStripMenuItem.CheckOnClick = true;
            this.normalModeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.normalModeToolStripMenuItem.Name = "normalModeToolStripMenuItem";
            this.normalModeToolStripMenuItem.Text = "Normal Mode";
            this.normalModeToolStripMenuItem.Click += new System.EventHandler(this.normalModeToolStripMenuItem_Click);
            // 
            // eraseModeToolStripMenuItem
            // 
            this.eraseModeToolStripMenuItem.CheckOnClick = true;
            this.eraseModeToolStripMenuItem.Name = "eraseModeToolStripMenuItem";
            this.eraseModeToolStripMenuItem.Text = "Erase Mode";
            this.eraseModeToolStripMenuItem.Click += new System.EventHandler(this.eraseModeToolStripMenuItem_Click);
            // 
            // drageAndDropModeToolStripMenuItem
            // 
            this.drageAndDropModeToolStripMenuItem.CheckOnClick = true;
            this.drageAndDropModeToolStripMenuItem.Name = "drageAndDropModeToolStripMenuItem";
            this.drageAndDropModeToolStripMenuItem.Text = "Drag And Drop Mode";
            this.drageAndDropModeToolStripMenuItem.Click += new System.EventHandler(this.drageAndDropModeToolStripMenuItem_Click);
            // 
            // replaceCellModeToolStripMenuItem
            // 
            this.replaceCellModeToolStripMenuItem.CheckOnClick = true;
            this.replaceCellModeToolStripMenuItem.Name = "replaceCellModeToolStripMenuItem";
            this.replaceCellModeToolStripMenuItem.Text = "Replace Cell Mode";
            this.replaceCellModeToolStripMenuItem.Click += new System.EventHandler(this.replaceCellModeToolStripMenuItem_Click);
            // 
            // blockPeriodModeToolStripMenuItem
            // 
            this.blockPeriodModeToolStripMenuItem.CheckOnClick = true;
            this.blockPeriodModeToolStripMenuItem.Name = "blockPeriodModeToolStripMenuItem";
            this.blockPeriodModeToolStripMenuItem.Text = "Block Period Mode";
            this.blockPeriodModeToolStripMenuItem.Click += new System.EventHandler(this.blockPeriodModeToolStripMenuItem_Click);
            // 
            // setLockToolStripMenuItem
            // 
            this.setLockToolStripMenuItem.Name = "setLockToolStripMenuItem";
            this.setLockToolStripMenuItem.Text = "Set Lock";
            this.setLockToolStripMenuItem.Click += new System.EventHandler(this.setLockToolStripMenuItem_Click);
            // 
            // unSetLockToolStripMenuItem
            // 
            this.unSetLockToolStripMenuItem.Name = "unSetLockToolStripMenuItem";
            this.unSetLockToolStripMenuItem.Text = "UnSet Lock";
            this.unSetLockToolStripMenuItem.Click += new System.EventHandler(this.unSetLockToolStripMenuItem_Click);
            // 
            // addInSameLectureToolStripMenuItem
            // 
            this.addInSameLectureToolStripMenuItem.Name = "addInSameLectureToolStripMenuItem";
            this.addInSameLectureToolStripMenuItem.Text = "Add In Same Lecture";
            this.addInSameLectureToolStripMenuItem.Click += new System.EventHandler(this.addInSameLectureToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem1
            // 
            this.reportToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.employeeWeeklyLectureToolStripMenuItem});
            this.reportToolStripMenuItem1.Name = "reportToolStripMenuItem1";
            this.reportToolStripMenuItem1.Text = "Report";
            // 
            // employeeWeeklyLectureToolStripMenuItem
            // 
            this.employeeWeeklyLectureToolStripMenuItem.Name = "employeeWeeklyLectureToolStripMenuItem";
            this.employeeWeeklyLectureToolStripMenuItem.Text = "Employee Weekly Lecture";
            this.employeeWeeklyLectureToolStripMenuItem.Click += new System.EventHandler(this.employeeWeeklyLectureToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.lockToolStripMenuItem,
            this.setSameLectureToolStripMenuItem,
            this.setSameLectureToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.subjectToolStripMenuItem,
            this.teacherToolStripMenuItem,
            this.divisionToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "View";
            // 
            // subjectToolStripMenuItem
            // 
            this.subjectToolStripMenuItem.Name = "subjectToolStripMenuItem";
            this.subjectToolStripMenuItem.Text = "Subject";
            this.subjectToolStripMenuItem.Click += new System.EventHandler(this.subjectToolStripMenuItem_Click);
            // 
            // teacherToolStripMenuItem
            // 
            this.teacherToolStripMenuItem.Name = "teacherToolStripMenuItem";
            this.teacherToolStripMenuItem.Text = "Teacher";
            this.teacherToolStripMenuItem.Click += new System.EventHandler(this.subjectToolStripMenuItem_Click);
            // 
            // divisionToolStripMenuItem
            // 
            this.divisionToolStripMenuItem.Name = "divisionToolStripMenuItem";
            this.divisionToolStripMenuItem.Text = "Division";
            this.divisionToolStripMenuItem.Click += new System.EventHandler(this.subjectToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // lockToolStripMenuItem
            // 
            this.lockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setToolStripMenuItem,
            this.unSetToolStripMenuItem});
            this.lockToolStripMenuItem.Name = "lockToolStripMenuItem";
            this.lockToolStripMenuItem.Text = "Lock";
            // 
            // setToolStripMenuItem
            // 
            this.setToolStripMenuItem.Name = "setToolStripMenuItem";
            this.setToolStripMenuItem.Text = "Set";
            this.setToolStripMenuItem.Click += new System.EventHandler(this.setToolStripMenuItem_Click);
            // 
            // unSetToolStripMenuItem
            // 
            this.unSetToolStripMenuItem.Name = "unSetToolStripMenuItem";
            this.unSetToolStripMenuItem.Text = "UnSet";
            this.unSetToolStripMenuItem.Click += new System.EventHandler(this.unSetToolStripMenuItem_Click);
            // 
            // setSameLectureToolStripMenuItem
            // 
            this.setSameLectureToolStripMenuItem.Name = "setSameLectureToolStripMenuItem";
            this.setSameLectureToolStripMenuItem.Text = "Set Same Lecture (Copy)";
            this.setSameLectureToolStripMenuItem.Click += new System.EventHandler(this.setSameLectureToolStripMenuItem_Click);
            // 
            // setSameLectureToolStripMenuItem1
            // 
            this.setSameLectureToolStripMenuItem1.Name = "setSameLectureToolStripMenuItem1";
            this.setSameLectureToolStripMenuItem1.Text = "Set Same Lecture (Paste)";
            this.setSameLectureToolStripMenuItem1.Click += new System.EventHandler(this.setSameLectureToolStripMenuItem1_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Lavender;
            this.panel1.Controls.Add(this.OrganizationLabel);
            this.panel1.Controls.Add(this.OrganizationcomboBox);
            this.panel1.Controls.Add(this.ClassLabel);
            this.panel1.Controls.Add(this.ClassComboBox);
            this.panel1.Controls.Add(this.DivisionLabel);
            this.panel1.Controls.Add(this.DivisionComboBox);
            this.panel1.Controls.Add(this.SubjectLabel);
            this.panel1.Controls.Add(this.SubjectComboBox);
            this.panel1.Controls.Add(this.TeacherLabel);
            this.panel1.Controls.Add(this.TeacherComboBox);
            this.panel1.Controls.Add(this.DayLabel);
            this.panel1.Controls.Add(this.DayComboBox);
            this.panel1.Controls.Add(this.PeriodFromLabel);
            this.panel1.Controls.Add(this.PeriodFromTextBox);
            this.panel1.Controls.Add(this.PeriodToLabel);
            this.panel1.Controls.Add(this.PeriodToTextBox);
            this.panel1.Controls.Add(this.SearchButton);
            this.panel1.Controls.Add(this.SaveButton);
            this.panel1.Controls.Add(this.UpdateLocalDB);
            this.panel1.Controls.Add(this.UpdateReaminButton);
            this.panel1.Controls.Add(this.ExitButton);
            this.panel1.Controls.Add(this.LockeColorLabel);
            this.panel1.Controls.Add(this.ColorTextBox);
            this.panel1.Controls.Add(this.ColorButton);
            this.panel1.Controls.Add(this.TimeTableSchemaNameLabel);
            this.panel1.Controls.Add(this.ModeLabel);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 90);
            this.panel1.TabIndex = 1;
            // 
            // OrganizationLabel
            // 
            this.OrganizationLabel.AutoSize = true;
            this.OrganizationLabel.Location = new System.Drawing.Point(8, 11);
            this.OrganizationLabel.Name = "OrganizationLabel";
            this.OrganizationLabel.Text = "Organization :";
            // 
            // OrganizationcomboBox
            // 
            this.OrganizationcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OrganizationcomboBox.Location = new System.Drawing.Point(90, 8);
            this.OrganizationcomboBox.Name = "OrganizationcomboBox";
            this.OrganizationcomboBox.Size = new System.Drawing.Size(200, 21);
            this.OrganizationcomboBox.TabIndex = 0;
            this.OrganizationcomboBox.SelectedIndexChanged += new System.EventHandler(this.OrganizationcomboBox_SelectedIndexChanged);
            // 
            // ClassLabel
            // 
            this.ClassLabel.AutoSize = true;
            this.ClassLabel.Location = new System.Drawing.Point(300, 11);
            this.ClassLabel.Name = "ClassLabel";
            this.ClassLabel.Text = "Class :";
            // 
            // ClassComboBox
            // 
            this.ClassComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ClassComboBox.Location = new System.Drawing.Point(345, 8);
            this.ClassComboBox.Name = "ClassComboBox";
            this.ClassComboBox.Size = new System.Drawing.Size(150, 21);
            this.ClassComboBox.TabIndex = 1;
            this.ClassComboBox.SelectedIndexChanged += new System.EventHandler(this.ClassComboBox_SelectedIndexChanged);
            // 
            // DivisionLabel
            // 
            this.DivisionLabel.AutoSize = true;
            this.DivisionLabel.Location = new System.Drawing.Point(505, 11);
            this.DivisionLabel.Name = "DivisionLabel";
            this.DivisionLabel.Text = "Division :";
            // 
            // DivisionComboBox
            // 
            this.DivisionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DivisionComboBox.Location = new System.Drawing.Point(565, 8);
            this.DivisionComboBox.Name = "DivisionComboBox";
            this.DivisionComboBox.Size = new System.Drawing.Size(120, 21);
            this.DivisionComboBox.TabIndex = 2;
            this.DivisionComboBox.SelectedIndexChanged += new System.EventHandler(this.DivisionComboBox_SelectedIndexChanged);
            // 
            // SubjectLabel
            // 
            this.SubjectLabel.AutoSize = true;
            this.SubjectLabel.Location = new System.Drawing.Point(695, 11);
            this.SubjectLabel.Name = "SubjectLabel";
            this.SubjectLabel.Text = "Subject :";
            // 
            // SubjectComboBox
            // 
            this.SubjectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubjectComboBox.Location = new System.Drawing.Point(750, 8);
            this.SubjectComboBox.Name = "SubjectComboBox";
            this.SubjectComboBox.Size = new System.Drawing.Size(160, 21);
            this.SubjectComboBox.TabIndex = 3;
            // 
            // TeacherLabel
            // 
            this.TeacherLabel.AutoSize = true;
            this.TeacherLabel.Location = new System.Drawing.Point(920, 11);
            this.TeacherLabel.Name = "TeacherLabel";
            this.TeacherLabel.Text = "Teacher :";
            // 
            // TeacherComboBox
            // 
            this.TeacherComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TeacherComboBox.Location = new System.Drawing.Point(980, 8);
            this.TeacherComboBox.Name = "TeacherComboBox";
            this.TeacherComboBox.Size = new System.Drawing.Size(200, 21);
            this.TeacherComboBox.TabIndex = 4;
            // 
            // DayLabel
            // 
            this.DayLabel.AutoSize = true;
            this.DayLabel.Location = new System.Drawing.Point(8, 39);
            this.DayLabel.Name = "DayLabel";
            this.DayLabel.Text = "Day :";
            // 
            // DayComboBox
            // 
            this.DayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DayComboBox.Location = new System.Drawing.Point(90, 36);
            this.DayComboBox.Name = "DayComboBox";
            this.DayComboBox.Size = new System.Drawing.Size(120, 21);
            this.DayComboBox.TabIndex = 5;
            // 
            // PeriodFromLabel
            // 
            this.PeriodFromLabel.AutoSize = true;
            this.PeriodFromLabel.Location = new System.Drawing.Point(220, 39);
            this.PeriodFromLabel.Name = "PeriodFromLabel";
            this.PeriodFromLabel.Text = "Period From :";
            // 
            // PeriodFromTextBox
            // 
            this.PeriodFromTextBox.Location = new System.Drawing.Point(300, 36);
            this.PeriodFromTextBox.Name = "PeriodFromTextBox";
            this.PeriodFromTextBox.Size = new System.Drawing.Size(40, 20);
            this.PeriodFromTextBox.TabIndex = 6;
            // 
            // PeriodToLabel
            // 
            this.PeriodToLabel.AutoSize = true;
            this.PeriodToLabel.Location = new System.Drawing.Point(350, 39);
            this.PeriodToLabel.Name = "PeriodToLabel";
            this.PeriodToLabel.Text = "Period To :";
            // 
            // PeriodToTextBox
            // 
            this.PeriodToTextBox.Location = new System.Drawing.Point(415, 36);
            this.PeriodToTextBox.Name = "PeriodToTextBox";
            this.PeriodToTextBox.Size = new System.Drawing.Size(40, 20);
            this.PeriodToTextBox.TabIndex = 7;
            // 
            // SearchButton
            // 
            this.SearchButton.Location = new System.Drawing.Point(470, 34);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(75, 23);
            this.SearchButton.TabIndex = 8;
            this.SearchButton.Text = "Search";
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(470, 60);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(75, 23);
            this.SaveButton.Text = "Save";
            this.SaveButton.Visible = false;
            // 
            // UpdateLocalDB
            // 
            this.UpdateLocalDB.Location = new System.Drawing.Point(550, 34);
            this.UpdateLocalDB.Name = "UpdateLocalDB";
            this.UpdateLocalDB.Size = new System.Drawing.Size(110, 23);
            this.UpdateLocalDB.TabIndex = 9;
            this.UpdateLocalDB.Text = "Update Local DB";
            this.UpdateLocalDB.Click += new System.EventHandler(this.UpdateLocalDB_Click);
            // 
            // UpdateReaminButton
            // 
            this.UpdateReaminButton.Location = new System.Drawing.Point(665, 34);
            this.UpdateReaminButton.Name = "UpdateReaminButton";
            this.UpdateReaminButton.Size = new System.Drawing.Size(110, 23);
            this.UpdateReaminButton.TabIndex = 10;
            this.UpdateReaminButton.Text = "Remain / Swap";
            this.UpdateReaminButton.Click += new System.EventHandler(this.UpdateReaminButton_Click);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new System.Drawing.Point(780, 34);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 11;
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // LockeColorLabel
            // 
            this.LockeColorLabel.AutoSize = true;
            this.LockeColorLabel.Location = new System.Drawing.Point(870, 39);
            this.LockeColorLabel.Name = "LockeColorLabel";
            this.LockeColorLabel.Text = "Colour :";
            // 
            // ColorTextBox
            // 
            this.ColorTextBox.Location = new System.Drawing.Point(920, 36);
            this.ColorTextBox.Name = "ColorTextBox";
            this.ColorTextBox.ReadOnly = true;
            this.ColorTextBox.Size = new System.Drawing.Size(40, 20);
            // 
            // ColorButton
            // 
            this.ColorButton.Location = new System.Drawing.Point(965, 34);
            this.ColorButton.Name = "ColorButton";
            this.ColorButton.Size = new System.Drawing.Size(75, 23);
            this.ColorButton.TabIndex = 12;
            this.ColorButton.Text = "Colour...";
            this.ColorButton.Click += new System.EventHandler(this.ColorButton_Click);
            // 
            // TimeTableSchemaNameLabel
            // 
            this.TimeTableSchemaNameLabel.AutoSize = true;
            this.TimeTableSchemaNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.TimeTableSchemaNameLabel.ForeColor = System.Drawing.Color.Navy;
            this.TimeTableSchemaNameLabel.Location = new System.Drawing.Point(8, 66);
            this.TimeTableSchemaNameLabel.Name = "TimeTableSchemaNameLabel";
            // 
            // ModeLabel
            // 
            this.ModeLabel.AutoSize = true;
            this.ModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.ModeLabel.ForeColor = System.Drawing.Color.Maroon;
            this.ModeLabel.Location = new System.Drawing.Point(560, 66);
            this.ModeLabel.Name = "ModeLabel";
            this.ModeLabel.Text = "NORMAL";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(700, 64);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(340, 18);
            this.progressBar1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SearchdataGridView);
            this.panel2.Controls.Add(this.TotalLabel);
            this.panel2.Controls.Add(this.RemainLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(850, 114);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(430, 646);
            this.panel2.TabIndex = 2;
            // 
            // SearchdataGridView
            // 
            this.SearchdataGridView.AllowUserToAddRows = false;
            this.SearchdataGridView.AllowUserToDeleteRows = false;
            this.SearchdataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchdataGridView.AutoGenerateColumns = false;
            this.SearchdataGridView.BackgroundColor = System.Drawing.Color.White;
            this.SearchdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DivisionId,
            this.SubjectId,
            this.EmployeeId,
            this.Division,
            this.Subject,
            this.Teacher,
            this.Code,
            this.Total,
            this.Remain});
            this.SearchdataGridView.Location = new System.Drawing.Point(3, 3);
            this.SearchdataGridView.Name = "SearchdataGridView";
            this.SearchdataGridView.ReadOnly = true;
            this.SearchdataGridView.RowHeadersVisible = false;
            this.SearchdataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SearchdataGridView.Size = new System.Drawing.Size(424, 610);
            this.SearchdataGridView.TabIndex = 0;
            this.SearchdataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.SearchdataGridView_CellMouseUp);
            // 
            // DivisionId
            // 
            this.DivisionId.DataPropertyName = "DivisionId";
            this.DivisionId.HeaderText = "DivisionId";
            this.DivisionId.Name = "DivisionId";
            this.DivisionId.ReadOnly = true;
            this.DivisionId.Visible = false;
            // 
            // SubjectId
            // 
            this.SubjectId.DataPropertyName = "SubjectId";
            this.SubjectId.HeaderText = "SubjectId";
            this.SubjectId.Name = "SubjectId";
            this.SubjectId.ReadOnly = true;
            this.SubjectId.Visible = false;
            // 
            // EmployeeId
            // 
            this.EmployeeId.DataPropertyName = "EmployeeId";
            this.EmployeeId.HeaderText = "EmployeeId";
            this.EmployeeId.Name = "EmployeeId";
            this.EmployeeId.ReadOnly = true;
            this.EmployeeId.Visible = false;
            // 
            // Division
            // 
            this.Division.DataPropertyName = "Division";
            this.Division.HeaderText = "Division";
            this.Division.Name = "Division";
            this.Division.ReadOnly = true;
            this.Division.Width = 60;
            // 
            // Subject
            // 
            this.Subject.DataPropertyName = "Subject";
            this.Subject.HeaderText = "Subject";
            this.Subject.Name = "Subject";
            this.Subject.ReadOnly = true;
            this.Subject.Width = 80;
            // 
            // Teacher
            // 
            this.Teacher.DataPropertyName = "Teacher";
            this.Teacher.HeaderText = "Teacher";
            this.Teacher.Name = "Teacher";
            this.Teacher.ReadOnly = true;
            this.Teacher.Width = 110;
            // 
            // Code
            // 
            this.Code.DataPropertyName = "Code";
            this.Code.HeaderText = "Code";
            this.Code.Name = "Code";
            this.Code.ReadOnly = true;
            this.Code.Width = 70;
            // 
            // Total
            // 
            this.Total.DataPropertyName = "NoOfLecture";
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Width = 40;
            // 
            // Remain
            // 
            this.Remain.DataPropertyName = "RemainLecture";
            this.Remain.HeaderText = "Remain";
            this.Remain.Name = "Remain";
            this.Remain.ReadOnly = true;
            this.Remain.Width = 50;
            // 
            // TotalLabel
            // 
            this.TotalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TotalLabel.AutoSize = true;
            this.TotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.TotalLabel.Location = new System.Drawing.Point(6, 622);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Text = "Total :";
            // 
            // RemainLabel
            // 
            this.RemainLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RemainLabel.AutoSize = true;
            this.RemainLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.RemainLabel.Location = new System.Drawing.Point(150, 622);
            this.RemainLabel.Name = "RemainLabel";
            this.RemainLabel.Text = "Remain :";
            // 
            // MainDataGridView
            // 
            this.MainDataGridView.AllowUserToAddRows = false;
            this.MainDataGridView.AllowUserToDeleteRows = false;
            this.MainDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.MainDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainDataGridView.Location = new System.Drawing.Point(0, 114);
            this.MainDataGridView.Name = "MainDataGridView";
            this.MainDataGridView.ReadOnly = true;
            this.MainDataGridView.Size = new System.Drawing.Size(850, 646);
            this.MainDataGridView.TabIndex = 3;
            this.MainDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MainDataGridView_CellClick);
            this.MainDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MainDataGridView_CellDoubleClick);
            this.MainDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.MainDataGridView_CellFormatting);
            this.MainDataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MainDataGridView_CellMouseUp);
            this.MainDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.MainDataGridView_CellPainting);
            this.MainDataGridView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainDataGridView_MouseClick);
            // 
            // ViewPanel
            // 
            this.ViewPanel.BackColor = System.Drawing.Color.Honeydew;
            this.ViewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ViewPanel.Controls.Add(this.ViewDataGridView);
            this.ViewPanel.Controls.Add(this.ClosePanelButton);
            this.ViewPanel.Location = new System.Drawing.Point(27, 54);
            this.ViewPanel.Name = "ViewPanel";
            this.ViewPanel.Size = new System.Drawing.Size(800, 500);
            this.ViewPanel.TabIndex = 4;
            this.ViewPanel.Visible = false;
            // 
            // ViewDataGridView
            // 
            this.ViewDataGridView.AllowUserToAddRows = false;
            this.ViewDataGridView.AllowUserToDeleteRows = false;
            this.ViewDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.ViewDataGridView.Location = new System.Drawing.Point(5, 32);
            this.ViewDataGridView.Name = "ViewDataGridView";
            this.ViewDataGridView.ReadOnly = true;
            this.ViewDataGridView.Size = new System.Drawing.Size(788, 461);
            this.ViewDataGridView.TabIndex = 0;
            // 
            // ClosePanelButton
            // 
            this.ClosePanelButton.Location = new System.Drawing.Point(718, 4);
            this.ClosePanelButton.Name = "ClosePanelButton";
            this.ClosePanelButton.Size = new System.Drawing.Size(75, 23);
            this.ClosePanelButton.TabIndex = 1;
            this.ClosePanelButton.Text = "Close";
            this.ClosePanelButton.Click += new System.EventHandler(this.ClosePanelButton_Click);
            // 
            // RemainPanel
            // 
            this.RemainPanel.BackColor = System.Drawing.Color.AliceBlue;
            this.RemainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RemainPanel.Controls.Add(this.label3);
            this.RemainPanel.Controls.Add(this.ReaminPanelClosebutton);
            this.RemainPanel.Controls.Add(this.RemainDivisiondataGridView);
            this.RemainPanel.Controls.Add(this.RemainTeacherdataGridView);
            this.RemainPanel.Controls.Add(this.label1);
            this.RemainPanel.Controls.Add(this.ReplaceThisLabel);
            this.RemainPanel.Controls.Add(this.label2);
            this.RemainPanel.Controls.Add(this.WithLabel);
            this.RemainPanel.Controls.Add(this.ShowButton);
            this.RemainPanel.Controls.Add(this.ArrangementButton);
            this.RemainPanel.Controls.Add(this.ReplaceButton);
            this.RemainPanel.Controls.Add(this.ClearButton);
            this.RemainPanel.Controls.Add(this.lblVavacantPosition);
            this.RemainPanel.Controls.Add(this.lblVacantPostionValue);
            this.RemainPanel.Location = new System.Drawing.Point(27, 199);
            this.RemainPanel.Name = "RemainPanel";
            this.RemainPanel.Size = new System.Drawing.Size(800, 450);
            this.RemainPanel.TabIndex = 5;
            this.RemainPanel.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(5, 8);
            this.label3.Name = "label3";
            this.label3.Text = "Remain / Swap Lectures of the Division";
            // 
            // ReaminPanelClosebutton
            // 
            this.ReaminPanelClosebutton.Location = new System.Drawing.Point(718, 4);
            this.ReaminPanelClosebutton.Name = "ReaminPanelClosebutton";
            this.ReaminPanelClosebutton.Size = new System.Drawing.Size(75, 23);
            this.ReaminPanelClosebutton.TabIndex = 6;
            this.ReaminPanelClosebutton.Text = "Close";
            this.ReaminPanelClosebutton.Click += new System.EventHandler(this.ReaminPanelClosebutton_Click);
            // 
            // RemainDivisiondataGridView
            // 
            this.RemainDivisiondataGridView.AllowUserToAddRows = false;
            this.RemainDivisiondataGridView.AllowUserToDeleteRows = false;
            this.RemainDivisiondataGridView.BackgroundColor = System.Drawing.Color.White;
            this.RemainDivisiondataGridView.Location = new System.Drawing.Point(5, 32);
            this.RemainDivisiondataGridView.Name = "RemainDivisiondataGridView";
            this.RemainDivisiondataGridView.RowHeadersVisible = false;
            this.RemainDivisiondataGridView.Size = new System.Drawing.Size(300, 385);
            this.RemainDivisiondataGridView.TabIndex = 0;
            this.RemainDivisiondataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RemainDivisiondataGridView_CellContentClick);
            // 
            // RemainTeacherdataGridView
            // 
            this.RemainTeacherdataGridView.AllowUserToAddRows = false;
            this.RemainTeacherdataGridView.AllowUserToDeleteRows = false;
            this.RemainTeacherdataGridView.BackgroundColor = System.Drawing.Color.White;
            this.RemainTeacherdataGridView.Location = new System.Drawing.Point(315, 32);
            this.RemainTeacherdataGridView.Name = "RemainTeacherdataGridView";
            this.RemainTeacherdataGridView.ReadOnly = true;
            this.RemainTeacherdataGridView.Size = new System.Drawing.Size(478, 260);
            this.RemainTeacherdataGridView.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(315, 302);
            this.label1.Name = "label1";
            this.label1.Text = "Replace This :";
            // 
            // ReplaceThisLabel
            // 
            this.ReplaceThisLabel.AutoSize = true;
            this.ReplaceThisLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ReplaceThisLabel.Location = new System.Drawing.Point(400, 302);
            this.ReplaceThisLabel.Name = "ReplaceThisLabel";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(315, 326);
            this.label2.Name = "label2";
            this.label2.Text = "With :";
            // 
            // WithLabel
            // 
            this.WithLabel.AutoSize = true;
            this.WithLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.WithLabel.Location = new System.Drawing.Point(400, 326);
            this.WithLabel.Name = "WithLabel";
            // 
            // ShowButton
            // 
            this.ShowButton.Location = new System.Drawing.Point(315, 352);
            this.ShowButton.Name = "ShowButton";
            this.ShowButton.Size = new System.Drawing.Size(75, 23);
            this.ShowButton.TabIndex = 2;
            this.ShowButton.Text = "Show";
            this.ShowButton.Click += new System.EventHandler(this.ShowButton_Click);
            // 
            // ArrangementButton
            // 
            this.ArrangementButton.Location = new System.Drawing.Point(395, 352);
            this.ArrangementButton.Name = "ArrangementButton";
            this.ArrangementButton.Size = new System.Drawing.Size(90, 23);
            this.ArrangementButton.TabIndex = 3;
            this.ArrangementButton.Text = "Arrangement";
            this.ArrangementButton.Click += new System.EventHandler(this.ArrangementButton_Click);
            // 
            // ReplaceButton
            // 
            this.ReplaceButton.Location = new System.Drawing.Point(490, 352);
            this.ReplaceButton.Name = "ReplaceButton";
            this.ReplaceButton.Size = new System.Drawing.Size(75, 23);
            this.ReplaceButton.TabIndex = 4;
            this.ReplaceButton.Text = "Replace";
            this.ReplaceButton.Click += new System.EventHandler(this.ReplaceButton_Click);
            // 
            // ClearButton
            // 
            this.ClearButton.Location = new System.Drawing.Point(570, 352);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(75, 23);
            this.ClearButton.TabIndex = 5;
            this.ClearButton.Text = "Clear";
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // lblVavacantPosition
            // 
            this.lblVavacantPosition.AutoSize = true;
            this.lblVavacantPosition.Location = new System.Drawing.Point(5, 425);
            this.lblVavacantPosition.Name = "lblVavacantPosition";
            this.lblVavacantPosition.Text = "Vacant Position :";
            // 
            // lblVacantPostionValue
            // 
            this.lblVacantPostionValue.AutoSize = true;
            this.lblVacantPostionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVacantPostionValue.Location = new System.Drawing.Point(100, 425);
            this.lblVacantPostionValue.Name = "lblVacantPostionValue";
            // 
            // ReportPanel
            // 
            this.ReportPanel.BackColor = System.Drawing.Color.Ivory;
            this.ReportPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReportPanel.Controls.Add(this.label5);
            this.ReportPanel.Controls.Add(this.label6);
            this.ReportPanel.Controls.Add(this.ReportdataGridView);
            this.ReportPanel.Controls.Add(this.ReportCloseButton);
            this.ReportPanel.Location = new System.Drawing.Point(27, 199);
            this.ReportPanel.Name = "ReportPanel";
            this.ReportPanel.Size = new System.Drawing.Size(800, 450);
            this.ReportPanel.TabIndex = 6;
            this.ReportPanel.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(5, 8);
            this.label5.Name = "label5";
            this.label5.Text = "Employee Weekly Lecture";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(220, 9);
            this.label6.Name = "label6";
            this.label6.Text = "(lectures per teacher per weekday)";
            // 
            // ReportdataGridView
            // 
            this.ReportdataGridView.AllowUserToAddRows = false;
            this.ReportdataGridView.AllowUserToDeleteRows = false;
            this.ReportdataGridView.BackgroundColor = System.Drawing.Color.White;
            this.ReportdataGridView.Location = new System.Drawing.Point(5, 32);
            this.ReportdataGridView.Name = "ReportdataGridView";
            this.ReportdataGridView.ReadOnly = true;
            this.ReportdataGridView.Size = new System.Drawing.Size(788, 411);
            this.ReportdataGridView.TabIndex = 0;
            // 
            // ReportCloseButton
            // 
            this.ReportCloseButton.Location = new System.Drawing.Point(718, 4);
            this.ReportCloseButton.Name = "ReportCloseButton";
            this.ReportCloseButton.Size = new System.Drawing.Size(75, 23);
            this.ReportCloseButton.TabIndex = 1;
            this.ReportCloseButton.Text = "Close";
            this.ReportCloseButton.Click += new System.EventHandler(this.ReportCloseButton_Click);
            // 
            // TimeTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.ViewPanel);
            this.Controls.Add(this.RemainPanel);
            this.Controls.Add(this.ReportPanel);
            this.Controls.Add(this.MainDataGridView);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "TimeTable";
            this.Text = "Time Table";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TimeTable_FormClosed);
            this.Load += new System.EventHandler(this.TimeTable_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainDataGridView)).EndInit();
            this.ViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewDataGridView)).EndInit();
            this.RemainPanel.ResumeLayout(false);
            this.RemainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RemainDivisiondataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemainTeacherdataGridView)).EndInit();
            this.ReportPanel.ResumeLayout(false);
            this.ReportPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportdataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
