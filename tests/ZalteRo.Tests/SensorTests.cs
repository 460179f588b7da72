using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The sensor family's jobs against the bus-device stand-in (devices 2-1 … 2-5 of
    /// stubs/BusDevice/devices.txt): each one saved, then read back, through the forms' own path
    /// (FrmDownloadShow's family entries) or the form's own handlers.
    /// </summary>
    [Collection("Bus")]
    public class SensorTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        readonly BusStandIn bus;

        public SensorTests(BusStandIn fixture)
        {
            bus = fixture;
            CsConst.mstrINIDefault = new IniFile(Application.StartupPath + @"\ini\LAN0.ini");
            CsConst.MyEditMode = 1;
            CsConst.myOnlines = new List<DevOnLine>
            {
                Device(2, 1, 1501, 201, "Motion"), Device(2, 2, 331, 202, "Wind"), Device(2, 3, 330, 203, "Outdoor"),
                Device(2, 4, 0xE295, 204, "Third"), Device(2, 5, 4508, 205, "SH5106BG"), Device(2, 6, 317, 207, "Multi"),
            };
        }

        static DevOnLine Device(byte sub, byte dev, int type, int dindex, string remark)
        {
            return new DevOnLine { bytSub = sub, bytDev = dev, DeviceType = type, intDIndex = dindex, DevName = sub + "-" + dev + "\\" + remark, strVersion = "V1", strIP = "" };
        }

        /// <summary>One request of a form, run by FrmDownloadShow: 0 reads, 1 saves.</summary>
        static void Run(int mode, byte sub, byte dev, int type, int page, int dindex, byte num1 = 0, byte num2 = 0)
        {
            CsConst.MyUpload2Down = mode;
            CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { sub, dev, (byte)(type / 256), (byte)(type % 256), (byte)page, (byte)(dindex / 256), (byte)(dindex % 256), num1, num2 } };
            using (FrmDownloadShow frm = new FrmDownloadShow()) frm.RunQueuedRequests(mode);
        }

        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }

        static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }

        [Fact]
        public void DispatcherOpensEachSensorForm()
        {
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-1\\Motion", 1501, 201)) Assert.IsType<FrmMSPUBRF>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202)) Assert.IsType<FrmMSW>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-3\\Outdoor", 330, 203)) Assert.IsType<frmMSOUT>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-4\\Third", 0xE295, 204)) Assert.IsType<FrmThirdSensor>(f);
            using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-5\\SH5106BG", 4508, 205)) Assert.IsType<FrmSH5106BG>(f);
            // Types whose models (MSPU, MiniSensor) have no form, and the seven-in-one sensors:
            // the outdoor sensor's form, which speaks their protocol.
            foreach (int type in new[] { 317, 1500, 310, 328 })
                using (Form f = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-6\\Multi", type, 207)) Assert.IsType<frmMSOUT>(f);
        }

        [Fact]
        public void MultiSensorWithoutFormSavedAndReadThroughItsFamilyForm()
        {
            RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-6\\Multi", 317, 207).Dispose();
            MSOUT oModel = CsConst.myOutdoorSensors.Find(x => x.DIndex == 207);
            oModel.ReadDefaultInfo();
            oModel.ParamSensors[0] = 3;
            Run(1, 2, 6, 317, 1, 207);
            oModel.ParamSensors = new byte[15];
            Run(0, 2, 6, 317, 1, 207);
            Assert.Equal(3, oModel.ParamSensors[0]);
            Assert.True(oModel.MyRead2UpFlags[0]);
        }

        [Fact]
        public void LiveStatusPolledByTheSensorForms()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-3\\Outdoor", 330, 203))
            {
                // 0x1604 of the outdoor sensor: [0], temperature + 40, lux (2 bytes), humidity.
                bus.HoldOn(2, 3, 0x1604, 0, 65, 1, 44, 55);
                Call(frm, "timerSensor_Tick");
                Assert.Equal("25 C", Field<Label>(frm, "lbStatusValue1").Text);
                Assert.Equal("300 Lux", Field<Label>(frm, "lbStatusValue2").Text);
                Assert.Equal("55%RH", Field<Label>(frm, "lbStatusValue3").Text);
            }
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                // 0x1604 of the wind and rain sensor: lux in 4 bytes, wind in hundredths of m/s at [14].
                bus.HoldOn(2, 2, 0x1604, 0, 65, 0, 0, 1, 44, 55, 0, 0, 0, 0, 0, 0, 0, 1, 69);
                Call(frm, "timerSensor_Tick");
                Assert.Equal("25C", Field<Label>(frm, "lvSV1").Text);
                Assert.Equal("300Lux", Field<Label>(frm, "lvSV2").Text);
                Assert.Equal("55%RH", Field<Label>(frm, "lvSV5").Text);
                Assert.Equal("3.25M/S", Field<Label>(frm, "lvSV3").Text);
            }
        }

        [Fact]
        public void WindAdjustmentSentAndReadBack()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202))
            {
                Field<TextBox>(frm, "txtWindTest").Text = "3.25";
                Call(frm, "btnAdjustWind_Click");
            }
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[0], 0x16B3, 2, 2, false, true, true, false));
            Assert.Equal(325, CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26]);
        }

        [Fact]
        public void WirelessSensorSleepModeSavedAndRead()
        {
            RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-1\\Motion", 1501, 201).Dispose();
            MSPUBRF oModel = CsConst.myWirelessSensors.Find(x => x.DIndex == 201);
            oModel.ReadDefaultInfo();
            oModel.mySensor.SleepTime = 7;
            oModel.mySensor.AwakeTime = 9;
            Run(1, 2, 1, 1501, 0, 201);
            oModel.mySensor.SleepTime = 0;
            oModel.mySensor.AwakeTime = 0;
            Run(0, 2, 1, 1501, 0, 201);
            Assert.Equal(7, oModel.mySensor.SleepTime);
            Assert.Equal(9, oModel.mySensor.AwakeTime);
        }

        [Fact]
        public void WirelessSensorLogicTargetsSavedAndRead()
        {
            MSPUBRF oModel = new MSPUBRF();
            oModel.ReadDefaultInfo();
            oModel.FalseTargets = new List<UVCMD.ControlTargets> { new UVCMD.ControlTargets { ID = 3, Type = 89, SubnetID = 1, DeviceID = 10, Param1 = 2, Param2 = 100 } };
            Assert.True(oModel.UploadButtonRemarkAndCMDToDevice(2, 1, 1501, 1, 0));
            Assert.True(oModel.ReadButtonRemarkAndCMDFromDevice(2, 1, 1501, 1, false, 3, 3));
            UVCMD.ControlTargets t = oModel.FalseTargets.Find(x => x.ID == 3);
            Assert.Equal(89, t.Type);
            Assert.Equal(10, t.DeviceID);
            Assert.Equal(100, t.Param2);
        }

        [Fact]
        public void LuxCalibrationSentAndReadBack()
        {
            using (FrmCalibrationLux frm = new FrmCalibrationLux("2-1\\Motion", 1501, 100, ""))
            {
                Field<NumericUpDown>(frm, "numReference").Value = 80;
                Call(frm, "btnCalibrate_Click");
                Assert.Equal("80(LUX)", Field<Label>(frm, "lbCurrentValue").Text);
            }
        }

        [Fact]
        public void WindRainSensorSettingsSavedAndRead()
        {
            RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-2\\Wind", 331, 202).Dispose();
            MSW oModel = CsConst.myWindRainSensors.Find(x => x.DIndex == 202);
            oModel.ReadDefaultInfo();
            oModel.EnableSensors[1] = 1;
            oModel.ParamSensors[0] = 3;
            Run(1, 2, 2, 331, 1, 202);
            oModel.EnableSensors = new byte[15];
            oModel.ParamSensors = new byte[15];
            Run(0, 2, 2, 331, 1, 202);
            Assert.Equal(new byte[] { 0, 1, 0 }, oModel.EnableSensors.Take(3));
            Assert.Equal(3, oModel.ParamSensors[0]);
            Assert.True(oModel.MyRead2UpFlags[0]);
        }

        [Fact]
        public void OutdoorSensorTemperatureBroadcastSavedAndRead()
        {
            using (TemperatureBroadcast ctl = new TemperatureBroadcast(2, 3, 330, ""))
            {
                Field<CheckBox>(ctl, "chbBroadcast").Checked = true;
                Field<TextBox>(ctl, "txtSub").Text = "1";
                Field<TextBox>(ctl, "txtDev").Text = "30";
                Call(ctl, "btnSave_Click");
                Field<CheckBox>(ctl, "chbBroadcast").Checked = false;
                Field<TextBox>(ctl, "txtDev").Text = "";
                Assert.True(ctl.ReadInfo());
                Assert.True(Field<CheckBox>(ctl, "chbBroadcast").Checked);
                Assert.Equal("30", Field<TextBox>(ctl, "txtDev").Text);
            }
        }

        [Fact]
        public void OutdoorSensorSettingsSavedAndRead()
        {
            RENVETOSysPF.OpenRightFormAccordingItsDeviceType("2-3\\Outdoor", 330, 203).Dispose();
            MSOUT oModel = CsConst.myOutdoorSensors.Find(x => x.DIndex == 203);
            oModel.ReadDefaultInfo();
            oModel.ONLEDs[1] = 1;
            oModel.EnableSensors[1] = 1;
            oModel.ParamSensors[0] = 3;
            Run(1, 2, 3, 330, 1, 203);
            oModel.ONLEDs = new byte[5];
            oModel.EnableSensors = new byte[15];
            oModel.ParamSensors = new byte[15];
            Run(0, 2, 3, 330, 1, 203);
            Assert.Equal(new byte[] { 0, 1 }, oModel.ONLEDs.Take(2));
            Assert.Equal(new byte[] { 0, 1, 0 }, oModel.EnableSensors.Take(3));
            Assert.Equal(3, oModel.ParamSensors[0]);
            Assert.True(oModel.MyRead2UpFlags[0]);
        }

        [Fact]
        public void ThirdSensorsSavedQueriedAndDeleted()
        {
            ThirdSensor oModel = new ThirdSensor();
            oModel.ReadDefaultInfo();
            oModel.DIndex = 204;
            Assert.True(oModel.UploadSensorInfosToDevice("2-4\\Third", 0xE295, 1, 1, 2));
            Assert.True(oModel.DownloadSensorInfosToDevice("2-4\\Third", 0xE295, 1, 1, 2));
            Assert.True(oModel.UploadSensorInfosToDevice("2-4\\Third", 0xE295, 255, 0, 0));
        }

        [Fact]
        public void FourChannelTemperatureAdjustmentSavedAndRead()
        {
            TempSensor oSensor = new TempSensor();
            oSensor.ReadDefaultInfo();
            // frm4Temp has no device type of its own in the type tables; its model is found by DIndex.
            CsConst.myTempSensors[206] = oSensor;
            oSensor.Chans[1].blnBroadTemp = 1;
            oSensor.Chans[1].bytDevID = 30;
            oSensor.Chans[1].byAdjustVal = 13;
            Run(1, 2, 3, 0, 1, 206);
            oSensor.ReadDefaultInfo();
            Run(0, 2, 3, 0, 1, 206);
            Assert.Equal(1, oSensor.Chans[1].blnBroadTemp);
            Assert.Equal(30, oSensor.Chans[1].bytDevID);
            Assert.Equal(13, oSensor.Chans[1].byAdjustVal);
            CsConst.myTempSensors.Remove(206);
        }

        [Fact]
        public void SH5106BGKeysAndLogicSavedAndRead()
        {
            SH5106BG oModel = new SH5106BG();
            oModel.ReadDefaultInfo();
            oModel.DIndex = 205;
            Assert.True(oModel.UploadDeviceInfosToDevice("2-5\\SH5106BG", 9, 4508, 0, 0));
            Assert.True(oModel.DownloadDeviceToBuf("2-5\\SH5106BG", 4508, 9, 0, 0));
            Assert.True(oModel.UploadDeviceInfosToDevice("2-5\\SH5106BG", 8, 4508, 1, 1));
            Assert.True(oModel.DownloadDeviceToBuf("2-5\\SH5106BG", 4508, 8, 1, 1));
        }
    }
}
