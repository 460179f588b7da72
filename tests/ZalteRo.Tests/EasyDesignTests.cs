/*
 * Drives the program's Windows Forms dialogs through reflection and checks that what they write to
 * bus devices comes back when it is read again. The areas covered are the easy design grids, key
 * modes, remarks, command and function templates, key targets, Enviro light styles and panel
 * pictures. Each test first sets the static lists on CsConst (online devices, panels, dimmers,
 * relays, templates), because the forms build their grids and models from them. It then opens a
 * form, calls its private handlers by name and reads the device back through a fresh model or a
 * queued request. Dialogs that a handler raises while it runs are answered by Windows Forms
 * timers, whose ticks run only while a message loop pumps, such as a modal dialog's loop or
 * Application.DoEvents.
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
    /// Easy design and panel pictures against the bus stand-in: the panel 1-30 (type 800), the hotel
    /// AC panel with keys 1-61 (type 261) and the dimmer 1-11 (type 601) of its devices file.
    /// </summary>
    [Collection("Bus")]
    public class EasyDesignTests
    {
        /// <summary>
        /// Given by xUnit as the fixture of the "Bus" collection, so one instance is shared by the
        /// collection's test classes, and tests of that collection don't run in parallel with one
        /// another; that matters because they all change the same static state on CsConst.
        /// </summary>
        readonly BusStandIn fixture;
        public EasyDesignTests(BusStandIn fixture) { this.fixture = fixture; }

        /// <summary>
        /// Calls the private OnOK of EasyDesignDialog on the given form and returns its bool
        /// result, so a caller can see whether OK went through; the form must be an
        /// EasyDesignDialog or a subclass of it, or Invoke throws.
        /// </summary>
        static bool PressOK(Form dialog)
        {
            return (bool)typeof(EasyDesignDialog).GetMethod("OnOK", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
        }

        [Fact]
        public void EasyDesignListsTheChannelsOfAnOnlineDimmer()
        {
            // One dimmer online with simple design; the third byte of its bytSimpleParam agrees
            // with the row count each test expects: 4 here and 6 in OpenReadingRemarks.
            CsConst.myOnlines = new List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 11, DeviceType = 601, intDIndex = 1, strIP = "", DevName = "1-11\\Hall", isHasSimpleDesign = true, bytSimpleParam = new byte[] { 1, 0, 4 } },
            };
            using (FrmEasyDesign frm = new FrmEasyDesign())
            {
                // The grid is a private field read by reflection; the form is never shown here, so
                // its constructor alone must have filled the four rows.
                DataGridView dgv = (DataGridView)typeof(FrmEasyDesign).GetField("dgvLighting", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                Assert.Equal(4, dgv.RowCount);
                // Column 2 holds the device ID as text, so row 0 shows "11" for the dimmer 1-11.
                Assert.Equal("11", dgv[2, 0].Value);
            }
        }

        [Fact]
        public void KeyModesEditedInTheModeDialogAreReadBack()
        {
            // The online entry's intDIndex of 61 matches the DIndex of each Panel model made
            // below, and its name and address are the same ones the models use.
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 61, DeviceType = 261, intDIndex = 61, strIP = "", DevName = "1-61\\AC panel" } };
            // What the panel holds: key 2 in mode 4.
            Panel held = new Panel { DIndex = 61, DeviceName = "1-61\\AC panel", DevicestrIP = "", intDeviceType = 261 };
            // Defaults are set on the model before its key mode buffer is read; the read and the
            // write that follow both go to the device at 1-61.
            held.ReadDefaultInfo();
            Assert.True(held.ReadButtonModeFrmDeviceToBuf());
            // PanelKey is zero-based, so index 1 is key 2, the key the panel is made to hold in
            // mode 4.
            held.PanelKey[1].Mode = 4;
            Assert.True(held.SaveButtonModeToDeviceFrmBuf());

            // A second, fresh model: the dialog can show mode 4 for key 2 only by reading it from
            // the device, not from the model written above.
            Panel panel = new Panel { DIndex = 61, DeviceName = "1-61\\AC panel", DevicestrIP = "", intDeviceType = 261 };
            panel.ReadDefaultInfo();
            using (FrmEditPanelMode frm = new FrmEditPanelMode("1-61\\AC panel", panel, 261))
            {
                frm.Show();   // Shown reads the modes from the panel into the grid
                Application.DoEvents();
                DataGridView dgv = frm.Controls.OfType<DataGridView>().First();
                DataGridViewComboBoxColumn modes = (DataGridViewComboBoxColumn)dgv.Columns[2];
                // One row per key, as many as the public mode group of type 261 allows.
                Assert.Equal(DeviceTypeList.GetMaxValueFromPublicModeGroup(261), dgv.RowCount);
                // The combo items are indexed by mode number, so Items[4] is mode 4; row 1 is key
                // 2.
                Assert.Equal(modes.Items[4], dgv[2, 1].Value);
                dgv[2, 0].Value = modes.Items[5];   // key 1 changed to mode 5
                ((Button)frm.Controls.Find("btnOK", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // A third model reads the device again: key 1 must now be 5 and key 2 still 4, so the
            // OK wrote the changed mode and kept the mode it had read.
            Panel readBack = new Panel { DIndex = 61, DeviceName = "1-61\\AC panel", DevicestrIP = "", intDeviceType = 261 };
            readBack.ReadDefaultInfo();
            Assert.True(readBack.ReadButtonModeFrmDeviceToBuf());
            Assert.Equal(5, readBack.arayKeyMode[0]);
            Assert.Equal(4, readBack.arayKeyMode[1]);
        }

        /// <summary>
        /// The Enviro panel 1-37's model as the program makes it (its window opened from the hub, or
        /// the panel picked in Panel Pictures) carries its address: the mode dialog reads the panel's
        /// key modes and writes key 1's to it.
        /// </summary>
        [Theory]
        [InlineData(false, 4)]
        [InlineData(true, 6)]
        public void EnviroKeyModesEditedInTheModeDialogReachThePanel(bool fromPictures, byte mode)
        {
            // A 60-byte mode buffer where index 1 is key 2; every other byte stays zero.
            byte[] held = new byte[60];
            held[1] = mode;   // what the panel holds: key 2 in that mode
            // Sent to the device at 1-37 with 0xE00A, so that it holds these modes before the
            // dialog reads them.
            Assert.True(CsConst.mySends.AddBufToSndList(held, 0xE00A, 1, 37, false, true, true, false, ""));
            // Emptied so the only Enviro model is the one the chosen opening path makes; the
            // Single below fails if that path makes none or several.
            CsConst.myEnviroPanels = new List<EnviroPanel>();
            // Either path is opened only for the model it leaves in myEnviroPanels, and its form
            // is disposed at once.
            if (fromPictures) OpenPictureEditor(37, 192, "Enviro glass panel").Dispose();
            else RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-37\\Enviro glass panel", 192, 37).Dispose();
            // The timer closes message boxes the OK handler shows while it runs; the using order
            // disposes the dialog first and the timer after it.
            using (Timer answer = CloseMessageBoxes())
            using (FrmEditPanelMode frm = new FrmEditPanelMode("1-37\\Enviro glass panel", CsConst.myEnviroPanels.Single(p => p.DIndex == 37), 192))
            {
                frm.Show();   // Shown reads the modes from the panel into the grid
                Application.DoEvents();
                DataGridView dgv = frm.Controls.OfType<DataGridView>().First();
                DataGridViewComboBoxColumn modes = (DataGridViewComboBoxColumn)dgv.Columns[2];
                // Key 2's row shows the mode sent above, so the dialog's model carries the panel's
                // address and really read the device.
                Assert.Equal(modes.Items[mode], dgv[2, 1].Value);
                // Key 1 is set to that same mode, so both keys should hold it once OK has written.
                dgv[2, 0].Value = modes.Items[mode];
                ((Button)frm.Controls.Find("btnOK", true)[0]).PerformClick();
            }
            // 0xE008 asks the device for its key modes; the reply lands in
            // CsConst.myReceiveTmp.myRevBuf.
            Assert.True(CsConst.mySends.AddBufToSndList(null, 0xE008, 1, 37, false, true, true, false, ""));
            // Byte 25 of the reply must equal mode: 4 in the first case and 6 in the second.
            Assert.Equal(mode, CsConst.myReceiveTmp.myRevBuf[25]);
        }

        [Fact]
        public void RemarkWrittenByTheRemarkDialogIsReadBack()
        {
            // The dimmer 1-11 online, so the remark dialog has a device to address.
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 11, DeviceType = 601, intDIndex = 1, strIP = "", DevName = "1-11\\Hall" } };
            // Constructed but not shown; PressOK runs its OK path directly and must return true.
            using (frmRemark frm = new frmRemark(1, 11, "Kitchen", 1))
            {
                Assert.True(PressOK(frm));
            }
            // OK also leaves the typed name in CsConst.MyTmpName, at index 0.
            Assert.Equal("Kitchen", CsConst.MyTmpName[0]);
            string remark = "";
            // Read from the device at 1-11 into remark; the Trim makes the comparison ignore any
            // spaces around the text that is read.
            Assert.True(RENVETOSysPF.ReadDeviceMainRemark(1, 11, ref remark));
            Assert.Equal("Kitchen", remark.Trim());
        }

        [Fact]
        public void PanelPicturesWrittenByTheDownloadDialogAreReadBack()
        {
            // A type-800 button panel with index 30, whose picture list gets one icon marked for
            // upload.
            Panel panel = new Panel { DIndex = 30, DeviceName = "1-30\\Panel", DevicestrIP = "", intDeviceType = 800 };
            panel.ReadDefaultInfo();
            // 150 bytes, one for each of the 10 by 15 pixels; i * 7 is cut to a byte, so 37 gives
            // 259, stored as 3, and the varied data won't match a shifted or partial read.
            byte[] data = Enumerable.Range(0, 150).Select(i => (byte)(i * 7)).ToArray();
            panel.myIconInfo.Add(new Panel.IconInfo { IconAddress = 0x41DB0, ImageData = data, isUpload = true, Width = 10, Height = 15 });
            CsConst.myPanels = new List<Panel> { panel };
            // The queued head: subnet 1, device 30, the device type split into high and low bytes
            // (800 = 3 * 256 + 32), two zero bytes, then the index 30.
            byte[] head = { 1, 30, 800 / 256, 800 % 256, 0, 0, 30 };
            CsConst.MyUPload2DownLists = new List<byte[]> { head };
            using (FrmDownloadShow frm = new FrmDownloadShow())
            {
                // Run with 3, the queued request writes the icon; ImageData is then zeroed so that
                // only the later run with 2 can bring the bytes back.
                frm.RunQueuedRequests(3);
                panel.myIconInfo[0].ImageData = new byte[data.Length];
                frm.RunQueuedRequests(2);
            }
            Assert.Equal(data, panel.myIconInfo[0].ImageData);
        }

        [Fact]
        public void CommandTemplateMadeAndSavedIsShownAgainWhenReopened()
        {
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // as the program's start does
            // An empty template list, so the template saved below is the only one and the Single
            // checks hold.
            CsConst.myTemplates = new List<ControlTemplates>();
            // The private load and display methods, fetched once so they can be called on both
            // forms.
            MethodInfo load = typeof(frmCmdTemplates).GetMethod("frmUpgrade_Load", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo show = typeof(frmCmdTemplates).GetMethod("DisplayCMDToDataGrid", BindingFlags.Instance | BindingFlags.NonPublic);
            using (frmCmdTemplates frm = new frmCmdTemplates())
            {
                // The Load handler is called directly because the form is never shown.
                load.Invoke(frm, new object[] { frm, EventArgs.Empty });
                ((TextBox)frm.Controls.Find("txtName", true)[0]).Text = "Evening";
                // Saves a new template under the name in txtName, "Evening".
                frm.btnSavetemplate_Click(null, EventArgs.Empty);
                // Puts one target into the grid: type 0x59 (89), subnet 1, device 11, Param1 2 and
                // Param2 80.
                show.Invoke(frm, new object[] { new UVCMD.ControlTargets { ID = 1, Type = 0x59, SubnetID = 1, DeviceID = 11, Param1 = 2, Param2 = 80, Param3 = 0, Param4 = 0 } });
                // Stores the grid's targets into the saved template.
                frm.btnUpdateA_Click(null, EventArgs.Empty);
            }
            // Exactly one template holding exactly one command, or Single throws.
            UVCMD.ControlTargets saved = CsConst.myTemplates.Single().GpCMD.Single();
            Assert.Equal(0x59, saved.Type);
            Assert.Equal(2, saved.Param1);
            Assert.Equal(80, saved.Param2);
            // A second form loads from CsConst.myTemplates, the only place the saved data lives
            // between the two forms.
            using (frmCmdTemplates frm = new frmCmdTemplates())
            {
                load.Invoke(frm, new object[] { frm, EventArgs.Empty });
                frm.showTvTempLates();
                DataGridView targets = frm.myTagetsView.dgvTarget;
                // Column 1 of the template list holds the name; in the target grid, columns 1 and
                // 2 hold the subnet and the device.
                Assert.Equal("Evening", ((DataGridView)frm.Controls.Find("LvTemplates", true)[0])[1, 0].Value);
                Assert.Equal(1, targets.RowCount);
                Assert.Equal("1", targets[1, 0].Value.ToString());
                Assert.Equal("11", targets[2, 0].Value.ToString());
            }
        }

        [Fact]
        public void TemperaturesListsTheChannelsOfTheProjectDimmers()
        {
            // A project dimmer with two named channels; the relay list is emptied, so only this
            // dimmer's channels are listed.
            Dimmer dimmer = new Dimmer { DIndex = 1, DeviceName = "1-11\\Dimmer", DevicestrIP = "" };
            dimmer.Chans = new List<Dimmer.Channel> { new Dimmer.Channel { ID = 1, Remark = "Hall" }, new Dimmer.Channel { ID = 2, Remark = "Spots" } };
            CsConst.myDimmers = new List<Dimmer> { dimmer };
            CsConst.myRelays = new List<Relay>();
            using (frmTemperatures frm = new frmTemperatures())
            {
                // Load is run by reflection because the form is not shown.
                typeof(frmTemperatures).GetMethod("frmTemplate_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
                DataGridView dgv = (DataGridView)typeof(frmTemperatures).GetField("dgTemperature", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                // Rows for which IsNewRow is true are skipped, since the grid keeps an empty row
                // for new entries.
                Assert.Equal(2, dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Row 1 is channel 2: column 2 holds its remark, and columns 4 and 5 its subnet
                // and device.
                Assert.Equal("Spots", dgv[2, 1].Value);
                Assert.Equal("1", dgv[4, 1].Value.ToString());
                Assert.Equal("11", dgv[5, 1].Value.ToString());
                // Listed from the search with two devices found online: the channels once more, not once a device.
                TwoOnlineDevices();
                frm.DisplayDeviceInformationFromEasySearchDeviceList(0);
                // The two project channels listed at load plus the same two again make 4; listing
                // them once for each of the two online devices would have made 6.
                Assert.Equal(4, dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            }
        }

        /// <summary>The dimmer 1-11 and the relay 1-10 found online, each with its channel counts.</summary>
        static void TwoOnlineDevices()
        {
            // Both devices have simple design and bytSimpleParam, so the search listing has them
            // to read; the dimmer's index 1 matches the project dimmer's DIndex.
            CsConst.myOnlines = new List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 11, DeviceType = 601, intDIndex = 1, strIP = "", DevName = "1-11\\Hall", isHasSimpleDesign = true, bytSimpleParam = new byte[] { 1, 0, 4 } },
                new DevOnLine { bytSub = 1, bytDev = 10, DeviceType = 600, intDIndex = 2, strIP = "", DevName = "1-10\\Relay", isHasSimpleDesign = true, bytSimpleParam = new byte[] { 2, 0, 12 } },
            };
        }

        /// <summary>A channel without a remark (row 2) takes the device name as the target's hint.</summary>
        [Theory]
        [InlineData(1, 2, "Spots")]
        [InlineData(2, 3, "1-11\\Dimmer")]
        public void FunctionTemplateDraggedFromAChannelRowMakesItsTarget(int row, int channel, string hint)
        {
            // Three channels, the third without a remark, which gives the device-name hint in the
            // second case.
            Dimmer dimmer = new Dimmer { DIndex = 1, DeviceName = "1-11\\Dimmer", DevicestrIP = "" };
            dimmer.Chans = new List<Dimmer.Channel> { new Dimmer.Channel { ID = 1, Remark = "Hall" }, new Dimmer.Channel { ID = 2, Remark = "Spots" }, new Dimmer.Channel { ID = 3 } };
            CsConst.myDimmers = new List<Dimmer> { dimmer };
            CsConst.myRelays = new List<Relay>();
            using (frmTemplate frm = new frmTemplate())
            {
                typeof(frmTemplate).GetMethod("frmTemplate_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
                // The function list grid, read from its private field.
                DataGridView dgv = (DataGridView)typeof(frmTemplate).GetField("dgList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                TwoOnlineDevices();
                frm.DisplayDeviceInformationFromEasySearchDeviceList(0);   // the three channels once more, not once a device
                // 3 channels from load plus 3 from the search listing make 6.
                Assert.Equal(6, dgv.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Only one row is selected, so the drag gives exactly one target and the Single
                // below holds.
                dgv.ClearSelection();
                dgv.Rows[row].Selected = true;
                // The drag the grid starts on itself: its rows become the targets on entering.
                DragEventArgs drag = new DragEventArgs(new DataObject(dgv), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                // DragEnter is handed the grid both as sender and inside the data object, as when
                // the drag starts from the grid itself.
                typeof(frmTemplate).GetMethod("dgvTarget_DragEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { dgv, drag });
            }
            // The drag on entering leaves its targets in CsConst.copyCMDGroup.
            UVCMD.ControlTargets target = CsConst.copyCMDGroup.Single();
            // The target carries type 89 (0x59), subnet 1, device 11, the row's channel as Param1
            // and 100 as Param2.
            Assert.Equal(89, target.Type);
            Assert.Equal(1, target.SubnetID);
            Assert.Equal(11, target.DeviceID);
            Assert.Equal(channel, target.Param1);
            Assert.Equal(100, target.Param2);
            Assert.Equal(hint, target.Hint);
        }

        [Fact]
        public void TemplateChannelIconDoubleClickedSendsTheChannelCommand()
        {
            // Channel 2 of the dimmer 1-11 at 60, as a channel control sets it.
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 2, 60, 0, 0 }, 0x0031, 1, 11, false, true, true, false, ""));
            Dimmer dimmer = new Dimmer { DIndex = 1, DeviceName = "1-11\\Dimmer", DevicestrIP = "" };
            dimmer.Chans = new List<Dimmer.Channel> { new Dimmer.Channel { ID = 1, Remark = "Hall" }, new Dimmer.Channel { ID = 2, Remark = "Spots" } };
            // The model lists channels 1 and 2 of the dimmer; the relay list is emptied.
            CsConst.myDimmers = new List<Dimmer> { dimmer };
            CsConst.myRelays = new List<Relay>();
            // MyEditMode is shared static state, so it is saved here and restored in finally even
            // when an assert throws.
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;   // online, as the hub's Tools menu opens it
            try
            {
                using (frmTemplate frm = new frmTemplate())
                {
                    typeof(frmTemplate).GetMethod("frmTemplate_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
                    // Row 1 is channel 2, the channel set to 60 above.
                    DataGridView dgv = Field<DataGridView>(frm, "dgList");
                    dgv.ClearSelection();
                    dgv.Rows[1].Selected = true;   // the second channel's icon double-clicked twice
                    // The first double-click is expected to bring channel 2 to 100 and the second
                    // to 0, in the order of this array.
                    foreach (int level in new[] { 100, 0 })
                    {
                        // Column 1 is the icon column and row 1 the channel's row.
                        typeof(frmTemplate).GetMethod("dgList_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(1, 1) });
                        // The dimmer's levels (0x0033): channel 2 switched on (off icon shown), then off.
                        Assert.True(CsConst.mySends.AddBufToSndList(null, 0x0033, 1, 11, false, true, true, false, ""));
                        // Byte 25 of the reply is the channel count and 25 + n the level of
                        // channel n, so byte 27 is channel 2's.
                        Assert.Equal(level, CsConst.myReceiveTmp.myRevBuf[25 + 2]);
                    }
                }
            }
            finally { CsConst.MyEditMode = editMode; }
        }

        /// <summary>All controls inside the control, at any depth.</summary>
        static List<Control> Descendants(Control parent)
        {
            // Depth first: each control comes before its own children, so a control with no
            // children gives an empty list.
            List<Control> all = new List<Control>();
            foreach (Control c in parent.Controls) { all.Add(c); all.AddRange(Descendants(c)); }
            return all;
        }

        /// <summary>
        /// Answers the program's file dialogs (Mono's dialog form) with the file strFile, its "OK"
        /// questions with OK and its other message boxes by closing them, while the test waits in a handler.
        /// </summary>
        static Timer AnswerDialogs(string strFile)
        {
            // A Windows Forms timer, so its ticks run on the UI thread and only while a message
            // loop pumps, such as the one a modal dialog runs.
            Timer answer = new Timer { Interval = 150 };
            answer.Tick += (s, e) =>
            {
                // The visible forms are copied to a list first, since clicking a button closes its
                // form and changes Application.OpenForms while it is walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList())
                {
                    // Matched by type name because the dialog's class isn't referenced here;
                    // message boxes get their first button that doesn't cancel, so "OK" questions
                    // are answered OK.
                    if (f.GetType().Name == "DialogForm")
                    {
                        List<Control> all = Descendants(f);
                        // The editable combo box is the file name box, and the first button whose
                        // text has Open or Save confirms it; First throws if either is missing.
                        all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strFile;
                        all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                        f.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Cancel).PerformClick();
                }
            };
            // Started here and stopped only by the caller's Dispose at the end of its using block.
            answer.Start();
            return answer;
        }

        /// <summary>
        /// Easy Design opened as the hub opens it, with the dimmer 1-11 (six channels) and the panel
        /// 1-33 online, its question "read the remarks now?" answered OK: its grids filled, the
        /// remarks read.
        /// </summary>
        static FrmEasyDesign OpenReadingRemarks()
        {
            // The dimmer 1-11 with six channels and the type-261 panel 1-33 online.
            CsConst.myOnlines = new List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 11, DeviceType = 601, intDIndex = 1, strIP = "", DevName = "1-11\\Hall", isHasSimpleDesign = true, bytSimpleParam = new byte[] { 1, 0, 6 } },
                new DevOnLine { bytSub = 1, bytDev = 33, DeviceType = 261, intDIndex = 33, strIP = "", DevName = "1-33\\Easy panel" },
            };
            // The project lists are emptied so the grids come only from the online list.
            CsConst.myDimmers = new List<Dimmer>();
            CsConst.myRelays = new List<Relay>();
            CsConst.myDmxs = new List<DMX>();
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // as the program's start does
            FrmEasyDesign frm = new FrmEasyDesign();
            // The timer answers the remark question while Show runs and is disposed once DoEvents
            // returns.
            using (AnswerDialogs(""))
            {
                frm.Show();
                Application.DoEvents();
            }
            // Returned shown; the caller owns the form and must dispose it.
            return frm;
        }

        [Fact]
        public void OpeningEasyDesignAndReadingItsRemarksSwitchesNoLight()
        {
            // Channel 1 of the dimmer 1-11 (its first row) at 60, as a channel control sets it.
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 60, 0, 0 }, 0x0031, 1, 11, false, true, true, false, ""));
            // OpenReadingRemarks opens the form, answers its question and reads the remarks, all
            // before the assert runs.
            using (FrmEasyDesign frm = OpenReadingRemarks())
                Assert.Equal(6, Field<DataGridView>(frm, "dgvLighting").RowCount);
            // The dimmer's current levels (0x0033: the channel count, then each channel's level).
            Assert.True(CsConst.mySends.AddBufToSndList(null, 0x0033, 1, 11, false, true, true, false, ""));
            // Channel 1's level, at byte 25 + 1, is still 60, so opening the form and reading its
            // remarks sent no level change.
            Assert.Equal(60, CsConst.myReceiveTmp.myRevBuf[25 + 1]);
        }

        [Fact]
        public void ReadAllRemarksShowsTheRemarksTheDevicesHold()
        {
            // What the devices hold: channel 4 of the dimmer 1-11 and key 2 of the panel 1-33 named
            // (the remark writes 0xF010 and 0xE006: number, then 20 bytes of text).
            byte[] channel = new byte[21], key = new byte[21];
            // The number comes first, then the text from byte 1; the rest of the 20 bytes stays
            // zero, and CopyTo throws if the text's bytes don't fit.
            channel[0] = 4; HDLUDP.StringToByte("Stairs").CopyTo(channel, 1);
            key[0] = 2; HDLUDP.StringToByte("Landing").CopyTo(key, 1);
            // Sent to the devices, so they hold these remarks before the form opens and reads
            // them.
            Assert.True(CsConst.mySends.AddBufToSndList(channel, 0xF010, 1, 11, false, true, true, false, ""));
            Assert.True(CsConst.mySends.AddBufToSndList(key, 0xE006, 1, 33, false, true, true, false, ""));
            using (FrmEasyDesign frm = OpenReadingRemarks())
            {
                // Row 3 is channel 4 and row 1 is key 2, each row being its number minus 1; column
                // 3 holds the remark.
                Assert.Equal("Stairs", Field<DataGridView>(frm, "dgvLighting")[3, 3].Value);
                Assert.Equal("Landing", Field<DataGridView>(frm, "dgvButton")[3, 1].Value);
            }
        }

        [Theory]
        [InlineData("dgvLighting", 0, 0xF010, 11, 5)]   // channel 5 of the dimmer 1-11
        [InlineData("dgvButton", 2, 0xE006, 33, 3)]     // key 3 of the panel 1-33
        public void RemarkTypedAndEnteredIsTheOneTheDeviceHolds(string strGrid, int intTab, int intCmd, byte bytDev, byte bytNum)
        {
            // What the device holds for it (the remark write: number, then 20 bytes of text).
            byte[] remark = new byte[21];
            // The device holds "Old" first, so reading "Porch" back shows the typed text reached
            // it.
            remark[0] = bytNum; HDLUDP.StringToByte("Old").CopyTo(remark, 1);
            Assert.True(CsConst.mySends.AddBufToSndList(remark, intCmd, 1, bytDev, false, true, true, false, ""));
            using (FrmEasyDesign frm = OpenReadingRemarks())
            {
                // "Porch" typed into its remark cell on its tab, then Enter.
                Field<TabControl>(frm, "tabDevice").SelectedIndex = intTab;
                // Tab 0 holds the lighting grid and tab 2 the key grid, the same tab DropOnKey
                // selects.
                DataGridView dgv = Field<DataGridView>(frm, strGrid);
                // The remark column 3 of the row for bytNum: row 4 for channel 5 and row 2 for key
                // 3.
                dgv.CurrentCell = dgv[3, bytNum - 1];
                // BeginEdit returns true only when editing has started, so EditingControl is there
                // to type into.
                Assert.True(dgv.BeginEdit(true));
                dgv.EditingControl.Text = "Porch";
                // ProcessCmdKey takes its Message by ref, so the arguments go in an array that
                // Invoke can write back into; its true result says the form handled Return.
                object[] args = { new Message(), Keys.Return };
                Assert.True((bool)typeof(FrmEasyDesign).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, args));
            }
            // A second form reads the remarks again from the devices, so the check sees what they
            // hold.
            using (FrmEasyDesign frm = OpenReadingRemarks())
                Assert.Equal("Porch", Field<DataGridView>(frm, strGrid)[3, bytNum - 1].Value);
        }

        [Fact]
        public void ExportToAPlainFileNameWritesTheWorkbook()
        {
            // A fresh folder named with a GUID, deleted with its contents in finally.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "easy-export-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, "remarks.xls");
            try
            {
                // The form opens first and the timer that gives the save dialog its file name
                // second; both are disposed after tsbDrag_Click returns, the timer first.
                using (FrmEasyDesign frm = OpenReadingRemarks())
                using (AnswerDialogs(file))
                    typeof(FrmEasyDesign).GetMethod("tsbDrag_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                // Its lighting sheet: the six channel rows of the dimmer.
                System.Data.DataTable lighting = ExcelHelp.ExcelToDataSet(file).Tables["dgvLighting"];
                // The workbook must have a sheet named after the grid, dgvLighting, with 6 rows,
                // one for each channel of the dimmer.
                Assert.NotNull(lighting);
                Assert.Equal(6, lighting.Rows.Count);
            }
            finally { System.IO.Directory.Delete(folder, true); }
        }
    
        /// <summary>The easy design form as the hub opens it, shown (drops land by screen position), with the panel 1-33 and the dimmer 1-11 online.</summary>
        static FrmEasyDesign OpenWithPanel(params byte[] keyModes)
        {
            // The panel 1-33 of type 261, the address and type ReadKeyTarget reads from.
            return OpenWithPanel(33, 261, keyModes);
        }

        /// <summary>The same with the panel 1-<paramref name="bytDev"/> of that type (an Enviro panel's keys in its own model).</summary>
        static FrmEasyDesign OpenWithPanel(byte bytDev, int intDeviceType, byte[] keyModes)
        {
            // The same dimmer online as in the first test, with the panel beside it at the given
            // address and type.
            CsConst.myOnlines = new List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 11, DeviceType = 601, intDIndex = 1, strIP = "", DevName = "1-11\\Hall", isHasSimpleDesign = true, bytSimpleParam = new byte[] { 1, 0, 4 } },
                new DevOnLine { bytSub = 1, bytDev = bytDev, DeviceType = intDeviceType, intDIndex = bytDev, strIP = "", DevName = "1-" + bytDev + "\\Easy panel" },
            };
            // A Panel and an EnviroPanel at the same index with the same keys: key i + 1 in mode
            // keyModes[i], so {1, 4} gives key 1 in mode 1 and key 2 in mode 4.
            Panel panel = new Panel { DIndex = bytDev, DeviceName = "1-" + bytDev + "\\Easy panel", DevicestrIP = "", intDeviceType = intDeviceType };
            EnviroPanel enviro = new EnviroPanel { DIndex = bytDev, DeviceName = panel.DeviceName, DevicestrIP = "", intDeviceType = intDeviceType };
            for (int i = 0; i < keyModes.Length; i++) panel.PanelKey.Add(new RENVETOButton { ID = (byte)(i + 1), Mode = keyModes[i] });
            for (int i = 0; i < keyModes.Length; i++) enviro.MyKeys.Add(new EnviroPanel.EnviroKey { ID = (byte)(i + 1), Mode = keyModes[i] });
            CsConst.myPanels = new List<Panel> { panel };
            CsConst.myEnviroPanels = new List<EnviroPanel> { enviro };   // the device type picks which model it is
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();   // as the program's start does
            FrmEasyDesign frm = new FrmEasyDesign();
            // The questions the form asks on its way (read all remarks when shown, read a key's
            // targets before filling it) are answered "not now", as the user may.
            Timer answer = new Timer { Interval = 150 };
            // A hint dialog is closed by setting its DialogResult; visible message boxes are
            // closed.
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is FrmHintDialog) f.DialogResult = DialogResult.Cancel;
                    else if (f.GetType().Name == "MessageBoxForm" && f.Visible) f.Close();
            };
            answer.Start();
            // The timer lives as long as the form and is disposed along with it.
            frm.Disposed += (s, e) => answer.Dispose();
            // Shown, because a drop is placed on the grid by its screen coordinates.
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        static T Field<T>(object frm, string name)
        {
            // Reads a private instance field by name; with a wrong name GetField returns null and
            // this line throws NullReferenceException.
            return (T)frm.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        /// <summary>Drops the grid source onto key row <paramref name="row"/> of the panel grid, as the mouse does.</summary>
        static void DropOnKey(FrmEasyDesign frm, int row, DataGridView source)
        {
            // Tab 2 holds the key grid; DoEvents lets it lay out so the cell's rectangle below is
            // not empty.
            Field<TabControl>(frm, "tabDevice").SelectedIndex = 2;
            Application.DoEvents();
            DataGridView keys = Field<DataGridView>(frm, "dgvButton");
            // GetCellDisplayRectangle gives an empty rectangle for a cell that is not shown.
            System.Drawing.Rectangle cell = keys.GetCellDisplayRectangle(0, row, false);
            // 3 pixels inside the cell's top-left corner, turned into screen coordinates because
            // DragEventArgs carries screen coordinates.
            System.Drawing.Point at = keys.PointToScreen(new System.Drawing.Point(cell.X + 3, cell.Y + 3));
            // The data object wraps the source grid; Copy is both the allowed and the chosen
            // effect.
            DragEventArgs drop = new DragEventArgs(new DataObject(source), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            typeof(FrmEasyDesign).GetMethod("dgvButton_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { keys, drop });
        }

        static UVCMD.ControlTargets ReadKeyTarget(byte key, byte slot)
        {
            // A fresh button with only its ID, so its targets can come only from the device.
            RENVETOButton button = new RENVETOButton { ID = key };
            // Reads that one slot from the panel 1-33 of type 261.
            Assert.True(button.readTargetInfo(1, 33, 261, false, 0, slot, ""), "read back");
            // Single throws unless exactly one read target has the slot's ID.
            return button.KeyTargets.Single(t => t.ID == slot);
        }

        [Fact]
        public void DimmerChannelMadeATargetAndDroppedOnAKeyIsWrittenToThePanel()
        {
            // One key, in mode 1.
            using (FrmEasyDesign frm = OpenWithPanel(1))
            {
                DataGridView lighting = Field<DataGridView>(frm, "dgvLighting");
                lighting.ClearSelection();
                // Row 2 is channel 3 of the dimmer, the channel the target must name.
                lighting.Rows[2].Selected = true;
                // Makes the selected channel a target in the target grid of the TargetTemplates
                // form, and that grid is then dropped on key row 0, which is key 1.
                typeof(FrmEasyDesign).GetMethod("creatTargetInformationToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                DropOnKey(frm, 0, Field<frmCmdTemplates>(frm, "TargetTemplates").myTagetsView.dgvTarget);
            }
            // Slot 1 of key 1.
            UVCMD.ControlTargets target = ReadKeyTarget(1, 1);
            Assert.Equal(0x59, target.Type);
            Assert.Equal(1, target.SubnetID);
            Assert.Equal(11, target.DeviceID);
            Assert.Equal(3, target.Param1);
        }

        /// <summary>
        /// A key of mode 9 (its second group is slots 50 to 98), of a panel and of an Enviro panel:
        /// a target dropped into the second group, its targets not read first, lands on slot 50 and
        /// leaves slot 49, the first group's last, as it was.
        /// </summary>
        [Theory]
        [InlineData(33, 261)]
        [InlineData(37, 192)]
        public void TargetDroppedIntoTheSecondGroupOfAKeyStartsAtSlot50(byte bytDev, int intDeviceType)
        {
            // Keys 1 and 2 in mode 1, key 3 in mode 9.
            using (FrmEasyDesign frm = OpenWithPanel(bytDev, intDeviceType, new byte[] { 1, 1, 9 }))
            using (Timer group = new Timer { Interval = 100 })
            {
                // Answers the group chooser whenever it shows: rb2 picks the second group, then
                // OK.
                group.Tick += (s, e) =>
                {
                    Form chooser = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmChooseKeyTargetType && f.Visible);
                    // Returns until the chooser is visible, so ticks before and after it do
                    // nothing.
                    if (chooser == null) return;
                    ((RadioButton)chooser.Controls.Find("rb2", true)[0]).Checked = true;
                    ((Button)chooser.Controls.Find("btnOK", true)[0]).PerformClick();
                };
                group.Start();
                DataGridView lighting = Field<DataGridView>(frm, "dgvLighting");
                lighting.ClearSelection();
                lighting.Rows[2].Selected = true;
                typeof(FrmEasyDesign).GetMethod("creatTargetInformationToolStripMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                // Row 2 is key 3, the key in mode 9.
                DropOnKey(frm, 2, Field<frmCmdTemplates>(frm, "TargetTemplates").myTagetsView.dgvTarget);
            }
            // Key 3 is read again from the panel at the case's address and type, from slot 50.
            RENVETOButton key = new RENVETOButton { ID = 3 };
            Assert.True(key.readTargetInfo(1, bytDev, intDeviceType, false, 0, 50, ""), "read back");
            UVCMD.ControlTargets slot50 = key.KeyTargets.Single(t => t.ID == 50);
            Assert.Equal(0x59, slot50.Type);
            Assert.Equal(11, slot50.DeviceID);
            Assert.Equal(3, slot50.Param1);
            // Slot 49 must not hold a 0x59 target; Single also requires exactly one entry with ID
            // 49.
            Assert.NotEqual(0x59, key.KeyTargets.Single(t => t.ID == 49).Type);
        }

        [Fact]
        public void CommandTemplateDroppedOnAKeyIsWrittenToThePanel()
        {
            // Two commands for the dimmer 1-11: channel 1 at 40 and channel 4 at 60.
            ControlTemplates evening = new ControlTemplates { Name = "Evening", GpCMD = new List<UVCMD.ControlTargets>
            {
                new UVCMD.ControlTargets { ID = 1, Type = 0x59, SubnetID = 1, DeviceID = 11, Param1 = 1, Param2 = 40 },
                new UVCMD.ControlTargets { ID = 2, Type = 0x59, SubnetID = 1, DeviceID = 11, Param1 = 4, Param2 = 60 },
            } };
            CsConst.myTemplates = new List<ControlTemplates> { evening };
            // Keys 1 and 2, in modes 1 and 4.
            using (FrmEasyDesign frm = OpenWithPanel(1, 4))
            {
                frmCmdTemplates templates = Field<frmCmdTemplates>(frm, "TargetTemplates");
                // Fills the template list from CsConst.myTemplates.
                templates.showTvTempLates();
                DataGridView list = (DataGridView)templates.Controls.Find("LvTemplates", true)[0];
                // The current cell selects the template row that the drop takes.
                list.CurrentCell = list[1, 0];
                // Row 1 is key 2.
                DropOnKey(frm, 1, list);
            }
            // Slots 1 and 2 of key 2 hold the template's two commands in their order.
            UVCMD.ControlTargets first = ReadKeyTarget(2, 1), second = ReadKeyTarget(2, 2);
            Assert.Equal(1, first.Param1);
            Assert.Equal(40, first.Param2);
            Assert.Equal(4, second.Param1);
            Assert.Equal(60, second.Param2);
        }

        [Fact]
        public void DLPKeyPageEditedInThePictureEditorIsWrittenAndReadBack()
        {
            // A type-272 panel online at 1-34.
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 34, DeviceType = 272, intDIndex = 34, strIP = "", DevName = "1-34\\DLP panel" } };
            // Never read: the editor shows its default (blank) page pictures.
            Panel panel = new Panel { DIndex = 34, DeviceName = "1-34\\DLP panel", DevicestrIP = "", intDeviceType = 272 };
            // The model is listed for the editor, but its pictures were never read.
            CsConst.myPanels = new List<Panel> { panel };
            byte[] written;
            using (FrmEditPanlePicture frm = new FrmEditPanlePicture())
            {
                frm.Show();
                Application.DoEvents();
                DataGridView devices = Field<DataGridView>(frm, "dgvDevice");
                // The panel's row picked and ticked (its tick box clicked).
                devices.CurrentCell = devices[0, 0];
                devices[0, 0].Value = true;
                // A picture put on the first key of page 1 (OFF state): its left half black.
                PictureBox key = Field<PictureBox>(frm, "pag1OFF1");
                // Sized to the key box so the picture fills it; the black left half gives a
                // pattern a blank read can't match.
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(key.Width, key.Height);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, key.Width / 2, key.Height);
                }
                key.Image = image;
                // A single handler for write and read; the sender, btnWrite or btnRead, is the
                // only difference between the two calls.
                MethodInfo click = typeof(FrmEditPanlePicture).GetMethod("btnDownload_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(frm, new object[] { Field<Button>(frm, "btnWrite"), EventArgs.Empty });
                Assert.NotNull(panel.IconOFF);
                // A copy of the written bytes, taken because the arrays are replaced next.
                written = (byte[])panel.IconOFF.Clone();
                // Zeroed arrays of 5124 bytes each, so only the read can put the written bytes
                // back.
                panel.IconOFF = new byte[5124];
                panel.IconON = new byte[5124];
                click.Invoke(frm, new object[] { Field<Button>(frm, "btnRead"), EventArgs.Empty });
            }
            // The written bytes aren't all zero, so the equality below can't pass on two blank
            // arrays.
            Assert.Contains(written, b => b != 0);
            Assert.Equal(written, panel.IconOFF);
        }
        [Fact]
        public void EnviroMenuPictureSetOnTheColourPageIsWrittenAndReadBack()
        {
            // A type-170 Enviro panel online at 1-35.
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 35, DeviceType = 170, intDIndex = 35, strIP = "", DevName = "1-35\\Enviro panel" } };
            CsConst.myEnviroPanels = new List<EnviroPanel>();   // found on the hub: the editor makes its model
            EnviroPanel.PicInfo picture;
            byte[] written;
            // The upload type dialog answered "backgrounds" (1).
            Timer answer = new Timer { Interval = 150 };
            // Answers the upload type dialog whenever it shows: index 1, then OK.
            answer.Tick += (s, e) =>
            {
                foreach (FrmColorDLPImageType f in Application.OpenForms.OfType<FrmColorDLPImageType>().Where(x => x.Visible).ToList())
                {
                    ((ComboBox)f.Controls.Find("cbType", true)[0]).SelectedIndex = 1;
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                }
            };
            answer.Start();
            using (answer)
            using (FrmEditPanlePicture frm = new FrmEditPanlePicture())
            {
                frm.Show();
                Application.DoEvents();
                DataGridView devices = Field<DataGridView>(frm, "dgvDevice");
                devices.CurrentCell = devices[0, 0];
                devices[0, 0].Value = true;
                // Menu page 4 given a picture (as its double-click loads one): the upright screen, its left half black.
                Field<ComboBox>(frm, "cboMenu").SelectedIndex = 3;
                // 272 by 480, the upright menu screen, with its left half black.
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(272, 480);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, 136, 480);
                }
                Field<PictureBox>(frm, "PicMenu").Image = image;
                // Writing makes the Enviro model for 1-35 with a single picture entry; Single
                // fails if there are none or several.
                typeof(FrmEditPanlePicture).GetMethod("btnDownload_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { Field<Button>(frm, "btnWrite"), EventArgs.Empty });
                picture = CsConst.myEnviroPanels.Single(p => p.DIndex == 35).myPicInfo.Single();
            }
            // The old panels' page 4 sits 0x4FB00 past the background pages' start.
            Assert.Equal(0x41DB0L + 0x4FB00, picture.picAddress);
            // Copied before the picture is zeroed, so the read has to fill it again.
            written = (byte[])picture.arayPic.Clone();
            picture.arayPic = new byte[written.Length];
            // The head for the read: subnet 1, device 35, type 170 (high byte 0), two zero bytes,
            // index 35; MyUpload2Down is set to 2, the value the reading runs are given elsewhere.
            CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { 1, 35, 0, 170, 0, 0, 35 } };
            CsConst.MyUpload2Down = 2;
            // ShowDialog returns only when the form closes.
            using (FrmDownloadShow read = new FrmDownloadShow()) read.ShowDialog();
            Assert.Contains(written, b => b != 0);
            Assert.Equal(written, picture.arayPic);
        }
        /// <summary>Closes the message boxes a handler shows (such as "saved") while the test waits in it.</summary>
        static Timer CloseMessageBoxes()
        {
            // Same timer pattern as AnswerDialogs, but it only closes the visible message boxes.
            Timer answer = new Timer { Interval = 150 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm" && f.Visible) f.Close();
            };
            answer.Start();
            return answer;
        }

        /// <summary>
        /// The Enviro panel 1-37 opened as a double-click on it does (the dispatcher gives its host
        /// form, a glass panel type), then the host's button: the form that button opened.
        /// </summary>
        static T OpenFromEnviroHost<T>(string strButton, out Form host) where T : Form
        {
            // Emptied so the host's opening makes the only Enviro model for 1-37.
            CsConst.myEnviroPanels = new List<EnviroPanel>();
            // The dispatcher is given the device's name, type 192 and device 37, and must return
            // an FrmEnviroPanel.
            host = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-37\\Enviro glass panel", 192, 37);
            Assert.IsType<FrmEnviroPanel>(host);
            host.Show();
            Application.DoEvents();
            // Exactly one button of that name must exist; clicking it opens the form returned
            // below.
            host.Controls.Find(strButton, true).OfType<Button>().Single().PerformClick();
            Application.DoEvents();
            // Single throws if no form of type T is open, or more than one.
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void EnviroKeyLightStyleSavedIsReadBack()
        {
            Form host;
            using (Timer answer = CloseMessageBoxes())
            using (FrrmEnviroStyle frm = OpenFromEnviroHost<FrrmEnviroStyle>("btnStyle", out host))
            using (host)
            {
                // btnRef_Click reads the key light states again from the panel.
                MethodInfo refresh = typeof(FrrmEnviroStyle).GetMethod("btnRef_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                // The state texts of the language file (the test's ini has none), then the page read again.
                foreach (string column in new[] { "cl2", "cl3", "cl4" })
                {
                    // cl2, cl3 and cl4 are the state columns, each given the two items Off and On.
                    DataGridViewComboBoxColumn states = Field<DataGridViewComboBoxColumn>(frm, column);
                    states.Items.Clear();
                    states.Items.AddRange("Off", "On");
                }
                refresh.Invoke(frm, new object[] { null, EventArgs.Empty });
                DataGridView keys = Field<DataGridView>(frm, "dgvLightKeys");
                Assert.Equal(6, keys.RowCount);   // layout 14
                // Set to On and saved, then set back to Off in the grid alone, so the refresh can
                // show On only if the panel holds it.
                keys[2, 1].Value = "On";           // key 2 lit when on
                typeof(FrrmEnviroStyle).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                keys[2, 1].Value = "Off";
                refresh.Invoke(frm, new object[] { null, EventArgs.Empty });
                // Key 2 reads back On in column 2, while its column 1 and key 1's column 2 stay
                // Off.
                Assert.Equal("On", keys[2, 1].Value);
                Assert.Equal("Off", keys[1, 1].Value);
                Assert.Equal("Off", keys[2, 0].Value);
            }
        }
        [Fact]
        public void PictureFromTheLibraryDroppedOnADLPKeyIsWrittenAndReadBack()
        {
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 34, DeviceType = 272, intDIndex = 34, strIP = "", DevName = "1-34\\DLP panel" } };
            // Blank OFF and ON key pictures of 5124 bytes each.
            Panel panel = new Panel { DIndex = 34, DeviceName = "1-34\\DLP panel", DevicestrIP = "", intDeviceType = 272, IconOFF = new byte[5124], IconON = new byte[5124] };
            CsConst.myPanels = new List<Panel> { panel };
            // The library beside the program (the test host's folder): Icon\LCDLibrary\DLP.
            string folder = System.IO.Path.Combine(Application.StartupPath, "Icon", "LCDLibrary", "DLP");
            // The folder is created if missing; the bitmap put in it is deleted in finally.
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, "TestHalfBlack.bmp");
            // A key picture (80*32, the key boxes' size), its left half black.
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(80, 32))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, 40, 32);
                }
                image.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            byte[] written;
            try
            {
                using (FrmEditPanlePicture frm = new FrmEditPanlePicture())
                {
                    frm.Show();
                    Application.DoEvents();
                    DataGridView devices = Field<DataGridView>(frm, "dgvDevice");
                    devices.CurrentCell = devices[0, 0];   // the DLP picked: the library shows its pictures
                    devices[0, 0].Value = true;
                    FrmPictrueLibrary library = Field<FrmPictrueLibrary>(frm, "frmAdd");
                    // The library lists each file by its name without extension; Single needs
                    // exactly one such item.
                    ListViewItem item = library.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Single(i => i.Text == "TestHalfBlack");
                    // Dragged from the library onto the first key of page 1 (OFF).
                    System.Windows.Forms.Panel slot = Field<System.Windows.Forms.Panel>(frm, "pnl1OFF1");
                    System.Drawing.Point at = slot.PointToScreen(new System.Drawing.Point(2, 2));
                    // The drag data the library itself gives for that item.
                    DragEventArgs drop = new DragEventArgs(library.DragData(item), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
                    typeof(FrmEditPanlePicture).GetMethod("pnl1OFF1_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { slot, drop });
                    PictureBox key = Field<PictureBox>(frm, "pag1OFF1");
                    // Pixel (1,1) is black, so the library picture now fills the key box.
                    Assert.Equal(System.Drawing.Color.Black.ToArgb(), ((System.Drawing.Bitmap)key.Image).GetPixel(1, 1).ToArgb());
                    MethodInfo click = typeof(FrmEditPanlePicture).GetMethod("btnDownload_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    click.Invoke(frm, new object[] { Field<Button>(frm, "btnWrite"), EventArgs.Empty });
                    // Copied, then both arrays are zeroed, so only the read can bring the bytes
                    // back.
                    written = (byte[])panel.IconOFF.Clone();
                    panel.IconOFF = new byte[5124];
                    panel.IconON = new byte[5124];
                    click.Invoke(frm, new object[] { Field<Button>(frm, "btnRead"), EventArgs.Empty });
                }
            }
            finally { System.IO.File.Delete(file); }
            Assert.Contains(written, b => b != 0);
            Assert.Equal(written, panel.IconOFF);
        }
        [Fact]
        public void DownloadPictureFormReadsThePanelLayoutAndSetsTheSlotAddresses()
        {
            Form host;
            using (FrmDownloadPicture frm = OpenFromEnviroHost<FrmDownloadPicture>("btnDownloadPicture", out host))
            using (host)
            {
                Assert.Equal(14, Field<byte>(frm, "CurrentPanleStyle"));   // the layout the panel holds
                // 0x41DB0 + 0x400 = 0x421B0.
                Assert.Equal(0x41DB0L + 0x400, Field<long>(frm, "addressS0B1P1T2"));
            }
        }
        [Fact]
        public void NewPictureBackgroundUploadedIsHeldByTheEnviroPanel()
        {
            CsConst.myPanels = new List<Panel>();   // the upload looks for a button panel of the index first
            Form host;
            EnviroPanel enviro;
            using (FrmNewPicture frm = OpenFromEnviroHost<FrmNewPicture>("btnNewPicture", out host))
            using (host)
            {
                Assert.Equal("Page-1", Field<ComboBox>(frm, "cbPage").Text);   // layout 14: one page
                Assert.Equal(EnviroPanel.IconsPerPage, Field<DataGridView>(frm, "dgvLightKeys").RowCount);   // its key rows
                // A background of the size the picture's double-click takes (272*480), its left half black.
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(272, 480);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, 136, 480);
                }
                Field<PictureBox>(frm, "picMain").Image = image;
                Field<CheckBox>(frm, "chbMain").Checked = true;
                // Upload with the main background ticked; it leaves the picture in the Enviro
                // model for 1-37.
                Field<Button>(frm, "btnUpload").PerformClick();
                enviro = CsConst.myEnviroPanels.Single(p => p.DIndex == 37);
            }
            // Single: the upload left exactly one picture entry.
            EnviroPanel.PicInfo background = enviro.myPicInfo.Single();
            Assert.Equal(14, background.Type);             // the layout read from the panel
            Assert.Equal(0x41DB0L, background.picAddress);
            byte[] written = (byte[])background.arayPic.Clone();
            Assert.Contains(written, b => b != 0);
            // Its first and last two rows (272 pixels of 2 bytes each: 17 of the 64-byte blocks the
            // picture goes in) read back from the panel by the download dialog's picture read (the
            // upload's request is still queued); the whole picture would take as long again as the upload.
            int row = 2 * 272 * 2;
            EnviroPanel.PicInfo first = new EnviroPanel.PicInfo { picAddress = 0x41DB0, arayPic = new byte[row] };
            // The second slice starts 1088 bytes before the picture's end.
            EnviroPanel.PicInfo last = new EnviroPanel.PicInfo { picAddress = 0x41DB0 + written.Length - row, arayPic = new byte[row] };
            // The model's list is replaced by the two slices, so the read fills only those.
            enviro.myPicInfo = new List<EnviroPanel.PicInfo> { first, last };
            // Run with 2, the queued request reads into the pictures listed.
            using (FrmDownloadShow frm = new FrmDownloadShow())
                frm.RunQueuedRequests(2);
            Assert.Equal(written.Take(row), first.arayPic);
            Assert.Equal(written.Skip(written.Length - row), last.arayPic);
        }
        [Fact]
        public void ColourDLPBackgroundPickedInThePictureEditorIsWrittenAndReadBack()
        {
            CsConst.myPanels = new List<Panel>();   // found on the hub: the editor makes its model
            // A background picture (PNG, the panel's 320*240), its left half black.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "easy-back-" + Guid.NewGuid().ToString("N") + ".png");
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(320, 240))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, 160, 240);
                }
                image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            Panel panel;
            try
            {
                // Device 36 of type 276, named Colour DLP; the editor adds its model to
                // CsConst.myPanels.
                using (FrmEditPanlePicture frm = OpenPictureEditor(36, 276, "Colour DLP"))
                {
                    panel = CsConst.myPanels.Single(p => p.DIndex == 36);
                    // Page 0 of tabFz holds the backgrounds.
                    Field<TabControl>(frm, "tabFz").SelectedIndex = 0;
                    Application.DoEvents();
                    // Background 1 ticked, then its picture box (beside the list) double-clicked and the file chosen.
                    DataGridView backs = Field<DataGridView>(frm, "dgvBack");
                    // Row 0 is background 1.
                    backs.CurrentCell = backs[1, 0];
                    backs[0, 0].Value = true;
                    PictureBox picture = Field<PictureBox>(frm, "picMain");
                    Assert.True(picture.Visible, "picture box on the backgrounds page");
                    using (AnswerDialogs(file))
                        typeof(FrmEditPanlePicture).GetMethod("picMain_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { picture, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                    MethodInfo click = typeof(FrmEditPanlePicture).GetMethod("btnDownload_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    click.Invoke(frm, new object[] { Field<Button>(frm, "btnWrite"), EventArgs.Empty });
                    // The background entry at address 2097152 (0x200000); its data is zeroed so
                    // the read must fill it again.
                    Panel.IconInfo background = panel.myIconInfo.Single(i => i.IconAddress == 2097152);
                    background.ImageData = new byte[background.ImageData.Length];
                    click.Invoke(frm, new object[] { Field<Button>(frm, "btnRead"), EventArgs.Empty });
                }
            }
            finally { System.IO.File.Delete(file); }
            // The background read back from the panel is the picture given: its left half black.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(panel.myIconInfo.Single(i => i.IconAddress == 2097152).ImageData))
            using (System.Drawing.Bitmap back = new System.Drawing.Bitmap(stream))
            {
                // ImageData holds a whole image file, which Bitmap decodes from the stream; it
                // must be 320 by 240 with the halves as drawn.
                Assert.Equal(new System.Drawing.Size(320, 240), back.Size);
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), back.GetPixel(10, 120).ToArgb());
                Assert.Equal(System.Drawing.Color.White.ToArgb(), back.GetPixel(300, 120).ToArgb());
            }
        }

        /// <summary>The picture editor as the hub opens it, shown, with the online device's row picked and ticked.</summary>
        static FrmEditPanlePicture OpenPictureEditor(byte bytDev, int intDeviceType, string strName)
        {
            // A single online device, which becomes row 0 of dgvDevice.
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = bytDev, DeviceType = intDeviceType, intDIndex = bytDev, strIP = "", DevName = "1-" + bytDev + "\\" + strName } };
            FrmEditPanlePicture frm = new FrmEditPanlePicture();
            frm.Show();
            Application.DoEvents();
            DataGridView devices = Field<DataGridView>(frm, "dgvDevice");
            devices.CurrentCell = devices[0, 0];
            devices[0, 0].Value = true;
            // Lets the pick and the tick take effect before the form is returned; the caller
            // disposes it.
            Application.DoEvents();
            return frm;
        }

        [Fact]
        public void DLPPageReadFromThePanelIsShown()
        {
            // The model is listed before the editor opens.
            Panel panel = new Panel { DIndex = 34, DeviceName = "1-34\\DLP panel", DevicestrIP = "", intDeviceType = 272 };
            CsConst.myPanels = new List<Panel> { panel };
            using (FrmEditPanlePicture frm = OpenPictureEditor(34, 272, "DLP panel"))
            {
                // The panel's first key of page 1 (OFF) black, written; then drawn white in the editor.
                PictureBox key = Field<PictureBox>(frm, "pag1OFF1");
                System.Drawing.Bitmap black = new System.Drawing.Bitmap(key.Width, key.Height);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(black)) g.Clear(System.Drawing.Color.Black);
                key.Image = black;
                MethodInfo click = typeof(FrmEditPanlePicture).GetMethod("btnDownload_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(frm, new object[] { Field<Button>(frm, "btnWrite"), EventArgs.Empty });
                System.Drawing.Bitmap white = new System.Drawing.Bitmap(key.Width, key.Height);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(white)) g.Clear(System.Drawing.Color.White);
                key.Image = white;
                // Reading redraws the page from the panel over the white picture.
                click.Invoke(frm, new object[] { Field<Button>(frm, "btnRead"), EventArgs.Empty });
                // The page as read from the panel.
                key = Field<PictureBox>(frm, "pag1OFF1");
                // The key box is fetched again after the read; pixel (2,2) black means the panel's
                // page is the one shown.
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), ((System.Drawing.Bitmap)key.Image).GetPixel(2, 2).ToArgb());
            }
        }

        [Fact]
        public void PictureLibraryIsShownBesideADLPPanelsKeys()
        {
            // A DLP model with blank key pictures.
            CsConst.myPanels = new List<Panel> { new Panel { DIndex = 34, DeviceName = "1-34\\DLP panel", DevicestrIP = "", intDeviceType = 272, IconOFF = new byte[5124], IconON = new byte[5124] } };
            using (FrmEditPanlePicture frm = OpenPictureEditor(34, 272, "DLP panel"))
            {
                // Both the key pages and the picture library are shown for type 272.
                Assert.True(Field<TabPage>(frm, "tabBtn").Visible, "key pages");
                Assert.True(Field<FrmPictrueLibrary>(frm, "frmAdd").Visible, "library");
            }
        }

        /// <summary>
        /// A background picked (picture box double-clicked) and ticked, not yet written, is still the
        /// panel's when the picture editor is opened again.
        /// </summary>
        [Theory]
        [InlineData("png")]
        [InlineData("bmp")]   // a picture of another type, its name typed into the dialog
        public void ColourDLPBackgroundPickedAndTickedIsShownWhenTheEditorIsOpenedAgain(string strType)
        {
            CsConst.myPanels = new List<Panel>();   // found on the hub: the editor makes its model
            // A unique file with the case's extension, deleted in finally.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "easy-back-" + Guid.NewGuid().ToString("N") + "." + strType);
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(320, 240))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, 160, 240);
                }
                // Saved as PNG or as BMP, to match the extension.
                image.Save(file, strType == "png" ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Bmp);
            }
            try
            {
                using (FrmEditPanlePicture frm = OpenPictureEditor(36, 276, "Colour DLP"))
                {
                    Field<TabControl>(frm, "tabFz").SelectedIndex = 0;
                    Application.DoEvents();
                    DataGridView backs = Field<DataGridView>(frm, "dgvBack");
                    // Row 1 is background 2, whose picture box is double-clicked next.
                    backs.CurrentCell = backs[1, 1];
                    PictureBox picture = Field<PictureBox>(frm, "picMain");
                    using (AnswerDialogs(file))
                        typeof(FrmEditPanlePicture).GetMethod("picMain_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { picture, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                    // Ticked after the pick, and the editor is then closed without writing.
                    backs[0, 1].Value = true;
                }
            }
            finally { System.IO.File.Delete(file); }
            // The second editor opens while CsConst.myPanels holds the model the first one made.
            using (FrmEditPanlePicture frm = OpenPictureEditor(36, 276, "Colour DLP"))
            {
                DataGridView backs = Field<DataGridView>(frm, "dgvBack");
                Assert.True(Convert.ToBoolean(backs[0, 1].Value), "ticked");
                // Column 3 shows the picture that was picked.
                System.Drawing.Bitmap back = (System.Drawing.Bitmap)backs[3, 1].Value;
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), back.GetPixel(10, 120).ToArgb());
                Assert.Equal(System.Drawing.Color.White.ToArgb(), back.GetPixel(300, 120).ToArgb());
            }
        }

        [Fact]
        public void ColourDLPBackgroundsAndIconsAreOnThePagesTheSaveReads()
        {
            CsConst.myPanels = new List<Panel>();   // found on the hub: the editor makes its model
            using (FrmEditPanlePicture frm = OpenPictureEditor(36, 276, "Colour DLP"))
            {
                TabControl pages = Field<TabControl>(frm, "tabFz");
                pages.SelectedIndex = 0;
                Application.DoEvents();
                Assert.True(Field<DataGridView>(frm, "dgvBack").Visible, "backgrounds");
                // Seven background rows.
                Assert.Equal(7, Field<DataGridView>(frm, "dgvBack").RowCount);
                pages.SelectedIndex = 1;
                Application.DoEvents();
                Assert.True(Field<DataGridView>(frm, "dgvIcon").Visible, "icons");
            }
        }

        [Fact]
        public void ColourDLPIconPickedInGroupEightLeavesTheIconsOfGroupSeven()
        {
            CsConst.myPanels = new List<Panel>();   // found on the hub: the editor makes its model
            // The default pictures of icon groups 7 (19) and 8 (14) beside the program, blank where none ship.
            List<string> made = new List<string>();
            // Group 7 needs 19 pictures and group 8 needs 14; each missing one is made blank at 56
            // by 58 and recorded in made, so files already there stay untouched.
            foreach (int[] group in new[] { new[] { 7, 19 }, new[] { 8, 14 } })
                for (int i = 0; i < group[1]; i++)
                {
                    string fz = System.IO.Path.Combine(Application.StartupPath, "Icon", "FZ", group[0].ToString(), i + ".png");
                    if (System.IO.File.Exists(fz)) continue;
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fz));
                    using (System.Drawing.Bitmap blank = new System.Drawing.Bitmap(56, 58)) blank.Save(fz, System.Drawing.Imaging.ImageFormat.Png);
                    made.Add(fz);
                }
            // The pictures the user picks: a small icon (27*23) for group 7's icon 15, a large one (56*58) for group 8's icon 1.
            string small = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fz-small-" + Guid.NewGuid().ToString("N") + ".png");
            string large = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fz-large-" + Guid.NewGuid().ToString("N") + ".png");
            // Both picked pictures are blank; only their sizes tell them apart.
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(27, 23)) image.Save(small, System.Drawing.Imaging.ImageFormat.Png);
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(56, 58)) image.Save(large, System.Drawing.Imaging.ImageFormat.Png);
            made.Add(small);
            made.Add(large);
            try
            {
                using (FrmEditPanlePicture frm = OpenPictureEditor(36, 276, "Colour DLP"))
                {
                    Field<TabControl>(frm, "tabFz").SelectedIndex = 1;
                    Application.DoEvents();
                    ComboBox groups = Field<ComboBox>(frm, "cbFzIcon");
                    DataGridView icons = Field<DataGridView>(frm, "dgvIcon");
                    MethodInfo pick = typeof(FrmEditPanlePicture).GetMethod("dgvIcon_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Group 7's row 15 and then group 8's row 1 double-clicked and their pictures chosen.
                    groups.SelectedIndex = 7;
                    // With group 7 shown, column 3 of row 14 (icon 15) is double-clicked and given
                    // the small file.
                    using (AnswerDialogs(small))
                        pick.Invoke(frm, new object[] { icons, new DataGridViewCellMouseEventArgs(3, 14, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)) });
                    // Group 8 shown; column 3 of row 0 (icon 1) is given the large file.
                    groups.SelectedIndex = 8;
                    using (AnswerDialogs(large))
                        pick.Invoke(frm, new object[] { icons, new DataGridViewCellMouseEventArgs(3, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)) });
                    // Group 7 shown again: its icon 15 is still the small picture.
                    groups.SelectedIndex = 7;
                    // Back on group 7: 19 rows, and icon 15 is still 27 by 23, so picking in group
                    // 8 left group 7's pictures as they were.
                    Assert.Equal(19, icons.RowCount);
                    Assert.Equal(new System.Drawing.Size(27, 23), ((System.Drawing.Image)icons[3, 14].Value).Size);
                }
            }
            finally { made.ForEach(System.IO.File.Delete); }
        }

        [Fact]
        public void EnviroMenuPictureOfTheScreenSizeIsTakenByItsDoubleClick()
        {
            // Emptied, so the editor makes the Enviro model for 1-35.
            CsConst.myEnviroPanels = new List<EnviroPanel>();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "easy-menu-" + Guid.NewGuid().ToString("N") + ".png");
            using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(272, 480))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image)) g.Clear(System.Drawing.Color.Black);
                image.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            try
            {
                using (FrmEditPanlePicture frm = OpenPictureEditor(35, 170, "Enviro panel"))
                {
                    PictureBox menu = Field<PictureBox>(frm, "PicMenu");
                    using (AnswerDialogs(file))
                        typeof(FrmEditPanlePicture).GetMethod("PicMenu_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { menu, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
                    // The picture is taken whole: 272 by 480 and black at (10,10).
                    Assert.NotNull(menu.Image);
                    Assert.Equal(new System.Drawing.Size(272, 480), menu.Image.Size);
                    Assert.Equal(System.Drawing.Color.Black.ToArgb(), ((System.Drawing.Bitmap)menu.Image).GetPixel(10, 10).ToArgb());
                }
            }
            finally { System.IO.File.Delete(file); }
        }

        [Fact]
        public void EnviroKeyLightStylesWithTheLanguageFileTextsAreSavedAndReadBack()
        {
            Form host;
            using (Timer answer = CloseMessageBoxes())
            using (FrrmEnviroStyle frm = OpenFromEnviroHost<FrrmEnviroStyle>("btnStyle", out host))
            using (host)
            {
                // Items are taken from the column, so the texts are whatever the language file
                // gives: item 0 for off and item 1 for on.
                DataGridViewComboBoxColumn states = Field<DataGridViewComboBoxColumn>(frm, "cl3");
                object off = states.Items[0], on = states.Items[1];
                // The two texts must differ, or the checks below couldn't tell the states apart.
                Assert.NotEqual(off, on);
                DataGridView keys = Field<DataGridView>(frm, "dgvLightKeys");
                keys[2, 1].Value = on;    // key 2 lit when on
                keys[3, 4].Value = on;    // key 5 lit when pressed
                // Saved, then read again from the panel; the two cells set come back on and their
                // neighbours off.
                typeof(FrrmEnviroStyle).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                typeof(FrrmEnviroStyle).GetMethod("btnRef_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                Assert.Equal(on, keys[2, 1].Value);
                Assert.Equal(on, keys[3, 4].Value);
                Assert.Equal(off, keys[2, 0].Value);
                Assert.Equal(off, keys[1, 1].Value);
            }
        }

        [Fact]
        public void NewPictureKeyRowsKeepTheirOwnValues()
        {
            // No button panels, so the form works with the Enviro model.
            CsConst.myPanels = new List<Panel>();
            Form host;
            using (FrmNewPicture frm = OpenFromEnviroHost<FrmNewPicture>("btnNewPicture", out host))
            using (host)
            {
                DataGridView keys = Field<DataGridView>(frm, "dgvLightKeys");
                // Key 1's icon is the first of the page's picture block, after half a page; key 16's style is 15.
                Assert.Equal("1", keys[0, 0].Value);
                // 0x41DB0 + 0xFF00 / 2 = 269744 + 32640 = 302384, compared as decimal text.
                Assert.Equal((0x41DB0 + 0xFF00 / 2).ToString(), keys[4, 0].Value);
                Assert.Equal("0", keys[8, 0].Value);
                // Column 8 is the style: 0 for key 1 and 15 for key 16 in row 15.
                Assert.Equal("15", keys[8, 15].Value);
            }
        }

        [Fact]
        public void EnviroPicturesAreDownloadedByTheDownloadForm()
        {
            CsConst.myPanels = new List<Panel>();
            Form host;
            using (FrmDownloadPicture frm = OpenFromEnviroHost<FrmDownloadPicture>("btnDownloadPicture", out host))
            using (host)
            {
                DataGridView slots = Field<DataGridView>(frm, "dgvPic");
                Assert.Equal(6 * 3, slots.RowCount);   // layout 14: six buttons, three pictures each
                EnviroPanel enviro = CsConst.myEnviroPanels.Single(p => p.DIndex == 37);
                // The panel holds a picture in the slot of button 2's first picture (written as a page upload writes).
                long address = Field<long>(frm, "addressS14B2P1T1");
                // 1024 bytes; i * 3 + 1 cut to a byte gives a pattern that a shifted read won't
                // match.
                byte[] picture = Enumerable.Range(0, 1024).Select(i => (byte)(i * 3 + 1)).ToArray();
                enviro.myPicInfo = new List<EnviroPanel.PicInfo> { new EnviroPanel.PicInfo { picAddress = address, arayPic = picture } };
                // The head for subnet 1, device 37, type 192 and index 37; run with 3, it writes
                // the picture to the panel.
                CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { 1, 37, 0, 192, 0, 0, 37 } };
                using (FrmDownloadShow write = new FrmDownloadShow()) write.RunQueuedRequests(3);
                // Only that slot set to download.
                string off = CsConst.mstrINIDefault.IniReadValue("Public", "01200", "");
                // Every row whose address in column 5 differs gets that text in column 3, leaving
                // only the one slot to download.
                for (int i = 0; i < slots.RowCount; i++)
                    if (slots[5, i].Value.ToString() != address.ToString()) slots[3, i].Value = off;
                // btnSure downloads the slots left on.
                Field<Button>(frm, "btnSure").PerformClick();
                // Single: the model now holds just the one picture read.
                EnviroPanel.PicInfo read = enviro.myPicInfo.Single();
                Assert.Equal(address, read.picAddress);
                Assert.Equal(picture, read.arayPic);
            }
        }

        [Fact]
        public void TemperaturesShowsEachChannelsPictureInItsPictureColumn()
        {
            Dimmer dimmer = new Dimmer { DIndex = 1, DeviceName = "1-11\\Dimmer", DevicestrIP = "" };
            // One channel, so row 0 is the only channel row.
            dimmer.Chans = new List<Dimmer.Channel> { new Dimmer.Channel { ID = 1, Remark = "Hall" } };
            CsConst.myDimmers = new List<Dimmer> { dimmer };
            CsConst.myRelays = new List<Relay>();
            using (frmTemperatures frm = new frmTemperatures())
            {
                typeof(frmTemperatures).GetMethod("frmTemplate_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
                DataGridView dgv = Field<DataGridView>(frm, "dgTemperature");
                // Column 1's formatted value is an Image, and column 2 shows the remark.
                Assert.IsAssignableFrom<System.Drawing.Image>(dgv[1, 0].FormattedValue);
                Assert.Equal("Hall", dgv[2, 0].FormattedValue);
            }
        }
}
}
