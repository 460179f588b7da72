using System;
using System.Linq;

namespace ZalteRo
{
    /// <summary>Device-type helpers shared by the scene views.</summary>
    public static class PublicFunction
    {
        /// <summary>
        /// The kind of channel model a device type uses: 1 relay, 2 DMX, 3 module with zones
        /// (MS04), 4 RCU, 5 dimmer, 0 any other type.
        /// </summary>
        public static int JudgmentDeviceType(int DeviceType)
        {
            if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(DeviceType)) return 5;
            if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(DeviceType)) return 1;
            if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DeviceType)) return 2;
            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(DeviceType)) return 3;
            if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType)) return 4;
            return 0;
        }
    }
}
