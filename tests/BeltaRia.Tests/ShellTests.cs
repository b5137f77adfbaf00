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
                Assert.False(main.MainMenuStrip.Items[1].Visible);
                Assert.False(main.MainMenuStrip.Items[2].Visible);
            }
            MessageBoxes.Close(main);
        }
    }
}
