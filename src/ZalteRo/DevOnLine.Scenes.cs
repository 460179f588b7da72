using System;

namespace ZalteRo
{
    /// <summary>The address, type and IP of an online device under the names the global-scene views use.</summary>
    public partial class DevOnLine
    {
        public byte SubnetID { get { return bytSub; } set { bytSub = value; } }
        public byte DeviceID { get { return bytDev; } set { bytDev = value; } }
        public int intSubNetID { get { return bytSub; } set { bytSub = (byte)value; } }
        public int byDType { get { return DeviceType; } set { DeviceType = value; } }
        public string strDIP { get { return strIP; } set { strIP = value; } }
    }
}
