/*
 * Walks the user through three ordered steps for a device addressed by SubNetID and DeviceID,
 * sending every request to the IP of oMultiRemoteSender. Start sends two setup payloads with
 * command 56122 and then enables Zeroing. Zeroing reads a value with command 55668 from
 * myRevBuf[25], checks it against the limit in txtZero and writes it back, then enables Load. Load
 * reads the value again, checks that it lies within txtRange1..txtRange2 and sends it with a fixed
 * third byte. The order is enforced only by which buttons are enabled, and all status text comes
 * from the "public" section of CsConst.mstrINIDefault.
 */
using System;

using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmIRCurrent : Form
    {
        /// <summary>
        /// Target device address; it is set only by the three-argument constructor and stays 0
        /// otherwise.
        /// </summary>
        private byte SubNetID;
        private byte DeviceID;

        /// <summary>
        /// Every send below passes this object's DevicestrIP.
        /// </summary>
        private SendIR oMultiRemoteSender = null;

        public FrmIRCurrent()
        {
            InitializeComponent();
        }

        public FrmIRCurrent(byte bytSub, byte bytDev,SendIR temp)
        {
            InitializeComponent();

            SubNetID = bytSub;
            DeviceID = bytDev;
            oMultiRemoteSender = temp;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmIRCurrent_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            
        }

        private void btnEmpty_Click(object sender, EventArgs e)
        {
            txtResult.Text = "";
        }

        /// <summary>
        /// On success Zeroing becomes the only enabled step button. If a send is not accepted,
        /// Start is re-enabled and the method returns, leaving Zeroing and Load disabled.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                txtResult.Text = "";
                btnStart.Enabled = false;
                btnLoad.Enabled = false;
                btnZero.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                // The first payload is three zero bytes and the second is {0x01, 10, 10}. Both are
                // sent with command 56122.
                byte[] B = new byte[3];

                // A true result is taken to mean the send succeeded. The code then waits 20 with
                // TimeBetwnNext before sending the next request.
                if (CsConst.mySends.AddBufToSndList(B, 56122, SubNetID, DeviceID, false, true, true, false,oMultiRemoteSender.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    btnStart.Enabled = true;
                    Cursor.Current = Cursors.Default;
                    return;
                }

                B = new byte[3];
                B[0] = 0x01;
                B[1] = 10;
                B[2] = 10;

                if (CsConst.mySends.AddBufToSndList(B, 56122, SubNetID, DeviceID, false, true, true, false, oMultiRemoteSender.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    btnStart.Enabled = true;
                    Cursor.Current = Cursors.Default; 
                    return;
                }

            }
            catch
            {
            }

            btnZero.Enabled = true;

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// On success Load is enabled. On every failure path, including exceptions, Start is
        /// re-enabled instead so the sequence can restart.
        /// </summary>
        private void btnZero_Click(object sender, EventArgs e)
        {
            try
            {
                txtResult.Text = "";
                Cursor.Current = Cursors.WaitCursor;

                btnZero.Enabled = false;
                btnLoad.Enabled = false;

                Byte bytCurrent = 0; ;
                Byte[] B = new Byte[3];

                txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03730") + "\r\n");
                B[0] = (Byte)0x00;
                B[1] = (Byte)0x00;
                // Command 55668 is sent with no payload. The reading is taken from offset 25 of
                // the reply buffer.
                if (CsConst.mySends.AddBufToSndList(null, 55668, SubNetID, DeviceID, false, true, true, false, oMultiRemoteSender.DevicestrIP))
                {
                    bytCurrent = (Byte)CsConst.myReceiveTmp.myRevBuf[25];
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03732") + bytCurrent.ToString() + "\r\n");
                    HDLUDP.TimeBetwnNext(20);
                   
                }
                else
                {
                    btnStart.Enabled = true;
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03731") + "\r\n");
                    return;
                }


                // The limit is inclusive: with the default 6, a reading of 6 passes and 7 is
                // rejected. Non-numeric text or a value above 255 makes Convert.ToByte throw,
                // which is caught below.
                if (bytCurrent > Convert.ToByte(txtZero.Text))
                {
                    btnStart.Enabled = true;
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03733") + "\r\n");
                    Cursor.Current = Cursors.Default;
                    return;
                }
                txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03734") + "\r\n");
                
                // The accepted reading is written back as {0x00, reading, 0x00}.
                B = new Byte[3];
                B[0] = (Byte)0x00;
                B[1] = (Byte)bytCurrent;


                if (CsConst.mySends.AddBufToSndList(B, 56122, SubNetID, DeviceID, false, true, true, false, oMultiRemoteSender.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03731") + "\r\n");
                    btnStart.Enabled = true;
                    Cursor.Current = Cursors.Default;
                    return;
                }

                txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03735") + "\r\n");
                
                txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03736") + "\r\n");

                // Load becomes available only once the zero reading has passed the limit and been
                // written.
                btnLoad.Enabled = true;
            }
            catch
            {
                btnStart.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Start is re-enabled after success, after a rejected reading and after an exception, so a
        /// new calibration can begin.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                btnStart.Enabled = false;
                btnLoad.Enabled = false;

                Byte bytCurrent = 0; ;
                Byte[] B = new Byte[3];

                if (CsConst.mySends.AddBufToSndList(null, 55668, SubNetID, DeviceID, false, true, true, false, oMultiRemoteSender.DevicestrIP))
                {
                    bytCurrent = (Byte)CsConst.myReceiveTmp.myRevBuf[25];
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03738") + bytCurrent.ToString() + "\r\n");
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    btnStart.Enabled = true;
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03737") + "\r\n");
                    return;
                }

                // Both bounds must parse as bytes; bad text throws and falls through to the empty
                // catch.
                Byte byterang1 = Convert.ToByte(txtRange1.Text);
                Byte byterang2 = Convert.ToByte(txtRange2.Text);

                // Both bounds are inclusive: with the defaults 7 and 25, a reading of 25 is
                // accepted and 26 is rejected.
                if (bytCurrent > byterang2 || bytCurrent < byterang1)
                {
                    btnStart.Enabled = true;
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03737") + "\r\n");
                    Cursor.Current = Cursors.Default;
                    return;
                }

                txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03740") + "\r\n");
              

                // The payload is {0x01, reading, 0x0C}, and the third byte is the constant 0x0C
                // (decimal 12).
                B = new Byte[3];
                B[0] = (Byte)0x01;
                B[1] = (Byte)bytCurrent;
                B[2] = (Byte)0x0C;

                if (CsConst.mySends.AddBufToSndList(B, 56122, SubNetID, DeviceID, false, true, true, false, oMultiRemoteSender.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03742") + "\r\n");
                }
                else
                {
                    txtResult.AppendText(CsConst.mstrINIDefault.IniReadValue("public", "03741") + "\r\n");
                    btnStart.Enabled = true;
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch
            {
            }

            btnStart.Enabled = true;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This button works outside the step order and only shows the current reading. If the send
        /// fails, txtCurrent keeps its old text.
        /// </summary>
        private void btnCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (CsConst.mySends.AddBufToSndList(null, 55668, SubNetID, DeviceID, false, true, true, false, oMultiRemoteSender.DevicestrIP))
                {
                    txtCurrent.Text = CsConst.myReceiveTmp.myRevBuf[25].ToString();
                    HDLUDP.TimeBetwnNext(20);
                }
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }
    }
}
