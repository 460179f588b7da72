/*
 * Shows and edits the settings of one CommonButton and writes each user change back into that
 * object. showCommonLight copies the button's values into the checkboxes, remark box, color panel
 * and icon list, and each change handler copies them back through getCommonButtonValue and raises
 * UserControlChannged; the enable checkbox and delete raise UserControlRemove instead. The target
 * panel hosts a TargetsView grid that showTarget fills from CommonButtonTmp.Targets, and grid
 * edits are written back into the matching target by ID. Reading and saving targets build a
 * request in CsConst.MyUPload2DownLists and show FrmDownloadShow modally; during a read, timer1
 * drains CsConst.TargetsBuf into Targets and the grid. isSetValue and isLoadScene keep
 * programmatic updates from being taken as user edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace ZalteRo
{
    public partial class UserButtonControl : UserControl
    {
        /// <summary>
        /// 通用按键的点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ButtonvalueChanged(object sender, CommonButton e);
        /// <summary>
        /// Raised by btnTarget_Click after the target panel is shown or hidden, so the owner can
        /// react to the control's new height.
        /// </summary>
        public delegate void ShowTargetDelegate(object sender, EventArgs e);
        /// <summary>
        /// 删除
        /// </summary>
        public event ButtonvalueChanged UserControlRemove;
        /// <summary>
        /// 数据改变
        /// </summary>
        public event ButtonvalueChanged UserControlChannged;
        /// <summary>
        /// 显示控制对象
        /// </summary>
        public event ShowTargetDelegate ShowTargetEvent;
        /// <summary>
        /// 控制对象信息
        /// </summary>
        public TargetsView myTagetsView;
        /// <summary>
        /// 设备类型
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// 设备信号
        /// </summary>
        private byte SubnetID = 0, DeviceID = 0;
        /// <summary>
        /// 设备id
        /// </summary>
        public int DIndex = 0;
        /// <summary>
        ///最大支持控制对象数量
        /// </summary>
        public int MaxCount = 99;
        /// <summary>
        /// 共用的控制对象
        /// </summary>
        public CommonButton CommonButtonTmp;
        /// <summary>
        /// True while showCommonLight pushes values into the controls, so the change handlers
        /// neither set save flags nor raise UserControlChannged for those writes.
        /// </summary>
        private bool isSetValue = false;
        /// <summary>
        /// 是否处理中
        /// </summary>
        private bool isDeal = false;
        /// <summary>
        /// 加载场景中
        /// </summary>
        private bool isLoadScene = false;


        /// <summary>
        /// 初始化控件（参数为缺省）
        /// </summary>
        public UserButtonControl()
        {
            // This constructor leaves CommonButtonTmp and myTagetsView null; the handlers that
            // test CommonButtonTmp for null return early in that case.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件（参数不为空）
        /// </summary>
        /// <param name="devicetype"></param>
        /// <param name="temp"></param>
        /// <param name="dindex"></param>
        /// <param name="subnetid"></param>
        /// <param name="deviceid"></param>
        public UserButtonControl(int devicetype, CommonButton temp, int dindex, byte subnetid, byte deviceid)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonButtonTmp = temp;
            DIndex = dindex;
            SubnetID = subnetid;
            DeviceID = deviceid;
            // The grid is sized by DeviceType and MaxCount (99), and its CellValueChanged is
            // hooked so that edits made in the grid reach CommonButtonTmp.Targets.
            myTagetsView = new TargetsView(DeviceType, MaxCount);
            myTagetsView.dgvTarget.CellValueChanged += new DataGridViewCellEventHandler(dgvTarget_CellValueChanged);
            myTagetsView.Dock = DockStyle.Fill;
            PnlView.Controls.Add(myTagetsView);
        }

        /// <summary>
        /// 设置标记颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlColor_Click(object sender, EventArgs e)
        {
            // Only OK changes the panel; assigning BackColor raises pnlColor_BackColorChanged,
            // which stores the color in the button and raises UserControlChannged.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                (sender as System.Windows.Forms.Panel).BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// 设置设备控制目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTarget_Click(object sender, EventArgs e)
        {
            // Tag holds the toggle state: the designer sets the string "0" and this method later
            // stores the ints 1 and 0, and Convert.ToInt32 reads both forms. Example: first click
            // reads "0" as 0, shows the panel and stores 1; the next click reads 1 and hides it.
            int i = Convert.ToInt32((sender as Button).Tag);
            if (i == 0)
            {
                (sender as Button).Tag = 1;
                (sender as Button).Text = CsConst.mstrINIDefault.IniReadValue("Public", "99273", "");
                // Making the panel visible raises P1_VisibleChanged, which adds the panel's 400
                // pixels to the control height before the rows are loaded.
                pnlTarget.Visible = true;
                showTarget();
            }
            else
            {
                (sender as Button).Tag = 0;
                (sender as Button).Text = CsConst.mstrINIDefault.IniReadValue("Public", "99274", "");
                pnlTarget.Visible = false;
            }
            // Raised in both directions, after the panel's visibility has changed.
            if (ShowTargetEvent != null) ShowTargetEvent(this, e);
        }
        /// <summary>
        /// 显示设备控制目标
        /// </summary>
        public void showTarget()
        {
            try
            {
                // Set first so the rows added below are not treated as edits by
                // dgvTarget_CellValueChanged.
                isLoadScene = true;
                myTagetsView.dgvTarget.Rows.Clear();
                for (int i = 0; i < CommonButtonTmp.Targets.Count; i++)
                {
                    string strKeyFunType = "";
                    // The stored type byte is turned into the text shown in the function-type
                    // column.
                    strKeyFunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(CommonButtonTmp.Targets[i].Type));
                    string z1 = "0";
                    string z2 = "0";
                    string z3 = "0";
                    string z4 = "0";
                    z1 = CommonButtonTmp.Targets[i].Param1.ToString();
                    z2 = CommonButtonTmp.Targets[i].Param2.ToString();
                    z3 = CommonButtonTmp.Targets[i].Param3.ToString();
                    z4 = CommonButtonTmp.Targets[i].Param4.ToString();
                    // Column order is ID, subnet, device, function type, then four parameters;
                    // dgvTarget_CellValueChanged reads column 0 as the target ID.
                    object[] obj = new object[] { CommonButtonTmp.Targets[i].ID.ToString(), 
                        CommonButtonTmp.Targets[i].SubnetID.ToString(), 
                        CommonButtonTmp.Targets[i].DeviceID.ToString(), 
                        strKeyFunType, z1, z2, z3, z4 };
                    myTagetsView.dgvTarget.Rows.Add(obj);
                }

            }
            catch
            {

            }
            // Both steps sit outside the try, so the grid editors are hidden and isLoadScene is
            // cleared even when a row fails to load.
            myTagetsView.setAllControlVisible(false);
            isLoadScene = false;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // On OK the button is marked disabled (Mode 0) with its mode flagged for saving, and
            // the same object is handed to UserControlRemove; Cancel leaves it unchanged.
            if (CommonButtonTmp == null) return;
            if (MessageBox.Show(
                    string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99333", ""), txtRemark.Text),
                    "",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                CommonButtonTmp.Mode = 0;
                CommonButtonTmp.isSaveMode = true;
                if (UserControlRemove != null) UserControlRemove(this, CommonButtonTmp);
            }
        }

        private void UserButtonControl_Load(object sender, EventArgs e)
        {
            // Texts are localized first, then the toggle button is given its hidden-state text,
            // matching Tag "0".
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            btnTarget.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99274", "");
            // The same key handlers filter input in both range boxes.
            txtFrm.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtFrm.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTo.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTo.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            cbIconType.Items.Clear();
            // Fills twelve icon names read from keys "00001" to "00012"; list index 0 stands for
            // bytIcon 1.
            for (int i = 1; i <= 12; i++)
                cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunTouchPanleIconType", "000" + i.ToString("D2"), ""));
            // Must run after the icon list is filled, because it selects index bytIcon - 1, which
            // would be out of range on an empty list.
            showCommonLight();
        }

        /// <summary>
        /// 表格中的数据更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1 and carry no target.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;
                if (myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value == null) return;
                // Rows added by showTarget or the read path raise this event too; they already
                // match Targets and are skipped.
                if (isLoadScene) return;
                // The row is encoded into command bytes, and bytes 2 to 8 give type, subnet,
                // device and the four parameters. The target is found by the ID in column 0; when
                // no target has that ID, the edit stays only in the grid.
                byte[] sendbytes = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTagetsView.dgvTarget, e.RowIndex, DeviceType);
                UVCMD.ControlTargets c = CommonButtonTmp.Targets.Where(P => P.ID == Convert.ToByte(myTagetsView.dgvTarget[0, e.RowIndex].Value.ToString())).FirstOrDefault();
                if (c != null)
                {
                    c.Type = sendbytes[2];
                    c.SubnetID = sendbytes[3];
                    c.DeviceID = sendbytes[4];
                    c.Param1 = sendbytes[5];
                    c.Param2 = sendbytes[6];
                    c.Param3 = sendbytes[7];
                    c.Param4 = sendbytes[8];
                }
            }
            catch
            {

            }
        }

        private void txtFrm_Leave(object sender, EventArgs e)
        {
            try
            {
                // From is checked against the range 1 to the current To value.
                string tmp01 = txtFrm.Text;
                int tmp02 = Convert.ToInt32(txtTo.Text);
                if (HDLPF.IsRightNumStringMode(tmp01, 1, tmp02))
                {
                    txtFrm.SelectionStart = txtFrm.Text.Length;
                }
                else
                {
                    // When the check rejects the text, an empty box is reset to "1"; otherwise
                    // From is copied into To and focus moves there, so txtTo_Leave then checks the
                    // new To against From and MaxCount.
                    if ((txtFrm.Text == null) || txtFrm.Text == "")
                    {
                        txtFrm.Text = "1";
                    }
                    else
                    {
                        txtTo.Text = txtFrm.Text;
                        txtTo.Focus();
                        txtTo.SelectionStart = txtTo.Text.Length;
                    }
                }
            }
            catch
            {

            }
        }

        private void txtTo_Leave(object sender, EventArgs e)
        {
            try
            {
                string tmp01 = txtTo.Text;
                // If From is not a number, Convert throws, the catch skips the update and To keeps
                // its text; the caret still moves to the end because that line sits outside the
                // try.
                int tmp02 = Convert.ToInt32(txtFrm.Text);
                // To is replaced by the string the helper returns for the bounds From and MaxCount
                // (99).
                txtTo.Text = HDLPF.IsNumStringMode(tmp01, tmp02, MaxCount);
            }
            catch
            {

            }
            txtTo.SelectionStart = txtTo.Text.Length;
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Targets are read only when CsConst.MyEditMode is 1; any other mode ignores the
            // click.
            if (CsConst.MyEditMode == 1)
            {
                BackGroundReadTargets();            
            }
        }

        private void BackGroundReadTargets()
        {
            // Kept true for the whole read so the rows added by timer1_Tick are not written back
            // as edits.
            isLoadScene = true;
            // The old list is replaced, so the read result holds only the entries that timer1_Tick
            // takes from the queue.
            CommonButtonTmp.Targets = new List<UVCMD.ControlTargets>();
            
            // Shared flags and a fresh empty queue are set before the dialog opens; timer1_Tick
            // consumes whatever is enqueued into CsConst.TargetsBuf while the dialog is up.
            CsConst.isStopDealReadTargets = false;
            CsConst.isEndDealTargetsBackground = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            myTagetsView.dgvTarget.Rows.Clear();
            myTagetsView.setAllControlVisible(false);
            Cursor.Current = Cursors.Default;
            #region 向列表中发送命令
            CsConst.MyUPload2DownLists = new List<byte[]>();
            // Request layout: bytes 0–1 address the device, 2–3 carry the command split high then
            // low (0xe000 / 256 = 0xE0, 0xe000 % 256 = 0), and 4–7 carry DeviceType and DIndex
            // split the same way. Example: DIndex 300 gives bytes 1 and 44.
            byte[] SendByte = new byte[30];
            SendByte[0] = SubnetID;                                                     //要发送的设备子网ID
            SendByte[1] = DeviceID;                                                     //要发送的设备ID号
            int tmpSend2 = 0xe000;
            SendByte[2] = Convert.ToByte(tmpSend2 / 256);                               //命令标识

            SendByte[3] = Convert.ToByte(tmpSend2 % 256);                               //命令标识
            SendByte[4] = Convert.ToByte(DeviceType / 256);                             //设备类型
            SendByte[5] = Convert.ToByte(DeviceType % 256);
            SendByte[6] = Convert.ToByte(DIndex / 256);
            SendByte[7] = Convert.ToByte(DIndex % 256);
            // The From and To numbers go out as single bytes; MaxLength 2 keeps each box to two
            // characters.
            SendByte[8] = Convert.ToByte(txtFrm.Text);                                   //开始的参数
            SendByte[9] = Convert.ToByte(txtTo.Text);                                     //结束的参数

            // Bytes 10 and 11 are fixed and byte 12 names this button by its ID.
            SendByte[10] = 0x1b;
            SendByte[11] = 0x02;
            SendByte[12] = Convert.ToByte(CommonButtonTmp.ID);

            // The timer starts before the modal dialog, so its ticks run on the UI thread while
            // the dialog is open; it stops and isLoadScene clears only after the dialog closes.
            isDeal = false;
            timer1.Enabled = true;
            CsConst.MyUPload2DownLists.Add(SendByte);
            // The read path sets CsConst.MyUpload2Down to 4 and the save path sets 5 before
            // showing the same dialog.
            CsConst.MyUpload2Down = 4;
            FrmDownloadShow c = new FrmDownloadShow();
            c.ShowDialog();
            timer1.Enabled = false;
            isLoadScene = false;
            #endregion
        }

        private delegate void FlushClient(object[] tmp1);

        /// <summary>
        /// Target of the FlushClient delegate, so timer1_Tick can add a row through Invoke when the
        /// grid needs it.
        /// </summary>
        private void ThreadFunction(object[] obj)
        {
            myTagetsView.dgvTarget.Rows.Add(obj);
        }

        /// <summary>
        /// 保存设备控制目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // One queue entry is built per grid row, and byte 0 of each entry is overwritten with
            // this button's ID before it is queued.
            CsConst.isEndDealTargetsBackground = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            // The button stays disabled until BackGroundSaveTargets returns from the modal dialog.
            btnSave.Enabled = false;
            for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
            {
                byte[] SendByte = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTagetsView.dgvTarget, i, DeviceType);
                SendByte[0] = CommonButtonTmp.ID;
                CsConst.TargetsBuf.Enqueue(SendByte);
            }
            BackGroundSaveTargets();
        }
        private void BackGroundSaveTargets()
        {
            #region 向列表中发送命令
            CsConst.MyUPload2DownLists = new List<byte[]>();
            byte[] SendByte = new byte[30];
            SendByte[0] = SubnetID;                                                     //要发送的设备子网ID
            SendByte[1] = DeviceID;                                                     //要发送的设备ID号
            int tmpSend2 = 0xe002;
            SendByte[2] = Convert.ToByte(tmpSend2 / 256);                               //命令标识

            SendByte[3] = Convert.ToByte(tmpSend2 % 256);                               //命令标识
            SendByte[4] = Convert.ToByte(DeviceType / 256);                             //设备类型
            SendByte[5] = Convert.ToByte(DeviceType % 256);
            SendByte[6] = Convert.ToByte(DIndex / 256);
            SendByte[7] = Convert.ToByte(DIndex % 256);
            // Byte 8 is 1 and byte 9 is the number of queued rows; for example, three grid rows
            // give 3.
            SendByte[8] = 1;
            SendByte[9] = Convert.ToByte(CsConst.TargetsBuf.Count); //代加载的数量
            CsConst.MyUPload2DownLists.Add(SendByte);
            CsConst.MyUpload2Down = 5;
            FrmDownloadShow c = new FrmDownloadShow();
            c.ShowDialog();
            btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
            #endregion
        }

        /// <summary>
        /// Every settings handler follows the same steps: ignore writes made by showCommonLight,
        /// set the save flag for its own field, copy every visible value into the button, then
        /// raise UserControlChannged.
        /// </summary>
        private void cbIconType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            CommonButtonTmp.isSaveIcon = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }

        /// <summary>
        /// Runs on each keystroke, so the button's remark bytes are rewritten after every
        /// character.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            CommonButtonTmp.isSaveRemark = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        private void showCommonLight()
        {
            try
            {
                // Cleared on the last line, outside the try, so an exception part way through does
                // not leave the change handlers muted.
                isSetValue = true;
                chbEnable.Visible = CommonButtonTmp.isShowMode;
                lbRemark.Visible = CommonButtonTmp.ShowRemark;
                txtRemark.Visible = CommonButtonTmp.ShowRemark;
                chbStatus.Visible = CommonButtonTmp.isShowStateLight;
                chbDimming.Visible = CommonButtonTmp.isShowEnableDimmer;
                chbSaveDimming.Visible = CommonButtonTmp.isShowSaveDimmer;
                lbColor.Visible = CommonButtonTmp.isShowStateLightColor;
                pnlColor.Visible = CommonButtonTmp.isShowStateLightColor;
                lbIconType.Visible = CommonButtonTmp.isShowIcon;
                cbIconType.Visible = CommonButtonTmp.isShowIcon;
                // The second row is shown only if one of its inputs is; changing its visibility
                // resizes the control through P1_VisibleChanged.
                P2.Visible = (chbStatus.Visible || chbDimming.Visible || chbSaveDimming.Visible || pnlColor.Visible);
                if (chbEnable.Visible)
                {
                    // Mode values 1 to 254 count as enabled; 0 and 255 show unchecked.
                    if (CommonButtonTmp.Mode >= 1 && CommonButtonTmp.Mode != 255) chbEnable.Checked = true;
                    else chbEnable.Checked = false;
                }
                if (txtRemark.Visible)
                {
                    // The stored bytes are decoded as UTF-8, and zero padding in the 20-byte array
                    // decodes as NUL characters.
                    txtRemark.Text = Encoding.UTF8.GetString(CommonButtonTmp.aryRemark);
                }
                if (chbStatus.Visible)
                {
                    chbStatus.Checked = CommonButtonTmp.StateLight == 1;
                }
                if (chbDimming.Visible)
                {
                    chbDimming.Checked = CommonButtonTmp.EnableDimmer == 1;
                }
                if (chbSaveDimming.Visible)
                {
                    chbSaveDimming.Checked = CommonButtonTmp.SaveDimmer == 1;
                }
                if (pnlColor.Visible)
                {
                    pnlColor.BackColor = CommonButtonTmp.StateLightColor;
                }
                if (cbIconType.Visible)
                {
                    // bytIcon 1 to 12 selects list entries 0 to 11, and 0 gives -1, which clears
                    // the selection. A larger value throws, and the catch then skips the rest of
                    // this method, including the enable call below.
                    cbIconType.SelectedIndex = CommonButtonTmp.bytIcon - 1;
                }
                // Called directly because setting Checked to its current value raises no event;
                // with isSetValue still true the handler only enables or disables the other inputs
                // and leaves Mode alone.
                if (chbEnable.Visible) chbEnable_CheckedChanged(chbEnable, null);
            }
            catch
            {

            }
            isSetValue = false;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        private void getCommonButtonValue()
        {
            try
            {
                if (CommonButtonTmp == null) return;
                if (txtRemark.Visible)
                {
                    // The remark is a fresh 20-byte zero-filled array, with the text copied in,
                    // only for device types in the FourCunTouchPanleDeviceType list; other types
                    // show no remark text and keep their stored remark.
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    {
                        CommonButtonTmp.aryRemark = new byte[20];
                        Byte[] tmp = Encoding.UTF8.GetBytes(txtRemark.Text);
                        // MaxLength limits characters, not bytes, so multi-byte text can exceed 20
                        // bytes; only the first 20 are kept. Example: ten 3-byte characters encode
                        // to 30 bytes and the last character is cut after byte 20.
                        if (tmp.Length <= 20)
                            Array.Copy(tmp, 0, CommonButtonTmp.aryRemark, 0, tmp.Length);
                        else
                            Array.Copy(tmp, 0, CommonButtonTmp.aryRemark, 0, 20);
                    }
                }
                if (chbStatus.Visible)
                {
                    // Checkbox states are stored as 1 or 0 in the same fields showCommonLight
                    // compares with 1.
                    if (chbStatus.Checked) CommonButtonTmp.StateLight = 1;
                    else CommonButtonTmp.StateLight = 0;
                }
                if (chbDimming.Visible)
                {
                    if (chbDimming.Checked) CommonButtonTmp.EnableDimmer = 1;
                    else CommonButtonTmp.EnableDimmer = 0;
                }
                if (chbSaveDimming.Visible)
                {
                    if (chbSaveDimming.Checked) CommonButtonTmp.SaveDimmer = 1;
                    else CommonButtonTmp.SaveDimmer = 0;
                }
                if (pnlColor.Visible)
                {
                    CommonButtonTmp.StateLightColor = pnlColor.BackColor;
                }
                if (cbIconType.Visible)//控制图标
                {
                    // Inverse of the mapping in showCommonLight; with nothing selected (-1) this
                    // stores 0.
                    CommonButtonTmp.bytIcon = Convert.ToByte(cbIconType.SelectedIndex + 1);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 显示或关闭状态指示灯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as cbIconType_SelectedIndexChanged, flagging the status light.
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            CommonButtonTmp.isSaveStatusLight = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }

        private void pnlColor_BackColorChanged(object sender, EventArgs e)
        {
            // Raised both by the color dialog and by showCommonLight; the isSetValue check drops
            // the second case.
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            CommonButtonTmp.isSaveStatusLightColor = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }

        private void chbSaveDimming_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, flagging the save-dimming setting.
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            CommonButtonTmp.isSaveDimmer = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }

        private void chbDimming_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, flagging the dimming setting.
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            CommonButtonTmp.isSaveEnableDimmer = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }
        /// <summary>
        /// 重设高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            // Shared by the VisibleChanged events of P1, P2 and pnlTarget, so the height is
            // rebuilt from the visible rows each time: 32 for P1, plus 32 for P2, plus 400 for the
            // target panel, up to 464.
            this.Height = P1.Height;
            if (P2.Visible) this.Height += P2.Height;
            if (pnlTarget.Visible) this.Height += pnlTarget.Height;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // isDeal keeps a tick from starting while another is still handling an entry, and
                // each tick takes at most one entry from the queue, every 10 ms.
                if (!isDeal)
                {
                    if (CsConst.TargetsBuf.Count > 0)
                    {
                        isDeal = true;
                        byte[] temp = CsConst.TargetsBuf.Dequeue();
                        // A null entry is dequeued and dropped.
                        if (temp != null)
                        {
                            UVCMD.ControlTargets b = new UVCMD.ControlTargets();
                            // Queue entries hold ID, type, subnet, device and four parameters at
                            // bytes 0 to 7, unlike the grid encoding, which starts the type at
                            // byte 2.
                            b.ID = temp[0];
                            b.Type = temp[1];
                            b.SubnetID = temp[2];
                            b.DeviceID = temp[3];
                            b.Param1 = temp[4];
                            b.Param2 = temp[5];
                            b.Param3 = temp[6];
                            b.Param4 = temp[7];
                            CommonButtonTmp.Targets.Add(b);
                            #region
                            string strKeyFunType = "";
                            strKeyFunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(temp[1]));
                            string z0 = temp[0].ToString();
                            string z1 = "0";
                            string z2 = "0";
                            string z3 = "0";
                            string z4 = "0";
                            z1 = temp[4].ToString();
                            z2 = temp[5].ToString();
                            z3 = temp[6].ToString();
                            z4 = temp[7].ToString();
                            // The function text and parameters are adjusted here before display;
                            // showTarget shows raw values without this step.
                            RENVETOSysPF.SetParams(ref strKeyFunType, ref z1, ref z2, ref z3, ref z4, 0);
                            object[] obj = new object[]{z0, 
                                temp[2].ToString(), 
                                temp[3].ToString(), 
                                strKeyFunType, 
                                z1, 
                                z2, 
                                z3, 
                                z4 };
                            // Rows are added directly on the UI thread, and through Invoke when
                            // called from another thread.
                            if (myTagetsView.dgvTarget.InvokeRequired)
                            {
                                FlushClient fc = new FlushClient(ThreadFunction);
                                myTagetsView.dgvTarget.Invoke(fc, new object[] { obj });
                            }
                            else
                            {
                                myTagetsView.dgvTarget.Rows.Add(obj);
                            }
                            #endregion
                        }
                        isDeal = false;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Hover highlight: LightBlue on mouse move, and on leave the control takes this control's
        /// own background color.
        /// </summary>
        private void btnDelete_MouseMove(object sender, MouseEventArgs e)
        {
            setGoldenrodYellowColor(sender as Control);
        }

        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            setNormalColor(sender as Control);
        }
        #region 设置颜色
        public void setGoldenrodYellowColor(Control temp)
        {
            temp.BackColor = Color.LightBlue;
        }

        /// <summary>
        /// Sets an orange background on the given control.
        /// </summary>
        public void setYellowColor(Control temp)
        {
            temp.BackColor = Color.Orange;
        }

        public void setNormalColor(Control temp)
        {
            temp.BackColor = this.BackColor;
        }
        #endregion

        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the enable box is shown; its state enables or disables the remark,
            // target button, second row, target panel and icon list together.
            if (chbEnable.Visible)
            {
                txtRemark.Enabled = chbEnable.Checked;
                btnTarget.Enabled = chbEnable.Checked;
                P2.Enabled = chbEnable.Checked;
                pnlTarget.Enabled = chbEnable.Checked;
                cbIconType.Enabled = chbEnable.Checked;
                // While showCommonLight is running, the inputs are only enabled or disabled here
                // and Mode is left as loaded.
                if (isSetValue) return;
                if (CommonButtonTmp == null) return;
                // Checked stores Mode 1 and unchecked stores 0, and the change goes to
                // UserControlRemove, the same event the delete path raises.
                if (chbEnable.Checked) CommonButtonTmp.Mode = 1;
                else CommonButtonTmp.Mode = 0;
                CommonButtonTmp.isSaveMode = true;
                if (UserControlRemove != null) UserControlRemove(this, CommonButtonTmp);
            }
        }
    }
}
