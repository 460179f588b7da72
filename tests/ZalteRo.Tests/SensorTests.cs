using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The sensor family's jobs against the bus-device stand-in (devices 2-1 … 2-5 of
    /// stubs/BusDevice/devices.txt): each one saved, then read back, through the forms' own path
    /// (FrmDownloadShow's family entries) or the form's own handlers.
    /// </summary>
    [Collection("Bus")]
    public class SensorTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly BusStandIn bus;

        public SensorTests(BusStandIn fixture)
        {
            bus = fixture;
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine>
            {
                Device(2, 1, 1501, 201, "Motion"), Device(2, 2, 331, 202, "Wind"), Device(2, 3, 330, 203, "Outdoor"),
                Device(2, 4, 0xE295, 204, "Third"), Device(2, 5, 4508, 205, "SH5106BG"), Device(2, 6, 317, 207, "Multi"),
                Device(2, 7, 4513, 208, "Keys"), Device(2, 8, 4514, 209, "Logic"),
            };
        }

        static DevOnLine Device(byte sub, byte dev, int type, int dindex, string remark)
        {
            return new DevOnLine { bytSub = sub, bytDev = dev, DeviceType = type, intDIndex = dindex, DevName = sub + "-" + dev + "\\" + remark, strVersion = "V1", strIP = "" };
        }

        /// <summary>One request of a form, run by FrmDownloadShow: 0 reads, 1 saves.</summary>
        static void Run(int mode, byte sub, byte dev, int type, int page, int dindex, byte num1 = 0, byte num2 = 0)
        {
            CsConst.MyUpload2Down = mode;
            CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { sub, dev, (byte)(type / 256), (byte)(type % 256), (byte)page, (byte)(dindex / 256), (byte)(dindex % 256), num1, num2 } };
            using (FrmDownloadShow frm = new FrmDownloadShow()) frm.RunQueuedRequests(mode);
        }

        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }

        /// <summary>A sensor form as the hub opens it, shown (its Shown reads the sensor page), on the tab given, read.</summary>
        static Form OpenOnTab(string name, int type, int dindex, string tab)
        {
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(name, type, dindex);
            frm.Show();
            Application.DoEvents();
            Field<TabControl>(frm, "tab12in1").SelectedTab = Field<TabPage>(frm, tab);
            Call(frm, "tmRead_Click");
            return frm;
        }

        /// <summary>Runs a handler that shows modal dialogs; each new dialog is answered from its own message loop.</summary>
        static void Answering(Action act, Action<Form> answer)
        {
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer timer = new Timer { Interval = 150 })
            {
                timer.Tick += (o, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.Visible && known.Add(f)) answer(f);
                };
                timer.Start();
                act();
            }
        }

        [Fact]
        public void DispatcherOpensEachSensorForm()
        {
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-1\\Motion", 1501, 201)) Assert.IsType<FrmMSPUBRF>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202)) Assert.IsType<FrmMSW>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-3\\Outdoor", 330, 203)) Assert.IsType<frmMSOUT>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-4\\Third", 0xE295, 204)) Assert.IsType<FrmThirdSensor>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-5\\SH5106BG", 4508, 205)) Assert.IsType<FrmSH5106BG>(f);
            // Types whose models (MSPU, MiniSensor) have no form, and the seven-in-one sensors:
            // the outdoor sensor's form, which speaks their protocol.
            foreach (int type in new[] { 317, 1500, 310, 328 })
                using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-6\\Multi", type, 207)) Assert.IsType<frmMSOUT>(f);
        }

        [Fact]
        public void MultiSensorWithoutFormSavedAndReadThroughItsFamilyForm()
        {
            RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-6\\Multi", 317, 207).Dispose();
            MSOUT oModel = CsConst.myOutdoorSensors.Find(x => x.DIndex == 207);
            oModel.ReadDefaultInfo();
            oModel.ParamSensors[0] = 3;
            Run(1, 2, 6, 317, 1, 207);
            oModel.ParamSensors = new byte[15];
            Run(0, 2, 6, 317, 1, 207);
            Assert.Equal(3, oModel.ParamSensors[0]);
            Assert.True(oModel.MyRead2UpFlags[0]);
        }

        [Fact]
        public void LiveStatusPolledByTheSensorForms()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-3\\Outdoor", 330, 203))
            {
                // 0x1604 of the outdoor sensor: [0], temperature + 40, lux (2 bytes), humidity.
                bus.HoldOn(2, 3, 0x1604, 0, 65, 1, 44, 55);
                Call(frm, "timerSensor_Tick");
                Assert.Equal("25 C", Field<Label>(frm, "lbStatusValue1").Text);
                Assert.Equal("300 Lux", Field<Label>(frm, "lbStatusValue2").Text);
                Assert.Equal("55%RH", Field<Label>(frm, "lbStatusValue3").Text);
            }
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                // 0x1604 of the wind and rain sensor: lux in 4 bytes, wind in hundredths of m/s at [14].
                bus.HoldOn(2, 2, 0x1604, 0, 65, 0, 0, 1, 44, 55, 0, 0, 0, 0, 0, 0, 0, 1, 69);
                Call(frm, "timerSensor_Tick");
                Assert.Equal("25C", Field<Label>(frm, "lvSV1").Text);
                Assert.Equal("300Lux", Field<Label>(frm, "lvSV2").Text);
                Assert.Equal("55%RH", Field<Label>(frm, "lvSV5").Text);
                Assert.Equal("3.25M/S", Field<Label>(frm, "lvSV3").Text);
            }
        }

        [Fact]
        public void WindAdjustmentSentAndReadBack()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                Field<TextBox>(frm, "txtWindTest").Text = "3.25";
                Call(frm, "btnAdjustWind_Click");
            }
            // The program has no read of the wind adjustment (0x16B5 is only written, by this
            // button) and keeps nothing of its answer: what the sensor holds is asked here.
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[0], 0x16B3, 2, 2, false, true, true, false));
            Assert.Equal(325, CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26]);
        }

        [Fact]
        public void WindAdjustmentOfWholeUnitsSentInHundredths()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                Field<TextBox>(frm, "txtWindTest").Text = "3";   // no decimal separator: 3 m/s
                Call(frm, "btnAdjustWind_Click");
            }
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[0], 0x16B3, 2, 2, false, true, true, false));
            Assert.Equal(300, CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26]);
        }

        [Fact]
        public void WirelessSensorSleepModeSavedAndReadFromItsForm()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-1\\Motion", 1501, 201))
            {
                frm.Show();   // Shown reads the sensor
                Application.DoEvents();
                Field<HScrollBar>(frm, "sbDely").Value = 7;
                Field<ComboBox>(frm, "cbInterval").SelectedIndex = 1;   // awake every 60 s
                Call(frm, "btnSave_Click");
                MSPUBRF oModel = CsConst.myWirelessSensors.Find(x => x.DIndex == 201);
                oModel.mySensor.SleepTime = 0;
                oModel.mySensor.AwakeTime = 0;
                Call(frm, "tmRead_Click");
                Assert.Equal(7, Field<HScrollBar>(frm, "sbDely").Value);
                Assert.Equal(1, Field<ComboBox>(frm, "cbInterval").SelectedIndex);
                frm.Close();
            }
        }

        [Fact]
        public void WirelessSensorFalseTargetsSavedAndReadFromTheTargetForm()
        {
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // as the program's start does
            using (Form main = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-1\\Motion", 1501, 201))
            {
                Call(main, "btnFalse_Click");
                FrmTargetFor12In1 frm = Application.OpenForms.OfType<FrmTargetFor12In1>().Single(f => f.DIndex == 201 && f.Type == 1);
                Call(frm, "btnRead_Click");   // the device's false slots 9-16
                DataGridView dgv = Field<TargetsView>(frm, "myTargetsView").dgvTarget;
                Assert.Equal("11", dgv[0, 2].Value);
                string type = RENVETOSysPF.InquireKeyFunTypeStringFromDB(89);
                dgv[1, 2].Value = "1";
                dgv[2, 2].Value = "10";
                dgv[3, 2].Value = type;
                dgv[4, 2].Value = "2";
                Call(frm, "btnSave_Click");
                dgv.Rows.Clear();
                Call(frm, "btnRead_Click");
                Assert.Equal(new object[] { "11", "1", "10", type }, new[] { dgv[0, 2].Value, dgv[1, 2].Value, dgv[2, 2].Value, dgv[3, 2].Value });
                frm.Close();
            }
        }

        [Fact]
        public void LuxCalibrationSentAndReadBack()
        {
            using (FrmCalibrationLux frm = new FrmCalibrationLux("2-1\\Motion", 1501, 100, ""))
            {
                Field<NumericUpDown>(frm, "numReference").Value = 80;
                Call(frm, "btnCalibrate_Click");
                Assert.Equal("80(LUX)", Field<Label>(frm, "lbCurrentValue").Text);
            }
        }

        [Fact]
        public void WindRainSensorAdjustmentsSavedAndReadFromItsForm()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                frm.Show();   // Shown reads the sensor page
                Application.DoEvents();
                Field<HScrollBar>(frm, "sbCom1").Value = -2;
                Field<HScrollBar>(frm, "sbCom4").Value = -2;
                Call(frm, "btnSave3_Click");
                MSW oModel = CsConst.myWindRainSensors.Find(x => x.DIndex == 202);
                oModel.ParamSensors[0] = 0;
                Field<HScrollBar>(frm, "sbCom4").Value = 0;
                Call(frm, "tmRead_Click");
                Assert.Equal(-2, Field<HScrollBar>(frm, "sbCom1").Value);
                Assert.Equal(-2, Field<HScrollBar>(frm, "sbCom4").Value);
                Assert.Equal("-0.2M/S", Field<Label>(frm, "lbComV4").Text);
                frm.Close();
            }
        }

        [Fact]
        public void OutdoorSensorTemperatureBroadcastSavedAndRead()
        {
            using (TemperatureBroadcast ctl = new TemperatureBroadcast(2, 3, 330, ""))
            {
                Field<CheckBox>(ctl, "chbBroadcast").Checked = true;
                Field<TextBox>(ctl, "txtSub").Text = "1";
                Field<TextBox>(ctl, "txtDev").Text = "30";
                Call(ctl, "btnSave_Click");
                Field<CheckBox>(ctl, "chbBroadcast").Checked = false;
                Field<TextBox>(ctl, "txtDev").Text = "";
                Assert.True(ctl.ReadInfo());
                Assert.True(Field<CheckBox>(ctl, "chbBroadcast").Checked);
                Assert.Equal("30", Field<TextBox>(ctl, "txtDev").Text);
            }
        }

        [Fact]
        public void OutdoorSensorTemperatureAdjustmentSavedAndReadFromItsForm()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-3\\Outdoor", 330, 203))
            {
                frm.Show();   // Shown reads the sensor page
                Application.DoEvents();
                // -3 C is kept as 128 + 3 (sign in bit 7) and shown back as -3.
                Field<HScrollBar>(frm, "sbS1").Value = -3;
                Call(frm, "btnSave3_Click");
                MSOUT oModel = CsConst.myOutdoorSensors.Find(x => x.DIndex == 203);
                Assert.Equal(131, oModel.ParamSensors[0]);
                oModel.ParamSensors[0] = 0;
                Call(frm, "tmRead_Click");
                Assert.Equal(-3, Field<HScrollBar>(frm, "sbS1").Value);
                frm.Close();
            }
        }

        /// <summary>
        /// A logic block's humidity range is kept as set: 30 to 70 %RH go into the block's
        /// parameters 6 and 7.
        /// </summary>
        [Fact]
        public void OutdoorSensorLogicHumidityRangeKeptAsSet()
        {
            using (Form frm = OpenOnTab("2-3\\Outdoor", 330, 203, "tabPage4"))
            {
                DataGridView dgv = Field<DataGridView>(frm, "dgvLogic");
                dgv.CurrentCell = dgv[0, 1];
                frm.GetType().GetMethod("dgvLogic_CellClick", Any).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(0, 1) });
                Field<NumericUpDown>(frm, "numHumidity1").Value = 30;
                Field<NumericUpDown>(frm, "numHumidity2").Value = 70;
                SensorLogic logic = CsConst.myOutdoorSensors.Find(x => x.DIndex == 203).logic[1];
                Assert.Equal(new byte[] { 30, 70 }, new[] { logic.Paramters[6], logic.Paramters[7] });
                frm.Close();
            }
        }

        /// <summary>
        /// The dry contact and the tamper input keep their own levels when read back: Mono raises
        /// the alarm grid's cell-change handler for the rows it fills, which must not copy them.
        /// </summary>
        [Fact]
        public void OutdoorSensorTamperLevelsSavedAndReadFromItsForm()
        {
            using (Form frm = OpenOnTab("2-3\\Outdoor", 330, 203, "tabPage2"))
            {
                DataGridView dgv = Field<DataGridView>(frm, "dgvAlarm");
                dgv.ClearSelection();
                dgv[2, 0].Value = "100";
                dgv[3, 0].Value = "5";
                dgv[2, 1].Value = "20";
                dgv[3, 1].Value = "3";
                Call(frm, "btnSave3_Click");
                Call(frm, "tmRead_Click");
                Assert.Equal(new[] { "100", "5", "20", "3" }, new[] { dgv[2, 0].Value, dgv[3, 0].Value, dgv[2, 1].Value, dgv[3, 1].Value });
                frm.Close();
            }
        }

        [Fact]
        public void MultiSensorLEDAndSensorTicksSavedAndReadFromItsForm()
        {
            // The program's texts: under Mono a checked list keeps one state for items of the same text.
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-6\\Multi", 317, 207))
            {
                frm.Show();   // Shown reads the sensor page
                Application.DoEvents();
                CheckedListBox leds = Field<CheckedListBox>(frm, "checklistLED"), sensors = Field<CheckedListBox>(frm, "checklistSensor");
                leds.SetItemChecked(0, false);
                leds.SetItemChecked(1, true);
                sensors.SetItemChecked(1, true);
                sensors.SetItemChecked(4, true);
                sensors.SetItemChecked(5, false);
                Call(frm, "btnSave3_Click");
                MSOUT oModel = CsConst.myOutdoorSensors.Find(x => x.DIndex == 207);
                oModel.ONLEDs = new byte[5];
                oModel.EnableSensors = new byte[15];
                Call(frm, "tmRead_Click");
                Assert.Equal(new[] { false, true }, new[] { leds.GetItemChecked(0), leds.GetItemChecked(1) });
                Assert.Equal(new[] { true, true, false }, new[] { sensors.GetItemChecked(1), sensors.GetItemChecked(4), sensors.GetItemChecked(5) });
                frm.Close();
            }
        }

        [Fact]
        public void ThirdSensorRegisteredQueriedAndDeletedFromItsForm()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-4\\Third", 0xE295, 204))
            {
                frm.Show();   // Shown reads the 32 channels
                Application.DoEvents();
                ThirdSensor oModel = Field<ThirdSensor>(frm, "mySensor");
                DataGridView dgv = Field<DataGridView>(frm, "dgvChannel");
                Assert.Equal(32, dgv.RowCount);
                // A free channel's delete cell is replaced, not added: the push tick stays under its header.
                Assert.Equal(dgv.ColumnCount, dgv.Rows[0].Cells.Count);
                Assert.Equal(new object[] { false, "0" }, new[] { dgv[6, 0].Value, dgv[7, 0].Value });

                // The device reads every channel free (its keys 0xFF): the form lists them to register on.
                ComboBox cbRegister = Field<ComboBox>(frm, "cbRegister");
                Assert.True(oModel.myChannel[1].isFreeChannel);
                Assert.Contains("2", cbRegister.Items.Cast<object>().Select(o => o.ToString()));

                // Typing a full code queries it: not registered on this device.
                Field<TextBox>(frm, "txtRegister").Text = "ABCD112233445566";
                Assert.Equal(CsConst.mstrINIDefault.IniReadValue("Public", "01500", ""), Field<Label>(frm, "lbHint").Text);

                // Registered on channel 2 with its remark; the form reads the channels again.
                cbRegister.SelectedItem = "2";
                Field<TextBox>(frm, "txtRegisterRemark").Text = "Kitchen";
                Call(frm, "btnRegister_Click");
                Assert.False(oModel.myChannel[1].isFreeChannel);
                Assert.Equal("Kitchen", dgv[2, 1].Value);
                Assert.DoesNotContain("2", cbRegister.Items.Cast<object>().Select(o => o.ToString()));

                // Renamed Hall and its alarm set to the second choice (255, Enabled), saved, read again as
                // saved; then its alarm to the first (0, Disabled), saved and read again as saved.
                dgv[2, 1].Value = "Hall";
                foreach (int choice in new[] { 1, 0 })
                {
                    frm.GetType().GetMethod("dgvChannel_CellClick", Any).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(4, 1) });
                    Field<ComboBox>(frm, "cbAlarm").SelectedIndex = choice;
                    Call(frm, "btnSave_Click");
                    Assert.False(oModel.myChannel[1].isSaveAlarmEnable);   // sent and acknowledged
                    Call(frm, "btnRef5_Click");
                    Assert.Equal(255 * choice, oModel.myChannel[1].AlarmEnable);
                    Assert.Equal(CsConst.mstrINIDefault.IniReadValue("Public", choice == 1 ? "99817" : "99816", ""), dgv[4, 1].Value);
                    Assert.Equal("Hall", dgv[2, 1].Value);
                }

                // Deleting channel 2 (its grid button) frees it on the device: read again, it is listed
                // to register on.
                frm.GetType().GetMethod("dgvChannel_CellContentClick", Any).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(5, 1) });
                Call(frm, "btnRef5_Click");
                Assert.True(oModel.myChannel[1].isFreeChannel);
                Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, oModel.myChannel[1].arayKey);
                Assert.Contains("2", cbRegister.Items.Cast<object>().Select(o => o.ToString()));
                frm.Close();
            }
        }

        [Fact]
        public void ThirdSensorKeyTargetsSavedAreReadBack()
        {
            RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-4\\Third", 0xE295, 204).Dispose();
            ThirdSensor oModel = CsConst.myThirdSensors.Find(x => x.DIndex == 204);
            Run(0, 2, 4, 0xE295, 1, 204);
            Run(0, 2, 4, 0xE295, 2, 204, 1, 2);
            UVCMD.ControlTargets target = oModel.myChannel[0].TargetList[20 + 2];   // channel 1, key 2, target 3
            target.Type = 89; target.SubnetID = 1; target.DeviceID = 10; target.Param1 = 2; target.isSave = true;
            Run(1, 2, 4, 0xE295, 2, 204, 1, 2);
            oModel.myChannel[0].TargetList[22] = null;
            Run(0, 2, 4, 0xE295, 2, 204, 1, 2);
            UVCMD.ControlTargets read = oModel.myChannel[0].TargetList[22];
            Assert.Equal(new byte[] { 89, 1, 10, 2 }, new[] { read.Type, read.SubnetID, read.DeviceID, read.Param1 });
        }

        [Fact]
        public void FourChannelTemperatureBroadcastFlagSavedAndReadFromItsForm()
        {
            // frm4Temp has no device type and no caller of its own; it is built as its constructor
            // asks, with its model where FrmDownloadShow finds it (by DIndex). Its grid handler takes
            // the broadcast flag, subnet and device (the adjustment column has no handler); the
            // subnet and device cells are written back inside their own CellValueChanged, which
            // Mono raises again for the same value without end, so the flag is what is edited here.
            TempSensor oSensor = new TempSensor();
            oSensor.ReadDefaultInfo();
            CsConst.myTempSensors[206] = oSensor;
            using (frm4Temp frm = new frm4Temp(oSensor, "2-3\\Outdoor", 206, 0))
            {
                frm.Show();   // Shown reads the basic page
                Application.DoEvents();
                DataGridView dgv = Field<DataGridView>(frm, "dgvChn");
                string on = Field<DataGridViewComboBoxColumn>(frm, "cl2").Items[1].ToString();
                dgv.ClearSelection();
                dgv[1, 1].Value = on;
                Call(frm, "btnSave2_Click");
                oSensor.ReadDefaultInfo();
                Call(frm, "btnRef2_Click");
                Assert.Equal(on, dgv[1, 1].Value);
                frm.Close();
            }
            CsConst.myTempSensors.Remove(206);
        }

        [Fact]
        public void SH5106BGKeysSavedAndReadFromTheKeyForm()
        {
            using (Form main = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-7\\Keys", 4513, 208))
            using (FrmSH5106BGKey frm = new FrmSH5106BGKey("2-7\\Keys", Field<SH5106BG>(main, "oSH5106BG"), 4513, 208))
            {
                frm.Show();   // Load reads the keys
                DataGridView dgv = Field<DataGridView>(frm, "dgvKey");
                string mode = Field<DataGridViewComboBoxColumn>(frm, "clK3").Items[1].ToString();
                // The remark column is read-only; a key's mode is what the form edits.
                dgv.ClearSelection();
                dgv[2, 1].Value = mode;
                Call(frm, "btnSave_Click");
                dgv[2, 1].Value = Field<DataGridViewComboBoxColumn>(frm, "clK3").Items[0].ToString();
                Call(frm, "btnSure_Click");
                Assert.Equal(mode, dgv[2, 1].Value);
                frm.Close();
            }
        }

        [Fact]
        public void SH5106BGLogicSavedAndReadFromTheLogicForm()
        {
            using (Form main = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-8\\Logic", 4514, 209))
            {
                SH5106BG oModel = Field<SH5106BG>(main, "oSH5106BG");
                // Its logic button reads the logic page before it opens the logic form.
                main.GetType().GetField("MyActivePage", Any).SetValue(main, 8);
                main.GetType().GetMethod("tsbDown_Click", Any, null, new[] { typeof(byte) }, null).Invoke(main, new object[] { (byte)0 });
                using (FrmHaikeLogic frm = new FrmHaikeLogic(oModel, "2-8\\Logic", 4514, 209))
                {
                    frm.Show();
                    // A new block named "Night" (its name typed into FrmInputCardNum), its first input
                    // enabled on sensor 7, its inputs joined by AND.
                    Answering(() => Call(frm, "btnAdd_Click"), f =>
                    {
                        if (!(f is FrmInputCardNum)) return;
                        Field<TextBox>(f, "txtInput").Text = "Night";
                        Call(f, "btnOK_Click");
                    });
                    UserHaike input = (UserHaike)Field<System.Windows.Forms.Panel>(frm, "pnlInput").Controls["UserHaike0"];
                    Field<CheckBox>(input, "chbEnable").Checked = true;
                    Field<TextBox>(input, "txtHaike").Text = "7";
                    Call(input, "txtHaike_Leave");
                    Field<RadioButton>(frm, "rbAnd").Checked = true;
                    Call(frm, "btnSave_Click_1");

                    oModel.myLogicInfo[0].strRemark = "";
                    oModel.myLogicInfo[0].LogicRelaytion = 0;
                    oModel.myLogicInfo[0].myInputs[0].HaikeID = 0;
                    Call(frm, "btnRef_Click");
                    Assert.Equal("Night", Field<ToolStrip>(frm, "tsAuto").Items[0].Text);
                    Assert.True(Field<RadioButton>(frm, "rbAnd").Checked);
                    input = (UserHaike)Field<System.Windows.Forms.Panel>(frm, "pnlInput").Controls["UserHaike0"];
                    Assert.Equal("7", Field<TextBox>(input, "txtHaike").Text);
                    Assert.True(Field<CheckBox>(input, "chbEnable").Checked);
                    frm.Close();
                }
            }
        }

        [Fact]
        public void WindRainSensorLogicReadAgainListsItsBlocksOnce()
        {
            using (Form frm = OpenOnTab("2-2\\Wind", 331, 202, "tabPage4"))
            {
                Call(frm, "tmRead_Click");
                Assert.Equal(24, Field<DataGridView>(frm, "dgvLogic").RowCount);
                Assert.Equal(24, CsConst.myWindRainSensors.Find(x => x.DIndex == 202).logic.Count);
                frm.Close();
            }
        }

        /// <summary>
        /// A logic row clicked shows what the device holds for that rule: logic 2 named "Hot"
        /// and saved with AND shows AND again when it is clicked after logic 1 (the rule's read,
        /// not the name's, gives the relation).
        /// </summary>
        [Fact]
        public void WindRainSensorLogicRelationShownAsSaved()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                frm.Show();   // Shown reads the sensor page
                Application.DoEvents();
                Field<TabControl>(frm, "tab12in1").SelectedTab = Field<TabPage>(frm, "tabPage4");
                DataGridView dgv = Field<DataGridView>(frm, "dgvLogic");
                MethodInfo click = frm.GetType().GetMethod("dgvLogic_CellClick", Any);
                dgv.CurrentCell = dgv[1, 1];
                click.Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(1, 1) });
                dgv[1, 1].Value = "Hot";
                Field<RadioButton>(frm, "rbAnd").Checked = true;
                Call(frm, "btnSave3_Click");
                foreach (int row in new[] { 0, 1 })
                {
                    dgv.CurrentCell = dgv[0, row];
                    click.Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(0, row) });
                }
                Assert.True(Field<RadioButton>(frm, "rbAnd").Checked);
                Assert.Equal(1, CsConst.myWindRainSensors.Find(x => x.DIndex == 202).logic[1].bytRelation);
                frm.Close();
            }
        }

        /// <summary>
        /// Each logic row clicked shows its own settings: logic 2 saved with a 5 s delay and logic 3
        /// with 7 s show 5 and 7 again (the linked logic number list had no items, and showing it
        /// threw before the delays).
        /// </summary>
        [Fact]
        public void WindRainSensorLogicRowsShowTheirOwnDelays()
        {
            using (Form frm = OpenOnTab("2-2\\Wind", 331, 202, "tabPage4"))
            {
                DataGridView dgv = Field<DataGridView>(frm, "dgvLogic");
                TimeText truetime = Field<TimeText>(frm, "truetime");
                Action<int> click = row =>
                {
                    dgv.CurrentCell = dgv[0, row];
                    frm.GetType().GetMethod("dgvLogic_CellClick", Any).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(0, row) });
                };
                foreach (int row in new[] { 1, 2 })
                {
                    click(row);
                    truetime.UserControlText = (2 * row + 3).ToString();
                    Call(frm, "btnSave3_Click");
                }
                click(1);
                Assert.Equal("5", truetime.UserControlText);
                click(2);
                Assert.Equal("7", truetime.UserControlText);
                frm.Close();
            }
        }

        [Fact]
        public void WindRainSensorRainTimesSavedAndReadFromItsForm()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                frm.Show();   // Shown reads the sensor page
                Application.DoEvents();
                Field<HScrollBar>(frm, "sbTime1").Value = 12;
                Field<HScrollBar>(frm, "sbTime2").Value = 40;
                Call(frm, "btnSave3_Click");
                CsConst.myWindRainSensors.Find(x => x.DIndex == 202).arayRainParam = new byte[20];
                Call(frm, "tmRead_Click");
                Assert.Equal(12, Field<HScrollBar>(frm, "sbTime1").Value);
                Assert.Equal(40, Field<HScrollBar>(frm, "sbTime2").Value);
                frm.Close();
            }
        }

        [Fact]
        public void WirelessSensorLuxRangeAndBroadcastItemsSavedAndReadFromItsForm()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-1\\Motion", 1501, 201))
            {
                frm.Show();   // Shown reads the sensor
                Application.DoEvents();
                CheckedListBox items = Field<CheckedListBox>(frm, "BroadcastChoose");
                Field<CheckBox>(frm, "BroadcastEnable").Checked = true;
                for (int i = 0; i < 4; i++) items.SetItemChecked(i, i == 1 || i == 3);   // lux and battery
                Field<TextBox>(frm, "txtMax").Text = "80";
                Call(frm, "txtMax_Leave");
                Call(frm, "btnSave_Click");
                MSPUBRF oModel = CsConst.myWirelessSensors.Find(x => x.DIndex == 201);
                oModel.BroadcastAry = new byte[20];
                oModel.mySensor.MaxLUX = 0;
                Call(frm, "tmRead_Click");
                Assert.Equal(new[] { false, true, false, true }, Enumerable.Range(0, 4).Select(i => items.GetItemChecked(i)).ToArray());
                Assert.Equal("80", Field<TextBox>(frm, "txtMax").Text);
                frm.Close();
            }
        }

        /// <summary>
        /// The minimum lux the wireless sensor holds (its form has no box for it) stays as it was
        /// when the form has read the sensor and saves a new maximum.
        /// </summary>
        [Fact]
        public void WirelessSensorKeepsItsMinimumLuxWhenItsFormSavesTheMaximum()
        {
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 0, 90, 0, 20 }, 0x3340, 2, 1, false, true, true, false));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-1\\Motion", 1501, 201))
            {
                frm.Show();
                Application.DoEvents();
                Call(frm, "tmRead_Click");   // the model may have been read before the range was set
                Field<TextBox>(frm, "txtMax").Text = "80";
                Call(frm, "txtMax_Leave");
                Call(frm, "btnSave_Click");
                frm.Close();
            }
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[0], 0x3342, 2, 1, false, true, true, false));
            Assert.Equal(new byte[] { 0, 80, 0, 20 }, CsConst.myReceiveTmp.myRevBuf.Skip(25).Take(4).ToArray());
        }

        [Fact]
        public void WindRainSensorLogicTrueTargetsSavedAndReadFromTheTargetForm()
        {
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // as the program's start does
            using (Form main = OpenOnTab("2-2\\Wind", 331, 202, "tabPage4"))
            {
                DataGridView logics = Field<DataGridView>(main, "dgvLogic");
                logics.CurrentCell = logics[1, 2];
                main.GetType().GetMethod("dgvLogic_CellClick", Any).Invoke(main, new object[] { logics, new DataGridViewCellEventArgs(1, 2) });
                Call(main, "btnTure_Click");
                FrmTargetFor12In1 frm = Application.OpenForms.OfType<FrmTargetFor12In1>().Single(f => f.DIndex == 202 && f.Type == 0);
                TargetsView view = Field<TargetsView>(frm, "myTargetsView");
                DataGridView dgv = view.dgvTarget;
                string type = RENVETOSysPF.InquireKeyFunTypeStringFromDB(89);
                foreach (string dev in new[] { "10", "40" })
                {
                    Call(view, "tsbAdd_Click");
                    int r = dgv.RowCount - 1;
                    dgv[1, r].Value = dev == "10" ? "1" : "3";
                    dgv[2, r].Value = dev;
                    dgv[3, r].Value = type;
                    dgv[4, r].Value = dev == "10" ? "1" : "2";
                }
                Call(frm, "btnSave_Click");
                MSW.Logic logic = CsConst.myWindRainSensors.Find(x => x.DIndex == 202).logic[2];
                logic.SetUp = null;
                dgv.Rows.Clear();
                Call(frm, "btnRead_Click");
                Assert.Equal(20, dgv.RowCount);
                Assert.Equal(new object[] { "1", "10", type, "1" }, new[] { dgv[1, 0].Value, dgv[2, 0].Value, dgv[3, 0].Value, dgv[4, 0].Value });
                Assert.Equal(new object[] { "3", "40", type, "2" }, new[] { dgv[1, 1].Value, dgv[2, 1].Value, dgv[3, 1].Value, dgv[4, 1].Value });
                Assert.Equal(40, logic.SetUp[1].DeviceID);
                frm.Close();
                main.Close();
            }
        }

        /// <summary>
        /// Logic block 3 of the wind/rain sensor, whose conditions on the device hold parameters
        /// 12 to 18 (which its page does not show), picked on the logic page and saved: the device
        /// still holds them.
        /// </summary>
        [Fact]
        public void WindRainSensorLogicSavedKeepsItsOtherConditions()
        {
            byte[] held = new byte[38];
            held[0] = 3;
            for (int i = 0; i < 7; i++) held[20 + i] = (byte)(11 + i);
            Assert.True(CsConst.mySends.AddBufToSndList(held, 0x1610, 2, 2, false, true, true, false));
            using (Form main = OpenOnTab("2-2\\Wind", 331, 202, "tabPage4"))
            {
                DataGridView logics = Field<DataGridView>(main, "dgvLogic");
                logics.CurrentCell = logics[1, 2];
                main.GetType().GetMethod("dgvLogic_CellClick", Any).Invoke(main, new object[] { logics, new DataGridViewCellEventArgs(1, 2) });
                Call(main, "btnSave3_Click");
                main.Close();
            }
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 3 }, 0x160E, 2, 2, false, true, true, false));
            Assert.Equal(new byte[] { 11, 12, 13, 14, 15, 16, 17 }, CsConst.myReceiveTmp.myRevBuf.Skip(46).Take(7).ToArray());
        }

        [Fact]
        public void WindRainSensorTrueTargetEditorsWriteTheRowTheySitOn()
        {
            using (Form main = OpenOnTab("2-2\\Wind", 331, 202, "tabPage4"))
            {
                Call(main, "btnTure_Click");
                FrmTargetFor12In1 frm = Application.OpenForms.OfType<FrmTargetFor12In1>().Single(f => f.DIndex == 202 && f.Type == 0);
                TargetsView view = Field<TargetsView>(frm, "myTargetsView");
                DataGridView dgv = view.dgvTarget;
                dgv.Rows.Clear();
                Call(view, "tsbAdd_Click");
                Call(view, "tsbAdd_Click");
                dgv.CurrentCell = dgv[1, 0];
                view.dgvTarget_CellClick(dgv, new DataGridViewCellEventArgs(1, 0));
                dgv.CurrentCell = dgv[1, 1];   // as Enter moves it on
                Field<TextBox>(view, "txtSub").Text = "1";
                Assert.Equal(new object[] { "1", "0" }, new[] { dgv[1, 0].Value, dgv[1, 1].Value });
                frm.Close();
                main.Close();
            }
        }

        [Fact]
        public void WirelessReceiverControlWayAndDimmingSavedAndReadBack()
        {
            CsConst.myWirelessReceivers.RemoveAll(p => p.DIndex == 244);
            WirelessReceiver rcv = new WirelessReceiver { DIndex = 244, ControlWay = 1, DimmingValue = 70 };
            CsConst.myWirelessReceivers.Add(rcv);
            Run(1, 1, 44, 325, 1, 244, 0, 8);
            rcv.ControlWay = rcv.DimmingValue = 0;
            Run(0, 1, 44, 325, 1, 244, 0, 8);
            Assert.Equal(1, rcv.ControlWay);
            Assert.Equal(70, rcv.DimmingValue);
        }
    }
}
