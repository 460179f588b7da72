using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Jobs of the gateway, energy, meter and IR family against the bus-device stand-in (devices
    /// 3-1 advanced gateway, 3-3 energy module, 3-4 electric meter, 3-5 IR AC of
    /// stubs/BusDevice/devices.txt): each saves through the program's own code and reads it back.
    /// </summary>
    [Collection("Bus")]
    public class GatewayTests
    {
        public GatewayTests(BusStandIn fixture)
        {
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
        }

        [Fact]
        public void EnergyModuleSavesModbusPollingTimeAndReadsItBack()
        {
            EnergyModule em = new EnergyModule();
            Assert.True(em.UploadPollingTime(new byte[] { (byte)EnergyType.Modbus, 25 }, 3, 3));
            em.oModbusCommonInfo.iPollingTime = 0;
            Assert.True(em.ReadPollingTime((byte)EnergyType.Modbus, 3, 3));
            Assert.Equal(25, em.oModbusCommonInfo.iPollingTime);
        }

        [Fact]
        public void ElectricMeterSavesSystemTimeAndReadsItBack()
        {
            DigitalElectricMeterData meter = new DigitalElectricMeterData();
            byte[] time = { 24, 5, 17, 10, 30, 15, 5 };
            Assert.True(meter.SaveSysTime(3, 4, 895, time));
            meter.DateTimeAry = new byte[10];
            Assert.True(meter.ReadSysTime(3, 4, 895));
            Assert.Equal(time, new List<byte>(meter.DateTimeAry).GetRange(0, 7).ToArray());
        }

        [Fact]
        public void ElectricMeterSavesMaximumValuesAndReadsThemBack()
        {
            DigitalElectricMeterData meter = new DigitalElectricMeterData();
            byte[] max = new byte[meter.MaximumElectricalValueAry.Length];
            for (int i = 0; i < max.Length; i++) max[i] = (byte)(i + 3);
            Assert.True(meter.SaveMaximumElectricalValue(3, 4, 895, max));
            meter.MaximumElectricalValueAry = new byte[max.Length];
            Assert.True(meter.ReadStateInfo(3, 4, 895));
            Assert.Equal(max, meter.MaximumElectricalValueAry);
        }

        [Fact]
        public void IRACCSavesItsACListAndReadsItBack()
        {
            IRACC iracc = new IRACC();
            byte[] ac = new byte[IRACC.RecordLength];
            for (int i = 0; i < ac.Length; i++) ac[i] = (byte)(10 + i);
            iracc.myAC = new List<byte[]> { ac };
            Assert.True(iracc.UploadIRACCInfoToDevice("3-5\\IR AC", 980, 1));
            iracc.myAC = new List<byte[]>();
            Assert.True(iracc.DownloadIRACCInfoFrmDevice("3-5\\IR AC", 980, 1));
            Assert.Single(iracc.myAC);
            Assert.Equal(ac, iracc.myAC[0]);
        }

        static object Member(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        static void Call(object target, string name)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The request frmGateway.btnUpload_Click queues for its tab, run as the download dialog runs it (mode 0 reads, 1 saves).</summary>
        static void RunGatewayRequest(int mode, byte sub, byte dev, int type, int page, int dindex)
        {
            CsConst.MyUPload2DownLists = new List<byte[]> { new byte[] { sub, dev, (byte)(type / 256), (byte)(type % 256), (byte)page, (byte)(dindex / 256), (byte)(dindex % 256), 1, 0 } };
            CsConst.MyUpload2Down = mode;
            using (FrmDownloadShow frm = new FrmDownloadShow())
                frm.RunQueuedRequests(mode);
        }

        [Fact]
        public void AdvancedGatewayWritesADeviceFileAndReadsItBack()
        {
            // The program's folder holds uidFileList (the build makes it), where the files are
            // written before they go to the gateway.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "uidFileList"));
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-1\\Advanced gateway", 960, 1301))
            {
                Assert.IsType<frmGateway>(frm);
                AdvanceGateway gateway = RENVETOSysPF.FindDeviceModel<AdvanceGateway>(1301);
                // Its first tab reads the gateway's lists when the form is shown.
                RunGatewayRequest(0, 3, 1, 960, 1, 1301);
                using (FrmAddDeviceForAdvGateway add = new FrmAddDeviceForAdvGateway(gateway))
                {
                    ((TextBox)Member(add, "txtMSub")).Text = "1";
                    ((TextBox)Member(add, "txtMDev")).Text = "10";
                    ((TextBox)Member(add, "txtMName")).Text = "Hall relay";
                    Call(add, "btnManual_Click");
                    Call(add, "btnSure_Click");
                }
                RunGatewayRequest(1, 3, 1, 960, 1, 1301);

                gateway.deviceLists.fileNameList.Clear();
                RunGatewayRequest(0, 3, 1, 960, 1, 1301);
                AdvanceGateway.UIDInfo read = gateway.deviceLists.fileNameList.Single().myUIDInfo;
                Assert.Equal("1001010A", read.strUID);
                Assert.Equal("Hall relay", read.name);
            }
        }

        [Fact]
        public void ModbusModuleSavesAnACAddressAndReadsItBack()
        {
            using (Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType("3-6\\Modbus module", 1076, 1306))
            {
                Assert.IsType<frmRENVETO_Modbus>(frm);
                RENVETO_Modbus modbus = RENVETOSysPF.FindDeviceModel<RENVETO_Modbus>(1306);
                modbus.ModbusDevice = new List<RENVETO_Modbus.ModbusDeviceInfo>
                {
                    new RENVETO_Modbus.ModbusDeviceInfo { sRemark = "Office AC", bHDLACNo = 0, bIndoorAddress = 300, RegisterList = new byte[20] }
                };
                Assert.True(modbus.UploadModbusDevice(1, 3, 6));
                modbus.ModbusDevice = new List<RENVETO_Modbus.ModbusDeviceInfo>();
                Assert.True(modbus.ReadModbusDevice(1, 3, 6));
                RENVETO_Modbus.ModbusDeviceInfo read = modbus.ModbusDevice.Single();
                Assert.Equal(1, read.bChannelNo);
                Assert.Equal("Office AC", read.sRemark);
                Assert.Equal(300, read.bIndoorAddress);
            }
        }
    }
}
