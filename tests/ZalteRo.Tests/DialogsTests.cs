using System.Collections.Generic;
using System.Linq;
using System.Text;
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
        readonly BusStandIn bus;

        public DialogsTests(BusStandIn fixture)
        {
            bus = fixture;
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
            // The control types the start loads from the database; the target rows name them.
            ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
        }

        public void Dispose() { ButtonControlType.myPublicControlType = controlTypes; }

        /// <summary>A device model of a test family: its remark, read with 0x000E and written with 0x0010.</summary>
        class RemarkModel
        {
            public int DIndex;
            public string Remark = "";

            public bool Read(byte sub, byte dev)
            {
                if (!CsConst.mySends.AddBufToSndList(null, 0x000E, sub, dev, false, false, true, false)) return false;
                Remark = Encoding.ASCII.GetString(CsConst.myReceiveTmp.myRevBuf, 25, 20).TrimEnd('\0');
                return true;
            }

            public bool Write(byte sub, byte dev)
            {
                byte[] data = new byte[20];
                Encoding.ASCII.GetBytes(Remark).CopyTo(data, 0);
                return CsConst.mySends.AddBufToSndList(data, 0x0010, sub, dev, false, false, true, false);
            }
        }

        static void Run(int mode, params byte[][] requests)
        {
            CsConst.MyUpload2Down = mode;
            CsConst.MyUPload2DownLists = requests.ToList();
            using (FrmDownloadShow frm = new FrmDownloadShow()) frm.ShowDialog();
        }

        [Fact]
        public void DownloadShowWritesAModelAndReadsItBack()
        {
            RemarkModel model = new RemarkModel { DIndex = 77, Remark = "Corridor" };
            FrmDownloadShow.DeviceFamily family = new FrmDownloadShow.DeviceFamily
            {
                Name = "test",
                Find = (type, dindex) => dindex == model.DIndex ? model : null,
                Read = (m, name, type, page, n1, n2) => ((RemarkModel)m).Read(byte.Parse(name.Split('-')[0]), byte.Parse(name.Split('-', '\\')[1])),
                Write = (m, name, type, page, n1, n2) => ((RemarkModel)m).Write(byte.Parse(name.Split('-')[0]), byte.Parse(name.Split('-', '\\')[1])),
            };
            FrmDownloadShow.Families.Add(family);
            try
            {
                byte[] head = { 1, 20, 700 / 256, 700 % 256, 0, 0, 77 };
                Run(1, head);
                model.Remark = "";
                Run(0, head);
                Assert.Equal("Corridor", model.Remark);
            }
            finally
            {
                FrmDownloadShow.Families.Remove(family);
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

        class KeyDevice
        {
            public int DIndex = 5;
            public string DevicestrIP = "";
            public List<RENVETOButton> PanelKey = new List<RENVETOButton>();
        }

        class LogicDevice
        {
            public int DIndex = 6;
            public List<Logic> logic = new List<Logic> { new Logic(), new Logic() };
            public class Logic
            {
                public List<UVCMD.ControlTargets> SetUp = new List<UVCMD.ControlTargets>();
                public List<UVCMD.ControlTargets> NoSetUp = new List<UVCMD.ControlTargets>();
            }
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

        [Fact]
        public void PanelKeyTargetSavesIntoTheKey()
        {
            CsConst.MyEditMode = 0;
            KeyDevice device = new KeyDevice();
            device.PanelKey.Add(new RENVETOButton { ID = 1, Remark = "K1", KeyTargets = new List<UVCMD.ControlTargets>() });
            device.PanelKey.Add(new RENVETOButton { ID = 2, Remark = "K2", KeyTargets = new List<UVCMD.ControlTargets>() });
            using (FrmPanelKeyTarget frm = new FrmPanelKeyTarget("1-30\\Panel", device, 0, 1, 800, 0))
            {
                Assert.Equal(5, frm.DIndex);
                TargetsView view = ViewOf(frm);
                AddRow(view, "1", 85, "1", "10", "7");
                Assert.True(frm.SaveTargetsToModel());
            }
            UVCMD.ControlTargets t = device.PanelKey[1].KeyTargets.Single();
            Assert.Equal(85, t.Type);
            Assert.Equal(1, t.SubnetID);
            Assert.Equal(10, t.DeviceID);
            Assert.Equal(7, t.Param1);
            Assert.Empty(device.PanelKey[0].KeyTargets);
        }

        [Fact]
        public void TargetFor12In1SavesIntoTheLogic()
        {
            CsConst.MyEditMode = 0;
            LogicDevice device = new LogicDevice();
            using (FrmTargetFor12In1 frm = new FrmTargetFor12In1("1-40\\Sensor", device, 1, 330, 1))
            {
                Assert.Equal(6, frm.DIndex);
                TargetsView view = ViewOf(frm);
                AddRow(view, "1", 86, "1", "20", "3");
                AddRow(view, "2", 85, "1", "21", "4");
                Assert.True(frm.SaveTargetsToModel());
            }
            Assert.Equal(2, device.logic[1].NoSetUp.Count);
            Assert.Equal(86, device.logic[1].NoSetUp[0].Type);
            Assert.Equal(21, device.logic[1].NoSetUp[1].DeviceID);
            Assert.Empty(device.logic[1].SetUp);
            Assert.Empty(device.logic[0].NoSetUp);
        }

        [Fact]
        public void DownloadShowGivesTheHotelHostsTheMask()
        {
            // What host 1-60 holds (0x2040 by its machine code): address, IP, gateway, MAC, remark, mask 255.0.0.0.
            byte[] code = { 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x11 };
            byte[] held = new byte[48];
            code.CopyTo(held, 0);
            held[8] = 1; held[9] = 60;
            new byte[] { 192, 168, 1, 60 }.CopyTo(held, 10);
            new byte[] { 192, 168, 1, 1 }.CopyTo(held, 14);
            new byte[] { 255, 0, 0, 0 }.CopyTo(held, 44);
            bus.HoldOn(1, 60, 0x2040, held);
            CsConst.isRestore = false;
            CsConst.myOnlines = new List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 60, DeviceType = 3500, intDIndex = 90, strIP = "", DevName = "1-60\\Room host 201", MAC = "0A.0B.0C.0D.0E.0F.10.11" },
                new DevOnLine { bytSub = 1, bytDev = 10, DeviceType = 600, intDIndex = 91, strIP = "", DevName = "1-10\\Relay 12ch" },
            };
            CsConst.myHostLists = new List<HotelModule>();
            CsConst.MyUpload2Down = 17;
            using (FrmDownloadShow frm = new FrmDownloadShow("255.255.255.0")) frm.ShowDialog();

            Assert.Equal(90, CsConst.myHostLists.Single().DIndex);
            HotelModule read = new HotelModule { bSubNetId = 1, bDeviceId = 60, sMachineCode = code, DevicestrIP = "" };
            Assert.True(read.ReadNetWorkInformation(false));
            Assert.Equal(new byte[] { 255, 255, 255, 0 }, read.MaskIp);
            Assert.Equal(new byte[] { 192, 168, 1, 60 }, read.IpAddress);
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
