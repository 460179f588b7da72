/*
 * Tests the door panel, card reader, card lock, security module and wireless receiver families
 * against the shared bus fixture, in two ways. Model tests put a family model alone in its global
 * list, queue one request header through Run so that FrmDownloadShow reads (mode 0) or saves (mode
 * 1) one page, then clear fields, read again and compare. Form tests open the family form through
 * the dispatcher, raise its Load and Shown handlers, and call its private event handlers by
 * reflection, as its controls would. AnswerDialog answers the modal dialogs those handlers open,
 * from a timer. The constructor resets the shared CsConst state before each test, and some tests
 * first give the bus fixture answers through HoldOn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Door, card and security family against the bus stand-in (devices 1-40 .. 1-44 of its
    /// devices file): the dispatcher's forms, and one save/read-back per job through the family's
    /// own models, run the way their forms run them (a request header queued for FrmDownloadShow).
    /// </summary>
    [Collection("Bus")]
    public class DoorTests
    {
        /// <summary>
        /// The collection's shared bus fixture: tests give it the device's answers with HoldOn
        /// before a form reads, or make it send a frame with Command.
        /// </summary>
        readonly BusStandIn bus;

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test
        /// and resets the global CsConst state that earlier tests changed.
        /// </summary>
        public DoorTests(BusStandIn fixture)
        {
            bus = fixture;
            // The program's default INI is LAN0.ini in the program folder; the key tests read
            // their key mode strings from its "keyMode" section.
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
            // The two watch tests near the end set this to 0 so that the next read asks first and
            // can be refused, and put 1 back in their finally blocks.
            CsConst.MyEditMode = 1;
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // the target type names, as the program's start loads them
            // Seven devices on subnet 1, numbered 40 to 46, each with the type its tests use;
            // Form<T> finds a device's remark here by device number, so a test device missing from
            // this list makes Form<T> throw.
            CsConst.myOnlines = new List<DevOnLine>
            {
                Device(40, 3084, "Door panel"), Device(41, 3076, "Card reader"), Device(42, 4504, "Card lock interface"),
                Device(43, 922, "Security module"), Device(44, 325, "Wireless receiver"), Device(45, 3091, "Touch doorbell"),
                Device(46, 239, "Six-key door panel"),
            };
        }

        /// <summary>
        /// Builds one online entry whose DIndex equals its device number, so a family model made
        /// with DIndex = dev matches it; Device(41, 3076, "Card reader") gets the name "1-41\Card
        /// reader".
        /// </summary>
        static DevOnLine Device(byte dev, int type, string remark)
        {
            return new DevOnLine { bytSub = 1, bytDev = dev, DeviceType = type, intDIndex = dev, DevName = "1-" + dev + "\\" + remark, strVersion = "V1", strIP = "" };
        }

        // FrmDownloadShow takes the first model of the family's list with the device's DIndex: each
        // test drops what the dispatcher or an earlier test left there for its device.

        /// <summary>Reads (mode 0) or saves (mode 1) one page of device 1-dev as its form does.</summary>
        static void Run(int mode, byte dev, int type, int page, params byte[] extra)
        {
            // The header is subnet 1, device, type high byte, type low byte, page, 0, and the
            // device number again as DIndex; for type 3076 that is 3076 / 256 = 12 and 3076 % 256
            // = 4.
            List<byte> head = new List<byte> { 1, dev, (byte)(type / 256), (byte)(type % 256), (byte)page, 0, dev };
            // Extra bytes follow the header unchanged; the security pages pass six of them, which
            // differ from page to page and from test to test.
            head.AddRange(extra);
            // The queue is replaced, not appended to, so it holds exactly this one request and
            // nothing left by an earlier test runs again.
            CsConst.MyUPload2DownLists = new List<byte[]> { head.ToArray() };
            // The queued request runs inside the using block, before the form is disposed, and its
            // results stay in the family model in the global list, where the test reads them.
            using (FrmDownloadShow frm = new FrmDownloadShow())
                frm.RunQueuedRequests(mode);
        }

        /// <summary>
        /// Each of the five device types must open its own form class through the dispatcher; Open
        /// disposes each form before it returns, and IsType checks only its runtime type.
        /// </summary>
        [Fact]
        public void DispatcherOpensFamilyForms()
        {
            Assert.IsType<FrmMHBRF>(Open(40, 3084));
            Assert.IsType<FrmMHIC>(Open(41, 3076));
            Assert.IsType<FrmVingcard>(Open(42, 4504));
            Assert.IsType<FrmSecurity>(Open(43, 922));
            Assert.IsType<FrmWirelessReceiver>(Open(44, 325));
        }

        /// <summary>
        /// Designer controls and event handlers are private instance members, so both public and
        /// non-public instance members are searched.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Reads a form's field by name; GetField returns null for a name it does not find, so a
        /// misspelt name ends in a NullReferenceException, not in a default value.
        /// </summary>
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        /// <summary>Calls the form's event handler of that name as its control would.</summary>
        static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }

        /// <summary>
        /// Calls the first method whose name starts with "Frm" and ends with the event part, e.g.
        /// "_Load" finds FrmMHBRF_Load, with the form itself as sender; First throws when no such
        /// handler exists.
        /// </summary>
        static void Raise(Form frm, string evt)
        {
            frm.GetType().GetMethods(Any).First(m => m.Name.StartsWith("Frm") && m.Name.EndsWith(evt)).Invoke(frm, new object[] { frm, EventArgs.Empty });
        }

        /// <summary>The family form of device 1-dev as the hub opens it, loaded (and its first read done when shown).</summary>
        static T Form<T>(byte dev, int type, bool shown = false) where T : Form
        {
            // The name passed is "1-dev\" plus the online entry's remark, found by device number;
            // the cast throws when the dispatcher returns another form class for that type.
            T frm = (T)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-" + dev + "\\" + CsConst.myOnlines.Find(d => d.bytDev == dev).Remark, type, dev);
            // Load runs before Shown, as when a form opens; only tests passing shown = true also
            // get the form's first read from its Shown handler.
            Raise(frm, "_Load");
            if (shown) Raise(frm, "_Shown");
            return frm;
        }

        /// <summary>Answers the modal dialog T the next handler shows, as the user would, once it is open.</summary>
        static void AnswerDialog<T>(Action<T> answer, string typeName = null) where T : Form
        {
            // This is the Windows Forms timer, whose ticks run on the UI thread only while
            // messages are pumped, e.g. inside the modal loop of the dialog the next handler
            // opens; it must therefore be started before that handler is called.
            Timer timer = new Timer { Interval = 200 };
            // Checks every 200 ms until the dialog is open, then answers it once.
            timer.Tick += (s, e) =>
            {
                // typeName picks dialogs whose class cannot be named in the test, such as
                // "MessageBoxForm" or "DialogForm", by their runtime type name; without it the
                // first open form of type T is taken.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => typeName == null || f.GetType().Name == typeName);
                // The dialog is not open yet: the timer keeps ticking and checks again.
                if (dialog == null) return;
                // The timer is stopped and disposed before answer runs, so a dialog that stays
                // open for a moment is not answered a second time.
                timer.Stop();
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Opens the form for a device type with an empty name and two extra flags, and disposes it
        /// at once, since the caller uses only its type.
        /// </summary>
        static Form Open(byte dev, int type)
        {
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("", type, dev, true, false);
            frm.Dispose();
            return frm;
        }

        [Fact]
        public void DoorPanelBasicSavedIsReadBack()
        {
            // Device 45 has type 3091; its model goes into myDoorbells, the list FrmDownloadShow
            // searches for this family.
            MHBRF panel = new MHBRF { DIndex = 45 };
            // Any model left for DIndex 45 is removed first, since FrmDownloadShow takes the first
            // model with that DIndex and would otherwise fill the old one.
            CsConst.myDoorbells.RemoveAll(p => p.DIndex == 45);
            CsConst.myDoorbells.Add(panel);
            // The first read fills the page from the device, so the save below writes the device's
            // own values for every field the test does not set.
            Run(0, 45, 3091, 1);
            panel.Backlight = 70; panel.Ledlight = 30; panel.SensitiVity = 3;
            panel.arayHotel = Enumerable.Range(1, 13).Select(i => (byte)i).ToArray();
            // 72 status bytes counting 0, 1, 2, 3 and then repeating, so neighbouring entries
            // differ and a shifted read-back would not match.
            byte[] states = Enumerable.Range(0, 72).Select(i => (byte)(i % 4)).ToArray();
            // A clone, so the expected array stays unchanged whatever the read does to the model's
            // own array.
            panel.arayUVStaus = (byte[])states.Clone();
            Run(1, 45, 3091, 1);
            // Backlight, Ledlight, SensitiVity and arayHotel are zeroed, so only the read can give
            // the saved values back.
            panel.Backlight = 0; panel.Ledlight = 0; panel.SensitiVity = 0; panel.arayHotel = new byte[13];
            Run(0, 45, 3091, 1);
            Assert.Equal(70, panel.Backlight);
            Assert.Equal(30, panel.Ledlight);
            Assert.Equal(3, panel.SensitiVity);
            Assert.Equal(Enumerable.Range(1, 13).Select(i => (byte)i).ToArray(), panel.arayHotel);
            Assert.Equal(states, panel.arayUVStaus);
        }

        [Fact]
        public void CardReaderSettingsSavedAreReadBack()
        {
            // The card reader is device 41, held in myCardReader; its settings cover pages 1 and
            // 2, and each page is read, saved and read again separately.
            MHIC reader = new MHIC { DIndex = 41 };
            CsConst.myCardReader.RemoveAll(p => p.DIndex == 41);
            CsConst.myCardReader.Add(reader);
            // Both pages are read before any change, so each save sends the device's other values
            // along with the ones the test sets.
            Run(0, 41, 3076, 1);
            Run(0, 41, 3076, 2);
            reader.Backlight = 55; reader.Ledlight = 9; reader.arayHotel[0] = 101;
            reader.PanelKey[1].Remark = "Card"; reader.PanelKey[1].Mode = 4;
            // A delay of 300 does not fit in one byte, so a value above 255 also goes out and
            // comes back on page 2 with the other delay.
            reader.PanelKey[0].Delay = 5; reader.PanelKey[1].Delay = 300;
            Run(1, 41, 3076, 1);
            Run(1, 41, 3076, 2);
            // Every value set above is reset, so each assertion below depends only on the second
            // pair of reads.
            reader.Backlight = 0; reader.Ledlight = 0; reader.PanelKey[1].Remark = ""; reader.PanelKey[1].Mode = 0;
            reader.PanelKey[0].Delay = reader.PanelKey[1].Delay = 0;
            Run(0, 41, 3076, 1);
            Run(0, 41, 3076, 2);
            Assert.Equal(55, reader.Backlight);
            Assert.Equal(9, reader.Ledlight);
            Assert.Equal(101, reader.arayHotel[0]);
            Assert.Equal("Card", reader.PanelKey[1].Remark);
            Assert.Equal(4, reader.PanelKey[1].Mode);
            // Both key delays are compared as one array, so a swap between the two keys also
            // fails.
            Assert.Equal(new[] { 5, 300 }, new[] { reader.PanelKey[0].Delay, reader.PanelKey[1].Delay });
        }

        [Fact]
        public void CardLockKeysSavedAreReadBack()
        {
            // The card lock is device 42, held in myVingcard; only page 2, its key page, is read,
            // saved and read again.
            Vingcard lck = new Vingcard { DIndex = 42 };
            CsConst.myVingcard.RemoveAll(p => p.DIndex == 42);
            CsConst.myVingcard.Add(lck);
            Run(0, 42, 4504, 2);
            lck.PanelKey[0].Remark = "Door"; lck.PanelKey[0].Mode = 2;
            Run(1, 42, 4504, 2);
            Run(0, 42, 4504, 2);
            Assert.Equal("Door", lck.PanelKey[0].Remark);
            Assert.Equal(2, lck.PanelKey[0].Mode);
        }

        [Fact]
        public void SecurityAreaNameEnableAndDelaysSavedAreReadBack()
        {
            // The security module is device 43, held in mySecurities; page 2 with six zero extra
            // bytes reads the first area's basic settings.
            Security sec = new Security { DIndex = 43 };
            CsConst.mySecurities.RemoveAll(p => p.DIndex == 43);
            CsConst.mySecurities.Add(sec);
            Run(0, 43, 922, 2, 0, 0, 0, 0, 0, 0);
            // Six delay bytes with non-zero values in several places, so a shifted or shortened
            // read-back fails the comparison.
            sec.MyArea[0].AreaDelayParameters = new byte[] { 0, 30, 0, 60, 1, 44 };
            sec.MyArea[0].AreaName = "Garage"; sec.MyArea[0].AreaEnable = true;
            Run(1, 43, 922, 2, 0, 0, 0, 0, 0, 0);
            sec.MyArea[0].AreaDelayParameters = new byte[6];
            sec.MyArea[0].AreaName = ""; sec.MyArea[0].AreaEnable = false;
            Run(0, 43, 922, 2, 0, 0, 0, 0, 0, 0);
            Assert.Equal(new byte[] { 0, 30, 0, 60, 1, 44 }, sec.MyArea[0].AreaDelayParameters);
            Assert.Equal("Garage", sec.MyArea[0].AreaName);
            Assert.True(sec.MyArea[0].AreaEnable);
        }

        [Fact]
        public void WirelessReceiverAddressesSavedAreReadBack()
        {
            // The wireless receiver is device 44, held in myWirelessReceivers; this page is saved
            // from a fresh model without reading it first.
            WirelessReceiver rcv = new WirelessReceiver { DIndex = 44 };
            CsConst.myWirelessReceivers.RemoveAll(p => p.DIndex == 44);
            CsConst.myWirelessReceivers.Add(rcv);
            // Sixteen addresses counting up from 20 to 35, each entry different from its
            // neighbours.
            byte[] addresses = Enumerable.Range(20, 16).Select(i => (byte)i).ToArray();
            rcv.ArrayAdress = (byte[])addresses.Clone();
            // Page 1 with the extra bytes 0 and 8, used for both the save and the read.
            Run(1, 44, 325, 1, 0, 8);
            rcv.ArrayAdress = new byte[16];
            Run(0, 44, 325, 1, 0, 8);
            Assert.Equal(addresses, rcv.ArrayAdress);
        }
    
        [Fact]
        public void CardLockBasicSettingsSavedAreReadBack()
        {
            // The form is shown, so its first read has filled the controls before the test changes
            // them.
            using (FrmVingcard frm = Form<FrmVingcard>(42, 4504, true))
            {
                Field<CheckBox>(frm, "chbCycle").Checked = true;
                // Each Leave handler is called after its box's text is set, as moving focus out of
                // the box would call it.
                Field<TextBox>(frm, "txtCycle").Text = "7";
                Call(frm, "txtCycle_Leave");
                Field<TextBox>(frm, "txtTime").Text = "12";
                Call(frm, "txtTime_Leave");
                // The save runs with the checkbox ticked, cycle 7 and time 12; the controls are
                // then set to other values before the refresh.
                Call(frm, "btnSave_Click");
                Field<CheckBox>(frm, "chbCycle").Checked = false;
                Field<TextBox>(frm, "txtCycle").Text = "1";
                Call(frm, "txtCycle_Leave");
                Field<TextBox>(frm, "txtTime").Text = "1";
                Call(frm, "txtTime_Leave");
                // The refresh reads from the device, so the three assertions see the saved values
                // only if they round-trip through it.
                Call(frm, "btnRef_Click");
                Assert.True(Field<CheckBox>(frm, "chbCycle").Checked);
                Assert.Equal("7", Field<TextBox>(frm, "txtCycle").Text);
                Assert.Equal("12", Field<TextBox>(frm, "txtTime").Text);
            }
        }

        [Fact]
        public void DoorPanelClockSetToPCTimeIsReadBack()
        {
            using (FrmMHBRF frm = Form<FrmMHBRF>(45, 3091, true))
            {
                // The PC time button fills the date picker and the hour and minute boxes from the
                // computer's clock; the values read just after are the ones the save sends.
                Call(frm, "btnPC_Click");
                DateTime date = Field<DateTimePicker>(frm, "DatePicker").Value.Date;
                decimal hour = Field<NumericUpDown>(frm, "numTime1").Value, minute = Field<NumericUpDown>(frm, "numTime2").Value;
                Assert.Equal(DateTime.Today, date);
                Call(frm, "btnSaveSysTime_Click");
                // Date, hour and minute are all moved away from the saved values; (hour + 1) % 24
                // turns 23 into 0 and (minute + 1) % 60 turns 59 into 0, so each always differs
                // from the saved value.
                Field<DateTimePicker>(frm, "DatePicker").Value = new DateTime(2020, 1, 1);
                Field<NumericUpDown>(frm, "numTime1").Value = (hour + 1) % 24;
                Field<NumericUpDown>(frm, "numTime2").Value = (minute + 1) % 60;
                // Only the read can now put the saved date, hour and minute back into the
                // controls.
                Call(frm, "btnReadSysTime_Click");
                Assert.Equal(date, Field<DateTimePicker>(frm, "DatePicker").Value.Date);
                Assert.Equal(hour, Field<NumericUpDown>(frm, "numTime1").Value);
                Assert.Equal(minute, Field<NumericUpDown>(frm, "numTime2").Value);
            }
        }

        [Fact]
        public void SecurityDaylightSavingSavedIsReadBack()
        {
            // Not shown: only Load runs, and the daylight saving handlers do their own write and
            // read.
            using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
            {
                Field<CheckBox>(frm, "chkDaylightSavingEnable").Checked = true;
                // Indexes 2 and 9 differ from the 0 set before the refresh, so the assertions fail
                // if the refresh leaves the controls alone.
                Field<ComboBox>(frm, "cbM1").SelectedIndex = 2;
                Field<ComboBox>(frm, "cbD2").SelectedIndex = 9;
                Call(frm, "btnSaveDayLightSaving_Click");
                Field<CheckBox>(frm, "chkDaylightSavingEnable").Checked = false;
                Field<ComboBox>(frm, "cbM1").SelectedIndex = 0;
                Field<ComboBox>(frm, "cbD2").SelectedIndex = 0;
                Call(frm, "btnRefDayLightSaving_Click");
                Assert.True(Field<CheckBox>(frm, "chkDaylightSavingEnable").Checked);
                Assert.Equal(2, Field<ComboBox>(frm, "cbM1").SelectedIndex);
                Assert.Equal(9, Field<ComboBox>(frm, "cbD2").SelectedIndex);
            }
        }
    
        // The receiver's key modes and dimming flags are written as [one byte per key..., address]
        // and read by [address], its key remarks as [key, text, address] read by [key, address]
        // (the stand-in's "tail" lines).

        [Fact]
        public void WirelessReceiverKeysOfAPageSavedAreReadBack()
        {
            // The button modes are loaded into the public class before the form opens, as the
            // program's start loads them.
            ButtonMode.LoadButtonModeFromDatabaseToPublicClass();
            using (FrmWirelessReceiver frm = Form<FrmWirelessReceiver>(44, 325, true))
            {
                TabControl tab = Field<TabControl>(frm, "tabWirelessReceiver");
                // The key page is chosen and its handler called directly, as the tab change would
                // call it.
                tab.SelectedTab = tab.TabPages["tabButtonAssignment"];
                Call(frm, "tabWirelessReceiver_SelectedIndexChanged");
                // The third address and the second page are chosen; the grid below then shows that
                // page's keys.
                Field<ComboBox>(frm, "cmbAddress").SelectedIndex = 2;
                Field<ComboBox>(frm, "cmbPage").SelectedIndex = 1;
                DataGridView keys = Field<DataGridView>(frm, "dgvKey");
                DataGridViewComboBoxColumn modes = Field<DataGridViewComboBoxColumn>(frm, "clK3");
                // DataGridView's indexer is [column, row]: row 2 gets the second mode in column 2
                // and the remark "Porch" in column 1.
                keys[2, 2].Value = modes.Items[1];
                keys[1, 2].Value = "Porch";
                Call(frm, "btnSaveKey_Click");
                // The grid is put back to the first mode and an empty remark, so only the refresh
                // can restore the saved values.
                keys[2, 2].Value = modes.Items[0];
                keys[1, 2].Value = "";
                Call(frm, "btnRefresh_Click");
                Assert.Equal(modes.Items[1], keys[2, 2].Value);
                // Row 1 is left at the first mode, which checks that the save and read did not
                // spread row 2's mode to another key.
                Assert.Equal(modes.Items[0], keys[2, 1].Value);
                Assert.Equal("Porch", keys[1, 2].Value);
            }
        }

        /// <summary>
        /// Wireless receiver: the dimming flags ticked in the button status window of address block
        /// 2 (the only block read, MyAddress[0]) are saved and read back into that block.
        /// </summary>
        [Fact]
        public void WirelessReceiverButtonStatusSavedIsReadBack()
        {
            // A fresh receiver model for device 44, read on page 2 with extra bytes 2 and 1 before
            // the dialog works on it.
            WirelessReceiver rcv = new WirelessReceiver { DIndex = 44 };
            CsConst.myWirelessReceivers.RemoveAll(p => p.DIndex == 44);
            CsConst.myWirelessReceivers.Add(rcv);
            Run(0, 44, 325, 2, 2, 1);
            // The dialog is given the model itself, so its save goes to the same object the later
            // read fills.
            using (FrmWireLessReceiverButtonStatus frm = new FrmWireLessReceiverButtonStatus(rcv, "1-44\\Wireless receiver", 2, 1, 325))
            {
                Call(frm, "FrmWireLessReceiverButtonStatus_Shown");
                DataGridView list = Field<DataGridView>(frm, "dgvListA");
                // Column 2 of row 3 ties to key 3's IsDimmer and column 1 of row 5 to key 5's
                // SaveDimmer, as the assertions below check.
                list[2, 3].Value = true;
                list[1, 5].Value = true;
                Call(frm, "btnUpdateA_Click");
            }
            // Both flags are cleared in the model, so the read below must bring back the saved 1s.
            rcv.MyAddress[0].WirelessReceiverKey[3].IsDimmer = 0;
            rcv.MyAddress[0].WirelessReceiverKey[5].SaveDimmer = 0;
            Run(0, 44, 325, 2, 2, 1);
            Assert.Equal(1, rcv.MyAddress[0].WirelessReceiverKey[3].IsDimmer);
            Assert.Equal(1, rcv.MyAddress[0].WirelessReceiverKey[5].SaveDimmer);
            // Key 4 was not ticked, so it stays 0, which checks that the flags stay with their own
            // keys.
            Assert.Equal(0, rcv.MyAddress[0].WirelessReceiverKey[4].IsDimmer);
        }
    
        /// <summary>A fresh security model of 1-43 as the form keeps it, read once on the given page (area 1).</summary>
        static Security SecurityRead(int page, params byte[] extra)
        {
            // Each call removes every earlier security model for DIndex 43 and adds a new one, so
            // tests using it do not share area data.
            Security sec = new Security { DIndex = 43 };
            CsConst.mySecurities.RemoveAll(p => p.DIndex == 43);
            CsConst.mySecurities.Add(sec);
            // The read uses the page and extra bytes given, and the returned model holds what the
            // device sent for area 1.
            Run(0, 43, 922, page, extra);
            return sec;
        }

        [Fact]
        public void SecurityArmingModesSavedAreReadBack()
        {
            Security sec = SecurityRead(3, 0, 0, 0, 0, 0, 0);
            // Four bytes for the third arming mode, with 0 in one place, so zeroing the whole
            // array before the read is not enough to pass.
            sec.MyArea[0].MyAreaModeParameters[2].AreaModeParametersTemp = new byte[] { 1, 5, 0, 9 };
            Run(1, 43, 922, 3, 0, 0, 0, 0, 0, 0);
            sec.MyArea[0].MyAreaModeParameters[2].AreaModeParametersTemp = new byte[4];
            Run(0, 43, 922, 3, 0, 0, 0, 0, 0, 0);
            Assert.Equal(new byte[] { 1, 5, 0, 9 }, sec.MyArea[0].MyAreaModeParameters[2].AreaModeParametersTemp);
        }

        [Fact]
        public void SecurityVacationSavedIsReadBack()
        {
            // Page 5 with extra bytes 0, 1, 0, 2, 2, 0; the save and both reads below use the same
            // extra bytes.
            Security sec = SecurityRead(5, 0, 1, 0, 2, 2, 0);
            byte[] vacation = { 1, 7, 15, 8, 30, 17, 45 };
            // A clone, so the expected vacation bytes cannot change through the model's array.
            sec.MyArea[0].MyVacationSettingStartTimeAndEndTime[3].VacationSettingEnableAndStartTimeAndEndTime = (byte[])vacation.Clone();
            // One command target for the second vacation entry, read back below by its Type,
            // DeviceID and Param2.
            sec.MyArea[0].myVacationSettingTargets[1].VacationWarns1[0] = new UVCMD.ControlTargets { ID = 2, Type = 89, SubnetID = 1, DeviceID = 11, Param1 = 1, Param2 = 2 };
            Run(1, 43, 922, 5, 0, 1, 0, 2, 2, 0);
            sec.MyArea[0].MyVacationSettingStartTimeAndEndTime[3].VacationSettingEnableAndStartTimeAndEndTime = new byte[7];
            Run(0, 43, 922, 5, 0, 1, 0, 2, 2, 0);
            Assert.Equal(vacation, sec.MyArea[0].MyVacationSettingStartTimeAndEndTime[3].VacationSettingEnableAndStartTimeAndEndTime);
            UVCMD.ControlTargets read = sec.MyArea[0].myVacationSettingTargets[1].VacationWarns1[0];
            // Type, DeviceID and Param2 are put into one byte array and compared with 89, 11 and 2
            // at once.
            Assert.Equal(new byte[] { 89, 11, 2 }, new[] { read.Type, read.DeviceID, read.Param2 });
            using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
            {
                // The chained assignment sets both range boxes to "2", so the vacation page lists
                // that range when it opens.
                Field<TextBox>(frm, "txtVacation2").Text = Field<TextBox>(frm, "txtVacation1").Text = "2";
                Field<TabControl>(frm, "tabSecurity").SelectedTab = Field<TabPage>(frm, "tabVacationSetting");
                Call(frm, "tabSecurity_SelectedIndexChanged");
                DataGridView vacations = Field<DataGridView>(frm, "dgvVacationSettingType");
                // The current cell is set on row 1 and the click handler called with the grid as
                // sender, as a click on that row would.
                vacations.CurrentCell = vacations[0, 1];
                frm.GetType().GetMethod("dgvVacationSettingType_CellClick", Any).Invoke(frm, new object[] { vacations, new DataGridViewCellEventArgs(0, 1) });
                // Column 2 of this targets grid holds the device ID, as the "11" read back below
                // shows.
                DataGridView targets = Field<TargetsView>(frm, "myTagetsView4").dgvTarget;
                targets[2, 0].Value = "12";      // changed on screen, not saved: the form's Read shows the saved 11 again
                Call(frm, "btnVacationSettingRead_Click");
                Assert.Equal("11", targets[2, 0].Value.ToString());
                // A panel-control target shown On goes out as 1, and again after Read shows it.
                targets[3, 0].Value = RENVETOSysPF.InquireKeyFunTypeStringFromDB(95); targets[4, 0].Value = "Panel control 1"; targets[5, 0].Value = "On(State)";
                // The panel-control target is saved, read back, and saved again before the model
                // is read through Run.
                Call(frm, "btnSave_Click");
                Call(frm, "btnVacationSettingRead_Click");
                Assert.Equal("On(State)", targets[5, 0].Value);
                Call(frm, "btnSave_Click");
                Run(0, 43, 922, 5, 0, 1, 0, 2, 2, 0);
                // The model read after the form's second save holds Param2 = 1 for the target
                // shown as "On(State)".
                Assert.Equal(1, sec.MyArea[0].myVacationSettingTargets[1].VacationWarns1[0].Param2);
            }
            // A backup (every page, as ReadDefaultInfo reads one) keeps the vacations' commands too.
            CsConst.isBackUp = true;
            // With isBackUp set and MyUpload2Down at 0, FrmDownloadShow runs the header below as a
            // backup of every page.
            CsConst.MyUpload2Down = 0;
            // The header has page 0; 922 / 256 = 3 and 922 % 256 = 154 give the type bytes.
            CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { 1, 43, 922 / 256, 922 % 256, 0, 0, 43 } };
            try { using (FrmDownloadShow frm = new FrmDownloadShow()) frm.ShowDialog(); }   // shown: its worker lets the read go past the first area
            finally { CsConst.isBackUp = false; }
            // Contains with a predicate passes when any entry of the list matches the saved
            // vacation target ID 2 and device 11.
            Assert.Contains(sec.MyArea[0].myVacationSettingTargets[1].VacationWarns1, t => t.ID == 2 && t.DeviceID == 11);
            Assert.Contains(sec.MyArea[0].MyAdvcancedParametersTargets[0].ArmingWarns, t => t.ID == 1);
        }

        [Fact]
        public void SecurityBypassZoneSavedInItsDialogIsReadBack()
        {
            // Page 6 with extra bytes 0, 5, 5, 5, 0, 0 reads the bypass zone data, and the target
            // set next goes to the fifth zone's list.
            Security sec = SecurityRead(6, 0, 5, 5, 5, 0, 0);
            sec.MyArea[0].MySecurityAlarmByPassParametersTargets[4].ArmingWarns[0] = new UVCMD.ControlTargets { ID = 1, Type = 89, SubnetID = 1, DeviceID = 21, Param1 = 1, Param2 = 60 };
            // The fifth zone's targets are marked with isSave before the save that follows.
            sec.MyArea[0].MySecurityAlarmByPassParametersTargets[4].isSave = true;
            Run(1, 43, 922, 6, 0, 5, 5, 5, 0, 0);
            // The first bypass zone is set to ID 5, device 70 and channel 3, and the dialog below
            // is given that same object.
            Security.SecurityArea.AlarmByPassParameters zone = sec.MyArea[0].MyAlarmByPassParameters[0];
            zone.ID = 5; zone.AlarmByPassSubnetID = 1; zone.AlarmByPassDeviceID = 70; zone.AlarmByPassChannelID = 3;
            using (FrmAlarmByPassMode frm = new FrmAlarmByPassMode(zone, 1, 922, 1, 43))
            {
                Call(frm, "FrmAlarmByPassMode_Load");
                // Mode 2 ticked sets bit 2 of AlarmByPassAlarm, which the assertion below checks
                // with a mask.
                Field<CheckBox>(frm, "chkMode2").Checked = true;
                Field<NumericUpDown>(frm, "numNormal").Value = 1;
                Field<NumericUpDown>(frm, "numEntryDelay").Value = 12;
                // The dialog's own save writes the zone; the read through Run below then refills
                // the model from the device.
                Call(frm, "btnSave_Click");
            }
            Run(0, 43, 922, 6, 0, 5, 5, 5, 0, 0);
            UVCMD.ControlTargets read = sec.MyArea[0].MySecurityAlarmByPassParametersTargets[4].ArmingWarns[0];
            Assert.Equal(new byte[] { 89, 21, 60 }, new[] { read.Type, read.DeviceID, read.Param2 });
            zone = sec.MyArea[0].MyAlarmByPassParameters[0];
            Assert.Equal(5, zone.ID);
            Assert.Equal(70, zone.AlarmByPassDeviceID);
            Assert.Equal(3, zone.AlarmByPassChannelID);
            // 1 << 2 is 4, and AlarmByPassAlarm & 4 is 4 only when bit 2 is set, whatever the
            // other bits hold.
            Assert.Equal(1 << 2, zone.AlarmByPassAlarm & (1 << 2));
            Assert.Equal(1, zone.AlarmByPassNormal);
            Assert.Equal(12, zone.AlarmByPassEntryDelayTimes);
            using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
            {
                // Both range boxes are set to 5, so the bypass page lists zone 5 when it opens.
                Field<TextBox>(frm, "txtAlarmByPassTypeNum1").Text = "5";
                Field<TextBox>(frm, "txtAlarmByPassTypeNum2").Text = "5";
                Field<TabControl>(frm, "tabSecurity").SelectedTab = Field<TabPage>(frm, "tabByPassSetting");
                Call(frm, "tabSecurity_SelectedIndexChanged");
                DataGridView zones = Field<DataGridView>(frm, "dgvAlarmPassType");
                // The trigger column's second item is kept as text, to set the cell and compare
                // with it after the read.
                string second = Field<DataGridViewComboBoxColumn>(frm, "dgvcmbAlarmPassTypeTrigger").Items[1].ToString();
                zones[6, 0].Value = second;      // the second trigger, saved with the page's Save: it goes out as trigger 1
                Call(frm, "btnSave_Click");
                DataGridView targets = Field<TargetsView>(frm, "myTagetsView5").dgvTarget;
                targets[2, 0].Value = "22";      // changed on screen, not saved: the form's Read shows the saved 21 again
                Call(frm, "btnAlarmByPassTypeRead_Click");
                Assert.Equal("21", targets[2, 0].Value.ToString());
                // The model holds trigger index 1 for the second item, and the grid cell still
                // shows that item's text.
                Assert.Equal(1, sec.MyArea[0].MyAlarmByPassParameters[0].AlarmByPassTrigger);
                Assert.Equal(second, zones[6, 0].Value.ToString());
            }
        }

        [Fact]
        public void SecurityDialOutGPRSAndTargetsSavedAreReadBack()
        {
            // Page 8 reads the first area's dial-out modes, GPRS host and dial-out targets.
            Security sec = SecurityRead(8, 0, 0, 0, 0, 0, 0);
            Security.SecurityArea area = sec.MyArea[0];
            // The fifth dial-out mode gets 24 bytes counting 1 to 24, each one different.
            area.MyAutoDialOutMode[4].AutoDialOutModeParameters = Enumerable.Range(1, 24).Select(i => (byte)i).ToArray();
            area.GPRSSubID = 2; area.GPRSDevID = 77;
            area.MyAutoDialOutParametersTargets[1] = new UVCMD.ControlTargets { ID = 2, Type = 89, SubnetID = 1, DeviceID = 10, Param1 = 3, Param2 = 100 };
            Run(1, 43, 922, 8, 0, 0, 0, 0, 0, 0);
            area.MyAutoDialOutMode[4].AutoDialOutModeParameters = new byte[24];
            area.GPRSSubID = 0; area.GPRSDevID = 0;
            Run(0, 43, 922, 8, 0, 0, 0, 0, 0, 0);
            // The area is taken from the model again after the read, so the assertions see what
            // the read left there even if it replaced the area object.
            area = sec.MyArea[0];
            Assert.Equal(Enumerable.Range(1, 24).Select(i => (byte)i).ToArray(), area.MyAutoDialOutMode[4].AutoDialOutModeParameters);
            Assert.Equal(2, area.GPRSSubID);
            Assert.Equal(77, area.GPRSDevID);
            Assert.Equal(89, area.MyAutoDialOutParametersTargets[1].Type);
            Assert.Equal(10, area.MyAutoDialOutParametersTargets[1].DeviceID);
            Assert.Equal(100, area.MyAutoDialOutParametersTargets[1].Param2);
        }

        [Fact]
        public void SecurityZoneParametersSavedAreReadBack()
        {
            // Page 9 reads the first area's advanced parameters, ten bytes.
            Security sec = SecurityRead(9, 0, 0, 0, 0, 0, 0);
            // Ten bytes with several non-zero values in different places, so a shifted read-back
            // fails.
            sec.MyArea[0].AdvancedParameters = new byte[] { 1, 0, 30, 2, 1, 0, 45, 1, 0, 9 };
            Run(1, 43, 922, 9, 0, 0, 0, 0, 0, 0);
            sec.MyArea[0].AdvancedParameters = new byte[10];
            Run(0, 43, 922, 9, 0, 0, 0, 0, 0, 0);
            Assert.Equal(new byte[] { 1, 0, 30, 2, 1, 0, 45, 1, 0, 9 }, sec.MyArea[0].AdvancedParameters);
        }
    
        [Fact]
        public void DoorPanelCardAddedIsReadBack()
        {
            using (FrmMHBRF frm = Form<FrmMHBRF>(45, 3091, true))
            {
                // The card page lists nothing while the device's clock reads as no date (month 0,
                // as from a stand-in device whose clock was never set), so the clock is set first.
                Call(frm, "btnPC_Click");
                // The clock set to the PC time is saved to the device before the card page is
                // opened.
                Call(frm, "btnSaveSysTime_Click");
                TabControl tab = Field<TabControl>(frm, "tabDLP");
                // The card page is chosen and its handler called directly, as the tab change would
                // call it.
                tab.SelectedTab = Field<TabPage>(frm, "tabList");
                Call(frm, "tabDLP_SelectedIndexChanged");
                DataGridView cards = Field<DataGridView>(frm, "dgvCard");
                // The card grid is emptied, so the row count checked below comes only from the
                // later listing.
                cards.Rows.Clear();
                // The card number dialog is answered with "12AB34" and OK; the timer is started
                // before btnCard2_Click, which opens it.
                AnswerDialog<FrmInputCardNum>(dialog => { Field<TextBox>(dialog, "txtInput").Text = "12AB34"; Call(dialog, "btnOK_Click"); });
                Call(frm, "btnCard2_Click");
                bus.HoldOn(1, 45, 0x2020, 1, 0, (byte)'G', (byte)'u', (byte)'e', (byte)'s', (byte)'t');    // remarks of cards 1 and 2
                bus.HoldOn(1, 45, 0x2020, 2, 0, (byte)'S', (byte)'t', (byte)'a', (byte)'f', (byte)'f');
                // Emptied again before listing, so the single row below is the card read from the
                // device.
                cards.Rows.Clear();
                Call(frm, "btnCard1_Click");
                Assert.Equal(1, cards.RowCount);
                // Column 2 shows the card number and column 3 its remark, the "Guest" given to the
                // bus fixture for card 1.
                Assert.Equal("12AB34", cards[2, 0].Value);
                Assert.Equal("Guest", cards[3, 0].Value);
            }
        }
    
        [Fact]
        public void SecurityAlarmCommandsSavedAreReadBack()
        {
            // Page 4 with extra bytes 0, 2, 1, 4, 0, 0 reads the first area's alarm settings, and
            // the test works on the setting with TypeID 3.
            Security sec = SecurityRead(4, 0, 2, 1, 4, 0, 0);
            Security.SecurityArea.SecurityAlarmingSetting alarm = sec.MyArea[0].MySecurityAlarmingSetting.Find(a => a.TypeID == 3);
            // Param4 = 5 is set as well, so the check covers a field beyond Param2.
            alarm.AlarmingWarns[1] = new UVCMD.ControlTargets { ID = 2, Type = 89, SubnetID = 1, DeviceID = 10, Param1 = 4, Param2 = 100, Param3 = 0, Param4 = 5 };
            Run(1, 43, 922, 4, 0, 2, 1, 4, 0, 0);
            // The target is replaced by one with only its ID, so Type, DeviceID and both params
            // come back only from the read.
            alarm.AlarmingWarns[1] = new UVCMD.ControlTargets { ID = 2 };
            Run(0, 43, 922, 4, 0, 2, 1, 4, 0, 0);
            // The setting is found again after the read, in case the read replaced the list's
            // entries.
            UVCMD.ControlTargets read = sec.MyArea[0].MySecurityAlarmingSetting.Find(a => a.TypeID == 3).AlarmingWarns[1];
            Assert.Equal(89, read.Type);
            Assert.Equal(10, read.DeviceID);
            Assert.Equal(100, read.Param2);
            Assert.Equal(5, read.Param4);
        }

        [Fact]
        public void SecurityBypassArmingSavedIsReadBack()
        {
            // Page 7 with extra bytes 0, 2, 3, 0, 0, 0; the second bypass arming zone is set to ID
            // 3, device 71 and remark "Hall".
            Security sec = SecurityRead(7, 0, 2, 3, 0, 0, 0);
            Security.SecurityArea.ByPassSettingArming zone = sec.MyArea[0].MyByPassSettingArming[1];
            zone.ID = 3; zone.SubnetID = 1; zone.DeviceID = 71; zone.Remark = "Hall";
            Run(1, 43, 922, 7, 0, 2, 3, 0, 0, 0);
            // The zone is replaced by a default object, so the ID, device and remark come back
            // only from the read.
            sec.MyArea[0].MyByPassSettingArming[1] = new Security.SecurityArea.ByPassSettingArming();
            Run(0, 43, 922, 7, 0, 2, 3, 0, 0, 0);
            zone = sec.MyArea[0].MyByPassSettingArming[1];
            Assert.Equal(3, zone.ID);
            Assert.Equal(71, zone.DeviceID);
            Assert.Equal("Hall", zone.Remark);
        }
    
        [Fact]
        public void CardLockKeyTargetsSavedAreReadBack()
        {
            // The type name the targets grid shows for function type 89, used to fill and then
            // check column 3.
            string scene = RENVETOSysPF.InquireKeyFunTypeStringFromDB(89);
            using (FrmVingcard frm = Form<FrmVingcard>(42, 4504, true))
            {
                TabControl tab = Field<TabControl>(frm, "tab");
                tab.SelectedTab = Field<TabPage>(frm, "tabKeys");
                // The key page is chosen and its handler called directly, as the tab change would
                // call it.
                Call(frm, "tab_SelectedIndexChanged");
                DataGridView keys = Field<DataGridView>(frm, "dgvKey");
                // Row 0 is the current row, so the targets button opens the first key's targets.
                keys.CurrentCell = keys[0, 0];
                Call(frm, "btnTargets_Click");
                // Single requires exactly one open targets dialog, the one just opened; the using
                // block disposes it when the test ends.
                using (FrmPanelKeyTarget targets = Application.OpenForms.OfType<FrmPanelKeyTarget>().Single())
                {
                    DataGridView grid = Field<TargetsView>(targets, "myTargetsView").dgvTarget;
                    // Row 2 of the targets gets values in columns 1, 2, 3 and 5, and column 2
                    // holds the device ID.
                    grid[1, 2].Value = "1"; grid[2, 2].Value = "10"; grid[3, 2].Value = scene; grid[5, 2].Value = "100";
                    Call(targets, "btnSave_Click");
                    // Columns 2, 3 and 5 are cleared, so the read must give back 10, the scene
                    // name and 100.
                    grid[2, 2].Value = "0"; grid[3, 2].Value = ""; grid[5, 2].Value = "0";
                    Call(targets, "btnRead_Click");
                    Assert.Equal("10", grid[2, 2].Value);
                    Assert.Equal(scene, grid[3, 2].Value);
                    Assert.Equal("100", grid[5, 2].Value);
                }
            }
        }
    
        [Fact]
        public void DoorPanelKeysSavedAreReadBack()
        {
            // Device 40 with type 3084, shown, so the key grid is already filled when its page
            // opens.
            using (FrmMHBRF frm = Form<FrmMHBRF>(40, 3084, true))
            {
                TabControl tab = Field<TabControl>(frm, "tabDLP");
                tab.SelectedTab = Field<TabPage>(frm, "tabKeys");
                Call(frm, "tabDLP_SelectedIndexChanged");
                DataGridView keys = Field<DataGridView>(frm, "dgvKey");
                // The mode text comes from the same INI key the form reads it from, so the cell
                // holds a value its mode column accepts.
                string mode = CsConst.mstrINIDefault.IniReadValue("keyMode", "00002", "");
                keys[1, 1].Value = "Bell";
                keys[2, 1].Value = mode;
                // The grid's second row, key 2, gets remark "Bell" and this mode before the save.
                Call(frm, "btnSaveBasic_Click");
                keys[1, 1].Value = "";
                keys[2, 1].Value = CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", "");
                // Key 2's remark and mode are also cleared in the form's model, so tmRead_Click
                // must get them from the device.
                Field<MHBRF>(frm, "MyMHBRF").PanelKey[1].Remark = "";
                Field<MHBRF>(frm, "MyMHBRF").PanelKey[1].Mode = 0;
                Call(frm, "tmRead_Click");
                Assert.Equal("Bell", keys[1, 1].Value);
                Assert.Equal(mode, keys[2, 1].Value);
            }
        }
    
        /// <summary>
        /// Door panel, LED colour page of a panel whose keys hold sensitivity 0 (as from new): a
        /// click on a key's ON or OFF colour opens the colour dialog; the colours chosen there are
        /// saved and read back.
        /// </summary>
        [Fact]
        public void DoorPanelLEDColoursSavedAreReadBack()
        {
            using (FrmMHBRF frm = Form<FrmMHBRF>(40, 3084, true))
            {
                frm.Show();                 // the cell's colour panel opens the dialog only while on screen
                TabControl tab = Field<TabControl>(frm, "tabDLP");
                tab.SelectedTab = Field<TabPage>(frm, "tabOther");
                Call(frm, "tabDLP_SelectedIndexChanged");
                DataGridView colours = Field<DataGridView>(frm, "dgvOther");
                // Key 1's sensitivity is 0, the state this page is tested in.
                Assert.Equal("0", colours[3, 0].Value.ToString());
                // Columns 1 and 2 are the key's two colour cells, each given its own colour.
                foreach (Tuple<int, System.Drawing.Color> pick in new[] { Tuple.Create(1, System.Drawing.Color.FromArgb(10, 20, 30)), Tuple.Create(2, System.Drawing.Color.FromArgb(200, 100, 50)) })
                {
                    // The current cell is set to the colour cell first, as a click would set it.
                    colours.CurrentCell = colours[pick.Item1, 0];
                    bool shown = false;
                    // The colour window is found by its type name; the colour is set on the form's
                    // ColorDialog, and setting DialogResult closes the modal window with OK.
                    AnswerDialog<Form>(dialog =>
                    {
                        shown = true;
                        Field<ColorDialog>(frm, "PanelColorDialog").Color = pick.Item2;
                        dialog.DialogResult = DialogResult.OK;
                    }, "DialogForm");
                    frm.GetType().GetMethod("dgvOther_CellClick", Any).Invoke(frm, new object[] { colours, new DataGridViewCellEventArgs(pick.Item1, 0) });
                    // shown proves the click did open the colour dialog, not only set a colour.
                    Assert.True(shown);
                }
                Call(frm, "btnSaveBasic_Click");
                // The grid's colours are set to black, so only the read can give the two picked
                // colours back.
                colours[1, 0].Style.BackColor = colours[2, 0].Style.BackColor = System.Drawing.Color.Black;
                // The first six bytes of the model's colour array are cleared as well.
                Array.Clear(Field<MHBRF>(frm, "MyMHBRF").arayButtonColor, 0, 6);
                Call(frm, "tmRead_Click");
                // The grid is fetched again after the read, in case the read rebuilt it.
                colours = Field<DataGridView>(frm, "dgvOther");
                // Colours are compared by ToArgb, since Color equality also compares names and
                // known-colour state, not only the four channels.
                Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30).ToArgb(), colours[1, 0].Style.BackColor.ToArgb());
                Assert.Equal(System.Drawing.Color.FromArgb(200, 100, 50).ToArgb(), colours[2, 0].Style.BackColor.ToArgb());
            }
        }
    
        /// <summary>
        /// Door panel, LED colour page: the sensitivity typed into the box of a key's row goes to
        /// that key, when Enter has moved the grid on to the next row before the box gives its value.
        /// </summary>
        [Fact]
        public void DoorPanelSensitivityTypedGoesToItsKey()
        {
            using (FrmMHBRF frm = Form<FrmMHBRF>(40, 3084, true))
            {
                frm.Show();
                Field<TabControl>(frm, "tabDLP").SelectedTab = Field<TabPage>(frm, "tabOther");
                Call(frm, "tabDLP_SelectedIndexChanged");
                DataGridView colours = Field<DataGridView>(frm, "dgvOther");
                // Row 1's sensitivity is kept, to check that it does not change while row 0's
                // sensitivity is typed in.
                string next = colours[3, 1].Value.ToString();
                colours.CurrentCell = colours[3, 0];
                // A click on row 0's sensitivity cell makes the NumSensitivity box visible over
                // that cell.
                frm.GetType().GetMethod("dgvOther_CellClick", Any).Invoke(frm, new object[] { colours, new DataGridViewCellEventArgs(3, 0) });
                NumericUpDown box = Field<NumericUpDown>(frm, "NumSensitivity");
                Assert.True(box.Visible);
                colours.CurrentCell = colours[3, 1];     // Enter
                box.Value = 5;                           // given when the box is left
                // Row 0 gets the 5 typed in, and row 1 keeps the value it had.
                Assert.Equal(new[] { "5", next }, new[] { colours[3, 0].Value.ToString(), colours[3, 1].Value.ToString() });
            }
        }

        [Fact]
        public void CardLockStatusRefreshedIsReadBack()
        {
            using (FrmVingcard frm = Form<FrmVingcard>(42, 4504, true))
            {
                // The fixture is given the device's answer to 0x5716 for this status read.
                bus.HoldOn(1, 42, 0x5716, 1, 0, 1, 1, 0, 1, 0);
                // The confirm box is answered with its first button that is not Cancel; the timer
                // is started before the handler that shows it.
                AnswerDialog<Form>(box => box.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Cancel).PerformClick(), "MessageBoxForm");
                Call(frm, "btnRefresh_Click");
                // The form turns itself off while it waits for the status; the status frame
                // arrives after this check.
                Assert.False(frm.Enabled);
                // The bus sends the status frame; its data bytes 1 0 1 1 0 1 0 are the statuses
                // checked below.
                bus.Command("send 1 42 0x5717 1 0 1 1 0 1 0");
                DateTime until = DateTime.Now.AddSeconds(10);
                // Messages are pumped until the form turns itself back on, or up to ten seconds,
                // since the frame is handled through the message loop.
                while (!frm.Enabled && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                Assert.True(frm.Enabled);
                // The first seven status bytes match the sent data byte for byte.
                Assert.Equal(new byte[] { 1, 0, 1, 1, 0, 1, 0 }, Field<Vingcard>(frm, "myVingcard").arayLockStatus.Take(7).ToArray());
                DataGridView rows = Field<DataGridView>(frm, "dgvHistory");   // each status named, with its result
                // Status byte 0 is 1 and shows "On"; bytes 1 and 6 are 0 and show "Off", in rows
                // 0, 1 and 6.
                Assert.Equal(new[] { "Status 1", "On", "Status 2", "Off", "Status 7", "Off" }, new[] { rows[1, 0], rows[2, 0], rows[1, 1], rows[2, 1], rows[1, 6], rows[2, 6] }.Select(c => c.Value.ToString()));
            }
        }

        [Fact]
        public void WirelessReceiverKeyTargetsSavedAreReadBack()
        {
            // The button modes are loaded before the form opens, as in the key page test above.
            ButtonMode.LoadButtonModeFromDatabaseToPublicClass();
            string scene = RENVETOSysPF.InquireKeyFunTypeStringFromDB(89);
            using (FrmWirelessReceiver frm = Form<FrmWirelessReceiver>(44, 325, true))
            {
                TabControl tab = Field<TabControl>(frm, "tabWirelessReceiver");
                tab.SelectedTab = tab.TabPages["tabButtonAssignment"];
                Call(frm, "tabWirelessReceiver_SelectedIndexChanged");
                // The fourth address and the first page are chosen, then row 1 is made current.
                Field<ComboBox>(frm, "cmbAddress").SelectedIndex = 3;
                Field<ComboBox>(frm, "cmbPage").SelectedIndex = 0;
                DataGridView keys = Field<DataGridView>(frm, "dgvKey");
                keys.CurrentCell = keys[0, 1];
                // Opens the targets dialog for row 1's key, which the test then finds in
                // OpenForms.
                Call(frm, "btnCMD_Click");
                using (FrmKeyTargets targets = Application.OpenForms.OfType<FrmKeyTargets>().Single())
                {
                    // GetField on a derived type does not find a base class's private fields, so
                    // the grid field and both handlers are looked up on FrmPanelKeyTarget, which
                    // the dialog object must be to accept the calls.
                    DataGridView grid = ((TargetsView)typeof(FrmPanelKeyTarget).GetField("myTargetsView", Any).GetValue(targets)).dgvTarget;
                    // Row 0 gets 12 in the device ID column, the scene type in column 3 and 80 in
                    // column 5.
                    grid[1, 0].Value = "1"; grid[2, 0].Value = "12"; grid[3, 0].Value = scene; grid[5, 0].Value = "80";
                    typeof(FrmPanelKeyTarget).GetMethod("btnSave_Click", Any).Invoke(targets, new object[] { null, EventArgs.Empty });
                    grid[2, 0].Value = "0"; grid[3, 0].Value = ""; grid[5, 0].Value = "0";
                    typeof(FrmPanelKeyTarget).GetMethod("btnRead_Click", Any).Invoke(targets, new object[] { null, EventArgs.Empty });
                    Assert.Equal("12", grid[2, 0].Value);
                    Assert.Equal(scene, grid[3, 0].Value);
                    Assert.Equal("80", grid[5, 0].Value);
                }
            }
        }

        [Fact]
        public void SecuritySystemTimeSavedIsReadBack()
        {
            using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
            {
                DateTimePicker date = Field<DateTimePicker>(frm, "DatePicker");
                // The security form keeps its own date picker and hour and minute boxes, not the
                // door panel's.
                NumericUpDown hour = Field<NumericUpDown>(frm, "numTimeHour"), minute = Field<NumericUpDown>(frm, "numTimeMinute");
                // A fixed date with 13:14 is saved; the controls are then moved to other values
                // before the read.
                date.Value = new DateTime(2025, 3, 4); hour.Value = 13; minute.Value = 14;
                Call(frm, "btnSaveSystemTime_Click");
                date.Value = new DateTime(2020, 1, 1); hour.Value = 0; minute.Value = 0;
                Call(frm, "btnReadSystemTime_Click");
                Assert.Equal(new DateTime(2025, 3, 4), date.Value.Date);
                Assert.Equal(13, hour.Value);
                Assert.Equal(14, minute.Value);
            }
        }

        /// <summary>A security log record as the module holds it: record number, then date, time, state, event and area from its fifth byte, remark from its 15th.</summary>
        static byte[] LogRecord(byte number, byte evt, string remark)
        {
            // A 34-byte record, zero apart from the fixed date and time bytes at index 4, the
            // record number at index 1, the event at index 12 and the remark from index 14.
            byte[] r = new byte[34];
            new byte[] { 0, number, 0, 0, 26, 12, 14, 9, 30, 0, 1, 0, evt, 1 }.CopyTo(r, 0);
            // The remark fills at most the 20 bytes from index 14 to the end; a longer text makes
            // CopyTo throw.
            System.Text.Encoding.ASCII.GetBytes(remark).CopyTo(r, 14);
            return r;
        }

        [Fact]
        public void SecurityHistoryIsReadAndClearedWithThePassword()
        {
            // The fixture is given one answer for 0x0138 and two log records for 0x013A before the
            // history is read.
            bus.HoldOn(1, 43, 0x0138, 0, 2, 0, 1, 0, 2);
            bus.HoldOn(1, 43, 0x013A, LogRecord(1, 2, "Front door"));
            bus.HoldOn(1, 43, 0x013A, LogRecord(2, 15, "Kitchen"));
            // A temporary config file replaces the program's one; the original path is kept to be
            // put back in the finally block.
            string config = System.IO.Path.GetTempFileName(), given = CsConst.strConfigFile;
            // The password section holds Password0 = 4321, the value the password dialog is
            // answered with below.
            System.IO.File.WriteAllText(config, "[Password]\r\nPassword0=4321\r\n");
            try
            {
                CsConst.strConfigFile = config;
                using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
                {
                    DataGridView log = Field<DataGridView>(frm, "dgvHistoryLog");
                    Call(frm, "btnReadHistory_Click");
                    Assert.Equal(2, log.RowCount);
                    // Column 5 shows the event name for events 2 and 15, and column 6 the record's
                    // remark.
                    Assert.Equal("arm away", log[5, 0].Value);
                    Assert.Equal("Front door", log[6, 0].Value);
                    Assert.Equal("Alarm fire", log[5, 1].Value);
                    Assert.Equal("Kitchen", log[6, 1].Value);
                    // The password dialog that the clear handler opens is answered with the
                    // password written to the config file.
                    AnswerDialog<FrmPassWord>(dialog => { Field<TextBox>(dialog, "txtPassword").Text = "4321"; Call(dialog, "btnOK_Click"); });
                    Call(frm, "btnClearHistroy_Click");
                    Assert.Equal(0, log.RowCount);
                    // The message box the next read shows is answered with its first button.
                    AnswerDialog<Form>(box => box.Controls.OfType<Button>().First().PerformClick(), "MessageBoxForm");
                    Call(frm, "btnReadHistory_Click");
                    // After the clear, the read lists no records.
                    Assert.Equal(0, log.RowCount);
                }
            }
            finally
            {
                CsConst.strConfigFile = given;
                System.IO.File.Delete(config);
            }
        }

        [Fact]
        public void DoorPanelHistoryIsReadAndCleared()
        {
            // The fixture is given one answer for 0x2004 and two records for 0x2006, with card
            // numbers 12 34 56 and AB CD EF.
            bus.HoldOn(1, 45, 0x2004, 0, 0, 2, 0, 1, 0, 2);
            bus.HoldOn(1, 45, 0x2006, 0, 1, 0, 0x12, 0x34, 0x56, 0x26, 0x12, 0x14, 0x09, 0x30, 2, 1);
            bus.HoldOn(1, 45, 0x2006, 0, 2, 0, 0xAB, 0xCD, 0xEF, 0x26, 0x12, 0x15, 0x10, 0x45, 3, 0);
            using (FrmMHBRF frm = Form<FrmMHBRF>(45, 3091, true))
            {
                DataGridView history = Field<DataGridView>(frm, "dgvHistory");
                // Both history buttons use one handler; the button passed as sender picks which
                // records it reads.
                MethodInfo read = typeof(FrmMHBRF).GetMethod("btnHistory2_Click", Any);
                read.Invoke(frm, new object[] { Field<Button>(frm, "btnHistory3"), EventArgs.Empty });
                Assert.Equal(2, history.RowCount);
                Assert.Equal("123456", history[1, 0].Value);
                // The record's date and time bytes are shown in the history's date column as text.
                Assert.Equal("2026-12-14 9:30", history[2, 0].Value);
                Assert.Equal("ABCDEF", history[1, 1].Value);
                // Read again with the All button as sender, which lists the same two records.
                read.Invoke(frm, new object[] { Field<Button>(frm, "btnHistory2"), EventArgs.Empty });   // All: every record the device holds
                Assert.Equal(2, history.RowCount);
                Assert.Equal("ABCDEF", history[1, 1].Value);
                // The confirm box the clear handler shows is answered with its first button that
                // is not Cancel.
                AnswerDialog<Form>(box => box.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Cancel).PerformClick(), "MessageBoxForm");
                Call(frm, "btnHistory1_Click");
                Assert.Equal(0, history.RowCount);
                read.Invoke(frm, new object[] { Field<Button>(frm, "btnHistory3"), EventArgs.Empty });
                // After the clear, a read lists no records.
                Assert.Equal(0, history.RowCount);
            }
        }

        [Fact]
        public void SecurityBasicSettingTargetsSavedAreReadBack()
        {
            // Page 2 with extra bytes 0, 4 reads the first area's basic settings, and the test
            // works on the setting with TypeID 5.
            Security sec = SecurityRead(2, 0, 4, 0, 0, 0, 0);
            sec.MyArea[0].MySecurityBasicSetting.Find(b => b.TypeID == 5).DoorWarns[2] = new UVCMD.ControlTargets { ID = 3, Type = 89, SubnetID = 1, DeviceID = 11, Param1 = 2, Param2 = 50 };
            Run(1, 43, 922, 2, 0, 4, 0, 0, 0, 0);
            // The third door target is replaced by one with only ID 3, so Type, DeviceID and
            // Param2 come back only from the read.
            sec.MyArea[0].MySecurityBasicSetting.Find(b => b.TypeID == 5).DoorWarns[2] = new UVCMD.ControlTargets { ID = 3 };
            Run(0, 43, 922, 2, 0, 4, 0, 0, 0, 0);
            UVCMD.ControlTargets read = sec.MyArea[0].MySecurityBasicSetting.Find(b => b.TypeID == 5).DoorWarns[2];
            Assert.Equal(89, read.Type);
            Assert.Equal(11, read.DeviceID);
            Assert.Equal(50, read.Param2);
        }

        [Fact]
        public void SecurityBeepTonesSavedAreReadBack()
        {
            // Page 2 again, with extra bytes 0, 13, 3, reads the beep tones, and the test works on
            // the tone with TypeID 3.
            Security sec = SecurityRead(2, 0, 13, 3, 0, 0, 0);
            sec.MyArea[0].MyBeepTone.Find(b => b.TypeID == 3).DoorWarns[0] = new UVCMD.ControlTargets { ID = 1, Type = 89, SubnetID = 1, DeviceID = 12, Param1 = 4, Param2 = 30 };
            Run(1, 43, 922, 2, 0, 13, 3, 0, 0, 0);
            sec.MyArea[0].MyBeepTone.Find(b => b.TypeID == 3).DoorWarns[0] = new UVCMD.ControlTargets { ID = 1 };
            Run(0, 43, 922, 2, 0, 13, 3, 0, 0, 0);
            UVCMD.ControlTargets read = sec.MyArea[0].MyBeepTone.Find(b => b.TypeID == 3).DoorWarns[0];
            Assert.Equal(89, read.Type);
            Assert.Equal(12, read.DeviceID);
            Assert.Equal(30, read.Param2);
        }

        [Fact]
        public void SecurityArmingTargetsSavedAreReadBack()
        {
            // Page 3 with extra bytes 0, 1, 1, 2 reads the arming settings, and the test works on
            // the one with TypeID 2.
            Security sec = SecurityRead(3, 0, 1, 1, 2, 0, 0);
            sec.MyArea[0].MySecurityArmingSetting.Find(a => a.TypeID == 2).ArmingWarns[1] = new UVCMD.ControlTargets { ID = 2, Type = 89, SubnetID = 1, DeviceID = 13, Param1 = 5, Param2 = 60 };
            Run(1, 43, 922, 3, 0, 1, 1, 2, 0, 0);
            sec.MyArea[0].MySecurityArmingSetting.Find(a => a.TypeID == 2).ArmingWarns[1] = new UVCMD.ControlTargets { ID = 2 };
            Run(0, 43, 922, 3, 0, 1, 1, 2, 0, 0);
            UVCMD.ControlTargets read = sec.MyArea[0].MySecurityArmingSetting.Find(a => a.TypeID == 2).ArmingWarns[1];
            Assert.Equal(89, read.Type);
            Assert.Equal(13, read.DeviceID);
            Assert.Equal(60, read.Param2);
        }

        [Fact]
        public void DoorPanelColourBalanceSavedIsReadBack()
        {
            using (FrmMHBRF frm = Form<FrmMHBRF>(40, 3084, true))
            {
                // The balance grid is copied only while it is on screen.
                frm.Show();
                TabControl tab = Field<TabControl>(frm, "tabDLP");
                tab.SelectedTab = Field<TabPage>(frm, "tabOther");
                Call(frm, "tabDLP_SelectedIndexChanged");
                DataGridView balance = Field<DataGridView>(frm, "dgvBalance");
                // The balance grid has two rows before and after the read.
                Assert.Equal(2, balance.RowCount);
                // Row 1's balance value is set to 33 before the save.
                balance[2, 1].Value = "33";
                Call(frm, "btnSaveBasic_Click");
                balance[2, 1].Value = "0";
                // The model's seven balance bytes are zeroed, so the read must give 33 back from
                // the device.
                Field<MHBRF>(frm, "MyMHBRF").arayButtonBalance = new byte[7];
                Call(frm, "tmRead_Click");
                balance = Field<DataGridView>(frm, "dgvBalance");
                Assert.Equal(2, balance.RowCount);
                Assert.Equal("33", balance[2, 1].Value.ToString());
                // Row 0 column 1 shows 100 after the read, the value the device gives it.
                Assert.Equal("100", balance[1, 0].Value.ToString());
            }
        }

        [Fact]
        public void DoorPanelIRSavedIsReadBack()
        {
            // Device 46 with type 239, whose basic page has the IR checkbox and off time box.
            using (FrmMHBRF frm = Form<FrmMHBRF>(46, 239, true))
            {
                CheckBox ir = Field<CheckBox>(frm, "chbIR");
                NumericUpDown off = Field<NumericUpDown>(frm, "numOFF1");
                // The checkbox is toggled, so the saved state differs from whatever the first read
                // showed.
                ir.Checked = !ir.Checked;
                bool saved = ir.Checked;
                off.Value = 12;
                Call(frm, "btnSaveBasic_Click");
                // The opposite state and another off time are set before the read, so only the
                // read can restore 12 and the saved state.
                ir.Checked = !saved;
                off.Value = 3;
                Call(frm, "tmRead_Click");
                Assert.Equal(saved, Field<CheckBox>(frm, "chbIR").Checked);
                Assert.Equal(12, Field<NumericUpDown>(frm, "numOFF1").Value);
            }
        }

        [Fact]
        public void DoorPanelDelaysSavedAreReadBack()
        {
            using (FrmMHBRF frm = Form<FrmMHBRF>(45, 3091, true))
            {
                TextBox wait = Field<TextBox>(frm, "txtDelay");
                wait.Text = "45";
                // Each Leave handler is called after the text is set, as moving focus out of the
                // box would.
                Call(frm, "txtDelay_Leave");
                Call(frm, "btnSaveBasic_Click");
                wait.Text = "0";
                Call(frm, "txtDelay_Leave");
                Call(frm, "tmRead_Click");
                Assert.Equal("45", Field<TextBox>(frm, "txtDelay").Text);
            }
            using (FrmMHBRF frm = Form<FrmMHBRF>(40, 3084, true))
            {
                TabControl tab = Field<TabControl>(frm, "tabDLP");
                tab.SelectedTab = Field<TabPage>(frm, "tabKeys");
                Call(frm, "tabDLP_SelectedIndexChanged");
                DataGridView keys = Field<DataGridView>(frm, "dgvKey");
                // The delay text is built with the same helper and "(M:S)" suffix the grid uses,
                // so the cell holds text in the grid's own format.
                string delay = HDLPF.GetStringFromTime(75, ":") + "(M:S)";
                // The third key gets the mode stored under INI key 00014 before its delay is set.
                keys[2, 2].Value = CsConst.mstrINIDefault.IniReadValue("keyMode", "00014", "");
                keys[3, 2].Value = delay;
                Call(frm, "btnSaveBasic_Click");
                keys[3, 2].Value = HDLPF.GetStringFromTime(0, ":") + "(M:S)";
                // The delay is cleared in both the grid and the model, so tmRead_Click must get it
                // from the device.
                Field<MHBRF>(frm, "MyMHBRF").PanelKey[2].Delay = 0;
                Call(frm, "tmRead_Click");
                Assert.Equal(delay, keys[3, 2].Value);
            }
        }

        [Fact]
        public void DoorPanelLEDTargetsSavedAreReadBack()
        {
            string scene = RENVETOSysPF.InquireKeyFunTypeStringFromDB(89);
            using (FrmMHBRF frm = Form<FrmMHBRF>(45, 3091, true))
            {
                TabControl tab = Field<TabControl>(frm, "tabDLP");
                tab.SelectedTab = Field<TabPage>(frm, "tabLED");
                Call(frm, "tabDLP_SelectedIndexChanged");
                DataGridView grid = Field<TargetsView>(frm, "myTagetsView").dgvTarget;
                // Row 1 of the LED targets gets 14 in the device ID column, the scene type in
                // column 3 and 90 in column 5.
                grid[1, 1].Value = "1"; grid[2, 1].Value = "14"; grid[3, 1].Value = scene; grid[5, 1].Value = "90";
                Call(frm, "btnSaveBasic_Click");
                grid[2, 1].Value = "0"; grid[3, 1].Value = ""; grid[5, 1].Value = "0";
                // The model's LED targets are cleared, so the read must refill them.
                Field<MHBRF>(frm, "MyMHBRF").LedTargetInfo.Clear();
                Call(frm, "tmRead_Click");
                // The targets grid is fetched again after the read, in case the read rebuilt it.
                grid = Field<TargetsView>(frm, "myTagetsView").dgvTarget;
                Assert.Equal("14", grid[2, 1].Value);
                Assert.Equal(scene, grid[3, 1].Value);
                // After the read the value can carry a bracketed suffix, so only the text before
                // '(' is compared with 90.
                Assert.Equal("90", grid[5, 1].Value.ToString().Split('(')[0]);
            }
        }

        /// <summary>
        /// Door panel, basic page: the hotel name typed after building, floor and room keeps
        /// them; all four saved come back with Read.
        /// </summary>
        [Fact]
        public void DoorPanelHotelNameTypedKeepsBuildingFloorAndRoom()
        {
            using (FrmMHBRF frm = Form<FrmMHBRF>(40, 3084, true))
            {
                // The hotel name is typed last, after building, floor and room.
                TextBox name = Field<TextBox>(frm, "txtName"), building = Field<TextBox>(frm, "txtBuilding"), floor = Field<TextBox>(frm, "txtStorey"), room = Field<TextBox>(frm, "txtRoom");
                building.Text = "1A";
                floor.Text = "05";
                room.Text = "0512";
                name.Text = "Lotus";
                Call(frm, "btnSaveBasic_Click");
                // The model's 13 hotel bytes are zeroed, so all four texts come back only from the
                // read.
                Field<MHBRF>(frm, "MyMHBRF").arayHotel = new byte[13];
                Call(frm, "tmRead_Click");
                Assert.Equal(new[] { "Lotus", "1A", "05", "0512" }, new[] { name.Text, building.Text, floor.Text, room.Text });
            }
        }

        /// <summary>
        /// Security module, bypass page: with a zone other than the first chosen, reading the zones
        /// reads the chosen zone's targets once and lists them (it read the first zone's again and
        /// again, a progress dialog inside the last).
        /// </summary>
        [Fact]
        public void SecurityBypassZonesAreReadOnceWithTheChosenZonesTargets()
        {
            // Two bypass zone answers for 0x012E, with IDs 1 and 2 and devices 70 and 71, and one
            // target answer for 0x1300 naming device 12.
            bus.HoldOn(1, 43, 0x012E, 1, 1, 1, 1, 1, 70, 3);
            bus.HoldOn(1, 43, 0x012E, 1, 2, 2, 1, 1, 71, 4);
            bus.HoldOn(1, 43, 0x1300, 1, 2, 1, 89, 1, 12, 5, 40);
            // No earlier security model is left, so the form works on one it makes itself.
            CsConst.mySecurities.RemoveAll(p => p.DIndex == 43);
            // looped is set when three or more download windows are open at once, which the test
            // asserts never happens.
            bool looped = false;
            Timer watch = new Timer { Interval = 300 };
            watch.Tick += (s, e) =>
            {
                // Fewer than three download windows open: the watch does nothing on this tick.
                if (Application.OpenForms.OfType<FrmDownloadShow>().Count() < 3) return;
                looped = true;                  // ends the loop: the next read asks first, and is refused
                // Edit mode 0 makes the next read ask first; the message box's Cancel button then
                // refuses it.
                CsConst.MyEditMode = 0;
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null) box.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick();
            };
            try
            {
                using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
                {
                    Field<TabControl>(frm, "tabSecurity").SelectedTab = Field<TabPage>(frm, "tabByPassSetting");
                    DataGridView zones = Field<DataGridView>(frm, "dgvAlarmPassType");
                    // intAlarmPassType = 1 makes row 1, the zone with ID 2 in the fixture's
                    // answers, the chosen zone.
                    frm.GetType().GetField("intAlarmPassType", Any).SetValue(frm, 1);
                    watch.Start();
                    // The read runs while the watch timer checks, through the message loops the
                    // read's dialogs pump, how many download windows are open.
                    Call(frm, "btnAlarmByPassTypeRead_Click");
                    watch.Stop();
                    Assert.False(looped);
                    Assert.Equal("2", zones[0, 1].Value.ToString());
                    DataGridView targets = Field<TargetsView>(frm, "myTagetsView5").dgvTarget;
                    // The chosen zone's target grid has eight rows.
                    Assert.Equal(8, targets.RowCount);
                    // Row 0 shows the values from the 0x1300 answer, 1 in column 1 and device 12
                    // in column 2.
                    Assert.Equal(new[] { "1", "12" }, new[] { targets[1, 0].Value.ToString(), targets[2, 0].Value.ToString() });
                }
            }
            finally { watch.Dispose(); CsConst.MyEditMode = 1; }
        }

        /// <summary>
        /// Security module, arming page: a schedule's hour and minute set in the form are saved and
        /// read back, and the arming types' leave trigger sits on that page, whose Save writes it.
        /// </summary>
        [Fact]
        public void SecurityArmingScheduleSetInTheFormIsSavedAndReadBack()
        {
            // The model is read first; the form opened next works on it, and Run saves it after
            // the form is closed.
            Security sec = SecurityRead(3, 0, 0, 0, 0, 0, 0);
            using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
            {
                // Contains also finds controls nested deeper, so the checkbox may sit in a group
                // box on the arming page.
                Assert.True(Field<TabPage>(frm, "tabArmingSetting").Contains(Field<CheckBox>(frm, "chkAlarmCommandsTriggerWhenLeaving")));
                // No Save is pressed: the hour 7 and minute 30 reach the model through the form's
                // own handling of the two boxes.
                Field<NumericUpDown>(frm, "numA11").Value = 7;
                Field<NumericUpDown>(frm, "numA12").Value = 30;
            }
            Run(1, 43, 922, 3, 0, 0, 0, 0, 0, 0);
            // The first schedule's four bytes are zeroed before the read.
            sec.MyArea[0].MyAreaModeParameters[0].AreaModeParametersTemp = new byte[4];
            Run(0, 43, 922, 3, 0, 0, 0, 0, 0, 0);
            // Bytes 1 and 2 of the first schedule hold hour 7 and minute 30 after the read.
            Assert.Equal(new byte[] { 7, 30 }, sec.MyArea[0].MyAreaModeParameters[0].AreaModeParametersTemp.Skip(1).Take(2).ToArray());
        }

        /// <summary>
        /// Security module, arming and vacation pages: a "Targets from ... to" box typed into, or
        /// left, while the other box of its pair is empty keeps what was typed (it ended the program).
        /// </summary>
        [Fact]
        public void SecurityTargetRangeBoxUsedWhileTheOtherIsEmptyKeepsItsText()
        {
            using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
            {
                // The first box of each pair is empty and the second holds 5.
                Field<TextBox>(frm, "txtArmingSettingReadNum1").Text = "";
                Field<TextBox>(frm, "txtArmingSettingReadNum2").Text = "5";
                Field<TextBox>(frm, "txtVacation1").Text = "";
                Field<TextBox>(frm, "txtVacation2").Text = "5";
                // Only the vacation box's Leave handler is called; the arming box is changed only
                // by setting its text.
                Call(frm, "txtVacation2_Leave");
                // Both boxes still show "5" after the empty partner box is handled.
                Assert.Equal(new[] { "5", "5" }, new[] { Field<TextBox>(frm, "txtArmingSettingReadNum2").Text, Field<TextBox>(frm, "txtVacation2").Text });
            }
        }

        /// <summary>
        /// Security module, auto dial-out page: the GPRS host and the dial-out delay typed into the
        /// form are saved and read back; the dial modes' messages are on that page and the 9th/10th
        /// alarm settings on the advanced page, each saved with its own page.
        /// </summary>
        [Fact]
        public void SecurityDialOutTypedInTheFormIsSavedAndReadBack()
        {
            // The model is read first; the form's changes go into it, and Run saves it after the
            // form is closed.
            Security sec = SecurityRead(8, 0, 0, 0, 0, 0, 0);
            using (FrmSecurity frm = Form<FrmSecurity>(43, 922))
            {
                Assert.True(Field<TabPage>(frm, "tabAutoDialOut").Contains(Field<CheckBox>(frm, "chkMessage1")));
                Assert.True(Field<TabPage>(frm, "tabAdvancedSecurity").Contains(Field<CheckBox>(frm, "chk9thAlarmEnable")));
                Field<TextBox>(frm, "txtGPRSSubID").Text = "2";
                Field<TextBox>(frm, "txtGPRSDevID").Text = "77";
                // Ticking the delay box makes the model's EnableDelay 1, as the assertion below
                // shows.
                Field<CheckBox>(frm, "chkEnableDelay").Checked = true;
                Field<TextBox>(frm, "txtEnableDelay").Text = "15";
            }
            Run(1, 43, 922, 8, 0, 0, 0, 0, 0, 0);
            Security.SecurityArea area = sec.MyArea[0];
            // The chained assignment zeroes all four fields, so the read must give back 2, 77, 1
            // and 15.
            area.GPRSSubID = area.GPRSDevID = area.EnableDelay = area.EnableDelayValue = 0;
            Run(0, 43, 922, 8, 0, 0, 0, 0, 0, 0);
            // The four fields are cast to int so they can be compared with one int array.
            Assert.Equal(new[] { 2, 77, 1, 15 }, new[] { area.GPRSSubID, area.GPRSDevID, area.EnableDelay, area.EnableDelayValue }.Select(v => (int)v));
        }

        /// <summary>
        /// Security module opened as the hub opens it: closing its window while the arming page is
        /// shown reads nothing more (Mono raised the arming grid's SelectionChanged on closing,
        /// whose replayed row click read the targets again and again, a progress dialog inside the last).
        /// </summary>
        [Fact]
        public void SecurityClosedOnItsArmingPageReadsNoMore()
        {
            // No earlier security model is left, so the form opened below makes its own.
            CsConst.mySecurities.RemoveAll(p => p.DIndex == 43);
            bool read = false;
            Timer watch = new Timer { Interval = 200 };
            watch.Tick += (s, e) =>
            {
                // Any download window opened after the close counts as a read.
                if (!Application.OpenForms.OfType<FrmDownloadShow>().Any()) return;
                read = true;                    // ends the loop: the next read asks first, and is refused
                CsConst.MyEditMode = 0;
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null) box.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick();
            };
            try
            {
                // Opened and shown the way the hub opens it, so the form sits in a host window,
                // the form's ParentForm.
                FrmSecurity frm = (FrmSecurity)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-43\\Security module", 922, 43);
                RENVETOSysPF.FormShow(frm, "1-43\\Security module");
                Form host = frm.ParentForm;
                // The arming page is shown before the close.
                Field<TabControl>(frm, "tabSecurity").SelectedTab = Field<TabPage>(frm, "tabArmingSetting");
                // The arming targets grid already has rows, so the page was filled before the
                // close.
                Assert.True(Field<TargetsView>(frm, "myTagetsView2").dgvTarget.RowCount > 0);
                watch.Start();
                // The host window is closed, as the user closing it would.
                host.Close();
                // Messages are pumped for two seconds after the close, so any read it starts has
                // time to open its window.
                for (DateTime until = DateTime.Now.AddSeconds(2); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                watch.Stop();
                // The host window has been disposed and no download window was seen.
                Assert.True(host.IsDisposed);
                Assert.False(read);
            }
            finally { watch.Dispose(); CsConst.MyEditMode = 1; }
        }
    }
}
