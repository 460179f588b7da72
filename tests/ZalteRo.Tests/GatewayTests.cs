using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// Jobs of the gateway, energy, meter and IR family against the bus-device stand-in (devices
    /// 3-3 energy module, 3-4 electric meter, 3-5 IR AC of stubs/BusDevice/devices.txt): each
    /// saves through the model's own code and reads it back.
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
    }
}
