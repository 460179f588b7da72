/*
 * Shows a device's address and IP and reads its remark on demand. The constructor stores the
 * address and builds the labels and the Read button by hand. Each click sends one request to that
 * address and fills the remark label from the shared receive buffer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Wireless panel of a radio curtain motor (FrmRollerCuatain, type 5301): its bus address, the
    /// IP it answers through, and its remark read over the radio link with the remark read 0x000E
    /// (wireless send), which shows whether the motor is reachable.
    /// </summary>
    public class RFInfomation : UserControl
    {
        /// <summary>
        /// SubnetID, DeviceID and DevicestrIP are fixed at construction and used by every read.
        /// </summary>
        private byte SubnetID;
        private byte DeviceID;
        private string DevicestrIP;

        private Label lbAddress;
        private Label lbIP;
        private Label lbRemark;
        private Button btnRead;

        public RFInfomation(byte bytSubnetID, byte bytDeviceID, string strIP)
        {
            SubnetID = bytSubnetID;
            DeviceID = bytDeviceID;
            // A null IP becomes an empty string, so the IP label and the send both get a string.
            DevicestrIP = strIP ?? "";
            lbAddress = new Label { AutoSize = true, Location = new Point(10, 10), Text = "Address: " + SubnetID.ToString() + "-" + DeviceID.ToString() };
            lbIP = new Label { AutoSize = true, Location = new Point(10, 35), Text = "IP: " + DevicestrIP };
            lbRemark = new Label { AutoSize = true, Location = new Point(10, 60), Text = "Remark: " };
            btnRead = new Button { Text = "Read", Location = new Point(10, 85), Size = new Size(80, 26) };
            btnRead.Click += new EventHandler(btnRead_Click);
            Controls.AddRange(new Control[] { lbAddress, lbIP, lbRemark, btnRead });
            Name = "RFInfomation";
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The request carries no payload, and a true result is taken to mean the reply is
                // in CsConst.myReceiveTmp.myRevBuf.
                if (CsConst.mySends.AddBufToSndList(null, 0x000E, SubnetID, DeviceID, false, true, true, true, DevicestrIP))
                {
                    byte[] arayRemark = new byte[20];
                    // The remark is the 20 bytes at offsets 25 to 44 of that reply.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayRemark, 0, 20);
                    lbRemark.Text = "Remark: " + HDLPF.Byte2String(arayRemark);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    lbRemark.Text = "Remark: (no answer)";
                }
            }
            catch
            {
            }
            // This line also runs after an exception, because the catch swallows it, so the wait
            // cursor is always reset.
            Cursor.Current = Cursors.Default;
        }
    }
}
