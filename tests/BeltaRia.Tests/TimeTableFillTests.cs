/*
 * Exercises the TimeTable form's automatic fills for schema 1: by class teacher within a typed
 * period range, and by subject with a period value the form cannot read. Fresh opens the form
 * through the schema screen, then deletes and regenerates the timetable empty. Each test checks
 * the filled slots with Filled and the boxes shown, then closes the parent.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BeltaRia.Tests.TimeTableTests;

namespace BeltaRia.Tests
{
    /// <summary>The subject-wise and class-teacher fills of schema 1's timetable, reached as TimeTableTests reaches it.</summary>
    public class TimeTableFillTests : IClassFixture<TimeTableTests.MasterData>
    {
        private readonly AppHelperClass local = new AppHelperClass();

        /// <summary>Schema 1's timetable, deleted and generated empty.</summary>
        private static TimeTable Fresh(MDIParent1 main)
        {
            // Any boxes raised while the parent is shown are answered, so the test does not block.
            using (new MessageBoxes())
            {
                main.Show();
            }
            main.ShowOrActivateForm<TimeTableSchemaNameForm>();
            Form screen = main.MdiChildren.OfType<TimeTableSchemaNameForm>().Single();
            Get<ComboBox>(screen, "TimeTableSchemaNameComboBox").SelectedIndex = 1;
            Get<Button>(screen, "SelectButton").PerformClick();
            // Runs pending messages so the TimeTable child that Select opens is in MdiChildren
            // before Single looks for it. Single fails if none or two are open.
            Application.DoEvents();
            TimeTable tt = main.MdiChildren.OfType<TimeTable>().Single();
            using (new MessageBoxes(DialogResult.Yes))
            {
                Click(tt, "DeleteTimeTableMenuItem");
                Click(tt, "GenerateTimeTableMenuItem");
            }
            return tt;
        }

        /// <summary>Fills by class teacher within the periods typed, answering and returning the message boxes.</summary>
        private static string ClassTeacherFill(TimeTable tt, string from, string to)
        {
            Get<TextBox>(tt, "PeriodFromTextBox").Text = from;
            Get<TextBox>(tt, "PeriodToTextBox").Text = to;
            using (var boxes = new MessageBoxes())
            {
                Click(tt, "SetByClassTeacherMenuItem");
                // The texts are read inside the scope, before it is disposed.
                return boxes.All;
            }
        }

        [Fact]
        public void ClassTeacherFillKeepsToTheChosenPeriods()
        {
            var main = new MDIParent1();
            TimeTable tt = Fresh(main);
            // No day has a 7th or 8th lecture: nothing to fill.
            Assert.Equal("", ClassTeacherFill(tt, "7", "8"));
            // The filter "1=1" counts every filled slot.
            Assert.Equal(0, Filled(tt, "1=1"));

            // The 5 to 6 range fills something from the fifth lecture on, leaves earlier lectures
            // empty and shows no box.
            Assert.Equal("", ClassTeacherFill(tt, "5", "6"));
            Assert.True(Filled(tt, "LectureNumber >= 5") > 0);
            Assert.Equal(0, Filled(tt, "LectureNumber < 5"));
            MessageBoxes.Close(main);
        }

        [Fact]
        public void ClassTeacherFillSkipsADivisionWithoutClassTeacher()
        {
            // Confirms the seeded class teacher before clearing it, so the value restored in
            // finally is the original one.
            Assert.Equal("101", local.GetDataSetOLEDB("SELECT ClassTeacherId FROM tDivision WHERE Id = 1").Tables[0].Rows[0][0].ToString());
            local.ExecuteQueryCommand("UPDATE tDivision SET ClassTeacherId = NULL WHERE Id = 1");
            var main = new MDIParent1();
            try
            {
                TimeTable tt = Fresh(main);
                // Empty From and To values are accepted without any message.
                Assert.Equal("", ClassTeacherFill(tt, "", ""));
                Assert.Equal(0, Filled(tt, "DivisionId = 1"));
                // 9-A's class teacher is Anil Mehta.
                Assert.True(Filled(tt, "DivisionId = 4 AND EmployeeId = 103") > 0);
            }
            finally
            {
                local.ExecuteQueryCommand("UPDATE tDivision SET ClassTeacherId = 101 WHERE Id = 1");
                MessageBoxes.Close(main);
            }
        }

        [Fact]
        public void SubjectFillReportsAPeriodItCannotRead()
        {
            var main = new MDIParent1();
            TimeTable tt = Fresh(main);
            Get<ComboBox>(tt, "OrganizationcomboBox").SelectedIndex = 1;
            Get<ComboBox>(tt, "SubjectComboBox").SelectedIndex = 2;
            // "5a" cannot be read as a period number, so the fill must report it and fill nothing.
            Get<TextBox>(tt, "PeriodFromTextBox").Text = "5a";
            using (var boxes = new MessageBoxes())
            {
                Click(tt, "SetBySubjectMenuItem");
                Assert.NotEmpty(boxes.Texts);
            }
            Assert.Equal(0, Filled(tt, "1=1"));
            MessageBoxes.Close(main);
        }
    }
}
