using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Starts the bus-device stand-in (stubs/BusDevice) on loopback, opens the program's bus
    /// sockets, and lets a test type commands into the stand-in (such as "press 1 10").
    /// </summary>
    public class HubStandInFixture : IDisposable
    {
        readonly Process standIn;

        public HubStandInFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "BusDevice"))) dir = Path.GetDirectoryName(dir);
            string stub = Path.Combine(dir, "stubs", "BusDevice");
            standIn = Process.Start(new ProcessStartInfo("dotnet", "run --project \"" + stub + "\" -- \"" + Path.Combine(stub, "devices.txt") + "\"")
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
            new Thread(() => { try { while (standIn.StandardOutput.ReadLine() != null) { } } catch { } }) { IsBackground = true }.Start();
            Thread.Sleep(500);
            // The program's own sockets, as FrmProject opens them at the start.
            CsConst.mySends.IniTheSocket(CsConst.myLocalIP);
        }

        public void Command(string line)
        {
            standIn.StandardInput.WriteLine(line);
            standIn.StandardInput.Flush();
        }

        public void Dispose()
        {
            try { if (!standIn.HasExited) { standIn.StandardInput.WriteLine("quit"); if (!standIn.WaitForExit(3000)) standIn.Kill(); } } catch { }
        }
    }

    public class HubTests : IClassFixture<HubStandInFixture>
    {
        readonly HubStandInFixture bus;

        public HubTests(HubStandInFixture fixture) { bus = fixture; }

        static DevOnLine Device(byte sub, byte dev, int type, int dindex, string remark)
        {
            return new DevOnLine { bytSub = sub, bytDev = dev, DeviceType = type, intDIndex = dindex, DevName = sub + "-" + dev + "\\" + remark, strVersion = "V1", strIP = "" };
        }

        [Fact]
        public void GridFilledFromOnlines()
        {
            CsConst.myOnlines = new List<DevOnLine> { Device(1, 1, 300, 1, "Room 101"), Device(1, 10, 600, 2, "Relay") };
            using (frmMain frm = new frmMain())
            {
                frm.ShowOnlineDevices();
                DataGridView dgv = CsConst.DgvMain;
                Assert.Equal(2, dgv.RowCount);
                Assert.Equal(15, dgv.ColumnCount);
                Assert.Equal("10", dgv[4, 1].Value.ToString());
                Assert.Equal("Relay", dgv[6, 1].Value.ToString());
                Assert.Equal("2", dgv[9, 1].Value.ToString());
            }
        }

        [Fact]
        public void DispatcherPicksFamilyForm()
        {
            CsConst.myOnlines = new List<DevOnLine> { Device(1, 40, 330, 5, "Outdoor") };
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-40\\Outdoor", 330, 5);
            Assert.IsType<frmMSOUT>(frm);
            frm.Dispose();
            // An empty name is taken from the online list by the device index.
            frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("", 330, 5, true, false);
            Assert.IsType<frmMSOUT>(frm);
            frm.Dispose();
            Assert.Null(RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-41\\None", 0xFFFE, 6));
        }

        [Fact]
        public void AddByButtonPressJoinsOnlines()
        {
            CsConst.myOnlines = new List<DevOnLine>();
            using (frmMain main = new frmMain())
            using (FrmAddDeviceByPressButton frm = new FrmAddDeviceByPressButton())
            {
                Type t = typeof(FrmAddDeviceByPressButton);
                new Thread(() => { Thread.Sleep(1500); bus.Command("press 1 10"); }) { IsBackground = true }.Start();
                bool found = (bool)t.GetMethod("ReadDeviceAddressWhenPressedItsButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                Assert.True(found);

                ((NumericUpDown)t.GetField("numSub", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).Value = 1;
                ((NumericUpDown)t.GetField("numDev", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).Value = 50;
                bool moved = (bool)t.GetMethod("ModifyAddressWhenItsPressedMode", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                Assert.True(moved);

                DevOnLine added = CsConst.myOnlines.Find(x => x.bytSub == 1 && x.bytDev == 50);
                Assert.NotNull(added);
                Assert.Equal(600, added.DeviceType);
                Assert.Equal(1, CsConst.DgvMain.RowCount);
            }
        }
    }
}
