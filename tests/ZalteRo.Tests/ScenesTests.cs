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
    /// devices file): scene levels and run times saved by FrmGloableScene and read back, the
    /// project file of the global scenes, and a channel row of a scene.
    /// </summary>
    [Collection("Bus")]
    public class ScenesTests
    {
        public ScenesTests(BusStandIn fixture) { }

        static Dimmer NewDimmer(int index)
        {
            return new Dimmer { DIndex = index, DevicestrIP = "" };
        }

        [Fact]
        public void SceneLevelsSavedToBothDevicesAreReadBack()
        {
            // The zone tables as the devices hold them: channels 1 and 2 of each dimmer in zone 1.
            int count = DeviceTypeList.GetMaxValueFromPublicModeGroup(600);
            foreach (byte dev in new byte[] { 10, 11 })
            {
                byte[] zones = new byte[count];
                zones[0] = 1; zones[1] = 1;
                Assert.True(CsConst.mySends.AddBufToSndList(zones, 0xF014, 1, dev, false, true, true, false, ""));
            }

            CsConst.myOnlines = new List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 10, DeviceType = 600, intDIndex = 1, strIP = "" },
                new DevOnLine { bytSub = 1, bytDev = 11, DeviceType = 601, intDIndex = 2, strIP = "" },
            };
            CsConst.myDimmers = new List<Dimmer> { NewDimmer(1), NewDimmer(2) };
            CsConst.myDimmers[0].bytSubnet = 1; CsConst.myDimmers[0].bytDevice = 10;
            CsConst.myDimmers[1].bytSubnet = 1; CsConst.myDimmers[1].bytDevice = 11;
            CsConst.myGloableScene = new List<GloableScen>();

            using (FrmGloableScene frm = new FrmGloableScene())
            {
                // The zones are read when each device is chosen on the form, before its run times are saved.
                Assert.True(frm.readZoneInfo(1, 10));
                Assert.True(frm.readZoneInfo(1, 11));
            }

            GloableScen zone = new GloableScen();
            zone.ZoneID = 1;
            foreach (byte dev in new byte[] { 10, 11 })
            {
                zone.myZoneRemarkList.Add(new ZoneRemarkList { SubnetID = 1, DeviceID = dev, DeviceType = dev == 10 ? 600 : 601, ZoneID = 1, ZoneRemark = "Hall" });
                zone.myGloableSceneList.Add(new GloableSceneList { SubnetID = 1, DeviceID = dev, DeviceType = dev == 10 ? 600 : 601, ZoneID = 1, SceneID = 2, SceneRemark = "Dinner", SceneRuntime = 5, isSaveSceneRuntime = true });
            }
            List<byte> levels = new byte[count].ToList();
            levels[0] = 80; levels[1] = 30;
            zone.myGloableScenSceneLevele.Add(new GloableScenSceneLevele { SubnetID = 1, DeviceID = 10, DeviceType = 600, ZoneID = 1, SceneID = 2, LevelList = levels });
            CsConst.myGloableScene = new List<GloableScen> { zone };

            using (FrmGloableScene frm = new FrmGloableScene())
            {
                frm.sysSceneRuntime();
            }

            foreach (byte dev in new byte[] { 10, 11 })
            {
                Dimmer read = NewDimmer(dev);
                Assert.True(read.ReadZone(1, dev, dev == 10 ? 600 : 601));
                Assert.True(read.ReadOneSceneInfo(1, dev, dev == 10 ? 600 : 601, 1, 2));
                Dimmer.Scene scene = read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 2);
                Assert.Equal((byte)80, scene.light[0]);
                Assert.Equal((byte)30, scene.light[1]);
                Assert.Equal(5, scene.Time);
            }
        }

        [Fact]
        public void GlobalScenesSavedToTheProjectAreReopened()
        {
            GloableScen zone = new GloableScen();
            zone.ZoneID = 3;
            zone.myZoneRemarkList.Add(new ZoneRemarkList { SubnetID = 1, DeviceID = 10, DeviceType = 600, ZoneID = 3, ZoneRemark = "Kitchen" });
            zone.myGloableSceneList.Add(new GloableSceneList { SubnetID = 1, DeviceID = 10, DeviceType = 600, ZoneID = 3, SceneID = 1, SceneRemark = "Cook", SceneRuntime = 2 });
            zone.myGloableScenSceneLevele.Add(new GloableScenSceneLevele { SubnetID = 1, DeviceID = 10, ZoneID = 3, SceneID = 1, LevelList = new List<byte> { 50, 0 } });

            // The file and format FrmGloableScene writes on closing and reads on opening.
            string file = Path.Combine(Path.GetTempPath(), "myGloableScene.dat");
            using (FileStream fs = new FileStream(file, FileMode.Create))
                new BinaryFormatter().Serialize(fs, new List<GloableScen> { zone });
            List<GloableScen> read;
            using (FileStream fs = new FileStream(file, FileMode.Open))
                read = new BinaryFormatter().Deserialize(fs) as List<GloableScen>;
            File.Delete(file);

            GloableScen z = read.Single();
            Assert.Equal(3, z.ZoneID);
            Assert.Equal(10, z.DeviceID);
            Assert.Equal("Kitchen", z.myZoneRemarkList[0].ZoneRemark);
            Assert.Equal("Cook", z.myGloableSceneList[0].SceneRemark);
            Assert.Equal((byte)50, z.myGloableScenSceneLevele[0].LevelList[0]);
        }

        [Fact]
        public void ChannelLevelSetInASceneIsKeptInTheSceneLevels()
        {
            GloableScen zone = new GloableScen();
            zone.ZoneID = 1;
            GloableScenChannelList entry = new GloableScenChannelList { SubnetID = 1, DeviceID = 10, DeviceType = 600, ZoneID = 1, ChannleID = 2 };
            using (UserChannel row = new UserChannel(new Dimmer.Channel { ID = 2, Remark = "Spots" }, 1, 10, "", 600, true, 0, zone, 4, entry))
            {
                Assert.Equal((byte)2, row.ChannelID);
                Assert.Equal("Spots", row.txtRemark.Text);
                row.chkSelect.Checked = true;
                row.txtLevel.Text = "60";
                row.txtLevel.Focus();
                typeof(UserChannel).GetMethod("txtLevel_Leave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(row, new object[] { row.txtLevel, EventArgs.Empty });
                GloableScenSceneLevele levels = zone.myGloableScenSceneLevele.Single(l => l.SceneID == 4);
                Assert.Equal((byte)60, levels.LevelList[1]);
                Assert.True(levels.isSaveLevel);
                Assert.Equal(60, entry.Level);
            }
        }

        [Fact]
        public void IniHelperWritesAndReadsBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "scenes-config.ini");
            if (File.Exists(file)) File.Delete(file);
            Assert.Equal(9999u, Common.GetPrivateProfileInt("DataGridViewRowIndex", "dgvTarget", 9999, file));
            Assert.True(Common.WritePrivateProfileString("DataGridViewRowIndex", "dgvTarget", "4", file));
            Assert.Equal(4u, Common.GetPrivateProfileInt("DataGridViewRowIndex", "dgvTarget", 9999, file));
            File.Delete(file);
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

        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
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
    }
}
