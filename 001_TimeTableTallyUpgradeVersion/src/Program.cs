using System;
using System.Windows.Forms;

namespace TimeTableTallyUpgradeVersion
{
    /// <summary>
    /// Entry point; the update runs in the form's Load.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UpgradeVersion());
        }
    }
}
