/*
 * Handles mouse-driven editing of a timetable grid whose columns are divisions (column Tag holds
 * DivisionId) and whose rows are periods (row Tag holds DayId, and the Tag of cell 0 holds
 * LectureNumber). A click in the search grid records the picked teacher row in DragRow and
 * DragCol. The next mouse-up on the main grid then acts according to the checked menu mode: it
 * places a lecture, adds a teacher to an occupied lecture, locks or unlocks a period, or swaps two
 * periods. Each edit changes the in-memory dtTimeTable first, then the schema's tTimeTable rows
 * are replaced in the database and FillGrid redraws. The remain panel buttons filter dtTimeTable
 * and pass the rows to ShowRemainTimeTable or ShowRemainTeacherTimeTable.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace BeltaRia
{
    public partial class TimeTable : Form
    {

        //////////*************************MouseUp Event Of MainDataGrid********************/////////
   
        #region MainDataGridView_CellMouseUp

        private void MainDataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The whole handler runs inside a try whose catch shows the error, so any parse failure, a
            // missing Tag or a failed save ends the action with its message. A header (index -1) is
            // no cell and does nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            try
            {
                // Starts as an empty table so the Rows.Count clash check below reads zero when the
                // Select found nothing.
                DataTable dt = new DataTable();

                int cnt = 0;

                // This is an else-if chain, so when several menu items are checked, only the first
                // one in this order acts: drag and drop, add in same lecture, set lock, unset
                // lock, replace cell.
                if (drageAndDropModeToolStripMenuItem.Checked)
                {
                    // An empty cell holds an empty string. A null Value would throw here and end
                    // in the catch.
                    if (!string.IsNullOrEmpty(MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        MessageBox.Show("Period is Busy");
                        return;
                    }
                    // Nothing picked in the search grid (DragRow -1 after a drop): nothing to place.
                    if (DragRow < 0) return;


                    // Remain is the number of lectures still to place for this teacher row, so a
                    // value of 0 or below blocks the placement.
                    if (!(int.Parse(SearchdataGridView.Rows[DragRow].Cells["Remain"].Value.ToString()) > 0))
                    {
                        MessageBox.Show("All Lecture Given For Teacher"); return;
                    }
                    // The teacher row's DivisionId must equal the Tag of the column that was
                    // released on.
                    if (!(int.Parse(SearchdataGridView.Rows[DragRow].Cells["DivisionId"].Value.ToString()) == int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString())))
                    {
                        MessageBox.Show("Wrong Division ! Check The Division "); return;
                    }

                    // This Select has no DivisionId term, so a teacher already placed at this day
                    // and lecture in any division blocks the drop.
                    DataRow[] dr = dtTimeTable.Select("EmployeeId = " + SearchdataGridView.Rows[DragRow].Cells["EmployeeId"].Value + " AND DayId=" + MainDataGridView.Rows[e.RowIndex].Tag + " And LectureNumber=" + MainDataGridView.Rows[e.RowIndex].Cells[0].Tag);
                    // CopyToDataTable throws on an empty row set, so it is called only when the
                    // Select returned rows.
                    if (dr.Length > 0)
                        dt = dr.CopyToDataTable();
                    if (dt.Rows.Count > 0)
                    {
                        MessageBox.Show("Employee is Engaged "); return;
                    }

                    //if Time Off for existing lecture
                    cnt = TimeOffLecture(int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString()), Byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString()), int.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString()), int.Parse(SearchdataGridView.Rows[DragRow].Cells["SubjectId"].Value.ToString()), long.Parse(SearchdataGridView.Rows[DragRow].Cells["EmployeeId"].Value.ToString()), 0);
                    // TimeOffLecture returns a count, and any result of 1 or more means a time-off
                    // entry matches this division, day, lecture, subject and employee.
                    if (cnt >= 1)
                    {
                       
                        MessageBox.Show("Time off so lecture not set"); return;
                    }
                    /////////////////////

                    var rs = from r in dtTimeTable.AsEnumerable()
                             where r.Field<int>("DivisionId") == int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString())
                             where r.Field<byte>("DAyId") == byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString())
                             where r.Field<byte>("LectureNumber") == byte.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString())
                             where r.Field<byte>("LockNo") != 1
                             select r;
                    // Only rows whose LockNo is not 1 are candidates. An empty list means either
                    // the slot is locked or dtTimeTable has no row for it, and both cases show the
                    // locked message.
                    var lst = rs.ToList();
        

                    if (lst.Count > 0)
                    {
                        SearchdataGridView.Columns["EmployeeId"].Visible = true;
                        SearchdataGridView.Columns["SubjectId"].Visible = true;
                        // Only the first matching row takes the new EmployeeId and SubjectId, even
                        // if the query returned more than one.
                        lst[0]["EmployeeId"] = SearchdataGridView.Rows[DragRow].Cells["EmployeeId"].Value.ToString();
                        lst[0]["SubjectId"] = SearchdataGridView.Rows[DragRow].Cells["SubjectId"].Value.ToString();

                        SearchdataGridView.Columns["EmployeeId"].Visible = false;
                        SearchdataGridView.Columns["SubjectId"].Visible = false;

                        // Commits the edit in memory before the table is written back by the save
                        // below.
                        dtTimeTable.AcceptChanges();
                    }
                    else
                    {
                        //if lecture was locked !!
                        MessageBox.Show("Lecture is locked !!!"); return;
                    }

                    DataTable dtcode = new DataTable();

                    // Refreshes the ds field from the cache. If the entry is not a DataSet, the as
                    // cast gives null and ds.Tables throws into the catch.
                    ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;

                    // Table 0 of the cached workload set maps a division, subject and employee to
                    // the Code text that the cell displays.
                    DataRow[] dr1 = ds.Tables[0].Select("DivisionId = " + MainDataGridView.Columns[e.ColumnIndex].Tag + " AND SubjectId=" + SearchdataGridView.Rows[DragRow].Cells["SubjectId"].Value.ToString() + " AND EmployeeId=" + SearchdataGridView.Rows[DragRow].Cells["EmployeeId"].Value.ToString());
                    if (dr1.Length > 0)
                    {
                        dtcode = dr1.CopyToDataTable();
                        MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtcode.Rows[0]["Code"].ToString();
                        // DragRow is cleared only when a Code was found. Otherwise the pick stays
                        // active for another drop.
                        DragRow = -1;
             
                   }

                    // The search grid handler set both grids to the wait cursor when the pick was
                    // made, and this restores them.
                    SearchdataGridView.Cursor = Cursors.Default;
                    MainDataGridView.Cursor = Cursors.Default;

                    // Saving works by deleting every row of the current TimeTableSchemaId and bulk
                    // copying the whole of dtTimeTable back. If the bulk copy fails after the
                    // delete, the schema's saved rows are copied back and the catch shows the error.
                    DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                    CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                    CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                    FillGrid();
                }


                else if (addInSameLectureToolStripMenuItem.Checked)
                {
                    // This mode only adds to an occupied lecture, so an empty target cell is
                    // refused.
                    if (string.IsNullOrEmpty(MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()))
                    {
                        MessageBox.Show("can not add employee when lecture is empty in AddInSameLecture Mode ON!");
                        return;
                    }
                    // Nothing picked in the search grid (DragRow -1 after a drop): nothing to place.
                    if (DragRow < 0) return;

                    if (!(int.Parse(SearchdataGridView.Rows[DragRow].Cells["Remain"].Value.ToString()) > 0))
                    {
                        MessageBox.Show("All Lecture Given For Teacher"); return;
                    }
                    if (!(int.Parse(SearchdataGridView.Rows[DragRow].Cells["DivisionId"].Value.ToString()) == int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString())))
                    {
                        MessageBox.Show("Wrong Division ! Check The Division "); return;
                    }

                 

                    //if Time Off for new lecture
                    cnt = TimeOffLecture(int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString()), Byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString()), int.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString()), int.Parse(SearchdataGridView.Rows[DragRow].Cells["SubjectId"].Value.ToString()), long.Parse(SearchdataGridView.Rows[DragRow].Cells["EmployeeId"].Value.ToString()), 0); 
                    // Unlike drag and drop mode, this mode does not check whether the teacher is
                    // engaged in another division at the same period.
                    if (cnt >= 1)
                    {
                        MessageBox.Show("Time off so lecture not set"); return;
                    }
                    /////////////////////

                    //for this class time table!!
                    dt = CF.GetDataSetOLEDB("Select Id From tTimeTable where divisionId =" + int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString()) + " AND DayId=" + Byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString()) + " AND LectureNumber=" + Byte.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString()) + " AND TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];

                    // The Id is read from the stored tTimeTable row for this slot and schema. The
                    // extra teacher is kept in tTimeTableDetail, not in dtTimeTable, and the
                    // insert happens only if that stored row exists.
                    if (dt.Rows.Count > 0)
                    {
                        int ttId = 0;
                        ttId = int.Parse(dt.Rows[0][0].ToString());


                        // The result of this query is not used.
                        dt = CF.GetDataSetOLEDB("Select 1 from tTimeTableDetail Where TimeTableId=" + ttId + "").Tables[0];
                        // The values are positional: TimeTableId, EmployeeId, SubjectId and 0, in
                        // the table's column order.
                        CF.GetDataSetOLEDB("Insert Into tTimeTableDetail Values (" + ttId + "," + long.Parse(SearchdataGridView.Rows[DragRow].Cells["EmployeeId"].Value.ToString()) + "," + int.Parse(SearchdataGridView.Rows[DragRow].Cells["SubjectId"].Value.ToString()) + ",0)");
                    }


                    // This query has no LockNo filter, so a locked slot still gets marked here.
                    var rs = from r in dtTimeTable.AsEnumerable()
                             where r.Field<int>("DivisionId") == int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString())
                             where r.Field<byte>("DAyId") == byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString())
                             where r.Field<byte>("LectureNumber") == byte.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString())
                             select r;

                    var lst = rs.ToList();
                    if (lst.Count > 0)
                    {
                        // LockNo 2 is not 1, so the row still passes the LockNo != 1 filter used
                        // in drag and drop mode and replace mode.
                        lst[0]["LockNo"] = 2;
                        dtTimeTable.AcceptChanges();
                    }


                    DataTable dtcode = new DataTable();

                    ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;

                    DataRow[] dr1 = ds.Tables[0].Select("DivisionId = " + MainDataGridView.Columns[e.ColumnIndex].Tag + " AND SubjectId=" + SearchdataGridView.Rows[DragRow].Cells["SubjectId"].Value.ToString() + " AND EmployeeId=" + SearchdataGridView.Rows[DragRow].Cells["EmployeeId"].Value.ToString());
                    if (dr1.Length > 0)
                    {
                        dtcode = dr1.CopyToDataTable();
                        // The new Code is appended after a slash, so a cell showing "MTH" becomes
                        // "MTH/PHY" when the added pair's Code is "PHY".
                        MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "/" + dtcode.Rows[0]["Code"].ToString();
                    }
                    // Unlike drag and drop mode, the pick is cleared here whether or not a Code
                    // was found.
                    DragRow = -1; DragCol = -1;
                    SearchdataGridView.Cursor = Cursors.Default;
                    MainDataGridView.Cursor = Cursors.Default;
                    
                    // Uses the same delete-and-bulk-copy save as drag and drop mode.
                    DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                    CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                    CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                    FillGrid();
                }


                    //setLockToolStripMenuItem
                else if (setLockToolStripMenuItem.Checked)
                {
                    // LockPeriod receives 1 to lock, and the purple background marks the locked
                    // cell on screen.
                    LockPeriod(e.RowIndex, e.ColumnIndex, 1);
                    MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Purple;
                    // -2 matches no index that HitTest reports (HitTest gives -1 outside cells),
                    // so the position recorded by MouseClick is cleared.
                    currentMouseOverRow = -2; 
                    currentMouseOverCol = -2;


                }
                else if (unSetLockToolStripMenuItem.Checked)
                {
                    LockPeriod(e.RowIndex, e.ColumnIndex, 0);
                    // Restores the background by copying the colour of column 0 in the same row.
                    MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = MainDataGridView.Rows[e.RowIndex].Cells[0].Style.BackColor;
                    currentMouseOverRow = -2;
                    currentMouseOverCol = -2;



                }
                else if (replaceCellModeToolStripMenuItem.Checked)
                {

                    DataTable dt2 = new DataTable();

                    long emp = 0; int subject = 0;
                    // Only a right-button release acts in this mode. MouseClick suppresses the
                    // context menu in this mode, so the right button is free for the swap.
                    if (e.Button == MouseButtons.Right)
                    {
                        // DragDivision, DragDay and DragLectureNumber hold the source period as
                        // strings and are parsed at each use.
                        if (!(int.Parse(DragDivision) == int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString())))
                        {
                            MessageBox.Show("Wrong Division ! Check The Division "); return;
                        }



                        // dt is a copy of the source row, so later edits to dtTimeTable do not
                        // change the values read from it.
                        DataRow[] dr = dtTimeTable.Select("DivisionId = " + int.Parse(DragDivision) + " AND DayId=" + Byte.Parse(DragDay) + " And LectureNumber=" + Byte.Parse(DragLectureNumber));
                        if (dr.Length > 0) dt = dr.CopyToDataTable();

                        if (dt.Rows.Count > 0)
                        {
                            //to replace value of this employee!

                            DataRow[] dr2 = dtTimeTable.Select("EmployeeId = " + long.Parse(dt.Rows[0]["EmployeeId"].ToString()) + " AND DayId=" + byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString()) + " And LectureNumber=" + byte.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString()));
                            dt2 = new DataTable();
                            if (dr2.Length > 0) dt2 = dr2.CopyToDataTable();


                            // Refuses the swap if the source teacher already teaches at the target
                            // day and lecture in any division.
                            if (dt2.Rows.Count > 0)
                            {
                                MessageBox.Show("Employee Is Engaged"); return;
                            }


                            // This finds the target period's row in the same division, which is
                            // the lecture that will move back to the source slot.
                            DataRow[] dr3 = dtTimeTable.Select("DivisionId = " + int.Parse(DragDivision) + " AND DayId=" + Byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString()) + " And LectureNumber=" + Byte.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString()));
                            if (dr3.Length > 0) dt2 = dr3.CopyToDataTable();


                            if (dt2.Rows.Count > 0)
                            {
                                // If the target's EmployeeId is 0, the "EmployeeId <> 0" term
                                // makes the filter match nothing, so such a target never blocks.
                                // Otherwise it refuses the swap when the target teacher is busy at
                                // the source day and lecture.
                                DataRow[] dr4 = dtTimeTable.Select("EmployeeId <> 0 AND EmployeeId = " + long.Parse(dt2.Rows[0]["EmployeeId"].ToString()) + " AND DayId=" + byte.Parse(DragDay) + " And LectureNumber=" + byte.Parse(DragLectureNumber));
                                dt2 = new DataTable();
                                if (dr4.Length > 0) dt2 = dr4.CopyToDataTable();
                             
                                if (dt2.Rows.Count > 0)
                                {
                                    MessageBox.Show("Employee Is Engaged"); return;
                                }

                            }




                            var rs = from r in dtTimeTable.AsEnumerable() where r.Field<int>("DivisionId") == int.Parse(DragDivision) where r.Field<byte>("DAyId") == byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString()) where r.Field<byte>("LectureNumber") == byte.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString()) where r.Field<byte>("LockNo") != 1 select r;
                            var lst = rs.ToList();



                            // An unlocked target row is required. The first time-off check is for
                            // the source teacher at the target slot.
                            if (lst.Count > 0)
                            {
                                //if Time Off for new lecture
                                cnt = TimeOffLecture(int.Parse(DragDivision), Byte.Parse(MainDataGridView.Rows[e.RowIndex].Tag.ToString()), Byte.Parse(MainDataGridView.Rows[e.RowIndex].Cells[0].Tag.ToString()), int.Parse(dt.Rows[0]["SubjectId"].ToString()), long.Parse(dt.Rows[0]["EmployeeId"].ToString()), 0);

                                if (cnt >= 1)
                                {
                                    MessageBox.Show("TimeOff set so lecture not Set at this position"); return;
                                }
                                /////////////////////
                                //First Replace Lecture To new employee And subject !!
                                emp = long.Parse(lst[0]["EmployeeId"].ToString());
                                subject = int.Parse(lst[0]["SubjectId"].ToString());
                                //if Time Off for existing lecture
                                cnt = TimeOffLecture(int.Parse(DragDivision), Byte.Parse(DragDay), int.Parse(DragLectureNumber), subject, emp, 0);

                                // The second time-off check is for the target's current teacher
                                // moving to the source slot.
                                if (cnt >= 1)
                                {
                                    MessageBox.Show("TimeOff set so lecture not Set at this position"); return;
                                }
                                // emp and subject were read from the target row above, before this
                                // overwrite. Reversing the order would lose the target's original
                                // pair.
                                lst[0]["EmployeeId"] = dt.Rows[0]["EmployeeId"].ToString();
                                lst[0]["SubjectId"] = dt.Rows[0]["SubjectId"].ToString();
                                dtTimeTable.AcceptChanges();
                            }
                            else
                            {
                                MessageBox.Show("Lecture is Locked !!!"); return;
                            }

                        }

                        //Simple Update If not Present At Position To Replace !!
                        var rs1 = from r in dtTimeTable.AsEnumerable() where r.Field<int>("DivisionId") == int.Parse(DragDivision) where r.Field<byte>("DAyId") == byte.Parse(DragDay) where r.Field<byte>("LectureNumber") == byte.Parse(DragLectureNumber) select r;
                        var lst1 = rs1.ToList();
                        // The source row receives the target's former pair, which completes the
                        // swap. For example, Monday lecture 2 with teacher A and Maths and Tuesday
                        // lecture 3 with teacher B and Physics end as Tuesday with A and Maths,
                        // and Monday with B and Physics.
                        if (lst1.Count > 0)
                        {
                            /////////////////////
                            //Replace
                            lst1[0]["EmployeeId"] = emp;
                            lst1[0]["SubjectId"] = subject;
                            dtTimeTable.AcceptChanges();
                        }
              
                        DataTable dtcode = new DataTable();

                        ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;

                        // This uses dt from the source period. If dt is empty, Rows[0] throws and
                        // the catch shows it.
                        DataRow[] dr1 = ds.Tables[0].Select("DivisionId = " + int.Parse(MainDataGridView.Columns[e.ColumnIndex].Tag.ToString())+ " AND SubjectId=" + dt.Rows[0]["SubjectId"].ToString() + " AND EmployeeId=" + long.Parse(dt.Rows[0]["EmployeeId"].ToString()));
                        if (dr1.Length > 0) {
                            dtcode = dr1.CopyToDataTable();
                            // The target cell shows the Code of the pair that moved in from the
                            // source.
                            MainDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtcode.Rows[0]["Code"].ToString();
                        }


                        DataTable dtDragSubject = new DataTable();

                        // Looks up the display Code for the pair that moved back to the source
                        // slot.
                        DataRow[] dr5 = ds.Tables[0].Select("DivisionId = " + DragDivision + " AND SubjectId=" + subject + " AND EmployeeId=" + emp);
                        if (dr5.Length > 0)
                        {
                            dtDragSubject = dr5.CopyToDataTable();
                        }


                        // Scans for the source cell. Column 0 is skipped because it carries the
                        // lecture number, and break leaves only the inner loop once the division
                        // column is found.
                        for (int i = 0; i < MainDataGridView.Rows.Count; i++)
                        {
                            for (int j = 1; j < MainDataGridView.Columns.Count; j++)
                            {
                                if ((int.Parse(MainDataGridView.Rows[i].Tag.ToString()) == int.Parse(DragDay) && int.Parse(MainDataGridView.Rows[i].Cells[0].Tag.ToString()) == int.Parse(DragLectureNumber)))
                                {
                                    if (DragDivision.Equals(MainDataGridView.Columns[j].Tag.ToString()))
                                    {
                                        if (dtDragSubject.Rows.Count > 0)
                                        {
                                            MainDataGridView.Rows[i].Cells[j].Value = dtDragSubject.Rows[0]["Code"].ToString();
                                        }
                                        else
                                        {
                                            // The source cell is blanked when no Code exists for
                                            // the pair that moved back, for example when the
                                            // target held EmployeeId 0.
                                            MainDataGridView.Rows[i].Cells[j].Value = "";
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        
                        // After this reset, int.Parse(DragDivision) gives 0. A right-click before
                        // a new source is set therefore shows Wrong Division unless a column's Tag
                        // is 0.
                        DragDay = "0"; DragDivision = "0"; DragLectureNumber = "0";
                        DragCol = 0; DragRow = 0;

                        DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                        CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                        CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                        FillGrid();

                        SearchdataGridView.Cursor = Cursors.Default;
                        MainDataGridView.Cursor = Cursors.Default;          
         
                    }
                }

                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        ////////////////******************Second Grid**********************///////////
        #region MouseUp oF Second Grid
        private void SearchdataGridView_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The empty catch drops every error silently. For example, a header click gives
            // RowIndex -1, and Rows[-1] throws.
            try
            {
                // Both placing modes only record the pick here, and the main grid's CellMouseUp
                // does the placing. The wait cursor stays on until that handler restores it.
                if (drageAndDropModeToolStripMenuItem.Checked)
                {
                    DragRow = e.RowIndex;
                    DragCol = e.ColumnIndex;
                    SearchdataGridView.Cursor = Cursors.WaitCursor;
                    MainDataGridView.Cursor = Cursors.WaitCursor;
                }
                else if (addInSameLectureToolStripMenuItem.Checked)
                {
                    DragRow = e.RowIndex;
                    DragCol = e.ColumnIndex;
                    SearchdataGridView.Cursor = Cursors.WaitCursor;
                    MainDataGridView.Cursor = Cursors.WaitCursor;
                }
                else if (RemainPanel.Visible)
                {

                    // Remain is the count of lectures still to place and Code is the display
                    // text. Only a teacher with lectures still left can be picked as the
                    // replacement source.
                    if (int.Parse(SearchdataGridView.Rows[e.RowIndex].Cells["Remain"].Value.ToString()) > 0)
                    {
                        ReplaceThisLabel.Text = SearchdataGridView.Rows[e.RowIndex].Cells["Code"].Value.ToString();
                        replaceDayId = 0; replaceLectureNumber = 0;
                        replaceEmpId = long.Parse(SearchdataGridView.Rows[e.RowIndex].Cells["EmployeeId"].Value.ToString());
                        replaceSubjectId = int.Parse(SearchdataGridView.Rows[e.RowIndex].Cells["SubjectId"].Value.ToString());
                        RemainReplace = true;

                    }
                    else
                    {
                        // Clears the replace side when a teacher with no remaining lectures is
                        // clicked. replaceSubjectId keeps its previous value.
                        replaceDayId = 0; replaceLectureNumber = 0;
                        replaceEmpId = 0;
                        ReplaceThisLabel.Text = string.Empty;
                        RemainReplace = false;
                    }

                }
            }
            catch { }
        }
        #endregion


        private void MainDataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu opens on right-click except in replace mode, where the right button
            // performs the swap.
            if (e.Button == MouseButtons.Right && !replaceCellModeToolStripMenuItem.Checked)
            {
                contextMenuStrip1.Show(MainDataGridView, new Point(e.X, e.Y));
            }

            // Records the clicked cell. HitTest reports -1 for positions outside cells, such as
            // headers or empty space.
            currentMouseOverRow = MainDataGridView.HitTest(e.X, e.Y).RowIndex;
            currentMouseOverCol = MainDataGridView.HitTest(e.X, e.Y).ColumnIndex;




        }

        /// <summary>
        /// Does nothing, so cells paint in the grid's default way.
        /// </summary>
        private void MainDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        //--------------------------------------------------------------------

        private void UpdateReaminButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                // Index 0 counts as no division chosen.
                if (DivisionComboBox.SelectedIndex > 0)
                {
                    dt = new DataTable();
                    DataRow[] dr = dtTimeTable.Select("DivisionId = " + int.Parse(DivisionComboBox.SelectedValue.ToString()));
                    if (dr.Length > 0)
                    {

                        dt = dr.CopyToDataTable();
                    }

                    // If the division has no rows in dtTimeTable, nothing changes and the panel
                    // keeps its current state.
                    if (dt.Rows.Count > 0)
                    {
                        RemainPanel.Visible = true;
                        RemainPanel.Top = 199;
                        RemainPanel.Left = 27;
                        ReplaceThisLabel.Text = "";
                        WithLabel.Text = "";
                        // Clears both the replace side and the with side, so a fresh pair must be
                        // picked after opening the panel.
                        replaceDayId = 0; replaceLectureNumber = 0; WithDayId = 0; WithLectureNumber = 0;
                        replaceEmpId = 0;withEmpId = 0;
                        
                        ShowRemainTimeTable(dt);
                    }

                }
                else
                {
                    MessageBox.Show("Please Select Division");
                    RemainPanel.Visible = false;
                }
            }
            catch { }
        }

        private void ReaminPanelClosebutton_Click(object sender, EventArgs e)
        {
            RemainPanel.Visible = false;
        }

        private void ShowButton_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                dt = new DataTable();
                // Finds the replace-side teacher's rows at the with-side day and lecture.
                DataRow[] dr = dtTimeTable.Select("EmployeeId=" + replaceEmpId + " AND DayId=" + WithDayId + " AND LectureNumber=" + WithLectureNumber);
                if (dr.Length > 0) dt = dr.CopyToDataTable();


                // Finds the with-side teacher's rows at the replace-side day and lecture. Together
                // with the rows above, this shows where each teacher would clash if the two
                // lectures were swapped.
                DataRow[] dr2 = dtTimeTable.Select("EmployeeId=" + withEmpId + " AND DayId=" + replaceDayId + " AND LectureNumber=" + replaceLectureNumber);

                if (dr2.Length > 0)
                {
                    // dt came from CopyToDataTable on the same table, so its columns match and
                    // ItemArray can be added as a new row.
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow r in dr2)
                        {
                            dt.Rows.Add(r.ItemArray);
                        }
                    }
                    else
                    {
                        dt = dr2.CopyToDataTable();
                    }
                }
              

                // The panel is shown and filled only when at least one clashing row was found.
                // Errors are swallowed by the empty catch.
                if (dt.Rows.Count > 0)
                {
                    RemainPanel.Visible = true;
                    RemainPanel.Top = 199;
                    RemainPanel.Left = 27;
                    ShowRemainTeacherTimeTable(dt);
                }
            }
            catch { }
        }

    }
    
}
