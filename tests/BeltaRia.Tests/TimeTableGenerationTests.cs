/*
 * Exercises timetable behaviours through the reflection helpers imported statically from
 * TimeTableTests. Each fact opens a new main window and rebuilds schema 1's timetable empty,
 * either for all organizations or for the one picked. It then drives the form's private handlers
 * and menu items and checks the form's slot table, its grid cells or the local database. Each fact
 * ends by closing the main window. The shared MasterData fixture runs the master data import once
 * before any fact runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BeltaRia.Tests.TimeTableTests;

namespace BeltaRia.Tests
{
    /// <summary>
    /// Generating, showing, copying and arranging lectures of schema 1's timetable (seeded by the ERP
    /// stand-in, imported through LoginMaster as in TimeTableTests).
    /// </summary>
    public class TimeTableGenerationTests : IClassFixture<TimeTableTests.MasterData>
    {
        /// <summary>
        /// Reads the local database directly through GetDataSetOLEDB, so assertions can see what
        /// was stored rather than what the form holds in memory.
        /// </summary>
        private readonly AppHelperClass local = new AppHelperClass();

        /// <summary>
        /// The fixture is only taken so that xUnit runs the import first; no fact here reads its
        /// ImportMessage, so it is not kept.
        /// </summary>
        public TimeTableGenerationTests(TimeTableTests.MasterData data)
        {
        }

        /// <summary>Schema 1's timetable, deleted and generated empty for the organization picked (0 = all).</summary>
        private static TimeTable Fresh(MDIParent1 main, int organization = 0)
        {
            // Unlike the Fresh in TimeTableTests, this one also picks the organization index
            // before the timetable is deleted and generated, so generation covers only that
            // organization's divisions.
            TimeTable tt = Open(main, m => ((MDIParent1)m).ShowOrActivateForm<TimeTableSchemaNameForm>());
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = organization;
            using (new MessageBoxes(DialogResult.Yes))
            {
                // Delete runs before Generate so the generated slots start with no lecture placed;
                // the Yes scope is there because both steps are run expecting a confirmation.
                Click(tt, "DeleteTimeTableMenuItem");
                Click(tt, "GenerateTimeTableMenuItem");
            }
            // Drag and drop mode is left on because every Drop in the facts releases the mouse on
            // a grid cell.
            Click(tt, "drageAndDropModeToolStripMenuItem");
            return tt;
        }

        /// <summary>
        /// Sets lock mode, releases the mouse on the cell to lock it, then returns the timetable to
        /// normal mode before the steps that follow.
        /// </summary>
        private static void Lock(TimeTable tt, int row, int col)
        {
            Click(tt, "setLockToolStripMenuItem");
            Mouse(tt, "MainDataGridView_CellMouseUp", "MainDataGridView", row, col);
            Click(tt, "normalModeToolStripMenuItem");
        }

        /// <summary>Right click on a cell of the timetable, then a context menu item.</summary>
        private static void Menu(TimeTable tt, int row, int col, string item)
        {
            DataGridView grid = Get<DataGridView>(tt, "MainDataGridView");
            // The click point is 2 pixels inside the cell's displayed rectangle, so the handler
            // hit-tests it onto that cell; a cell scrolled out of view gives an empty rectangle
            // and the click lands at (2, 2).
            Rectangle cell = grid.GetCellDisplayRectangle(col, row, false);
            Call(tt, "MainDataGridView_MouseClick", grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0));
            // The context menu opened by the handler is closed, and the item is then clicked
            // directly instead of through the popup.
            Get<ContextMenuStrip>(tt, "contextMenuStrip1").Close();
            Click(tt, item);
        }

        [Fact]
        public void CopyLectureRefusesLockedTargetAndLockedSource()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // Grid rows of Tuesday (day 3) lectures 1 to 4; column 1 is the first division.
            int tue1 = Row(tt, 3, 1), tue2 = Row(tt, 3, 2), tue3 = Row(tt, 3, 3), tue4 = Row(tt, 3, 4);
            Drop(tt, "MAT-SR", tue1, 1);
            Drop(tt, "HIN-SR", tue3, 1);
            // Tuesday 2 is locked while still empty, and Tuesday 3 is locked while holding Hindi.
            Lock(tt, tue2, 1);
            Lock(tt, tue3, 1);
            using (var boxes = new MessageBoxes())
            {
                // Onto a locked period, then (with MAT-SR still picked) Hindi's locked period as the source.
                Menu(tt, tue1, 1, "setSameLectureToolStripMenuItem");
                // Pasting onto the locked Tuesday 2 must produce exactly this one message before
                // the locked-source attempt below.
                Menu(tt, tue2, 1, "setSameLectureToolStripMenuItem1");
                Assert.Equal("This lecture already Set...", boxes.All);
                Menu(tt, tue3, 1, "setSameLectureToolStripMenuItem");
                Menu(tt, tue4, 1, "setSameLectureToolStripMenuItem1");
            }
            // Neither paste target received a lecture, so only the two original drops remain
            // filled.
            Assert.Equal("", Cell(tt, tue2, 1));
            Assert.Equal("", Cell(tt, tue4, 1));
            Assert.Equal(2, Filled(tt));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void ShowClearsAStaleLectureWhenADivisionIdIsAbove255()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // Clones the first slot row under a new Id with division id 300, which is above 255 as
            // the fact's name requires.
            DataRow other = Slots(tt).NewRow();
            other.ItemArray = Slots(tt).Rows[0].ItemArray;
            other["Id"] = 1000;
            other["DivisionId"] = 300;
            Slots(tt).Rows.Add(other);
            // Hindi by Ravi Kumar is 1-B's workload, not 1-A's.
            DataRow stale = Slots(tt).Select("DivisionId = 1 AND DayId = 3 AND LectureNumber = 1")[0];
            // Teacher 101 and subject 4 are written straight into the slot table, so they bypass
            // the workload checks a drop would apply.
            stale["EmployeeId"] = 101;
            stale["SubjectId"] = 4;
            using (var boxes = new MessageBoxes())
            {
                Click(tt, "ShowTimeTableMenuItem");
                // Show must pass over the extra division without raising any message.
                Assert.Empty(boxes.Texts);
            }
            Assert.Equal(0, Filled(tt));
            // The stale lecture must be gone from the screen's table and must not be stored as a
            // filled slot in the local database either.
            Assert.Empty(local.GetDataSetOLEDB("SELECT * FROM tTimeTable").Tables[0].Select("TimeTableSchemaId = 1 AND EmployeeId > 0"));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void RegeneratingForAllOrganizationsAddsTheMissingDivisions()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main, 1);
            // With organization 1 there are 3 divisions, and 3 × 34 slots gives 102.
            Assert.Equal(102, Slots(tt).Rows.Count);
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 0;
            using (new MessageBoxes(DialogResult.Yes))
            {
                // Generating again for all organizations adds only the two missing divisions: 5 ×
                // 34 = 170. Division 5 gets a full 34 slots, one for each grid row.
                Click(tt, "GenerateTimeTableMenuItem");
            }
            Assert.Equal(170, Slots(tt).Rows.Count);
            Assert.Equal(34, Slots(tt).Select("DivisionId = 5").Length);
            MessageBoxes.Close(main);
        }

        [Fact]
        public void SetByTeacherShowsAWrongPeriodBound()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "TeacherComboBox").SelectedIndex = 1;
            // A period bound of "x" is not a number; the fact expects a message and no lecture
            // placed.
            Get<TextBox>(tt, "PeriodFromTextBox").Text = "x";
            using (var boxes = new MessageBoxes())
            {
                Click(tt, "SetByTeacherMenuItem");
                Assert.NotEmpty(boxes.Texts);
            }
            Assert.Equal(0, Filled(tt));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void AutoArrangeGoesOnAfterATeachersThirdLectureOfTheDay()
        {
            MDIParent1 main = Main();
            TimeTable tt = Fresh(main);
            // Ravi Kumar's Maths first on 2-A's Tuesday; he has his third lecture of the day before
            // the first pass reaches it, and the pass goes on to give 2-A English.
            Drop(tt, "MAT-RK", Row(tt, 3, 1), 3);
            // Auto arrange is limited to organization 1 and the day picked at index 3.
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "DayComboBox").SelectedIndex = 3;
            Click(tt, "AutoArrangeTimeTableMenuItem");
            // 11 filled slots counts the dropped lecture as well. Division 3 on Tuesday must end
            // with exactly one lecture each of subjects 1 and 3.
            Assert.Equal(11, Filled(tt));
            Assert.Single(Slots(tt).Select("DivisionId = 3 AND DayId = 3 AND SubjectId = 1"));
            Assert.Single(Slots(tt).Select("DivisionId = 3 AND DayId = 3 AND SubjectId = 3"));
            MessageBoxes.Close(main);
        }
    }
}
