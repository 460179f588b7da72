/*
 * Edits one key of a device through a mode combo, a remark box and a target grid hosted in a
 * TargetsView; the key is held in Myobj as a Logic.LogicBlock, RENVETOButton or MS04Key. Load
 * fills the mode list. cbMode_SelectedIndexChanged sends a changed mode to the device, shows the
 * option radios for that mode, sets the target limit and fills the grid from cached targets,
 * reading from the device when none are cached. A remark is sent 2 seconds after the last edit and
 * is then re-sent on a timer. Reads and saves pass rows through the shared CsConst.TargetsBuf
 * queue around a modal FrmDownloadShow, and the isLoad flag keeps handlers from re-entering while
 * controls are filled in code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using UVCMD;

namespace ZalteRo
{
    public partial class UserKeyControl : UserControl
    {
        /// <summary>
        /// Subscribers receive the target grid and a flag. The flag is false only when
        /// btnTarget_Click collapses the control; every other raise passes true.
        /// </summary>
        public delegate void ShowTargetDelegate(DataGridView Dgv, bool isLoadTarget);
        public event ShowTargetDelegate ShowTargetEvent;
        /// <summary>
        /// Lets the background reader hand one row array to ThreadFunction through Invoke, so rows
        /// are added on the grid's own thread.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);//代理
        public int DeviceType; //设备类型
        public byte SubnetID; //子网号
        public byte DeviceID; //设备号
        /// <summary>
        /// Filled from the matching CsConst.myOnlines entry in the constructor. It is used to find
        /// this device in the CsConst device lists and is sent as two bytes in every read and save
        /// request.
        /// </summary>
        public int DIndex; //在列表中的位置
        public string DevicestrIP; //设备IP地址
        /// <summary>
        /// The edited object. Every MS04Key test is nested inside a RENVETOButton test, so an
        /// MS04Key gets its own handling only when it also passes the RENVETOButton check. A
        /// Logic.LogicBlock takes separate branches.
        /// </summary>
        public object Myobj;
        /// <summary>
        /// Set when this control's target button is clicked, and cleared by ResetStatus on the
        /// sibling controls it collapses.
        /// </summary>
        public bool isExtend = false; //是否展开目标

        /// <summary>
        /// Sent unchanged for panels and for IO or E000-type dry contacts. It is sent as ButtonID -
        /// 1 for other dry contacts and in every dry-contact remark. In logic-block target requests
        /// it is sent as ButtonID * 20 + 1 + mode index, and the logic-block label shows ButtonID +
        /// 1.
        /// </summary>
        public byte ButtonID = 0; //按键号
        /// <summary>
        /// Created only by the parameterized constructor. Its grid is the working copy: reads fill
        /// it and saves read it back.
        /// </summary>
        public TargetsView myTagetsView;

        /// <summary>
        /// Cleared on every remark send; SendRemakTimer_Tick stops resending as soon as it becomes
        /// true.
        /// </summary>
        private bool isGetRemarkRequest = false;
        /// <summary>
        /// Text of the last accepted mode. cbMode_SelectedIndexChanged puts the combo back to this
        /// text when the device rejects a new mode.
        /// </summary>
        private string strCurModeText = "";
        /// <summary>
        /// Re-entrancy guard. While it is true, the mode, remark and radio handlers return at once,
        /// so filling controls in code causes no device traffic.
        /// </summary>
        public bool isLoad = false;//

        public bool isReadTarget = false;//后台线程是否在读
        private int SendRemarkCount = 0;//发送备注次数
        /// <summary>
        /// Highest target number the current mode allows. It is copied to lbMaxCount and used as
        /// the upper bound when cached targets are filtered.
        /// </summary>
        private int MaxCount = 0;
        /// <summary>
        /// Height used when the target grid is expanded; the collapsed height is P5's height.
        /// </summary>
        private int UserControlHeight = 420;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserKeyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="obj">LogicBlock或HDLButton</param>
        /// <param name="subnetID">子网号</param>
        /// <param name="deviceid">设备号</param>
        /// <param name="devicetype">设备类型</param>
        /// <param name="devicestrip">字符串型IP地址</param>
        /// <param name="buttonid">按键号</param>
        public UserKeyControl(object obj,byte subnetID, byte deviceid, int devicetype, string devicestrip, byte buttonid)
        {
            // Designer setup runs first so pnlTarget exists before the TargetsView is added to it.
            InitializeComponent();

            SubnetID = subnetID;
            DeviceID = deviceid;
            DeviceType = devicetype;
            DevicestrIP = devicestrip;
            ButtonID = buttonid;
            Myobj = obj;

            //查询子网设备在List中的位置
            DIndex = (from P in CsConst.myOnlines where P.bytSub == SubnetID && P.bytDev == DeviceID select P).FirstOrDefault().intDIndex;

            // The view receives the From/To boxes and the hidden limit label, so it works with the
            // same range and MaxCount that this control sets.
            myTagetsView = new TargetsView(DeviceType, txtFrm, txtTo, lbMaxCount);
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
        }

        /// <summary>
        /// Wired to VisibleChanged on both P1 and P2 and returns at once, so those visibility
        /// changes cause no work here.
        /// </summary>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            return;
        }

        private void UserKeyControl_Load(object sender, EventArgs e)
        {
            #region 窗口初始化
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            #endregion

            // Raised before the combo is filled, so setting SelectedIndex below does not run
            // cbMode_SelectedIndexChanged. Targets are therefore loaded later, on a user selection
            // or in btnTarget_Click.
            isLoad = true;

            lbID.Text = "ID:" + ButtonID.ToString();

            // Both range boxes share the HDLPF key handlers; the designer's MaxLength of 2 already
            // limits them to two characters.
            txtFrm.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtFrm.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTo.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTo.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            btnTarget.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99274");
            // Logic blocks list one entry per mode, each labeled with its number and its remark.
            if (Myobj is Logic.LogicBlock)
            {
                lbMode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99523");

                cbMode.Items.Clear();
                // Twenty modes by default, and 32 for the device types in
                // HDLRCUDeviceTypeSpecial3527.
                int CBCount = 20;
                #region 议室管理器例外情况
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(DeviceType))
                {
                    CBCount = 32;
                }
                #endregion
                // A missing array, or one whose length differs from CBCount, is replaced by a new
                // one and any previous remarks are dropped. For example, 20 remarks on a 32-mode
                // device become 32 empty slots.
                if ((Myobj as Logic.LogicBlock).Remarks == null || (Myobj as Logic.LogicBlock).Remarks.Length != CBCount)
                    (Myobj as Logic.LogicBlock).Remarks = new string[CBCount];
                for (int i = 0; i < CBCount; i++)
                {
                    if ((Myobj as Logic.LogicBlock).Remarks[i] == null)
                        (Myobj as Logic.LogicBlock).Remarks[i] = "";
                    // Null slots become empty strings first, so an unset first remark gives the
                    // item text 1().
                    cbMode.Items.Add((i + 1).ToString() + "(" + (Myobj as Logic.LogicBlock).Remarks[i] + ")");
                }

                // Selects the first mode while isLoad is still true, so the handler returns
                // without loading targets.
                cbMode.SelectedIndex = 0;
                // Replaces the ID text set above, because logic blocks display a one-based key
                // number.
                lbID.Text = "ID:" + (ButtonID + 1).ToString();
            }
            else if (Myobj is RENVETOButton)
            {
                // Dry-contact keys: the combo is filled for the device type and the stored Mode is
                // turned into one of its item texts. If that text is not in the list, IndexOf
                // gives -1 and no mode is selected.
                if (Myobj is MS04Key)
                {
                    //MS38-D(D909-820A2000-010E0161) - 干接点型继电器输出式
                    //加载的时候将一定一干接点模式的种类进行1-1配置才是正确的
                    RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);

                    // ConvertorKeyModeToPublicModeGroup receives the current items as a string
                    // array to choose its text from.
                    string[] CbstrTmp = new string[cbMode.Items.Count];
                    cbMode.Items.CopyTo(CbstrTmp, 0);

                    string mtxt = DryMode.ConvertorKeyModeToPublicModeGroup((Myobj as MS04Key).Mode,
                        true, CbstrTmp);
                    cbMode.SelectedIndex = cbMode.Items.IndexOf(mtxt);

                    //加载按键注释
                    txtRemark.Text = (Myobj as MS04Key).Remark;
                }
                else
                {
                    // Other buttons: the combo is filled for the device type and the stored Mode
                    // is converted to item text.
                    RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbMode, DeviceType);

                    string mtxt = ButtonMode.ConvertorKeyModeToPublicModeGroup(
                        (Myobj as RENVETOButton).Mode);
                    // An unlisted mode falls back to the first item, so the combo shows a
                    // selection whenever it has items.
                    if (!cbMode.Items.Contains(mtxt)) {
                        mtxt = cbMode.Items[0].ToString();
                    }
                    cbMode.SelectedIndex = cbMode.Items.IndexOf(mtxt);

                    //加载按键注释
                    txtRemark.Text = (Myobj as RENVETOButton).Remark;
                }
            }
            // Baseline for restoring the combo if the first mode change is rejected.
            strCurModeText = cbMode.Text;
            isLoad = false;

            // Sizes P1 from P4's current visibility; P1 is 30 high while P4 is hidden.
            P4_VisibleChanged(null, null);
            // Starts collapsed at P5's height, showing only the header row.
            this.Height = P5.Height;
        }

        //模式选择事件
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the chosen mode. It writes the mode to Myobj and the device when it changed,
            // shows the option radios for it, sets MaxCount and the From/To range, then fills the
            // grid from cached targets. The radio handlers and btnTarget_Click call it directly
            // with cbMode as sender.
            try
            {
                if (isLoad) return;
                if (cbMode.SelectedIndex < 0) return;

                // Held true until the end of the method so the Checked and SelectedIndex changes
                // below do not re-enter. The early return after a failed write clears it first.
                isLoad = true;

                #region 加载模式代码
                // The grid is emptied before any check, so it never holds rows from two modes at
                // once.
                myTagetsView.dgvTarget.Rows.Clear();
                if (Myobj is RENVETOButton || Myobj is MS04Key)
                {
                    // Kept so the combo can be restored if the device write fails.
                    string strPrevModeText = strCurModeText;
                    bool isUpadte = false;
                    if (Myobj is MS04Key)
                    {
                        // Only a mode that differs from the stored one marks an update, so
                        // reselecting the same mode sends nothing.
                        if ((Myobj as MS04Key).Mode != DryMode.
                            ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                        {
                            isUpadte = true;
                            (Myobj as MS04Key).Mode = DryMode
                                .ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                        }
                    }
                    else if (Myobj is RENVETOButton)
                    {
                        if ((Myobj as RENVETOButton).Mode != ButtonMode.
                            ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                        {
                            isUpadte = true;
                            (Myobj as RENVETOButton).Mode = ButtonMode.
                                ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                        }
                    }

                    if (isUpadte)
                    {
                        // Mode is assigned before this call; SetKeyMode then sends the modes held
                        // by the device objects.
                        if (SetKeyMode() == false)
                        {
                            // Restoring the previous text does not re-enter because isLoad is
                            // true. Mode is then rebuilt from that text, and the method returns
                            // with an empty grid.
                            cbMode.SelectedIndex = cbMode.Items.IndexOf(strPrevModeText);

                            //如果发送失败需要把正确的参数回写回来
                            if (Myobj is RENVETOButton)
                                (Myobj as RENVETOButton).Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                            else if (Myobj is MS04Key)
                                (Myobj as MS04Key).Mode = DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);

                            isLoad = false;

                            return;
                        }
                    }
                }
                #endregion

                // Every option control starts hidden and both range boxes start enabled; each mode
                // branch below shows only its own controls. All these radios sit in P4, and
                // showing or hiding P4 resizes P1 through P4_VisibleChanged.
                P4.Visible = false;
                rbDryON.Visible = false;
                rbDryOFF.Visible = false;
                rb1.Visible = false;
                rb2.Visible = false;
                btnClock.Visible = false;
                txtFrm.Enabled = true; ;
                txtTo.Enabled = true;
                rbLong.Visible = false;
                rbShort.Visible = false;
                rbLongPress.Visible = false;
                rbOn.Visible = false;
                rbOff.Visible = false;
                rbLow.Visible = false;
                rbHigh.Visible = false;
                rbCombinationOFF.Visible = false;
                rbCombinationON.Visible = false;
                btnClock.Visible = false;
                rbL1.Visible = false;
                rbL2.Visible = false;
                rbR1.Visible = false;
                rbR2.Visible = false;

                // Recorded only after a successful write, so a later failure restores this mode.
                strCurModeText = cbMode.Text;
                if (Myobj is RENVETOButton)
                {
                    if (Myobj is MS04Key)
                    {
                        MS04Key MS04Button = (MS04Key)Myobj;
                        // Dry-contact modes 4 to 7 keep a free From/To range.
                        if (MS04Button.Mode == 4 || MS04Button.Mode == 5 || MS04Button.Mode == 6 || MS04Button.Mode == 7)
                        {
                            txtFrm.Enabled = true;
                            txtTo.Enabled = true;
                        }
                        //触发开关量继电器（触发常开常闭）
                        else if (MS04Button.Mode == 0)//
                        {
                            // Modes 0 and 9 both use the Dry ON/OFF pair. ON is chosen when
                            // neither is checked, so the group offsets below always have a
                            // selection.
                            if (rbDryON.Checked == false && rbDryOFF.Checked == false)
                                rbDryON.Checked = true;

                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                        }
                        //干接点
                        else if (MS04Button.Mode == 9)
                        {
                            if (rbDryON.Checked == false && rbDryOFF.Checked == false)
                                rbDryON.Checked = true;

                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                        }
                        else if (MS04Button.Mode == 10)
                        {
                            // Mode 10 shows Low/High, with Low as the default.
                            if (rbLow.Checked == false && rbHigh.Checked == false)
                                rbLow.Checked = true;

				            rbLow .Visible = true;
                            rbHigh.Visible = true;
                            P4.Visible = true;
                        }
                        else if (MS04Button.Mode == 11)
                        {
                            // Mode 11 shows Short/Long press, with Short as the default.
                            if (rbShort.Checked == false && rbLongPress.Checked == false)
                                rbShort.Checked = true;

				            rbShort .Visible = true;
                            rbLongPress.Visible = true;

                            P4.Visible = true;
                        }
                        else
                        {
                            // Any other dry-contact mode has a single target, so the range is
                            // locked to 1..1; the lock later forces MaxCount to 1.
                            txtFrm.Enabled = false;
                            txtFrm.Text = "1";
                            txtTo.Enabled = false;
                            txtTo.Text = "1";
                        }
                        // Dry-contact limit by device type: 99 by default and 49 for
                        // RENVETOJustRcuDeviceTypeList. The chain below can override it; wireless
                        // small devices get 20 in mode 0 and 40 in other modes.
                        MaxCount = 99;
                        if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }

                        if (MS04DeviceTypeList.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType))
                        {
                            if (MS04Button.Mode == 0)//有线
                            {
                                MaxCount = 20;
                            }
                            else
                            {
                                MaxCount = 40;
                            }
                        }
                        #region v1.3.6.0 rctid 20120904
                        else if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))
                        {
                            MaxCount = 48;
                        }
                        else if (MS04DeviceTypeList.MS04DryContactMS38DryType.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }
                        else if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                        {
                            MaxCount = 20;
                        }
                        else if (MS04DeviceTypeList.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }
                        #endregion
                    }
                    else
                    {
                        // Panel buttons: the switch picks the controls for the mode and, for some
                        // modes, the limit; the if chain after it sets the rest.
                        RENVETOButton Button = (Myobj as RENVETOButton);
                        byte bt_CurMode = Button.Mode;
                        switch (bt_CurMode)
                        {
                            // Single-target modes lock the range to 1..1 with a limit of 1.
                            case (0):
                            case (1):
                            case (2):
                            case (3):
                            case (6):
                            case (15):
                            case (8):
                            case (20):
                            {
                                txtFrm.Enabled = false;
                                txtFrm.Text = "1";
                                txtTo.Enabled = false;
                                txtTo.Text = "1";
                                MaxCount = 1;
                                break;
                            }
                            case (9):
                                {
                                // Mode 9 shows ON/OFF, with ON as the default.
                                if (rbOn.Checked == false && rbOff.Checked == false)
                                    rbOn.Checked = true;

                                rbOff.Visible = true;
                                rbOn.Visible = true;
                                P4.Visible = true;
                                break;
                            }
                            case (10):
                                {
                                // Mode 10: rb1 locks the range to one target, while rb2 frees it
                                // and later gets a limit of 49.
                                if (rb1.Checked == false && rb2.Checked == false)
                                    rb1.Checked = true;

                                rb1.Visible = true;
                                rb2.Visible = true;

                                P4.Visible = true;
                                if (rb1.Checked == true)
                                {
                                    txtFrm.Enabled = false;
                                    txtFrm.Text = "1";
                                    txtTo.Enabled = false;
                                    txtTo.Text = "1";
                                    MaxCount = 1;
                                }
                                else if (rb2.Checked == true)
                                {
                                    txtFrm.Enabled = true;
                                    txtTo.Enabled = true;
                                }
                                break;
                            }
                            case (11):
                                {
                                // Mode 11 shows the same pair but leaves the range free whichever
                                // radio is checked.
                                if (rb1.Checked == false && rb2.Checked == false)
                                    rb1.Checked = true;

                                rb1.Visible = true;
                                rb2.Visible = true;

                                P4.Visible = true;
                                break;
                            }
                            case (13):
                                // Mode 13 only shows the clock button; the limit stays at whatever
                                // MaxCount held before.
                                btnClock.Visible = true;//时钟函数
                                break;
                            case (14):
                                {
                                    // Mode 14 allows 49 targets and lowers To to 49 if it is
                                    // higher. A non-numeric To makes Convert.ToInt32 throw; the
                                    // catch below logs it and skips the rest of this setup, but
                                    // targets still load.
                                    MaxCount = 49;

                                    if (Convert.ToInt32(txtTo.Text) > 49)
                                        txtTo.Text = "49";
                                    
                                    if (rbDryON.Checked == false && rbDryOFF.Checked == false)
                                    rbDryON.Checked = true;
                                
                                    rbDryON.Visible = true;
                                    rbDryOFF.Visible = true;
                                    P4.Visible = true;
                                    break;
                                }
                            case (16):
                                    // Mode 16 pairs Short with the Long jog radio, with Short as
                                    // the default.
                                    if (rbShort.Checked == false && rbLong.Checked == false)
                                    rbShort.Checked = true;

                                rbShort.Visible = true;
                                rbLong.Visible = true;

                                P4.Visible = true;
                                break;
                            case (17):
                                {
                                    // Mode 17 pairs Short with Long press.
                                    if (rbShort.Checked == false && rbLongPress.Checked == false)
                                    rbShort.Checked = true;

                                rbShort.Visible = true;
                                rbLongPress.Visible = true;

                                P4.Visible = true;
                                break;
                            }
                            case (18):
                            case (19):
                                {
                                    // Modes 18 and 19 show the four left/right short/long radios,
                                    // with rbR1 as the default.
                                    if (rbL1.Checked == false && rbL2.Checked == false && rbR1.Checked == false && rbR2.Checked == false)
                                    rbR1.Checked = true;

                                rbL1.Visible = true;
                                rbL2.Visible = true;
                                rbR1.Visible = true;
                                rbR2.Visible = true;

                                P4.Visible = true;
                                break;
                            }
                            case (21):
                                {
                                    // Mode 21 shows Combination ON/OFF, with ON as the default.
                                    if (rbCombinationON.Checked == false && rbCombinationOFF.Checked == false)
                                    rbCombinationON.Checked = true;

                                rbCombinationON.Visible = true;
                                rbCombinationOFF.Visible = true;

                                P4.Visible = true;
                                break;
                            }
                            default:
                                {
                                    // Unlisted modes keep a free range and the MaxCount left by an
                                    // earlier call, unless the chain below sets it.
                                    txtFrm.Enabled = true;
                                    txtTo.Enabled = true;
                                }
                                break;
                        }
                        // Limits after the switch: 99 for modes 4, 5 and 7; 49 for modes 9, 11,
                        // 16, 17 and 21, and for mode 10 with rb2; 24 for modes 18 and 19.
                        if (Button.Mode == 4 || Button.Mode == 5 || Button.Mode == 7)
                            MaxCount = 99;
                        else if (Button.Mode == 10)
                        {
                            if (rb2.Checked == true)
                                MaxCount = 49;
                        }
                        else if (Button.Mode == 9 ||
                            Button.Mode == 11 ||
                            Button.Mode == 16 ||
                            Button.Mode == 17)
                            MaxCount = 49;
                        else if (Button.Mode == 18 || Button.Mode == 19)
                            MaxCount = 24;
                        else if (Button.Mode == 21)
                            MaxCount = 49;
                    }
                }
                else if (Myobj is Logic.LogicBlock)
                {
                    // Logic blocks allow 20 targets per mode.
                    MaxCount = 20;
                }

                // Written before the lock below, so the label keeps the mode's limit even when
                // MaxCount is then forced to 1.
                lbMaxCount.Text = MaxCount.ToString();

                #region 目标范围控制

                // Rewrites the range shown in lbTarget. Text that contains a dash is cut at the
                // first dash and closed with the new limit: the designer text Input target
                // number(1-99): with a limit of 49 becomes Input target number(1-49), losing the
                // colon. Text without a dash gets (1-n) appended.
                if (txtFrm.Enabled == false && txtTo.Enabled == false)
                {
                    if (lbTarget.Text.Contains("-"))
                    {
                        lbTarget.Text = lbTarget.Text.Split('-')[0].ToString() + "-1)";
                    }
                    else
                    {
                        lbTarget.Text = lbTarget.Text + "(1-1)";
                    }
                    // A locked range limits the cache filter below to one target.
                    MaxCount = 1;
                }
                else
                {
                    if (lbTarget.Text.Contains("-"))
                    {
                        lbTarget.Text = lbTarget.Text.Split('-')[0].ToString() + "-" + MaxCount.ToString() + ")";
                    }
                    else
                    {
                        lbTarget.Text = lbTarget.Text + "(1-" + MaxCount.ToString() + ")";
                    }
                    //做边界判断防止手动输入目标范围超过了拖块获取到的最大目标数
                    if (Convert.ToByte(txtFrm.Text) > MaxCount ||
                        Convert.ToByte(txtTo.Text) > MaxCount)
                    {
                        txtFrm.Text = "1";
                        txtTo.Text = MaxCount.ToString();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Layout errors are only logged; target loading below still runs.
                Debug.WriteLine(ex.ToString());
            }

            #region 加载目标
            // Loads cached targets. Sub-groups share one ID space, so each checked and visible
            // radio maps to a start offset: 49 for rb2, ON and Long jog; 24 for rbL1; 48 for rbR2;
            // 72 for rbL2; 0 for rbR1. The first matching branch wins.
            if (Myobj is RENVETOButton)
            {
                byte byStarIndex = 0;
                List<ControlTargets> ctsTmp = (Myobj as RENVETOButton).KeyTargets;
                if (rb2.Visible == true && rb2.Checked == true)
                    byStarIndex = 49;
                else if (rbOn.Visible == true && rbOn.Checked == true)
                    byStarIndex = 49;
                else if (rbL1.Visible == true && rbL1.Checked == true)
                    byStarIndex = 24;
                else if (rbR2.Visible == true && rbR2.Checked == true)
                    byStarIndex = 48;
                else if (rbL2.Visible == true && rbL2.Checked == true)
                    byStarIndex = 72;
                else if (rbLong.Checked == true && rbLong.Visible == true)
                    byStarIndex = 49;
                else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                {
                    // Dry OFF on a dry-contact key switches to KeyOffTargets. E000-type devices
                    // use an offset of 100, or 50 on hotel mix modules, instead of 49.
                    byStarIndex = 49;
                    if (Myobj is MS04Key)
                    {
                        ctsTmp = (Myobj as MS04Key).KeyOffTargets;
                        #region 加载ID时加一定处理
                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte iTtt = 100;
                            if( MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType)){
                                iTtt = 50;
                            }
                            byStarIndex =  iTtt;
                        }
                        #endregion
                    }
                }
                else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                {
                    // Long press follows the same rule as Dry OFF.
                    byStarIndex = 49;
                    if (Myobj is MS04Key)
                    {
                        ctsTmp = (Myobj as MS04Key).KeyOffTargets;
                        #region 加载ID时加一定处理
                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte iTtt = 100;
                            if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))
                            {
                                iTtt = 50;
                            }
                            byStarIndex = iTtt;
                        }
                        #endregion
                    }
                }
                else if (rbLow.Visible == true && rbLow.Checked == true)
                {
                    // Low uses KeyOffTargets with an offset of 0, or 100 (50 on hotel mix modules)
                    // on E000-type devices.
                    if (Myobj is MS04Key)
                    {
                        ctsTmp = (Myobj as MS04Key).KeyOffTargets;
                        ctsTmp = (Myobj as MS04Key).KeyOffTargets;
                        #region 加载ID时加一定处理
                        if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte iTtt = 100;
                            if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))
                            {
                                iTtt = 50;
                            }
                            byStarIndex = iTtt;
                        }
                        #endregion
                    }
                }

                else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
                {
                    // Combination OFF uses an offset of 49, and KeyOffTargets for dry-contact
                    // keys.
                    byStarIndex = 49;
                    if (Myobj is MS04Key)
                    {
                        ctsTmp = (Myobj as MS04Key).KeyOffTargets;
                    }
                }

                if (ctsTmp != null && ctsTmp.Count > 0)
                {
                    // This keeps targets whose ID lies in the selected group. The group start
                    // itself belongs to the previous group unless the start is 0.
                    // With a start of 49 and MaxCount 49, IDs 50 to 98 are shown. MaxCount must
                    // already be set for the current mode, which the code above this block does.
                    List<ControlTargets> myCtstemp = (from P in ctsTmp
                                                      where (P.ID > byStarIndex || (byStarIndex == 0 && P.ID == 0)) &&
                                                          P.ID <= byStarIndex + MaxCount
                                                      select P).ToList();


                    if (myCtstemp != null && myCtstemp.Count > 0)
                    {
                        for (int i = 0; i < myCtstemp.Count; i++)
                        {
                            ControlTargets TmpCts = myCtstemp[i];

                            string strTmp1 = "";
                            #region 获取控制类型字符串
                            // The type text comes from the stored type. Dry-contact keys outside
                            // the IO, E000 and new-target-type lists first map the type through
                            // GetIDAccordinglyRightControlType.
                            strTmp1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(TmpCts.Type);
                            if (Myobj is MS04Key)
                            {
                                #region v1.3.6.0 rctid 20120904
                                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                                    DeviceType))
                                {
                                    //按发下来的显示
                                }
                                else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                    DeviceType))
                                {
                                    //按发下来的显示
                                }
                                else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(
                                    DeviceType))
                                {
                                    //按发下来的显示
                                }
                                else
                                {
                                    strTmp1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(
                                        RENVETOSysPF.GetIDAccordinglyRightControlType(TmpCts.Type));
                                }
                                #endregion
                            }
                            #endregion


                            string str1, str2, str3, str4;
                            str1 = "0"; str2 = "0"; str3 = "0"; str4 = "0";

                            str1 = TmpCts.Param1.ToString();
                            str2 = TmpCts.Param2.ToString();
                            str3 = TmpCts.Param3.ToString();
                            str4 = TmpCts.Param4.ToString();

                            // SetParams takes the type text and all four parameters by reference,
                            // so it can rewrite them for the device type.
                            RENVETOSysPF.SetParams(ref strTmp1, ref str1, ref str2, ref str3, ref str4, DeviceType);
                            // Grid numbers are relative to the group: with rb2 checked, a stored
                            // ID of 52 shows as 3.
                            string strIndex = TmpCts.ID.ToString();
                            if (rb2.Visible == true && rb2.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbOn.Visible == true && rbOn.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbL1.Visible == true && rbL1.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbR2.Visible == true && rbR2.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbL2.Visible == true && rbL2.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbLong.Checked == true && rbLong.Visible == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                            {
                                strIndex = (TmpCts.ID - byStarIndex).ToString();
                            }
                            #region v1.3.6.0 rctid 20120904
                            // Dry-contact keys, except E000 types, show ID + 1, which replaces the
                            // group-relative value above; a stored 0 shows as 1.
                            if (Myobj is MS04Key)
                            {
                                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                                    DeviceType))
                                {
                                    strIndex = (TmpCts.ID + 1).ToString();
                                }
                                else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                    DeviceType))
                                {
                                }
                                else
                                {
                                    strIndex = (TmpCts.ID + 1).ToString();
                                }
                            }
                            #endregion

                            // Row columns are number, subnet, device, type text and four
                            // parameters, the same layout the background reader adds.
                            object[] tmp = new object[] {
                                strIndex,
                                TmpCts.SubnetID.ToString(),
                                TmpCts.DeviceID.ToString(),
                                strTmp1,
                                str1,str2,str3,str4
                            };
                            myTagetsView.dgvTarget.Rows.Add(tmp);
                        }
                    }
                }
            }
            else if (Myobj is Logic.LogicBlock)
            {
                // Logic blocks keep one target list per mode in ArmCmds. A null list is replaced
                // by an empty one, and rows are shown in ID order with raw IDs and mapped types.
                if (cbMode.SelectedIndex >= 0 &&
                    (Myobj as Logic.LogicBlock).ArmCmds != null &&
                    (Myobj as Logic.LogicBlock).ArmCmds.Length > cbMode.SelectedIndex)
                {
                    if ((Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex] == null)
                        (Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex] = new List<ControlTargets>();
                    if ((Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex].Count > 0)
                    {
                        List<ControlTargets> TmpCTS = (Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex];
                        TmpCTS = (from P in TmpCTS
                                  orderby P.ID
                                  select P).ToList();

                        for (int i = 0; i < TmpCTS.Count; i++)
                        {
                            ControlTargets TmpCts = TmpCTS[i];
                            string strTmp1 = "";
                            #region 获取控制类型字符串
                            strTmp1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(TmpCts.Type));
                            #endregion


                            string str1, str2, str3, str4;
                            str1 = "0"; str2 = "0"; str3 = "0"; str4 = "0";

                            str1 = TmpCts.Param1.ToString();
                            str2 = TmpCts.Param2.ToString();
                            str3 = TmpCts.Param3.ToString();
                            str4 = TmpCts.Param4.ToString();

                            RENVETOSysPF.SetParams(ref strTmp1, ref str1, ref str2, ref str3, ref str4, DeviceType);
                            string strIndex = TmpCts.ID.ToString();
                            object[] tmp = new object[] {
                                        strIndex,
                                        TmpCts.SubnetID.ToString(),
                                        TmpCts.DeviceID.ToString(),
                                        strTmp1,
                                        str1,str2,str3,str4
                                    };
                            myTagetsView.dgvTarget.Rows.Add(tmp);
                        }
                    }
                }
            }
            #endregion
            // Released before the read below, so handlers work again during it.
            isLoad = false;
            // A grid with no rows for this mode starts a device read with a modal dialog. This
            // also happens when the cache holds targets but none fall in range.
            if (myTagetsView.dgvTarget.RowCount <= 0)
                btnSure_Click(btnSure, null);
            myTagetsView.setAllControlVisible(false);
        }

        #region 设定按键
        /// <summary>
        /// Sends the mode configuration to the device. It returns false only when queueing the
        /// dry-contact packet fails or a panel's SaveButtonModeToDeviceFrmBuf reports failure. When
        /// no device object matches, or an exception is caught, it returns true.
        /// </summary>
        private bool SetKeyMode()
        {
            try
            {
                if (Myobj is RENVETOButton)
                {
                    if (Myobj is MS04Key)
                    {
                        MS04 myMS04 = null;
                        MHRCU myMU = null;
                        // The dry-contact owner is looked up by DIndex, first in CsConst.myDrys
                        // and then in CsConst.myRcuMixModules.
                        if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                            myMS04 = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                            myMU = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();

                        byte[] buffer1 = null;
                        if (myMS04 != null)
                        {
                            // One byte per key, in MSKeys order, so the modes of the whole module
                            // go out in one 0xD207 packet.
                            buffer1 = new byte[myMS04.MSKeys.Count];
                            for (int z = 0; z < myMS04.MSKeys.Count; z++)
                            {
                                buffer1[z] = myMS04.MSKeys[z].Mode;
                            }
                        }
                        else if (myMU != null)
                        {
                            buffer1 = new byte[myMU.MSKeys.Count];
                            for (int z = 0; z < myMU.MSKeys.Count; z++)
                            {
                                buffer1[z] = myMU.MSKeys[z].Mode;
                            }
                        }
                        // Set before queueing so the reply is taken from the end of the send list;
                        // it is reset here only when queueing fails.
                        CsConst.isCheckF5orF8 = true;//加载按钮模式时从写序列末取回执
                        if (CsConst.mySends.AddBufToSndList(buffer1, 0xD207,
                            SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(
                            DeviceType), DevicestrIP))
                        {
                            // On success, the method pauses through HDLUDP.TimeBetwnNext(70)
                            // before returning true.
                            HDLUDP.TimeBetwnNext(70);
                        }
                        else
                        {
                            CsConst.isCheckF5orF8 = false;//恢复现场
                            return false;
                        }
                    }
                    else
                    {
                        Panel myPanel = null;
                        EnviroPanel myEP = null;
                        // New Enviro panel types are kept in CsConst.myEnviroPanels and other
                        // panels in CsConst.myPanels; each panel object saves its own button
                        // modes.
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        {
                            myEP = (from P in CsConst.myEnviroPanels where P.DIndex == DIndex select P).FirstOrDefault();
                        }
                        else
                        {
                            myPanel = (from P in CsConst.myPanels where P.DIndex == DIndex select P).FirstOrDefault();
                        }

                        if (myPanel != null)
                        {
                            if (myPanel.SaveButtonModeToDeviceFrmBuf() == false)
                            {
                                return false;
                            }
                        }
                        else if (myEP != null)
                        {
                            if (myEP.SaveButtonModeToDeviceFrmBuf() == false)
                                return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            
            return true;
        }
        #endregion

        #region 保存频道备注
        //监控备注，在间隔一定时间无键盘动作后发送备注
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text set in code while loading is not sent.
                if (isLoad) return;
                // New typing cancels any running resend cycle and resets its counter.
                if (SendRemakTimer.Enabled == true)
                {
                    SendRemarkCount = 0;
                    SendRemakTimer.Enabled = false;
                }

                // Turning txtTimer off and on restarts its 2000 ms interval, so the remark is sent
                // 2 seconds after the last change; typing once a second keeps putting the send
                // off.
                if (txtTimer.Enabled == true)
                    txtTimer.Enabled = false;
                txtTimer.Enabled = true;
                // The model gets the text at once, before anything is sent.
                UpdataChannelInfo();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        //定时发送备注
        private void txtTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // One-shot: the timer is disabled after a single send, and the counter starts a
                // fresh resend cycle.
                SendRemarkCount = 0;
                SendChannelRemark();
                txtTimer.Enabled = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        //当面板没有回应备注是再发送
        private void SendRemakTimer_Tick(object sender, EventArgs e)
        {
            try
            {
            // Resends until isGetRemarkRequest is set or the counter reaches 4. Counts 0 to 3 each
            // trigger one resend, so at most five sends go out, 2 seconds apart, before the timer
            // stops itself.
            if (isGetRemarkRequest == false)
            {
                    if (SendRemarkCount >= 4)
                    {
                        SendRemakTimer.Enabled = false;
                        return;
                    }
                    SendRemarkCount++;
                SendChannelRemark();
                }
                else
                    SendRemakTimer.Enabled = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        //发送备注
        private void SendChannelRemark()
        {
            try
            {
            // Each send clears the reply flag and starts the resend timer if it is not already
            // running.
            isGetRemarkRequest = false;
            if (SendRemakTimer.Enabled == false)
                SendRemakTimer.Enabled = true;

            if (Myobj is RENVETOButton)
            {
                if (Myobj is MS04Key)//发送干接点的备注
                {
                    // Dry-contact remark: byte 0 is ButtonID - 1, byte 1 is 0, and the encoded
                    // text starts at byte 2; it is sent with 0xD220. ButtonID 0 makes
                    // Convert.ToByte throw, which the catch logs, so nothing is sent.
                    byte[] byrSendBuf = new byte[22];

                    byrSendBuf[0] = System.Convert.ToByte(ButtonID - 1);
                        byrSendBuf[1] = 0;//只有一块RE面板
                    byte[] tmpByte = new byte[20];
                        tmpByte = HDLUDP.StringToByte(txtRemark.Text);
                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(tmpByte, byrSendBuf, 2);

                        CsConst.mySends.AddBufToSndList(byrSendBuf, 
                            0xD220, SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                    }
                    else//发送常规按键的备注
                    {

                        byte[] byrSendBuf = null; 
                        // Panel remarks use 0xE006, with ButtonID in byte 0 and at most 20 encoded
                        // bytes from byte 1; longer encodings are cut at 20.
                        int CMD = 0xE006;
                        if (EnviroNewDeviceTypeList.
                            EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        {
                            // New Enviro panels add three trailing bytes: 0x04, 0x00, 0x24 (36) by
                            // default, or 0x08, 0x00, 0x3C (60) for the 60-button types.
                            byrSendBuf = new byte[24];
                            byrSendBuf[0] = (byte)ButtonID;
                            byte[] tmpByte = new byte[20];
                        tmpByte = HDLUDP.StringToByte(txtRemark.Text);
                            if (tmpByte.Length > 20)
                                Array.Copy(tmpByte, 0, byrSendBuf, 1, 20);
                            else
                        Array.Copy(tmpByte, 0, byrSendBuf, 1, tmpByte.Length);
                            byrSendBuf[21] = 0x04;
                            byrSendBuf[22] = 0x00;
                            byrSendBuf[23] = 0x24;//默认是36 有个别的36的要特处理

                            if (EnviroNewDeviceTypeList.
                                EnviroPanelHas60Buttons.Contains(DeviceType))
                            {
                                byrSendBuf[21] = 0x08;
                                byrSendBuf[22] = 0x00;
                                byrSendBuf[23] = 0x3c;
                            }
                        }
                        else
                        {
                            // Other panels use the 21-byte form without trailing bytes.
                            byrSendBuf = new byte[21];
                            byrSendBuf[0] = (byte)ButtonID;
                            byte[] tmpByte = new byte[20];
                        tmpByte = HDLUDP.StringToByte(txtRemark.Text);
                            if (tmpByte.Length > 20)
                                Array.Copy(tmpByte, 0, byrSendBuf, 1, 20);
                            else
                        Array.Copy(tmpByte, 0, byrSendBuf, 1, tmpByte.Length);
                        }
                        // The return value of AddBufToSndList is not used here; repeat sends come
                        // from SendRemakTimer.
                        CsConst.mySends.AddBufToSndList(byrSendBuf, CMD,
                            SubnetID, DeviceID, false, false, false, 
                            false, 
                            DevicestrIP);
                }
            }
            else if (Myobj is Logic.LogicBlock)
            {
                // Logic-block remark: byte 0 is 0, byte 1 is ButtonID, and the text starts at byte
                // 2, truncated to 20 bytes; it is sent with 0xDA2E.
                byte[] byrSendBuf = new byte[22];
                byrSendBuf[0] = 0x00;
                byrSendBuf[1] = (byte)ButtonID;
                byte[] tmpByte = new byte[20];
                tmpByte = HDLUDP.StringToByte(txtRemark.Text);
                if (tmpByte.Length > 20)
                    Array.Copy(tmpByte, 0, byrSendBuf, 2, 20);
                else
                    Array.Copy(tmpByte, 0, byrSendBuf, 2, tmpByte.Length);
                CsConst.mySends.AddBufToSndList(byrSendBuf, 0xDA2E,
                    SubnetID, DeviceID, false, false, false, false, DevicestrIP);
            }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        //更新频道备注
        private void UpdataChannelInfo()
        {
            try
            {
            // Stores the remark on the RENVETOButton or Logic.LogicBlock held in Myobj; other
            // types are left unchanged.
            if (Myobj != null)
            {
                if (Myobj is RENVETOButton)
                {
                    (Myobj as RENVETOButton).Remark = txtRemark.Text;
                }
                else if (Myobj is Logic.LogicBlock)
                {
                    (Myobj as Logic.LogicBlock).Remark = txtRemark.Text;
                }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region 目标
        //触发事件，扩大户控控件高度，将目标表显示出来
        private void btnTarget_Click(object sender, EventArgs e)
        {
            // Collapses every sibling control with a different ButtonID before this one toggles.
            ResetStatus();//先还原

            isExtend = true;

            // Tag toggles between 0 and 1. The designer sets the string 0 and later clicks store
            // ints, and Convert.ToInt32 reads both. A value of 0 expands the control to
            // UserControlHeight and relabels the button; 1 collapses it to P5's height.
            int a = Convert.ToInt32((sender as Button).Tag);
            if (a == 0)
            {
                (sender as Button).Tag = 1;
                (sender as Button).Text = CsConst.mstrINIDefault.IniReadValue("Public", "99273");
                this.Height = UserControlHeight;
            }
            else
            {
                (sender as Button).Tag = 0;
                (sender as Button).Text = CsConst.mstrINIDefault.IniReadValue("Public", "99274");

                this.Height = P5.Height;
            }

            myTagetsView.setAllControlVisible(false);
            // An empty grid reloads the current mode, which can start a device read.
            if (myTagetsView.dgvTarget.RowCount <= 0)
            {
                cbMode_SelectedIndexChanged(cbMode, null);
            }

            // Subscribers learn whether the grid is now shown.
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, Convert.ToInt32(
                    (sender as Button).Tag) == 1);
        }

        //还原状态，当点击控件出现目标表时，将list中的其他控件还原
        private void ResetStatus()
        {
            try
            {
            // Requires a parent; without one, the exception is logged and nothing changes.
            // Controls with the same ButtonID, including this one, are left as they are.
            for (int i = 0; i < Parent.Controls.Count; i++)
            {
                if (Parent.Controls[i] is UserKeyControl)
                {
                    if ((Parent.Controls[i] as UserKeyControl).ButtonID != ButtonID)
                    {
                        (Parent.Controls[i] as UserKeyControl).btnTarget.Tag = 0;
                        (Parent.Controls[i] as UserKeyControl).btnTarget.Text = 
                            CsConst.mstrINIDefault.IniReadValue("Public", "99274");

                        (Parent.Controls[i] as UserKeyControl).Height = P5.Height;

                        (Parent.Controls[i] as UserKeyControl).isExtend = false;
                    }
                }
            }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region 自动读取
        /// <summary>
        /// Static, so every UserKeyControl shares one worker field, and each read replaces it with
        /// a new worker.
        /// </summary>
        static BackgroundWorker SearchDevices = null;
        //自动读取目标
        private void BackGroundReadTargets()
        {
            try
            {
            // Resets the shared flags and the queue before the worker starts, so it never sees
            // rows from an earlier transfer.
            isReadTarget = true;
            CsConst.isStopDealReadTargets = false;

            CsConst.isEndDealTargetsBackground = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            myTagetsView.dgvTarget.Rows.Clear();
            myTagetsView.setAllControlVisible(false);

            SearchDevices = new BackgroundWorker();
            SearchDevices.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
            SearchDevices.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);

            SearchDevices.WorkerReportsProgress = true;
            SearchDevices.WorkerSupportsCancellation = true;
            SearchDevices.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
            calculationWorker_RunWorkerCompleted);

            // The worker starts before the dialog, so it drains CsConst.TargetsBuf while the
            // dialog runs.
            SearchDevices.RunWorkerAsync();

            Cursor.Current = Cursors.Default;
            //以下是等待后台处理的线程
            //目的为了让多线程统一
            CsConst.MyUPload2DownLists = new List<byte[]>();
            // Request layout: bytes 0-1 hold subnet and device; 2-3 the command, 4-5 the device
            // type and 6-7 DIndex, each high byte first; 8-9 hold From and To; byte 10 onward
            // selects the key. Command 0xE000 gives 0xE0, 0x00, and a DIndex of 300 gives 1, 44.
            byte[] buffer1 = new byte[30];
            buffer1[0] = SubnetID;
            buffer1[1] = DeviceID;
            // Command by target: 0xDA1C for logic blocks, 0xD21C for dry contacts, 0x1CEE for IO
            // modules, and 0xE000 for panels and E000-type dry contacts.
            int CMD = 0xE000;
            if (Myobj is Logic.LogicBlock)
            {
                CMD = 0xDA1C;
            }
            else if (Myobj is MS04Key)
            {
                CMD = 0xD21C;
                #region v1.3.6.0 rctid 20120904
                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                    DeviceType))
                {
                    CMD = 0x1CEE;
                }
                else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                    DeviceType))
                {
                    CMD = 0xE000;
                }
                #endregion
            }
            buffer1[2] = Convert.ToByte(CMD / 256);
            buffer1[3] = Convert.ToByte(CMD % 256);
            buffer1[4] = Convert.ToByte(DeviceType / 256);
            buffer1[5] = Convert.ToByte(DeviceType % 256);
            buffer1[6] = Convert.ToByte(DIndex / 256);
            buffer1[7] = Convert.ToByte(DIndex % 256);
            buffer1[8] = Convert.ToByte(txtFrm.Text);
            buffer1[9] = Convert.ToByte(txtTo.Text);


            // Moves the range into the selected group with the same offsets as the cache view: rb2
            // with From 1 and To 3 requests 50 to 52.
            if (rb2.Visible == true && rb2.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 49);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 49);
            }
            else if (rbOn.Visible == true && rbOn.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 49);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 49);
            }
            else if (rbL1.Visible == true && rbL1.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 24);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 24);
            }
            else if (rbR2.Visible == true && rbR2.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 48);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 48);
            }
            else if (rbL2.Visible == true && rbL2.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 72);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 72);
            }
            else if (rbLong.Checked == true && rbLong.Visible == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 49);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 49);
            }
            else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 49);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 49);
            }
            else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 49);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 49);
            }
            else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
            {
                buffer1[8] = System.Convert.ToByte(buffer1[8] + 49);
                buffer1[9] = System.Convert.ToByte(buffer1[9] + 49);
            }
            // Default selector bytes are 27, 2, ButtonID.
            buffer1[10] = 27; buffer1[11] = 02;
            buffer1[12] = ButtonID; //id 按键通标类型为2的情况下代表主动发送到单片机的数据
            if (Myobj is Logic.LogicBlock)
            {
                // Logic blocks use 29, 3, 0 and a mode slot of ButtonID * 20 + 1 + mode index;
                // ButtonID 1 with the third mode gives 23. A slot above 255 makes Convert.ToByte
                // throw, and the catch then stops the worker.
                buffer1[10] = 29; buffer1[11] = 03;
                buffer1[12] = 0; //模块始终发的主数据
                buffer1[13] = System.Convert.ToByte((ButtonID * 20) + 1 + cbMode.SelectedIndex);
                buffer1[15] = 0;
            }
            #region 干接点的触发方式
            else if (Myobj is MS04Key)
            {
                // Dry contacts start again from the raw box values, dropping the group offsets
                // applied above.
                buffer1[8] = System.Convert.ToByte(txtFrm.Text);
                buffer1[9] = System.Convert.ToByte(txtTo.Text);
                #region v1.3.6.0 rctid 20120904
                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                {
                    // IO modules use a zero-based range and selector bytes 28, 3, ButtonID; byte
                    // 13 is 1 for Dry OFF and 0 otherwise.
                    buffer1[8] = System.Convert.ToByte(buffer1[8] - 1);
                    buffer1[9] = System.Convert.ToByte(buffer1[9] - 1);
                    buffer1[10] = 28; buffer1[11] = 03;
                    buffer1[12] = ButtonID;
                    buffer1[13] = 0;
                    if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                    {
                        buffer1[13] = 1;
                    }
                    else if (rbDryON.Visible == true && rbDryON.Checked == true)
                    {
                        buffer1[13] = 0;
                    }
                }
                else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                {
                    // E000-type devices move the range itself by 100, or by 50 on hotel mix
                    // modules, for Dry OFF, Long press or Low when their pair is shown; From 1 To
                    // 5 with Dry OFF becomes 101 to 105.
                    int iMYMaxIDLength = 100;
                    if(MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType)){
                        iMYMaxIDLength  = 50;
                    }

                    if (rbDryON.Visible == true && rbDryOFF.Visible == true)
                    {
                        if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                        {
                            buffer1[8] = System.Convert.ToByte(buffer1[8] + iMYMaxIDLength);
                            buffer1[9] = System.Convert.ToByte(buffer1[9] + iMYMaxIDLength);
                        }
                    }
                    if (rbShort.Visible == true && rbLongPress.Visible == true)
                    {
                        if (rbLongPress.Visible == true
                            && rbLongPress.Checked == true)
                        {
                            buffer1[8] = System.Convert.ToByte(buffer1[8] + iMYMaxIDLength);
                            buffer1[9] = System.Convert.ToByte(buffer1[9] + iMYMaxIDLength);
                        }

                    }
                    if (rbLow.Visible == true && rbHigh.Visible == true)
                    {
                        if (rbLow.Visible == true
                            && rbLow.Checked == true)
                        {
                            buffer1[8] = System.Convert.ToByte(buffer1[8] + iMYMaxIDLength);
                            buffer1[9] = System.Convert.ToByte(buffer1[9] + iMYMaxIDLength);
                        }
                    }
                    buffer1[10] = 27; buffer1[11] = 02;
                    buffer1[12] = ButtonID;
                }
                else
                {
                    // Other dry contacts use a zero-based range and key with selector bytes 29, 3.
                    // Byte 13 is 0 for Dry OFF, Long press or Low, and 1 for Dry ON, Short or
                    // High, or when no pair is shown.
                    buffer1[8] = System.Convert.ToByte(buffer1[8] - 1);
                    buffer1[9] = System.Convert.ToByte(buffer1[9] - 1);
                    buffer1[10] = 29; buffer1[11] = 03;
                    buffer1[12] = System.Convert.ToByte(ButtonID - 1);
                    buffer1[13] = 1;
                    if (rbDryON.Visible == true && rbDryOFF.Visible == true)
                    {
                        if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                        {
                            buffer1[13] = 0;
                        }
                        else if (rbDryON.Visible == true && rbDryON.Checked == true)
                        {
                            buffer1[13] = 1;
                        }
                    }
                    if (rbShort.Visible == true && rbLongPress.Visible == true)
                    {
                        if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                        {
                            buffer1[13] = 0;
                        }
                        else if (rbShort.Visible == true && rbShort.Checked == true)
                        {
                            buffer1[13] = 1;
                        }
                    }
                    if (rbLow.Visible == true && rbHigh.Visible == true)
                    {
                        if (rbLow.Visible == true && rbLow.Checked == true)
                        {
                            buffer1[13] = 0;
                        }
                        else if (rbHigh.Visible == true && rbHigh.Checked == true)
                        {
                            buffer1[13] = 1;
                        }
                    }
                }
                #endregion
            }
            #endregion
            else
            {
                #region 面板的触发方式和不一样
                if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(
                    DeviceType))
                {
                    // New Enviro panels add bytes 14-17: 3, then either 4 and 36 for the 36-button
                    // types or 5 and 60 otherwise, with ButtonID in byte 16.
                    byte i = 5;
                    if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                        i = 4;
                    buffer1[14] = 03;
                    buffer1[15] = (byte)i;
                    buffer1[16] = (byte)ButtonID;
                    buffer1[17] = 60;
                    if (i == 4)
                        buffer1[17] = 36;
                }
                #endregion
            }
            CsConst.MyUPload2DownLists.Add(buffer1);
            // Mode 4 makes FrmDownloadShow run the read; ShowDialog blocks until the dialog
            // closes.
            CsConst.MyUpload2Down = 4;
            FrmDownloadShow myshow = new FrmDownloadShow();
            myshow.ShowDialog();

            }
            catch (Exception ex)
            {
                // Stops the worker's loop when the request cannot be built.
                CsConst.isStopDealReadTargets = true;
                Debug.WriteLine(ex.ToString());
            }
        }


        //线程处理函数
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
            // Runs on the worker thread. MaxCountTmp holds the group start offset, chosen the same
            // way as in the cache view, so received IDs can be shown relative to their group.
            byte MaxCountTmp = 0;
            if (rb2.Visible == true && rb2.Checked == true)
            {
                MaxCountTmp = 49;
            }
            else if (rbOn.Visible == true && rbOn.Checked == true)
            {
                MaxCountTmp = 49;
            }
            else if (rbL1.Visible == true && rbL1.Checked == true)
            {
                MaxCountTmp = 24;
            }
            else if (rbR2.Visible == true && rbR2.Checked == true)
            {
                MaxCountTmp = 48;
            }
            else if (rbL2.Visible == true && rbL2.Checked == true)
            {
                MaxCountTmp = 72;
            }
            else if (rbLong.Checked == true && rbLong.Visible == true)
            {
                MaxCountTmp = 49;
            }
            else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
            {
                MaxCountTmp = 49;
                // E000-type dry contacts use 100, or 50 on hotel mix modules, as in the cache
                // view.
                if (Myobj is MS04Key)
                {
                    #region v1.3.6.0 rctid 20120904
                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                        DeviceType))
                    {
                        byte iTtt = 100;
                        if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))
                        {
                            iTtt = 50;
                        }
                        MaxCountTmp = iTtt;
                    }
                    #endregion
                }
            }
            else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
            {
                MaxCountTmp = 49;

                #region v1.3.6.0 rctid 20120904
                if (Myobj is MS04Key)
                {
                    //HDLMS38-D(D909-820A2000-010E0161) 
                    //干接点（MS38-D(D909-049A0000-01035031) ）
                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                        DeviceType))
                    {
                        byte iTtt = 100;
                        if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))
                        {
                            iTtt = 50;
                        }
                        MaxCountTmp = iTtt;
                    }
                }
                #endregion
            }
            else if (rbLow.Visible == true && rbLow.Checked == true)
            {
                if (Myobj is MS04Key)
                {
                    #region v1.3.6.0 rctid 20120904
                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                        DeviceType))
                    {
                        byte iTtt = 100;
                        if (MS04DeviceTypeList.MS04HotelMixModule.Contains(DeviceType))
                        {
                            iTtt = 50;
                        }
                        MaxCountTmp = iTtt;
                    }
                    #endregion
                }
            }
            else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
            {
                MaxCountTmp = 49;
            }


            // The worker keeps polling until CsConst.isStopDealReadTargets is set to true (by the
            // download dialog once the targets are read, or when the request cannot be built).
            while (CsConst.isStopDealReadTargets == false)
            {
                // Polls without pausing: it drains every queued row, then checks the stop flag
                // again. Each entry holds the ID, type, subnet, device and four parameters in
                // bytes 0 to 7.
                while (CsConst.TargetsBuf.Count > 0)
                {
                    byte[] xx = CsConst.TargetsBuf.Dequeue();
                    if (xx != null)
                    {
                        string strTmp1 = "";
                        //获取控制类型字符串
			            strTmp1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(xx[1]));
                        // Logic blocks always map the type; dry contacts outside the IO, E000 and
                        // new-target-type lists map it too.
                        if (Myobj is Logic.LogicBlock)
                            strTmp1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(
                                RENVETOSysPF.GetIDAccordinglyRightControlType(xx[1]));
                        if (Myobj is MS04Key)
                        {
                            #region v1.3.6.0 rctid 20120904
                            if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                                DeviceType))
                            {
                                //按发下来的显示
                            }
                            else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                DeviceType))
                            {
                                //按发下来的显示
                            }
                            else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(
                                DeviceType))
                            {
                                //按发下来的显示
                            }
                            else
                            {
                                strTmp1 = RENVETOSysPF.InquireKeyFunTypeStringFromDB(
                                    RENVETOSysPF.GetIDAccordinglyRightControlType(xx[1]));
                            }
                        #endregion
                        }

                        string str1, str2, str3, str4;
                        str1 = "0"; str2 = "0"; str3 = "0"; str4 = "0";

                        str1 = xx[4].ToString();
                        str2 = xx[5].ToString();
                        str3 = xx[6].ToString();
                        str4 = xx[7].ToString();


                        RENVETOSysPF.SetParams(ref strTmp1, ref str1, ref str2, ref str3, ref str4, DeviceType);
                        // With rbL2 checked, a received ID of 75 shows as 3.
                        string strIndex = xx[0].ToString();
                        if (rb2.Visible == true && rb2.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbOn.Visible == true && rbOn.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbL1.Visible == true && rbL1.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbR2.Visible == true && rbR2.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbL2.Visible == true && rbL2.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbLong.Checked == true && rbLong.Visible == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                        {
                            strIndex = (xx[0] - MaxCountTmp).ToString();
                        }
                        #region v1.3.6.0 rctid 20120904
                        // Dry contacts other than E000 types show ID + 1, which replaces the
                        // relative value; a received 0 shows as 1.
                        if (Myobj is MS04Key)
                        {
                            if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                                DeviceType))
                            {
                                strIndex = (xx[0] + 1).ToString();
                            }
                            else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                DeviceType))
                            {
                            }
                            else
                            {
                                strIndex = (xx[0] + 1).ToString();
                            }
                        }
                        #endregion
                        object[] tmp1 = new object[] {
                            strIndex,
                            xx[2].ToString(), xx[3].ToString(),
                            strTmp1,
                            str1,str2,str3,str4
                        };
                       
                        // Rows are added through Invoke on the grid's thread, and Invoke waits
                        // until the row has been added.
                        FlushClient myfc = new FlushClient(ThreadFunction);
                        myTagetsView.dgvTarget.Invoke(myfc, new object[] { tmp1 });
                    }
                }
            }
            }
            catch(Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        void ThreadFunction(object[] tmp1)
        {
            // Runs on the UI thread through Invoke from the worker.
            myTagetsView.dgvTarget.Rows.Add(tmp1);
        }
        //线程处理完成函数
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Clears the flag set when the read started.
                isReadTarget = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        //线程处理动态函数
        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region 按键绑定触发时刻表

        private void P4_VisibleChanged(object sender, EventArgs e)
        {
            // P1 holds the header row plus, when P4 is visible, the option row; each row is 30
            // high.
            if (P4.Visible == true)
                P1.Height = 60;
            else
                P1.Height = 30;
        }

        //读目标表
        private void btnSure_Click(object sender, EventArgs e)
        {
            // BackGroundReadTargets returns only after its dialog closes, so subscribers see the
            // grid after the read.
            BackGroundReadTargets();
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        //写目标表
        public void btnSave_Click(object sender, EventArgs e)
        {
            // An empty grid is not sent, and nothing is written unless CsConst.MyEditMode is 1.
            if (myTagetsView.dgvTarget.RowCount == 0)
                return;

            try
            {

                if (CsConst.MyEditMode == 1)
                {
                    // Resets the shared queue that this loop fills and BackGroundSaveTargets
                    // announces.
                    CsConst.isEndDealTargetsBackground = false;
                    CsConst.TargetsBuf = new Queue<byte[]>();

                    btnSave.Enabled = false;
                    myTagetsView.setAllControlVisible(false);

                    for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                    {
                        // Each row comes back with the ID in byte 1, the type in byte 2, subnet
                        // and device in bytes 3-4 and the parameters in bytes 5-8; the comparisons
                        // below rely on this layout.
                        byte[] arayTmp = RENVETOSysPF.GetReadyCMDDataFromDataGrid(
                            myTagetsView.dgvTarget, i, DeviceType);

                        if (Myobj is Logic.LogicBlock)
                        {
                            // Rows identical to the cached target with the same ID are skipped, so
                            // only changed rows are queued.
                            if ((Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex] != null &&
                                (from P in (Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex]
                                 where P.ID == arayTmp[1]
                                 select P).Count() > 0)
                            {
                                ControlTargets TmpCts = (from P in (Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex]
                                                         where P.ID == arayTmp[1]
                                                         select P).FirstOrDefault();
                                if (TmpCts.Type == arayTmp[2] &&
                                    TmpCts.SubnetID == arayTmp[3] &&
                                    TmpCts.DeviceID == arayTmp[4] &&
                                    TmpCts.Param1 == arayTmp[5] &&
                                    TmpCts.Param2 == arayTmp[6] &&
                                    TmpCts.Param3 == arayTmp[7] &&
                                    TmpCts.Param4 == arayTmp[8])
                                {
                                    continue;
                                }
                            }

                            // Logic-block rows are repacked: bytes 2-8 move to 3-9, byte 0 is 0,
                            // byte 1 is the mode slot ButtonID * 20 + 1 + mode index, byte 2 is
                            // the grid number and byte 3 the converted type. ButtonID 0 with the
                            // first mode gives slot 1.
                            byte[] CtrlLoopBuff = new byte[7];
                            Array.Copy(arayTmp, 2, CtrlLoopBuff, 0, CtrlLoopBuff.Length);
                            arayTmp = new byte[10];
                            Array.Copy(CtrlLoopBuff, 0, arayTmp, 3, CtrlLoopBuff.Length);
                            arayTmp[0] = 0;
                            arayTmp[1] = System.Convert.ToByte((ButtonID * 20) + 1 + cbMode.SelectedIndex);
                            arayTmp[2] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value);
                            arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(arayTmp[3]);
                        }
                        else if (Myobj is RENVETOButton)
                        {
                            if (Myobj is MS04Key)
                            {
                                // The OFF-side groups, Dry OFF, Low, Combination OFF and Long
                                // press, compare against KeyOffTargets.
                                List<ControlTargets> _TmpCTS = (Myobj as MS04Key).KeyTargets;
                                if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                                    _TmpCTS = (Myobj as MS04Key).KeyOffTargets;
                                else if (rbLow.Visible == true && rbLow.Checked == true)
                                    _TmpCTS = (Myobj as MS04Key).KeyOffTargets;
                                else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
                                    _TmpCTS = (Myobj as MS04Key).KeyOffTargets;
                                else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                                    _TmpCTS = (Myobj as MS04Key).KeyOffTargets;

                                if (_TmpCTS != null &&
                                    (from P in _TmpCTS where P.ID == arayTmp[1] select P).Count() > 0)
                                {
                                    ControlTargets TmpCts = (from P in _TmpCTS
                                                             where P.ID == arayTmp[1]
                                                             select P).FirstOrDefault();
                                    if (TmpCts.Type == arayTmp[2] &&
                                        TmpCts.SubnetID == arayTmp[3] &&
                                        TmpCts.DeviceID == arayTmp[4] &&
                                        TmpCts.Param1 == arayTmp[5] &&
                                        TmpCts.Param2 == arayTmp[6] &&
                                        TmpCts.Param3 == arayTmp[7] &&
                                        TmpCts.Param4 == arayTmp[8])
                                    {
                                        continue;
                                    }
                                }

                                #region v1.3.6.0 rctid 20120904
                                // The key byte is ButtonID for IO and E000 types and ButtonID - 1
                                // for other dry contacts.
                                if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                                    DeviceType))
                                {
                                    arayTmp[0] = ButtonID;
                                }
                                else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                    DeviceType))
                                {
                                    arayTmp[0] = ButtonID;
                                }
                                else
                                {
                                    //特殊关系
                                    arayTmp[0] = System.Convert.ToByte(ButtonID - 1);
                                }
                                #endregion
                                //特殊关系
                                arayTmp[1] = System.Convert.ToByte(
                                    Convert.ToInt32(myTagetsView.dgvTarget[0, i].Value) - 1);
                                #region v1.3.6.0 rctid 20120904
                                // The ID is the grid number minus 1, except that E000 types keep
                                // the grid number.
                                if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                    DeviceType))
                                {
                                    //ID起始变了
                                    arayTmp[1] = System.Convert.ToByte(
                                        Convert.ToInt32(myTagetsView.dgvTarget[0, i].Value));
                                }
                                #endregion
                                // Group size for E000 types: 100, or 50 on hotel mix modules.
                                int intMaxID = 100;
                                #region v1.3.6.0 rctid 20120904
                                if (MS04DeviceTypeList.MS04HotelMixModule.Contains(
                                    DeviceType))
                                {
                                    intMaxID = 50;
                                }
                                #endregion
                            // Adds the group offset: 49 for rb2, Long jog and Combination OFF.
                            // Long press and Dry OFF add 49, or intMaxID on E000 types; Low adds
                            // intMaxID only on E000 types. Grid row 3 with Dry OFF on a non-hotel
                            // E000 device gives ID 103.
                            if (rb2.Visible == true && rb2.Checked == true)
                                arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                            else if (rbLong.Checked == true && rbLong.Visible == true)
                                arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                            else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                            {
                                //增加最大值下标计算
                                    #region v1.3.6.0 rctid 20120904
                                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                        DeviceType))
                                    {
                                        arayTmp[1] = System.Convert.ToByte(arayTmp[1] + intMaxID);
                                    }
                                    else
                                    {
                                        arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                                    }
                                    #endregion
                            }
                            else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                            {
                                    #region v1.3.6.0 rctid 20120904
                                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                        DeviceType))
                                    {
                                        arayTmp[1] = System.Convert.ToByte(arayTmp[1] + intMaxID);
                                    }
                                    else
                                    {
                                        arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                                    }
                                    #endregion
                            }
                            else if (rbLow.Visible == true && rbLow.Checked == true)
                            {
                                //增加最大值下标计算
                                    #region v1.3.6.0 rctid 20120904
                                    if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                        DeviceType))
                                    {
                                        arayTmp[1] = System.Convert.ToByte(arayTmp[1] + intMaxID);
                                    }
                                    #endregion
                            }
                            else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
                                arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);

                            // A copy of the row taken before it is rebuilt in the device layout.
                            byte[] CtrlLoopBuff = new byte[arayTmp.Length];
                            Array.Copy(arayTmp, 0, CtrlLoopBuff, 0, CtrlLoopBuff.Length);

                            #region v1.3.6.0 rctid 20120904
                            if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                                DeviceType))
                            {
                                // IO layout: the key, then 0 for ON or 1 for OFF, then the eight
                                // bytes from the ID onward. This polarity matches byte 13 of the
                                // IO read request.
                                arayTmp = new byte[10];
                                arayTmp[0] = CtrlLoopBuff[0];
                                    if (rbDryON.Visible == true && rbDryON.Checked == true) 
                                        arayTmp[1] = 0; 
                                    else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true) 
                                        arayTmp[1] = 1; 
                                    else arayTmp[1] = 0; 
                                Array.Copy(CtrlLoopBuff, 1, arayTmp, 2, 8);
                            }
                            else
                            {
                                // E000 types send the row unchanged.
                                if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                                    DeviceType))
                                {
                                }
                                else
                                {
                                    //IO的主数据是带两个分节的
                                arayTmp = new byte[10];
                                // Other dry contacts: the key, then 1 for ON, Short or High and 0
                                // for OFF, Long press or Low (1 when no pair is shown), then the
                                // ID, the converted type and the six bytes from subnet onward.
                                // This matches byte 13 of the read request.
                                arayTmp[0] = CtrlLoopBuff[0];
                                if (rbDryON.Visible == true && rbDryOFF.Visible == true)
                                {
                                    if (rbDryON.Visible == true && rbDryON.Checked == true)
                                        arayTmp[1] = 1;
                                     else if (rbDryOFF.Visible == true && rbDryOFF.Checked == true)
                                        arayTmp[1] = 0;
                                }
                                else if (rbShort.Visible == true && rbLongPress.Visible == true)
                                {
                                    if (rbShort.Visible == true && rbShort.Checked == true)
                                        arayTmp[1] = 1;
                                    else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                                        arayTmp[1] = 0;
                                }
                                else if (rbLow.Visible == true && rbHigh.Visible == true)
                                {
                                    if (rbHigh.Visible == true && rbHigh.Checked == true)
                                        arayTmp[1] = 1; 
                                    else if (rbLow.Visible == true && rbLow.Checked == true)
                                            arayTmp[1] = 0; 
                                }
                                else arayTmp[1] = 1;
                                arayTmp[2] = CtrlLoopBuff[1];
                                #region v1.3.6.0 rctid 20120904
                                // For MS04WithNewTargetTypeButOldCMD types, byte 3 of the new
                                // buffer is not assigned.
                                if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(
                                    DeviceType))
                                {
                                }
                                else
                                {
                                    arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(CtrlLoopBuff[2]);
                                }
                                #endregion
                                Array.Copy(CtrlLoopBuff, 3, arayTmp, 4, 6);
                                }
                            }
                            #endregion
                        }
                            else
                            {
                                // Panel buttons compare against KeyTargets, then set the key and
                                // the grid number plus the group offset: 49 for rb2, ON, Long jog,
                                // Long press and Combination OFF, 24 for rbL1, 48 for rbR2 and 72
                                // for rbL2.
                                if ((Myobj as RENVETOButton).KeyTargets != null &&
                                (from P in (Myobj as RENVETOButton).KeyTargets where P.ID == arayTmp[1] select P).Count() > 0)
                                {
                                    ControlTargets TmpCts = (from P in (Myobj as RENVETOButton).KeyTargets
                                                             where P.ID == arayTmp[1]
                                                             select P).FirstOrDefault();
                                    if (TmpCts.Type == arayTmp[2] &&
                                        TmpCts.SubnetID == arayTmp[3] &&
                                        TmpCts.DeviceID == arayTmp[4] &&
                                        TmpCts.Param1 == arayTmp[5] &&
                                        TmpCts.Param2 == arayTmp[6] &&
                                        TmpCts.Param3 == arayTmp[7] &&
                                        TmpCts.Param4 == arayTmp[8])
                                    {
                                        continue;
                                    }
                                }
                                arayTmp[0] = ButtonID;
                                arayTmp[1] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value);
                                if (rb2.Visible == true && rb2.Checked == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                                else if (rbOn.Visible == true && rbOn.Checked == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                                else if (rbL1.Visible == true && rbL1.Checked == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 24);
                                else if (rbR2.Visible == true && rbR2.Checked == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 48);
                                else if (rbL2.Visible == true && rbL2.Checked == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 72);
                                else if (rbLong.Checked == true && rbLong.Visible == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                                else if (rbLongPress.Visible == true && rbLongPress.Checked == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                                else if (rbCombinationOFF.Visible == true && rbCombinationOFF.Checked == true)
                                    arayTmp[1] = System.Convert.ToByte(arayTmp[1] + 49);
                            }
                        }

                        // Every changed row is queued; if none changed, the save still runs with a
                        // count of 0.
                        CsConst.TargetsBuf.Enqueue(arayTmp);
                    }

                    BackGroundSaveTargets();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }

            // Runs both after success and after a logged exception.
            btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        /// <summary>
        /// Announces the queued rows with the same header as the read request. The command is
        /// 0xDA1E for logic blocks, 0xD21E for dry contacts, 0x1CEC for IO modules and 0xE002
        /// otherwise; byte 8 is 1 and byte 9 the queue length. More than 255 rows makes
        /// Convert.ToByte throw; the catch logs it and no dialog opens.
        /// </summary>
        private void BackGroundSaveTargets()
        {
            try
            {
                CsConst.MyUPload2DownLists = new List<byte[]>();
                byte[] buffer1 = new byte[30];
                buffer1[0] = SubnetID;
                buffer1[1] = DeviceID;
                int CMD = 0xE002;
                if (Myobj is Logic.LogicBlock)
                {
                    CMD = 0xDA1E;
                }
                else if (Myobj is MS04Key)
                {
                    CMD = 0xD21E;
                    #region v1.3.6.0 rctid 20120904
                    if (MS04DeviceTypeList.MS04IOModuleDeviceTypeList.Contains(
                        DeviceType))
                    {
                        CMD = 0x1CEC;
                    }
                    else if (MS04DeviceTypeList.MS04DryContactWithE000PublicCMD.Contains(
                        DeviceType))
                    {
                        CMD = 0xE002;
                    }
                    #endregion
                }
                buffer1[2] = Convert.ToByte(CMD / 256);
                buffer1[3] = Convert.ToByte(CMD % 256);
                buffer1[4] = Convert.ToByte(DeviceType / 256);
                buffer1[5] = Convert.ToByte(DeviceType % 256);
                buffer1[6] = Convert.ToByte(DIndex / 256);
                buffer1[7] = Convert.ToByte(DIndex % 256);
                buffer1[8] = 1;
                buffer1[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
                CsConst.MyUPload2DownLists.Add(buffer1);

                // Mode 5 makes FrmDownloadShow send the rows; the call blocks until the dialog
                // closes.
                CsConst.MyUpload2Down = 5;
                FrmDownloadShow myshow = new FrmDownloadShow();
                myshow.ShowDialog();
                btnSave.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Each radio handler does nothing while isLoad is set, reloads the grid only when its
        /// radio belongs to the current mode, then notifies subscribers. CheckedChanged fires for
        /// both the newly checked and the unchecked radio, so one handler per pair covers both
        /// directions.
        /// </summary>
        private void rbCombinationOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rbCombinationOFF.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbLongPress_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rbLongPress.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbLow_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rbLow.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbLong_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rbLong.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbDryOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rbDryOFF.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        /// <summary>
        /// Shared by the four left/right radios, and acts only when all four are shown. Switching
        /// from one to another fires it twice, once per radio, so the grid reloads twice.
        /// </summary>
        private void rbR1_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rbR1.Visible == true && rbL1.Visible == true && rbR2.Visible == true && rbL2.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbOff_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rbOff.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (rb2.Visible == true)
                cbMode_SelectedIndexChanged(cbMode, null);
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }
        #endregion

        //设置时钟
        private void btnClock_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a panel in CsConst.myPanels with this DIndex and a RENVETOButton in Myobj.
                // Any exception is swallowed without logging, and then no dialog opens.
                FrmEditClock myClk = new FrmEditClock(
                    (from P in CsConst.myPanels where P.DIndex == DIndex select P).FirstOrDefault().DeviceName,
                    (RENVETOButton)Myobj, DeviceType, ButtonID, DevicestrIP);
                myClk.ShowDialog();
            }
            catch { }
            return;
        }
    }
}
