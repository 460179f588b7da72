using System.Windows.Forms;

namespace ZalteRo
{
    public class RemoteControlSetup
    {
        public byte workMode;
        public string group;
        public string projectName;
        public string user;
        public string password;
        /// <summary>
        /// Server addresses are four raw bytes, not text like the IP fields of
        /// RenvetoSimpleIPModel; ports start at 0.
        /// </summary>
        public byte[] serverOne; 
        public int serverPortOne;
        public byte[] serverTwo; 
        public int serverPortTwo;
        public byte timer;
        /// <summary>
        /// DHCP is a byte flag; 0 is the default.
        /// </summary>
        public byte enableDHCP;
        public RemoteControlSetup()
        {
            workMode = 0;
            group = "";
            projectName = "";
            user = "";
            password = "";
            serverOne = new byte[4];
            serverPortOne = 0;
            serverTwo = new byte[4];
            serverPortTwo = 0;
            timer = 0;
            enableDHCP = 0;
        }
    }
}
