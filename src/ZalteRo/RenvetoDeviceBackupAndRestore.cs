using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Base of the device models. It holds what every device record carries (address, type, offline
    /// index, remark, version, channel) and is the item type of the offline project data, which is
    /// saved with BinaryFormatter.
    /// </summary>
    [Serializable]
    public class RenvetoDeviceBackupAndRestore
    {
        /// <summary>IP of the gateway the device is reached through; null or empty for the default.</summary>
        public string DevicestrIP;
        public int intDeviceType;
        /// <summary>Index of the record in the offline data (matched against DIndex).</summary>
        public int intOFFlineDeviceIndex;
        public byte bytSubnetID;
        public byte bytDeviceID;
        /// <summary>Full name "subnet-device\remark" as shown in the device tree.</summary>
        public string myDeviceName = "";
        public string remark = "";
        public string strRemark = "";
        public string strFileVersion = "";
        public string strDescription = "";
        public string strModel = "";
        public bool Bln_IsRead;
        public byte ChannelID;
        public byte bytChanID;
        public byte chn;
    }
}
