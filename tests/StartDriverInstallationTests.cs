/*
 * Tests the driver-installation helper end to end under mono in a throwaway product folder, and
 * its progress dialog in process. Each test gets a fresh folder with the helper in drivers/ and
 * copied as vapp.exe, a unique driver version whose marker file it deletes afterwards, and a local
 * listener that serves as HTTP proxy so the statistics request can be seen. An ngen.exe stub goes
 * into the runtime folder only if none is there, and is removed again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    public class StartDriverInstallationTests : IDisposable
    {
        static readonly string Markers = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EvsazoInstallInfo");
        static readonly string Ngen = RuntimeEnvironment.GetRuntimeDirectory() + "ngen.exe";

        readonly string product = Path.Combine(Path.GetTempPath(), "product-" + Guid.NewGuid().ToString("N"));
        readonly string drivers;
        readonly string version = "test-" + Guid.NewGuid().ToString("N");
        readonly bool placedNgen;
        /// <summary>
        /// Port 0 lets the system pick a free port; LocalEndpoint gives it once started.
        /// </summary>
        readonly TcpListener statistics = new TcpListener(IPAddress.Loopback, 0);

        // The product folder as the installer lays it out: vapp.exe, and this helper in drivers/.
        public StartDriverInstallationTests()
        {
            drivers = Path.Combine(product, "drivers");
            string built = Path.GetDirectoryName(Built.File("StartDriverInstallation", "StartDriverInstallation.exe"));
            Directory.CreateDirectory(drivers);
            foreach (string file in Directory.GetFiles(built))
                File.Copy(file, Path.Combine(drivers, Path.GetFileName(file)));
            File.Copy(Path.Combine(drivers, "StartDriverInstallation.exe"), Path.Combine(product, "vapp.exe"));
            // A fresh version means no marker exists yet, so the first start always tries to
            // install.
            File.WriteAllText(Path.Combine(drivers, "DriverVersion.txt"), version + "\n");
            if (!File.Exists(Ngen))
            {
                File.Copy(Path.Combine(Built.Root, "stubs", "ngen", "ngen.exe"), Ngen);
                placedNgen = true;
            }
            statistics.Start();
        }

        public void Dispose()
        {
            statistics.Stop();
            if (placedNgen)
                File.Delete(Ngen);
            // File.Delete raises no error when the marker was never written.
            File.Delete(Marker);
            Directory.Delete(product, true);
        }

        string Marker => Path.Combine(Markers, version + ".dat");

        string Start()
        {
            Process p = Built.Mono(Path.Combine(drivers, "StartDriverInstallation.exe"), "", drivers);
            // MONO_IOMAP=all makes Mono ignore case in paths and accept backslashes.
            p.StartInfo.EnvironmentVariables["MONO_IOMAP"] = "all";
            // With the listener as proxy, the helper's request arrives here with the full URL in
            // its request line.
            p.StartInfo.EnvironmentVariables["http_proxy"] = "http://" + statistics.LocalEndpoint;
            p.StartInfo.EnvironmentVariables.Remove("no_proxy");
            return Built.Run(p);
        }

        // The first line of the next request that reaches the statistic server.
        async Task<string> Request()
        {
            // Reads only the request line, answers 200 with an empty body and closes the
            // connection.
            using (TcpClient client = await statistics.AcceptTcpClientAsync())
            {
                var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                string line = await reader.ReadLineAsync();
                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                client.GetStream().Write(reply, 0, reply.Length);
                return line;
            }
        }

        [Fact]
        public async Task FirstStartReportsPrecompilesAndInstallsTheDriversOnce()
        {
            File.WriteAllText(Path.Combine(drivers, "device.inf"), "");
            // Accepting starts before the helper runs, since Start blocks until the process exits.
            Task<string> request = Request();

            string output = Start();

            Assert.Same(request, await Task.WhenAny(request, Task.Delay(10000)));
            string line = await request;
            Assert.StartsWith("GET http://stats.example/monitor/InstallMessage?check=", line);
            Assert.Contains("&name=Evsazo%20Light%20Inspector&ver=", line);
            // IntPtr.Size is 8 in a 64-bit process, so 64bit and DPInst64.exe are expected there.
            Assert.Contains("&os_bit=" + IntPtr.Size * 8 + "bit ", line);
            string installer = IntPtr.Size == 8 ? "DPInst64.exe" : "DPInst.exe";
            Assert.Equal("ngen: compiling ..vapp.exe\n" + installer + " /EL: 1 driver package(s) installed\n", output);
            Assert.True(File.Exists(Marker));

            // On a second start the marker exists, so only the precompile line is printed.
            Assert.Equal("ngen: compiling ..vapp.exe\n", Start());
        }

        [Fact]
        public void InstallerThatInstalledNothingLeavesNoMarker()
        {
            // With no device.inf in drivers/, the installer reports 0 packages.
            Assert.Contains("0 driver package(s) installed", Start());
            Assert.False(File.Exists(Marker));
        }

        [Fact]
        public void ProgressDialogClosesWhenTheProcessEnds()
        {
            var stopwatch = Stopwatch.StartNew();
            // sleep 1 ends after about a second and the dialog must close by itself then, hence
            // the 900 to 5000 ms window.
            Process sleep = Process.Start("sleep", "1");
            new StartDriverInstallation.Form1(sleep).ShowDialog();

            Assert.True(sleep.HasExited);
            Assert.InRange(stopwatch.ElapsedMilliseconds, 900, 5000);
        }
    }
}
