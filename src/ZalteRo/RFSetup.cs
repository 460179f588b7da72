/*
 * RF gateway settings with every numeric field starting at zero; the constructor never sets
 * password, so it stays null until assigned.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class RFSetup
    {
        public int ssid;
        public byte gatewaySubnetId;
        public byte gatewayDeviceId;
        public byte frequencyBand;
        public byte channel;
        public byte[] password;
        public RFSetup()
        {
            ssid = 0;
            gatewaySubnetId = 0;
            gatewayDeviceId = 0;
            frequencyBand = 0;
            channel = 0;
        }
    }
}
