/*
 * Edits a device's basic settings held in a CommonBasicInfo object: backlight, temperature unit,
 * shortcut and link-page buttons, standby and screensaver times, UI style, language, date display,
 * enabled pages, six environment readouts, temperature broadcast, analog broadcast and sleep mode.
 * On Load the lists and combo boxes are filled from the INI text source. Then shwoBasicInfo shows
 * or hides each section by its isShow flag and copies stored values into the controls while
 * isSetValue is true. After that, each control handler writes the user's edit back into the
 * object, sets the matching isSave flag and, for most edits, raises UserControlChannged. The Read
 * voltage button calls readVolTage, which sends a request to the device and shows the returned
 * voltage; loading also calls it when the analog section is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserBasicControl : UserControl
    {
        #region **********事件声明**********

        /// <summary>
        /// Signature of UserControlChannged; the second argument is CommonBasicInfoTmp, passed
        /// after the handler has stored the edit in it.
        /// </summary>
        public delegate void BasicCommonValueChanged(object sender, CommonBasicInfo e);
        public event BasicCommonValueChanged UserControlChannged;

        #endregion

        #region **********成员变量**********

        /// <summary>
        /// 设备类型
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// Settings being edited. shwoBasicInfo reads it into the controls and every handler writes
        /// back into it, so it must be set before Load runs; the parameterless constructor leaves
        /// it unset.
        /// </summary>
        private CommonBasicInfo CommonBasicInfoTmp;
        /// <summary>
        /// Used only to build the shortcut choices; when null, only NONE is offered.
        /// </summary>
        private List<CommonButton> CommonButtonListTmp;

        /// <summary>
        /// True while shwoBasicInfo copies stored values into the controls. Handlers check it and
        /// skip writing back, so loading neither marks settings for saving nor raises the event,
        /// except where shwoBasicInfo corrects a value itself.
        /// </summary>
        private bool isSetValue = false;
        /// <summary>
        /// Subnet, device and IP address used by readVolTage to address the voltage request.
        /// </summary>
        private byte SubnetID;
        private byte DeviceID;
        private string DevicestrIP;

        #endregion

        #region **********构造函数**********

        public UserBasicControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化参数并创建对象
        /// </summary>
        public UserBasicControl(int devicetype, CommonBasicInfo temp, byte bytSub, byte bytDev, string strip, List<CommonButton> tmp)
        {
            // InitializeComponent runs first so the control fields exist; the arguments are only
            // stored here, and the controls are filled later by the Load handler.
            InitializeComponent();
            DeviceType = devicetype;
            CommonBasicInfoTmp = temp;
            SubnetID = bytSub;
            DeviceID = bytDev;
            DevicestrIP = strip;
            CommonButtonListTmp = tmp;
        }

        #endregion

        #region **********自定义函数**********

        /// <summary>
        /// 读取参数，并显示到控件上
        /// </summary>
        private void shwoBasicInfo()
        {
            // The empty catch swallows any exception, which ends the copy at that point; sections
            // after the failing one keep their designer defaults.
            try
            {
                isSetValue = true;
                P1.Visible = CommonBasicInfoTmp.isShowBacklight;
                P2.Visible = CommonBasicInfoTmp.isShowGlobalTemperatureType;
                P3.Visible = CommonBasicInfoTmp.isShowShortCut;
                P4.Visible = CommonBasicInfoTmp.isShowLinkPage;
                pnlStanbyTime.Visible = CommonBasicInfoTmp.isShowStandbyTime;
                pnlScreenTime.Visible = CommonBasicInfoTmp.isShowScreenTime;
                pnlUI.Visible = CommonBasicInfoTmp.isShowUIStyle;
                pnlLanguage.Visible = CommonBasicInfoTmp.isShowLanguage;
                pnlDate.Visible = CommonBasicInfoTmp.isShowDateAndTime;
                pnlPage.Visible = CommonBasicInfoTmp.isShowPageEnable;
                P8.Visible = CommonBasicInfoTmp.isShowEnviroment;
                P9.Visible = CommonBasicInfoTmp.isShowTemperatureBroadcast;
                // A row holding two sub-panels is shown if either half is shown. For example,
                // standby hidden and screensaver shown still shows P5, with only the screensaver
                // box.
                P5.Visible = pnlStanbyTime.Visible || pnlScreenTime.Visible;
                P6.Visible = pnlUI.Visible || pnlLanguage.Visible;
                P7.Visible = pnlDate.Visible || pnlPage.Visible;
                pnlVoltage.Visible = CommonBasicInfoTmp.isShowAnalogBroadcastInfo;
                pnlSleep.Visible = CommonBasicInfoTmp.isShowSleepMode;


                #region 背光
                if (P1.Visible)
                {
                    // A stored value outside the scroll bar's range throws and ends loading
                    // through the catch.
                    sbBackLight.Value = CommonBasicInfoTmp.bytBacklight;
                    // Called directly because ValueChanged fires only when the value differs, so
                    // lbv1 might otherwise keep showing 0; with isSetValue true, the handler
                    // changes nothing else.
                    sb1_ValueChanged(null, null);
                }
                #endregion

                #region 全局温度显示类型
                if (P2.Visible)
                {
                    // The designer gives index 0 to C and index 1 to F; any other stored value
                    // throws.
                    cbTempType.SelectedIndex = CommonBasicInfoTmp.GlobalTemperatureType;
                }
                #endregion

                #region 快捷控制
                if (P3.Visible)
                {
                    RENVETOSysPF.DisposePanel(pnlShortcut2);
                    List<string> strList = new List<string>();
                    // Index 0 of the choices is always NONE. IDs of enabled buttons follow only
                    // for device types in intFourCunTouchPanleDeviceType.
                    strList.Add("NONE");
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    {
                        if (null != CommonButtonListTmp)
                        {
                            for (int n = 0; n < CommonButtonListTmp.Count; n++)
                            {
                                if (CommonButtonListTmp[n].blEnable)
                                {
                                    strList.Add(CommonButtonListTmp[n].ID.ToString() );
                                }
                            }
                        }
                    }
                    
                    // Index 0 of arayShortCut is skipped, so an array of length 5 yields four
                    // buttons numbered 1 to 4, each given the same choice list.
                    for (int i = 1; i < CommonBasicInfoTmp.arayShortCut.Length; i++)
                    {
                        UserShortCutButton usb = new UserShortCutButton(i, strList ,CommonBasicInfoTmp);
                        usb.Tag = i;
                        usb.Top = 1;
                        // Each button is placed right of those already in the panel. With a width
                        // of 80, the third one added (Controls.Count 2) goes to 10 + 90 * 2 = 190.
                        usb.Left = 10 + (10 + usb.Width) * pnlShortcut2.Controls.Count;
                        pnlShortcut2.Controls.Add(usb);
                    }
                }
                #endregion

                #region 快捷Scene
                if (P4.Visible)
                {
                    RENVETOSysPF.DisposePanel(pnlLink2);
                    // Same layout as the shortcut row: one UserSwitchPage for each arayLinkPage
                    // entry from index 1.
                    for (int i = 1; i < CommonBasicInfoTmp.arayLinkPage.Length; i++)
                    {
                        UserSwitchPage usp = new UserSwitchPage(i, DeviceType, CommonBasicInfoTmp);
                        usp.Tag = i;
                        usp.Top = 1;
                        usp.Left = 10 + (10 + usp.Width) * pnlLink2.Controls.Count;
                        pnlLink2.Controls.Add(usp);
                    }
                }
                #endregion

                #region 待机时间
                if (pnlStanbyTime.Visible)
                {
                    txtStandby.Text = CommonBasicInfoTmp.StandbyTime.ToString(); 
                }
                #endregion

                #region 屏保时间
                if (pnlScreenTime.Visible)
                {
                    txtScreen.Text = CommonBasicInfoTmp.ScreenTime.ToString(); 
                }
                #endregion

                #region UI Style
                if (pnlUI.Visible)
                {
                    // The items come from the INI section filled in Load; a stored index past the
                    // list throws and ends loading.
                    cbUIStyle.SelectedIndex = CommonBasicInfoTmp.UIStyle;
                }
                #endregion

                #region 语言
                if (pnlLanguage.Visible)
                {
                    cbLanguage.SelectedIndex = CommonBasicInfoTmp.Language;
                }
                #endregion

                #region 日期 星期 时间
                if (pnlDate.Visible)
                {
                    // Item order matches Load: 0 is week, 1 is time, 2 is date.
                    chbDateList.SetItemChecked(0, CommonBasicInfoTmp.bitWeek);
                    chbDateList.SetItemChecked(1, CommonBasicInfoTmp.bitTime);
                    chbDateList.SetItemChecked(2, CommonBasicInfoTmp.bitDate);
                }
                #endregion

                #region 启用页面
                if (pnlPage.Visible)
                {
                    // The list is empty unless Load filled it for a matching device type, and only
                    // the first seven items map to bitPage1 to bitPage7.
                    for (int i = 0; i < chbPageList.Items.Count; i++)
                    {
                        if (0 == i) chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage1);
                        if (1 == i) chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage2);
                        if (2 == i) chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage3);
                        if (3 == i) chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage4);
                        if (4 == i) chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage5);
                        if (5 == i) chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage6);
                        if (6 == i) chbPageList.SetItemChecked(i, CommonBasicInfoTmp.bitPage7);
                    }
                }
                #endregion

                #region 环境值
                if (P8.Visible)
                {
                    chbEnviro1.Checked = CommonBasicInfoTmp.bitEnviro1;
                    chbEnviro2.Checked = CommonBasicInfoTmp.bitEnviro2;
                    chbEnviro3.Checked = CommonBasicInfoTmp.bitEnviro3;
                    chbEnviro4.Checked = CommonBasicInfoTmp.bitEnviro4;
                    chbEnviro5.Checked = CommonBasicInfoTmp.bitEnviro5;
                    chbEnviro6.Checked = CommonBasicInfoTmp.bitEnviro6;

                    // arayEnviroment keeps a source byte and a channel byte per readout, starting
                    // at index 1. Readout i has its source at 1 + (i - 1) * 2 and its channel at
                    // the next index, so readout 3 uses indexes 5 and 6. Sources are stored
                    // 1-based and shown 0-based.
                    for (int i = 1; i <= 6; i++)
                    {
                        // Controls.Find searches nested panels by Name, and [0] throws when
                        // nothing matches, so the designer names cbSource1 to cbSource6 must stay
                        // as they are.
                        ComboBox CMB = (this.Controls.Find("cbSource" + i.ToString(), true)[0] as ComboBox);
                        // A stored source of 0, or one above the item count, is replaced by 1,
                        // shown as index 0, and flagged for saving. With 4 items, a stored 7
                        // becomes 1.
                        if (1 <= CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] && CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] <= CMB.Items.Count) 
                            CMB.SelectedIndex = CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] - 1;
                        else
                        {
                            CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2] = 1;
                            CMB.SelectedIndex = 0;
                            CommonBasicInfoTmp.isSaveEnviroment = true;
                        }
                        // Called directly so the channel box's Enabled follows the selection even
                        // when SelectedIndex did not change and no event fired.
                        cbSource1_SelectedIndexChanged(CMB, null);
                    }
                    for (int i = 1; i <= 6; i++)
                    {
                        TextBox TB = (this.Controls.Find("txtChannel" + i.ToString (), true)[0] as TextBox);
                        // The channel byte sits right after the source byte; readout 1 reads index
                        // 2.
                        TB.Text = CommonBasicInfoTmp.arayEnviroment[1 + (i - 1) * 2 + 1].ToString();
                    }
                    // These run after the source loop. They set each source combo and channel box
                    // to the Enabled state of its checkbox, replacing the channel state the source
                    // handler set.
                    chbEnviro1_CheckedChanged(chbEnviro1, null);
                    chbEnviro2_CheckedChanged(chbEnviro2, null);
                    chbEnviro3_CheckedChanged(chbEnviro3, null);
                    chbEnviro4_CheckedChanged(chbEnviro4, null);
                    chbEnviro5_CheckedChanged(chbEnviro5, null);
                    chbEnviro6_CheckedChanged(chbEnviro6, null);
                }
                #endregion
                
                #region temperature
                if (P9.Visible)
                {
                    // arayTemperatureBroadcast layout: [0] is 1 when broadcast is on, [1] is the
                    // subnet ID, [2] is the device ID, [3] is the raw adjust value.
                    chbBroadCast.Checked = CommonBasicInfoTmp.arayTemperatureBroadcast[0] == 0x01 ? true : false;
                    txtBroadSub.Text = CommonBasicInfoTmp.arayTemperatureBroadcast[1].ToString();
                    txtBroadDev.Text = CommonBasicInfoTmp.arayTemperatureBroadcast[2].ToString();
                    // The adjust value must lie in the scroll bar's 2 to 18 range. Anything else
                    // is reset to 10, which is shown as 0, and flagged for saving.
                    if (sbAdjust.Minimum <= CommonBasicInfoTmp.arayTemperatureBroadcast[3] && CommonBasicInfoTmp.arayTemperatureBroadcast[3] <= sbAdjust.Maximum) 
                        sbAdjust.Value = CommonBasicInfoTmp.arayTemperatureBroadcast[3];
                    else
                    {
                        sbAdjust.Value = 10;
                        CommonBasicInfoTmp.arayTemperatureBroadcast[3] = 10;
                        CommonBasicInfoTmp.isSaveTemperatureBroadcast = true;
                    }
                    // Called with null arguments because both handlers read only their own
                    // controls. This sets the enabled state of the ID boxes and the text of the
                    // adjust label.
                    chbBroadCast_CheckedChanged(null, null);
                    sbAdjust_ValueChanged(null, null);
                }
                #endregion

                #region analog
                if (pnlVoltage.Visible)
                {
                    // arayAnalogBroadcastInfo[2] is an index into the two broadcast-way items
                    // added in Load; a value of 2 or more is reset to 0 and flagged for saving.
                    if (CommonBasicInfoTmp.arayAnalogBroadcastInfo[2] < cbBroadcast.Items.Count) cbBroadcast.SelectedIndex = CommonBasicInfoTmp.arayAnalogBroadcastInfo[2];
                    else
                    {
                        cbBroadcast.SelectedIndex = 0;
                        CommonBasicInfoTmp.arayAnalogBroadcastInfo[2] = 0;
                        CommonBasicInfoTmp.isSaveAnalogBroadcastInfo = true;
                    }
                    // Byte 3 is shown in txtInterval, which the designer hides.
                    txtInterval.Text = CommonBasicInfoTmp.arayAnalogBroadcastInfo[3].ToString();
                    // Showing this section sends a voltage request to the device during loading.
                    readVolTage();
                }
                #endregion

                #region 睡眠模式
                if (pnlSleep.Visible)
                {
                    chbSleep.Checked = CommonBasicInfoTmp.araySleepMode[0] == 0x01 ? true : false;
                    for (int i = 0; i < chbSleepList.Items.Count; i++)
                    {
                        // Sleep list item i maps to bit i % 8 of byte 1 + i / 8 in araySleepMode.
                        // Item 10 (label 11) is byte 2, bit 2, so the 32 items span bytes 1 to 4.
                        chbSleepList.SetItemCheckState(i, RENVETOSysPF.GetBit(CommonBasicInfoTmp.araySleepMode[1 + i / 8], (byte)(i % 8)) == 0x01 ? CheckState.Checked : CheckState.Unchecked);
                    }
                    // Sets the list's Enabled state from chbSleep, which was read from byte 0
                    // above.
                    chbSleep_CheckedChanged(null, null);
                }
                #endregion
            }
            catch
            { }
            // Reached whether the try finished or an exception was swallowed, so later user edits
            // are always written back.
            isSetValue = false;
        }

        #endregion

        #region **********回调函数**********

        private void sb1_ValueChanged(object sender, EventArgs e)
        {
            // The label is updated before the isSetValue check, so it also shows values set during
            // loading. A user change sets the save flag but raises no event.
            lbv1.Text = sbBackLight.Value.ToString();
            if (isSetValue) return;
            CommonBasicInfoTmp.bytBacklight = Convert.ToByte(sbBackLight.Value);
            CommonBasicInfoTmp.isSaveBacklight = true;
        }

        private void chbPageList_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void UserBasicControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            txtStandby.KeyPress += HDLPF.txt_KeyPress;
            txtScreen.KeyPress += HDLPF.txt_KeyPress;
            txtChannel1.KeyPress += HDLPF.txt_KeyPress;
            txtChannel2.KeyPress += HDLPF.txt_KeyPress;
            txtChannel3.KeyPress += HDLPF.txt_KeyPress;
            txtChannel4.KeyPress += HDLPF.txt_KeyPress;
            txtChannel5.KeyPress += HDLPF.txt_KeyPress;
            txtChannel6.KeyPress += HDLPF.txt_KeyPress;
            txtBroadSub.KeyPress += HDLPF.txt_KeyPress;
            txtBroadDev.KeyPress += HDLPF.txt_KeyPress;

            txtStandby.KeyUp += HDLPF.txt_KeyUp;
            txtScreen.KeyUp += HDLPF.txt_KeyUp;
            txtChannel1.KeyUp += HDLPF.txt_KeyUp;
            txtChannel2.KeyUp += HDLPF.txt_KeyUp;
            txtChannel3.KeyUp += HDLPF.txt_KeyUp;
            txtChannel4.KeyUp += HDLPF.txt_KeyUp;
            txtChannel5.KeyUp += HDLPF.txt_KeyUp;
            txtChannel6.KeyUp += HDLPF.txt_KeyUp;
            txtBroadSub.KeyUp += HDLPF.txt_KeyUp;
            txtBroadDev.KeyUp += HDLPF.txt_KeyUp;

            // Every list must be filled before shwoBasicInfo runs, because it selects items by
            // index, and selecting in an empty list throws.
            cbBroadcast.Items.Clear();
            cbBroadcast.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00910", ""));
            cbBroadcast.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00911", ""));

            cbUIStyle.Items.Clear();
            cbUIStyle.Items.AddRange((object[])CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleUIStyle"));
            cbLanguage.Items.Clear();
            cbLanguage.Items.AddRange((object[])CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleLanguage"));
            // All six source combos get the same item list, so a stored source number means the
            // same thing for every readout.
            for (int i = 1; i <= 6; i++)
            {
                ComboBox CMB = (this.Controls.Find("cbSource" + i.ToString(), true)[0] as ComboBox);
                CMB.Items.Clear();
                CMB.Items.AddRange((object[])CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanleEnviroment"));
            }
            chbDateList.Items.Clear();
            chbDateList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00410", "")); 
            chbDateList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00979", ""));
            chbDateList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00411", "")); 

            chbPageList.Items.Clear();
            // Page items exist only for device types in intFourCunTouchPanleDeviceType. For other
            // types the list stays empty, and page values are neither shown nor edited.
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                chbPageList.Items.AddRange((object[])CsConst.mstrINIDefault.IniReadValuesInALlSectionStr("FourCunPanlePageEnable"));
            }

            chbSleepList.Items.Clear();
            // Labels 1 to 32 for item indexes 0 to 31, matching the four bitmask bytes read in
            // shwoBasicInfo.
            for (int i = 1; i <= 32; i++)
            {
                chbSleepList.Items.Add(i.ToString());
            }

            // Must run last, after every list is filled.
            shwoBasicInfo();
        }

        private void cbTempType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Stores the index as the type (0 for C, 1 for F, given the designer items); no save
            // flag or event is set here.
            CommonBasicInfoTmp.GlobalTemperatureType = (byte)cbTempType.SelectedIndex;
        }

        /// <summary>
        /// Shared by the standby and screensaver boxes. On leaving, the text is replaced by
        /// IsNumStringMode's result for the range 0 to 65535, and the caret moves to its end.
        /// </summary>
        private void txtStandby_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 65535);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }

        private void txtStandby_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // An empty box leaves the stored time unchanged, yet the save flag is still set and
            // the event still raised.
            if ((sender as TextBox).TextLength > 0)
            {
                // The value is clamped to 65535, the two bytes the panel stores.
                CommonBasicInfoTmp.StandbyTime = Convert.ToInt32(HDLPF.IsNumStringMode(txtStandby.Text, 0, 65535)); 
            }
            CommonBasicInfoTmp.isSaveStandbyTime = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void txtScreen_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Same rules as txtStandby_TextChanged, applied to ScreenTime.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonBasicInfoTmp.ScreenTime = Convert.ToInt32(HDLPF.IsNumStringMode(txtScreen.Text, 0, 65535)); 
            }
            CommonBasicInfoTmp.isSaveScreenTime = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void chbDateList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            // ItemCheck fires before the item's checked state changes, so e.NewValue is used;
            // reading the list here would give the old state.
            bool blState = false;
            if (e.NewValue == CheckState.Checked) blState = true;
            if (e.Index == 0) CommonBasicInfoTmp.bitWeek = blState;
            else if (e.Index == 1) CommonBasicInfoTmp.bitTime = blState;
            else if (e.Index == 2) CommonBasicInfoTmp.bitDate = blState;
            CommonBasicInfoTmp.isSaveDateAndTime = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void chbPageList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            // An index past 6 changes no bit but still sets the save flag and raises the event.
            bool blState = false;
            if (e.NewValue == CheckState.Checked) blState = true;
            if (e.Index == 0) CommonBasicInfoTmp.bitPage1 = blState;
            else if (e.Index == 1) CommonBasicInfoTmp.bitPage2 = blState;
            else if (e.Index == 2) CommonBasicInfoTmp.bitPage3 = blState;
            else if (e.Index == 3) CommonBasicInfoTmp.bitPage4 = blState;
            else if (e.Index == 4) CommonBasicInfoTmp.bitPage5 = blState;
            else if (e.Index == 5) CommonBasicInfoTmp.bitPage6 = blState;
            else if (e.Index == 6) CommonBasicInfoTmp.bitPage7 = blState;
            CommonBasicInfoTmp.isSavePageEnable = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void chbEnviro1_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled is updated before the isSetValue check, so loading also greys out readouts
            // that are off. A user change sets the save flag but raises no event.
            this.cbSource1.Enabled = chbEnviro1.Checked;
            txtChannel1.Enabled = chbEnviro1.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro1 = chbEnviro1.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }

        private void chbEnviro2_CheckedChanged(object sender, EventArgs e)
        {
            this.cbSource2.Enabled = chbEnviro2.Checked;
            txtChannel2.Enabled = chbEnviro2.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro2 = chbEnviro2.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }

        private void chbEnviro3_CheckedChanged(object sender, EventArgs e)
        {
            this.cbSource3.Enabled = chbEnviro3.Checked;
            txtChannel3.Enabled = chbEnviro3.Checked; 
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro3 = chbEnviro3.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }

        private void chbEnviro4_CheckedChanged(object sender, EventArgs e)
        {
            this.cbSource4.Enabled = chbEnviro4.Checked;
            txtChannel4.Enabled = chbEnviro4.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro4 = chbEnviro4.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }

        private void chbEnviro5_CheckedChanged(object sender, EventArgs e)
        {
            this.cbSource5.Enabled = chbEnviro5.Checked;
            txtChannel5.Enabled = chbEnviro5.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro5 = chbEnviro5.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }

        private void chbEnviro6_CheckedChanged(object sender, EventArgs e)
        {
            this.cbSource6.Enabled = chbEnviro6.Checked;
            txtChannel6.Enabled = chbEnviro6.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.bitEnviro6 = chbEnviro6.Checked;
            CommonBasicInfoTmp.isSaveEnviroment = true;
        }

        /// <summary>
        /// Shared by the channel boxes, the broadcast subnet and device boxes, and the interval
        /// box. On leaving, the text is normalised to the 0 to 255 range.
        /// </summary>
        private void txtChannel1_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }

        private void txtChannel1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The Tag string 1 to 6 picks the readout. The channel goes to 1 + (id - 1) * 2 + 1,
            // so Tag 4 writes index 8. Empty text keeps the old byte.
            int intID = Convert.ToByte((sender as TextBox).Tag);
            if ((sender as TextBox).TextLength > 0)
            {
                CommonBasicInfoTmp.arayEnviroment[1 + (intID - 1) * 2 + 1] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255)); 
            }
            CommonBasicInfoTmp.isSaveEnviroment = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void cbSource1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by all six source combos; Tag gives the readout number and the name of its
            // channel box. Index 0 disables the channel box. The stored source is index + 1, so
            // index 2 is saved as 3 at 1 + (id - 1) * 2.
            int intID = Convert.ToByte((sender as ComboBox).Tag);
            TextBox TB = (this.Controls.Find("txtChannel" + intID.ToString(), true)[0] as TextBox);
            TB.Enabled = !((sender as ComboBox).SelectedIndex == 0);
            if (isSetValue) return;
            CommonBasicInfoTmp.arayEnviroment[1 + (intID - 1) * 2] = Convert.ToByte((sender as ComboBox).SelectedIndex + 1);
            CommonBasicInfoTmp.isSaveEnviroment = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void chbBroadCast_CheckedChanged(object sender, EventArgs e)
        {
            // The ID boxes are usable only while broadcast is checked; this runs before the
            // isSetValue check so loading sets it too.
            txtBroadSub.Enabled = chbBroadCast.Checked;
            txtBroadDev.Enabled = chbBroadCast.Checked;
            if (isSetValue) return;
            if (chbBroadCast.Checked) CommonBasicInfoTmp.arayTemperatureBroadcast[0] = 0x01;
            else CommonBasicInfoTmp.arayTemperatureBroadcast[0] = 0x00;
            CommonBasicInfoTmp.isSaveTemperatureBroadcast = true;
        }

        private void txtBroadSub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                // Empty text keeps the old subnet ID; otherwise the text is converted within 0 to
                // 255 into byte 1.
                CommonBasicInfoTmp.arayTemperatureBroadcast[1] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
            }
            CommonBasicInfoTmp.isSaveTemperatureBroadcast = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void txtBroadDev_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                // Same rule for the device ID in byte 2.
                CommonBasicInfoTmp.arayTemperatureBroadcast[2] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
            }
            CommonBasicInfoTmp.isSaveTemperatureBroadcast = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void sbAdjust_ValueChanged(object sender, EventArgs e)
        {
            // The raw 2 to 18 value is shown offset by 10, as -8 to +8. For example, 13 is shown
            // as 3 and stored as 13.
            lbAdjust.Text = (sbAdjust.Value - 10).ToString();
            if (isSetValue) return;
            CommonBasicInfoTmp.arayTemperatureBroadcast[3] = Convert.ToByte(sbAdjust.Value);
            CommonBasicInfoTmp.isSaveTemperatureBroadcast = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void cbUIStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The selected index is stored directly as the style number.
            CommonBasicInfoTmp.UIStyle = (byte)cbUIStyle.SelectedIndex;
            CommonBasicInfoTmp.isSaveUIStyle = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonBasicInfoTmp.Language = (byte)cbLanguage.SelectedIndex;
            CommonBasicInfoTmp.isSaveLanguage = true; if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void txtInterval_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                // Empty text keeps the old interval; otherwise the text is converted within 0 to
                // 255 into byte 3.
                CommonBasicInfoTmp.arayAnalogBroadcastInfo[3] = Convert.ToByte(HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255));
            }
            CommonBasicInfoTmp.isSaveAnalogBroadcastInfo = true;
            if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
        }

        private void chbSleep_CheckedChanged(object sender, EventArgs e)
        {
            // The event is raised before isSaveSleepMode is set, so a listener that reads that
            // flag during the event sees its earlier value.
            chbSleepList.Enabled = chbSleep.Checked;
            if (isSetValue) return;
            CommonBasicInfoTmp.SleepModeEnable = chbSleep.Checked;
            if (null != UserControlChannged) UserControlChannged(this, CommonBasicInfoTmp);
            CommonBasicInfoTmp.isSaveSleepMode = true;
        }

        private void chbSleepList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isSetValue) return;
            bool state = false;
            if (e.NewValue == CheckState.Checked) state = true;
            // Sets or clears bit e.Index % 8 of byte 1 + e.Index / 8, using e.NewValue because the
            // list has not changed yet; no event is raised.
            if (state) CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8] = RENVETOSysPF.SetBit(CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8], (byte)(e.Index % 8));
            else CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8] = RENVETOSysPF.ClearBit(CommonBasicInfoTmp.araySleepMode[1 + e.Index / 8], (byte)(e.Index % 8));
            CommonBasicInfoTmp.isSaveSleepMode = true;
        }

        private void cbBroadcast_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToByte sits inside the try. A SelectedIndex of -1 throws there and is
                // swallowed, so nothing is stored.
                if (isSetValue) return;
                CommonBasicInfoTmp.arayAnalogBroadcastInfo[2] = Convert.ToByte(cbBroadcast.SelectedIndex);
                CommonBasicInfoTmp.isSaveAnalogBroadcastInfo = true;
            }
            catch
            {
            }
        }

        private void btnRefStatus_Click(object sender, EventArgs e)
        {
            readVolTage();
        }

        public void readVolTage()
        {
            try
            {
                // The wait cursor is restored after the catch, so it resets even when sending or
                // reading fails.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                byte[] byrDec = new byte[2];
                byrDec[0] = 2;
                // The two-byte payload starts with 2 and goes with command 0xE440 to the stored
                // address. The reply buffer is read only when AddBufToSndList returns true.
                if (CsConst.mySends.AddBufToSndList(byrDec, 0xE440, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType),DevicestrIP))
                {
                    // Reply bytes 27 and 28 form a big-endian value in tenths: bytes 0x01 and 0x2C
                    // give 300, shown as 30.0, and 123 is shown as 12.3.
                    int v = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                    lbVoltageValue.Text = ((int)(v / 10)).ToString() + "." + ((int)(v % 10)).ToString();
                    HDLUDP.TimeBetwnNext(20);
                }
            }
            catch
            { }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
    }
}
