/*
 * Round-trip tests for the gateway, energy, meter, IR AC and Modbus device models and their forms:
 * each test writes values through the program's own model or form code, wipes the copy it holds,
 * reads again and asserts that the written values come back. Private controls and event handlers
 * are reached by reflection through Member and Call. OnHubForm, WithDialog and WaitFor keep the
 * WinForms message loop running so shown forms and modal dialogs can do their work.
 * RunGatewayRequest puts one request in the shared CsConst upload list and runs it through
 * FrmDownloadShow. Tests that change CsConst.MyEditMode put the old value back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Jobs of the gateway, energy, meter and IR family against the bus-device stand-in (devices
    /// 3-1 advanced gateway, 3-2 six-port gateway, 3-3 energy module, 3-4 electric meter, 3-5 IR AC,
    /// 3-6 Modbus module of
    /// stubs/BusDevice/devices.txt): each saves through the program's own code and reads it back.
    /// The advanced gateway keeps the files of every test of the run, so each test looks for its own.
    /// </summary>
    [Collection("Bus")]
    public class GatewayTests
    {
        /// <summary>
        /// The fixture xUnit passes in for the "Bus" collection. Tests use it to set, through
        /// HoldOn, the bytes a device gives back before a read runs.
        /// </summary>
        readonly BusStandIn bus;

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test.
        /// </summary>
        public GatewayTests(BusStandIn fixture)
        {
            bus = fixture;
            // Resets the shared default INI to LAN0.ini in the program's folder before each test.
            // Tests that compare label text with IniReadValue results read from this same file.
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
        }

        /// <summary>
        /// Opens a device's form as the hub does (edit mode 1), shown and its first read done, for
        /// job, and closes it.
        /// </summary>
        static void OnHubForm(string name, int type, int dIndex, Action<Form> job)
        {
            // Keeps the caller's edit mode so the finally block can put it back, even when job
            // throws or an assertion fails.
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                // The form comes from the same factory the program uses, keyed by name, device
                // type and dIndex. The using block disposes it even if job throws.
                using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(name, type, dIndex))
                {
                    frm.Show();
                    // Twenty passes of the message loop let the form's Shown and Load handlers and
                    // its first read run before job touches the controls.
                    for (int i = 0; i < 20; i++) Application.DoEvents();
                    job(frm);
                    // Closes the form before the using block disposes it, so close handlers run as
                    // they would for a user.
                    frm.Close();
                }
            }
            finally
            {
                // Runs on every exit path, so later tests in the collection always start with the
                // edit mode they had before.
                CsConst.MyEditMode = editMode;
            }
        }

        [Fact]
        public void EnergyModuleSavesModbusPollingTimeAndReadsItBack()
        {
            // A model built directly, with no form. UploadPollingTime gets a payload of the energy
            // type followed by the polling time, 25, for device 3-3.
            EnergyModule em = new EnergyModule();
            Assert.True(em.UploadPollingTime(new byte[] { (byte)EnergyType.Modbus, 25 }, 3, 3));
            // Zeroing the field first means the assertion below can pass only if ReadPollingTime
            // stores the value it read.
            em.oModbusCommonInfo.iPollingTime = 0;
            Assert.True(em.ReadPollingTime((byte)EnergyType.Modbus, 3, 3));
            // Expects 25 again, the second byte of the payload saved above.
            Assert.Equal(25, em.oModbusCommonInfo.iPollingTime);
        }

        [Fact]
        public void ElectricMeterSavesSystemTimeAndReadsItBack()
        {
            DigitalElectricMeterData meter = new DigitalElectricMeterData();
            // Seven time bytes. The read fills a fresh ten-byte array, and only its first seven
            // bytes are compared.
            byte[] time = { 24, 5, 17, 10, 30, 15, 5 };
            Assert.True(meter.SaveSysTime(3, 4, 895, time));
            // Replacing DateTimeAry with zeros ensures the assertion checks what ReadSysTime
            // wrote, not what SaveSysTime left behind.
            meter.DateTimeAry = new byte[10];
            Assert.True(meter.ReadSysTime(3, 4, 895));
            Assert.Equal(time, new List<byte>(meter.DateTimeAry).GetRange(0, 7).ToArray());
        }

        [Fact]
        public void ElectricMeterSavesMaximumValuesAndReadsThemBack()
        {
            DigitalElectricMeterData meter = new DigitalElectricMeterData();
            // The array is sized from the model's own MaximumElectricalValueAry, so the test
            // follows that array's length.
            byte[] max = new byte[meter.MaximumElectricalValueAry.Length];
            // Fills each byte with its index plus 3 (0 → 3, 1 → 4, …). No byte is zero, so a field
            // the read left untouched would differ from the fresh zero array below.
            for (int i = 0; i < max.Length; i++) max[i] = (byte)(i + 3);
            Assert.True(meter.SaveMaximumElectricalValue(3, 4, 895, max));
            meter.MaximumElectricalValueAry = new byte[max.Length];
            // The maximum values come back through ReadStateInfo, a different call from the one
            // used to save them.
            Assert.True(meter.ReadStateInfo(3, 4, 895));
            Assert.Equal(max, meter.MaximumElectricalValueAry);
        }

        /// <summary>
        /// Reads an instance field by name, public or not. The designer keeps controls such as text
        /// boxes and grids in private fields. If no field has that name, GetField returns null and
        /// GetValue then throws, which fails the test.
        /// </summary>
        static object Member(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Invokes an instance method by name with a null sender and EventArgs.Empty, as a click
        /// would. It suits handlers whose second parameter accepts EventArgs. GetMethod throws if
        /// the name has overloads.
        /// </summary>
        static void Call(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs a handler that shows a dialog of type T, filling that dialog as a user would (fill)
        /// once it is open; the timer ticks in the dialog's own message loop.
        /// </summary>
        static void WithDialog<T>(Action handler, Action<T> fill) where T : Form
        {
            // A WinForms Timer ticks on the UI thread through whatever message loop is running. A
            // modal ShowDialog inside handler runs its own loop, so the ticks still arrive while
            // handler is blocked.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (o, e) =>
                {
                    // Takes the first visible open form of type T. Until the dialog appears, each
                    // tick returns without doing anything.
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    // Stopped before fill runs, because fill may pump messages itself (WaitFor,
                    // ShowDialog calls). Another tick would then find the same dialog and fill it
                    // a second time.
                    timer.Stop();
                    fill(dialog);
                };
                timer.Start();
                // Returns once the dialog is closed. If no dialog of type T ever shows, fill never
                // runs, and the timer is disposed when handler returns.
                handler();
            }
        }

        /// <summary>Lets the program's message loop run until done() holds (at most 10 s).</summary>
        static void WaitFor(Func<bool> done)
        {
            // A ten-second deadline measured on the wall clock, not by counting loop passes.
            DateTime until = DateTime.Now.AddSeconds(10);
            // Each pass checks done, pumps messages, then sleeps 20 ms. Forms that fill grids from
            // events or their own timers get time to work between checks.
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checks once more after the loop, so a condition still false at the deadline fails
            // the test here rather than leaving it to a later, less clear assertion.
            Assert.True(done());
        }

        /// <summary>A two-channel dimmer of the gateway, as the add-device dialog makes it.</summary>
        static AdvanceGateway.UIDInfo TwoChannelDimmer(string uid, string name)
        {
            // Builds the device the same way the add-device dialog does: an empty module, the
            // given name, and an object list filled below.
            AdvanceGateway.UIDInfo device = new AdvanceGateway.UIDInfo { module = "", name = name, objects = new List<AdvanceGateway.UIDObjectInfo>() };
            device.strUID = uid;
            for (int j = 1; j <= 2; j++)
            {
                // Each channel gets a single integer function with a maximum of 100.
                AdvanceGateway.FunctionInfo function = new AdvanceGateway.FunctionInfo { attr = new AdvanceGateway.attrInfo { type = "int", maxValue = 100 } };
                // The sid is the UID, then "01" and "01", then the channel number as four hex
                // digits. For uid "10010320" and j = 2 this gives "1001032001010002", the sid
                // asserted in the scene-binding test.
                function.sid = uid + "01" + "01" + j.ToString("X4");
                device.objects.Add(new AdvanceGateway.UIDObjectInfo { name = "Channel-" + j, type = "DimmerDevice", function = new List<AdvanceGateway.FunctionInfo> { function } });
            }
            return device;
        }

        /// <summary>The request frmGateway.btnUpload_Click queues for its tab, run as the download dialog runs it (mode 0 reads, 1 saves).</summary>
        static void RunGatewayRequest(int mode, byte sub, byte dev, int type, int page, int dindex)
        {
            // Nine bytes: subnet, device, type split into high and low byte, tab page, dIndex
            // split likewise, then 1 and 0. For example, type 960 gives 3 and 192, and dindex 1301
            // gives 5 and 21.
            CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { sub, dev, (byte)(type / 256), (byte)(type % 256), (byte)page, (byte)(dindex / 256), (byte)(dindex % 256), 1, 0 } };
            // Sets the shared direction flag to match the mode passed to RunQueuedRequests, since
            // both are set here and the list above is shared program state.
            CsConst.MyUpload2Down = mode;
            // The dialog runs the queue synchronously and is disposed right after, so when this
            // method returns the request has finished.
            using (FrmDownloadShow frm = new FrmDownloadShow())
                frm.RunQueuedRequests(mode);
        }

        [Fact]
        public void AdvancedGatewayWritesADeviceFileAndReadsItBack()
        {
            // The program's folder holds uidFileList (the build makes it), where the files are
            // written before they go to the gateway.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            // Type 960 with dIndex 1301. FindDeviceModel looks up the model the form built by the
            // same dIndex, so the test and the form share one AdvanceGateway.
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1301))
            {
                // Confirms the factory maps this name and type to the gateway form before the test
                // relies on that form's model.
                Assert.IsType<frmGateway>(frm);
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1301);
                // Its first tab reads the gateway's lists when the form is shown.
                RunGatewayRequest(0, 3, 1, 960, 1, 1301);
                // The add-device dialog is given the shared model. Its handlers add the device to
                // that model; the dialog itself is never shown.
                using (FrmAddDeviceForAdvGateway add = new FrmAddDeviceForAdvGateway(gateway))
                {
                    ((TextBox)Member(add, "txtMSub")).Text = "1";
                    ((TextBox)Member(add, "txtMDev")).Text = "10";
                    ((TextBox)Member(add, "txtMName")).Text = "Hall relay";
                    // The manual-entry handler builds the device from the subnet, device and name
                    // typed above; the confirm handler then adds it.
                    Call(add, "btnManual_Click");
                    Call(add, "btnSure_Click");
                }
                // Mode 1 saves page 1, which writes the device's file to the gateway.
                RunGatewayRequest(1, 3, 1, 960, 1, 1301);

                // Emptying the list first means the Single below can only find the device if the
                // read fetched it back.
                gateway.deviceLists.fileNameList.Clear();
                RunGatewayRequest(0, 3, 1, 960, 1, 1301);
                // The gateway keeps files from other tests, so the lookup goes by UID. Single also
                // fails if the read gives the same UID twice. The expected UID ends in the device
                // number as two hex digits: 10 → "0A".
                AdvanceGateway.UIDInfo read = gateway.deviceLists.fileNameList.Single(p => p.myUIDInfo.strUID == "1001010A").myUIDInfo;
                Assert.Equal("1001010A", read.strUID);
                Assert.Equal("Hall relay", read.name);
            }
        }

        [Fact]
        public void AdvancedGatewayConfigSentKeepsTheDevicesNotEditedSince()
        {
            // The folder where uploads are written before they are sent; the config file is read
            // from there below.
            string folder = Path.Combine(Application.StartupPath, "uidFileList");
            Directory.CreateDirectory(folder);
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1304))
            {
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1304);
                // Reads page 1 first so the uploads below start from what the gateway holds.
                RunGatewayRequest(0, 3, 1, 960, 1, 1304);
                // Two devices added and uploaded one after the other.
                foreach (string dev in new[] { "12", "13" })
                {
                    using (FrmAddDeviceForAdvGateway add = new FrmAddDeviceForAdvGateway(gateway))
                    {
                        ((TextBox)Member(add, "txtMSub")).Text = "1";
                        ((TextBox)Member(add, "txtMDev")).Text = dev;
                        ((TextBox)Member(add, "txtMName")).Text = "Relay " + dev;
                        Call(add, "btnManual_Click");
                        Call(add, "btnSure_Click");
                    }
                    // One save per device. The second upload must resend the map with both
                    // devices.
                    RunGatewayRequest(1, 3, 1, 960, 1, 1304);
                }
                // The gateway's address map sent with the second upload still holds the first device.
                string config = File.ReadAllText(Path.Combine(folder, "buspro_config.sys"));
                // Device 12 is 0x0C, so its UID ends in "0C" and its map entry ends in "010C". It
                // was added before the last upload, so finding it proves that upload kept it.
                Assert.Contains(":1001010C=010C", config);
                Assert.Contains(":1001010D=010D", config);
            }
        }

        [Fact]
        public void ModbusModuleSavesAnACAddressAndReadsItBack()
        {
            // The Modbus module form, type 1076, dIndex 1306. The model is fetched by the same
            // index below.
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-6\\Modbus module", 1076, 1306))
            {
                Assert.IsType<frmRENVETO_Modbus>(frm);
                RENVETO_Modbus modbus = RENVETOSysPF.FindDeviceModel<RENVETO_Modbus>(1306);
                // One AC with a remark and indoor address 300. An empty twenty-byte register list,
                // as the model expects one.
                modbus.ModbusDevice = new List<RENVETO_Modbus.ModbusDeviceInfo>
                {
                    new RENVETO_Modbus.ModbusDeviceInfo { sRemark = "Office AC", bHDLACNo = 0, bIndoorAddress = 300, RegisterList = new byte[20] }
                };
                // Arguments 1, 3, 6 mean channel 1 of device 3-6 here, matching the read below.
                Assert.True(modbus.UploadModbusDevice(1, 3, 6));
                // Emptying the list means the Single below only sees what the read returns.
                modbus.ModbusDevice = new List<RENVETO_Modbus.ModbusDeviceInfo>();
                Assert.True(modbus.ReadModbusDevice(1, 3, 6));
                RENVETO_Modbus.ModbusDeviceInfo read = modbus.ModbusDevice.Single();
                // bChannelNo was never set on the item saved; the read fills it in with 1.
                Assert.Equal(1, read.bChannelNo);
                Assert.Equal("Office AC", read.sRemark);
                Assert.Equal(300, read.bIndoorAddress);

                // With AC No. 1 the channel's function tables are read too: the registers of the
                // status table (0x1234, 0x5678) are kept at the start of RegisterList.
                byte[] channel = new byte[24];
                // Index 0 holds channel 1 and index 21 holds AC No. 1 (see the comments in the
                // template tests below). A non-zero AC No. makes the read fetch the channel's
                // function tables as well.
                channel[0] = channel[21] = 1;
                bus.HoldOn(3, 6, 0x2F0A, channel);
                // Laid out like the tables built in ModbusTemplateRegistersReadAreSavedBack: two
                // leading bytes, then five bytes per item, where the first two bytes are the
                // register, high byte first.
                bus.HoldOn(3, 6, 0x2F0E, 1, 1, 0x12, 0x34, 0, 0, 0, 0x56, 0x78, 0, 1, 0);
                modbus.ModbusDevice = new List<RENVETO_Modbus.ModbusDeviceInfo>();
                Assert.True(modbus.ReadModbusDevice(1, 3, 6));
                // Only the first four bytes are compared: 0x12 0x34 and 0x56 0x78, the two
                // registers from the table just set.
                Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, modbus.ModbusDevice.Single().RegisterList.Take(4));
            }
        }

        [Fact]
        public void ModbusModuleReadShowsItsBaudRateParityAndPollingTime()
        {
            // Edit mode 1 with the form shown, so its first read has already filled the page
            // before it is changed.
            OnHubForm("3-6\\Modbus module", 1076, 1307, frm =>
            {
                ComboBox rate = (ComboBox)Member(frm, "cbRate");
                ComboBox parity = (ComboBox)Member(frm, "cbBit");
                NumericUpDown polling = (NumericUpDown)Member(frm, "nudPollingTime");
                // Index 3 for the rate, index 4 for parity and 20 for the polling time are saved.
                // The values set next are different, so the refresh must bring these back.
                rate.SelectedIndex = 3;
                parity.SelectedIndex = 4;
                polling.Value = 20;
                Call(frm, "btnSavePage1_Click");

                rate.SelectedIndex = 1;
                parity.SelectedIndex = 3;
                polling.Value = 5;
                // The refresh has to overwrite all three edits made since the save.
                Call(frm, "btnRefreshPage1_Click");
                // Compared by text: the test expects rate index 3 to show as "9600".
                Assert.Equal("9600", rate.Text);
                Assert.Equal(4, parity.SelectedIndex);
                Assert.Equal(20, polling.Value);
            });
        }

        [Fact]
        public void ModbusTemplateValueTypeChosenInItsComboIsTheOneTheTemplateHolds()
        {
            OnHubForm("3-6\\Modbus module", 1076, 1308, frm =>
            {
                // The form's own model, taken from its private field so the test checks the object
                // the form edits.
                RENVETO_Modbus hm = (RENVETO_Modbus)Member(frm, "hm");
                ACValueTypeUserControl types = (ACValueTypeUserControl)Member(frm, "temp");
                DataGridView grid = (DataGridView)Member(types, "rmvValueType");
                // Two status items replace the template's list. Both have data type 0 by default,
                // so a 3 can only come from the combo edit.
                hm.ChannelFunction.StatusRegisterInfo = new List<RENVETO_Modbus.ModbusItem> { new RENVETO_Modbus.ModbusItem { ModbusDataValue = 1 }, new RENVETO_Modbus.ModbusItem() };
                // Fills the value-type grid from the model so its rows match the two items set
                // above.
                types.LoadDGVBasicPart(hm);
                // Column 3 of row 0 is the value-type cell. Making it current is what links the
                // combo to that row.
                grid.CurrentCell = grid[3, 0];
                ((ComboBox)Member(types, "cbValueType")).SelectedIndex = 3;
                // Moving the current cell to another row ends the combo edit; this is the step
                // that should write the choice into the model.
                grid.CurrentCell = grid[2, 1];
                Assert.Equal(3, hm.ChannelFunction.StatusRegisterInfo[0].ModbusDataType);
            });
        }

        /// <summary>
        /// A module whose channel has no AC No. reads no template: a value type chosen on its
        /// template page is still kept in the template.
        /// </summary>
        [Fact]
        public void ModbusTemplateEditedWithoutATemplateReadIsKept()
        {
            // Twenty-four bytes for the channel data; every byte other than the one set stays
            // zero.
            byte[] channel = new byte[24];
            channel[0] = 1;   // channel 1, AC No. none
            bus.HoldOn(3, 6, 0x2F0A, channel);
            OnHubForm("3-6\\Modbus module", 1076, 1310, frm =>
            {
                RENVETO_Modbus hm = (RENVETO_Modbus)Member(frm, "hm");
                ACValueTypeUserControl types = (ACValueTypeUserControl)Member(frm, "temp");
                DataGridView grid = (DataGridView)Member(types, "rmvValueType");
                // Same steps as the previous test, but the template was never read because the
                // channel's AC No. is zero.
                grid.CurrentCell = grid[3, 0];
                ((ComboBox)Member(types, "cbValueType")).SelectedIndex = 3;
                grid.CurrentCell = grid[2, 1];
                Assert.Equal(3, hm.ChannelFunction.StatusRegisterInfo[0].ModbusDataType);
            });
        }

        [Fact]
        public void ModbusTemplateStatusAndTemperatureTypesSavedAreShownByRead()
        {
            byte[] channel = new byte[24];
            channel[0] = channel[21] = 1;   // channel 1 with AC No. 1 again, as another test saves it with none
            bus.HoldOn(3, 6, 0x2F0A, channel);
            OnHubForm("3-6\\Modbus module", 1076, 1309, frm =>
            {
                ACValueTypeUserControl types = (ACValueTypeUserControl)Member(frm, "temp");
                DataGridView grid = (DataGridView)Member(types, "rmvValueType");
                // Two status rows, the set-temperature row and the swing row, each with a
                // different index so that one value cannot pass for another.
                int[] rows = { 0, 1, 12, 15 };   // Off, On, set temperature, Swing On
                int[] chosen = { 3, 2, 1, 1 };
                for (int i = 0; i < 4; i++)
                {
                    grid.CurrentCell = grid[3, rows[i]];
                    ((ComboBox)Member(types, i != 2 ? "cbValueType" : "cbValueTypeT")).SelectedIndex = chosen[i];
                }
                // Moving to another row ends the last combo edit so it reaches the model before
                // the save.
                grid.CurrentCell = grid[2, 13];
                Call(frm, "btnSavePage1_Click");
                foreach (int row in rows) grid[3, row].Value = "";   // only a Read that works fills them again
                Call(frm, "btnRefreshPage1_Click");
                // Combo index n is shown as type n + 1: index 3 → "Type 4", index 2 → "Type 3",
                // and index 1 in the temperature combo → "Temperature type 2".
                Assert.Equal(new[] { "Type 4", "Type 3", "Temperature type 2", "Type 2" }, rows.Select(r => grid[3, r].Value));
            });
        }

        /// <summary>
        /// The register of each template item read from the module (16 items, registers 1 to 16)
        /// goes back with Save, so a Read after it gives the same registers.
        /// </summary>
        [Fact]
        public void ModbusTemplateRegistersReadAreSavedBack()
        {
            byte[] channel = new byte[24];
            channel[0] = channel[21] = 1;
            bus.HoldOn(3, 6, 0x2F0A, channel);
            // A running counter, so registers are numbered across all tables rather than per
            // table.
            byte register = 0;
            foreach (int[] table in new[] { new[] { 1, 2 }, new[] { 2, 5 }, new[] { 3, 5 }, new[] { 4, 1 }, new[] { 5, 1 }, new[] { 6, 2 } })
                bus.HoldOn(3, 6, 0x2F0E, new byte[] { 1, (byte)table[0] }.Concat(Enumerable.Range(0, table[1]).SelectMany(i => new byte[] { 0, ++register, 0, (byte)i, 0 })).ToArray());
            OnHubForm("3-6\\Modbus module", 1076, 1312, frm =>
            {
                RENVETO_Modbus hm = (RENVETO_Modbus)Member(frm, "hm");
                // The save runs before any edit, so it sends back exactly what the form read when
                // it was shown.
                Call(frm, "btnSavePage1_Click");
                Call(frm, "btnRefreshPage1_Click");
                // Expects 32 bytes, a high byte 0 and a low byte r for each register r from 1 to
                // 16, in the order the tables were read.
                Assert.Equal(Enumerable.Range(1, 16).SelectMany(r => new byte[] { 0, (byte)r }), hm.ModbusDevice[0].RegisterList);
            });
        }

        [Fact]
        public void AdvancedGatewayWritesItsScenesAndLogicAndReadsThemBack()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1311))
            {
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1311);
                // Reads page 2 (scenes) first. Page 4 holds logic; both are saved and read below.
                RunGatewayRequest(0, 3, 1, 960, 2, 1311);
                ComboBox cbZone = (ComboBox)Member(frm, "cbZone");
                // Adds zone "2" and selects index 0; the read-back below looks for the scene under
                // zone 2.
                cbZone.Items.Add("2");
                cbZone.SelectedIndex = 0;
                // The add-scene button opens a modal dialog. WithDialog fills in the ID and name
                // and confirms it from inside that dialog's message loop.
                WithDialog<frmAddNewSceneForAdvGateway>(() => Call(frm, "btnAddScene_Click"), dialog =>
                {
                    ((NumericUpDown)Member(dialog, "numID")).Value = 7;
                    ((TextBox)Member(dialog, "txtName")).Text = "Evening";
                    Call(dialog, "btnOK_Click");
                });
                // This handler opens the same dialog type, but for a logic; the logic ID 5 and its
                // name are checked after the read.
                WithDialog<frmAddNewSceneForAdvGateway>(() => Call(frm, "button1_Click_1"), dialog =>
                {
                    ((NumericUpDown)Member(dialog, "numID")).Value = 5;
                    ((TextBox)Member(dialog, "txtName")).Text = "Night lights";
                    Call(dialog, "btnOK_Click");
                });
                // One save for page 2 and one for page 4, so the scene and the logic each go in
                // their own request.
                RunGatewayRequest(1, 3, 1, 960, 2, 1311);
                RunGatewayRequest(1, 3, 1, 960, 4, 1311);

                // Both lists are emptied so the Single lookups below only match entries that come
                // back from the two reads.
                gateway.scenesLists.fileNameList.Clear();
                gateway.logicLists.fileNameList.Clear();
                RunGatewayRequest(0, 3, 1, 960, 2, 1311);
                RunGatewayRequest(0, 3, 1, 960, 4, 1311);
                // Scenes are identified by zone and scene ID together, because other tests leave
                // their own scenes on the gateway.
                AdvanceGateway.UIDInfo scene = gateway.scenesLists.fileNameList.Single(p => p.myUIDInfo.bytZoneID == 2 && p.myUIDInfo.bytScenID == 7).myUIDInfo;
                Assert.Equal("Evening", scene.name);
                Assert.Equal(2, scene.bytZoneID);
                Assert.Equal(7, scene.bytScenID);
                AdvanceGateway.UIDInfo logic = gateway.logicLists.fileNameList.Single(p => p.myUIDInfo.intLogicID == 5).myUIDInfo;
                Assert.Equal("Night lights", logic.name);
                Assert.Equal(5, logic.intLogicID);
            }
        }

        [Fact]
        public void AdvancedGatewaySavesItsDriversAndPlaceAndReadsThemBack()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            int editMode = CsConst.MyEditMode;
            // Set before the form is built so its Shown handler runs its first read, as it does
            // when opened from the hub.
            CsConst.MyEditMode = 1;
            try
            {
                using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1321))
                {
                    AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1321);
                    // Shown, it reads its first tab; choosing the basic-information tab reads that one
                    // (the download dialog runs and closes itself) and shows the drivers.
                    frm.Show();
                    for (int i = 0; i < 20; i++) Application.DoEvents();
                    TabControl tabs = (TabControl)Member(frm, "tabControl1");
                    // Selecting this tab is what makes the form read the basic information and
                    // list the drivers.
                    tabs.SelectedTab = (TabPage)Member(frm, "tabPage3");
                    // The checked list sits inside a UserDriverList inside the grpDriver group
                    // box; each Single fails if the layout has more than one.
                    CheckedListBox drivers = ((GroupBox)Member(frm, "grpDriver")).Controls.OfType<UserDriverList>().Single().Controls.OfType<CheckedListBox>().Single();
                    // Ticks the item by its text; IndexOf returns −1 if there is no "knx" item,
                    // and then SetItemChecked throws.
                    drivers.SetItemChecked(drivers.Items.IndexOf("knx"), true);
                    ((TextBox)Member(frm, "txtJD")).Text = "114.5";
                    ((TextBox)Member(frm, "txtWD")).Text = "22.25";
                    // btnImport_Click saves the drivers and the two coordinates;
                    // btnGetAllDeviceList_Click reads them back.
                    Call(frm, "btnImport_Click");

                    gateway.driverList.Clear();
                    // Zeroes the stored coordinate bytes in place, keeping the array, so the read
                    // has to fill them again.
                    Array.Clear(gateway.arayJW, 0, gateway.arayJW.Length);
                    Call(frm, "btnGetAllDeviceList_Click");
                    // The read is expected to list "buspro" first and then "knx", even though only
                    // "knx" was ticked here.
                    Assert.Equal(new[] { "buspro", "knx" }, gateway.driverList);
                    Assert.Equal("114.5", ((TextBox)Member(frm, "txtJD")).Text);
                    Assert.Equal("22.25", ((TextBox)Member(frm, "txtWD")).Text);
                }
            }
            finally
            {
                CsConst.MyEditMode = editMode;
            }
        }

        [Fact]
        public void SixPortGatewaySavesAPortRangeAndReadsItBack()
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-2\\Six-port gateway", 4500, 1302))
                {
                    // Type 4500, dIndex 1302. The model shares the index with the form.
                    SixPortGateway gateway = RENVETOSysPF.FindDeviceModel<SixPortGateway>(1302);
                    // Shown, it reads its ports through the download dialog, which closes itself.
                    frm.Show();
                    for (int i = 0; i < 20; i++) Application.DoEvents();
                    DataGridView ports = (DataGridView)Member(frm, "dgvPortSetting");
                    // Ports 2 and 6 get their ranges (no row selected: an edit is copied to the selected rows).
                    string[] port1 = { ports[1, 0].Value.ToString(), ports[2, 0].Value.ToString() };
                    ports.ClearSelection();
                    // Row 1 is port 2 (5 to 60) and row 5 is port 6, which gets 70 to 80.
                    ports[1, 1].Value = "5";
                    ports[2, 1].Value = "60";
                    ports[1, 5].Value = "70";
                    ports[2, 5].Value = "80";
                    Call(frm, "btnSave1_Click");

                    // Zeroes the model's port 2 range so the assertions depend on the refresh.
                    gateway.mySinglePortGateway[1].bStartDeviceNum = 0;
                    gateway.mySinglePortGateway[1].bEndDeviceNum = 0;
                    Call(frm, "btnRef1_Click");
                    // The grid's row 1 maps to mySinglePortGateway[1], so the values typed there
                    // come back in the model as 5 and 60.
                    Assert.Equal(5, gateway.mySinglePortGateway[1].bStartDeviceNum);
                    Assert.Equal(60, gateway.mySinglePortGateway[1].bEndDeviceNum);
                    Assert.Equal("60", ports[2, 1].Value.ToString());
                    Assert.Equal(80, gateway.mySinglePortGateway[5].bEndDeviceNum);
                    // Filling the grid leaves port 1 as it was (Mono copied each row into it).
                    Assert.Equal(port1, new[] { ports[1, 0].Value.ToString(), ports[2, 0].Value.ToString() });
                    // The model's port 1 end must still match the grid's original text.
                    Assert.Equal(port1[1], gateway.mySinglePortGateway[0].bEndDeviceNum.ToString());
                }
            }
            finally
            {
                CsConst.MyEditMode = editMode;
            }
        }

        [Fact]
        public void SixPortGatewayFilterReadShowsWhatThePortHolds()
        {
            OnHubForm("3-2\\Six-port gateway", 4500, 1303, frm =>
            {
                SixPortGateway gateway = RENVETOSysPF.FindDeviceModel<SixPortGateway>(1303);
                TabControl tabs = (TabControl)Member(frm, "tabSixPortGateway");
                // Selecting the filter tab triggers its read; the DoEvents passes below let it
                // finish before the grid is touched.
                tabs.SelectedTab = (TabPage)Member(frm, "tabFilterSetting");
                for (int i = 0; i < 20; i++) Application.DoEvents();
                DataGridView filters = (DataGridView)Member(frm, "dgvFilterSetting");
                // No row selected: an edit is copied to the selected rows.
                filters.ClearSelection();
                // Row 0 gets "12" and "1234", and row 1 gets "34" and "ABCD", in columns 1 and 2.
                filters[1, 0].Value = "12";
                filters[2, 0].Value = "1234";
                filters[1, 1].Value = "34";
                filters[2, 1].Value = "ABCD";
                Call(frm, "btnSave1_Click");

                // A change made after the save; the refresh must replace "77" with the saved "12".
                filters[1, 0].Value = "77";
                Call(frm, "btnRef1_Click");
                Assert.Equal("12", filters[1, 0].Value.ToString());
                Assert.Equal("ABCD", filters[2, 1].Value.ToString());
                // The port read stands once, so a Save writes its filters once.
                Assert.Single(gateway.myFilterInfos.Where(p => p.bPort == 0));
            });
        }

        /// <summary>The All filter box of a filter row, ticked and cleared again, reads back cleared.</summary>
        [Fact]
        public void SixPortGatewayAllFilterClearedReadsBackCleared()
        {
            OnHubForm("3-2\\Six-port gateway", 4500, 1304, frm =>
            {
                ((TabControl)Member(frm, "tabSixPortGateway")).SelectedTab = (TabPage)Member(frm, "tabFilterSetting");
                for (int i = 0; i < 20; i++) Application.DoEvents();
                DataGridView filters = (DataGridView)Member(frm, "dgvFilterSetting");
                filters.ClearSelection();
                // Ticking the All box in column 3 of row 2 is expected to set column 1 to 255 at
                // once.
                filters[3, 2].Value = true;
                Assert.Equal("255", filters[1, 2].Value.ToString());
                // Cleared again before the save, so what gets saved is the cleared box and not the
                // 255 it set.
                filters[3, 2].Value = false;
                Call(frm, "btnSave1_Click");

                Call(frm, "btnRef1_Click");
                // Column 3 holds a bool, so the cast fails the test if the read leaves the cell
                // empty.
                Assert.False((bool)filters[3, 2].Value);
            });
        }

        [Fact]
        public void AdvancedGatewaySavesItsWirelessSettingsAndReadsThemBack()
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1331))
                {
                    AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1331);
                    ((ComboBox)Member(frm, "cboCF")).SelectedIndex = 1;
                    ((ComboBox)Member(frm, "cboChn")).SelectedIndex = 7;
                    ((TextBox)Member(frm, "tbPSK")).Text = "HomeKey123";
                    // Sends the frequency index, channel index and key typed in the three boxes.
                    Call(frm, "btnModify_Click");

                    // Zeroes frequency, channel and a fresh sixteen-byte key, and clears the box,
                    // so the values checked below have to come from btnRead_Click.
                    gateway.bytCFre = 0;
                    gateway.bytChns = 0;
                    gateway.bytPWD = new byte[16];
                    ((TextBox)Member(frm, "tbPSK")).Text = "";
                    Call(frm, "btnRead_Click");
                    Assert.Equal(1, gateway.bytCFre);
                    Assert.Equal(7, gateway.bytChns);
                    Assert.Equal(7, ((ComboBox)Member(frm, "cboChn")).SelectedIndex);
                    // The key comes back as text, taken from the bytes the read stored.
                    Assert.Equal("HomeKey123", ((TextBox)Member(frm, "tbPSK")).Text);

                    // Public channel entered, then setup mode: each read back as the gateway's state.
                    Call(frm, "btnEnterMode_Click");
                    // Each mode button's Tag becomes 1 once the gateway confirms that mode, and
                    // the state label shows the INI text for it (key "01232" here, "01234" for
                    // setup).
                    Assert.Equal(1, Convert.ToInt32(((Button)Member(frm, "btnEnterMode")).Tag));
                    Assert.Equal(CsConst.mstrINIDefault.IniReadValue("public", "01232", ""), ((Label)Member(frm, "lbRfState")).Text);
                    Call(frm, "btnSetupMode_Click");
                    Assert.Equal(1, Convert.ToInt32(((Button)Member(frm, "btnSetupMode")).Tag));
                    Assert.Equal(CsConst.mstrINIDefault.IniReadValue("public", "01234", ""), ((Label)Member(frm, "lbRfState")).Text);
                    // Switching modes must not change the channel read earlier.
                    Assert.Equal(7, gateway.bytChns);
                }
            }
            finally
            {
                CsConst.MyEditMode = editMode;
            }
        }

        [Fact]
        public void AdvancedGatewayFileOfSeveralPartsComesBackWhole()
        {
            string folder = Path.Combine(Application.StartupPath, "uidFileList");
            Directory.CreateDirectory(folder);
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1341))
            {
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1341);
                RunGatewayRequest(0, 3, 1, 960, 1, 1341);
                // isSave is set to true on this device, unlike the devices built by
                // TwoChannelDimmer.
                AdvanceGateway.UIDInfo info = new AdvanceGateway.UIDInfo { module = "", name = "Long relay", isSave = true, objects = new List<AdvanceGateway.UIDObjectInfo>() };
                info.strUID = "10010114";
                // Forty channels make the JSON large enough to need several parts.
                for (int j = 1; j <= 40; j++)
                {
                    AdvanceGateway.FunctionInfo function = new AdvanceGateway.FunctionInfo { attr = new AdvanceGateway.attrInfo { type = "int", maxValue = 100 } };
                    // The sid for j = 40 is "10010114" + "01" + "00" + "0028". The last assertion
                    // checks this value.
                    function.sid = "10010114" + "01" + "00" + j.ToString("X4");
                    info.objects.Add(new AdvanceGateway.UIDObjectInfo { name = "Channel-" + j, type = "DimmerDevice", function = new List<AdvanceGateway.FunctionInfo> { function } });
                }
                gateway.deviceLists.fileNameList.Add(new AdvanceGateway.DeviceFileInfo { myUIDInfo = info });
                RunGatewayRequest(1, 3, 1, 960, 1, 1341);
                // Three parts and a short last one (the gateway asks for at most 1024 bytes).
                long size = new FileInfo(Path.Combine(folder, "10010114.json")).Length;
                // Over 2048 bytes and not a multiple of 1024 means at least two full parts and
                // then a short one; a 2500-byte file, for example, splits as 1024, 1024 and 452.
                Assert.True(size > 2048 && size % 1024 != 0, "file of " + size + " bytes");

                gateway.deviceLists.fileNameList.Clear();
                RunGatewayRequest(0, 3, 1, 960, 1, 1341);
                AdvanceGateway.UIDInfo read = gateway.deviceLists.fileNameList.Single(p => p.myUIDInfo.strUID == "10010114").myUIDInfo;
                Assert.Equal(40, read.objects.Count);
                Assert.Equal("Channel-40", read.objects[39].name);
                // j = 40 is "0028" in four hex digits, so the expected sid is the UID, then "01",
                // "00" and "0028".
                Assert.Equal("10010114010000" + "28", read.objects[39].function[0].sid);
            }
        }

        [Fact]
        public void AdvancedGatewaySavesALogicTimeListAndReadsItBack()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1351))
            {
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1351);
                // Page 4 is the logic page. The logic is added first, then the time is added to
                // it.
                RunGatewayRequest(0, 3, 1, 960, 4, 1351);
                WithDialog<frmAddNewSceneForAdvGateway>(() => Call(frm, "button1_Click_1"), dialog =>
                {
                    ((NumericUpDown)Member(dialog, "numID")).Value = 9;
                    ((TextBox)Member(dialog, "txtName")).Text = "Morning";
                    Call(dialog, "btnOK_Click");
                });
                WithDialog<FrmAddNewTime>(() => Call(frm, "btnAddTime_Click"), dialog =>
                {
                    ((DateTimePicker)Member(dialog, "dtpTime")).Value = DateTime.Today.AddHours(18).AddMinutes(30);
                    Call(dialog, "btnOK_Click");
                });
                RunGatewayRequest(1, 3, 1, 960, 4, 1351);

                gateway.logicLists.fileNameList.Clear();
                RunGatewayRequest(0, 3, 1, 960, 4, 1351);
                AdvanceGateway.UIDInfo logic = gateway.logicLists.fileNameList.Single(p => p.myUIDInfo.intLogicID == 9).myUIDInfo;
                // The logic's time list must hold exactly that one entry.
                Assert.Equal(new[] { "18:30:00" }, logic.time);
            }
        }

        [Fact]
        public void AdvancedGatewayLogicTriggerTickedIsReadBack()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1352))
            {
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1352);
                RunGatewayRequest(0, 3, 1, 960, 4, 1352);
                WithDialog<frmAddNewSceneForAdvGateway>(() => Call(frm, "button1_Click_1"), dialog =>
                {
                    ((NumericUpDown)Member(dialog, "numID")).Value = 13;
                    ((TextBox)Member(dialog, "txtName")).Text = "Doorbell";
                    Call(dialog, "btnOK_Click");
                });
                // The box ticked stores trigger false for the new logic.
                ((CheckBox)Member(frm, "chbTriggle")).Checked = true;
                // A single save of page 4 carries the new logic together with the trigger setting.
                RunGatewayRequest(1, 3, 1, 960, 4, 1352);

                gateway.logicLists.fileNameList.Clear();
                RunGatewayRequest(0, 3, 1, 960, 4, 1352);
                // Looked up by logic ID 13. The file must come back with trigger false, as the
                // comment above says.
                Assert.False(gateway.logicLists.fileNameList.Single(p => p.myUIDInfo.intLogicID == 13).myUIDInfo.param.trigger);
            }
        }

        [Fact]
        public void AdvancedGatewayBindsADeviceToASceneAndReadsItBack()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1361))
            {
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1361);
                RunGatewayRequest(0, 3, 1, 960, 2, 1361);
                // Two channels with sids "…0001" and "…0002". The binding test picks the second
                // one.
                AdvanceGateway.UIDInfo device = TwoChannelDimmer("10010320", "Lobby dimmer");
                // Added to the model directly, without an upload, so the bind dialog can list it
                // as an online device.
                gateway.deviceLists.fileNameList.Add(new AdvanceGateway.DeviceFileInfo { myUIDInfo = device });
                ComboBox cbZone = (ComboBox)Member(frm, "cbZone");
                cbZone.Items.Add("4");
                // Zone "4" is selected by value; the scene is looked up later by zone 4 and ID 3.
                cbZone.SelectedItem = "4";
                WithDialog<frmAddNewSceneForAdvGateway>(() => Call(frm, "btnAddScene_Click"), dialog =>
                {
                    ((NumericUpDown)Member(dialog, "numID")).Value = 3;
                    ((TextBox)Member(dialog, "txtName")).Text = "Lobby scene";
                    Call(dialog, "btnOK_Click");
                });
                DataGridView scenes = (DataGridView)Member(frm, "dgvScenes");
                // Selecting the scene's row tells the form which scene the bind dialog adds to.
                // Column 2 holds the name and column 1 is the cell made current.
                scenes.CurrentCell = scenes.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[2].Value.ToString() == "Lobby scene").Cells[1];

                string sid = null;
                WithDialog<FrmBindGatewayDevice>(() => Call(frm, "btnAddDeviceToScene_Click"), dialog =>
                {
                    DataGridView online = (DataGridView)Member(dialog, "dgOnline");
                    // The dialog fills its online list after it opens, so the test waits until
                    // column 4 shows the device's UID.
                    WaitFor(() => online.Rows.Cast<DataGridViewRow>().Any(r => r.Cells[4].Value.ToString() == "10010320"));
                    // Choosing the device loads its channels into the scene table; the wait below
                    // expects its two channels.
                    online.CurrentCell = online.Rows.Cast<DataGridViewRow>().First(r => r.Cells[4].Value.ToString() == "10010320").Cells[0];
                    AdvGatewaySceneTable table = (AdvGatewaySceneTable)Member(dialog, "myScene");
                    WaitFor(() => table.dgvTable.RowCount == 2);
                    // Column 0 ticks the row to bind. The value has four comma-separated parts,
                    // and the read-back expects the last one, 80, as the object's value.
                    table.dgvTable[0, 1].Value = true;
                    table.dgvTable[table.ValueIndex, 1].Value = "0,0,0,80";
                    sid = table.dgvTable[table.SidIndex, 1].Value.ToString();
                    Call(dialog, "btnBind_Click");
                    Call(dialog, "btnClose_Click");
                });
                // The sid of row 1, the device's second channel: the UID, "01", "01" and "0002".
                Assert.Equal("1001032001010002", sid);
                RunGatewayRequest(1, 3, 1, 960, 2, 1361);

                gateway.scenesLists.fileNameList.Clear();
                RunGatewayRequest(0, 3, 1, 960, 2, 1361);
                AdvanceGateway.UIDInfo scene = gateway.scenesLists.fileNameList.Single(p => p.myUIDInfo.bytZoneID == 4 && p.myUIDInfo.bytScenID == 3).myUIDInfo;
                // The scene must hold exactly the one ticked channel, so an unticked row that was
                // bound as well would fail here.
                AdvanceGateway.UIDObjectInfo bound = scene.objects.Single();
                Assert.Equal(sid, bound.sid);
                Assert.Equal(80, bound.value);
            }
        }

        /// <summary>
        /// A logic with 7 of its 8 inputs bound takes the 8th (frmGateway opens the dialog with the
        /// cap of 8 and the count of inputs shown).
        /// </summary>
        [Fact]
        public void AdvancedGatewayBindsTheLastInputALogicTakes()
        {
            AdvanceGateway gateway = new AdvanceGateway();
            // Fresh lists, so this model holds only what the test adds, and no form or read is
            // involved.
            gateway.deviceLists.fileNameList = new List<AdvanceGateway.DeviceFileInfo>();
            gateway.logicLists.fileNameList = new List<AdvanceGateway.DeviceFileInfo>();
            AdvanceGateway.UIDInfo device = new AdvanceGateway.UIDInfo { module = "", name = "Porch dimmer", objects = new List<AdvanceGateway.UIDObjectInfo>() };
            device.strUID = "10010330";
            AdvanceGateway.FunctionInfo function = new AdvanceGateway.FunctionInfo { attr = new AdvanceGateway.attrInfo { type = "int", maxValue = 100 } };
            // The device's single channel, with sid "1001033001010001".
            function.sid = "10010330" + "01" + "01" + "0001";
            device.objects.Add(new AdvanceGateway.UIDObjectInfo { name = "Channel-1", type = "DimmerDevice", function = new List<AdvanceGateway.FunctionInfo> { function } });
            gateway.deviceLists.fileNameList.Add(new AdvanceGateway.DeviceFileInfo { myUIDInfo = device });
            AdvanceGateway.UIDInfo logic = new AdvanceGateway.UIDInfo { name = "Porch", input = new List<AdvanceGateway.myinput>() };
            // Seven inputs with sids "1001033101010001" to "1001033101010007". None equals the
            // device channel's sid, so the new input cannot be counted as one already present.
            for (int j = 1; j <= 7; j++) logic.input.Add(new AdvanceGateway.myinput { sid = "1001033101010" + j.ToString("X3") });
            gateway.logicLists.fileNameList.Add(new AdvanceGateway.DeviceFileInfo { myUIDInfo = logic });

            // Closes every visible message box every 100 ms, so any box the bind shows cannot
            // block the modal dialog and the test.
            using (Timer refusal = new Timer { Interval = 100 })
            using (FrmBindGatewayDevice bind = new FrmBindGatewayDevice(0, gateway, 0, 0, true, 8, logic.input.Count))
            {
                refusal.Tick += (o, e) =>
                {
                    // The list is copied with ToList before any box is closed, so closing forms
                    // does not change OpenForms while it is being enumerated.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList()) box.Close();
                };
                refusal.Start();
                WithDialog<FrmBindGatewayDevice>(() => bind.ShowDialog(), dialog =>
                {
                    AdvGatewaySceneTable table = (AdvGatewaySceneTable)Member(dialog, "myScene");
                    // A device with one channel gives a table of one row.
                    WaitFor(() => table.dgvTable.RowCount == 1);
                    table.dgvTable[0, 0].Value = true;
                    table.dgvTable[table.ValueIndex, 0].Value = "0,0,0,50";
                    Call(dialog, "btnBind_Click");
                    Call(dialog, "btnClose_Click");
                });
            }
            // Seven inputs plus the one just bound gives the cap of 8.
            Assert.Equal(8, logic.input.Count);
            // The new input's sid is the device channel's sid, "1001033001010001".
            Assert.Contains(logic.input, i => i.sid == function.sid);
        }

        /// <summary>
        /// Of two ticked rows bound to a logic's inputs, the one whose value is not four bytes is
        /// told of; the other is bound.
        /// </summary>
        [Fact]
        public void AdvancedGatewayBindTellsOfAValueThatIsNotFourBytes()
        {
            AdvanceGateway gateway = new AdvanceGateway();
            gateway.deviceLists.fileNameList = new List<AdvanceGateway.DeviceFileInfo>();
            gateway.logicLists.fileNameList = new List<AdvanceGateway.DeviceFileInfo>();
            AdvanceGateway.UIDInfo device = TwoChannelDimmer("10010340", "Hall dimmer");
            gateway.deviceLists.fileNameList.Add(new AdvanceGateway.DeviceFileInfo { myUIDInfo = device });
            AdvanceGateway.UIDInfo logic = new AdvanceGateway.UIDInfo { name = "Hall", input = new List<AdvanceGateway.myinput>() };
            gateway.logicLists.fileNameList.Add(new AdvanceGateway.DeviceFileInfo { myUIDInfo = logic });

            // Each message box seen is recorded once. A box still open at the next tick is not
            // counted again.
            HashSet<Form> boxes = new HashSet<Form>();
            string good = null;
            using (Timer answer = new Timer { Interval = 100 })
            using (FrmBindGatewayDevice bind = new FrmBindGatewayDevice(0, gateway, 0, 0, true, 8, 0))
            {
                answer.Tick += (o, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                        if (boxes.Add(box)) box.Close();
                };
                answer.Start();
                WithDialog<FrmBindGatewayDevice>(() => bind.ShowDialog(), dialog =>
                {
                    AdvGatewaySceneTable table = (AdvGatewaySceneTable)Member(dialog, "myScene");
                    WaitFor(() => table.dgvTable.RowCount == 2);
                    table.dgvTable[0, 0].Value = true;
                    // "50" has one part instead of four, so this row should bring up the message.
                    // Row 1's "0,0,0,50" should be bound.
                    table.dgvTable[table.ValueIndex, 0].Value = "50";
                    table.dgvTable[0, 1].Value = true;
                    table.dgvTable[table.ValueIndex, 1].Value = "0,0,0,50";
                    good = table.dgvTable[table.SidIndex, 1].Value.ToString();
                    Call(dialog, "btnBind_Click");
                    Call(dialog, "btnClose_Click");
                });
            }
            // Exactly one distinct box was shown, the one for row 0.
            Assert.Single(boxes);
            // Only row 1's sid reached the logic's inputs, and row 0 added nothing.
            Assert.Equal(new[] { good }, logic.input.Select(i => i.sid).ToArray());
        }

        [Fact]
        public void PCTimeOfTheAdvancedGatewayAndTheMeterIsSavedAndReadBack()
        {
            // Two forms of different device types use the same handlers and controls. The using
            // inside the loop disposes each one after its checks.
            foreach (Form frm in new[] { RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1371),
                RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-4\\Electric meter", 895, 1372) })
                using (frm)
                {
                    Call(frm, "btnPC_Click");
                    // Sunday is day 0, so on a Sunday the label must show the INI value for key
                    // "00750".
                    Assert.Equal(CsConst.mstrINIDefault.IniReadValue("Public", "0075" + (int)DateTime.Today.DayOfWeek, ""), ((Label)Member(frm, "lbWeek")).Text);
                    Call(frm, "btnSaveSysTime_Click");
                    DateTimePicker date = (DateTimePicker)Member(frm, "DatePicker");
                    // An unrelated earlier date is set so the read has to bring back today.
                    date.Value = new DateTime(2001, 2, 3);
                    Call(frm, "btnReadSysTime_Click");
                    // Only the date is compared; the time of day can shift between the save and
                    // the read.
                    Assert.Equal(DateTime.Today, date.Value.Date);
                }
        }

        [Fact]
        public void AdvancedGatewayKeepsEachAddedLogicUnderItsOwnNameAndID()
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            OnHubForm("3-1\\Advanced gateway", 960, 1376, frm =>
            {
                // The model is taken after OnHubForm has shown the form, since its first read runs
                // then.
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1376);
                // Shown, then the logic tab, which reads the gateway's logic (the download dialog closes itself).
                ((TabControl)Member(frm, "tabControl1")).SelectedTab = (TabPage)Member(frm, "tabPage4");
                // The IDs 21 and 512 are added one after the other. 512 does not fit in a byte,
                // and the checks below look for it unchanged.
                foreach (var logic in new[] { Tuple.Create(21, "Porch"), Tuple.Create(512, "Garden") })
                    WithDialog<frmAddNewSceneForAdvGateway>(() => Call(frm, "button1_Click_1"), dialog =>
                    {
                        ((NumericUpDown)Member(dialog, "numID")).Value = logic.Item1;
                        ((TextBox)Member(dialog, "txtName")).Text = logic.Item2;
                        Call(dialog, "btnOK_Click");
                    });
                DataGridView rows = (DataGridView)Member(frm, "dgvLogic");
                // Returns the ID text from column 1 of every row whose name in column 2 matches.
                // An array with a single element means the name appears once, under its own ID.
                Func<string, string[]> row = name => rows.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[2].Value.ToString() == name)
                    .Select(r => r.Cells[1].Value.ToString()).ToArray();
                Assert.Equal(new[] { "21" }, row("Porch"));
                Assert.Equal(new[] { "512" }, row("Garden"));
                // Saves the logic; the list is then emptied and read again with
                // btnGetAllDeviceList_Click.
                Call(frm, "btnImport_Click");

                gateway.logicLists.fileNameList.Clear();
                Call(frm, "btnGetAllDeviceList_Click");
                Assert.Equal("Porch", gateway.logicLists.fileNameList.Single(p => p.myUIDInfo.intLogicID == 21).myUIDInfo.name);
                Assert.Equal("Garden", gateway.logicLists.fileNameList.Single(p => p.myUIDInfo.intLogicID == 512).myUIDInfo.name);
                // The grid, refilled by the read, must still show each name once with its own ID.
                Assert.Equal(new[] { "21" }, row("Porch"));
                Assert.Equal(new[] { "512" }, row("Garden"));
            });
        }

        [Fact]
        public void IRACCReadsTheTypedNumberOfACsAndSavesTheirRemarks()
        {
            OnHubForm("3-5\\IR AC", 980, 1373, frm =>
            {
                IRACC iracc = RENVETOSysPF.FindDeviceModel<IRACC>(1373);
                DataGridView acs = (DataGridView)Member(frm, "dgvAC");
                ((TextBox)Member(frm, "txtCount")).Text = "2";
                Call(frm, "btnACCount_Click");
                Assert.Equal(2, acs.RowCount);
                // No row selected: an edit is copied to the selected rows.
                acs.ClearSelection();
                acs[1, 0].Value = "Office";
                acs[1, 1].Value = "Lobby";
                // Saves the remarks typed in column 1 of both rows.
                Call(frm, "btnSave8_Click");

                // Emptying the AC list makes the second btnACCount_Click rebuild the rows from a
                // fresh read.
                iracc.myAC.Clear();
                Call(frm, "btnACCount_Click");
                Assert.Equal(new[] { "Office", "Lobby" }, acs.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                // The model's Count must also come back as 2, the number typed in txtCount.
                Assert.Equal(2, iracc.Count);
            });
        }

        [Fact]
        public void EnergyModuleModbusPageShowsItsSettingsAndSavesThem()
        {
            OnHubForm("3-3\\Energy module", 4700, 1374, frm =>
            {
                // The handler is private, so it is fetched with NonPublic. The value passed as
                // sender chooses the page; 2 is used for the Modbus page.
                MethodInfo page = frm.GetType().GetMethod("temp_UserControlClick", BindingFlags.Instance | BindingFlags.NonPublic);
                page.Invoke(frm, new object[] { 2, EventArgs.Empty });
                System.Windows.Forms.Panel panel = (System.Windows.Forms.Panel)Member(frm, "p2");
                // Looks up a private control inside the UserControlEnergyBasicInfo on panel p2
                // each time, so it always works against the control currently there.
                Func<string, Control> editor = name => (Control)Member(panel.Controls.OfType<UserControlEnergyBasicInfo>().Single(), name);
                for (int i = 0; i < 20; i++) Application.DoEvents();
                // Each editor lies inside the panel the form gives the page.
                foreach (string name in new[] { "cbRate", "cbBit", "nudPollingTime" })
                {
                    Control c = editor(name);
                    // The control's client area is converted to screen coordinates and then to the
                    // panel's coordinates. Its bottom edge must not go past the panel's visible
                    // height.
                    Assert.True(panel.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Bottom <= panel.ClientSize.Height, name + " below the panel");
                }
                ((ComboBox)editor("cbRate")).SelectedIndex = 3;
                ((ComboBox)editor("cbBit")).SelectedIndex = 2;
                ((NumericUpDown)editor("nudPollingTime")).Value = 25;
                // Rate index 3, parity index 2 and polling time 25 are saved together by the
                // form's page button.
                Call(frm, "btnSavePage1_Click");

                Call(frm, "btnRefreshPage1_Click");
                Assert.Equal(3, ((ComboBox)editor("cbRate")).SelectedIndex);
                Assert.Equal(2, ((ComboBox)editor("cbBit")).SelectedIndex);
                Assert.Equal(25, ((NumericUpDown)editor("nudPollingTime")).Value);
            });
        }

        [Fact]
        public void EnergyModuleAlarmThresholdAndTargetEditedAreSavedAndReadBack()
        {
            // Local channel 1 enabled (the channel enable read 0x3593).
            bus.HoldOn(3, 3, 0x3593, 1);
            // A model of its own (the other energy tests' 1374 may already hold their channels).
            OnHubForm("3-3\\Energy module", 4700, 1377, frm =>
            {
                MethodInfo page = frm.GetType().GetMethod("temp_UserControlClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // Fetched again whenever needed, because the page control and the targets view can
                // be rebuilt when the page is shown again.
                Func<TargetsView> overload = () =>
                {
                    // The overload column (10) of channel 1 clicked: its 20 targets shown.
                    UserControlEnergyParamSetting setting = ((System.Windows.Forms.Panel)Member(frm, "p3")).Controls.OfType<UserControlEnergyParamSetting>().Single();
                    DataGridView channels = (DataGridView)Member(setting, "dgvChannel");
                    // Sets the current cell and then calls the click handler directly, since the
                    // handler reads from its event arguments and the grid.
                    channels.CurrentCell = channels[10, 0];
                    setting.GetType().GetMethod("dgvChannel_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setting, new object[] { channels, new DataGridViewCellEventArgs(10, 0) });
                    return ((System.Windows.Forms.Panel)Member(frm, "plTarget")).Controls.OfType<TargetsView>().Single();
                };
                // Sender 1 shows the Local page. The overload column of channel 1 needs the
                // channel enabled, which HoldOn set above.
                page.Invoke(frm, new object[] { 1, EventArgs.Empty });
                TargetsView view = overload();
                DataGridView grid = view.dgvTarget;
                grid.CurrentCell = grid[1, 2];
                // Clicking row 2 loads its subnet and device into the text boxes for editing.
                view.dgvTarget_CellClick(grid, new DataGridViewCellEventArgs(1, 2));
                ((TextBox)Member(view, "txtSub")).Text = "1";
                ((TextBox)Member(view, "txtDev")).Text = "10";
                view.cbControlType.SelectedIndex = 1;
                // The type is kept as text, since the grid shows the control type by name.
                string type = view.cbControlType.Text;
                grid[4, 2].Value = "5";
                // The overload threshold typed in the form's Alarm Preset box.
                frm.Controls.Find("tbPreset", true).Single().Text = "1500";
                // One page save writes the Local page, including the preset and the overload
                // targets.
                Call(frm, "btnSavePage1_Click");

                Call(frm, "btnRefreshPage1_Click");
                // The refresh rebuilds the page, so the grid is taken again from a fresh overload
                // click.
                grid = overload().dgvTarget;
                Assert.Equal("1500", frm.Controls.Find("tbPreset", true).Single().Text);
                // Columns 1 to 4 of row 2: subnet "1", device "10", the chosen type and "5" in
                // column 4.
                Assert.Equal(new[] { "1", "10", type, "5" }, new[] { 1, 2, 3, 4 }.Select(c => grid[c, 2].Value.ToString()));
                // Row 1 was not edited, so its device column must still read "0".
                Assert.Equal("0", grid[2, 1].Value.ToString());
            });
        }

        [Fact]
        public void ElectricMeterLogicTrueTargetsAreSavedAndReadBack()
        {
            OnHubForm("3-4\\Electric meter", 895, 1375, frm =>
            {
                TabControl tabs = (TabControl)Member(frm, "tabDigitalElectricMeter");
                tabs.SelectedTab = (TabPage)Member(frm, "tabLogic");
                DataGridView logics = (DataGridView)Member(frm, "dgvLogic");
                logics.CurrentCell = logics[1, 2];
                // The True button opens a FrmTargetFor12In1 for the selected logic row (2). The
                // newest one open is the one it just made.
                Call(frm, "btnTure_Click");
                using (FrmTargetFor12In1 targets = Application.OpenForms.OfType<FrmTargetFor12In1>().Last())
                {
                    TargetsView view = (TargetsView)Member(targets, "myTargetsView");
                    DataGridView grid = (DataGridView)Member(view, "dgvTarget");
                    string type = ((ComboBox)Member(view, "cbControlType")).Items[1].ToString();
                    foreach (byte dev in new byte[] { 10, 11 })
                    {
                        // Each press of add appends a row; the new row is the last one.
                        Call(view, "tsbAdd_Click");
                        int r = grid.RowCount - 1;
                        grid[1, r].Value = "1";
                        grid[2, r].Value = dev.ToString();
                        grid[3, r].Value = type;
                        // Columns 4 to 7 get c + dev: device 10 gets 14 to 17, device 11 gets 15
                        // to 18.
                        for (int c = 4; c <= 7; c++) grid[c, r].Value = (c + dev).ToString();
                    }
                    Call(targets, "btnSave_Click");

                    DigitalElectricMeterData meter = (DigitalElectricMeterData)Member(frm, "oDigitalElectricMeter");
                    // The model's targets and the grid are both cleared so that what is read back
                    // can only come from the read.
                    meter.myLogicInfo[2].TrueTargets.Clear();
                    grid.Rows.Clear();
                    Call(targets, "btnRead_Click");
                    var read = meter.myLogicInfo[2].TrueTargets;
                    Assert.Equal(new byte[] { 10, 11 }, read.Take(2).Select(t => t.DeviceID));
                    Assert.Equal(new byte[] { 1, 1 }, read.Take(2).Select(t => t.SubnetID));
                    // Device 11's first parameter, 4 + 11 = 15.
                    Assert.Equal(15, read[1].Param1);
                    Assert.Equal(type, grid[3, 1].Value.ToString());
                    // The targets went to logic row 2 only, so logic 3 must stay empty.
                    Assert.Empty(meter.myLogicInfo[3].TrueTargets);
                }
            });
        }

        /// <summary>A logic of some weekdays clicked, then one of any day: only "any day" is ticked.</summary>
        [Fact]
        public void ElectricMeterLogicShowsTheWeekdaysOfTheRowClicked()
        {
            OnHubForm("3-4\\Electric meter", 895, 1377, frm =>
            {
                TabControl tabs = (TabControl)Member(frm, "tabDigitalElectricMeter");
                tabs.SelectedTab = (TabPage)Member(frm, "tabLogic");
                DigitalElectricMeterData meter = (DigitalElectricMeterData)Member(frm, "oDigitalElectricMeter");
                // The check boxes are named after the bit positions of bytWeek. 0x51 has bits 0, 4
                // and 6 set, which matches chkb0, chkb4 and chkb6.
                meter.myLogicCondition[0].bytWeek = 0x51;   // Sunday, Thursday and Saturday
                meter.myLogicCondition[1].bytWeek = 0;      // any day
                MethodInfo click = frm.GetType().GetMethod("dgvLogic_CellClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // Column 1 of row 0; the handler reads the condition for that row.
                click.Invoke(frm, new object[] { Member(frm, "dgvLogic"), new DataGridViewCellEventArgs(1, 0) });
                Assert.True(((CheckBox)Member(frm, "chkb4")).Checked);
                click.Invoke(frm, new object[] { Member(frm, "dgvLogic"), new DataGridViewCellEventArgs(1, 1) });
                // The box ticked from row 0 must be cleared, and only chkb255 ticked, because row
                // 1's bytWeek is zero.
                Assert.Equal(new[] { false, false, false, true },
                    new[] { "chkb0", "chkb4", "chkb6", "chkb255" }.Select(n => ((CheckBox)Member(frm, n)).Checked));
            });
        }

        [Fact]
        public void ElectricMeterSavesAnAlarmLogicAndReadsItBack()
        {
            DigitalElectricMeterData meter = new DigitalElectricMeterData();
            // Reads every logic first so the save below starts from what the meter holds.
            Assert.True(meter.ReadLogic(3, 4, 895));
            meter.myLogicInfo[2].Enable = 1;
            meter.myLogicInfo[2].Remark = "Over voltage";
            meter.myLogicCondition[2].isAPhaseV = true;
            meter.myLogicCondition[2].intAV1 = 2400;
            meter.myLogicCondition[2].TrueDelay = 90;
            // Saves only logic index 2. The following ReadLogic reads all of them again into the
            // same model.
            Assert.True(meter.SaveLogic(3, 4, 895, 2));

            Assert.True(meter.ReadLogic(3, 4, 895));
            Assert.Equal(1, meter.myLogicInfo[2].Enable);
            Assert.Equal("Over voltage", meter.myLogicInfo[2].Remark);
            Assert.True(meter.myLogicCondition[2].isAPhaseV);
            // The phase voltage threshold comes back as 2400, the value set before the save.
            Assert.Equal(2400, meter.myLogicCondition[2].intAV1);
            Assert.Equal(90, meter.myLogicCondition[2].TrueDelay);
        }

        [Fact]
        public void EnergyModuleReadsTheFourAlarmThresholdsOfAChannel()
        {
            // What the module holds for Modbus channel 1: count, then each threshold after a gap byte.
            bus.HoldOn(3, 3, 0x3597, EnergyType.Modbus, 1, 4, 0, 0, 100, 0, 0, 200, 0, 0x01, 0x2C, 0, 0x01, 0x90);
            EnergyModule em = new EnergyModule();
            // Builds the channel structures first, so the read has an entry in oModbus to fill.
            em.LoadChanneltoEnergyStruct();
            Assert.True(em.ReadEachChannelAlarmPreset(new byte[] { EnergyType.Modbus, 1 }, EnergyType.Modbus, 3, 3, 0));
            // Channel 1 goes in oModbus[0]; channel n uses index n − 1.
            var preset = em.oModbus[0].channelInfo.alarmPreset;
            Assert.Equal(new[] { 100, 200, 300, 400 }, new[] { preset.iAlarmValue1, preset.iAlarmValue2, preset.iAlarmValue3, preset.iAlarmValue4 });
        }

        /// <summary>
        /// Energy module, Local page: a channel added from the grid's channel list and ticked as
        /// enabled is saved with the page and shown again after Refresh, with the remark typed last.
        /// </summary>
        [Fact]
        public void EnergyModuleLocalChannelEnabledIsSavedAndShownAgain()
        {
            OnHubForm("3-3\\Energy module", 4700, 1374, frm =>
            {
                // The Local page: the control the form builds in its panel p3 for it, each time it is shown.
                Func<UserControlEnergyParamSetting> page = () => ((System.Windows.Forms.Panel)Member(frm, "p3")).Controls.OfType<UserControlEnergyParamSetting>().Single();
                frm.GetType().GetMethod("temp_UserControlClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { 1, EventArgs.Empty });
                ToolStripComboBox channels = (ToolStripComboBox)Member(page(), "tscbChannel");
                // Picking "2" in the channel list adds channel 2 as a new last row of the grid.
                channels.SelectedItem = channels.Items.Cast<object>().Single(c => c.ToString() == "2");
                DataGridView rows = (DataGridView)Member(page(), "dgvChannel");
                // Column 0 of the new row is the enable box, and it is set to true.
                rows.CurrentCell = rows[0, rows.RowCount - 1];
                rows.CurrentCell.Value = true;
                // Its remark typed, then a shorter one in its place.
                rows.CurrentCell = rows[2, rows.RowCount - 1];
                rows.CurrentCell.Value = "Kitchen";
                // The read-back expects exactly "Hall", so anything left over from the longer
                // remark would fail the check.
                rows.CurrentCell.Value = "Hall";
                Call(frm, "btnSavePage1_Click");
                Call(frm, "btnRefreshPage1_Click");
                rows = (DataGridView)Member(page(), "dgvChannel");
                // After the refresh, the grid must hold exactly one row, channel 2 in column 3.
                Assert.Equal(new[] { "2" }, rows.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()));
                Assert.Equal("Hall", rows[2, 0].Value.ToString());
            });
        }

        /// <summary>
        /// Energy module, Modbus page: a Param1 typed above a byte or without digits in a channel
        /// added from the grid's channel list is kept to the byte range, not thrown out of the grid.
        /// </summary>
        [Fact]
        public void EnergyModuleModbusParam1TypedIsKeptToAByte()
        {
            OnHubForm("3-3\\Energy module", 4700, 1374, frm =>
            {
                frm.GetType().GetMethod("temp_UserControlClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { 2, EventArgs.Empty });
                UserControlEnergyParamSetting page = ((System.Windows.Forms.Panel)Member(frm, "p3")).Controls.OfType<UserControlEnergyParamSetting>().Single();
                ToolStripComboBox channels = (ToolStripComboBox)Member(page, "tscbChannel");
                // First, not Single, so any matching item labelled "2" can be chosen.
                channels.SelectedItem = channels.Items.Cast<object>().First(c => c.ToString() == "2");
                DataGridView rows = (DataGridView)Member(page, "dgvChannel");
                // Column 6 of the new row is its Param1 cell.
                rows.CurrentCell = rows[6, rows.RowCount - 1];
                // Channel 2 maps to oModbus[1]. The reference is taken once, and the two
                // assertions read the model object the grid writes to.
                EnergyModule.ChannelInfo.ModBusParam param = ((EnergyModule)Member(frm, "EM")).oModbus[1].channelInfo.modBusParam;
                rows.CurrentCell.Value = "300";
                // 300 is above a byte, so the value kept is expected to be 255.
                Assert.Equal(255, param.bytParam1);
                rows.CurrentCell.Value = "abc";
                // Text with no digits is expected to give 0, and the grid keeps working.
                Assert.Equal(0, param.bytParam1);
            });
        }
    }
}
