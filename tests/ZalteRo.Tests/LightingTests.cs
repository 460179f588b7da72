/*
 * Drives the lighting, curtain, relay, DMX, dry-contact and fan forms and their models through a
 * save to a device and a read back, and checks that what was saved returns. The tests reach
 * private click handlers and designer fields by reflection through Field and Call. They queue
 * single raw requests through FrmDownloadShow with Run and Request, and the mode stored in
 * CsConst.MyUpload2Down picks read or save. All state is shared through static CsConst lists, so
 * many tests first drop or replace the model for their device index, and the read then has to fill
 * a fresh one. Modal dialogs and message boxes are driven from inside their own message loops by
 * Application.Idle handlers or timers, which must be registered before the call that shows them.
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
    /// One test per job of the lighting, curtain, relay, DMX, dry-contact and fan family: each saves
    /// to the bus-device stand-in (stubs/BusDevice, devices 3-40 … 3-80 of its devices file) the way
    /// the family's forms do, through FrmDownloadShow's queued requests, and reads it back.
    /// </summary>
    [Collection("Bus")]
    public class LightingTests
    {
        /// <summary>
        /// Private as well as public instance members, so designer-generated control fields and
        /// private event handlers can be found by name. Static members are not covered by these
        /// flags.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// xUnit builds a new instance for every test, so edit mode 1 is set again before each one.
        /// The shared "Bus" collection keeps these tests from running in parallel with one another,
        /// which matters because CsConst is static.
        /// </summary>
        public LightingTests(BusStandIn fixture)
        {
            CsConst.MyEditMode = 1;
        }

        /// <summary>
        /// GetField returns null for a name that does not exist, so a misspelt field fails here
        /// with a NullReferenceException rather than an assertion. A wrong T fails the cast.
        /// </summary>
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        /// <summary>A click, menu or load handler of a form, as its control calls it.</summary>
        static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }

        /// <summary>
        /// A channel form of the hub (frmDimmer, frmRelay, frmCurtain, frmFH, frmMS04,
        /// FrmFanController) opened by the dispatcher: the cell typed in is saved, then a fresh
        /// model (dropped from its list first) reads it back from the device into the grid.
        /// </summary>
        static void GridFormRoundTrip(string name, int type, int dindex, Action dropModel, int col, string value)
        {
            // The first drop makes the form build its model from the device and not reuse a model
            // left behind by another test with the same index.
            dropModel();
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(name, type, dindex))
            {
                DataGridView dgv = Field<DataGridView>(frm, "dgvChannels");
                // A read has to come first so the grid has rows: the cell written below is in the
                // last row, and the assertion guards against an empty grid.
                Call(frm, "btnRead_Click");
                Assert.True(dgv.RowCount >= 1);
                dgv[col, dgv.RowCount - 1].Value = value;
                Call(frm, "btnSave_Click");
                // The forms report a failed exchange in their title, so a title without "no
                // answer" is how a completed save is recognised.
                Assert.DoesNotContain("no answer", frm.Text);
            }
            // Dropping the model again is what makes the second form read the value from the
            // device. Without it, the value typed in the first form would still be in memory and
            // the test would pass even if nothing were saved.
            dropModel();
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(name, type, dindex))
            {
                Call(frm, "btnRead_Click");
                Assert.DoesNotContain("no answer", frm.Text);
                DataGridView dgv = Field<DataGridView>(frm, "dgvChannels");
                // Compared through ToString, so a cell that comes back holding a number still
                // matches the typed text, for example 250 against "250".
                Assert.Equal(value, dgv[col, dgv.RowCount - 1].Value.ToString());
            }
        }

        /// <summary>Runs one queued request as the forms do: mode 0 reads, 1 saves.</summary>
        static void Run(int mode, params byte[] request)
        {
            // The queue holds exactly one request. FrmDownloadShow takes its work from this static
            // list, and a list left over from an earlier test is replaced rather than appended to.
            CsConst.MyUPload2DownLists = new List<byte[]> { request };
            CsConst.MyUpload2Down = mode;
            using (FrmDownloadShow frm = new FrmDownloadShow())
                frm.RunQueuedRequests(mode);
        }

        /// <summary>
        /// Packs a queued request as seven header bytes followed by the tail: subnet, device, type
        /// high and low, page, index high and low. Example: type 406 and index 4001 give 1, 150 and
        /// 15, 161, because 406 = 1*256+150 and 4001 = 15*256+161. Values above 65535 would lose
        /// their high bits in the casts.
        /// </summary>
        static byte[] Request(byte sub, byte dev, int type, int page, int dindex, params byte[] tail)
        {
            return new byte[] { sub, dev, (byte)(type / 256), (byte)(type % 256), (byte)page, (byte)(dindex / 256), (byte)(dindex % 256) }.Concat(tail).ToArray();
        }

        static DMX NewDmx(int dindex)
        {
            // Any model already listed under this index is removed, so the list holds only the
            // returned object for it. Tests read the returned reference after Run to see what the
            // read put into the listed model.
            CsConst.myDmxs.RemoveAll(p => p.DIndex == dindex);
            // DeviceType 10 matches the type passed in every DMX request below, and the empty IP
            // string is kept as the model is created here.
            DMX dmx = new DMX { DIndex = dindex, DeviceType = 10, DevicestrIP = "" };
            dmx.ReadDefaultInfo();
            CsConst.myDmxs.Add(dmx);
            return dmx;
        }

        [Fact]
        public void DmxChannelsRoundTrip()
        {
            DMX dmx = NewDmx(4001);
            dmx.Chans[2].Remark = "Stage left";
            dmx.Chans[2].LoadType = 2;
            dmx.Chans[2].MinValue = 10;
            dmx.Chans[2].MaxValue = 90;
            dmx.Chans[2].MaxLevel = 80;
            dmx.arayChangeAttridu[2] = 1;
            // Channel index 2 is the channel with ID 3, which is the one the read-back assertions
            // look up.
            Run(1, Request(3, 40, 10, 1, 4001, 1, 0, 0));
            // A new model, so every asserted value below has to come from the device and not from
            // the object edited above.
            dmx = NewDmx(4001);
            Run(0, Request(3, 40, 10, 1, 4001, 1, 0, 0));
            DMX.Channel ch = dmx.Chans.First(p => p.ID == 3);
            Assert.Equal("Stage left", ch.Remark);
            Assert.Equal(2, ch.LoadType);
            Assert.Equal(10, ch.MinValue);
            Assert.Equal(90, ch.MaxValue);
            Assert.Equal(80, ch.MaxLevel);
            Assert.Equal(1, dmx.arayChangeAttridu[2]);
            // The read marks the first page flag as read. The DMX form tests set all of these
            // flags themselves.
            Assert.True(dmx.MyRead2UpFlags[0]);
        }

        [Fact]
        public void DmxZonesRoundTrip()
        {
            DMX dmx = NewDmx(4002);
            // The zone array is indexed by channel minus one: channels 1 and 2 go into zone 1 and
            // channel 5 into zone 2, matching the two areas added next.
            dmx.arayZoneChnInfo[0] = 1; dmx.arayZoneChnInfo[1] = 1; dmx.arayZoneChnInfo[4] = 2;
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene>() });
            dmx.Areas.Add(new DMX.Area { ID = 2, Remark = "Bar", Scen = new List<DMX.Scene>() });
            // Zones are saved on page 2 of device 41, the same page the DMX 3-41 zone tests use.
            Run(1, Request(3, 41, 10, 2, 4002, 1, 0, 0));
            dmx = NewDmx(4002);
            Run(0, Request(3, 41, 10, 2, 4002, 1, 0, 0));
            Assert.Equal(new byte[] { 1, 2 }, dmx.Areas.Select(p => p.ID).ToArray());
            Assert.Equal("Bar", dmx.Areas[1].Remark);
            Assert.Equal(2, dmx.arayZoneChnInfo[4]);
        }

        [Fact]
        public void DmxScenesRoundTrip()
        {
            DMX dmx = NewDmx(4003);
            dmx.arayZoneChnInfo[0] = 1; dmx.arayZoneChnInfo[1] = 1;
            // 48 levels, one per channel of the model. Both save flags are set, so the level
            // values and the remark are part of the save.
            DMX.Scene scene = new DMX.Scene { ID = 2, Remark = "Show", Time = 15, light = Enumerable.Repeat((byte)0, 48).ToList(), isSaveLightValue = true, isSaveRemark = true };
            scene.light[1] = 70;
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene> { scene }, PowerOnRestoreFlag = 1, bytDefaultSce = 2 });
            // Without this flag the area's power-on restore and default scene are not part of the
            // save, and the two assertions on them would check stale data.
            dmx.isSavePowerOnRestoreFlag = true;
            Run(1, Request(3, 40, 10, 3, 4003, 0, 2, 2));
            // The same model is kept, but its scene list is emptied and the restore flag cleared,
            // so the assertions can only pass if the read refills them.
            dmx.Areas[0].Scen = new List<DMX.Scene>();
            dmx.Areas[0].PowerOnRestoreFlag = 0;
            Run(0, Request(3, 40, 10, 3, 4003, 0, 2, 2));
            DMX.Scene back = dmx.Areas[0].Scen.Single();
            Assert.Equal("Show", back.Remark);
            Assert.Equal(15, back.Time);
            Assert.Equal(70, back.light[1]);
            Assert.Equal(1, dmx.Areas[0].PowerOnRestoreFlag);
            Assert.Equal(2, dmx.Areas[0].bytDefaultSce);
            // "Read levels" (page 0xFE) reads the levels again
            back.light[1] = 0;
            Run(0, Request(3, 40, 10, 0xFE, 4003, 0, 2, 2));
            Assert.Equal(70, dmx.Areas[0].Scen.Single().light[1]);
        }

        [Fact]
        public void DmxSequencesAddDeleteRoundTrip()
        {
            DMX dmx = NewDmx(4004);
            DMX.Area area = new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene>() };
            // Fills area.Seq for a model of type 10. The test then uses index 1, which the
            // read-back shows to be the sequence with ID 2.
            dmx.setSceneSeqInfo(10, area);
            dmx.Areas.Add(area);
            area.Seq[1].Remark = "Chase";
            area.Seq[1].Mode = 3; area.Seq[1].Times = 2; area.Seq[1].Steps = 2;
            area.Seq[1].SceneIDs.AddRange(new[] { 4, 5 });
            // The high and low bytes of each step's run time, kept in two parallel lists. Step 2
            // is 1*256+44 = 300.
            area.Seq[1].RunTimeH.AddRange(new byte[] { 0, 1 });
            area.Seq[1].RunTimeL.AddRange(new byte[] { 30, 44 });
            dmx.araySeriesStopAt[1] = 1;
            // With the first sequence removed, only ID 2 is left to save, and the read-back must
            // find exactly one sequence.
            area.Seq.RemoveAt(0);                       // delete the first sequence
            Run(1, Request(3, 41, 10, 4, 4004, 0, 0, 0));
            // A null list and a cleared stop flag make the read rebuild the sequences; nothing
            // left in memory can satisfy the assertions.
            area.Seq = null;
            dmx.araySeriesStopAt[0] = 0;
            Run(0, Request(3, 41, 10, 4, 4004, 0, 0, 0));
            DMX.Sequence seq = dmx.Areas[0].Seq.Single();
            Assert.Equal(2, seq.ID);
            Assert.Equal("Chase", seq.Remark);
            Assert.Equal(3, seq.Mode);
            Assert.Equal(new[] { 4, 5 }, seq.SceneIDs.ToArray());
            Assert.Equal(44, seq.RunTimeL[1]);
        }

        [Fact]
        public void DmxLogicLightsRoundTrip()
        {
            DMX dmx = NewDmx(4005);
            dmx.LogicType.AddRange(new[] { 1, 3 });
            for (int j = 1; j <= 2; j++)
                dmx.LogicLights.Add(new DMX.LogicLight { ID = (byte)j, Remark = "Logic" + j, logicLightInfo = Enumerable.Range(1, 4).Select(i => new DMX.LogicLightInfo { ID = (byte)i }).ToList() });
            dmx.LogicLights[1].logicLightInfo[3].Param2 = 200;
            Run(1, Request(3, 40, 10, 5, 4005, 0, 0, 0));
            dmx = NewDmx(4005);
            Run(0, Request(3, 40, 10, 5, 4005, 0, 0, 0));
            Assert.Equal(new[] { 1, 3 }, dmx.LogicType.ToArray());
            Assert.Equal("Logic2", dmx.LogicLights[1].Remark);
            Assert.Equal(200, dmx.LogicLights[1].logicLightInfo[3].Param2);
        }

        [Fact]
        public void DmxCurveRoundTrip()
        {
            DMX dmx = NewDmx(4006);
            // Point 75 of the third dimming curve is changed on its own; point 50 is left alone to
            // check that the rest of the curve comes back unchanged.
            dmx.DimProFile3[75] = 33;
            Run(1, Request(3, 40, 10, 7, 4006, 3, 0, 0));
            // Restored before the read, so the later 33 can only come from the device.
            dmx.DimProFile3[75] = 75;
            Run(0, Request(3, 40, 10, 7, 4006, 3, 0, 0));
            Assert.Equal(33, dmx.DimProFile3[75]);
            Assert.Equal(50, dmx.DimProFile3[50]);
        }

        [Fact]
        public void RollerCurtainRoundTrip()
        {
            // Null before opening, so the model used below is the one the dispatcher creates when
            // it opens the form.
            Assert.Null(RENVETOSysPF.KeptDeviceModel<Curtain>(5001));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-50\\Roller curtain", 704, 5001))
            {
                Assert.IsType<FrmRollerCuatain>(frm);
                Curtain curtain = RENVETOSysPF.KeptDeviceModel<Curtain>(5001);
                Field<RadioButton>(frm, "rb2").Checked = true;      // reversed
                Call(frm, "btnSaveOther_Click");
                // Checking rb1 writes 0 back into the model at once, as the next assertion shows.
                // That makes the later 1 a value read from the device.
                Field<RadioButton>(frm, "rb1").Checked = true;
                Assert.Equal(0, curtain.bytInvert);
                // The timer's click handler is invoked directly. It reads the setting back and
                // also re-checks rb2 to match it.
                Call(frm, "tmRead_Click");
                Assert.Equal(1, curtain.bytInvert);
                Assert.True(Field<RadioButton>(frm, "rb2").Checked);
            }
        }

        [Fact]
        public void RelayCurrentAlarmRoundTrip()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 6001);
            Relay relay = new Relay { DIndex = 6001, DevicestrIP = "" };
            CsConst.myRelays.Add(relay);
            // A first read of page 8 fills AlarmSettingList, so the entry for channel 2 with alarm
            // type 2 exists and can be edited.
            Run(0, Request(3, 60, 406, 8, 6001, 2, 0));
            Relay.AlarmSetting setting = relay.AlarmSettingList.First(p => p.ID == 2 && p.bytType == 2);
            setting.isAlarm = true;
            setting.strMaxCurrent = "7.50";
            Run(1, Request(3, 60, 406, 8, 6001, 2, 0));
            // Nulling the list makes the second read build it anew from the device.
            relay.AlarmSettingList = null;
            Run(0, Request(3, 60, 406, 8, 6001, 2, 0));
            setting = relay.AlarmSettingList.First(p => p.ID == 2 && p.bytType == 2);
            Assert.True(setting.isAlarm);
            Assert.Equal("7.50", setting.strMaxCurrent);
        }
    
        /// <summary>
        /// Current-sensing relay as the hub shows it, Alarm setting page: a click on channel 2's
        /// "Alarm enabled" box where it is drawn ticks it, and Save sends it (Mono kept the widths
        /// the grid had before its current columns were hidden, so the click met Remark).
        /// </summary>
        [Fact]
        public void RelayAlarmBoxClickedWhereDrawnIsSaved()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 6003);
            bool ticked;
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-60\\Relay", 406, 6003))
            {
                // Showing the form and pumping messages lets it lay out its columns and run its
                // Shown handler; the column's drawn position is only known after that.
                frm.Show();
                Application.DoEvents();
                DataGridView alarms = Field<DataGridView>(frm, "dgvAlarmSetting");
                // The expected result is the opposite of the box's state as read, so the test
                // holds whether the device starts with the alarm on or off.
                ticked = !(bool)alarms["isAlarm", 1].Value;
                ClickCell(alarms, alarms.Columns["isAlarm"].Index, 1);
                // Moving the focus to Save makes the grid give up its edit, so the tick is
                // committed before the save handler runs.
                frm.ActiveControl = Field<Button>(frm, "btnSave1");   // as the click on Save takes the focus
                Call(frm, "btnSave1_Click");
            }
            // The form is disposed by now, but its model stays in CsConst.myRelays and is found by
            // its index.
            Relay relay = CsConst.myRelays.Single(p => p.DIndex == 6003);
            relay.AlarmSettingList = null;
            Run(0, Request(3, 60, 406, 8, 6003, 1, 0));
            // Row 1 of the grid is channel 2, and alarm type 1 is the one the read with tail 1
            // returns.
            Assert.Equal(ticked, relay.AlarmSettingList.First(p => p.ID == 2 && p.bytType == 1).isAlarm);
        }

        [Fact]
        public void DimmerFormSavesAndReadsRemarks()
        {
            // Column 1 holds the remark in the dimmer, relay, floor-heating and fan grids; the
            // curtain test below writes column 2 instead.
            GridFormRoundTrip("4-1\\Dimmer", 600, 9101, () => CsConst.myDimmers.RemoveAll(p => p.DIndex == 9101), 1, "Lobby");
        }

        [Fact]
        public void RelayFormSavesAndReadsRemarks()
        {
            GridFormRoundTrip("4-2\\Relay", 400, 9102, () => CsConst.myRelays.RemoveAll(p => p.DIndex == 9102), 1, "Pump");
        }

        [Fact]
        public void CurtainModuleFormSavesAndReadsRunTime()
        {
            GridFormRoundTrip("1-20\\Curtain", 700, 9103, () => CsConst.myCurtains.RemoveAll(p => p.DIndex == 9103), 2, "250");
        }

        [Fact]
        public void FloorHeatingFormSavesAndReadsRemarks()
        {
            GridFormRoundTrip("3-90\\Floor heating", 210, 9104, () => CsConst.myFHs.RemoveAll(p => p.DIndex == 9104), 1, "Bath");
        }

        [Fact]
        public void FanControllerFormSavesAndReadsRemarks()
        {
            GridFormRoundTrip("3-80\\Fan controller", 930, 9105, () => CsConst.myFans.RemoveAll(p => p.DIndex == 9105), 1, "Ceiling");
        }

        /// <summary>
        /// The dry-contact module form as the hub opens it (the dispatcher, its model dropped from
        /// CsConst.myDrys first), shown and its keys read into its UserDryContactControl.
        /// </summary>
        static Form OpenDryContact(string name, int type, int dindex)
        {
            // Dropping the model makes the dispatcher build it anew for this index, so a reopened
            // form must get its keys from the device.
            CsConst.myDrys.RemoveAll(p => p.DIndex == dindex);
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(name, type, dindex);
            // Every dry-contact name used below opens the same frmMS04 form; the models behind it
            // differ by type.
            Assert.IsType<frmMS04>(frm);
            // Shown and pumped before the read so the form's controls are created. The caller owns
            // the returned form and disposes it.
            frm.Show();
            Application.DoEvents();
            Call(frm, "btnRead_Click");
            Assert.DoesNotContain("no answer", frm.Text);
            return frm;
        }

        /// <summary>Text typed into a grid cell's editor and committed (the cell left).</summary>
        static void TypeIntoCell(DataGridView dgv, int col, int row, string text)
        {
            dgv.CurrentCell = dgv[col, row];
            // BeginEdit creates the cell's editing control. Text set on it is parsed and committed
            // by EndEdit, the path a user's typing takes, unlike setting Value directly.
            dgv.BeginEdit(true);
            dgv.EditingControl.Text = text;
            dgv.EndEdit();
        }

        /// <summary>
        /// The key page is a user control held in the form's myDryContact field; its buttons and
        /// grid belong to the control, not to the form.
        /// </summary>
        static UserDryContactControl DryControl(Form frm) { return Field<UserDryContactControl>(frm, "myDryContact"); }

        static DataGridView DryKeys(Form frm) { return Field<DataGridView>(DryControl(frm), "dgvKey"); }

        /// <summary>The last window of this kind the handler just opened (modeless).</summary>
        static T Opened<T>() where T : Form { return Application.OpenForms.OfType<T>().Last(); }

        /// <summary>
        /// Runs act on the modal dialog of kind T once its loop is idle, then closes it (the
        /// handler that opens it with ShowDialog returns then).
        /// </summary>
        internal static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Declared null first so the lambda can refer to itself and remove itself from
            // Application.Idle.
            EventHandler idle = null;
            // Idle is raised by the message loop that ShowDialog runs, so this handler runs while
            // the dialog is up and the call that opened it is still blocked.
            idle = (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Idle can be raised before the dialog is visible; those calls change nothing and
                // wait for a later one.
                if (dlg == null) return;
                // Removed before act runs, so idle events raised during act cannot enter it a
                // second time.
                Application.Idle -= idle;
                // The close in finally lets ShowDialog return even when act throws. Otherwise the
                // test would hang in the dialog's loop.
                try { act(dlg); } finally { dlg.Close(); }
            };
            Application.Idle += idle;
        }

        [Fact]
        public void DryContactKeyRemarkAndModeSavedAndReadBack()
        {
            string mode;
            using (Form frm = OpenDryContact("3-70\\Dry contact", 155, 9106))
            {
                DataGridView keys = DryKeys(frm);
                // Item 3 of the mode column is chosen. The read-back checks that the key's Mode is
                // then 3, so the item's index is the number stored.
                mode = Field<DataGridViewComboBoxColumn>(DryControl(frm), "clK3").Items[3].ToString();
                // With nothing selected, writing the cells does not also write to the rows a
                // selection would cover.
                keys.ClearSelection();
                keys[1, 2].Value = "Door";
                keys[2, 2].Value = mode;
                Call(frm, "btnSave_Click");
                Assert.DoesNotContain("no answer", frm.Text);
            }
            using (Form frm = OpenDryContact("3-70\\Dry contact", 155, 9106))
            {
                DataGridView keys = DryKeys(frm);
                Assert.Equal("Door", keys[1, 2].Value);
                Assert.Equal(mode, keys[2, 2].Value);
                // Row 2 of the grid is MSKeys[2], and the combo item at index 3 comes back as Mode
                // 3.
                Assert.Equal(3, CsConst.myDrys.Single(p => p.DIndex == 9106).MSKeys[2].Mode);
            }
        }

        /// <summary>
        /// Dry-contact module 4-4, Key modes (frmButtonSetup, from its key page's button): it lists
        /// the dry modes as the key page does, and a key's mode and remark set there are saved and
        /// read back into the key page (it listed the panel keys' modes and wrote no mode).
        /// </summary>
        [Fact]
        public void DryContactKeyModeSetInKeyModesIsSavedAndReadBack()
        {
            // The text the mode column uses for key mode 3, which is the value the key page should
            // show after the read.
            string onOff = DryMode.ConvertorKeyModeToPublicModeGroup(3, false, null);
            List<object> listed = null, shown;
            using (Form frm = OpenDryContact("4-4\\Dry contact", 150, 9113))
            {
                shown = Field<DataGridViewComboBoxColumn>(DryControl(frm), "clK3").Items.Cast<object>().ToList();
                // Registered before btnMode_Click, which opens frmButtonSetup modally and returns
                // only once the idle handler has closed it.
                WhenShown<frmButtonSetup>(dlg =>
                {
                    DataGridView keys = Field<DataGridView>(dlg, "dgvKey");
                    listed = Field<DataGridViewComboBoxColumn>(dlg, "clMode").Items.Cast<object>().ToList();
                    keys[1, 1].Value = "Hall";
                    keys[2, 1].Value = onOff;
                    Call(dlg, "btnSave_Click");
                });
                Call(DryControl(frm), "btnMode_Click");
            }
            // The dialog's mode list has to equal the key page's own list, item for item.
            Assert.Equal(shown, listed);   // the key page's modes
            using (Form frm = OpenDryContact("4-4\\Dry contact", 150, 9113))
            {
                Assert.Equal("Hall", DryKeys(frm)[1, 1].Value);
                Assert.Equal(onOff, DryKeys(frm)[2, 1].Value);
            }
        }

        [Fact]
        public void DryContactOutputTypeAndBrightnessSavedAndRead()
        {
            using (Form host = OpenDryContact("3-71\\Dry contact with outputs", 169, 9107))
            {
                // Opens FrmMSTypeAndBrightness without blocking, so the window can be fetched with
                // Opened.
                Call(DryControl(host), "btnMS38_Click");
                MS04 dry = CsConst.myDrys.Single(p => p.DIndex == 9107);
                using (FrmMSTypeAndBrightness frm = Opened<FrmMSTypeAndBrightness>())
                {
                    DataGridView dgv = Field<DataGridView>(frm, "dgvTarget");
                    DataGridViewComboBoxColumn types = Field<DataGridViewComboBoxColumn>(frm, "cl2"), modes = Field<DataGridViewComboBoxColumn>(frm, "cl6");
                    dgv.ClearSelection();
                    // Row 1 is output 2. The type is set from the column's own items, because a
                    // combo cell accepts only values in its list.
                    dgv[1, 1].Value = types.Items[1];
                    // the levels typed into the cells' editors, as the user does
                    TypeIntoCell(dgv, 3, 1, "20");
                    TypeIntoCell(dgv, 4, 1, "90");
                    dgv[5, 1].Value = modes.Items[2];
                    Call(frm, "btnSave_Click");
                    // Nulling the mode array means the read must rebuild it; with a stale array
                    // the mode checks could pass without any reading.
                    dry.arayLEDOutputMode = null;
                    Call(frm, "btnRead_Click");
                    Assert.Equal(types.Items[1], dgv[1, 1].Value);
                    Assert.Equal("20", dgv[3, 1].Value.ToString());
                    Assert.Equal("90", dgv[4, 1].Value.ToString());
                    Assert.Equal(modes.Items[2], dgv[5, 1].Value);
                    // Mode item 2 is kept in the model as 3, as this assertion shows.
                    Assert.Equal(3, dry.arayLEDOutputMode[1]);
                }
            }
        }

        [Fact]
        public void DryContactTemperatureBroadcastSavedAndRead()
        {
            // The dialog's values are captured here and checked after btnBroadcastTemp_Click
            // returns, when the dialog has closed.
            bool broadcast = false; string dev = null; decimal adjust = 0;
            using (Form host = OpenDryContact("3-73\\Dry contact with temperature", 159, 9108))
            {
                WhenShown<frmDryContactBroadCastTemperatureSetting>(frm =>
                {
                    Field<CheckBox>(frm, "chbBroadCast").Checked = true;
                    Field<TextBox>(frm, "txtBroadSub").Text = "1";
                    Field<TextBox>(frm, "txtBroadDev").Text = "9";
                    // Adjust is set to 12 before the save and to 10 before the read, so the later
                    // 12 shows it came from the device.
                    Field<NumericUpDown>(frm, "numAdjust").Value = 12;
                    Call(frm, "btnSave_Click");
                    // Each setting is changed away from what was saved, so the read has to bring
                    // all three back.
                    Field<CheckBox>(frm, "chbBroadCast").Checked = false;
                    Field<TextBox>(frm, "txtBroadDev").Text = "0";
                    Field<NumericUpDown>(frm, "numAdjust").Value = 10;
                    Call(frm, "btnRead_Click");
                    broadcast = Field<CheckBox>(frm, "chbBroadCast").Checked;
                    dev = Field<TextBox>(frm, "txtBroadDev").Text;
                    adjust = Field<NumericUpDown>(frm, "numAdjust").Value;
                });
                Call(DryControl(host), "btnBroadcastTemp_Click");
            }
            Assert.True(broadcast);
            Assert.Equal("9", dev);
            Assert.Equal(12, adjust);
        }

        [Fact]
        public void DryContactDimmingTemplateAndPowerOnRestoreSavedAndRead()
        {
            using (Form host = OpenDryContact("3-72\\Wireless dry contact with dimmer", 166, 9109))
            {
                MS04GenerationOneD dry = Assert.IsType<MS04GenerationOneD>(CsConst.myDrys.Single(p => p.DIndex == 9109));
                // Opens frmDimTemplates without blocking; Opened fetches it, and disposing it at
                // the end of the block closes it.
                Call(host, "btnDimTemplates_Click");
                using (frmDimTemplates frm = Opened<frmDimTemplates>())
                {
                    DataGridView dgv = Field<DataGridView>(frm, "dgvCurve");
                    // Columns 30 and 80 are curve points 30 and 80, written as text the way the
                    // grid holds them.
                    dgv[30, 0].Value = "200";
                    dgv[80, 0].Value = "250";
                    Call(frm, "btnSave3_Click");
                }
                // the power-on restore, saved with the dimming page by the dialog shown (without its worker the upload stops before it)
                dry.RestoreWhenPoweron = 1;
                // Mode 1 makes the queued page-3 request a save. Unlike Run, the request carries
                // no tail bytes and is run by showing the dialog.
                CsConst.MyUpload2Down = 1;
                CsConst.MyUPload2DownLists = new List<byte[]> { Request(3, 72, 166, 3, 9109) };
                using (FrmDownloadShow frm = new FrmDownloadShow()) frm.ShowDialog();
                dry.RestoreWhenPoweron = 0;
                // 101 zero bytes, one for each point from 0 to 100, so the curve values asserted
                // next must come from the device.
                dry.DimProFile = new byte[101];
                Call(host, "btnDimTemplates_Click");
                using (frmDimTemplates frm = Opened<frmDimTemplates>())
                {
                    DataGridView dgv = Field<DataGridView>(frm, "dgvCurve");
                    Assert.Equal("200", dgv[30, 0].Value.ToString());
                    Assert.Equal("250", dgv[80, 0].Value.ToString());
                }
                // The restore flag, reset to 0 above, is back at 1 after the template dialog was
                // reopened.
                Assert.Equal(1, dry.RestoreWhenPoweron);
            }
        }

        /// <summary>Also the wireless dry contact with a dimmer (3-72, a MS04GenerationOneD).</summary>
        [Theory]
        [InlineData("3-70\\Dry contact", 155, 9110)]
        [InlineData("3-72\\Wireless dry contact", 166, 9116)]
        public void DryContactAnalogCurveSavedAndRead(string name, int type, int dindex)
        {
            using (Form host = OpenDryContact(name, type, dindex))
            {
                MS04 dry = CsConst.myDrys.Single(p => p.DIndex == dindex);
                DataGridView keys = DryKeys(host);
                // Row 1 is selected; the curve dialog works on the key of the current row, and
                // myRange[1] holds its result.
                keys.CurrentCell = keys[0, 1];
                Call(host, "btnCurve_Click");
                using (FrmCurve frm = Opened<FrmCurve>())
                {
                    DataGridView dgv = Field<DataGridView>(frm, "dgvCurve");
                    dgv[0, 0].Value = "0";
                    // The first point is 0 and the last 8000; the chosen point below lies between
                    // them.
                    dgv[dgv.ColumnCount - 1, 0].Value = "8000";
                    // a chosen point at 30 %
                    Field<ComboBox>(frm, "cbX").SelectedIndex = 3;
                    Field<TextBox>(frm, "txtValue").Text = "3000";
                    Call(frm, "btnAdd_Click");
                    Call(frm, "btnSave5_Click");
                }
                // A new empty range, so the grid shown by the reopened dialog has to be read from
                // the device.
                dry.myRange[1] = new MS04.CurveRange();
                Call(host, "btnCurve_Click");
                using (FrmCurve frm = Opened<FrmCurve>())
                {
                    DataGridView dgv = Field<DataGridView>(frm, "dgvCurve");
                    // Only the end points and the one chosen point become columns: 0, 30 and 100.
                    Assert.Equal(new[] { "0", "30", "100" }, dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
                    Assert.Equal(new[] { "0", "3000", "8000" }, Enumerable.Range(0, 3).Select(i => dgv[i, 0].Value.ToString()).ToArray());
                }
                // A chosen point is stored with bit 32768 set on top of its value: 32768 | 3000 =
                // 35768.
                Assert.Equal(32768 | 3000, dry.myRange[1].arayPoint[3]);
                // The slots are every 10 %, so slot 6 is 60 %, three of the seven steps from 30 %
                // to 100 %. Integer division first: 5000 / 7 = 714, times 3 = 2142, plus 3000 =
                // 5142.
                Assert.Equal((8000 - 3000) / 7 * 3 + 3000, dry.myRange[1].arayPoint[6]);   // slot 60 %, three of seven steps from 30 %
            }
        }

        /// <summary>A curve point left empty (its editor given no digits) is told of on Save and close, and the curve stays open.</summary>
        [Fact]
        public void DryContactAnalogCurveWithAnEmptyPointIsNotClosedAsSaved()
        {
            using (Form host = OpenDryContact("3-70\\Dry contact", 155, 9118))
            {
                Call(host, "btnCurve_Click");
                using (FrmCurve frm = Opened<FrmCurve>())
                {
                    DataGridView dgv = Field<DataGridView>(frm, "dgvCurve");
                    // The last point is left empty, like an editor given no digits.
                    dgv[dgv.ColumnCount - 1, 0].Value = "";
                    // Exactly one message box must appear, and the curve dialog must stay open and
                    // listed among the open forms.
                    Assert.Equal(1, AnsweringMessageBoxes(() => Call(frm, "btnSaveAndClose5_Click")));
                    Assert.False(frm.IsDisposed);
                    Assert.Contains(frm, Application.OpenForms.Cast<Form>());
                }
            }
        }

        /// <summary>
        /// A value typed at a point of the wireless dry contact's dimming curve goes to that point,
        /// also when Mono takes it (the editor losing focus) only after the next point is clicked.
        /// </summary>
        [Fact]
        public void WirelessDryContactDimmingCurveValueGoesToItsPoint()
        {
            using (Form host = OpenDryContact("3-72\\Wireless dry contact", 166, 9117))
            {
                Call(host, "btnDimTemplates_Click");
                using (frmDimTemplates frm = Opened<frmDimTemplates>())
                {
                    DataGridView curve = Field<DataGridView>(frm, "dgvCurve");
                    MethodInfo click = frm.GetType().GetMethod("dgvCurve_CellClick", Any);
                    // The value editor is the NumericUpDown inside the ChnValue control held in
                    // the DimmingPro field, not a cell editor of the grid.
                    NumericUpDown editor = Field<NumericUpDown>(Field<ChnValue>(frm, "DimmingPro"), "nudValue");
                    curve.CurrentCell = curve[1, 0];
                    // Clicking point 1 ties the editor to that column before anything is typed.
                    click.Invoke(frm, new object[] { curve, new DataGridViewCellEventArgs(1, 0) });
                    // Typing goes into the NumericUpDown's inner TextBox, so its Value is not
                    // updated until the text is taken.
                    TextBox typed = editor.Controls.OfType<TextBox>().Single();
                    foreach (string text in new[] { "4", "40" }) typed.Text = text;   // typed at point 2, not yet taken
                    curve.CurrentCell = curve[2, 0];
                    // The click on the next point arrives while the text for point 1 is still only
                    // typed.
                    click.Invoke(frm, new object[] { curve, new DataGridViewCellEventArgs(2, 0) });
                    // Reading Value makes the NumericUpDown parse its typed text, which is what
                    // losing focus does. The read is kept for that effect alone.
                    decimal taken = editor.Value;             // the editor losing focus
                    // The 40 belongs to point 1, where it was typed, and point 2, clicked
                    // afterwards, stays at 0.
                    Assert.Equal(new[] { "40", "0" }, new[] { curve[1, 0].Value.ToString(), curve[2, 0].Value.ToString() });
                }
            }
        }

        [Fact]
        public void RollerCurtainTestPositionReadBack()
        {
            using (FrmRollerCuatain frm = (FrmRollerCuatain)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-50\\Roller curtain", 704, 5003))
            {
                Call(frm, "FrmRollerCuatain_Load");
                // Index 47 is chosen for 45 %: the percentages start at index 2 of the list.
                Field<ComboBox>(frm, "cbTest").SelectedIndex = 2 + 45;
                Call(frm, "btnTest_Click");
                Call(frm, "btnrefence_Click");
                // The refresh after the test move shows the position read from the curtain.
                Assert.Equal("45%", Field<Label>(frm, "lbPercent").Text);
            }
        }

        [Fact]
        public void MotorCurtainSettingsSavedAndRead()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-51\\Motor curtain", 706, 5002))
            {
                Curtain curtain = RENVETOSysPF.KeptDeviceModel<Curtain>(5002);
                Call(frm, "FrmChuanMingCurtain_Load");
                Field<CheckBox>(frm, "chbDrag").Checked = true;
                Field<RadioButton>(frm, "rb2").Checked = true;
                Call(frm, "btnSave_Click");
                // Cleared both before and after the controls are reset, so both the model and the
                // form have to be refilled by the read.
                curtain.arayChuangMingMotelParam = new byte[4];
                Field<CheckBox>(frm, "chbDrag").Checked = false;
                Field<RadioButton>(frm, "rb1").Checked = true;
                curtain.arayChuangMingMotelParam = new byte[4];
                Call(frm, "btnRead_Click");
                // With drag on and rb2 chosen, both low bits of the first parameter byte are set.
                Assert.Equal(3, curtain.arayChuangMingMotelParam[0] & 3);
                Assert.True(Field<CheckBox>(frm, "chbDrag").Checked);
                Assert.True(Field<RadioButton>(frm, "rb2").Checked);
            }
        }

        [Fact]
        public void DmxPatchPutsChannelsIntoZone()
        {
            DMX dmx = NewDmx(4007);
            using (FrmPathDMX frm = new FrmPathDMX("3-40\\DMX", 10, dmx))
            {
                // Channels 5 to 8 into zone 3, applied when OK is clicked.
                Field<NumericUpDown>(frm, "numFrom").Value = 5;
                Field<NumericUpDown>(frm, "numTo").Value = 8;
                Field<NumericUpDown>(frm, "numZone").Value = 3;
                Call(frm, "btnOK_Click");
            }
            // A fresh model, so the zone map and the area checked below come from a page-2 read of
            // the device.
            dmx = NewDmx(4007);
            Run(0, Request(3, 40, 10, 2, 4007, 1, 0, 0));
            // Indices 3 to 8 are channels 4 to 9: channels 5 to 8 are in zone 3, and channels 4
            // and 9 on each side are untouched.
            Assert.Equal(new byte[] { 0, 3, 3, 3, 3, 0 }, dmx.arayZoneChnInfo.Skip(3).Take(6).ToArray());
            Assert.Equal(3, dmx.Areas.Single().ID);
        }

        [Fact]
        public void DmxSequencesFreedAndRestored()
        {
            DMX dmx = NewDmx(4008);
            DMX.Area area = new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene>() };
            dmx.setSceneSeqInfo(10, area);
            dmx.Areas.Add(area);
            // Scene 1 runs 300 units, split into high and low bytes when it becomes a step: 300 =
            // 1*256+44.
            area.Scen.Add(new DMX.Scene { ID = 1, Time = 300, light = new List<byte>(new byte[48]) });
            area.Scen.Add(new DMX.Scene { ID = 2, Time = 20, light = new List<byte>(new byte[48]) });
            // With 1 as the fourth argument the ticked sequence is given the zone's scenes as
            // steps; the second form below uses 0.
            using (FrmFreeRestoreSeq frm = new FrmFreeRestoreSeq("3-41\\DMX", 10, 1, 1, dmx))
            {
                Field<CheckedListBox>(frm, "clbSeq").SetItemChecked(0, true);
                Call(frm, "btnOK_Click");
            }
            // Nulling Seq makes the read rebuild the sequences from the device.
            area.Seq = null;
            Run(0, Request(3, 41, 10, 4, 4008, 0, 0, 0));
            DMX.Sequence seq = dmx.Areas[0].Seq.First(p => p.ID == 1);
            // Scenes 1 and 2 become steps 1 and 2 in order, and step 1 carries scene 1's run time
            // as 1 and 44.
            Assert.Equal(new[] { 1, 2 }, seq.SceneIDs.ToArray());
            Assert.Equal(1, seq.RunTimeH[0]);
            Assert.Equal(44, seq.RunTimeL[0]);
            // The same sequence, ticked again with 0 as the fourth argument, comes back with no
            // steps.
            using (FrmFreeRestoreSeq frm = new FrmFreeRestoreSeq("3-41\\DMX", 10, 1, 0, dmx))
            {
                Field<CheckedListBox>(frm, "clbSeq").SetItemChecked(0, true);
                Call(frm, "btnOK_Click");
            }
            dmx.Areas[0].Seq = null;
            Run(0, Request(3, 41, 10, 4, 4008, 0, 0, 0));
            Assert.Empty(dmx.Areas[0].Seq.First(p => p.ID == 1).SceneIDs);
        }

        [Fact]
        public void RelayNoiseEliminationSent()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 6002);
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-61\\Relay", 485, 6002))
            {
                Field<TextBox>(frm, "tbNo").Text = "7";
                Call(frm, "btnEliminate_Click");
                // The form keeps nothing of the answer and has no read of it: what the relay got.
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                // Bytes 21 and 22 are read together as one big-endian 16-bit value. Byte 18 is
                // checked against 61, and byte 25 against the number typed.
                Assert.Equal(0xE0A6, reply[21] * 256 + reply[22]);
                Assert.Equal(61, reply[18]);
                Assert.Equal(7, reply[25]);
            }
        }
    
        [Fact]
        public void DmxSceneCopiedAndPastedIntoAnother()
        {
            DMX dmx = NewDmx(4009);
            dmx.arayZoneChnInfo[0] = 1; dmx.arayZoneChnInfo[1] = 1;
            DMX.Scene first = new DMX.Scene { ID = 1, Remark = "Warm", Time = 5, light = new List<byte>(new byte[48]) };
            DMX.Scene second = new DMX.Scene { ID = 2, Remark = "Copy", Time = 5, light = new List<byte>(new byte[48]) };
            first.light[0] = 40; first.light[1] = 60;
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene> { first, second } });
            // All page flags are set, so the form takes the scenes given here as already read.
            for (int i = 0; i < dmx.MyRead2UpFlags.Length; i++) dmx.MyRead2UpFlags[i] = true;
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-40\\DMX", 10, 4009))
            {
                Call(frm, "frmDMX_Load");
                Field<TextBox>(frm, "txtScene1").Text = "1";
                Field<TextBox>(frm, "txtScene2").Text = "2";
                Field<TabControl>(frm, "tab1").SelectedTab = Field<TabPage>(frm, "tabScene");
                // The scene list is shown by calling showSceneInfo directly, using the scene range
                // typed into the two boxes.
                frm.GetType().GetMethod("showSceneInfo", Any).Invoke(frm, null);
                DataGridView scenes = Field<DataGridView>(frm, "dgvScenes"), levels = Field<DataGridView>(frm, "dgScene");
                scenes.CurrentCell = scenes[0, 0];
                // The copy is made while row 0, scene 1, is current.
                Call(frm, "tsmScenes_Click");
                scenes.CurrentCell = scenes[0, 1];
                // Row 1 is made current and its click handler run, so the levels grid shows scene
                // 2, the target of the paste.
                frm.GetType().GetMethod("dgvScenes_CellClick", Any).Invoke(frm, new object[] { scenes, new DataGridViewCellEventArgs(0, 1) });
                levels.ClearSelection();
                // The first level row is selected; the paste goes into the scene whose levels are
                // on show.
                levels.Rows[0].Selected = true;
                Call(frm, "tsmPasteScenes_Click");
                Call(frm, "btnSave4_Click");
            }
            // Scene 2's levels are cleared in memory, so 40 and 60 after the page-3 read come from
            // what the save sent.
            second.light[0] = second.light[1] = 0;
            Run(0, Request(3, 40, 10, 3, 4009, 0, 2, 2));
            DMX.Scene back = dmx.Areas[0].Scen.Single(p => p.ID == 2);
            Assert.Equal(40, back.light[0]);
            Assert.Equal(60, back.light[1]);
        }

        /// <summary>The DMX network settings with the port left empty or above 65535 are told of on Save and close, and the form stays open.</summary>
        [Fact]
        public void DmxNetworkWithABadPortIsNotClosedAsSaved()
        {
            NewDmx(4010);
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-40\\DMX", 10, 4010);
            // FormShow places the form in a host window, and the host is what a successful
            // save-and-close disposes.
            RENVETOSysPF.FormShow(frm, "3-40\\DMX");
            using (Form host = frm.ParentForm)
            {
                // Each bad port gives one message box, and the host must survive both: an empty
                // port and one above 65535.
                foreach (string port in new[] { "", "70000" })
                {
                    Field<TextBox>(frm, "txtPort").Text = port;
                    Assert.Equal(1, AnsweringMessageBoxes(() => Call(frm, "btnSaveAndClose4_Click")));
                    Assert.False(host.IsDisposed);
                }
                Field<TextBox>(frm, "txtPort").Text = "6000";
                // A valid port gives no box, and the host is disposed.
                Assert.Equal(0, AnsweringMessageBoxes(() => Call(frm, "btnSaveAndClose4_Click")));
                Assert.True(host.IsDisposed);
            }
        }
    
        /// <summary>
        /// Answers the message boxes the form shows while action runs with their OK button;
        /// returns how many there were.
        /// </summary>
        static int AnsweringMessageBoxes(Action action)
        {
            int shown = 0;
            HashSet<Form> seen = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it only fires while a message loop
            // runs, such as the one a message box runs while action is blocked in it.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (o, e) =>
                {
                    // A snapshot of the open forms, because answering a box closes it and changes
                    // the collection during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are recognised by the type name MessageBoxForm. The seen
                        // set keeps a box that is still open at the next tick from being counted
                        // twice.
                        if (f.GetType().Name != "MessageBoxForm" || !seen.Add(f)) continue;
                        shown++;
                        Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                        // A box without an OK button is closed instead, so action can still
                        // return.
                        if (ok != null) ok.PerformClick(); else f.Close();
                    }
                };
                timer.Start();
                // The timer is disposed when the block ends, so boxes shown after action returns
                // are neither answered nor counted.
                action();
            }
            return shown;
        }

        [Fact]
        public void RollerCurtainLimitsSetStepByStep()
        {
            using (FrmRollerCuatain frm = (FrmRollerCuatain)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-50\\Roller curtain", 704, 5004))
            {
                Call(frm, "FrmRollerCuatain_Load");
                int boxes = AnsweringMessageBoxes(() =>
                {
                    // Each step enables the button for the next one: start, open, stop open, off,
                    // stop off.
                    Call(frm, "btnStart_Click");
                    Assert.True(Field<Button>(frm, "btnOpen").Enabled);
                    Call(frm, "btnOpen_Click");
                    Assert.True(Field<Button>(frm, "btnSopen").Enabled);
                    Call(frm, "btnSopen_Click");
                    Assert.True(Field<Button>(frm, "btnOff").Enabled);
                    Call(frm, "btnOff_Click");
                    Assert.True(Field<Button>(frm, "btnSOff").Enabled);
                    Call(frm, "btnSOff_Click");
                });
                // Only the first step asks the user; all of the later steps go through without a
                // box.
                Assert.Equal(1, boxes);                         // only "start ranging?"
                // After the last step the sequence is back where it started: start on, the step
                // buttons off.
                Assert.True(Field<Button>(frm, "btnStart").Enabled);
                Assert.False(Field<Button>(frm, "btnOpen").Enabled);
                Assert.False(Field<Button>(frm, "btnSOff").Enabled);
            }
        }

        [Fact]
        public void RollerCurtainOffLimitBegunFirstKeepsOpenUntilConfirmed()
        {
            using (FrmRollerCuatain frm = (FrmRollerCuatain)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-50\\Roller curtain", 704, 5006))
            {
                Call(frm, "FrmRollerCuatain_Load");
                AnsweringMessageBoxes(() =>
                {
                    Call(frm, "btnStart_Click");
                    // The off limit begun before the open limit leaves Open disabled until the off
                    // limit is stopped.
                    Call(frm, "btnOff_Click");   // the off limit begun first
                    Assert.False(Field<Button>(frm, "btnOpen").Enabled);
                    Call(frm, "btnSOff_Click");
                    Assert.True(Field<Button>(frm, "btnOpen").Enabled);
                });
            }
        }

        [Fact]
        public void RollerCurtainMomentaryJogSent()
        {
            using (FrmRollerCuatain frm = (FrmRollerCuatain)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-50\\Roller curtain", 704, 5005))
            {
                Call(frm, "FrmRollerCuatain_Load");
                // Cleared under the same lock the receive queue is guarded with, so replies from
                // earlier tests are not taken for this jog's reply.
                lock (UDPReceive.receiveQueueForCurtain) UDPReceive.receiveQueueForCurtain.Clear();
                Field<ComboBox>(frm, "cbMomentary").SelectedIndex = 1;
                Call(frm, "btnMomentary_Click");
                byte[] reply = null;
                // Polls for up to three seconds, sleeping 20 ms between passes. Frames from other
                // devices or commands are dequeued and discarded.
                for (DateTime until = DateTime.Now.AddSeconds(3); reply == null && DateTime.Now < until; System.Threading.Thread.Sleep(20))
                    while (reply == null && UDPReceive.receiveQueueForCurtain.Count > 0)
                    {
                        byte[] f = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;
                        // The frame is matched on 50 at byte 18 and 0x21 at byte 25.
                        if (f[18] == 50 && f[25] == 0x21) reply = f;
                    }
                Assert.NotNull(reply);
                // The item at index 1 goes out as 2.
                Assert.Equal(2, reply[26]);
            }
        }
    
        [Fact]
        public void DryContactKeyTargetsSavedAndRead()
        {
            // Loads the control types into their static store, as the program does when it starts;
            // the target dialog needs them to show the target's type.
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // as the program's start does
            using (Form host = OpenDryContact("3-70\\Dry contact", 155, 9111))
            {
                MS04 dry = CsConst.myDrys.Single(p => p.DIndex == 9111);
                // One target with set values is put on key 1 directly in the model; the dialog
                // then saves it as it stands.
                dry.MSKeys[1].KeyTargets = new List<UVCMD.ControlTargets> { new UVCMD.ControlTargets { ID = 1, Type = 89, SubnetID = 1, DeviceID = 10, Param1 = 3, Param2 = 80 } };
                DataGridView keys = DryKeys(host);
                // Row 1 is made current, so the command dialog opens for MSKeys[1].
                keys.CurrentCell = keys[0, 1];
                Call(DryControl(host), "btnCMD_Click");
                using (FrmPanelKeyTarget frm = Opened<FrmPanelKeyTarget>())
                {
                    Call(frm, "btnSave_Click");
                    // Nulling the targets makes the read rebuild the list from the device.
                    dry.MSKeys[1].KeyTargets = null;
                    Call(frm, "btnRead_Click");
                }
                UVCMD.ControlTargets t = dry.MSKeys[1].KeyTargets.First(p => p.ID == 1);
                Assert.Equal(89, t.Type);
                Assert.Equal(10, t.DeviceID);
                Assert.Equal(80, t.Param2);
            }
        }
    
        [Fact]
        public void DmxLogicGroupAddedKeepsItsFourEntriesApart()
        {
            DMX dmx = NewDmx(4021);
            for (int i = 0; i < dmx.MyRead2UpFlags.Length; i++) dmx.MyRead2UpFlags[i] = true;
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-40\\DMX", 10, 4021))
            {
                Call(frm, "frmDMX_Load");
                // This handler reads the Tag of the button that sent the event, so it is called
                // with a ToolStripButton of its own instead of through Call with a null sender.
                frm.GetType().GetMethod("toolStripButtonLogicLight_Click", Any).Invoke(frm, new object[] { new ToolStripButton { Tag = "2" }, EventArgs.Empty });
                DataGridView groups = Field<DataGridView>(frm, "dgvLogicLight"), entries = Field<DataGridView>(frm, "dgvLogicLightInfo");
                // The group just added is the grid's last row; clicking it fills the entries grid
                // with that group's four entries.
                groups.CurrentCell = groups[0, groups.RowCount - 1];
                frm.GetType().GetMethod("dgvLogicLight_CellClick", Any).Invoke(frm, new object[] { groups, new DataGridViewCellEventArgs(0, groups.RowCount - 1) });
                entries.CurrentCell = entries[1, 0];
                entries[1, 0].Value = "50";
            }
            // Only the first entry of the new group takes the 50; the other three keep 0 in their
            // own objects.
            Assert.Equal(new byte[] { 50, 0, 0, 0 }, dmx.LogicLights.Last().logicLightInfo.Select(p => p.Param1).ToArray());
        }

        /// <summary>
        /// Showing a zone's scenes (and a scene's levels) fills the grids row by row; neither the
        /// rows' texts nor the model may be changed by it (Mono raises the cell-change handlers for
        /// each cell the grid fills).
        /// </summary>
        [Fact]
        public void DmxSceneListShownAsRead()
        {
            DMX dmx = NewDmx(4010);
            dmx.arayZoneChnInfo[0] = 1; dmx.arayZoneChnInfo[1] = 1;
            // Scene IDs 0 to 2 with times 0, 10 and 20, so a time or flag changed while the grid
            // is filled would show in scene 0.
            List<DMX.Scene> scenes = Enumerable.Range(0, 3).Select(i => new DMX.Scene { ID = (byte)i, Remark = "S" + i, Time = i * 10, light = new List<byte>(new byte[48]) }).ToList();
            scenes[1].light[0] = 40; scenes[1].light[1] = 60;
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = scenes });
            for (int i = 0; i < dmx.MyRead2UpFlags.Length; i++) dmx.MyRead2UpFlags[i] = true;
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-40\\DMX", 10, 4010))
            {
                Call(frm, "frmDMX_Load");
                Field<TextBox>(frm, "txtScene1").Text = "0";
                Field<TextBox>(frm, "txtScene2").Text = "2";
                Field<TabControl>(frm, "tab1").SelectedTab = Field<TabPage>(frm, "tabScene");
                frm.GetType().GetMethod("showSceneInfo", Any).Invoke(frm, null);
                DataGridView list = Field<DataGridView>(frm, "dgvScenes"), levels = Field<DataGridView>(frm, "dgScene");
                // One row for each scene in the range 0 to 2, in order.
                Assert.Equal(new[] { "0", "1", "2" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray());
                Assert.Equal(0, scenes[0].Time);
                Assert.False(scenes[0].isSaveLightValue);
                // Clicking row 1 shows scene 1's levels; column 2 of the levels grid holds the
                // values 40 and 60.
                frm.GetType().GetMethod("dgvScenes_CellClick", Any).Invoke(frm, new object[] { list, new DataGridViewCellEventArgs(0, 1) });
                Assert.Equal(new[] { "40", "60" }, levels.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray());
                Assert.Equal(new byte[] { 40, 60 }, scenes[1].light.Take(2).ToArray());
                // Scene 0 keeps its zero levels and its save flag stays off: filling the grids did
                // not write to the model.
                Assert.Equal(new byte[] { 0, 0 }, scenes[0].light.Take(2).ToArray());
                Assert.False(scenes[0].isSaveLightValue);
            }
        }
    
        [Fact]
        public void DmxScenePageOfAFreshFormReadsItsZonesFirst()
        {
            DMX dmx = NewDmx(4011);
            dmx.arayZoneChnInfo[0] = 1; dmx.arayZoneChnInfo[1] = 1;
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene>() });
            // The zones are saved first; a fresh model then has none until the device is read.
            Run(1, Request(3, 41, 10, 2, 4011, 1, 0, 0));
            dmx = NewDmx(4011);                          // as a form opened on its scene page
            // Only the scene page is requested, so the zone remark and the scene found afterwards
            // show that the zones were read along with it.
            Run(0, Request(3, 41, 10, 3, 4011, 0, 1, 1));
            Assert.Equal("Hall", dmx.Areas.Single().Remark);
            Assert.Equal(1, dmx.Areas[0].Scen.Single().ID);
        }
    
        [Fact]
        public void RelayCurrentDurationTypedInTheFormIsSaved()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 6003);
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-60\\Relay", 406, 6003);
            // Shown triggers the page-8 read, which fills CurrentInfoList. The form is disposed at
            // the end of the test rather than in a using block.
            frm.Show();                                       // its Shown reads page 8
            Relay relay = CsConst.myRelays.Single(p => p.DIndex == 6003);
            DataGridView dgv = Field<DataGridView>(frm, "dgvCurrent");
            int col = dgv.Columns["Duration"].Index;
            dgv.CurrentCell = dgv[col, 1];
            // The cell click puts the duration editor, txtDurative, over the cell; the value is
            // typed there, not into the cell.
            frm.GetType().GetMethod("dgvCurrent_CellClick", Any).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(col, 1) });
            Field<TextBox>(frm, "txtDurative").Text = "450";  // the duration editor over the cell
            Call(frm, "btnSave1_Click");
            // Cleared in the model before the refresh, so 450 afterwards comes from the device, in
            // both the model and the grid.
            relay.CurrentInfoList[1].Duration = 0;
            Call(frm, "btnRef1_Click");
            Assert.Equal(450, relay.CurrentInfoList[1].Duration);
            Assert.Equal("450", dgv[col, 1].Value.ToString());
            frm.Dispose();
        }

        /// <summary>
        /// A DMX form opened by the dispatcher on its sequence page, the model's pages marked read
        /// (its zones given by the test).
        /// </summary>
        static Form OpenDmxSequences(DMX dmx, string name)
        {
            // With every page flag set, the form does not replace the zones and sequences the test
            // built.
            for (int i = 0; i < dmx.MyRead2UpFlags.Length; i++) dmx.MyRead2UpFlags[i] = true;
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(name, 10, dmx.DIndex);
            Call(frm, "frmDMX_Load");
            // Tab tp4 holds the sequences; showSequence is then called directly to fill its grid.
            // The caller disposes the form.
            Field<TabControl>(frm, "tab1").SelectedTab = Field<TabPage>(frm, "tp4");
            frm.GetType().GetMethod("showSequence", Any).Invoke(frm, null);
            return frm;
        }

        /// <summary>
        /// The zones of dmx saved to DMX 3-41, then a fresh model's form opened as the hub opens it
        /// (in its host window) on its Zones tab, which reads them back; job runs on the form.
        /// </summary>
        static void OnDmxZonesTab(DMX dmx, Action<Form> job)
        {
            // Saved on page 2 of device 41. NewDmx then replaces the listed model, so the form has
            // to read the zones back.
            Run(1, Request(3, 41, 10, 2, dmx.DIndex, 1, 0, 0));
            NewDmx(dmx.DIndex);
            // The two extra arguments open the form in its host window. Tests reach the form's own
            // model through its oDMX field, not through the dmx passed in.
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-41\\DMX zones", 10, dmx.DIndex, false, true);
            try
            {
                // Pumping messages lets the form finish opening and reading before the tab is
                // switched.
                Application.DoEvents();
                Field<TabControl>(frm, "tab1").SelectedTab = Field<TabPage>(frm, "tabZone");
                job(frm);
            }
            finally { frm.Close(); }
        }

        /// <summary>
        /// Filling the free-channel list sends the DMX nothing (Mono raises the tick column's
        /// change for each row filled, which is the live test's "channel off"); a tick still does.
        /// </summary>
        [Fact]
        public void DmxZonesTabListsFreeChannelsWithoutSwitchingThem()
        {
            OnDmxZonesTab(NewDmx(4014), frm =>
            {
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                // The last frame received must not carry 0x0032 after the list is filled; the tick
                // below must produce one.
                Assert.NotEqual(0x0032, reply[21] * 256 + reply[22]);
                DataGridView free = Field<DataGridView>(frm, "dgvZoneChn1");
                // With no zones, all 48 channels are listed as free.
                Assert.Equal(48, free.RowCount);
                // Row 4 is channel 5, and ticking it sends that channel at 100, as bytes 25 and 26
                // show.
                free[2, 4].Value = true;
                reply = CsConst.myReceiveTmp.myRevBuf;
                Assert.Equal(0x0032, reply[21] * 256 + reply[22]);
                Assert.Equal(new byte[] { 5, 100 }, new[] { reply[25], reply[26] });
            });
        }

        /// <summary>
        /// Zones tab, live test: the first click on a free channel's tick box sends that channel at
        /// 100 (Mono never raises CurrentCellDirtyStateChanged: the tick was sent only as the next
        /// click began).
        /// </summary>
        [Fact]
        public void DmxZoneTickClickedSendsItsChannelAtOnce()
        {
            OnDmxZonesTab(NewDmx(4020), frm =>
            {
                DataGridView free = Field<DataGridView>(frm, "dgvZoneChn1");
                // Byte 21 is zeroed so an older 0x0032 reply still in the buffer cannot pass the
                // check after the click.
                CsConst.myReceiveTmp.myRevBuf[21] = 0;
                ClickCell(free, 2, 4);
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                Assert.Equal(0x0032, reply[21] * 256 + reply[22]);
                Assert.Equal(new byte[] { 5, 100 }, new[] { reply[25], reply[26] });
            });
        }

        /// <summary>A left click in the middle of a grid cell, as the mouse gives it to the grid.</summary>
        internal static void ClickCell(DataGridView dgv, int col, int row)
        {
            // Display coordinates of the cell. It must be on screen, since the click lands in the
            // middle of this rectangle.
            System.Drawing.Rectangle cell = dgv.GetCellDisplayRectangle(col, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            // The protected mouse handlers are invoked by reflection in the order a real click
            // raises them, so the grid's own hit-testing and tick logic run.
            foreach (string name in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(name, Any).Invoke(dgv, new object[] { click });
            // Pumping messages lets work the grid queued during the click run before the test
            // checks the result.
            Application.DoEvents();
        }

        /// <summary>
        /// Zone 2 the only zone of the DMX: its channels 1-3 are listed under it, not as free; free
        /// channels moved into it join them in order.
        /// </summary>
        [Fact]
        public void DmxZonesTabListsAZonesChannelsOnlyUnderIt()
        {
            DMX dmx = NewDmx(4015);
            // Channels 1 to 3, at indices 0 to 2, are put in zone 2, the only zone.
            dmx.arayZoneChnInfo[0] = dmx.arayZoneChnInfo[1] = dmx.arayZoneChnInfo[2] = 2;
            OnDmxZonesTab(dmx, frm =>
            {
                TreeView zones = Field<TreeView>(frm, "tvZone");
                // Child nodes read "channel-..."; the part before the dash is the channel number.
                // They are sorted as strings, which works for 1 to 3.
                Assert.Equal(new[] { "1", "2", "3" }, zones.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>().Select(n => n.Text.Split('-')[0]).OrderBy(s => s));
                DataGridView free = Field<DataGridView>(frm, "dgvZoneChn1");
                // Channels 4 to 48 are free: Range(4, 45) ends at 48.
                Assert.Equal(Enumerable.Range(4, 45).Select(i => i.ToString()), free.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                // Channels 4-6 moved into the zone in one go are listed under it in order.
                zones.SelectedNode = zones.Nodes[0];
                free.ClearSelection();
                // The first three free rows are channels 4, 5 and 6, moved together with btn1.
                for (int r = 0; r < 3; r++) free.Rows[r].Selected = true;
                Call(frm, "btn1_Click");
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6" }, zones.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text.Split('-')[0]));
            });
        }

        /// <summary>
        /// Zones 1-3 of the DMX, one channel each: the first deleted with "Delete zone", the later
        /// zones are numbered 1-2 and a free channel moved into the last one joins that zone; the
        /// new first zone then removed with its last channel, the zone left is numbered 1.
        /// </summary>
        [Fact]
        public void DmxZoneDeletedRenumbersTheZonesAfterIt()
        {
            DMX dmx = NewDmx(4022);
            // Channels 1, 2 and 3 in zones 1, 2 and 3, one channel each.
            for (int i = 0; i < 3; i++) dmx.arayZoneChnInfo[i] = (byte)(i + 1);
            OnDmxZonesTab(dmx, frm =>
            {
                TreeView zones = Field<TreeView>(frm, "tvZone");
                DataGridView free = Field<DataGridView>(frm, "dgvZoneChn1");
                DMX model = Field<DMX>(frm, "oDMX");
                Action<TreeNode, string> assign = (node, channel) =>
                {
                    zones.SelectedNode = node;
                    free.ClearSelection();
                    free.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == channel).Selected = true;
                    Call(frm, "btn1_Click");
                };
                zones.SelectedNode = zones.Nodes[0];
                // Deleting zone 1 frees channel 1 and renumbers zones 2 and 3 as 1 and 2.
                Call(frm, "button2_Click_1");
                // Node 1 is the old zone 3, now zone 2, so channel 4 joins it.
                assign(zones.Nodes[1], "4");
                Assert.Equal(new byte[] { 1, 2 }, model.Areas.Select(a => a.ID));
                // Channel 1 is free, channel 2 is in zone 1, and channels 3 and 4 are in zone 2.
                Assert.Equal(new byte[] { 0, 1, 2, 2 }, model.arayZoneChnInfo.Take(4));
                // The first zone's only channel moved out with ">", its zone removed as well.
                Timer ok = new Timer { Interval = 200 };
                ok.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    ok.Dispose();
                    box.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Cancel).PerformClick();
                };
                ok.Start();
                // The only channel of zone 1, channel 2, is moved out with btn2, which takes the
                // emptied zone away as well.
                zones.SelectedNode = zones.Nodes[0].Nodes[0];
                Call(frm, "btn2_Click");
                // After the removal, node 0 is the zone that held channels 3 and 4, numbered 1
                // now; channel 5 joins it.
                assign(zones.Nodes[0], "5");
                Assert.Equal(new byte[] { 1 }, model.Areas.Select(a => a.ID));
                // Channels 1 and 2 are free, and channels 3, 4 and 5 are in zone 1.
                Assert.Equal(new byte[] { 0, 0, 1, 1, 1 }, model.arayZoneChnInfo.Take(5));
                Assert.Equal("1-", zones.Nodes[0].Text.Substring(0, 2));
            });
        }

        /// <summary>
        /// The Zones tab as the hub shows it: the free list's tick column and the "Delete zone"
        /// button lie inside the window, so a channel can be ticked and a zone deleted by hand.
        /// </summary>
        [Fact]
        public void DmxZonesTabLiesInsideItsWindow()
        {
            OnDmxZonesTab(NewDmx(4016), frm =>
            {
                Application.DoEvents();
                Form host = frm.ParentForm;
                DataGridView free = Field<DataGridView>(frm, "dgvZoneChn1");
                Button delete = Field<Button>(frm, "button2");
                // Both rectangles are converted to the host's client coordinates, so they can be
                // compared with its client area.
                System.Drawing.Rectangle tick = host.RectangleToClient(free.RectangleToScreen(free.GetColumnDisplayRectangle(2, false)));
                System.Drawing.Rectangle button = host.RectangleToClient(delete.RectangleToScreen(delete.ClientRectangle));
                Assert.True(host.ClientRectangle.Contains(tick), "tick column at " + tick + ", outside " + host.ClientSize);
                Assert.True(host.ClientRectangle.Contains(button), "Delete zone at " + button + ", outside " + host.ClientSize);
            });
        }

        /// <summary>
        /// A DMX added on the hub (its model as the hub makes it, no channel read yet) opened
        /// straight on its Zones tab: its channels are listed free, so a zone typed in is added.
        /// </summary>
        [Fact]
        public void DmxAddedOnTheHubAddsAZoneOnItsZonesTab()
        {
            CsConst.myDmxs.RemoveAll(p => p.DIndex == 4017);
            // Builds the model the way the hub does for a newly added device, with no channel read
            // yet.
            RENVETOSysPF.AddItsDefaultSettings(10, 4017, "3-41\\DMX", "", "");
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-41\\DMX", 10, 4017, false, true);
            try
            {
                Application.DoEvents();
                Field<TabControl>(frm, "tab1").SelectedTab = Field<TabPage>(frm, "tabZone");
                Field<TextBox>(frm, "txtAddZone").Text = "Stage";
                Call(frm, "btnAddZone_Click");
                // A zone node's text ends in "-" and its remark.
                Assert.Contains(Field<TreeView>(frm, "tvZone").Nodes.Cast<TreeNode>(), n => n.Text.EndsWith("-Stage"));
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void DmxSequenceAddedToTheChosenZone()
        {
            DMX dmx = NewDmx(4012);
            // The model has only zone 2, which the sequence page offers as the chosen zone.
            dmx.Areas.Add(new DMX.Area { ID = 2, Remark = "Bar", Scen = new List<DMX.Scene>(), Seq = new List<DMX.Sequence>() });
            using (Form frm = OpenDmxSequences(dmx, "3-41\\DMX"))
            {
                // Registered before btnAddSeq_Click, which shows FrmAddSeq modally and returns
                // once the handler has pressed OK.
                WhenShown<FrmAddSeq>(dlg =>
                {
                    Field<TextBox>(dlg, "txtRemark").Text = "Chase";
                    Call(dlg, "btnOK_Click");
                });
                Call(frm, "btnAddSeq_Click");
            }
            // Nulling the list makes the page-4 read rebuild the sequences from the device.
            dmx.Areas[0].Seq = null;
            Run(0, Request(3, 41, 10, 4, 4012, 0, 0, 0));
            DMX.Sequence seq = dmx.Areas.Single().Seq.Single();
            Assert.Equal(1, seq.ID);
            Assert.Equal("Chase", seq.Remark);
        }

        /// <summary>
        /// Showing a zone's sequences fills the grid row by row; neither the rows' texts nor the
        /// model may be changed by it (Mono raises the cell-change handler for each cell filled).
        /// </summary>
        [Fact]
        public void DmxSequenceListShownAsRead()
        {
            DMX dmx = NewDmx(4013);
            List<DMX.Sequence> seqs = new List<DMX.Sequence> { new DMX.Sequence { ID = 1, Remark = "Chase", Mode = 3 }, new DMX.Sequence { ID = 2, Remark = "Wave", Mode = 1 } };
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene>(), Seq = seqs });
            using (Form frm = OpenDmxSequences(dmx, "3-41\\DMX"))
            {
                DataGridView dgv = Field<DataGridView>(frm, "dgvSequence");
                Assert.Equal(new[] { "Chase", "Wave" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray());
                Assert.Equal("Chase", seqs[0].Remark);
                Assert.Equal(3, seqs[0].Mode);
                // The remark's save flag stays off: filling the grid did not mark the model as
                // edited.
                Assert.False(seqs[0].isSaveRemark);
            }
        }

        /// <summary>A sequence run 0 times (the run-times list's first item) shows it in its row.</summary>
        [Fact]
        public void DmxSequenceRunZeroTimesShowsItsRunTimes()
        {
            DMX dmx = NewDmx(4018);
            DMX.Sequence chase = new DMX.Sequence { ID = 1, Remark = "Chase", Mode = 2, Times = 0 };
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene>(), Seq = new List<DMX.Sequence> { chase } });
            using (Form frm = OpenDmxSequences(dmx, "3-41\\DMX"))
            {
                DataGridView dgv = Field<DataGridView>(frm, "dgvSequence");
                // Column 2 shows the mode as text and column 3 the number of runs, here "0".
                Assert.Equal(new object[] { "Mode 2", "0" }, new[] { dgv[2, 0].Value, dgv[3, 0].Value });
            }
        }

        /// <summary>A sequence's step count chosen in its row: the steps grid shows that many steps.</summary>
        [Fact]
        public void DmxSequenceStepCountChosenRedrawsItsSteps()
        {
            DMX dmx = NewDmx(4019);
            // Scene IDs 0 to 12 give the step rows scenes to show.
            List<DMX.Scene> scenes = Enumerable.Range(0, 13).Select(i => new DMX.Scene { ID = (byte)i, Remark = "S" + i, light = new List<byte>(new byte[48]) }).ToList();
            // As the Add button makes it: no steps yet.
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = scenes, Seq = new List<DMX.Sequence> { new DMX.Sequence { ID = 1, Remark = "Chase", Times = 1 } } });
            using (Form frm = OpenDmxSequences(dmx, "3-41\\DMX"))
            {
                frm.Show();
                Application.DoEvents();
                DataGridView seqs = Field<DataGridView>(frm, "dgvSequence");
                seqs.CurrentCell = seqs[4, 0];
                // Column 4 of the sequence row holds the step count; changing it redraws the steps
                // grid with steps numbered 1 to 3.
                seqs[4, 0].Value = "3";
                Assert.Equal(new object[] { 1, 2, 3 }, Field<DataGridView>(frm, "DgvSeries").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
            }
        }

        /// <summary>The DMX module's network settings saved on its first tab and read back there.</summary>
        [Fact]
        public void DmxNetworkSettingsSavedAndReadBack()
        {
            DMX dmx = NewDmx(4016);
            for (int i = 0; i < dmx.MyRead2UpFlags.Length; i++) dmx.MyRead2UpFlags[i] = true;
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-40\\DMX", 10, 4016))
            {
                Call(frm, "frmDMX_Load");
                Field<TabControl>(frm, "tab1").SelectedTab = Field<TabPage>(frm, "tabPage1");
                // A read before the edits loads the page, so the save below goes out with every
                // field filled.
                Call(frm, "btnRef4_Click");
                Field<IPAddressNew>(frm, "txtIP").UserControlText = "192.168.10.40";
                Field<IPAddressNew>(frm, "txtRouter").UserControlText = "192.168.10.1";
                Field<IPAddressNew>(frm, "txtMask").UserControlText = "255.255.255.0";
                Field<TextBox>(frm, "txtPort").Text = "6454";
                Field<TextBox>(frm, "txtDMXChannel").Text = "3";
                Field<TextBox>(frm, "txtDMXPort").Text = "0";
                Call(frm, "btnSave4_Click");
                // The IP and port are cleared before the refresh, so the asserted values come from
                // the read.
                Field<IPAddressNew>(frm, "txtIP").UserControlText = "0.0.0.0";
                Field<TextBox>(frm, "txtPort").Text = "0";
                Call(frm, "btnRef4_Click");
                Assert.Equal("192.168.10.40", Field<IPAddressNew>(frm, "txtIP").UserControlText);
                Assert.Equal("255.255.255.0", Field<IPAddressNew>(frm, "txtMask").UserControlText);
                Assert.Equal(new[] { "6454", "3" }, new[] { Field<TextBox>(frm, "txtPort").Text, Field<TextBox>(frm, "txtDMXChannel").Text });
            }
        }

        /// <summary>
        /// A value typed into the dimming profile's table (after a preset filled it) is kept as the
        /// table shows it and saved; Mono raises the cell-change handler for its own write back.
        /// </summary>
        [Fact]
        public void DmxDimmingProfileValueTypedIsSaved()
        {
            DMX dmx = NewDmx(4014);
            for (int i = 0; i < dmx.MyRead2UpFlags.Length; i++) dmx.MyRead2UpFlags[i] = true;
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-40\\DMX", 10, 4014))
            {
                frm.Show();
                Application.DoEvents();
                Field<TabControl>(frm, "tab1").SelectedTab = Field<TabPage>(frm, "tabDimmimgProfile");
                // A preset profile and function are chosen, which fill the value table before a
                // value is typed.
                Field<ComboBox>(frm, "cboDimmingProfile").SelectedIndex = 1;
                Field<ComboBox>(frm, "cboFunction").SelectedIndex = 1;
                DataGridView table = Field<DataGridView>(frm, "gridValueTable");
                // The handler's write back raises the change again under Mono: it must stop there, not
                // call itself until the stack overflows (which ended the program).
                int changes = 0;
                // Counts every change the grid raises, including those the form's handler causes
                // by writing the cell back.
                table.CellValueChanged += (o, a) => changes++;
                TypeIntoCell(table, 1, 2, "200");
                // One or two changes are allowed: the edit itself and the handler's single write
                // back.
                Assert.InRange(changes, 1, 2);
                // The cell holds the number 200 after the handler's write back, not the typed
                // string.
                Assert.Equal(200, table[1, 2].Value);
                Call(frm, "btnSave4_Click");
            }
            // Cleared in memory, so 200 after the read of page 7 with 2 in the tail comes from the
            // device.
            dmx.DimProFile2[2] = 0;
            Run(0, Request(3, 40, 10, 7, 4014, 2, 0, 0));
            Assert.Equal(200, dmx.DimProFile2[2]);
        }

        /// <summary>
        /// Showing a sequence's steps fills the steps grid; Mono raises its cell-change handler for
        /// each row added, which must not copy the rows into step 1.
        /// </summary>
        [Fact]
        public void DmxSequenceStepsShownAsRead()
        {
            DMX dmx = NewDmx(4015);
            List<DMX.Scene> scenes = Enumerable.Range(1, 12).Select(i => new DMX.Scene { ID = (byte)i, Remark = "S" + i, light = new List<byte>(new byte[48]) }).ToList();
            // As restored from the device: steps 1..12 run scenes 1..12.
            DMX.Sequence chase = new DMX.Sequence { ID = 1, Remark = "Chase", Mode = 3, Steps = 12, SceneIDs = Enumerable.Range(1, 12).ToList(),
                RunTimeH = Enumerable.Repeat((byte)0, 12).ToList(), RunTimeL = Enumerable.Repeat((byte)10, 12).ToList(), isSaveStepList = Enumerable.Repeat(false, 12).ToList() };
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = scenes, Seq = new List<DMX.Sequence> { chase } });
            using (Form frm = OpenDmxSequences(dmx, "3-41\\DMX"))
            {
                frm.Show();
                Application.DoEvents();
                DataGridView steps = Field<DataGridView>(frm, "DgvSeries");
                // Row 0 of the steps grid is selected before the sequence is clicked, the
                // selection that filling the grid must not copy rows into.
                steps.Rows[0].Selected = true;
                frm.GetType().GetMethod("dgvSequence_CellClick", Any).Invoke(frm, new object[] { Field<DataGridView>(frm, "dgvSequence"), new DataGridViewCellEventArgs(0, 0) });
                Assert.Equal(12, steps.RowCount);
                // Each step shows "scene-remark" for its scene.
                Assert.Equal(new[] { "1-S1", "12-S12" }, new[] { steps[1, 0].Value, steps[1, 11].Value });
                // The step list in the model is unchanged after the grid is filled.
                Assert.Equal(Enumerable.Range(1, 12), chase.SceneIDs);
            }
        }

        [Fact]
        public void DryContactEnableLockAndDelaysSavedAndReadBack()
        {
            using (Form frm = OpenDryContact("3-70\\Dry contact", 155, 9112))
            {
                DataGridView keys = DryKeys(frm);
                keys.ClearSelection();
                // Mode item 0 is the mode that uses the two delays.
                keys[2, 0].Value = Field<DataGridViewComboBoxColumn>(DryControl(frm), "clK3").Items[0];   // mode 0: with delays
                // Delays are typed as minutes and seconds: "00:30" is 30 s and "01:05" is 1*60+5 =
                // 65 s.
                keys[3, 0].Value = "00:30";
                keys[4, 0].Value = "01:05";
                // Column 6 is ticked for key 1 and column 7 for key 2; the read-back checks each
                // stays on its own row.
                keys[6, 0].Value = true;
                keys[7, 1].Value = true;
                Call(frm, "btnSave_Click");
                Assert.DoesNotContain("no answer", frm.Text);
            }
            using (Form frm = OpenDryContact("3-70\\Dry contact", 155, 9112))
            {
                DataGridView keys = DryKeys(frm);
                Assert.Equal(new object[] { "00:30", "01:05", true, false }, new[] { keys[3, 0].Value, keys[4, 0].Value, keys[6, 0].Value, keys[7, 0].Value });
                Assert.Equal(new object[] { false, true }, new[] { keys[6, 1].Value, keys[7, 1].Value });
                MS04Key key = CsConst.myDrys.Single(p => p.DIndex == 9112).MSKeys[0];
                // The model keeps the delays in seconds, in the order of column 4 and then column
                // 3: 65, then 30.
                Assert.Equal(new[] { 65, 30 }, key.ONOFFDelay);
            }
        }

        [Fact]
        public void CurtainModuleEmptyRunTimeSavedAsTheMinimum()
        {
            CsConst.myCurtains.RemoveAll(p => p.DIndex == 9114);
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-21\\Curtain", 701, 9114))
            {
                // The form's Shown handler reads the two curtains, so the grid has its two rows.
                frm.Show();                                   // its Shown reads the curtains
                Application.DoEvents();
                DataGridView dgv = Field<DataGridView>(frm, "dgvChannels");
                Assert.Equal(2, dgv.RowCount);
                // The first run time is left empty; it is saved and read back as 0.
                TypeIntoCell(dgv, 2, 0, "");
                TypeIntoCell(dgv, 2, 1, "180");
                Call(frm, "btnSave_Click");
                Assert.DoesNotContain("no answer", frm.Text);
                // Every run time in the model is set to 7, so the values after the read come from
                // the device.
                CsConst.myCurtains.Single(p => p.DIndex == 9114).Curtains.ForEach(c => c.runTime = 7);
                Call(frm, "btnRead_Click");
                Assert.Equal(new[] { "0", "180" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToArray());
            }
        }

        [Fact]
        public void RelayFormShowsNoZonesWhileNoneAreSaved()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 9115);
            // No zones on the relay (other tests put some there).
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[ZoneSceneCommands.ZoneChannelCount(400)], 0xF014, 4, 2, false, true, true, false, ""));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("4-2\\Relay", 400, 9115))
            {
                DataGridView dgv = Field<DataGridView>(frm, "dgvChannels");
                Call(frm, "btnRead_Click");
                dgv[1, 0].Value = "Fan";
                Call(frm, "btnSave_Click");
                Call(frm, "btnRead_Click");
                Assert.Equal("Fan", dgv[1, 0].Value);
                // No row shows a zone, so column 2 is empty in every row.
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("", r.Cells[2].Value));
            }
        }

        /// <summary>
        /// A relay's form with panel lights (1-51) as the hub opens it: its window holds the
        /// panel-light settings at the right (eco-mode delay, standby level, "Trigger button when
        /// LCD wake up"), not cut off at the channel form's width.
        /// </summary>
        [Fact]
        public void RelayPanelLightSettingsLieInsideItsWindow()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 9116);
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-51\\Relay", 400, 9116, false, true);
            try
            {
                Application.DoEvents();
                Form host = frm.ParentForm;
                // Each control's bottom-right corner must lie within the host's client area.
                foreach (string name in new[] { "tbLCDelay", "sb3", "lbv3", "chbAutoLock" })
                {
                    // Searched through all child controls; Single checks that the name is used
                    // only once.
                    Control c = frm.Controls.Find(name, true).Single();
                    // The corner is computed in the parent's coordinates, since a control's Right
                    // and Bottom are relative to its parent.
                    System.Drawing.Point corner = host.PointToClient(c.Parent.PointToScreen(new System.Drawing.Point(c.Right, c.Bottom)));
                    Assert.True(host.ClientRectangle.Contains(corner), name + " ends at " + corner + ", outside " + host.ClientSize);
                }
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void RelayCurrentFormNamesItsAlarmTypesAndColumns()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 6004);
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-60\\Relay", 406, 6004))
            {
                frm.Show();                                   // its Shown reads page 8
                string[] types = Field<ComboBox>(frm, "cbAlarmType").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // Three distinct non-empty alarm type names, whatever empty items the list may
                // hold.
                Assert.Equal(3, types.Where(t => t != "").Distinct().Count());
                foreach (string grid in new[] { "dgvCurrent", "dgvAlarmStatus", "dgvAlarmSetting" })
                    Assert.DoesNotContain("", Field<DataGridView>(frm, grid).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            }
        }
    }
}
