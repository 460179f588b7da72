using System.Collections.Generic;
using System.Linq;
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
        public LightingTests(BusStandIn fixture) { }

        /// <summary>Runs one queued request as the forms do: mode 0 reads, 1 saves.</summary>
        static void Run(int mode, params byte[] request)
        {
            CsConst.MyUPload2DownLists = new List<byte[]> { request };
            CsConst.MyUpload2Down = mode;
            using (FrmDownloadShow frm = new FrmDownloadShow())
                frm.RunQueuedRequests(mode);
        }

        static byte[] Request(byte sub, byte dev, int type, int page, int dindex, params byte[] tail)
        {
            return new byte[] { sub, dev, (byte)(type / 256), (byte)(type % 256), (byte)page, (byte)(dindex / 256), (byte)(dindex % 256) }.Concat(tail).ToArray();
        }

        static DMX NewDmx(int dindex)
        {
            CsConst.myDmxs.RemoveAll(p => p.DIndex == dindex);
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
            Run(1, Request(3, 40, 10, 1, 4001, 1, 0, 0));
            dmx = NewDmx(4001);
            Run(0, Request(3, 40, 10, 1, 4001, 1, 0, 0));
            DMX.Channel ch = dmx.Chans.First(p => p.ID == 3);
            Assert.Equal("Stage left", ch.Remark);
            Assert.Equal(2, ch.LoadType);
            Assert.Equal(10, ch.MinValue);
            Assert.Equal(90, ch.MaxValue);
            Assert.Equal(80, ch.MaxLevel);
            Assert.Equal(1, dmx.arayChangeAttridu[2]);
            Assert.True(dmx.MyRead2UpFlags[0]);
        }

        [Fact]
        public void DmxZonesRoundTrip()
        {
            DMX dmx = NewDmx(4002);
            dmx.arayZoneChnInfo[0] = 1; dmx.arayZoneChnInfo[1] = 1; dmx.arayZoneChnInfo[4] = 2;
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene>() });
            dmx.Areas.Add(new DMX.Area { ID = 2, Remark = "Bar", Scen = new List<DMX.Scene>() });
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
            DMX.Scene scene = new DMX.Scene { ID = 2, Remark = "Show", Time = 15, light = Enumerable.Repeat((byte)0, 48).ToList(), isSaveLightValue = true, isSaveRemark = true };
            scene.light[1] = 70;
            dmx.Areas.Add(new DMX.Area { ID = 1, Remark = "Hall", Scen = new List<DMX.Scene> { scene }, PowerOnRestoreFlag = 1, bytDefaultSce = 2 });
            dmx.isSavePowerOnRestoreFlag = true;
            Run(1, Request(3, 40, 10, 3, 4003, 0, 2, 2));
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
            dmx.setSceneSeqInfo(10, area);
            dmx.Areas.Add(area);
            area.Seq[1].Remark = "Chase";
            area.Seq[1].Mode = 3; area.Seq[1].Times = 2; area.Seq[1].Steps = 2;
            area.Seq[1].SceneIDs.AddRange(new[] { 4, 5 });
            area.Seq[1].RunTimeH.AddRange(new byte[] { 0, 1 });
            area.Seq[1].RunTimeL.AddRange(new byte[] { 30, 44 });
            dmx.araySeriesStopAt[1] = 1;
            area.Seq.RemoveAt(0);                       // delete the first sequence
            Run(1, Request(3, 41, 10, 4, 4004, 0, 0, 0));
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
            dmx.DimProFile3[75] = 33;
            Run(1, Request(3, 40, 10, 7, 4006, 3, 0, 0));
            dmx.DimProFile3[75] = 75;
            Run(0, Request(3, 40, 10, 7, 4006, 3, 0, 0));
            Assert.Equal(33, dmx.DimProFile3[75]);
            Assert.Equal(50, dmx.DimProFile3[50]);
        }

        [Fact]
        public void RollerCurtainRoundTrip()
        {
            Assert.Null(RENVETOSysPF.KeptDeviceModel<Curtain>(5001));
            System.Windows.Forms.Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-50\\Roller curtain", 704, 5001);
            Curtain curtain = RENVETOSysPF.KeptDeviceModel<Curtain>(5001);
            Assert.NotNull(curtain);
            curtain.bytInvert = 1;
            Run(1, Request(3, 50, 704, 0, 5001));
            curtain.bytInvert = 0;
            Run(0, Request(3, 50, 704, 0, 5001));
            Assert.Equal(1, curtain.bytInvert);
            Assert.IsType<FrmRollerCuatain>(frm);
            frm.Dispose();
        }

        [Fact]
        public void RelayCurrentMeasurementRoundTrip()
        {
            CsConst.myRelays.RemoveAll(p => p.DIndex == 6001);
            Relay relay = new Relay { DIndex = 6001, DevicestrIP = "" };
            CsConst.myRelays.Add(relay);
            Run(0, Request(3, 60, 406, 8, 6001, 2, 0));
            Assert.Equal(DeviceTypeList.GetMaxValueFromPublicModeGroup(406), relay.CurrentInfoList.Count);
            relay.CurrentInfoList[1].Duration = 300;
            relay.CurrentInfoList[1].isSaveDuration = true;
            Relay.AlarmSetting setting = relay.AlarmSettingList.First(p => p.ID == 2 && p.bytType == 2);
            setting.isAlarm = true;
            setting.strMaxCurrent = "7.50";
            Run(1, Request(3, 60, 406, 8, 6001, 2, 0));
            relay.CurrentInfoList = null;
            relay.AlarmSettingList = null;
            Run(0, Request(3, 60, 406, 8, 6001, 2, 0));
            Assert.Equal(300, relay.CurrentInfoList[1].Duration);
            setting = relay.AlarmSettingList.First(p => p.ID == 2 && p.bytType == 2);
            Assert.True(setting.isAlarm);
            Assert.Equal("7.50", setting.strMaxCurrent);
        }

        [Fact]
        public void FanControllerRoundTrip()
        {
            FANController fan = new FANController { DIndex = 8001, DevicestrIP = "", Channels = new List<FANController.Channel>() };
            for (int i = 1; i <= 4; i++) fan.Channels.Add(new FANController.Channel { ID = i, Remark = "Fan" + i });
            Assert.True(fan.UploadInfosToDevice("3-80\\Fan controller", 930, 1));
            fan.Channels = null;
            Assert.True(fan.DownloadInfosToDevice("3-80\\Fan controller", 930, 1));
            Assert.Equal("Fan3", fan.Channels[2].Remark);
        }
    }
}
