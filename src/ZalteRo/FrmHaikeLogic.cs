/*
 * Edits the logic entries of one device, held in a shared SH5106BG object. A vertical tool strip
 * gets one button for each slot whose enable flag is 1. Clicking a button fills the input panel
 * with UserHaike controls and the TargetsView grid with that slot's targets. Grid, radio-button
 * and rename edits write straight back into the shared object and set its isSave flags.
 * tsbDown_Click is the only route to the device: 0x00 refreshes the display and 0x01 sends.
 * CurrentSelectedAutoIndex is the slot every handler works on, and isRead mutes write-back while
 * controls are being filled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmHaikeLogic : Form
    {
        Byte SubNetID; //子网ID
        Byte DeviceID; //设备ID
        int mywdDevicerType; //设备类型
        int mintIDIndex; //IDIndex
        /// <summary>
        /// Slot index into arayLogicEnable and myLogicInfo, matched against each button's Tag and
        /// sent as byte 7 of the request; it starts at 0, so the first refresh reselects slot 0
        /// when that slot is enabled.
        /// </summary>
        int CurrentSelectedAutoIndex; //当前选择的逻辑
        /// <summary>
        /// True only while tsbTmp_Click fills controls, so rbOr_CheckedChanged and
        /// dgvTarget_CellValueChanged ignore the changes made by code.
        /// </summary>
        bool isRead = false; //刷新显示中
        string myDevName = null; //窗体名称
        /// <summary>
        /// Builds only the controls; the sensor object, IDs and device type keep their defaults.
        /// </summary>
        public FrmHaikeLogic()
        {
            InitializeComponent();
        }
        SH5106BG myHaiKeSensor; //本地回路图对象
        /// <summary>
        /// Replaced in FrmHaikeLogic_Load by a view built with the device type and 20 rows.
        /// </summary>
        TargetsView myTagetsView = new TargetsView(); //目标对象
        //构造函数
        public FrmHaikeLogic(SH5106BG temp, string strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            myHaiKeSensor = temp; //对象引用
            myDevName = strName; //窗体名称
            mywdDevicerType = intDeviceType; //设备类型
            mintIDIndex = intDIndex; //IDIndex
            string strTmp = strName; //窗体名称，用于提取子网与设备ID
            // strName must start with "subnet-device" before any backslash: "1-25\Sensor" gives
            // array[0] "1-25", then SubNetID 1 and DeviceID 25. A part that is not numeric or
            // above 255, or a missing '-', throws here and the form is not created.
            string[] array = strTmp.Split(new char[] { '\\' });
            strTmp = array[0].ToString(); //第一部分为子设备
            SubNetID = Convert.ToByte(strTmp.Split(new char[] { '-' })[0]); //子网ID
            DeviceID = Convert.ToByte(strTmp.Split(new char[] { '-' })[1]); //设备ID
            this.Text = strName; //窗体名称
        }
        //事件
        //关闭                
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //全部刷新
        private void tsbDown_Click(byte bytTag)
        {
            // Any failure, including a selected index above 255 in Convert.ToByte, is swallowed
            // and nothing is sent.
            try
            {
                setAllVisible(false);//不可设为可视
                if (CsConst.MyEditMode == 1)
                {
                    CsConst.MyUPload2DownLists = new List<byte[]>();//存储列表      
                    // Nine-byte request: subnet, device, device type split high/low (type 4660
                    // gives 0x12, 0x34), 0x08, IDIndex split high/low, selected slot, 0x01.
                    byte[] bytMsgTmp = new byte[] { SubNetID, DeviceID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256), 0x08, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256), Convert.ToByte(CurrentSelectedAutoIndex), 0x01 };
                    CsConst.MyUPload2DownLists.Add(bytMsgTmp);
                    CsConst.MyUpload2Down = bytTag;//选择上传还是下载
                    FrmDownloadShow myFrmWaiting = new FrmDownloadShow();//显示上传界面                
                    // On a refresh the handler is attached before ShowDialog, so the display is
                    // rebuilt as the transfer window closes, after the data has arrived.
                    if (bytTag == 0x00)
                        myFrmWaiting.FormClosing += this.UpdateDisplayInformationAccordingly;

                    myFrmWaiting.ShowDialog();
                }
                else
                {//模拟模式                    
                    // Outside edit mode 1 no request is made; a refresh only redraws what is
                    // already in memory, and a send does nothing.
                    if (bytTag == 0x00)
                        UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Has the FormClosingEventHandler signature so it can hang on FrmDownloadShow.FormClosing;
        /// it is also called directly with nulls.
        /// </summary>
        void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            showPage3Info();  //刷新自动列表

        }

        //添加
        //自动列表
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The limit is the number of buttons, not of free slots.
                if (this.tsAuto.Items.Count == 32)// (2018-5-14) from 16 to 32
                {
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), CsConst.mstrINIDefault.IniReadValue("Public", "99313", "")), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Takes the lowest slot whose flag is not 1, e.g. flags {1,1,0,...} give slot 2;
                // tmpIndex stays 0 if the loop finds none.
                int tmpIndex = 0;
                for (int i = 0; i < myHaiKeSensor.arayLogicEnable.Length; i++)
                {
                    if (myHaiKeSensor.arayLogicEnable[i] != 1)
                    {
                        tmpIndex = i; break;
                    }
                }
                string strTitlePublic = CsConst.mstrINIDefault.IniReadValue("Public", "03080", "");
                string strLogicRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03082", "");
                FrmInputCardNum myInputCardNum = new FrmInputCardNum(strTitlePublic, strLogicRemark);//“逻辑备注：”
                myInputCardNum.ShowDialog();
                // FrmInputCardNum returns its text through CsConst.mstrInputString; an empty
                // string is treated as a cancel and leaves the slot untouched.
                if (CsConst.mstrInputString != "")
                {

                    myHaiKeSensor.arayLogicEnable[tmpIndex] = 1;
                    if (myHaiKeSensor.myLogicInfo[tmpIndex].myInputs == null)
                        myHaiKeSensor.myLogicInfo[tmpIndex].myInputs = new List<SH5106BG.LogicInput>();
                    if (myHaiKeSensor.myLogicInfo[tmpIndex].TargetList == null)
                        myHaiKeSensor.myLogicInfo[tmpIndex].TargetList = new List<UVCMD.ControlTargets>();

                    myHaiKeSensor.myLogicInfo[tmpIndex].strRemark = CsConst.mstrInputString;
                    myHaiKeSensor.myLogicInfo[tmpIndex].isSaveRemark = true;


                    // The slot is sent with the remark before the default inputs and targets below
                    // exist, so those defaults live only in memory until a later save.
                    tsbDown_Click(0x01);

                    if (myHaiKeSensor.myLogicInfo[tmpIndex].myInputs.Count == 0)
                    {
                        // Eight disabled inputs with IDs 1 to 8, so AddButtonList has a control to
                        // draw for each.
                        for (byte k = 1; k <= 8; k++)
                        {
                            SH5106BG.LogicInput myLogicInput = new SH5106BG.LogicInput();
                            myLogicInput.Enable = 0;
                            myLogicInput.HaikeID = 0;
                            myLogicInput.ID = k;
                            myLogicInput.bytType = 0x01; //默认为布防
                            myLogicInput.bytLevel = 0x01; //默认为高电平
                            myHaiKeSensor.myLogicInfo[tmpIndex].myInputs.Add(myLogicInput);
                        }
                    }

                    if (myHaiKeSensor.myLogicInfo[tmpIndex].TargetList.Count == 0)
                    {
                        // Twenty empty targets with IDs 1 to 20 and subnet/device 255, matching
                        // the 20 grid rows, so row index i maps to TargetList[i] in
                        // dgvTarget_CellValueChanged.
                        for (byte k = 1; k <= 20; k++)
                        {
                            UVCMD.ControlTargets myControlTargets = new UVCMD.ControlTargets();
                            myControlTargets.ID = k;
                            myControlTargets.Type = 0;
                            myControlTargets.SubnetID = 255;
                            myControlTargets.DeviceID = 255;
                            myControlTargets.Param1 = 0;
                            myControlTargets.Param2 = 0;
                            myControlTargets.Param3 = 0;
                            myControlTargets.Param4 = 0;
                            myHaiKeSensor.myLogicInfo[tmpIndex].TargetList.Add(myControlTargets);//仅仅是显示使用，实际使用时会重新组织。
                        }
                    }

                    tsButton myBtn = new tsButton();//动态创建按钮
                    myBtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    myBtn.ImageTransparentColor = Color.Magenta;
                    myBtn.Name = "tsb" + (tsAuto.Items.Count + 1).ToString();
                    myBtn.AutoSize = true;//2018-04-25
                    myBtn.Size = new Size(62, 43);//2018-04-25
                    myBtn.Text = CsConst.mstrInputString;
                    // The Tag carries the slot index that tsbTmp_Click and the other handlers read
                    // back; Name is only positional.
                    myBtn.Tag = tmpIndex;
                    myBtn.Click += new EventHandler(tsbTmp_Click);
                    tsAuto.Items.Add(myBtn);
                    // Selects the new entry at once so its inputs and targets are shown.
                    tsbTmp_Click(myBtn, null);
                }
            }
            catch
            { }
        }
        //是否显示标志
        private void setAllVisible(bool TF)
        {
            myTagetsView.setAllControlVisible(TF);
        }
        //选择触发器后，刷新各项值
        private void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before the radio buttons change; it is cleared after the try, so a caught
                // exception still leaves it false.
                isRead = true;
                myTagetsView.dgvTarget.Rows.Clear();

                setAllVisible(false);
                byte bytTmp = Convert.ToByte((sender as ToolStripButton).Tag); //保存序号
                this.CurrentSelectedAutoIndex = bytTmp; //记录当前选择的自动逻辑 
                // Every item must be a ToolStripButton or the cast throws; any error is only
                // written to debug output.
                foreach (ToolStripButton tsbTmp in tsAuto.Items)
                {
                    if (Convert.ToInt32(tsbTmp.Tag) == this.CurrentSelectedAutoIndex)
                    {
                        tsbTmp.BackColor = Color.DeepSkyBlue;
                    }
                    else
                    {
                        tsbTmp.BackColor = tsAuto.BackColor;
                    }

                }

                pnlInput.Controls.Clear(); //清除控件
                // LogicRelaytion 1 shows AND; any other value shows OR.
                if (myHaiKeSensor.myLogicInfo[this.CurrentSelectedAutoIndex].LogicRelaytion == 1)
                    rbAnd.Checked = true;
                else
                    rbOr.Checked = true;

                //刷新对应显示的值
                AddButtonList(this.CurrentSelectedAutoIndex); //刷新输入列表
                showTargetInfo(this.CurrentSelectedAutoIndex); //下面目标显示
            }
            catch (Exception err)
            {
                Debug.WriteLine(err.ToString());
            }
            isRead = false;
        }
        //显示选择项的信息
        private void showTargetInfo(int SelectedLogicIndex)
        {
            try
            {
                myTagetsView.dgvTarget.Rows.Clear();
                // Rows are added in list order, so grid row i edits TargetList[i]; a null or empty
                // list leaves the grid empty.
                List<UVCMD.ControlTargets> TargetLinks = myHaiKeSensor.myLogicInfo[SelectedLogicIndex].TargetList;
                if (TargetLinks != null && TargetLinks.Count > 0)
                {
                    for (int i = 0; i < TargetLinks.Count; i++)
                    {
                        UVCMD.ControlTargets currTarget = TargetLinks[i];

                        string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(currTarget.Type);//目标类型
                        // Format data.
                        string strParam1 = "0"; //自动等参数
                        string strParam2 = "0";
                        string strParam3 = "0";
                        string strParam4 = "0";

                        strParam1 = currTarget.Param1.ToString(); //参数1
                        strParam2 = currTarget.Param2.ToString(); //参数2
                        strParam3 = currTarget.Param3.ToString(); //参数3
                        strParam4 = currTarget.Param4.ToString(); //参数4

                        // Turns the raw type and parameter numbers into display strings for this
                        // device type; dgvTarget_CellValueChanged reverses this.
                        RENVETOSysPF.SetParams(ref strType, ref strParam1, ref strParam2, ref strParam3, ref strParam4, mywdDevicerType);

                        // The first column numbers rows from 1 because RowCount grows as each row
                        // is added.
                        object[] rowTmp = { myTagetsView.dgvTarget.RowCount + 1, currTarget.SubnetID, currTarget.DeviceID, strType, strParam1, strParam2, strParam3, strParam4 };
                        myTagetsView.dgvTarget.Rows.Add(rowTmp);
                    }
                }
            }
            catch
            {

            }
        }
        //添加按钮组件
        //输出列表
        //已选的回路需要刷下
        private void AddButtonList(int SelectedLogicIndex)
        {
            try
            {
                for (int i = 0; i < myHaiKeSensor.myLogicInfo[SelectedLogicIndex].myInputs.Count; i++) //空闲的输入
                {
                    // One UserHaike control per input of the slot, given the sensor, slot and
                    // input index so it can edit that input itself.
                    UserHaike myUserhaike = new UserHaike(myHaiKeSensor, SelectedLogicIndex, i);
                    myUserhaike.Name = "UserHaike" + i.ToString();
                    myUserhaike.BackColor = Color.White;
                    myUserhaike.Left = 2;
                    // Stacks controls with a 5-pixel gap: height 40 puts rows at 0, 45 and 90.
                    myUserhaike.Top = myUserhaike.Height * i + 5 * i;
                    myUserhaike.Width = pnlInput.Width - 5;
                    pnlInput.Controls.Add(myUserhaike);
                }
            }
            catch
            {
            }
        }
        private void FrmHaikeLogic_Load(object sender, EventArgs e)
        {
            // Built here rather than in the field initializer because it needs the device type set
            // by the constructor.
            myTagetsView = new TargetsView(mywdDevicerType, 20);//模拟显示
            this.myTagetsView.dgvTarget.CellValueChanged += new DataGridViewCellEventHandler(dgvTarget_CellValueChanged);
            this.myTagetsView.dgvTarget.CurrentCellDirtyStateChanged += new EventHandler(dgvTarget_CurrentCellDirtyStateChanged);
            myTagetsView.setInsertVisble(false);
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);

            // Localised texts are applied before showPage3Info fills the dynamic buttons.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            this.showPage3Info();//显示自动和目标信息
        }

        void dgvTarget_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on each dirty change makes combo and check edits raise CellValueChanged
            // at once instead of on leaving the cell.
            this.myTagetsView.dgvTarget.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        // 进行数据检并更新数据
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead)
                    return;
                // Header cells report index -1 and are ignored.
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                if (myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value == null) myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value = "";
                // Rebuilds the whole row on any cell change: grid columns 0, 3, 1, 2 go to bytes 0
                // to 3, and parameter columns 4 to 7 go through GetParamValue into bytes 4 to 7.
                Byte[] array = new byte[8];
                array[0] = Convert.ToByte(myTagetsView.dgvTarget[0, e.RowIndex].Value.ToString());
                array[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, e.RowIndex].Value.ToString())); //原始方式
                array[2] = Convert.ToByte(myTagetsView.dgvTarget[1, e.RowIndex].Value.ToString());
                array[3] = Convert.ToByte(myTagetsView.dgvTarget[2, e.RowIndex].Value.ToString());

                string str1 = myTagetsView.dgvTarget[4, e.RowIndex].Value.ToString();
                string str2 = myTagetsView.dgvTarget[5, e.RowIndex].Value.ToString();
                string str3 = myTagetsView.dgvTarget[6, e.RowIndex].Value.ToString();
                string str4 = myTagetsView.dgvTarget[7, e.RowIndex].Value.ToString();

                // Display text of the form "12(...)" is cut back to the number before the bracket,
                // "12".
                if (str1.Contains("("))    //20120219
                    str1 = str1.Split(new char[] { '(' })[0].ToString(); //这样获取显示出来的编号
                if (str2.Contains("("))
                    str2 = str2.Split(new char[] { '(' })[0].ToString();
                if (str3.Contains("("))
                    str3 = str3.Split(new char[] { '(' })[0].ToString();
                if (str4.Contains("("))
                    str4 = str4.Split(new char[] { '(' })[0].ToString();

                // Parameter strings are decoded according to the target type in array[1], so the
                // type column must be read first.
                RENVETOSysPF.GetParamValue(array[1], str1, str2, str3, str4, ref array[4], ref array[5], ref array[6], ref array[7]);

                // Text that does not parse as a byte throws before this point and the catch leaves
                // the stored target unchanged.
                var ret = myHaiKeSensor.myLogicInfo[this.CurrentSelectedAutoIndex].TargetList[e.RowIndex];
                ret.Type = array[1];
                ret.SubnetID = array[2];
                ret.DeviceID = array[3];
                ret.Param1 = array[4];
                ret.Param2 = array[5];
                ret.Param3 = array[6];
                ret.Param4 = array[7];
                // Flags the target so a later save includes it.
                ret.isSave = true;

            }
            catch
            {

            }
        }
        //{}目标刷新
        private void showPage3Info()
        {
            try
            {
                // Rebuilds the whole list from the shared object, dropping the designer's
                // placeholder button as well.
                tsAuto.Items.Clear();//清除已有
                pnlInput.Controls.Clear(); //清除控件
                myTagetsView.dgvTarget.Rows.Clear(); //列表清理
                setAllVisible(false);


                int i;
                for (i = 0; i < myHaiKeSensor.arayLogicEnable.Length; i++)
                {
                    if (myHaiKeSensor.arayLogicEnable[i] == 0x01)
                    {
                        tsButton tsb = new tsButton();//动态创建按钮
                        tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        tsb.ImageTransparentColor = Color.Magenta;
                        tsb.Name = "tsb" + (tsAuto.Items.Count + 1).ToString();
                        tsb.AutoSize = true;//2018-04-25
                        string myName = Convert.ToString(myHaiKeSensor.myLogicInfo[i].strRemark);
                        // A blank remark becomes one space so the button still has text and stays
                        // clickable.
                        if (myName == null || myName == "")//2020-07-06
                            myName = " ";
                        tsb.Text = myName;
                        tsb.Tag = i;
                        tsb.Click += new EventHandler(tsbTmp_Click);
                        tsAuto.Items.Add(tsb);
                    }
                }

                // Reselects the current slot if it is still enabled; otherwise the first button is
                // chosen, and with no buttons nothing is selected.
                bool FlagIndex = false;
                if (tsAuto.Items.Count > 0)//自动选择第一个
                {
                    foreach (ToolStripButton tsbTmp in tsAuto.Items)
                    {
                        if (Convert.ToInt32(tsbTmp.Tag) == this.CurrentSelectedAutoIndex)
                        {
                            tsbTmp.BackColor = Color.DeepSkyBlue;
                            tsbTmp_Click(tsbTmp, null);
                            FlagIndex = true;
                        }
                        else
                        {
                            tsbTmp.BackColor = tsAuto.BackColor;
                        }

                    }

                }
                if (!FlagIndex)
                {
                    if (tsAuto.Items.Count > 0)//自动选择第一个
                    {
                        tsbTmp_Click(tsAuto.Items[0], null);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shared by both radio buttons, so one switch fires it twice (one unchecked, one checked);
        /// both calls store the same value because it tests Checked, not the sender.
        /// </summary>
        private void rbOr_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            if (rbOr.Checked)
                myHaiKeSensor.myLogicInfo[this.CurrentSelectedAutoIndex].LogicRelaytion = 0;
            else if (rbAnd.Checked)
                myHaiKeSensor.myLogicInfo[this.CurrentSelectedAutoIndex].LogicRelaytion = 1;
            // Marks the relation for the next send, which only happens through Save or another
            // send.
            myHaiKeSensor.myLogicInfo[this.CurrentSelectedAutoIndex].isSaveRelaytion = true;

        }

        //修改名称
        private void modifyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // With no entries there is nothing to rename; otherwise the current slot is
                // renamed.
                if (tsAuto.Items.Count == 0)
                    return;
                string strTitlePublic = CsConst.mstrINIDefault.IniReadValue("Public", "03080", "");//“编辑名称”
                string strLogicRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03082", "");//“逻辑备注”
                FrmInputCardNum myInputCardNum = new FrmInputCardNum(strTitlePublic, strLogicRemark);
                myInputCardNum.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    foreach (ToolStripButton tsbTmp in tsAuto.Items)
                    {
                        if (Convert.ToInt32(tsbTmp.Tag) == this.CurrentSelectedAutoIndex)
                        {
                            tsbTmp.Text = CsConst.mstrInputString; //写入组件框
                            break;
                        }
                    }
                    // The remark is changed in memory and then sent at once.
                    myHaiKeSensor.myLogicInfo[this.CurrentSelectedAutoIndex].strRemark = CsConst.mstrInputString;
                    myHaiKeSensor.myLogicInfo[this.CurrentSelectedAutoIndex].isSaveRemark = true;
                    tsbDown_Click(0x01); //选择下载
                }
            }
            catch
            {

            }
        }

        //删除选择
        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the flag hides the slot on the next rebuild; the slot's inputs and
                // targets stay in memory and are reused if the slot is added again.
                myHaiKeSensor.arayLogicEnable[this.CurrentSelectedAutoIndex] = 0x00;
                foreach (ToolStripButton tsbTmp in tsAuto.Items)
                {
                    if (Convert.ToInt32(tsbTmp.Tag) == this.CurrentSelectedAutoIndex)
                    {
                        tsAuto.Items.Remove(tsbTmp); //移除
                        break;
                    }
                }
                pnlInput.Controls.Clear();
                myTagetsView.dgvTarget.Rows.Clear();
                this.setAllVisible(false);


                // The deletion is sent at once.
                tsbDown_Click(0x01); //选择下载
            }
            catch
            {

            }
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // ShowDialog inside tsbDown_Click blocks, so the send finishes before the form closes.
            tsbDown_Click(0x01); //选择下载
            this.Close();
        }

        private void btnSave_Click_1(object sender, EventArgs e)
        {
            tsbDown_Click(0x01); //选择下载
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0x00); //选择上传
        }
    }
}
