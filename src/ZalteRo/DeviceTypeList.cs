using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// Look-ups of model, description, channel count and hardware family by device type, over the
    /// table in DeviceTypes.
    /// </summary>
    public static class DeviceTypeList
    {
        /// <summary>
        /// Device type of the USB command gateway.
        /// </summary>
        public const int DeviceTypeCmdUsbGateway = 995;

        private static Dictionary<int, DeviceTypeRow> myDeviceTypes;

        /// <summary>
        /// Loads the device type table into the look-up. Called once at start; the look-ups load it
        /// themselves when it has not been loaded yet.
        /// </summary>
        public static void LoadButtonCoontrolTypeFromDatabaseToPublicClass()
        {
            Dictionary<int, DeviceTypeRow> types = new Dictionary<int, DeviceTypeRow>();
            foreach (DeviceTypeRow row in DeviceTypes.Rows)
                types[row.DeviceType] = row;
            myDeviceTypes = types;
        }

        private static DeviceTypeRow FindDeviceType(int deviceType)
        {
            if (myDeviceTypes == null) LoadButtonCoontrolTypeFromDatabaseToPublicClass();
            DeviceTypeRow row;
            return myDeviceTypes.TryGetValue(deviceType, out row) ? row : null;
        }

        /// <summary>
        /// Returns { model, description }. An unknown type gives { CsConst.mstrInvalid, "Unknown
        /// device type N" }.
        /// </summary>
        public static string[] GetDisplayInformationFromPublicModeGroup(int deviceType)
        {
            DeviceTypeRow row = FindDeviceType(deviceType);
            if (row == null)
                return new string[] { CsConst.mstrInvalid, "Unknown device type " + deviceType.ToString() };
            return new string[] { row.Model, row.Description };
        }

        /// <summary>
        /// Returns the channel (key, port) count of the device type; 0 for an unknown type.
        /// </summary>
        public static int GetMaxValueFromPublicModeGroup(int deviceType)
        {
            DeviceTypeRow row = FindDeviceType(deviceType);
            return row == null ? 0 : row.Channels;
        }

        /// <summary>
        /// Returns the hardware family of the device type; "" for an unknown type.
        /// </summary>
        public static string GetHardwareInformationListFromPublicModeGroup(int deviceType)
        {
            DeviceTypeRow row = FindDeviceType(deviceType);
            return row == null ? "" : row.Hardware;
        }
    }
}
