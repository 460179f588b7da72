/*
 * Provides process-wide values: the machine's first IPv4 address and fixed local identifiers.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;


namespace Shared
{
    [Serializable]
    public static class Global
    {

        public static string IpAddress
        {
            get
            {
                // Computed on every read: it walks interfaces in enumeration order and returns the
                // first IPv4 unicast address that is not loopback. If there is none, it falls back
                // to the loopback text.
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation ip in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork && ip.Address.ToString() != "127.0.0.1")
                        {
                            return ip.Address.ToString();
                        }
                    }
                }
                return "127.0.0.1";
            }
        }

        public static readonly byte LocalSubnetID = 0xFC;
        public static readonly byte LocalDeviceID = 0xFC;
        public static readonly int DeviceType = 0xFFFC;

    }
}
