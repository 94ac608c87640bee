/*
 * Runs from a subfolder of the application directory in three stages. First it sends an
 * asynchronous HTTP request reporting the product version, runtime, OS and culture, and ignores
 * any failure. Then it starts the runtime's native image generator on vapp.exe in the parent
 * folder and shows a modal progress form that is given that process. Finally it reads a driver
 * version name from DriverVersion.txt and runs the driver installer for the process bitness unless
 * a marker file for that version already exists. A positive installer exit code writes that
 * marker, so later runs skip the installer for the same version.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;

namespace StartDriverInstallation
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string startPath = Application.ExecutablePath;
            startPath = Path.GetDirectoryName(startPath);

            // With the executable at C:\App\Driver\Start.exe, startPath is C:\App\Driver and
            // workDir is C:\App, where sysio.dat and vapp.exe are looked up.
            string workDir = Directory.GetParent(startPath).FullName;
            // Stays null unless sysio.dat exists, in which case its whole text is appended to
            // checkMess.
            string installTrigger = null;

            string sysioFile = workDir + @"\sysio.dat";

            // ***************************************************
            // ***** Pre Installation Usage Statistic Server *****
            // ***************************************************
            try
            {
                string cpu_bit = "??bit";
                
                // IntPtr.Size reflects the running process, not the OS, so a 32-bit process on a
                // 64-bit system reports "32bit"; any other size keeps "??bit".
                if (4 == IntPtr.Size)
                {
                    cpu_bit = "32bit";
                }

                if (8 == IntPtr.Size)
                {
                    cpu_bit = "64bit";
                }

                CultureInfo ci = CultureInfo.CurrentCulture;
                // CultureInfo.ToString yields the culture name, for example "de-DE".
                string lcid = ci.ToString();

                string checkMess = "Windows Vista v" + Environment.OSVersion.Version.Major.ToString() +
                    "." + Environment.OSVersion.Version.Minor.ToString() + " - " + cpu_bit + " - " + lcid;

                if (File.Exists(sysioFile))
                {
                    installTrigger = File.ReadAllText(sysioFile);
                }
                if (installTrigger != null)
                {
                    checkMess += " - " + installTrigger;
                }

                FileVersionInfo fvi = null;
                string vappFilePath = workDir + @"\vapp.exe";
                if (File.Exists(vappFilePath))
                {
                    fvi = FileVersionInfo.GetVersionInfo(vappFilePath);
                }

                StringBuilder sb = new StringBuilder();
                if (fvi != null)
                {
                    // The minor part is unpadded here but padded in ver below, so product 2.5
                    // gives "2.5" here and "2.05" in ver.
                    sb.AppendLine(Convert.ToString(fvi.ProductMajorPart) + "." + Convert.ToString(fvi.ProductMinorPart));
                }
                else
                {
                    sb.AppendLine("0.0");
                }

                sb.AppendLine(workDir);
                sb.AppendLine("Windows Installer");
                sb.AppendLine(Environment.Version.ToString());
                sb.AppendLine(Environment.OSVersion.VersionString);

                string check = "YOUR_CHECK_KEY";
                string name = "Evsazo Light Inspector";
                string ver = "0.0";
                if (fvi != null)
                {
                    ver = fvi.ProductMajorPart.ToString() + "." + fvi.ProductMinorPart.ToString("00");
                }
                string os_name = Environment.OSVersion.VersionString;
                string os_ver = Environment.Version.ToString();
                string os_bit = cpu_bit;
                string os_lang = lcid;

                // Usage-Log über HTTP senden
                WebClient wc = new WebClient();
                // The async call returns at once and its result is never read, so the report
                // cannot delay the installation; errors raised while building the request fall
                // into the empty catch.
                wc.DownloadStringAsync(new Uri(
                    "http://stats.example/monitor/InstallMessage?" +
                    "check=" + check + "&" + 
                    "name=" + name + "&" + 
                    "ver=" + ver + "&" + 
                    "os_name=" + os_name + "&" + 
                    "os_lang=" + os_lang + "&" + 
                    "os_ver=" + os_ver + "&" + 
                    "os_bit=" + os_bit));
            }
            catch(Exception)
            {
            }

            // ******************************************
            // ***** Installation der Treiber Dateien *****
            // ******************************************

            string statFlagPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\EvsazoInstallInfo";
            // Failures starting the generator or showing the form are swallowed so that the driver
            // stage still runs.
            try
            {
                // GetRuntimeDirectory ends with a directory separator, so plain concatenation
                // gives a full path to ngen.exe.
                string ngenPath = RuntimeEnvironment.GetRuntimeDirectory() + "ngen.exe";

                // Vapp vorinstallieren, um die Startgeschwindigkeit zu erhöhen...
                Process ngProc = new Process();
                ngProc.StartInfo.FileName = ngenPath;
                ngProc.StartInfo.WorkingDirectory = startPath;
                // The relative argument resolves against the working directory startPath, so it
                // names the same vapp.exe as vappFilePath in workDir.
                ngProc.StartInfo.Arguments = "..\\vapp.exe";
                ngProc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                ngProc.Start();

                // Progressbar starten
                Form1 progressForm = new Form1(ngProc);
                // ShowDialog blocks until the form closes, so the driver stage starts only after
                // the dialog is gone.
                progressForm.ShowDialog();
                progressForm.TopMost = true;
                progressForm.Close();
                progressForm.Dispose();
            }
            catch (Exception)
            {
            }

            // Technische Infomrationen sammeln
            bool x64 = false;
            // Chooses between the two installer executables below by the process bitness, as
            // IntPtr.Size did above.
            if (8 == IntPtr.Size)
            {
                x64 = true;
            }

            // This is the executable's own folder, the same as startPath.
            string driverVersionFile = Path.GetDirectoryName(Application.ExecutablePath) + @"\DriverVersion.txt";
            if (File.Exists(driverVersionFile))
            {
                string[] versionLines = File.ReadAllLines(driverVersionFile);
                // File.ReadAllLines returns an empty array for an empty file, and the length check
                // then skips installation entirely.
                if ((versionLines != null) && (versionLines.Length > 0))
                {
                    string driverDatName = versionLines[0];
                    // There is one marker file per driver version, named after the first line of
                    // DriverVersion.txt. A first line of "v2" gives "EvsazoInstallInfo\v2.dat",
                    // and if that file exists the installer is skipped.
                    if (!File.Exists(statFlagPath + "\\" + driverDatName + ".dat"))
                    {
                        // Installer starten
                        string driverInstallPath;
                        if (x64)
                        {
                            driverInstallPath = startPath + @"\DPInst64.exe";
                        }
                        else
                        {
                            driverInstallPath = startPath + @"\DPInst.exe";
                        }
                        Process driverInstallerProcess = new Process();
                        driverInstallerProcess.StartInfo.FileName = driverInstallPath;
                        driverInstallerProcess.StartInfo.Arguments = "/EL";
                        driverInstallerProcess.Start();
                        // Waiting is required before ExitCode can be read; reading it earlier
                        // would throw.
                        driverInstallerProcess.WaitForExit();

                        // Only a positive exit code records the version, so zero or a negative
                        // code leaves no marker and the installer runs again on the next start.
                        if (driverInstallerProcess.ExitCode > 0)
                        {
                            // Statusdatei anlegen...
                            if (!Directory.Exists(statFlagPath))
                            {
                                Directory.CreateDirectory(statFlagPath);
                            }
                            // Only the file's existence is checked later; OpenWrite creates the
                            // file if it is missing, and the single zero byte is just content.
                            FileStream fs = File.OpenWrite(statFlagPath + "\\" + driverDatName + ".dat");
                            fs.WriteByte(0);
                            fs.Close();
                        }
                    }
                }
            }
        }
    }
}
