/*
 * Assigns a teacher and a subject to empty periods of the form's in-memory timetable, which is
 * first reloaded from tTimeTable for the current schema. Cached division-workload and
 * teacher-workload tables, narrowed by the form's combo boxes, supply the candidate subjects and
 * teachers. The slots to work on are chosen by class, division, day and period range. Three passes
 * run over those slots, and each pass tries the subjects in a different order. Two tally tables,
 * emptied at the start of every pass, limit how often a teacher is placed per day and how often a
 * subject repeats per day in a division.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Web;

namespace BeltaRia
{
    public partial class TimeTable : Form
    {
        #region AutoArrangeTimeTable
        /// <summary>
        /// Fills open periods of the in-memory timetable over three passes, using the cached
        /// division, workload and time-setup tables, then redraws the grid. Any exception hides the
        /// progress bar and is shown, keeping whatever assignments were made before the failure.
        /// </summary>
        public void AutoArrangeTimeTable()
        {
            try
            {
                DataSet dsTemp = new DataSet();
                DataSet dsTeacherWorkLoad = new DataSet();
                DataTable DtDivisionWorkLoad = new DataTable();
                DataSet dsTimeSetup = new DataSet();
                DataTable dtTeacherWorkLoad = new DataTable();
                DataTable dtDivision = new DataTable();
                DataTable dt = new DataTable();
                DataTable dtDivisionCount = new DataTable();
                DataTable dtTimeTableTemp = new DataTable();
                DataTable dtTeacherFilled = new DataTable();
                DataTable dtDivisionFilled = new DataTable();
                DataRow dr = dtTimeTable.NewRow();

                // The range check runs only when Period From has text. A Period To given alone is
                // still used later as an upper bound, without any check.
                if (PeriodFromTextBox.Text != "")
                {
                    if (PeriodToTextBox.Text == "")
                    {
                        MessageBox.Show("Please Enter Value In Period To :");
                        return;
                    }

                    // Both bounds are parsed as integers. Non-numeric text throws here and lands
                    // in the catch below, which shows the error.
                    if (int.Parse(PeriodToTextBox.Text) < int.Parse(PeriodFromTextBox.Text))
                    {
                        MessageBox.Show("Period From Is Less then To, Please Change Value!!!");
                        return;
                    }
                }

                // Reloads the slot rows for the current schema. When the query returns no rows,
                // dtTimeTable keeps the rows it already held, and all passes work on those.
                dsTemp = CF.GetDataSetOLEDB("Select * from tTimeTable Where TimeTableSchemaId=" + CommonFunctionWin.TimeTableSchemaId);
                if (dsTemp.Tables[0].Rows.Count > 0)
                {
                    dtTimeTable = dsTemp.Tables[0];
                }

                // dtTeacherFilled counts placements per teacher per day, and dtDivisionFilled
                // counts lectures per subject, division and day. Both tables are cleared at the
                // start of each pass, so their limits apply within one pass only.
                dtTeacherFilled.Columns.Add("DayId", System.Type.GetType("System.Int32"));
                dtTeacherFilled.Columns.Add("EmployeeId", System.Type.GetType("System.Int64"));
                dtTeacherFilled.Columns.Add("Cnt", System.Type.GetType("System.Int32"));
                dtDivisionFilled.Columns.Add("DayId", System.Type.GetType("System.Int32"));
                dtDivisionFilled.Columns.Add("SubjectId", System.Type.GetType("System.Int32"));
                dtDivisionFilled.Columns.Add("DivisionId", System.Type.GetType("System.Int32"));
                dtDivisionFilled.Columns.Add("Cnt", System.Type.GetType("System.Int32"));

                #region GetDataFromCatch and Filter
                // The cache entry is cast with "as", so a missing or differently typed entry gives
                // null. The Tables access on the next line then throws, and the catch shows the
                // message.
                ds = AppGlobel.Cache["TimeTableDivision"] as DataSet;
                dtDivision = ds.Tables[0];
                // Starting from "1=1 " lets each optional filter be appended with " AND ..."
                // whatever its position. Index 0 of each combo box means no filter.
                Squery = "1=1 ";
                if (OrganizationcomboBox.SelectedIndex > 0)
                    Squery = Squery + " AND OrgID = " + OrganizationcomboBox.SelectedValue;
                if (DivisionComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND Id = " + DivisionComboBox.SelectedValue;
                if (TeacherComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND ClassTeacherId = " + TeacherComboBox.SelectedValue;
                // If the filter matches nothing, the whole cached table is kept unfiltered, not an
                // empty one. The same fallback applies to the workload and teacher workload filters
                // below.
                DataRow[] dr1 = ds.Tables[0].Select(Squery);
                if (dr1.Length > 0)
                    dtDivision = dr1.CopyToDataTable();

                ds = AppGlobel.Cache["TimeTableDivisionWorkLoad"] as DataSet;
                DtDivisionWorkLoad = ds.Tables[0];
                Squery = "1 = 1 ";
                if (OrganizationcomboBox.SelectedIndex > 0)
                    Squery = Squery + " AND OrgID = " + OrganizationcomboBox.SelectedValue;
                if (DivisionComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DivisionId = " + DivisionComboBox.SelectedValue;
                if (SubjectComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND SubjectId = " + SubjectComboBox.SelectedValue;
                dr1 = ds.Tables[0].Select(Squery);
                if (dr1.Length > 0)
                    DtDivisionWorkLoad = dr1.CopyToDataTable();
                // Reduces the workload to one row per distinct SubjectId, so the inner loop tries
                // each subject once per slot, whatever the number of divisions that carry it.
                DtDivisionWorkLoad = DtDivisionWorkLoad.DefaultView.ToTable(true, "SubjectId");

                dsTeacherWorkLoad = AppGlobel.Cache["TimeTableTeacherWorkLoad"] as DataSet;
                dtTeacherWorkLoad = dsTeacherWorkLoad.Tables[0];
                Squery = "1 = 1 ";
                if (OrganizationcomboBox.SelectedIndex > 0)
                    Squery = Squery + " AND OrgID = " + OrganizationcomboBox.SelectedValue;
                if (DivisionComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND DivisionId = " + DivisionComboBox.SelectedValue;
                if (SubjectComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND SubjectId = " + SubjectComboBox.SelectedValue;
                if (TeacherComboBox.SelectedIndex > 0)
                    Squery = Squery + " AND EmployeeId = " + TeacherComboBox.SelectedValue;

                dr1 = dsTeacherWorkLoad.Tables[0].Select(Squery);
                if (dr1.Length > 0)
                    dtTeacherWorkLoad = dr1.CopyToDataTable();
                #endregion

                // Co works as a flag. Setting it to 1 ends the subject loop for the current slot,
                // so the scan moves on to the next slot.
                int le = 0, Co = 0, k = 0, z = 0, Cntx = 0;
                // z takes the values 0, 1 and 2. Pass 0 keeps the subject order of the distinct
                // table, pass 1 sorts subjects descending, and pass 2 sorts them ascending.
                for (z = 0; z <= 2; z++)
                {
                    // divId is cleared so the class division list is rebuilt, not appended to, on
                    // every pass.
                    divId = string.Empty;
                    dtTeacherFilled.Clear();
                    dtDivisionFilled.Clear();

                    #region Filter From DataTable
                    Squery = "1=1 ";
                    if (ClassComboBox.SelectedIndex > 0)
                    {
                        // Collects the division ids of the selected class as a comma list, for
                        // example "4,7,9". If the class has no divisions the filter becomes
                        // "IN (0)", which matches no slot.
                        dt = CF.GetDataSetOLEDB("SELECT Id FRom tDivision Where ClassID=" + long.Parse(ClassComboBox.SelectedValue.ToString())).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            for (int h = 0; h < dt.Rows.Count; h++)
                            {
                                divId = divId + dt.Rows[h][0].ToString() + ",";
                            }

                            if (divId != "")
                                divId = divId.Substring(0, divId.Length - 1);
                        }
                        Squery = Squery + " AND DivisionId IN (" + (divId == "" ? "0" : divId) + ")";
                    }
                    if (DivisionComboBox.SelectedIndex > 0)
                        Squery = Squery + " AND DivisionId = " + DivisionComboBox.SelectedValue;
                    // The day filter uses the combo box's SelectedIndex as the DayId. Index 3
                    // therefore selects DayId 3.
                    if (DayComboBox.SelectedIndex > 0)
                        Squery = Squery + " AND DayId = " + DayComboBox.SelectedIndex;
                    // Both period texts are appended to the filter as typed. Their numeric form
                    // was only checked when Period From was present.
                    if (PeriodFromTextBox.Text != "")
                        Squery = Squery + " AND LectureNumber >= " + PeriodFromTextBox.Text;
                    if (PeriodToTextBox.Text != "")
                        Squery = Squery + " AND LectureNumber <= " + PeriodToTextBox.Text;
                    // When no slot matches, dtTimeTableTemp is left as it was: empty on the first
                    // pass, or the copy made by an earlier pass.
                    dr1 = dtTimeTable.Select(Squery);
                    if (dr1.Length > 0)
                        dtTimeTableTemp = dr1.CopyToDataTable();
                    #endregion
                    if (z == 1)
                    {
                        DataView dv = DtDivisionWorkLoad.DefaultView;
                        dv.Sort = "SubjectId Desc";
                        DtDivisionWorkLoad = dv.ToTable();
                    }
                    if (z == 2)
                    {
                        DataView dv = DtDivisionWorkLoad.DefaultView;
                        dv.Sort = "SubjectId Asc";
                        DtDivisionWorkLoad = dv.ToTable();
                    }

                    for (int i = 0; i < dtTimeTableTemp.Rows.Count; i++)
                    {
                        Co = 0;

                        if (DayComboBox.SelectedIndex > 0)
                        {
                            // The day filter above already limits the slots to the selected day.
                            // This repeats that check row by row.
                            if (DayComboBox.SelectedIndex != byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()))
                                continue;
                        }
                        #region IF IsLock = 1
                        // Locked slots (LockNo 1) are never changed and are not counted in either
                        // tally.
                        if (byte.Parse(dtTimeTableTemp.Rows[i]["LockNo"].ToString()) == 1)
                            continue;
                        #endregion
                        #region Teacher 3 time in A Day        
                        // A filled slot whose teacher's count for the day is a multiple of 3, such
                        // as 3 or 6, resets that count to 0 and skips only this slot.
                        if (long.Parse(dtTimeTableTemp.Rows[i]["EmployeeId"].ToString()) != 0)
                        {
                            // dtTeacherFilled holds only placements made during this pass. A
                            // teacher already in this slot at the start of the pass therefore
                            // matches only after this pass has given that teacher three or six
                            // slots that day.
                            var Cntz = from cust in dtTeacherFilled.AsEnumerable()
                                       where cust.Field<int>("DayId") == int.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) &&
                                             cust.Field<Int64>("EmployeeId") == long.Parse(dtTimeTableTemp.Rows[i]["EmployeeId"].ToString()) &&
                                             cust.Field<int>("Cnt") > 0 && cust.Field<int>("Cnt") % 3 == 0
                                       select cust;
                            List<DataRow> l = Cntz.ToList();
                            if (l.Count != 0)
                            {
                                l[0]["Cnt"] = 0;
                                continue;
                            }
                        }
                        #endregion
                        #region Same Subject In Same day for divertion
                        // A slot that already has a subject is recorded in the division tally, so
                        // later placements on the same day can see it.
                        if (int.Parse(dtTimeTableTemp.Rows[i]["SubjectId"].ToString()) != 0)
                        {
                            var Cntxy = from cust in dtDivisionFilled.AsEnumerable()
                                        where cust.Field<int>("DayId") == int.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) &&
                                              cust.Field<int>("SubjectId") == int.Parse(dtTimeTableTemp.Rows[i]["SubjectId"].ToString()) &&
                                              cust.Field<int>("DivisionId") == int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString()) &&
                                              cust.Field<int>("Cnt") > 1
                                        select cust;
                            List<DataRow> l1 = Cntxy.ToList();
                            // The flag is set and the break leaves the loop over slots, not a
                            // subject loop, so the remaining slots of this pass are not visited.
                            if (l1.Count != 0)
                            {
                                Co = 1;
                                break;
                            }

                            //Assing All Time Subject     
                            dr = dtDivisionFilled.NewRow();
                            // A new row with Cnt 1 is added each time, even when a row for the
                            // same day, subject and division already exists. Cnt only goes above 1
                            // through the increment made when a teacher is placed.
                            dr["DayId"] = dtTimeTableTemp.Rows[i]["DayId"].ToString();
                            dr["SubjectId"] = dtTimeTableTemp.Rows[i]["SubjectId"].ToString();
                            dr["DivisionId"] = int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString());
                            dr["Cnt"] = 1;
                            dtDivisionFilled.Rows.Add(dr);
                        }
                        #endregion

                        #region Inner Loop
                        for (k = 0; k < DtDivisionWorkLoad.Rows.Count; k++)
                        {
                            // Progress is reported by slot position, i + 1, once for every subject
                            // tried.
                            UpdateProgressBar(1, i + 1);

                            // The first TimeOffLecture call uses the slot's current teacher and
                            // room. Any result of 1 or more leaves this subject aside, and the
                            // loop tries the next subject.
                            le = TimeOffLecture(int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString()), byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()),
                                int.Parse(dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()), int.Parse(DtDivisionWorkLoad.Rows[k]["SubjectId"].ToString()),
                                long.Parse(dtTimeTableTemp.Rows[i]["EmployeeId"].ToString()), int.Parse(dtTimeTableTemp.Rows[i]["SchoolRoomId"].ToString()));

                            #region If lack Free and Class workload Subject Assign
                            if (le >= 1)
                            {
                            }
                            else if (long.Parse(dtTimeTableTemp.Rows[i]["EmployeeID"].ToString()) == 0 && int.Parse(dtTimeTableTemp.Rows[i]["SubjectId"].ToString()) == 0)
                            {
                                // Only a slot with both EmployeeID and SubjectId 0 is filled.
                                // Occupied slots pass through the subject loop without change.
                                dt = new DataTable();
                                // Lists the teachers whose workload covers this division and
                                // subject. With none, dt stays empty and no teacher is tried for
                                // this subject.
                                DataRow[] dr2 = dtTeacherWorkLoad.Select("DivisionId = " + dtTimeTableTemp.Rows[i]["DivisionId"].ToString()
                                    + " AND SubjectId=" + DtDivisionWorkLoad.Rows[k]["SubjectId"]);
                                if (dr2.Length > 0)
                                    dt = dr2.CopyToDataTable();

                                // K, the teacher index, is a different variable from k, the
                                // subject index, because C# names are case-sensitive.
                                for (int K = 0; K < dt.Rows.Count; K++)
                                {
                                    // The call is repeated for the candidate teacher, with room 0
                                    // in place of the slot's room.
                                    le = TimeOffLecture(int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString()), byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()),
                                      int.Parse(dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()), int.Parse(DtDivisionWorkLoad.Rows[k]["SubjectId"].ToString()),
                                      long.Parse(dt.Rows[K]["EmployeeID"].ToString()), 0);
                                    if (le >= 1)
                                    {
                                        // A result of 1 or more for any teacher sets the flag.
                                        // That ends both the teacher loop and the subject loop, so
                                        // the slot stays empty for this pass and no further
                                        // teacher or subject is tried.
                                        Co = 1;
                                        break;
                                    }
                                    // Cntx starts as the number of in-memory slots that already
                                    // hold this subject, teacher and division.
                                    Cntx = dtTimeTable.Select("SubjectId =" + dt.Rows[K]["SubjectId"] + " AND EmployeeId =" + dt.Rows[K]["EmployeeID"] +
                                                              " AND DivisionId=" + int.Parse(dt.Rows[K]["DivisionId"].ToString())).Length;

                                    dtDivisionCount = new DataTable();
                                    // Rows in tTimeTableDetail for the same subject and teacher,
                                    // under any timetable of this division, are added to that
                                    // count.
                                    dtDivisionCount = CF.GetDataSetOLEDB("Select 1 from tTimeTableDetail Where SubjectId = " + long.Parse(dt.Rows[K]["SubjectId"].ToString()) +
                                                                " AND EmployeeId = " + long.Parse(dt.Rows[K]["EmployeeID"].ToString()) + " AND TimeTableId IN (Select ID from tTimeTable Where DivisionId=" +
                                                                int.Parse(dt.Rows[K]["DivisionId"].ToString()) + ")").Tables[0];
                                    if (dtDivisionCount.Rows.Count > 0)
                                        Cntx += dtDivisionCount.Rows.Count;

                                    #region Assable Lack TimeTable

                                    // Example: NoOfLecture 5, with 3 matching slots in memory and
                                    // 1 detail row, gives 5 - 4 = 1, so one more lecture may be
                                    // placed. At 0 or below, the next teacher is tried.
                                    if (int.Parse(dt.Rows[K]["NoOfLecture"].ToString()) - Cntx > 0)
                                    {
                                        #region FreePeriod Checked Temp
                                        // Pass 1 only checks the exact slot, so a division may get
                                        // the same subject more than once on a day. The other
                                        // passes refuse a subject that already appears anywhere on
                                        // that day for the division.
                                        if (z == 1)
                                        {
                                            dr2 = dtTimeTable.Select("DivisionId = " + dtTimeTableTemp.Rows[i]["DivisionId"].ToString()
                                                 + " AND SubjectId= " + int.Parse(DtDivisionWorkLoad.Rows[k]["SubjectId"].ToString())
                                                 + " AND DayId=" + byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString())
                                                 + " AND LectureNumber=" + int.Parse(dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()));
                                        }
                                        else
                                        {
                                            dr2 = dtTimeTable.Select("DivisionId = " + dtTimeTableTemp.Rows[i]["DivisionId"].ToString()
                                            + " AND SubjectId= " + int.Parse(DtDivisionWorkLoad.Rows[k]["SubjectId"].ToString())
                                            + " AND DayId=" + byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()));
                                        }
                                        #endregion 
                                        dtDivisionCount = new DataTable();
                                        if (dr2.Length > 0)
                                            dtDivisionCount = dr2.CopyToDataTable();

                                        // The checks below run only when that search finds no row.
                                        // Otherwise the next teacher is tried.
                                        if (dtDivisionCount.Rows.Count == 0)
                                        {
                                            #region Set Max Free Days
                                            dtDivisionCount = new DataTable();
                                            // The daily limit applies only when FreeLectureInADay
                                            // is 1.
                                            if (FreeLectureInADay == 1)
                                            {
                                                dr2 = dtTimeTable.Select("EmployeeId = " + dt.Rows[K]["EmployeeID"] + " AND DayId=" + byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()));
                                                if (dr2.Length > 0)
                                                    dtDivisionCount = dr2.CopyToDataTable();

                                                DataTable dtTimeSetup = new DataTable();
                                                dsTimeSetup = AppGlobel.Cache["TimeTableTimeSetup"] as DataSet;
                                                // If the time setup has no row for the day,
                                                // dtTimeSetup stays empty. Rows[0] then throws, and
                                                // the catch reports it.
                                                dr2 = dsTimeSetup.Tables[0].Select("DayId=" + byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()));
                                                if (dr2.Length > 0)
                                                    dtTimeSetup = dr2.CopyToDataTable();
                                                // The teacher's slots on that day are compared with
                                                // the first column of the day's setup, minus one.
                                                // With a value of 6, a teacher who already has 6
                                                // slots is refused (6 > 5), and that also ends the
                                                // subject loop for this slot.
                                                if (dtDivisionCount.Rows.Count > int.Parse(dtTimeSetup.Rows[0][0].ToString()) - 1)
                                                {
                                                    Co = 1;
                                                    break;
                                                }
                                            }
                                            #endregion

                                            dtDivisionCount = new DataTable();
                                            // Refuses a teacher who already holds the same lecture
                                            // number on that day, in any division. In that case
                                            // the loop moves to the next teacher.
                                            dr2 = dtTimeTable.Select("EmployeeId = " + dt.Rows[K]["EmployeeID"] + " AND DayId=" + byte.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) +
                                                                   " And LectureNumber=" + int.Parse(dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()));
                                            if (dr2.Length > 0)
                                                dtDivisionCount = dr2.CopyToDataTable();
                                            if (dtDivisionCount.Rows.Count == 0)
                                            {
                                                #region Same Subject In Same day for divertion > 1
                                                // This check limits repeats through the division
                                                // tally. A subject whose count for the day has gone
                                                // above 1 ends the attempt for this slot.
                                                var Cntxz = from cust in dtDivisionFilled.AsEnumerable()
                                                            where cust.Field<int>("DayId") == int.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) &&
                                                                  cust.Field<int>("SubjectId") == int.Parse(DtDivisionWorkLoad.Rows[k]["SubjectId"].ToString()) &&
                                                                  cust.Field<int>("DivisionId") == int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString()) &&
                                                                  cust.Field<int>("Cnt") > 1
                                                            select cust;

                                                List<DataRow> l2 = Cntxz.ToList();
                                                if (l2.Count != 0)
                                                {
                                                    Co = 1;
                                                    break;
                                                }
                                                #endregion
                                                #region Teacher 3 time in A Day (NEW)
                                                // When the teacher's tally for the day is 3 or 6, it
                                                // is reset to 0 and the slot is left. The teacher's
                                                // next placement that day starts again from a count
                                                // of 1.
                                                var Cnty = from cust in dtTeacherFilled.AsEnumerable()
                                                           where cust.Field<int>("DayId") == int.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) &&
                                                                 cust.Field<Int64>("EmployeeId") == long.Parse(dt.Rows[K]["EmployeeID"].ToString()) &&
                                                                 cust.Field<int>("Cnt") > 0 && cust.Field<int>("Cnt") % 3 == 0
                                                           select cust;
                                                List<DataRow> l = Cnty.ToList();
                                                if (l.Count != 0)
                                                {
                                                    l[0]["Cnt"] = 0;
                                                    // Commits the reset so the row holds Cnt 0 for the
                                                    // next check.
                                                    dtTeacherFilled.AcceptChanges();
                                                    Co = 1;
                                                    break;
                                                }

                                                //Assing Teacher COunt Class
                                                var Cntxzy = from cust in dtTimeTable.AsEnumerable()
                                                             where cust.Field<byte>("DayId") == int.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) &&
                                                                        cust.Field<byte>("LectureNumber") == int.Parse(dtTimeTableTemp.Rows[i]["LectureNumber"].ToString()) &&
                                                                        cust.Field<int>("DivisionId") == int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString())
                                                             select cust;
                                                // The query runs here. Field<byte> needs DayId and
                                                // LectureNumber to be byte columns in dtTimeTable;
                                                // any other type throws InvalidCastException, which
                                                // the catch reports.
                                                List<DataRow> l3 = Cntxzy.ToList();
                                                if (l3.Count > 0)
                                                {
                                                    // Only the first matching slot row is changed. Its
                                                    // SchoolRoomId and LockNo are kept as they were.
                                                    l3[0]["EmployeeId"] = dt.Rows[K]["EmployeeId"];
                                                    l3[0]["SubjectId"] = DtDivisionWorkLoad.Rows[k]["SubjectId"];
                                                    var Cntxy = from cust in dtTeacherFilled.AsEnumerable()
                                                                where cust.Field<int>("DayId") == int.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) &&
                                                                      cust.Field<Int64>("EmployeeId") == long.Parse(dt.Rows[K]["EmployeeId"].ToString())
                                                                select cust;
                                                    List<DataRow> l4 = Cntxy.ToList();
                                                    // Adds a teacher-day tally row with Cnt 1 on the
                                                    // first placement of the pass, and increments the
                                                    // existing row after that.
                                                    if (l4.Count == 0)
                                                    {
                                                        dr = dtTeacherFilled.NewRow();
                                                        dr["DayId"] = dtTimeTableTemp.Rows[i]["DayId"].ToString();
                                                        dr["EmployeeId"] = dt.Rows[K]["EmployeeId"];
                                                        dr["Cnt"] = 1;
                                                        dtTeacherFilled.Rows.Add(dr);
                                                    }
                                                    else
                                                    {
                                                        l4[0]["Cnt"] = int.Parse(l4[0]["Cnt"].ToString()) + 1;
                                                    }

                                                    dtTeacherFilled.AcceptChanges();

                                                    //Assing All Time Subject  
                                                    var Cntxy1 = from cust in dtDivisionFilled.AsEnumerable()
                                                                 where cust.Field<int>("DayId") == int.Parse(dtTimeTableTemp.Rows[i]["DayId"].ToString()) &&
                                                                       cust.Field<int>("SubjectId") == int.Parse(DtDivisionWorkLoad.Rows[k]["SubjectId"].ToString()) &&
                                                                       cust.Field<int>("DivisionId") == int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString())
                                                                 select cust;
                                                    List<DataRow> l5 = Cntxy1.ToList();
                                                    // Same pattern for the division tally. The increment
                                                    // here is what lets a Cnt pass 1 and trip the repeat
                                                    // checks.
                                                    if (l5.Count == 0)
                                                    {
                                                        dr = dtDivisionFilled.NewRow();
                                                        dr["DayId"] = dtTimeTableTemp.Rows[i]["DayId"].ToString();
                                                        dr["SubjectId"] = DtDivisionWorkLoad.Rows[k]["SubjectId"].ToString();
                                                        dr["DivisionId"] = int.Parse(dtTimeTableTemp.Rows[i]["DivisionId"].ToString());
                                                        dr["Cnt"] = 1;
                                                        dtDivisionFilled.Rows.Add(dr);
                                                    }
                                                    else
                                                    {
                                                        l5[0]["Cnt"] = int.Parse(l5[0]["Cnt"].ToString()) + 1;
                                                    }
                                                    dtDivisionFilled.AcceptChanges();
                                                }
                                                #endregion

                                                // Marks the in-memory edits as accepted. Nothing is
                                                // written to the database in this method.
                                                dtTimeTable.AcceptChanges();
                                                // The flag is set even when no slot row matched, so
                                                // the scan moves to the next slot either way.
                                                Co = 1;
                                                break;
                                            }
                                        }
                                    }
                                    #endregion
                                }
                            }
                            #endregion
                            // Ends the subject loop for this slot once any branch has set the
                            // flag.
                            if (Co == 1)
                            {
                                break;
                            }
                        }
                        #endregion
                    }

                }

                // Redraws the grid from dtTimeTable after all three passes.
                ShowTimeTable();
                progressBar1.Visible = false;

                #region Remain
                // The remaining-period view is refreshed only when the panel is already open.
                if (RemainPanel.Visible == true)
                {
                    dt = new DataTable();
                    // Uses the selected division's value. If SelectedValue is null, the ToString
                    // call throws and the catch shows the error.
                    DataRow[] dr3 = dtTimeTable.Select("DivisionId = " + int.Parse(DivisionComboBox.SelectedValue.ToString()));
                    if (dr3.Length > 0)
                    {
                        dt = dr3.CopyToDataTable();
                    }
                    if (dt.Rows.Count > 0)
                    {
                        RemainPanel.Visible = true;
                        // The panel is placed at a fixed position, 199 from the top and 27 from
                        // the left.
                        RemainPanel.Top = 199;
                        RemainPanel.Left = 27;
                        ReplaceThisLabel.Text = "";
                        WithLabel.Text = "";
                        // The replace-and-with selection state is reset to 0 before
                        // ShowRemainTimeTable draws the rows of this division.
                        replaceDayId = 0;
                        replaceLectureNumber = 0;
                        WithDayId = 0;
                        WithLectureNumber = 0;
                        replaceEmpId = 0;
                        withEmpId = 0;
                        ShowRemainTimeTable(dt);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The progress bar is hidden. Placements made before the exception stay in
                // dtTimeTable, but the grid is not redrawn.
                progressBar1.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
