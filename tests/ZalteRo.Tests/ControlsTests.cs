/*
 * Exercises the program's device editor forms from start to finish against the shared BusStandIn
 * fixture and the global CsConst state. In each device test, CsConst is set, a form is opened
 * directly or through RENVETOSysPF.OpenRightFormAccordingItsDeviceType, and controls are changed
 * as a user would change them. The test then saves and opens a second form on a fresh model to
 * check that the values return in both the model and the controls. Private fields and handlers are
 * reached by reflection, AllControls and Find walk the control tree, and Pump and WaitForTargets
 * keep the message loop running while reads finish. The last two tests check the expandable grid
 * and ExcelHelp without the bus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The first commit's user controls and helpers: the four-inch touch panel (1-50 type 943 of
    /// the stand-in's devices file) opened by the dispatcher in FrmFourInchPanel, its third-party
    /// RS232 page saved and read back into UserThirdPartyControl; the expandable grid; ExcelHelp
    /// writing and reading back .xlsx and .xls.
    /// </summary>
    [Collection("Bus")]
    public class ControlsTests
    {
        /// <summary>
        /// The shared bus fixture; HoldOn gives it the bytes a device at a given subnet and device
        /// ID answers for a given command.
        /// </summary>
        readonly BusStandIn bus;

        public ControlsTests(BusStandIn fixture)
        {
            // The INI file is set before any form is built, because the controls read their
            // display texts from CsConst.mstrINIDefault when they are created.
            bus = fixture;
            // The language file the program opens at the start (the controls read their texts).
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
        }

        /// <summary>
        /// Subnet 1 and device 50 make the address "1-50" used in the device name strings and the
        /// DevOnLine entries below.
        /// </summary>
        const byte Sub = 1, Dev = 50;

        /// <summary>
        /// What the panel holds before the program asks: its page table (read by 0xE548: after
        /// 22 bytes, triples large/small/count: the basic page and one third-party RS232 page) and
        /// the items of that RS232 page (read by 0x2F00: remark, address, output levels). The
        /// program only reads these; the stand-in is given them as the panel's own.
        /// </summary>
        void SeedPanel()
        {
            // The 22 leading bytes stay zero, and bytes 22 to 27 hold the two triples; the second
            // triple is 20, 1, 1, which matches the bytLargeType 20 and byteSmalType 1 of the
            // RS232 page that the tests build.
            byte[] table = new byte[28];
            table[22] = 0; table[23] = 0; table[24] = 1;
            table[25] = 20; table[26] = 1; table[27] = 1;
            bus.HoldOn(Sub, Dev, 0xE548, table);
            bus.HoldOn(Sub, Dev, 0x2F00, 20, 1, 1, 3, 0x00, 0x02, 0x03);
        }

        [Fact]
        public void TouchPanelRS232PageSavedIsReadBackIntoItsControl()
        {
            // The panel's answers must be held before any save or read, or the form gets no reply
            // for 0xE548 or 0x2F00.
            SeedPanel();
            // One online entry whose DeviceType 943 and intDIndex 50 match the arguments passed to
            // the form and to the dispatcher, so both find the same device.
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = Sub, bytDev = Dev, DeviceType = 943, intDIndex = 50, strIP = "" } };

            // The page as UserThirdPartyControl leaves it after the user's edits.
            CommonConfig edited = new CommonConfig { DevicestrIP = "" };
            CommonRS232 page = new CommonRS232 { ID = 1, bytLargeType = 20, byteSmalType = 1 };
            // The remark buffer is 20 bytes, and the copy leaves the bytes after "Projector" zero,
            // which is why the read-back is trimmed of '\0'.
            page.aryRemark = new byte[20];
            byte[] remark = HDLUDP.StringToByte("Projector");
            Array.Copy(remark, page.aryRemark, remark.Length);
            // Each is-save flag marks one item for SaveToDevice to write; the assertion after the
            // save checks that all three are cleared.
            page.isSaveRemark = true;
            page.theThirdPartAddress.Type = 1;
            page.theThirdPartAddress.TheThirdPartAddress = new[] { "0A", "0B", "0C", "0D" };
            page.isSavedTheThirdPartAddress = true;
            page.LevelOutput = new byte[] { 10, 20, 30 };
            page.isSaveLevelOutput = true;
            edited.myCommonRS232.Add(page);
            // The save form is built on the edited model directly, so what reaches the device is
            // exactly this page.
            using (FrmFourInchPanel frmSave = new FrmFourInchPanel(edited, "1-50\\Panel", 50, 943))
            {
                Assert.True(frmSave.SaveToDevice());
            }
            Assert.False(page.isSaveRemark || page.isSavedTheThirdPartAddress || page.isSaveLevelOutput);

            // The read uses a separate form instance from the dispatcher, so the checked values
            // can only come from the device and not from the edited object.
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-50\\Panel", 943, 50);
            Assert.IsType<FrmFourInchPanel>(frm);
            using (FrmFourInchPanel frmRead = (FrmFourInchPanel)frm)
            {
                // Creates the form's window handles without showing it, before ReadFromDevice
                // fills its tabs.
                frmRead.CreateControl();
                Assert.True(frmRead.ReadFromDevice());
                // The read model sits in the private field myCommonConfig, the same field that
                // PanelModel reads.
                CommonConfig read = (CommonConfig)typeof(FrmFourInchPanel).GetField("myCommonConfig", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frmRead);
                CommonRS232 back = read.myCommonRS232.Single(p => p.ID == 1);
                Assert.Equal("Projector", HDLPF.Byte2String(back.aryRemark).Trim('\0', ' '));
                Assert.Equal((byte)1, back.theThirdPartAddress.Type);
                Assert.Equal(new[] { "0A", "0B", "0C", "0D" }, back.theThirdPartAddress.TheThirdPartAddress);
                Assert.Equal(new byte[] { 10, 20, 30 }, back.LevelOutput);

                // The RS232 tab shows the page in UserThirdPartyControl's grid.
                UserThirdPartyControl oControl = AllControls(frmRead).OfType<UserThirdPartyControl>().Single();
                oControl.CreateControl();
                // Calls the private load handler directly so the grid is filled from the read page
                // before its cells are checked.
                typeof(UserThirdPartyControl).GetMethod("UserThirdPartyControl_Load", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(oControl, new object[] { oControl, EventArgs.Empty });
                DataGridView dgv = AllControls(oControl).OfType<DataGridView>().Single();
                // Row 0 is the page with ID 1; the grid shows the first address part "0A" and
                // joins the output levels with commas, so {10, 20, 30} becomes "10,20,30".
                Assert.Equal("0A", dgv.Rows[0].Cells[oControl.iColumnID1].Value);
                Assert.Equal("10,20,30", dgv.Rows[0].Cells[oControl.iColumnLevels].Value);
                Assert.Equal(true, dgv.Rows[0].Cells[oControl.iColumnEnable].Value);
                // The basic page control appears exactly once next to the RS232 control; Single
                // would throw on zero or two.
                Assert.Single(AllControls(frmRead).OfType<UserBasicControl>());
            }
        }

        [Fact]
        public void TouchPanelRS232BaudRateSavedIsReadBack()
        {
            SeedPanel();
            // This RS232 page also has the mode item (0x01, its baud rate).
            bus.HoldOn(Sub, Dev, 0x2F00, 20, 1, 1, 2, 0x00, 0x01);
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = Sub, bytDev = Dev, DeviceType = 943, intDIndex = 50, strIP = "" } };
            CommonConfig edited = new CommonConfig { DevicestrIP = "" };
            CommonRS232 page = new CommonRS232 { ID = 1, bytLargeType = 20, byteSmalType = 1 };
            page.Rs232mode.Baudrate = 9600;
            page.isSaveRs232mode = true;
            edited.myCommonRS232.Add(page);
            using (FrmFourInchPanel frmSave = new FrmFourInchPanel(edited, "1-50\\Panel", 50, 943))
            {
                Assert.True(frmSave.SaveToDevice());
            }

            using (FrmFourInchPanel frmRead = (FrmFourInchPanel)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-50\\Panel", 943, 50))
            {
                frmRead.CreateControl();
                Assert.True(frmRead.ReadFromDevice());
                // 9600 is larger than a byte holds, so this also checks that the whole baud rate
                // value returns.
                Assert.Equal(9600, PanelModel(frmRead).myCommonRS232.Single(p => p.ID == 1).Rs232mode.Baudrate);
            }
        }

        /// <summary>
        /// 53 serves as both the device ID and the DIndex of the panel that has every page type.
        /// </summary>
        const byte AllPages = 53;

        /// <summary>
        /// The four-inch panel 1-53 of the stand-in's devices file (basic page with shortcuts and
        /// link pages, two each of buttons, ACs, floor heatings, music zones and RS232 channels) as
        /// the hub opens it: FrmFourInchPanel from the dispatcher on a model of its own, shown and
        /// read with its Read.
        /// </summary>
        static FrmFourInchPanel OpenAllPagesPanel()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = Sub, bytDev = AllPages, DeviceType = 943, intDIndex = AllPages, strIP = "" } };
            ((System.Collections.IDictionary)typeof(RENVETOSysPF).GetField("myDeviceModels", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Remove((int)AllPages);
            FrmFourInchPanel frm = (FrmFourInchPanel)RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-53\\Panel", 943, AllPages);
            // The form is shown and its messages are pumped before and after the read, so tab and
            // control events run as they would for a user.
            frm.Show();
            Application.DoEvents();
            Assert.True(frm.ReadFromDevice());
            Application.DoEvents();
            return frm;
        }

        static CommonConfig PanelModel(FrmFourInchPanel frm)
        {
            return (CommonConfig)typeof(FrmFourInchPanel).GetField("myCommonConfig", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm);
        }

        /// <summary>
        /// Selecting the tab through the TabControl raises its change events, and DoEvents lets the
        /// page's controls build before the test touches them.
        /// </summary>
        static void ShowPage(FrmFourInchPanel frm, string tab)
        {
            Find<TabControl>(frm, "tabControl1").SelectedTab = Find<TabPage>(frm, tab);
            Application.DoEvents();
        }

        static string Text20(byte[] remark)
        {
            // Decodes the remark as UTF-8 and drops the zero padding and spaces, so "Proj" in a
            // 20-byte buffer returns "Proj".
            return System.Text.Encoding.UTF8.GetString(remark).Trim('\0', ' ');
        }

        [Fact]
        public void TouchPanelRS232RemarksEditedGoToTheirOwnChannels()
        {
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                ShowPage(frm, "tabRS232");
                UserThirdPartyControl rs232 = AllControls(frm).OfType<UserThirdPartyControl>().Single();
                DataGridView dgv = AllControls(rs232).OfType<DataGridView>().Single();
                // Channel 1's remark clicked and typed, Enter, channel 2's typed.
                typeof(UserThirdPartyControl).GetMethod("dgvChannels_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(rs232, new object[] { dgv, new DataGridViewCellEventArgs(rs232.iColumnRemark, 0) });
                dgv[rs232.iColumnRemark, 0].Value = "Proj";
                dgv[rs232.iColumnRemark, 1].Value = "Scr";
                Assert.True(frm.SaveToDevice());
            }
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                List<CommonRS232> channels = PanelModel(frm).myCommonRS232;
                Assert.Equal("Proj", Text20(channels.Single(c => c.ID == 1).aryRemark));
                Assert.Equal("Scr", Text20(channels.Single(c => c.ID == 2).aryRemark));
                ShowPage(frm, "tabRS232");
                DataGridView dgv = AllControls(frm).OfType<UserThirdPartyControl>().SelectMany(c => AllControls(c).OfType<DataGridView>()).Single();
                // Row 1 is channel 2, whose remark reads back as "Scr" after the zero padding is
                // trimmed.
                Assert.Equal("Scr", dgv[2, 1].Value.ToString().Trim('\0'));
                // Twenty characters, one of them two bytes: the first 20 bytes are kept.
                dgv[2, 0].Value = "Projektor Büro links";
                // "Projektor Büro links" is 20 characters, but "ü" takes two UTF-8 bytes, making
                // 21 bytes; keeping 20 drops the final "s". The check is on the model right after
                // the cell edit, with no save in between.
                Assert.Equal("Projektor Büro link", HDLPF.Byte2String(channels.Single(c => c.ID == 1).aryRemark));
            }
        }

        [Fact]
        public void TouchPanelRS232AddressAndLevelsTypedAreReadBack()
        {
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                ShowPage(frm, "tabRS232");
                UserThirdPartyControl rs232 = AllControls(frm).OfType<UserThirdPartyControl>().Single();
                DataGridView dgv = AllControls(rs232).OfType<DataGridView>().Single();
                // Typing "b" into the address cell is turned into the two-digit upper-case "0B" on
                // the cell itself.
                dgv[rs232.iColumnID1, 1].Value = "b";
                Assert.Equal("0B", dgv[rs232.iColumnID1, 1].Value);
                // Row 1 is channel ID 2; the text "10,20" comes back as the bytes {10, 20} in its
                // LevelOutput.
                dgv[rs232.iColumnLevels, 1].Value = "10,20";
                Assert.True(frm.SaveToDevice());
            }
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                Assert.Equal("0B", PanelModel(frm).myCommonRS232.Single(c => c.ID == 2).theThirdPartAddress.TheThirdPartAddress[0]);
                Assert.Equal(new byte[] { 10, 20 }, PanelModel(frm).myCommonRS232.Single(c => c.ID == 2).LevelOutput);
            }
        }

        [Fact]
        public void TouchPanelFloorHeatingAndMusicItemsAreReadBack()
        {
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                // The model holds two AC items before the floor heating tab is opened.
                Assert.Equal(2, PanelModel(frm).myCommonAC.Count);
                ShowPage(frm, "tabHeat");
                UserFloorHeatingControl[] heats = AllControls(frm).OfType<UserFloorHeatingControl>().ToArray();
                Assert.Equal(2, heats.Length);
                // Typing into each control's txtRemark must reach the model before SaveToDevice,
                // as the read-back of "Bath" and "Hall" shows.
                Find<TextBox>(heats[0], "txtRemark").Text = "Bath";
                Find<TextBox>(heats[1], "txtRemark").Text = "Hall";
                ShowPage(frm, "tabMusic");
                userMusicControl[] zones = AllControls(frm).OfType<userMusicControl>().ToArray();
                Assert.Equal(2, zones.Length);
                Find<TextBox>(zones[0], "txtRemark").Text = "Living";
                Find<TextBox>(zones[1], "txtRemark").Text = "Kitchen";
                Assert.True(frm.SaveToDevice());
            }
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                CommonConfig read = PanelModel(frm);
                // Ordering by ID pairs the first control with the lowest ID, so the typed order
                // "Bath", "Hall" is expected.
                Assert.Equal(new[] { "Bath", "Hall" }, read.myCommonHeat.OrderBy(h => h.ID).Select(h => Text20(h.aryRemark)));
                Assert.Equal(new[] { "Living", "Kitchen" }, read.myCommonMusic.OrderBy(m => m.ID).Select(m => Text20(m.aryRemark)));
                ShowPage(frm, "tabMusic");
                // The last music control on the shown tab displays the second zone's remark.
                Assert.Equal("Kitchen", AllControls(frm).OfType<userMusicControl>().Select(z => Find<TextBox>(z, "txtRemark").Text.Trim('\0')).Last());
            }
        }

        [Fact]
        public void TouchPanelLinkPagesAndShortcutsChosenAreReadBack()
        {
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                // Selects the link control with LinkID 2 and the shortcut control with ShortCutID
                // 1; each choice needs both its check box and its combo item.
                UserSwitchPage link = AllControls(frm).OfType<UserSwitchPage>().Single(u => u.LinkID == 2);
                Find<CheckBox>(link, "lbLink").Checked = true;
                Find<ComboBox>(link, "cbLink").SelectedItem = "Curtain";
                UserShortCutButton shortcut = AllControls(frm).OfType<UserShortCutButton>().Single(u => u.ShortCutID == 1);
                Find<CheckBox>(shortcut, "lbShortCut").Checked = true;
                Find<ComboBox>(shortcut, "cbShort").SelectedItem = "2";
                Assert.True(frm.SaveToDevice());
            }
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                // Read again from another page: the basic page shown then shows what was read.
                ShowPage(frm, "tabRS232");
                Assert.True(frm.ReadFromDevice());
                ShowPage(frm, "tabBasic");
                UserSwitchPage link = AllControls(frm).OfType<UserSwitchPage>().Single(u => u.LinkID == 2);
                Assert.True(Find<CheckBox>(link, "lbLink").Checked);
                Assert.Equal("Curtain", Find<ComboBox>(link, "cbLink").Text);
                UserShortCutButton shortcut = AllControls(frm).OfType<UserShortCutButton>().Single(u => u.ShortCutID == 1);
                Assert.True(Find<CheckBox>(shortcut, "lbShortCut").Checked);
                Assert.Equal("2", Find<ComboBox>(shortcut, "cbShort").Text);
            }
        }

        /// <summary>
        /// The four-inch panel 1-53 with a standby and a screen saver time on its basic page: times
        /// above 255 seconds typed there are saved and read back (the panel keeps two bytes).
        /// </summary>
        [Fact]
        public void TouchPanelStandbyAndScreenTimesAbove255AreReadBack()
        {
            // The 0x2F00 answer for 1-53 gets two more item bytes (5 instead of 3); the finally
            // block puts the three-item answer back so later opens of 1-53 see it again.
            bus.HoldOn(Sub, AllPages, 0x2F00, 0, 0, 1, 5, 5, 14, 15, 0x10, 0x11);
            try
            {
                using (FrmFourInchPanel frm = OpenAllPagesPanel())
                {
                    // Selecting another tab and then tabBasic brings the basic page up through a
                    // selection change, as a user's click would.
                    ShowPage(frm, "tabRS232");
                    ShowPage(frm, "tabBasic");
                    UserBasicControl basic = AllControls(frm).OfType<UserBasicControl>().Single();
                    // 300 = 256 + 44 and 1200 = 4 × 256 + 176, so both need two bytes; a value cut
                    // to its low byte would read back as 44 and 176.
                    Find<TextBox>(basic, "txtStandby").Text = "300";
                    Find<TextBox>(basic, "txtScreen").Text = "1200";
                    Assert.True(frm.SaveToDevice());
                }
                using (FrmFourInchPanel frm = OpenAllPagesPanel())
                {
                    CommonBasicInfo read = PanelModel(frm).myCommonBasicInfo;
                    Assert.Equal(new[] { 300, 1200 }, new[] { read.StandbyTime, read.ScreenTime });
                }
            }
            finally { bus.HoldOn(Sub, AllPages, 0x2F00, 0, 0, 1, 3, 5, 14, 15); }
        }

        [Fact]
        public void TouchPanelButtonsEnabledStayOnTheirPageAndAreReadBack()
        {
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                ShowPage(frm, "tabButton");
                UserButtonControl[] keys = AllControls(frm).OfType<UserButtonControl>().ToArray();
                Assert.Equal(2, keys.Length);
                // Enabling a key and typing its remark must leave both key controls on tabButton,
                // which the count on that page checks before the save.
                Find<CheckBox>(keys[0], "chbEnable").Checked = true;
                keys[0].txtRemark.Text = "Door";
                Find<CheckBox>(keys[1], "chbEnable").Checked = true;
                keys[1].txtRemark.Text = "Bed";
                Assert.Equal(2, AllControls(Find<TabPage>(frm, "tabButton")).OfType<UserButtonControl>().Count());
                Assert.True(frm.SaveToDevice());
            }
            using (FrmFourInchPanel frm = OpenAllPagesPanel())
            {
                // After the round trip, every button's Mode in the read model is 1.
                Assert.All(PanelModel(frm).myCommonButton, b => Assert.Equal((byte)1, b.Mode));
                ShowPage(frm, "tabButton");
                UserButtonControl[] keys = AllControls(frm).OfType<UserButtonControl>().ToArray();
                // The key controls appear in the same order as before the save, so "Door" and
                // "Bed" keep their places.
                Assert.Equal(new[] { "Door", "Bed" }, keys.Select(k => k.txtRemark.Text.Trim('\0')));
                Assert.All(keys, k => Assert.True(Find<CheckBox>(k, "chbEnable").Checked));
            }
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole subtree by name; Single throws unless exactly one control has
            // that name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A relay module's panel lights (1-51 type 400): frmRelay, opened by the dispatcher,
        /// hosts UserLEDConfigurationControl; what the user sets there is written by the form's
        /// Save and comes back into the control when the form is opened again on a fresh model.
        /// </summary>
        [Fact]
        public void RelayPanelLightsSavedAreReadBackIntoTheLEDControl()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 51, DeviceType = 400, intDIndex = 51, strIP = "" } };
            // Clearing myRelays lets the opened form create and read a new Relay model instead of
            // finding an existing one.
            CsConst.myRelays = new List<Relay>();
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-51\\Relay", 400, 51))
            {
                Assert.IsType<frmRelay>(frm);
                frm.Show();
                Application.DoEvents();
                // Each value differs from a default so its return proves the save: backlight 60,
                // second bar 40, radio rb4, delay 30 and third bar 7.
                Find<HScrollBar>(frm, "sb1").Value = 60;
                Find<HScrollBar>(frm, "sb2").Value = 40;
                Find<RadioButton>(frm, "rb4").Checked = true;
                Find<NumericUpDown>(frm, "tbLCDelay").Value = 30;
                Find<HScrollBar>(frm, "sb3").Value = 7;
                Find<Button>(frm, "btnSave").PerformClick();
                // After the save, the form's title text must not contain "no answer".
                Assert.DoesNotContain("no answer", frm.Text);
            }

            CsConst.myRelays = new List<Relay>();
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-51\\Relay", 400, 51))
            {
                frm.Show();
                Application.DoEvents();
                // The model's Backlight holds the same 60 that sb1 was set to.
                Assert.Equal((byte)60, CsConst.myRelays.Single().Backlight);
                Assert.Equal(60, Find<HScrollBar>(frm, "sb1").Value);
                Assert.Equal(40, Find<HScrollBar>(frm, "sb2").Value);
                Assert.True(Find<RadioButton>(frm, "rb4").Checked);
                Assert.Equal(30, Find<NumericUpDown>(frm, "tbLCDelay").Value);
                Assert.Equal(7, Find<HScrollBar>(frm, "sb3").Value);
            }
        }

        /// <summary>
        /// The relay's standby backlight set to one step (10 percent) and saved comes back as one
        /// step, not as ten.
        /// </summary>
        [Fact]
        public void RelayPanelStandbyBacklightOfTenPercentIsReadBackAsTenPercent()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 51, DeviceType = 400, intDIndex = 51, strIP = "" } };
            CsConst.myRelays = new List<Relay>();
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-51\\Relay", 400, 51))
            {
                frm.Show();
                Application.DoEvents();
                Find<RadioButton>(frm, "rb4").Checked = true;
                // The third bar is set to 1, and the read-back below must show 1 again.
                Find<HScrollBar>(frm, "sb3").Value = 1;
                Find<Button>(frm, "btnSave").PerformClick();
            }

            CsConst.myRelays = new List<Relay>();
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-51\\Relay", 400, 51))
            {
                frm.Show();
                Application.DoEvents();
                Assert.Equal(1, Find<HScrollBar>(frm, "sb3").Value);
            }
        }

        /// <summary>
        /// The button panel 1-52 (type 252, three keys) as the dispatcher opens it: FrmPanelKeys
        /// with one UserKeyControl per key, after the form's read on a fresh model.
        /// </summary>
        static Form OpenButtonPanel()
        {
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 52, DeviceType = 252, intDIndex = 52, strIP = "" } };
            // Clearing myPanels gives each open a new Panel model to read into.
            CsConst.myPanels = new List<Panel>();
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-52\\Button panel", 252, 52);
            Assert.IsType<FrmPanelKeys>(frm);
            frm.Show();
            Application.DoEvents();
            // The status label ends with "Read done" once the read that runs when the form is
            // shown has finished.
            Assert.EndsWith("Read done", Find<Label>(frm, "lbStatus").Text);
            return frm;
        }

        static UserKeyControl Key(Form frm, byte id)
        {
            // Single throws unless exactly one key control has the given ButtonID.
            return AllControls(frm).OfType<UserKeyControl>().Single(k => k.ButtonID == id);
        }

        /// <summary>Lets the key control's target read (its worker filling the grid) finish.</summary>
        static void WaitForTargets(UserKeyControl key)
        {
            // Polls isReadTarget for at most 10 seconds; on timeout it returns without failing,
            // and the assertions that follow catch any missing rows.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (key.isReadTarget && DateTime.Now < end) Pump(50);
        }

        static void Pump(int ms)
        {
            // Keeps handling window messages in steps of about 20 ms until the time is up, so
            // Pump(50) runs about three rounds.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        [Fact]
        public void ButtonPanelKeyModeChosenIsReadBack()
        {
            string strMode;
            using (Form frm = OpenButtonPanel())
            {
                Assert.Equal(3, AllControls(frm).OfType<UserKeyControl>().Count());
                ComboBox cbMode = Find<ComboBox>(Key(frm, 2), "cbMode");
                // Moves two entries on and wraps around; with five entries, index 4 becomes (4 +
                // 2) % 5 = 1.
                cbMode.SelectedIndex = (cbMode.SelectedIndex + 2) % cbMode.Items.Count;
                strMode = cbMode.Text;
            }
            using (Form frm = OpenButtonPanel())
            {
                // The model stores the mode that ButtonMode.ConvertorKeyModesToPublicModeGroup
                // maps from the chosen text.
                Assert.Equal(ButtonMode.ConvertorKeyModesToPublicModeGroup(strMode), CsConst.myPanels.Single().PanelKey.Single(k => k.ID == 2).Mode);
                Assert.Equal(strMode, Find<ComboBox>(Key(frm, 2), "cbMode").Text);
            }
        }

        [Fact]
        public void ButtonPanelKeyRemarkTypedIsReadBack()
        {
            using (Form frm = OpenButtonPanel())
            {
                Key(frm, 1).txtRemark.Text = "Entrance";
                // No save is called; three seconds of message pumping let whatever the text change
                // starts finish before the form is disposed.
                Pump(3000);
            }
            using (Form frm = OpenButtonPanel())
            {
                Assert.Equal("Entrance", CsConst.myPanels.Single().PanelKey.Single(k => k.ID == 1).Remark);
                Assert.Equal("Entrance", Key(frm, 1).txtRemark.Text);
            }
        }

        [Fact]
        public void ButtonPanelKeyTargetSavedIsReadBack()
        {
            // The control types the program loads at its start (the grid shows them by name).
            List<ControlTypeInfo> controlTypes = ButtonControlType.myPublicControlType;
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
            try
            {
                RunButtonPanelKeyTarget();
            }
            finally
            {
                ButtonControlType.myPublicControlType = controlTypes;
            }
        }

        void RunButtonPanelKeyTarget()
        {
            using (Form frm = OpenButtonPanel())
            {
                UserKeyControl key = Key(frm, 3);
                // The key's mode is set to index 1 before its targets are opened and read.
                Find<ComboBox>(key, "cbMode").SelectedIndex = 1;
                key.btnTarget.PerformClick();
                WaitForTargets(key);
                DataGridView dgv = key.myTagetsView.dgvTarget;
                // The grid is emptied and given one target row; its third column holds "10", which
                // is checked after the read.
                dgv.Rows.Clear();
                dgv.Rows.Add("1", "1", "10", "85", "1", "2", "0", "0");
                // The row is encoded before the save so that the re-read grid can be compared byte
                // for byte.
                byte[] saved = RENVETOSysPF.GetReadyCMDDataFromDataGrid(dgv, 0, 252);
                key.btnSave_Click(key.btnSave, EventArgs.Empty);
                // Emptying the grid after the save ensures the rows checked next can only come
                // from the read that btnSure starts.
                dgv.Rows.Clear();
                key.btnSure.PerformClick();
                WaitForTargets(key);
                Assert.Equal(1, dgv.RowCount);
                Assert.Equal("10", dgv[2, 0].Value.ToString());
                Assert.Equal(saved, RENVETOSysPF.GetReadyCMDDataFromDataGrid(dgv, 0, 252));
            }
        }

        static IEnumerable<Control> AllControls(Control parent)
        {
            // Yields every descendant lazily in depth-first order, each parent before its
            // children.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        [Fact]
        public void ExpandableGridShowsParentRowsWithTheirChildGrid()
        {
            var parents = new List<GridParent> { new GridParent { ID = 1, Name = "Floor 1" }, new GridParent { ID = 2, Name = "Floor 2" } };
            // Floor 1 has one room and floor 2 has two; the dictionary links the parent's ID to
            // the child's ParentID.
            var children = new List<GridChild> { new GridChild { ParentID = 1, Room = "101" }, new GridChild { ParentID = 2, Room = "201" }, new GridChild { ParentID = 2, Room = "202" } };
            using (Form host = new Form())
            {
                UserDatagridview grid = new UserDatagridview(parents, children, null, new Dictionary<string, string> { { "ID", "ParentID" } }, null, controlType.middle);
                host.Controls.Add(grid);
                host.Show();
                Application.DoEvents();
                // Only the two parent rows count as grid rows; the three rooms belong to the child
                // level.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Floor 2", grid.Rows[1].Cells["Name"].Value);
                // Floors without rooms yet: the floors show, the room level is empty.
                UserDatagridview empty = new UserDatagridview(parents, new List<GridChild>(), null, new Dictionary<string, string> { { "ID", "ParentID" } }, null, controlType.middle);
                host.Controls.Add(empty);
                Application.DoEvents();
                Assert.Equal(2, empty.Rows.Count);
                // With no children, the first child grid is bound to a DataView with zero rows.
                Assert.Equal(0, ((DataView)empty.childView.childGrid[0].DataSource).Count);
            }
        }

        /// <summary>
        /// Public properties, so data binding can read ID, Name, ParentID and Room.
        /// </summary>
        public class GridParent { public int ID { get; set; } public string Name { get; set; } }
        public class GridChild { public int ParentID { get; set; } public string Room { get; set; } }

        [Theory]
        [InlineData("controls.xlsx")]
        [InlineData("controls.xls")]
        public void ExcelHelpWritesAndReadsBackAWorkbook(string fileName)
        {
            // The table name "Devices" is the name by which the workbook's table is found again
            // after reading.
            DataTable dt = new DataTable("Devices");
            dt.Columns.Add("Address");
            dt.Columns.Add("Remark");
            dt.Rows.Add("1-50", "Panel");
            dt.Rows.Add("1-10", "Relay");
            // GetTempPath ends with a separator, so trimming it first keeps the joined path from
            // getting a double backslash.
            string dir = Path.GetTempPath().TrimEnd('/', '\\');
            string path = dir + "\\" + fileName;
            try
            {
                // StreamExport takes the file name and folder separately, and the joined path is
                // what ExcelToDataSet reads.
                Assert.True(ExcelHelp.StreamExport(dt, fileName, dir));
                DataSet ds = ExcelHelp.ExcelToDataSet(path);
                DataTable back = ds.Tables["Devices"];
                Assert.NotNull(back);
                List<string[]> rows = ExcelHelp.DataTableToList(back);
                // Each row is matched by its cell values, so row order and any extra cells do not
                // matter.
                Assert.Contains(rows, r => r.Contains("1-50") && r.Contains("Panel"));
                Assert.Contains(rows, r => r.Contains("1-10") && r.Contains("Relay"));
            }
            finally
            {
                // The temporary workbook is deleted even when an assertion fails.
                if (File.Exists(path)) File.Delete(path);
            }
        }
    }
}
