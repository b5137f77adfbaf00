/*
 * Updates the installed program in place when this form loads: the load handler downloads an
 * archive, extracts it over the startup folder, deletes it, then relaunches the main executable
 * and kills its own process. The download address comes from the "UpdateVersionURL" app setting of
 * the main executable's config file. Failures at each stage are written to a daily log file by
 * ErrorLog, and the relaunch still happens after a failed download or extraction.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Net;

namespace TimeTableTallyUpgradeVersion
{
    public class UpgradeVersion : Form
    {
        public const string APP_TITLE = "TimeTable / Tally Version Update";
        private System.ComponentModel.IContainer components = null;

        public UpgradeVersion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All of the update work runs on the UI thread inside Load, so the form never finishes
        /// showing before the process is killed.
        /// </summary>
        private void UpgradeVersion_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string RarFilePath = Application.StartupPath + @"\TimeTableTally.rar";
                string RarExePath = Application.StartupPath + @"\Rar.exe";
                // The setting is joined to the file name by plain concatenation, so it must
                // already end with a separator. If the key is missing, reading Value throws, the
                // outer catch runs, and the main executable is not relaunched.
                string VersionDownloadAddress = System.Configuration.ConfigurationManager.OpenExeConfiguration(Path.Combine(Application.StartupPath, "BeltaRia.exe")).AppSettings.Settings["UpdateVersionURL"].Value + "TimeTableTally.rar";

                Console.WriteLine("Please Wait New Version Downloading in Progress...");
                var client = new WebClient();
                // A failed download is logged and not rethrown, so the File.Exists check below
                // decides whether extraction runs.
                try
                {
                    client.DownloadFile(VersionDownloadAddress , RarFilePath);
                }
                catch (Exception ex)
                {
                    ErrorLog("Downloading Error-", ex);
                    Console.WriteLine("Downloading Error-" + ex.Message);
                    Cursor.Current = Cursors.Default;
                }
               
                if (!File.Exists(RarFilePath))
                {
                    ErrorLog("File Not Exist On : " + RarFilePath, null);
                    Console.WriteLine("File Not Exist On : " + RarFilePath);
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    try
                    {
                        Console.WriteLine("Please Wait New Version Upgrading in Progress...");
                        System.Diagnostics.Process p = new System.Diagnostics.Process();
                        p.StartInfo.FileName = RarExePath;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.EnableRaisingEvents = false;
                        // Runs the archiver bundled in the startup folder. "x" extracts with
                        // stored paths into the startup folder, and "-o+" overwrites existing
                        // files without prompting.
                        p.StartInfo.Arguments = string.Format("x -o+ \"{0}\" \"{1}\"", RarFilePath, Application.StartupPath);
                        p.Start();
                        p.WaitForExit();
                        // A nonzero exit code is turned into an exception so the inner catch logs
                        // it. In that case the archive is not deleted.
                        if (p.ExitCode != 0)
                        {
                            throw new Exception("Rar exit code " + p.ExitCode);
                        }
                        Application.DoEvents();
                        Application.DoEvents();
                        if(File.Exists(RarFilePath))
                        {
                            File.Delete(RarFilePath);
                        }
                        Cursor.Current = Cursors.Default;
                        Console.WriteLine("Version Successfully Updated !");
                        MessageBox.Show("Tally Version Successfully Updated.", "Tally Version Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        ErrorLog("Upgrading Error-", ex);
                        Console.WriteLine("Upgrading Error-" + ex.Message);
                        Cursor.Current = Cursors.Default;
                    }
                }

                // Reached whether the upgrade succeeded or failed, so the main program is always
                // restarted unless the outer catch runs.
                Process.Start(Path.Combine(Application.StartupPath, "BeltaRia.exe"));
                Process.GetCurrentProcess().Kill();
                this.Dispose();
                Application.Exit();
                
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                ErrorLog("Download Error-", ex);
                Console.WriteLine("Download Error-" + ex.Message);
                MessageBox.Show("Version Upgrade Error");
                Application.Exit();
                return;
            }
        }

        public  long GetErrLineNo(ref Exception exc)
        {
            int ln = 0;
            try
            {
                ln = Convert.ToInt32(exc.StackTrace.Substring(exc.StackTrace.LastIndexOf(' ')));
            }
            catch { }
            return ln;
        }

        public  void ErrorLog(string Message, Exception exException = null)
        {

            try
            {
                // Logs go to a per-user folder under ApplicationData, in one file per day named
                // like "05-03-2024-ErrorVersionUpdate.log".
                string sPathName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + "TimeTableTally" + @"\" + "UpdateVersion_ErrorLog" + @"\";
                // When the folder has just been created, the day's file is started with
                // WriteAllText and the method returns early.
                if (!Directory.Exists(sPathName))
                {
                    Directory.CreateDirectory(sPathName);
                    if (exException is null) { File.WriteAllText((sPathName + DateTime.Now.ToString("dd-MM-yyyy") + @"-" + @"ErrorVersionUpdate.log"), Environment.NewLine + DateTime.Now + "- " + "Message: " + Message); }
                    else { File.WriteAllText((sPathName + DateTime.Now.ToString("dd-MM-yyyy") + @"-" + @"ErrorVersionUpdate.log"), Environment.NewLine + DateTime.Now + "- " + "Message: " + Message + ", Error: " + exException.ToString() + ", LineNo: " + GetErrLineNo(ref exException)); }
                    return;
                }
                try
                {
                    if (exException is null) { File.AppendAllText((sPathName + DateTime.Now.ToString("dd-MM-yyyy") + @"-" + @"ErrorVersionUpdate.log"), Environment.NewLine + DateTime.Now + "- " + "Message: " + Message); }
                    else { File.AppendAllText((sPathName + DateTime.Now.ToString("dd-MM-yyyy") + @"-" + @"ErrorVersionUpdate.log"), Environment.NewLine + DateTime.Now + "- " + "Message: " + Message + ", Error: " + exException.ToString() + ", LineNo: " + GetErrLineNo(ref exException)); }
                }
                catch (Exception ex)
                {
                    // If appending fails, this rewrites the day's file with only the current
                    // entry, replacing earlier entries.
                    if (exException is null) { File.WriteAllText((sPathName + DateTime.Now.ToString("dd-MM-yyyy") + @"-" + @"ErrorVersionUpdate.log"), Environment.NewLine + DateTime.Now + "- " + "Message: " + Message); }
                    else { File.WriteAllText((sPathName + DateTime.Now.ToString("dd-MM-yyyy") + @"-" + @"ErrorVersionUpdate.log"), Environment.NewLine + DateTime.Now + "- " + "Message: " + Message + ", Error: " + exException.ToString() + ", LineNo: " + GetErrLineNo(ref exException)); }
                }
            }
            catch (Exception ex)
            {
                // Any failure to log, including folder creation, ends up as this generic message
                // box.
                MessageBox.Show("Version Upgrade Error");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form has zero client height and no control box, so only a small title bar shows.
        /// Wiring Load here is what starts the update.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UpgradeVersion
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(148, 0);
            this.ControlBox = false;
            this.Name = "UpgradeVersion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Time Table Version Update";
            this.Load += new System.EventHandler(this.UpgradeVersion_Load);
            this.ResumeLayout(false);

        }
    }
}
