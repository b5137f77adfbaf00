/*
 * Fills and edits the form's in-memory timetable table dtTimeTable, which every method here reads
 * and writes. Two arrange routines first pick the slots that match the form's filters. They then
 * put a teacher and subject into empty unlocked slots while that teacher's lecture quota is not
 * used up. Finally they redraw the grid and replace the schema's tTimeTable rows in the database
 * with the table. The per-cell actions map a grid cell to a slot through the column Tag
 * (division), row Tag (day) and first cell's Tag (lecture), then clear, lock or unlock that slot,
 * or open a panel of related rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace BeltaRia
{
    public partial class TimeTable : Form
    {
        /// <summary>
        /// Fills empty slots with the subject chosen in SubjectComboBox, taking teachers from the
        /// cached teacher workload. The slots are limited by the organisation, class, division, day
        /// and period filters. Exceptions hide the progress bar and show their message.
        /// </summary>
        public void SubjectWiseArrangeTimeTable()
        {
            try
            {
                DataTable dtSubjectWorkLoad = new DataTable();
                DataTable dtSelectedRows = new DataTable();
                DataSet dsResult2 = new DataSet();
                DataTable dtTeacherWorkLoad = new DataTable();
                DataTable dtTeacherWorkLoad1 = new DataTable();
                DataTable dtTimeTableTemp = new DataTable();
                DataTable dtNoOfLecture = new DataTable();
                ds = (DataSet)AppGlobel.Cache["TimeTableDivision"];
                dtTeacherWorkLoad1 = ds.Tables[0];
                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    DataRow[] dr = ds.Tables[0].Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                    if (dr.Length > 0)
                        dtTeacherWorkLoad1 = dr.CopyToDataTable();
                }

                // With an organisation chosen, the division workload narrows to that organisation
                // and the selected subject; a filter that matches nothing keeps the full table.
                ds = (DataSet)AppGlobel.Cache["TimeTableDivisionWorkLoad"];
                dtSubjectWorkLoad = ds.Tables[0];
                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    DataRow[] dr = dtSubjectWorkLoad.Select("OrgId = " + OrganizationcomboBox.SelectedValue + " And SubjectId=" + SubjectComboBox.SelectedValue);
                    if (dr.Length > 0)
                        dtSubjectWorkLoad = dr.CopyToDataTable();
                }
                // Only the distinct SubjectId values remain, so the loop over k below runs the
                // whole pass once per distinct subject.
                dtSubjectWorkLoad = dtSubjectWorkLoad.DefaultView.ToTable(true, "SubjectId");

                dsResult2 = (DataSet)AppGlobel.Cache["TimeTableTeacherWorkLoad"];
                dtTeacherWorkLoad = dsResult2.Tables[0];
                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    DataRow[] dr = dtTeacherWorkLoad.Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                    if (dr.Length > 0)
                        dtTeacherWorkLoad = dr.CopyToDataTable();
                }
                // Squery is a form field reused by other methods; starting with "1=1" lets every
                // optional filter begin with AND.
                Squery = "1=1 ";
                divId = string.Empty;
                if (ClassComboBox.SelectedIndex > 0)
                {
                    DataTable dtDivision = new DataTable();
                    // The class's division ids are joined into an IN list, for example ids 4 and 7
                    // give "4,7," which is trimmed to "4,7".
                    dtDivision = CF.GetDataSetOLEDB("SELECT Id FRom tDivision Where ClassID=" + long.Parse(ClassComboBox.SelectedValue.ToString())).Tables[0];
                    if (dtDivision.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtDivision.Rows.Count; i++)
                        {
                            divId = divId + dtDivision.Rows[i][0] + ",";
                        }
                        if (divId != "")
                            divId = divId.Substring(0, divId.Length - 1);
                    }
                    Squery = Squery + " AND DivisionId IN (" + divId + ")";
                }
                if (DayComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DayId = " + DayComboBox.SelectedIndex;
                if (PeriodFromTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber >= " + PeriodFromTextBox.Text;
                if (PeriodToTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber <= " + PeriodToTextBox.Text;
                if (DivisionComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DivisionId = " + DivisionComboBox.SelectedValue;
                // dtTimeTableTemp is a copy, so writes to dtTimeTable during the loop do not show
                // in it. If nothing matches, it stays an empty table and the loop does nothing.
                DataRow[] drTemp = dtTimeTable.Select(Squery);
                if (drTemp.Length > 0)
                    dtTimeTableTemp = drTemp.CopyToDataTable();

                int a = 0;
                int l = 0;
                for (int k = 0; k < dtSubjectWorkLoad.Rows.Count; k++)
                {
                    for (int i = 0; i < dtTimeTableTemp.Rows.Count; i++)
                    {
                        if (byte.Parse(dtTimeTableTemp.Rows[i]["LockNo"].ToString()) == 1)
                        {
                            continue;
                        }
                        UpdateProgressBar(1, i + 1);
                        // A result above 1 from TimeOffLecture for this slot's current subject and
                        // teacher makes the code clear a slot of the selected subject in this
                        // division.
                        l = TimeOffLecture(int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString()), byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()), int.Parse(dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()), int.Parse(dtTimeTableTemp.Rows[i]["SubjectId"].ToString()), long.Parse(dtTimeTableTemp.Rows[i]["EmployeeId"].ToString()), 0);
                        if (l > 1)
                        {
                            // The cleared row is the first unlocked row of the division holding
                            // the selected subject on any day and lecture, not necessarily the
                            // slot at i.
                            var rowUpdates = dtTimeTable.AsEnumerable().Where(x => int.Parse(x["DivisionId"].ToString()) == int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString())).Where(x => int.Parse(x["SubjectId"].ToString()) == int.Parse(SubjectComboBox.SelectedValue.ToString())).Where(x => x.Field<byte>("LockNo") == 0).ToList();
                            if (rowUpdates.Count > 0)
                            {
                                rowUpdates[0]["EmployeeId"] = "0";
                                rowUpdates[0]["SubjectId"] = "0";
                                dtTimeTable.AcceptChanges();
                            }

                        }
                        // The emptiness test reads the copy, so it sees the slot as it was before
                        // this pass.
                        if (long.Parse(dtTimeTableTemp.Rows[i]["EmployeeID"].ToString()) == 0 && int.Parse(dtTimeTableTemp.Rows[i]["SubjectId"].ToString()) == 0)
                        {
                            dtSelectedRows = new DataTable();
                            // Candidate teachers are the workload rows for this division and the
                            // selected subject.
                            DataRow[] row3 = dtTeacherWorkLoad.Select("DivisionId = " + dtTimeTableTemp.Rows[i]["DivisionId"].ToString() + " AND SubjectId=" + SubjectComboBox.SelectedValue);
                            if (row3.Length > 0)
                                dtSelectedRows = row3.CopyToDataTable();

                            for (int j = 0; j < dtSelectedRows.Rows.Count; j++)
                            {
                                // Lectures already given are counted in memory and in
                                // tTimeTableDetail. With NoOfLecture 5, three rows in dtTimeTable
                                // and one detail row, a is 4 and 5 - 4 = 1 lecture remains.
                                a = dtTimeTable.Select("SubjectId =" + SubjectComboBox.SelectedValue + " AND EmployeeId =" + dtSelectedRows.Rows[j]["EmployeeID"] + " AND DivisionId=" + int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString())).Length;
                                dtNoOfLecture = CF.GetDataSetOLEDB("Select 1 from tTimeTableDetail Where SubjectId = " + long.Parse(dtSelectedRows.Rows[j]["SubjectId"].ToString()) + " AND EmployeeId = " + long.Parse(dtSelectedRows.Rows[j]["EmployeeID"].ToString()) + " AND TimeTableId IN (Select ID from tTimeTable Where DivisionId=" + int.Parse(dtSelectedRows.Rows[j]["DivisionId"].ToString()) + ")").Tables[0];
                                if (dtNoOfLecture.Rows.Count > 0)
                                    a = a + dtNoOfLecture.Rows.Count;

                                if (int.Parse(dtSelectedRows.Rows[j]["NoOfLecture"].ToString()) - a > 0)
                                {
                                    // The slot is filled only if the selected subject is not
                                    // already there, so after one teacher is placed, later
                                    // teachers j skip this slot.
                                    DataRow[] dr = dtTimeTable.Select("DivisionId = " + dtTimeTableTemp.Rows[i]["DivisionId"].ToString() + " AND SubjectId= " + SubjectComboBox.SelectedValue + " AND DayId=" + byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) + " AND LectureNumber=" + int.Parse(dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()));
                                    DataTable dt = new DataTable();
                                    if (dr.Length > 0)
                                        dt = dr.CopyToDataTable();
                                    if (dt.Rows.Count == 0)
                                    {
                                        // The first unlocked row of the division, day and lecture with
                                        // SubjectId 0 receives the teacher and subject. Locked rows are never
                                        // written here.
                                        var rowUpdates = dtTimeTable.AsEnumerable().Where(x => int.Parse(x["DivisionId"].ToString()) == int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString())).Where(x => x["DayId"].ToString() == dtTimeTableTemp.Rows[i]["DayId"].ToString() && x["LectureNumber"].ToString() == dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()).Where(x => int.Parse(x["SubjectId"].ToString()) == 0).Where(x => x.Field<byte>("LockNo") == 0).ToList();
                                        if (rowUpdates.Count > 0)
                                        {
                                            rowUpdates[0]["EmployeeId"] = dtSelectedRows.Rows[j]["EmployeeId"];
                                            rowUpdates[0]["SubjectId"] = SubjectComboBox.SelectedValue;
                                        }
                                        dtTimeTable.AcceptChanges();
                                    }
                                }
                            }
                        }


                    }
                }

                // The grid is redrawn and the schema's saved rows are read before they are
                // deleted, then dtTimeTable is copied in with those saved rows passed along.
                ShowTimeTable();
                DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            { progressBar1.Visible = false; MessageBox.Show(ex.Message); }


        }

        /// <summary>
        /// Fills empty unlocked slots matching the division, day and period filters with a subject
        /// taught by the division's class teacher. At most one subject is placed per slot.
        /// Exceptions hide the progress bar and show their message.
        /// </summary>
        public void ClassTeacherWiseArrangeTimeTable()
        {
            try
            {
                DataTable dtTeacherWorkLoad = new DataTable();
                DataSet dsResult3 = new DataSet();
                DataTable dtTeacherWorkLoad2 = new DataTable();
                DataTable dtTeacherWorkLoad3 = new DataTable();
                DataRow[] dr;
                DataSet ds1 = new DataSet();
                DataTable dt1 = new DataTable();
                DataTable dtNoOfLecture = new DataTable();
                int z = 0;
                int a = 0;
                long ClassTeacherId = 0;
                // This starts as the same table object as dtTimeTable. It becomes a separate copy
                // of the rows the filter matches, empty when none match.
                DataTable dtTimeTable1 = dtTimeTable;
                ds = (DataSet)AppGlobel.Cache["TimeTableDivision"];
                dtTeacherWorkLoad2 = ds.Tables[0];

                Squery = "1=1 ";
                if (DivisionComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DivisionId = " + DivisionComboBox.SelectedValue;
                if (DayComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DayId = " + DayComboBox.SelectedIndex;
                if (PeriodFromTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber >= " + PeriodFromTextBox.Text;
                if (PeriodToTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber <= " + PeriodToTextBox.Text;
                // Rows matching the filters are copied. With no match an empty clone keeps the
                // columns, so the loop runs zero times.
                dr = dtTimeTable1.Select(Squery);
                if (dr.Length > 0)
                    dtTimeTable1 = dr.CopyToDataTable();
                else
                    dtTimeTable1 = dtTimeTable.Clone();

                ds = (DataSet)AppGlobel.Cache["TimeTableDivisionWorkLoad"];
                dtTeacherWorkLoad = ds.Tables[0];

                dtTeacherWorkLoad = dtTeacherWorkLoad.DefaultView.ToTable(true, "SubjectId");

                dsResult3 = (DataSet)AppGlobel.Cache["TimeTableTeacherWorkLoad"];
                dtTeacherWorkLoad3 = dsResult3.Tables[0];
                Squery1 = "1=1 ";
                if (DivisionComboBox.SelectedIndex > 0)
                    Squery1 = Squery1 + " AND DivisionId = " + DivisionComboBox.SelectedValue;
                // Teacher workload narrows to the chosen division when one is selected; a filter
                // with no match keeps the full table.
                dr = dtTeacherWorkLoad3.Select(Squery1);
                if (dr.Length > 0)
                    dtTeacherWorkLoad3 = dr.CopyToDataTable();

                for (int j = 0; j < dtTimeTable1.Rows.Count; j++)
                {
                    UpdateProgressBar(1, j + 1);
                    z = 0;
                    // Only slots with both EmployeeID and SubjectId 0 are considered, read from
                    // the copy taken before the loop.
                    if (long.Parse(dtTimeTable1.Rows[j]["EmployeeID"].ToString()) == 0 && int.Parse(dtTimeTable1.Rows[j]["SubjectId"].ToString()) == 0)
                    {
                        if (byte.Parse(dtTimeTable1.Rows[j]["LockNo"].ToString()) == 1)
                            continue;
                        ClassTeacherId = 0;
                        // The class teacher comes from tDivision. A missing row, or a value
                        // TryParse cannot read, leaves 0 and the slot is skipped.
                        ds1 = CF.GetDataSetOLEDB("SELECT ClassTeacherId from tDivision Where Id = " + long.Parse(dtTimeTable1.Rows[j]["DivisionId"].ToString()));
                        if (ds1.Tables[0].Rows.Count > 0)
                        {
                            long.TryParse(ds1.Tables[0].Rows[0][0].ToString(), out ClassTeacherId);
                        }
                        if (ClassTeacherId == 0)
                            continue;


                        // Squery now selects the class teacher's workload rows for this division,
                        // one per subject they teach there.
                        Squery = "DivisionId = " + dtTimeTable1.Rows[j]["DivisionId"].ToString() + " AND EmployeeId =" + ClassTeacherId;
                        dr = dtTeacherWorkLoad3.Select(Squery);
                        if (dr.Length > 0)
                            dt1 = dr.CopyToDataTable();
                        else
                            continue;
                        for (int i = 0; i < dt1.Rows.Count; i++)
                        {

                            // A TimeOffLecture result above 1 for this slot, subject and teacher
                            // rules that subject out for the slot.
                            a = TimeOffLecture(int.Parse(dtTimeTable1.Rows[j]["DivisionId"].ToString()), byte.Parse(dtTimeTable1.Rows[j]["DayId"].ToString()), int.Parse(dtTimeTable1.Rows[j]["LectureNumber"].ToString()), int.Parse(dt1.Rows[i]["SubjectId"].ToString()), ClassTeacherId, 0);
                            Squery = Squery + " AND SubjectId = " + int.Parse(dt1.Rows[i]["SubjectId"].ToString());
                            if (a > 1)
                                continue;
                            if (int.Parse(dt1.Rows[i]["NoOfLecture"].ToString()) - dtTimeTable.Select(Squery).Length > 0)
                            {
                                // The quota check counts this teacher's lectures of the subject in
                                // the division, in memory plus tTimeTableDetail. With NoOfLecture
                                // 3, two in memory and one in detail, z is 3 and nothing is
                                // placed.
                                z = dtTimeTable.Select("SubjectId =" + dt1.Rows[i]["SubjectId"].ToString() + " AND EmployeeId =" + ClassTeacherId + " AND DivisionId=" + int.Parse(dtTimeTable1.Rows[j]["DivisionId"].ToString())).Length;
                                dtNoOfLecture = CF.GetDataSetOLEDB("Select 1 from tTimeTableDetail Where SubjectId = " + long.Parse(dt1.Rows[i]["SubjectId"].ToString()) + " AND EmployeeId = " + ClassTeacherId + " AND TimeTableId IN (Select ID from tTimeTable Where DivisionId=" + int.Parse(dtTimeTable1.Rows[j]["DivisionId"].ToString()) + ")").Tables[0];
                                if (dtNoOfLecture.Rows.Count > 0)
                                    z = z + dtNoOfLecture.Rows.Count;

                                if (int.Parse(dt1.Rows[i]["NoOfLecture"].ToString()) - z > 0)
                                {
                                    // The first unlocked row of the same division, day and lecture
                                    // with SubjectId 0 receives the class teacher and subject.
                                    var rowUpdates = dtTimeTable.AsEnumerable().Where(x => int.Parse(x["DivisionId"].ToString()) == int.Parse(dtTimeTable1.Rows[j]["DivisionId"].ToString())).Where(x => x["DayId"].ToString() == dtTimeTable1.Rows[j]["DayId"].ToString() && x["LectureNumber"].ToString() == dtTimeTable1.Rows[j]["LectureNumber"].ToString()).Where(x => int.Parse(x["SubjectId"].ToString()) == 0).Where(x => x.Field<byte>("LockNo") == 0).ToList();
                                    if (rowUpdates.Count > 0)
                                    {
                                        rowUpdates[0]["EmployeeId"] = ClassTeacherId;
                                        rowUpdates[0]["SubjectId"] = dt1.Rows[i]["SubjectId"];

                                    }
                                    dtTimeTable.AcceptChanges();
                                    // Leaving after the first subject that passes both checks
                                    // keeps the slot to one subject, even when no row was updated.
                                    break;
                                }
                            }
                        }

                    }
                }
                // Same save order as the subject-wise routine: redraw, read saved rows, delete
                // them, then bulk copy dtTimeTable.
                ShowTimeTable();
                DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                progressBar1.Visible = false;
            }
            catch (Exception ex)
            { progressBar1.Visible = false; MessageBox.Show(ex.Message); }
        }


        /// <summary>
        /// Clears the teacher and subject of the slot under a grid cell and deletes its
        /// tTimeTableDetail rows. Exceptions are ignored.
        /// </summary>
        private void ErasePeriod(int RowId, int ColId)
        {
            try
            {
                // Locked rows are left out, so a locked slot yields an empty list.
                List<DataRow> rowUpdates = dtTimeTable.AsEnumerable().Where(x => int.Parse(x["DivisionId"].ToString()) == int.Parse(MainDataGridView.Columns[ColId].Tag.ToString()))
                 .Where(x => byte.Parse(x["DayId"].ToString()) == byte.Parse(MainDataGridView.Rows[RowId].Tag.ToString()))
                 .Where(x => int.Parse(x["LectureNumber"].ToString()) == int.Parse(MainDataGridView.Rows[RowId].Cells[0].Tag.ToString()))
                 .Where(x => x.Field<byte>("LockNo") != 1).ToList();
                if (rowUpdates.Count > 0)
                {
                    MainDataGridView.Rows[RowId].Cells[ColId].Value = string.Empty;
                    rowUpdates[0]["EmployeeId"] = "0";
                    rowUpdates[0]["SubjectId"] = "0";
                    dtTimeTable.AcceptChanges();
                    // Column 0 of the row is read as the tTimeTable id whose detail rows are
                    // removed.
                    Squery = "Delete  from tTimeTableDetail Where TimeTableId =" + long.Parse(rowUpdates[0][0].ToString());
                    CF.GetDataSetOLEDB(Squery);
                }
                else 
                {
                    // This message also appears when no row exists for the slot at all, not only
                    // when it is locked.
                    MessageBox.Show("Lecture is Locked !!!");
                    return;
                }      
                // The grid is refilled from the updated table after the cell is blanked.
                MainDataGridView.Rows[RowId].Cells[ColId].Value = "";
                FillGrid();
            }
            catch
            { }

        }
        /// <summary>
        /// Sets LockNo of the slot under a grid cell to SetValue and colours the cell. Exceptions
        /// are ignored.
        /// </summary>
        private void LockPeriod(int RowId, int ColId, int SetValue)
        {
            try
            {
                // Unlike ErasePeriod, this lookup includes locked rows, so a lock can be removed.
                List<DataRow> rowUpdates = dtTimeTable.AsEnumerable().Where(x => int.Parse(x["DivisionId"].ToString()) == int.Parse(MainDataGridView.Columns[ColId].Tag.ToString()))
                 .Where(x => byte.Parse(x["DayId"].ToString()) == byte.Parse(MainDataGridView.Rows[RowId].Tag.ToString()))
                 .Where(x => int.Parse(x["LectureNumber"].ToString()) == int.Parse(MainDataGridView.Rows[RowId].Cells[0].Tag.ToString())).ToList();
                if (rowUpdates.Count > 0)
                {
                    // Value 1 stores the HTML form of purple in LockColour. Any other value stores
                    // 0 there.
                    rowUpdates[0]["LockNo"] = SetValue;
                    if (SetValue == 1)
                        rowUpdates[0]["LockColour"] = ColorTranslator.ToHtml(Color.Purple);
                    else
                        rowUpdates[0]["LockColour"] = 0;
                    dtTimeTable.AcceptChanges();
                }

                // The cell colour changes even when no row matched. A SetValue other than 0 or 1
                // leaves it unchanged; 0 copies the back colour of the row's first cell.
                if (SetValue == 1)
                    MainDataGridView.Rows[RowId].Cells[ColId].Style.BackColor = Color.Purple;

                if (SetValue == 0)
                    MainDataGridView.Rows[RowId].Cells[ColId].Style.BackColor = MainDataGridView.Rows[RowId].Cells[0].Style.BackColor;
            }
            catch
            { }
        }
        /// <summary>
        /// Shows a panel of rows related to the slot under a grid cell, chosen by Mode: same
        /// subject, same teacher, or same division. Exceptions are ignored.
        /// </summary>
        private void ViewPeriod(int RowId, int ColId, string Mode)
        {
            try
            {
                DataTable dt = new DataTable();
                // The slot's first row gives the SubjectId, then all rows with that subject in any
                // division are listed. A slot with SubjectId 0 lists every empty slot.
                if (Mode.Equals("Subject"))
                {
                    dt = new DataTable();
                    DataRow[] dr = dtTimeTable.Select("DivisionId = " + int.Parse(MainDataGridView.Columns[ColId].Tag.ToString()) + " AND DayId=" + byte.Parse(MainDataGridView.Rows[RowId].Tag.ToString()) + " AND LectureNumber=" + byte.Parse(MainDataGridView.Rows[RowId].Cells[0].Tag.ToString()));
                    if (dr.Length > 0)
                    {
                        dt = dr.CopyToDataTable();
                        dr = dtTimeTable.Select("SubjectId=" + int.Parse(dt.Rows[0]["SubjectId"].ToString()));
                        if (dr.Length > 0)
                            dt = dr.CopyToDataTable();
                    }
                }
                else if (Mode.Equals("Teacher"))
                {
                    dt = new DataTable();
                    // Same lookup as Subject mode, keyed on the slot's EmployeeId instead.
                    DataRow[] dr = dtTimeTable.Select("DivisionId = " + int.Parse(MainDataGridView.Columns[ColId].Tag.ToString()) + " AND DayId=" + byte.Parse(MainDataGridView.Rows[RowId].Tag.ToString()) + " AND LectureNumber=" + byte.Parse(MainDataGridView.Rows[RowId].Cells[0].Tag.ToString()));
                    if (dr.Length > 0)
                    {
                        dt = dr.CopyToDataTable();
                        dr = dtTimeTable.Select("EmployeeId=" + long.Parse(dt.Rows[0]["EmployeeId"].ToString()));
                        if (dr.Length > 0)
                            dt = dr.CopyToDataTable();
                    }
                }
                else if (Mode.Equals("Division"))
                {
                    dt = new DataTable();
                    // Division mode lists every row of the column's division, regardless of day or
                    // lecture.
                    DataRow[] dr = dtTimeTable.Select("DivisionId = " + int.Parse(MainDataGridView.Columns[ColId].Tag.ToString()));
                    if (dr.Length > 0)
                    {
                        dt = dr.CopyToDataTable();
                    }
                }
                // Any other Mode, or no match, leaves dt empty and the panel hidden. Otherwise the
                // panel is placed at left 27, top 54 and filled.
                if (dt.Rows.Count > 0)
                {
                    ViewPanel.Top = 54;
                    ViewPanel.Left = 27;
                    ViewPanel.Visible = true;
                    ShowViewTimeTable(dt);
                }
            }
            catch { }
        }
    }
}
