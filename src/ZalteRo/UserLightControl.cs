/*
 * Lets the user edit one CommonLight: its target channel (subnet, device, channel, small type) in
 * panel P3 and its remark in panel P2, each panel shown only when the object's Show flags ask for
 * it. On Load, the type list is filled and showCommonLight copies the object into the fields while
 * isSetValue mutes the change handlers. After that, every edit runs GetLightControlValue to write
 * the visible fields back into CommonLightTmp, sets the matching save flag and raises
 * UserControlChannged. Delete, once confirmed, raises UserControlRemove.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserLightControl : UserControl
    {
        /// <summary>
        /// Checked against FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType to decide
        /// whether the remark text is shown and written back.
        /// </summary>
        private int DeviceType;        
        public delegate void LightvalueChanged(object sender, CommonLight e);

        public event LightvalueChanged UserControlRemove;
        public event LightvalueChanged UserControlChannged;
        public CommonLight CommonLightTmp;
        /// <summary>
        /// True only while showCommonLight fills the fields, so the TextChanged and
        /// SelectedIndexChanged events this raises neither set save flags nor fire
        /// UserControlChannged.
        /// </summary>
        private bool isSetValue = false;

        public UserLightControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every handler reads and writes the CommonLight given here; the parameterless constructor
        /// leaves it unset.
        /// </summary>
        public UserLightControl(int devicetype, CommonLight temp)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonLightTmp = temp;
        }

        /// <summary>
        /// The channel data is not removed here: Enable is set to 0 and the object is marked for
        /// saving, and removing the control is left to whoever handles UserControlRemove.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(String.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99333"), tbremark.Text), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                CommonLightTmp.myTargetChannelPropetie.Enable = 0;
                CommonLightTmp.isSaveChannelPropetie = true;
                if (UserControlRemove != null)
                    UserControlRemove(this, CommonLightTmp);
            }
        }

        /// <summary>
        /// Only fields on visible panels are copied, so values behind a hidden panel stay as they
        /// were in CommonLightTmp.
        /// </summary>
        private void GetLightControlValue()
        {
            if (P2.Visible)
            {                
                // The remark buffer is a fresh 20 bytes, so a shorter remark is zero-padded and any
                // older text is cleared; only listed device types show the text and get it copied
                // in, other types keep their stored remark.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    CommonLightTmp.aryRemark = new byte[20];
                    byte[] arytmp = Encoding.UTF8.GetBytes(tbremark.Text);
                    if (arytmp.Length <= 20)
                        Array.Copy(arytmp, 0, CommonLightTmp.aryRemark, 0, arytmp.Length);
                    else
                        Array.Copy(arytmp, 0, CommonLightTmp.aryRemark, 0, 20);
                }
            }

            if (P3.Visible)
            {
                CommonLightTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(tbsub.Text, 0, 255));
                CommonLightTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(tbdev.Text, 0, 255));
                CommonLightTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(tbchannel.Text, 0, 255));
                // Item text is matched against the same INI strings used to fill the list; if none
                // matches, SmallType is left unchanged.
                if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00000"))
                {
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 0;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00001"))
                {
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 1;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00003"))
                {
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 3;
                }
            }
        }

        private void UserLightControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            cbSmallType.Items.Clear();
            // The three entries map in order to SmallType 0, 1 and 3; showCommonLight falls back
            // to index 0, which is type 0.
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00000"));
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00001"));
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00003"));

            // The shared HDLPF key handlers are attached at load, after construction, to the three
            // numeric boxes.
            tbsub.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            tbsub.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            tbdev.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            tbdev.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            tbchannel.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            tbchannel.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            // Must come after the items are added, because showCommonLight finds the selection
            // with Items.IndexOf.
            showCommonLight();
        }

        private void showCommonLight()
        {
            try
            {
                isSetValue = true;
                if (CommonLightTmp.ShowTargetChannelPropetie)
                {
                    P3.Visible = true;
                    tbsub.Text = CommonLightTmp.myTargetChannelPropetie.SubnetID.ToString();
                    tbdev.Text = CommonLightTmp.myTargetChannelPropetie.DeviceID.ToString();
                    tbchannel.Text = CommonLightTmp.myTargetChannelPropetie.Channel.ToString();
                    // The INI key is "000" plus the type in two digits, so SmallType 3 gives
                    // "00003" and selects the third entry; type 2 gives "00002", whose text
                    // matches no entry, so the index becomes -1.
                    cbSmallType.SelectedIndex = cbSmallType.Items.IndexOf(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "000" + CommonLightTmp.myTargetChannelPropetie.SmallType.ToString("D2")));
                    // An unknown type is replaced by type 0 and flagged for saving, so the stored
                    // data changes without a user edit.
                    if (cbSmallType.SelectedIndex < 0)
                    {
                        cbSmallType.SelectedIndex = 0;
                        CommonLightTmp.myTargetChannelPropetie.SmallType = 0;
                        CommonLightTmp.isSaveChannelPropetie = true;
                    }
                }
                if (CommonLightTmp.ShowRemark)
                {
                    P2.Visible = true;
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                        tbremark.Text = Encoding.UTF8.GetString(CommonLightTmp.aryRemark);
                }           

            }
            catch
            {
            }

            // Cleared after the try block, so an exception inside showCommonLight still leaves the
            // handlers live.
            isSetValue = false;

        }

        /// <summary>
        /// Shared by both panels and sets the control's height to the sum of the visible panels:
        /// both give 30 + 60 = 90, P3 alone 60, neither 0.
        /// </summary>
        private void P3_VisibleChanged(object sender, EventArgs e)
        {
            this.Height = 0;
            if (P2.Visible)
                this.Height += P2.Height;
            if (P3.Visible)
                this.Height = P3.Height + this.Height;
        }

        /// <summary>
        /// A remark edit sets isSaveRemark, while the channel edits set isSaveChannelPropetie
        /// instead.
        /// </summary>
        private void tbremark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
                return;
            CommonLightTmp.isSaveRemark = true;
            GetLightControlValue();
            if (UserControlChannged != null)
                UserControlChannged(this, CommonLightTmp);
        }

        /// <summary>
        /// The Leave handlers push the current values again without setting a save flag, which
        /// tbsub_TextChanged has already set for these boxes.
        /// </summary>
        private void tbsub_Leave(object sender, EventArgs e)
        {
            if (isSetValue)
                return;
            GetLightControlValue();
            if (UserControlChannged != null)
                UserControlChannged(this, CommonLightTmp);
        }

        private void tbdev_Leave(object sender, EventArgs e)
        {
            if (isSetValue)
                return;
            GetLightControlValue();
            if (UserControlChannged != null)
                UserControlChannged(this, CommonLightTmp);
        }

        private void tbchannel_Leave(object sender, EventArgs e)
        {
            if (isSetValue)
                return;
            GetLightControlValue();
            if (UserControlChannged != null)
                UserControlChannged(this, CommonLightTmp);
        }

        /// <summary>
        /// Choosing a type marks the channel data for saving and pushes it at once, with no wait
        /// for focus to leave.
        /// </summary>
        private void cbSmallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue)
                return;
            CommonLightTmp.isSaveChannelPropetie = true;
            GetLightControlValue();
            if (UserControlChannged != null)
                UserControlChannged(this, CommonLightTmp);
        }

        /// <summary>
        /// Used as the delete button's hover colour and sets LightBlue; setNormalColor restores the
        /// control's own BackColor when the mouse leaves.
        /// </summary>
        public void setGoldenrodYellowColor(Control temp)
        {
            temp.BackColor = Color.LightBlue;
        }
        public void setYellowColor(Control temp)
        {
            temp.BackColor = Color.Orange;
        }
        public void setNormalColor(Control temp)
        {
            temp.BackColor = this.BackColor;
        }

        private void btnDelete_MouseMove(object sender, MouseEventArgs e)
        {
            setGoldenrodYellowColor((Control)sender);
        }

        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            setNormalColor((Control)sender);
        }

        /// <summary>
        /// Shared by the subnet, device and channel boxes; an emptied box only sets the save flag,
        /// and its values are pushed later by that box's Leave handler.
        /// </summary>
        private void tbsub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue)
                return;
            CommonLightTmp.isSaveChannelPropetie = true;
            if ((sender as TextBox).TextLength > 0)
            {
                GetLightControlValue();
                if (UserControlChannged != null)
                    UserControlChannged(this, CommonLightTmp);
            }
        }
    }
}
