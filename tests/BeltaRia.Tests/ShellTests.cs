using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BeltaRia.Tests
{
    public class ShellTests
    {
        [Fact]
        public void StartWithClientUrlOpensDbSettingAndRefusesTheTallyModule()
        {
            var main = new MDIParent1();
            using (var boxes = new MessageBoxes())
            {
                main.Show();
                Application.DoEvents();

                Assert.Contains("Access to the Tally Module is not granted", boxes.All);
                Assert.IsType<DBSetting>(main.MdiChildren.Single());
                Assert.False(main.MainMenuStrip.Items["tallyToolStripMenuItem"].Visible);
                Assert.False(main.MainMenuStrip.Items["tallyAccountToolStripMenuItem"].Visible);
            }
            MessageBoxes.Close(main);
        }
    
        [Fact]
        public void DbSettingSavesTheClientUrlWhichTheProxyAndTheNextStartRead()
        {
            string url = DBSetting.GetSettingFromAppConfig("TallyServiceURL");
            try
            {
                var main = new MDIParent1();
                using (new MessageBoxes())
                {
                    main.Show();
                    var form = (DBSetting)main.MdiChildren.Single();
                    var grid = form.Controls.OfType<DataGridView>().Single();
                    grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "TallyServiceURL").Cells[1].Value = "http://localhost:1";
                    form.Controls.OfType<Button>().Single().PerformClick();
                }
                MessageBoxes.Close(main);

                Assert.Equal("http://localhost:1", DBSetting.GetSettingFromAppConfig("TallyServiceURL"));
                Assert.Equal("http://localhost:1/Services/TallySyncWebService.asmx", new TallySyncWebReference.TallySyncWebService().Url);

                DBSetting.SaveSettingToAppConfig("TallyServiceURL", "");
                var next = new MDIParent1();
                using (var boxes = new MessageBoxes())
                {
                    next.Show();
                    Assert.Contains("The Client URL is not set", boxes.All);
                    Assert.IsType<DBSetting>(next.MdiChildren.Single());
                }
                MessageBoxes.Close(next);
            }
            finally
            {
                DBSetting.SaveSettingToAppConfig("TallyServiceURL", url);
            }
        }

        [Fact]
        public void ExitAsksAndNoKeepsTheProgramOpen()
        {
            var main = new MDIParent1();
            using (new MessageBoxes())
            {
                main.Show();
            }
            using (var boxes = new MessageBoxes(DialogResult.No))
            {
                main.Close();
                main.MainMenuStrip.Items["exitToolStripMenuItem1"].PerformClick();
                Assert.Equal(2, boxes.Texts.Count(t => t == "Do you want to Exit?"));
                Assert.False(main.IsDisposed);
            }
            using (new MessageBoxes(DialogResult.Yes))
            {
                main.MainMenuStrip.Items["exitToolStripMenuItem1"].PerformClick();
            }
            Assert.True(main.IsDisposed);
        }
    }
}
