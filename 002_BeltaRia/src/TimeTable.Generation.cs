/*
 * Builds, extends, clears and fills the timetable grid kept in the form's dtTimeTable for the
 * schema in CommonFunctionWin.TimeTableSchemaId. Generation either builds blank slot rows for
 * every division, day and lecture from the cached time setup, or, when rows are already stored,
 * adds the missing slots and rewrites the schema's stored rows. The teacher-wise pass puts the
 * teacher chosen on the form into empty, unlocked slots that pass the on-screen filters, while
 * that teacher's lecture count for the division is not used up, and writes the result back the
 * same way. Division, workload and time setup tables come from AppGlobel.Cache and are narrowed by
 * the organisation combo when an organisation is picked.
 */
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace BeltaRia
{
    public partial class TimeTable : System.Windows.Forms.Form
    {

        #region TimeTable generiation  Start 11-07-2017

        /// <summary>
        /// Runs in one of two modes, chosen by whether tTimeTable already holds rows for the
        /// current schema. With stored rows it loads them, asks before going on, adds only missing
        /// slots and replaces the stored rows; without them it builds a fresh in-memory grid. A
        /// blank slot has EmployeeId, SubjectId, SchoolRoomId, LockNo and LockColour set to 0 and
        /// IsBreak set to false.
        /// </summary>
        public void GenerateTimeTable()
        {
            try
            {


                // dtTimeTable is the form-level table the other methods read. It stays this empty
                // table when nothing is stored, which is why the fresh branch below adds its own
                // columns.
                dtTimeTable = new DataTable();
                DataSet DsTime = new DataSet();

                DataTable dtMaxLecture = new DataTable();

                DataRow drt = dtTimeTable.NewRow();

                DataTable dtDivision = new DataTable();
                long ID = 1;
                DataRow[] result;
                // The schema id is joined into the SQL text, and the row count of the first result
                // table decides which branch runs.
                DsTime = CF.GetDataSetOLEDB("Select * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                if (DsTime.Tables[0].Rows.Count > 0)
                {
                    // From here dtTimeTable holds the stored rows, so rows added below take their
                    // columns and types from the database result.
                    dtTimeTable = DsTime.Tables[0];
                    DialogResult result1 = System.Windows.Forms.MessageBox.Show("TimeTable Already Generated.. like to Regenerate", "TimeTable", MessageBoxButtons.YesNo);
                    if (result1 == DialogResult.No)
                    {
                        // Answering No leaves dtTimeTable holding the stored rows and writes
                        // nothing.
                        return;
                    }

                    // Each result row gives the highest stored lecture number for one day in
                    // column 0 and that DayId in column 1. The join to tDivision drops rows whose
                    // DivisionId has no division.
                    dtMaxLecture = CF.GetDataSetOLEDB("Select Max(LectureNumber),T.DayId From tTimeTable t, tDivision D Where t.DivisionId= D.Id And T.TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId + " Group By T.DayId").Tables[0];
                    //For each day get Time Table 
                    //For Every Division And Then For Every  day we get TimeTable Setup And genrate TimeTable For Blank value Only
                    //Get total No Of  Division
                    ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;
                    dtDivision = ds.Tables[0];
                    // Index 0 of the organisation combo means no filter, and any other pick keeps
                    // only divisions with that OrgId. CopyToDataTable throws when no division
                    // matches, and that ends in the catch's message box.
                    if (OrganizationcomboBox.SelectedIndex > 0)
                    {
                        result = ds.Tables[0].Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                        dtDivision = result.CopyToDataTable<DataRow>();
                    }
                    // In the time setup, column 0 holds the number of lectures for the day and
                    // column 1 holds the DayId, matching the column layout of dtMaxLecture.
                    ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;
                    //we use dtMaxLecture rows as limit
                    for (int dttm = 0; dttm < dtMaxLecture.Rows.Count; dttm++)
                    {
                        // Each time-setup row j is one day. It is matched to the current
                        // dtMaxLecture row by DayId compared as text, so the type of either DayId
                        // column does not matter.
                        for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                        {
                            // A day whose setup asks for more lectures than are stored takes this
                            // branch, which appends the extra lecture numbers. Every other setup
                            // row, including rows for other days, takes the else branch, which
                            // fills gaps in lectures 1 up to the setup count.
                            if (dtMaxLecture.Rows[dttm][1].ToString().Equals(ds.Tables[0].Rows[j][1].ToString()) &&
                                int.Parse(dtMaxLecture.Rows[dttm][0].ToString()) < int.Parse(ds.Tables[0].Rows[j][0].ToString()))
                            {
                                // Example: stored maximum 6 for DayId 1 and setup count 8 give k =
                                // 0 and 1, so lectures 7 and 8 are added for each division.
                                for (int k = 0; k < int.Parse(ds.Tables[0].Rows[j][0].ToString()) - int.Parse(dtMaxLecture.Rows[dttm][0].ToString()); k++)
                                {
                                    for (int rTT = 0; rTT < dtDivision.Rows.Count; rTT++)
                                    {
                                        drt = dtTimeTable.NewRow();
                                        // Id is recomputed as Max(Id)+1 for each new row, so it
                                        // stays above every Id already in the table, whether
                                        // loaded or added.
                                        drt["Id"] = Convert.ToInt64(dtTimeTable.Compute("Max(Id)", "")) + 1;
                                        drt["TimeTableSchemaId"] = CommonFunctionWin.TimeTableSchemaId.ToString();
                                        drt["EmployeeId"] = 0;
                                        drt["DivisionId"] = int.Parse(dtDivision.Rows[rTT]["Id"].ToString());
                                        drt["SubjectId"] = 0;
                                        drt["DayId"] = dtMaxLecture.Rows[dttm][1].ToString();
                                        drt["LectureNumber"] = int.Parse(dtMaxLecture.Rows[dttm][0].ToString()) + k + 1;
                                        drt["LockNo"] = 0;
                                        drt["LockColour"] = 0;
                                        drt["SchoolRoomId"] = 0;
                                        drt["IsBreak"] = false;
                                        dtTimeTable.Rows.Add(drt);
                                    }
                                }

                            }
                            else
                            {
                                // Id numbering goes on from the highest Id in the timetable.
                                ID = Convert.ToInt64(dtTimeTable.Compute("Max(Id)", "")) + 1;
                                // Example: setup count 8 for DayId 2 tries lectures 1 to 8 for
                                // each division and adds only the division and lecture pairs that
                                // have no row yet.
                                for (int d1 = 0; d1 < int.Parse(ds.Tables[0].Rows[j][0].ToString()); d1++)
                                {
                                    for (int d = 0; d < dtDivision.Rows.Count; d++)
                                    {




                                        // DivisionId, DayId and LectureNumber are compared as
                                        // text, so loaded rows and newly added rows match alike.
                                        List<DataRow> rows = dtTimeTable.AsEnumerable()
                            .Where(myRow => myRow["DivisionId"].ToString().Equals(dtDivision.Rows[d]["Id"].ToString()))
                            .Where(myRow => myRow["DayId"].ToString().Equals(ds.Tables[0].Rows[j][1].ToString()))
                            .Where(myRow => myRow["LectureNumber"].ToString().Equals((d1 + 1).ToString()))
                            .ToList();
                                        // A division that already has this slot is skipped; the
                                        // other divisions still get it.
                                        if (rows.Count > 0)
                                            continue;

                                        drt = dtTimeTable.NewRow();
                                        // ID was taken once before these loops and goes up by one
                                        // per added row, which keeps Ids unique within this setup
                                        // row. The next setup row recomputes it from Max(Id).
                                        drt["Id"] = ID++;
                                        drt["TimeTableSchemaId"] = CommonFunctionWin.TimeTableSchemaId.ToString();
                                        drt["EmployeeId"] = 0;
                                        drt["DivisionId"] = int.Parse(dtDivision.Rows[d]["Id"].ToString());
                                        drt["SubjectId"] = 0;
                                        drt["DayId"] = ds.Tables[0].Rows[j][1].ToString();
                                        drt["LectureNumber"] = d1 + 1;
                                        drt["LockNo"] = 0;
                                        drt["LockColour"] = 0;
                                        drt["SchoolRoomId"] = 0;
                                        drt["IsBreak"] = false;
                                        dtTimeTable.Rows.Add(drt);

                                    }
                                }



                            }

                        }
                        // This break ends the outer loop after its first pass, so only the first
                        // dtMaxLecture row is compared with the setup rows.
                        break;
                    }

                    // The stored rows are read before the delete on the next line, because reading
                    // them afterwards would return nothing. Both this snapshot and the rebuilt
                    // dtTimeTable are passed to BulkCopyAccess.
                    DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                    CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                    CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                    this.ShowTimeTable();
                    MessageBox.Show("Time Table Generated Successfully !!!");
                    // IsExistTimeTable is set only on this path, after the rows are written back.
                    IsExistTimeTable = true;
                    return;
                }
                // This branch is reached only when no rows are stored for the schema.
                ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;
                dtDivision = ds.Tables[0];

                // The same organisation filter applies here, and CopyToDataTable throws in the
                // same way when no division matches.
                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    result = ds.Tables[0].Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                    dtDivision = result.CopyToDataTable<DataRow>();
                }

                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;

                // Values below are assigned as text or int, and the DataTable converts them to
                // these column types. A DayId or lecture number above 255 therefore throws,
                // because both columns are byte.
                dtTimeTable.Columns.Add("Id", typeof(int));
                dtTimeTable.Columns.Add("TimeTableSchemaId", typeof(long));
                dtTimeTable.Columns.Add("EmployeeId", typeof(long));
                dtTimeTable.Columns.Add("DivisionId", typeof(int));
                dtTimeTable.Columns.Add("SubjectId", typeof(int));
                dtTimeTable.Columns.Add("DayId", typeof(byte));
                dtTimeTable.Columns.Add("LectureNumber", typeof(byte));
                dtTimeTable.Columns.Add("LockNo", typeof(byte));
                dtTimeTable.Columns.Add("LockColour", typeof(string));
                dtTimeTable.Columns.Add("SchoolRoomId", typeof(int));
                dtTimeTable.Columns.Add("IsBreak", typeof(bool));
                ID = 1;
                // Every division gets every setup day with lectures 1 to that day's count, and Ids
                // run upward from 1. Example: 3 divisions and setup rows with counts 8 and 6 give
                // 3 × (8 + 6) = 42 rows, with Ids 1 to 42.
                for (int i = 0; i < dtDivision.Rows.Count; i++)
                {
                    for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                    {
                        for (int k = 0; k < int.Parse(ds.Tables[0].Rows[j][0].ToString()); k++)
                        {
                            drt = dtTimeTable.NewRow();


                            drt["Id"] = ID++;
                            drt["TimeTableSchemaId"] = CommonFunctionWin.TimeTableSchemaId.ToString();
                            drt["EmployeeId"] = 0;
                            drt["DivisionId"] = int.Parse(dtDivision.Rows[i]["Id"].ToString());
                            drt["SubjectId"] = 0;
                            // This branch reads DayId by column name, while the other branch reads
                            // it from column 1.
                            drt["DayId"] = ds.Tables[0].Rows[j]["DayId"].ToString();
                            drt["LectureNumber"] = (k + 1).ToString();
                            drt["LockNo"] = 0;
                            drt["LockColour"] = 0;
                            drt["SchoolRoomId"] = 0;
                            drt["IsBreak"] = false;
                            dtTimeTable.Rows.Add(drt);


                        }
                    }
                }

                // Rows built in this branch stay only in dtTimeTable, because nothing here writes
                // them to tTimeTable.
                this.ShowTimeTable();
                MessageBox.Show("Time Table Generated Successfully !!!");
            }
            catch (Exception ex)
            {
                // Any failure ends here with only its message shown. That includes a missing cache
                // entry, which leaves ds null so that ds.Tables throws.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Three Yes answers in a row are needed, and a No at any of the three prompts returns
        /// before anything is deleted.
        /// </summary>
        public void DeleteTimeTable()
        {


            DialogResult result1 = System.Windows.Forms.MessageBox.Show("Are You Sure To Delete The Time Table ", "Time Table Welnedor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result1 == DialogResult.No)
            {
                return;
            }

            result1 = System.Windows.Forms.MessageBox.Show("Are You Sure To Delete The Time Table ", "Time Table Welnedor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result1 == DialogResult.No)
            {
                return;
            }
            result1 = System.Windows.Forms.MessageBox.Show("Are You Sure To Delete The Time Table ", "Time Table Welnedor", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (result1 == DialogResult.No)
            {
                return;
            }
            // Detail rows are deleted first because their subquery selects Ids from tTimeTable.
            // Once the timetable rows are gone, the subquery would find nothing and the detail
            // rows would stay.
            Squery = "Delete  from tTimeTableDetail Where TimeTableId IN (Select Id From tTimeTable Where TimeTableSchemaId = " + CommonFunctionWin.TimeTableSchemaId + ")";
            // This method has no catch, so a failing query ends it and the exception goes to the
            // caller.
            CF.GetDataSetOLEDB(Squery);
            Squery = "Delete  from tTimeTable Where TimeTableSchemaId = " + CommonFunctionWin.TimeTableSchemaId;
            CF.GetDataSetOLEDB(Squery);
            // The in-memory rows are cleared as well, so ShowTimeTable draws no slots from the
            // deleted timetable.
            dtTimeTable.Clear();
            System.Windows.Forms.MessageBox.Show("Timetable Deleted", "TimeTable Welnedor");

            ShowTimeTable();

        }

        /// <summary>
        /// Fills empty, unlocked slots of dtTimeTable that match the form's filters with the
        /// teacher chosen in TeacherComboBox, subject by subject. A subject is placed only while
        /// the teacher's lecture count for that division is not used up. Afterwards it writes
        /// dtTimeTable back to tTimeTable, refreshes the grid and hides the progress bar.
        /// </summary>
        public void TeacherWiseArrangeTimeTable()// Teacher wise Time Table
        {

            try
            {

                DataTable dt = new DataTable();
                DataSet dsDivsubj = new DataSet();
                DataTable dtDivsubj = new DataTable();
                DataTable dtTeatch = new DataTable();
                DataTable dtDS = new DataTable();
                ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;
                dtDivsubj = ds.Tables[0];
                DataRow[] result1;

                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    result1 = ds.Tables[0].Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                    if (result1.Length > 0)
                        dtDivsubj = result1.CopyToDataTable<DataRow>();
                }

                ds = AppGlobel.Cache["TimeTableDivisionWorkLoad"] as DataSet;
                dt = ds.Tables[0];
                DataRow[] result;

                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    result = dt.Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                    if (result.Length > 0)
                        dt = result.CopyToDataTable<DataRow>();
                }

                // dt is reduced to the distinct SubjectId values of the division workload, and its
                // row count sets how many times the pass below repeats.
                dt = dt.DefaultView.ToTable(true, "SubjectId");

                dsDivsubj = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;
                dtTeatch = dsDivsubj.Tables[0];

                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    // The teacher filter here applies only when an organisation is picked. With
                    // index 0 the whole teacher workload stays, and the lookup per division
                    // further down narrows it to the chosen teacher.
                    result1 = dtTeatch.Select("OrgId = " + OrganizationcomboBox.SelectedValue + " And EmployeeId=" + TeacherComboBox.SelectedValue);
                    if (result1.Length > 0)
                        dtTeatch = result1.CopyToDataTable<DataRow>();
                }

                divId = string.Empty;
                Squery = "1=1 ";
                if (ClassComboBox.SelectedIndex > 0)
                {
                    DataTable dtmain = CF.GetDataSetOLEDB("SELECT Id FRom tDivision Where ClassID=" + ClassComboBox.SelectedValue).Tables[0];
                    if (dtmain.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtmain.Rows.Count; i++)
                        {
                            // This builds a comma list; for example, Ids 4 and 7 give "4,7,", and
                            // the trailing comma is then cut off.
                            divId = divId + dtmain.Rows[i][0].ToString() + ",";
                        }

                        if (divId != "")
                            divId = divId.Substring(0, divId.Length - 1);
                    }

                    // If the class has no divisions, divId stays empty and no slot matches.
                    Squery = Squery + " AND DivisionId IN (" + (divId == "" ? "0" : divId) + ")";
                }

                // Filters

                if (DivisionComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DivisionId = " + DivisionComboBox.SelectedValue;

                // DayId is compared with the combo's position, not its value, so item n must stand
                // for DayId n.
                if (DayComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DayId = " + DayComboBox.SelectedIndex.ToString();

                // The period boxes are joined into the filter as typed, so text that is not a
                // number makes Select throw, and the catch reports it.
                if (PeriodFromTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber >= " + PeriodFromTextBox.Text;

                if (PeriodToTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber <= " + PeriodToTextBox.Text;

                //Get Datatable

                DataRow[] result2 = dtTimeTable.Select(Squery);
                // dtDS is a copy of the matching rows, so every write goes to the dtTimeTable rows
                // found again below. With no match, dtDS stays an empty table with no columns and
                // the loops do nothing.
                if (result2.Length > 0)
                    dtDS = result2.CopyToDataTable<DataRow>();
                int count = 0;


                // The body never reads i, so the whole pass over dtDS runs once for each distinct
                // subject in dt.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // update Time Table

                    for (int di = 0; di < dtDS.Rows.Count; di++)
                    {
                        // Slots with LockNo 1 are never changed by this method.
                        if (byte.Parse(dtDS.Rows[di]["LockNo"].ToString()) == 1)
                            continue;

                        UpdateProgressBar(1, di + 1);

                        // The value TimeOffLecture returns decides whether the previous-lecture
                        // lookup below runs, and only a value above 1 makes it run.
                        count = TimeOffLecture(int.Parse(dtDS.Rows[di]["DivisionId"].ToString()), byte.Parse(dtDS.Rows[di]["DayId"].ToString()), int.Parse(dtDS.Rows[di]["LectureNumber"].ToString()), int.Parse(dtDS.Rows[di]["SubjectId"].ToString()), long.Parse(dtDS.Rows[di]["EmployeeId"].ToString()), 0);

                        if (count > 1)
                        {
                            List<DataRow> rows1 = dtTimeTable.AsEnumerable()
                        .Where(myRow => myRow["DivisionId"].Equals(dtDS.Rows[di]["DivisionId"].ToString()))
                        .Where(myRow => myRow["DayId"].Equals(dtDS.Rows[di]["DayId"].ToString()))
                        .Where(myRow => myRow["LectureNumber"].Equals(int.Parse(dtDS.Rows[di]["LectureNumber"].ToString()) - 1))
                        .ToList();
                            if (rows1.Count > 0)
                            {
                                rows1[0]["EmployeeId"] = "0";
                                rows1[0]["SubjectId"] = "0";
                                dtTimeTable.AcceptChanges();
                            }
                        }
                        // Only a slot with no teacher and no subject is filled, as read from the
                        // dtDS copy.
                        if (long.Parse(dtDS.Rows[di]["EmployeeID"].ToString()) == 0 && int.Parse(dtDS.Rows[di]["SubjectId"].ToString()) == 0)
                        {
                            DataTable dtdivsubnew = new DataTable();
                            DataRow[] result11;
                            // These are the chosen teacher's workload rows for this slot's
                            // division, each with a SubjectId and a NoOfLecture.
                            result11 = dtTeatch.Select("DivisionId = " + dtDS.Rows[di]["DivisionId"].ToString() + " AND EmployeeId=" + TeacherComboBox.SelectedValue);

                            if (result11.Length > 0)
                                dtdivsubnew = result11.CopyToDataTable<DataRow>();

                            for (int div = 0; div < dtdivsubnew.Rows.Count; div++)

                            {

                                // Lectures already used are the dtTimeTable rows with this
                                // subject, teacher and division, plus the tTimeTableDetail rows
                                // for the subject and employee whose timetable row belongs to the
                                // division.
                                DataRow[] resultt = dtTimeTable.Select("SubjectId =" + dtdivsubnew.Rows[div]["SubjectId"].ToString() + " AND EmployeeId =" + TeacherComboBox.SelectedValue + " AND DivisionId=" + int.Parse(dtDS.Rows[di]["DivisionId"].ToString()));
                                count = resultt.Length;
                                DataTable dtFound = new DataTable();
                                DataSet DsDetail = CF.GetDataSetOLEDB("Select 1 from tTimeTableDetail Where SubjectId = " + long.Parse(dtdivsubnew.Rows[div]["SubjectId"].ToString()) +
                                                                 " AND EmployeeId = " + long.Parse(dtdivsubnew.Rows[div]["EmployeeID"].ToString()) + " AND TimeTableId IN (Select ID from tTimeTable Where DivisionId=" + int.Parse(dtdivsubnew.Rows[div]["DivisionId"].ToString()) + ")");
                                dtFound = DsDetail.Tables[0];

                                if (dtFound.Rows.Count > 0)
                                    count = count + dtFound.Rows.Count;

                                // Example: NoOfLecture 5 with 3 grid rows and 1 detail row leaves
                                // 1, so the slot can be filled. With 3 grid rows and 2 detail rows
                                // nothing is left and the subject is skipped.
                                if (int.Parse(dtdivsubnew.Rows[div]["NoOfLecture"].ToString()) - count > 0)
                                {

                                    // A slot that already holds this subject is left as it is.
                                    result1 = dtTimeTable.Select("DivisionId = " + dtDS.Rows[di]["DivisionId"].ToString() + " AND SubjectId= " + dtdivsubnew.Rows[div]["SubjectId"].ToString()
                                    + " AND DayId=" + byte.Parse(dtDS.Rows[di]["DayId"].ToString()) + " AND LectureNumber=" + int.Parse(dtDS.Rows[di]["LectureNumber"].ToString()));
                                    dtFound = new DataTable();
                                    if (result1.Length > 0)
                                        dtFound = result1.CopyToDataTable<DataRow>();

                                    if (dtFound.Rows.Count == 0)
                                    {
                                        // DayId and LectureNumber are compared as byte values
                                        // through Equals, so a row matches only when those columns
                                        // hold byte values.
                                        List<DataRow> rows = dtTimeTable.AsEnumerable()
                                        .Where(myRow => myRow["DivisionId"].ToString().Equals(dtDS.Rows[di]["DivisionId"].ToString()))
                                        .Where(myRow => myRow["DayId"].Equals(byte.Parse(dtDS.Rows[di]["DayId"].ToString())))
                                        .Where(myRow => myRow["LectureNumber"].Equals(byte.Parse(dtDS.Rows[di]["LectureNumber"].ToString())))
                                        .ToList();
                                        // The first row for this division, day and lecture takes
                                        // the teacher and subject of the workload row.
                                        if (rows.Count > 0)
                                        {
                                            rows[0]["EmployeeId"] = dtdivsubnew.Rows[div]["EmployeeId"];
                                            rows[0]["SubjectId"] = dtdivsubnew.Rows[div]["SubjectId"];
                                        }
                                        // AcceptChanges marks the edited rows as unchanged, so
                                        // their row state no longer shows them as modified.
                                        dtTimeTable.AcceptChanges();
                                    }
                                }

                            }
                        }
                    }
                }

                // This is the same write-back as in GenerateTimeTable: a snapshot of the stored
                // rows is read before the delete, then BulkCopyAccess is given the updated
                // dtTimeTable.
                DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);

                this.FillGrid();
                // The progress bar is hidden on both the success path and the failure path.
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure hides the progress bar and is shown. No rows are written after the
                // point of failure.
                progressBar1.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }

        #endregion TimeTable generiation  End;
    }
}
