using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    [Collection("Bus")]
    public class HubTests
    {
        readonly BusStandIn bus;

        public HubTests(BusStandIn fixture) { bus = fixture; }

        static DevOnLine Device(byte sub, byte dev, int type, int dindex, string remark)
        {
            return new DevOnLine { bytSub = sub, bytDev = dev, DeviceType = type, intDIndex = dindex, DevName = sub + "-" + dev + "\\" + remark, strVersion = "V1", strIP = "" };
        }

        static object Member(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>The forms open now other than those given.</summary>
        static List<Form> OtherForms(params Form[] except)
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms)
                if (Array.IndexOf(except, f) < 0) forms.Add(f);
            return forms;
        }

        /// <summary>Closing frmMain ends the program; a test drops it without that.</summary>
        static void KeepProgram(frmMain main)
        {
            main.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), main, "frmMain_FormClosed");
        }

        static void CloseAll(List<Form> forms)
        {
            foreach (Form f in forms) { try { f.Close(); f.Dispose(); } catch { } }
        }

        /// <summary>Job 1: edit mode 1 chosen at the start opens frmMain (FrmProject, new project).</summary>
        [Fact]
        public void ModeOneOpensFrmMain()
        {
            string name = "HubTest" + DateTime.Now.Ticks;
            // The start takes the bus addresses, the saved edit mode and the settings file from
            // ini\Default.ini; the rest of the run keeps the stand-in's addresses and the language file.
            string localIP = CsConst.myLocalIP, busIP = HDLUDP.BroadcastIP;
            int busPort = HDLUDP.BusUDPPort;
            using (FrmProject start = new FrmProject())
            try
            {
                // Edit mode 1 chosen in the chooser.
                CsConst.MyEditMode = 1;
                ((TextBox)Member(start, "txtName")).Text = name;
                typeof(FrmProject).GetField("strFolderFullName", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(start, Path.Combine(Path.GetTempPath(), "ZalteRoHubTests") + Path.DirectorySeparatorChar);
                Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ZalteRoHubTests"));
                Call(start, "btnCreat_Click", null, EventArgs.Empty);
                List<Form> opened = OtherForms(start);
                foreach (Form f in opened) if (f is frmMain) KeepProgram((frmMain)f);
                try
                {
                    Assert.Contains(opened, f => f is frmMain);
                    Assert.Same(((frmMain)opened.Find(f => f is frmMain)).Controls.Find("dgvDevice", true)[0], CsConst.DgvMain);
                }
                finally
                {
                    CloseAll(opened);
                }
            }
            finally
            {
                CsConst.myLocalIP = localIP;
                HDLUDP.BroadcastIP = busIP;
                HDLUDP.BusUDPPort = busPort;
                BusStandIn.UseProgramFiles();
            }
        }

        [Fact]
        public void GridFilledFromOnlines()
        {
            CsConst.myOnlines = new List<DevOnLine> { Device(1, 1, 300, 1, "Room 101"), Device(1, 10, 600, 2, "Dimmer") };
            using (frmMain frm = new frmMain())
            {
                frm.ShowOnlineDevices();
                DataGridView dgv = CsConst.DgvMain;
                Assert.Equal(2, dgv.RowCount);
                Assert.Equal(15, dgv.ColumnCount);
                Assert.Equal("10", dgv[4, 1].Value.ToString());
                Assert.Equal("Dimmer", dgv[6, 1].Value.ToString());
                Assert.Equal("2", dgv[9, 1].Value.ToString());
            }
        }

        [Fact]
        public void DispatcherPicksFamilyFormAndKeepsItsModel()
        {
            CsConst.myOnlines = new List<DevOnLine> { Device(1, 20, 700, 5, "Curtain") };
            CsConst.myCurtains.Clear();
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-20\\Curtain", 700, 5);
            Assert.IsType<frmCurtain>(frm);
            frm.Dispose();
            // An empty name is taken from the online list by the device index; the form gets the
            // model already in the family's list, the one the download dialog finds by DIndex.
            frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("", 700, 5, true, false);
            Assert.IsType<frmCurtain>(frm);
            frm.Dispose();
            Assert.Single(CsConst.myCurtains);
            Assert.Equal(5, CsConst.myCurtains[0].DIndex);
            Assert.Null(RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-41\\None", 0xFFFE, 6));
        }

        /// <summary>
        /// Job 2: a device added by pressing its button joins the grid; a double click on it opens
        /// its form. The stand-in's device 1-80 is this test's own: pressing moves it to 1-81, which
        /// no other test uses.
        /// </summary>
        [Fact]
        public void AddByButtonPressJoinsGridAndOpensItsForm()
        {
            CsConst.myOnlines = new List<DevOnLine>();
            CsConst.myDimmers.Clear();
            using (frmMain main = new frmMain())
            using (FrmAddDeviceByPressButton frm = new FrmAddDeviceByPressButton())
            {
                KeepProgram(main);
                new Thread(() => { Thread.Sleep(1500); bus.Command("press 1 80"); }) { IsBackground = true }.Start();
                Assert.True((bool)Call(frm, "ReadDeviceAddressWhenPressedItsButton"));

                ((NumericUpDown)Member(frm, "numSub")).Value = 1;
                ((NumericUpDown)Member(frm, "numDev")).Value = 81;
                Assert.True((bool)Call(frm, "ModifyAddressWhenItsPressedMode"));

                DevOnLine added = CsConst.myOnlines.Find(x => x.bytSub == 1 && x.bytDev == 81);
                Assert.NotNull(added);
                Assert.Equal(600, added.DeviceType);
                Assert.Equal(1, CsConst.DgvMain.RowCount);
                Assert.Equal("81", CsConst.DgvMain[4, 0].Value.ToString());

                Call(main, "dgvDevice_CellDoubleClick", CsConst.DgvMain, new DataGridViewCellEventArgs(2, 0));
                List<Form> opened = OtherForms(main, frm);
                try
                {
                    Form dimmer = opened.Find(f => f is frmDimmer);
                    Assert.NotNull(dimmer);
                    Assert.Equal(added.intDIndex, CsConst.myDimmers.Single(d => d.DIndex == added.intDIndex).DIndex);
                }
                finally { CloseAll(opened); }
            }
        }

        /// <summary>Job 3: every tools entry of frmMain opens its form; every tool whose form is in the build has its entry.</summary>
        [Fact]
        public void EachToolEntryOpensItsForm()
        {
            Dictionary<string, string> tools = new Dictionary<string, string>
            {
                { "tsmAddDeviceByPressButton", "FrmAddDeviceByPressButton" },
                { "tsmHotelList", "FrmHotelList" },
                { "tsmGloableScene", "FrmGloableScene" },
                { "tsmEasyDesign", "FrmEasyDesign" },
                { "tsmEditPanlePicture", "FrmEditPanlePicture" },
                { "tsmCmdTemplates", "frmCmdTemplates" },
                { "tsmTemplate", "frmTemplate" },
                { "tsmTemperatures", "frmTemperatures" },
                { "tsmClound", "FrmRENVETOClound" },
                { "tsmAppProjects", "ProjectList" },
                { "tsmOFFLineDevice", "FrmSetOFFLineDeviceByControlType" },
            };
            CsConst.myOnlines = new List<DevOnLine>();
            // The cloud entry opens the account FrmProject logged in.
            CsConst.strUserEmail = "user@example.com";
            CsConst.myCloundInfo = new List<ElriTia.CloudInfo>
            {
                new ElriTia.CloudInfo { strEmail = CsConst.strUserEmail, strPassword = "secret", myZoneInfo = new List<ElriTia.ZoneInfo>() },
            };
            frmMain main = new frmMain();
            KeepProgram(main);
            try
            {
                main.Show();
                ToolStripMenuItem tsmTools = (ToolStripMenuItem)Member(main, "tsmTools");
                List<string> entries = new List<string>();
                foreach (ToolStripItem item in tsmTools.DropDownItems) entries.Add(item.Name);
                Assert.NotEmpty(entries);
                foreach (KeyValuePair<string, string> tool in tools)
                {
                    // A form is in the build when its class is there with its Designer part.
                    Type form = typeof(frmMain).Assembly.GetType("ZalteRo." + tool.Value);
                    bool inBuild = form != null && form.GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null;
                    Assert.True(inBuild == entries.Contains(tool.Key), tool.Key);
                }

                foreach (ToolStripItem item in tsmTools.DropDownItems)
                {
                    string expected = tools[item.Name];
                    List<string> seen = new List<string>();
                    // Dialogs shown modally are noted and closed from the dialog's own message loop.
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 300 };
                    closer.Tick += (o, e) =>
                    {
                        List<Form> modal = OtherForms(main);
                        foreach (Form f in modal) seen.Add(f.GetType().Name);
                        if (modal.Count > 0) { closer.Stop(); CloseAll(modal); }
                    };
                    closer.Start();
                    item.PerformClick();
                    closer.Stop();
                    List<Form> opened = OtherForms(main);
                    foreach (Form f in opened) seen.Add(f.GetType().Name);
                    CloseAll(opened);
                    Assert.Contains(expected, seen);
                }
            }
            finally
            {
                main.Close();
                main.Dispose();
                // Let the closed windows' last messages (deactivation, destroy) run before the next
                // test shows a dialog, which takes the active window as its owner.
                Application.DoEvents();
            }
        }
    }
}
