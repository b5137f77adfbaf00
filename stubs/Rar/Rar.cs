// STAND-IN for WinRAR's command-line Rar.exe, which cannot run here. The updater starts it as
// `Rar.exe x -o+ "<archive>" "<folder>"`; this hands the extraction to Debian's unar, overwriting
// files, and returns unar's exit code.
using System;
using System.Diagnostics;
using System.Linq;

namespace Rar
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The updater passes Windows paths (folder\file): unar takes them with forward slashes.
            string[] files = args.Where(a => !a.StartsWith("-")).Skip(1).Select(a => a.Replace('\\', '/')).ToArray();
            if (args.Length == 0 || args[0] != "x" || files.Length == 0)
            {
                Console.Error.WriteLine("usage: Rar x -o+ archive [folder]");
                return 1;
            }
            string folder = files.Length > 1 ? files[1] : Environment.CurrentDirectory;
            ProcessStartInfo unar = new ProcessStartInfo("unar", "-q -f -D -o \"" + folder + "\" \"" + files[0] + "\"") { UseShellExecute = false };
            using (Process process = Process.Start(unar))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
