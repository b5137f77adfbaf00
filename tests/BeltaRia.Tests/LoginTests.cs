/*
 * Drives both sign-in paths in the main window, with message boxes captured. One is the timetable
 * Login child form, filled in and clicked. The other is the main window's own login panel, driven
 * through its click handler. The class fixture supplies the imported master data, and Main, Get
 * and Call come from TimeTableTests by static import.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static BeltaRia.Tests.TimeTableTests;

namespace BeltaRia.Tests
{
    /// <summary>
    /// The two sign-ins: the timetable's Login screen and the main window's login panel, on the imported master data
    /// and the ERP stand-in's TBLUSERS (ADMIN/ADMIN, CLERK/CLERK123).
    /// </summary>
    public class LoginTests : IClassFixture<TimeTableTests.MasterData>
    {
        [Fact]
        public void TimeTableLoginTakesThePasswordAsSetOnly()
        {
            MDIParent1 main = Main();
            main.ShowOrActivateForm<LoginMaster>();
            Form login = main.MdiChildren.Single();
            // Index 1 is the first organization after the select row.
            Get<ComboBox>(login, "OrganizationcomboBox").SelectedIndex = 1;
            Get<TextBox>(login, "UserNameTextBox").Text = "admin";
            // The right password in the wrong case is refused, so this screen compares
            // case-sensitively.
            Get<TextBox>(login, "PasswordTextBox").Text = "ADMIN";
            Get<Button>(login, "LoginButtonId").PerformClick();
            Application.DoEvents();

            Assert.Equal("Invalid UserName Or Password", Get<Label>(login, "ErrorMessageLabl").Text);
            // A failed login leaves the Login form as the only child window.
            Assert.Same(login, main.MdiChildren.Single());
            MessageBoxes.Close(main);
        }

        [Fact]
        public void LoginPanelTakesTheUsersAndTheAdministratorAsSet()
        {
            MDIParent1 main = Main();
            Action<string, string> logIn = (user, password) =>
            {
                Get<TextBox>(main, "UserNameTextBox").Text = user;
                Get<TextBox>(main, "PasswordTextBox").Text = password;
                Call(main, "LoginButton_Click", null, EventArgs.Empty);
            };
            // Kept so the finally block can put the configured administrator password back.
            string admin = DBSetting.GetSettingFromAppConfig("AdminPassword");
            try
            {
                // Changing the setting and then logging in with the old value shows that the
                // administrator is checked against the current configuration.
                DBSetting.SaveSettingToAppConfig("AdminPassword", "Changed at this school");
                using (var boxes = new MessageBoxes())
                {
                    logIn("SysSuperAdmin", admin);
                    Assert.Contains("Invalid UserName or Password", boxes.All);
                    // Lowercase credentials succeed here, unlike on the Login screen, and open the
                    // timetable schema form as the only child.
                    logIn("clerk", "clerk123");
                }
                Assert.IsType<TimeTableSchemaNameForm>(main.MdiChildren.Single());
            }
            finally
            {
                DBSetting.SaveSettingToAppConfig("AdminPassword", admin);
            }
            MessageBoxes.Close(main);
        }
    }
}
