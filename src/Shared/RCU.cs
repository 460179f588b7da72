/*
 * Room control unit record holding a DHCP flag, MAC and IP settings, a remote mode byte, and
 * remote login and server address fields. It has the same network fields as OnePortBus, minus the
 * channel counts, the encryption flag and the password.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable]
    public class RCU : Common
    {
     
        public RCU()
            : base()
        {
            Type = DeviceType.RCU;
        }
     
		
 
        /// <summary>
        /// 是否动态获取
        /// </summary>
        public Boolean DHCP;
        /// <summary>
        /// 蓝牙mac
        /// </summary>
        public string MAC = string.Empty;
        /// <summary>
        /// 主机IP
        /// </summary>
        public string IPAddress = string.Empty;
        /// <summary>
        /// 网关
        /// </summary>
        public string RouteIPAddress = string.Empty;
        /// <summary>
        /// Every string field here starts empty rather than null.
        /// </summary>
        public string IPMAC = string.Empty;
        public string SubnetMask = string.Empty;
        /// <summary>
        /// Starts at 0, matching OnePortBus and OnePortWirelessFR.
        /// </summary>
        public byte RometoMode = 0;
        public string Remote_GroupName = string.Empty;
        public string Remote_ProjectName = string.Empty;
        public string Remote_UserName = string.Empty;
        public string Remote_Password = string.Empty;
        public string Remote_IP1 = string.Empty;
        /// <summary>
        /// Remote port values are stored as text, like the addresses they pair with.
        /// </summary>
        public string Remote_IP1_Prot = string.Empty;
        public string Remote_IP2 = string.Empty;
        public string Remote_IP2_Prot = string.Empty;
    }
}
