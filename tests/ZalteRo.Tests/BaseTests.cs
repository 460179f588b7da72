using System.Collections.Generic;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Key remark and key target save/read through the bus stand-in (panel 1-30 of its devices
    /// file), and ControlTargets.Clone.
    /// </summary>
    [Collection("Bus")]
    public class BaseTests
    {
        readonly BusStandIn bus;

        public BaseTests(BusStandIn fixture) { bus = fixture; }

        /// <summary>The device remark written by ModifyDeviceMainRemark is read back by ReadDeviceMainRemark.</summary>
        [Fact]
        public void DeviceRemarkSavedIsReadBack()
        {
            Assert.True(RENVETOSysPF.ModifyDeviceMainRemark(1, 30, "Lobby panel", 800));
            string remark = "";
            Assert.True(RENVETOSysPF.ReadDeviceMainRemark(1, 30, ref remark));
            Assert.Equal("Lobby panel", remark);
        }

        /// <summary>ReadDeviceVersion gives the text the device holds, and CsConst.mstrUnRead when no device answers.</summary>
        [Fact]
        public void DeviceVersionIsRead()
        {
            bus.HoldOn(1, 30, 0xEFFD, System.Text.Encoding.ASCII.GetBytes("PNL_V2.05"));
            Assert.Equal("PNL_V2.05", RENVETOSysPF.ReadDeviceVersion(1, 30, false));
            int saved = HDLUDP.ReplyTimeOut;
            HDLUDP.ReplyTimeOut = 200;
            try { Assert.Equal(CsConst.mstrUnRead, RENVETOSysPF.ReadDeviceVersion(9, 9, false)); }
            finally { HDLUDP.ReplyTimeOut = saved; }
        }

        [Fact]
        public void KeyTargetsSavedAreReadBack()
        {
            RENVETOButton saved = new RENVETOButton { ID = 3, Remark = "Hall" };
            saved.KeyTargets = new List<UVCMD.ControlTargets>
            {
                new UVCMD.ControlTargets { ID = 1, Type = 89, SubnetID = 1, DeviceID = 10, Param1 = 2, Param2 = 100, Param3 = 0, Param4 = 5 },
                new UVCMD.ControlTargets { ID = 2, Type = 85, SubnetID = 1, DeviceID = 20, Param1 = 1, Param2 = 4 },
            };
            Assert.True(saved.ModifyButtonRemark(1, 30, 800, true, 0, ""));
            Assert.True(saved.SaveTargetInfo(1, 30, 800, true, 0, ""));

            RENVETOButton read = new RENVETOButton { ID = 3 };
            Assert.True(read.ReadButtonRemark(1, 30, 800, true, 0, ""));
            Assert.True(read.readTargetInfo(1, 30, 800, true, 0, 2, ""));

            Assert.Equal("Hall", read.Remark);
            Assert.Equal(2, read.KeyTargets.Count);
            for (int i = 0; i < 2; i++)
            {
                UVCMD.ControlTargets a = saved.KeyTargets[i], b = read.KeyTargets[i];
                Assert.Equal(new[] { a.ID, a.Type, a.SubnetID, a.DeviceID, a.Param1, a.Param2, a.Param3, a.Param4 },
                             new[] { b.ID, b.Type, b.SubnetID, b.DeviceID, b.Param1, b.Param2, b.Param3, b.Param4 });
            }
        }

        [Fact]
        public void CloneIsIndependent()
        {
            UVCMD.ControlTargets a = new UVCMD.ControlTargets { ID = 1, Type = 88, SubnetID = 1, DeviceID = 2, Param1 = 3, Hint = "x" };
            UVCMD.ControlTargets b = (UVCMD.ControlTargets)a.Clone();
            b.Type = 89; b.Param1 = 9; b.Hint = "y";
            Assert.Equal(88, a.Type);
            Assert.Equal(3, a.Param1);
            Assert.Equal("x", a.Hint);
            Assert.Equal(2, b.DeviceID);
        }
    }
}
