/*
 * A WinForms user control that edits one CommonHeat object passed in through the constructor. On
 * Load it fills the combo boxes from INI text, then showHeat shows or hides each settings group by
 * the object's isShow flags and copies the object's values into the controls, clamping
 * out-of-range values and flagging them for saving. While showHeat runs, isSetValue is true, so
 * the change handlers only refresh labels, ranges and enabled states. Afterwards each handler
 * writes the edited value back into the same CommonHeat and sets its isSave flag; some handlers
 * also raise UserControlChannged. The range bars bound the four mode-temperature bars, and the
 * visible bands set the control's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 地热控制组件
    /// </summary>
    public partial class UserFloorHeatingControl : UserControl
    {
        /// <summary>
        /// 定义一个地热控制组件的事件
        /// </summary>
        public event FHvalueChanged UserControlChannged;

        /// <summary>
        /// 定义一个地热控制组件的事件委托
        /// </summary>
        public delegate void FHvalueChanged(Object sender, CommonHeat e);
        /// <summary>
        /// Decides remark handling and whether the relay grid hides its Inversion column, by
        /// membership in FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// Handlers write into this same object and pass it in UserControlChannged, so the caller
        /// holds the edited values without any copy back.
        /// </summary>
        private CommonHeat CommonHeatTmp;//地热控制组件动态生成的属性参数
        /// <summary>
        /// True only while showHeat loads values. Each handler that writes to CommonHeatTmp checks
        /// it first and returns, so filling the controls neither marks fields as changed nor raises
        /// events.
        /// </summary>
        private bool isSetValue = false;

        public UserFloorHeatingControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// temp is kept by reference and read when Load runs, so it must be filled in before the
        /// control is first shown.
        /// </summary>
        public UserFloorHeatingControl(int devicetype, CommonHeat temp)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonHeatTmp = temp;
        }

        private void UserFloorHeatingControl_Load(object sender, EventArgs e)
        {
            //加载文本
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            // The subnet, device and temperature-source text boxes share HDLPF's key handlers. The
            // designer also routes their Leave events to txtFHSub_Leave.
            txtFHSub.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtFHDev.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTempSource1.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTempSource2.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTempSource3.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtFHSub.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtFHDev.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTempSource1.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTempSource2.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTempSource3.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            // Five entries, keys ending 0 to 4. showHeat maps arayModeTemperature[0] values 1 to 5
            // onto these indexes.
            cbCurrentMode.Items.Clear();
            for (int i = 0; i <= 4; i++)
            {
                cbCurrentMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString()));
            }
            // Index equals percent: index 0 is "0%" and index 100 is "100%", so bytPMW1 and
            // bytPMW2 are used directly as SelectedIndex.
            for (int i = 0; i <= 100; i++)
            {
                cbMinPWM.Items.Add(i.ToString() + "%");
                cbMaxPWM.Items.Add(i.ToString() + "%");
            }
            // Three source types. showHeat and cbHeatSensor1_SelectedIndexChanged treat
            // arayTemperatureSource[0] as this index plus one.
            cbHeatSensor1.Items.Clear();
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03670"));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03671"));
            cbHeatSensor1.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03672"));

            // Two entries; bytFHMode is stored as the index plus one.
            cbMode.Items.Clear();
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99886"));
            cbMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99887"));

            cbControlType.Items.Clear();
            cbControlType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03680"));
            cbControlType.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03681"));

            // Five speed entries; bytSpeed is the index itself.
            cbHeatSpeed.Items.Clear();
            for (int i = 0;i <= 4; i++)
            {
                cbHeatSpeed.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0015" + i.ToString()));
            }
            // Called last because showHeat assigns SelectedIndex values, which need the items to
            // exist already.
            showHeat();
        }
        /// <summary>
        /// Sets panel visibility from the CommonHeatTmp flags, then loads the values of each
        /// visible group in turn. Any exception goes to the debug output and stops the load,
        /// leaving the controls filled up to that step.
        /// </summary>
        private void showHeat()
        {
            try
            {
                // The assignments below fire change events. This flag turns those events into
                // display-only updates. It is cleared after the catch, so a failed load also
                // clears it.
                isSetValue = true;
                this.pnlEnable.Visible = CommonHeatTmp.isShowPropetie;
                this.pnlFH.Visible = CommonHeatTmp.isShowPropetie;
                this.pnlRemark.Visible = CommonHeatTmp.ShowRemark;
                this.pnlShowTemperature.Visible = CommonHeatTmp.isShowTemperature;
                this.pnlFHType.Visible = CommonHeatTmp.isShowFHMode;
                this.pnlTemperatureType.Visible = CommonHeatTmp.isShowTemperatureType;
                this.pnlControlType.Visible = CommonHeatTmp.isShowControlType;
                this.chbModeList.Visible = CommonHeatTmp.isShowMode;
                this.PnlModeTempearature.Visible = CommonHeatTmp.isShowModeTemperature;
                // The mode panel stays visible when either half of it is shown.
                this.pnlMode.Visible = this.chbModeList.Visible||this.PnlModeTempearature.Visible;
                this.pnlRange.Visible = CommonHeatTmp.isShowLimit;
                this.pnlTempCompen.Visible = CommonHeatTmp.isShowCompensate;
                this.pnlPMW.Visible = CommonHeatTmp.isShowbytPMW;
                this.pnlSpeed.Visible = CommonHeatTmp.isShowbytSpeed;
                this.pnlCycle.Visible = CommonHeatTmp.isShowbytCycle;
                this.pnlTime.Visible = CommonHeatTmp.isShowArayTime;
                this.pnlTemperatureSource.Visible = CommonHeatTmp.isShowTemperatureSource;
                this.pnlChannel.Visible = CommonHeatTmp.isShowRelayChannel;
                // Each band is shown when one of its parts is. Every band's VisibleChanged is
                // wired to P1_VisibleChanged, which recomputes the control's height.
                this.P1.Visible = (this.pnlEnable.Visible || this.pnlRemark.Visible);
                this.P2.Visible = (this.pnlFHType.Visible || this.pnlTemperatureType.Visible);
                this.P3.Visible = (this.pnlControlType.Visible || this.pnlShowTemperature.Visible);
                this.P6.Visible = (this.pnlMode.Visible || this.pnlFH.Visible);
                this.P4.Visible = (this.pnlRange.Visible || this.pnlTempCompen.Visible);
                this.pnlWorkSetting.Visible = (this.pnlPMW.Visible|| this.pnlSpeed.Visible|| this.pnlCycle.Visible||this.pnlTime.Visible);
                this.P5.Visible = (this.P4.Visible || this.pnlWorkSetting.Visible);
                this.P7.Visible = (this.pnlTemperatureSource.Visible || this.pnlChannel.Visible);
                if (this.pnlRemark.Visible)
                {
                    // For other device types the remark box keeps its current text.
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                        this.txtRemark.Text = Encoding.UTF8.GetString(CommonHeatTmp.aryRemark);
                }
                if (this.pnlEnable.Visible)
                {
                    this.chbEnable.Checked = CommonHeatTmp.myTargetChannelPropetie.Enable == 1;
                    this.txtFHSub.Text = CommonHeatTmp.myTargetChannelPropetie.SubnetID.ToString();
                    this.txtFHDev.Text = CommonHeatTmp.myTargetChannelPropetie.DeviceID.ToString();
                    this.NumFH.Text = CommonHeatTmp.myTargetChannelPropetie.Channel.ToString();
                }
                if (this.pnlFHType.Visible)
                {
                    // bytFHMode is 1-based: 1 selects the first entry, and 0 gives -1, which
                    // leaves no selection.
                    this.cbMode.SelectedIndex =CommonHeatTmp.bytFHMode - 1;
                }
                if (this.pnlTemperatureType.Visible)
                {
                    // cbTempType lists C then F. When the index changes, this fires
                    // cbTempType_SelectedIndexChanged, which with the panel shown sets the range
                    // bars to 5–35 or 41–95 before the limits below are loaded.
                    this.cbTempType.SelectedIndex =(Int32)CommonHeatTmp.bytTemperatureType;
                }
                if (this.pnlControlType.Visible)
                {
                    // Fires cbControlType_SelectedIndexChanged, which enables or disables the
                    // channel, source and mode-temperature panels before its isSetValue check.
                    this.cbControlType.SelectedIndex = (Int32)CommonHeatTmp.bytControlType;
                }
                if (this.pnlShowTemperature.Visible)
                {
                    this.chbShowTemperature.Checked = (Int32)CommonHeatTmp.bytShowTemperature == 1;
                }
                if (this.chbModeList.Visible)
                {
                    this.chbModeList.Items.Clear();
                    // The item count comes from the last byte of arayMode. Only the first five
                    // items receive check states in the loop below.
                    for (int i = 0;i < (int)CommonHeatTmp.arayMode[CommonHeatTmp.arayMode.Length - 1] ; i++)
                    {
                        this.chbModeList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0007" + i.ToString()));
                    }
                    for (int i = 0; i < chbModeList.Items.Count; i++)
                    {
                        if (i == 0)
                            this.chbModeList.SetItemChecked(i, CommonHeatTmp.bitNormal);
                        else if (i == 1)
                            this.chbModeList.SetItemChecked(i, CommonHeatTmp.bitDay);
                        else if (i == 2)
                            this.chbModeList.SetItemChecked(i, CommonHeatTmp.bitNight);
                        else if (i == 3)
                            this.chbModeList.SetItemChecked(i, CommonHeatTmp.bitAway);
                        else if (i == 4)
                            this.chbModeList.SetItemChecked(i, CommonHeatTmp.bitAuto);
                    }
                }
                if (this.pnlRange.Visible)
                {
                    // A missing or short limit array is replaced by the low bar's current minimum
                    // and the high bar's current maximum, then marked for saving; with the Celsius
                    // range that gives [5, 35].
                    if (CommonHeatTmp.araLimit == null || CommonHeatTmp.araLimit.Length < 2)
                    {
                        CommonHeatTmp.araLimit = new byte[] { (byte)this.sbL1.Minimum, (byte)this.sbH1.Maximum, };
                        CommonHeatTmp.isSaveLimit = true;
                    }
                    // A low limit outside the bar's range becomes the bar's minimum, and a high
                    // limit outside it becomes the maximum, both marked for saving. With range
                    // 5–35, a stored low of 40 becomes 5 and a stored high of 40 becomes 35.
                    if (this.sbL1.Minimum <= CommonHeatTmp.araLimit[0] && CommonHeatTmp.araLimit[0] <= sbL1.Maximum)
                        this.sbL1.Value = CommonHeatTmp.araLimit[0];
                    else
                    {
                        this.sbL1.Value = sbL1.Minimum;
                        CommonHeatTmp.araLimit[0] = (byte)sbL1.Minimum;
                        CommonHeatTmp.isSaveLimit = true;
                    }
                    if (this.sbH1.Minimum <= CommonHeatTmp.araLimit[1] && CommonHeatTmp.araLimit[1] <= sbH1.Maximum)
                        this.sbH1.Value = CommonHeatTmp.araLimit[1];
                    else
                    {
                        this.sbH1.Value = sbH1.Maximum;
                        CommonHeatTmp.araLimit[1] = (byte)sbH1.Maximum;
                        CommonHeatTmp.isSaveLimit = true;
                    }

                    // A ScrollBar raises ValueChanged only when Value actually changes. Both
                    // handlers are therefore called directly, to refresh the labels and push the
                    // limits onto the mode-temperature bars.
                    sbH1_ValueChanged(null, null);
                    sbL1_ValueChanged(null, null);
                }
                if (this.PnlModeTempearature.Visible)
                {                    
                    for (int i = 1; i <= 4; i++)
                    {
                        // Controls.Find searches nested panels for the designer names sbHeatTemp1
                        // to sbHeatTemp4.
                        HScrollBar tttb = (Controls.Find("sbHeatTemp" + i.ToString(), true)[0] as HScrollBar);
                        // With the range group shown, the mode bars span the configured limits;
                        // otherwise they span 5–35.
                        if (pnlRange.Visible)
                        {
                            tttb.Minimum = sbL1.Value;
                            tttb.Maximum = sbH1.Value;
                        }
                        else
                        {
                            tttb.Minimum =5;
                            tttb.Maximum = 35;
                        }
                    }
                    // The current mode is stored 1-based, so 3 selects the third entry. Any value
                    // outside 1–5 resets to 1 and is marked for saving.
                    if (1 <= CommonHeatTmp.arayModeTemperature[0]&&CommonHeatTmp.arayModeTemperature[0]<=5)
                    {
                        this.cbCurrentMode.SelectedIndex = CommonHeatTmp.arayModeTemperature[0]-1;
                    }
                    else
                    {
                        this.cbCurrentMode.SelectedIndex = 0;
                        CommonHeatTmp.arayModeTemperature[0] = 1;
                        CommonHeatTmp.isSaveModeTemprature = true;
                    }
                    // A mode temperature outside its bar's current range falls back to the bar's
                    // minimum and is flagged. With limits 10–30, a stored 8 and a stored 32 both
                    // become 10.
                    if (this.sbHeatTemp1.Minimum <= CommonHeatTmp.arayModeTemperature[1] && CommonHeatTmp.arayModeTemperature[1] <= sbHeatTemp1.Maximum)
                        this.sbHeatTemp1.Value = (int)CommonHeatTmp.arayModeTemperature[1];
                    else
                    {
                        this.sbHeatTemp1.Value = sbHeatTemp1.Minimum;
                        CommonHeatTmp.arayModeTemperature[1] = (byte)sbHeatTemp1.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;
                    }
                    if (this.sbHeatTemp2.Minimum <= CommonHeatTmp.arayModeTemperature[2] && CommonHeatTmp.arayModeTemperature[2] <= sbHeatTemp2.Maximum)
                        this.sbHeatTemp2.Value = (int)CommonHeatTmp.arayModeTemperature[2];
                    else
                    {
                        this.sbHeatTemp2.Value = sbHeatTemp2.Minimum;
                        CommonHeatTmp.arayModeTemperature[2] = (byte)sbHeatTemp2.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;
                    }
                    if (this.sbHeatTemp3.Minimum <= CommonHeatTmp.arayModeTemperature[3] && CommonHeatTmp.arayModeTemperature[3] <= sbHeatTemp3.Maximum)
                        this.sbHeatTemp3.Value = (int)CommonHeatTmp.arayModeTemperature[3];
                    else
                    {
                        this.sbHeatTemp3.Value = sbHeatTemp3.Minimum;
                        CommonHeatTmp.arayModeTemperature[3] = (byte)sbHeatTemp3.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;
                    }
                    if (this.sbHeatTemp4.Minimum <= CommonHeatTmp.arayModeTemperature[4] && CommonHeatTmp.arayModeTemperature[4] <= sbHeatTemp4.Maximum)
                        this.sbHeatTemp4.Value = (int)CommonHeatTmp.arayModeTemperature[4];
                    else
                    {
                        this.sbHeatTemp4.Value = sbHeatTemp4.Minimum;
                        CommonHeatTmp.arayModeTemperature[4] = (byte)sbHeatTemp4.Minimum;
                        CommonHeatTmp.isSaveModeTemprature = true;
                    }
                    // Called directly so the labels show the loaded values even when Value did not
                    // change.
                    sbHeatTemp1_ValueChanged(null, null);
                    sbHeatTemp2_ValueChanged(null, null);
                    sbHeatTemp3_ValueChanged(null, null);
                    sbHeatTemp4_ValueChanged(null, null);
                }
                if (this.pnlTempCompen.Visible)
                {
                    // The bar spans 92–108, and sbCompensate_ValueChanged shows the value minus
                    // 100, so a stored 95 displays -5.
                    if (this.sbCompensate.Minimum <= CommonHeatTmp.bytCompensate && CommonHeatTmp.bytCompensate <= sbCompensate.Maximum)
                        this.sbCompensate.Value = (Int32)CommonHeatTmp.bytCompensate;
                    else
                    {
                        // The model's own default (CommonHeat.bytCompensate): 100, no offset.
                        CommonHeatTmp.bytCompensate = 100;
                        this.sbCompensate.Value = CommonHeatTmp.bytCompensate;
                        CommonHeatTmp.isSaveCompensate = true;
                    }
                }
                if (this.pnlPMW.Visible)
                {
                    // Indexes map straight to percent. A value above 100 throws, and the outer
                    // catch then skips the groups after this one.
                    this.cbMinPWM.SelectedIndex =(int)CommonHeatTmp.bytPMW1;
                    this.cbMaxPWM.SelectedIndex = (int)CommonHeatTmp.bytPMW2;
                }
                if (this.pnlSpeed.Visible)
                {
                    this.cbHeatSpeed.SelectedIndex =(int)CommonHeatTmp.bytSpeed;
                }
                if (this.pnlCycle.Visible)
                {
                    // bytCycle is 1-based over the seven cycle items: 4 selects "5(M)" and 7
                    // selects "15(M)". The stored value is the item's position, not minutes.
                    this.cbCycle.SelectedIndex = CommonHeatTmp.bytCycle - 1;
                }
                if (this.pnlTime.Visible)
                {
                    // Elements 0–1 are the day-start hour and minute and 2–3 the night start,
                    // matching the labels. An hour above 23 or a minute above 59 is reset to 0 in
                    // the model and flagged, and the spinner keeps the value it already had.
                    if (CommonHeatTmp.arayTime[0] <= 23)
                        this.numStart1.Value =Convert.ToDecimal( CommonHeatTmp.arayTime[0]);
                    else
                    {
                        CommonHeatTmp.arayTime[0] = 0;
                        CommonHeatTmp.isSaveArayTime = true;
                    }
                    if (CommonHeatTmp.arayTime[1] <= 59)
                        this.numStart2.Value = Convert.ToDecimal(CommonHeatTmp.arayTime[1]);
                    else
                    {
                        CommonHeatTmp.arayTime[1] = 0;
                        CommonHeatTmp.isSaveArayTime = true;
                    }
                    if (CommonHeatTmp.arayTime[2] <= 23)
                        this.numEnd1.Value = Convert.ToDecimal(CommonHeatTmp.arayTime[2]);
                    else
                    {
                        CommonHeatTmp.arayTime[2] = 0;
                        CommonHeatTmp.isSaveArayTime = true;
                    }
                    if (CommonHeatTmp.arayTime[3] <= 59)
                        this.numEnd2.Value = Convert.ToDecimal(CommonHeatTmp.arayTime[3]);
                    else
                    {
                        CommonHeatTmp.arayTime[3] = 0;
                        CommonHeatTmp.isSaveArayTime = true;
                    }
                }
                if (this.pnlTemperatureSource.Visible)
                {
                    // A missing or short array becomes five zero bytes and is marked for saving.
                    if (CommonHeatTmp.arayTemperatureSource == null || CommonHeatTmp.arayTemperatureSource.Length < 5)
                    {
                        CommonHeatTmp.arayTemperatureSource = new byte[5];
                        CommonHeatTmp.isSaveTemperatureSource = true;
                    }
                    // Element 0 is the 1-based source type, so 2 selects the second entry. 0, or
                    // anything past the item count, resets to 1.
                    if (1 <= CommonHeatTmp.arayTemperatureSource[0] && CommonHeatTmp.arayTemperatureSource[0] <= cbHeatSensor1.Items.Count)
                        this.cbHeatSensor1.SelectedIndex = CommonHeatTmp.arayTemperatureSource[0] - 1;
                    else
                    {
                        this.cbHeatSensor1.SelectedIndex = 0;
                        CommonHeatTmp.arayTemperatureSource[0] = 1;
                        CommonHeatTmp.isSaveTemperatureSource = true;
                    }
                    // Elements 1 to 3 are shown in the subnet, device and channel boxes.
                    this.txtTempSource1.Text = CommonHeatTmp.arayTemperatureSource[1].ToString();
                    this.txtTempSource2.Text = CommonHeatTmp.arayTemperatureSource[2].ToString();
                    this.txtTempSource3.Text = CommonHeatTmp.arayTemperatureSource[3].ToString();
                }
                if (this.pnlChannel.Visible)
                {
                    // The grid binds over the model's relay list, so cell edits go straight into
                    // CommonHeatTmp.myRelayChannelPropertie. Its columns are generated from
                    // FHRelayChannelPropertie and looked up by those property names.
                    this.dgvRelay.Rows.Clear();
                    this.dgvRelay.DataSource = new BindingList<FHRelayChannelPropertie>(CommonHeatTmp.myRelayChannelPropertie);
                    this.dgvRelay.Columns["ID"].ReadOnly = true;
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                        this.dgvRelay.Columns["Inversion"].Visible = false;
                    #region
                    dgvRelay.Columns["Enable"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99817");
                    dgvRelay.Columns["SubnetID"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "01130");
                    dgvRelay.Columns["DeviceID"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "01131");
                    dgvRelay.Columns["Channel"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99416");
                    dgvRelay.Columns["Inversion"].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99533");
                    #endregion
                }
                // Called directly so the range bars get 5–35 when the type panel is hidden, and so
                // the enable state reaches the other bands. Both return before writing because
                // isSetValue is still true.
                cbTempType_SelectedIndexChanged(null,null);
                chbEnable_CheckedChanged(null, null);
            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            isSetValue = false;
        }
        /// <summary>
        /// Only while the checkbox is shown: enables or disables the remark panel and the five
        /// lower bands by the check state. Outside loading, it then writes Enable as 1 or 0, flags
        /// the target channel for saving and raises UserControlChannged.
        /// </summary>
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnable.Visible)
            {
                this.pnlRemark.Enabled = chbEnable.Checked;
                this.P2.Enabled = chbEnable.Checked;
                this.P3.Enabled = chbEnable.Checked;
                this.P6.Enabled = chbEnable.Checked;
                this.P5.Enabled = chbEnable.Checked;
                this.P7.Enabled = chbEnable.Checked;
                if (isSetValue) return;
                if (chbEnable.Checked)
                    CommonHeatTmp.myTargetChannelPropetie.Enable = 1;
                else
                    CommonHeatTmp.myTargetChannelPropetie.Enable = 0;

                CommonHeatTmp.isSavepropetie = true;
                if (UserControlChannged != null)
                    UserControlChannged(this, CommonHeatTmp);
            }
        }
        /// <summary>
        /// Shared VisibleChanged handler for the six bands. The control's height is the sum of the
        /// visible bands' heights; for example, P1 (35) plus P6 (160) gives 195.
        /// </summary>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            Int32 intHeight = 0;
            if (this.P1.Visible) intHeight += this.P1.Height;
            if (this.P2.Visible) intHeight += this.P2.Height;
            if (this.P3.Visible) intHeight += this.P3.Height;
            if (this.P6.Visible) intHeight += this.P6.Height;
            if (this.P5.Visible) intHeight += this.P5.Height;
            if (this.P7.Visible) intHeight += this.P7.Height;
            this.Height = intHeight;
        }
        private void cbTempType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pnlTemperatureType.Visible)
                {
                    // Index 0 (C) gives 5–35 and index 1 (F) gives 41–95, for both bars.
                    if (cbTempType.SelectedIndex == 0)
                    {
                        this.sbL1.Minimum = 5;
                        this.sbL1.Maximum = 35;
                        this.sbH1.Minimum = 5;
                        this.sbH1.Maximum = 35;
                    }
                    else if (cbTempType.SelectedIndex == 1)
                    {
                        this.sbL1.Minimum = 41;
                        this.sbL1.Maximum = 95;
                        this.sbH1.Minimum = 41;
                        this.sbH1.Maximum = 95;
                    }
                    if (isSetValue) return;
                    // Re-runs the bar handlers after the range change, so the limit labels, the
                    // mode-temperature bounds and araLimit follow the new range before the type is
                    // stored.
                    sbL1_ValueChanged(null, null);
                    sbH1_ValueChanged(null, null);
                    CommonHeatTmp.bytTemperatureType = Convert.ToByte(cbTempType.SelectedIndex);
                    CommonHeatTmp.isSaveTemperatureType = true;
                    if (UserControlChannged != null)
                        UserControlChannged(this, CommonHeatTmp);
                }
                else
                {
                    // With the type panel hidden, the range is always 5–35.
                    this.sbL1.Minimum = 5;
                    this.sbL1.Maximum = 35;
                    this.sbH1.Minimum = 5;
                    this.sbH1.Maximum = 35;
                }
            }
            catch { }

        }
        /// <summary>
        /// Remarks
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The remark is always rewritten as a fresh 20-byte buffer. Only the listed device
            // types get the text copied in; other types are saved as 20 zero bytes.
            CommonHeatTmp.aryRemark = new byte[20];
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                var tmp = System.Text.Encoding.UTF8.GetBytes(this.txtRemark.Text);
                // UTF-8 bytes beyond the 20th are dropped. "Kitchen" fills 7 bytes and the other
                // 13 stay 0.
                if (tmp.Length <= 20)
                    System.Array.Copy(tmp, 0, CommonHeatTmp.aryRemark, 0, tmp.Length);
                else
                    System.Array.Copy(tmp, 0, CommonHeatTmp.aryRemark, 0, 20);
            }
            CommonHeatTmp.isSaveRemark = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        /// <summary>
        /// The designer routes Leave for NumFH, txtFHSub, txtFHDev and the three source boxes here.
        /// The text is replaced by the result of HDLPF.IsNumStringMode with bounds 0 and 255, and
        /// the caret moves to the end.
        /// </summary>
        private void txtFHSub_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;

            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }      
        private void chbShowTemperature_CheckedChanged(object sender, EventArgs e)
        {
            
            if (isSetValue) return;
            if (chbShowTemperature.Checked)
                CommonHeatTmp.bytShowTemperature = 1;
            else
                CommonHeatTmp.bytShowTemperature = 0;
            CommonHeatTmp.isSaveShowTemperature = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the new state is taken from
        /// e.NewValue. Indexes 0 to 4 map to the Normal, Day, Night, Away and Auto bits.
        /// </summary>
        private void chbModeList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            
            if (isSetValue) return;

            bool tmpValue = false;
            if (e.NewValue == CheckState.Checked) tmpValue = true;

            if (e.Index == 0) CommonHeatTmp.bitNormal = tmpValue;
            else if (e.Index == 1) CommonHeatTmp.bitDay = tmpValue;
            else if (e.Index == 2) CommonHeatTmp.bitNight = tmpValue;
            else if (e.Index == 3) CommonHeatTmp.bitAway = tmpValue;
            else if (e.Index == 4) CommonHeatTmp.bitAuto = tmpValue;

            CommonHeatTmp.isSaveMode = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        /// <summary>
        /// This handler only sets a save flag and raises no UserControlChannged. The same holds for
        /// the control-type, speed, cycle, PWM, time, mode-temperature, current-mode and relay
        /// handlers.
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (isSetValue) return;

            CommonHeatTmp.bytFHMode = Convert.ToByte(cbMode.SelectedIndex + 1);
            CommonHeatTmp.isSaveFHMode = true;
        }     

        private void cbControlType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs before the isSetValue check, so the enabled states also follow the value loaded
            // by showHeat. Index 0 enables the three panels; any other index disables them.
            pnlChannel.Enabled = (cbControlType.SelectedIndex==0);
            pnlTemperatureSource.Enabled = (cbControlType.SelectedIndex == 0);
            PnlModeTempearature.Enabled = (cbControlType.SelectedIndex == 0);
            if (isSetValue) return;
            CommonHeatTmp.bytControlType = (byte)cbControlType.SelectedIndex;
            CommonHeatTmp.isSavebytControlType = true;            
        }       
        /// <summary>
        /// Raising the lower limit raises the minimum of all four mode bars. When isSetValue is
        /// false, the refresh calls also copy the bars' values into arayModeTemperature and flag
        /// them for saving.
        /// </summary>
        private void sbL1_ValueChanged(object sender, EventArgs e)
        {
            // Does nothing while the range group is hidden, so the mode bars keep the 5–35 that
            // showHeat set.
            if (pnlRange.Visible)
            {
                for (int i = 1; i <= 4; i++)
                {
                    HScrollBar tttb = (Controls.Find("sbHeatTemp" + i.ToString(), true)[0] as HScrollBar);
                    tttb.Minimum = sbL1.Value;
                }
                sbHeatTemp1_ValueChanged(null, null);
                sbHeatTemp2_ValueChanged(null, null);
                sbHeatTemp3_ValueChanged(null, null);
                sbHeatTemp4_ValueChanged(null, null);
                lbLValue1.Text = sbL1.Value.ToString();
                if (isSetValue) return;
                CommonHeatTmp.araLimit[0] = Convert.ToByte(sbL1.Value);
                CommonHeatTmp.isSaveLimit = true;
                if (UserControlChannged != null)
                    UserControlChannged(this, CommonHeatTmp);
            }
        }

        /// <summary>
        /// Mirror of sbL1_ValueChanged for the upper limit: stored in araLimit[1] and applied as
        /// the maximum of the mode bars.
        /// </summary>
        private void sbH1_ValueChanged(object sender, EventArgs e)
        {
            if (pnlRange.Visible)
            {
                for (int i = 1; i <= 4; i++)
                {
                    HScrollBar tttb = (Controls.Find("sbHeatTemp" + i.ToString(), true)[0] as HScrollBar);
                    tttb.Maximum = sbH1.Value;
                }
                sbHeatTemp1_ValueChanged(null, null);
                sbHeatTemp2_ValueChanged(null, null);
                sbHeatTemp3_ValueChanged(null, null);
                sbHeatTemp4_ValueChanged(null, null);
                lbHValue1.Text = sbH1.Value.ToString();
                if (isSetValue) return;
                CommonHeatTmp.araLimit[1] = Convert.ToByte(sbH1.Value);
                CommonHeatTmp.isSaveLimit = true;
                if (UserControlChannged != null)
                    UserControlChannged(this, CommonHeatTmp);
            }
        }

        private void cbHeatSensor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the second source type enables the address boxes. This is set before the
            // isSetValue check, so it also follows the loaded value.
            txtTempSource1.Enabled= (cbHeatSensor1.SelectedIndex==1);
            txtTempSource2.Enabled = (cbHeatSensor1.SelectedIndex == 1);
            txtTempSource3.Enabled = (cbHeatSensor1.SelectedIndex == 1);
            if (isSetValue) return;
            // Stored 1-based, matching the check in showHeat.
            CommonHeatTmp.arayTemperatureSource[0] = Convert.ToByte(cbHeatSensor1.SelectedIndex+1);
            CommonHeatTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        private void txtTempSource1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // An empty box leaves the stored byte unchanged, but still flags the source for saving
            // and raises the event.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.arayTemperatureSource[1] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource1.Text, 0, 255));
            }
            CommonHeatTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        /// <summary>
        /// Same as txtTempSource1_TextChanged, for the device ID in element 2.
        /// </summary>
        private void txtTempSource2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.arayTemperatureSource[2] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource2.Text, 0, 255));
            }
            CommonHeatTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        /// <summary>
        /// Same as txtTempSource1_TextChanged, for the channel in element 3.
        /// </summary>
        private void txtTempSource3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.arayTemperatureSource[3] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource3.Text, 0, 255));
            }
            CommonHeatTmp.isSaveTemperatureSource = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        private void cbHeatSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonHeatTmp.bytSpeed = (byte)cbHeatSpeed.SelectedIndex;
            CommonHeatTmp.isSavebytSpeed = true;
        }

        private void cbCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Stored as position plus one, so "10(M)" at index 5 is saved as 6.
            CommonHeatTmp.bytCycle = (byte)(cbCycle.SelectedIndex + 1);
            CommonHeatTmp.isSavebytCycle = true;
        }

        private void cbMinPWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Index equals percent, so this stores the percent directly.
            CommonHeatTmp.bytPMW1 = (byte)cbMinPWM.SelectedIndex;
            CommonHeatTmp.isSavebytPMW = true;
        }

        private void cbMaxPWM_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonHeatTmp.bytPMW2 = (byte)cbMaxPWM.SelectedIndex;
            CommonHeatTmp.isSavebytPMW = true;
        }

        /// <summary>
        /// The designer wires all four spinners here. Any change rewrites all four time bytes: hour
        /// then minute for the day start, then for the night start.
        /// </summary>
        private void numStart1_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonHeatTmp.arayTime[0] = Convert.ToByte(numStart1.Value);
            CommonHeatTmp.arayTime[1] = Convert.ToByte(numStart2.Value);
            CommonHeatTmp.arayTime[2] = Convert.ToByte(numEnd1.Value);
            CommonHeatTmp.arayTime[3] = Convert.ToByte(numEnd2.Value);
            CommonHeatTmp.isSaveArayTime = true;
        }

        private void sbCompensate_ValueChanged(object sender, EventArgs e)
        {
            // Shown relative to 100, so 92 reads -8 and 108 reads 8. The label is updated before
            // the isSetValue check, so it is also correct during load.
            this.lbCompenValue.Text = (sbCompensate.Value-100).ToString();
            if (isSetValue) return;
            CommonHeatTmp.bytCompensate = Convert.ToByte(sbCompensate.Value);
            CommonHeatTmp.isSaveCompensate = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        /// <summary>
        /// Handling DataError keeps the grid from showing its default error dialog for bad cell
        /// input.
        /// </summary>
        private void dgvRelay_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                e.Cancel = false;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as the source boxes: an empty box keeps the stored channel but still sets
        /// the flag and raises the event.
        /// </summary>
        private void NumFH_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(NumFH.Text, 0L, 255L));
            }
            CommonHeatTmp.isSavepropetie = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        private void txtFHDev_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(txtFHDev.Text, 0L, 255L));
            }
            CommonHeatTmp.isSavepropetie = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }

        private void txtFHSub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if ((sender as TextBox).TextLength > 0)
            {
                CommonHeatTmp.myTargetChannelPropetie.SubnetID= Convert.ToByte(HDLPF.IsNumStringMode(txtFHSub.Text, 0L, 255L));
            }
            CommonHeatTmp.isSavepropetie = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonHeatTmp);
        }


        /// <summary>
        /// The grid edits the bound list directly, so only the save flag is needed here. Header
        /// positions and null cell values are ignored.
        /// </summary>
        private void dgvRelay_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isSetValue) return;
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            if (dgvRelay[e.ColumnIndex, e.RowIndex].Value == null)
                return;
            CommonHeatTmp.isSaveRelayChannel = true;
        }
        #region 设备之间相互拖拉
        /// <summary>
        /// Shared drop handler; the panel's designer Tag picks the target. Tag 1 fills the floor
        /// heating address and Tag 2 the temperature source.
        /// </summary>
        private void pnlFH_DragDrop(object sender, DragEventArgs e)
        {
            // A conversion failure on any cell is swallowed. The orange highlight from DragEnter
            // is removed after the try either way.
            try
            {
                int i = Convert.ToInt32((sender as System.Windows.Forms.Panel).Tag);
                if (e.Data.GetDataPresent(typeof(DataGridView)))
                {
                    DataGridView dgvTmp = (DataGridView)e.Data.GetData(typeof(DataGridView));
                    if (dgvTmp != null)
                    {
                        // Only the first selected row of the dragged grid is used; the loop breaks
                        // after it.
                        for (int j = 0; j < dgvTmp.RowCount; j++)
                        {
                            if (dgvTmp.Rows[j].Selected)
                            {
                                byte bytSubnet = Convert.ToByte(dgvTmp.Rows[j].Cells["SubnetID"].Value.ToString());//源id
                                byte bytDevice = Convert.ToByte(dgvTmp.Rows[j].Cells["DeviceID"].Value.ToString());
                                int intChannel = Convert.ToByte(dgvTmp.Rows[j].Cells["ChannelID"].Value.ToString());
                                int intTmpDeviceType = Convert.ToInt32(dgvTmp.Rows[j].Cells["DeviceType"].Value.ToString());
                                if (i == 1)
                                {
                                    // These assignments fire the boxes' TextChanged handlers,
                                    // which store the values and raise UserControlChannged because
                                    // isSetValue is false.
                                    this.txtFHSub.Text = bytSubnet.ToString();
                                    this.txtFHDev.Text = bytDevice.ToString();
                                    // The channel passes through HDLPF.IsNumStringMode with bounds
                                    // 1 and 255; the subnet and device are copied as read.
                                    this.NumFH.Text = HDLPF.IsNumStringMode(intChannel.ToString(), 1, 255);
                                }
                                else if (i == 2)
                                {
                                    this.txtTempSource1.Text = bytSubnet.ToString();
                                    this.txtTempSource2.Text = bytDevice.ToString();
                                    this.txtTempSource3.Text = HDLPF.IsNumStringMode(intChannel.ToString(), 1, 255);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch { }
            (sender as System.Windows.Forms.Panel).BackColor = this.BackColor;
        }

        private void pnlFH_DragEnter(object sender, DragEventArgs e)
        {
            try
            {

                // Accepts a DataGridView or RowMergeView payload as a copy and highlights the
                // panel orange; any other payload is refused.
                if ((e.Data.GetDataPresent(typeof(DataGridView)))
                    || (e.Data.GetDataPresent(typeof(RowMergeView))))
                {
                    e.Effect = DragDropEffects.Copy;
                    (sender as System.Windows.Forms.Panel).BackColor = Color.Orange;
                }
                else
                { e.Effect = DragDropEffects.None; }
            }
            catch { }
        }

        private void pnlFH_DragLeave(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Panel).BackColor = this.BackColor;
        }
        #endregion

        /// <summary>
        /// The label is set first so it updates during load. The value beside the Normal label is
        /// then stored at arayModeTemperature[1].
        /// </summary>
        private void sbHeatTemp1_ValueChanged(object sender, EventArgs e)
        {
            this.lbHeatTempValue1.Text = sbHeatTemp1.Value.ToString();
            if (isSetValue) return;
            CommonHeatTmp.arayModeTemperature[1] =Convert.ToByte( sbHeatTemp1.Value);
            CommonHeatTmp.isSaveModeTemprature = true;
        }

        /// <summary>
        /// Element 2, beside the Day label.
        /// </summary>
        private void sbHeatTemp2_ValueChanged(object sender, EventArgs e)
        {
            this.lbHeatTempValue2.Text = sbHeatTemp2.Value.ToString();
            if (isSetValue) return;
            CommonHeatTmp.arayModeTemperature[2] = Convert.ToByte(sbHeatTemp2.Value);
            CommonHeatTmp.isSaveModeTemprature = true;
        }

        /// <summary>
        /// Element 3, beside the Night label.
        /// </summary>
        private void sbHeatTemp3_ValueChanged(object sender, EventArgs e)
        {
            this.lbHeatTempValue3.Text = sbHeatTemp3.Value.ToString();
            if (isSetValue) return;
            CommonHeatTmp.arayModeTemperature[3] = Convert.ToByte(sbHeatTemp3.Value);
            CommonHeatTmp.isSaveModeTemprature = true;
        }

        /// <summary>
        /// Element 4, beside the Away label.
        /// </summary>
        private void sbHeatTemp4_ValueChanged(object sender, EventArgs e)
        {
            this.lbHeatTempValue4.Text = sbHeatTemp4.Value.ToString();
            if (isSetValue) return;
            CommonHeatTmp.arayModeTemperature[4] = Convert.ToByte(sbHeatTemp4.Value);
            CommonHeatTmp.isSaveModeTemprature = true;
        }

        /// <summary>
        /// Stored 1-based in element 0, matching the 1–5 check in showHeat.
        /// </summary>
        private void cbCurrentMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonHeatTmp.arayModeTemperature[0] = Convert.ToByte(cbCurrentMode.SelectedIndex + 1);
            CommonHeatTmp.isSaveModeTemprature = true;
        }

        private void lbHvac_Click(object sender, EventArgs e)
        {

        }
    }
}
