/*
 * Shows one sensor's settings as a row of up to three parts (an enable check box, a remark text
 * and a sensitivity bar) and writes edits back into a CommonSensor. On Load the captions are set
 * first. Then showCommonSensor hides each part per the sensor's show flags and fills the rest,
 * while isSetValue mutes the handlers. After that, each edit sets the matching save flag,
 * getCommonSensor copies the visible parts back into the sensor, and UserControlChannged is raised
 * with it. Unchecking enable disables the other two parts.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace ZalteRo
{
    public partial class UserSensorControl : UserControl
    {
        /// <summary>
        /// The second argument is CommonSensorTmp, passed after getCommonSensor has updated it.
        /// </summary>
        public delegate void SensorvalueChanged(object sender, CommonSensor e);

        public event SensorvalueChanged UserControlChannged;
        /// <summary>
        /// Decides in getCommonSensor whether the remark text is written into aryRemark at all.
        /// </summary>
        private int DeviceType;
        /// <summary>
        /// Leaves CommonSensorTmp unset, so the handlers need the two-argument constructor to work.
        /// </summary>
        public UserSensorControl()
        {
            InitializeComponent();
        }
        public UserSensorControl(int devicetype, CommonSensor temp)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonSensorTmp = temp;
        }
        private CommonSensor CommonSensorTmp;
        /// <summary>
        /// Set only while showCommonSensor fills the controls, so their change events don't mark
        /// fields for saving or raise UserControlChannged.
        /// </summary>
        bool isSetValue = false;
        private void sbSensitivity_ValueChanged(object sender, EventArgs e)
        {
            // The number label is updated before the guard, so it also follows values set during
            // the fill.
            lbSensitivityValue.Text = sbSensitivity.Value.ToString();
            if (isSetValue) return;
            CommonSensorTmp.isSaveSensitivity = true;
            getCommonSensor();
            if (UserControlChannged != null) UserControlChannged(this, CommonSensorTmp);
        }

        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            // Shrinks the control from its designed 88 pixels to the 32-pixel row.
            this.Height = P1.Height;
        }
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Visible is false while pnlEnable is hidden, so then the other panels keep their
            // enabled state and nothing is raised.
            if (chbEnable.Visible)
            {
                pnlRemark.Enabled = chbEnable.Checked;
                pnlSensitivity.Enabled = chbEnable.Checked;
                if (isSetValue) return;
                CommonSensorTmp.isSaveEnable = true;
                getCommonSensor();
                if (UserControlChannged != null) UserControlChannged(this, CommonSensorTmp);
            }


        }

        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonSensorTmp.isSaveRemark = true;
            getCommonSensor();
            if (UserControlChannged != null) UserControlChannged(this, CommonSensorTmp);
        }

        private void UserSensorControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            showCommonSensor();
        }
        private void getCommonSensor()
        {



            // A child's Visible is false when its panel is hidden, so fields for hidden parts are
            // left as they are.
            if (chbEnable.Visible)
            {

                if (chbEnable.Checked) CommonSensorTmp.Enable = 1; else CommonSensorTmp.Enable = 0;
            }

            if (txtRemark.Visible)
            {
                // For other device types the remark bytes are not changed, even though the text
                // box accepts edits.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    byte[] aryRemark = Encoding.UTF8.GetBytes(txtRemark.Text);
                    if (CommonSensorTmp.aryRemark != null) Array.Clear(CommonSensorTmp.aryRemark, 0, CommonSensorTmp.aryRemark.Length);
                    else CommonSensorTmp.aryRemark = new byte[20];
                    // The remark buffer is cleared first (or made, 20 bytes, when there is none) so
                    // a shorter name leaves no old bytes behind; at most 20 UTF-8 bytes are kept,
                    // so a 20-character name with multi-byte characters is cut short mid-text.
                    if (aryRemark.Length <= 20) Array.Copy(aryRemark, 0, CommonSensorTmp.aryRemark, 0, aryRemark.Length);
                    else Array.Copy(aryRemark, 0, CommonSensorTmp.aryRemark, 0, 20);
                }
            }

            if (sbSensitivity.Visible)
            {
                // With the bar's default range and LargeChange 1, the value stays within 0 to 100
                // and fits a byte.
                CommonSensorTmp.bytSensitivity = Convert.ToByte( sbSensitivity.Value);

            }
        }

        private void showCommonSensor()
        {
            // Any exception ends the fill early; isSetValue is still cleared after the catch.
            try
            {
                isSetValue = true;
                pnlEnable.Visible = CommonSensorTmp.isShowEnable;
                pnlRemark.Visible = CommonSensorTmp.ShowRemark;

                pnlSensitivity.Visible = CommonSensorTmp.isShwoSensitivity;

                if (pnlEnable.Visible)
                {
                    chbEnable.Checked = CommonSensorTmp.Enable == 1;

                }
                if (pnlRemark.Visible)
                {
                    txtRemark.Text = Encoding.UTF8.GetString(CommonSensorTmp.aryRemark);
                }

                if (pnlSensitivity.Visible)
                {
                    sbSensitivity.Value = (int)CommonSensorTmp.bytSensitivity ;

                }
                // Called directly to apply the loaded enable state to the remark and sensitivity
                // panels; isSetValue is still true, so nothing is saved or raised.
                chbEnable_CheckedChanged(null, null);
            }
            catch
            {

            }
            isSetValue = false;
        }
    }

}
