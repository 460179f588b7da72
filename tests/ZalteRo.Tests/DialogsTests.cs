using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// FrmDownloadShow against the bus-device stand-in, and the target editors putting their
    /// targets into the model.
    /// </summary>
    [Collection("Bus")]
    public class DialogsTests : System.IDisposable
    {
        readonly List<ControlTypeInfo> controlTypes = ButtonControlType.myPublicControlType;
        public DialogsTests(BusStandIn fixture)
        {
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
            // The control types the start loads from the database; the target rows name them.
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
        }

        public void Dispose() { ButtonControlType.myPublicControlType = controlTypes; }

        static void Run(int mode, params byte[][] requests)
        {
            CsConst.MyUpload2Down = mode;
            CsConst.MyUPload2DownLists = requests.ToList();
            using (FrmDownloadShow frm = new FrmDownloadShow()) frm.ShowDialog();
        }

        /// <summary>
        /// The probe page of a four-channel temperature sensor as frm4Temp hands it to the dialog
        /// (its request: address, type, page 2, DIndex; its model where the dialog finds it by
        /// DIndex): the dialog writes the model to the device and reads it back into the model.
        /// frm4Temp has no device type of its own; the sensor 2-3 stands in for it as in SensorTests.
        /// </summary>
        [Fact]
        public void DownloadShowWritesAModelAndReadsItBack()
        {
            TempSensor sensor = new TempSensor();
            sensor.ReadDefaultInfo();
            CsConst.myTempSensors[211] = sensor;
            try
            {
                sensor.Chans[3].bytTheType = 2;
                sensor.Chans[3].bytRValue = new byte[] { 1, 2, 3, 4, 5, 6 };
                byte[] head = { 2, 3, 0, 0, 2, 0, 211 };
                Run(1, head);
                sensor.ReadDefaultInfo();
                Run(0, head);
                Assert.Equal(2, sensor.Chans[3].bytTheType);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, sensor.Chans[3].bytRValue);
                Assert.Equal(0, sensor.Chans[2].bytTheType);
            }
            finally
            {
                CsConst.myTempSensors.Remove(211);
            }
        }

        [Fact]
        public void DownloadShowSavesTargetsAndReadsThemBack()
        {
            // Key 3 of device 1-10: targets 1 and 2, as GetReadyCMDDataFromDataGrid rows.
            CsConst.TargetsBuf = new Queue<byte[]>();
            CsConst.TargetsBuf.Enqueue(new byte[] { 3, 1, 85, 1, 20, 5, 100, 0, 0 });
            CsConst.TargetsBuf.Enqueue(new byte[] { 3, 2, 86, 1, 30, 6, 0, 1, 0 });
            Run(5, new byte[] { 1, 10, 0xE0, 0x02, 600 / 256, 600 % 256, 0, 2, 1, 2 });

            CsConst.TargetsBuf = new Queue<byte[]>();
            Run(4, new byte[] { 1, 10, 0xE0, 0x00, 600 / 256, 600 % 256, 0, 2, 1, 2, 27, 2, 3 });
            byte[][] read = CsConst.TargetsBuf.ToArray();
            Assert.Equal(2, read.Length);
            Assert.Equal(new byte[] { 1, 85, 1, 20, 5, 100, 0, 0 }, read[0]);
            Assert.Equal(new byte[] { 2, 86, 1, 30, 6, 0, 1, 0 }, read[1]);
        }

        static TargetsView ViewOf(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TargetsView) return (TargetsView)c;
                TargetsView inner = ViewOf(c);
                if (inner != null) return inner;
            }
            return null;
        }

        static void AddRow(TargetsView view, string id, int type, string sub, string dev, string p1)
        {
            view.dgvTarget.Rows.Add(new object[] { id, sub, dev, RENVETOSysPF.InquireKeyFunTypeStringFromDB(type), p1, "0", "N/A", "N/A" });
        }

        /// <summary>The panel 1-33 as Easy Design gives it to the key target editor: its keys read from the panel.</summary>
        static Panel EasyPanel()
        {
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 33, DeviceType = 261, intDIndex = 33, strIP = "", DevName = "1-33\\Easy panel" } };
            Panel panel = new Panel { DIndex = 33, DeviceName = "1-33\\Easy panel", DevicestrIP = "", intDeviceType = 261 };
            panel.ReadDefaultInfo();
            Assert.True(panel.ReadButtonModeFrmDeviceToBuf());
            return panel;
        }

        /// <summary>
        /// Key 3 of the panel 1-33 in the key target editor as Easy Design opens it, on a direct
        /// connection: the target typed in and saved goes into that key and to the panel, and the
        /// editor opened on a fresh model reads it back into that key.
        /// </summary>
        [Fact]
        public void PanelKeyTargetSavesIntoTheKey()
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                Panel panel = EasyPanel();
                using (FrmPanelKeyTarget frm = new FrmPanelKeyTarget("1-33\\Easy panel", panel, 0, 2, 261, 0))
                {
                    DataGridView grid = ViewOf(frm).dgvTarget;   // the key's targets read on opening
                    grid[1, 0].Value = "1"; grid[2, 0].Value = "10"; grid[3, 0].Value = RENVETOSysPF.InquireKeyFunTypeStringFromDB(85); grid[4, 0].Value = "7";
                    Assert.True(frm.SaveTargetsToModel());
                }
                Assert.Equal(10, panel.PanelKey[2].KeyTargets.First(k => k.ID == 1).DeviceID);

                Panel read = EasyPanel();
                using (FrmPanelKeyTarget frm = new FrmPanelKeyTarget("1-33\\Easy panel", read, 0, 2, 261, 0))
                {
                    DataGridView grid = ViewOf(frm).dgvTarget;
                    Assert.Equal(new object[] { "1", "10", RENVETOSysPF.InquireKeyFunTypeStringFromDB(85), "7" },
                                 new[] { grid[1, 0].Value, grid[2, 0].Value, grid[3, 0].Value, grid[4, 0].Value });
                }
                UVCMD.ControlTargets t = read.PanelKey[2].KeyTargets.First(k => k.ID == 1);
                Assert.Equal(new byte[] { 85, 1, 10, 7 }, new[] { t.Type, t.SubnetID, t.DeviceID, t.Param1 });
                Assert.Empty(read.PanelKey[1].KeyTargets);
            }
            finally { CsConst.MyEditMode = editMode; }
        }

        /// <summary>The room host 1-63 (with logic) as its logic page gives it to the target editor, holding logic 3.</summary>
        static HotelModule RoomHost()
        {
            HotelModule host = new HotelModule { bSubNetId = 1, bDeviceId = 63, DIndex = 63, Devname = "1-63\\Room host 301", DevicestrIP = "" };
            host.myHotelLogic.Add(new HotelModule.HotelLogic { LogicID = 3 });
            return host;
        }

        /// <summary>
        /// The false targets of logic 3 of the room host 1-63 in the editor as its logic page opens
        /// it, on a direct connection: the targets saved go into that logic and to the host, and the
        /// editor on a fresh model reads them back into that logic.
        /// </summary>
        [Fact]
        public void TargetFor12In1SavesIntoTheLogic()
        {
            int editMode = CsConst.MyEditMode;
            CsConst.MyEditMode = 1;
            try
            {
                HotelModule host = RoomHost();
                using (FrmTargetFor12In1 frm = new FrmTargetFor12In1("1-63\\Room host 301", host, 2, 3524, 1))
                {
                    Assert.Equal(63, frm.DIndex);
                    TargetsView view = ViewOf(frm);
                    AddRow(view, "1", 86, "1", "20", "3");
                    AddRow(view, "2", 85, "1", "21", "4");
                    Assert.True(frm.SaveTargetsToModel());
                }
                Assert.Equal(2, host.myHotelLogic[0].FalseTargets.Count);
                Assert.Empty(host.myHotelLogic[0].TrueTargets);

                HotelModule read = RoomHost();
                using (FrmTargetFor12In1 frm = new FrmTargetFor12In1("1-63\\Room host 301", read, 2, 3524, 1))
                {
                    frm.GetType().GetMethod("btnRead_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, System.EventArgs.Empty });
                    DataGridView grid = ViewOf(frm).dgvTarget;
                    Assert.Equal(new object[] { "1", "20", RENVETOSysPF.InquireKeyFunTypeStringFromDB(86), "3" },
                                 new[] { grid[1, 0].Value, grid[2, 0].Value, grid[3, 0].Value, grid[4, 0].Value });
                    Assert.Equal("21", grid[2, 1].Value);
                }
                List<UVCMD.ControlTargets> back = read.myHotelLogic[0].FalseTargets;
                Assert.Equal(new[] { 86, 85 }, back.Take(2).Select(b => (int)b.Type));
                Assert.Equal(21, back[1].DeviceID);
                Assert.Empty(read.myHotelLogic[0].TrueTargets);
            }
            finally { CsConst.MyEditMode = editMode; }
        }

        static AdvanceGateway.DeviceFileInfo LogicFile(string uid, bool isNeedDelete, bool isNewAdd)
        {
            AdvanceGateway.UIDInfo info = new AdvanceGateway.UIDInfo { strUID = uid, strFileName = uid + ".json", isNeedDelete = isNeedDelete, isNewAdd = isNewAdd };
            return new AdvanceGateway.DeviceFileInfo { myUIDInfo = info };
        }

        [Fact]
        public void DownloadShowDeletesTheMarkedLogicFilesOfTheGateway()
        {
            AdvanceGateway gateway = new AdvanceGateway { DevicestrIP = "" };
            gateway.logicLists.fileNameList = new List<AdvanceGateway.DeviceFileInfo>
            {
                LogicFile("30010001", true, false), LogicFile("30010002", false, false), LogicFile("30010003", false, true),
            };
            CsConst.MyUpload2Down = 0xf;
            using (FrmDownloadShow frm = new FrmDownloadShow(gateway, 3, 1)) frm.ShowDialog();
            Assert.Equal(new[] { "30010002" }, gateway.logicLists.fileNameList.Select(p => p.myUIDInfo.strUID));
        }
    }
}
