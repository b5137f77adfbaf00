/*
 * Starts the Windows Forms application: it turns on visual styles, sets the default text
 * rendering, then runs the message loop with an MDIParent1 window until that window closes.
 */
using System;
using System.Windows.Forms;

namespace BeltaRia
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main ()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MDIParent1());
            }
            catch
            {
                throw ;
            }
        }
    }
}
