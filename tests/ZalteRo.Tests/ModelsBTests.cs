using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace ZalteRo.Tests
{
    [Collection("Bus")]
    public class ModelsBTests
    {
        public ModelsBTests(BusStandIn fixture) { }

        [Fact]
        public void EnviroPanelKeyModesRoundTrip()
        {
            EnviroPanel panel = new EnviroPanel();
            panel.ReadDefaultInfo();
            panel.bytSubnetID = 1; panel.bytDeviceID = 30;
            Assert.True(panel.ReadButtonModeFrmDeviceToBuf());
            panel.MyKeys[2].Mode = 5;
            Assert.True(panel.SaveButtonModeToDeviceFrmBuf());
            panel.MyKeys[2].Mode = 0;
            Assert.True(panel.readButtonModeFromDevice());
            Assert.Equal(5, panel.MyKeys[2].Mode);
        }

        [Fact]
        public void CurtainRoundTrip()
        {
            Curtain curtain = new Curtain();
            curtain.ReadDefaultInfo();
            curtain.bytInvert = 1;
            Assert.True(curtain.UploadCurtainInfosToDevice("1-20\\Curtain", 700, 0));
            curtain.ReadDefaultInfo();
            Assert.True(curtain.DownloadCurtainInfosFrmDevice("1-20\\Curtain", 700, 0));
            Assert.Equal(1, curtain.bytInvert);

            BasicCurtain chn = new BasicCurtain { runTime = 300 };
            Assert.True(chn.ModifyCurtainSetupInformation(1, 20, 1, 700));
            chn.runTime = 0;
            Assert.True(chn.ReadCurtainSetupInformation(1, 20, 1, 700));
            Assert.Equal(300, chn.runTime);
        }

        [Fact]
        public void TempSensorRoundTrip()
        {
            TempSensor sensor = new TempSensor();
            sensor.ReadDefaultInfo();
            sensor.Chans[1].bytSubID = 1; sensor.Chans[1].bytDevID = 9; sensor.Chans[1].byAdjustVal = 12;
            sensor.Chans[3].bytTheType = 2; sensor.Chans[3].bytRValue = new byte[] { 1, 2, 3, 4, 5, 6 };
            Assert.True(sensor.UploadTempSensorInfoToDevice("1-10\\Temp", 600, 0));
            sensor.ReadDefaultInfo();
            Assert.True(sensor.DownloadTempSensorInfoFrmDevice("1-10\\Temp", 600, 0));
            Assert.Equal(9, sensor.Chans[1].bytDevID);
            Assert.Equal(12, sensor.Chans[1].byAdjustVal);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, sensor.Chans[3].bytRValue);
        }

        [Fact]
        public void IRACCRoundTrip()
        {
            IRACC gateway = new IRACC();
            gateway.ReadDefaultInfo();
            byte[] record = new byte[IRACC.RecordLength];
            record[20] = 7; record[22] = 0x34; record[23] = 0x12;
            gateway.myAC.Add(record);
            gateway.aryZhongHong = new byte[] { 2, 3, 7 };
            Assert.True(gateway.UploadIRACCInfoToDevice("1-10\\AC", 600, 0));
            gateway.ReadDefaultInfo();
            Assert.True(gateway.DownloadIRACCInfoFrmDevice("1-10\\AC", 600, 0, 1));
            Assert.Equal(1, gateway.Count);
            Assert.Equal(record, gateway.myAC[0]);
            Assert.Equal(new byte[] { 2, 3, 7 }, gateway.aryZhongHong);
        }

        [Fact]
        public void GPRSRoundTrip()
        {
            GPRS gprs = new GPRS();
            gprs.ReadDefaultInfo();
            gprs.MyControls = gprs.MyControls.GetRange(0, 1);
            gprs.MyControls[0].MyTargets = gprs.MyControls[0].MyTargets.GetRange(0, 2);
            gprs.MyControls[0].MyTargets[1].SubnetID = 4;
            gprs.MyControls[0].MyTargets[1].IsValid = true;
            Assert.True(gprs.UploadGPRSInfoToDevice("1-10\\GPRS", 600, 0));
            gprs.MyControls[0].MyTargets[1] = new GPRS.SMSTarget();
            Assert.True(gprs.DownloadGPRSInfoFrmDevice("1-10\\GPRS", 600, 0));
            Assert.Equal(4, gprs.MyControls[0].MyTargets[1].SubnetID);
            Assert.True(gprs.MyControls[0].MyTargets[1].IsValid);
        }
    }
}
