/*
 * Edits one CommonCurtain record in a small bordered control with two optional rows, both hidden
 * at first: a remark row (P2) and a target row (P3) with subnet, device, channel and a type list.
 * Load fills the type list from the INI text, hooks the key handlers and calls showCommonCurtain,
 * which copies the record into the boxes while isSetValue is raised. Later edits go through
 * GetLightControlValue into the same stored record, set its save flags and raise
 * UserControlChannged. The delete button clears Enable and raises UserControlRemove, and the
 * control's height follows which rows are visible.
 */
using System.Windows.Forms;
using System;
using System.Linq;
using System.Text;

namespace ZalteRo
{
    public partial class UserCurtainControl : UserControl
    {
        /// <summary>
        /// Raised only after the user confirms deletion, carrying the stored record with Enable set
        /// to 0.
        /// </summary>
        public event CurtainvalueChanged UserControlRemove;

        /// <summary>
        /// Raised after an accepted edit, with the record already updated from the boxes.
        /// </summary>
        public event CurtainvalueChanged UserControlChannged;

        public delegate void CurtainvalueChanged(object sender, CommonCurtain e);

        /// <summary>
        /// True while showCommonCurtain fills the controls, so the change handlers ignore those
        /// programmatic changes instead of marking the record as edited.
        /// </summary>
        private bool isSetValue = false;
        private int DeviceType;
        private CommonCurtain CommonCurtainTmp;
        /// <summary>
        /// Leaves DeviceType at 0 and CommonCurtainTmp unset; the other constructor supplies both.
        /// </summary>
        public UserCurtainControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// devicetype decides whether remark text is read and written; temp is the record that
        /// every handler edits and both events pass on.
        /// </summary>
        public UserCurtainControl(int devicetype, CommonCurtain temp)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonCurtainTmp = temp;
        }

        //删除控件
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The INI entry is used as a format string with the remark as {0}; the record changes
            // only when OK is chosen.
            if (MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99333", ""), tbremark.Text), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                CommonCurtainTmp.myTargetChannelPropetie.Enable = 0;
                CommonCurtainTmp.isSaveChannelPropetie = true;
                if (UserControlRemove != null) UserControlRemove(this, CommonCurtainTmp);
            }
        }

        //获取控件内的值
        private void GetLightControlValue()
        {
            if (P2.Visible)
            {
                // A fresh 20-byte buffer is used every time, so a shorter remark leaves zero bytes
                // after it and no leftover bytes from the previous text. Other device types show no
                // remark text, so their stored remark is kept.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    CommonCurtainTmp.aryRemark = new byte[20];
                    byte[] buffer1 = Encoding.UTF8.GetBytes(tbremark.Text);
                    if (buffer1.Length <= 20)
                        Array.Copy(buffer1, 0, CommonCurtainTmp.aryRemark, 0, buffer1.Length);
                    else
                        Array.Copy(buffer1, 0, CommonCurtainTmp.aryRemark, 0, 20);
                }
            }
            if (P3.Visible)
            {
                // Convert.ToByte accepts only 0 to 255, the same bounds given to IsNumStringMode.
                CommonCurtainTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(tbsub.Text, 0, 255));
                CommonCurtainTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(tbdev.Text, 0, 255));
                CommonCurtainTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(tbchannel.Text, 0, 255));
                // The type is recovered by comparing the shown text with the same INI entries
                // loaded into the list; text matching none of them leaves SmallType unchanged.
                if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00000", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 0;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00001", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 1;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00002", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 2;
                }
            }
        }

        //编辑备注框时
        private void tbremark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonCurtainTmp.isSaveRemark = true;
            GetLightControlValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonCurtainTmp);
        }

        private void UserCurtainControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this); //插入语言包

            cbSmallType.Items.Clear();
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00000", ""));
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00001", ""));
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00002", ""));

            tbsub.KeyPress += HDLPF.txt_KeyPress;
            tbsub.KeyUp += HDLPF.txt_KeyUp;
            tbdev.KeyPress += HDLPF.txt_KeyPress;
            tbdev.KeyUp += HDLPF.txt_KeyUp;
            tbchannel.KeyPress += HDLPF.txt_KeyPress;
            tbchannel.KeyUp += HDLPF.txt_KeyUp;
            // Must run after the list is filled, because showCommonCurtain selects the type by
            // searching the list items.
            showCommonCurtain();
        }

        //显示值
        private void showCommonCurtain()
        {
            try
            {
                isSetValue = true;
                if (CommonCurtainTmp.ShowTargetChannelPropetie)
                {
                    P3.Visible = true;
                    tbsub.Text = CommonCurtainTmp.myTargetChannelPropetie.SubnetID.ToString();
                    tbdev.Text = CommonCurtainTmp.myTargetChannelPropetie.DeviceID.ToString();
                    tbchannel.Text = CommonCurtainTmp.myTargetChannelPropetie.Channel.ToString();
                    // The INI key is "000" plus SmallType in two digits, so SmallType 2 reads key
                    // "00002"; a text not found in the list gives index -1.
                    cbSmallType.SelectedIndex = cbSmallType.Items.IndexOf(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "000" + CommonCurtainTmp.myTargetChannelPropetie.SmallType.ToString("D2"), ""));
                    // An unknown type falls back to the first entry and marks the record for
                    // saving, so the stored type becomes 0.
                    if (cbSmallType.SelectedIndex < 0)
                    {
                        cbSmallType.SelectedIndex = 0;
                        CommonCurtainTmp.myTargetChannelPropetie.SmallType = 0;
                        CommonCurtainTmp.isSaveChannelPropetie = true;
                    }
                }
                if (CommonCurtainTmp.ShowRemark)
                {
                    P2.Visible = true;
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)) tbremark.Text = System.Text.Encoding.UTF8.GetString(CommonCurtainTmp.aryRemark);
                }
            }
            catch
            {
                
            }
          
            // Cleared outside the try block, so edits are handled again even if filling the
            // controls threw.
            isSetValue = false;
        }

        //编辑
        private void tbsub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonCurtainTmp.isSaveChannelPropetie = true;
            // An empty box still marks the record for saving but is not converted and raises no
            // event; the stored number stays until a digit is typed.
            if ((sender as TextBox).TextLength > 0)
            {
                GetLightControlValue();
                if (UserControlChannged != null) UserControlChannged(this, CommonCurtainTmp);
            }
        }

        /// <summary>
        /// Shared by both panels; the height is rebuilt from zero, so with both rows visible it
        /// becomes 30 + 60 = 90, and with only the remark row 30.
        /// </summary>
        private void P2_VisibleChanged(object sender, EventArgs e)
        {
            //调整电器控件区的高度
            Height = 0;
            if (P2.Visible) Height += P2.Height;
            if (P3.Visible) Height = P3.Height + Height;
        }

        //改变
        private void cbSmallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same path as the text boxes: mark for saving, copy all visible values, then notify
            // listeners.
            if (isSetValue) return;
            CommonCurtainTmp.isSaveChannelPropetie = true;
            GetLightControlValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonCurtainTmp);
        }
    }
}
