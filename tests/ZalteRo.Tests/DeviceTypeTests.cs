/*
 * Checks the device-type lookups: a known type gives its model, description, channel count and
 * hardware prefix, an unknown type gives fixed fallback values, and every type in the per-family
 * lists has an entry with a channel count above zero.
 */
using Xunit;

namespace ZalteRo.Tests
{
    public class DeviceTypeTests
    {
        [Fact]
        public void KnownTypeGivesModelDescriptionAndChannels()
        {
            // The lookups read a public table that this call fills, so it has to come first.
            DeviceTypeList.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
            Assert.Equal(new[] { "DIM-602", "Dimmer module" }, DeviceTypeList.GetDisplayInformationFromPublicModeGroup(602));
            Assert.Equal(12, DeviceTypeList.GetMaxValueFromPublicModeGroup(602));
            Assert.Equal("DIM", DeviceTypeList.GetHardwareInformationListFromPublicModeGroup(602));
            // The first type in the DMX-with-512 list must report 512 channels, and the first
            // six-port gateway type reports 6.
            Assert.Equal(512, DeviceTypeList.GetMaxValueFromPublicModeGroup(DMXDeviceTypeList.DMXWith512DeviceType[0]));
            Assert.Equal(6, DeviceTypeList.GetMaxValueFromPublicModeGroup(SixPortGatewayDeviceType.RENVETOSixPortGatewayDeviceTypeDeviceTypeList[0]));
        }

        [Fact]
        public void UnknownTypeFallsBack()
        {
            // An unknown type gives the invalid marker and a message with the number, 0 channels
            // and an empty hardware string.
            Assert.Equal(new[] { CsConst.mstrInvalid, "Unknown device type 12345" }, DeviceTypeList.GetDisplayInformationFromPublicModeGroup(12345));
            Assert.Equal(0, DeviceTypeList.GetMaxValueFromPublicModeGroup(12345));
            Assert.Equal("", DeviceTypeList.GetHardwareInformationListFromPublicModeGroup(12345));
        }

        [Fact]
        public void EveryTableTypeIsInTheTable()
        {
            int[][] tables = { MS04DeviceTypeList.HDLMS04DeviceTypeList, NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList,
                DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList, CurtainDeviceType.RENVETOCurtainModuleDeviceType,
                RelayDeviceTypeList.RENVETORelayDeviceTypeList, HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists };
            // A listed type missing from the table would give the fallback channel count of 0; the
            // type number is used as the assertion message to name it.
            foreach (int[] table in tables)
                foreach (int type in table)
                    Assert.True(DeviceTypeList.GetMaxValueFromPublicModeGroup(type) > 0, type.ToString());
        }
    }
}
