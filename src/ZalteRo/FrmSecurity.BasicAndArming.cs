/*
 * Event handlers that copy the user's edits from text boxes, numeric spinners, check boxes and
 * grid cells into the in-memory security model held in mySecurity. Each write goes to the area
 * picked in one of several area combo boxes. Most handlers return at once while isRead is set, so
 * values being loaded into the controls are not written back into the model. Selection changes on
 * the grids replay that grid's CellClick handler for the current row. Enter in a read-number box
 * runs the matching read button. Many handlers wrap their work in an empty catch, so bad input or
 * a missing selection leaves the model as it was.
 */
using System;
using System.Windows.Forms;
namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {
        #region Security
        #region Basic Setting
 
        /// <summary>
        /// Several text boxes can share this handler: each box's Tag holds the parameter index it
        /// writes, for the auto-dial-out mode chosen in cmbAutoDialOutMode of the area chosen in
        /// cmbAdvancedSelectArea. For example, Tag "2" and text "15" store 15 in parameter 2. Text
        /// that is empty, not numeric or above 255, such as "300", makes ToByte throw, and the
        /// catch keeps the old byte.
        /// </summary>
        private void txtMessage1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The isRead check sits inside the try, so it is skipped only when a real edit
                // should be stored.
                if (isRead) { return; }
                int index = System.Convert.ToInt32(((TextBox)sender).Tag.ToString());
                Security.SecurityArea area = mySecurity.MyArea[cmbAdvancedSelectArea.SelectedIndex];
                Security.SecurityArea.AutoDialOutMode mode = area.MyAutoDialOutMode[cmbAutoDialOutMode.SelectedIndex];
                mode.AutoDialOutModeParameters[index] = System.Convert.ToByte(((TextBox)sender).Text);
            }
            catch { }
        }
      

        /// <summary>
        /// This is the spinner version of the handler above, with the parameter index again taken
        /// from the sender's Tag. Convert.ToByte on the decimal Value throws for values outside 0
        /// to 255, and that edit is dropped by the catch.
        /// </summary>
        private void numericUpDown24_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                int index = System.Convert.ToInt32(((NumericUpDown)sender).Tag.ToString());
                Security.SecurityArea area = mySecurity.MyArea[cmbAdvancedSelectArea.SelectedIndex];
                Security.SecurityArea.AutoDialOutMode mode = area.MyAutoDialOutMode[cmbAutoDialOutMode.SelectedIndex];
                mode.AutoDialOutModeParameters[index] = System.Convert.ToByte(((NumericUpDown)sender).Value);
            }
            catch { }
        }
        /// <summary>
        /// Each row of this grid is one entry in the vacation list of the area chosen in
        /// cmbVacationSettingSelectArea, and the row index picks the entry. Column 1 sets byte 0 of
        /// that entry. Column 2 fills bytes 1 to 3 and column 3 fills bytes 4 to 6, each from three
        /// colon-separated numbers.
        /// </summary>
        private void dgvVacationSettingType_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isRead) { return; }
            // Header cells report index -1, and they have no entry to write.
            if (e.RowIndex < 0) { return; }
            if (e.ColumnIndex < 0) { return; }
            // An empty cell is given "" so the ToString calls below have a value to work on.
            if (dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value == null) { dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value = ""; }
            Security.SecurityArea.SecurityVacationSettingStartTimeAndEndTime t = mySecurity.MyArea[cmbVacationSettingSelectArea.SelectedIndex].MyVacationSettingStartTimeAndEndTime[e.RowIndex];
            if (e.ColumnIndex == 1)
            {
                // The check box cell's value is read as text and parsed, so "True" becomes 1 and
                // "False" becomes 0.
                if (System.Convert.ToBoolean(dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value.ToString()))
                {
                    t.VacationSettingEnableAndStartTimeAndEndTime[0] = 1;
                }
                else
                {
                    t.VacationSettingEnableAndStartTimeAndEndTime[0] = 0;
                }
            }
            if (e.ColumnIndex == 2)
            {
                // Text such as "08:30:00" splits into "08", "30" and "00" and is stored as 8, 30
                // and 0. Each part must be a number from 0 to 255.
                t.VacationSettingEnableAndStartTimeAndEndTime[1] = System.Convert.ToByte(dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value.ToString().Split(':')[0]);
                t.VacationSettingEnableAndStartTimeAndEndTime[2] = System.Convert.ToByte(dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value.ToString().Split(':')[1]);
                t.VacationSettingEnableAndStartTimeAndEndTime[3] = System.Convert.ToByte(dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value.ToString().Split(':')[2]);
            }
            if (e.ColumnIndex == 3)
            {
                // Column 3 is parsed the same way as column 2 but fills bytes 4 to 6.
                t.VacationSettingEnableAndStartTimeAndEndTime[4] = System.Convert.ToByte(dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value.ToString().Split(':')[0]);
                t.VacationSettingEnableAndStartTimeAndEndTime[5] = System.Convert.ToByte(dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value.ToString().Split(':')[1]);
                t.VacationSettingEnableAndStartTimeAndEndTime[6] = System.Convert.ToByte(dgvVacationSettingType[e.ColumnIndex, e.RowIndex].Value.ToString().Split(':')[2]);
            }
        }
        private void chkBroafcastTime_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            try
            {
                // The model flag simply follows the check box state.
                if (chkBroafcastTime.Checked)
                    mySecurity.BrodcastTime = true;
                else
                    mySecurity.BrodcastTime = false;
            }
            catch { }
        }
        private void chkBasicSettingSelectAreaEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            try
            {
                // The area index comes from cmbBasicSettingSelectArea. If no area is selected, the
                // index is -1, the lookup throws and the catch skips the write.
                if (chkBasicSettingSelectAreaEnable.Checked)
                    mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].AreaEnable = true;
                else
                    mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].AreaEnable = false;
            }
            catch { }    
        }
        private void txtBasicSettingSelectAreaRemark_TextChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            try
            {
                // The remark text is stored as the area's name on every keystroke.
                mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].AreaName = txtBasicSettingSelectAreaRemark.Text;
            }
            catch { }
        }
      
        /// <summary>
        /// Committing at once makes a check box or combo cell raise CellValueChanged as soon as it
        /// is toggled, not only when the cell loses focus. The value handlers above rely on that
        /// event.
        /// </summary>
        private void DgvList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Resizing and both scroll handlers make the same setAllControlVisible(false) call.
        /// </summary>
        private void dgv_Resize(object sender, EventArgs e)
        {
            setAllControlVisible(false);
        }
        private void dgvAdvancedSecurity_Scroll(object sender, ScrollEventArgs e)
        {
            setAllControlVisible(false);
        }
        private void dgv_Scroll(object sender, ScrollEventArgs e)
        {
            setAllControlVisible(false);
        }
        private void rdoBeepModeDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            // This runs the same code as a click on column 0 of the current row, so the
            // basic-setting row is handled again under the new beep mode.
            dgvBasicSettingType_CellClick(dgvBasicSettingType, new DataGridViewCellEventArgs(0, dgvBasicSettingType.CurrentRow.Index));
        }
        /// <summary>
        /// The handler is left empty, so entering the group box does nothing.
        /// </summary>
        private void grbDateAndTimeSetting_Enter(object sender, EventArgs e)
        {
        }

        private void dgvBasicSettingType_SelectionChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            // A change of selection is handled as a click on column 0 of the newly current row.
            dgvBasicSettingType_CellClick(dgvBasicSettingType, new DataGridViewCellEventArgs(0, dgvBasicSettingType.CurrentRow.Index));
        }
        #endregion

        private void btnNewPassword_Click(object sender, EventArgs e)
        {
        }
      
        /// <summary>
        /// The page number is set first, so that tsbDown_Click(0) runs with page 1 already in
        /// place.
        /// </summary>
        private void FrmSecurity_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            tsbDown_Click(0);
        }
        #endregion
        #region kind015 
        /// <summary>
        /// The daylight-saving array is created here with 5 bytes if it is still null. This handler
        /// writes only byte 0, as 1 when checked and 0 when not.
        /// </summary>
        private void chkDaylightSavingEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            if (mySecurity == null) { return; }
            if (mySecurity.DayLightSavingTime == null) { mySecurity.DayLightSavingTime = new byte[5]; }
            if (chkDaylightSavingEnable.Checked)
                mySecurity.DayLightSavingTime[0] = 1;
            else
                mySecurity.DayLightSavingTime[0] = 0;
        }
        /// <summary>
        /// The slot written is the current row of dgvArmingSettingType in the area chosen in
        /// cmbArmingSettingSelectArea. Checked stores 0 and unchecked stores 1. If the area or its
        /// array is null, nothing is written.
        /// </summary>
        private void chkAlarmCommandsTriggerWhenLeaving_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            if (mySecurity == null) { return; }
            if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex] == null) { return; }
            if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].Armingtriggerwhenleaving == null) { return; }
            if (chkAlarmCommandsTriggerWhenLeaving.Checked)
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].Armingtriggerwhenleaving[dgvArmingSettingType.CurrentRow.Index] = 0;
            else
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].Armingtriggerwhenleaving[dgvArmingSettingType.CurrentRow.Index] = 1;
        }

        /// <summary>
        /// Numeric handlers A11 to A32 and D11 to D32 share one pattern. The letter and first digit
        /// pick the mode-parameter entry: A1 to A3 pick entries 0 to 2, and D1 to D3 pick entries 3
        /// to 5. The second digit picks byte 1 or 2 of that entry. For example, numA21 writes byte
        /// 1 of entry 1.
        /// </summary>
        private void numA11_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                // The spinner value must be from 0 to 255, and other values throw into the catch.
                // An unselected area combo gives index -1 and fails the same way.
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[0].AreaModeParametersTemp[1] = System.Convert.ToByte(numA11.Value);
            }
            catch { }
        }
        private void numA12_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[0].AreaModeParametersTemp[2] = System.Convert.ToByte(numA12.Value);
            }
            catch { }
        }
        private void numA21_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[1].AreaModeParametersTemp[1] = System.Convert.ToByte(numA21.Value);
            }
            catch { }
        }
        private void numA22_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[1].AreaModeParametersTemp[2] = System.Convert.ToByte(numA22.Value);
            }
            catch { }
        }
        private void numA31_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[2].AreaModeParametersTemp[1] = System.Convert.ToByte(numA31.Value);
            }
            catch { }
        }
        private void numA32_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters== null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[2].AreaModeParametersTemp[2] = System.Convert.ToByte(numA32.Value);
            }
            catch { }
        }
        /// <summary>
        /// Byte 3 of mode entry 4 is rebuilt from all four Away, Night, NightWithGuests and Day
        /// boxes. It is cleared to 0 first, and then SetBit is applied with positions 0, 1, 2 and 3
        /// for the boxes that are checked. Because all four boxes are read, the result is the same
        /// whichever box raised the event. Bytes 1 and 2 of this entry belong to numD21 and numD22.
        /// </summary>
        private void chkAutoDisArming2Away_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                // Clearing first means an unchecked box leaves no bit from an earlier state.
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3] = 0;
                if (chkAutoDisArming2Away.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3], 0);
                if (chkAutoDisArming2Night.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3], 1);
                if (chkAutoDisArming2NightWithGuests.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3], 2);
                if (chkAutoDisArming2Day.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[3], 3);
            }
            catch { }
        }
        /// <summary>
        /// This works the same way for entry 5, using the four "3" boxes. Bytes 1 and 2 of entry 5
        /// belong to numD31 and numD32.
        /// </summary>
        private void chkAutoDisArming3Away_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3] = 0;
                if (chkAutoDisArming3Away.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3], 0);
                if (chkAutoDisArming3Night.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3], 1);
                if (chkAutoDisArming3NightWithGuests.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3], 2);
                if (chkAutoDisArming3Day.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[3], 3);
            }
            catch { }
        }
        /// <summary>
        /// Entry 3 is written only by these two D1 spinners.
        /// </summary>
        private void numD11_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[1] = System.Convert.ToByte(numD11.Value);
            }
            catch { }
        }
        private void numD12_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[2] = System.Convert.ToByte(numD12.Value);
            }
            catch { }
        }
        private void numD21_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                // This is the same entry 4 whose byte 3 is rebuilt by
                // chkAutoDisArming2Away_CheckedChanged.
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[1] = System.Convert.ToByte(numD21.Value);
            }
            catch { }
        }
        private void numD22_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[4].AreaModeParametersTemp[2] = System.Convert.ToByte(numD22.Value);
            }
            catch { }
        }
        private void numD31_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                // This is the same entry 5 whose byte 3 is rebuilt by
                // chkAutoDisArming3Away_CheckedChanged.
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[1] = System.Convert.ToByte(numD31.Value);
            }
            catch { }
        }
        private void numD32_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                if (mySecurity == null) { return; }
                if (mySecurity.MyArea == null) { return; }
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) { return; }
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[5].AreaModeParametersTemp[2] = System.Convert.ToByte(numD32.Value);
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// As with the other grids, a change of selection is handled as a click on column 0 of the
        /// current row.
        /// </summary>
        private void dgvAlarmCommandsType_SelectionChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            dgvAlarmCommandsType_CellClick(dgvAlarmCommandsType, new DataGridViewCellEventArgs(0, dgvAlarmCommandsType.CurrentRow.Index));
        }

        private void dgvArmingSettingType_SelectionChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            dgvArmingSettingType_CellClick(dgvArmingSettingType, new DataGridViewCellEventArgs(0, dgvArmingSettingType.CurrentRow.Index));
        }

        private void dgvVacationSettingType_SelectionChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            dgvVacationSettingType_CellClick(dgvVacationSettingType, new DataGridViewCellEventArgs(0, dgvVacationSettingType.CurrentRow.Index));
        }

        /// <summary>
        /// Only column 8 opens the bypass dialog. It gets the bypass parameters for the clicked row
        /// of the chosen area. The area is passed as a 1-based number, so combo index 0 is sent as
        /// area 1.
        /// </summary>
        private void dgvAlarmPassType_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 8)
                {
                    FrmAlarmByPassMode frmTmp = new FrmAlarmByPassMode(mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MyAlarmByPassParameters[e.RowIndex], (byte)(cmbByPassSettingSelectArea.SelectedIndex + 1), mywdDevicerType, SubNetID, DeviceID);
                    // The handler is attached before ShowDialog, because ShowDialog blocks until
                    // the dialog closes and FormClosed fires during that call.
                    frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                    frmTmp.ShowDialog();
                }
            }
            catch { }

        }
        /// <summary>
        /// After the bypass dialog closes, the bypass grid is redrawn from the model, which the
        /// dialog was handed directly.
        /// </summary>
        void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            DisPlayByPassSettingAlarmByPass();
        }
        private void dgvAlarmPassType_SelectionChanged(object sender, EventArgs e)
        {
            if (isRead) { return; }
            // An empty grid has no current row, so this check returns before CurrentRow is used.
            if (dgvAlarmPassType.RowCount <= 0) { return; }
            dgvAlarmPassType_CellClick(dgvAlarmPassType, new DataGridViewCellEventArgs(0, dgvAlarmPassType.CurrentRow.Index));
        }

        /// <summary>
        /// Pressing Enter in the read-number box runs the read button. The button handler gets null
        /// for both sender and args, so it must not use them.
        /// </summary>
        private void txtArmingSettingReadNum2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnArmingSettingRead_Click(null, null);
            }
        }

        private void txtAlarmCommandsReadNum1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnAlarmCommandsRead_Click(null, null);
            }
        }

        private void txtAlarmByPassTypeNum1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnAlarmByPassTypeRead_Click(null, null);
            }
        }

        private void txtAdvancedSecurityNum2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                btnReadADV_Click(null, null);
            }
        }

        /// <summary>
        /// The target rows are cleared before tsbDown_Click(0) reloads the data, and
        /// ShowAdvancedTarget then fills the view from it.
        /// </summary>
        private void btnReadADV_Click(object sender, EventArgs e)
        {
            try
            {
                if (isRead) { return; }
                myTagetsView7.dgvTarget.Rows.Clear();
                tsbDown_Click(0);
                ShowAdvancedTarget();
            }
            catch { }
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The two vacation boxes are checked against each other on leave. Box 1's text is passed
        /// with 1 and box 2's value, and box 2's text is passed with box 1's value and 32.
        /// </summary>
        private void txtVacation2_Leave(object sender, EventArgs e)
        {
            if (isRead) { return; }
            try
            {
                string op = txtVacation2.Text;
                // The other box must hold an integer. When it is empty or holds other text,
                // ToInt32 throws and the empty catch leaves this box as it was typed.
                int num1 = System.Convert.ToInt32(txtVacation1.Text);
                txtVacation2.Text = HDLPF.IsNumStringMode(op, (long)num1, (long)32);
                // Setting Text resets the caret, so it is moved back to the end of the new text.
                txtVacation2.SelectionStart = txtVacation2.Text.Length;
            }
            catch { }
        }

        private void txtVacation1_Leave(object sender, EventArgs e)
        {
            if (isRead) { return; }
            try
            {
                string op = txtVacation1.Text;
                // The partner box must parse as an integer, or this box keeps its typed text.
                int num1 = System.Convert.ToInt32(txtVacation2.Text);
                txtVacation1.Text = HDLPF.IsNumStringMode(txtVacation1.Text, (long)1, (long)num1);
                txtVacation1.SelectionStart = txtVacation1.TextLength;
            }
            catch { }
        }

        private void rdo10th_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Save runs first, and then the form two levels up is closed: the Panel that hosts this
        /// control, then that panel's parent Form. If the parent is not a Panel, the cast gives
        /// null, the call throws, and the catch skips the close after the save.
        /// </summary>
        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                btnSave_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch { }

        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, and then
        /// base disposal runs in every case.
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
