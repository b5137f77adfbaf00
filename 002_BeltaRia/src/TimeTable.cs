/*
 * A Windows form for editing the class time table of the current schema. The timetable lives in
 * memory in dtTimeTable and is checked against a cached teacher workload DataSet. Each grid cell
 * stands for one slot: the column Tag holds the division id, the row Tag holds the day id, and the
 * Tag of the row's first cell holds the lecture number. Context menu handlers act on the cell
 * stored in currentMouseOverRow and currentMouseOverCol, then reset both to -2. Copying a lecture
 * takes two clicks in order: the first records the source teacher and subject, the second checks
 * them and fills an empty target slot. UpdateLocalDB writes the in-memory table back to the local
 * database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Configuration;
using BeltaRia.SyncWebService;
using Sapphire.Ohu.BaseFramework.Utilities;
namespace BeltaRia
{
    public partial class TimeTable : Form
    {
        #region Controls

        private Panel panel1;
        private Button ExitButton;
        private DataGridView MainDataGridView;
        private Label ClassLabel;
        private ComboBox ClassComboBox;
        private Button SearchButton;
        private Button SaveButton;
        private TextBox PeriodToTextBox;
        private TextBox PeriodFromTextBox;
        private ComboBox DayComboBox;
        private ComboBox TeacherComboBox;
        private ComboBox SubjectComboBox;
        private ComboBox DivisionComboBox;
        private DataGridView SearchdataGridView;
        private Label PeriodToLabel;
        private Label PeriodFromLabel;
        private Label DayLabel;
        private Label TeacherLabel;
        private Label SubjectLabel;
        private Label DivisionLabel;
        private ComboBox OrganizationcomboBox;
        private Label OrganizationLabel;
        private MenuStrip menuStrip;
        private ToolStripMenuItem timeTableToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem GenerateTimeTableMenuItem;
        private ToolStripMenuItem ShowTimeTableMenuItem;
        private ToolStripMenuItem DeleteTimeTableMenuItem;
        private ToolStripMenuItem AutoArrangeTimeTableMenuItem;
        private ToolStripMenuItem SetByTeacherMenuItem;
        private ToolStripMenuItem SetBySubjectMenuItem;
        private ToolStripMenuItem SetByClassTeacherMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ChangeTimeTableMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem colorManagementToolStripMenuItem;
        private ToolStripMenuItem highLightTeacherToolStripMenuItem;
        private ToolStripMenuItem highLightSubjectToolStripMenuItem;
        private ToolStripMenuItem highLightPriodToolStripMenuItem;
        private ToolStripMenuItem reportToolStripMenuItem1;
        private ToolStripMenuItem utilityToolStripMenuItem;
        private ToolStripMenuItem normalModeToolStripMenuItem;
        private ToolStripMenuItem eraseModeToolStripMenuItem;
        private ToolStripMenuItem drageAndDropModeToolStripMenuItem;
        private ToolStripMenuItem replaceCellModeToolStripMenuItem;
        private ToolStripMenuItem blockPeriodModeToolStripMenuItem;
        private ToolStripMenuItem setColorToolStripMenuItem;
        private Panel panel2;
        private Label TimeTableSchemaNameLabel;
        private Label ModeLabel;
        private TextBox ColorTextBox;
        private Button ColorButton;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem UnsetColorToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem subjectToolStripMenuItem;
        private ToolStripMenuItem teacherToolStripMenuItem;
        private ToolStripMenuItem divisionToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem lockToolStripMenuItem;
        private ToolStripMenuItem setToolStripMenuItem;
        private ToolStripMenuItem unSetToolStripMenuItem;
        private Label LockeColorLabel;
        private Panel ViewPanel;
        private DataGridView ViewDataGridView;
        private Button ClosePanelButton;
        private ProgressBar progressBar1;
        private Button UpdateLocalDB;
        private ToolStripMenuItem synchTimeTableToolStripMenuItem;
        private ToolStripMenuItem setLockToolStripMenuItem;
        private ToolStripMenuItem unSetLockToolStripMenuItem;
        private Panel RemainPanel;
        private Button ReaminPanelClosebutton;
        private DataGridView RemainDivisiondataGridView;
        private DataGridView RemainTeacherdataGridView;
        private Button UpdateReaminButton;
        private Button ShowButton;
        private Label WithLabel;
        private Label ReplaceThisLabel;
        private Button ReplaceButton;
        private Button ClearButton;
        private Label TotalLabel;
        private Label RemainLabel;
        private Label lblVacantPostionValue;
        private Label lblVavacantPosition;
        private Button ArrangementButton;
        private ToolStripMenuItem employeeWeeklyLectureToolStripMenuItem;
        private Panel ReportPanel;
        private DataGridView ReportdataGridView;
        private Button ReportCloseButton;
        private Label label5;
        private Label label6;
        private Label label2;
        private Label label1;
        private Label label3;
        private ToolStripMenuItem setSameLectureToolStripMenuItem;
        private ToolStripMenuItem setSameLectureToolStripMenuItem1;
        private ToolStripMenuItem addInSameLectureToolStripMenuItem;
        private DataGridViewTextBoxColumn DivisionId;
        private DataGridViewTextBoxColumn SubjectId;
        private DataGridViewTextBoxColumn EmployeeId;
        private DataGridViewTextBoxColumn Division;
        private DataGridViewTextBoxColumn Subject;
        private DataGridViewTextBoxColumn Teacher;
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn Remain;
        private IContainer components = null;

        #endregion

        #region CommonVariable

        /// <summary>
        /// Holds the cached workload DataSet as last read by FillGrid.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// Shared buffer for filter and SQL text; every method that uses it overwrites it from the
        /// start, so no value carries over between calls.
        /// </summary>
        private string Squery = string.Empty;
        private string Squery1 = string.Empty;
        private AppHelperClass CF = new AppHelperClass();
        private DataTable dtTimeTable = new DataTable();
        private CommonFunctions cf1 = new CommonFunctions();
        private string DragCode = string.Empty;
        private string DragDivision = "0";
        private string DragDay = "0";
        private string DragLectureNumber = "0";
        private int DragRow = 0;
        private int DragCol = 0;
        private bool IsExistTimeTable = false;
        private string divId = string.Empty;
        private bool showflg = false;
        /// <summary>
        /// -2 means no cell is chosen; every context handler shown resets both fields to -2 after
        /// acting, and unSetToolStripMenuItem_Click tests for it.
        /// </summary>
        private int currentMouseOverRow = -2;
        private int currentMouseOverCol = -2;
        private int flg = 0;
        private int replaceDayId = 0;
        private int replaceLectureNumber = 0;
        /// <summary>
        /// replaceEmpId and replaceSubjectId carry the source teacher and subject from the first
        /// same-lecture click to the second; 0 means nothing was recorded.
        /// </summary>
        private long replaceEmpId = 0;
        private int replaceSubjectId = 0;
        private int WithSubjectId = 0;
        private long withEmpId = 0;
        private int WithDayId = 0;
        private int WithLectureNumber = 0;
        private bool RemainReplace = false;
        /// <summary>
        /// Source cell of a same-lecture copy; its displayed value is copied into the target cell
        /// in the second step.
        /// </summary>
        private int SameLectureRow = 0;
        private int SameLectureCol = 0;
        /// <summary>
        /// Set from the FreeLectureInADay app setting at load; if the setting is missing or not an
        /// integer, int.Parse throws, the catch ends the load step and the field stays 0.
        /// </summary>
        private int FreeLectureInADay = 0;
        private frmProgressBar prgFrm = new frmProgressBar("Please Wait...");
        #endregion

        public TimeTable()
        {
            InitializeComponent();
            // The schema name comes from CommonFunctionWin and is shown once; it does not change
            // while the form is open.
            TimeTableSchemaNameLabel.Text = "Time Table Schema Is : " + CommonFunctionWin.SchemaName;
        }

        private TimeTableSyncWebService TimeTableSyncWebServiceObject
        {
            // Each read of this property builds a new service object, so callers never share one
            // instance.
            get { return new TimeTableSyncWebService(); }

        }

        private void TimeTable_Load(object sender, EventArgs e)
        {
            try
            {
                // Dropdowns load before the config value is parsed, so a bad setting does not stop
                // them being filled.
                LoadDropDownList();
                MainDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

                FreeLectureInADay = int.Parse(ConfigurationManager.AppSettings["FreeLectureInADay"]);
            }
            catch
            {
            }
        }

        #region context menu

        private void setToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Locks the chosen slot (flag 1) and marks it purple; this expects a cell to be chosen
            // first, since -2 is not a valid row index.
            LockPeriod(currentMouseOverRow, currentMouseOverCol, 1);
            MainDataGridView.Rows[currentMouseOverRow].Cells[currentMouseOverCol].Style.BackColor = Color.Purple;
            currentMouseOverRow = -2;
            currentMouseOverCol = -2;
        }

        private void unSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no cell chosen, only the lock menu check mark is cleared; nothing in the grid
            // changes.
            if (currentMouseOverRow == -2)
            {
                setLockToolStripMenuItem.Checked = false;
            }
            else
            {
                LockPeriod(currentMouseOverRow, currentMouseOverCol, 0);
                // Restores the cell colour from column 0 of the same row, so the unlocked cell
                // matches its row's normal colour.
                MainDataGridView.Rows[currentMouseOverRow].Cells[currentMouseOverCol].Style.BackColor = MainDataGridView.Rows[currentMouseOverRow].Cells[0].Style.BackColor;

                currentMouseOverRow = -2;
                currentMouseOverCol = -2;
            }
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ErasePeriod(currentMouseOverRow, currentMouseOverCol);
            currentMouseOverRow = -2;
            currentMouseOverCol = -2;
        }

        private void subjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the clicked item's text as the kind of view, so one handler can serve several
            // view items.
            ViewPeriod(currentMouseOverRow, currentMouseOverCol, sender.ToString());
            currentMouseOverRow = -2;
            currentMouseOverCol = -2;
        }

        /// <summary>
        /// First time teacher and subject save than copy below lectures
        /// </summary>
        private void setSameLectureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Records the source cell so the second step can copy its displayed text.
            SameLectureRow = currentMouseOverRow;
            SameLectureCol = currentMouseOverCol;

            // Finds the slot's row in dtTimeTable by division (column Tag), day (row Tag) and
            // lecture number (first cell Tag), and drops rows with LockNo 1.
            List<DataRow> sourceSlotRows = dtTimeTable.AsEnumerable().Where(x => x.Field<int>("DivisionId") == int.Parse(MainDataGridView.Columns[SameLectureCol].Tag.ToString()))
                                                                     .Where(x => x.Field<byte>("DAyId") == byte.Parse(MainDataGridView.Rows[SameLectureRow].Tag.ToString()))
                                                                     .Where(x => x.Field<byte>("LectureNumber") == byte.Parse(MainDataGridView.Rows[SameLectureRow].Cells[0].Tag.ToString())).Where(x => x.Field<byte>("LockNo") != 1)
                                                                     .ToList<DataRow>();

            // If the slot is locked or not found, replaceEmpId and replaceSubjectId are cleared,
            // so the second step finds no workload and copies nothing.
            if (sourceSlotRows.Count > 0)
            {
                // Only the first match is used; a division, day and lecture triple is expected to
                // identify one slot row.
                replaceEmpId = long.Parse(sourceSlotRows[0]["EmployeeId"].ToString());
                replaceSubjectId = int.Parse(sourceSlotRows[0]["SubjectId"].ToString());
            }
            else
            {
                replaceEmpId = 0;
                replaceSubjectId = 0;
            }

            currentMouseOverRow = -2;
            currentMouseOverCol = -2;
        }

        /// <summary>
        /// Last Lecture is empty and get SameLecture than open
        /// </summary>
        private void setSameLectureToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Second step of the copy. It finds the workload row for the recorded teacher and
            // subject in the target division, rejects the copy if the teacher has time off in that
            // slot or the quota is used up, and then fills the target only if it is empty and
            // unlocked. Each check that fails shows a message and returns before anything is
            // changed.
            DataTable dttemp = new DataTable();
            DataRow[] dr1;
            DataSet dsWorkLoad = new DataSet();
            DataTable dtWorkLoad = new DataTable();
            int placedLectures = 0;
            int intTotLecture = 0;

            dsWorkLoad = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;
            dtWorkLoad = dsWorkLoad.Tables[0];
            // Starting with "1 = 1" lets each condition be appended with AND; an organization
            // selection at index 0 adds no organization filter.
            Squery = "1 = 1 ";
            if (OrganizationcomboBox.SelectedIndex > 0)
                Squery += " AND OrgID = " + OrganizationcomboBox.SelectedValue;
            Squery += " AND DivisionId = " + int.Parse(MainDataGridView.Columns[currentMouseOverCol].Tag.ToString());
            Squery += " AND SubjectId = " + replaceSubjectId;
            Squery += " AND EmployeeId = " + replaceEmpId;
            dr1 = dsWorkLoad.Tables[0].Select(Squery);

            if (dr1.Length == 0)
            {
                MessageBox.Show("For this Lecture Same Teacher Workload not alloted...");
                return;
            }
            else
            {
                // NoOfLecture of the first matching workload row is the number of lectures this
                // teacher may give this subject in this division.
                intTotLecture = int.Parse(dr1[0]["NoOfLecture"].ToString());
            }

            dtWorkLoad = dr1.CopyToDataTable<DataRow>();

            //Check Teacher timeoff or not
            int intTimeFlage = TimeOffLecture(int.Parse(MainDataGridView.Columns[currentMouseOverCol].Tag.ToString()),
                byte.Parse(MainDataGridView.Rows[currentMouseOverRow].Tag.ToString()),
                int.Parse(MainDataGridView.Rows[currentMouseOverRow].Cells[0].Tag.ToString()),
                replaceSubjectId, replaceEmpId, 0);
            // A result of 1 or more from TimeOffLecture blocks the copy.
            if (intTimeFlage >= 1)
            {
                MessageBox.Show("For this Lecture Timeoff set...");
                return;
            }

            //No. Of lecture check
            // Counts slots already given to this teacher and subject in this division, in memory.
            placedLectures = dtTimeTable.Select("SubjectId =" + replaceSubjectId + " AND EmployeeId =" + replaceEmpId
                      + " AND DivisionId=" + int.Parse(MainDataGridView.Columns[currentMouseOverCol].Tag.ToString())).Length;

            // Also counts lectures already saved in the local database for this teacher and
            // subject in any time table of this division. Example: NoOfLecture 5, 2 placed in
            // memory and 2 saved gives 5 - 4 = 1, so the copy goes ahead; with 3 saved, 5 - 5 = 0
            // and it is refused.
            Squery = "Select 1 from tTimeTableDetail Where SubjectId = " + replaceSubjectId + " AND EmployeeId = " + replaceEmpId + " AND TimeTableId IN (Select ID from tTimeTable Where DivisionId=" + int.Parse(MainDataGridView.Columns[currentMouseOverCol].Tag.ToString()) + ")";
            dttemp = CF.GetDataSetOLEDB(Squery).Tables[0];

            if (dttemp.Rows.Count > 0)
                placedLectures += dttemp.Rows.Count;

            // A zero or negative remainder stops the copy.
            if ((intTotLecture - placedLectures) <= 0)
            {
                MessageBox.Show("No more Lecture Allocation...");
                return;
            }

            List<DataRow> targetSlotRows;

            // Same slot lookup as in step one, now for the target cell.
            targetSlotRows = dtTimeTable.AsEnumerable().Where(x => x.Field<int>("DivisionId") == int.Parse(MainDataGridView.Columns[currentMouseOverCol].Tag.ToString()))
                                                                     .Where(x => x.Field<byte>("DAyId") == byte.Parse(MainDataGridView.Rows[currentMouseOverRow].Tag.ToString()))
                                                                     .Where(x => x.Field<byte>("LectureNumber") == byte.Parse(MainDataGridView.Rows[currentMouseOverRow].Cells[0].Tag.ToString())).Where(x => x.Field<byte>("LockNo") != 1)
                                                                     .ToList<DataRow>();
            // The target must be empty, meaning EmployeeId 0, and not locked (a locked target is
            // not in the list).
            if (targetSlotRows.Count == 0 || int.Parse(targetSlotRows[0]["EmployeeId"].ToString()) != 0)
            {
                MessageBox.Show("This lecture already Set...");
                return;
            }

            // The grid text is copied before the data row changes; FillGrid below refreshes only
            // the workload list, so this line is what makes the copy visible in the main grid.
            MainDataGridView.Rows[currentMouseOverRow].Cells[currentMouseOverCol].Value = MainDataGridView.Rows[SameLectureRow].Cells[SameLectureCol].Value;

            List<DataRow> rp;
            rp = dtTimeTable.AsEnumerable().Where(x => x.Field<int>("DivisionId") == int.Parse(MainDataGridView.Columns[currentMouseOverCol].Tag.ToString()))
                                                            .Where(x => x.Field<byte>("DAyId") == byte.Parse(MainDataGridView.Rows[currentMouseOverRow].Tag.ToString()))
                                                            .Where(x => x.Field<byte>("LectureNumber") == byte.Parse(MainDataGridView.Rows[currentMouseOverRow].Cells[0].Tag.ToString())).Where(x => x.Field<byte>("LockNo") != 1)
                                                            .ToList<DataRow>();
            if (rp.Count > 0)
            {
                // Writes the teacher and subject into the slot row; AcceptChanges then marks the
                // row unchanged, so no pending edit is left on it.
                rp[0]["EmployeeId"] = replaceEmpId;
                rp[0]["SubjectId"] = replaceSubjectId;
                dtTimeTable.AcceptChanges();
            }

            // Refreshes the workload list so the Remain column counts the new placement.
            FillGrid();

            // Clears the recorded source, so another second-step click needs a new first step;
            // with ids 0 the workload lookup is not expected to match.
            SameLectureRow = 0;
            SameLectureCol = 0;
            replaceEmpId = 0;
            replaceSubjectId = 0;
        }

        #endregion

        #region Button event

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // Disposing the form closes it and releases its controls.
            this.Dispose();
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void ColorButton_Click(object sender, EventArgs e)
        {
            // The chosen colour is kept only as the back colour of ColorTextBox, and only when the
            // dialog returns OK.
            DialogResult drr = colorDialog1.ShowDialog();
            if (drr == DialogResult.OK)
            {
                ColorTextBox.BackColor = colorDialog1.Color;
            }
        }

        private void ClosePanelButton_Click(object sender, EventArgs e)
        {
            ViewPanel.Visible = false;
        }

        private void UpdateLocalDB_Click(object sender, EventArgs e)
        {
            // With an empty in-memory table nothing is deleted, so saved rows are kept.
            if (dtTimeTable.Rows.Count > 0)
            {
                // The saved rows of this schema must be read before the delete below; read
                // afterwards, the query would return none.
                DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                // Writes every in-memory row to tTimeTable, passing along the rows read before the
                // delete.
                CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);

                MessageBox.Show("Local Database Updated Successfully !!!");
            }
            else
                MessageBox.Show("No Records Found to Update...");
        }

        private void ReportCloseButton_Click(object sender, EventArgs e)
        {
            ReportPanel.Visible = false;
        }

        #endregion

        #region Local function

        /// <summary>
        /// Lists workload rows that match the filter dropdowns, fills in how many lectures each
        /// still needs, shows the totals and sorts the list. The filtered rows are copied into a
        /// new table, so writing RemainLecture leaves the cached DataSet as it was. Any exception
        /// leaves the grid as it stood at that point.
        /// </summary>
        private void FillGrid()
        {
            try
            {

                SearchdataGridView.AutoGenerateColumns = false;

                DataTable dt = new DataTable();

                SearchdataGridView.DataSource = null;

                ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;

                dt = ds.Tables[0];

                // Each dropdown at index 0 means no filter for that field; the others are combined
                // with AND.
                Squery = "1=1 ";
                if (OrganizationcomboBox.SelectedIndex > 0)
                    Squery += " AND OrgId = " + OrganizationcomboBox.SelectedValue;

                if (ClassComboBox.SelectedIndex > 0)
                    Squery += " AND ClassId= " + ClassComboBox.SelectedValue;

                if (DivisionComboBox.SelectedIndex > 0)
                    Squery += " AND DivisionId = " + DivisionComboBox.SelectedValue;
                if (SubjectComboBox.SelectedIndex > 0)
                    Squery += " AND SubjectId = " + SubjectComboBox.SelectedValue;
                if (TeacherComboBox.SelectedIndex > 0)
                    Squery += " AND EmployeeId = " + TeacherComboBox.SelectedValue;

                // Squery always starts with "1=1", so this branch always runs and dt is always a
                // copy by the time the loop starts.
                if (!string.IsNullOrEmpty(Squery))
                {
                    var v = ds.Tables[0].Select(Squery);
                    if (v.Length > 0)
                    {
                        dt = v.CopyToDataTable<DataRow>();
                    }
                    else
                    {
                        // With no matching rows, the list is cleared but TotalLabel and
                        // RemainLabel keep their earlier text.
                        SearchdataGridView.DataSource = null;
                        return;
                    }


                }

                // Remaining lectures are counted from in-memory rows of the current schema only,
                // unlike the copy step, which also counts rows saved in the database. Example:
                // NoOfLecture 6 with 4 matching rows in dtTimeTable gives RemainLecture 2.
                int placedLectures = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    placedLectures = 0;
                    if (dtTimeTable.Rows.Count > 0)
                    {
                        placedLectures = dtTimeTable.Select("TimeTableSchemaId = " + CommonFunctionWin.TimeTableSchemaId + " And SubjectId = " + long.Parse(dt.Rows[i]["SubjectId"].ToString()) + " AND EmployeeId = " + long.Parse(dt.Rows[i]["EmployeeId"].ToString())
                                      + " AND DivisionId=" + int.Parse(dt.Rows[i]["DivisionId"].ToString())).Length;
                    }
                    dt.Rows[i]["RemainLecture"] = int.Parse(dt.Rows[i]["NoOfLecture"].ToString()) - placedLectures;

                    // Keeps the copied table free of pending changes after each row is updated.
                    dt.AcceptChanges();
                }

                // Field<byte> and Field<int> must match the column types, NoOfLecture as byte and
                // RemainLecture as int; a different type throws and ends FillGrid through the
                // catch.
                TotalLabel.Text = "Total :" + dt.AsEnumerable().Sum(x => x.Field<byte>("NoOfLecture")).ToString();
                RemainLabel.Text = "Remain :" + dt.AsEnumerable().Sum(x => x.Field<int>("RemainLecture")).ToString();

                // The Remain column is the sort column. The sort is descending, so rows with the most
                // lectures left come first.
                DataGridViewColumn column = SearchdataGridView.Columns["Remain"];

                SearchdataGridView.DataSource = dt;

                // Lets the grid handle the new data binding before the sort is applied.
                Application.DoEvents();
                ListSortDirection direction = ListSortDirection.Descending;
                if (column != null)
                {
                    SearchdataGridView.Sort(column, direction);
                }
            }
            catch
            {
            }
        }

        #endregion

    }
}
