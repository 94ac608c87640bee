/*
 * Finds other projects' build output beside the tests and runs their executables under mono,
 * returning what they print.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Paths into the parts' own build folders, in this test build's configuration.
    static class Built
    {
        static readonly string Dir = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Four folders up from the binaries, e.g. from Root/tests/bin/Debug/net48/ back to Root.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(Dir, "../../../.."));

        public static string File(string project, string file)
        {
            // The configuration is the folder above the binaries, e.g. Debug, so projects are
            // found in the same configuration.
            string config = new DirectoryInfo(Dir).Parent.Name;
            return Path.Combine(Root, project, "bin", config, "net48", file);
        }

        public static Process Mono(string exe, string args, string workDir = null)
        {
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = workDir ?? Dir,
            };
            info.EnvironmentVariables["LANG"] = "en_US.UTF-8";
            return new Process { StartInfo = info };
        }

        public static string Run(Process p)
        {
            p.Start();
            // Reading everything before waiting keeps a child that fills the pipe from blocking
            // WaitForExit forever.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }
}
