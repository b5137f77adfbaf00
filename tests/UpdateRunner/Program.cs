using System;
using System.Linq;
using System.Windows.Forms;

namespace UpdateRunner
{
    /// <summary>
    /// Test helper: clicks the main window's Update Version in a process of its own (when the server has a newer
    /// version the program starts the updater and ends its own process) and says Yes to every message box.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    Console.WriteLine(form.Text);
                    form.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            BeltaRia.MDIParent1 main = new BeltaRia.MDIParent1();
            main.Show();
            main.MainMenuStrip.Items["UpdateVersionToolStripClick"].PerformClick();
        }
    }
}
