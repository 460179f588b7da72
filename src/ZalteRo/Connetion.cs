/*
 * A small control for the server address an IP device reports to. Read sends a query through
 * CsConst.mySends and fills the IP box and port box from the reply; Save packs the two boxes into
 * six bytes and sends them. Both calls pass DevicestrIP, the IP of the matching CsConst.myOnlines
 * entry, and flag wireless device types found in minAllWirelessDeviceType.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The remote server an IP device connects to: server IP and port. Read asks the device
    /// (ReadGatewayServerIP 0x3009; reply payload IP 4, port 2 high byte first); Save sends the same
    /// layout with SetGateWayModelInternetInfo (0x3005).
    /// </summary>
    public partial class Connetion : UserControl
    {
        private byte SubnetID;
        private byte DeviceID;
        private int DeviceType;

        public Connetion(byte bytSubnetID, byte bytDeviceID, int intDeviceType)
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
                // Matches on both subnet and device ID; a device that is not in the online list
                // gives an empty IP.
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.bytSub == SubnetID && p.bytDev == DeviceID);
                return online == null ? "" : online.strIP;
            }
        }

        public bool ReadServer()
        {
            // A false result leaves both boxes unchanged. On success the reply has been placed in
            // CsConst.myReceiveTmp.myRevBuf, which the next lines read.
            if (!CsConst.mySends.AddBufToSndList(null, 0x3009, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                return false;
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            ipServer.UserControlText = buf[25] + "." + buf[26] + "." + buf[27] + "." + buf[28];
            // The port comes high byte first: bytes 0x17 and 0x70 give 23*256+112 = 6000.
            txtPort.Text = (buf[29] * 256 + buf[30]).ToString();
            return true;
        }

        public bool SaveServer()
        {
            string[] parts = ipServer.UserControlText.Split('.');
            int port;
            // Nothing is sent unless the IP has four parts and the port is a number from 0 to
            // 65535.
            if (parts.Length != 4 || !int.TryParse(txtPort.Text, out port) || port < 0 || port > 65535) return false;
            byte[] data = new byte[6];
            for (int i = 0; i < 4; i++) data[i] = byte.Parse(parts[i]);
            // The port is split high byte first, the same order Read expects: 6000 gives 23 and
            // 112.
            data[4] = (byte)(port / 256);
            data[5] = (byte)(port % 256);
            return CsConst.mySends.AddBufToSndList(data, 0x3005, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP);
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) reach the box, so the port text can hold neither
            // a sign nor spaces.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) e.Handled = true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ReadServer();
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            SaveServer();
            Cursor.Current = Cursors.Default;
        }
    }
}
