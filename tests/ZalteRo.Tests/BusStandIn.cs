using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The program keeps its state (CsConst, the bus sockets) in statics: the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalteRo.Tests
{
    /// <summary>
    /// One bus-device stand-in (stubs/BusDevice with its devices.txt) for the whole test run, and the
    /// program's bus sockets opened as FrmProject opens them. Both sides take loopback addresses of
    /// their own for this run, so a copy of the program or of the stand-in running on this machine
    /// takes none of the tests' frames. A request that is not answered fails its test instead of
    /// showing the time-out message box.
    /// </summary>
    public class BusStandIn : IDisposable
    {
        readonly Process standIn;
        readonly System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();

        /// <summary>The test assembly's folder, where the build puts the program beside it.</summary>
        public static readonly string TestFolder = Path.GetDirectoryName(typeof(BusStandIn).Assembly.Location) + Path.DirectorySeparatorChar;

        /// <summary>The program's own folder (its ini\ and Database\ files), beside the test assembly.</summary>
        public static string ProgramFile(string relative)
        {
            return Path.Combine(BusStandIn.TestFolder, relative.Replace('\\', Path.DirectorySeparatorChar));
        }

        public BusStandIn()
        {
            Random r = new Random();
            string net = "127." + r.Next(1, 250) + "." + r.Next(1, 250) + ".";
            string programIP = net + "1", standInIP = net + "2";
            string dir = BusStandIn.TestFolder;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "BusDevice"))) dir = Path.GetDirectoryName(dir);
            string stub = Path.Combine(dir, "stubs", "BusDevice");
            standIn = Process.Start(new ProcessStartInfo("dotnet", "run --project \"" + stub + "\" -- \"" + Path.Combine(stub, "devices.txt") + "\" --listen " + standInIP)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            DateTime until = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < until && !standIn.HasExited)
            {
                string line = standIn.StandardOutput.ReadLine();
                if (line == null || line.IndexOf("listen", StringComparison.OrdinalIgnoreCase) >= 0) break;
            }
            // Keep draining its output so it never blocks on a full pipe; HoldOn waits for its answer there.
            new Thread(() =>
            {
                try
                {
                    string line;
                    while ((line = standIn.StandardOutput.ReadLine()) != null)
                        lock (said) { said.Add(line); Monitor.PulseAll(said); }
                }
                catch { }
            }) { IsBackground = true }.Start();
            Thread.Sleep(500);
            HDLUDP.ShowTimeOutMessage = false;
            UseProgramFiles();
            CopyProgramPictures();
            CsConst.myLocalIP = programIP;
            HDLUDP.BroadcastIP = standInIP;
            CsConst.mySends.IniTheSocket(CsConst.myLocalIP);
        }

        /// <summary>
        /// The language file and the database the program's start opens (FrmProject), the program's
        /// files beside the test assembly; device-type lists read their texts from them. A test that
        /// runs the start (which takes them from the test host's folder, where there are none) gives
        /// them back with the key modes and control types loaded from them.
        /// </summary>
        public static void UseProgramFiles()
        {
            CsConst.mstrINIDefault = new IniFile(ProgramFile(@"ini\LAN0.ini"));
            CsConst.mstrDefaultPath = ProgramFile(@"Database\Easy_Design.mdb");
            ButtonMode.LoadButtonModeFromDatabaseToPublicClass();
            DryMode.LoadButtonModeFromDatabaseToPublicClass();
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
            DryControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
        }

        /// <summary>
        /// The pictures the program loads from beside itself (Application.StartupPath, which is
        /// the test host's folder here), copied there where missing.
        /// </summary>
        public static void CopyProgramPictures()
        {
            string programDir = ProgramFile("");
            foreach (string file in Directory.GetFiles(ProgramFile("Icon"), "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(System.Windows.Forms.Application.StartupPath, file.Substring(programDir.Length).TrimStart(Path.DirectorySeparatorChar));
                if (File.Exists(target)) continue;
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        /// <summary>Types a line into the stand-in's console (such as "press 1 10").</summary>
        public void Command(string line)
        {
            standIn.StandardInput.WriteLine(line);
            standIn.StandardInput.Flush();
        }

        /// <summary>
        /// Gives device sub-dev what it holds for a read of opcode (a table the program only reads)
        /// and waits until the stand-in has taken it.
        /// </summary>
        public void HoldOn(byte sub, byte dev, int opcode, params byte[] data)
        {
            string done = string.Format("held 0x{0:X4} on {1}-{2}", opcode, sub, dev);
            int seen;
            lock (said) seen = said.Count;
            Command("hold " + sub + " " + dev + " 0x" + opcode.ToString("X4") + " " + string.Join(" ", Array.ConvertAll(data, b => b.ToString())));
            DateTime until = DateTime.Now.AddSeconds(10);
            lock (said)
            {
                while (said.IndexOf(done, seen) < 0)
                {
                    TimeSpan left = until - DateTime.Now;
                    if (left <= TimeSpan.Zero) throw new TimeoutException("the stand-in did not take: " + done);
                    Monitor.Wait(said, left);
                }
            }
        }

        public void Dispose()
        {
            try { if (!standIn.HasExited) { standIn.StandardInput.WriteLine("quit"); if (!standIn.WaitForExit(3000)) standIn.Kill(); } } catch { }
        }
    }

    [CollectionDefinition("Bus")]
    public class BusCollection : ICollectionFixture<BusStandIn> { }
}
