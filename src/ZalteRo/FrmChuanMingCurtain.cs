/*
 * Edits and tests a curtain motor controller identified by the "subnet-device" prefix of its name.
 * In online mode (MyEditMode 1), Read and Save hand a one-entry request list to a modal download
 * dialog. After a read, showParamInfo copies bits 0 and 1 of oCurtain.arayChuangMingMotelParam[0]
 * into the drag checkbox and the direction radios, and their change handlers write edits back to
 * that byte. The shared isRead flag keeps those handlers quiet during the refresh. The remaining
 * buttons send command codes 0x7034, 0xE3E0, 0xE3E2 and 0x7036 through CsConst.mySends and read
 * replies from CsConst.myReceiveTmp.myRevBuf.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmChuanMingCurtain : Form
    {
        /// <summary>
        /// Curtain whose parameter byte 0 this form shows and edits; its DevicestrIP goes with
        /// every send.
        /// </summary>
        private Curtain oCurtain = null;
        /// <summary>
        /// Full device name; the text before the first backslash must have the form
        /// "subnet-device".
        /// </summary>
        private string MyDevName = null;
        private byte SubNetID;
        private byte DevID;
        /// <summary>
        /// Index written as high and low bytes into the upload/download request.
        /// </summary>
        public int myintDIndex = -1;
        /// <summary>
        /// Device type, checked against the roller-curtain and wireless type lists and also split
        /// into high and low bytes for the request.
        /// </summary>
        private int mywdDeviceType = -1;
        /// <summary>
        /// True only while showParamInfo sets the controls, so the CheckedChanged handlers return
        /// without changing the parameter byte.
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// Only builds the controls; the device fields keep their defaults.
        /// </summary>
        public FrmChuanMingCurtain()
        {
            InitializeComponent();
        }
        public FrmChuanMingCurtain(Curtain oCur, string strName, int intDIndex, int wdDeviceType)
        {
            InitializeComponent();
            MyDevName = strName;
            oCurtain = oCur;
            myintDIndex = intDIndex;
            // For example, "1-25\Curtain" gives "1-25", so SubNetID is 1 and DevID is 25; a
            // missing dash or a number above 255 makes the constructor throw.
            string subnetID_devID = strName.Split('\\')[0].ToString();//获取子网类型ID
            mywdDeviceType = wdDeviceType;
            SubNetID = System.Convert.ToByte(subnetID_devID.Split('-')[0]);
            DevID = System.Convert.ToByte(subnetID_devID.Split('-')[1]);
            tsl3.Text = strName;
            this.Text = strName;
        }
        #region 窗体加载
        /// <summary>
        /// Items 0 to 2 of cbTest are INI texts and items 3 to 103 are "0 %" to "100 %";
        /// btnTest_Click relies on this order. Roller types hide the drag checkbox and show the
        /// five momentary buttons; any other type keeps the checkbox and hides the buttons.
        /// </summary>
        private void FrmChuanMingCurtain_Load(object sender, System.EventArgs e)
        {
            cbTest.Items.Clear();
            cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00036", ""));
            cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00037", ""));
            cbTest.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00038", ""));
            for (int i = 0; i <= 100; i++)
                cbTest.Items.Add(i.ToString() + " %");
            cbTest.SelectedIndex = 0;
            if (CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType))
                chbDrag.Visible = false;
            btnP1.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP2.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP3.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP4.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
            btnP5.Visible = CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(mywdDeviceType);
        }
        #endregion

        /// <summary>
        /// bytTag is 0 from Read and the Shown event, and 1 from Save; it is stored in
        /// CsConst.MyUpload2Down for the dialog. Offline, a read refreshes the controls from memory
        /// and a save does nothing.
        /// </summary>
        private void tslRead_Click(byte bytTag)
        {
            try
            {
                #region 更新显示信息

                if (CsConst.MyEditMode == 1)
                {
                    //先在线读取最新状态，在显示
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    CsConst.MyUPload2DownLists = new System.Collections.Generic.List<byte[]>();//索引
                    string subnetID_devID = MyDevName.Split('\\')[0].ToString();//获取子网类型ID
                    byte mySubNetID = byte.Parse(subnetID_devID.Split('-')[0]);
                    byte myDevID = byte.Parse(subnetID_devID.Split('-')[1]);

                    // Seven bytes: subnet, device, type high, type low, 0, index high, index low;
                    // a type of 600 gives 2 and 88.
                    byte[] mybytSendData = new byte[] { mySubNetID, myDevID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256), (byte)0, (byte)(myintDIndex / 256), (byte)(myintDIndex % 256) };
                    CsConst.MyUPload2DownLists.Add(mybytSendData);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow ofrmDownloadShow = new FrmDownloadShow();

                    #region 下载 上传 验证 都是右上角的关闭
                    // Only a read needs the controls refreshed, and only after the dialog closes,
                    // once the parameters have been filled in.
                    if (bytTag == 0)
                        ofrmDownloadShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    ofrmDownloadShow.ShowDialog();

                    #endregion
                }
                else
                {
                    if (bytTag == 0)
                        UpdateDisplayInformationAccordingly(null, null);
                }
                #endregion
            }
            catch
            {

            }
        }
        /// <summary>
        /// Also restores the cursor set by tslRead_Click. Setting TopMost true and then false
        /// brings this form forward without leaving it always on top.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            showParamInfo();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            TopMost = true;
            WindowState = FormWindowState.Normal;
            BringToFront();
            Activate();
            TopMost = false;
        }
        /// <summary>
        /// Bit 0 of the byte checks chbDrag; bit 1 picks Backwards (1) or Forward (0). For example
        /// 0x03 shows drag enabled and Backwards. isRead is cleared after the try, so it is reset
        /// even when an exception is swallowed.
        /// </summary>
        private void showParamInfo()
        {
            try
            {
                isRead = true;
                if (RENVETOSysPF.GetBit(oCurtain.arayChuangMingMotelParam[0], 0) == 1)
                    chbDrag.Checked = true;
                else
                    chbDrag.Checked = false;

                if (RENVETOSysPF.GetBit(oCurtain.arayChuangMingMotelParam[0], 1) == 1)
                    rb2.Checked = true;
                else
                    rb1.Checked = true;
            }
            catch
            {

            }
            isRead = false;
        }
        private void btnRead_Click(object sender, System.EventArgs e)
        {
            tslRead_Click(0);
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            tslRead_Click(1);
        }

        /// <summary>
        /// Online only: sends 0x7034 with a three-byte payload whose byte 1 is 0x01, then pauses
        /// via TimeBetwnNext(10) when the send reports success.
        /// </summary>
        private void btn1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    byte[] byBuffer = new byte[3];
                    byBuffer[1] = 0x01;
                    if (CsConst.mySends.AddBufToSndList(byBuffer, 0x7034, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same as btn1_Click but byte 1 is 0x02.
        /// </summary>
        private void btn2_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    byte[] byBuffer = new byte[3];
                    byBuffer[1] = 0x02;
                    if (CsConst.mySends.AddBufToSndList(byBuffer, 0x7034, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets byte 2 of the payload to 0x02 instead of byte 1; the button is hidden by the
        /// designer settings.
        /// </summary>
        private void btn3_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    byte[] byBuffer = new byte[3];
                    byBuffer[2] = 0x02;
                    if (CsConst.mySends.AddBufToSndList(byBuffer, 0x7034, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Wired to btn4; sets byte 2 of the 0x7034 payload to 0x04.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    byte[] byBuffer = new byte[3];
                    byBuffer[2] = 0x04;
                    if (CsConst.mySends.AddBufToSndList(byBuffer, 0x7034, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Not limited to online mode. Index 0 to 2 sends 0x01 followed by the index. Higher
        /// indexes send 0x11 followed by the percent parsed from the text; "45 %" becomes "45 ",
        /// which Convert.ToByte parses as 45.
        /// </summary>
        private void btnTest_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                byte[] byBuffer = new byte[2];
                if (cbTest.SelectedIndex > 2)
                {
                    byBuffer[0] = 0x11;
                    string strLen = cbTest.Text;
                    strLen = strLen.Replace("%", "");
                    byBuffer[1] = Convert.ToByte(strLen);

                }
                else
                {
                    byBuffer[0] = 0x01;
                    byBuffer[1] = Convert.ToByte(cbTest.SelectedIndex);
                }
                // The flag arguments here differ from the other sends, and no reply is read.
                CsConst.mySends.AddBufToSndList(byBuffer, 0xE3E0, SubNetID, DevID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP);
            }
            catch
            {

            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// Online only. The first query (0xE3E2, payload 0x11) shows reply byte 26 as a percent
        /// when it is at most 100, or as an INI text for 0xDD or 0xEE; any other value leaves the
        /// label as it was. A failed first query returns before the second one is sent.
        /// </summary>
        private void btnrefence_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    byte[] byBuffer = new byte[1];
                    byBuffer[0] = 0x11;
                    if (CsConst.mySends.AddBufToSndList(byBuffer, 0xE3E2, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf[26] <= 100)
                            lb2Value.Text = CsConst.myReceiveTmp.myRevBuf[26].ToString() + "%";
                        else if (CsConst.myReceiveTmp.myRevBuf[26] == 0xDD)
                            lb2Value.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99905", "");
                        else if (CsConst.myReceiveTmp.myRevBuf[26] == 0xEE)
                            lb2Value.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99906", "");

                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        return;
                    }

                    if (CsConst.mySends.AddBufToSndList(byBuffer, 0x7036, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        // Each length is a big-endian pair; bytes 0x01 and 0x2C give 300(CM).
                        // Bytes 25 and 26 hold the current length, 27 and 28 the open length, and
                        // 29 and 30 the close length.
                        lb1Value.Text = (CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26]) + "(CM)";//当前长度
                        lb3Value.Text = (CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28]) + "(CM)";//开启位置长度
                        lb4Value.Text = (CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30]) + "(CM)";//关闭位置长度

                        HDLUDP.TimeBetwnNext(10);
                    }
                }
            }
            catch
            {

            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Shared by both radios. Unchecking one also raises the event, so the code tests which
        /// radio is checked. The change stays in oCurtain until Save uploads it.
        /// </summary>
        private void rb1_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (rb1.Checked)
                {
                    oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.ClearBit(oCurtain.arayChuangMingMotelParam[0], 1);//正转
                }
                else if (rb2.Checked)
                {
                    oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.SetBit(oCurtain.arayChuangMingMotelParam[0], 1);//反转
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes bit 0 of the parameter byte; like the direction bit, it reaches the device only
        /// on Save.
        /// </summary>
        private void chbDrag_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                if (chbDrag.Checked == true)
                {
                    oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.SetBit(oCurtain.arayChuangMingMotelParam[0], 0);//允许
                }
                else
                {
                    oCurtain.arayChuangMingMotelParam[0] = RENVETOSysPF.ClearBit(oCurtain.arayChuangMingMotelParam[0], 0);//关闭
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads once when the form first appears, so the controls show the device's current
        /// settings.
        /// </summary>
        private void FrmChuanMingCurtain_Shown(object sender, System.EventArgs e)
        {
            tslRead_Click(0);
        }

        /// <summary>
        /// Shared by the five momentary buttons; each button's Tag is the bit set in byte 1 of the
        /// 0x7034 payload, for example Tag "6" (Stop) sets bit 6.
        /// </summary>
        private void btnP1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    byte[] byBuffer = new byte[3];
                    int intTag = Convert.ToInt32((sender as Button).Tag);
                    byBuffer[1] = RENVETOSysPF.SetBit(byBuffer[1], intTag);
                    if (CsConst.mySends.AddBufToSndList(byBuffer, 0x7034, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), oCurtain.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(10);
                    }
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
            catch
            {

            }
        }
    }
}
