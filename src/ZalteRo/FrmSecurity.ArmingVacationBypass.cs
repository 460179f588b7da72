/*
 * Event handlers for the area-level pages of a security settings form: auto arming and disarming
 * schedules, arming and alarm command target lists, vacation targets, and bypass settings. Display
 * methods copy values from the in-memory mySecurity.MyArea model into controls. Edit handlers
 * write control changes back into the same model, indexed by the current area combo. Reloading
 * from the device always goes through tsbDown_Click(0), after MyActivePage and iCurrentAreaID are
 * set to pick the page and area. The shared isRead flag makes write-back handlers return while
 * controls are filled in code, and CsConst.IsOnlyReadTargets is raised around some target
 * refreshes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {
        #region 显示信息

        /// <summary>
        /// Index 0 of the mode combo shows the auto-arming panel and fills it from
        /// MyAreaModeParameters entries 0 to 2; any other index shows the auto-disarming panel and
        /// fills it from entries 3 to 5. In each entry, byte 0 is the enable flag, bytes 1 and 2 go
        /// to the two numeric boxes, and byte 3 holds the mode.
        /// </summary>
        private void cmbArmingSettingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting isRead makes the CheckedChanged and TextChanged handlers below return
                // early, so filling controls here does not write the same values back into the
                // model. A call that arrives while isRead is already set returns without clearing
                // it, leaving the flag to the code that set it.
                if (isRead) return;
                isRead = true;

                Security.SecurityArea area;
                if (cmbArmingSettingMode.SelectedIndex == 0)
                {
                    //自动布防防区
                    this.pnlAutoArming.Visible = true;
                    this.pnlAutoArming.Dock = DockStyle.Fill;
                    this.pnlAutoDisArming.Visible = false;
                    // A SelectedIndex of -1 makes this indexer throw; the empty catch then leaves
                    // the panel controls as they were, and isRead is still cleared after the try
                    // block.
                    area = mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex];
                    // A checkbox is ticked only when byte 0 is exactly 1; any other stored value,
                    // such as 2, shows it as unticked.
                    this.chkAutoArming1.Checked = (area.MyAreaModeParameters[0].AreaModeParametersTemp[0] == 1);
                    this.chkAutoArming2.Checked = (area.MyAreaModeParameters[1].AreaModeParametersTemp[0] == 1);
                    this.chkAutoArming3.Checked = (area.MyAreaModeParameters[2].AreaModeParametersTemp[0] == 1);
                    // A NumericUpDown throws when Value is set above Maximum, so an out-of-range
                    // byte is skipped and the box keeps its previous value rather than aborting
                    // the rest of the panel fill.
                    if ((int)(area.MyAreaModeParameters[0].AreaModeParametersTemp[1]) <= this.numA11.Maximum)
                        this.numA11.Value = Convert.ToDecimal(area.MyAreaModeParameters[0].AreaModeParametersTemp[1]);
                    if ((int)(area.MyAreaModeParameters[0].AreaModeParametersTemp[2]) <= this.numA12.Maximum)
                        this.numA12.Value = Convert.ToDecimal(area.MyAreaModeParameters[0].AreaModeParametersTemp[2]);
                    if ((int)(area.MyAreaModeParameters[1].AreaModeParametersTemp[1]) <= this.numA21.Maximum)
                        this.numA21.Value = Convert.ToDecimal(area.MyAreaModeParameters[1].AreaModeParametersTemp[1]);
                    if ((int)(area.MyAreaModeParameters[1].AreaModeParametersTemp[2]) <= this.numA22.Maximum)
                        this.numA22.Value = Convert.ToDecimal(area.MyAreaModeParameters[1].AreaModeParametersTemp[2]);
                    if ((int)(area.MyAreaModeParameters[2].AreaModeParametersTemp[1]) <= this.numA31.Maximum)
                        this.numA31.Value = Convert.ToDecimal(area.MyAreaModeParameters[2].AreaModeParametersTemp[1]);
                    if ((int)(area.MyAreaModeParameters[2].AreaModeParametersTemp[2]) <= this.numA32.Maximum)
                        this.numA32.Value = Convert.ToDecimal(area.MyAreaModeParameters[2].AreaModeParametersTemp[2]);
                    // The arming mode is a single value, not a bitmask: 1, 2, 4 and 8 each select
                    // one radio button. Any other value, including 0 or 3, falls back to Away.
                    int intmode = area.MyAreaModeParameters[0].AreaModeParametersTemp[3];
                    if (intmode == 1) this.rdoAutoArming1Away.Checked = true;
                    if (intmode == 2) this.rdoAutoArming1Night.Checked = true;
                    if (intmode == 4) this.rdoAutoArming1NightWithGuests.Checked = true;
                    if (intmode == 8) this.rdoAutoArming1Day.Checked = true;
                    if (intmode > 8 || intmode < 1) this.rdoAutoArming1Away.Checked = true;
                    intmode = area.MyAreaModeParameters[1].AreaModeParametersTemp[3];
                    if (intmode == 1) this.rdoAutoArming2Away.Checked = true;
                    if (intmode == 2) this.rdoAutoArming2Night.Checked = true;
                    if (intmode == 4) this.rdoAutoArming2NightWithGuests.Checked = true;
                    if (intmode == 8) this.rdoAutoArming2Day.Checked = true;
                    if (intmode > 8 || intmode < 1) this.rdoAutoArming2Away.Checked = true;
                    intmode = area.MyAreaModeParameters[2].AreaModeParametersTemp[3];
                    if (intmode == 1) this.rdoAutoArming3Away.Checked = true;
                    if (intmode == 2) this.rdoAutoArming3Night.Checked = true;
                    if (intmode == 4) this.rdoAutoArming3NightWithGuests.Checked = true;
                    if (intmode == 8) this.rdoAutoArming3Day.Checked = true;
                    if (intmode > 8 || intmode < 1) this.rdoAutoArming3Away.Checked = true;
                }
                else
                {
                    //自动撤防防区
                    this.pnlAutoDisArming.Visible = true;
                    this.pnlAutoDisArming.Dock = DockStyle.Fill;
                    this.pnlAutoArming.Visible = false;
                    area = mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex];
                    this.chkAutoDisArming1.Checked = (area.MyAreaModeParameters[3].AreaModeParametersTemp[0] == 1);
                    this.chkAutoDisArming2.Checked = (area.MyAreaModeParameters[4].AreaModeParametersTemp[0] == 1);
                    this.chkAutoDisArming3.Checked = (area.MyAreaModeParameters[5].AreaModeParametersTemp[0] == 1);
                    if ((int)(area.MyAreaModeParameters[3].AreaModeParametersTemp[1]) <= this.numD11.Maximum)
                        this.numD11.Value = Convert.ToDecimal(area.MyAreaModeParameters[3].AreaModeParametersTemp[1]);
                    if ((int)(area.MyAreaModeParameters[3].AreaModeParametersTemp[2]) <= this.numD12.Maximum)
                        this.numD12.Value = Convert.ToDecimal(area.MyAreaModeParameters[3].AreaModeParametersTemp[2]);
                    if ((int)(area.MyAreaModeParameters[4].AreaModeParametersTemp[1]) <= this.numD21.Maximum)
                        this.numD21.Value = Convert.ToDecimal(area.MyAreaModeParameters[4].AreaModeParametersTemp[1]);
                    if ((int)(area.MyAreaModeParameters[4].AreaModeParametersTemp[2]) <= this.numD22.Maximum)
                        this.numD22.Value = Convert.ToDecimal(area.MyAreaModeParameters[4].AreaModeParametersTemp[2]);
                    if ((int)(area.MyAreaModeParameters[5].AreaModeParametersTemp[1]) <= this.numD31.Maximum)
                        this.numD31.Value = Convert.ToDecimal(area.MyAreaModeParameters[5].AreaModeParametersTemp[1]);
                    if ((int)(area.MyAreaModeParameters[5].AreaModeParametersTemp[2]) <= this.numD32.Maximum)
                        this.numD32.Value = Convert.ToDecimal(area.MyAreaModeParameters[5].AreaModeParametersTemp[2]);
                    // Unlike arming, the disarming mode byte is a bitmask in which bits 0 to 3
                    // drive the Away, Night, NightWithGuests and Day checkboxes independently. For
                    // example, 0x05 ticks Away and NightWithGuests and clears the other two.
                    byte intmode = area.MyAreaModeParameters[3].AreaModeParametersTemp[3];
                    byte intmode2 = area.MyAreaModeParameters[4].AreaModeParametersTemp[3];
                    byte intmode3 = area.MyAreaModeParameters[5].AreaModeParametersTemp[3];
                    if (RENVETOSysPF.GetBit(intmode, 0) == 1) this.chkAutoDisArming1Away.Checked = true;
                    else this.chkAutoDisArming1Away.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode, 1) == 1) this.chkAutoDisArming1Night.Checked = true;
                    else this.chkAutoDisArming1Night.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode, 2) == 1) this.chkAutoDisArming1NightWithGuests.Checked = true;
                    else this.chkAutoDisArming1NightWithGuests.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode, 3) == 1) this.chkAutoDisArming1Day.Checked = true;
                    else this.chkAutoDisArming1Day.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode2, 0) == 1) this.chkAutoDisArming2Away.Checked = true;
                    else this.chkAutoDisArming2Away.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode2, 1) == 1) this.chkAutoDisArming2Night.Checked = true;
                    else this.chkAutoDisArming2Night.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode2, 2) == 1) this.chkAutoDisArming2NightWithGuests.Checked = true;
                    else this.chkAutoDisArming2NightWithGuests.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode2, 3) == 1) this.chkAutoDisArming2Day.Checked = true;
                    else this.chkAutoDisArming2Day.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode3, 0) == 1) this.chkAutoDisArming3Away.Checked = true;
                    else this.chkAutoDisArming3Away.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode3, 1) == 1) this.chkAutoDisArming3Night.Checked = true;
                    else this.chkAutoDisArming3Night.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode3, 2) == 1) this.chkAutoDisArming3NightWithGuests.Checked = true;
                    else this.chkAutoDisArming3NightWithGuests.Checked = false;
                    if (RENVETOSysPF.GetBit(intmode3, 3) == 1) this.chkAutoDisArming3Day.Checked = true;
                    else this.chkAutoDisArming3Day.Checked = false;
                }
            }
            catch (Exception ex) { }
            // Runs after both a normal finish and a caught exception, so the guard cannot stay set
            // after this handler fills the panel.
            isRead = false;
        }

        /// <summary>
        /// Changing the area on the arming page records the page number (tab index plus one) and
        /// the area, then reloads that area from the device. This happens only when
        /// CsConst.MyEditMode is 1; in any other mode nothing is reloaded.
        /// </summary>
        private void cmbArmingSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (CsConst.MyEditMode == 1)
            {
                this.MyActivePage = this.tabSecurity.SelectedIndex + 1;
                this.iCurrentAreaID = this.cmbArmingSettingSelectArea.SelectedIndex;
                // A cleared combo reports -1; it is clamped to area 0 so later lookups by
                // iCurrentAreaID stay in range.
                if (iCurrentAreaID < 0) iCurrentAreaID = 0;
                this.tsbDown_Click(0);
            }
        }

        //选择布防设置记录
        private void dgvArmingSettingType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on the row or column header give a negative index and are ignored.
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex < 0) return;
                this.ShowArmingSettingTypeInfo(e.RowIndex);
                // If the read flag at index 2 is set but the selected type has no targets in the
                // model, only the targets are fetched from the device. IsOnlyReadTargets is
                // lowered again after the try block.
                if (mySecurity.MyRead2UpFlags[2] && myTagetsView2.dgvTarget.RowCount == 0)
                {
                    CsConst.IsOnlyReadTargets = true;
                    this.tsbDown_Click(0);
                }
            }
            catch (Exception ex) { }
            CsConst.IsOnlyReadTargets = false;
        }

        private void dgvAlarmCommandsType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex < 0) return;
                myTagetsView3.dgvTarget.Rows.Clear();
                this.ShowAlarmCommandsTypeInfo(e.RowIndex);
                // Uses read flag index 3 for the alarm commands page, in the same way as flag 2
                // for arming settings.
                if (mySecurity.MyRead2UpFlags[3] && myTagetsView3.dgvTarget.RowCount == 0)
                    this.tsbDown_Click(0);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Same reload path as the arming area combo, but for the alarm commands page.
        /// </summary>
        private void cmbAlarmCommandsSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (CsConst.MyEditMode == 1)
            {
                this.MyActivePage = this.tabSecurity.SelectedIndex + 1;
                this.iCurrentAreaID = this.cmbAlarmCommandsSelectArea.SelectedIndex;
                if (iCurrentAreaID < 0) iCurrentAreaID = 0;
                this.tsbDown_Click(0);
            }
        }

        private void btnArmingSettingRead_Click(object sender, EventArgs e)
        {
            // The device read runs first, so the grid is redrawn from fresh data. A null
            // CurrentRow throws after the read has already happened, and the catch skips the
            // redraw.
            try { this.tsbDown_Click(0); this.ShowArmingSettingTypeInfo(dgvArmingSettingType.CurrentRow.Index); }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The grid row index is zero-based while TypeID is one-based, so row 0 matches TypeID 1.
        /// Fills myTagetsView2 with one row for each stored arming target.
        /// </summary>
        private void ShowArmingSettingTypeInfo(int index)
        {
            try
            {
                myTagetsView2.dgvTarget.Rows.Clear();
                this.setAllControlVisible(false);
                // Row 5 has no leaving option, so the checkbox is hidden for it but still gets a
                // Checked value.
                if (index == 5) this.chkAlarmCommandsTriggerWhenLeaving.Visible = false;
                else this.chkAlarmCommandsTriggerWhenLeaving.Visible = true;
                // The stored byte is inverted: a value of 0 means ticked. This runs before the
                // null and empty checks below, so a missing area throws here, and the catch leaves
                // the target grid already cleared.
                this.chkAlarmCommandsTriggerWhenLeaving.Checked = (mySecurity.MyArea[iCurrentAreaID].Armingtriggerwhenleaving[index] == 0);
                if (mySecurity.MyArea == null || mySecurity.MyArea.Count == 0) return;
                if (mySecurity.MyArea[iCurrentAreaID].MySecurityArmingSetting == null || mySecurity.MyArea[iCurrentAreaID].MySecurityArmingSetting.Count == 0) return;
                Security.SecurityArea.SecurityArmingSetting sas = null;
                List<Security.SecurityArea.SecurityArmingSetting> mylst = mySecurity.MyArea[iCurrentAreaID].MySecurityArmingSetting;
                for (int i = 0; i < mylst.Count; i++)
                {
                    if (mylst[i].TypeID == Convert.ToByte(index + 1))
                    { sas = mylst[i]; break; }
                }
                if (sas != null)
                {
                    // Each target becomes one row of eight values: ID, subnet, device, function
                    // name and four parameters.
                    for (int i = 1; i <= sas.ArmingWarns.Count; i++)
                    {
                        UVCMD.ControlTargets ct = sas.ArmingWarns[i - 1];
                        string fun = "";
                        // ct.Type is mapped to a key through GetIDAccordinglyRightControlType
                        // before the function name is looked up. SetParams then gets the name and
                        // all four parameter strings by ref, so it may replace any of them for
                        // this device type before the row is added.
                        fun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(ct.Type)));
                        string op1 = "0"; string op2 = "0"; string op3 = "0"; string op4 = "0";
                        op1 = ct.Param1.ToString();
                        op2 = ct.Param2.ToString();
                        op3 = ct.Param3.ToString();
                        op4 = ct.Param4.ToString();
                        RENVETOSysPF.SetParams(ref fun, ref op1, ref op2, ref op3, ref op4, mywdDevicerType);
                        object[] o1 = { ct.ID.ToString(), ct.SubnetID.ToString(), ct.DeviceID.ToString(), fun, op1, op2, op3, op4 };
                        myTagetsView2.dgvTarget.Rows.Add(o1);
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Same lookup as the arming version, but it searches the alarm settings and compares
        /// TypeID as an int. setAllControlVisible(false) runs only when a matching type is found.
        /// </summary>
        private void ShowAlarmCommandsTypeInfo(int index)
        {
            try
            {
                myTagetsView3.dgvTarget.Rows.Clear();
                if (mySecurity == null) return;
                if (mySecurity.MyArea == null || mySecurity.MyArea.Count == 0) return;
                if (mySecurity.MyArea[iCurrentAreaID].MySecurityAlarmingSetting == null || mySecurity.MyArea[iCurrentAreaID].MySecurityAlarmingSetting.Count == 0) return;
                Security.SecurityArea.SecurityAlarmingSetting sas = null;
                for (int i = 0; i < mySecurity.MyArea[iCurrentAreaID].MySecurityAlarmingSetting.Count; i++)
                {
                    if (mySecurity.MyArea[iCurrentAreaID].MySecurityAlarmingSetting[i].TypeID == Convert.ToInt32(index + 1))
                    { sas = mySecurity.MyArea[iCurrentAreaID].MySecurityAlarmingSetting[i]; break; }
                }
                if (sas != null)
                {
                    setAllControlVisible(false);
                    for (int i = 0; i < sas.AlarmingWarns.Count; i++)
                    {
                        UVCMD.ControlTargets ct = sas.AlarmingWarns[i];
                        string fun = "";
                        fun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(ct.Type)));
                        string op1 = "0"; string op2 = "0"; string op3 = "0"; string op4 = "0";
                        op1 = ct.Param1.ToString();
                        op2 = ct.Param2.ToString();
                        op3 = ct.Param3.ToString();
                        op4 = ct.Param4.ToString();
                        RENVETOSysPF.SetParams(ref fun, ref op1, ref op2, ref op3, ref op4, mywdDevicerType);
                        object[] o1 = { ct.ID.ToString(), ct.SubnetID.ToString(), ct.DeviceID.ToString(), fun, op1, op2, op3, op4 };
                        myTagetsView3.dgvTarget.Rows.Add(o1);
                    }
                }
            }
            catch (Exception ex) { }
        }

        private void btnAlarmCommandsRead_Click(object sender, EventArgs e)
        {
            try { this.tsbDown_Click(0); this.ShowAlarmCommandsTypeInfo(dgvAlarmCommandsType.CurrentRow.Index); }
            catch (Exception ex) { }
        }

        #region 自动布撤防设置事件
        /// <summary>
        /// One handler is shared by the three auto-arming checkboxes. Each box's Tag holds the
        /// index into MyAreaModeParameters that it controls, and the handler writes 1 or 0 into
        /// byte 0. The area comes from the arming combo, not from iCurrentAreaID.
        /// </summary>
        private void chkAutoArming1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                int iTag = Convert.ToInt32((sender as CheckBox).Tag.ToString());
                if ((sender as CheckBox).Checked)
                {
                    this.mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[iTag].AreaModeParametersTemp[0] = 0x1;
                }
                else this.mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[iTag].AreaModeParametersTemp[0] = 0x0;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The TimeText value is read as a whole number and split into a quotient and remainder by
        /// 60. For example, 125 stores 2 in byte 1 and 5 in byte 2. A non-numeric value, or a
        /// quotient above 255, throws before either byte is written, so the model stays unchanged.
        /// </summary>
        private void timeMsAutoArming1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                int iTag = Convert.ToInt32((sender as TimeText).Tag.ToString());
                int iTime = Convert.ToInt32((sender as TimeText).UserControlText);
                this.mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[iTag].AreaModeParametersTemp[1] = Convert.ToByte(iTime / 60);
                this.mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[iTag].AreaModeParametersTemp[2] = Convert.ToByte(iTime % 60);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// The radio button's Tag packs the schedule and the mode as entry*10+mode. For example, a
        /// tag of 24 writes mode 4 into byte 3 of entry 2. The mode digit must be a single digit
        /// for this split to work.
        /// </summary>
        private void rdoAutoArming1Away_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                int iTag = Convert.ToInt32((sender as RadioButton).Tag.ToString());
                this.mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[iTag / 10].AreaModeParametersTemp[3] = Convert.ToByte(iTag % 10);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Rebuilds byte 3 of entry 3 from scratch: it is set to 0, and then one bit is set for
        /// each ticked first-schedule checkbox. For example, Away and Day ticked gives bits 0 and
        /// 3, which is 0x09. It reads the four chkAutoDisArming1 boxes whichever control raised the
        /// event.
        /// </summary>
        private void chkAutoDisArming1Away_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (mySecurity == null) return;
                if (mySecurity.MyArea == null) return;
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters == null) return;
                mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3] = 0;
                if (chkAutoDisArming1Away.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3], 0);
                if (chkAutoDisArming1Night.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3], 1);
                if (chkAutoDisArming1NightWithGuests.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3], 2);
                if (chkAutoDisArming1Day.Checked)
                    mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3] = RENVETOSysPF.SetBit(mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].MyAreaModeParameters[3].AreaModeParametersTemp[3], 3);
            }
            catch (Exception ex) { }
        }
        #endregion

        #region 度假设置界面事件

        /// <summary>
        /// Places the time editors over columns 2 and 3 of the clicked row and copies their text
        /// into them. The target grid is rebuilt only when a different row is clicked or the grid
        /// is empty, and intVacationSettingType remembers the last row drawn.
        /// </summary>
        private void dgvVacationSettingType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CsConst.IsOnlyReadTargets = true;
                RENVETOSysPF.addcontrols(2, e.RowIndex, this.timeStartTime, this.dgvVacationSettingType);
                RENVETOSysPF.addcontrols(3, e.RowIndex, this.timeEndTime, this.dgvVacationSettingType);
                this.timeStartTime.Text = dgvVacationSettingType[2, e.RowIndex].Value.ToString();
                this.timeEndTime.Text = dgvVacationSettingType[3, e.RowIndex].Value.ToString();
                if (intVacationSettingType != e.RowIndex || myTagetsView4.dgvTarget.RowCount <= 0)
                {
                    this.setAllControlVisible(false);
                    intVacationSettingType = e.RowIndex;
                    this.ShowVacationSettingTypeInfo(e.RowIndex);
                }
            }
            catch (Exception ex) { }
            CsConst.IsOnlyReadTargets = false;
        }

        /// <summary>
        /// The ON radio shows VacationWarns1 and the OFF radio shows VacationWarns2 for the given
        /// vacation type. If neither is checked, the loop still counts VacationWarns1, but con
        /// stays null and no rows are added.
        /// </summary>
        private void ShowVacationSettingTypeInfo(int index)
        {
            try
            {
                this.myTagetsView4.dgvTarget.Rows.Clear();
                int j = mySecurity.MyArea[iCurrentAreaID].myVacationSettingTargets[index].VacationWarns1.Count;
                if (rdoVacationSettingTargetsOFF.Checked) j = mySecurity.MyArea[iCurrentAreaID].myVacationSettingTargets[index].VacationWarns2.Count;
                for (int i = 0; i < j; i++)
                {
                    UVCMD.ControlTargets con = null;
                    if (rdoVacationSettingTargetsON.Checked)
                        con = mySecurity.MyArea[iCurrentAreaID].myVacationSettingTargets[index].VacationWarns1[i];
                    else if (rdoVacationSettingTargetsOFF.Checked)
                        con = mySecurity.MyArea[iCurrentAreaID].myVacationSettingTargets[index].VacationWarns2[i];
                    if (con != null)
                    {
                        string fun = "";
                        string op1 = "0"; string op2 = "0"; string op3 = "0"; string op4 = "0";
                        fun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(con.Type)));
                        op1 = con.Param1.ToString();
                        op2 = con.Param2.ToString();
                        op3 = con.Param3.ToString();
                        op4 = con.Param4.ToString();
                        RENVETOSysPF.SetParams(ref fun, ref op1, ref op2, ref op3, ref op4, mywdDevicerType);
                        object[] o1 = { con.ID.ToString(), con.SubnetID.ToString(), con.DeviceID.ToString(), fun, op1, op2, op3, op4 };
                        this.myTagetsView4.dgvTarget.Rows.Add(o1);
                    }
                }
                // Read flag 4 plus an empty grid starts a device read for the vacation targets.
                if (mySecurity.MyRead2UpFlags[4] && myTagetsView4.dgvTarget.RowCount == 0)
                    this.tsbDown_Click(0);
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Fires for both radio buttons of the pair. Unless isRead is set, the current vacation row
        /// is redrawn from the list that is now selected.
        /// </summary>
        private void rdoVacationSettingTargetsONOrOFF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                this.ShowVacationSettingTypeInfo(dgvVacationSettingType.CurrentRow.Index);
            }
            catch (Exception ex) { }
        }

        private void btnVacationSettingRead_Click(object sender, EventArgs e)
        {
            try { this.tsbDown_Click(0); }
            catch (Exception ex) { }
        }

        #endregion

        #region 旁路设置

        /// <summary>
        /// The alarm bypass tab maps to page 6 and the arming settings tab maps to page 7; any
        /// other tab keeps the previous MyActivePage. In edit mode 1, the read flag at index
        /// MyActivePage-1 decides what happens: page 7 checks MyRead2UpFlags[6]. If the flag is
        /// false, the page is read from the device; otherwise it is redrawn from the model.
        /// </summary>
        private void tabByPassSettingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabByPassSettingType.SelectedTab == this.tabAlarmByPass)
            {
                MyActivePage = 6;
            }
            else if (this.tabByPassSettingType.SelectedTab == this.tabArmingSettings)
            {
                MyActivePage = 7;
            }
            if (CsConst.MyEditMode == 1)
            {
                if (mySecurity.MyRead2UpFlags[MyActivePage - 1] == false) this.tsbDown_Click(0);
                else this.UpdateDisplayInformationAccordingly(null, null);
            }
            else UpdateDisplayInformationAccordingly(null, null);
        }

        /// <summary>
        /// Copies an edited cell into the bypass arming entry for its row. Column 1 is the subnet,
        /// column 2 the device and column 3 the remark; other columns are ignored.
        /// </summary>
        private void dgvByPassSettingArmingSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex < 0) return;
                if (mySecurity == null) return;
                if (mySecurity.MyArea == null) return;
                if (mySecurity.MyArea.Count == 0) return;
                Security.SecurityArea.ByPassSettingArming bsa = mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MyByPassSettingArming[e.RowIndex];
                switch (e.ColumnIndex)
                {
                    case 1:
                        // Convert.ToByte throws for text outside 0 to 255 or for non-numeric text,
                        // and the catch leaves the model value unchanged while the cell keeps the
                        // typed text.
                        bsa.SubnetID = Convert.ToByte(dgvByPassSettingArmingSetting[e.ColumnIndex, e.RowIndex].Value.ToString());
                        break;
                    case 2:
                        bsa.DeviceID = Convert.ToByte(dgvByPassSettingArmingSetting[e.ColumnIndex, e.RowIndex].Value.ToString());
                        break;
                    case 3:
                        bsa.Remark = dgvByPassSettingArmingSetting[e.ColumnIndex, e.RowIndex].Value.ToString();
                        break;
                }
            }
            catch (Exception ex) { }
        }

        private void btnByPassArmingSettingRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnAlarmByPassTypeRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void dgvAlarmPassType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CsConst.IsOnlyReadTargets = true;
                if (e.RowIndex >= 0)
                {
                    // Column 0 holds a one-based ID, which is turned into the zero-based index the
                    // display method expects.
                    int i = Convert.ToInt32(dgvAlarmPassType[0, e.RowIndex].Value.ToString());
                    // Like the vacation grid, targets are redrawn only when the clicked row
                    // changes or the target grid is empty.
                    if (intAlarmPassType != e.RowIndex || myTagetsView5.dgvTarget.RowCount <= 0)
                    {
                        intAlarmPassType = e.RowIndex;
                        this.ShowAlarmByPassParametersInfo(i - 1);
                    }
                }
            }
            catch (Exception ex) { }
            CsConst.IsOnlyReadTargets = false;
        }

        /// <summary>
        /// After the bypass mode window closes, the device is asked for the current status. The
        /// request is two bytes: the one-based area and the one-based row, sent with command 0x12e.
        /// </summary>
        private void OFrmAlarmByPassMode_FormClosed(object sender, FormClosedEventArgs e)
        {             
            try
            {
                string strstatus = "Normal"; 
                byte[] buf = new byte[2];
                buf[0] = Convert.ToByte(cmbByPassSettingSelectArea.SelectedIndex + 1);
                buf[1] = Convert.ToByte(dgvAlarmPassType.CurrentCell.RowIndex + 1);
                if (CsConst.mySends.AddBufToSndList(buf, 0x12e, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                {
                    // Bytes 35 and 36 of the last reply buffer decide the status, and byte 36 is
                    // checked last, so it wins. For example, 35=1 and 36=0 gives "Alarm", while
                    // 35=1 and 36=1 gives "Normal". The result goes into column 8, and nothing is
                    // written unless the send reports success.
                    if (CsConst.myReceiveTmp.myRevBuf[35] != 0) { strstatus = "Alarm"; }
                    if (CsConst.myReceiveTmp.myRevBuf[36] != 0) { strstatus = "Normal"; }
                    dgvAlarmPassType.Rows[dgvAlarmPassType.CurrentCell.RowIndex].Cells[8].Value = strstatus;
                }               
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Whenever the stored list is non-empty, exactly eight targets are drawn, using indices 0
        /// to 7. A shorter list throws partway through, and the catch keeps the rows added before
        /// that point.
        /// </summary>
        private void ShowAlarmByPassParametersInfo(int index)
        {
            try
            {
                myTagetsView5.dgvTarget.Rows.Clear();
                setAllControlVisible(false);   
                if (mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MySecurityAlarmByPassParametersTargets[index] != null)
                {
                    if (mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MySecurityAlarmByPassParametersTargets[index].ArmingWarns.Count > 0)
                    {
                        for (int i = 1; i <= 8; i++)
                        {
                            UVCMD.ControlTargets ct = mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MySecurityAlarmByPassParametersTargets[index].ArmingWarns[i - 1];
                            string fun = "";
                            fun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(ct.Type)));
                            string op1 = "0"; string op2 = "0"; string op3 = "0"; string op4 = "0";                      
                            op1 = ct.Param1.ToString();
                            op2 = ct.Param2.ToString();
                            op3 = ct.Param3.ToString();
                            op4 = ct.Param4.ToString();
                            RENVETOSysPF.SetParams(ref fun, ref op1, ref op2, ref op3, ref op4, mywdDevicerType);
                            object[] o1 = { ct.ID.ToString(), ct.SubnetID.ToString(), ct.DeviceID.ToString(), fun, op1, op2, op3, op4 };
                            this.myTagetsView5.dgvTarget.Rows.Add(o1);                         
                        }
                    }
                }
                // Read flag 5 plus an empty grid starts a device read for the bypass targets.
                if (mySecurity.MyRead2UpFlags[5] && myTagetsView5.dgvTarget.RowCount == 0)
                    this.tsbDown_Click(0);               
            }
            catch (Exception ex) { }
            // Runs after the try block on every path, including a caught exception, so the
            // controls end up hidden.
            setAllControlVisible(false);
        }

        /// <summary>
        /// Copies an edited bypass cell into the AlarmByPassParameters entry for its row. Columns 1
        /// and 5 are booleans stored as 1 or 0, columns 2 to 4 are bytes, column 6 is the position
        /// of the chosen text in the trigger combo's items, and column 9 is the remark. Columns 7
        /// and 8 are not written back.
        /// </summary>
        private void dgvAlarmPassType_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {                
                if (isRead) return;
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // A null cell is turned into an empty string so ToString below does not throw. For
                // the boolean and byte columns, that empty string still fails to convert, and the
                // catch leaves the model unchanged.
                if (dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value = "";
                Security.SecurityArea.AlarmByPassParameters ap = mySecurity.MyArea[cmbByPassSettingSelectArea.SelectedIndex].MyAlarmByPassParameters[e.RowIndex];
                switch (e.ColumnIndex)
                {
                    case 1:
                        bool flag = Convert.ToBoolean(dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value.ToString());
                        if (flag) ap.AlarmByPassAlarmEnable = 1;
                        else ap.AlarmByPassAlarmEnable = 0;
                        break;
                    case 2:
                        ap.AlarmByPassSubnetID = Convert.ToByte(dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value.ToString());
                        break;
                    case 3:
                        ap.AlarmByPassDeviceID = Convert.ToByte(dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value.ToString());
                        break;
                    case 4:
                        ap.AlarmByPassChannelID = Convert.ToByte(dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value.ToString());
                        break;
                    case 5:
                        bool flag2 = Convert.ToBoolean(dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value.ToString());
                        if (flag2) ap.AlarmByPassBypassEnable = 1;
                        else ap.AlarmByPassBypassEnable = 0;
                        break;
                    case 6:
                        // IndexOf gives -1 for text that is not in the item list, and
                        // Convert.ToByte(-1) throws, so an unknown trigger text is not stored.
                        ap.AlarmByPassTrigger = Convert.ToByte(this.dgvcmbAlarmPassTypeTrigger.Items.IndexOf(dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value.ToString()));
                        break;
                    case 9:
                        ap.AlarmByPassRemark = dgvAlarmPassType[e.ColumnIndex, e.RowIndex].Value.ToString();
                        break;
                }
            }
            catch (Exception ex) { }
        }

        #endregion

        /// <summary>
        /// Unlike the other area combos, this one reloads from the device whatever
        /// CsConst.MyEditMode is.
        /// </summary>
        private void cmbVacationSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            this.MyActivePage = this.tabSecurity.SelectedIndex + 1;
            this.iCurrentAreaID = this.cmbVacationSettingSelectArea.SelectedIndex;
            if (iCurrentAreaID < 0) iCurrentAreaID = 0;
            this.tsbDown_Click(0);
        }

        /// <summary>
        /// Before reloading, sets the page number from the selected bypass sub-tab, in the same way
        /// as tabByPassSettingType_SelectedIndexChanged.
        /// </summary>
        private void cmbByPassSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (CsConst.MyEditMode == 1)
            {
                if (this.tabByPassSettingType.SelectedTab == this.tabAlarmByPass)
                {
                    MyActivePage = 6;
                }
                else if (this.tabByPassSettingType.SelectedTab == this.tabArmingSettings)
                {
                    MyActivePage = 7;
                }
                this.iCurrentAreaID = this.cmbByPassSettingSelectArea.SelectedIndex;
                if (iCurrentAreaID < 0) iCurrentAreaID = 0;
                this.tsbDown_Click(0);
            }
        }

        //布防状态读取限制1
        private void txtArmingSettingReadNum1_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            try
            {
                string str = this.txtArmingSettingReadNum1.Text;
                // The lower limit is kept within 1..upper and the upper within lower..32, so the two
                // boxes stay ordered. While the other box is empty ToInt32 throws, and the empty
                // catch leaves this box as it was typed.
                int iMax = Convert.ToInt32(this.txtArmingSettingReadNum2.Text);
                this.txtArmingSettingReadNum1.Text = HDLPF.IsNumStringMode(this.txtArmingSettingReadNum1.Text, 1, iMax);
                // Setting Text puts the caret at the start, so it is moved back to the end to let
                // typing continue naturally.
                this.txtArmingSettingReadNum1.SelectionStart = this.txtArmingSettingReadNum1.Text.Length;
            }
            catch { }
        }

        //布防状态读取限制2
        private void txtArmingSettingReadNum2_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            try
            {
                string str = this.txtArmingSettingReadNum2.Text;
                // The lower-limit box supplies the minimum. If it is empty or non-numeric, this
                // throws and the upper box keeps its typed text.
                int iMin = Convert.ToInt32(this.txtArmingSettingReadNum1.Text);
                this.txtArmingSettingReadNum2.Text = HDLPF.IsNumStringMode(str, iMin, 32);
                this.txtArmingSettingReadNum2.SelectionStart = this.txtArmingSettingReadNum2.Text.Length;
            }
            catch { }
        }

        #endregion

    }

}
