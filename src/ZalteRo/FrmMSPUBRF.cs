/*
 * Edits one sensor device's settings, held in a shared MSPUBRF object, through a Windows Forms
 * page. When the form is shown it either starts a device read through tsbDown_Click(0) or, if
 * MyRead2UpFlags[0] is already set, copies the cached model into the controls through
 * showSensorInfo. Each edit handler writes its value back into oMSPUBRF.mySensor or
 * oMSPUBRF.BroadcastAry. The isRead flag stops those handlers while showSensorInfo is filling the
 * controls, so loading does not echo back into the model. Save and read both queue a seven-byte
 * descriptor in CsConst.MyUPload2DownLists and show FrmDownloadShow modally; after a read, the
 * controls are refreshed when that dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
namespace ZalteRo
{
    public class FrmMSPUBRF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parsed from the device name in the constructor, and used only to address the packet sent
        /// by btnSaveStatus_Click.
        /// </summary>
        private  byte SubNetID;
        private  byte DeviceID;
        private System.Windows.Forms.TabControl tabDLP;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.GroupBox GpBasic;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsl1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl3;
        private System.Windows.Forms.ToolStripProgressBar tsbar;
        private System.Windows.Forms.ToolStripStatusLabel tsbl4;
        private System.Windows.Forms.ToolStripStatusLabel tsbHint;
        private System.Windows.Forms.ContextMenuStrip cmNew;
        private System.Windows.Forms.ToolStripMenuItem tmRead;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Label lbTempValue;
        private System.Windows.Forms.Label lbTemp;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private Button btnSaveStatus;
        private System.Windows.Forms.Panel panel4;
        private CheckBox chbLUX;
        private Label lbDelayValue;
        private HScrollBar sbDely;
        private Label lbDelay;
        private System.Windows.Forms.Panel panel7;
        private GroupBox grpTrue;
        private TextBox txtMin;
        private Label lbMin;
        private TextBox txtMax;
        private Label lbMax;
        private Label lbLUXValue;
        private Label lbLUX;
        private GroupBox groupBox1;
        private ComboBox cbInterval;
        private Label label3;
        private Button btnRef1;
        private Button btnSaveAndClose1;
        private Button btnSave1;
        private Label lbCurV;
        private Label lbCurVValue;
        private Button btnCalibration;
        private GroupBox groupBox2;
        private CheckBox BroadcastEnable;
        private Label lbBroadSub;
        private Label lbBroadDev;
        private TextBox txtBroadSub;
        private TextBox txtBroadDev;
        private CheckedListBox BroadcastChoose;
        private Label lbChoose;
        private CheckBox chbPIR;
        private CheckBox chbIR;
        private Button btnFalse;
        private Button btnTure;
        /// <summary>
        /// The model shared with the caller and with any FrmTargetFor12In1 windows opened from
        /// here. It stays null only when the parameterless constructor is used.
        /// </summary>
        private MSPUBRF oMSPUBRF = null;
        private string MyDevName = null;
        private int MyDevType = 0;
        /// <summary>
        /// Packed big-endian into bytes 5 and 6 of the download descriptor, and matched against
        /// FrmTargetFor12In1.DIndex to find an already open target window.
        /// </summary>
        public int mintIDIndex = -1;
        /// <summary>
        /// Sent as byte 4 of the download descriptor built in tsbDown_Click.
        /// </summary>
        private int MyActivePage = 0;
        /// <summary>
        /// Set true while showSensorInfo assigns control values. Every change handler checks it
        /// first, so those programmatic changes are not written back into the model.
        /// </summary>
        private Boolean isRead = false;
        private System.ComponentModel.IContainer components = null;
        public FrmMSPUBRF()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The name must begin with "subnet-device" before any backslash; for example "1-23\Hall"
        /// gives SubNetID 1 and DeviceID 23. A part that is not numeric, or is above 255, makes
        /// Convert.ToByte throw.
        /// </summary>
        public FrmMSPUBRF(MSPUBRF oMSPUBRF, string strName, int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            this.oMSPUBRF = oMSPUBRF;
            this.MyDevType = intDeviceType;
            this.MyDevName = strName;
            this.mintIDIndex = intDIndex;
            string sTemp = strName.Split('\\')[0].ToString();
            this.SubNetID = Convert.ToByte(sTemp.Split('-')[0]);
            this.DeviceID = Convert.ToByte(sTemp.Split('-')[1]);
            this.Text = strName;
            this.tsl3.Text = strName;
        }
        /// <summary>
        /// The four interval entries map by index to AwakeTime 5, 60, 240 and 0. This order must
        /// match both cbInterval_SelectedIndexChanged and showSensorInfo. Edit mode 0 hides the
        /// sleep and calibration buttons.
        /// </summary>
        private void FrmMSPUBRF_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.cbInterval.Items.Clear();
                cbInterval.Items.Add("5(M)");
                cbInterval.Items.Add("60(M)");
                cbInterval.Items.Add("240(M)");
                cbInterval.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99767", ""));
                this.BroadcastChoose.Items.Clear();
                // Exactly four items replace the designer texts. Item i corresponds to
                // BroadcastAry[3 + i], and showSensorInfo indexes items 0 to 3.
                for (int i = 0; i < 4; ++i)
                {
                    this.BroadcastChoose.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0065" + i.ToString(), ""));
                }
                if (CsConst.MyEditMode == 0)
                {
                    this.btnSaveStatus.Visible = false;
                    this.btnCalibration.Visible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Works only in edit mode 1. It sends the single byte 0x01 with command 13096 to
        /// SubNetID/DeviceID, and passes the wireless flag when MyDevType is in
        /// minAllWirelessDeviceType. The INI message is shown only if the send returns true and
        /// byte 25 of the receive buffer is 0xF8.
        /// </summary>
        private void btnSaveStatus_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    if (CsConst.mySends.AddBufToSndList(new byte[1] { 0x01 }, 13096, this.SubNetID, this.DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyDevType), oMSPUBRF.DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8)
                        {
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99786", ""));
                        }
                    }
                }
            }
            catch { }
            // Sits outside the try so the wait cursor is reset even when the send throws.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shared KeyPress filter for txtMax, txtMin, txtBroadSub and txtBroadDev. Only digits and
        /// backspace (code 8) reach the box; any other key is marked handled and dropped.
        /// </summary>
        private void txtMax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// The "(S)" label is refreshed on every change. The model is updated only outside loading,
        /// and the slider range of 5 to 255 always fits the byte.
        /// </summary>
        private void sbDely_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.lbDelayValue.Text = this.sbDely.Value.ToString() + "(S)";
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.oMSPUBRF.mySensor == null) return;
                this.oMSPUBRF.mySensor.SleepTime = Convert.ToByte(this.sbDely.Value);
            }
            catch{ }
        }

        /// <summary>
        /// Reuses an open FrmTargetFor12In1 whose DIndex matches this device and whose Type is 0,
        /// bringing it forward. Otherwise it opens a new one with type 0; btnFalse_Click does the
        /// same with type 1.
        /// </summary>
        private void btnTrue_Click(object sender, System.EventArgs e)
        {
            try
            {
                bool b = true;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "FrmTargetFor12In1")
                    {
                        if ((f as FrmTargetFor12In1).DIndex == mintIDIndex && (f as FrmTargetFor12In1).Type == 0)
                        {
                            b = false;
                            // Turning TopMost on and then off brings the window to the front
                            // without leaving it permanently on top.
                            f.TopMost = true;
                            f.WindowState = FormWindowState.Normal;
                            f.Activate();
                            f.TopMost = false;
                            break;
                        }
                    }
                }
                if (b)
                {
                    FrmTargetFor12In1 ot = new FrmTargetFor12In1(MyDevName, oMSPUBRF, 0, MyDevType, 0);
                    ot.Show();
                }
            }
            catch
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }

        /// <summary>
        /// bytTag 0 means read and 1 means save, as the callers pass. For MyDevType 308 and
        /// mintIDIndex 5 the descriptor is {sub, dev, 1, 52, page, 0, 5}. The list is recreated, so
        /// only this one device is queued. Outside edit mode 1, a read just redisplays the cached
        /// model and a save does nothing.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    string sTemp = MyDevName.Split('\\')[0].ToString();
                    byte SubnetId = byte.Parse(sTemp.Split('-')[0]);
                    byte DeviceId = byte.Parse(sTemp.Split('-')[1]);
                    byte[] myData = new byte[7] { SubnetId, DeviceId, (byte)(MyDevType / 256), (byte)(MyDevType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256) };
                    CsConst.MyUPload2DownLists.Add(myData);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow ofrmShow = new FrmDownloadShow();
                    // Hooked only for reads, so the controls are refilled from the model after
                    // FrmDownloadShow closes. A save leaves the displayed values as the user
                    // edited them.
                    if (bytTag == 0) ofrmShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    ofrmShow.ShowDialog();
                }
                else
                {
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Raises isRead before filling the controls; showSensorInfo lowers it again at its end.
        /// Only tab 0 is filled. The form is then brought to the front, because the download dialog
        /// may have covered it.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            isRead = true;
            int SelIndex = this.tabDLP.SelectedIndex;
            switch (SelIndex)
            {
                case 0:
                    showSensorInfo();
                    break;

            }
            Cursor.Current = Cursors.Default;
            TopMost = true;
            WindowState = FormWindowState.Normal;
            this.BringToFront();
            Activate();
            TopMost = false;
        }
        private void showSensorInfo()
        {
            try
            {
                lbLUXValue.Text = oMSPUBRF.CurrentLUX.ToString() + "(LUX)";
                // The value is split into whole and thousandths parts with a zero-padded
                // remainder; an integer value of 3045 shows "3.045V" and 12 shows "0.012V".
                string temp = string.Format("{0:D3}", (oMSPUBRF.CurrentVoltage % 1000));
                lbCurVValue.Text = (oMSPUBRF.CurrentVoltage / 1000).ToString() + "." + temp + "V";
                lbTempValue.Text = oMSPUBRF.Temperature.ToString() + "C";
                // Any value other than 1 shows unchecked and is normalised to 0 in the model.
                if (oMSPUBRF.mySensor.LUXEnable == 1)
                {
                    chbLUX.Checked = true;
                }
                else
                {
                    chbLUX.Checked = false;
                    oMSPUBRF.mySensor.LUXEnable = 0;
                }
                if (oMSPUBRF.mySensor.PIREnable == 1)
                {
                    chbPIR.Checked = true;
                }
                else
                {
                    chbPIR.Checked = false;
                    oMSPUBRF.mySensor.PIREnable = 0;
                }
                // A sleep time is copied to the slider only when it is no less than the slider
                // Minimum (5) and no more than Maximum (255). Any other value resets both the
                // model and the slider to 5.
                if (sbDely.Minimum <= oMSPUBRF.mySensor.SleepTime && oMSPUBRF.mySensor.SleepTime <= (Convert.ToByte(sbDely.Maximum)))
                    sbDely.Value = oMSPUBRF.mySensor.SleepTime;
                else
                {
                    oMSPUBRF.mySensor.SleepTime = 5;
                    sbDely.Value = oMSPUBRF.mySensor.SleepTime;
                }
                txtMax.Text = oMSPUBRF.mySensor.MaxLUX.ToString();
                txtMin.Text = oMSPUBRF.mySensor.MinLUX.ToString();
                // Called directly so the delay label is refreshed even when the slider value did
                // not change and ValueChanged did not fire. The model write inside is skipped
                // because isRead is still true.
                sbDely_ValueChanged(null, null);
                // Known wake times select entries 0 to 2, and 0 selects entry 3. Any other value
                // is reset to 0 in the model and shown as entry 3.
                if (oMSPUBRF.mySensor.AwakeTime == 0)
                    cbInterval.SelectedIndex = 3;
                else if (oMSPUBRF.mySensor.AwakeTime == 5)
                    cbInterval.SelectedIndex = 0;
                else if (oMSPUBRF.mySensor.AwakeTime == 60)
                    cbInterval.SelectedIndex = 1;
                else if (oMSPUBRF.mySensor.AwakeTime == 240)
                    cbInterval.SelectedIndex = 2;
                else
                {
                    oMSPUBRF.mySensor.AwakeTime = 0;
                    cbInterval.SelectedIndex = 3;
                }
                // BroadcastAry layout: [0] is the enable flag, [1] is the target subnet, [2] is
                // the target device, and [3] to [6] are the four per-item flags.
                if (oMSPUBRF.BroadcastAry[0] == 1)
                    this.BroadcastEnable.Checked = true;
                else
                    this.BroadcastEnable.Checked = false;
                this.txtBroadSub.Text = oMSPUBRF.BroadcastAry[1].ToString();
                this.txtBroadDev.Text = oMSPUBRF.BroadcastAry[2].ToString();
                for (int i = 3; i < 7; i++)
                {
                    if (oMSPUBRF.BroadcastAry[i] == 1)
                        this.BroadcastChoose.SetItemChecked(i - 3, true);
                    else
                        this.BroadcastChoose.SetItemChecked(i - 3, false);
                }
            }
            catch
            { }
            // Placed after the catch so a failure while filling does not leave every handler
            // muted.
            isRead = false;
        }
        /// <summary>
        /// On leaving the box, the text is passed through HDLPF.IsNumStringMode with bounds 0 and
        /// 100 and written back. The caret is moved to the end, and the resulting text becomes
        /// MaxLUX unless loading is in progress.
        /// </summary>
        private void txtMax_Leave(object sender, EventArgs e)
        {
            try
            {
                string stext = this.txtMax.Text;
                this.txtMax.Text = HDLPF.IsNumStringMode(stext, 0, 100);                                             
                this.txtMax.SelectionStart = this.txtMax.Text.Length;
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.oMSPUBRF.mySensor == null) return;
                this.oMSPUBRF.mySensor.MaxLUX = Convert.ToInt32(this.txtMax.Text);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Same handling as txtMax_Leave with bounds 0 to 100, except that the result is stored in
        /// MinLUX.
        /// </summary>
        private void txtMin_Leave(object sender, EventArgs e)
        {
            try
            {
                string stext = this.txtMin.Text;
                this.txtMin.Text = HDLPF.IsNumStringMode(stext, 0, 100);
                this.txtMin.SelectionStart = this.txtMin.Text.Length;
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.oMSPUBRF.mySensor == null) return;
                this.oMSPUBRF.mySensor.MinLUX = Convert.ToInt32(this.txtMin.Text);
            }
            catch
            { }
        }
        /// <summary>
        /// Maps the checkbox to LUXEnable 1 or 0, but only for user changes, not while loading.
        /// </summary>
        private void chbLUX_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.oMSPUBRF.mySensor == null) return;
                if (chbLUX.Checked)
                    this.oMSPUBRF.mySensor.LUXEnable = 1;
                else
                    this.oMSPUBRF.mySensor.LUXEnable = 0;
            }
            catch { }
        }

        /// <summary>
        /// Maps the checkbox to PIREnable 1 or 0, following the same guards as
        /// chbLUX_CheckedChanged.
        /// </summary>
        private void chbPIR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.oMSPUBRF.mySensor == null) return;
                if (chbPIR.Checked)
                    this.oMSPUBRF.mySensor.PIREnable = 1;
                else
                    this.oMSPUBRF.mySensor.PIREnable = 0;
            }
            catch { }
        }

        /// <summary>
        /// If the model has not been read yet, it is fetched from the device first; otherwise the
        /// cached values are shown at once.
        /// </summary>
        private void FrmMSPUBRF_Shown(object sender, EventArgs e)
        {
            if (!this.oMSPUBRF.MyRead2UpFlags[0])
            {
                tsbDown_Click(0);
            }
            else
            {
                this.showSensorInfo();
            }
        }

        private void tmUpload_Click(object sender, EventArgs e)
        {
            tsbDown_Click(1);
        }
        private void tmRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// Inverse of the mapping in showSensorInfo: indices 0, 1 and 2 give 5, 60 and 240, and any
        /// other index gives 0.
        /// </summary>
        private void cbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (this.cbInterval.SelectedIndex == 0)
                    this.oMSPUBRF.mySensor.AwakeTime = 5;
                else if (this.cbInterval.SelectedIndex == 1)
                    this.oMSPUBRF.mySensor.AwakeTime = 60;
                else if (this.cbInterval.SelectedIndex == 2)
                    this.oMSPUBRF.mySensor.AwakeTime = 240;
                else
                    this.oMSPUBRF.mySensor.AwakeTime = 0;
            }
            catch { }
        }

        /// <summary>
        /// The save dialog is modal, so it finishes before closing. This form is hosted in a Panel,
        /// and the Panel's parent Form is the one that gets closed.
        /// </summary>
        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            try
            {
                btnSave_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch (Exception ex)
            {
                
            }
        }

        /// <summary>
        /// Asks for the password only once per session. CsConst.isRightPasswork is checked again
        /// after the dialog, so a wrong entry stops here. Closing the calibration window triggers a
        /// fresh read.
        /// </summary>
        private void btnCalibration_Click(object sender, EventArgs e)
        {
            if (!CsConst.isRightPasswork)
            {
                FrmPassWord frmPassWord = new FrmPassWord();
                frmPassWord.ShowDialog();
                if (!CsConst.isRightPasswork) return;
            }
            FrmCalibrationLux frmTmp = new FrmCalibrationLux(this.MyDevName, this.MyDevType, 100, this.oMSPUBRF.DevicestrIP);
            frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
            frmTmp.ShowDialog();
        }
        private void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// An empty box is skipped, so clearing it keeps the previous value. Assigning Text inside
        /// TextChanged raises the event again, but the second pass sees already-normalised text,
        /// and the value clamped to 0 to 255 fits Convert.ToByte.
        /// </summary>
        private void txtBroadDev_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.txtBroadDev.TextLength > 0)
                {
                    string stext = this.txtBroadDev.Text;
                    this.txtBroadDev.Text = HDLPF.IsNumStringMode(stext, 0, 255);                       
                    this.txtBroadDev.SelectionStart = this.txtBroadDev.Text.Length;
                    this.oMSPUBRF.BroadcastAry[2] = Convert.ToByte(this.txtBroadDev.Text);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The dependent controls are enabled or disabled even while loading, so they follow the
        /// loaded state. Only the model write is suppressed.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtBroadSub.Enabled = this.BroadcastEnable.Checked;
                this.txtBroadDev.Enabled = this.BroadcastEnable.Checked;
                this.BroadcastChoose.Enabled = this.BroadcastEnable.Checked;
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.BroadcastEnable.Checked)
                    this.oMSPUBRF.BroadcastAry[0] = 1;
                else
                    this.oMSPUBRF.BroadcastAry[0] = 0;
            }
            catch { }
        }

        /// <summary>
        /// Same pattern as txtBroadDev_TextChanged, but the value is stored in BroadcastAry[1].
        /// </summary>
        private void txtBroadSub_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (this.txtBroadSub.TextLength > 0)
                {
                    string stext = this.txtBroadSub.Text;
                    this.txtBroadSub.Text = HDLPF.IsNumStringMode(stext, 0, 255);                           
                    this.txtBroadSub.SelectionStart = this.txtBroadSub.Text.Length;
                    this.oMSPUBRF.BroadcastAry[1] = Convert.ToByte(this.txtBroadSub.Text);
                }
            }
            catch { }
        }


        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue, not the list's current
        /// state, decides the flag. Item 0 to 3 maps to BroadcastAry[3] to [6].
        /// </summary>
        private void BroadcastChoose_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (this.oMSPUBRF == null) return;
                if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                    this.oMSPUBRF.BroadcastAry[3 + e.Index] = 1;
                else
                    this.oMSPUBRF.BroadcastAry[3 + e.Index] = 0;
            }
            catch { }
        }

        private void btnFalse_Click(object sender, EventArgs e)
        {
            try
            {
                bool b = true;
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "FrmTargetFor12In1")
                    {
                        if ((f as FrmTargetFor12In1).DIndex == mintIDIndex && (f as FrmTargetFor12In1).Type == 1)
                        {
                            b = false;
                            f.TopMost = true;
                            f.WindowState = FormWindowState.Normal;
                            f.Activate();
                            f.TopMost = false;
                            break;
                        }
                    }
                }
                if (b)
                {
                    FrmTargetFor12In1 ot = new FrmTargetFor12In1(MyDevName, oMSPUBRF, 0, MyDevType,1);
                    ot.Show();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Disposes the designer container, which owns cmNew, before the base form cleans up its
        /// controls.
        /// </summary>
        protected override void Dispose(bool bln)
        {
            if (bln && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(bln);
        }
        /// <summary>
        /// Sets sbDely's 5 to 255 range, which showSensorInfo relies on. It wires txtMax_KeyPress
        /// to four boxes, and wires both btnRef1 and the tmRead menu item to tmRead_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabDLP = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbInterval = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbChoose = new System.Windows.Forms.Label();
            this.BroadcastChoose = new System.Windows.Forms.CheckedListBox();
            this.lbBroadSub = new System.Windows.Forms.Label();
            this.lbBroadDev = new System.Windows.Forms.Label();
            this.txtBroadSub = new System.Windows.Forms.TextBox();
            this.txtBroadDev = new System.Windows.Forms.TextBox();
            this.BroadcastEnable = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.grpTrue = new System.Windows.Forms.GroupBox();
            this.btnFalse = new System.Windows.Forms.Button();
            this.btnTure = new System.Windows.Forms.Button();
            this.chbIR = new System.Windows.Forms.CheckBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.lbMax = new System.Windows.Forms.Label();
            this.btnCalibration = new System.Windows.Forms.Button();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.lbMin = new System.Windows.Forms.Label();
            this.lbDelayValue = new System.Windows.Forms.Label();
            this.sbDely = new System.Windows.Forms.HScrollBar();
            this.chbLUX = new System.Windows.Forms.CheckBox();
            this.lbDelay = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnRef1 = new System.Windows.Forms.Button();
            this.btnSaveAndClose1 = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.GpBasic = new System.Windows.Forms.GroupBox();
            this.lbCurVValue = new System.Windows.Forms.Label();
            this.lbCurV = new System.Windows.Forms.Label();
            this.lbLUXValue = new System.Windows.Forms.Label();
            this.lbLUX = new System.Windows.Forms.Label();
            this.lbTempValue = new System.Windows.Forms.Label();
            this.lbTemp = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chbPIR = new System.Windows.Forms.CheckBox();
            this.btnSaveStatus = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsl3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsbl4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsbHint = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmNew = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tabDLP.SuspendLayout();
            this.tabBasic.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grpTrue.SuspendLayout();
            this.panel4.SuspendLayout();
            this.GpBasic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDLP
            // 
            this.tabDLP.Controls.Add(this.tabBasic);
            this.tabDLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDLP.Location = new System.Drawing.Point(0, 0);
            this.tabDLP.Name = "tabDLP";
            this.tabDLP.SelectedIndex = 0;
            this.tabDLP.Size = new System.Drawing.Size(781, 527);
            this.tabDLP.TabIndex = 82;
            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.White;
            this.tabBasic.Controls.Add(this.panel2);
            this.tabBasic.Controls.Add(this.panel1);
            this.tabBasic.Location = new System.Drawing.Point(4, 24);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(773, 499);
            this.tabBasic.TabIndex = 3;
            this.tabBasic.Text = "Sensor infomation";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.GpBasic);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(767, 451);
            this.panel2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.groupBox1.Controls.Add(this.cbInterval);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox1.Location = new System.Drawing.Point(0, 182);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(767, 64);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Broadcast sensor status";
            // 
            // cbInterval
            // 
            this.cbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterval.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInterval.FormattingEnabled = true;
            this.cbInterval.Location = new System.Drawing.Point(155, 19);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.Size = new System.Drawing.Size(262, 25);
            this.cbInterval.TabIndex = 1;
            this.cbInterval.SelectedIndexChanged += new System.EventHandler(this.cbInterval_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Interval time:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbChoose);
            this.groupBox2.Controls.Add(this.BroadcastChoose);
            this.groupBox2.Controls.Add(this.lbBroadSub);
            this.groupBox2.Controls.Add(this.lbBroadDev);
            this.groupBox2.Controls.Add(this.txtBroadSub);
            this.groupBox2.Controls.Add(this.txtBroadDev);
            this.groupBox2.Controls.Add(this.BroadcastEnable);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Font = new System.Drawing.Font("Calibri", 10F);
            this.groupBox2.Location = new System.Drawing.Point(0, 246);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(767, 165);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Broadcast  when trigger targets";
            // 
            // lbChoose
            // 
            this.lbChoose.AutoSize = true;
            this.lbChoose.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbChoose.Location = new System.Drawing.Point(16, 90);
            this.lbChoose.Name = "lbChoose";
            this.lbChoose.Size = new System.Drawing.Size(126, 17);
            this.lbChoose.TabIndex = 113;
            this.lbChoose.Text = "Choose to broadcast:";
            // 
            // BroadcastChoose
            // 
            this.BroadcastChoose.CheckOnClick = true;
            this.BroadcastChoose.ColumnWidth = 120;
            this.BroadcastChoose.Font = new System.Drawing.Font("Calibri", 10F);
            this.BroadcastChoose.FormattingEnabled = true;
            this.BroadcastChoose.Items.AddRange(new object[] {
            "PIR status",
            "Lux value",
            "Temperature",
            "Battery value"});
            this.BroadcastChoose.Location = new System.Drawing.Point(155, 78);
            this.BroadcastChoose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BroadcastChoose.MultiColumn = true;
            this.BroadcastChoose.Name = "BroadcastChoose";
            this.BroadcastChoose.Size = new System.Drawing.Size(340, 80);
            this.BroadcastChoose.TabIndex = 112;
            this.BroadcastChoose.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.BroadcastChoose_ItemCheck);
            // 
            // lbBroadSub
            // 
            this.lbBroadSub.AutoSize = true;
            this.lbBroadSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbBroadSub.Location = new System.Drawing.Point(17, 50);
            this.lbBroadSub.Name = "lbBroadSub";
            this.lbBroadSub.Size = new System.Drawing.Size(67, 17);
            this.lbBroadSub.TabIndex = 19;
            this.lbBroadSub.Text = "Subnet ID:";
            // 
            // lbBroadDev
            // 
            this.lbBroadDev.AutoSize = true;
            this.lbBroadDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbBroadDev.Location = new System.Drawing.Point(307, 50);
            this.lbBroadDev.Name = "lbBroadDev";
            this.lbBroadDev.Size = new System.Drawing.Size(66, 17);
            this.lbBroadDev.TabIndex = 20;
            this.lbBroadDev.Text = "Device ID:";
            // 
            // txtBroadSub
            // 
            this.txtBroadSub.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtBroadSub.Location = new System.Drawing.Point(155, 47);
            this.txtBroadSub.Name = "txtBroadSub";
            this.txtBroadSub.Size = new System.Drawing.Size(101, 24);
            this.txtBroadSub.TabIndex = 21;
            this.txtBroadSub.TextChanged += new System.EventHandler(this.txtBroadSub_TextChanged);
            this.txtBroadSub.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMax_KeyPress);
            // 
            // txtBroadDev
            // 
            this.txtBroadDev.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtBroadDev.Location = new System.Drawing.Point(395, 47);
            this.txtBroadDev.Name = "txtBroadDev";
            this.txtBroadDev.Size = new System.Drawing.Size(100, 24);
            this.txtBroadDev.TabIndex = 22;
            this.txtBroadDev.TextChanged += new System.EventHandler(this.txtBroadDev_TextChanged);
            this.txtBroadDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMax_KeyPress);
            // 
            // BroadcastEnable
            // 
            this.BroadcastEnable.AutoSize = true;
            this.BroadcastEnable.Font = new System.Drawing.Font("Calibri", 10F);
            this.BroadcastEnable.Location = new System.Drawing.Point(19, 21);
            this.BroadcastEnable.Name = "BroadcastEnable";
            this.BroadcastEnable.Size = new System.Drawing.Size(125, 21);
            this.BroadcastEnable.TabIndex = 0;
            this.BroadcastEnable.Text = "Broadcast enable";
            this.BroadcastEnable.UseVisualStyleBackColor = true;
            this.BroadcastEnable.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.grpTrue);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 60);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(767, 122);
            this.panel7.TabIndex = 4;
            // 
            // grpTrue
            // 
            this.grpTrue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.grpTrue.Controls.Add(this.btnFalse);
            this.grpTrue.Controls.Add(this.btnTure);
            this.grpTrue.Controls.Add(this.chbIR);
            this.grpTrue.Controls.Add(this.txtMax);
            this.grpTrue.Controls.Add(this.lbMax);
            this.grpTrue.Controls.Add(this.btnCalibration);
            this.grpTrue.Controls.Add(this.txtMin);
            this.grpTrue.Controls.Add(this.lbMin);
            this.grpTrue.Controls.Add(this.lbDelayValue);
            this.grpTrue.Controls.Add(this.sbDely);
            this.grpTrue.Controls.Add(this.chbLUX);
            this.grpTrue.Controls.Add(this.lbDelay);
            this.grpTrue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTrue.Font = new System.Drawing.Font("Calibri", 10F);
            this.grpTrue.Location = new System.Drawing.Point(0, 0);
            this.grpTrue.Name = "grpTrue";
            this.grpTrue.Size = new System.Drawing.Size(767, 122);
            this.grpTrue.TabIndex = 0;
            this.grpTrue.TabStop = false;
            this.grpTrue.Text = "Current logic infomation";
            // 
            // btnFalse
            // 
            this.btnFalse.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnFalse.Location = new System.Drawing.Point(542, 90);
            this.btnFalse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnFalse.Name = "btnFalse";
            this.btnFalse.Size = new System.Drawing.Size(200, 28);
            this.btnFalse.TabIndex = 129;
            this.btnFalse.Text = "False targets configuration";
            this.btnFalse.UseVisualStyleBackColor = true;
            this.btnFalse.Click += new System.EventHandler(this.btnFalse_Click);
            // 
            // btnTure
            // 
            this.btnTure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnTure.Location = new System.Drawing.Point(542, 54);
            this.btnTure.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTure.Name = "btnTure";
            this.btnTure.Size = new System.Drawing.Size(200, 28);
            this.btnTure.TabIndex = 128;
            this.btnTure.Text = "True targets configuration";
            this.btnTure.UseVisualStyleBackColor = true;
            this.btnTure.Click += new System.EventHandler(this.btnTrue_Click);
            // 
            // chbIR
            // 
            this.chbIR.AutoSize = true;
            this.chbIR.Checked = true;
            this.chbIR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIR.Enabled = false;
            this.chbIR.Location = new System.Drawing.Point(14, 36);
            this.chbIR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chbIR.Name = "chbIR";
            this.chbIR.Size = new System.Drawing.Size(85, 21);
            this.chbIR.TabIndex = 97;
            this.chbIR.Tag = "2";
            this.chbIR.Text = "PIR sensor";
            this.chbIR.UseVisualStyleBackColor = true;
            // 
            // txtMax
            // 
            this.txtMax.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMax.Location = new System.Drawing.Point(436, 35);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new System.Drawing.Size(100, 22);
            this.txtMax.TabIndex = 1;
            this.txtMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMax_KeyPress);
            this.txtMax.Leave += new System.EventHandler(this.txtMax_Leave);
            // 
            // lbMax
            // 
            this.lbMax.AutoSize = true;
            this.lbMax.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbMax.Location = new System.Drawing.Point(318, 36);
            this.lbMax.Name = "lbMax";
            this.lbMax.Size = new System.Drawing.Size(96, 17);
            this.lbMax.TabIndex = 0;
            this.lbMax.Text = "Max lux(0-100):";
            // 
            // btnCalibration
            // 
            this.btnCalibration.Location = new System.Drawing.Point(542, 19);
            this.btnCalibration.Name = "btnCalibration";
            this.btnCalibration.Size = new System.Drawing.Size(200, 28);
            this.btnCalibration.TabIndex = 96;
            this.btnCalibration.Text = "Calibration lux";
            this.btnCalibration.UseVisualStyleBackColor = true;
            this.btnCalibration.Click += new System.EventHandler(this.btnCalibration_Click);
            // 
            // txtMin
            // 
            this.txtMin.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMin.Location = new System.Drawing.Point(436, 35);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(100, 22);
            this.txtMin.TabIndex = 3;
            this.txtMin.Visible = false;
            this.txtMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMax_KeyPress);
            this.txtMin.Leave += new System.EventHandler(this.txtMin_Leave);
            // 
            // lbMin
            // 
            this.lbMin.AutoSize = true;
            this.lbMin.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbMin.Location = new System.Drawing.Point(321, 38);
            this.lbMin.Name = "lbMin";
            this.lbMin.Size = new System.Drawing.Size(93, 17);
            this.lbMin.TabIndex = 2;
            this.lbMin.Text = "Min lux(0-100):";
            this.lbMin.UseWaitCursor = true;
            // 
            // lbDelayValue
            // 
            this.lbDelayValue.AutoSize = true;
            this.lbDelayValue.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDelayValue.Location = new System.Drawing.Point(437, 85);
            this.lbDelayValue.Name = "lbDelayValue";
            this.lbDelayValue.Size = new System.Drawing.Size(13, 14);
            this.lbDelayValue.TabIndex = 2;
            this.lbDelayValue.Text = "0";
            // 
            // sbDely
            // 
            this.sbDely.LargeChange = 1;
            this.sbDely.Location = new System.Drawing.Point(155, 84);
            this.sbDely.Maximum = 255;
            this.sbDely.Minimum = 5;
            this.sbDely.Name = "sbDely";
            this.sbDely.Size = new System.Drawing.Size(262, 17);
            this.sbDely.TabIndex = 1;
            this.sbDely.Value = 10;
            this.sbDely.ValueChanged += new System.EventHandler(this.sbDely_ValueChanged);
            // 
            // chbLUX
            // 
            this.chbLUX.AutoSize = true;
            this.chbLUX.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbLUX.Location = new System.Drawing.Point(155, 35);
            this.chbLUX.Name = "chbLUX";
            this.chbLUX.Size = new System.Drawing.Size(125, 21);
            this.chbLUX.TabIndex = 0;
            this.chbLUX.Text = "Brightness sensor";
            this.chbLUX.UseVisualStyleBackColor = true;
            this.chbLUX.CheckedChanged += new System.EventHandler(this.chbLUX_CheckedChanged);
            // 
            // lbDelay
            // 
            this.lbDelay.AutoSize = true;
            this.lbDelay.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbDelay.Location = new System.Drawing.Point(11, 84);
            this.lbDelay.Name = "lbDelay";
            this.lbDelay.Size = new System.Drawing.Size(136, 17);
            this.lbDelay.TabIndex = 0;
            this.lbDelay.Text = "Delay time when false:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnRef1);
            this.panel4.Controls.Add(this.btnSaveAndClose1);
            this.panel4.Controls.Add(this.btnSave1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 411);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(767, 40);
            this.panel4.TabIndex = 1;
            // 
            // btnRef1
            // 
            this.btnRef1.Image = global::ZalteRo.Properties.Resources.Refresh;
            this.btnRef1.Location = new System.Drawing.Point(124, 5);
            this.btnRef1.Name = "btnRef1";
            this.btnRef1.Size = new System.Drawing.Size(140, 32);
            this.btnRef1.TabIndex = 11;
            this.btnRef1.Text = "Read";
            this.btnRef1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRef1.UseVisualStyleBackColor = true;
            this.btnRef1.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // btnSaveAndClose1
            // 
            this.btnSaveAndClose1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSaveAndClose1.Location = new System.Drawing.Point(495, 5);
            this.btnSaveAndClose1.Name = "btnSaveAndClose1";
            this.btnSaveAndClose1.Size = new System.Drawing.Size(140, 32);
            this.btnSaveAndClose1.TabIndex = 10;
            this.btnSaveAndClose1.Text = "Save && Close";
            this.btnSaveAndClose1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveAndClose1.UseVisualStyleBackColor = true;
            this.btnSaveAndClose1.Click += new System.EventHandler(this.btnSaveAndClose1_Click);
            // 
            // btnSave1
            // 
            this.btnSave1.Image = global::ZalteRo.Properties.Resources.Save;
            this.btnSave1.Location = new System.Drawing.Point(310, 5);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(140, 32);
            this.btnSave1.TabIndex = 9;
            this.btnSave1.Text = "Save";
            this.btnSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // GpBasic
            // 
            this.GpBasic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.GpBasic.Controls.Add(this.lbCurVValue);
            this.GpBasic.Controls.Add(this.lbCurV);
            this.GpBasic.Controls.Add(this.lbLUXValue);
            this.GpBasic.Controls.Add(this.lbLUX);
            this.GpBasic.Controls.Add(this.lbTempValue);
            this.GpBasic.Controls.Add(this.lbTemp);
            this.GpBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.GpBasic.Location = new System.Drawing.Point(0, 0);
            this.GpBasic.Name = "GpBasic";
            this.GpBasic.Size = new System.Drawing.Size(767, 60);
            this.GpBasic.TabIndex = 84;
            this.GpBasic.TabStop = false;
            this.GpBasic.Text = "Current Status";
            // 
            // lbCurVValue
            // 
            this.lbCurVValue.AutoSize = true;
            this.lbCurVValue.Location = new System.Drawing.Point(673, 26);
            this.lbCurVValue.Name = "lbCurVValue";
            this.lbCurVValue.Size = new System.Drawing.Size(23, 17);
            this.lbCurVValue.TabIndex = 95;
            this.lbCurVValue.Text = "0V";
            // 
            // lbCurV
            // 
            this.lbCurV.AutoSize = true;
            this.lbCurV.Location = new System.Drawing.Point(509, 26);
            this.lbCurV.Name = "lbCurV";
            this.lbCurV.Size = new System.Drawing.Size(100, 17);
            this.lbCurV.TabIndex = 94;
            this.lbCurV.Text = "Current voltage:";
            // 
            // lbLUXValue
            // 
            this.lbLUXValue.AutoSize = true;
            this.lbLUXValue.Location = new System.Drawing.Point(392, 26);
            this.lbLUXValue.Name = "lbLUXValue";
            this.lbLUXValue.Size = new System.Drawing.Size(25, 17);
            this.lbLUXValue.TabIndex = 93;
            this.lbLUXValue.Text = "0 C";
            // 
            // lbLUX
            // 
            this.lbLUX.AutoSize = true;
            this.lbLUX.Location = new System.Drawing.Point(279, 26);
            this.lbLUX.Name = "lbLUX";
            this.lbLUX.Size = new System.Drawing.Size(74, 17);
            this.lbLUX.TabIndex = 92;
            this.lbLUX.Text = "Current lux:";
            // 
            // lbTempValue
            // 
            this.lbTempValue.AutoSize = true;
            this.lbTempValue.Location = new System.Drawing.Point(176, 26);
            this.lbTempValue.Name = "lbTempValue";
            this.lbTempValue.Size = new System.Drawing.Size(25, 17);
            this.lbTempValue.TabIndex = 90;
            this.lbTempValue.Text = "0 C";
            // 
            // lbTemp
            // 
            this.lbTemp.AutoSize = true;
            this.lbTemp.Location = new System.Drawing.Point(12, 26);
            this.lbTemp.Name = "lbTemp";
            this.lbTemp.Size = new System.Drawing.Size(131, 17);
            this.lbTemp.TabIndex = 89;
            this.lbTemp.Text = "Current temperature:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chbPIR);
            this.panel1.Controls.Add(this.btnSaveStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(767, 42);
            this.panel1.TabIndex = 0;
            // 
            // chbPIR
            // 
            this.chbPIR.AutoSize = true;
            this.chbPIR.Font = new System.Drawing.Font("Calibri", 10F);
            this.chbPIR.Location = new System.Drawing.Point(38, 13);
            this.chbPIR.Name = "chbPIR";
            this.chbPIR.Size = new System.Drawing.Size(85, 21);
            this.chbPIR.TabIndex = 3;
            this.chbPIR.Text = "PIR sensor";
            this.chbPIR.UseVisualStyleBackColor = true;
            this.chbPIR.Visible = false;
            // 
            // btnSaveStatus
            // 
            this.btnSaveStatus.Location = new System.Drawing.Point(155, 8);
            this.btnSaveStatus.Name = "btnSaveStatus";
            this.btnSaveStatus.Size = new System.Drawing.Size(262, 28);
            this.btnSaveStatus.TabIndex = 100;
            this.btnSaveStatus.Text = "Enter sleep mode";
            this.btnSaveStatus.UseVisualStyleBackColor = true;
            this.btnSaveStatus.Click += new System.EventHandler(this.btnSaveStatus_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl1,
            this.tsl2,
            this.tsl3,
            this.tsbar,
            this.tsbl4,
            this.tsbHint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 527);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(781, 30);
            this.statusStrip1.TabIndex = 85;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsl1
            // 
            this.tsl1.AutoSize = false;
            this.tsl1.Name = "tsl1";
            this.tsl1.Size = new System.Drawing.Size(150, 25);
            this.tsl1.Text = "Current device:";
            // 
            // tsl2
            // 
            this.tsl2.Name = "tsl2";
            this.tsl2.Size = new System.Drawing.Size(14, 25);
            this.tsl2.Text = "|";
            // 
            // tsl3
            // 
            this.tsl3.Name = "tsl3";
            this.tsl3.Size = new System.Drawing.Size(68, 25);
            this.tsl3.Text = "                    ";
            // 
            // tsbar
            // 
            this.tsbar.Name = "tsbar";
            this.tsbar.Size = new System.Drawing.Size(100, 24);
            this.tsbar.Visible = false;
            // 
            // tsbl4
            // 
            this.tsbl4.Name = "tsbl4";
            this.tsbl4.Size = new System.Drawing.Size(0, 25);
            // 
            // tsbHint
            // 
            this.tsbHint.Name = "tsbHint";
            this.tsbHint.Size = new System.Drawing.Size(128, 25);
            this.tsbHint.Text = "toolStripStatusLabel1";
            this.tsbHint.Visible = false;
            // 
            // cmNew
            // 
            this.cmNew.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cmNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmRead,
            this.toolStripSeparator9});
            this.cmNew.Name = "cmNew";
            this.cmNew.Size = new System.Drawing.Size(418, 34);
            // 
            // tmRead
            // 
            this.tmRead.Font = new System.Drawing.Font("Calibri", 12F);
            this.tmRead.Name = "tmRead";
            this.tmRead.Size = new System.Drawing.Size(417, 24);
            this.tmRead.Tag = "0";
            this.tmRead.Text = "Refresh(Clear memory data and reread from device )";
            this.tmRead.Click += new System.EventHandler(this.tmRead_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(414, 6);
            // 
            // FrmMSPUBRF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(781, 557);
            this.ContextMenuStrip = this.cmNew;
            this.Controls.Add(this.tabDLP);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "FrmMSPUBRF";
            this.Text = "FrmMSPUBRF";
            this.Load += new System.EventHandler(this.FrmMSPUBRF_Load);
            this.Shown += new System.EventHandler(this.FrmMSPUBRF_Shown);
            this.tabDLP.ResumeLayout(false);
            this.tabBasic.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.grpTrue.ResumeLayout(false);
            this.grpTrue.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.GpBasic.ResumeLayout(false);
            this.GpBasic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmNew.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
