/*
 * Runs the period-swap tools and the weekly lecture report of the timetable form, working on the
 * in-memory table dtTimeTable. Ticking boxes in the remaining-division grid records a replace
 * period and a with period in form fields, with the day, lecture, teacher and subject of each.
 * Clear resets these fields, while Replace and Arrangement read them, so a selection must be made
 * first. Replace checks time-off, locks, blocked periods and teacher clashes, then moves teacher
 * and subject between the two rows and refreshes the grids. Arrangement lists the periods the
 * replace lecture could be swapped into, the report counts lectures per employee id and day, and
 * closing the form writes the table back to the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using Sapphire.Ohu.BaseFramework;
using Sapphire.Ohu.DataAccess.Framework;

namespace BeltaRia
{
    public partial class TimeTable : Form
    {
        /// <summary>
        /// The first checked row fills the "replace" selection and the second fills the "with"
        /// selection. Only a click that ticks a box counts: while the box is edited its edited value is
        /// the new state, otherwise the click turns its value over. Further clicks are ignored until Clear. The row Tag holds the DayId, the
        /// Cells[1] Tag holds the lecture number, and the Columns[2] Tag holds the DivisionId.
        /// </summary>
        private void RemainDivisiondataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The tick state is read from column 0 of the grid's current row, while the values
            // stored below come from the clicked row e.RowIndex.
            DataGridViewCheckBoxCell chkcell = new DataGridViewCheckBoxCell();
            chkcell = (DataGridViewCheckBoxCell)RemainDivisiondataGridView.Rows[this.RemainDivisiondataGridView.CurrentRow.Index].Cells[0];
            // A box whose Value is still null is not counted; Clear sets every box to false, after
            // which an unticked box passes this test on its next click.
            if (chkcell.Value != null && e.ColumnIndex == 0 && (chkcell.IsInEditMode ? Convert.ToBoolean(chkcell.EditedFormattedValue) : !Convert.ToBoolean(chkcell.Value)))
            {
                // The first counted tick fills the replace selection; a later one goes to the with
                // branch below.
                if (string.IsNullOrEmpty(ReplaceThisLabel.Text))
                {
                    // The label joins the Cells[1] and Cells[2] values with a hyphen, e.g. values
                    // 3 and A show as 3-A.
                    ReplaceThisLabel.Text = RemainDivisiondataGridView.Rows[e.RowIndex].Cells[1].Value.ToString() + "-" + RemainDivisiondataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    replaceDayId = int.Parse(RemainDivisiondataGridView.Rows[e.RowIndex].Tag.ToString());
                    replaceLectureNumber = int.Parse(RemainDivisiondataGridView.Rows[e.RowIndex].Cells[1].Tag.ToString());

                    // Finds the timetable row of the grid's division at the picked day and
                    // lecture; DAyId still resolves to DayId because DataRow column names match
                    // case-insensitively, and Field<byte> and Field<int> throw if the columns hold
                    // other types.
                    var timeTableTeacherRecord = (from x in dtTimeTable.AsEnumerable()
                                                  where x.Field<int>("DivisionId") == int.Parse(RemainDivisiondataGridView.Columns[2].Tag.ToString())
                                      && x.Field<byte>("DAyId") == replaceDayId
                                      && x.Field<byte>("LectureNumber") == replaceLectureNumber
                                                  select x).ToList();
                    if (timeTableTeacherRecord.Count > 0)
                    {
                        // When no row matches, the previous ids stay in place.
                        replaceEmpId = long.Parse(timeTableTeacherRecord[0]["EmployeeId"].ToString());
                        replaceSubjectId = int.Parse(timeTableTeacherRecord[0]["SubjectId"].ToString());
                    }
                }
                else if (string.IsNullOrEmpty(WithLabel.Text) && (string.IsNullOrEmpty(ReplaceThisLabel.Text) != string.IsNullOrEmpty(WithLabel.Text)))
                {
                    // Runs only when the replace label is already filled and this one is empty, so
                    // the with period is always the second tick.
                    WithLabel.Text = RemainDivisiondataGridView.Rows[e.RowIndex].Cells[1].Value.ToString() + "-" + RemainDivisiondataGridView.Rows[e.RowIndex].Cells[2].Value.ToString();
                    WithDayId = int.Parse(RemainDivisiondataGridView.Rows[e.RowIndex].Tag.ToString());
                    WithLectureNumber = int.Parse(RemainDivisiondataGridView.Rows[e.RowIndex].Cells[1].Tag.ToString());
                    // Same lookup as for the replace period, keyed on the with day and lecture.
                    var timeTableTeacherRecord = (from x in dtTimeTable.AsEnumerable()
                                                  where x.Field<int>("DivisionId") == int.Parse(RemainDivisiondataGridView.Columns[2].Tag.ToString())
                                      && x.Field<byte>("DAyId") == WithDayId
                                      && x.Field<byte>("LectureNumber") == WithLectureNumber
                                                  select x).ToList();
                    if (timeTableTeacherRecord.Count > 0)
                    {
                        withEmpId = long.Parse(timeTableTeacherRecord[0]["EmployeeId"].ToString());
                        WithSubjectId = int.Parse(timeTableTeacherRecord[0]["SubjectId"].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Resets both selections so the next two ticks start a new pair, and empties the
        /// arrangement list. replaceSubjectId and WithSubjectId are not reset here; they change
        /// only when a later tick finds a matching timetable row.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            ReplaceThisLabel.Text = "";
            WithLabel.Text = "";
            replaceDayId = 0;
            replaceLectureNumber = 0;
            WithDayId = 0;
            WithLectureNumber = 0;
            replaceEmpId = 0;
            withEmpId = 0;
            // Each box is set to false rather than null, which the tick test in
            // RemainDivisiondataGridView_CellContentClick needs in order to count the next click.
            for (Int32 i = 0; i < RemainDivisiondataGridView.Rows.Count; i++)
            {
                RemainDivisiondataGridView.Rows[i].Cells[0].Value = false;
            }
            RemainTeacherdataGridView.DataSource = null;
        }
      
        /// <summary>
        /// Swaps the teacher and subject of the replace and with periods of the selected division
        /// in dtTimeTable. When RemainReplace is set, it instead moves the replace lecture into the
        /// with period and empties the replace period. Every check that fails shows a message and
        /// returns before any row is edited.
        /// </summary>
        private void ReplaceButton_Click(object sender, EventArgs e)
        {
            // Any exception, such as parsing an empty DivisionComboBox selection or a byte.Parse
            // of a value above 255, is swallowed by the empty catch with no message.
            try
            {
                DataTable dtEmployee = new DataTable();
                long empId = 0;
                DataTable dtSearch = new DataTable();
                DataRow[] dr;
                long subjectId = 0;
                int CheckStatus = 0;

                //-------GRID 2 
                CheckStatus = TimeOffLecture(int.Parse(DivisionComboBox.SelectedValue.ToString()), byte.Parse(WithDayId.ToString()), byte.Parse(WithLectureNumber.ToString()), replaceSubjectId, replaceEmpId, 0);
                // The first check asks TimeOffLecture about the replace teacher and subject at the
                // with period, where the swap would place them; a result of 1 or more stops the
                // swap.
                if (CheckStatus >= 1)
                {
                    MessageBox.Show("TimeOff set so lecture not Set at this position");
                    return;
                }

                //-------GRID 1 
                CheckStatus = TimeOffLecture(int.Parse(DivisionComboBox.SelectedValue.ToString()), byte.Parse(replaceDayId.ToString()), byte.Parse(replaceLectureNumber.ToString()), WithSubjectId, withEmpId, 0);
                // The second check is the mirror case: the with teacher and subject at the replace
                // period.
                if (CheckStatus >= 1)
                {
                    MessageBox.Show("TimeOff set so lecture not Set at this position");
                    return;
                }
               
                // this check for  is Employee Is Engaged and Lecture is locked
                // if  lecture is locked it can not be change
                //-------GRID 1 
                dr = dtTimeTable.Select("DivisionId = " + int.Parse(DivisionComboBox.SelectedValue.ToString()) + " AND DayId=" + WithDayId + " And LectureNumber=" + WithLectureNumber);
                // When no row of the division sits at the with period, dtSearch stays an empty
                // table and the lock, block and engagement checks are skipped.
                if (dr.Length > 0)
                    dtSearch = dr.CopyToDataTable();
                if (dtSearch.Rows.Count > 0)
                {

                    if (dtSearch.Rows[0]["LockNo"].ToString() == "1")
                    {
                        MessageBox.Show("Lecture Is Locked");
                        return;
                    }

                    // An EmployeeId of -1 marks a blocked period that cannot receive a lecture.
                    if (dtSearch.Rows[0]["EmployeeId"].ToString() == "-1")
                    {
                        MessageBox.Show("Lecture Is Blocked");
                        return;
                    }

                    //-------GRID 2 
                    dr = dtTimeTable.Select("EmployeeId = " + replaceEmpId + " AND DayId=" + WithDayId + " And LectureNumber=" + WithLectureNumber);
                    // This search has no DivisionId term, so the replace teacher counts as engaged
                    // if any division has them at the with period; a replaceEmpId of 0 skips the
                    // check.
                    dtEmployee = new DataTable();
                    if (dr.Length > 0)
                        dtEmployee = dr.CopyToDataTable();
                    if (dtEmployee.Rows.Count > 0 && replaceEmpId!=0)
                    {
                        MessageBox.Show("Employee Is Engaged");
                        return;
                    }
                }

                // Finds the unlocked replace row of the division; a locked row yields no match and
                // is handled in the else branch below.
                dr = dtTimeTable.AsEnumerable().Where(x => x.Field<int>("DivisionId") == int.Parse(DivisionComboBox.SelectedValue.ToString())
                                              && x.Field<byte>("DAyId") == replaceDayId
                                              && x.Field<byte>("LectureNumber") == replaceLectureNumber
                                              && x.Field<byte>("LockNo") != 1).ToArray();
                if (dr.Length > 0)
                {
                    // In swap mode the replace row takes the with row's teacher and subject from
                    // dtSearch, and its own old values are kept in empId and subjectId for the
                    // with row. If dtSearch is empty, dtSearch.Rows[0] throws before any
                    // assignment and the catch ends the handler with nothing changed.
                    if (!RemainReplace)
                    {
                        if (!(long.Parse(dr[0]["EmployeeId"].ToString()) == -1))
                        {
                            empId = long.Parse(dr[0]["EmployeeId"].ToString());
                            subjectId = int.Parse(dr[0]["SubjectId"].ToString());
                            dr[0]["EmployeeId"] = dtSearch.Rows[0]["EmployeeId"].ToString();
                            dr[0]["SubjectId"] = dtSearch.Rows[0]["SubjectId"].ToString();
                        }
                        else
                        {
                            MessageBox.Show("Lecture Is Blocked");
                            return;

                        }

                    }
                    else
                    {
                        // With RemainReplace set, the clicked replace teacher and subject are
                        // carried over and the replace row is emptied to 0 and 0.
                        empId = replaceEmpId;
                        subjectId = replaceSubjectId;
                        dr[0]["EmployeeId"] = 0;
                        dr[0]["SubjectId"] = 0;
                    }

                    // AcceptChanges only commits the edit in memory; the database is written when
                    // the form closes.
                    dtTimeTable.AcceptChanges();

                }
                else
                {
                    // In move mode the clicked teacher and subject still go to the with period,
                    // while the locked or missing replace row stays as it is.
                    if (RemainReplace)
                    {
                        empId = replaceEmpId;
                        subjectId = replaceSubjectId;
                    }
                    // A locked replace period keeps its lecture, so the with period keeps its own.
                    else if (replaceDayId != 0)
                    {
                        MessageBox.Show("Lecture Is Locked");
                        return;
                    }

                }
                // With no replace period picked (replaceDayId 0) and RemainReplace false, empId
                // and subjectId stay 0, so the with row below is set to 0 and 0. RemainReplace is
                // cleared so move mode applies to one Replace only.
                RemainReplace = false;

                // Writes the saved teacher and subject into the unlocked with row; in swap mode
                // this completes the exchange, e.g. teacher 5 at replace and teacher 9 at with end
                // as 9 and 5.
                dr = dtTimeTable.AsEnumerable().Where(x => x.Field<int>("DivisionId") == int.Parse(DivisionComboBox.SelectedValue.ToString())
                                && x.Field<byte>("DayId") == byte.Parse(WithDayId.ToString())
                                && x.Field<byte>("LectureNumber") == byte.Parse(WithLectureNumber.ToString())
                                && x.Field<byte>("LockNo") != 1).ToArray();
                if (dr.Length > 0)
                {
                    dr[0]["EmployeeId"] = empId;
                    dr[0]["SubjectId"] = subjectId;
                    dtTimeTable.AcceptChanges();
                }

                // FillGrid rebuilds the main grid from dtTimeTable, and the refresh handler is
                // called directly with null arguments to update the remaining grids.
                FillGrid();
                SearchdataGridView.Cursor = Cursors.Default;
                MainDataGridView.Cursor = Cursors.Default;
                UpdateReaminButton_Click(null, null);

            }
            catch
            {
            }


        }

        /// <summary>
        /// Lists the periods of the remaining-division grid that the replace lecture could be
        /// swapped with, as day-lecture labels in RemainTeacherdataGridView. The LockNo column of
        /// dtTemp is a pass marker here: 0 for rows from the first pass, 1 for rows that also pass
        /// the second.
        /// </summary>
        private void ArrangementButton_Click(object sender, EventArgs e)
        {
            DataTable dtTemp = new DataTable();
            DataTable dtEmployee = new DataTable();
            DataTable dt = new DataTable();
            DataTable dtSearch = new DataTable();
            Int32 rowCount = 0, checkStatus = 0;
            DataRow[] dr;
            DataRow drSearch = dtTemp.NewRow();
            try
            {
                dtTemp.Columns.Add("DayId", typeof(byte));
                dtTemp.Columns.Add("LectureNumber", typeof(byte));
                dtTemp.Columns.Add("LockNo", typeof(byte));
                dt.Columns.Add("DayName", typeof(string));

                // First pass: a grid period becomes a candidate when it has unlocked lectures in
                // any division and none of them belongs to the replace teacher; with replaceEmpId
                // 0, no candidate is added.
                for (Int32 i = 0; i < RemainDivisiondataGridView.Rows.Count; i++)
                {
                    dr = dtTimeTable.Select(" DayId=" + RemainDivisiondataGridView.Rows[i].Tag + " And LectureNumber=" + RemainDivisiondataGridView.Rows[i].Cells[1].Tag + " AND LockNo=0");
                    dtSearch = new DataTable();
                    if (dr.Length > 0)
                        dtSearch = dr.CopyToDataTable();
                    if (dtSearch.Rows.Count > 0)
                    {
                        dr = dtSearch.Select("EmployeeId = " + replaceEmpId + " AND DayId=" + RemainDivisiondataGridView.Rows[i].Tag + " And LectureNumber=" + RemainDivisiondataGridView.Rows[i].Cells[1].Tag);
                        dtEmployee = new DataTable();
                        if (dr.Length > 0)
                            dtEmployee = dr.CopyToDataTable();
                        if (dtEmployee.Rows.Count == 0 && replaceEmpId != 0)
                        {
                            drSearch = dtTemp.NewRow();
                            drSearch["DayId"] = RemainDivisiondataGridView.Rows[i].Tag;
                            drSearch["LectureNumber"] = RemainDivisiondataGridView.Rows[i].Cells[1].Tag;
                            drSearch["LockNo"] = 0;
                            dtTemp.Rows.Add(drSearch);
                        }
                    }
                }
                // The count is taken before the second loop, so the rows that loop appends to
                // dtTemp are not examined again.
                rowCount = dtTemp.Rows.Count;

                for (Int32 i = 0; i < rowCount; i++)
                {
                    // The second pass is limited to the selected division, and skips blocked
                    // periods (EmployeeId below 0) and locked ones. The replace teacher must be
                    // free of time-off at the candidate. The candidate's teacher must be free of
                    // time-off and of lectures at the replace period, where the swap moves it.
                    dr = dtTimeTable.Select("DivisionId=" + DivisionComboBox.SelectedValue.ToString() + " AND DayId=" + dtTemp.Rows[i][0].ToString() + " And LectureNumber=" + dtTemp.Rows[i][1].ToString() + " And EmployeeId >=0 And LockNo=0");
                    dtSearch = new DataTable();
                    if (dr.Length > 0)
                        dtSearch = dr.CopyToDataTable();
                    if (dtSearch.Rows.Count > 0)
                    {
                        checkStatus = TimeOffLecture(int.Parse(DivisionComboBox.SelectedValue.ToString()), byte.Parse(dtTemp.Rows[i][0].ToString()), int.Parse(dtTemp.Rows[i][1].ToString()), replaceSubjectId, replaceEmpId, 0);
                        if (checkStatus == 0)
                        {
                            checkStatus = TimeOffLecture(int.Parse(DivisionComboBox.SelectedValue.ToString()), byte.Parse(replaceDayId.ToString()), replaceLectureNumber, int.Parse(dtSearch.Rows[0]["SubjectId"].ToString()), long.Parse(dtSearch.Rows[0]["EmployeeId"].ToString()), 0);
                            if (checkStatus == 0)
                            {
                                dr = dtTimeTable.Select("EmployeeId = " + dtSearch.Rows[0]["EmployeeId"].ToString() + " AND DayId=" + replaceDayId + " And LectureNumber=" + replaceLectureNumber);
                                dtEmployee = new DataTable();
                                if (dr.Length > 0)
                                    dtEmployee = dr.CopyToDataTable();
                                // This test uses replaceEmpId > 0 where the first pass used != 0;
                                // a candidate that passes is appended again with marker 1.
                                if (dtEmployee.Rows.Count == 0 && replaceEmpId > 0)
                                {
                                    drSearch = dtTemp.NewRow();
                                    drSearch["DayId"] = dtTemp.Rows[i][0].ToString();
                                    drSearch["LectureNumber"] = dtTemp.Rows[i][1].ToString();
                                    drSearch["LockNo"] = 1;
                                    dtTemp.Rows.Add(drSearch);
                                }
                            }
                        }
                    }
                }
                // Dropping the marker-0 rows leaves only the candidates that passed both passes.
                DataRow[] rr = dtTemp.Select("LockNo = 0");
                foreach (var r in rr)
                {
                    dtTemp.Rows.Remove(r);
                }

                for (Int32 i = 0; i < dtTemp.Rows.Count; i++)
                {
                    drSearch = dt.NewRow();
                    // DayId n maps to DayNames[n - 1], which starts at Sunday, so DayId 2 with
                    // lecture 4 shows as Mon-4 in an English culture; a DayId outside 1 to 7
                    // throws, and the catch leaves the grid unchanged.
                    drSearch["DayName"] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[int.Parse(dtTemp.Rows[i][0].ToString()) - 1].Substring(0, 3) + "-" + dtTemp.Rows[i][1].ToString();
                    dt.Rows.Add(drSearch);
                }
                RemainTeacherdataGridView.DataSource = dt;
            }
            catch
            {

            }

        }


        /// <summary>
        /// Builds an employee-by-day table of lecture counts under the class, division, day and
        /// period filters and shows it in ReportPanel, with teacher names in place of ids.
        /// </summary>
        private void employeeWeeklyLectureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtEmployee = new DataTable();

                DataTable dtSrc = new DataTable();
                DataTable dtClassDivision = new DataTable();
                DataRow drDest;

                dtSrc.Columns.Add("EmployeeId", typeof(long));
                dtSrc.Columns.Add("DayId", typeof(int));
                dtSrc.Columns.Add("Count", typeof(int));


                // Squery and divId are form fields rebuilt on each run; the 1=1 start lets every
                // filter be appended with AND.
                Squery = "1=1 ";
                divId = string.Empty;
                if (ClassComboBox.SelectedIndex > 0)
                {
                    // The class's division ids come from the database; e.g. divisions 4 and 7 give
                    // 4,7 once the trailing comma is cut.
                    dtClassDivision = CF.GetDataSetOLEDB("SELECT Id FRom tDivision Where ClassID=" + Convert.ToInt64(ClassComboBox.SelectedValue)).Tables[0];
                    if (dtClassDivision.Rows.Count > 0)
                    {

                        for (Int32 i = 0; i < dtClassDivision.Rows.Count; i++)
                        {
                            divId += dtClassDivision.Rows[i][0].ToString() + ",";
                        }
                        if(divId!="")
                            divId = divId.Substring(0, divId.Length - 1);
                    }
                    // A class with no divisions yields IN (0).
                    Squery = Squery + " AND DivisionId IN (" + (divId == "" ? "0" : divId) + ")";
                }
                if (DivisionComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DivisionId = " + DivisionComboBox.SelectedValue;
                // The combo index itself is used as the DayId, so index 1 filters DayId 1.
                if (DayComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DayId = " + DayComboBox.SelectedIndex;
                // The period boxes are pasted into the filter as typed; text that is not a number
                // makes Select throw, and the catch shows no report.
                if (PeriodFromTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber >= " + PeriodFromTextBox.Text;
                if (PeriodToTextBox.Text != "")
                    Squery = Squery + " AND LectureNumber <= " + PeriodToTextBox.Text;

                DataRow[] dr = dtTimeTable.Select(Squery);
                // When the filters match no row, the report falls back to the whole dtTimeTable
                // rather than showing an empty table.
                if (dr.Length > 0)
                    dtEmployee = dr.CopyToDataTable();
                else
                    dtEmployee = dtTimeTable;



                // Groups on the boxed EmployeeId and DayId values, which compare by value, so each
                // pair gives one count.
                var query = (from row in dtEmployee.AsEnumerable()
                             group row by new { EmployeeId = row["EmployeeId"], DayId = row["DayId"] } into grp
                             select new
                             {
                                 EmployeeId = grp.Key.EmployeeId,
                                 DayId = grp.Key.DayId,
                                 Count = grp.Count()
                             });

                foreach (var p in query)
                {
                    dtSrc.Rows.Add(p.EmployeeId, p.DayId, p.Count);

                }


                DataTable dtResult = new DataTable();

                dtResult.Columns.Add("EmployeeId", typeof(string));
                dtResult.Columns.Add("Mon", typeof(int));
                dtResult.Columns.Add("Tue", typeof(int));
                dtResult.Columns.Add("Wed", typeof(int));
                dtResult.Columns.Add("Thu", typeof(int));
                dtResult.Columns.Add("Fri", typeof(int));
                dtResult.Columns.Add("Sat", typeof(int));


                // One result row is made per distinct EmployeeId, except -2, with all six day
                // counts starting at 0.
                DataTable dtView = dtSrc.DefaultView.ToTable(true, "EmployeeId");
                for (Int32 i = 0; i < dtView.Rows.Count; i++)
                {
                    if (!dtView.Rows[i][0].ToString().Equals("-2")) {
                        drDest = dtResult.NewRow();
                        drDest[0] = dtView.Rows[i][0].ToString();
                        drDest[1] = 0;
                        drDest[2] = 0;
                        drDest[3] = 0;
                        drDest[4] = 0;
                        drDest[5] = 0;
                        drDest[6] = 0;
                        dtResult.Rows.Add(drDest);
                    }
                }

                // DayId j from 2 to 7 goes to column j - 1, so DayId 2 fills Mon and DayId 7 fills
                // Sat; DayId 1 has no column and its count is dropped. E.g. a source row (12, 3,
                // 5) sets Tue of employee 12 to 5.
                for (Int32 i = 0; i < dtSrc.Rows.Count; i++)
                {
                    for (Int32 k = 0; k < dtResult.Rows.Count; k++)
                    {
                        if (dtResult.Rows[k][0].ToString() == dtSrc.Rows[i][0].ToString())
                        {

                            for (Int32 j = 2; j <= 8; j++)
                            {
                                if (dtSrc.Rows[i][1].ToString().Equals(j.ToString()))
                                {
                                    var query2 = (from x in dtResult.AsEnumerable().Where(x => x.Field<string>("EmployeeId") == dtSrc.Rows[i][0].ToString()) select x);
                                    if (query2.ToList().Count != 0)
                                    {
                                        // query2 finds the same row as dtResult.Rows[k]; the count
                                        // string is converted to int by the column.
                                        query2.ToList()[0][j - 1] = dtSrc.Rows[i][2].ToString();

                                        dtResult.AcceptChanges();
                                    }

                                }
                            }
                        }
                    }
                }


                // Teacher names come from the cached TimeTableTeacher data set; if that entry is
                // missing, ds is null and the catch shows no report.
                ds = AppGlobel.Cache["TimeTableTeacher"] as DataSet;
                string EmployeeId = string.Empty;
                dtEmployee = ds.Tables[0];
                foreach (DataRow drResult in dtResult.Rows)
                {
                    EmployeeId = drResult["EmployeeId"].ToString();
                    // Each id cell is overwritten by the first TeacherName whose EmployeeId text
                    // matches.
                    drResult["EmployeeId"] = (from p in dtEmployee.AsEnumerable().Where(x => x["EmployeeId"].ToString() == EmployeeId)
                                              select p["TeacherName"].ToString()).FirstOrDefault();
                    dtResult.AcceptChanges();
                }

                // The panel is placed at a fixed spot on the form before the table is bound.
                this.ReportPanel.Visible = true;
                ReportPanel.Top = 199;
                ReportPanel.Left = 27;
                ReportdataGridView.DataSource = dtResult;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies each formatted cell value into its tooltip so text cut off by the column width
        /// can be read; a null value leaves the tooltip as it was.
        /// </summary>
        private void MainDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null)
            {
                var dataGridViewCell = this.MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dataGridViewCell.ToolTipText = e.Value.ToString();
            }
        }

        /// <summary>
        /// Persists the timetable by deleting every row of the current schema and bulk-copying the
        /// whole in-memory table. The delete must come first or the rows would be stored twice; if the
        /// copy fails, the saved rows are copied back.
        /// </summary>
        private void TimeTable_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The saved rows must be read here, before the delete, because afterwards they no
            // longer exist in the database.
            DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
            CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
            CF.BulkCopyAccess(this.dtTimeTable, "tTimeTable", dtSaved);
            
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit Dispose and not from a
        /// finalizer, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
