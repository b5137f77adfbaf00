/*
 * Drives the TimeTable form's editing modes through the helpers imported from TimeTableTests. It
 * calls the form's private event handlers by name, then checks the in-memory dtTimeTable or the
 * stored tables. Every test starts from Fresh, which deletes and regenerates an empty timetable
 * for its schema and switches on drag and drop mode, so no test depends on another's periods.
 * MessageBoxes scopes answer the boxes and collect their texts for assertions. Each test closes
 * the parent form when it ends.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static BeltaRia.Tests.TimeTableTests;

namespace BeltaRia.Tests
{
    /// <summary>
    /// Editing the timetable: colour and replace modes, saves, the replace-cell swap and the Remain panel
    /// (schema 1 of the ERP stand-in, as in TimeTableTests).
    /// </summary>
    public class TimeTableEditTests : IClassFixture<TimeTableTests.MasterData>
    {
        /// <summary>
        /// Reads and writes the stored timetable tables outside the form.
        /// </summary>
        private readonly AppHelperClass local = new AppHelperClass();

        /// <summary>
        /// The fixture is taken only so xUnit builds the shared master data first; its value is
        /// unused.
        /// </summary>
        public TimeTableEditTests(TimeTableTests.MasterData data)
        {
        }

        /// <summary>The schema's timetable, deleted and generated empty, in drag and drop mode.</summary>
        private static TimeTable Fresh(MDIParent1 main, TimeTable open = null, int schema = 1)
        {
            // Without an open form the schema is chosen through the schema screen. With one, it is
            // chosen through that form's change menu item, which is how a test moves to another
            // schema on the same parent.
            TimeTable tt = open == null ? Open(main, m => ((MDIParent1)m).ShowOrActivateForm<TimeTableSchemaNameForm>(), schema) : Open(main, m => Click(open, "ChangeTimeTableMenuItem"), schema);
            // Delete and Generate both ask for confirmation; the scope answers Yes to each.
            using (new MessageBoxes(DialogResult.Yes))
            {
                Click(tt, "DeleteTimeTableMenuItem");
                Click(tt, "GenerateTimeTableMenuItem");
            }
            Click(tt, "drageAndDropModeToolStripMenuItem");
            return tt;
        }

        private static DataRow Slot(TimeTable tt, int division, int day, int lecture)
        {
            // Single throws unless exactly one row matches division, day and lecture, so a missing
            // or duplicated slot fails the test.
            return Get<DataTable>(tt, "dtTimeTable").Select("DivisionId = " + division + " AND DayId = " + day + " AND LectureNumber = " + lecture).Single();
        }

        private static void DoubleClick(TimeTable tt, int row, int col)
        {
            // A row or column of -1 addresses a header cell, as DataGridView uses it.
            Call(tt, "MainDataGridView_CellDoubleClick", Get<DataGridView>(tt, "MainDataGridView"), new DataGridViewCellEventArgs(col, row));
        }

        /// <summary>Opens the Remain panel of 1-A.</summary>
        private static DataGridView Remain(TimeTable tt)
        {
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "ClassComboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "DivisionComboBox").SelectedIndex = 1;
            // Update fills the periods grid from the organisation, class and division just chosen.
            Click(tt, "UpdateReaminButton");
            return Get<DataGridView>(tt, "RemainDivisiondataGridView");
        }

        /// <summary>A click on a cell of the Remain panel's periods.</summary>
        private static void Pick(TimeTable tt, int row, int col = 0)
        {
            DataGridView periods = Get<DataGridView>(tt, "RemainDivisiondataGridView");
            // The current cell is set first, so the handler sees the clicked cell as current, as a
            // real click would make it.
            periods.CurrentCell = periods.Rows[row].Cells[col];
            Call(tt, "RemainDivisiondataGridView_CellContentClick", periods, new DataGridViewCellEventArgs(col, row));
        }

        private static object[] Arranged(TimeTable tt)
        {
            Click(tt, "ArrangementButton");
            // Returns the first column of each arrangement candidate, such as "Thu-3".
            return ((DataTable)Get<DataGridView>(tt, "RemainTeacherdataGridView").DataSource).Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
        }

        [Fact]
        public void ColourItemsLeaveReplaceModeAndHeadersDoNothing()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            int tue3 = Row(tt, 3, 3);
            Click(tt, "replaceCellModeToolStripMenuItem");
            // In replace mode, a header double click does nothing.
            DoubleClick(tt, -1, 1);
            Get<TextBox>(tt, "ColorTextBox").BackColor = Color.Red;
            // Choosing a colour item leaves replace mode, so the next double click paints the
            // cell.
            Click(tt, "setColorToolStripMenuItem");
            DoubleClick(tt, tue3, 1);
            // The colour is stored by name, and header double clicks afterwards leave it
            // unchanged.
            Assert.Equal("Red", Slot(tt, 1, 3, 3)["LockColour"]);
            DoubleClick(tt, -1, 1);
            DoubleClick(tt, tue3, -1);

            Click(tt, "replaceCellModeToolStripMenuItem");
            Click(tt, "UnsetColorToolStripMenuItem");
            DoubleClick(tt, tue3, 1);
            // Unset stores "0", not null or an empty string.
            Assert.Equal("0", Slot(tt, 1, 3, 3)["LockColour"]);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void AFailedSaveKeepsTheSavedTimetableAndSaysSo()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Drop(tt, "ENG-RK", Row(tt, 3, 1), 1);
            // Rereads schema 1's stored rows on every call, so the assertions see the database
            // after the refused save.
            Func<DataRow[]> stored = () => local.GetDataSetOLEDB("SELECT * FROM tTimeTable").Tables[0].Select("TimeTableSchemaId = 1");
            // The database refuses one row's value (an olive period colour).
            Sqlite("CREATE TRIGGER RefuseOlive BEFORE INSERT ON tTimeTable WHEN NEW.LockColour = 'Olive' BEGIN SELECT RAISE(ABORT, 'Olive refused'); END");
            try
            {
                Get<TextBox>(tt, "ColorTextBox").BackColor = Color.Olive;
                Click(tt, "setColorToolStripMenuItem");
                // The olive colour is only in memory until the next drop saves the timetable.
                DoubleClick(tt, Row(tt, 3, 3), 1);
                Click(tt, "drageAndDropModeToolStripMenuItem");
                using (var boxes = new MessageBoxes())
                {
                    Drop(tt, "MAT-SR", Row(tt, 3, 2), 1);
                    // The drop's save hits the trigger, and the abort text is shown in a box.
                    Assert.Contains("Olive refused", boxes.All);
                }
                // The stored rows keep the earlier count and exactly one period with a teacher, so
                // the refused save wrote neither the MAT-SR drop nor the olive colour.
                Assert.Equal(170, stored().Length);
                Assert.Single(stored(), r => Convert.ToInt64(r["EmployeeId"]) > 0);
            }
            finally
            {
                // Dropped in finally so other tests can store an olive period.
                Sqlite("DROP TRIGGER RefuseOlive");
            }
            MessageBoxes.Close(main);
        }

        private static void Sqlite(string sql)
        {
            // Opens TimeTable.db in the test directory directly through the Mono SQLite provider,
            // with a new connection per statement that is closed on dispose.
            DbProviderFactory factory = DbProviderFactories.GetFactory("Mono.Data.Sqlite");
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimeTable.db");
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void ReplaceCellSwapRefusedByATimeOffChangesNeitherPeriod()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Drop(tt, "MAT-SR", Row(tt, 2, 1), 1);
            Drop(tt, "ENG-RK", Row(tt, 3, 1), 1);
            Click(tt, "replaceCellModeToolStripMenuItem");
            // Chooses Monday's first period as the one to replace.
            DoubleClick(tt, Row(tt, 2, 1), 1);
            using (var boxes = new MessageBoxes())
            {
                // Ravi Kumar has Monday's first lecture off.
                Mouse(tt, "MainDataGridView_CellMouseUp", "MainDataGridView", Row(tt, 3, 1), 1, MouseButtons.Right);
                Assert.Equal("TimeOff set so lecture not Set at this position", boxes.All);
            }
            // Both slots keep their teachers: 101 on Tuesday and 102 on Monday.
            Assert.Equal(101L, Slot(tt, 1, 3, 1)["EmployeeId"]);
            Assert.Equal(102L, Slot(tt, 1, 2, 1)["EmployeeId"]);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void RemainPanelPicksSwapsAndArrangements()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Drop(tt, "ENG-RK", Row(tt, 3, 1), 1);
            Drop(tt, "HIN-SR", Row(tt, 5, 3), 1);
            // Sunita Rao teaches 1-B on Tuesday's first lecture, so she cannot take over 1-A's.
            Drop(tt, "MAT-SR", Row(tt, 3, 1), 2);
            Click(tt, "blockPeriodModeToolStripMenuItem");
            // Blocks Thursday's fourth period of 1-A.
            DoubleClick(tt, Row(tt, 5, 4), 1);
            Remain(tt);
            Pick(tt, Row(tt, 3, 1));
            Assert.Equal("Tue-1-ENG-RK", Get<Label>(tt, "ReplaceThisLabel").Text);
            // Picking Tuesday's first period as the replace period leaves no candidate.
            Assert.Empty(Arranged(tt));

            // Without her 1-B lecture she can; the blocked period after hers is no candidate.
            Click(tt, "eraseModeToolStripMenuItem");
            DoubleClick(tt, Row(tt, 3, 1), 2);
            DataGridView periods = Remain(tt);
            Pick(tt, Row(tt, 3, 1));
            Pick(tt, Row(tt, 4, 2));
            // Thursday's third period is the only candidate left.
            Assert.Equal(new object[] { "Thu-3" }, Arranged(tt));

            // Only a click that ticks a box picks a period: not one beside it, nor one that unticks it.
            Click(tt, "ClearButton");
            // Column 1 is beside the tick box, so this click must pick nothing.
            Pick(tt, Row(tt, 3, 1), 1);
            // Invoked through reflection so the grid raises its own event and toggles the box,
            // which the direct handler calls in Pick do not.
            MethodInfo click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Two clicks on Wednesday's first period: the first ticks the box and picks it, and
            // the second unticks it and must pick nothing more.
            for (int i = 0; i < 2; i++)
            {
                periods.CurrentCell = periods.Rows[Row(tt, 4, 1)].Cells[0];
                click.Invoke(periods, new object[] { new DataGridViewCellEventArgs(0, Row(tt, 4, 1)) });
            }
            // The two labels together show only Wednesday's first period picked, with nothing
            // added by the click beside the box or by the untick.
            Assert.Equal("Wed-1-", Get<Label>(tt, "ReplaceThisLabel").Text + Get<Label>(tt, "WithLabel").Text);

            // A locked replace period stops the swap before the with period changes.
            Click(tt, "setLockToolStripMenuItem");
            // Releasing the default button in lock mode locks Tuesday's first period.
            Mouse(tt, "MainDataGridView_CellMouseUp", "MainDataGridView", Row(tt, 3, 1), 1);
            Remain(tt);
            Pick(tt, Row(tt, 3, 1));
            Pick(tt, Row(tt, 5, 3));
            using (var boxes = new MessageBoxes())
            {
                Click(tt, "ReplaceButton");
                Assert.Equal("Lecture Is Locked", boxes.All);
            }
            // Both periods keep their teachers, so the refused swap changed neither.
            Assert.Equal(102L, Slot(tt, 1, 5, 3)["EmployeeId"]);
            Assert.Equal(101L, Slot(tt, 1, 3, 1)["EmployeeId"]);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void AddInSameLectureUsesThePeriodOfItsOwnSchema()
        {
            MDIParent1 main = Main();
            // Schema 2 is opened first. The next Fresh switches back to schema 1 on the same
            // parent, through the change menu item.
            TimeTable tt = Fresh(main, null, 2);
            try
            {
                tt = Fresh(main, tt);
                Drop(tt, "MAT-SR", Row(tt, 3, 1), 1);
                Click(tt, "addInSameLectureToolStripMenuItem");
                Drop(tt, "HIN-SR", Row(tt, 3, 1), 1);
                // Single requires exactly one detail row for this teacher and subject.
                DataRow detail = local.GetDataSetOLEDB("SELECT * FROM tTimeTableDetail").Tables[0].Select("EmployeeId = 102 AND SubjectId = 4").Single();
                // The detail must point at schema 1's slot, not at schema 2's slot for the same
                // lecture.
                Assert.Equal(Slot(tt, 1, 3, 1)["Id"].ToString(), detail["TimeTableId"].ToString());
            }
            finally
            {
                // Removes the detail rows and the rows generated for schema 2, so other tests see
                // only schema 1.
                local.ExecuteQueryCommand("DELETE FROM tTimeTableDetail");
                local.ExecuteQueryCommand("DELETE FROM tTimeTable WHERE TimeTableSchemaId = 2");
            }
            MessageBoxes.Close(main);
        }
    }
}
