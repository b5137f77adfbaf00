/*
 * Builds the read-only view grid and the remaining-slot grid of a timetable from a table of
 * lecture rows, and blocks single periods in the main grid. Both show methods make one column per
 * distinct DivisionId, labelled from the cached division table, and one row per lecture of each
 * day from the cached time setup. Column and row Tags carry the division, day and lecture number
 * that later lookups read back. For each filled cell they ask TimeOffLecture for a time-off code,
 * which can rewrite rows of the shared dtTimeTable, then pick a marker or a workload code to
 * display. BlockPeriod marks a period -1/-1 in dtTimeTable and rewrites the stored rows for the
 * current schema.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sapphire.Ohu.BaseFramework;
using Sapphire.Ohu.BusinessLogic.Framework;
using Sapphire.Ohu.BusinessEntity.Framework;
using System.Linq;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Threading;
namespace BeltaRia
{
    public partial class TimeTable : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills ViewDataGridView from dt, whose rows must carry DivisionId, DayId, LectureNumber,
        /// LockNo, LockColour, SubjectId and EmployeeId. It also reads dtTimeTable and can change
        /// it, both directly and through TimeOffLecture. Any exception is shown in a message box
        /// and stops the fill part way.
        /// </summary>
        private void ShowViewTimeTable(DataTable dt)
        {
            // Detaching the source before clearing the columns lets the grid be rebuilt from
            // scratch on every call, so columns from an earlier schedule do not remain.
            ViewDataGridView.DataSource = null;
            ViewDataGridView.Columns.Clear();
            DataTable dtDays = new DataTable();
            DataTable dtDivision = new DataTable();
            DataTable CDtbl = new DataTable();
            ViewDataGridView.Visible = true;
            try
            {
                // The distinct DivisionId values, in their order of first appearance in dt, decide
                // the order of the division columns; the same table is indexed again later to tag
                // those columns.
                dtDivision = dt.DefaultView.ToTable(true, "DivisionId");
                dtDays.Columns.Add("DayDivision", System.Type.GetType("System.String"));
                for (int i = 0; i < dtDivision.Rows.Count; i++)
                {
                    ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;

                    DataRow[] FindRow;
                    // The cached division table is matched on its Id column, and the second column
                    // (index 1) of the first match becomes the column header, so a division with
                    // no cached row gets no column.
                    FindRow = ds.Tables[0].Select("Id = " + dtDivision.Rows[i][0]);
                    if (FindRow.Length > 0)
                    {
                        CDtbl = FindRow.CopyToDataTable();
                        dtDays.Columns.Add(CDtbl.Rows[0][1].ToString(), System.Type.GetType("System.String"));
                    }
                }


                // In the time setup table, column 0 holds how many lectures a day has and column 1
                // holds the day number, which is 1-based because it is reduced by one to index
                // DayNames.
                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;

                DataRow dtr = dtDays.NewRow();
                for (int day = 0; day < ds.Tables[0].Rows.Count; day++)
                {
                    for (int s = 0; s < int.Parse(ds.Tables[0].Rows[day][0].ToString()); s++)
                    {
                        dtr = dtDays.NewRow();
                        // A setup row with day 2 and 3 lectures gives "Mon-1", "Mon-2", "Mon-3"
                        // under an English culture, since DayNames starts at Sunday; the first
                        // three characters of the current thread culture's day name are used, so
                        // the labels follow that culture.
                        dtr["DayDivision"] = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.DayNames[int.Parse(ds.Tables[0].Rows[day][1].ToString()) - 1].Substring(0, 3) + "-" + (s + 1).ToString();
                        dtDays.Rows.Add(dtr);

                    }

                }

                // Binding creates the DayDivision column at index 0 followed by one column per
                // division, which is why the loops below start at j = 1.
                ViewDataGridView.DataSource = dtDays;
                int n1 = 0;
                for (int j = 1; j < ViewDataGridView.Columns.Count; j++)
                {

                    ViewDataGridView.Columns[j].Width = 70;
                    // Each division column's Tag holds its DivisionId as a string, read back by
                    // the cell lookups and TimeOffLecture calls below.
                    ViewDataGridView.Columns[j].Tag = dtDivision.Rows[n1++][0].ToString();
                    ViewDataGridView.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;


                }

                // The second pass walks the setup rows in the same order as the first, so rc lines
                // up with the grid rows created from dtDays.
                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;
                int rc = 0;

                for (int day = 0; day < ds.Tables[0].Rows.Count; day++)
                {
                    for (int s = 0; s < int.Parse(ds.Tables[0].Rows[day][0].ToString()); s++)
                    {
                        if (s == 0)
                        {
                            // The first lecture of each day is highlighted so day boundaries stand
                            // out.
                            ViewDataGridView.Rows[rc].DefaultCellStyle.BackColor = System.Drawing.Color.Ivory;
                            ViewDataGridView.Rows[rc].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }

                        // The row Tag keeps the day number and the first cell's Tag keeps the
                        // 1-based lecture number; together with the column Tag they form the key
                        // used to find a lecture.
                        ViewDataGridView.Rows[rc].Tag = ds.Tables[0].Rows[day][1].ToString();
                        ViewDataGridView.Rows[rc].Cells[0].Tag = s + 1;
                        rc++;
                    }
                }

                short flag = 0;
                // With an empty dtTimeTable the method returns once the layout is built, leaving
                // every cell blank and skipping FillGrid.
                if (dtTimeTable.Rows.Count == 0) return;
                for (int i = 0; i < ViewDataGridView.Rows.Count; i++)
                {
                    for (int j = 1; j < ViewDataGridView.Columns.Count; j++)
                    {
                        DataRow[] FindRow;
                        // The filter is built by concatenating the Tag values, so the Tags must
                        // stay plain numbers for the Select expression to parse.
                        FindRow = dt.Select("DivisionId = " + ViewDataGridView.Columns[j].Tag + " AND DayId=" + ViewDataGridView.Rows[i].Tag + " And LectureNumber=" + ViewDataGridView.Rows[i].Cells[0].Tag);
                        if (FindRow.Length > 0)
                        {
                            CDtbl = FindRow.CopyToDataTable();
                            if (CDtbl.Rows.Count > 0)
                            {
                                // LockNo 1 paints the cell purple; a LockColour other than "0" is
                                // read as an HTML colour string and applied afterwards, so it wins
                                // over the purple.
                                if (byte.Parse(CDtbl.Rows[0]["LockNo"].ToString()) == 1)
                                {
                                    ViewDataGridView.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.Purple;
                                }

                                if (!CDtbl.Rows[0]["LockColour"].ToString().Equals("0"))
                                {
                                    ViewDataGridView.Rows[i].Cells[j].Style.BackColor = System.Drawing.ColorTranslator.FromHtml(CDtbl.Rows[0]["LockColour"].ToString());
                                }

                                // SubjectId and EmployeeId are passed as 0, so the subject and
                                // teacher checks in TimeOffLecture look for entries with those ids
                                // equal to 0, and the classroom check uses its default of 0.
                                flag = TimeOffLecture(int.Parse(ViewDataGridView.Columns[j].Tag.ToString()), byte.Parse(ViewDataGridView.Rows[i].Tag.ToString()), int.Parse(ViewDataGridView.Rows[i].Cells[0].Tag.ToString()), 0, 0);
                                // Division time-off (code 1) takes precedence over the cell's own
                                // contents and shows "####".
                                if (flag == 1)
                                {
                                    ViewDataGridView.Rows[i].Cells[j].Value = "####";

                                }
                                else if (int.Parse(CDtbl.Rows[0]["SubjectId"].ToString()) == -1 && long.Parse(CDtbl.Rows[0]["EmployeeId"].ToString()) == -1)
                                {
                                    // SubjectId and EmployeeId both -1 is the blocked marker
                                    // written by BlockPeriod.
                                    ViewDataGridView.Rows[i].Cells[j].Value = "****";
                                }
                                else if (int.Parse(CDtbl.Rows[0]["SubjectId"].ToString()) == 0 && long.Parse(CDtbl.Rows[0]["EmployeeId"].ToString()) == 0)
                                {
                                    // Both ids 0 mean an empty slot.
                                    ViewDataGridView.Rows[i].Cells[j].Value = "";
                                }
                                else if (int.Parse(CDtbl.Rows[0]["SubjectId"].ToString()) > 0 && long.Parse(CDtbl.Rows[0]["EmployeeId"].ToString()) > 0)
                                {
                                    // With no time-off the cell shows the Code of the workload row
                                    // matching division, subject and employee; with no match the
                                    // cell is left as it was.
                                    if (flag == 0)
                                    {
                                        ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;

                                        DataTable dtFillGrid = new DataTable();
                                        FindRow = ds.Tables[0].Select("DivisionId = " + ViewDataGridView.Columns[j].Tag + " AND SubjectId=" + CDtbl.Rows[0]["SubjectId"] + " AND EmployeeId=" + CDtbl.Rows[0]["EmployeeId"]);
                                        if (FindRow.Length > 0)
                                        {
                                            dtFillGrid = FindRow.CopyToDataTable();


                                            ViewDataGridView.Rows[i].Cells[j].Value = dtFillGrid.Rows[0]["Code"].ToString();
                                        }
                                    }
                                    else
                                    {



                                        // For codes 2 to 4 the assigned lecture clashes with a
                                        // subject, teacher or classroom time-off, so the matching
                                        // dtTimeTable row is emptied to 0/0; the cell value is not
                                        // rewritten in this branch.
                                        var dr = dtTimeTable.AsEnumerable()
                                        .Where(x => x.Field<int>("DivisionId") == int.Parse(ViewDataGridView.Columns[j].Tag.ToString()))
                                          .Where(r => r.Field<Int16>("DayId") == int.Parse(ViewDataGridView.Rows[i].Tag.ToString()))
                                       .Where(b => b.Field<byte>("LectureNumber") == int.Parse(ViewDataGridView.Rows[i].Cells[0].Tag.ToString())).ToList();


                                        if (dr.Count > 0)
                                        {
                                            dr[0]["EmployeeId"] = "0";
                                            dr[0]["SubjectId"] = "0";

                                            // AcceptChanges commits the edit so the row no longer
                                            // counts as modified.
                                            dtTimeTable.AcceptChanges();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // FillGrid runs only after every cell has been visited without an exception.
                FillGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Blocks one period chosen in MainDataGridView by row and column index, reading division,
        /// day and lecture from the same Tag layout that the show methods set up.
        /// </summary>
        private void BlockPeriod(int RowId, int ColId)
        {
            try
            {
                // Only a row that is not locked (LockNo other than 1) is taken, so a locked
                // period, or one with no row in dtTimeTable, ends in the "Lecture is Locked"
                // message with nothing changed.
                var dr = dtTimeTable.AsEnumerable()
                        .Where(x => x.Field<int>("DivisionId") == int.Parse(MainDataGridView.Columns[ColId].Tag.ToString()))
                        .Where(y => y.Field<byte>("DayId") == int.Parse(MainDataGridView.Rows[RowId].Tag.ToString()))
                        .Where(z => z.Field<byte>("LectureNumber") == int.Parse(MainDataGridView.Rows[RowId].Cells[0].Tag.ToString()))
                        .Where(z => z.Field<byte>("LockNo") != 1).ToList();

                if (dr.Count > 0)
                {
                    MainDataGridView.Rows[RowId].Cells[ColId].Value = string.Empty;
                    // The -1/-1 pair is the blocked marker that the show methods render as "****".
                    dr[0]["EmployeeId"] = "-1";
                    dr[0]["SubjectId"] = "-1";
                }
                else
                {
                    MessageBox.Show("Lecture is Locked !!!");
                    return;
                }

                dtTimeTable.AcceptChanges();
                MainDataGridView.Rows[RowId].Cells[ColId].Value = "****";
                // The select runs before the delete, so dtSaved holds the schema's stored rows
                // from before this save; BulkCopyAccess then receives both the updated dtTimeTable
                // and those earlier rows.
                DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Returns a time-off code for one lecture: 1 division, 2 subject, 3 teacher, 4 classroom,
        /// 0 none, checked in that order so the first match wins. Codes 1 and 2 also rewrite the
        /// matching unlocked row in dtTimeTable; codes 3 and 4 leave it untouched.
        /// </summary>
        private short TimeOffLecture(int DivisionId, byte DayId, int LeactureNumber, int SubjectId, long EmployeeId, int SchoolRoomId = 0)
        {
            DataTable dt = new DataTable();
            DataSet dsTimeOff = new DataSet();
            DataRow[] FindRow;

            FindRow = dtTimeTable.Select("DayId=" + DayId + " AND LectureNumber=" + LeactureNumber);
            if (FindRow.Length > 0) dt = FindRow.CopyToDataTable();


            // Example: a DivisionTimeOff row for division 5, day 2, lecture 3 turns that slot's
            // unlocked row into -2/-2 and returns 1, which the show methods display as "####".
            dsTimeOff = AppGlobel.Cache["DivisionTimeOff"] as DataSet;
            FindRow = dsTimeOff.Tables[0].Select("DivisionId = " + DivisionId + " AND DayId=" + DayId + " AND LectureNumber=" + LeactureNumber);
            if (FindRow.Length > 0)
            {
                var dr = dtTimeTable.AsEnumerable()
                .Where(x => x.Field<int>("DivisionId") == DivisionId)
                .Where(y => y.Field<byte>("DayId") == DayId)
                .Where(z => z.Field<byte>("LectureNumber") == LeactureNumber)
                .Where(z => z.Field<byte>("LockNo") != 1).ToList();

                if (dr.Count > 0)
                {
                    dr[0]["EmployeeId"] = -2;
                    dr[0]["SubjectId"] = -2;
                    dtTimeTable.AcceptChanges();
                }
                // 1 is returned whether or not an unlocked row was found, so a locked period still
                // reports division time-off.
                return 1;
            }

            dsTimeOff = AppGlobel.Cache["SubjectTimeOff"] as DataSet;
            FindRow = dsTimeOff.Tables[0].Select("SubjectId = " + SubjectId + " AND DayId=" + DayId + " AND LectureNumber=" + LeactureNumber);
            if (FindRow.Length > 0)
            {
                // Unlike the division case this also filters on SubjectId, so only a row already
                // holding that subject is emptied to 0/0.
                var dr = dtTimeTable.AsEnumerable()
                .Where(w => w.Field<int>("DivisionId") == DivisionId)
                .Where(x => x.Field<int>("SubjectId") == SubjectId)
                .Where(y => y.Field<byte>("DayId") == DayId)
                .Where(z => z.Field<byte>("LectureNumber") == LeactureNumber)
                .Where(z => z.Field<byte>("LockNo") != 1).ToList();

                if (dr.Count > 0)
                {
                    dr[0]["EmployeeId"] = 0;
                    dr[0]["SubjectId"] = 0;
                    dtTimeTable.AcceptChanges();
                }
                return 2;
            }

            // Teacher and classroom time-off only report a code and change no data.
            dsTimeOff = AppGlobel.Cache["TeacherTimeOff"] as DataSet;
            FindRow = dsTimeOff.Tables[0].Select("EmployeeId = " + EmployeeId + " AND DayId=" + DayId + " AND LectureNumber=" + LeactureNumber);
            if (FindRow.Length > 0)
            {
                return 3;
            }

            // SchoolRoomId defaults to 0 when the caller omits it, so only classroom time-off
            // entries with ClassRoomId 0 match then.
            dsTimeOff = AppGlobel.Cache["TimeTableClassRoomTimeOff"] as DataSet;
            FindRow = dsTimeOff.Tables[0].Select("ClassRoomId = " + SchoolRoomId + " AND DayId=" + DayId + " AND LectureNumber=" + LeactureNumber);
            if (FindRow.Length > 0)
            {
                return 4;
            }

            return 0;
        }

        public void UpdateProgressBar(int index, int value)
        {
            // Control.Invoke runs the delegate on the thread that owns the form and blocks the
            // caller until it finishes.
            this.Invoke((MethodInvoker)delegate
            {


            });
        }


        /// <summary>
        /// Builds RemainDivisiondataGridView with the same layout and cell rules as
        /// ShowViewTimeTable and clears RemainTeacherdataGridView. Unlike the view grid, it lists
        /// every empty slot in lblVacantPostionValue, leaves the columns sortable, does not call
        /// FillGrid and ends by adding a checkbox column.
        /// </summary>
        private void ShowRemainTimeTable(DataTable dt)
        {
            RemainDivisiondataGridView.DataSource = null;
            RemainTeacherdataGridView.DataSource = null;
            RemainDivisiondataGridView.Columns.Clear();
            RemainTeacherdataGridView.Columns.Clear();
            DataTable dtDays = new DataTable();
            DataTable dtDivision = new DataTable();
            DataTable CDtbl = new DataTable();
            RemainDivisiondataGridView.Visible = true;
            try
            {
                // Division columns, day-lecture rows and their Tags are built exactly as for the
                // view grid, so both grids share the same key layout.
                dtDivision = dt.DefaultView.ToTable(true, "DivisionId");
                dtDays.Columns.Add("DayDivision", System.Type.GetType("System.String"));
                for (int i = 0; i < dtDivision.Rows.Count; i++)
                {
                    ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;

                    DataRow[] FindRow;
                    FindRow = ds.Tables[0].Select("Id = " + dtDivision.Rows[i][0]);
                    if (FindRow.Length > 0)
                    {
                        CDtbl = FindRow.CopyToDataTable();
                        dtDays.Columns.Add(CDtbl.Rows[0][1].ToString(), System.Type.GetType("System.String"));
                    }
                }


                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;

                DataRow dtr = dtDays.NewRow();
                for (int day = 0; day < ds.Tables[0].Rows.Count; day++)
                {
                    for (int s = 0; s < int.Parse(ds.Tables[0].Rows[day][0].ToString()); s++)
                    {
                        dtr = dtDays.NewRow();
                        dtr["DayDivision"] = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.DayNames[int.Parse(ds.Tables[0].Rows[day][1].ToString()) - 1].Substring(0, 3) + "-" + (s + 1).ToString();
                        dtDays.Rows.Add(dtr);

                    }

                }

                RemainDivisiondataGridView.DataSource = dtDays;
                int n1 = 0;
                for (int j = 1; j < RemainDivisiondataGridView.Columns.Count; j++)
                {

                    RemainDivisiondataGridView.Columns[j].Width = 70;
                    RemainDivisiondataGridView.Columns[j].Tag = dtDivision.Rows[n1++][0].ToString();


                }

                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;
                int rc = 0;

                for (int day = 0; day < ds.Tables[0].Rows.Count; day++)
                {
                    for (int s = 0; s < int.Parse(ds.Tables[0].Rows[day][0].ToString()); s++)
                    {
                        if (s == 0)
                        {
                            RemainDivisiondataGridView.Rows[rc].DefaultCellStyle.BackColor = System.Drawing.Color.Ivory;
                            RemainDivisiondataGridView.Rows[rc].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }

                        RemainDivisiondataGridView.Rows[rc].Tag = ds.Tables[0].Rows[day][1].ToString();
                        RemainDivisiondataGridView.Rows[rc].Cells[0].Tag = s + 1;
                        rc++;
                    }
                }

                short flag = 0;
                if (dtTimeTable.Rows.Count == 0) return;
                // The label is cleared only after the empty-table check, so with an empty
                // dtTimeTable it keeps its earlier text.
                lblVacantPostionValue.Text = string.Empty;
                for (int i = 0; i < RemainDivisiondataGridView.Rows.Count; i++)
                {
                    for (int j = 1; j < RemainDivisiondataGridView.Columns.Count; j++)
                    {
                        DataRow[] FindRow;
                        FindRow = dt.Select("DivisionId = " + RemainDivisiondataGridView.Columns[j].Tag + " AND DayId=" + RemainDivisiondataGridView.Rows[i].Tag + " And LectureNumber=" + RemainDivisiondataGridView.Rows[i].Cells[0].Tag);
                        if (FindRow.Length > 0)
                        {
                            CDtbl = FindRow.CopyToDataTable();
                            if (CDtbl.Rows.Count > 0)
                            {
                                if (byte.Parse(CDtbl.Rows[0]["LockNo"].ToString()) == 1)
                                {
                                    RemainDivisiondataGridView.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.Purple;
                                }

                                if (!CDtbl.Rows[0]["LockColour"].ToString().Equals("0"))
                                {
                                    RemainDivisiondataGridView.Rows[i].Cells[j].Style.BackColor = System.Drawing.ColorTranslator.FromHtml(CDtbl.Rows[0]["LockColour"].ToString());
                                }

                                flag = TimeOffLecture(int.Parse(RemainDivisiondataGridView.Columns[j].Tag.ToString()), byte.Parse(RemainDivisiondataGridView.Rows[i].Tag.ToString()), int.Parse(RemainDivisiondataGridView.Rows[i].Cells[0].Tag.ToString()), 0, 0);
                                if (flag == 1)
                                {
                                    RemainDivisiondataGridView.Rows[i].Cells[j].Value = "####";

                                }
                                else if (int.Parse(CDtbl.Rows[0]["SubjectId"].ToString()) == -1 && long.Parse(CDtbl.Rows[0]["EmployeeId"].ToString()) == -1)
                                {
                                    RemainDivisiondataGridView.Rows[i].Cells[j].Value = "****";
                                }
                                else if (int.Parse(CDtbl.Rows[0]["SubjectId"].ToString()) == 0 && long.Parse(CDtbl.Rows[0]["EmployeeId"].ToString()) == 0)
                                {
                                    RemainDivisiondataGridView.Rows[i].Cells[j].Value = "";
                                    // Each vacant slot appends its day label and lecture, for
                                    // example "Mon-2,", so the list ends with a trailing comma; a
                                    // slot under division time-off shows "####" instead and is not
                                    // listed.
                                    lblVacantPostionValue.Text = lblVacantPostionValue.Text + System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.DayNames[int.Parse(RemainDivisiondataGridView.Rows[i].Tag.ToString()) - 1].Substring(0, 3) + "-" + RemainDivisiondataGridView.Rows[i].Cells[0].Tag.ToString() + ",";
                                }
                                else if (int.Parse(CDtbl.Rows[0]["SubjectId"].ToString()) > 0 && long.Parse(CDtbl.Rows[0]["EmployeeId"].ToString()) > 0)
                                {
                                    if (flag == 0)
                                    {
                                        ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;

                                        DataTable dtFillGrid = new DataTable();
                                        FindRow = ds.Tables[0].Select("DivisionId = " + RemainDivisiondataGridView.Columns[j].Tag + " AND SubjectId=" + CDtbl.Rows[0]["SubjectId"] + " AND EmployeeId=" + CDtbl.Rows[0]["EmployeeId"]);
                                        if (FindRow.Length > 0)
                                        {
                                            dtFillGrid = FindRow.CopyToDataTable();


                                            RemainDivisiondataGridView.Rows[i].Cells[j].Value = dtFillGrid.Rows[0]["Code"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        // As in the view grid, a subject, teacher or classroom
                                        // clash empties the dtTimeTable row to 0/0 without
                                        // changing the displayed cell.
                                        var dr = dtTimeTable.AsEnumerable()
                                        .Where(x => x.Field<int>("DivisionId") == int.Parse(RemainDivisiondataGridView.Columns[j].Tag.ToString()))
                                        .Where(r => r.Field<Int16>("DayId") == int.Parse(RemainDivisiondataGridView.Rows[i].Tag.ToString()))
                                        .Where(b => b.Field<byte>("LectureNumber") == int.Parse(RemainDivisiondataGridView.Rows[i].Cells[0].Tag.ToString())).ToList();


                                        if (dr.Count > 0)
                                        {
                                            dr[0]["EmployeeId"] = "0";
                                            dr[0]["SubjectId"] = "0";

                                            dtTimeTable.AcceptChanges();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }


            // The checkbox column is added after the try block, so it appears only when the method
            // did not return early. An exception inside the try is shown, then still reaches this point.
            DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();

            chk.HeaderText = "";
            chk.Width = 30;
            chk.Name = "checkBoxColumn";
            // Inserting at index 0 shifts the day-label column to index 1 and the first division
            // column to index 2, which the ReadOnly settings below refer to.
            RemainDivisiondataGridView.Columns.Insert(0, chk);
            for (int i = 0; i < RemainDivisiondataGridView.Rows.Count; i++)
            {
                // Every row starts unchecked.
                RemainDivisiondataGridView.Rows[i].Cells[0].Value = false;
            }
            // Column 1 is now the day label and column 2 the first division column; the other
            // division columns keep their default editability.
            RemainDivisiondataGridView.Columns[1].ReadOnly = true;
            RemainDivisiondataGridView.Columns[2].ReadOnly = true;


        }
    }


}
