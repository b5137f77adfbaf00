using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BeltaRia.Tests
{
    /// <summary>
    /// The update job: the check in the main window and the updater, each in a folder of its own with a version
    /// server that this test serves.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// A new GUID names the folder, so each test instance and its processes stay apart from any
        /// other run.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
        private readonly HttpListener server = new HttpListener();
        private readonly string url;
        private byte[] archive;

        public UpdateTests()
        {
            // The port is picked at random from 8200 to 8699 to lower the chance of a clash with
            // another run; Start throws if the prefix is already taken.
            int port = 8200 + new Random().Next(500);
            url = "http://localhost:" + port + "/TimeTableTally/";
            server.Prefixes.Add(url);
            server.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            Directory.CreateDirectory(folder);
            // The config comes from the test's output folder, with the version server URL pointed
            // at this listener.
            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BeltaRia.exe.config"))
                .Replace("http://localhost:8086/TimeTableTally/", url);
            foreach (string file in new[] { "BeltaRia.exe", "Newtonsoft.Json.dll", "TimeTableTallyUpgradeVersion.exe", "Rar.exe", "UpdateRunner.exe" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file));
            }
            File.WriteAllText(Path.Combine(folder, "BeltaRia.exe.config"), config);
            File.WriteAllText(Path.Combine(folder, "UpdateRunner.exe.config"), config);
        }

        private void Serve()
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                // Closing the listener in Dispose makes GetContext throw, which ends this thread.
                try { context = server.GetContext(); } catch (HttpListenerException) { return; }
                // archive is read per request, so a test must set it before it starts a program.
                byte[] body = context.Request.Url.AbsolutePath.EndsWith(".txt") ? System.Text.Encoding.ASCII.GetBytes("9.9.9.9") : archive;
                if (body == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                // Closing sends the response; a 404 goes out with an empty body.
                context.Response.Close();
            }
        }

        private Process Start(string exe)
        {
            var start = new ProcessStartInfo("mono", exe) { WorkingDirectory = folder, UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Setting XDG_CONFIG_HOME makes anything the programs write under the user's config
            // home land inside the folder.
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = folder;
            return Process.Start(start);
        }

        private static bool Within(int seconds, Func<bool> condition)
        {
            // Polls every 100 ms, so 60 seconds gives up to 600 tries, then checks once more for
            // the result.
            for (int i = 0; i < seconds * 10 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>Whether a process of the exe in the folder has loaded the folder's file (an assembly it found beside itself).</summary>
        private bool Loaded(string exe, string file)
        {
            return Directory.GetDirectories("/proc").Any(p =>
            {
                try
                {
                    string command = File.ReadAllText(p + "/cmdline");
                    // A process matches only if its command line names both the folder and the exe
                    // and its memory maps hold the file's full path in the folder; vanished or
                    // unreadable entries count as no match.
                    return command.Contains(folder) && command.Contains(exe) && File.ReadAllText(p + "/maps").Contains(Path.Combine(folder, file));
                }
                catch (Exception) { return false; }
            });
        }

        [Fact]
        public void SameVersionOnTheServerDoesNothing()
        {
            using (var boxes = new MessageBoxes())
            {
                // This runs in the test's own process and passes only if no message box text was
                // captured.
                new MDIParent1().TimeTableTallyUpdateVersion();
                Assert.Empty(boxes.Texts);
            }
        }

        [Fact]
        public void NewerVersionStartsTheUpdaterWhichExtractsTheArchive()
        {
            using (var zip = new MemoryStream())
            {
                // leaveOpen keeps the MemoryStream usable after the ZipArchive is disposed, which
                // writes out the zip before ToArray reads it.
                using (var entries = new ZipArchive(zip, ZipArchiveMode.Create, true))
                using (var writer = new StreamWriter(entries.CreateEntry("Updated.txt").Open()))
                {
                    writer.Write("new version");
                }
                archive = zip.ToArray();
            }
            Process check = Start("UpdateRunner.exe");

            Assert.True(check.WaitForExit(60000));
            // Success needs both the extracted entry and the removal of the downloaded archive.
            Assert.True(Within(60, () => File.Exists(Path.Combine(folder, "Updated.txt")) && !File.Exists(Path.Combine(folder, "TimeTableTally.rar"))));
        }

        [Fact]
        public void MissingArchiveIsLoggedAndTheProgramStartedAllTheSame()
        {
            // archive stays null here, so the download gets a 404.
            Start("TimeTableTallyUpgradeVersion.exe");

            // The program starts from its own folder, as a normal start does: it finds its assemblies there.
            Assert.True(Within(60, () => Loaded("BeltaRia.exe", "Newtonsoft.Json.dll")));
            // Single fails unless exactly one error log was written.
            string log = Directory.GetFiles(Path.Combine(folder, "TimeTableTally", "UpdateVersion_ErrorLog")).Single();
            Assert.Contains("Downloading Error-", File.ReadAllText(log));
        }

        public void Dispose()
        {
            server.Close();
            // Each process whose command line names the folder is killed; entries that vanish or
            // cannot be read are skipped.
            foreach (string process in Directory.GetDirectories("/proc"))
            {
                try
                {
                    if (File.ReadAllText(process + "/cmdline").Contains(folder))
                    {
                        Process.GetProcessById(int.Parse(Path.GetFileName(process))).Kill();
                    }
                }
                catch (Exception) { }
            }
            // The folder is deleted only after its processes are killed.
            Directory.Delete(folder, true);
        }
    }
}
