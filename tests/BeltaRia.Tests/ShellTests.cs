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
            using (var boxes = new MessageBoxes())
            using (var main = new MDIParent1())
            {
                main.Show();
                Application.DoEvents();

                Assert.Contains("Access to the Tally Module is not granted", boxes.All);
                Assert.IsType<DBSetting>(main.MdiChildren.Single());
                Assert.False(main.MainMenuStrip.Items[1].Visible);
                Assert.False(main.MainMenuStrip.Items[2].Visible);
            }
        }
    }
}
