/*
 * Bus gateway record holding channel counts, an encryption flag, IP settings kept as strings, and
 * remote-server login and address settings.
 */
using System;

namespace Shared
{
    [Serializable]
    public class OnePortBus:Common
    {
       public OnePortBus():base()
        {
            Type =DeviceType.OnePortBus;
        }
       public byte ChNumber;
       /// <summary>
       /// 通道数
       /// </summary>
       public byte ChNumberCount;
       /// <summary>
       /// A bool here, while MusicModel stores DHCP as a byte.
       /// </summary>
       public bool DHCP;
       public byte EncryptionFlag;
       public string MAC=string.Empty;
       /// <summary>
       /// Starts at 0, like RometoMode in RCU and OnePortWirelessFR.
       /// </summary>
       public byte RometoMode=0;
       public string IPAddress = string.Empty;
       public string RouteIPAddress = string.Empty;
       public string IPMAC = string.Empty;
       public string SubnetMask = string.Empty;
       /// <summary>
       /// Every string field starts empty rather than null.
       /// </summary>
       public string Password = string.Empty;
       public string Remote_GroupName = string.Empty;
       public string Remote_ProjectName = string.Empty;
       public string Remote_UserName = string.Empty;
       public string Remote_Password = string.Empty;
       public string Remote_IP1 = string.Empty;
       /// <summary>
       /// Remote port values are kept as text alongside their addresses, not as numbers.
       /// </summary>
       public string Remote_IP1_Prot = string.Empty;
       public string Remote_IP2 = string.Empty;
       public string Remote_IP2_Prot = string.Empty;

    }
}
