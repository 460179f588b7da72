using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// One stubs/AppServers stand-in (gateway HTTP 6001, goform 8290, SolbeVio 8080, cloud 8093,
    /// firmware list 8092) for the whole test run, on a loopback address of its own, so a copy run
    /// by hand on 127.0.0.1 keeps its ports. The program reaches the cloud through
    /// ini\Default.ini ([Cloud] Server) beside Application.StartupPath (the test host's folder):
    /// the fixture points it at this run's address and gives back or removes the file at the end.
    /// The firmware list's address is in the program's config (ZalteRo.exe.config); FirmwareConfig
    /// is a copy of it that names this run's address.
    /// </summary>
    public class AppServersStandIn : IDisposable
    {
        readonly Process standIn;
        readonly string iniFile;
        readonly string iniBefore;
        readonly bool madeIniDir;

        /// <summary>The loopback address the stand-in listens on (what a user types as the gateway IP).</summary>
        public readonly string IP;

        /// <summary>The program's config with the firmware-list endpoint at this run's address.</summary>
        public readonly string FirmwareConfig;

        public AppServersStandIn()
        {
            Random r = new Random();
            IP = "127." + r.Next(1, 250) + "." + r.Next(1, 250) + ".3";
            string dir = BusStandIn.TestFolder;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "AppServers"))) dir = Path.GetDirectoryName(dir);
            string stub = Path.Combine(dir, "stubs", "AppServers");
            standIn = Process.Start(new ProcessStartInfo("dotnet", "run --project \"" + stub + "\" -- --listen " + IP)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            DateTime until = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < until && !standIn.HasExited)
            {
                string line = standIn.StandardOutput.ReadLine();
                if (line == null || line.StartsWith("AppServers on")) break;
            }
            // Keep draining its log so it never blocks on a full pipe.
            new System.Threading.Thread(() => { try { while (standIn.StandardOutput.ReadLine() != null) { } } catch { } }) { IsBackground = true }.Start();

            string iniDir = Path.Combine(Application.StartupPath, "ini");
            iniFile = Path.Combine(iniDir, "Default.ini");
            madeIniDir = !Directory.Exists(iniDir);
            Directory.CreateDirectory(iniDir);
            iniBefore = File.Exists(iniFile) ? File.ReadAllText(iniFile) : null;
            PointCloudHere();

            FirmwareConfig = Path.Combine(Path.GetTempPath(), "ZalteRo.AppTests." + Guid.NewGuid().ToString("N") + ".config");
            string config = File.ReadAllText(Path.Combine(BusStandIn.TestFolder, "ZalteRo.exe.config"));
            File.WriteAllText(FirmwareConfig, config.Replace("127.0.0.1:8092", IP + ":8092"), Encoding.UTF8);
        }

        /// <summary>
        /// Sets [Cloud] Server to this run's stand-in. The file is shared by every test run on the
        /// machine (the test host's folder), so each test sets it again before it reaches the cloud.
        /// </summary>
        public void PointCloudHere()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(iniFile));
            new IniFile(iniFile).IniWriteValue("Cloud", "Server", CloudServer);
        }

        string CloudServer { get { return "http://" + IP + ":8093"; } }

        public void Dispose()
        {
            // dotnet run starts the stand-in as its child: the child is ended first, by its id.
            foreach (string d in Directory.GetDirectories("/proc"))
            {
                int pid;
                try { if (int.TryParse(Path.GetFileName(d), out pid) && ParentOf(pid) == standIn.Id) Process.GetProcessById(pid).Kill(); } catch { }
            }
            try { if (!standIn.WaitForExit(5000)) standIn.Kill(); } catch { }
            try
            {
                // Left alone when another run has pointed it at its own stand-in since.
                if (File.Exists(iniFile) && new IniFile(iniFile).IniReadValue("Cloud", "Server", "") == CloudServer)
                {
                    if (iniBefore != null) File.WriteAllText(iniFile, iniBefore);
                    else File.Delete(iniFile);
                }
                if (madeIniDir && Directory.GetFileSystemEntries(Path.GetDirectoryName(iniFile)).Length == 0) Directory.Delete(Path.GetDirectoryName(iniFile));
            }
            catch { }
            try { File.Delete(FirmwareConfig); } catch { }
        }

        static int ParentOf(int pid)
        {
            string stat = File.ReadAllText("/proc/" + pid + "/stat");
            return int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
        }
    }

    [CollectionDefinition("AppServers")]
    public class AppServersCollection : ICollectionFixture<AppServersStandIn> { }
}
