/*
 * Loads and runs the timetable screen's grids, combo boxes and menus, and pushes the timetable to
 * a central store. A side grid shows the two lecture slots taking part in a swap for every
 * division. The organization, class and division combos feed each other in a cascade, using cached
 * DataSets and OleDb queries. The menu handlers check their inputs, then start the generate or
 * arrange routines, or upload the in-memory dtTimeTable as XML to a web service or a stored
 * procedure. The shared field ds is reused as a scratch DataSet for each cache read. The flg field
 * keeps the organization handler from re-entering itself while its dependent combos are reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Sapphire.Ohu.BusinessEntity.Framework;
using BaseFrameworkBE = Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BusinessLogic.Framework;
using System.Globalization;
using System.Diagnostics;
using System.Configuration;
using System.Data.OleDb;


namespace BeltaRia
{
    public partial class TimeTable : Form
    {

        /// <summary>
        /// Builds a grid with one column per division and one row per lecture slot that matches the
        /// replace or with day and lecture. Each cell is then filled from dt for that division and
        /// slot. Any parse or lookup error is swallowed by the two empty catch blocks, so the grid
        /// can end up only partly filled.
        /// </summary>
        private void ShowRemainTeacherTimeTable(DataTable dt)
        {
            // Unbinding and clearing the columns first stops columns from an earlier call from
            // staying next to the newly generated ones.
            RemainTeacherdataGridView.DataSource = null;
            RemainTeacherdataGridView.Columns.Clear();

            DataTable dtDynamic = new DataTable();
            DataTable dtDivision = new DataTable();
            DataTable dtDiv = new DataTable();

            RemainTeacherdataGridView.Visible = true;


            try
            {

                // Gets the distinct DivisionId values in dt; their order sets the order of the
                // grid columns and of the column tags below.
                dtDivision = dt.DefaultView.ToTable(true, "DivisionId");

                // Column 0 holds the slot label; the division columns begin at index 1.
                dtDynamic.Columns.Add("DayDivision", typeof(string));


                for (int i = 0; i < dtDivision.Rows.Count; i++)
                {
                    // ds is a shared field, so it is re-read from the cache here rather than kept
                    // across the later reads that reuse it.
                    ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;
                    // A division id missing from the cached table adds no column, and no error is
                    // raised.
                    DataRow[] Divisions = ds.Tables[0].Select("Id = " + dtDivision.Rows[i][0].ToString());
                    if (Divisions.Length > 0)
                    {
                        dtDiv = Divisions.CopyToDataTable();
                        // The column header is the second field of the matching cached division
                        // row.
                        dtDynamic.Columns.Add(dtDiv.Rows[0][1].ToString(), typeof(string));
                    }
                }


                // Each TimeSetup row is read with field 1 as the day id and field 0 as the number
                // of lectures on that day.
                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;

                DataRow dr = dtDynamic.NewRow();


                // Only days equal to replaceDayId or WithDayId give rows. If both ids are the same
                // day, that day is still visited once per TimeSetup row.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (int.Parse(ds.Tables[0].Rows[i][1].ToString()) == replaceDayId
                        || int.Parse(ds.Tables[0].Rows[i][1].ToString()) == WithDayId)
                    {
                        // j runs from 0, so lecture numbers run from 1 to the lecture count. A row
                        // is added only for the replace or with lecture number.
                        for (int j = 0; j < int.Parse(ds.Tables[0].Rows[i][0].ToString()); j++)
                        {
                            if (j + 1 == replaceLectureNumber || j + 1 == WithLectureNumber)
                            {
                                dr = dtDynamic.NewRow();
                                // The label is the first three letters of the day name plus the
                                // lecture number. DayNames starts at Sunday, so in English day id
                                // 2 with lecture 3 gives "Mon-3".
                                dr["DayDivision"]
                                    = DateTimeFormatInfo.CurrentInfo.DayNames[
                                        int.Parse(ds.Tables[0].Rows[i][1].ToString()) - 1].Substring(0,3) +"-"+ (j + 1);

                                dtDynamic.Rows.Add(dr);
                            }
                        }
                    }
                }

                // Binding creates the grid columns in dtDynamic order, so grid column i maps to
                // dtDynamic column i.
                RemainTeacherdataGridView.DataSource = dtDynamic;

                int k = 0;
                // Starts at 1 to skip the label column. The division ids are given out as column
                // tags in dtDivision row order.
                for (int i = 1; i < RemainTeacherdataGridView.Columns.Count; i++)
                {

                    RemainTeacherdataGridView.Columns[i].Width = 70;
                    // The Tag holds the division id used in the Select filters further down.
                    RemainTeacherdataGridView.Columns[i].Tag = dtDivision.Rows[k++][0].ToString();

                    RemainTeacherdataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                }

                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;

                int r = 0;
                // Repeats the same walk as the row-building loop, so row index r lines up with the
                // rows added there.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (int.Parse(ds.Tables[0].Rows[i][1].ToString()) == replaceDayId
                        || int.Parse(ds.Tables[0].Rows[i][1].ToString()) == WithDayId)
                    {
                        for (int j = 0; j < int.Parse(ds.Tables[0].Rows[i][0].ToString()); j++)
                        {
                            // At the first lecture of a matching day, the row at the current index
                            // r is shaded ivory.
                            if (j == 0)
                            {
                                RemainTeacherdataGridView.Rows[r].DefaultCellStyle.BackColor = Color.Ivory;
                                RemainTeacherdataGridView.Rows[r].DefaultCellStyle.ForeColor = Color.Black;
                            }

                            // Tags are set only on the rows that were created: the row Tag gets
                            // the day id and cell 0's Tag gets the lecture number.
                            if (j + 1 == replaceLectureNumber
                        || j + 1 == WithLectureNumber)
                            {
                                // The day id is stored as a string and parsed back to a byte in
                                // the cell lookup.
                                RemainTeacherdataGridView.Rows[r].Tag = ds.Tables[0].Rows[i][1].ToString();
                                RemainTeacherdataGridView.Rows[r].Cells[0].Tag = j + 1;

                                r = r + 1;
                            }
                        }
                    }
                }

                short IsOffLecture = 0;


                // With no timetable loaded, the grid keeps only its labels and shading.
                if (dtTimeTable.Rows.Count == 0)
                {
                    return;
                }
                try
                {

                    // Each cell is found by division (column Tag), day (row Tag) and lecture (cell
                    // 0 Tag).
                    for (int i = 0; i < RemainTeacherdataGridView.Rows.Count; i++)
                    {

                        for (int j = 1; j < RemainTeacherdataGridView.Columns.Count; j++)
                        {


                            // Builds a DataTable filter expression such as "DivisionId = 4 AND
                            // DayId=2 And LectureNumber=3".
                            DataRow[] dRow = dt.Select("DivisionId = "
                                + RemainTeacherdataGridView.Columns[j].Tag + " AND DayId="
                                + byte.Parse(RemainTeacherdataGridView.Rows[i].Tag.ToString()) + ""
                                + " And LectureNumber=" + byte.Parse(RemainTeacherdataGridView.Rows[i].Cells[0].Tag.ToString()) + "");

                            if (dRow.Length > 0)
                            {
                                DataTable dtSearched = dRow.CopyToDataTable();

                                if (dtSearched.Rows.Count > 0)
                                {
                                    // LockNo 1 colours the cell purple. A LockColour other than
                                    // "0" is read as an HTML colour and replaces the purple.
                                    if (byte.Parse(dtSearched.Rows[0]["LockNo"].ToString()) == 1)
                                    {
                                        RemainTeacherdataGridView.Rows[i].Cells[j].Style.BackColor = Color.Purple;
                                    }
                                    if (!dtSearched.Rows[0]["LockColour"].ToString().Equals("0"))
                                        RemainTeacherdataGridView.Rows[i].Cells[j].Style.BackColor = ColorTranslator.FromHtml(dtSearched.Rows[0]["LockColour"].ToString());

                                    // When TimeOffLecture returns 1, the division is off for that
                                    // slot. The cell shows "####" and the subject checks are
                                    // skipped.
                                    IsOffLecture = TimeOffLecture(int.Parse(RemainTeacherdataGridView.Columns[j].Tag.ToString()),
                                        byte.Parse(RemainTeacherdataGridView.Rows[i].Tag.ToString()),
                                        int.Parse(RemainTeacherdataGridView.Rows[i].Cells[0].Tag.ToString()),
                                        0, 0, 0);

                                    if (IsOffLecture == 1)
                                    {
                                        RemainTeacherdataGridView.Rows[i].Cells[j].Value = "####";
                                        continue;
                                    }
                                    else if (int.Parse(dtSearched.Rows[0]["SubjectId"].ToString()) == -1
                                        && long.Parse(dtSearched.Rows[0]["EmployeeId"].ToString()) == -1)
                                    {
                                        // Subject and employee both -1 mark the slot with "****".
                                        // Both 0 leave the cell empty.
                                        RemainTeacherdataGridView.Rows[i].Cells[j].Value = "****";
                                    }
                                    else if (int.Parse(dtSearched.Rows[0]["SubjectId"].ToString()) == 0
                                     && long.Parse(dtSearched.Rows[0]["EmployeeId"].ToString()) == 0)
                                    {
                                        RemainTeacherdataGridView.Rows[i].Cells[j].Value = "";
                                        continue;
                                    }
                                    else if (int.Parse(dtSearched.Rows[0]["SubjectId"].ToString()) > 0
                                     && long.Parse(dtSearched.Rows[0]["EmployeeId"].ToString()) > 0)
                                    {


                                        // Reached when both subject and employee are positive. If
                                        // the slot is not off, the cell shows the Code from the
                                        // cached workload row for that division, subject and
                                        // employee.
                                        if (IsOffLecture == 0)
                                        {

                                            // Looks in the cached teacher workload for the row
                                            // matching this division, subject and employee.
                                            ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;
                                            dtDiv = new DataTable();
                                            DataRow[] dRow1 = ds.Tables[0].Select("DivisionId = "
                                                + RemainTeacherdataGridView.Columns[j].Tag + " AND SubjectId="
                                                + dtSearched.Rows[0]["SubjectId"] + " AND EmployeeId="
                                                + dtSearched.Rows[0]["EmployeeId"]);

                                            if (dRow1.Length > 0)
                                            {
                                                dtDiv = dRow1.CopyToDataTable();
                                                RemainTeacherdataGridView.Rows[i].Cells[j].Value
                                                    = dtDiv.Rows[0]["Code"].ToString();
                                            }
                                        }
                                        else
                                        {

                                            // Runs when TimeOffLecture returned a value other than
                                            // 0 or 1. It finds the first timetable row for this
                                            // division, day and lecture whose subject matches the
                                            // class report combo and whose employee is 0.
                                            List<DataRow> lstIds = (from myRow in dtTimeTable.AsEnumerable()

                                                                    where myRow.Field<string>("DivisionId")
                                                                    == RemainTeacherdataGridView.Columns[j].Tag
                                                                    where myRow.Field<byte>("DayId") == byte.Parse(RemainTeacherdataGridView.Rows[i].Tag.ToString())
                                                                    where myRow.Field<byte>("LectureNumber")
                                                                    == byte.Parse(RemainTeacherdataGridView.Rows[i].Cells[0].Tag.ToString())
                                                                    && (myRow.Field<int>("SubjectId")
                                                                    == Convert.ToInt32(ClassTimeTableReportComboBox.SelectedValue)
                                                                    && myRow.Field<int>("EmployeeId") == 0)
                                                                    select myRow).ToList<DataRow>();

                                            if (lstIds.Count > 0)
                                            {
                                                // Clears that row's subject and employee to 0.
                                                // AcceptChanges then commits the change in
                                                // dtTimeTable.
                                                lstIds[0]["EmployeeId"] = "0";
                                                lstIds[0]["SubjectId"] = "0";
                                                dtTimeTable.AcceptChanges();
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the organization combo from the cache, then fills the day combo with a blank entry
        /// followed by the seven day names.
        /// </summary>
        public void LoadDropDownList()
        {
            ds = AppGlobel.Cache["TimeTableAssignOrganization"] as DataSet;
            LoadDropDownListValues(OrganizationcomboBox, "Id", "Title", 1, ds.Tables[0]);



            DayComboBox.Items.Clear();

            // The blank entry at index 0 makes combo index i equal day id i. This matches the
            // DayNames[dayId - 1] mapping used for the slot labels.
            DayComboBox.Items.Insert(0, "");
            for (int i = 1; i <= 7; i++)
            {
                DayComboBox.Items.Add(DateTimeFormatInfo.CurrentInfo.DayNames[i - 1]);
            }
        }

        /// <summary>
        /// Puts the combo, key field, display field and IncludeId into a LoadDropDown object and
        /// lets CommonFunctionWin bind it to dt.
        /// </summary>
        private void LoadDropDownListValues(ComboBox ComboboxControl, string KeyFieldName,
            string FieldName, int IncludeId, DataTable dt)
        {
            CommonFunctionWin CF = new CommonFunctionWin();
            BaseFrameworkBE.LoadDropDown dropdownload = new BaseFrameworkBE.LoadDropDown();
            // Clearing DataSource first lets the combo be rebound to a table with different
            // columns.
            ComboboxControl.DataSource = null;
            dropdownload.ComboBoxControlName = ComboboxControl;
            dropdownload.KeyFieldName = KeyFieldName;
            dropdownload.FieldName = FieldName;
            dropdownload.IncludeId = IncludeId;
            CF.LoadComboBoxWithDataSet(dropdownload, dt);

        }

        /// <summary>
        /// Resets the division and subject combos, then refills them when both an organization and
        /// a class are selected past index 0.
        /// </summary>
        private void ClassComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DivisionComboBox.DataSource = null;
            SubjectComboBox.DataSource = null;


            if (ClassComboBox.SelectedIndex > 0 && OrganizationcomboBox.SelectedIndex > 0)
            {

                DataTable dt = new DataTable();
                // Only divisions of the class that have at least one workload row are listed. The
                // query is built as Access SQL text run over OleDb.
                dt = CF.GetDataSetOLEDB(" SELECT Distinct T.Id,T.Code "
                                    + " FROM tDivision T , tDivisionWorkLoad TWL WHERE T.Id = TWL.DivisionId AND"
                                    + " T.ClassId  =" + Convert.ToInt64(ClassComboBox.SelectedValue)
                ).Tables[0];


                LoadDropDownListValues(DivisionComboBox, "Id", "Code", 1, dt);

                ds = AppGlobel.Cache["TimeTableSubject"] as DataSet;


                // Subjects come from the cached subject table, filtered by organization and class.
                // If none match, the subject combo stays unbound.
                DataRow[] dtsub = ds.Tables[0].Select("OrgId=" + OrganizationcomboBox.SelectedValue + " AND "
                    + "ClassId=" + ClassComboBox.SelectedValue);

                if (dtsub.Length > 0)
                {
                    dt = dtsub.CopyToDataTable();

                    LoadDropDownListValues(SubjectComboBox, "Id", "Code", 1, dt);
                }

            }
        }

        /// <summary>
        /// When a division is chosen, reloads the teachers and subjects that have workload in it,
        /// then redraws the main grid through FillGrid.
        /// </summary>
        private void DivisionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            TeacherComboBox.DataSource = null;
            SubjectComboBox.DataSource = null;

            if (DivisionComboBox.SelectedIndex > 0)
            {
                DataTable dt = new DataTable();


                // The join to tTeacherWorkLoad keeps only teachers with workload in the chosen
                // division.
                dt = CF.GetDataSetOLEDB(
                    "SELECT distinct T.Id,T.Title "
                    + " FROM tTeacher T , tTeacherWorkLoad TWL WHERE T.Id = TWL.EmployeeId"
                    + " AND TWL.DivisionId="
                    + Convert.ToInt64(DivisionComboBox.SelectedValue)
                    ).Tables[0];

                LoadDropDownListValues(TeacherComboBox, "Id", "TeacherName", 1, dt);

                // Subjects come from the same workload table, so only subjects taught in this
                // division are listed.
                dt = CF.GetDataSetOLEDB(
                    "SELECT distinct T.Id,T.Title "
                    + " FROM tSubject T , tTeacherWorkLoad TWL WHERE T.Id = TWL.SubjectId"
                    + " AND TWL.DivisionId="
                    + Convert.ToInt64(DivisionComboBox.SelectedValue)
                    ).Tables[0];



                LoadDropDownListValues(SubjectComboBox, "Id", "TeacherName", 1, dt);

                // FillGrid runs only after both combos have been reloaded.
                FillGrid();


            }
        }

        /// <summary>
        /// Redraws the timetable, then reloads the class, teacher and subject combos for the chosen
        /// organization.
        /// </summary>
        private void OrganizationcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {



            try
            {


                // ShowTimeTable runs on every call, before the flg guard is checked.
                ShowTimeTable();

                // A call made while flg is 1 returns at once. Because the return is inside try,
                // its finally still sets flg back to 0.
                if (flg == 1)
                {
                    return;
                }
                ClassComboBox.DataSource = null;
                DivisionComboBox.DataSource = null;
                SubjectComboBox.DataSource = null;
                TeacherComboBox.DataSource = null;
                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    // flg stays at 1 while the dependent combos are rebound, since their rebinding
                    // can raise further selection events.
                    flg = 1;


                    DataTable dt = new DataTable();

                    // Lists classes that have divisions with workload in the organization. Each
                    // title has the org id added, in the form Title-OrgId.
                    dt = CF.GetDataSetOLEDB(" SELECT Distinct C.Id,C.Title + '-' + cStr(C.OrgId) AS Title FROM TDIVISION D, tCLASSMASTER C,tDivisionWorkLoad DWL WHERE C.ID = D.CLASSID AND DWL.DIVISIONID = D.ID And C.OrgId ="
                                                     + Convert.ToInt64(OrganizationcomboBox.SelectedValue)
                                                    ).Tables[0];


                    LoadDropDownListValues(ClassComboBox, "Id", "Title", 1, dt);




                    dt = CF.GetDataSetOLEDB(
                        "SELECT distinct T.Id,T.Title "
                          + " FROM tTeacher T , tTeacherWorkLoad TWL WHERE T.Id = TWL.EmployeeId"
                          + " AND T.OrgId="
                          + Convert.ToInt64(OrganizationcomboBox.SelectedValue)
                        ).Tables[0];


                    LoadDropDownListValues(TeacherComboBox, "Id", "TeacherName", 1, dt);

                    ds = AppGlobel.Cache["TimeTableSubjectOrg"] as DataSet;

                    // Subjects for the organization come from a separate cached table, filtered
                    // only by OrgId.
                    DataRow[] dtsub = ds.Tables[0].Select("OrgId=" + OrganizationcomboBox.SelectedValue);

                    if (dtsub.Length > 0)
                    {
                        dt = dtsub.CopyToDataTable();

                        LoadDropDownListValues(SubjectComboBox, "Id", "Code", 1, dt);
                    }



                }
            }
            catch
            { }
            finally
            {
                // flg is set back to 0 on every exit path, including exceptions swallowed by the
                // empty catch.
                flg = 0;
            }
        }

        #region

        private void GenerateTimeTableMenuItem_Click(object sender, EventArgs e)
        {
            GenerateTimeTable();
        }

        /// <summary>
        /// Auto arrange needs a timetable that has already been generated. Without one, a message
        /// is shown and nothing starts.
        /// </summary>
        private void AutoArrangeTimeTableMenuItem_Click(object sender, EventArgs e)
        {
            if (dtTimeTable.Rows.Count == 0)
            {
                MessageBox.Show("Please Generate Time table once for Auto Arrange Time Table");
                return;
            }
            progressBar1.Visible = true;
            // The progress bar is shown with minimum 1 before the arrange routine runs; the
            // routine sets its progress.
            progressBar1.Minimum = 1;
            AutoArrangeTimeTable();
        }

        private void ShowTimeTableMenuItem_Click(object sender, EventArgs e)
        {
            ShowTimeTable();
        }

        private void DeleteTimeTableMenuItem_Click(object sender, EventArgs e)
        {
            DeleteTimeTable();
        }

        /// <summary>
        /// Checks that a teacher is selected before checking for a generated timetable, so the
        /// teacher message comes first.
        /// </summary>
        private void SetByTeacherMenuItem_Click(object sender, EventArgs e)
        {

            if (TeacherComboBox.SelectedIndex <= 0)
            {
                MessageBox.Show("Please Select Teacher");
                return;
            }

            if (dtTimeTable.Rows.Count == 0)
            {
                MessageBox.Show("Please Generate Time table once for Auto Arrange Time Table");
                return;
            }

            progressBar1.Visible = true;
            progressBar1.Minimum = 1;
            TeacherWiseArrangeTimeTable();
        }

        /// <summary>
        /// Same checks as the teacher option, but for the subject combo, before the subject-wise
        /// arrangement starts.
        /// </summary>
        private void SetBySubjectMenuItem_Click(object sender, EventArgs e)
        {
            if (SubjectComboBox.SelectedIndex <= 0)
            {
                MessageBox.Show("Please Select Subject");
                return;
            }

            if (dtTimeTable.Rows.Count == 0)
            {
                MessageBox.Show("Please Generate Time table once for Auto Arrange Time Table");
                return;
            }


            progressBar1.Visible = true;
            progressBar1.Minimum = 1;
            SubjectWiseArrangeTimeTable();
        }

        /// <summary>
        /// The period range is checked only when Period From is filled in. A blank From starts the
        /// class-teacher arrangement with no range.
        /// </summary>
        private void SetByClassTeacherMenuItem_Click(object sender, EventArgs e)
        {
            if (dtTimeTable.Rows.Count == 0)
            {
                MessageBox.Show("Please Generate Time table once for Auto Arrange Time Table");
                return;
            }

            // With From 3, a blank To is rejected and To 2 is rejected, while To 3 or more goes
            // through. Both values are read with int.Parse.
            if (PeriodFromTextBox.Text != "")
            {
                if (PeriodToTextBox.Text == "")
                {
                    MessageBox.Show("Please Enter Value In Period To :");
                    return;
                }
                else if (int.Parse(PeriodToTextBox.Text) < int.Parse(PeriodFromTextBox.Text))
                {

                    MessageBox.Show("Period From Is Less then Perio To, Please Change Value!!!");
                    return;
                }
            }

            progressBar1.Visible = true;
            progressBar1.Minimum = 1;
            ClassTeacherWiseArrangeTimeTable();
        }

        /// <summary>
        /// Opens the schema selection form in the same MDI parent, maximized and without a control
        /// box, then closes this form.
        /// </summary>
        private void ChangeTimeTableMenuItem_Click(object sender, EventArgs e)
        {
            TimeTableSchemaNameForm TS = new TimeTableSchemaNameForm();
            TS.MdiParent = this.MdiParent;
            TS.MaximizeBox = false;
            TS.MinimizeBox = false;
            TS.WindowState = FormWindowState.Maximized;
            TS.Text = string.Empty;
            TS.ControlBox = false;
            TS.Show();
            // Close is called after Show, so the new form is already open when this one closes.
            this.Close();
        }

        /// <summary>
        /// Saves dtTimeTable to the local tTimeTable and builds an XML document from it. Rows
        /// without matching workload are cleared, not sent. The XML goes to a web service or a
        /// stored procedure, depending on Utils.PlatForm, and the local table is rewritten on
        /// success.
        /// </summary>
        private void synchTimeTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                string strRequest = string.Empty;
                DataTable dt = new DataTable();

                // The currently saved rows are read before the delete and passed to BulkCopyAccess
                // together with the in-memory table.
                DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);


                // dtTimeTable then replaces the deleted rows for this schema.
                CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);

                // Reloading from the database gives dtTimeTable the stored values, including the
                // Id written into each XML element.
                dtTimeTable = CF.GetDataSetOLEDB("Select * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId).Tables[0];



                string strRow = "TimeTable";

                sb.Append("<Table>\r\n");
                int result = 0;
                int orgId = 0;

                // The organization group id comes from the OrgGroupId app setting. A missing or
                // non-numeric value throws and lands in the catch that shows the message.
                orgId = int.Parse(ConfigurationManager.AppSettings["OrgGroupId"].ToString()); ;

                for (int i = 0; i < dtTimeTable.Rows.Count; i++)
                {
                    // Checks that the row's employee, subject and division have a workload entry
                    // in this schema.
                    dt = CF.GetDataSetOLEDB("Select 1 From tTeacherWorkLoad Where TimeTableSchemaId="
                        + CommonFunctionWin.TimeTableSchemaId + " And EmployeeId=" + Convert.ToInt64(dtTimeTable.Rows[i]["EmployeeId"])
                        + " And SubjectId="
                        + Convert.ToInt64(dtTimeTable.Rows[i]["SubjectId"]) + " AND DivisionId=" + Convert.ToInt64(dtTimeTable.Rows[i]["DivisionId"])).Tables[0];

                    // Rows with workload, and empty rows with EmployeeId 0, become a TimeTable
                    // element whose values are written as single-quoted attributes.
                    if (dt.Rows.Count > 0 || dtTimeTable.Rows[i]["EmployeeId"].ToString().Equals("0"))
                    {
                        sb.Append("<" + strRow + " ");
                        sb.Append("Id = '" + dtTimeTable.Rows[i]["Id"].ToString() + "' ");
                        sb.Append("TimeTableSchemaId = '" + dtTimeTable.Rows[i]["TimeTableSchemaId"].ToString() + "' ");
                        sb.Append("EmployeeId = '" + dtTimeTable.Rows[i]["EmployeeId"].ToString() + "' ");
                        sb.Append("DivisionId = '" + dtTimeTable.Rows[i]["DivisionId"].ToString() + "' ");
                        sb.Append("SubjectId = '" + dtTimeTable.Rows[i]["SubjectId"].ToString() + "' ");
                        sb.Append("DayId = '" + dtTimeTable.Rows[i]["DayId"].ToString() + "' ");
                        sb.Append("LectureNumber = '" + dtTimeTable.Rows[i]["LectureNumber"].ToString() + "' ");
                        sb.Append("LockNo = '" + dtTimeTable.Rows[i]["LockNo"].ToString() + "' ");
                        sb.Append("LockColour = '" + dtTimeTable.Rows[i]["LockColour"].ToString() + "' ");
                        sb.Append("SchoolRoomId = '" + dtTimeTable.Rows[i]["SchoolRoomId"].ToString() + "' ");
                        sb.Append("IsBreak = '" + dtTimeTable.Rows[i]["IsBreak"].ToString() + "' ");
                        sb.Append("/>\r\n");
                    }
                    else
                    {
                        // Otherwise the first row with the same division, day, lecture, subject
                        // and employee is found. Row i itself matches, so it is found. Its subject
                        // and employee are set to 0, and the row is left out of the XML.
                        List<DataRow> lstIds = (from myRow in dtTimeTable.AsEnumerable()

                                                where myRow["DivisionId"].ToString()
                                                == dtTimeTable.Rows[i]["DivisionId"].ToString()
                                                where myRow.Field<byte>("DayId") == byte.Parse(dtTimeTable.Rows[i]["DayId"].ToString())
                                                where myRow.Field<byte>("LectureNumber")
                                                == byte.Parse(dtTimeTable.Rows[i]["LectureNumber"].ToString())
                                                && (myRow.Field<int>("SubjectId") == Convert.ToInt32(dtTimeTable.Rows[i]["SubjectId"].ToString())
                                                && myRow.Field<long>("EmployeeId") == Convert.ToInt64(dtTimeTable.Rows[i]["EmployeeId"].ToString()))
                                                select myRow).ToList<DataRow>();

                        if (lstIds.Count > 0)
                        {
                            lstIds[0]["EmployeeId"] = 0;
                            lstIds[0]["SubjectId"] = 0;
                        }

                        // AcceptChanges commits the cleared values, so the final local rewrite
                        // saves them.
                        dtTimeTable.AcceptChanges();
                    }
                }

                sb.Append("</Table>");

                strRequest = sb.ToString();

                // On the web platform, details are sent only when the header upload returns 1. The
                // detail call's return value then becomes the final result.
                if (Utils.PlatForm.Equals("Web"))
                {
                    result = TimeTableSyncWebServiceObject.TimeTableAdd(strRequest, orgId);

                    // Detail rows are rebuilt and sent only when the header upload returns 1.
                    if (result == 1)
                    {
                        DataTable dt1 = new DataTable();
                        sb = new StringBuilder();
                        // Detail rows are read from the database for every tTimeTable id in the
                        // schema, not from dtTimeTable.
                        dt1 = CF.GetDataSetOLEDB("Select * from tTimeTableDetail Where TimeTableId IN (Select Id From tTimeTable Where TimeTableSchemaId="
                            + CommonFunctionWin.TimeTableSchemaId + ")").Tables[0];

                        strRow = "TimeTableDetail";

                        sb.Append("<Table>\r\n");
                        strRequest = string.Empty;
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {
                            sb.Append("<" + strRow + " ");
                            sb.Append("TimetableId = '" + dt1.Rows[i]["TimetableId"].ToString() + "' ");
                            sb.Append("EmployeeId = '" + dt1.Rows[i]["EmployeeId"].ToString() + "' ");
                            sb.Append("SubjectId = '" + dt1.Rows[i]["SubjectId"].ToString() + "' ");
                            sb.Append("SchoolRoomId = '" + dt1.Rows[i]["SchoolRoomId"].ToString() + "' ");
                            // Every detail element is tagged with the current schema id, not a
                            // value from the detail row.
                            sb.Append("TimeTableSchemaId = '" + CommonFunctionWin.TimeTableSchemaId + "' ");
                            sb.Append("/>\r\n");
                        }
                        sb.Append("</Table>");

                        strRequest = sb.ToString();
                        // After a header success, the detail upload decides the result.
                        result = TimeTableSyncWebServiceObject.TimeTableDetailAdd(strRequest, orgId);
                    }
                }
                else if (Utils.PlatForm.Equals("Window"))
                {
                    // On the Windows platform, one call to the pTimeTableAdd stored procedure
                    // takes the org group id and the XML document.
                    List<BaseFrameworkBE.DataParameter> lst = new List<BaseFrameworkBE.DataParameter>();
                    BaseFrameworkBE.DataParameter parameter = new BaseFrameworkBE.DataParameter()
                    {
                        Name = "@rOrgGroupId",
                        Value = orgId,
                        DataType = DbType.Int32
                    };

                    lst.Add(parameter);

                    parameter = new BaseFrameworkBE.DataParameter()
                    {
                        Name = "@rXMLDoc",
                        Value = strRequest,
                        DataType = DbType.String
                    };

                    lst.Add(parameter);

                    DataSet ds = new DataSet();
                    // This ds is a local that hides the shared field, so the cached-data scratch
                    // field is not changed here.
                    ds = cf1.GetDatasetFromSpWithConnection("WelnedorWin", "pTimeTableAdd", lst);

                    // The procedure reports success by returning "1" in the first cell of its
                    // first result table.
                    if (ds.Tables[0].Rows[0][0].ToString() == "1")
                        result = 1;
                    else
                        result = 0;
                }


                // result stays 0 when PlatForm is neither "Web" nor "Window", so that case shows
                // the error message.
                if (result == 1)
                {
                    dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                    CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                    CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                    MessageBox.Show("TimeTable Data Synch Successfully...");
                }
                else
                {
                    // On failure, the local tTimeTable keeps the data written before the upload.
                    // The workload clean-up made in dtTimeTable is not saved.
                    MessageBox.Show("Error to Synch TimeTable Data");
                }
            }
            catch (Exception ex)
            {
                // Any exception shows only its message. Local changes made before the exception
                // stay in place.
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Adds a timestamped line to a per-day log file under the user's ApplicationData folder.
        /// Problems with the folder or the file are shown in a message box and not thrown.
        /// </summary>
        public void DebugLog(string Message)
        {
            try
            {
                // Build a folder to store the debug logs
                string logs = Environment.
                   GetFolderPath(Environment.SpecialFolder.
                   ApplicationData) + "\\Welnedor\\Error\\";

                // A missing folder is created, and the day's file is started with WriteAllText.
                if (!Directory.Exists(logs))
                {
                    Directory.CreateDirectory(logs);
                    string filePath = logs + DateTime.Now.ToString("dd-MM-yyyy-") + "Debug.log";
                    File.WriteAllText(filePath, Environment.NewLine + DateTime.Now +
                            "- Message: " + Message);
                }
                else
                {
                    // If appending fails, WriteAllText is tried instead, which replaces the file's
                    // contents with this one entry.
                    try
                    {
                        string filePath = logs + DateTime.Now.ToString("dd-MM-yyyy-") + "Debug.log";
                        File.AppendAllText(filePath, Environment.NewLine + DateTime.Now +
                                "- Message: " + Message);
                    }
                    catch (Exception)
                    {
                        // The file name follows the dd-MM-yyyy-Debug.log pattern, so each day
                        // writes to its own file.
                        string filePath = logs + DateTime.Now.ToString("dd-MM-yyyy-") + "Debug.log";
                        File.WriteAllText(filePath, Environment.NewLine + DateTime.Now +
                               "- Message: " + Message);
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception from creating the folder, or from the fallback write, ends here.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Switches the editor to normal mode. The other mode and lock items are unchecked, the
        /// label shows NORMAL and both grids get the default cursor.
        /// </summary>
        private void normalModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The two inversions cancel each other, so this item's Checked is the same as it was
            // when the handler started.
            normalModeToolStripMenuItem.Checked = !normalModeToolStripMenuItem.Checked;
            normalModeToolStripMenuItem.Checked = !normalModeToolStripMenuItem.Checked;
            // Every other mode item is cleared, along with block, set lock, unset lock and
            // add-in-same-lecture, so only one mode shows as chosen.
            drageAndDropModeToolStripMenuItem.Checked = false;
            eraseModeToolStripMenuItem.Checked = false;
            replaceCellModeToolStripMenuItem.Checked = false;
            blockPeriodModeToolStripMenuItem.Checked = false;
            setLockToolStripMenuItem.Checked = false;
            unSetLockToolStripMenuItem.Checked = false;
            addInSameLectureToolStripMenuItem.Checked = false;


            ModeLabel.Text = "NORMAL";
            SearchdataGridView.Cursor = Cursors.Default;

            MainDataGridView.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Erase mode clears the same set of items as normal mode and labels the mode ERASE.
        /// </summary>
        private void eraseModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            eraseModeToolStripMenuItem.Checked = !eraseModeToolStripMenuItem.Checked;
            eraseModeToolStripMenuItem.Checked = !eraseModeToolStripMenuItem.Checked;
            normalModeToolStripMenuItem.Checked = false;
            drageAndDropModeToolStripMenuItem.Checked = false;
            replaceCellModeToolStripMenuItem.Checked = false;
            blockPeriodModeToolStripMenuItem.Checked = false;
            setLockToolStripMenuItem.Checked = false;
            unSetLockToolStripMenuItem.Checked = false;
            addInSameLectureToolStripMenuItem.Checked = false;

            ModeLabel.Text = "ERASE";
            SearchdataGridView.Cursor = Cursors.Default;

            MainDataGridView.Cursor = Cursors.Default;

        }
        /// <summary>
        /// Drag mode clears the other mode and lock items and labels the mode DRAG. Both grids keep
        /// the default cursor.
        /// </summary>
        private void drageAndDropModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drageAndDropModeToolStripMenuItem.Checked = !drageAndDropModeToolStripMenuItem.Checked;
            drageAndDropModeToolStripMenuItem.Checked = !drageAndDropModeToolStripMenuItem.Checked;
            normalModeToolStripMenuItem.Checked = false;
            eraseModeToolStripMenuItem.Checked = false;
            replaceCellModeToolStripMenuItem.Checked = false;
            blockPeriodModeToolStripMenuItem.Checked = false;
            setLockToolStripMenuItem.Checked = false;
            unSetLockToolStripMenuItem.Checked = false;
            addInSameLectureToolStripMenuItem.Checked = false;

            ModeLabel.Text = "DRAG";

            SearchdataGridView.Cursor = Cursors.Default;

            MainDataGridView.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Replace mode clears the other mode and lock items and labels the mode REPLACE. Its own
        /// Checked is left as it was on entry.
        /// </summary>
        private void replaceCellModeToolStripMenuItem_Click(object sender, EventArgs e)
        {

            replaceCellModeToolStripMenuItem.Checked = !replaceCellModeToolStripMenuItem.Checked;
            replaceCellModeToolStripMenuItem.Checked = !replaceCellModeToolStripMenuItem.Checked;
            normalModeToolStripMenuItem.Checked = false;
            eraseModeToolStripMenuItem.Checked = false;
            drageAndDropModeToolStripMenuItem.Checked = false;
            blockPeriodModeToolStripMenuItem.Checked = false;
            setLockToolStripMenuItem.Checked = false;
            unSetLockToolStripMenuItem.Checked = false;
            addInSameLectureToolStripMenuItem.Checked = false;

            ModeLabel.Text = "REPLACE";


            SearchdataGridView.Cursor = Cursors.Default;

            MainDataGridView.Cursor = Cursors.Default;
        }




        #endregion


    }
}
