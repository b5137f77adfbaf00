/*
 * Drives the timetable module end to end through its forms. The MasterData fixture sets
 * Utils.PlatForm from configuration by reflection and imports master data once through
 * LoginMaster. Each fact then opens a main window, picks schema 1 on the schema screen and works
 * the TimeTable form that it opens. The internal static helpers read private fields and invoke
 * private handlers by reflection. They pump Application.DoEvents so queued UI work ends before
 * assertions run. Results are read from the form's dtTimeTable, the grid cells, the local database
 * through AppHelperClass, and the ERP database through DataBase; TimeTableGenerationTests reuses
 * these helpers.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sapphire.Ohu.DataAccess.Framework.BaseDA;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>
    /// The timetable module as the granted branch leaves the program (Utils.PlatForm from the PlatForm
    /// setting), reached through LoginMaster and the schema screen, on the ERP stand-in's seeded schema 1
    /// (5 divisions, 6 days of 6/6/6/6/6/4 lectures, 88 lectures of workload, time-offs).
    /// </summary>
    public class TimeTableTests : IClassFixture<TimeTableTests.MasterData>
    {
        /// <summary>Imports the master data once through LoginMaster, as a user does before anything else.</summary>
        public class MasterData
        {
            /// <summary>
            /// Every message text shown during the import, kept so the first fact can check the
            /// import result.
            /// </summary>
            public readonly string ImportMessage;

            public MasterData()
            {
                // The public static PlatForm field is set before any form is created, so that
                // every form built afterwards runs with the configured platform.
                typeof(MDIParent1).Assembly.GetType("BeltaRia.Utils").GetField("PlatForm").SetValue(null, ConfigurationManager.AppSettings["PlatForm"]);
                using (var boxes = new MessageBoxes())
                {
                    var main = new MDIParent1();
                    main.Show();
                    main.ShowOrActivateForm<LoginMaster>();
                    // LoginMaster must be the only MDI child here, or Single throws.
                    Get<Button>(main.MdiChildren.Single(), "ImportDataButton").PerformClick();
                    // Read while the scope is still open, so the collected texts include the
                    // import's confirmation.
                    ImportMessage = boxes.All;
                }
            }
        }

        private readonly MasterData data;
        private readonly AppHelperClass local = new AppHelperClass();

        public TimeTableTests(MasterData data)
        {
            this.data = data;
        }

        internal static T Get<T>(object form, string field)
        {
            // Reads a non-public instance field of the form's runtime type. A misspelled name
            // makes GetField return null and the call throw NullReferenceException, and a wrong T
            // makes the cast throw.
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Call(object form, string method, params object[] args)
        {
            // Invoke wraps any exception from the handler in TargetInvocationException. DoEvents
            // then lets messages posted by the handler run before the caller asserts.
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            Application.DoEvents();
        }

        /// <summary>Clicks a menu item or a button of the timetable.</summary>
        internal static void Click(TimeTable tt, string item)
        {
            object control = Get<object>(tt, item);
            // Only Button and ToolStripItem fields are supported; any other control type throws
            // InvalidCastException.
            if (control is Button) ((Button)control).PerformClick(); else ((ToolStripItem)control).PerformClick();
            Application.DoEvents();
        }

        internal static MDIParent1 Main()
        {
            var main = new MDIParent1();
            using (new MessageBoxes())
            {
                // Show runs in a MessageBoxes scope whose texts are discarded, so startup messages
                // don't reach the facts.
                main.Show();
            }
            return main;
        }

        /// <summary>Picks the schema on the schema screen and returns the timetable it opens.</summary>
        internal static TimeTable Open(MDIParent1 main, Action<Form> show, int schema = 1)
        {
            // The show action is either opening the schema screen from the main window or the
            // timetable's Change menu item, and either way it must bring up exactly one schema
            // screen.
            show(main);
            Form screen = main.MdiChildren.OfType<TimeTableSchemaNameForm>().Single();
            Get<ComboBox>(screen, "TimeTableSchemaNameComboBox").SelectedIndex = schema;
            Get<Button>(screen, "SelectButton").PerformClick();
            Application.DoEvents();
            // Single throws unless exactly one timetable is open, so a reopen must replace the
            // previous form rather than add a second.
            return main.MdiChildren.OfType<TimeTable>().Single();
        }

        /// <summary>Schema 1's timetable, deleted and generated empty, in drag and drop mode.</summary>
        private static TimeTable Fresh(MDIParent1 main)
        {
            TimeTable tt = Open(main, m => ((MDIParent1)m).ShowOrActivateForm<TimeTableSchemaNameForm>());
            using (new MessageBoxes(DialogResult.Yes))
            {
                Click(tt, "DeleteTimeTableMenuItem");
                Click(tt, "GenerateTimeTableMenuItem");
            }
            // Drag and drop mode is set last, ready for the facts' Drop calls.
            Click(tt, "drageAndDropModeToolStripMenuItem");
            return tt;
        }

        internal static DataTable Slots(TimeTable tt)
        {
            // The form's in-memory slot table holds one row per division, day and lecture. Erasing
            // and locking change it before the local database, as the save fact shows.
            return Get<DataTable>(tt, "dtTimeTable");
        }

        internal static int Filled(TimeTable tt, string filter = "1=1")
        {
            // The filter is joined with AND, and the default "1=1" keeps every filled slot; for
            // example, "EmployeeId = 101" selects rows where "EmployeeId > 0 AND EmployeeId =
            // 101".
            return Slots(tt).Select("EmployeeId > 0 AND " + filter).Length;
        }

        internal static string Cell(TimeTable tt, int row, int col)
        {
            // Convert.ToString turns a null cell value into "", so empty periods compare equal to
            // "".
            return Convert.ToString(Get<DataGridView>(tt, "MainDataGridView").Rows[row].Cells[col].Value);
        }

        /// <summary>The grid row of a day (1 = Sunday) and lecture.</summary>
        internal static int Row(TimeTable tt, int day, int lecture)
        {
            DataGridView grid = Get<DataGridView>(tt, "MainDataGridView");
            // A row's Tag holds the day and its first cell's Tag holds the lecture number. Single
            // throws for a period the schema lacks, such as Saturday lecture 5 before the
            // extension below.
            return grid.Rows.Cast<DataGridViewRow>().Single(r => r.Tag.ToString() == day.ToString() && r.Cells[0].Tag.ToString() == lecture.ToString()).Index;
        }

        internal static void Mouse(TimeTable tt, string handler, string grid, int row, int col, MouseButtons button = MouseButtons.Left)
        {
            // Builds cell mouse event arguments for (col, row) at point (1, 1), with the left
            // button unless another is given.
            Call(tt, handler, Get<DataGridView>(tt, grid), new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(button, 1, 1, 1, 0)));
        }

        /// <summary>Picks the workload row of the teacher's code in the list, then releases the mouse on a cell.</summary>
        internal static void Drop(TimeTable tt, string code, int row, int col)
        {
            // Search refreshes the workload list first, so the pick sees the current remaining
            // counts.
            Click(tt, "SearchButton");
            DataGridView list = Get<DataGridView>(tt, "SearchdataGridView");
            // Matches the code and also the division whose id is the target grid column's Tag,
            // since one code can appear for several divisions. First throws if no such workload
            // row exists.
            int pick = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Code"].Value.ToString() == code && r.Cells["DivisionId"].Value.ToString() == Get<DataGridView>(tt, "MainDataGridView").Columns[col].Tag.ToString()).Index;
            // Releasing the mouse on column 3 of the list picks that workload row; the release on
            // the timetable cell then places it.
            Mouse(tt, "SearchdataGridView_CellMouseUp", "SearchdataGridView", pick, 3);
            Mouse(tt, "MainDataGridView_CellMouseUp", "MainDataGridView", row, col);
        }

        private static int ErpCount(string sql)
        {
            // Counts rows in the ERP database with @SchemaId bound to 1, returning the first
            // column of the first row as an int.
            var db = new DataBase();
            var command = db.GetSqlStringCommand(sql);
            db.AddInParameter(command, "@SchemaId", DbType.Int32, 1);
            return Convert.ToInt32(db.ExecuteDataSet(command).Tables[0].Rows[0][0]);
        }

        [Fact]
        public void LoginMasterImportsLogsInAndOpensTheSchemaScreen()
        {
            // The import run once by the fixture must have reported success.
            Assert.Contains("Master Data Imported Successfully", data.ImportMessage);
            DataTable schemas = local.GetDataSetOLEDB("SELECT * FROM tTimeTableSchema").Tables[0];
            // Both schemas must be imported in this order; the first one is what the facts open at
            // index 1.
            Assert.Equal(new[] { "Timetable 2024-25", "Exam Timetable 2024-25" }, schemas.Rows.Cast<DataRow>().Select(r => r["Title"].ToString()));
            Assert.Equal(5, local.GetDataSetOLEDB("SELECT * FROM tDivision").Tables[0].Rows.Count);

            MDIParent1 main = Main();
            main.ShowOrActivateForm<LoginMaster>();
            Form login = main.MdiChildren.Single();
            // Logging in as admin with organization index 1 is expected to close the login form
            // and set a positive BatchId.
            Get<ComboBox>(login, "OrganizationcomboBox").SelectedIndex = 1;
            Get<TextBox>(login, "UserNameTextBox").Text = "admin";
            Get<TextBox>(login, "PasswordTextBox").Text = "admin";
            Get<Button>(login, "LoginButtonId").PerformClick();
            Application.DoEvents();
            Assert.Empty(main.MdiChildren);
            Assert.True(CommonFunctionWin.BatchId > 0);

            main.ShowOrActivateForm<LoginMaster>();
            // The schema button on a reopened LoginMaster must replace it with the schema screen
            // as the only child.
            Get<Button>(main.MdiChildren.Single(), "TimeTableSchemaButton").PerformClick();
            Application.DoEvents();
            Assert.IsType<TimeTableSchemaNameForm>(main.MdiChildren.Single());
            MessageBoxes.Close(main);
        }

        [Fact]
        public void SchemaScreenLoadsTheSchemaAndOpensItsTimetable()
        {
            MDIParent1 main = Main();
            TimeTable tt = Open(main, m => ((MDIParent1)m).ShowOrActivateForm<TimeTableSchemaNameForm>());

            Assert.Equal(1, CommonFunctionWin.TimeTableSchemaId);
            Assert.Equal("Time Table Schema Is : Timetable 2024-25", Get<Label>(tt, "TimeTableSchemaNameLabel").Text);
            // A day column comes first, then one column per division.
            Assert.Equal(new[] { "DayDivision", "1-A", "1-B", "2-A", "9-A", "10-A" }, Get<DataGridView>(tt, "MainDataGridView").Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            // 34 rows is 5 days of 6 lectures plus 4 on Saturday.
            Assert.Equal(34, Get<DataGridView>(tt, "MainDataGridView").Rows.Count);
            // 17 workload rows are expected in the search list, and 3 entries in the organization
            // combo box.
            Assert.Equal(17, Get<DataGridView>(tt, "SearchdataGridView").Rows.Count);
            Assert.Equal(3, Get<ComboBox>(tt, "OrganizationcomboBox").Items.Count);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void GenerateExtendShowAndDelete()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // 5 divisions × 34 slots gives the 170 stored rows.
            Assert.Equal(170, local.GetDataSetOLEDB("SELECT * FROM tTimeTable").Tables[0].Select("TimeTableSchemaId = 1").Length);

            // One more lecture on Saturdays in the ERP: generating again adds it for every division.
            const string saturday = "UPDATE sTimeTable.tTimeSetup SET NoOfLecture = NoOfLecture {0} 1 WHERE TimeTableSchemaId = 1 AND DayId = 7";
            // The finally block subtracts the added lecture again, so other facts keep the seeded
            // setup even if this part fails.
            Data.ErpRun(string.Format(saturday, "+"));
            try
            {
                using (var boxes = new MessageBoxes(DialogResult.Yes))
                {
                    // Reopening through the Change menu rebuilds the timetable after the ERP
                    // change; Generate then reports the timetable as already generated, and the
                    // Yes scope is used for it.
                    tt = Open(main, m => Click(tt, "ChangeTimeTableMenuItem"));
                    Click(tt, "GenerateTimeTableMenuItem");
                    Assert.Contains("TimeTable Already Generated", boxes.All);
                }
            }
            finally
            {
                Data.ErpRun(string.Format(saturday, "-"));
            }
            // 170 + 5 = 175, one new slot per division, each with its own Id. Lecture 5 on
            // Saturday is the new one for all 5 divisions, and Show then adds a 35th grid row.
            Assert.Equal(175, Slots(tt).Rows.Count);
            Assert.Equal(175, Slots(tt).Rows.Cast<DataRow>().Select(r => r["Id"]).Distinct().Count());
            Assert.Equal(5, Slots(tt).Select("DayId = 7 AND LectureNumber = 5").Length);
            Click(tt, "ShowTimeTableMenuItem");
            Assert.Equal(35, Get<DataGridView>(tt, "MainDataGridView").Rows.Count);

            using (var boxes = new MessageBoxes(DialogResult.Yes))
            {
                Click(tt, "DeleteTimeTableMenuItem");
                Assert.Contains("Timetable Deleted", boxes.All);
            }
            // Deleting removes every schema 1 row from the local database.
            Assert.Empty(local.GetDataSetOLEDB("SELECT * FROM tTimeTable").Tables[0].Select("TimeTableSchemaId = 1"));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void ArrangeAutomaticallyByTeacherBySubjectAndByClassTeacher()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "TeacherComboBox").SelectedIndex = 1;
            Assert.Equal("Ravi Kumar", Get<ComboBox>(tt, "TeacherComboBox").Text);
            // Setting by teacher places only the workload of the teacher picked at index 1, who is
            // teacher 101 in the slot table.
            Click(tt, "SetByTeacherMenuItem");
            // Ravi Kumar's workload in the primary school: 6 + 6 + 4 + 6 lectures.
            Assert.Equal(22, Filled(tt, "EmployeeId = 101"));

            Get<ComboBox>(tt, "TeacherComboBox").SelectedIndex = 0;
            Get<ComboBox>(tt, "SubjectComboBox").SelectedIndex = 2;
            Get<TextBox>(tt, "PeriodFromTextBox").Text = "5";
            // Setting by subject with a period bound of 5 places subject 2 for teacher 102 only
            // from lecture 5 onwards.
            Click(tt, "SetBySubjectMenuItem");
            Assert.Equal("MAT", Get<ComboBox>(tt, "SubjectComboBox").Text);
            Assert.True(Filled(tt, "SubjectId = 2 AND EmployeeId = 102") > 0);
            Assert.Empty(Slots(tt).Select("SubjectId = 2 AND EmployeeId = 102 AND LectureNumber < 5"));

            Get<ComboBox>(tt, "SubjectComboBox").SelectedIndex = 0;
            Get<TextBox>(tt, "PeriodFromTextBox").Text = "";
            // Setting by class teacher fills division 4 only with teacher 103.
            Click(tt, "SetByClassTeacherMenuItem");
            // 9-A's class teacher is Anil Mehta.
            Assert.True(Filled(tt, "DivisionId = 4") > 0);
            Assert.Empty(Slots(tt).Select("DivisionId = 4 AND EmployeeId > 0 AND EmployeeId <> 103"));

            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 0;
            using (new MessageBoxes(DialogResult.Yes))
            {
                Click(tt, "DeleteTimeTableMenuItem");
                Click(tt, "GenerateTimeTableMenuItem");
            }
            // After regenerating for all organizations, auto arrange places all 88 workload
            // lectures.
            Click(tt, "AutoArrangeTimeTableMenuItem");
            Assert.Equal(88, Filled(tt));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void WorkloadSearchShowsTotalAndRemain()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // Grid row 1 and column 1 are indexed directly here, not looked up through Row.
            Drop(tt, "ENG-RK", 1, 1);
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "ClassComboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "DivisionComboBox").SelectedIndex = 1;
            // With the first organization, class and division picked, the list shows that
            // division's three workload codes.
            Click(tt, "SearchButton");

            DataGridView list = Get<DataGridView>(tt, "SearchdataGridView");
            Assert.Equal(new[] { "ENG-RK", "HIN-SR", "MAT-SR" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Code"].Value.ToString()).OrderBy(c => c));
            Assert.Equal("Total :16", Get<Label>(tt, "TotalLabel").Text);
            // Total counts the division's 16 workload lectures; Remain drops to 15 after the
            // single drop.
            Assert.Equal("Remain :15", Get<Label>(tt, "RemainLabel").Text);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void EditingModesChangeTheGrid()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            DataGridView grid = Get<DataGridView>(tt, "MainDataGridView");
            int tue1 = Row(tt, 3, 1), tue2 = Row(tt, 3, 2), tue3 = Row(tt, 3, 3);
            Drop(tt, "MAT-SR", tue1, 1);
            Assert.Equal("MAT-SR", Cell(tt, tue1, 1));
            // Add-in-same-lecture mode lets a second lecture share the period, and the cell shows
            // both codes joined by "/".
            Click(tt, "addInSameLectureToolStripMenuItem");
            Drop(tt, "HIN-SR", tue1, 1);
            Assert.Equal("MAT-SR/HIN-SR", Cell(tt, tue1, 1));
            // The added lecture must already be in the local detail table, stored as teacher 102
            // with subject 4.
            Assert.Single(local.GetDataSetOLEDB("SELECT * FROM tTimeTableDetail").Tables[0].Select("EmployeeId = 102 AND SubjectId = 4"));

            Click(tt, "blockPeriodModeToolStripMenuItem");
            // Block mode marks the period with "****" on a double click.
            Call(tt, "MainDataGridView_CellDoubleClick", grid, new DataGridViewCellEventArgs(2, tue1));
            Assert.Equal("****", Cell(tt, tue1, 2));
            Click(tt, "setLockToolStripMenuItem");
            Mouse(tt, "MainDataGridView_CellMouseUp", "MainDataGridView", tue1, 3);
            // Column 3 holds division 3, whose Tuesday lecture 1 slot gets LockNo 1; unsetting
            // leaves no lock at all.
            Assert.Single(Slots(tt).Select("LockNo = 1 AND DivisionId = 3 AND DayId = 3 AND LectureNumber = 1"));
            Click(tt, "unSetLockToolStripMenuItem");
            Mouse(tt, "MainDataGridView_CellMouseUp", "MainDataGridView", tue1, 3);
            Assert.Empty(Slots(tt).Select("LockNo = 1"));

            // Right click on the lecture, copy it (Set Same Lecture), paste it on a free period of the division.
            Click(tt, "normalModeToolStripMenuItem");
            Rectangle cell = grid.GetCellDisplayRectangle(1, tue1, false);
            Call(tt, "MainDataGridView_MouseClick", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
            Get<ContextMenuStrip>(tt, "contextMenuStrip1").Close();
            Click(tt, "setSameLectureToolStripMenuItem");
            // Right clicking Tuesday 1 and choosing the teacher item opens the teacher view; right
            // clicking Tuesday 2 and choosing the second Set Same Lecture item pastes the copied
            // lecture.
            foreach (string item in new[] { "teacherToolStripMenuItem", "setSameLectureToolStripMenuItem1" })
            {
                cell = grid.GetCellDisplayRectangle(1, item == "teacherToolStripMenuItem" ? tue1 : tue2, false);
                Call(tt, "MainDataGridView_MouseClick", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
                Get<ContextMenuStrip>(tt, "contextMenuStrip1").Close();
                Click(tt, item);
            }
            Assert.True(Get<Panel>(tt, "ViewPanel").Visible);
            // The teacher view shows only MAT-SR for that period, while the pasted cell text
            // equals the source cell's. The Filled check then counts 2 subject 2 lectures for
            // teacher 102.
            Assert.Equal("MAT-SR", Convert.ToString(Get<DataGridView>(tt, "ViewDataGridView").Rows[tue1].Cells[1].Value));
            Assert.Equal(Cell(tt, tue1, 1), Cell(tt, tue2, 1));
            Assert.Equal(2, Filled(tt, "EmployeeId = 102 AND SubjectId = 2"));

            Click(tt, "eraseModeToolStripMenuItem");
            // Erase mode empties Tuesday 2 on a double click, leaving one filled slot.
            Call(tt, "MainDataGridView_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, tue2));
            Assert.Equal("", Cell(tt, tue2, 1));
            Assert.Equal(1, Filled(tt));

            // The colour applied is the ColorTextBox's BackColor, stored by name in LockColour;
            // unsetting stores "0".
            Get<TextBox>(tt, "ColorTextBox").BackColor = Color.Red;
            Click(tt, "setColorToolStripMenuItem");
            Call(tt, "MainDataGridView_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, tue3));
            Assert.Equal("Red", Slots(tt).Select("DivisionId = 1 AND DayId = 3 AND LectureNumber = 3")[0]["LockColour"]);
            Click(tt, "UnsetColorToolStripMenuItem");
            Call(tt, "MainDataGridView_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, tue3));
            Assert.Equal("0", Slots(tt).Select("DivisionId = 1 AND DayId = 3 AND LectureNumber = 3")[0]["LockColour"]);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void RemainPanelSwapsTwoPeriods()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Drop(tt, "ENG-RK", Row(tt, 3, 1), 1);
            Drop(tt, "HIN-SR", Row(tt, 5, 3), 1);
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "ClassComboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "DivisionComboBox").SelectedIndex = 1;
            Click(tt, "UpdateReaminButton");
            DataGridView periods = Get<DataGridView>(tt, "RemainDivisiondataGridView");
            Assert.True(Get<Panel>(tt, "RemainPanel").Visible);

            // The remain grid's rows line up with the main grid's rows, so Row gives the index for
            // Tuesday 1 and Wednesday 2. CurrentCell is set before each click handler runs.
            foreach (int row in new[] { Row(tt, 3, 1), Row(tt, 4, 2) })
            {
                periods.CurrentCell = periods.Rows[row].Cells[0];
                Call(tt, "RemainDivisiondataGridView_CellContentClick", periods, new DataGridViewCellEventArgs(0, row));
            }
            // Labels read day-lecture-code; Wednesday 2 is empty, so its code part is blank.
            Assert.Equal("Tue-1-ENG-RK", Get<Label>(tt, "ReplaceThisLabel").Text);
            Assert.Equal("Wed-2-", Get<Label>(tt, "WithLabel").Text);
            // The only lecture the replaced teacher could take instead: Hindi on Thursday.
            Click(tt, "ArrangementButton");
            Assert.Equal(new object[] { "Thu-3" }, ((DataTable)Get<DataGridView>(tt, "RemainTeacherdataGridView").DataSource).Rows.Cast<DataRow>().Select(r => r[0]));
            // Replace moves the lecture so that Tuesday 1 is empty and teacher 101 teaches
            // Wednesday 2 in division 1.
            Click(tt, "ReplaceButton");

            Assert.Single(Slots(tt).Select("DivisionId = 1 AND DayId = 3 AND LectureNumber = 1 AND EmployeeId = 0"));
            Assert.Single(Slots(tt).Select("DivisionId = 1 AND DayId = 4 AND LectureNumber = 2 AND EmployeeId = 101"));
            Assert.Equal("ENG-RK", Convert.ToString(Get<DataGridView>(tt, "RemainDivisiondataGridView").Rows[Row(tt, 4, 2)].Cells[2].Value));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void EmployeeWeeklyLectureReportCountsLecturesPerWeekday()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Drop(tt, "ENG-RK", Row(tt, 3, 1), 1);
            Drop(tt, "ENG-RK", Row(tt, 3, 2), 2);
            Drop(tt, "MAT-RK", Row(tt, 6, 4), 3);
            Click(tt, "employeeWeeklyLectureToolStripMenuItem");

            Assert.True(Get<Panel>(tt, "ReportPanel").Visible);
            // The report lists each teacher by name in its EmployeeId column, with one count per
            // weekday from Monday to Saturday.
            DataRow ravi = ((DataTable)Get<DataGridView>(tt, "ReportdataGridView").DataSource).Select("EmployeeId = 'Ravi Kumar'").Single();
            // Two drops on Tuesday (day 3) and one on Friday (day 6) give 0, 2, 0, 0, 1, 0.
            Assert.Equal(new object[] { "Ravi Kumar", 0, 2, 0, 0, 1, 0 }, ravi.ItemArray);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void UpdateLocalDbAndClosingSaveTheTimetable()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Drop(tt, "ENG-RK", Row(tt, 3, 1), 1);
            Func<int> stored = () => local.GetDataSetOLEDB("SELECT * FROM tTimeTable").Tables[0].Select("TimeTableSchemaId = 1 AND EmployeeId > 0").Length;
            // Erasing and locking change only the screen's table: Update Local DB and closing store them.
            Click(tt, "eraseModeToolStripMenuItem");
            Call(tt, "MainDataGridView_CellDoubleClick", Get<DataGridView>(tt, "MainDataGridView"), new DataGridViewCellEventArgs(1, Row(tt, 3, 1)));
            // The erase has not reached the local database yet, which still stores the dropped
            // lecture.
            Assert.Equal(1, stored());
            using (var boxes = new MessageBoxes())
            {
                // Update Local DB writes the slot table, so the stored count goes from 1 to 0.
                Click(tt, "UpdateLocalDB");
                Assert.Contains("Local Database Updated Successfully", boxes.All);
            }
            Assert.Equal(0, stored());

            Click(tt, "setLockToolStripMenuItem");
            Mouse(tt, "MainDataGridView_CellMouseUp", "MainDataGridView", Row(tt, 3, 1), 1);
            // The lock is set only on screen; closing the main window stores it, and the query
            // then finds LockNo 1.
            MessageBoxes.Close(main);
            Assert.Single(local.GetDataSetOLEDB("SELECT * FROM tTimeTable").Tables[0].Select("TimeTableSchemaId = 1 AND LockNo = 1"));
        }

        [Fact]
        public void SyncSendsTheTimetableToTheErp()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // Auto arrange fills all 88 lectures before sync, so the ERP counts can be checked
            // against known totals.
            Click(tt, "AutoArrangeTimeTableMenuItem");
            using (var boxes = new MessageBoxes())
            {
                Click(tt, "synchTimeTableToolStripMenuItem");
                Assert.Contains("TimeTable Data Synch Successfully", boxes.All);
            }
            try
            {
                // The division time-offs (-2) are not sent: 170 slots less 2.
                Assert.Equal(168, ErpCount("SELECT COUNT(*) FROM sTimeTable.tTimeTable WHERE TimeTableSchemaId = @SchemaId"));
                Assert.Equal(88, ErpCount("SELECT COUNT(*) FROM sTimeTable.tTimeTable WHERE TimeTableSchemaId = @SchemaId AND EmployeeId > 0"));
            }
            finally
            {
                // Schema 1's ERP rows are deleted even when an assertion fails, so other facts
                // find no synced timetable there.
                Data.ErpRun("DELETE FROM sTimeTable.tTimeTable WHERE TimeTableSchemaId = 1");
            }
            MessageBoxes.Close(main);
        }

        [Fact]
        public void DropOnABusyPeriodIsRefused()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Drop(tt, "ENG-RK", Row(tt, 3, 1), 1);
            using (var boxes = new MessageBoxes())
            {
                // A second drop on the occupied Tuesday 1 must give exactly this message and leave
                // the first lecture in place.
                Drop(tt, "MAT-SR", Row(tt, 3, 1), 1);
                Assert.Equal("Period is Busy", boxes.All);
            }
            Assert.Equal("ENG-RK", Cell(tt, Row(tt, 3, 1), 1));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void RemainCountsTheTeachersPlacedLecturesAndRefusesMore()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // Hindi by Sunita Rao in 1-A: 4 lectures.
            for (int lecture = 1; lecture <= 4; lecture++)
            {
                Drop(tt, "HIN-SR", Row(tt, 3, lecture), 1);
            }
            // Search refreshes the list after the four drops, so Remain shows the placed lectures
            // counted: 4 − 4 = 0.
            Click(tt, "SearchButton");
            DataGridViewRow hindi = Get<DataGridView>(tt, "SearchdataGridView").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Code"].Value.ToString() == "HIN-SR" && r.Cells["DivisionId"].Value.ToString() == "1");
            Assert.Equal(0, Convert.ToInt32(hindi.Cells["Remain"].Value));
            using (var boxes = new MessageBoxes())
            {
                // A fifth drop of that workload is refused with this message, leaving 4 filled
                // slots.
                Drop(tt, "HIN-SR", Row(tt, 3, 5), 1);
                Assert.Equal("All Lecture Given For Teacher", boxes.All);
            }
            Assert.Equal(4, Filled(tt));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void TimeOffsAreHonoured()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // Division time-off: 1-A and 1-B on Saturday lecture 4.
            Assert.Equal("####", Cell(tt, Row(tt, 7, 4), 1));
            Assert.Equal("####", Cell(tt, Row(tt, 7, 4), 2));
            using (var boxes = new MessageBoxes())
            {
                // Teacher time-off: Ravi Kumar on Monday lecture 1.
                Drop(tt, "ENG-RK", Row(tt, 2, 1), 1);
                Assert.Equal("Time off so lecture not set", boxes.All);
            }
            Click(tt, "AutoArrangeTimeTableMenuItem");
            // After auto arrange, no lecture may be placed at a teacher's time-off period, shown
            // here for teacher 101 and teacher 103.
            Assert.Empty(Slots(tt).Select("EmployeeId = 101 AND DayId = 2 AND LectureNumber = 1"));
            Assert.Empty(Slots(tt).Select("EmployeeId = 103 AND DayId = 4 AND LectureNumber = 6"));
            // Subject time-offs: Computer on Monday lecture 1, Science on Friday lecture 6.
            Assert.Empty(Slots(tt).Select("SubjectId = 5 AND DayId = 2 AND LectureNumber = 1"));
            Assert.Empty(Slots(tt).Select("SubjectId = 3 AND DayId = 6 AND LectureNumber = 6"));
            MessageBoxes.Close(main);
        }
    }
}
