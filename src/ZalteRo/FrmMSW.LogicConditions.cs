namespace ZalteRo
{
    using System;
    using System.Windows.Forms;

    using System.Linq;
    using System.ServiceModel;
    using System.IO.Ports;
    using System.Net.Sockets;
    using System.Management;

    public partial class FrmMSW : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared CheckedChanged handler for the eight condition checkboxes; the checkbox Tag (0 to
        /// 7) selects which inputs to enable and which EnableSensors slot of the selected logic row
        /// to set. e is never read, which lets btnSave3_Click call it with a null second argument.
        /// </summary>
        private void chbTemp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A Tag that is missing or not a whole number makes this conversion throw, and the
                // empty catch drops the whole event.
                int idx = Convert.ToInt32((sender as CheckBox).Tag);
                #region 温度
                if (idx == 0)
                {
                    // Each input is enabled only when its checkbox is both checked and itself
                    // enabled, so a disabled checkbox also disables its inputs even if it shows a
                    // tick.
                    cbTemp1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    cbTemp2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    // The Enabled states above are updated even during a read; only the model
                    // write is skipped while isRead is set.
                    if (this.isRead) { return; }

                    // Both grid guards only stop writes when the logic grid is empty or has no
                    // current row; the write itself goes to the row stored in SelectedRow.
                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    // A checked box stores 1 and a cleared box stores 0 in this slot.
                    mySensor.logic[this.SelectedRow].EnableSensors[0] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
                #region 亮度
                else if (idx == 1)
                {
                    NumBr1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    NumBr2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    if (this.isRead) { return; }

                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    mySensor.logic[this.SelectedRow].EnableSensors[1] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
                #region 湿度
                else if (idx == 2)
                {
                    numHumidity1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    numHumidity2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    if (this.isRead) { return; }

                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    mySensor.logic[this.SelectedRow].EnableSensors[2] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
                #region 雨感
                else if (idx == 3)
                {
                    cbRain1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    cbRain2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    if (this.isRead) { return; }

                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    mySensor.logic[this.SelectedRow].EnableSensors[3] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
                #region 风速
                else if (idx == 4)
                {
                    // Wind speed has a single text input instead of a lower and upper pair.
                    txtWind.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    if (this.isRead) { return; }

                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    mySensor.logic[this.SelectedRow].EnableSensors[4] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
                #region UV1
                else if (idx == 5)
                {
                    // Each UV condition controls five inputs: the comparison box, the UV ID, its
                    // remark, the auto-off checkbox and the auto-off time.
                    cbUV1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    txtUVID1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    txtUVRemark1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    chbAuto1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    txtUVAuto1.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    if (this.isRead) { return; }

                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    mySensor.logic[this.SelectedRow].EnableSensors[5] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
                #region UV2
                else if (idx == 6)
                {
                    cbUV2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    txtUVID2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    txtUVRemark2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    chbAuto2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    txtUVAuto2.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    if (this.isRead) { return; }

                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    mySensor.logic[this.SelectedRow].EnableSensors[6] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
                #region 逻辑
                else if (idx == 7)
                {
                    // The logic condition enables the number and status boxes whose indexes
                    // cbLogicNum_SelectedIndexChanged and cbLogicStatu_SelectedIndexChanged store
                    // in Paramters[19] and Paramters[20].
                    cbLogicNum.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;
                    cbLogicStatu.Enabled = (sender as CheckBox).Checked && (sender as CheckBox).Enabled;

                    if (this.isRead) { return; }

                    if (!(dgvLogic.RowCount > 0)) { return; }
                    if (dgvLogic.CurrentRow.Index < 0) { return; }
                    mySensor.logic[this.SelectedRow].EnableSensors[7] = Convert.ToByte((sender as CheckBox).Checked);
                }
                #endregion
            }
            catch { }
        }

        /// <summary>
        /// Checks a typed UV1 ID, keeps it apart from UV2's ID, stores it in the model and, in
        /// frmReadMe mode, reads that UV's remark, auto-off settings and status from the device.
        /// </summary>
        private void txtUVID1_TextChanged(object sender, EventArgs e)
        {  //UV 1
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                // UV1 is created here on first use; the other UV1 handlers assume it already
                // exists.
                if (mySensor.logic[this.SelectedRow].UV1 == null) { mySensor.logic[this.SelectedRow].UV1 = new MSW.UVSet(); }

                string tmp = txtUVID1.Text.Trim();
                if (tmp == "") { return; }
                // Waits until at least three characters are typed, since the accepted IDs 201 to
                // 248 all have three digits; shorter text is left as typed.
                if (tmp.Length < 3) { return; }

                // The text is run through HDLPF.IsNumStringMode with the bounds 201 and 248 before
                // any comparison with UV2.
                txtUVID1.Text = HDLPF.IsNumStringMode(tmp, 201, 248);
                // When UV2 is enabled and shows the same ID, UV1 moves one below it, for example
                // 230 becomes 229; a UV2 ID of 201 sends UV1 to 202 instead, because 200 lies
                // below the range.
                if (chbUV2.Checked && txtUVID1.Text == txtUVID2.Text)
                {//和另一个UV的ID号不一样
                    if (txtUVID2.Text == "201")
                        txtUVID1.Text = "202";
                    else
                        txtUVID1.Text = (Convert.ToInt32(txtUVID2.Text) - 1).ToString();
                }
                // Changing Text puts the caret at the start, so it is moved back to the end to let
                // typing continue.
                txtUVID1.SelectionStart = txtUVID1.Text.Length;
                mySensor.logic[this.SelectedRow].UV1.UvNum = byte.Parse(txtUVID1.Text);

                // Outside frmReadMe mode the ID is only stored in the model and nothing is sent.
                if (CsConst.MyEditMode == CsConst.FrmMode.frmReadMe)
                {//读取
                    Cursor.Current = Cursors.WaitCursor;

                    // isRead is held true while the reply fills the remark, auto-off and time
                    // controls, so their own change handlers return at once instead of copying
                    // half-filled values back into UV1.
                    isRead = true;

                    byte[] bytSend = new byte[1];
                    bytSend[0] = Convert.ToByte(txtUVID1.Text);
                    bytUV1 = bytSend[0];
                    // Command 0x160A carries the one-byte UV ID; on a true result the fields are
                    // read from CsConst.myReceiveTmp.myRevBuf.
                    if (CsConst.mySends.AddBufToSndList(bytSend, 0x160A, this.SubNetID, this.DevID, false, false, true, false, this.mySensor.DevicestrIP))
                    {//成功,通讯信息  
                        byte[] bytData = new byte[20];
                        // Bytes 27 to 46 of the received buffer hold the 20-byte remark.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, bytData, 0, bytData.Length);
                        mySensor.logic[this.SelectedRow].UV1.UvRemark = HDLPF.Byte2String(bytData);
                        txtUVRemark1.Text = mySensor.logic[this.SelectedRow].UV1.UvRemark;
                        // Byte 47 equal to 1 turns auto-off on; any other value turns it off.
                        mySensor.logic[this.SelectedRow].UV1.AutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 1;
                        chbAuto1.Checked = mySensor.logic[this.SelectedRow].UV1.AutoOff;
                        // Bytes 48 and 49 form a big-endian off time: 0x0E, 0x10 gives 3600 and is
                        // kept, while 0x0E, 0x11 gives 3601, which is above 3600 and so is stored
                        // as 1.
                        if (CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49] > 3600)
                        {
                            mySensor.logic[this.SelectedRow].UV1.OffTime = 1;
                        }
                        else
                        {
                            mySensor.logic[this.SelectedRow].UV1.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                        }
                        txtUVAuto1.Text = mySensor.logic[this.SelectedRow].UV1.OffTime.ToString();
                    }
                    // isRead is cleared before the status request, whose reply changes only the
                    // lbUV1 label and no model-bound control.
                    isRead = false;
                    // Command 0xE018 with the same ID reads a status; byte 26 equal to 1 picks the
                    // INI text 00035, any other value picks 00034, both after the 99859 prefix and
                    // the ID.
                    if (CsConst.mySends.AddBufToSndList(bytSend, 0xE018, this.SubNetID, this.DevID, false, false, true, false, this.mySensor.DevicestrIP))
                    {//成功,通讯信息
                        lbUV1.Visible = true;
                        if (CsConst.myReceiveTmp.myRevBuf[26] == 1)
                            lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                        else
                            lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                    }
                    else
                    {
                        lbUV1.Visible = false;
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors txtUVID1_TextChanged for UV2, with the clash moving the ID upward instead of
        /// downward.
        /// </summary>
        private void txtUVID2_TextChanged(object sender, EventArgs e)
        {  //UV 2
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                if (mySensor.logic[this.SelectedRow].UV2 == null) { mySensor.logic[this.SelectedRow].UV2 = new MSW.UVSet(); }

                string tmp = txtUVID2.Text.Trim();
                if (tmp == "") { return; }
                if (tmp.Length < 3) { return; }

                txtUVID2.Text = HDLPF.IsNumStringMode(tmp, 201, 248);
                // A clash with an enabled UV1 moves UV2 one above UV1's ID, for example 230
                // becomes 231; a UV1 ID of 248 sends UV2 to 247, because 249 lies above the range.
                if (chbUV1.Checked && txtUVID1.Text == txtUVID2.Text)
                {//和另一个UV的ID号不一样
                    if (txtUVID1.Text == "248")
                        txtUVID2.Text = "247";
                    else
                        txtUVID2.Text = (Convert.ToInt32(txtUVID1.Text) + 1).ToString();
                }
                txtUVID2.SelectionStart = txtUVID2.Text.Length;
                mySensor.logic[this.SelectedRow].UV2.UvNum = byte.Parse(txtUVID2.Text);

                if (CsConst.MyEditMode == CsConst.FrmMode.frmReadMe)
                {//读取
                    Cursor.Current = Cursors.WaitCursor;

                    isRead = true;

                    byte[] bytSend = new byte[1];
                    bytSend[0] = byte.Parse(txtUVID2.Text);
                    bytUV2 = bytSend[0];
                    // Same 0x160A read and buffer layout as for UV1, including the change of any
                    // off time above 3600 to 1.
                    if (CsConst.mySends.AddBufToSndList(bytSend, 0x160A, this.SubNetID, this.DevID, false, false, true, false, this.mySensor.DevicestrIP))
                    {//成功,通讯信息  
                        byte[] bytData = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, bytData, 0, bytData.Length);
                        mySensor.logic[this.SelectedRow].UV2.UvRemark = HDLPF.Byte2String(bytData);
                        txtUVRemark2.Text = mySensor.logic[this.SelectedRow].UV2.UvRemark;
                        mySensor.logic[this.SelectedRow].UV2.AutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 1;
                        chbAuto2.Checked = mySensor.logic[this.SelectedRow].UV2.AutoOff;
                        if (CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49] > 3600)
                        {
                            mySensor.logic[this.SelectedRow].UV2.OffTime = 1;
                        }
                        else
                        {
                            mySensor.logic[this.SelectedRow].UV2.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                        }
                        txtUVAuto2.Text = mySensor.logic[this.SelectedRow].UV2.OffTime.ToString();
                    }
                    isRead = false;
                    // Unlike the UV1 status request, this call passes whether MyintDeviceType is
                    // in CsConst.minAllWirelessDeviceType as its eighth argument.
                    if (CsConst.mySends.AddBufToSndList(bytSend, 0xE018, this.SubNetID, this.DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(this.MyintDeviceType), this.mySensor.DevicestrIP))
                    {//成功,通讯信息
                        lbUV2.Visible = true;
                        if (CsConst.myReceiveTmp.myRevBuf[26] == 1)
                            lbUV2.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID2.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                        else
                            lbUV2.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID2.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                    }
                    else
                    {
                        lbUV2.Visible = false;
                    }
                }
            }
            catch { }

            // The cursor is reset after the catch, so it returns to normal even when an exception
            // escapes the read.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the temperature compensation and stores it in ParamSensors[0] as a
        /// sign-and-magnitude byte.
        /// </summary>
        private void sbCom1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is refreshed before the isRead check, so it follows the bar during
                // reads too.
                lbComV1.Text = sbCom1.Value.ToString() + "C";
                if (this.isRead) { return; }

                // Non-negative values are stored as they are; negatives become 128 plus their
                // magnitude, so -5 is stored as 133, and a result above 255 throws and is dropped
                // by the catch.
                if (sbCom1.Value >= 0)
                    mySensor.ParamSensors[0] = Convert.ToByte(sbCom1.Value);
                else
                    mySensor.ParamSensors[0] = Convert.ToByte(128 + Math.Abs(sbCom1.Value));
            }
            catch { }
        }

        private void sbCom2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbComV2.Text = sbCom2.Value.ToString() + "Lux";
                if (this.isRead) { return; }

                if (sbCom2.Value >= 0)
                    mySensor.ParamSensors[1] = Convert.ToByte(sbCom2.Value);
                else
                    mySensor.ParamSensors[1] = Convert.ToByte(128 + Math.Abs(sbCom2.Value));
            }
            catch { }
        }

        private void sbCom3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbComV3.Text = sbCom3.Value.ToString() + "%RH";
                if (this.isRead) { return; }

                if (sbCom3.Value >= 0)
                    mySensor.ParamSensors[2] = Convert.ToByte(sbCom3.Value);
                else
                    mySensor.ParamSensors[2] = Convert.ToByte(128 + Math.Abs(sbCom3.Value));
            }
            catch { }
        }

        /// <summary>
        /// Stores the wind compensation as a sign byte in ParamSensors[3] and a magnitude byte in
        /// ParamSensors[4].
        /// </summary>
        private void sbCom4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The bar value counts tenths of a metre per second, so 25 shows as "2.5M/S" and -3 as "-0.3M/S".
                lbComV4.Text = (sbCom4.Value < 0 ? "-" : "") + (Math.Abs(sbCom4.Value) / 10).ToString() + "." + (Math.Abs(sbCom4.Value) % 10).ToString() + "M/S";
                if (this.isRead) { return; }

                // ParamSensors[3] only carries the sign: 0 for zero or above, 128 for below zero.
                if (sbCom4.Value >= 0)
                    mySensor.ParamSensors[3] = 0;
                else
                    mySensor.ParamSensors[3] = 128;
                // The magnitude is ten times the bar value, so 25 stores 250; 26 would give 260,
                // which throws, and the catch drops it after the sign byte has already been
                // written.
                mySensor.ParamSensors[4] = Convert.ToByte(Math.Abs(sbCom4.Value * 10));
            }
            catch { }
        }

        private void sb0_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lb0.Text = sb0.Value.ToString() + "C";
            }
            catch { }
        }

        private void sb2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lb2.Text = sb2.Value.ToString() + "%RH";
            }
            catch { }
        }

        /// <summary>
        /// Shows one INI text for bar values 0 to 4; any other value leaves the label as it was.
        /// </summary>
        private void sb3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (sb3.Value == 0)
                    lb3.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00840", "");
                else if (sb3.Value == 1)
                    lb3.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00841", "");
                else if (sb3.Value == 2)
                    lb3.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00842", "");
                else if (sb3.Value == 3)
                    lb3.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00843", "");
                else if (sb3.Value == 4)
                    lb3.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00844", "");
            }
            catch { }
        }

        /// <summary>
        /// Writes the new check state of a list item into the device-wide mySensor.EnableSensors at
        /// the item's index, not into a logic row.
        /// </summary>
        private void checklistSensor_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (this.isRead) { return; }
                // e.NewValue is the state being applied, since ItemCheck is raised before the
                // check changes; Unchecked stores 0, Checked 1 and Indeterminate 2.
                mySensor.EnableSensors[e.Index] = Convert.ToByte(e.NewValue);
            }
            catch { }
        }

        /// <summary>
        /// Lets only digits and backspace reach the delay box; pasted text does not raise KeyPress
        /// and is dealt with in txtDelay_Leave.
        /// </summary>
        private void txtDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == '\b')
                e.Handled = false;
            else
                e.Handled = true;   
        }

        private void txtDelay_Leave(object sender, EventArgs e)
        {
            try
            {
                string tmp = txtDelay.Text;
                // The text is run through HDLPF.IsNumStringMode with the bounds 0 and 120, and
                // shown even during reads.
                txtDelay.Text = HDLPF.IsNumStringMode(tmp, 0, 120);
                txtDelay.SelectionStart = txtDelay.Text.Length;

                if (this.isRead) { return; }

                if (txtDelay.Text.Length > 0)
                {
                    mySensor.bytDelay = Convert.ToByte(txtDelay.Text);
                }
            }
            catch { }
        }

        /// <summary>
        /// Brings forward the FrmTargetFor12In1 window of type 0 for this form's mintIDIndex, or
        /// opens a new one for the selected logic row if none is open.
        /// </summary>
        private void btnTure_Click(object sender, EventArgs e)
        {
            Form frm = null;
            bool IsOpen = true;
            // Only one window per index and type is reused; a match ends the search at once.
            foreach (Form tmp in Application.OpenForms)
            {
                if (tmp.Name == "FrmTargetFor12In1")
                {
                    if ((tmp as FrmTargetFor12In1).DIndex == this.mintIDIndex && (tmp as FrmTargetFor12In1).Type == 0)
                    {
                        frm = tmp;
                        // Setting TopMost true and then false brings the found window in front of
                        // others without leaving it pinned on top.
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;

                        IsOpen = false;
                        break;
                    }
                }
            }
            if (IsOpen)
            {
                FrmTargetFor12In1 fTarget = new FrmTargetFor12In1(this.myDevName, this.mySensor, this.SelectedRow, this.MyintDeviceType, 0);
                fTarget.Show();
            }
        }

        /// <summary>
        /// Same as btnTure_Click, but finds or opens the FrmTargetFor12In1 window of type 1.
        /// </summary>
        private void btnFalse_Click(object sender, EventArgs e)
        {
            Form frm = null;
            bool IsOpen = true;
            foreach (Form tmp in Application.OpenForms)
            {
                if (tmp.Name == "FrmTargetFor12In1")
                {
                    if ((tmp as FrmTargetFor12In1).DIndex == this.mintIDIndex && (tmp as FrmTargetFor12In1).Type == 1)
                    {
                        frm = tmp;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;

                        IsOpen = false;
                        break;
                    }
                }
            }
            if (IsOpen)
            {
                FrmTargetFor12In1 fTarget = new FrmTargetFor12In1(this.myDevName, this.mySensor, this.SelectedRow, this.MyintDeviceType, 1);
                fTarget.Show();
            }
        }

        /// <summary>
        /// 温度最小值修改
        /// </summary>
        private void cbTemp1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the upper temperature bound in cbTemp2 at or above the lower bound in cbTemp1,
            // then stores both with an offset of 40, so -20 is stored as 20 and 35 as 75.
            try
            {
                // If cbTemp2 is below cbTemp1, cbTemp2 takes cbTemp1's index, which assumes both
                // boxes list the same values in the same order.
                if (cbTemp1.SelectedIndex >= 0 && cbTemp2.SelectedIndex >= 0)
                {
                    int h = Convert.ToInt32(cbTemp1.Text);
                    int l = Convert.ToInt32(cbTemp2.Text);
                    if (l < h)
                        cbTemp2.SelectedIndex = cbTemp1.SelectedIndex;
                }
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }

                // Both texts are read again here so that any correction of cbTemp2 above is what
                // gets stored.
                int l_temp1 = Convert.ToInt32(cbTemp1.Text);
                int h_temp2 = Convert.ToInt32(cbTemp2.Text);
                // Values below -40 or above 215 make Convert.ToByte throw and the catch drops the
                // write.
                mySensor.logic[this.SelectedRow].Paramters[0] = Convert.ToByte(l_temp1 + 40);
                mySensor.logic[this.SelectedRow].Paramters[1] = Convert.ToByte(h_temp2 + 40);
            }
            catch { }
        }

        /// <summary>
        /// Keeps the upper brightness NumBr2 at or above the lower NumBr1, then stores each as four
        /// big-endian bytes.
        /// </summary>
        private void NumBr1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                long l = Convert.ToInt64(NumBr1.Value);
                long h = Convert.ToInt64(NumBr2.Value);
                if (h < l)
                    NumBr2.Value = NumBr1.Value;
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                // The lower value is turned into hex and widened to eight characters before
                // splitting, so 1000 gives 3E8, then 000003E8, and stores 0x00, 0x00, 0x03, 0xE8
                // in Paramters[2] to Paramters[5].
                string tmp = l.ToString("X2");
                tmp = GlobalClass.AddLeftZero(tmp, 8);
                mySensor.logic[this.SelectedRow].Paramters[2] = Convert.ToByte(tmp.Substring(0, 2), 16);
                mySensor.logic[this.SelectedRow].Paramters[3] = Convert.ToByte(tmp.Substring(2, 2), 16);
                mySensor.logic[this.SelectedRow].Paramters[4] = Convert.ToByte(tmp.Substring(4, 2), 16);
                mySensor.logic[this.SelectedRow].Paramters[5] = Convert.ToByte(tmp.Substring(6, 2), 16);

                // The upper value goes through the same steps into Paramters[6] to Paramters[9].
                tmp = h.ToString("X2");
                tmp = GlobalClass.AddLeftZero(tmp, 8);
                mySensor.logic[this.SelectedRow].Paramters[6] = Convert.ToByte(tmp.Substring(0, 2), 16);
                mySensor.logic[this.SelectedRow].Paramters[7] = Convert.ToByte(tmp.Substring(2, 2), 16);
                mySensor.logic[this.SelectedRow].Paramters[8] = Convert.ToByte(tmp.Substring(4, 2), 16);
                mySensor.logic[this.SelectedRow].Paramters[9] = Convert.ToByte(tmp.Substring(6, 2), 16);
            }
            catch { }
        }

        private void numHumidity1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int l = Convert.ToInt32(numHumidity1.Value);
                int h = Convert.ToInt32(numHumidity2.Value);
                // Keeps the upper humidity limit at or above the lower one, and stores the lifted h.
                if (h < l)
                    numHumidity2.Value = numHumidity1.Value;
                h = Convert.ToInt32(numHumidity2.Value);
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                // Humidity values are stored as plain bytes, the lower in Paramters[10] and the
                // upper in Paramters[11].
                mySensor.logic[this.SelectedRow].Paramters[10] = Convert.ToByte(l);
                mySensor.logic[this.SelectedRow].Paramters[11] = Convert.ToByte(h);
            }
            catch { }
        }

        /// <summary>
        /// 风速
        /// </summary>
        private void txtWind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters wind-speed keystrokes and clamps the integer part of the current text to
            // 600; backspace skips every check.
            string allowedChars = ".1234567890";

            if (e.KeyChar != '\b')
            {
                #region 1、检查小数点
                // These checks look at the text before the pressed key is added, so the 600 cap
                // acts on the text already there.
                string strTxt = (sender as TextBox).Text;
                int i = 0;   //数据转换，可能需要在下面对整数位进行约束
                if (strTxt.Contains("."))
                {
                    // A second decimal point is refused once the text already contains one.
                    if (e.KeyChar.ToString() == ".")
                        e.Handled = true;

                    string str = (strTxt.Split('.'))[0].ToString();
                    if (str != "")
                    {
                        i = Convert.ToInt32(str); //数据转换，可能需要在下面对整数位进行约束
                        // An integer part above 600 is replaced by 600 and the decimals are kept,
                        // so 750.5 becomes 600.5.
                        if (i > 600)  //整数最大值控制
                        {
                            (sender as TextBox).Text = "600." + (strTxt.Split('.'))[1].ToString();
                            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
                        }
                    }
                    else
                    {  //整数没有数字时，将点（.）前补0
                        // Text that starts with a point gains a leading 0, as .5 becomes 0.5,
                        // unless the caret sits at the very start.
                        if ((sender as TextBox).SelectionStart != 0)
                        {
                            (sender as TextBox).Text = "0." + (strTxt.Split('.'))[1].ToString();
                            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
                        }
                    }
                }
                else
                {
                    if (strTxt != "")
                    {
                        i = Convert.ToInt32(strTxt); //数据转换，可能需要在下面对整数位进行约束
                        if (i > 600) //整数最大值控制
                        {
                            (sender as TextBox).Text = "600";
                            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
                        }
                    }
                }
                #endregion

                #region 2、检查允许的字符
                // Any key other than a digit or a point is refused, even after the corrections
                // above.
                if (allowedChars.IndexOf(e.KeyChar.ToString()) < 0)
                {
                    e.Handled = true;
                    return;
                }
                #endregion
            }
        }

        /// <summary>
        /// Turns the wind text into a value in hundredths and stores it as a high and low byte.
        /// </summary>
        private void txtWind_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                string tmp = txtWind.Text;
                // A comma is accepted as the decimal mark and treated as a point.
                tmp = tmp.Replace(",", ".");
                string i = "0";
                string j = "0";
                int val = 0;
                // Text without a point is converted as it stands, with no scaling.
                if (tmp.Contains("."))
                {
                    i = (tmp.Split('.'))[0].ToString();
                    j = (tmp.Split('.'))[1].ToString();
                    // The decimals are padded on the right to two places, so 2.5 gives 2 and 50,
                    // which join to 250, and 12.34 gives 1234.
                    j = GlobalClass.AddRightZero(j, 2);
                    tmp = i + j;
                    val = Convert.ToInt32(tmp);
                }
                else
                {
                    val = Convert.ToInt32(tmp);
                }
                // The value is split big-endian: 1234 stores 4 in Paramters[23] and 210 in
                // Paramters[24]; above 65535 the high byte overflows and the catch drops the
                // write.
                mySensor.logic[this.SelectedRow].Paramters[23] = Convert.ToByte(val / 256);
                mySensor.logic[this.SelectedRow].Paramters[24] = Convert.ToByte(val % 256);
            }
            catch { }
        }

        /// <summary>
        /// Copies the UV1 remark, auto-off flag and off time from the controls into the selected
        /// row's UV1; if UV1 is null the first assignment throws and the catch discards the edit.
        /// </summary>
        private void txtUVRemark1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                mySensor.logic[this.SelectedRow].UV1.UvRemark = txtUVRemark1.Text;
                mySensor.logic[this.SelectedRow].UV1.AutoOff = chbAuto1.Checked;
                if (txtUVAuto1.Text.Length > 0)
                    mySensor.logic[this.SelectedRow].UV1.OffTime = Convert.ToInt32(txtUVAuto1.Text);
            }
            catch { }
        }

        /// <summary>
        /// When focus leaves the UV1 remark in frmReadMe mode, sends the UV1 remark and auto-off
        /// settings to the device with command 0x160C.
        /// </summary>
        private void txtUVRemark1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == CsConst.FrmMode.frmReadMe)
                {
                    if (isRead) { return; }
                    Cursor.Current = Cursors.WaitCursor;
                    txtUVAuto1.Text = HDLPF.IsNumStringMode(txtUVAuto1.Text, 1, 3600);
                    // Payload layout: byte 0 is the UV ID, bytes 1 to 20 the remark, byte 21 the
                    // auto-off flag and bytes 22 and 23 the off time.
                    byte[] bytSend = new byte[24];
                    bytSend[0] = Convert.ToByte(txtUVID1.Text);
                    byte[] bytData = HDLUDP.StringToByte(txtUVRemark1.Text);
                    // The remark bytes are cut to 20; a shorter remark leaves the remaining bytes
                    // at zero.
                    if (!(bytData.Length > 20))
                        Array.Copy(bytData, 0, bytSend, 1, bytData.Length);
                    else
                        Array.Copy(bytData, 0, bytSend, 1, 20);
                    if (chbAuto1.Checked)
                        bytSend[21] = 1;
                    int off = Convert.ToInt32(txtUVAuto1.Text);
                    // The off time goes out big-endian, so 300 is sent as 1 and 44.
                    bytSend[22] = Convert.ToByte(off / 256);
                    bytSend[23] = Convert.ToByte(off % 256);
                    if (CsConst.mySends.AddBufToSndList(bytSend, 0x160C, this.SubNetID, this.DevID, false, false, true, false, this.mySensor.DevicestrIP))
                    {//成功,通讯信息
                    }
                }
            }
            catch { }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Stores the comparison index of both UV conditions, so a call to this handler alone also
        /// saves UV2's selection.
        /// </summary>
        private void cbUV1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }

                // A box with no selection (index -1) leaves its stored condition as it was.
                if (cbUV1.SelectedIndex >= 0)
                    mySensor.logic[this.SelectedRow].UV1.UVCondition = Convert.ToByte(cbUV1.SelectedIndex);
                if (cbUV2.SelectedIndex >= 0)
                    mySensor.logic[this.SelectedRow].UV2.UVCondition = Convert.ToByte(cbUV2.SelectedIndex);
            }
            catch { }
        }

        /// <summary>
        /// Same as txtUVRemark1_Leave, but for UV2's ID, remark and auto-off fields.
        /// </summary>
        private void txtUVRemark2_Leave(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == CsConst.FrmMode.frmReadMe)
                {
                    if (isRead) { return; }
                    Cursor.Current = Cursors.WaitCursor;
                    txtUVAuto2.Text = HDLPF.IsNumStringMode(txtUVAuto2.Text, 1, 3600);
                    byte[] bytSend = new byte[24];
                    bytSend[0] = Convert.ToByte(txtUVID2.Text);
                    byte[] bytData = HDLUDP.StringToByte(txtUVRemark2.Text);
                    if (!(bytData.Length > 20))
                        Array.Copy(bytData, 0, bytSend, 1, bytData.Length);
                    else
                        Array.Copy(bytData, 0, bytSend, 1, 20);
                    if (chbAuto2.Checked)
                        bytSend[21] = 1;
                    int off = Convert.ToInt32(txtUVAuto2.Text);
                    bytSend[22] = Convert.ToByte(off / 256);
                    bytSend[23] = Convert.ToByte(off % 256);
                    if (CsConst.mySends.AddBufToSndList(bytSend, 0x160C, this.SubNetID, this.DevID, false, false, true, false, this.mySensor.DevicestrIP))
                    {//成功,通讯信息
                    }
                }
            }
            catch { }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same as txtUVRemark1_TextChanged, but copies into the selected row's UV2.
        /// </summary>
        private void txtUVRemark2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                mySensor.logic[this.SelectedRow].UV2.UvRemark = txtUVRemark2.Text;
                mySensor.logic[this.SelectedRow].UV2.AutoOff = chbAuto2.Checked;
                if (txtUVAuto2.Text.Length > 0)
                    mySensor.logic[this.SelectedRow].UV2.OffTime = Convert.ToInt32(txtUVAuto2.Text);
            }
            catch { }
        }

        private void cbLogicNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                // The index is stored plus one, so the first item in the list is stored as 1.
                mySensor.logic[this.SelectedRow].Paramters[19] = Convert.ToByte(cbLogicNum.SelectedIndex + 1);
            }
            catch { }
        }

        private void cbLogicStatu_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                mySensor.logic[this.SelectedRow].Paramters[20] = Convert.ToByte(cbLogicStatu.SelectedIndex);
            }
            catch { }
        }

        /// <summary>
        /// Stores both the true and false delay times of the selected row each time either text
        /// changes; text that is not a whole number throws and the catch drops the rest of the
        /// write.
        /// </summary>
        private void truetime_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.isRead) { return; }

                if (!(dgvLogic.RowCount > 0)) { return; }
                if (dgvLogic.CurrentRow.Index < 0) { return; }
                mySensor.logic[this.SelectedRow].DelayTimeT = Convert.ToInt32(truetime.UserControlText);
                mySensor.logic[this.SelectedRow].DelayTimeF = Convert.ToInt32(falsetime.UserControlText);
            }
            catch { }
        }

        /// <summary>
        /// When the logic tab is shown, replays each condition handler to copy every visible value
        /// into the selected row, then calls tslRead_Click(1) on any tab.
        /// </summary>
        private void btnSave3_Click(object sender, EventArgs e)
        {
            // The handlers here ignore sender and e or use only sender, which is why they can be
            // called with the checkboxes or with null arguments.
            if (tab12in1.SelectedTab == tabPage4)
            {
                //温度
                chbTemp_CheckedChanged(chbTemp, null);
                //光照
                chbTemp_CheckedChanged(chbBrightness, null);
                //湿度
                chbTemp_CheckedChanged(chbHumidity, null);
                //雨感
                chbTemp_CheckedChanged(chbRain, null);
                //风速
                chbTemp_CheckedChanged(chbWind, null);
                //UV1
                chbTemp_CheckedChanged(chbUV1, null);
                //UV2
                chbTemp_CheckedChanged(chbUV2, null);
                //逻辑
                chbTemp_CheckedChanged(chbLogic, null);

                //温度
                cbTemp1_SelectedIndexChanged(null, null);
                //光照
                NumBr1_ValueChanged(null, null);
                //湿度
                numHumidity1_ValueChanged(null, null);
                //风速
                txtWind_TextChanged(null, null);
                //UV1
                cbUV1_SelectedIndexChanged(null, null);
                //逻辑
                cbLogicNum_SelectedIndexChanged(null, null);
                cbLogicStatu_SelectedIndexChanged(null, null);
                truetime_TextChanged(null, null);
                rbOr_CheckedChanged(null, null);
            }

            // This call is made whether or not the logic tab was selected.
            this.tslRead_Click(1);
        }
    }
}
