/*
 * Shows and edits one device's IP address, gateway, MAC and mask, with the device picked by the
 * subnet and device IDs given to the constructor. ReadNetworkInfo sends the read command and fills
 * the controls from fixed offsets of the received buffer. SaveNetworkInfo parses the controls back
 * into an 18-byte block and sends it. Both address the device by its IP from the online list, and
 * both pass a wireless flag that is set when DeviceType is in CsConst.minAllWirelessDeviceType.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The network settings of an IP device: IP address, gateway, MAC and subnet mask. Read asks
    /// the device (ReadGateWayModelInfo 0x3007; reply payload IP 4, gateway 4, MAC 6, mask 4); Save
    /// sends the same layout with SetGateWayModelInfo (0x3003).
    /// </summary>
    public partial class NetworkInForm : UserControl
    {
        private byte SubnetID;
        private byte DeviceID;
        private int DeviceType;

        public NetworkInForm(byte bytSubnetID, byte bytDeviceID, int intDeviceType)
        {
            InitializeComponent();
            SubnetID = bytSubnetID;
            DeviceID = bytDeviceID;
            DeviceType = intDeviceType;
        }

        private string DevicestrIP
        {
            get
            {
                // Takes the first online entry with this subnet and device ID, or "" when the
                // device is not listed.
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.bytSub == SubnetID && p.bytDev == DeviceID);
                return online == null ? "" : online.strIP;
            }
        }

        private static string Join(byte[] buf, int start, int count, string fmt, string sep)
        {
            return string.Join(sep, Enumerable.Range(start, count).Select(i => buf[i].ToString(fmt)));
        }

        private static bool Parse(string text, char sep, int count, bool hex, byte[] dest, int at)
        {
            string[] parts = (text ?? "").Split(sep);
            // The text must split into exactly count parts, each 0..255 (read as hex for the MAC),
            // or the result is false; parts before the failing one are already written to dest.
            if (parts.Length != count) return false;
            for (int i = 0; i < count; i++)
            {
                int v;
                bool ok = hex ? int.TryParse(parts[i], System.Globalization.NumberStyles.HexNumber, null, out v)
                              : int.TryParse(parts[i], out v);
                if (!ok || v < 0 || v > 255) return false;
                dest[at + i] = (byte)v;
            }
            return true;
        }

        public bool ReadNetworkInfo()
        {
            // The reply buffer is read only when the send call reports success; on false the
            // controls stay unchanged.
            if (!CsConst.mySends.AddBufToSndList(null, 0x3007, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                return false;
            // Reply bytes 25..28 hold the IP, 29..32 the gateway, 33..38 the MAC and 39..42 the
            // mask.
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            ipAddress.UserControlText = Join(buf, 25, 4, "D", ".");
            ipGateway.UserControlText = Join(buf, 29, 4, "D", ".");
            txtMAC.Text = Join(buf, 33, 6, "X2", ":");
            ipMask.UserControlText = Join(buf, 39, 4, "D", ".");
            return true;
        }

        public bool SaveNetworkInfo()
        {
            byte[] data = new byte[18];
            // The IP boxes always give four numbers from 0 to 255, so a MAC box that is not six
            // colon-separated hex pairs is what stops the save before anything is sent.
            if (!Parse(ipAddress.UserControlText, '.', 4, false, data, 0)) return false;
            if (!Parse(ipGateway.UserControlText, '.', 4, false, data, 4)) return false;
            if (!Parse(txtMAC.Text, ':', 6, true, data, 8)) return false;
            if (!Parse(ipMask.UserControlText, '.', 4, false, data, 14)) return false;
            return CsConst.mySends.AddBufToSndList(data, 0x3003, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            // The true/false result is dropped; only the wait cursor shows the blocking call.
            Cursor.Current = Cursors.WaitCursor;
            ReadNetworkInfo();
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SaveNetworkInfo();
            Cursor.Current = Cursors.Default;
        }
    }
}
