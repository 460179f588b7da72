using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Hotel family jobs saved to the bus stand-in and read back through the models' own methods:
    /// room host 1-60 (type 3500), hotel AC panel 1-61 (261), bus RCU 1-62 (3517) of its devices file.
    /// </summary>
    [Collection("Bus")]
    public class HotelTests
    {
        readonly BusStandIn bus;

        public HotelTests(BusStandIn fixture)
        {
            bus = fixture;
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
        }

        static HotelModule Host()
        {
            return new HotelModule { bSubNetId = 1, bDeviceId = 60, DIndex = 60, Devname = "1-60\\Room host 201", DevicestrIP = "" };
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        static T Member<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Room host, lighting page: the channels saved with the form's Save button come back into
        /// the channel grid with its Read button, each in its own row (and into the model with their
        /// load types), and filling the grid changes no channel (nor sends anything to the device).
        /// </summary>
        [Fact]
        public void RoomChannelsSavedAreReadBackIntoTheGrid()
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            CsConst.myHostLists.RemoveAll(h => h.DIndex == 60);
            using (frmHotelMain frm = (frmHotelMain)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-60\\Room host 201", 3500, 60))
            {
                try
                {
                    HotelModule host = CsConst.myHostLists.Single(h => h.DIndex == 60);
                    host.MyRead2UpFlags[0] = true;      // the form opens on the page without reading it
                    frm.Show();
                    Application.DoEvents();
                    host.ChnList = Enumerable.Range(1, 48).Select(i => new HotelModule.Channel
                    {
                        ID = i, Remark = "Lamp " + i, isSaveRemark = true, LoadType = 1 + i % 3,
                        MinValue = i, MaxValue = 50 + i, MaxLevel = 40 + i, PowerOnDelay = i + 2, ProtectDealy = (byte)(i % 60),
                    }).ToList();
                    Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                    host.ChnList = null;
                    Call(frm, "btnRefresh_Click", null, EventArgs.Empty);

                    DataGridView grid = Member<DataGridView>(frm, "DgChns");
                    Assert.Equal(48, grid.RowCount);
                    for (int r = 0; r < 48; r++)
                    {
                        int i = r + 1;
                        Assert.Equal(new object[] { i, "Lamp " + i, i, 50 + i, 40 + i, i + 2, i % 60 }.Select(v => v.ToString()),
                                     new[] { 0, 1, 3, 4, 5, 6, 7 }.Select(c => grid[c, r].Value.ToString()));
                        Assert.Equal("Lamp " + i, host.ChnList[r].Remark);
                        Assert.Equal(i, host.ChnList[r].MinValue);
                        Assert.Equal(1 + i % 3, host.ChnList[r].LoadType);
                    }
                }
                finally { CsConst.MyEditMode = editMode; }
            }
        }

        /// <summary>
        /// Room host, scenes and dry-contact pages: each row shows its own scene or key, and
        /// filling the grids changes none of them.
        /// </summary>
        [Fact]
        public void RoomHostPagesShowEachRowAsHeld()
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            CsConst.myHostLists.RemoveAll(h => h.DIndex == 60);
            using (frmHotelMain frm = (frmHotelMain)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-60\\Room host 201", 3500, 60))
            {
                try
                {
                    HotelModule host = CsConst.myHostLists.Single(h => h.DIndex == 60);
                    for (int i = 0; i < host.MyRead2UpFlags.Length; i++) host.MyRead2UpFlags[i] = true;   // pages only redrawn
                    host.sceneLists = Enumerable.Range(1, 50).Select(i => new HotelModule.sceneInHost { enable = i % 2 == 1, Remark = "Scene " + i }).ToArray();
                    host.MSKeys = Enumerable.Range(1, 8).Select(i => new MS04Key { Remark = "Key " + i, bytEnable = 1 }).ToList();
                    frm.Show();
                    Application.DoEvents();
                    TabControl tabs = Member<TabControl>(frm, "tabHotel");

                    tabs.SelectedTab = Member<TabPage>(frm, "tabScene");
                    DataGridView scenes = Member<DataGridView>(frm, "dgScene");
                    Assert.Equal(Enumerable.Range(1, 50).Select(i => i + " Scene " + i + " " + (i % 2 == 1)),
                                 scenes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[2].Value + " " + r.Cells[1].Value));
                    Assert.Equal("Scene 1", host.sceneLists[0].Remark);
                    Assert.True(host.sceneLists[0].enable);

                    tabs.SelectedTab = Member<TabPage>(frm, "tabDry");
                    DataGridView keys = Member<DataGridView>(frm, "dgvKey");
                    Assert.Equal(Enumerable.Range(1, 8).Select(i => "Key " + i), keys.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                    Assert.Equal("Key 1", host.MSKeys[0].Remark);
                }
                finally { CsConst.MyEditMode = editMode; }
            }
        }

        [Fact]
        public void RoomSceneSavedIsReadBack()
        {
            // What frmHotelScene's Save and Read buttons send: parts 6, 2, 3, 4, 5, 7 of one scene.
            HotelModule saved = Host();
            saved.sceneLists = new HotelModule.sceneInHost[50];
            HotelModule.sceneInHost scene = saved.sceneLists[7] = new HotelModule.sceneInHost { enable = true, Remark = "Welcome" };
            scene.commandsGroup = new List<UVCMD.ControlTargets>();
            for (byte i = 0; i < 65; i++)
                scene.commandsGroup.Add(new UVCMD.ControlTargets { ID = (byte)(i + 1), Type = (byte)(i % 2 == 0 ? 4 : 3), Param2 = (byte)(i + 10), Param4 = (byte)i });
            scene.AcParams[0] = 0x21; scene.AcParams[1] = 24; scene.AcParams[14] = 1;
            scene.arayButtonList[1] = 0x05;
            foreach (byte part in new byte[] { 6, 2, 3, 4, 5, 7 }) Assert.True(saved.ModifySceneCommands(7, part));
            Assert.True(saved.ModifySceneRemark(7));

            HotelModule read = Host();
            foreach (byte part in new byte[] { 6, 2, 3, 4, 5, 7 }) Assert.True(read.ReadSceneCommands(7, part));
            Assert.True(read.ReadSceneRemark(7));
            HotelModule.sceneInHost back = read.sceneLists[7];
            Assert.True(back.enable);
            Assert.Equal("Welcome", back.Remark);
            for (int i = 0; i < 65; i++)
            {
                Assert.Equal(scene.commandsGroup[i].Type, back.commandsGroup[i].Type);
                Assert.Equal(scene.commandsGroup[i].Param2, back.commandsGroup[i].Param2);
                Assert.Equal(scene.commandsGroup[i].Param4, back.commandsGroup[i].Param4);
            }
            Assert.Equal(scene.AcParams, back.AcParams);
            Assert.Equal(scene.arayButtonList, back.arayButtonList);
        }

        [Fact]
        public void RoomDoorCardAndBellSavedAreReadBack()
        {
            HotelModule saved = Host();
            saved.DoorAlarmInformation = new byte[] { 1, 0, 0, 30, 1, 3, 10, 20, 0 };
            saved.CardReader = new byte[] { 1, 1, 70, 0, 0 };
            saved.DoorbellInformation = new byte[] { 1, 71, 0 };
            saved.leaveDelay = new byte[] { 1, 44 };
            Assert.True(saved.ModifyIfAlarmIfDoorKeepOpenedForLongTime());
            Assert.True(saved.ModifyCardReaderInformation());
            Assert.True(saved.ModifyDoorbellInformation());
            Assert.True(saved.ModifyWhenGuestLeaveRoomOffSceneDelay());

            HotelModule read = Host();
            Assert.True(read.ReadIfAlarmIfDoorKeepOpenedForLongTime());
            Assert.True(read.ReadCardReaderInformation());
            Assert.True(read.ReadDoorbellInformation());
            Assert.True(read.ReadWhenGuestLeaveRoomOffSceneDelay());
            Assert.Equal(saved.DoorAlarmInformation, read.DoorAlarmInformation);
            Assert.Equal(saved.CardReader, read.CardReader);
            Assert.Equal(saved.DoorbellInformation, read.DoorbellInformation);
            Assert.Equal(saved.leaveDelay, read.leaveDelay);
        }

        /// <summary>
        /// Room host: the sub-module start address typed in and saved with its Modify button comes
        /// back into its box with its Read button.
        /// </summary>
        [Fact]
        public void RoomStartAddressSavedIsReadBack()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                TextBox start = Member<TextBox>(frm, "tbStartAddress");
                start.Text = "17";
                Call(frm, "btnModify_Click", null, EventArgs.Empty);
                start.Text = "";
                host.bStartAddress = 0;
                Call(frm, "btnRead_Click", null, EventArgs.Empty);
                Assert.Equal(17, host.bStartAddress);
                Assert.Equal("17", start.Text);
            });
        }

        /// <summary>
        /// New-bus RCU, keys page: a key's remark and on delay typed into the key grid and saved
        /// come back into the grid with Read.
        /// </summary>
        [Fact]
        public void BusRCUKeysSavedAreReadBackIntoTheGrid()
        {
            OnBusRCU(frm =>
            {
                TabControl tabs = Member<TabControl>(frm, "tabControl");
                tabs.SelectedTab = Member<TabPage>(frm, "tabPage3");   // reads the keys
                DataGridView keys = Member<DataGridView>(frm, "dgvKey");
                Assert.True(keys.RowCount > 3);
                keys.ClearSelection();
                keys.Rows[2].Selected = true;
                keys[1, 2].Value = "Bed left";
                keys[3, 2].Value = "01:05";
                Call(frm, "btnSave_Click", null, EventArgs.Empty);
                keys[1, 2].Value = "changed";
                Call(frm, "btnRef_Click", null, EventArgs.Empty);
                Assert.Equal("Bed left", keys[1, 2].Value);
                Assert.Equal("01:05", keys[3, 2].Value);
                Assert.NotEqual("Bed left", keys[1, 1].Value);
            });
        }

        /// <summary>
        /// New-bus RCU, targets page: a group chosen and read stays chosen when the page is shown
        /// again, and "Use as on group" / "Use as off group" make it the current contact's on and
        /// off groups (the page set the group back to the contact's, none for group 0, and both
        /// buttons then did nothing).
        /// </summary>
        [Fact]
        public void BusRCUGroupChosenIsUsedAsTheContactsOnAndOffGroup()
        {
            OnBusRCU(frm =>
            {
                TabControl tabs = Member<TabControl>(frm, "tabControl");
                tabs.SelectedTab = Member<TabPage>(frm, "tabPage4");   // reads the contacts and the group's targets
                ComboBox group = Member<ComboBox>(frm, "cbGroup");
                group.SelectedIndex = 8;                                // group 9, read
                tabs.SelectedTab = Member<TabPage>(frm, "tabPage3");
                tabs.SelectedTab = Member<TabPage>(frm, "tabPage4");
                Assert.Equal(8, group.SelectedIndex);
                Call(frm, "btn1_Click", null, EventArgs.Empty);
                Call(frm, "btn2_Click", null, EventArgs.Empty);
                DataGridView contacts = Member<DataGridView>(frm, "dgvGroup");
                Assert.Equal(new object[] { "9", "9" }, new[] { contacts[3, 0].Value, contacts[4, 0].Value });
            });
        }

        /// <summary>
        /// Host list: the room host found by the form's search is selected; its network settings
        /// typed in and saved come back into the fields with Refresh.
        /// </summary>
        [Fact]
        public void HotelListFindsHostAndItsNetworkSettingsSavedAreReadBack()
        {
            OnHotelListWithHostSelected(frm =>
            {
                IPAddressNew ip = Member<IPAddressNew>(frm, "IpAddress"), mask = Member<IPAddressNew>(frm, "MaskIp"), route = Member<IPAddressNew>(frm, "RouteIp");
                TextBox room = Member<TextBox>(frm, "tbRoom");
                Assert.Equal("192.168.1.60", ip.UserControlText);   // read from the host on its selection
                ip.UserControlText = "192.168.10.61";
                mask.UserControlText = "255.255.0.0";
                route.UserControlText = "192.168.10.254";
                room.Text = "Room 305";
                Call(frm, "btnSave_Click", null, EventArgs.Empty);
                ip.UserControlText = "0.0.0.0";
                room.Text = "";
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal("192.168.10.61", ip.UserControlText);
                Assert.Equal("255.255.0.0", mask.UserControlText);
                Assert.Equal("192.168.10.254", route.UserControlText);
                Assert.Equal("Room 305", room.Text);
            });
        }

        [Fact]
        public void BusRCUGroupTargetsSavedAreReadBack()
        {
            NewBusRCU saved = new NewBusRCU { DIndex = 62, Devname = "1-62\\Bus RCU", DevicestrIP = "" };
            NewBusRCU.myGroup group = new NewBusRCU.myGroup { ID = 5 };
            for (byte m = 1; m <= 16; m++)
                group.myTarget.Add(new UVCMD.ControlTargets { ID = m, Type = 89, SubnetID = 1, DeviceID = 10, Param1 = m, Param2 = 100, Param4 = 2, isSave = true });
            saved.myGroupList.Add(group);
            saved.UploadPanelInfosToDevice(saved.Devname, 3517, 4, 0, 0);
            Assert.False(group.myTarget[15].isSave);

            NewBusRCU read = new NewBusRCU { DIndex = 62, Devname = "1-62\\Bus RCU", DevicestrIP = "" };
            read.MyRead2UpFlags[2] = true;
            read.DownloadMHRCUInforsFrmDevice(read.Devname, 3517, 4, 5, 0);
            NewBusRCU.myGroup back = read.myGroupList.Find(g => g.ID == 5);
            Assert.NotNull(back);
            Assert.Equal(16, back.myTarget.Count);
            for (int m = 0; m < 16; m++)
            {
                UVCMD.ControlTargets a = group.myTarget[m], b = back.myTarget[m];
                Assert.Equal(new[] { a.Type, a.SubnetID, a.DeviceID, a.Param1, a.Param2, a.Param3, a.Param4 },
                             new[] { b.Type, b.SubnetID, b.DeviceID, b.Param1, b.Param2, b.Param3, b.Param4 });
            }
        }

        /// <summary>
        /// Hotel AC panel, AC page: the AC function set on the page and saved with its Save button
        /// comes back onto the page with Read.
        /// </summary>
        [Fact]
        public void HotelACPanelACSettingSavedIsReadBackIntoTheForm()
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                using (FrmHotelACPanel frm = (FrmHotelACPanel)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-61\\Hotel AC panel", 261, 61))
                {
                    frm.Show();
                    Application.DoEvents();
                    Member<TabControl>(frm, "tabDLP").SelectedTab = Member<TabPage>(frm, "tabAC");   // reads the AC page
                    CheckBox enable = Member<CheckBox>(frm, "chbFunction");
                    NumericUpDown dev = Member<NumericUpDown>(frm, "NumHVACDev"), no = Member<NumericUpDown>(frm, "NumAC");
                    enable.Checked = true;
                    Member<NumericUpDown>(frm, "NumHVACSub").Value = 1;
                    dev.Value = 99;
                    no.Value = 3;
                    Member<ComboBox>(frm, "cbACType").SelectedIndex = 1;
                    Call(frm, "btnSaveAC_Click", null, EventArgs.Empty);
                    enable.Checked = false;
                    dev.Value = 5;
                    no.Value = 1;
                    Call(frm, "tmRead_Click", null, EventArgs.Empty);
                    Assert.True(enable.Checked);
                    Assert.Equal(99, dev.Value);
                    Assert.Equal(3, no.Value);
                    Assert.Equal(1, Member<ComboBox>(frm, "cbACType").SelectedIndex);
                }
            }
            finally { CsConst.MyEditMode = editMode; }
        }

        /// <summary>
        /// Hotel AC panel, Basic page: a backlight saved as always on (100 on the newer hotel AC
        /// types, as the always-on radio stores it) is shown on that radio and kept when read.
        /// </summary>
        [Fact]
        public void HotelACPanelBacklightAlwaysOnIsShownAndKept()
        {
            HotelACPanel saved = new HotelACPanel { DIndex = 61, DevicestrIP = "" };
            saved.otherInfo = new OtherInfo { bytBacklightTime = 100, bytBacklight = 40 };
            Assert.True(saved.UploadHotelPanelInfosToDevice(261, "1-61\\Hotel AC panel", 1));
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                using (FrmHotelACPanel frm = (FrmHotelACPanel)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-61\\Hotel AC panel", 261, 61))
                {
                    frm.Show();
                    Application.DoEvents();
                    Call(frm, "tmRead_Click", null, EventArgs.Empty);   // the Basic page read
                    Assert.True(Member<RadioButton>(frm, "rb3").Checked);
                    Assert.Equal(100, Member<HotelACPanel>(frm, "oPanel").otherInfo.bytBacklightTime);
                }
            }
            finally { CsConst.MyEditMode = editMode; }
        }

        [Fact]
        public void HotelACPanelBasicSavedIsReadBack()
        {
            HotelACPanel saved = new HotelACPanel { DIndex = 61, DevicestrIP = "" };
            saved.Backlight = 80;
            saved.Ledlight = 30;
            saved.otherInfo = new OtherInfo { bytBacklightTime = 15, bytBacklight = 40, bytGotoPage = 2, bytGotoTime = 9, SoundClick = 1 };
            Assert.True(saved.UploadHotelPanelInfosToDevice(261, "1-61\\Hotel AC panel", 1));

            HotelACPanel read = new HotelACPanel { DIndex = 61, DevicestrIP = "" };
            Assert.True(read.DownLoadHotelInformationFrmDevice(261, "1-61\\Hotel AC panel", 1, 0, 0));
            Assert.Equal(80, read.Backlight);
            Assert.Equal(30, read.Ledlight);
            Assert.Equal(15, read.otherInfo.bytBacklightTime);
            Assert.Equal(40, read.otherInfo.bytBacklight);
            Assert.Equal(2, read.otherInfo.bytGotoPage);
            Assert.Equal(9, read.otherInfo.bytGotoTime);
            Assert.Equal(1, read.otherInfo.SoundClick);
        }
            /// <summary>Opens the hotel AC panel as the hub does, on its AC page (read on opening), and runs the job.</summary>
        static void OnACPanelACPage(Action<FrmHotelACPanel> job)
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                using (FrmHotelACPanel frm = (FrmHotelACPanel)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-61\\Hotel AC panel", 261, 61))
                {
                    frm.Show();
                    Application.DoEvents();
                    Member<TabControl>(frm, "tabDLP").SelectedTab = Member<TabPage>(frm, "tabAC");
                    job(frm);
                }
            }
            finally { CsConst.MyEditMode = editMode; }
        }

        /// <summary>Hotel AC panel, basic page: the temperature unit saved comes back with the unit's Read button.</summary>
        [Fact]
        public void HotelACPanelTemperatureUnitSavedIsReadBack()
        {
            OnACPanelACPage(frm =>
            {
                ComboBox unit = Member<ComboBox>(frm, "cbTemp");
                foreach (int saved in new[] { 1, 0 })
                {
                    unit.SelectedIndex = saved;
                    Call(frm, "btnSaveTemp_Click", null, EventArgs.Empty);
                    unit.SelectedIndex = 1 - saved;
                    Call(frm, "btnrefence_Click", null, EventArgs.Empty);
                    Assert.Equal(saved, unit.SelectedIndex);
                }
            });
        }

        /// <summary>Hotel AC panel, AC page: the IR settings saved with their Save button come back with Read.</summary>
        [Fact]
        public void HotelACPanelIRSavedIsReadBackIntoTheForm()
        {
            OnACPanelACPage(frm =>
            {
                CheckBox sendIR = Member<CheckBox>(frm, "chbIR4"), auto = Member<CheckBox>(frm, "chbIR1");
                sendIR.Checked = true;
                auto.Checked = true;
                Call(frm, "btnSaveOther_Click", null, EventArgs.Empty);
                sendIR.Checked = false;
                auto.Checked = false;
                Call(frm, "tmRead_Click", null, EventArgs.Empty);
                Assert.True(sendIR.Checked);
                Assert.True(auto.Checked);
            });
        }

        /// <summary>Hotel AC panel, AC page: the temperature sensors uploaded with the page come back with Read.</summary>
        [Fact]
        public void HotelACPanelSensorsUploadedAreReadBack()
        {
            OnACPanelACPage(frm =>
            {
                HotelACPanel panel = Member<HotelACPanel>(frm, "oPanel");
                byte[] sensors = Enumerable.Range(1, 32).Select(i => (byte)(i * 3)).ToArray();
                panel.DLPAC.bytTempSensor = 2;
                panel.DLPAC.TempSensors = (byte[])sensors.Clone();
                Call(frm, "tmUpload_Click", null, EventArgs.Empty);
                panel.DLPAC.bytTempSensor = 0;
                panel.DLPAC.TempSensors = new byte[32];
                Call(frm, "tmRead_Click", null, EventArgs.Empty);
                panel = Member<HotelACPanel>(frm, "oPanel");
                Assert.Equal(2, panel.DLPAC.bytTempSensor);
                Assert.Equal(sensors, panel.DLPAC.TempSensors);
            });
        }

        /// <summary>Hotel AC panel, AC page: the temperature broadcast and its target saved come back with Read.</summary>
        [Fact]
        public void HotelACPanelBroadcastSavedIsReadBackIntoTheForm()
        {
            OnACPanelACPage(frm =>
            {
                CheckBox broadcast = Member<CheckBox>(frm, "chbBroadCast");
                TextBox sub = Member<TextBox>(frm, "txtBroadSub"), dev = Member<TextBox>(frm, "txtBroadDev");
                broadcast.Checked = true;
                sub.Text = "1";
                dev.Text = "70";
                Call(frm, "btnBroadcast_Click", null, EventArgs.Empty);
                broadcast.Checked = false;
                dev.Text = "5";
                Call(frm, "tmRead_Click", null, EventArgs.Empty);
                Assert.True(broadcast.Checked);
                Assert.Equal("1", sub.Text);
                Assert.Equal("70", dev.Text);
            });
        }

        /// <summary>Hotel AC panel, AC page: the AC control (power, cooling, mode and fan, lock, heating) saved comes back with its Read button.</summary>
        [Fact]
        public void HotelACPanelControlSavedIsReadBackIntoTheForm()
        {
            OnACPanelACPage(frm =>
            {
                ComboBox power = Member<ComboBox>(frm, "cbPowerOn"), mode = Member<ComboBox>(frm, "cbMode"), fan = Member<ComboBox>(frm, "cbFanSpeed");
                ScrollBar cool = Member<ScrollBar>(frm, "sbCoolTemp"), heat = Member<ScrollBar>(frm, "sbHeatTemp");
                CheckBox locked = Member<CheckBox>(frm, "chbLock");
                int low = cool.Minimum;
                power.SelectedIndex = 1;
                cool.Value = low + 24;
                mode.SelectedIndex = 2;
                fan.SelectedIndex = 1;
                locked.Checked = true;
                heat.Value = low + 20;
                Call(frm, "btnSaveControl_Click", null, EventArgs.Empty);
                power.SelectedIndex = 0;
                cool.Value = low + 10;
                mode.SelectedIndex = 0;
                locked.Checked = false;
                heat.Value = low + 5;
                Call(frm, "btnRefControl_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1, low + 24, 2, 1, low + 20 }, new[] { power.SelectedIndex, cool.Value, mode.SelectedIndex, fan.SelectedIndex, heat.Value });
                Assert.True(locked.Checked);
            });
        }

        /// <summary>
        /// New-bus RCU, channels page: a channel's remark, load type and timing typed into the grid
        /// and saved come back into the grid with Read.
        /// </summary>
        [Fact]
        public void BusRCUChannelsSavedAreReadBackIntoTheGrid()
        {
            OnBusRCU(frm =>
            {
                Member<TabControl>(frm, "tabControl").SelectedTab = Member<TabPage>(frm, "tabPage2");   // reads the channels
                DataGridView chns = Member<DataGridView>(frm, "DgChns");
                Assert.Equal(22, chns.RowCount);
                DataGridViewComboBoxColumn types = (DataGridViewComboBoxColumn)chns.Columns[2];
                chns.ClearSelection();
                chns.Rows[4].Selected = true;
                chns[1, 4].Value = "Bath fan";
                chns[2, 4].Value = types.Items[2];
                chns[4, 4].Value = "300";
                Call(frm, "btnSave_Click", null, EventArgs.Empty);
                chns[1, 4].Value = "changed";
                Call(frm, "btnRef_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "Bath fan", types.Items[2], CsConst.mstrInvalid, "300" }, new[] { 1, 2, 3, 4 }.Select(c => chns[c, 4].Value));
                Assert.NotEqual("Bath fan", chns[1, 3].Value);
            });
        }

        /// <summary>
        /// Bus RCU, Channel page: the first click on a channel's ON box switches it on at once (Mono
        /// never raises CurrentCellDirtyStateChanged: the tick was sent only as the next click began).
        /// </summary>
        [Fact]
        public void BusRCUChannelOnClickedIsSentAtOnce()
        {
            OnBusRCU(frm =>
            {
                Member<TabControl>(frm, "tabControl").SelectedTab = Member<TabPage>(frm, "tabPage2");   // reads the channels
                CsConst.myReceiveTmp.myRevBuf[21] = 0;
                LightingTests.ClickCell(Member<DataGridView>(frm, "DgChns"), 5, 2);
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                Assert.Equal(new byte[] { 1, 62, 0x00, 0x32, 3, 100 }, new[] { reply[17], reply[18], reply[21], reply[22], reply[25], reply[26] });
            });
        }

        /// <summary>
        /// Room host, Scenes page as read from the host: the first click on a scene's Select box
        /// calls that scene at once (as the ON box of the bus RCU).
        /// </summary>
        [Fact]
        public void RoomSceneSelectClickedIsSentAtOnce()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabScene");   // reads the scenes
                CsConst.myReceiveTmp.myRevBuf[21] = 0;
                LightingTests.ClickCell(Member<DataGridView>(frm, "dgScene"), 3, 2);
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                Assert.Equal(new byte[] { 1, 60, 0x00, 0x03, 3, 3 }, new[] { reply[17], reply[18], reply[21], reply[22], reply[25], reply[26] });
            });
        }

        /// <summary>Opens the bus RCU 1-62's form as the hub does, shown, in the writing mode (1).</summary>
        static void OnBusRCU(Action<FrmNewBusRCU> job)
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                using (FrmNewBusRCU frm = (FrmNewBusRCU)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-62\\Bus RCU", 3517, 62))
                {
                    frm.Show();
                    Application.DoEvents();
                    job(frm);
                }
            }
            finally { CsConst.MyEditMode = editMode; }
        }

        /// <summary>Opens the host list as frmMain does and selects the room host 1-60 its search finds.</summary>
        static void OnHotelListWithHostSelected(Action<FrmHotelList> job)
        {
            CsConst.myOnlines = new List<DevOnLine>();
            CsConst.myHostLists.Clear();          // as after a start: no host read yet
            using (FrmHotelList frm = new FrmHotelList())
            {
                frm.Show();                                     // starts the search
                DataGridView grid = Member<DataGridView>(frm, "dgOnline");
                int row = -1;
                for (DateTime until = DateTime.Now.AddSeconds(10); row < 0 && DateTime.Now < until; System.Threading.Thread.Sleep(20))
                {
                    Application.DoEvents();
                    row = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() == "1" && r.Cells[2].Value.ToString() == "60").Select(r => r.Index).DefaultIfEmpty(-1).First();
                }
                Assert.True(row >= 0);
                grid.CurrentCell = grid[1, row];
                Call(frm, "dgOnline_CellClick", grid, new DataGridViewCellEventArgs(1, row));
                job(frm);
                frm.Close();
            }
            // The search gave every module found a host entry by its index (FrmDownloadShow finds
            // models by index): later tests start without them.
            CsConst.myHostLists.Clear();
            CsConst.myOnlines = new List<DevOnLine>();
        }

        /// <summary>
        /// Host list: Reset sends the selected host's reset with the machine code the form read from
        /// that host (a host takes a reset only for its own code), which the host acknowledges. The
        /// program keeps nothing of the acknowledgement: the reset's result is what the host got.
        /// </summary>
        [Fact]
        public void HotelListResetIsAcknowledgedByTheHost()
        {
            OnHotelListWithHostSelected(frm =>
            {
                HotelModule host = Member<HotelModule>(frm, "tmpHotelHost");
                Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0, 1, 60 }, host.sMachineCode);   // as the host answered the search
                CsConst.myReceiveTmp.myRevBuf[21] = 0;
                Call(frm, "btnReset_Click", null, EventArgs.Empty);
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                Assert.Equal(new byte[] { 1, 60, 0x20, 0xA3, 0xF8 }, new[] { reply[17], reply[18], reply[21], reply[22], reply[25] });
                Assert.Equal(host.sMachineCode, reply.Skip(26).Take(8).ToArray());
            });
        }

        /// <summary>Host list: a search stopped and started again with the same button reads the hosts' replies again.</summary>
        [Fact]
        public void HotelListSearchStoppedAndStartedAgainFindsTheHost()
        {
            CsConst.myOnlines = new List<DevOnLine>();
            CsConst.myHostLists.Clear();
            using (FrmHotelList frm = new FrmHotelList())
            {
                frm.Show();                                     // starts the search
                Button stop = Member<Button>(frm, "btnStop");
                DataGridView grid = Member<DataGridView>(frm, "dgOnline");
                Call(frm, "btnStop_Click", stop, EventArgs.Empty);   // stopped
                for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                grid.Rows.Clear();                              // what the first search found is left aside
                CsConst.myOnlines = new List<DevOnLine>();
                CsConst.myHostLists.Clear();
                Call(frm, "btnStop_Click", stop, EventArgs.Empty);   // started again
                bool found = false;
                for (DateTime until = DateTime.Now.AddSeconds(10); !found && DateTime.Now < until; System.Threading.Thread.Sleep(20))
                {
                    Application.DoEvents();
                    found = grid.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[1].Value.ToString() == "1" && r.Cells[2].Value.ToString() == "60");
                }
                Assert.True(found);
                frm.Close();
            }
            CsConst.myHostLists.Clear();
            CsConst.myOnlines = new List<DevOnLine>();
        }

        /// <summary>Host list: the mask given for the batch save is saved to every host found and read back from it.</summary>
        [Fact]
        public void HotelListBatchMaskSavedIsReadBack()
        {
            OnHotelListWithHostSelected(frm =>
            {
                Member<CheckBox>(frm, "chb1").Checked = true;
                Member<IPAddressNew>(frm, "sysMaskIP").UserControlText = "255.255.252.0";
                Call(frm, "button1_Click", null, EventArgs.Empty);
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal("255.255.252.0", Member<IPAddressNew>(frm, "MaskIp").UserControlText);
            });
        }
            /// <summary>
        /// Opens a room host as the hub does (its first page read on opening) and runs the job;
        /// page(tab) selects a page and reads it with the form's Read button.
        /// </summary>
        static void OnRoomHost(int dev, int type, Action<frmHotelMain, HotelModule, Action<string>> job)
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            CsConst.myHostLists.RemoveAll(h => h.DIndex == dev);
            using (frmHotelMain frm = (frmHotelMain)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-" + dev + "\\Room host", type, dev))
            {
                try
                {
                    HotelModule host = CsConst.myHostLists.Single(h => h.DIndex == dev);
                    frm.Show();
                    Application.DoEvents();
                    for (int i = 1; i < host.MyRead2UpFlags.Length; i++) host.MyRead2UpFlags[i] = true;   // a tab only redraws
                    job(frm, host, tab =>
                    {
                        Member<TabControl>(frm, "tabHotel").SelectedTab = Member<TabPage>(frm, tab);
                        Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                    });
                }
                finally { CsConst.MyEditMode = editMode; }
            }
        }

        static void Edit(DataGridView grid, int col, int row, object value)
        {
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            grid.CurrentCell = grid[col, row];
            grid[col, row].Value = value;
        }

        /// <summary>
        /// Room host, curtain and fan page: a curtain's enable and relay delays and a fan's delay
        /// typed into the grid and saved come back into the grid with Read.
        /// </summary>
        [Fact]
        public void RoomCurtainAndFanRelaysSavedAreReadBackIntoTheGrid()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabCurtain");
                DataGridView grid = Member<DataGridView>(frm, "dgCurtain");
                Assert.Equal(11, grid.RowCount);                 // 6 curtains, 5 fans
                Edit(grid, 1, 2, true);
                Edit(grid, 3, 2, "300");
                Edit(grid, 6, 2, "45");
                Edit(grid, 5, 7, "30");
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                Edit(grid, 1, 2, false);
                Edit(grid, 3, 2, "1");
                Edit(grid, 5, 7, "2");
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "True", "300", "45" }, new[] { 1, 3, 6 }.Select(c => grid[c, 2].Value.ToString()));
                Assert.Equal("30", grid[5, 7].Value.ToString());
                Assert.Equal("0", grid[3, 1].Value.ToString());
            });
        }

        /// <summary>
        /// Room host, AC page: an AC's delays and its panel list saved with the page come back
        /// with Read.
        /// </summary>
        [Fact]
        public void RoomACListsSavedAreReadBack()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabAc");
                Assert.Equal(4, host.AcLists.Count);
                byte[] delays = { 1, 0, 30, 2, 3, 4 }, panels = { 1, 1, 70, 1, 1, 71, 0, 0xFE, 0xFE };
                foreach (HotelModule.AC ac in host.AcLists) ac.ModesDelay = new byte[] { 2, 0, 120, 0, 0, 0 };
                host.AcLists[1].ModesDelay = (byte[])delays.Clone();
                host.AcLists[1].acPanelList = (byte[])panels.Clone();
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.AcLists[1].ModesDelay = new byte[] { 1, 0, 0, 0, 0, 0 };
                host.AcLists[1].acPanelList = new byte[9];
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(delays, host.AcLists[1].ModesDelay);
                Assert.Equal(panels, host.AcLists[1].acPanelList);
                Assert.Equal("30", Member<DataGridView>(frm, "dgAc")[5, 1].Value.ToString());
            });
        }

        /// <summary>
        /// Room host, dry-contact page: a key's remark, mode and enable saved with the page come
        /// back into the key grid with Read.
        /// </summary>
        [Fact]
        public void RoomDryInputsSavedAreReadBackIntoTheGrid()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabDry");
                Assert.True(host.MSKeys.Count > 3);
                DataGridView keys = Member<DataGridView>(frm, "dgvKey");
                Edit(keys, 1, 2, "Window");
                host.MSKeys[2].bytEnable = 1;
                host.MSKeys[2].Mode = 3;
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.MSKeys[2].Remark = "";
                host.MSKeys[2].Mode = 0;
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal("Window", host.MSKeys[2].Remark);
                Assert.Equal(3, host.MSKeys[2].Mode);
                Assert.Equal(1, host.MSKeys[2].bytEnable);
                Assert.Equal("Window", keys[1, 2].Value.ToString());
            });
        }

        /// <summary>
        /// Room host, panel page: the panels enabled and a panel's target saved with the page come
        /// back into the panel grid with Read.
        /// </summary>
        [Fact]
        public void RoomPanelListSavedIsReadBackIntoTheGrid()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabPage1");
                Assert.Equal(256, host.panelControlList.Count);
                host.arayPanelControlEnable[2] = 0x05;            // panels 17 and 19
                host.panelControlList[16] = new byte[] { 1, 2, 3 };
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.arayPanelControlEnable[2] = 0;
                host.panelControlList[16] = new byte[3];
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                DataGridView grid = Member<DataGridView>(frm, "dgvPanle");
                Assert.Equal(new object[] { true, false, true }, new[] { 16, 17, 18 }.Select(r => grid[1, r].Value));
                Assert.Equal(new[] { "1", "2", "3" }, new[] { 2, 3, 4 }.Select(c => grid[c, 16].Value.ToString()));
            });
        }

        /// <summary>
        /// Room host with logic, logic page: a logic's enable, relation, delays, conditions and
        /// remark saved with the page come back with Read.
        /// </summary>
        [Fact]
        public void RoomLogicSavedIsReadBack()
        {
            OnRoomHost(63, 3524, (frm, host, page) =>
            {
                page("tabLogic");
                host.bytLogicEnable[1] = 1;
                host.isSaveLogicEnable = true;
                HotelModule.HotelLogic logic = new HotelModule.HotelLogic
                {
                    LogicID = 2, LogicRelationship = 1, TrueDelay = 300, FalseDelay = 20, bytLogicConditionEnable = 3, LogicRemark = "Night",
                    bytLogicCondition1Type = 3, bytCondition1Value = new byte[] { 4, 0, 0, 0 }, bytCondition2Value = new byte[4],
                    bytCondition3Value = new byte[4], bytCondition4Value = new byte[4], bytCondition5Value = new byte[] { 9, 8, 7, 6 },
                    isSaveLogic = true, isSaveRemark = true,
                };
                host.myHotelLogic.RemoveAll(l => l.LogicID == 2);
                host.myHotelLogic.Add(logic);
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.myHotelLogic.Clear();
                host.bytLogicEnable[1] = 0;
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(1, host.bytLogicEnable[1]);
                HotelModule.HotelLogic back = host.myHotelLogic.Single(l => l.LogicID == 2);
                Assert.Equal(new object[] { (byte)1, 300, 20, (byte)3, "Night", (byte)3 },
                             new object[] { back.LogicRelationship, back.TrueDelay, back.FalseDelay, back.bytLogicConditionEnable, back.LogicRemark, back.bytLogicCondition1Type });
                Assert.Equal(logic.bytCondition1Value, back.bytCondition1Value);
                Assert.Equal(logic.bytCondition5Value, back.bytCondition5Value);
            });
        }

        /// <summary>
        /// Room host with logic, logic page: a logic whose condition is a universal switch, saved
        /// with the page, comes back with Read together with that switch.
        /// </summary>
        [Fact]
        public void RoomLogicWithASwitchConditionIsReadBackWithTheSwitch()
        {
            OnRoomHost(63, 3524, (frm, host, page) =>
            {
                page("tabLogic");
                host.bytLogicEnable[3] = 1;
                host.isSaveLogicEnable = true;
                HotelModule.HotelLogic logic = new HotelModule.HotelLogic
                {
                    LogicID = 4, bytLogicConditionEnable = 1, LogicRemark = "Switch",
                    bytLogicCondition1Type = 5, bytCondition1Value = new byte[] { 201, 1, 0, 0 }, bytCondition2Value = new byte[4],
                    bytCondition3Value = new byte[4], bytCondition4Value = new byte[4], bytCondition5Value = new byte[4],
                    isSaveLogic = true, isSaveRemark = true,
                };
                host.myHotelLogic.RemoveAll(l => l.LogicID == 4);
                host.myHotelLogic.Add(logic);
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.myHotelLogic.Clear();
                host.myUVSetList = new List<HotelModule.UVSet>();
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(5, host.myHotelLogic.Single(l => l.LogicID == 4).bytLogicCondition1Type);
                Assert.Equal(201, Assert.Single(host.myUVSetList).UvNum);
            });
        }

        /// <summary>
        /// Room host with logic, logic page: a logic whose first condition is a mode, shown after
        /// one whose first condition is a date, shows its own mode.
        /// </summary>
        [Fact]
        public void RoomLogicShownAfterAnotherShowsItsOwnCondition()
        {
            OnRoomHost(63, 3524, (frm, host, page) =>
            {
                page("tabLogic");
                Func<byte, byte, byte[], HotelModule.HotelLogic> logic = (id, type, data) => new HotelModule.HotelLogic
                {
                    LogicID = id, bytLogicConditionEnable = 1, bytLogicCondition1Type = type, bytCondition1Value = data,
                    bytCondition2Value = new byte[4], bytCondition3Value = new byte[4], bytCondition4Value = new byte[4], bytCondition5Value = new byte[4],
                };
                Call(frm, "showLogicCondition", logic(1, 1, new byte[] { 12, 15, 4, 20 }));
                Call(frm, "showLogicCondition", logic(2, 3, new byte[] { 3, 0, 0, 0 }));
                UserHotelLogic condition = Member<UserHotelLogic>(frm, "UserHotelLogic1");
                Assert.Equal(3, Member<ComboBox>(condition, "cbMode").SelectedIndex);
                Assert.Equal(new byte[] { 3, 0, 0, 0 }, condition.arayData);
            });
        }

        /// <summary>
        /// Room host with logic: the sleep mode (logic page) and the restore, cycle and balcony
        /// modes (energy page) saved with their pages come back with Read; cycle modes 1 and 3 are
        /// saved (the save checks each reply against its own mode's number, and stops at the first
        /// that fails).
        /// </summary>
        [Fact]
        public void RoomSleepRestoreCycleAndBalconyModesSavedAreReadBack()
        {
            OnRoomHost(63, 3524, (frm, host, page) =>
            {
                page("tabLogic");
                host.myHotelSleepMode.bytEnable = 1;
                host.myHotelSleepMode.bytSleepMode = 2;
                host.myHotelSleepMode.bytEnterSleepDelay = 600;
                host.myHotelSleepMode.bytCallSceneNumSleep = 7;
                host.myHotelSleepMode.isSave = true;
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);

                page("TabECO");
                Assert.Equal(4, host.myResortList.Count);
                host.myResortList[2].bytData[1] = 1;
                host.myResortList[2].bytData[5] = 1;
                host.myResortList[2].isSave = true;
                foreach (int mode in new[] { 0, 2 })
                {
                    Member<ComboBox>(frm, "cbCycle").SelectedIndex = mode;
                    host.myHotelCycleMode[mode].bytCallScene1 = 5;
                    host.myHotelCycleMode[mode].bytCallScene2 = (byte)(7 + mode);
                    Member<CheckBox>(frm, "chbCycle").Checked = true;
                }
                host.myBalconyACECO.bytEnable = 1;
                host.myBalconyACECO.bytKeyNo = 5;
                host.myBalconyACECO.CallSceneDelay = 40;
                host.myBalconyACECO.isSave = true;
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);

                host.myHotelSleepMode = new HotelModule.HotelSleepMode();
                page("tabLogic");
                Assert.Equal(new[] { 1, 2, 600, 7 }, new[] { host.myHotelSleepMode.bytEnable, host.myHotelSleepMode.bytSleepMode, host.myHotelSleepMode.bytEnterSleepDelay, host.myHotelSleepMode.bytCallSceneNumSleep }.Select(v => Convert.ToInt32(v)));
                host.myResortList = new List<HotelModule.RestoreMode>();
                page("TabECO");
                Assert.Equal(new byte[] { 3, 1, 0, 0, 0, 1 }, host.myResortList[2].bytData.Take(6).ToArray());
                Assert.Equal(new[] { 1, 5, 7, 1, 5, 9 }, new[] { 0, 2 }.SelectMany(m => new[] { host.myHotelCycleMode[m].Enable, host.myHotelCycleMode[m].bytCallScene1, host.myHotelCycleMode[m].bytCallScene2 }).Select(v => (int)v));
                Assert.Equal(new[] { 1, 5, 40 }, new[] { host.myBalconyACECO.bytEnable, host.myBalconyACECO.bytKeyNo, host.myBalconyACECO.CallSceneDelay }.Select(v => (int)v));
                Assert.True(Member<CheckBox>(frm, "chbBalcony").Checked);
            });
        }

        /// <summary>
        /// Room host, other page: the port-6000 switch button enables, then disables the switch
        /// function of the host with its machine code, each acknowledged by the host, and the button
        /// turns to the other state. The program keeps nothing else of the acknowledgement.
        /// With scene 3 saved for the door alarm and read back, switching the alarm type away and
        /// back to Scene shows scene 3 again.
        /// </summary>
        [Fact]
        public void RoomPort6000SwitchIsAcknowledgedAndTheDoorAlarmSceneStaysPicked()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabOther");
                Button button = Member<Button>(frm, "btnEnable6000");
                Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0, 1, 60 }, host.sMachineCode);   // as read from the host
                foreach (byte state in new byte[] { 1, 2 })
                {
                    Call(frm, "btnEnable6000_Click", null, EventArgs.Empty);
                    byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                    Assert.Equal(new byte[] { 1, 60, 0x20, 0x46, 0xF8, state }, new[] { reply[17], reply[18], reply[21], reply[22], reply[25], reply[34] });
                    Assert.Equal(host.sMachineCode, reply.Skip(26).Take(8).ToArray());
                    Assert.Equal(state % 2 + 1, Convert.ToInt32(button.Tag));   // what the next click sends
                }
                ComboBox type = Member<ComboBox>(frm, "cboAlarmType"), chn = Member<ComboBox>(frm, "cbChn");
                type.SelectedIndex = 2;
                chn.SelectedIndex = 2;
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                type.SelectedIndex = 1;
                type.SelectedIndex = 2;
                Assert.Equal("3-", chn.Text.Substring(0, 2));
            });
        }

        /// <summary>
        /// Room host, Other page: with the alarm delay and the first MAC box left empty, the
        /// doorbell address and the last MAC byte typed after them are taken, and the doorbell
        /// address saved comes back with Read.
        /// </summary>
        [Fact]
        public void RoomOtherPageFieldsTypedAfterAnEmptyBoxAreTaken()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabOther");
                Member<TextBox>(frm, "tbAlarmDelay").Text = "";
                Member<TextBox>(frm, "txt4").Text = "";
                Member<TextBox>(frm, "tbBellSub").Text = "23";
                Member<TextBox>(frm, "tbBellDev").Text = "45";
                Member<TextBox>(frm, "txt6").Text = "3D";
                Assert.Equal(0x3D, host.IpMac[5]);
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.DoorbellInformation[0] = host.DoorbellInformation[1] = 0;
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "23", "45" }, new[] { Member<TextBox>(frm, "tbBellSub").Text, Member<TextBox>(frm, "tbBellDev").Text });
            });
        }

        /// <summary>
        /// Room host, AC page: a delay typed out of range is clamped in its cell (not repeated
        /// until the program dies), a delay type chosen clamps the delay to its range, and both
        /// saved come back with Read.
        /// </summary>
        [Fact]
        public void RoomACDelayAndDelayTypeTypedAreSavedAndReadBack()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabAc");
                foreach (HotelModule.AC ac in host.AcLists) ac.ModesDelay = new byte[] { 1, 0, 30, 0, 0, 0 };
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                DataGridView grid = Member<DataGridView>(frm, "dgAc");
                DataGridViewComboBoxColumn types = Member<DataGridViewComboBoxColumn>(frm, "clDelayType");
                Edit(grid, 5, 0, "200");
                Assert.Equal("127", grid[5, 0].Value.ToString());
                Edit(grid, 5, 1, "45");
                Edit(grid, 4, 1, types.Items[1]);
                Assert.Equal("10", grid[5, 1].Value.ToString());
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                foreach (HotelModule.AC ac in host.AcLists) ac.ModesDelay = new byte[] { 1, 0, 30, 0, 0, 0 };
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new byte[] { 1, 0, 127 }, host.AcLists[0].ModesDelay.Take(3).ToArray());
                Assert.Equal(new byte[] { 2, 2, 88 }, host.AcLists[1].ModesDelay.Take(3).ToArray());
                Assert.Equal(new[] { "127", "10" }, new[] { grid[5, 0].Value.ToString(), grid[5, 1].Value.ToString() });
            });
        }

        /// <summary>
        /// Room host with logic (1-63), AC page: the AC types and counts picked in the AC grid, and
        /// Central AC unticked for AC 1 and left ticked for AC 2, saved come back into the grid with Read.
        /// </summary>
        [Fact]
        public void RoomACTypeCountAndCentralACPickedAreSavedAndReadBack()
        {
            OnRoomHost(63, 3524, (frm, host, page) =>
            {
                page("tabAc");
                DataGridView grid = Member<DataGridView>(frm, "dgAc");
                DataGridViewComboBoxColumn types = Member<DataGridViewComboBoxColumn>(frm, "clACType");
                Edit(grid, 10, 0, types.Items[1]);
                Edit(grid, 11, 0, "2");
                Edit(grid, 10, 1, types.Items[2]);
                Edit(grid, 11, 1, "3");
                Edit(grid, 9, 0, false);
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                foreach (int row in new[] { 0, 1 }) { Edit(grid, 10, row, types.Items[0]); Edit(grid, 11, row, "0"); }
                Edit(grid, 9, 0, true);
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { false, true }, new[] { grid[9, 0].Value, grid[9, 1].Value });
                Assert.Equal(new[] { 1, 2, 2, 3 }, new[] { 0, 1 }.SelectMany(i => new[] { host.AcLists[i].bytACType, host.AcLists[i].bytControlACNum }).Select(v => (int)v));
                Assert.Equal(new[] { types.Items[1], "2", types.Items[2], "3" }, new[] { 0, 1 }.SelectMany(r => new[] { grid[10, r].Value, grid[11, r].Value.ToString() }));
            });
        }

        /// <summary>
        /// Room host, room-status page read before any scene page: the statuses are listed with
        /// their names and the scenes' remarks; the leave delay typed (clamped when out of range)
        /// is saved and comes back with Read.
        /// </summary>
        [Fact]
        public void RoomStatusPageListsItsScenesAndItsLeaveDelayIsSavedAndReadBack()
        {
            HotelModule named = Host();
            named.sceneLists = new HotelModule.sceneInHost[50];
            named.sceneLists[1] = new HotelModule.sceneInHost { Remark = "Welcome" };
            Assert.True(named.ModifySceneRemark(1));
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                host.sceneLists = null;
                page("tabRoomStatus");
                DataGridView grid = Member<DataGridView>(frm, "dgSceneRoomStatus");
                Assert.Equal(13, grid.RowCount);
                Assert.Equal("Room status 4 (leave delay)", grid[1, 3].Value);
                Assert.Contains("2-Welcome", Member<DataGridViewComboBoxColumn>(frm, "dgSceneList").Items.Cast<object>().Select(i => i.ToString()));
                Edit(grid, 3, 3, "5000");
                Assert.Equal("3600", grid[3, 3].Value.ToString());
                Edit(grid, 3, 3, "30");
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.leaveDelay = new byte[2];
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal("30", grid[3, 3].Value.ToString());
            });
        }

        /// <summary>
        /// Room host, dry-contact page: a key's reflag and LED level set in the key grid and saved
        /// come back with Read.
        /// </summary>
        [Fact]
        public void RoomDryReflagAndLEDLevelSavedAreReadBack()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabDry");
                DataGridView keys = Member<DataGridView>(frm, "dgvKey");
                Edit(keys, 4, 2, true);
                Edit(keys, 8, 2, "55");
                Edit(keys, 8, 3, "20");
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                foreach (MS04Key key in host.MSKeys) { key.bytReflag = 0; key.InputOrOutputLevel = 0; }
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 0, 1, 0 }, new[] { 1, 2, 3 }.Select(k => (int)host.MSKeys[k].bytReflag));
                Assert.Equal(new[] { 0, 55, 20 }, new[] { 1, 2, 3 }.Select(k => (int)host.MSKeys[k].InputOrOutputLevel));
                Assert.Equal(true, keys[4, 2].Value);
                Assert.Equal("55", keys[8, 2].Value.ToString());
            });
        }

        /// <summary>
        /// Room host with 120 dry contacts (1-63), dry-contact page: reflags set on contacts of both
        /// halves (2 and 62, 100), and modes, enables and LED levels set on contacts 1, 2, 61 and 62,
        /// are saved and come back with Read (each table is written and read in halves, the second
        /// after 0xF1).
        /// </summary>
        [Fact]
        public void Room120ContactTablesSavedAreReadBack()
        {
            OnRoomHost(63, 3524, (frm, host, page) =>
            {
                page("tabDry");
                DataGridView keys = Member<DataGridView>(frm, "dgvKey");
                Assert.Equal(120, keys.RowCount);
                object mode = Member<DataGridViewComboBoxColumn>(frm, "clK3").Items[4];
                int[] rows = { 0, 1, 60, 61 };
                foreach (int row in new[] { 1, 61, 99 }) Edit(keys, 4, row, true);
                foreach (int row in rows) { Edit(keys, 2, row, mode); Edit(keys, 3, row, true); Edit(keys, 8, row, (row + 10).ToString()); }
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                foreach (MS04Key key in host.MSKeys) key.bytReflag = key.bytEnable = key.Mode = key.InputOrOutputLevel = 0;
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 1, 61, 99 }, host.MSKeys.Select((k, i) => k.bytReflag == 1 ? i : -1).Where(i => i >= 0));
                Assert.Equal(rows, host.MSKeys.Select((k, i) => k.bytEnable == 1 ? i : -1).Where(i => i >= 0));
                Assert.Equal(rows.Select(r => new[] { mode, true, (r + 10).ToString() }), rows.Select(r => new[] { keys[2, r].Value, keys[3, r].Value, keys[8, r].Value.ToString() }));
                Assert.Equal(true, keys[4, 61].Value);
            });
        }

        /// <summary>
        /// Room host, dry-contact page: Key modes lists the page's dry contacts and Key targets
        /// opens on the current row's contact; a target saved there comes back with its Read. A
        /// contact's remark and dry mode set in Key modes are shown on the page when it closes, are
        /// saved as the page saves them and come back into the page with its Read (the dialog wrote
        /// the remark with the panel keys' write and no mode).
        /// </summary>
        [Fact]
        public void RoomDryKeyModesAndTargetsEditThePagesKeys()
        {
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // the target type names, as the program's start loads them
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabDry");
                DataGridView keys = Member<DataGridView>(frm, "dgvKey");
                Edit(keys, 1, 2, "Window");
                using (frmButtonSetup modes = new frmButtonSetup(host, "1-60\\Room host", null, 3500, null))
                    Assert.Equal(host.MSKeys.Select(k => k.Remark), Member<DataGridView>(modes, "dgvKey").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                Call(frm, "btnCMD_Click", null, EventArgs.Empty);
                using (FrmPanelKeyTarget targets = Application.OpenForms.OfType<FrmPanelKeyTarget>().Single())
                {
                    ComboBox key = targets.cbKey;
                    Assert.Equal(host.MSKeys.Count, key.Items.Count);
                    Assert.Equal(2, key.SelectedIndex);
                    host.MSKeys[2].KeyTargets = new List<UVCMD.ControlTargets> { new UVCMD.ControlTargets { ID = 1, Type = 89, SubnetID = 1, DeviceID = 10, Param1 = 3, Param2 = 80 } };
                    Member<TargetsView>(targets, "myTargetsView").ShowTargets(host.MSKeys[2].KeyTargets);
                    Assert.True(targets.SaveTargetsToModel());
                    host.MSKeys[2].KeyTargets = null;
                    targets.ReadTargetsFromDevice();
                    UVCMD.ControlTargets back = host.MSKeys[2].KeyTargets[0];
                    Assert.Equal(new[] { 89, 1, 10, 3, 80 }, new[] { back.Type, back.SubnetID, back.DeviceID, back.Param1, back.Param2 }.Select(v => (int)v));
                }
                object mode = Member<DataGridViewComboBoxColumn>(frm, "clK3").Items[4];
                LightingTests.WhenShown<frmButtonSetup>(modes =>
                {
                    DataGridView grid = Member<DataGridView>(modes, "dgvKey");
                    grid[1, 1].Value = "DoorA";
                    grid[2, 1].Value = mode;
                    Call(modes, "btnSave_Click", null, EventArgs.Empty);
                });
                Call(frm, "btnMode_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "DoorA", mode }, new[] { keys[1, 1].Value, keys[2, 1].Value });
                host.MSKeys[1].Remark = "";
                host.MSKeys[1].Mode = 0;
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "DoorA", mode }, new[] { keys[1, 1].Value, keys[2, 1].Value });
            });
        }

        /// <summary>
        /// Room host, doorbell page: an LED's additional targets saved in the window its button
        /// opens come back with that window's Read.
        /// </summary>
        [Fact]
        public void RoomDoorbellLEDTargetsSavedAreReadBack()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                using (FrmDoorbellAdditionalTarget targets = new FrmDoorbellAdditionalTarget(host, 1, 60, 3500, 60, "1-60\\Room host"))
                {
                    targets.Show();
                    ComboBox led = Member<ComboBox>(targets, "cbLed");
                    led.SelectedIndex = 2;
                    DataGridView grid = Member<DataGridView>(targets, "dgvTargets");
                    for (int c = 1; c < 8; c++) grid[c, 1].Value = (c * 10).ToString();
                    Call(targets, "btnSave_Click", null, EventArgs.Empty);
                    host.LedTargetInfo.Clear();
                    Call(targets, "btnRead_Click", null, EventArgs.Empty);
                    Assert.Equal(Enumerable.Range(1, 7).Select(c => (c * 10).ToString()), Enumerable.Range(1, 7).Select(c => grid[c, 1].Value.ToString()));
                    Assert.Equal("0", grid[1, 0].Value.ToString());
                }
            });
        }

        /// <summary>
        /// Room host, doorbell page: its first Read fills the key grid; the states chosen with the
        /// radios for LED 1 stay LED 1's when LED 2 is chosen (its radios show its own states);
        /// they, the wait delay and panel key 1's mode and send delay saved with the page come
        /// back with the page's own Read, and the 1/4 and 3/4 levels and the dimmer's minimum
        /// level saved with the other page come back with the other page's Read.
        /// </summary>
        [Fact]
        public void RoomDoorbellLEDStatesDelayAndLevelsSavedAreReadBack()
        {
            OnRoomHost(60, 3500, (frm, host, page) =>
            {
                page("tabDoorbell");
                DataGridView keys = Member<DataGridView>(frm, "dgButton");
                string delayMode = CsConst.myPublicButtonMode[14].ModeName;
                Edit(keys, 2, 0, delayMode);
                Edit(keys, 3, 0, "05.00");
                ComboBox led = Member<ComboBox>(frm, "cbLED");
                Func<int, int, RadioButton> radio = (state, value) => Member<RadioButton>(frm, "rb" + state + "UV" + value);
                TextBox delay = Member<TextBox>(frm, "txtDelay");
                led.SelectedIndex = 0;
                Member<RadioButton>(frm, "rbON").Checked = true;
                radio(1, 2).Checked = true;
                radio(3, 1).Checked = true;
                led.SelectedIndex = 1;
                Assert.True(radio(1, 0).Checked && radio(3, 0).Checked);
                delay.Text = "300";
                Call(frm, "txtDelay_Leave", null, EventArgs.Empty);
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.PanelKey[0].Mode = 0;
                host.PanelKey[0].Delay = 0;
                host.WaitDelay = 0;
                host.arayUVStaus = new byte[72];
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal("300", delay.Text);
                Assert.Equal(new[] { delayMode, "05.00" }, new[] { keys[2, 0].Value, keys[3, 0].Value });
                led.SelectedIndex = 0;
                Assert.True(radio(1, 2).Checked && radio(3, 1).Checked && radio(2, 0).Checked);

                page("tabOther");
                TextBox quarter = Member<TextBox>(frm, "txtCustomScene1"), threeQuarters = Member<TextBox>(frm, "txtCustomScene5");
                quarter.Text = "25";
                Call(frm, "txtCustomScene1_Leave", null, EventArgs.Empty);
                threeQuarters.Text = "75";
                Call(frm, "txtCustomScene5_Leave", null, EventArgs.Empty);
                NumericUpDown minimum = Member<NumericUpDown>(frm, "sbMin");
                minimum.Value = 40;
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                minimum.Value = 0;
                host.arayCustomScene = new byte[18];
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "25", "75" }, new[] { quarter.Text, threeQuarters.Text });
                Assert.Equal(40, minimum.Value);
            });
        }

        /// <summary>
        /// Room host with logic, sleep mode: with the backlight option that closes the listed
        /// panels saved and read back, the panels then ticked in its list (nothing else changed)
        /// are saved and come back ticked with Read.
        /// </summary>
        [Fact]
        public void RoomSleepModePanelsTickedAreSavedAndReadBack()
        {
            OnRoomHost(63, 3524, (frm, host, page) =>
            {
                page("tabLogic");
                ComboBox backlight = Member<ComboBox>(frm, "cbCloseBacklight");
                CheckedListBox panels = Member<CheckedListBox>(frm, "chbClosePanleList");
                backlight.SelectedIndex = 1;
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(20, panels.Items.Count);
                panels.SetItemChecked(2, true);
                panels.SetItemChecked(16, true);
                Call(frm, "btnUpload_Click", null, EventArgs.Empty);
                host.myHotelSleepMode = new HotelModule.HotelSleepMode();
                Call(frm, "btnRefresh_Click", null, EventArgs.Empty);
                Assert.Equal(1, backlight.SelectedIndex);
                Assert.Equal(new[] { 2, 16 }, panels.CheckedIndices.Cast<int>());
            });
        }

        /// <summary>
        /// Bus RCU, connection page: the network settings and the server typed in and saved, each
        /// with its own Save button, come back with their Read buttons.
        /// </summary>
        [Fact]
        public void BusRCUNetworkAndServerSavedAreReadBack()
        {
            OnBusRCU(frm =>
            {
                NetworkInForm net = Member<NetworkInForm>(frm, "networkinfo");
                Connetion server = Member<Connetion>(frm, "conn");
                IPAddressNew ip = Member<IPAddressNew>(net, "ipAddress"), serverIP = Member<IPAddressNew>(server, "ipServer");
                TextBox mac = Member<TextBox>(net, "txtMAC"), port = Member<TextBox>(server, "txtPort");
                ip.UserControlText = "192.168.5.62";
                Member<IPAddressNew>(net, "ipGateway").UserControlText = "192.168.5.1";
                mac.Text = "48:44:4C:00:01:3E";
                Member<IPAddressNew>(net, "ipMask").UserControlText = "255.255.255.0";
                Call(net, "btnSave_Click", null, EventArgs.Empty);
                serverIP.UserControlText = "10.0.0.9";
                port.Text = "9000";
                Call(server, "btnSave_Click", null, EventArgs.Empty);
                ip.UserControlText = serverIP.UserControlText = "0.0.0.0";
                mac.Text = port.Text = "";
                Call(net, "btnRead_Click", null, EventArgs.Empty);
                Call(server, "btnRead_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "192.168.5.62", "192.168.5.1", "48:44:4C:00:01:3E", "255.255.255.0" },
                             new[] { ip.UserControlText, Member<IPAddressNew>(net, "ipGateway").UserControlText, mac.Text, Member<IPAddressNew>(net, "ipMask").UserControlText });
                Assert.Equal(new[] { "10.0.0.9", "9000" }, new[] { serverIP.UserControlText, port.Text });
            });
        }
    }
}
