/*
 * Binds the logic-condition controls of the meter form to the condition being edited. Event
 * handlers read radio buttons, day boxes, numeric up-downs, combo boxes and text boxes. They clamp
 * or convert each entry and write it into fields of tempLogicCondition, or onto grid-row entries
 * of myLogicInfo and myLogicCondition. Most handlers change control enable state or text first and
 * then return early when isRead is set, so that while the flag is on, the controls react but the
 * stored condition is not overwritten. The save and refresh buttons pass 1 and 0 to tsbDown_Click.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmDigitalElectricMeter : Form
    {
        /// <summary>
        /// Turns the checked mode radio button (rb0 to rb9) into a number and sets which date,
        /// time, day and channel controls are enabled. It then stores the number in bytTime. The
        /// checks run in order, so if several buttons were checked, the highest index wins. If none
        /// is checked, rb stays 255, no enable block runs, and 255 is stored. Enabled controls per
        /// mode: cbEnd in 1 to 4; cbStart in 2 and 4; both hour boxes in 4, 5, 6 and 9, the end
        /// hour only in 3, the start hour only in 8; minute boxes likewise, except that 5 leaves
        /// them off and 7 turns both on; chkbA to chkbC in 4, 6, 7 and 9.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            int rb = 255;
            if (this.rb0.Checked) rb = 0;
            if (this.rb1.Checked) rb = 1;
            if (this.rb2.Checked) rb = 2;
            if (this.rb3.Checked) rb = 3;
            if (this.rb4.Checked) rb = 4;
            if (this.rb5.Checked) rb = 5;
            if (this.rb6.Checked) rb = 6;
            if (this.rb7.Checked) rb = 7;
            if (this.rb8.Checked) rb = 8;
            if (this.rb9.Checked) rb = 9;
            if (rb == 0)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = false;

                this.nudStartHourLogicFunction.Enabled = false;
                this.nudEndHourLogicFunction.Enabled = false;
                this.nudStartMinuteLogicFunction.Enabled = false;
                this.nudEndMinuteLogicFunction.Enabled = false;

                this.chkbA.Enabled = false;
                this.chkbB.Enabled = false;
                this.chkbC.Enabled = false;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 1)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = true;

                this.nudStartHourLogicFunction.Enabled = false;
                this.nudEndHourLogicFunction.Enabled = false;
                this.nudStartMinuteLogicFunction.Enabled = false;
                this.nudEndMinuteLogicFunction.Enabled = false;

                this.chkbA.Enabled = false;
                this.chkbB.Enabled = false;
                this.chkbC.Enabled = false;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 2)
            {
                this.cbStart.Enabled = true;
                this.cbEnd.Enabled = true;

                this.nudStartHourLogicFunction.Enabled = false;
                this.nudEndHourLogicFunction.Enabled = false;
                this.nudStartMinuteLogicFunction.Enabled = false;
                this.nudEndMinuteLogicFunction.Enabled = false;

                this.chkbA.Enabled = false;
                this.chkbB.Enabled = false;
                this.chkbC.Enabled = false;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 3)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = true;

                this.nudStartHourLogicFunction.Enabled = false;
                this.nudEndHourLogicFunction.Enabled = true;
                this.nudStartMinuteLogicFunction.Enabled = false;
                this.nudEndMinuteLogicFunction.Enabled = true;

                this.chkbA.Enabled = false;
                this.chkbB.Enabled = false;
                this.chkbC.Enabled = false;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 4)
            {
                this.cbStart.Enabled = true;
                this.cbEnd.Enabled = true;

                this.nudStartHourLogicFunction.Enabled = true;
                this.nudEndHourLogicFunction.Enabled = true;
                this.nudStartMinuteLogicFunction.Enabled = true;
                this.nudEndMinuteLogicFunction.Enabled = true;

                this.chkbA.Enabled = true;
                this.chkbB.Enabled = true;
                this.chkbC.Enabled = true;
                // The three channel text boxes are disabled in every mode; btnSavePage3_Click is
                // what enables them again, according to chkbA, chkbB and chkbC.
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 5)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = false;

                this.nudStartHourLogicFunction.Enabled = true;
                this.nudEndHourLogicFunction.Enabled = true;
                this.nudStartMinuteLogicFunction.Enabled = false;
                this.nudEndMinuteLogicFunction.Enabled = false;

                this.chkbA.Enabled = false;
                this.chkbB.Enabled = false;
                this.chkbC.Enabled = false;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 6)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = false;

                this.nudStartHourLogicFunction.Enabled = true;
                this.nudEndHourLogicFunction.Enabled = true;
                this.nudStartMinuteLogicFunction.Enabled = true;
                this.nudEndMinuteLogicFunction.Enabled = true;

                this.chkbA.Enabled = true;
                this.chkbB.Enabled = true;
                this.chkbC.Enabled = true;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 7)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = false;

                this.nudStartHourLogicFunction.Enabled = false;
                this.nudEndHourLogicFunction.Enabled = false;
                this.nudStartMinuteLogicFunction.Enabled = true;
                this.nudEndMinuteLogicFunction.Enabled = true;

                this.chkbA.Enabled = true;
                this.chkbB.Enabled = true;
                this.chkbC.Enabled = true;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 8)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = false;

                this.nudStartHourLogicFunction.Enabled = true;
                this.nudEndHourLogicFunction.Enabled = false;
                this.nudStartMinuteLogicFunction.Enabled = true;
                this.nudEndMinuteLogicFunction.Enabled = false;

                this.chkbA.Enabled = false;
                this.chkbB.Enabled = false;
                this.chkbC.Enabled = false;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }
            if (rb == 9)
            {
                this.cbStart.Enabled = false;
                this.cbEnd.Enabled = false;

                this.nudStartHourLogicFunction.Enabled = true;
                this.nudEndHourLogicFunction.Enabled = true;
                this.nudStartMinuteLogicFunction.Enabled = true;
                this.nudEndMinuteLogicFunction.Enabled = true;

                this.chkbA.Enabled = true;
                this.chkbB.Enabled = true;
                this.chkbC.Enabled = true;
                this.tbAChannel.Enabled = false;
                this.tbBChannel.Enabled = false;
                this.tbCChannel.Enabled = false;
            }

            // The enable states above are applied even while isRead is set; only the store into
            // the condition is skipped.
            if (isRead) return;

            // rb is 0 to 9, or 255, so Convert.ToByte cannot overflow here.
            tempLogicCondition.bytTime = Convert.ToByte(rb);
        }

        /// <summary>
        /// Checking chkb255 stores a week mask of 0 and clears all seven day boxes. Unchecking it
        /// changes nothing, because the branch runs only when Checked becomes true.
        /// </summary>
        private void chkb255_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;

            if (this.chkb255.Checked)
            {
                tempLogicCondition.bytWeek = 0;
                chkb0.Checked = chkb1.Checked = chkb2.Checked = chkb3.Checked = chkb4.Checked = chkb5.Checked = chkb6.Checked = false;
            }
        }

        private void chkbA_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Filters typed characters. Backspace (character code 8) always passes, and any other
        /// non-digit is marked Handled so the text box never inserts it.
        /// </summary>
        private void tbVstart1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar!=8)
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        //输入数值赋值到逻辑条件AU/AI
        private void tbAChannel_TextChanged(object sender, EventArgs e)
        {
            // Checks all three channel boxes on every call, not only the sender. Each box is
            // clamped to 65000; for example, typing 70000 rewrites the box to "65000". Assigning
            // Text raises that box's TextChanged again, and that second pass sees the clamped
            // value. A limit is stored only when the matching chkbA, chkbB or chkbC is checked.
            int i = 65000;
            if (tbAChannel.Text != null && tbAChannel.Text != "")
            {
                if (int.Parse(tbAChannel.Text) > i)
                {
                    tbAChannel.Text = i.ToString();
                }
                if (this.chkbA.Checked)
                {
                    // When isRead is set, this return also skips the clamping of the B and C boxes
                    // for this call.
                    if (isRead) return;
                    tempLogicCondition.LimitA = Convert.ToInt32(tbAChannel.Text);
                }
            }
            if (tbBChannel.Text != null && tbBChannel.Text != "")
            {
                if (int.Parse(tbBChannel.Text) > i)
                {
                    tbBChannel.Text = i.ToString();
                }
                if (this.chkbB.Checked)
                {
                    if (isRead) return;
                    tempLogicCondition.LimitB = Convert.ToInt32(tbBChannel.Text);
                }
            }
            if (tbCChannel.Text != null && tbCChannel.Text != "")
            {
                if (int.Parse(tbCChannel.Text) > i)
                {
                    tbCChannel.Text = i.ToString();
                }
                if (this.chkbC.Checked)
                {
                    if (isRead) return;
                    tempLogicCondition.LimitC = Convert.ToInt32(tbCChannel.Text);
                }
            }
        }

        //输入数值赋值到逻辑条件AV
        private void tbVstart1_TextChanged(object sender, EventArgs e)
        {
            // Clamps all six phase voltage boxes to 300 on each call and stores them into the A, B
            // and C start and end fields. For example, 350 in tbVend2 becomes "300" and intBV2 =
            // 300. An empty box is skipped and its field keeps the previous value.
            int i = 300;
            if (tbVstart1.Text != null && tbVstart1.Text != "")
            {
                if (int.Parse(tbVstart1.Text) > i)
                {
                    tbVstart1.Text = i.ToString();
                }
                // With isRead set, the method returns after the first non-empty box, so the later
                // boxes are not clamped in this call.
                if (isRead) return;
                tempLogicCondition.intAV1 = Convert.ToInt32(tbVstart1.Text);
            }
            if (tbVstart2.Text != null && tbVstart2.Text != "")
            {
                if (int.Parse(tbVstart2.Text) > i)
                {
                    tbVstart2.Text = i.ToString();
                }
                if (isRead) return;
                tempLogicCondition.intBV1 = Convert.ToInt32(tbVstart2.Text);
            }
            if (tbVstart3.Text != null && tbVstart3.Text != "")
            {
                if (int.Parse(tbVstart3.Text) > i)
                {
                    tbVstart3.Text = i.ToString();
                }
                if (isRead) return;
                tempLogicCondition.intCV1 = Convert.ToInt32(tbVstart3.Text);
            }
            if (tbVend1.Text != null && tbVend1.Text != "")
            {
                if (int.Parse(tbVend1.Text) > i)
                {
                    tbVend1.Text = i.ToString();
                }
                if (isRead) return;
                tempLogicCondition.intAV2 = Convert.ToInt32(tbVend1.Text);
            }
            if (tbVend2.Text != null && tbVend2.Text != "")
            {
                if (int.Parse(tbVend2.Text) > i)
                {
                    tbVend2.Text = i.ToString();
                }
                if (isRead) return;
                tempLogicCondition.intBV2 = Convert.ToInt32(tbVend2.Text);
            }
            if (tbVend3.Text != null && tbVend3.Text != "")
            {
                if (int.Parse(tbVend3.Text) > i)
                {
                    tbVend3.Text = i.ToString();
                }
                if (isRead) return;
                tempLogicCondition.intCV2 = Convert.ToInt32(tbVend3.Text);
            }
        }

        //输入数值赋值到逻辑条件：通用开关（设备有效）
        private void tbGeneralSwitch_TextChanged(object sender, EventArgs e)
        {
            // The upper bound of 254 keeps the value inside a byte, so Convert.ToByte below does
            // not overflow once the text is clamped.
            int i = 254;
            if (tbGeneralSwitch.Text != null && tbGeneralSwitch.Text != "")
            {
                if (int.Parse(tbGeneralSwitch.Text) > i)
                {
                    tbGeneralSwitch.Text = i.ToString();
                }
                if (isRead) return;
                tempLogicCondition.bytUVNo = Convert.ToByte(tbGeneralSwitch.Text);
            }
        }

        /// <summary>
        /// Opens FrmTargetFor12In1 as a non-modal window for the same device, object, logic number
        /// and device type. The last argument is 0 here and 1 in btnFalse_Click; that is the only
        /// difference between the two buttons.
        /// </summary>
        private void btnTure_Click(object sender, EventArgs e)
        {
            FrmTargetFor12In1 fm = new FrmTargetFor12In1(myDevName, oDigitalElectricMeter, iLogicNum, MyintDeviceType, 0);
            fm.Show();
        }

        private void btnFalse_Click(object sender, EventArgs e)
        {
            FrmTargetFor12In1 fm = new FrmTargetFor12In1(myDevName, oDigitalElectricMeter, iLogicNum, MyintDeviceType, 1);
            fm.Show();
        }

        /// <summary>
        /// Column 3 holds the enable flag and column 1 the remark. e.RowIndex is used directly as
        /// the index into myLogicInfo, so grid rows must stay in the same order as that list.
        /// Header rows have index -1 and are excluded. Any exception is swallowed; for example, a
        /// null Remark cell makes ToString throw, and that edit is dropped without a message.
        /// </summary>
        private void dgvLogic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 3 && e.RowIndex >= 0)
                {
                    tempLogicInfo = oDigitalElectricMeter.myLogicInfo[e.RowIndex];
                    // If the cell holds a Boolean, Convert.ToByte gives 1 for true and 0 for
                    // false.
                    tempLogicInfo.Enable = Convert.ToByte(this.dgvLogic[e.ColumnIndex, e.RowIndex].Value);
                    tempLogicInfo.isSave = true;
                }
                if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                {
                    tempLogicInfo = oDigitalElectricMeter.myLogicInfo[e.RowIndex];
                    tempLogicInfo.Remark = this.dgvLogic[e.ColumnIndex, e.RowIndex].Value.ToString();
                    tempLogicInfo.isSave = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Committing the edit as soon as a cell becomes dirty makes CellValueChanged fire at once.
        /// Without it, a check-box cell would only report its change after the user left the cell.
        /// </summary>
        private void dgvLogic_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                this.dgvLogic.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch
            {

            }
        }

        private void chkbAV_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The start and end boxes follow the check box before the isRead test, so they are
                // enabled correctly even while isRead is set.
                tbVstart1.Enabled = chkbAV.Checked;
                tbVend1.Enabled = chkbAV.Checked;
                if (isRead) return;
                if (chkbAV.Checked)
                    tempLogicCondition.isAPhaseV = true;
                else
                {
                    tempLogicCondition.isAPhaseV = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// On leaving the box, the start voltage text is passed to HDLPF.IsNumStringMode with the
        /// range 0 to the current end value, and its result is written back. The value is stored
        /// into myLogicCondition at the grid's current row, not into tempLogicCondition. If tbVend1
        /// is empty, Convert.ToInt32 throws FormatException before anything changes, and the catch
        /// leaves both the box and the stored value unchanged.
        /// </summary>
        private void tbVstart1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                string val = tbVstart1.Text;
                int MaxVal = Convert.ToInt32(tbVend1.Text);
                tbVstart1.Text = HDLPF.IsNumStringMode(val, 0, MaxVal, true);
                // Moves the caret to the end after the text is replaced.
                tbVstart1.SelectionStart = tbVstart1.TextLength;
                oDigitalElectricMeter.myLogicCondition[this.dgvLogic.CurrentRow.Index].intAV1 = Convert.ToInt32(tbVstart1.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Works like tbVstart1_Leave, with the range running from the start value up to 300, and
        /// stores into intAV2 of the current grid row's condition.
        /// </summary>
        private void tbVend1_Leave(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                string val = tbVend1.Text;
                int MinVal = Convert.ToInt32(tbVstart1.Text);
                tbVend1.Text = HDLPF.IsNumStringMode(val, MinVal, 300, true);
                tbVend1.SelectionStart = tbVend1.TextLength;
                oDigitalElectricMeter.myLogicCondition[this.dgvLogic.CurrentRow.Index].intAV2 = Convert.ToInt32(tbVend1.Text);
            }
            catch
            {

            }
        }

        /// <summary>
        /// For each unchecked channel (A, B, C), disables its text box and writes 255 into the
        /// matching bytXLmit1 field. A checked channel keeps its field and has its box enabled.
        /// These writes happen before tsbDown_Click(1), so that call sees the updated fields.
        /// </summary>
        private void btnSavePage3_Click(object sender, EventArgs e)
        {
            if (this.chkbA.Checked)
            {
                this.tbAChannel.Enabled = true;
            }
            else
            {
                this.tbAChannel.Enabled = false;
                tempLogicCondition.bytALmit1 = 255;
            }
            if (this.chkbB.Checked)
            {
                this.tbBChannel.Enabled = true;
            }
            else
            {
                this.tbBChannel.Enabled = false;
                tempLogicCondition.bytBLmit1 = 255;
            }
            if (this.chkbC.Checked)
            {
                this.tbCChannel.Enabled = true;
            }
            else
            {
                this.tbCChannel.Enabled = false;
                tempLogicCondition.bytCLmit1 = 255;
            }
            tsbDown_Click(1);
        }

        private void btnRefPage3_Click(object sender, EventArgs e)
        {
            // Same call as the save button, but with argument 0.
            tsbDown_Click(0);
        }

        /// <summary>
        /// Stores 0 when rbAnd is checked and 1 when rbOr is checked. If neither is checked,
        /// bytRelationship keeps its old value.
        /// </summary>
        private void rbAnd_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (rbAnd.Checked)
                tempLogicCondition.bytRelationship = 0;
            if (rbOr.Checked)
                tempLogicCondition.bytRelationship = 1;
        }

        private void nudDelayHour_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // Total delay in seconds. For example, 1 h, 2 min and 3 s give 3600 + 120 + 3 = 3723.
            // The arithmetic is done in decimal, because NumericUpDown.Value is decimal, and only
            // then converted to int.
            tempLogicCondition.TrueDelay = Convert.ToInt32(this.nudDelayHour.Value * 3600 + this.nudDelayMinute.Value * 60 + this.nudDelaySecond.Value);
        }

        private void nudDelayHour1_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // Same seconds formula as TrueDelay, applied to the second set of delay up-downs.
            tempLogicCondition.FalseDelay = Convert.ToInt32(this.nudDelayHour1.Value * 3600 + this.nudDelayMinute1.Value * 60 + this.nudDelaySecond1.Value);
        }

        private void chkbGeneralSwitch_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (this.chkbGeneralSwitch.Checked)
                tempLogicCondition.bytUVEnable = 1;
            else
                tempLogicCondition.bytUVEnable = 0;
        }

        private void cbConditions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // The list position itself is stored, not the item text, so the order of the items in
            // cbConditions defines the stored code.
            tempLogicCondition.bytUVCondition = Convert.ToByte(cbConditions.SelectedIndex);
        }

        /// <summary>
        /// Builds the week mask from the seven day boxes, where bit i is set when chkb{i} is
        /// checked. For example, chkb0 and chkb2 checked give 1 + 4 = 5. week[7] is always 0, so
        /// bit 7 is never set and the mask stays within 0 to 127. With no day checked the mask is
        /// 0, the same value that checking chkb255 stores.
        /// </summary>
        private void chkb255_CheckedChanged_1(object sender, EventArgs e)
        {
            if (isRead) return;
            // Checking any single day unchecks chkb255. chkb255_CheckedChanged acts only when
            // chkb255 becomes checked, so clearing it here does not clear the day boxes through
            // that handler.
            if (chkb0.Checked || chkb1.Checked || chkb2.Checked || chkb3.Checked || chkb4.Checked || chkb5.Checked || chkb6.Checked)
                chkb255.Checked = false;
            int[] week = new int[8];
            if (chkb0.Checked)
                week[0] = 1;
            else
                week[0] = 0;
            if (chkb1.Checked)
                week[1] = 1;
            else
                week[1] = 0;
            if (chkb2.Checked)
                week[2] = 1;
            else
                week[2] = 0;
            if (chkb3.Checked)
                week[3] = 1;
            else
                week[3] = 0;
            if (chkb4.Checked)
                week[4] = 1;
            else
                week[4] = 0;
            if (chkb5.Checked)
                week[5] = 1;
            else
                week[5] = 0;
            if (chkb6.Checked)
                week[6] = 1;
            else
                week[6] = 0;
            week[7] = 0;
            tempLogicCondition.bytWeek = Convert.ToByte(week[0] + week[1] * 2 + week[2] * 4 + week[3] * 8 + week[4] * 16 + week[5] * 32 + week[6] * 64 + week[7] * 128);
        }

        private void chkbBV_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as chkbAV_CheckedChanged, for the B-phase start and end boxes.
                tbVstart2.Enabled = chkbBV.Checked;
                tbVend2.Enabled = chkbBV.Checked;
                if (isRead) return;
                if (chkbBV.Checked)
                    tempLogicCondition.isBPhaseV = true;
                else
                {
                    tempLogicCondition.isBPhaseV = false;
                }
            }
            catch
            {

            }
        }

        private void chkbCV_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as chkbAV_CheckedChanged, for the C-phase start and end boxes.
                tbVstart3.Enabled = chkbCV.Checked;
                tbVend3.Enabled = chkbCV.Checked;
                if (isRead) return;
                if (chkbCV.Checked)
                    tempLogicCondition.isCPhaseV = true;
                else
                {
                    tempLogicCondition.isCPhaseV = false;
                }
            }
            catch
            {

            }
        }


        private void chkbAA_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // One check box enables all four A-phase current digit boxes at once, before the
                // isRead test.
                this.txtAC1.Enabled = this.txtAC2.Enabled = this.txtAC3.Enabled = this.txtAC4.Enabled = chkbAA.Checked;
                if (isRead) return;
                if (chkbAA.Checked)
                    tempLogicCondition.isAPhaseC = true;
                else
                {
                    tempLogicCondition.isAPhaseC = false;
                }
            }
            catch
            {

            }
        }
        private void chkbBA_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as the A-phase handler, for the four B-phase current boxes.
                this.txtBC1.Enabled = this.txtBC2.Enabled = this.txtBC3.Enabled = this.txtBC4.Enabled = chkbBA.Checked;
                if (isRead) return;
                if (chkbBA.Checked)
                    tempLogicCondition.isBPhaseC = true;
                else
                {
                    tempLogicCondition.isBPhaseC = false;
                }
            }
            catch
            {

            }
        }
        private void chkbCA_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Same as the A-phase handler, for the four C-phase current boxes.
                this.txtCC1.Enabled = this.txtCC2.Enabled = this.txtCC3.Enabled = this.txtCC4.Enabled = chkbCA.Checked;
                if (isRead) return;
                if (chkbCA.Checked)
                    tempLogicCondition.isCPhaseC = true;
                else
                {
                    tempLogicCondition.isCPhaseC = false;
                }
            }
            catch
            {

            }
        }

        private void txtAC1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Combines two boxes into one number: the first counts tens and the second is
                // added. For example, "1" and "5" give 1 * 10 + 5 = 15. Both boxes are read on
                // every call, so the result does not depend on which one changed. Empty or
                // non-numeric text makes Convert.ToInt16 throw; the catch then keeps the previous
                // intAC1.
                tempLogicCondition.intAC1 = Convert.ToInt16(txtAC1.Text) * 10 + Convert.ToInt16(txtAC2.Text);
            }
            catch
            {

            }
        }

        private void txtAC3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Same tens-plus-units rule for the second A-phase pair: "2" and "0" give 20,
                // stored in intAC2.
                tempLogicCondition.intAC2 = Convert.ToInt16(txtAC3.Text) * 10 + Convert.ToInt16(txtAC4.Text);
            }
            catch
            {

            }
        }

        private void txtBC1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Same tens-plus-units rule for the first B-phase pair, stored in intBC1.
                tempLogicCondition.intBC1 = Convert.ToInt16(txtBC1.Text) * 10 + Convert.ToInt16(txtBC2.Text);
            }
            catch
            {

            }
        }

        private void txtBC3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Same tens-plus-units rule for the second B-phase pair, stored in intBC2.
                tempLogicCondition.intBC2 = Convert.ToInt16(txtBC3.Text) * 10 + Convert.ToInt16(txtBC4.Text);
            }
            catch
            {

            }
        }

        private void txtCC1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Same tens-plus-units rule for the first C-phase pair, stored in intCC1.
                tempLogicCondition.intCC1 = Convert.ToInt16(txtCC1.Text) * 10 + Convert.ToInt16(txtCC2.Text);
            }
            catch
            {

            }
        }

        private void txtCC3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Same tens-plus-units rule for the second C-phase pair, stored in intCC2.
                tempLogicCondition.intCC2 = Convert.ToInt16(txtCC3.Text) * 10 + Convert.ToInt16(txtCC4.Text);
            }
            catch
            {

            }
        }

        private void chbLoad_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // The check box maps to 1 when checked and 0 when unchecked in bytLoad.
            if (chbLoad.Checked)
            {
                tempLogicCondition.bytLoad = 1;
            }
            else
                tempLogicCondition.bytLoad = 0;
        }

        private void txtLoad_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // Empty text or a value above 255 makes Convert.ToByte throw, and the catch keeps the
            // stored value.
            try
            {
                tempLogicCondition.byteLoadValue = Convert.ToByte(this.txtLoad.Text);
            }
            catch
            {

            }
        }

        private void cbLoad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // As with the other combo boxes, the list position is stored, so the item order
            // defines the percent code.
            tempLogicCondition.byeLoadPercent = Convert.ToByte(cbLoad.SelectedIndex);
        }

        private void cbStart_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // The start-year field receives cbStart's list position, not the year text.
            tempLogicCondition.bytStartYear = Convert.ToByte(this.cbStart.SelectedIndex);
        }

        private void cbEnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // The end-year field receives cbEnd's list position, not the year text.
            tempLogicCondition.bytEndYear = Convert.ToByte(this.cbEnd.SelectedIndex);
        }

        private void nudStartHourLogicFunction_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // The same up-down feeds different fields depending on the mode. In modes 8 and 9 it
            // is an hour; in every other mode it is a month. For example, a value of 7 goes to
            // bytStartHour when rb8 is checked and to bytStartMonth when rb5 is checked. Only the
            // field matching the mode at the moment of the change is written; switching mode later
            // does not move the value.
            if (rb8.Checked || rb9.Checked)
            {
                tempLogicCondition.bytStartHour = Convert.ToByte(this.nudStartHourLogicFunction.Value);
            }
            else
            {
                tempLogicCondition.bytStartMonth = Convert.ToByte(this.nudStartHourLogicFunction.Value);
            }
        }

        private void nudStartMinuteLogicFunction_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // In modes 8 and 9 the value is a start minute; in other modes it is a start day of
            // the month.
            if (rb8.Checked || rb9.Checked)
            {
                tempLogicCondition.bytStartMinute = Convert.ToByte(this.nudStartMinuteLogicFunction.Value);
            }
            else
            {
                tempLogicCondition.bytStartDate = Convert.ToByte(this.nudStartMinuteLogicFunction.Value);
            }

        }

        private void nudEndHourLogicFunction_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // In modes 8 and 9 the value is an end hour; in other modes it is an end month.
            if (rb8.Checked || rb9.Checked)
            {
                tempLogicCondition.bytEndHour = Convert.ToByte(this.nudEndHourLogicFunction.Value);
            }
            else
            {
                tempLogicCondition.bytEndMonth = Convert.ToByte(this.nudEndHourLogicFunction.Value);
            }
        }

        private void nudEndMinuteLogicFunction_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // In modes 8 and 9 the value is an end minute; in other modes it is an end day of the
            // month.
            if (rb8.Checked || rb9.Checked)
            {
                tempLogicCondition.bytEndMinute = Convert.ToByte(this.nudEndMinuteLogicFunction.Value);
            }
            else
            {
                tempLogicCondition.bytEndDate = Convert.ToByte(this.nudEndMinuteLogicFunction.Value);
            }

        }
        private void btnClearElectricityColumn2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">为true如果应该 托管资源和非托管资源的资源都处理；为 false只有非托管的资源才会被释放。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the designer components are left alone and only the base
            // class cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call comes last and runs whether or not there were components to dispose.
            base.Dispose(disposing);
        }
    }
}
