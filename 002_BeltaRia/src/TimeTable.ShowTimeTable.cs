/*
 * Builds the timetable grid for the current schema and then saves the timetable back to the
 * database. The in-memory `dtTimeTable` is loaded from `tTimeTable` once and reused on later
 * calls. Cached division and time-setup tables lay out one column per division and one row per
 * day-and-lecture slot, with ids stored in column, row and first-cell Tags. Each cell is then
 * coloured and filled from `dtTimeTable` and cached teacher workload codes. Assignments with no
 * workload entry are blanked. The table is rewritten to `tTimeTable` and `FillGrid` runs last.
 */
using Sapphire.Ohu.BusinessEntity;
using Sapphire.Ohu.BusinessEntity.Framework.BaseFrameworkBE;
using Sapphire.Ohu.BusinessLogic;
using Sapphire.Ohu.BusinessLogic.Framework.BaseFrameworkBL;
using Sapphire.Ohu.BaseFramework;
using Sapphire.Ohu.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using System.Globalization;
using Newtonsoft.Json;
using TallySapphire;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace BeltaRia
{
    public partial class TimeTable : Form
    {
        /// <summary>
        /// Rebuilds the grid from scratch on every call. The filter strings built later depend on
        /// the Tags set in the layout passes, so those passes must run before the cell loop.
        /// </summary>
        void ShowTimeTable()
        {
            // Unbinding and dropping the columns lets a repeated call rebuild the layout without
            // leftover columns from a previous organization filter.
            MainDataGridView.DataSource = null;
            MainDataGridView.Columns.Clear();
            DataTable dtMaindataGrid = new DataTable();
            DataTable dt;
            DataTable dtDivision = new DataTable();

            MainDataGridView.Visible = true;
            DataSet dsTimeTableDetailPlacement = new DataSet();
            DataSet dsTimeTable = new DataSet();

            try
            {
                // Stamps the current schema id on every row already held in memory. `ToList`
                // forces the lazy `Select` to run; without it no assignment would happen.
                dtTimeTable.AsEnumerable().Select(b => b["TimeTableSchemaId"] = CommonFunctionWin.TimeTableSchemaId).ToList();
                // The timetable is read from the database only on the first call, and the flag is
                // set afterwards regardless of the result. If the query returns no rows,
                // `dtTimeTable` keeps whatever it held before.
                if (!IsExistTimeTable)
                {
                    dsTimeTable = CF.GetDataSetOLEDB("Select * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                    if (dsTimeTable.Tables[0].Rows.Count > 0)
                    {
                        dtTimeTable = dsTimeTable.Tables[0];
                    }

                }
                IsExistTimeTable = true;

                ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;
                dtDivision = ds.Tables[0];
                // A selected index above 0 narrows the divisions to that organization. If no
                // division matches, `CopyToDataTable` throws and the catch below reports it.
                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    DataRow[] drDivision = ds.Tables[0].Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                    dtDivision = drDivision.CopyToDataTable();
                }

                // The first column labels each row, for example "Mon-3", and is frozen further
                // down so it stays visible while scrolling across divisions.
                dtMaindataGrid.Columns.Add("DayDivision", typeof(String));


                for (int i = 0; i < dtDivision.Rows.Count; i++)
                {
                    // Column names come from field 1 of each division row. Column order follows
                    // the division row order, which the Tag pass below relies on.
                    dtMaindataGrid.Columns.Add(dtDivision.Rows[i][1].ToString(), typeof(String));
                }

                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;
                DataRow drMainDataGrid = dtMaindataGrid.NewRow();
                // Each time-setup row gives a lecture count in field 0 and a 1-based day number in
                // field 1. For example, a row (6, 2) adds six rows, "Mon-1" to "Mon-6", because
                // `DayNames[1]` is Monday.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    for (int j = 0; j < int.Parse(ds.Tables[0].Rows[i][0].ToString()); j++)
                    {
                        drMainDataGrid = dtMaindataGrid.NewRow();
                        drMainDataGrid["DayDivision"] = CultureInfo.CurrentCulture.DateTimeFormat.DayNames[int.Parse(ds.Tables[0].Rows[i][1].ToString()) - 1].Substring(0, 3) + "-" + (j + 1).ToString();
                        dtMaindataGrid.Rows.Add(drMainDataGrid);

                    }
                }
                MainDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                MainDataGridView.DataSource = dtMaindataGrid;
                MainDataGridView.Columns["DayDivision"].Frozen = true;

                // `ds` was overwritten with the time setup, so the division list is fetched and
                // filtered again. This keeps `dtDivision` in the same order as the grid columns.
                ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;
                dtDivision = ds.Tables[0];
                if (OrganizationcomboBox.SelectedIndex > 0)
                {
                    DataRow[] drDivision = ds.Tables[0].Select("OrgId = " + OrganizationcomboBox.SelectedValue);
                    dtDivision = drDivision.CopyToDataTable();
                }

                int y = 0;
                // Grid column i holds division row i-1, so each column Tag becomes that division's
                // id from field 0.
                for (int i = 1; i < MainDataGridView.Columns.Count; i++)
                {
                    MainDataGridView.Columns[i].Width = 70;
                    MainDataGridView.Columns[i].Tag = dtDivision.Rows[y++][0].ToString();
                    MainDataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    MainDataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                }


                ds = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;
                int k = 0;
                // Walks the time setup in the same order rows were created, so `k` lines up with
                // grid rows. The row Tag stores the day number and the first cell's Tag stores the
                // 1-based lecture number. With 6 lectures a day, rows 0, 6 and 12 are painted
                // yellow as the first lecture of each day.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    for (int j = 0; j < int.Parse(ds.Tables[0].Rows[i][0].ToString()); j++)
                    {
                        if (j == 0)
                        {
                            MainDataGridView.Rows[k].DefaultCellStyle.BackColor = Color.Yellow;
                            MainDataGridView.Rows[k].DefaultCellStyle.ForeColor = Color.Black;
                        }
                        MainDataGridView.Rows[k].Tag = ds.Tables[0].Rows[i][1].ToString();
                        MainDataGridView.Rows[k].Cells[0].Tag = j + 1;
                        k++;

                    }

                }

                short IsTimeOff = 0;

                // With no timetable rows, the detail load and the save at the end are both
                // skipped.
                if (dtTimeTable.Rows.Count == 0)
                {
                    this.FillGrid();
                    return;
                }
                // Joins detail rows to their timetable header for this schema. The cache entry is
                // replaced and marked NotRemovable so the placement lookups below read this fresh
                // copy.
                ds = CF.GetDataSetOLEDB("Select TD.EmployeeId,TD.SubjectId,T.DivisionId,T.DayId,T.LectureNumber From tTimeTable T,tTimeTableDetail TD Where T.Id=TD.timeTableId AND T.TimeTableSchemaId = " + CommonFunctionWin.TimeTableSchemaId);
                AppGlobel.Cache.Remove("TimeTableDetail");
                AppGlobel.Cache.Insert("TimeTableDetail", ds, null, Cache.NoAbsoluteExpiration, Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.NotRemovable, null);
                dsTimeTableDetailPlacement = AppGlobel.Cache["TimeTableDetail"] as System.Data.DataSet;
                for (int i = 0; i < MainDataGridView.Rows.Count; i++)
                {
                    Func<DataRow, Boolean> fun1 = null, fun2 = null;
                    for (int j = 1; j < MainDataGridView.Columns.Count; j++)
                    {
                        // The division, day and lecture Tags locate the timetable row for this
                        // cell. Only the first match is used.
                        DataRow[] dr = dtTimeTable.Select("DivisionId = " + MainDataGridView.Columns[j].Tag + " AND DayId=" + MainDataGridView.Rows[i].Tag + " And LectureNumber=" + MainDataGridView.Rows[i].Cells[0].Tag);

                        if (dr.Length <= 0)
                            continue ;


                        dt = dr.CopyToDataTable();
                        if (dt.Rows.Count > 0)
                        {
                            // Colour precedence: LockNo 1 gives purple and LockNo 2 gives green.
                            // Any LockColour other than "0" is read as an HTML colour and
                            // overrides both.
                            if (byte.Parse(dt.Rows[0]["LockNo"].ToString()) == 1)
                            {
                                MainDataGridView.Rows[i].Cells[j].Style.BackColor = Color.Purple;
                            }

                            if (byte.Parse(dt.Rows[0]["LockNo"].ToString()) == 2)
                            {
                                MainDataGridView.Rows[i].Cells[j].Style.BackColor = Color.Green;
                            }

                            if (!dt.Rows[0]["LockColour"].ToString().Equals("0"))
                            {
                                MainDataGridView.Rows[i].Cells[j].Style.BackColor = ColorTranslator.FromHtml(dt.Rows[0]["LockColour"].ToString());
                            }

                            // Asks `TimeOffLecture` whether this division, day and lecture slot is
                            // time off, passing 0 for the last two arguments. A result of 1 shows
                            // "####".
                            IsTimeOff = TimeOffLecture(int.Parse(MainDataGridView.Columns[j].Tag.ToString()), byte.Parse(MainDataGridView.Rows[i].Tag.ToString()), int.Parse(MainDataGridView.Rows[i].Cells[0].Tag.ToString()), 0, 0);

                            if (IsTimeOff == 1)
                            {
                                MainDataGridView.Rows[i].Cells[j].Value = "####";
                            }
                            else if (int.Parse(dt.Rows[0]["SubjectId"].ToString()) == -1 && int.Parse(dt.Rows[0]["EmployeeId"].ToString()) == -1)
                            {
                                MainDataGridView.Rows[i].Cells[j].Value = "****";
                            }
                            else if (int.Parse(dt.Rows[0]["SubjectId"].ToString()) == 0 && int.Parse(dt.Rows[0]["EmployeeId"].ToString()) == 0)
                            {
                                MainDataGridView.Rows[i].Cells[j].Value = "";
                            }
                            else if (int.Parse(dt.Rows[0]["SubjectId"].ToString()) > 0 && long.Parse(dt.Rows[0]["EmployeeId"].ToString()) > 0)
                            {
                                if (IsTimeOff == 0)
                                {

                                    // `ds` now holds the teacher workload table. The cell shows
                                    // the workload Code for this division, subject and employee.
                                    ds = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;
                                    DataTable dtTimeTableTeacherWorkLoad;
                                    dtTimeTableTeacherWorkLoad = new DataTable();
                                    dr = ds.Tables[0].Select("DivisionId = " + MainDataGridView.Columns[j].Tag + " AND SubjectId=" + dt.Rows[0]["SubjectId"] + " AND EmployeeId=" + dt.Rows[0]["EmployeeId"]);
                                    if (dr.Length > 0)
                                    {
                                        dtTimeTableTeacherWorkLoad = dr.CopyToDataTable();
                                        MainDataGridView.Rows[i].Cells[j].Value = dtTimeTableTeacherWorkLoad.Rows[0]["Code"].ToString();
                                        DataTable dtTimeTableDetailPlacement;
                                        dtTimeTableDetailPlacement = new DataTable();
                                        // Detail rows for the same slot append their own workload
                                        // codes after a slash. For example, the main code "MA"
                                        // with two detail rows coded "PH" and "CH" becomes
                                        // "MA/PH/CH". A detail row with no workload entry adds
                                        // nothing.
                                        dr = dsTimeTableDetailPlacement.Tables[0].Select("DivisionId = " + MainDataGridView.Columns[j].Tag + " AND DayId=" + byte.Parse(MainDataGridView.Rows[i].Tag.ToString()) + " And LectureNumber=" + byte.Parse(MainDataGridView.Rows[i].Cells[0].Tag.ToString()));
                                        if (dr.Length > 0)
                                        {
                                            dtTimeTableDetailPlacement = dr.CopyToDataTable();
                                            for (int l = 0; l < dtTimeTableDetailPlacement.Rows.Count; l++)
                                            {
                                                DataTable dtTimeTableTeacherWorkLoadPlacement;
                                                dtTimeTableTeacherWorkLoadPlacement = new DataTable();
                                                dr = ds.Tables[0].Select("DivisionId = " + MainDataGridView.Columns[j].Tag + " AND SubjectId=" + dtTimeTableDetailPlacement.Rows[l]["SubjectId"] + " AND EmployeeId=" + dtTimeTableDetailPlacement.Rows[l]["EmployeeId"]);
                                                if (dr.Length > 0)
                                                {
                                                    dtTimeTableTeacherWorkLoadPlacement = dr.CopyToDataTable();

                                                    MainDataGridView.Rows[i].Cells[j].Value = MainDataGridView.Rows[i].Cells[j].Value + "/" + dtTimeTableTeacherWorkLoadPlacement.Rows[0]["Code"].ToString();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        fun1 = b => int.Parse(b["DivisionId"].ToString()) == int.Parse(MainDataGridView.Columns[j].Tag.ToString()) && byte.Parse(b["DayId"].ToString()) == byte.Parse(MainDataGridView.Rows[i].Tag.ToString()) && byte.Parse(b["LectureNumber"].ToString()) == byte.Parse(MainDataGridView.Rows[i].Cells[0].Tag.ToString());
                                        fun2 = b => int.Parse(b["SubjectId"].ToString()) > 0 || long.Parse(b["EmployeeId"].ToString()) > 0;

                                        List<DataRow> result = dtTimeTable.AsEnumerable()
                                         .Where(fun1)
                                         .Where(fun2)
                                         .Where(b => int.Parse(b["DivisionId"].ToString()) == int.Parse(MainDataGridView.Columns[j].Tag.ToString())
                                         && int.Parse(b["SubjectId"].ToString()) == int.Parse(dt.Rows[0]["SubjectId"].ToString()) && int.Parse(b["EmployeeId"].ToString()) == int.Parse(dt.Rows[0]["EmployeeId"].ToString())).ToList();
                                        if (result.Count > 0)
                                        {
                                            result[0]["EmployeeId"] = "0";
                                            result[0]["SubjectId"] = "0";
                                            dtTimeTable.AcceptChanges();
                                        }

                                    }
                                }
                                else
                                {
                                    // Runs only when `TimeOffLecture` returned neither 0 nor 1.
                                    // The filters require DivisionId to be 0 and also to equal the
                                    // column's division id, along with matching day, lecture,
                                    // subject and employee. The first match is reset to 0.
                                    Func<DataRow, Boolean> fun3 = b => int.Parse(b["DivisionId"].ToString()) == 0 && byte.Parse(b["DayId"].ToString()) == byte.Parse(MainDataGridView.Rows[i].Tag.ToString()) && byte.Parse(b["LectureNumber"].ToString()) == byte.Parse(MainDataGridView.Rows[i].Cells[0].Tag.ToString());
                                    Func<DataRow, Boolean> fun4 = b => int.Parse(b["SubjectId"].ToString()) > 0 || long.Parse(b["EmployeeId"].ToString()) > 0;

                                    List<DataRow> result = dtTimeTable.AsEnumerable()
                                     .Where(fun3)
                                     .Where(fun4)
                                     .Where(b => int.Parse(b["DivisionId"].ToString()) == int.Parse(MainDataGridView.Columns[j].Tag.ToString())
                                     && int.Parse(b["SubjectId"].ToString()) == int.Parse(dt.Rows[0]["SubjectId"].ToString()) && int.Parse(b["EmployeeId"].ToString()) == int.Parse(dt.Rows[0]["EmployeeId"].ToString())).ToList();
                                    if (result.Count > 0)
                                    {
                                        result[0]["EmployeeId"] = "0";
                                        result[0]["SubjectId"] = "0";
                                        dtTimeTable.AcceptChanges();
                                    }
                                }
                            }
                        }

                    }

                }


                // Clear the timetable data and than add the datatable in the tTimeTable table
                DataTable dtSaved = CF.GetDataSetOLEDB("select * from tTimeTable Where TimeTableSchemaId=@p0", CommonFunctionWin.TimeTableSchemaId).Tables[0];
                // The snapshot above must be read before this delete removes the stored rows. The
                // snapshot is then passed to `BulkCopyAccess`, which writes the in-memory
                // `dtTimeTable`, including any blanked assignments.
                CF.GetDataSetOLEDB("delete * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                CF.BulkCopyAccess(dtTimeTable, "tTimeTable", dtSaved);
                // Lets the form process pending window messages before the grid is filled.
                Application.DoEvents();

                 FillGrid();
            }
            catch(Exception ex)
            {
                // Any failure, such as a parse of a non-numeric field or a missing cache entry, is
                // shown with its full text. The grid stays as far as it was built.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
