/*
 * Drives a settings window for one curtain motor, whose device is addressed by a subnet and device
 * ID parsed from the name passed in. When the form is shown, it either reads the device's stored
 * data through FrmDownloadShow or, once that data is in memory, copies the Curtain values into the
 * controls. In edit mode 1 the buttons send command frames through CsConst.mySends. The setup
 * steps also poll UDPReceive.receiveQueueForCurtain for a matching reply, sending up to seven
 * times. Setup runs in order: Start first, then the open and off ends in either order, with
 * isSetupEnd counting begun ends and setIniEnable resetting the buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmRollerCuatain : Form
    {
        #region the fun of the command

        /// <summary>
        /// Wireless settings control, created only for device types in
        /// NormalMotorCurtainSpecialDeviceType5301 while in edit mode 1; it is rebuilt on every
        /// refresh of the form.
        /// </summary>
        private RFInfomation RFInfo;

        /// <summary>
        /// In-memory data for this curtain. Every handler reads DevicestrIP from it, and the
        /// motor-direction radio buttons write bytInvert into it. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private Curtain oCurtain = null;
        /// <summary>
        /// Full device name as passed in; its part before the first backslash must look like
        /// "subnet-device", which both the constructor and tsbDown_Click parse.
        /// </summary>
        private String MyDevName = null;
        /// <summary>
        /// Channel index for this curtain. It is split into high and low bytes for the download
        /// request, for example 3 becomes 0 and 3.
        /// </summary>
        public int myintDIndex = -1;
        /// <summary>
        /// Device type code. It selects command variants through the CurtainDeviceType and wireless
        /// type lists, and is split into two bytes for the download request.
        /// </summary>
        private int mywdDeviceType = -1;
        /// <summary>
        /// Address bytes used in every frame sent from this form and matched against bytes 17 and
        /// 18 of each reply. They stay 0 unless the four-argument constructor parses them.
        /// </summary>
        private byte SubNetID = 0;
        private byte DevID = 0;
        /// <summary>
        /// Builds only the controls; no device is bound, so oCurtain stays null and both address
        /// bytes stay 0.
        /// </summary>
        public FrmRollerCuatain()
        {

            InitializeComponent();
        }
        /// <summary>
        /// Binds the form to one curtain. The name is cut at the first backslash and split on '-',
        /// so "1-23\Curtain" gives SubNetID 1 and DevID 23. A part that is not a number from 0 to
        /// 255 makes Convert.ToByte throw, and nothing here catches it.
        /// </summary>
        public FrmRollerCuatain(Curtain oCur, String strName, int intDIndex, int wdDeviceType)
        {
            InitializeComponent();
            this.MyDevName = strName;
            this.oCurtain = oCur;
            this.myintDIndex = intDIndex;
            String strTmp = strName.Split('\\')[0].ToString();
            mywdDeviceType = wdDeviceType;
            this.SubNetID = Convert.ToByte(strTmp.Split('-')[0]);
            this.DevID = Convert.ToByte(strTmp.Split('-')[1]);
            tsl3.Text = strName;
            this.Text = strName;
            // Runs after the title and status label are set, and applies the display texts to the
            // form's controls before it is first shown.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// Fills both drop-downs with texts read from the default INI file, then hides the wireless
        /// panel and the test group when not in edit mode 1. Any exception is swallowed, leaving
        /// the lists as far as they got.
        /// </summary>
        private void 
            FrmRollerCuatain_Load(object sender, EventArgs e)
        {
            try
            {
                cbMomentary.Items.Clear();
                cbMomentary.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public",  "99903", ""));
                cbMomentary.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99904", ""));
                cbMomentary.SelectedIndex = 0;
                cbTest.Items.Clear();
                cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
                cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
                cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
                // cbTest holds three text entries followed by "1 %" to "100 %", so list index 3
                // means 1 percent and index 102 means 100 percent; btnTest_Click relies on this
                // layout.
                for (int i = 1; i <= 100; i++)
                    cbTest.Items.Add(i.ToString() + " %");
                cbTest.SelectedIndex = 0;

                // Mode 0 has no live device to test or configure wirelessly, so those controls are
                // hidden; the setup buttons stay visible but their handlers do nothing outside
                // mode 1.
                if(CsConst.MyEditMode == 0)
                {
                    pnlWireless.Visible = false;
                    grpTest.Visible = false;
                    grpTest.Visible = false;


                }

            }
            catch { }


        }
        /// <summary>
        /// Uses tag 1, the same path as tmUpload_Click; unlike tag 0, it does not refresh the form
        /// when the dialog closes.
        /// </summary>
        private void btnSaveOther_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }
        /// <summary>
        /// Starts a transfer for this single device. Tag 0 is the read path used by tmRead_Click
        /// and the Shown event; tag 1 is used by btnSaveOther_Click and tmUpload_Click. Outside
        /// edit mode 1, no dialog opens, and only tag 0 does anything: it reloads the controls from
        /// memory.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1) //编辑模式下
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The shared list and CsConst.MyUpload2Down are set before FrmDownloadShow is
                    // created without arguments, so they are the only inputs this method hands to
                    // it. The list is replaced, so it holds only this device.
                    CsConst.MyUPload2DownLists = new List<byte[]>();

                    // Parses the same name the constructor parsed, with byte.Parse, which gives
                    // the values already held in SubNetID and DevID.
                    String strTmp = MyDevName.Split('\\')[0].ToString();

                    byte bySubID = byte.Parse(strTmp.Split('-')[0]);
                    byte byDevID = byte.Parse(strTmp.Split('-')[1]);


                    // Seven bytes: subnet, device, device type high and low, a zero, and index
                    // high and low. For example, device type 700 with index 2 gives 2, 188, 0, 0,
                    // 2 after the two address bytes.
                    byte[] bytadd = new byte[] { bySubID, byDevID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256), 0, (byte)(myintDIndex / 256), (byte)(myintDIndex % 256) };
                    CsConst.MyUPload2DownLists.Add(bytadd);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow oFrmDown = new FrmDownloadShow();
                    // Only a read refreshes the form, and the handler is attached before
                    // ShowDialog so that it runs when the modal dialog starts closing.
                    if (bytTag == 0)
                        oFrmDown.FormClosing += UpdateDisplayInformationAccordingly;
                    oFrmDown.ShowDialog();



                }
                else
                {
                    // With no device connection, a read just redisplays what is already held in
                    // oCurtain.
                    if (bytTag == 0)
                        UpdateDisplayInformationAccordingly(null, null);
                }


            }
            catch { }
            

        }

		/// <summary>
		/// Its signature matches FormClosingEventHandler so it can be attached to the download
		/// dialog, but it ignores both arguments, which is why tsbDown_Click can call it with
		/// nulls.
		/// </summary>
		private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
		{ 
			// Reloads the controls from oCurtain, then restores the normal cursor set by
			// tsbDown_Click.
			LoadBasicInformationToForm();
			Cursor.Current = Cursors.Default;

			//窗体显示最上层
			this.TopMost = true;
			// Briefly setting TopMost and then clearing it raises this window above others after
			// the modal dialog closes, without leaving it pinned on top.
			this.WindowState = FormWindowState.Normal;
			this.BringToFront();
			this.Activate();
			this.TopMost = false;
        }

        /// <summary>
        /// Copies the direction flag into the radio buttons and, for wireless-capable types in edit
        /// mode 1, rebuilds the wireless panel. Any exception is swallowed.
        /// </summary>
        private void LoadBasicInformationToForm()
        {
            try
            {
                // bytInvert 0 selects Forward and any other value selects Backwards. Checking a
                // button raises rb1_CheckedChanged, which writes a Tag value back into bytInvert.
                if (oCurtain.bytInvert == 0)
                {
                    rb1.Checked = true;
                }
                else
                {
                    rb2.Checked = true;
                }

                if (CurtainDeviceType.NormalMotorCurtainSpecialDeviceType5301.Contains(mywdDeviceType))
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        // Clearing first keeps repeated refreshes from stacking several
                        // RFInfomation controls in the panel.
                        pnlWireless.Controls.Clear();
                        RFInfo = new RFInfomation(SubNetID, DevID,
                            oCurtain.DevicestrIP);
                        pnlWireless.Controls.Add(RFInfo);
                        RFInfo.Dock = DockStyle.Fill;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 当窗体第一次打开的时候，检查字典里是否有数据。
        /// 如果没有，则向设备发送数据，将设备存储的数据下载到字典里
        /// </summary>
        private void FrmRollerCuatain_Shown(object sender, EventArgs e)
        {
            // Flag 0 false means this curtain's data has not been read into memory yet, so the
            // form starts a read; that read refreshes the controls when its dialog closes.
            if (oCurtain.MyRead2UpFlags[0] == false)
            {
                tsbDown_Click(0);
            }
            else
            {
                LoadBasicInformationToForm();
            }

        }
        /// <summary>
        /// Queries the curtain once and shows the reply byte at offset 26 in lbPercent. Values 0 to
        /// 100 are shown as a percentage, 0xDD and 0xEE show INI texts, and any other value leaves
        /// the label unchanged.
        /// </summary>
        private void btnrefence_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] bytCMD = new byte[] { 0x11 };
                    // Unlike the other sends here, this passes true in the seventh argument and
                    // uses the wireless type list. The result is read from CsConst.myReceiveTmp
                    // only when the call returns true.
                    if (CsConst.mySends.AddBufToSndList(bytCMD, 58338, SubNetID,
                       DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf[26] <= 100)
                            lbPercent.Text = CsConst.myReceiveTmp.myRevBuf[26].ToString() + "%";
                        else if (CsConst.myReceiveTmp.myRevBuf[26] == 0xDD)
                            lbPercent.Text = CsConst.mstrINIDefault.IniReadValue("Public",
                                "99905", "");
                        else if (CsConst.myReceiveTmp.myRevBuf[26] == 0xEE)
                            lbPercent.Text = CsConst.mstrINIDefault.IniReadValue("Public",
                                "99906", "");
                    }
                }
            }
            catch { }
            // Placed after the catch, so the cursor is restored even when the send or the buffer
            // read throws.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends one test command and does not wait for a reply.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] bytCMD = new byte[2];
                    // Percentage entries start at index 3, so subtracting 2 would map index 3 to 1
                    // and index 102 to 100. For example, "50 %" is index 52 and sends 0x11, 50.
                    if (cbTest.SelectedIndex > 2)
                    {
                        bytCMD[0] = 0x11;
                        bytCMD[1] = Convert.ToByte(cbTest.SelectedIndex - 2);
                    }
                    else
                    {
                        // The three text entries send 0x01 followed by their index, 0 to 2.
                        bytCMD[0] = 0x01;
                        bytCMD[1] = Convert.ToByte(cbTest.SelectedIndex);
                    }

                    CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                       DevID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP);

                }
            }
            catch { }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Counts how many ends of the travel range have been begun since Start reset it to 0.
        /// btnOpen_Click and btnOff_Click each add 1, and the two Sure handlers finish setup only
        /// when it reaches 2.
        /// </summary>
        int isSetupEnd = 0;
        /// <summary>
        /// After a warning box whose default button is Cancel, this starts setup mode and enables
        /// the open, off and momentary controls. For 716 types it first waits for the device to
        /// echo the command.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)

                {
                    DialogResult oMsg = MessageBox.Show(
                        CsConst.mstrINIDefault.IniReadValue("Public", "99785", ""),
                        CsConst.mstrINIDefault.IniReadValue("Public", "99784", ""),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2);
                    if (oMsg == System.Windows.Forms.DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        isSetupEnd = 0;
                        byte[] bytCMD;

                        if (CurtainDeviceType.NormalMotorCurtainSpecialDeviceType716.Contains(mywdDeviceType))
                        {
                            // The reply must carry the same three bytes at offsets 25 to 27, which
                            // tells this start apart from the finish command 0x11, 0xEE, 0x02.
                            bytCMD = new byte[] { 0x11, 0xEE, 0x01 };
                            DateTime dtBegin;
                            DateTime dtCurtTime;
                            bool IsGetSure = false;

                            int numTimes = 0;
                        // Each pass sends the frame again and restarts the timer. Once
                        // RENVETOSysPF.Compare of now against dtBegin exceeds 1000, numTimes 0 to
                        // 5 each trigger a resend, and the timeout at 6 breaks out, so the frame
                        // goes out at most seven times.
                        ReSend:
                            dtBegin = System.DateTime.Now;
                            dtCurtTime = System.DateTime.Now;
                            CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                          DevID, false, false, false, false, oCurtain.DevicestrIP);
                            while (IsGetSure == false)
                            {
                                byte[] arayTmp = null;
                                //接收反馈
                                if (UDPReceive.receiveQueueForCurtain.Count > 0)
                                    arayTmp = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;
                                // A match needs this device's address at bytes 17 and 18 and reply
                                // command bytes 0xE3, 0xE1 at 21 and 22, one above the 58336
                                // (0xE3E0) that was sent. Packets that do not match are dequeued
                                // and dropped.
                                if (arayTmp !=
                                    null
                                    && arayTmp[17] == SubNetID & arayTmp[18] == DevID
                                     && arayTmp[21] == 0xE3 && arayTmp[22] == 0xE1
                                     && arayTmp[25] == 0x11 && arayTmp[26] == 0xEE && arayTmp[27] == 0x01)
                                { IsGetSure = true; }
                                dtCurtTime = System.DateTime.Now;
                                if (RENVETOSysPF.Compare(dtCurtTime, dtBegin) > 1000)
                                {
                                    if (numTimes > 5)
                                    {
                                        break;
                                    }
                                    numTimes++;
                                    goto ReSend;
                                }
                                // This pause between polls runs on the UI thread, so the form does
                                // not respond until a reply arrives or the retries run out.
                                HDLUDP.TimeBetwnNext(20);
                            }
                            if (IsGetSure)
                            {
                                btnOpen.Enabled = true;
                                btnOff.Enabled = true;
                                cbMomentary.Enabled = true;
                                btnMomentary.Enabled = true;
                                btnStart.Enabled = false;
                            }
                            else
                            {

                                System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99576", ""), "",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1);
                            }


                        }
                        else
                        {
                            // Other types get the two-byte start command with no reply awaited,
                            // and the buttons are enabled at once.
                            bytCMD = new byte[] { 0x11, 0xEE };

                            CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                               DevID, false, false, false, false, oCurtain.DevicestrIP);
                            btnOpen.Enabled = true;
                            btnOff.Enabled = true;
                            cbMomentary.Enabled = true;
                            btnMomentary.Enabled = true;
                            btnStart.Enabled = false;
                        }
                    }

                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Begins the open-end step. It counts the end in isSetupEnd and disables btnOff so the
        /// other end cannot begin at the same time. It then waits, as btnStart_Click does, for the
        /// device to echo 0x01, 0x01 at offsets 25 and 26.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {

                if (CsConst.MyEditMode == 1)

                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Counted before the reply is known, so a failed attempt still leaves the
                    // count raised until Start sets it back to 0.
                    isSetupEnd += 1;
                    btnOff.Enabled = false;
                    byte[] bytCMD = new byte[2];
                    bool IsGetSure = false;
                    bytCMD[0] = 0x01;
                    bytCMD[1] = 0x01;

                    //单片机反馈的最大时间
                    DateTime dtBegin;
                    DateTime dtCurtTime;
                    int numTimes = 0;
                    ReSend:
                    dtBegin = System.DateTime.Now;
                    dtCurtTime = System.DateTime.Now;

                    CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                   DevID, false, false, false, false, oCurtain.DevicestrIP);
                    while (IsGetSure == false)
                    {
                        byte[] arayTmp = null;
                        //接收反馈
                        if (UDPReceive.receiveQueueForCurtain.Count > 0)
                            arayTmp = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;
                        // Same matching rule as the start reply: address at 17 and 18, 0xE3 0xE1
                        // at 21 and 22, then the two sent bytes echoed at 25 and 26. Unmatched
                        // packets are discarded.
                        if (arayTmp !=
                            null
                            && arayTmp[17] == SubNetID & arayTmp[18] == DevID
                            && arayTmp[21] == 0xE3 && arayTmp[22] == 0xE1 && arayTmp[25] == 0x01
                            && arayTmp[26] == 0x01)
                        { IsGetSure = true; }
                        dtCurtTime = System.DateTime.Now;
                        if (RENVETOSysPF.Compare(dtCurtTime, dtBegin) > 1000)
                        {
                            if (numTimes > 5)
                            {
                                break;
                            }
                            numTimes++;
                            goto ReSend;
                        }
                    }
                    if (IsGetSure)
                    {
                        // Only now can the position be confirmed, so Sure becomes available while
                        // Begin stays off.
                        btnOpen.Enabled = false;
                        btnSopen.Enabled = true;
                    }

                    else
                    {

                        System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99575", ""), "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                        // A missing reply abandons the whole sequence, returning every setup
                        // button to the state before Start.
                        setIniEnable();
                    }


                }
            }
            catch { }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Resets the setup controls to their starting state, where only Start is enabled. It is
        /// called after every failure and after a finished sequence.
        /// </summary>
        private void setIniEnable()
        {
            btnStart.Enabled = true;
            btnOpen.Enabled = false;
            btnOff.Enabled = false;
            btnSOff.Enabled = false;
            btnSopen.Enabled = false;
            cbMomentary.Enabled = false;
            btnMomentary.Enabled = false;
        }
        /// <summary>
        /// Confirms the open position by sending 0x03 as command 0x1F0C. It then waits for a 0x1F
        /// 0x0D reply that echoes 0x03 at offset 26. If both ends have now been begun, it ends
        /// setup mode; otherwise it lets the off end begin.
        /// </summary>
        private void btnSopen_Click(object sender, EventArgs e)
        {
            try
            {

                if (CsConst.MyEditMode == 1)

                {
                    Cursor.Current = Cursors.WaitCursor;
                    bool IsGetSure = false;
                    byte[] bytCMD = new byte[1];
                    bytCMD[0] = 0x03;

                    //单片机反馈的最大时间
                    DateTime dtBegin;
                    DateTime dtCurtTime;
                    int numTimes = 0;
                ReSend:
                    dtBegin = System.DateTime.Now;
                    dtCurtTime = System.DateTime.Now;

                    CsConst.mySends.AddBufToSndList(bytCMD, 0x1F0C, SubNetID,
                   DevID, false, false, false, false, oCurtain.DevicestrIP);
                    while (IsGetSure == false)
                    {
                        byte[] arayTmp = null;
                        //接收反馈
                        if (UDPReceive.receiveQueueForCurtain.Count > 0)
                            arayTmp = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;
                        // Byte 25 is not checked for this reply type; only the address, the reply
                        // command 0x1F 0x0D and the echoed 0x03 at offset 26 are.
                        if (arayTmp !=
                            null
                            && arayTmp[17] == SubNetID
                            && arayTmp[18] == DevID
                            && arayTmp[21] == 0x1f && arayTmp[22] == 0x0d
                            && arayTmp[26] == 0x03)
                        {
                            IsGetSure = true;
                        }
                        dtCurtTime = System.DateTime.Now;
                        if (RENVETOSysPF.Compare(dtCurtTime, dtBegin) > 1000)
                        {
                            if (numTimes > 5)
                            {
                                break;
                            }
                            numTimes++;
                            goto ReSend;
                        }
                    }
                    if (IsGetSure == true)
                    {
                        btnSopen.Enabled = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99575", ""), "",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning,
                   MessageBoxDefaultButton.Button1);
                        // The return skips the cursor reset at the end of the method, so the
                        // cursor is restored here first.
                        setIniEnable();
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // A count of 2 means Begin open and Begin off have both been pressed since
                    // Start. Pressing Begin open then Sure leaves it at 1, which enables btnOff
                    // below.
                    if (isSetupEnd == 2)
                    {
                        if (CurtainDeviceType.NormalMotorCurtainSpecialDeviceType716.Contains(mywdDeviceType))
                        {
                            // The finish command differs from the start command only in its third
                            // byte, 0x02. The reply must echo all three bytes, and the same
                            // seven-send limit applies.
                            bytCMD = new byte[] { 0x11, 0xEE, 0x02 };
                            numTimes = 0;
                            bool IsGetSure1 = false;
                            ReSend1:
                            dtBegin = System.DateTime.Now;
                            dtCurtTime = System.DateTime.Now;
                            CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                          DevID, false, false, false, false, oCurtain.DevicestrIP);
                            while (IsGetSure1 == false)
                            {
                                byte[] arayTmp = null;
                                //接收反馈
                                if (UDPReceive.receiveQueueForCurtain.Count > 0)
                                    arayTmp = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;
                                if (arayTmp !=
                                    null
                                    && arayTmp[17] == SubNetID
                                     & arayTmp[18] == DevID
                                     && arayTmp[21] == 0xE3 && arayTmp[22] == 0xE1
                                     && arayTmp[25] == 0x11 && arayTmp[26] == 0xEE
                                     && arayTmp[27] == 0x02)
                                {
                                    IsGetSure1 = true;
                                }
                                dtCurtTime = System.DateTime.Now;
                                if (RENVETOSysPF.Compare(dtCurtTime, dtBegin) > 1000)
                                {
                                    if (numTimes > 5)
                                    {
                                        break;
                                    }
                                    numTimes++;
                                    goto ReSend1;
                                }
                            }
                            // Setup ends either way; a missing reply only adds the 99574 warning.
                            if (IsGetSure1 == true)
                            {
                                setIniEnable();

                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99574", ""), "",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning,
                               MessageBoxDefaultButton.Button1);
                                setIniEnable();
                            }

                        }
                        else
                        {
                            // For other types, the same two bytes used to start setup are sent
                            // again to end it, without waiting for a reply.
                            bytCMD = new byte[] { 0x11, 0xEE };
                            CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                               DevID, false, false, false, false, oCurtain.DevicestrIP);
                            setIniEnable();
                        }

                    }
                    else
                    {
                        btnOff.Enabled = true;
                    }

                }
            }
            catch { }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Begins the off-end step. It mirrors btnOpen_Click with command 0x01, 0x02, but disables
        /// both Begin buttons while it waits for the echo.
        /// </summary>
        private void btnOff_Click(object sender, EventArgs e)
        {
            try
            {

                if (CsConst.MyEditMode == 1)

                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Shares the counter with btnOpen_Click, so doing the off end first and the
                    // open end second also reaches 2.
                    isSetupEnd += 1;
                    btnOff.Enabled = false;
                    btnOpen.Enabled = false;
                    byte[] bytCMD = new byte[2];
                    bool IsGetSure = false;
                    bytCMD[0] = 0x01;
                    bytCMD[1] = 0x02;
                    //单片机反馈的最大时间
                    DateTime dtBegin;
                    DateTime dtCurtTime;
                    int numTimes = 0;
                ReSend:
                    dtBegin = System.DateTime.Now;
                    dtCurtTime = System.DateTime.Now;
                    CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                   DevID, false, false, false, false, oCurtain.DevicestrIP);

                    while (IsGetSure == false)
                    {
                        //接收反馈
                         byte[] arayTmp = null;
                        if (UDPReceive.receiveQueueForCurtain.Count > 0)
                             arayTmp = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;
                        // Matches the echo of 0x01, 0x02 from this device, using the same reply
                        // command bytes 0xE3 0xE1 as the open step.
                        if (arayTmp !=
                            null
                            && arayTmp[17] == SubNetID & arayTmp[18] == DevID
                             && arayTmp[21] == 0xE3 && arayTmp[22] == 0xE1
                             && arayTmp[25] == 0x01 && arayTmp[26] == 0x02)
                        {
                            IsGetSure = true;
                        }
                        dtCurtTime = System.DateTime.Now;
                        if (RENVETOSysPF.Compare(dtCurtTime, dtBegin) > 1000)
                        {
                            if (numTimes > 5)
                            {
                                break;
                            }
                            numTimes++;
                            goto ReSend;
                        }
                    }


                    if (IsGetSure == true)
                    {
                        btnOff.Enabled = false;
                        btnSOff.Enabled = true;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99575", ""), "",
                 MessageBoxButtons.OK, MessageBoxIcon.Warning,
                 MessageBoxDefaultButton.Button1);
                        setIniEnable();

                    }


                }
            }
            catch { }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Confirms the off position with 0x02 as command 0x1F0C, the same command that confirms
        /// the open position with 0x03. It ends setup mode when both ends have been begun, or
        /// otherwise re-enables Begin open.
        /// </summary>
        private void btnSOff_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    bool IsGetSure = false;
                    byte[] bytCMD = new byte[1];
                    bytCMD[0] = 0x02;

                    //单片机反馈的最大时间
                    DateTime dtBegin;
                    DateTime dtCurtTime;
                    int numTimes = 0;
                ReSend:
                    dtBegin = System.DateTime.Now;
                    dtCurtTime = System.DateTime.Now;

                    CsConst.mySends.AddBufToSndList(bytCMD, 0x1F0C, SubNetID,
                   DevID, false, false, false, false, oCurtain.DevicestrIP);
                    while (IsGetSure == false)
                    {
                        byte[] arayTmp = null;
                        //接收反馈
                        if (UDPReceive.receiveQueueForCurtain.Count > 0)
                            arayTmp = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;
                        
                        // The reply is told apart from the open confirmation only by byte 26,
                        // which must be 0x02 here.
                        if (arayTmp !=
                           null
                           && arayTmp[17] == SubNetID
                           && arayTmp[18] == DevID
                           && arayTmp[21] == 0x1f
                           && arayTmp[22] == 0x0d
                           && arayTmp[26] == 0x02)
                        {
                            IsGetSure = true;
                        }
                        dtCurtTime = System.DateTime.Now;
                        if (RENVETOSysPF.Compare(dtCurtTime, dtBegin) > 1000)
                        {
                            if (numTimes > 5)
                            {
                                break;
                            }
                            numTimes++;
                            goto ReSend;
                        }
                    }
                    if (IsGetSure == true)
                    {

                        btnSopen.Enabled = false;

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99575", ""), "",
                   MessageBoxButtons.OK, MessageBoxIcon.Warning,
                   MessageBoxDefaultButton.Button1);
                        setIniEnable();
                        // The early return skips the final cursor reset, so it is done before
                        // leaving.
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // With the count at 1, only the off end has been done, so Begin open is
                    // enabled next; at 2, setup is finished here as in btnSopen_Click.
                    if (isSetupEnd == 2)
                    {
                        if (CurtainDeviceType.NormalMotorCurtainSpecialDeviceType716.Contains(mywdDeviceType))
                        {

                            bytCMD = new byte[] { 0x11, 0xEE, 0x02 };


                            numTimes = 0;
                            bool IsGetSure1 = false;
                        ReSend1:
                            dtBegin = System.DateTime.Now;
                            dtCurtTime = System.DateTime.Now;
                            CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                          DevID, false, false, false, false, oCurtain.DevicestrIP);
                            while (IsGetSure1 == false)
                            {
                                
                                byte[] arayTmp = null;
                                //接收反馈
                                if (UDPReceive.receiveQueueForCurtain.Count > 0)
                                    arayTmp = UDPReceive.receiveQueueForCurtain.Dequeue().arayTmp;

                                if (arayTmp !=
                                    null
                                    && arayTmp[17] == SubNetID
                                     & arayTmp[18] == DevID
                                     && arayTmp[21] == 0xE3 && arayTmp[22] == 0xE1
                                     && arayTmp[25] == 0x11 && arayTmp[26] == 0xEE
                                     && arayTmp[27] == 0x02)
                                {
                                    IsGetSure1 = true;
                                }
                                dtCurtTime = System.DateTime.Now;
                                if (RENVETOSysPF.Compare(dtCurtTime, dtBegin) > 1000)
                                {
                                    if (numTimes > 5)
                                    {
                                        break;
                                    }
                                    numTimes++;
                                    goto ReSend1;
                                }
                            }
                            if (IsGetSure1 == true)
                            {
                                setIniEnable();
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99574", ""), "",
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button1);
                                setIniEnable();
                            }

                        }
                        else
                        {
                            bytCMD = new byte[] { 0x11, 0xEE };
                            CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                               DevID, false, false, false, false, oCurtain.DevicestrIP);
                            setIniEnable();
                        }

                    }
                    else
                    {
                        btnOpen.Enabled = true;
                    }

                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Sends 0x21 followed by the selected item's position counted from 1, so the first entry
        /// sends 1 and the second sends 2. No reply is awaited.
        /// </summary>
        private void btnMomentary_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    byte[] bytCMD = new byte[] { 0x21, Convert.ToByte(cbMomentary.SelectedIndex + 1) };
                    CsConst.mySends.AddBufToSndList(bytCMD, 58336, SubNetID,
                       DevID, false, false, false, false, oCurtain.DevicestrIP);

                }
            }
            catch { }
        }
        //从处理器中下载
        private void tmRead_Click(object sender, EventArgs e)
        {
            // Tag 0 rereads the device and refreshes the form when the download dialog closes.
            tsbDown_Click(0);
        }
        //从电脑中重新载入到处理器
        private void tmUpload_Click(object sender, EventArgs e)
        {
            // Tag 1 takes the same path as btnSaveOther_Click.
            tsbDown_Click(1);

        }
        #endregion

        /// <summary>
        /// Both direction buttons share this handler. It does not look at Checked, so it writes the
        /// Tag of whichever button raised the event, "0" for Forward and "1" for Backwards, into
        /// bytInvert. The change stays in memory until it is sent with tag 1.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no curtain bound, the change is ignored instead of throwing on a null
                // reference.
                if (oCurtain == null)
                    return;

                byte b = byte.Parse((sender as RadioButton).Tag.ToString());
                oCurtain.bytInvert = b;

            }
            catch { }
        }

        /// <summary>
        /// Repeats the percent query; btnrefence_Click does not read its arguments, so nulls are
        /// passed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            btnrefence_Click(null, null);
        }

    }
}
