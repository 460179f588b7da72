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

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static void Pump(int ms = 300)
        {
            for (DateTime until = DateTime.Now.AddMilliseconds(ms); DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
        }

        /// <summary>Double-clicks the hub's row and gives back the form it opened (in its host window).</summary>
        static T OpenRow<T>(frmMain main, int row) where T : Form
        {
            List<Form> before = OtherForms(main);
            List<string> said = new List<string>();
            using (AnswerMessage(said))
            {
                Call(main, "dgvDevice_CellDoubleClick", CsConst.DgvMain, new DataGridViewCellEventArgs(2, row));
                Pump();
            }
            Assert.Empty(said);
            return OtherForms(before.ToArray()).OfType<T>().Single(f => f != main);
        }

        /// <summary>While the next modal dialog of type T is open, acts on it once (from its own loop).</summary>
        static System.Windows.Forms.Timer OnDialog<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>While the next message box is open, notes its text and answers it with its first button.</summary>
        static System.Windows.Forms.Timer AnswerMessage(List<string> texts)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null) return;
                timer.Stop();
                texts.Add(Field<string>(box, "msgbox_text"));
                box.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
            };
            timer.Start();
            return timer;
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
            // The offline-devices form writes the open project's OFFlineData.dat when it closes.
            CsConst.strProjectName = "Hub" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "ProjectData", CsConst.strProjectName));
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

        /// <summary>
        /// A family form opened on the hub sits in a panel of a host window, as its code expects:
        /// its Save and close saves and closes that window (card lock interface 1-42); opened
        /// again, it reads what was saved.
        /// </summary>
        [Fact]
        public void SaveAndCloseOfAHubFormSavesAndClosesItsWindow()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { Device(1, 42, 4504, 4201, "Card lock interface") };
            using (frmMain main = new frmMain())
            {
                KeepProgram(main);
                main.ShowOnlineDevices();
                FrmVingcard lck = OpenRow<FrmVingcard>(main, 0);
                Form host = lck.ParentForm;
                Assert.True(host.TopLevel && host.Visible);
                Field<CheckBox>(lck, "chbCycle").Checked = true;
                Field<TextBox>(lck, "txtCycle").Text = "9";
                Call(lck, "txtCycle_Leave", null, EventArgs.Empty);
                Call(lck, "btnSaveAndClose_Click", null, EventArgs.Empty);
                Assert.True(host.IsDisposed);
                Assert.True(lck.IsDisposed);

                lck = OpenRow<FrmVingcard>(main, 0);
                try { Assert.Equal("9", Field<TextBox>(lck, "txtCycle").Text); }
                finally { lck.ParentForm.Close(); }
            }
        }

        /// <summary>
        /// The DLP and Enviro DLP panels open the picture editor for their own pages (its device
        /// list holds just that panel); a device type no form of the build serves (room
        /// controller 4-3, an RCU) says so on the hub instead of opening nothing.
        /// </summary>
        [Fact]
        public void PanelsOpenThePictureEditorAndOthersSayTheyAreNotSupported()
        {
            CsConst.myOnlines = new List<DevOnLine>
            {
                Device(1, 34, 272, 3401, "DLP panel"), Device(1, 35, 170, 3501, "Enviro panel"), Device(4, 3, 3501, 403, "Room controller"),
            };
            using (frmMain main = new frmMain())
            {
                KeepProgram(main);
                main.ShowOnlineDevices();
                List<string> said = new List<string>();
                for (int row = 0; row < 3; row++)
                {
                    List<Form> opened, before = OtherForms();
                    using (AnswerMessage(said))
                    {
                        Call(main, "dgvDevice_CellDoubleClick", CsConst.DgvMain, new DataGridViewCellEventArgs(2, row));
                        Pump();
                    }
                    opened = OtherForms(before.ToArray());
                    try
                    {
                        if (row == 2) { Assert.Empty(opened); continue; }
                        DataGridView devices = Field<DataGridView>(opened.OfType<FrmEditPanlePicture>().Single(), "dgvDevice");
                        Assert.Equal(1, devices.RowCount);
                        Assert.Equal(CsConst.myOnlines[row].intDIndex.ToString(), devices[8, 0].Value.ToString());
                    }
                    finally { CloseAll(opened); }
                }
                Assert.Equal(new[] { "This device type is not supported." }, said);
            }
        }

        /// <summary>
        /// A logic module found on the hub gets its Logic model (Global Scenes' logic view finds it
        /// by address); its form shows the tables of block 1 (tables 1 and 2 in use on 4-5), saves
        /// the block remark typed there, which the model reads back, and connects input 1 of
        /// table 1 to table 2, which the connect dialog then reads back.
        /// </summary>
        [Fact]
        public void LogicModuleTableConnectedOnItsFormIsReadBack()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { Device(4, 5, 950, 405, "Logic module") };
            CsConst.myLogics.Clear();
            RENVETOSysPF.AddItsDefaultSettings(950, 405, "4-5\\Logic module", "", "");
            Logic logic = CsConst.myLogics.Single(l => l.bytSubnetID == 4 && l.bytDeviceID == 5);
            using (frmMain main = new frmMain())
            {
                KeepProgram(main);
                main.ShowOnlineDevices();
                FrmLogicModule frm = OpenRow<FrmLogicModule>(main, 0);
                try
                {
                    Assert.Same(logic, Field<Logic>(frm, "myLogic"));
                    UserControlDeviceControl tables = Field<UserControlDeviceControl>(frm, "ucTables");
                    Field<ComboBox>(tables, "cbBlock").SelectedIndex = 0;
                    Pump();
                    Assert.Equal(new byte[] { 1, 2 }, logic.MyDesign[0].TableIDs);
                    tables.txtRemark.Text = "ScanD table";
                    Call(tables, "txtTimer_Tick", null, EventArgs.Empty);
                    Assert.True(logic.readDesignRemark(4, 5, 0));
                    Assert.Equal("ScanD table", logic.MyDesign[0].Remark);
                    tables.dgvButton.CurrentCell = tables.dgvButton[0, 0];
                    Pump();
                    Field<NumericUpDown>(frm, "numConnect").Value = 2;
                    using (OnDialog<FrmConnectLogicTable>(dialog =>
                    {
                        Field<RadioButton>(dialog, "rb1").Checked = true;
                        Call(dialog, "btnConfirm_Click", null, EventArgs.Empty);
                    }))
                        Call(frm, "btnConnect_Click", null, EventArgs.Empty);

                    logic.MyDesign[0].MyPins[0] = new byte[50];
                    string input1 = null;
                    using (OnDialog<FrmConnectLogicTable>(dialog =>
                    {
                        input1 = Field<Label>(dialog, "lbH1").Text + (Field<RadioButton>(dialog, "rb1").Enabled ? " free" : " taken");
                        dialog.Close();
                    }))
                        Call(frm, "btnConnect_Click", null, EventArgs.Empty);
                    Assert.Equal("Connected taken", input1);
                    Assert.Equal(2, logic.MyDesign[0].MyPins[0][0x13]);
                }
                finally { frm.ParentForm.Close(); }
            }
        }

        /// <summary>
        /// Global Scenes' logic view of a logic module found on the hub (4-5): its target view
        /// finds the module's Logic model and lists its twelve blocks, read from the device.
        /// </summary>
        [Fact]
        public void LogicModuleFoundOnTheHubShowsItsBlocksInGlobalScenes()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { Device(4, 5, 950, 405, "Logic module") };
            CsConst.myLogics.Clear();
            RENVETOSysPF.AddItsDefaultSettings(950, 405, "4-5\\Logic module", "", "");
            using (FrmGloableScene frm = new FrmGloableScene())
            {
                frm.Show();
                Call(frm, "tsbTarget_Click", Field<Button>(frm, "btnSwitch"), EventArgs.Empty);   // the target view
                Field<ComboBox>(frm, "cbChooseDevice2").SelectedIndex = 0;
                Pump(1000);
                UserControlDeviceControl view = Field<System.Windows.Forms.Panel>(frm, "pnlTarget4").Controls.OfType<UserControlDeviceControl>().Single();
                Assert.Equal(Logic.BlockCount, Field<ComboBox>(view, "cbBlock").Items.Count);
                Assert.All(CsConst.myLogics.Single().MyDesign, b => Assert.NotNull(b));
            }
        }

        /// <summary>
        /// A DMX module found on the hub (3-42) and picked in Global Scenes before its own form was
        /// opened: its model is there, so its 48 channels are read and listed.
        /// </summary>
        [Fact]
        public void DmxFoundOnTheHubListsItsChannelsInGlobalScenes()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { Device(3, 42, 10, 4101, "DMX") };
            CsConst.myDmxs.RemoveAll(d => d.DIndex == 4101);
            RENVETOSysPF.AddItsDefaultSettings(10, 4101, "3-42\\DMX", "", "");
            using (FrmGloableScene frm = new FrmGloableScene())
            {
                frm.Show();
                ComboBox devices = Field<ComboBox>(frm, "cbChooseDevice");
                devices.SelectedIndex = devices.Items.IndexOf("3-42\\DMX");
                Pump(1000);
                Assert.Equal(48, Field<System.Windows.Forms.Panel>(frm, "pnlChannel4").Controls.OfType<UserChannel>().Count());
            }
        }

        /// <summary>
        /// An IR module opens its current calibration from the hub: started and zeroed with the
        /// current it reads (3 on 4-8, within the zero bias limit); its own Close closes its window.
        /// </summary>
        [Fact]
        public void IRModuleCalibrationReadsItsCurrentAndClosesItsWindow()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { Device(4, 8, 970, 408, "IR module") };
            using (frmMain main = new frmMain())
            {
                KeepProgram(main);
                main.ShowOnlineDevices();
                FrmIRCurrent frm = OpenRow<FrmIRCurrent>(main, 0);
                Form host = frm.ParentForm;
                TextBox zero = Field<TextBox>(frm, "txtZero");
                string limit = zero.Text;
                zero.Text = "";                                  // the zero limit left empty: calibration can start again
                Call(frm, "btnStart_Click", null, EventArgs.Empty);
                Call(frm, "btnZero_Click", null, EventArgs.Empty);
                Assert.True(Field<Button>(frm, "btnStart").Enabled);
                zero.Text = limit;
                Call(frm, "btnStart_Click", null, EventArgs.Empty);
                Call(frm, "btnZero_Click", null, EventArgs.Empty);
                Assert.Contains("Current without load:3", Field<TextBoxBase>(frm, "txtResult").Text);
                Assert.True(Field<Button>(frm, "btnLoad").Enabled);
                Call(frm, "btnCurrent_Click", null, EventArgs.Empty);
                Assert.Equal("3", Field<TextBox>(frm, "txtCurrent").Text);
                Call(frm, "button5_Click", null, EventArgs.Empty);
                Assert.True(host.IsDisposed);
            }
        }

        /// <summary>The modules Tools > Hotel List finds show on the hub's grid once it closes.</summary>
        [Fact]
        public void ModulesFoundByHotelListShowOnTheHub()
        {
            CsConst.myOnlines = new List<DevOnLine> { Device(1, 10, 600, 1, "Dimmer") };
            using (frmMain main = new frmMain())
            {
                KeepProgram(main);
                main.ShowOnlineDevices();
                Call(main, "tsmHotelList_Click", null, EventArgs.Empty);
                FrmHotelList list = OtherForms(main).OfType<FrmHotelList>().Single();
                for (DateTime until = DateTime.Now.AddSeconds(10); DateTime.Now < until && !CsConst.myOnlines.Exists(d => d.bytSub == 1 && d.bytDev == 60); ) Pump(100);
                Pump(1000);
                Assert.Equal(1, CsConst.DgvMain.RowCount);
                list.Close();
                Assert.True(CsConst.myOnlines.Count > 50);
                Assert.Equal(CsConst.myOnlines.Count, CsConst.DgvMain.RowCount);
                Assert.Contains(CsConst.DgvMain.Rows.Cast<DataGridViewRow>(), r => r.Cells[3].Value.ToString() == "1" && r.Cells[4].Value.ToString() == "60");
            }
            // The search gave every module found a host entry by its index (FrmDownloadShow finds
            // models by index): later tests start without them.
            CsConst.myHostLists.Clear();
            CsConst.myOnlines = new List<DevOnLine>();
        }

        /// <summary>
        /// A device's form opened on the hub after Tools > Hotel List has searched reads that
        /// device (the search gave every module a host entry by its index): SH5106BG 2-5 shows its
        /// five serial ports, not the room host's settings.
        /// </summary>
        [Fact]
        public void FormOpenedAfterAHotelListSearchReadsItsOwnDevice()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine>();
            using (frmMain main = new frmMain())
            try
            {
                KeepProgram(main);
                main.ShowOnlineDevices();
                Call(main, "tsmHotelList_Click", null, EventArgs.Empty);
                FrmHotelList list = OtherForms(main).OfType<FrmHotelList>().Single();
                for (DateTime until = DateTime.Now.AddSeconds(10); DateTime.Now < until && !CsConst.myOnlines.Exists(d => d.bytSub == 2 && d.bytDev == 5); ) Pump(100);
                Pump(1000);
                list.Close();
                int row = CsConst.DgvMain.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[3].Value.ToString() == "2" && r.Cells[4].Value.ToString() == "5").Index;
                FrmSH5106BG frm = OpenRow<FrmSH5106BG>(main, row);
                try { Assert.Equal(5, Field<DataGridView>(frm, "dgvRS").RowCount); }
                finally { frm.ParentForm.Close(); }
            }
            finally
            {
                CsConst.myHostLists.Clear();
                CsConst.myOnlines = new List<DevOnLine>();
            }
        }

        /// <summary>
        /// Tools > Offline Devices By Control Type: two dimmer tiles of the first tab dropped on the
        /// grid are kept in the project's OFFlineData.dat when the form closes, and shown again
        /// when the project is read and the form opened again.
        /// </summary>
        [Fact]
        public void DevicesDroppedByControlTypeAreKeptAndShownAgain()
        {
            CsConst.strProjectName = "Hub" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "ProjectData", CsConst.strProjectName));
            CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
            CsConst.myOFFlineDefaultDeviceType = new List<DeviceForProject>();   // as at the program's start
            int[] dropped;
            using (FrmSetOFFLineDeviceByControlType frm = new FrmSetOFFLineDeviceByControlType())
            {
                frm.Show();
                UserTitle tabs = Field<UserTitle>(frm, "UserTitltmp");
                Label first = Field<System.Windows.Forms.Panel>(tabs, "pnlView").Controls.OfType<Label>().Single(l => (int)l.Tag == 1);
                Assert.Equal("Dimmers", first.Text);
                Call(tabs, "temp_Click", first, EventArgs.Empty);
                UserDevice[] tiles = Field<System.Windows.Forms.Panel>(frm, "pnlInfo2").Controls.OfType<UserDevice>().Take(2).ToArray();
                dropped = tiles.Select(t => t.DeviceType).ToArray();
                Assert.All(dropped, t => Assert.Contains(t, DimmerDeviceTypeList.RENVETODimmerDeviceTypeList));
                Assert.Equal(2, dropped.Distinct().Count());
                foreach (UserDevice tile in tiles)
                    Call(frm, "dgvTJ_DragDrop", null, new DragEventArgs(new DataObject(tile), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(2, Field<DataGridView>(frm, "dgvTJ").RowCount);
                frm.Close();
            }
            CsConst.myOFFlineData = null;
            RENVETOSysPF.GetProjectData(true);
            Assert.Equal(dropped, CsConst.myOFFlineData.Select(d => d.intDeviceType));
            using (FrmSetOFFLineDeviceByControlType frm = new FrmSetOFFLineDeviceByControlType())
            {
                frm.Show();
                DataGridView grid = Field<DataGridView>(frm, "dgvTJ");
                Assert.Equal(dropped.Select(t => t.ToString()), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells[3].Value.ToString()));
                frm.Close();
            }
        }

        /// <summary>
        /// The project page's Device view hides the page and opens the hub over it; closing the
        /// hub saves the project and shows the page again, the program still running.
        /// </summary>
        [Fact]
        public void HubFromTheProjectPageShowsThePageAgainWhenClosed()
        {
            string ini = Path.Combine(Application.StartupPath, "ini", "Default.ini"), iniText = File.Exists(ini) ? File.ReadAllText(ini) : null;
            string project = CsConst.strProjectName;
            var projects = CsConst.myProgramData;
            CsConst.strProjectName = "Hub" + Guid.NewGuid().ToString("N").Substring(0, 8);
            CsConst.myProgramData = null;                      // the project list file stays as it is
            CsConst.myOnlines = new List<DevOnLine> { Device(1, 10, 600, 2, "Relay") };
            string folder = Path.Combine(Application.StartupPath, "ProjectData", CsConst.strProjectName);
            FrmProjectDetail page = new FrmProjectDetail();
            page.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), page, "FrmProjectDetail_FormClosed");
            FrmBorder border = new FrmBorder(page);
            try
            {
                border.Show();
                Pump();
                Call(page, "btnDevice_Click", null, EventArgs.Empty);
                frmMain hub = Application.OpenForms.OfType<frmMain>().Single();
                Pump();
                Assert.False(border.Visible);
                hub.Close();
                Pump();
                Assert.True(border.Visible);
                Assert.True(File.Exists(Path.Combine(folder, "List.dat")));
            }
            finally
            {
                page.Close();
                border.Dispose();
                if (iniText != null) File.WriteAllText(ini, iniText); else File.Delete(ini);
                CsConst.strProjectName = project;
                CsConst.myProgramData = projects;
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
