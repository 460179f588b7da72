/*
 * Edits one sensor device's channel table in a form with two tabs. The first tab lists each
 * channel's register state, remark, alarm and push settings, and lets a code be registered onto a
 * channel or deleted from it. The second tab shows the control targets of one chosen channel,
 * twenty at a time. Reads and writes both go through tsbDown_Click, which queues one request and
 * runs FrmDownloadShow modally; after a read, UpdateDisplayInformationAccordingly refills the
 * visible tab from the cached ThirdSensor data. Register queries and deletions instead send single
 * commands through CsConst.mySends and read the reply from CsConst.myReceiveTmp. While the form
 * fills its own controls, isRead stays true so that change handlers neither write to the model nor
 * start another read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class FrmThirdSensor : Form
    {
        /// <summary>
        /// Subnet part of the device address, parsed from the name in the constructor; every
        /// command sent from this form targets SubNetID and DevID.
        /// </summary>
        private byte SubNetID = 0;

        private byte DevID = 0;

        /// <summary>
        /// Cached device data shared with the download dialog: myChannel holds one ChannelInfo per
        /// channel, and MyRead2UpFlags records which pages have been read.
        /// </summary>
        private ThirdSensor mySensor = null;

        private string myDevName = null;

        /// <summary>
        /// Sent as two bytes (high, low) in every read or write request built by tsbDown_Click and
        /// btnDeleteAll_Click.
        /// </summary>
        public int mintIDIndex = 0; // 初使时从1開始。由于有些设备在屏上的ID和软件內部的ID需进入对应

        private int MyintDeviceType = 0; // 设备类型号

        /// <summary>
        /// Set to 1 or 2 by the tab handlers. It indexes MyRead2UpFlags as MyActivePage - 1 and is
        /// sent as the page byte of a request, so it must be set before the first tsbDown_Click.
        /// </summary>
        private int MyActivePage = 0; // 当前激活的显示页号

        /// <summary>
        /// 判断是否为读 
        /// </summary>
        private bool isRead = false;


        /// <summary>
        /// Floating editor for the alarm column (index 4). It is added to the grid's own controls
        /// and shown over the clicked cell rather than being a grid column.
        /// </summary>
        private ComboBox cbAlarm = new ComboBox();

        /// <summary>
        /// Row last clicked in dgvChannel; showBasicInfo reselects it after a refill and
        /// cbAlarm_SelectedIndexChanged writes into it.
        /// </summary>
        int SelectIndex = 0;



        /// <summary>
        /// Replaced in the constructor by a view built with the device type and MaxCount, so the
        /// default instance only serves the parameterless constructor.
        /// </summary>
        TargetsView myTagetsView = new TargetsView();
        /// <summary>
        /// Number of target slots per radio button block: rb1 to rb4 cover slots 0-19, 20-39, 40-59
        /// and 60-79 of a channel's TargetList.
        /// </summary>
        int MaxCount = 20;

        /// <summary>
        /// Remembers the cbTarget selection so that showTargetsInfo can restore it after rebuilding
        /// the combo's items.
        /// </summary>
        int CurSelectChannelIndex = 0;
        /// <summary>
        /// 变量作为判断选择哪个单选按键加载数据 解决数据重复加载
        /// </summary>
        bool isLoad = false;

        /// <summary>
        /// Only builds the controls; the handlers expect mySensor, which this constructor leaves
        /// null.
        /// </summary>
        public FrmThirdSensor()
        {
            InitializeComponent();

        }




        /// <summary>
        /// strName must start with "subnet-device" before its first backslash. For example,
        /// "1-25\abc" gives "1-25", so SubNetID is 1 and DevID is 25. A part that is not a number
        /// from 0 to 255 makes Convert.ToByte throw out of the constructor.
        /// </summary>
        public FrmThirdSensor(ThirdSensor sensor, String strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();

            this.mySensor = sensor;
            this.myDevName = strName;
            this.MyintDeviceType = intDeviceType;
            this.mintIDIndex = intDIndex; // 初使时从1開始。由于有些设备在屏上的ID和软件內部的ID需进入对应

            String strNetID = strName.Split('\\')[0].ToString();

            this.SubNetID = Convert.ToByte(strNetID.Split('-')[0]);

            this.DevID = Convert.ToByte(strNetID.Split('-')[1]);

            this.tsl31.Text = strName;
            this.Text = strName;

            // The item order matters: CellValueChanged and btnSave_Click store AlarmEnable as 255
            // times the caption's index, so item 0 stands for 0 and item 1 for 255.
            this.cbAlarm.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99816", "")); //启用
            this.cbAlarm.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99817", "")); // "禁用"
            this.cbAlarm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAlarm.SelectedIndexChanged += new System.EventHandler(this.cbAlarm_SelectedIndexChanged);
            // Being a child of the grid lets the combo be placed over a cell. For the same reason
            // dgvChannel_Scroll hides it, because it does not move with the rows.
            this.dgvChannel.Controls.Add(this.cbAlarm);


            // The view is sized for MaxCount rows, which is the number of slots showTargetsInfo
            // loads for one radio block.
            myTagetsView = new TargetsView(MyintDeviceType, MaxCount);
            myTagetsView.setInsertVisble(false);
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);

            // Start with the floating editors hidden; they are shown only for a clicked,
            // registered row.
            setAllVisible(false);

        }

        /// <summary>
        /// Hides or shows both floating editors together: the alarm combo on the first tab and the
        /// target view's editing controls on the second.
        /// </summary>
        void setAllVisible(bool TF)
        {
            cbAlarm.Visible = TF;
            myTagetsView.setAllControlVisible(TF);
        }




        /// <summary>
        /// Copies the chosen caption into the alarm cell of SelectIndex. This runs only while the
        /// combo is visible, so index changes made while it is hidden leave the grid alone.
        /// </summary>
        private void cbAlarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Nothing to write into when the grid is empty.
                if (!(dgvChannel.RowCount > 0)) return;
                if (SelectIndex < 0) return;
                if (cbAlarm.Visible == true)
                {
                    dgvChannel[4, SelectIndex].Value = cbAlarm.Text;
                }
            }

            catch { }

        }


        private void FrmThirdSensor_Load(object sender, EventArgs e)
        {

            try
            {
                // Setting cbTarget.SelectedIndex and rb1.Checked below raises their change
                // handlers, and isRead makes those handlers return before starting a device read.
                isRead = true;//做防止下面单选按钮的时间冲突
                #region 十路控制目标显示

                this.cbTarget.Items.Clear();
                // These are placeholder items "1-" to "32-"; showTargetsInfo replaces them with
                // items that carry each channel's remark.
                for (int i = 1; i <= 32; i++)
                {
                    this.cbTarget.Items.Add(i.ToString() + "-");
                }
                this.cbTarget.SelectedIndex = 0;
                rb1.Checked = true;
                #endregion

                // In view-only mode (MyEditMode 0) no codes can be registered, so the whole
                // register group is hidden.
                if (CsConst.MyEditMode == 0)
                {
                    this.grpRegister.Visible = false;
                }
            }
            catch { }


            isRead = false;

        }


        /// <summary>
        /// Lets through only hexadecimal digits and backspace (char 8); every other key is marked
        /// handled and dropped.
        /// </summary>
        private void txtRegister_KeyPress(object sender, KeyPressEventArgs e)
        {
            string CharList = "abcdefABCDEF1234567890";
            #region
            if (e.KeyChar != (char)8)
            {
                if (CharList.IndexOf(e.KeyChar.ToString()) < 0)
                {
                    e.Handled = true;
                }

            }
            #endregion

        }

        /// <summary>
        /// Accepts only the two code lengths that getRegisterData can split, 16 and 19 characters.
        /// Any other length shows a message and returns false.
        /// </summary>
        bool CheckRegisterText(string strtext)
        {

            try
            {
                if (strtext.Length != 16 && strtext.Length != 19)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99433", ""), "", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }
            catch { }
            return true;
        }

        /// <summary>
        /// Builds the byte form of a register code. With 16 characters, the first 4 go through
        /// HDLUDP.StringToByte into bytes 0 onward and the last 12 become 6 bytes at 4-9. For
        /// example, "…0123456789AB" gives 0x01, 0x23, 0x45, 0x67, 0x89 and 0xAB. With 19
        /// characters, 3 leading characters are followed by 16 hex digits in bytes 3-10. A bad hex
        /// pair makes the method return null.
        /// </summary>
        byte[] getRegisterData(string strtext)
        {
            byte[] tmpByte = null;
            try
            {

                if (strtext.Length == 16)
                {
                    tmpByte = new byte[10];
                    string tmp1 = strtext.Substring(0, 4);
                    string tmp2 = strtext.Substring(4, 12);

                    byte[] tmpTmp1 = HDLUDP.StringToByte(tmp1);
                    Array.Copy(tmpTmp1, 0, tmpByte, 0, tmpTmp1.Length);
                    // Each pass reads one two-digit hex pair; i = 2 reads characters 4-5 of tmp2
                    // into tmpByte[6].
                    for (int i = 0; i < 6; i++)
                    {
                        tmpByte[4 + i] = Convert.ToByte(tmp2.Substring(i * 2, 2), 16);
                    }

                }
                else if (strtext.Length == 19)
                {
                    tmpByte = new byte[11];
                    string tmp1 = strtext.Substring(0, 3);
                    string tmp2 = strtext.Substring(3, 16);
                    byte[] tmpTmp1 = HDLUDP.StringToByte(tmp1);
                    Array.Copy(tmpTmp1, 0, tmpByte, 0, tmpTmp1.Length);
                    for (int i = 0; i < 8; i++)
                    {
                        tmpByte[3 + i] = Convert.ToByte(tmp2.Substring(i * 2, 2), 16);
                    }

                }
            }
            catch { tmpByte = null; }
            return tmpByte;
        }

        /// <summary>
        /// Registers the typed code onto the channel chosen in cbRegister. It first asks the device
        /// whether the code is already bound (8036). If it is, and the user agrees, it clears that
        /// channel (8038) and then writes the code and remark (8032). Only edit mode 1 talks to the
        /// device.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    if (cbRegister.SelectedIndex < 0) return;
                    Cursor.Current = Cursors.WaitCursor;

                    string tmpStrRegister = txtRegister.Text;
                    if (!CheckRegisterText(tmpStrRegister)) return;

                    byte[] tmpByte = getRegisterData(tmpStrRegister);
                    if (tmpByte == null) return;

                    // The flag is raised just before each send and lowered after it, and also at
                    // the end, so it never stays raised after this handler.
                    CsConst.isCheckF5orF8 = true;
                    //判断是否需要学习代码 上传本通道代码和获得要设置的参数
                    bool isAllOK = false;
                    byte gettmpbyte = 1;

                    if (CsConst.mySends.AddBufToSndList(tmpByte, // 发数据给设备
                        8036, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),
                        mySensor.DevicestrIP))
                    {
                        CsConst.isCheckF5orF8 = false;

                        // Byte 26 of the shared reply buffer is read as a channel number. A value
                        // from 1 to 32 means the code already sits on that channel, and that
                        // channel is what gets cleared below. Any other value, or a failed send,
                        // skips straight to writing.
                        if ((1 <= CsConst.myReceiveTmp.myRevBuf[26]) &&
                            (CsConst.myReceiveTmp.myRevBuf[26] <= 32))
                        {
                            gettmpbyte = CsConst.myReceiveTmp.myRevBuf[26];
                            isAllOK = true;
                        }
                        else
                        {
                            isAllOK = false;
                        }
                    }
                    CsConst.isCheckF5orF8 = false;


                    if (isAllOK)
                    {
                        ///提示需要将本通道的全部数据清除
                        if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "01502", ""), "", MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        {
                            // Same one-byte clear command as the per-row delete button, carrying
                            // the channel number taken from the query reply.
                            byte[] cbyte = new byte[1];
                            cbyte[0] = gettmpbyte;
                            CsConst.isCheckF5orF8 = true;
                            //从原从通道删除全部数据
                            if (CsConst.mySends.AddBufToSndList(cbyte, // 发数据给设备
                                8038, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),
                mySensor.DevicestrIP))
                            {
                                CsConst.isCheckF5orF8 = false;
                                // Short pause between the clear and the following write command.
                                HDLUDP.TimeBetwnNext(20);


                                //设置代码的通道数据
                                byte[] migrtBuf = new byte[tmpByte.Length + 22];
                                migrtBuf[0] = 1;
                                migrtBuf[1] = Convert.ToByte(cbRegister.Text);
                                Array.Copy(tmpByte, 0, migrtBuf, 2, tmpByte.Length);

                                byte[] tmpRemarkbyte = HDLUDP.StringToByte(txtRegisterRemark.Text);
                                // Remarks longer than 20 bytes are cut to 20, which is exactly the
                                // room left in the buffer.
                                if (tmpRemarkbyte.Length > 20)
                                {
                                    Array.Copy(tmpRemarkbyte, 0, migrtBuf, 2 + tmpByte.Length, 20);
                                }
                                else
                                {
                                    Array.Copy(tmpRemarkbyte, 0, migrtBuf, 2 + tmpByte.Length,
                                        tmpRemarkbyte.Length);
                                }
                                CsConst.isCheckF5orF8 = true;

                                if (CsConst.mySends.AddBufToSndList(migrtBuf, // 发数据给设备
                                8032, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),
                mySensor.DevicestrIP))
                                {
                                    CsConst.isCheckF5orF8 = false;
                                    HDLUDP.TimeBetwnNext(20);
                                    // Re-reads the device so that the grid shows the new
                                    // registration.
                                    this.tsbDown_Click(0);
                                }
                                CsConst.isCheckF5orF8 = false;


                            }
                            else
                            {
                                // If the clear command fails, the new code is not written, so the
                                // old channel is not left holding a duplicate.
                                CsConst.isCheckF5orF8 = false;
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                        }
                    }
                    else
                    {
                        //继续设置操作
                        {
                            //设置代码的通道数据
                            byte[] migrtBuf = new byte[tmpByte.Length + 22];
                            migrtBuf[0] = 1;
                            migrtBuf[1] = Convert.ToByte(cbRegister.Text);
                            Array.Copy(tmpByte, 0, migrtBuf, 2, tmpByte.Length);

                            byte[] tmpRemarkbyte = HDLUDP.StringToByte(txtRegisterRemark.Text);
                            if (tmpRemarkbyte.Length > 20)
                            {
                                Array.Copy(tmpRemarkbyte, 0, migrtBuf, 2 + tmpByte.Length, 20);
                            }
                            else
                            {
                                Array.Copy(tmpRemarkbyte, 0, migrtBuf, 2 + tmpByte.Length, tmpRemarkbyte.Length);
                            }
                            CsConst.isCheckF5orF8 = true;
                            if (CsConst.mySends.AddBufToSndList(migrtBuf, // 发数据给设备
                            8032, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),
                mySensor.DevicestrIP))
                            {
                                CsConst.isCheckF5orF8 = false;
                                HDLUDP.TimeBetwnNext(20);
                                this.tsbDown_Click(0);
                            }
                            CsConst.isCheckF5orF8 = false;
                        }

                    }

                }


            }
            catch { }
            CsConst.isCheckF5orF8 = false;
            Cursor.Current = Cursors.Default;
        }



        /// <summary>
        /// Updates the length counter shown beside the box. When the length reaches a valid code
        /// size it runs the query at once, so the hint reports whether the code is already
        /// registered.
        /// </summary>
        private void txtRegister_TextChanged(object sender, EventArgs e)
        {
            lbHint.Text = "";
            lbCodeLenValue.Text = txtRegister.TextLength.ToString();
            if (txtRegister.TextLength == 16 || txtRegister.TextLength == 19) { btnSelect_Click(null, null); }
        }

        /// <summary>
        /// Sends the query command (8036) without registering anything, and shows in lbHint either
        /// the channel that already holds the code or the free-code text. The button itself is
        /// hidden, so this runs from txtRegister_TextChanged.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    string tmpStrRegister = txtRegister.Text;
                    if (!CheckRegisterText(tmpStrRegister)) return;

                    byte[] tmpByte = getRegisterData(tmpStrRegister);
                    if (tmpByte == null) return;
                    CsConst.isCheckF5orF8 = true;
                    if (CsConst.mySends.AddBufToSndList(tmpByte, // 发数据给设备
                        8036, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),
            true, mySensor.DevicestrIP))
                    {
                        CsConst.isCheckF5orF8 = false;

                        // Same 1-32 test on reply byte 26 as in btnRegister_Click.
                        if ((1 <= CsConst.myReceiveTmp.myRevBuf[26]) &&
                            (CsConst.myReceiveTmp.myRevBuf[26] <= 32))
                        {
                            lbHint.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01501", "") + " " +
                 CsConst.myReceiveTmp.myRevBuf[26].ToString();
                        }
                        else
                        {
                            lbHint.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01500", "");
                        }
                    }
                    CsConst.isCheckF5orF8 = false;

                }
            }
            catch { }
            CsConst.isCheckF5orF8 = false;
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// 刷新基本资料
        /// </summary>
        private void showBasicInfo()
        {
            try
            {
                // The register combo is rebuilt from scratch, so it lists only the channels that
                // are free in the current data.
                this.dgvChannel.Rows.Clear();
                cbRegister.Items.Clear();
                // In view mode nothing is read from the device, so a page that was never read
                // shows a warning and leaves the grid empty.
                if (CsConst.MyEditMode == 0)   //查看模式下
                {
                    // 如果没有读取过就退出
                    if (!mySensor.MyRead2UpFlags[MyActivePage - 1])
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99376", ""), "",
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Set only after the early return, so that rows added below do not reach
                // CellValueChanged and write back into the model.
                isRead = true;

                List<int> tmpList = new List<int>();

                // One row per channel, in myChannel order, so grid row i and myChannel[i] stay
                // paired; the save and edit handlers rely on this.
                for (int intIndex = 0; intIndex < mySensor.myChannel.Count; intIndex++)
                {
                    ThirdSensor.ChannelInfo tmp = mySensor.myChannel[intIndex];
                    string strFree = CsConst.mstrINIDefault.IniReadValue("Public", "01504", "");
                    // Free channels are offered in cbRegister and remembered in tmpList, so that
                    // their delete button can be replaced below.
                    if (tmp.isFreeChannel)
                    {
                        cbRegister.Items.Add(tmp.ID.ToString());
                        strFree = CsConst.mstrINIDefault.IniReadValue("Public", "01503", "");
                        tmpList.Add(intIndex);
                    }
                    string helpstr = tmp.bytBig.ToString() + "-" + tmp.bytSmall.ToString();
                    string strAlarm = CsConst.mstrINIDefault.IniReadValue("Public", "99816", ""); //启用
                    // Only bytBig 5 with these bytSmall values gets a localized description. Every
                    // other pair is shown as "big-small", for example "3-7".
                    if (tmp.bytBig == 5)
                    {
                        if (tmp.bytSmall == 1) helpstr = CsConst.mstrINIDefault.IniReadValue("Public", "01505", "")
                                + "---" + CsConst.mstrINIDefault.IniReadValue("Public", "01510", "");
                        else if (tmp.bytSmall == 8) helpstr = CsConst.mstrINIDefault.IniReadValue("Public", "01505", "")
                               + "---" + CsConst.mstrINIDefault.IniReadValue("Public", "01511", "");
                        else if (tmp.bytSmall == 9) helpstr = CsConst.mstrINIDefault.IniReadValue("Public", "01505", "")
                               + "---" + CsConst.mstrINIDefault.IniReadValue("Public", "01512", "");
                        else if (tmp.bytSmall == 10) helpstr = CsConst.mstrINIDefault.IniReadValue("Public", "01505", "")
                               + "---" + CsConst.mstrINIDefault.IniReadValue("Public", "01513", "");
                        else if (tmp.bytSmall == 11) helpstr = CsConst.mstrINIDefault.IniReadValue("Public", "01505", "")
                               + "---" + CsConst.mstrINIDefault.IniReadValue("Public", "01514", "");
                        else if (tmp.bytSmall == 25) helpstr = CsConst.mstrINIDefault.IniReadValue("Public", "01505", "")
                               + "---" + CsConst.mstrINIDefault.IniReadValue("Public", "01515", "");
                        else if (tmp.bytSmall == 26) helpstr = CsConst.mstrINIDefault.IniReadValue("Public", "01505", "")
                               + "---" + CsConst.mstrINIDefault.IniReadValue("Public", "01516", "");
                    }
                    // AlarmEnable 255 shows the second caption, and any other value shows the
                    // first.
                    if (tmp.AlarmEnable == 255) strAlarm = CsConst.mstrINIDefault.IniReadValue("Public", "99817", ""); // "禁用"
                    // A free channel is never left with the alarm disabled. It is switched to
                    // AlarmEnable 0 and marked for saving, so the next write sends the change.
                    if (strFree == CsConst.mstrINIDefault.IniReadValue("Public", "01503", "") &&
                        strAlarm == CsConst.mstrINIDefault.IniReadValue("Public", "99817", ""))
                    {
                        tmp.AlarmEnable = 0;
                        tmp.isSaveAlarmEnable = true;
                        strAlarm = CsConst.mstrINIDefault.IniReadValue("Public", "99816", "");
                    }   //启用
                    // The column order must match the designer: ID, free state, remark,
                    // information, alarm, delete caption, push enable, push subnet, push device,
                    // control target. Other handlers address the cells by these indexes.
                    object[] strOne = new object[]{
                    tmp.ID.ToString(),
                   strFree,
                    tmp.strRemark,
                    helpstr,
                    strAlarm,
                    CsConst.mstrINIDefault.IniReadValue("Public", "99538", ""),
                    tmp.bytPushEnable == 1,tmp.bytPushSubnetID.ToString(),tmp.bytPushDeviceID.ToString(),tmp.ControlTarget
                };

                    this.dgvChannel.Rows.Add(strOne);

                }
                // Picks the first free channel when nothing is chosen yet.
                if (cbRegister.Items.Count > 0 && cbRegister.SelectedIndex < 0) cbRegister.SelectedIndex = 0;
                for (int i = 0; i < dgvChannel.RowCount; i++)
                {
                    if (tmpList.Contains(i))
                    {
                        // A free channel has nothing to delete, so its button cell is swapped for
                        // a plain text cell whose text and selection colors are white, hiding it.
                        dgvChannel.Rows[i].Cells[5].ReadOnly = true;
                        DataGridViewCell tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Style.BackColor = Color.Wheat;
                        tmpCell.Value = CsConst.mstrINIDefault.IniReadValue("Public", "99538", "");
                        tmpCell.Style.BackColor = Color.White;
                        dgvChannel.Rows[i].Cells[5] = tmpCell;
                        // Mono's grid inserts the cell given to the indexer: the one it pushed on goes.
                        if (dgvChannel.Rows[i].Cells.Count > dgvChannel.ColumnCount) dgvChannel.Rows[i].Cells.RemoveAt(6);
                        dgvChannel.Rows[i].Cells[5].Style.ForeColor = Color.White;
                        dgvChannel.Rows[i].Cells[5].Style.SelectionBackColor = Color.White;
                        dgvChannel.Rows[i].Cells[5].Style.SelectionForeColor = Color.White;
                    }
                }
                for (int i = 0; i < dgvChannel.RowCount; i++)
                {
                    // A free channel has no remark to edit, so its name cell is read-only.
                    if (dgvChannel[1, i].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("Public", "01503", ""))
                    {
                        dgvChannel[2, i].ReadOnly = true;
                    }
                    if (i == SelectIndex)
                    {
                        dgvChannel.Rows[i].Selected = true;
                    }
                    else
                    {
                        dgvChannel.Rows[i].Selected = false;
                    }
                }
                // Simulates a click on the restored row so that the alarm combo and cbRegister
                // follow the selection after the refill.
                dgvChannel_CellClick(dgvChannel, new DataGridViewCellEventArgs(0, SelectIndex));

            }
            catch { }

            isRead = false;
        }

        /// <summary>
        /// Fills the target view with the chosen channel's targets for the block picked by the
        /// radio buttons. It also rebuilds cbTarget so that each entry shows the channel's remark.
        /// </summary>
        private void showTargetsInfo()
        {

            try
            {
                this.myTagetsView.dgvTarget.Rows.Clear();
                // Same view-mode guard as showBasicInfo: nothing is shown for a page that was
                // never read.
                if (CsConst.MyEditMode == 0)   //查看模式下
                {
                    // 如果没有读取过就退出
                    if (!mySensor.MyRead2UpFlags[MyActivePage - 1])
                    {
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99376", ""), "",
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Rebuilding cbTarget raises its change handler, and isRead stops that handler
                // from starting another read.
                isRead = true;


                this.cbTarget.Items.Clear();
                for (int i = 1; i <= 32; i++)
                {
                    string helpstr = "";
                    // Channels beyond the cached count still get an entry, just without a remark.
                    if (i - 1 < mySensor.myChannel.Count)
                        helpstr = mySensor.myChannel[i - 1].strRemark;
                    this.cbTarget.Items.Add(i.ToString() + "-" + helpstr);
                }
                this.cbTarget.SelectedIndex = CurSelectChannelIndex;

                #region 多控命令初使化
                //只要最多20个命令
                ThirdSensor.ChannelInfo myChannelInfo = mySensor.myChannel[cbTarget.SelectedIndex];
                if (myChannelInfo != null)
                {
                    int sParam = 0;
                    int eParam = MaxCount;
                    // Picks the 20-slot block for the checked button. For rb3, for example, sParam
                    // is 40 and eParam is 60.
                    if (rb1.Checked) { sParam = 0; eParam = MaxCount; }
                    else if (rb2.Checked) { sParam = MaxCount; eParam = MaxCount * 2; }
                    else if (rb3.Checked) { sParam = MaxCount * 2; eParam = MaxCount * 3; }
                    else if (rb4.Checked) { sParam = MaxCount * 3; eParam = MaxCount * 4; }
                    for (int i = sParam; i < eParam; i++)
                    {

                        UVCMD.ControlTargets tmpT = myChannelInfo.TargetList[i];
                        // Empty slots add no row; the row number is the running count of rows
                        // added.
                        if (tmpT != null)
                        {
                            string tmpStr = RENVETOSysPF.InquireKeyFunTypeStringFromDB(tmpT.Type);
                            string P1 = "0";
                            string P2 = "0";
                            string P3 = "0";
                            string P4 = "0";

                            P1 = tmpT.Param1.ToString();
                            P2 = tmpT.Param2.ToString();
                            P3 = tmpT.Param3.ToString();
                            P4 = tmpT.Param4.ToString();

                            // Converts the type and raw parameters into the text shown in the grid
                            // for this device type.
                            RENVETOSysPF.SetParams(ref tmpStr, ref P1, ref P2, ref P3, ref P4, this.MyintDeviceType); //取出参数

                            object[] parr = new object[]{
                                (myTagetsView.dgvTarget.RowCount + 1),
                                tmpT.SubnetID,
                                tmpT.DeviceID,
                                tmpStr,
                                P1,
                                P2,
                                P3,
                                P4
                                            };
                            myTagetsView.dgvTarget.Rows.Add(parr);
                        }

                    }

                }
            }
            catch { }
            #endregion

            isRead = false;
            // Hides any editor left open from before the refill.
            setAllVisible(false);
        }


        /// <summary>
        /// The Read button only reads; it never writes.
        /// </summary>
        private void btnRef5_Click(object sender, EventArgs e)
        {

            this.tsbDown_Click(0);

        }


        /// <summary>
        /// 当前设置数据下载到缓存
        /// </summary>
        /// <param name="bytTag"></param>
        private void tsbDown_Click(byte bytTag)
        {

            // bytTag 0 reads from the device and refreshes afterwards; bytTag 1 writes the cached
            // changes.
            try
            {
                this.setAllVisible(false);
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // A fresh list each time, so the dialog handles only this one request.
                    CsConst.MyUPload2DownLists = new List<byte[]>();

                    byte bytTabIndex = 1;
                    byte txHelpbyte = 2;
                    // On the first tab, channel byte 1 and helper byte 2 are sent. On the second
                    // tab, the channel is cbTarget's index + 1 and the helper is the radio block
                    // number, 1 to 4.
                    if (this.tab12in1.SelectedTab == tabPage2)
                    {
                        bytTabIndex = Convert.ToByte(cbTarget.SelectedIndex + 1); txHelpbyte = 2;
                        if (rb1.Checked) txHelpbyte = 1;
                        else if (rb2.Checked) txHelpbyte = 2;
                        else if (rb3.Checked) txHelpbyte = 3;
                        else if (rb4.Checked) txHelpbyte = 4;

                    }
                    // Nine request bytes; the 16-bit values are split with /256 and %256. For
                    // example, device type 1234 gives 4 and 210, and mintIDIndex 300 gives 1 and
                    // 44.
                    byte[] txBuf = new byte[]{SubNetID, 	//子网ID
                            DevID,	//设备ID
                            (byte)(MyintDeviceType/256), //设备类型高位
                            (byte)(MyintDeviceType%256),	//设备类型低位
                            (byte)MyActivePage, //页号
                            (byte)(mintIDIndex/256), //课件ID高位
                            (byte)(mintIDIndex%256),	//课件ID低位
                            bytTabIndex,
                            txHelpbyte
                        };


                    CsConst.MyUPload2DownLists.Add(txBuf);

                    CsConst.MyUpload2Down = bytTag; //上传0 下发1

                    FrmDownloadShow frmD = new FrmDownloadShow();
                    // The refresh is hooked to the dialog's closing only for reads, so that the
                    // grid is refilled from what was just read.
                    if (bytTag == 0) frmD.FormClosing += this.UpdateDisplayInformationAccordingly;
                    frmD.ShowDialog();
                }
                else
                {
                    //刷新本页面的所有信息
                    if (bytTag == 0) this.UpdateDisplayInformationAccordingly(null, null);
                }

            }
            catch { }
        }

        /// <summary>
        /// Refills whichever tab is visible, then briefly makes the form topmost, which brings it
        /// back in front once the modal dialog has closed.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            if (this.tab12in1.SelectedTab == tabPage1) this.showBasicInfo();
            else if (this.tab12in1.SelectedTab == tabPage2) this.showTargetsInfo();
            Cursor.Current = Cursors.Default;

            this.TopMost = true;
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();

            this.Activate();
            this.TopMost = false;
        }

        private void tab12in1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the two tabs exist, so MyActivePage is always 1 or 2 here.
            if (this.tab12in1.SelectedTab == tabPage1) MyActivePage = 1;
            else if (this.tab12in1.SelectedTab == tabPage2) MyActivePage = 2;

            // A page is read from the device only the first time it is opened; after that,
            // switching tabs redraws it from the cache.
            if (!mySensor.MyRead2UpFlags[MyActivePage - 1])
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }



        /// <summary>
        /// The first read waits until the form is on screen, so the modal download dialog has a
        /// visible owner to appear over.
        /// </summary>
        private void FrmThirdSensor_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            tsbDown_Click(0);
        }




        private void dgvChannel_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 5 is the delete button. It sends the one-byte clear command with the
                // row's channel ID taken from column 0.
                if (e.ColumnIndex == 5)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    byte[] cbyte = new byte[1];
                    cbyte[0] = Convert.ToByte(dgvChannel[0, e.RowIndex].Value.ToString());
                    CsConst.isCheckF5orF8 = true;

                    if (CsConst.mySends.AddBufToSndList(cbyte, // 发数据给设备
                                8038, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType),
                mySensor.DevicestrIP))
                    {
                        CsConst.isCheckF5orF8 = false;

                        // On success the cached channel is reset to the free state, with key bytes
                        // 0xFF, type 0-0 and an empty remark, without re-reading the device.
                        mySensor.myChannel[e.RowIndex].isFreeChannel = true;
                        for (int intIndex = 0; intIndex < 5; intIndex++)
                            mySensor.myChannel[e.RowIndex].arayKey[intIndex] = 0xFF;
                        mySensor.myChannel[e.RowIndex].bytBig = 0;
                        mySensor.myChannel[e.RowIndex].bytSmall = 0;
                        mySensor.myChannel[e.RowIndex].strRemark = "";
                        mySensor.myChannel[e.RowIndex].isSaveRemark = false;
                        dgvChannel[2, e.RowIndex].Value = "";
                        dgvChannel[2, e.RowIndex].ReadOnly = true;

                    }
                }
            }
            catch { }
            CsConst.isCheckF5orF8 = false;
            Cursor.Current = Cursors.Default;
        }

        private void dgvChannel_SelectionChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Records the clicked row and places the alarm combo over its alarm cell, but only for
        /// registered channels. It also selects the row's channel in cbRegister when that channel
        /// is free. A header click has row -1; the indexer then throws, and the exception is
        /// swallowed.
        /// </summary>
        private void dgvChannel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                SelectIndex = e.RowIndex;
                setAllVisible(false);

                if (dgvChannel[1, e.RowIndex].Value.ToString() !=
                    CsConst.mstrINIDefault.IniReadValue("Public", "01503", "")) //free  All Feedback
                    RENVETOSysPF.addcontrols(4, e.RowIndex, cbAlarm, dgvChannel);
                cbAlarm.SelectedIndex = cbAlarm.Items.IndexOf(dgvChannel[4, e.RowIndex].Value.ToString());
                // An alarm caption missing from the combo falls back to the first item, but only
                // when the combo is actually shown.
                if (cbAlarm.Visible && cbAlarm.SelectedIndex < 0) cbAlarm.SelectedIndex = 0;

                string strsensor = dgvChannel[0, e.RowIndex].Value.ToString();
                if (cbRegister.Items.Contains(strsensor))
                {
                    cbRegister.SelectedIndex = cbRegister.Items.IndexOf(strsensor);
                }

            }
            catch { }

        }

        /// <summary>
        /// Moves an edited cell into the model and marks the matching save flag. Edits made while
        /// isRead is true come from the form's own filling and are ignored.
        /// </summary>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (isRead) return;
                if (mySensor == null) return;
                if (mySensor.myChannel == null) return;
                if (dgvChannel[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvChannel[e.ColumnIndex, e.RowIndex].Value = "";

                // Copies the edited value to every selected row, skipping free rows for the alarm
                // column. Each copy raises this handler again for that row, so each selected row
                // updates its own channel.
                for (int i = 0; i < dgvChannel.SelectedRows.Count; i++)
                {
                    if (e.ColumnIndex == 4)
                    {
                        if (dgvChannel.SelectedRows[i].Cells[1].Value.ToString() !=
                            CsConst.mstrINIDefault.IniReadValue("Public", "01503", ""))  //free  All Feedback
                        {
                            dgvChannel.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvChannel[e.ColumnIndex, e.RowIndex].Value;
                        }
                    }
                    else
                    {
                        dgvChannel.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvChannel[e.ColumnIndex, e.RowIndex].Value;
                    }
                }



                if (e.ColumnIndex == 4)
                {

                    // Alarm caption index times 255: the first caption stores 0 and the second
                    // stores 255.
                    mySensor.myChannel[e.RowIndex].AlarmEnable = Convert.ToByte(255 * cbAlarm.Items.IndexOf(dgvChannel[4, e.RowIndex].Value.ToString()));
                    mySensor.myChannel[e.RowIndex].isSaveAlarmEnable = true;
                }
                else if (e.ColumnIndex == 6)


                {
                    // A checkbox cell's value turns into the text "True" or "False", which is
                    // stored here as 1 or 0.
                    if (dgvChannel[e.ColumnIndex, e.RowIndex].Value.ToString().ToLower() == "true")
                        mySensor.myChannel[e.RowIndex].bytPushEnable = 1;
                    else mySensor.myChannel[e.RowIndex].bytPushEnable = 0;
                    mySensor.myChannel[e.RowIndex].isSavePush = true;
                }
                else if (e.ColumnIndex == 7)
                {

                    // The cell text is passed to HDLPF.IsNumStringMode with the bounds 0 and 255
                    // before being stored as a byte.
                    mySensor.myChannel[e.RowIndex].bytPushSubnetID = Convert.ToByte(HDLPF.IsNumStringMode(dgvChannel[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                    mySensor.myChannel[e.RowIndex].isSavePush = true;
                }
                else if (e.ColumnIndex == 8)
                {
                    mySensor.myChannel[e.RowIndex].bytPushDeviceID = Convert.ToByte(HDLPF.IsNumStringMode(dgvChannel[e.ColumnIndex, e.RowIndex].Value.ToString(), 0, 255));
                    mySensor.myChannel[e.RowIndex].isSavePush = true;
                }
                else if (e.ColumnIndex == 9)
                {

                    mySensor.myChannel[e.RowIndex].ControlTarget = Convert.ToBoolean(dgvChannel[e.ColumnIndex, e.RowIndex].Value.ToString());
                    mySensor.myChannel[e.RowIndex].isSaveControlTarget = true;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// 控制目标的保存
        /// </summary>
        void SaveTargets()
        {

            try
            {
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    byte[] txbyte = new byte[8];


                    txbyte[0] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value.ToString());
                    txbyte[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, i].Value.ToString()));

                    txbyte[2] = Convert.ToByte(myTagetsView.dgvTarget[1, i].Value.ToString());
                    txbyte[3] = Convert.ToByte(myTagetsView.dgvTarget[2, i].Value.ToString());


                    #region 利用类型和参数字符串得到参数数据
                    string tmp1 = myTagetsView.dgvTarget[4, i].Value.ToString();
                    string tmp2 = myTagetsView.dgvTarget[5, i].Value.ToString();
                    string tmp3 = myTagetsView.dgvTarget[6, i].Value.ToString();
                    string tmp4 = myTagetsView.dgvTarget[7, i].Value.ToString();


                    // Parameter texts may carry a caption in brackets, and only the part before
                    // "(" is parsed. For example, "50(x)" gives "50".
                    if (tmp1.Contains("("))
                    {
                        tmp1 = tmp1.Split('(')[0].ToString();
                    }
                    if (tmp2.Contains("("))
                    {
                        tmp2 = tmp2.Split('(')[0].ToString();
                    }
                    if (tmp3.Contains("("))
                    {
                        tmp3 = tmp3.Split('(')[0].ToString();
                    }
                    if (tmp4.Contains("("))
                    {
                        tmp4 = tmp4.Split('(')[0].ToString();
                    }
                    RENVETOSysPF.GetParamValue(txbyte[1], tmp1, tmp2, tmp3, tmp4, ref txbyte[4], ref txbyte[5], ref txbyte[6], ref txbyte[7]);

                    #endregion
                    //控制目标保存            
                    int intBtn = 1;
                    if (rb1.Checked) intBtn = 1;
                    else if (rb2.Checked) intBtn = 2;
                    else if (rb3.Checked) intBtn = 3;
                    else if (rb4.Checked) intBtn = 4;
                    for (int j = 0; j < mySensor.myChannel.Count; j++)
                    {
                        // Channels are found by ID, which is cbTarget's index + 1, not by their
                        // position in the list.
                        if (mySensor.myChannel[j].ID == Convert.ToByte(cbTarget.SelectedIndex + 1))
                        {

                            ThirdSensor.ChannelInfo myChannelInfo = mySensor.myChannel[j];
                            UVCMD.ControlTargets tmpT = myChannelInfo.TargetList[(intBtn - 1) * MaxCount + i];

                            if (txbyte[1] == tmpT.Type && txbyte[2] == tmpT.SubnetID && txbyte[3] == tmpT.DeviceID &&
                                txbyte[4] == tmpT.Param1 && txbyte[5] == tmpT.Param2 && txbyte[6] == tmpT.Param3
                                && txbyte[7] == tmpT.Param4)
                            { }
                            else
                            {
                                tmpT.isSave = true;
                                tmpT.Type = txbyte[1];
                                tmpT.SubnetID = txbyte[2];
                                tmpT.DeviceID = txbyte[3];
                                tmpT.Param1 = txbyte[4];
                                tmpT.Param2 = txbyte[5];
                                tmpT.Param3 = txbyte[6];
                                tmpT.Param4 = txbyte[7];
                            }
                            break;
                        }
                    }



                }
            }
            catch { }

        }

        /// <summary>
        /// Moves the visible tab's edits into the model, then always starts a write, even when
        /// copying the edits fails partway.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            try
            {
                if (this.tab12in1.SelectedTab == tabPage1)
                {
                    for (int i = 0; i < dgvChannel.RowCount; i++)
                    {
                        string strremark = dgvChannel[2, i].Value.ToString();
                        // The caption index is turned into 0 or 255. A caption not in the combo
                        // gives -255, which Convert.ToByte rejects with an exception; the catch
                        // then ends the loop.
                        byte txAlarmEnable =
                            Convert.ToByte(255 * cbAlarm.Items.IndexOf(dgvChannel[4, i].Value.ToString()));


                        // Only values that differ are marked, so the write sends just the changed
                        // fields.
                        if (mySensor.myChannel[i].strRemark != strremark)
                        {
                            mySensor.myChannel[i].strRemark = strremark;
                            mySensor.myChannel[i].isSaveRemark = true;
                        }
                        if (mySensor.myChannel[i].AlarmEnable != txAlarmEnable)
                        {
                            mySensor.myChannel[i].AlarmEnable = txAlarmEnable;
                            mySensor.myChannel[i].isSaveAlarmEnable = true;
                        }
                    }
                }
                else if (this.tab12in1.SelectedTab == tabPage2)
                {
                    //控制目标保存            
                    SaveTargets();
                }
            }
            catch { }
            this.tsbDown_Click(1);

        }



        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes first, then closes the form that holds the panel this form is placed in.
                // If the form is not hosted that way, the cast gives null, the resulting exception
                // is caught, and nothing is closed.
                this.tsbDown_Click(1);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }
        }

        private void dgvChannel_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the edit at once, so checkbox clicks raise CellValueChanged without the user
            // leaving the cell.
            dgvChannel.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvChannel_Scroll(object sender, ScrollEventArgs e)
        {
            this.setAllVisible(false);
        }

        /// <summary>
        /// Choosing another channel re-reads its targets, unless the change came from the form
        /// refilling the combo.
        /// </summary>
        private void cbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            CurSelectChannelIndex = cbTarget.SelectedIndex;
            setAllVisible(false);
            if (isRead) return;
            tsbDown_Click(0);
        }

        /// <summary>
        /// Shared by all four radio buttons. When isLoad is true it is cleared and no read happens.
        /// Otherwise, if any button is checked, isLoad is set and a read of the chosen block
        /// starts.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            setAllVisible(false);
            if (isRead) return;

            if (isLoad) { isLoad = false; }
            else if (rb1.Checked || rb2.Checked || rb3.Checked || rb4.Checked)
            {
                if (!isLoad) isLoad = true; tsbDown_Click(0);
            }

        }

        /// <summary>
        /// Queues one write request whose page byte is 255, then runs the download dialog and
        /// refreshes the grid when it closes. Only edit mode 1 sends anything.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "01509", ""), "", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        byte[] txBuf = new byte[]{SubNetID, 	//子网ID
			                DevID,	//设备ID
			                (byte)(MyintDeviceType/256), //设备类型高位
			                (byte)(MyintDeviceType%256),	//设备类型低位
                            255,                        //255代表删除全部
                            (byte)(mintIDIndex/256), //课件ID高位
			                (byte)(mintIDIndex%256),	//课件ID低位
                            0,
                            0
                        };
                        // Appends to the current request list rather than replacing it, unlike
                        // tsbDown_Click.
                        CsConst.MyUPload2DownLists.Add(txBuf);
                        CsConst.MyUpload2Down = 1; //上传0 下发1
                        FrmDownloadShow frmD = new FrmDownloadShow();
                        frmD.FormClosing += this.UpdateDisplayInformationAccordingly;
                        frmD.ShowDialog();

                    }
                }
            }
            catch { }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }
    }
}
