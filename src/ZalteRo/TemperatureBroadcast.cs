/*
 * Shows and edits a device's temperature broadcast setting: an enable flag plus a target subnet
 * and device, one byte each. ReadInfo sends 0x3382 with an empty payload and copies three reply
 * bytes into the check box and boxes. Save clamps the boxes, packs the same three values in the
 * same order and sends 0x3380. Both go through CsConst.mySends.AddBufToSndList to the address and
 * IP given at construction, and both do nothing unless CsConst.MyEditMode is 1.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Temperature broadcast of a sensor (frmMSOUT, sensor page): whether the sensor sends its
    /// temperature and to which subnet/device. Read with 0x3382 and written with 0x3380, the
    /// broadcast commands the wireless sensors use (MSPUBRF): payload enable, subnet, device.
    /// </summary>
    public class TemperatureBroadcast : UserControl
    {
        /// <summary>
        /// Address, type and IP of the device being edited, fixed at construction and passed to
        /// every send.
        /// </summary>
        private byte SubNetID;
        private byte DevID;
        private int MyintDeviceType;
        private string strIP;

        private CheckBox chbBroadcast = new CheckBox();
        private Label lbSub = new Label();
        private TextBox txtSub = new TextBox();
        private Label lbDev = new Label();
        private TextBox txtDev = new TextBox();
        private Button btnRead = new Button();
        private Button btnSave = new Button();

        public TemperatureBroadcast(byte bytSubNetID, byte bytDevID, int intDeviceType, string strDevIP)
        {
            SubNetID = bytSubNetID;
            DevID = bytDevID;
            MyintDeviceType = intDeviceType;
            strIP = strDevIP;

            chbBroadcast.Text = "Broadcast temperature";
            chbBroadcast.Location = new System.Drawing.Point(8, 8);
            chbBroadcast.Size = new System.Drawing.Size(200, 22);
            lbSub.Text = "Subnet ID";
            lbSub.Location = new System.Drawing.Point(8, 40);
            lbSub.Size = new System.Drawing.Size(70, 20);
            txtSub.Location = new System.Drawing.Point(80, 37);
            txtSub.Size = new System.Drawing.Size(50, 23);
            lbDev.Text = "Device ID";
            lbDev.Location = new System.Drawing.Point(145, 40);
            lbDev.Size = new System.Drawing.Size(70, 20);
            txtDev.Location = new System.Drawing.Point(217, 37);
            txtDev.Size = new System.Drawing.Size(50, 23);
            txtSub.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtDev.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            btnRead.Text = "Read";
            btnRead.Location = new System.Drawing.Point(8, 70);
            btnRead.Click += new EventHandler(btnRead_Click);
            btnSave.Text = "Save";
            btnSave.Location = new System.Drawing.Point(96, 70);
            btnSave.Click += new EventHandler(btnSave_Click);
            // Under Mono a button of the default height draws no text in its default (overlay) layout.
            btnRead.TextImageRelation = btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            Controls.AddRange(new Control[] { chbBroadcast, lbSub, txtSub, lbDev, txtDev, btnRead, btnSave });
            Name = "TemperatureBroadcast";
            Size = new System.Drawing.Size(300, 105);
        }

        private bool IsWireless
        {
            // A null list counts as not wireless instead of throwing; the result is passed to both
            // the read and the save send.
            get { return CsConst.minAllWirelessDeviceType != null && CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType); }
        }

        /// <summary>
        /// Reads the broadcast setting from the device and shows it; false when it did not answer.
        /// </summary>
        public bool ReadInfo()
        {
            // Also returns false, without sending anything, when CsConst.MyEditMode is not 1.
            if (CsConst.MyEditMode != 1) return false;
            if (!CsConst.mySends.AddBufToSndList(new byte[0], 0x3382, SubNetID, DevID, false, true, true, IsWireless, strIP))
                return false;
            // The reply is read from the shared CsConst.myReceiveTmp.myRevBuf, and only after the
            // send returned true. Bytes 25, 26 and 27 hold enable, subnet and device, in the order
            // the save payload uses. Enable counts only when it is exactly 1.
            byte[] arayBuf = CsConst.myReceiveTmp.myRevBuf;
            chbBroadcast.Checked = arayBuf[25] == 1;
            txtSub.Text = arayBuf[26].ToString();
            txtDev.Text = arayBuf[27].ToString();
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            ReadInfo();
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode != 1) return;
            Cursor.Current = Cursors.WaitCursor;
            // Both boxes are passed through HDLPF.IsNumStringMode with bounds 0 and 255 and
            // written back, so the user sees what is sent. Convert.ToByte below throws on text
            // that is empty, not a number, or outside 0..255.
            txtSub.Text = HDLPF.IsNumStringMode(txtSub.Text, 0, 255);
            txtDev.Text = HDLPF.IsNumStringMode(txtDev.Text, 0, 255);
            byte[] arayData = new byte[3];
            // Payload layout mirrors the read reply: [0] enable as 1 or 0, [1] subnet, [2] device;
            // checked with 1 and 20 gives {1, 1, 20}.
            arayData[0] = (byte)(chbBroadcast.Checked ? 1 : 0);
            arayData[1] = Convert.ToByte(txtSub.Text);
            arayData[2] = Convert.ToByte(txtDev.Text);
            if (CsConst.mySends.AddBufToSndList(arayData, 0x3380, SubNetID, DevID, false, true, true, IsWireless, strIP))
                HDLUDP.TimeBetwnNext(20);
            Cursor.Current = Cursors.Default;
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (8) get through; every other key is swallowed.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8);
        }
    }
}
