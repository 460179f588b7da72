using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Global scenes over two dimmers of the bus stand-in (1-10 type 600 and 1-11 type 601 of its
    /// devices file) and its DMX 3-40: scene levels, run times and names saved by FrmGloableScene
    /// and read back, the project file of the global scenes, a channel row of a scene, a scene
    /// channel's level output on site (held by the device, as its current levels read back), the
    /// current levels read onto the scene rows (and a level typed after them), the channel list and
    /// scenes added above 12.
    /// </summary>
    [Collection("Bus")]
    public class ScenesTests
    {
        public ScenesTests(BusStandIn fixture) { }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Lets the form's events, its scene load (a background worker) and the dialogs it opens run.</summary>
        static void Pump(FrmGloableScene frm, int ms = 300)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            DateTime quiet = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && DateTime.Now < quiet)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
                // quiet for ms after the load ends (its completion, which opens the read, comes after)
                if (IsBusy(frm) || Application.OpenForms.OfType<FrmDownloadShow>().Any()) quiet = DateTime.Now.AddMilliseconds(ms);
            }
        }

        static bool IsBusy(FrmGloableScene frm)
        {
            System.ComponentModel.BackgroundWorker worker = Field<System.ComponentModel.BackgroundWorker>(frm, "myBackgroundWorker");
            return worker != null && worker.IsBusy;
        }

        /// <summary>While the form's next modal dialog is open, act on it once (on the UI thread, from its own loop).</summary>
        static Timer OnDialog<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 200 };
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

        static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        /// <summary>Answers the next message box with its OK button.</summary>
        static Timer AnswerOK()
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (o, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null) return;
                timer.Stop();
                Button ok = box.Controls.OfType<Button>().OrderBy(b => b.Left).First();
                ok.PerformClick();
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The device chosen on the zone view; the zone (1 unless given, remark "Hall") added through
        /// the add-zone dialog and opened; scene 1 chosen; the given channels dropped into it from
        /// the channel list with their levels (none typed without levels); run time 5 s and the
        /// remark ("Dinner" unless given) entered in the scene grid.
        /// </summary>
        static void MakeScene(FrmGloableScene frm, string device, byte[] channels, byte[] levels, byte zoneID = 1, string remark = "Dinner")
        {
            ComboBox devices = Field<ComboBox>(frm, "cbChooseDevice");
            devices.SelectedIndex = devices.Items.IndexOf(device);
            Pump(frm);
            System.Windows.Forms.Panel zones = Field<System.Windows.Forms.Panel>(frm, "pnlZone2");
            Assert.Empty(zones.Controls.OfType<UserZoneID>());

            // The add-zone dialog: the zone gets its remark and is ticked, then the dialog is closed.
            using (OnDialog<FrmBorder>(dialog =>
            {
                UserZoneID row = Descendants(dialog).OfType<UserZoneID>().Single(z => z.ZoneID == zoneID);
                Field<TextBox>(row, "txtRemark").Text = "Hall";
                Field<CheckBox>(row, "chbSelect").Checked = true;
                dialog.Close();
            }))
                Call(frm, "btnAddNewZone_Click", null, EventArgs.Empty);
            UserZoneID zone = zones.Controls.OfType<UserZoneID>().Single();
            Assert.Equal("Hall", zone.strZoneRemark);
            Call(zone, "lbNum_Click", zone, EventArgs.Empty);
            Pump(frm);

            DataGridView scenes = Field<DataGridView>(frm, "dgvScenes");
            Assert.Equal(13, scenes.RowCount); // scenes 0..12 of the zone
            scenes.CurrentCell = scenes[0, 1];
            Pump(frm);

            System.Windows.Forms.Panel channelList = Field<System.Windows.Forms.Panel>(frm, "pnlChannel4");
            System.Windows.Forms.Panel scene = Field<System.Windows.Forms.Panel>(frm, "pnlScene2");
            for (int i = 0; i < channels.Length; i++)
            {
                UserChannel source = channelList.Controls.OfType<UserChannel>().Single(c => c.ChannelID == channels[i]);
                Call(frm, "pnlScene2_DragDrop", scene, new DragEventArgs(new DataObject(source), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                UserChannel row = scene.Controls.OfType<UserChannel>().Single(c => c.ChannelID == channels[i]);
                Assert.True(row.chkSelect.Checked);
                if (levels == null) continue;
                row.txtLevel.Text = levels[i].ToString();
                Call(row, "txtLevel_Leave", row.txtLevel, EventArgs.Empty);
            }
            scenes[2, 1].Value = "00:05";
            scenes[1, 1].Value = remark;
        }

        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public void GlobalSceneOverTwoDevicesIsSavedReadBackAndReopened()
        {
            // Two dimmers as added from the hub (add by button press): online, each with its model.
            foreach (byte dev in new byte[] { 10, 11 })
                Assert.True(CsConst.mySends.AddBufToSndList(new byte[dev == 10 ? 4 : 6], 0xF014, 1, dev, false, true, true, false, ""));
            CsConst.myOnlines = new List<DevOnLine>();
            CsConst.myDimmers = new List<Dimmer>();
            CsConst.myGloableScene = new List<GloableScen>();
            foreach (byte dev in new byte[] { 10, 11 })
            {
                int index = dev - 9;
                CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = dev, DeviceType = dev == 10 ? 600 : 601, intDIndex = index, DevName = "1-" + dev + "\\", strIP = "" });
                RENVETOSysPF.AddItsDefaultSettings(dev == 10 ? 600 : 601, index, "1-" + dev + "\\", "", "");
            }
            FrmGloableScene frm = OpenZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1, 2 }, new byte[] { 80, 30 });
            MakeScene(frm, "1-11\\", new byte[] { 3 }, new byte[] { 50 });

            // Sync scene runtime: the levels and run time of scene 1 go to both devices.
            using (AnswerOK())
                Call(frm, "tsbRuntime_Click", null, EventArgs.Empty);
            Pump(frm);
            frm.Close(); // keeps the global scenes in the project

            Dimmer read = new Dimmer { DevicestrIP = "" };
            Assert.True(read.ReadZone(1, 10, 600));
            Assert.Equal(new byte[] { 1, 1, 0, 0 }, read.arayZoneChnInfo);
            Assert.True(read.ReadOneSceneInfo(1, 10, 600, 1, 1));
            Dimmer.Scene s10 = read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 1);
            Assert.Equal(new byte[] { 80, 30 }, s10.light.Take(2).ToArray());
            Assert.Equal(5, s10.Time);
            read = new Dimmer { DevicestrIP = "" };
            Assert.True(read.ReadZone(1, 11, 601));
            Assert.Equal(new byte[] { 0, 0, 1, 0, 0, 0 }, read.arayZoneChnInfo);
            Assert.True(read.ReadOneSceneInfo(1, 11, 601, 1, 1));
            Dimmer.Scene s11 = read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 1);
            Assert.Equal((byte)50, s11.light[2]);
            Assert.Equal(5, s11.Time);

            // Reopened from the project: the zone, its scene and both devices' levels are there.
            CsConst.myGloableScene = new List<GloableScen>();
            using (FrmGloableScene again = new FrmGloableScene())
            {
                again.Show();
                GloableScen zone = CsConst.myGloableScene.Single(z => z.ZoneID == 1);
                Assert.Equal(new[] { 10, 11 }, zone.myZoneRemarkList.Where(r => r.ZoneRemark == "Hall").Select(r => (int)r.DeviceID).OrderBy(d => d).ToArray());
                Assert.Equal("Dinner", zone.myGloableSceneList.Single(l => l.DeviceID == 11 && l.SceneID == 1).SceneRemark);
                GloableScenSceneLevele l10 = zone.myGloableScenSceneLevele.Single(l => l.DeviceID == 10 && l.SceneID == 1);
                Assert.Equal(new byte[] { 80, 30 }, l10.LevelList.Take(2).ToArray());
                Assert.Equal((byte)50, zone.myGloableScenSceneLevele.Single(l => l.DeviceID == 11 && l.SceneID == 1).LevelList[2]);
            }
        }

        [Fact]
        public void ChannelLevelSetWithOutputOnSiteIsHeldByTheDevice()
        {
            // Dimmer 1-10 as added from the hub (no zones), a new project; channel 1 in scene 1 of zone 1.
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[4], 0xF014, 1, 10, false, true, true, false, ""));
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 10, DeviceType = 600, intDIndex = 1, DevName = "1-10\\", strIP = "" } };
            CsConst.myDimmers = new List<Dimmer>();
            CsConst.myGloableScene = new List<GloableScen>();
            RENVETOSysPF.AddItsDefaultSettings(600, 1, "1-10\\", "", "");
            FrmGloableScene frm = OpenZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1 }, new byte[] { 80 });

            // Output on site ticked, then the channel's level set to 45 % in the scene.
            Field<CheckBox>(frm, "chbOutput").Checked = true;
            UserChannel row = Field<System.Windows.Forms.Panel>(frm, "pnlScene2").Controls.OfType<UserChannel>().Single(c => c.ChannelID == 1);
            row.txtLevel.Text = "45";
            Call(row, "txtLevel_Leave", row.txtLevel, EventArgs.Empty);
            frm.Close();

            // The device's current levels, read as frmDMX.btnLoad_Click reads them: 0x0033 answers
            // [channel count, levels of channels 1..count].
            Assert.True(CsConst.mySends.AddBufToSndList(null, 0x0033, 1, 10, false, true, true, false, ""));
            Assert.Equal(4, CsConst.myReceiveTmp.myRevBuf[25]);
            Assert.Equal(45, CsConst.myReceiveTmp.myRevBuf[26]);
        }

        /// <summary>
        /// A new project over dimmers 1-10 and 1-11 as added from the hub (online, each with its
        /// model, no zones on the devices), its Global Scenes form open in the zone view.
        /// </summary>
        static FrmGloableScene NewZoneView()
        {
            // The form's scene load completes on the UI thread, as it does in the program.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (byte dev in new byte[] { 10, 11 })
                Assert.True(CsConst.mySends.AddBufToSndList(new byte[dev == 10 ? 4 : 6], 0xF014, 1, dev, false, true, true, false, ""));
            CsConst.myOnlines = new List<DevOnLine>();
            CsConst.myDimmers = new List<Dimmer>();
            CsConst.myGloableScene = new List<GloableScen>();
            foreach (byte dev in new byte[] { 10, 11 })
            {
                CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = dev, DeviceType = dev == 10 ? 600 : 601, intDIndex = dev - 9, DevName = "1-" + dev + "\\", strIP = "" });
                RENVETOSysPF.AddItsDefaultSettings(dev == 10 ? 600 : 601, dev - 9, "1-" + dev + "\\", "", "");
            }
            return OpenZoneView();
        }

        /// <summary>The project's Global Scenes form, with no scenes saved, open in the zone view.</summary>
        static FrmGloableScene OpenZoneView()
        {
            CsConst.strProjectName = "ScenesTests";
            string folder = Path.Combine(Application.StartupPath, "ProjectData", CsConst.strProjectName);
            Directory.CreateDirectory(folder);
            File.Delete(Path.Combine(folder, "myGloableScene.dat"));
            FrmGloableScene frm = new FrmGloableScene();
            frm.Show();
            Call(frm, "tsbTarget_Click", Field<Button>(frm, "btnSwitch"), EventArgs.Empty); // Switch view: zones
            return frm;
        }

        static UserChannel Row(FrmGloableScene frm, string panel, byte channel)
        {
            return Field<System.Windows.Forms.Panel>(frm, panel).Controls.OfType<UserChannel>().Single(c => c.ChannelID == channel);
        }

        /// <summary>Save clicked (its question answered OK), its sends let run, the form closed.</summary>
        static void SaveAndClose(FrmGloableScene frm)
        {
            using (AnswerOK())
                Call(frm, "tsbSave_Click", null, EventArgs.Empty);
            Pump(frm);
            frm.Close();
        }

        [Fact]
        public void SaveInTheZoneViewSendsTheSceneShown()
        {
            FrmGloableScene frm = NewZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1, 2 }, new byte[] { 60, 20 });
            Row(frm, "pnlScene2", 1).txtRemark.Text = "ScanD lamp";
            SaveAndClose(frm);

            Dimmer read = new Dimmer { DIndex = 1, DevicestrIP = "" };
            Assert.True(read.ReadZone(1, 10, 600));
            Assert.True(read.ReadOneSceneInfo(1, 10, 600, 1, 1));
            Assert.Equal(new byte[] { 60, 20 }, read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 1).light.Take(2).ToArray());
            // The channel remark typed in its row, as the form reads it.
            Assert.True(read.readChannelRemark(true, true, 1));
            Assert.Equal("ScanD lamp", read.Chans.Single(c => c.ID == 1).Remark);
        }

        [Fact]
        public void RunTimeTypedInTheSceneGridIsSavedAndItsEditorStaysWithItsCell()
        {
            // Scene 1 of a new zone of 1-10 (levels set first), its run time typed into the grid's editor.
            FrmGloableScene frm = NewZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1 }, new byte[] { 60 });
            DataGridView scenes = Field<DataGridView>(frm, "dgvScenes");
            Call(frm, "dgvScenes_CellClick", scenes, new DataGridViewCellEventArgs(2, 1));
            TimeText editor = Field<TimeText>(frm, "TimeTextTmp");
            Assert.True(editor.Visible);
            Field<TextBox>(editor, "sencond").Text = "30";
            Assert.Equal("00:30", scenes[2, 1].Value);
            using (AnswerOK())
                Call(frm, "tsbSave_Click", null, EventArgs.Empty);
            Pump(frm);

            // Another scene chosen: the editor opened on scene 1 goes; one opened on scene 2 goes when another device is chosen.
            scenes.CurrentCell = scenes[0, 2];
            Pump(frm);
            Assert.False(editor.Visible);
            Call(frm, "dgvScenes_CellClick", scenes, new DataGridViewCellEventArgs(2, 2));
            ComboBox devices = Field<ComboBox>(frm, "cbChooseDevice");
            devices.SelectedIndex = devices.Items.IndexOf("1-11\\");
            Pump(frm);
            Assert.False(editor.Visible);
            frm.Close();

            Dimmer read = new Dimmer { DevicestrIP = "" };
            Assert.True(read.ReadZone(1, 10, 600));
            Assert.True(read.ReadOneSceneInfo(1, 10, 600, 1, 1));
            Assert.Equal(30, read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 1).Time);
        }

        [Fact]
        public void SceneNamesAreSyncedUnderTheirOwnZoneAndDevice()
        {
            // "Dinner" in zone 1 of 1-10, "Night" in zone 2 of 1-11 (the device and zone left open).
            FrmGloableScene frm = NewZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1 }, new byte[] { 80 }, 1, "Dinner");
            MakeScene(frm, "1-11\\", new byte[] { 3 }, new byte[] { 50 }, 2, "Night");
            using (AnswerOK())
                Call(frm, "tsbRemark_Click", null, EventArgs.Empty);
            Pump(frm);
            frm.Close();

            Assert.Equal("Dinner", ZoneSceneCommands.ReadSceneRemark(1, 10, 600, "", 1, 1));
            Assert.Equal("Night", ZoneSceneCommands.ReadSceneRemark(1, 11, 601, "", 2, 1));
        }

        [Fact]
        public void CurrentLevelsReadShowOnTheSceneRows()
        {
            FrmGloableScene frm = NewZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1, 2 }, new byte[] { 80, 30 });
            // On site, channels 1 and 2 of 1-10 are at 70 % and 35 % (channel control 0x0031).
            foreach (byte[] level in new[] { new byte[] { 1, 70, 0, 0 }, new byte[] { 2, 35, 0, 0 } })
                Assert.True(CsConst.mySends.AddBufToSndList(level, 0x0031, 1, 10, false, true, true, false, ""));
            using (AnswerOK())
                Call(frm, "tsbReadLevel_Click", null, EventArgs.Empty);
            Pump(frm);

            Assert.Equal("70", Row(frm, "pnlScene2", 1).txtLevel.Text);
            Assert.Equal("35", Row(frm, "pnlScene2", 2).txtLevel.Text);
            frm.Close();
        }

        [Fact]
        public void LevelTypedAfterTheCurrentLevelsWereReadIsTakenAndSaved()
        {
            // CH1 of 1-10 dropped into scene 1 of a new zone without a level, the current levels read,
            // then 45 typed into its level box and Enter pressed.
            FrmGloableScene frm = NewZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1 }, null);
            using (AnswerOK())
                Call(frm, "tsbReadLevel_Click", null, EventArgs.Empty);
            Pump(frm);
            UserChannel row = Row(frm, "pnlScene2", 1);
            row.txtLevel.Text = "45";
            Call(row, "txtLevel_KeyDown", row.txtLevel, new KeyEventArgs(Keys.Enter));
            Assert.Equal("45%", row.lblLevel.Text);
            SaveAndClose(frm);

            Dimmer read = new Dimmer { DevicestrIP = "" };
            Assert.True(read.ReadZone(1, 10, 600));
            Assert.True(read.ReadOneSceneInfo(1, 10, 600, 1, 1));
            Assert.Equal(45, read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 1).light[0]);
        }

        [Fact]
        public void ScenesAreReadBackFromTheDeviceInANewProject()
        {
            // On the device: channels 1 and 2 of 1-10 in zone 1; scene 2 at 55 % and 25 %, run time 7 s.
            FrmGloableScene frm = NewZoneView();
            frm.Close();
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 1, 0, 0 }, 0xF014, 1, 10, false, true, true, false, ""));
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 0, 0, 0 }, 0xF074, 1, 10, false, true, true, false, ""));
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 2, 55, 25 }, 0xF074, 1, 10, false, true, true, false, ""));
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 2, 0, 7, 0 }, 0xF07A, 1, 10, false, true, true, false, ""));

            // A new project: the device chosen, its zone opened (scene 0 read first), then scene 2.
            CsConst.myGloableScene = new List<GloableScen>();
            frm = new FrmGloableScene();
            frm.Show();
            Call(frm, "tsbTarget_Click", Field<Button>(frm, "btnSwitch"), EventArgs.Empty);
            ComboBox devices = Field<ComboBox>(frm, "cbChooseDevice");
            devices.SelectedIndex = devices.Items.IndexOf("1-10\\");
            Pump(frm);
            UserZoneID zone = Field<System.Windows.Forms.Panel>(frm, "pnlZone2").Controls.OfType<UserZoneID>().Single();
            Call(zone, "lbNum_Click", zone, EventArgs.Empty);
            Pump(frm);
            DataGridView scenes = Field<DataGridView>(frm, "dgvScenes");
            scenes.CurrentCell = scenes[0, 2];
            Pump(frm);

            Assert.Equal("55", Row(frm, "pnlScene2", 1).txtLevel.Text);
            Assert.Equal("25", Row(frm, "pnlScene2", 2).txtLevel.Text);
            Assert.Equal("00:07", scenes[2, 2].Value);
            frm.Close();
        }

        [Fact]
        public void ZoneNumberOfTwoDevicesIsListedUnderEachWhenReopened()
        {
            // Zone 1 made on 1-10 and on 1-11 and saved; the project's global scenes opened again, as after a restart.
            FrmGloableScene frm = NewZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1 }, new byte[] { 60 });
            MakeScene(frm, "1-11\\", new byte[] { 3 }, new byte[] { 40 });
            SaveAndClose(frm);
            CsConst.myGloableScene = new List<GloableScen>();
            frm = new FrmGloableScene();
            frm.Show();
            Call(frm, "tsbTarget_Click", Field<Button>(frm, "btnSwitch"), EventArgs.Empty);
            ComboBox devices = Field<ComboBox>(frm, "cbChooseDevice");
            foreach (string device in new[] { "1-10\\", "1-11\\" })
            {
                devices.SelectedIndex = devices.Items.IndexOf(device);
                Pump(frm);
                UserZoneID zone = Field<System.Windows.Forms.Panel>(frm, "pnlZone2").Controls.OfType<UserZoneID>().Single();
                Assert.Equal(1, zone.ZoneID);
                Assert.Equal("Hall", zone.strZoneRemark);
            }
            frm.Close();
        }

        [Fact]
        public void ChannelListHidesOnlyTheChannelsOfTheOpenScene()
        {
            FrmGloableScene frm = NewZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1 }, new byte[] { 80 });
            DataGridView scenes = Field<DataGridView>(frm, "dgvScenes");
            foreach (int scene in new[] { 2, 0 })
            {
                scenes.CurrentCell = scenes[0, scene];
                Pump(frm);
                Assert.False(Row(frm, "pnlChannel4", 1).Visible); // it has its row in the scene
                Assert.True(new byte[] { 2, 3, 4 }.All(c => Row(frm, "pnlChannel4", c).Visible));
            }
            frm.Close();
        }

        /// <summary>
        /// DMX 3-40 (type 10, 48 channels, 99 scenes) as opened from the hub: online with its model,
        /// no zones (its zone table, written in one block of 48 channels, cleared); the Global
        /// Scenes form open in the zone view.
        /// </summary>
        static FrmGloableScene NewDmxZoneView()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 0, 48 }.Concat(new byte[48]).ToArray(), 0xF014, 3, 40, false, true, true, false, ""));
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 3, bytDev = 40, DeviceType = 10, intDIndex = 40, DevName = "3-40\\", strIP = "" } };
            CsConst.myDmxs = new List<DMX> { new DMX { DIndex = 40, DeviceType = 10, SubnetID = 3, DeviceID = 40, DevicestrIP = "" } };
            CsConst.myDmxs[0].ReadDefaultInfo();
            CsConst.myGloableScene = new List<GloableScen>();
            File.Delete(Path.Combine(Application.StartupPath, "ProjectData", CsConst.strProjectName, "myGloableScene.dat"));
            FrmGloableScene frm = new FrmGloableScene();
            frm.Show();
            Call(frm, "tsbTarget_Click", Field<Button>(frm, "btnSwitch"), EventArgs.Empty);
            return frm;
        }

        [Fact]
        public void ChannelDroppedIntoADmxZoneStaysThereWithItsLevel()
        {
            FrmGloableScene frm = NewDmxZoneView();
            MakeScene(frm, "3-40\\", new byte[] { 1 }, new byte[] { 60 });
            SaveAndClose(frm);

            // Read back as the DMX reads its zones and scenes: channel 1 in zone 1, at 60 % (153 of 255) in scene 1.
            DMX read = new DMX { DevicestrIP = "" };
            Assert.True(read.ReadZone(3, 40, 10));
            Assert.Equal(1, read.arayZoneChnInfo[0]);
            Assert.True(read.ReadOneSceneInfo(3, 40, 10, 1, 1));
            Assert.Equal(153, read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 1).light[0]);
        }

        [Fact]
        public void SceneAbove12AddedInTheDialogKeepsItsWholeRemark()
        {
            FrmGloableScene frm = NewDmxZoneView();
            MakeScene(frm, "3-40\\", new byte[] { 1 }, new byte[] { 50 });
            DataGridView scenes = Field<DataGridView>(frm, "dgvScenes");

            // The add-scene dialog: "Stage" typed letter by letter into scene 13's remark.
            int current = -1;
            using (OnDialog<FrmBorder>(dialog =>
            {
                TextBox remark = Field<TextBox>(Descendants(dialog).OfType<UserZoneID>().Single(z => z.ZoneID == 13), "txtRemark");
                foreach (int n in Enumerable.Range(1, 5))
                {
                    remark.Text = "Stage".Substring(0, n);
                    Application.DoEvents();
                }
                current = scenes.CurrentRow.Index;
                dialog.Close();
            }))
                Call(frm, "btnAddScene_Click", null, EventArgs.Empty);
            Pump(frm);

            Assert.Equal(1, current); // scene 1 stays open while the dialog is
            Assert.Equal("Stage", CsConst.myGloableScene.Single().myGloableSceneList.Single(l => l.SceneID == 13).SceneRemark);
            Assert.Equal("Stage", scenes[1, 13].Value);
            frm.Close();
        }

        [Fact]
        public void LogicTableLinkedInTheConnectDialogIsReadBack()
        {
            // The logic module 4-5 (type 950): block 1 with tables 1 and 2; table 1's input 2 is linked to table 2.
            Logic logic = new Logic { DevicestrIP = "" };
            logic.MyDesign[0] = new Logic.LogicBlock();
            logic.MyDesign[0].TableIDs.AddRange(new byte[] { 1, 2 });
            using (FrmConnectLogicTable frm = new FrmConnectLogicTable(logic, "4-5\\Logic", 0, 0, 1))
            {
                typeof(FrmConnectLogicTable).GetMethod("FrmConnectLogicTable_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { frm, EventArgs.Empty });
                ((RadioButton)frm.Controls.Find("rb2", true)[0]).Checked = true;
                typeof(FrmConnectLogicTable).GetMethod("btnConfirm_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            }
            // The pin table read 0xDA18 [0, block, table] answers [0, block, table, 50 pin bytes].
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 0, 1, 1 }, 0xDA18, 4, 5, false, true, true, false, ""));
            byte[] pins = CsConst.myReceiveTmp.myRevBuf.Skip(25 + 3).Take(50).ToArray();
            Assert.Equal((byte)1, pins[0x1A]);
            Assert.Equal((byte)2, pins[0x1B]);
            Assert.Equal((byte)0, pins[0x12]);
        }

        [Fact]
        public void ClockSavedFromAPanelKeyIsReadBack()
        {
            // The clock dialog as the key views open it for a panel key (btnClock_Click).
            using (FrmEditClock clock = new FrmEditClock("1-12\\Panel", new RENVETOButton { ID = 2, Remark = "Clock" }, 250, 2, ""))
            {
                DateTimePicker picker = (DateTimePicker)typeof(FrmEditClock).GetField("dtpTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(clock);
                picker.Value = new DateTime(2026, 3, 4, 5, 6, 7);
                Call(clock, "btnSave_Click", null, EventArgs.Empty);
                picker.Value = new DateTime(2020, 1, 1);
                Call(clock, "btnRead_Click", null, EventArgs.Empty);
                Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), picker.Value);
            }
        }

        /// <summary>Lets the view's background target read finish (it fills the target grid when done).</summary>
        static void WaitForTargets(UserControlDeviceControl view, int rows)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (DateTime.Now < end && (view.myTagetsView.dgvTarget.RowCount < rows || !CsConst.isEndDealTargetsBackground))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The device's target view as FrmGloableScene hosts it when the device is chosen as a
        /// target device, in the hub's mode (1, online editing), the one in which saving writes to
        /// the device.
        /// </summary>
        static void OnDeviceControlView(object device, byte subnetID, byte deviceID, int deviceType, Action<UserControlDeviceControl> act)
        {
            CsConst.MyEditMode = 1;
            using (Form host = new Form())
            {
                UserControlDeviceControl view = new UserControlDeviceControl(device, subnetID, deviceID, deviceType, "");
                view.Dock = DockStyle.Fill;
                host.Controls.Add(view);
                host.Show();
                act(view);
            }
        }

        /// <summary>The view's Save clicked, its target grid emptied and its targets read again.</summary>
        static void SaveAndReadTargetsAgain(UserControlDeviceControl view)
        {
            view.btnSave_Click(view.btnSave, null);
            view.myTagetsView.dgvTarget.Rows.Clear();
            view.dgvButton_SelectionChanged(view.dgvButton, null);
            WaitForTargets(view, 1);
        }

        [Fact]
        public void TargetEditedInTheDeviceControlViewIsSavedAndReadBack()
        {
            // Panel 1-12 (type 250), key 1 holds target 1: a scene (type 85) of 1-20.
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass(); // as FrmProject does at the start
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 1, 85, 1, 20, 5, 100, 0, 0 }, 0xE002, 1, 12, false, true, true, false, ""));
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 12, DeviceType = 250, intDIndex = 12, strIP = "" } };
            Panel panel = new Panel { DIndex = 12, DeviceName = "1-12\\Panel", DevicestrIP = "", intDeviceType = 250, bytSubnetID = 1, bytDeviceID = 12 };
            for (byte i = 1; i <= DeviceTypeList.GetMaxValueFromPublicModeGroup(250); i++) panel.PanelKey.Add(new RENVETOButton { ID = i, Mode = 1 });
            CsConst.myPanels = new List<Panel> { panel };

            OnDeviceControlView(panel, 1, 12, 250, view =>
            {
                view.dgvButton_SelectionChanged(view.dgvButton, null);
                WaitForTargets(view, 1);
                DataGridView grid = view.myTagetsView.dgvTarget;
                Assert.Equal("20", grid[2, 0].Value.ToString());

                grid[2, 0].Value = "21";
                SaveAndReadTargetsAgain(view);
                Assert.Equal("21", grid[2, 0].Value.ToString());
            });
        }

        /// <summary>
        /// Panel 1-12's key 1 targets scene 1 of zone 1 on dimmer 1-10, whose channel 1 is in that
        /// zone: the panel chosen in the target view and its targets read, each channel of the
        /// zone gets a row of its own, with the dimmer's subnet and device under their columns.
        /// </summary>
        [Fact]
        public void ChannelRowsAddedUnderAPanelTargetHoldTheirAddressInItsColumns()
        {
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[4], 0xF014, 1, 10, false, true, true, false, ""));
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 1, 85, 1, 10, 1, 1, 0, 0 }, 0xE002, 1, 12, false, true, true, false, ""));
            CsConst.myOnlines = new List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 10, DeviceType = 600, intDIndex = 1, DevName = "1-10\\", strIP = "" },
                new DevOnLine { bytSub = 1, bytDev = 12, DeviceType = 250, intDIndex = 12, DevName = "1-12\\", strIP = "" },
            };
            CsConst.myDimmers = new List<Dimmer>();
            CsConst.myGloableScene = new List<GloableScen>();
            RENVETOSysPF.AddItsDefaultSettings(600, 1, "1-10\\", "", "");
            Panel panel = new Panel { DIndex = 12, DeviceName = "1-12\\Panel", DevicestrIP = "", intDeviceType = 250, bytSubnetID = 1, bytDeviceID = 12 };
            for (byte i = 1; i <= DeviceTypeList.GetMaxValueFromPublicModeGroup(250); i++) panel.PanelKey.Add(new RENVETOButton { ID = i, Mode = 1 });
            CsConst.myPanels = new List<Panel> { panel };
            FrmGloableScene frm = OpenZoneView();
            MakeScene(frm, "1-10\\", new byte[] { 1 }, new byte[] { 80 });
            using (AnswerOK())
                Call(frm, "tsbRuntime_Click", null, EventArgs.Empty);
            Pump(frm);

            Call(frm, "tsbTarget_Click", Field<Button>(frm, "btnSwitch"), EventArgs.Empty); // target devices
            ComboBox devices = Field<ComboBox>(frm, "cbChooseDevice2");
            devices.SelectedIndex = devices.Items.IndexOf("1-12\\");
            Pump(frm);
            UserControlDeviceControl view = Field<System.Windows.Forms.Panel>(frm, "pnlTarget4").Controls.OfType<UserControlDeviceControl>().Single();
            WaitForTargets(view, 1);
            Call(view, "btnSure_Click", view.btnSave, EventArgs.Empty);
            Pump(frm);
            // One row a channel, in channel order, after the target.
            string[] rows = view.myTagetsView.dgvTarget.Rows.Cast<DataGridViewRow>().Skip(1)
                .Select(r => string.Join("|", new[] { 1, 2, 5, 6 }.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();
            Assert.NotEmpty(rows);
            Assert.Equal(Enumerable.Range(1, rows.Length).Select(c => "1|10|RemarkMode|" + c), rows);
            frm.Close();
        }

        [Fact]
        public void LogicTargetSavedInTheDeviceControlViewIsReadBackAsSaved()
        {
            // The logic module 4-5 (type 950) as added from the hub, its view's block 1 chosen.
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 4, bytDev = 5, DeviceType = 950, intDIndex = 5, DevName = "4-5\\", strIP = "" } };
            CsConst.myLogics = new List<Logic>();
            RENVETOSysPF.AddItsDefaultSettings(950, 5, "4-5\\", "", "");
            Logic logic = CsConst.myLogics.Single();
            for (int i = 0; i < logic.MyDesign.Length; i++) logic.MyDesign[i] = new Logic.LogicBlock();
            OnDeviceControlView(logic, 4, 5, 950, view =>
            {
                Field<ComboBox>(view, "cbBlock").SelectedIndex = 0;
                WaitForTargets(view, 1);

                // Target 1 of table 1: scene 2 of zone 1 on 1-10, saved, then read again.
                DataGridView grid = view.myTagetsView.dgvTarget;
                Assert.Equal("Scene", grid[3, 0].Value.ToString());
                grid[1, 0].Value = "1";
                grid[2, 0].Value = "10";
                grid[4, 0].Value = "1";
                grid[5, 0].Value = "2";
                SaveAndReadTargetsAgain(view);
                Assert.Equal(new[] { "1", "10", "Scene" }, new[] { 1, 2, 3 }.Select(c => grid[c, 0].Value.ToString()).ToArray());
            });
        }
    }
}
