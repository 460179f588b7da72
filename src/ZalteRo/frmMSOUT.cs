/*
 * Handles the events of a Windows Forms editor for one sensor device's settings: logic rows in
 * dgvLogic, alarm rows in dgvAlarm, sensor thresholds, a universal switch record and a test on/off
 * control. Edits are written into fields of mySensor, and most of those writes are skipped while
 * isRead is true. In edit mode (CsConst.MyEditMode equal to 1), several handlers send a byte
 * buffer through CsConst.mySends.AddBufToSndList and, when it returns true, read fixed offsets of
 * CsConst.myReceiveTmp.myRevBuf. A click in dgvLogic sets SelectedRow, which ties the relation,
 * humidity, wave and target editors to that logic row.
 */
using System; 
using System.ComponentModel; 
using System.Linq;
using System.Windows.Forms; 
using ZalteRo;

namespace ZalteRo
{
    public partial class frmMSOUT : Form
    {
        #region Author

        /***********************************************
        * Function name:txtUVRemark1_Leave
        * Description:UV1 leave
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void txtUVRemark1_Leave(object sender, EventArgs e)
        {
            // Builds a 24-byte universal switch record from the UV1 boxes and sends it with
            // command 0x160C when the remark box loses focus. Byte 0 is the switch ID, bytes 1 to
            // 20 the remark, byte 21 the auto flag and bytes 22 and 23 the auto time, high byte
            // first. A failed conversion, such as a non-numeric ID, ends in the empty catch and
            // nothing is sent.
            try
            {
                // Outside edit mode 1 nothing is sent, and the cursor is untouched because this
                // return comes before WaitCursor is set.
                if (CsConst.MyEditMode != 1) return; 
                Cursor.Current = Cursors.WaitCursor; 
                // The auto time text goes through HDLPF.IsNumStringMode with the bounds 1 and 3600
                // and is written back, so the box shows the value that goes into bytes 22 and 23.
                txtUVAuto1.Text = HDLPF.IsNumStringMode(txtUVAuto1.Text, 1, 3600); 
                byte[] arrbuf = new byte[24];
                arrbuf[0] = Convert.ToByte(txtUVID1.Text);
                // A remark longer than 20 bytes is cut to its first 20. A shorter one leaves the
                // rest of bytes 1 to 20 at zero, since new arrays start zeroed.
                byte[] arrtemp = HDLUDP.StringToByte(txtUVRemark1.Text);
                if (arrtemp.Length > 20)
                    Array.Copy(arrtemp, 0, arrbuf, 1, 20);
                else
                    Array.Copy(arrtemp, 0, arrbuf, 1, arrtemp.Length); 
                if (checkAuto1.Checked) 
                    arrbuf[21] = 1;
                int intvalue = Convert.ToInt32(txtUVAuto1.Text);
                // The value is split high byte first: 3600 gives 3600 / 256 = 14 and 3600 % 256 =
                // 16.
                arrbuf[22] = Convert.ToByte(intvalue / 256);
                arrbuf[23] = Convert.ToByte(intvalue % 256); 
                // The send result is not acted on, so the controls stay as they are whether or not
                // it succeeds.
                if (CsConst.mySends.AddBufToSndList(arrbuf, 0x160C, SubNetID, DevID, false, false, true, false, mySensor.DevicestrIP))
                { 
                }
            }
            catch
            { 
            }
            // Every path that set the wait cursor reaches this line, including a caught exception.
            Cursor.Current = Cursors.Default;
        }

        /***********************************************
        * Function name:rbOr_CheckedChanged
        * Description:or change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void rbOr_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the relation of the logic row held in SelectedRow: 0 for Or and 1 for And. If
            // neither button is checked, the stored value is left unchanged.
            try
            {
                // While isRead is true, radio button changes are not written back into mySensor.
                if (isRead == true) return; 
                if (dgvLogic.RowCount < 0) return; 
                if (dgvLogic.CurrentRow.Index < 0) return; 
                if (rbOr.Checked == true)
                    mySensor.logic[SelectedRow].bytRelation = 0;
                else if (rbAnd.Checked == true)
                    mySensor.logic[SelectedRow].bytRelation = 1; 
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:btn1_Click
        * Description:Switch on/off
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void btn1_Click(object sender, EventArgs e)
        {
            // Sends command 0x1622 with a 16-byte buffer whose contents depend on the button's
            // Tag. Tag 1 carries the checkbox and slider values. Tag 0 carries only 20 in byte 10.
            // After a successful send, the state label is updated, and for Tag 0 the controls are
            // reset as well.
            try
            {
                if (CsConst.MyEditMode != 1) return; 
                Cursor.Current = Cursors.WaitCursor; 
                (sender as Button).Enabled = false; 
                // The Tag is converted to an int. A Tag that does not convert throws, and the code
                // after the catch still re-enables the button.
                int btntype = Convert.ToInt32((sender as Button).Tag);
                byte[] arrbuf = new byte[16]; 
                if (btntype == 1)
                {
                    // Byte 0 is 1 in the on case, bytes 1 to 4 hold one flag each for chb0 to
                    // chb3, and bytes 5 and 6 stay zero.
                    arrbuf[0] = 1;
                    if (chb0.Checked)
                        arrbuf[1] = 1;
                    if (chb1.Checked)
                        arrbuf[2] = 1;
                    if (chb2.Checked)
                        arrbuf[3] = 1;
                    if (chb3.Checked)
                        arrbuf[4] = 1;
                    arrbuf[7] = Convert.ToByte(sb0.Value);
                    // sb1 is split high byte first into bytes 8 and 9, so 1000 Lux gives 3 and
                    // 232.
                    int intvalue = Convert.ToInt32(sb1.Value);
                    arrbuf[8] = Convert.ToByte(intvalue / 256);
                    arrbuf[9] = Convert.ToByte(intvalue % 256);
                    arrbuf[10] = Convert.ToByte(sb2.Value);
                    arrbuf[11] = Convert.ToByte(sb3.Value); 
                }
                else if (btntype == 0)
                {
                    // Only byte 10 is set, which is the same buffer that frm7in1_FormClosing
                    // sends.
                    arrbuf[10] = 20; 
                }
                if (CsConst.mySends.AddBufToSndList(arrbuf, 0x1622, SubNetID, DevID, false, true, true, false, mySensor.DevicestrIP))
                {
                    // The label and controls change only when AddBufToSndList returns true.
                    if (btntype == 1)
                    {
                        lbState.Text = CsConst.mstrINIDefault.IniReadValue("public", "99619", "");//1 on 
                    }
                    else
                    { 
                        lbState.Text = CsConst.mstrINIDefault.IniReadValue("public", "99618", "");//0 off
                        // The reset mirrors the Tag 0 buffer: the flags are cleared, sb2 (the byte
                        // 10 slider) is set to 20, and the other sliders are set to 0.
                        chb0.Checked = false;
                        chb1.Checked = false;
                        chb2.Checked = false;
                        chb3.Checked = false;
                        sb0.Value = 0;
                        sb2.Value = 20;
                        sb1.Value = 0;
                        sb3.Value = 0;
                    } 
                }
            }
            catch
            {
            }
            // This runs after the catch as well, so the button is re-enabled even when a
            // conversion or the send throws.
            Cursor.Current = Cursors.Default;
            (sender as Button).Enabled = true;
        }

        /***********************************************
        * Function name:sb1_ValueChanged
        * Description:Lux change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void sb1_ValueChanged(object sender, EventArgs e)
        {
            // Only the label changes here; btn1_Click reads sb1 itself when the button is clicked.
            lb1.Text = sb1.Value.ToString() + "Lux";
        }

        /***********************************************
        * Function name:dgvLogic_CellClick
        * Description:logic cell cilck
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void dgvLogic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Places the enable and recovery combo boxes over the clicked cell and sets
            // SelectedRow. In edit mode it then reads the row's logic from the device with command
            // 0x160E before showing it through DisplaySomeLogicInformation. The form is kept
            // topmost meanwhile and released at the end.
            try
            {
                this.TopMost = true;
                // setAllVisible(false) runs before addcontrols, so the Visible checks below depend
                // on what addcontrols shows for columns 2 and 3.
                setAllVisible(false);
                if (e.ColumnIndex == 2)
                    RENVETOSysPF.addcontrols(2, e.RowIndex, cbLogicEnable, this.dgvLogic);
                if (e.ColumnIndex == 3)
                    RENVETOSysPF.addcontrols(3, e.RowIndex, cbRecovery, this.dgvLogic);
                // Both cell texts are read on every click. A null cell value throws here, and the
                // catch skips the rest, including the device read.
                string strvalue = dgvLogic[2, e.RowIndex].Value.ToString();
                string strvalue1 = dgvLogic[3, e.RowIndex].Value.ToString(); 
                if (cbLogicEnable.Visible == true && cbLogicEnable.Items.Count > 0)
                {
                    // A text missing from the list falls back to the first item, so the combo box
                    // only shows values it offers.
                    if (!cbLogicEnable.Items.Contains(strvalue))
                        cbLogicEnable.SelectedIndex = 0;
                    else
                        cbLogicEnable.Text = strvalue;
                } 
                if (cbRecovery.Visible == true && cbRecovery.Items.Count > 0)
                {
                    if (!cbRecovery.Items.Contains(strvalue1))
                        cbRecovery.SelectedIndex = 0;
                    else
                        cbRecovery.Text = strvalue1; 
                }
                //2.Save last selected row,get the logic from  the row  
                SelectedRow = e.RowIndex; 
                if (CsConst.MyEditMode == 1)
                {
                    SensorLogic slog = mySensor.logic[e.RowIndex];
                    // The request carries one byte: the logic number taken from column 0 of the
                    // clicked row, not the row index.
                    byte[] arrbuf = new byte[]{ Convert.ToByte(dgvLogic[0, e.RowIndex].Value.ToString()) };
                    // When the send returns true, the row is filled from fixed offsets of the
                    // receive buffer. The relation is at 27, the sensor mask at 28 and 29, the
                    // delays at 30 to 33, and the parameters at 34 to 48 and 53 to 55. The two
                    // universal switches are at 49 to 52.
                    if (CsConst.mySends.AddBufToSndList(arrbuf, 0x160E, SubNetID, DevID, false, true, true, false, mySensor.DevicestrIP))
                    {
                        //relation
                        slog.bytRelation = CsConst.myReceiveTmp.myRevBuf[27]; 
                        // New arrays replace the old ones, so values from an earlier read of this
                        // row do not carry over. EnableSensors entries 9 to 14 and Paramters 18
                        // and 19 stay zero.
                        slog.EnableSensors = new byte[15];
                        slog.Paramters = new byte[20]; 
                        // The mask is high byte first, and 0xFFFF is read as no sensors. For
                        // example, bytes 0x01 and 0x05 give 261, binary 1 0000 0101, which enables
                        // sensors 0, 2 and 8.
                        int allvalue0 = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                        if (allvalue0 == 0xffff) allvalue0 = 0; 
                        // Only bits 0 to 8 are decoded, covering nine sensors.
                        for (byte i = 0; i <= 8; i++)
                        {
                            slog.EnableSensors[i] = Convert.ToByte((allvalue0 & (1 << i)) == (1 << i));
                        } 
                        slog.DelayTimeT = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                        slog.DelayTimeF = CsConst.myReceiveTmp.myRevBuf[32] * 256 + CsConst.myReceiveTmp.myRevBuf[33];
                        // A delay of 0xFFFF is read as 0, the same rule as for the mask.
                        if (slog.DelayTimeT == 0xffff) slog.DelayTimeT = 0;
                        if (slog.DelayTimeF == 0xffff) slog.DelayTimeF = 0; 
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 34, slog.Paramters, 0, 15); 
                        slog.UV1 = new UniversalSwitchSet();
                        // Each universal switch ID goes through HDLPF.IsNumStringMode with the
                        // bounds 201 and 248 before conversion.
                        slog.UV1.id = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[49].ToString(), 201, 248));
                        slog.UV1.condition = CsConst.myReceiveTmp.myRevBuf[50];
                        slog.UV2 = new UniversalSwitchSet();
                        slog.UV2.id = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[51].ToString(), 201, 248));
                        // The two IDs are kept apart: if both read 210, UV2 becomes 211.
                        if (slog.UV2.id == slog.UV1.id) slog.UV2.id = Convert.ToByte(slog.UV1.id + 1);
                        slog.UV2.condition = CsConst.myReceiveTmp.myRevBuf[52];
                        // Bytes 53 to 55 fill Paramters 15 to 17. Index 17 is the same byte that
                        // cbWave_SelectedIndexChanged writes.
                        slog.Paramters[15] = CsConst.myReceiveTmp.myRevBuf[53];
                        slog.Paramters[16] = CsConst.myReceiveTmp.myRevBuf[54];
                        slog.Paramters[17] = CsConst.myReceiveTmp.myRevBuf[55]; 
                    }
                    else
                    {
                        // A failed read leaves the row's old logic in place, skips the display and
                        // releases TopMost before returning.
                        this.TopMost = false;
                        return;
                    }
                } 
                // This line is also reached outside edit mode, in which case the row is shown from
                // whatever mySensor already holds.
                DisplaySomeLogicInformation(e.RowIndex); 
            }
            catch
            {
            }
            // This runs after the catch too, so an exception during the read does not leave the
            // form topmost.
            this.TopMost = false;
        }

        /***********************************************
        * Function name:dgvLogic_CellValueChanged
        * Description:logic cell value change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void dgvLogic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the edited cell's value to the same column of every selected row. It then
            // stores the edited row's value into mySensor.logic: column 1 as the remark, and
            // columns 2 and 3 as the text's position in cbLogicEnable and cbRecovery.
            try
            {
                if (mySensor == null) return;
                if (mySensor.logic == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return; 
                if (dgvLogic.SelectedRows.Count == 0) return;
                if (isRead == true) return;
                // A cleared cell becomes an empty string so that the ToString calls below do not
                // throw.
                if (dgvLogic[e.ColumnIndex, e.RowIndex].Value == null) dgvLogic[e.ColumnIndex, e.RowIndex].Value = ""; 
                for (int i = 0; i < dgvLogic.SelectedRows.Count; i++)
                {
                    dgvLogic.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLogic[e.ColumnIndex, e.RowIndex].Value;
                } 
                string strvalue;
                if (e.ColumnIndex == 1)
                {
                    strvalue = dgvLogic[1, e.RowIndex].Value.ToString();
                    mySensor.logic[e.RowIndex].Remarklogic = dgvLogic[1, e.RowIndex].Value.ToString();
                    mySensor.logic[e.RowIndex].isSaveRemark = true;
                }
                else if (e.ColumnIndex == 2)
                {
                    strvalue = dgvLogic[2, e.RowIndex].Value.ToString();
                    // The stored value is the text's index in the combo box list. A text not in
                    // the list gives -1, which Convert.ToByte rejects, so the field keeps its old
                    // value.
                    mySensor.logic[e.RowIndex].Enabled = Convert.ToByte(cbLogicEnable.Items.IndexOf(strvalue));
                }
                else if (e.ColumnIndex == 3)
                {
                    strvalue = dgvLogic[3, e.RowIndex].Value.ToString();
                    mySensor.logic[e.RowIndex].bPowerOnFlag = Convert.ToByte(cbRecovery.Items.IndexOf(strvalue));
                } 
            }
            catch
            { 
            }
        }

        /***********************************************
        * Function name:dgvLogic_CurrentCellDirtyStateChanged
        * Description:current cell change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void dgvLogic_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Committing on every dirty change makes CellValueChanged fire as soon as a combo or
            // check cell changes, rather than when the cell loses focus.
            dgvLogic.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
         
        /***********************************************
        * Function name:frm7in1_FormClosing
        * Description:before form closing
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void frm7in1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // In edit mode, closing sends the same 16-byte 0x1622 buffer as the Tag 0 case of
            // btn1_Click, with byte 10 set to 20 and every other byte zero. The result is ignored
            // and any exception is swallowed, so the form still closes.
            try
            {
                if (CsConst.MyEditMode == 1)
                { 
                    //id 20 means don't set this control single
                    byte[] arrbuf = new byte[16];
                    arrbuf[10] = 20; 
                    CsConst.mySends.AddBufToSndList(arrbuf, 0x1622, SubNetID, DevID,  false, false, false, false, mySensor.DevicestrIP);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A tick sets the LED's or sensor's flag (the item index is its slot): 1 ticked, 0 not.
        /// </summary>
        private void checklistLED_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isRead) return;
            // e.NewValue is used because ItemCheck fires before the item's checked state changes.
            mySensor.ONLEDs[e.Index] = Convert.ToByte(e.NewValue == CheckState.Checked);
        }

        /// <summary>
        /// Follows the same rule as checklistLED_ItemCheck, but writes into mySensor.EnableSensors
        /// at the item's index.
        /// </summary>
        private void checklistSensor_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (isRead) return;
            mySensor.EnableSensors[e.Index] = Convert.ToByte(e.NewValue == CheckState.Checked);
        }

        /***********************************************
        * Function name:sbS1_ValueChanged
        * Description:temperature value change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void sbS1_ValueChanged(object sender, EventArgs e)
        {
            // The label is updated on every change, but mySensor is written only while isRead is
            // false.
            try
            {
                lbS1.Text = sbS1.Value.ToString() + " C";
                if (isRead == true) return;
                // Negative values are stored as 128 plus the magnitude, so -5 is stored as 133 and
                // 12 as 12. A result above 255 makes Convert.ToByte throw, and the old byte stays.
                if (sbS1.Value >= 0)
                    mySensor.ParamSensors[0] = Convert.ToByte(sbS1.Value);
                else
                    mySensor.ParamSensors[0] = Convert.ToByte(128 + System.Math.Abs(sbS1.Value));
            }
            catch
            { 
            }
        }

        /***********************************************
        * Function name:sbS2_ValueChanged
        * Description:lux value change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void sbS2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbS2.Text = sbS2.Value.ToString() + " Lux";
                if (isRead == true) return;
                // Uses the same sign encoding as sbS1_ValueChanged, into ParamSensors[1].
                if (sbS2.Value >= 0)
                    mySensor.ParamSensors[1] = Convert.ToByte(sbS2.Value);
                else
                    mySensor.ParamSensors[1] = Convert.ToByte(128 + System.Math.Abs(sbS2.Value));
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:sbS3_ValueChanged
        * Description:RH value change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void sbS3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbS3.Text = sbS3.Value.ToString() + " %RH";
                if (isRead == true) return;
                // Uses the same sign encoding as sbS1_ValueChanged, into ParamSensors[2].
                if (sbS3.Value >= 0)
                    mySensor.ParamSensors[2] = Convert.ToByte(sbS3.Value);
                else
                    mySensor.ParamSensors[2] = Convert.ToByte(128 + System.Math.Abs(sbS3.Value));
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:sbS4_ValueChanged
        * Description:Gas value change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void sbS4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbS4.Text = sbS4.Value.ToString() + " %";
                if (isRead == true) return;
                // Unlike the other sliders, there is no sign handling: a negative value throws in
                // Convert.ToByte and is not stored.
                mySensor.ParamSensors[13] = Convert.ToByte(sbS4.Value);
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:numHumidity1_ValueChanged
        * Description:RH1+RH2 values change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void numHumidity1_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the upper humidity bound at or above the lower one, then stores both into
            // Paramters 6 and 7 of the logic row in SelectedRow.
            try
            {
                int intvalue1 = Convert.ToInt32(numHumidity1.Value);
                int intvalue2 = Convert.ToInt32(numHumidity2.Value); 
                // If numHumidity1 is raised to 60 while numHumidity2 shows 50, numHumidity2 is set
                // to 60 too. This happens even while isRead is true, because this check comes
                // before the isRead return.
                if (intvalue2 < intvalue1) 
                    numHumidity2.Value = numHumidity1.Value; 
                if (isRead == true) return;
                if (!(dgvLogic.RowCount > 0)) return;
                if (dgvLogic.CurrentRow.Index < 0) return;
                // Both values are read again because numHumidity2 may have just been moved above.
                intvalue1 = Convert.ToInt32(numHumidity1.Value);
                mySensor.logic[SelectedRow].Paramters[6] = Convert.ToByte(intvalue1);
                // Paramters[7] is read from numHumidity2.
                intvalue2 = Convert.ToInt32(numHumidity2.Value);
                mySensor.logic[SelectedRow].Paramters[7] = Convert.ToByte(intvalue2);
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:cbWave_SelectedIndexChanged
        * Description:logic wave change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void cbWave_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead == true) return;
                if (!(dgvLogic.RowCount > 0)) return;
                if (dgvLogic.CurrentRow.Index < 0) return; 
                // The combo box's index, not its text, is stored in Paramters[17], the byte that
                // dgvLogic_CellClick fills from offset 55.
                mySensor.logic[SelectedRow].Paramters[17] = Convert.ToByte(cbWave.SelectedIndex);
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:sb3_ValueChanged
        * Description:logic ending value change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void sb3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Values other than 0 and 1 leave the label as it was.
                if (sb3.Value == 0)
                    lb3.Text = cbWave.Items[0].ToString();
                else if (sb3.Value == 1)
                    lb3.Text = cbWave.Items[1].ToString(); 
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:dgvAlarm_CurrentCellDirtyStateChanged
        * Description:alram current cell change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void dgvAlarm_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // As with dgvLogic, committing at once makes dgvAlarm_CellValueChanged run on each
            // change of a check or combo cell.
            dgvAlarm.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /***********************************************
        * Function name:dgvAlarm_CellValueChanged
        * Description:alram cell value change
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void dgvAlarm_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Copies the edited alarm cell to the same column of every selected row, then updates
            // mySensor.alramSetting for the edited row. Column 1 is the enable flag, and columns 2
            // and 3 are the on and off values.
            try
            {
                if (isRead) return;
                if (mySensor == null) return;
                if (mySensor.alramSetting == null || mySensor.alramSetting.Count == 0) return;
                if (e.RowIndex == -1) return;
                if (e.ColumnIndex == -1) return;
                if (dgvAlarm[e.ColumnIndex, e.RowIndex].Value == null) dgvAlarm[e.ColumnIndex, e.RowIndex].Value = "";
                for (int i = 0; i < dgvAlarm.SelectedRows.Count; i++)
                {
                    dgvAlarm.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvAlarm[e.ColumnIndex, e.RowIndex].Value;
                };
                string strvalue;
                switch (e.ColumnIndex)
                {
                    case 1:
                        // The comparison is made on the lowercased text, so "True" and "true" both
                        // enable. Anything else, including the empty string set above, disables.
                        if (dgvAlarm[1, e.RowIndex].Value.ToString().ToLower() == "true")
                        {
                            mySensor.alramSetting[e.RowIndex].bEnable = true;
                        }
                        else
                        {
                            mySensor.alramSetting[e.RowIndex].bEnable = false;
                        }
                        break;
                    case 2:
                        strvalue = dgvAlarm[2, e.RowIndex].Value.ToString();
                        // The text goes through HDLPF.IsNumStringMode with the bounds 0 and 100
                        // before Convert.ToByte.
                        mySensor.alramSetting[e.RowIndex].iOnVoltage = Convert.ToByte(HDLPF.IsNumStringMode(strvalue, 0, 100));
                        break;
                    case 3:
                        strvalue = dgvAlarm[3, e.RowIndex].Value.ToString();
                        mySensor.alramSetting[e.RowIndex].iOffVoltage = Convert.ToByte(HDLPF.IsNumStringMode(strvalue, 0, 100));
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
        }

        /***********************************************
        * Function name:dgvAlarm_CellContentClick
        * Description:alram cell click
        * Parameter:(sender:sender object)(e:event parameter)
        * Return:none
        ***********************************************/
        private void dgvAlarm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // For columns 4 and 5, a value is read from the device into column 2 or 3 of the
            // clicked row in two exchanges. Column 6 opens frmCmdSetup for the first selected row.
            try
            {
                //1.Read
                if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        byte[] arrbuf = new byte[] { Convert.ToByte(e.RowIndex) };
                        // The first exchange sends the row index with command 0x1364. The fourth
                        // flag is true only for device types listed in
                        // CsConst.minAllWirelessDeviceType.
                        if (CsConst.mySends.AddBufToSndList(arrbuf, 0x1364, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                        {
                            // Byte 26 must be 1 for the second exchange to run. Any other value
                            // shows the message from INI key 99503 and stops.
                            if (CsConst.myReceiveTmp.myRevBuf[26] != 1)
                            {
                                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99503", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                Cursor.Current = Cursors.Default;
                                return;   
                            } 
                        }
                        else
                        { 
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                    }
                }
                // This runs only after the first block passed. Outside edit mode both blocks are
                // skipped, and a click on column 4 or 5 does nothing.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        byte[] arrbuf = new byte[] { Convert.ToByte(e.RowIndex) }; 
                        if (CsConst.mySends.AddBufToSndList(arrbuf, 0x136C, SubNetID, DevID, false, true, true, false, mySensor.DevicestrIP))
                        {
                            if (e.ColumnIndex == 4)
                            {
                                // Setting the cell raises dgvAlarm_CellValueChanged, which stores
                                // the value in iOnVoltage (or iOffVoltage for column 3) unless
                                // isRead is set.
                                dgvAlarm[2, e.RowIndex].Value = CsConst.myReceiveTmp.myRevBuf[26].ToString();
                            }
                            else if (e.ColumnIndex == 5)
                            {
                                dgvAlarm[3, e.RowIndex].Value = CsConst.myReceiveTmp.myRevBuf[26].ToString();
                            }
                        }
                    }
                }
                //3.Cmd
                else if (e.ColumnIndex == 6)
                {
                    // Byte 0 holds the first selected row's index and byte 1 is set to 1. With no
                    // selection, all four bytes stay 0.
                    byte[] arrtemp = new byte[4];
                    if (dgvAlarm.SelectedRows != null && dgvAlarm.SelectedRows.Count > 0)
                    {
                        arrtemp[0] = (byte)dgvAlarm.SelectedRows[0].Index;
                        arrtemp[1] = 1;
                    }
                    frmCmdSetup f = new frmCmdSetup(mySensor, myDevName, MyintDeviceType, arrtemp, mintIDIndex);
                    // ShowDialog blocks until frmCmdSetup is closed.
                    f.ShowDialog();
                }
            }
            catch
            {
            }
            // Every branch reaches this line except the two early returns, which reset the cursor
            // themselves.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens a FrmTargetFor12In1 of Type 0 for SelectedRow. If one with the same mintIDIndex
        /// and Type 0 is already open, that form is brought to the front instead of a second being
        /// opened.
        /// </summary>
        private void btnTure_Click_1(object sender, EventArgs e)
        {
            Form frmExist = null;
            bool IsCanOpen = true;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "FrmTargetFor12In1")
                {
                    if ((frm as FrmTargetFor12In1).DIndex == mintIDIndex)
                    {
                        if ((frm as FrmTargetFor12In1).Type == 0)
                        {
                            frmExist = frm;
                            // TopMost is set and then cleared around Activate, so the window comes
                            // to the front without staying above other windows.
                            frmExist.TopMost = true;
                            frmExist.WindowState = FormWindowState.Normal;
                            frmExist.Activate();
                            frmExist.TopMost = false;
                            IsCanOpen = false;
                            break;
                        }
                    }
                }
            }
            if (IsCanOpen)
            {
                // The new form gets SelectedRow as it is now. A form found open above keeps the
                // row it was opened with.
                FrmTargetFor12In1 frm = new FrmTargetFor12In1(myDevName, mySensor, SelectedRow, MyintDeviceType, 0);
                frm.Show();
            }
        }

        /// <summary>
        /// Works the same as btnTure_Click_1 but with Type 1, so a Type 0 form and a Type 1 form
        /// can be open for the same device at once.
        /// </summary>
        private void btnFalse_Click(object sender, EventArgs e)
        {
            Form frmExist = null;
            bool IsCanOpen = true;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "FrmTargetFor12In1")
                {
                    if ((frm as FrmTargetFor12In1).DIndex == mintIDIndex)
                    {
                        if ((frm as FrmTargetFor12In1).Type == 1)
                        {
                            frmExist = frm;
                            frmExist.TopMost = true;
                            frmExist.WindowState = FormWindowState.Normal;
                            frmExist.Activate();
                            frmExist.TopMost = false;
                            IsCanOpen = false;
                            break;
                        }
                    }
                }
            }
            if (IsCanOpen)
            {
                FrmTargetFor12In1 frm = new FrmTargetFor12In1(myDevName, mySensor, SelectedRow, MyintDeviceType, 1);
                frm.Show();
            }
        }
        #endregion

        /// <summary>
        /// When disposing, releases the designer's components container and then lets Form release
        /// the rest. With disposing false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
