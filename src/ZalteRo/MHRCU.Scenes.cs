using System;

namespace ZalteRo
{
    /// <summary>The address of the module under the names the global-scene views use.</summary>
    public partial class MHRCU
    {
        public byte SubnetID { get { return bytSubnetID; } set { bytSubnetID = value; } }
        public byte DeviceID { get { return bytDeviceID; } set { bytDeviceID = value; } }
        public byte bytSubnet { get { return bytSubnetID; } set { bytSubnetID = value; } }
        public byte bytDevice { get { return bytDeviceID; } set { bytDeviceID = value; } }
    }
}
