/*
 * Fills the security form's advanced and basic-setting panels from the selected area in
 * mySecurity.MyArea and builds the target grids from each area's control-target lists. Each target
 * row is built the same way: the stored Type is mapped to a command ID by
 * GetIDAccordinglyRightControlType, the ID is turned into a command name by a database lookup, and
 * the four parameters are formatted by RENVETOSysPF.SetParams for the current device type.
 * GetValueAfterChangeType undoes that mapping. Most methods swallow exceptions, so a bad index or
 * missing list leaves a partly filled screen rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {
        /// <summary>
        /// Shows the area's armed state and its ten advanced parameter bytes. It then refreshes the
        /// 9th/10th target grid. The status label follows cmbArmingSettingSelectArea, while the
        /// parameters follow cmbAdvancedSelectArea, so the two can show different areas.
        /// </summary>
        private void DisPlaytAdvancedSecurity()
        {
            // isRead stays true while the controls are filled. The reset to false comes after the
            // empty catch, so it also runs when an index is out of range.
            try
            {
                //显示“布防选项设置”
                if (mySecurity.MyArea[cmbArmingSettingSelectArea.SelectedIndex].AreaEnable)
                    label35.Text = CsConst.mstrINIDefault.IniReadValue("public", "99817", "");//"当前状态：布防"
                else label35.Text = CsConst.mstrINIDefault.IniReadValue("public", "99816", "");//"当前状态：撤防"
                isRead = true;
                //显示“高级参数设置”
                Security.SecurityArea area = mySecurity.MyArea[cmbAdvancedSelectArea.SelectedIndex];

                // AdvancedParameters layout: bytes 0 to 4 cover the 9th block (enable, value, flag
                // byte, panic enable, panic value), and bytes 5 to 9 repeat it for the 10th. An
                // enable byte counts as on only when it equals exactly 1.
                chk9thAlarmEnable.Checked = (area.AdvancedParameters[0] == 0x01) ? true : false;
                txt9thAlarmEnableValue.Text = area.AdvancedParameters[1].ToString();
                //params 02
                byte tmpValue = area.AdvancedParameters[2];
                // Bits 0 to 3 of the flag byte drive the four 9th check boxes. Each bit is
                // compared with 1.
                chk9th1.Checked = (RENVETOSysPF.GetBit(tmpValue, 0) == 0x01) ? true : false;
                chk9th2.Checked = (RENVETOSysPF.GetBit(tmpValue, 1) == 0x01) ? true : false;
                chk9th3.Checked = (RENVETOSysPF.GetBit(tmpValue, 2) == 0x01) ? true : false;
                chk9th4.Checked = (RENVETOSysPF.GetBit(tmpValue, 3) == 0x01) ? true : false;

                chk9thPanicEnable.Checked = (area.AdvancedParameters[3] == 0x01) ? true : false;
                txt9thPanicEnableValue.Text = area.AdvancedParameters[4].ToString();

                chk10thAlarmEnable.Checked = (area.AdvancedParameters[5] == 0x01) ? true : false;
                txt10thAlarmEnableValue.Text = area.AdvancedParameters[6].ToString();
                tmpValue = area.AdvancedParameters[7];
                chk10th1.Checked = (RENVETOSysPF.GetBit(tmpValue, 0) == 0x01) ? true : false;
                chk10th2.Checked = (RENVETOSysPF.GetBit(tmpValue, 1) == 0x01) ? true : false;
                chk10th3.Checked = (RENVETOSysPF.GetBit(tmpValue, 2) == 0x01) ? true : false;
                chk10th4.Checked = (RENVETOSysPF.GetBit(tmpValue, 3) == 0x01) ? true : false;
                chk10thPanicEnable.Checked = (area.AdvancedParameters[8] == 0x01) ? true : false;
                txt10thPanicEnableValue.Text = area.AdvancedParameters[9].ToString();

                // The value box and flag panel are enabled only when their alarm enable is
                // checked. This runs after the check boxes are set, so it uses the values just
                // loaded.
                txt9thAlarmEnableValue.Enabled = chk9thAlarmEnable.Checked;
                txt10thAlarmEnableValue.Enabled = chk10thAlarmEnable.Checked;
                pnl9thAlarm.Enabled = chk9thAlarmEnable.Checked;
                pnl10thAlarm.Enabled = chk10thAlarmEnable.Checked;

                // The target grid depends on rdo9th/rdo10th and on cmbAdvancedSelectArea. That is
                // why it is redrawn here as well as on its own.
                ShowAdvancedTarget();
            }
            catch { }
            isRead = false;
        }

        /// <summary>
        /// Rebuilds myTagetsView7 from the ArmingWarns list of the selected mode's advanced target
        /// set. The grid is cleared first, so if the lookup fails the grid stays empty.
        /// </summary>
        private void ShowAdvancedTarget()
        {
            try
            {
                myTagetsView7.dgvTarget.Rows.Clear();
                setAllControlVisible(false);
                // Mode 0 selects entry 0 and mode 1 selects entry 1 of
                // MyAdvcancedParametersTargets. If neither radio is checked, mode 0 is used. If
                // both are checked, rdo10th is tested last and wins.
                int iArmOrDsiArmMode = 0;// 0:9th(Arm); 1:10th(disArm)
                if (rdo9th.Checked) iArmOrDsiArmMode = 0;
                if (rdo10th.Checked) iArmOrDsiArmMode = 1;

                Security.SecurityArea area = mySecurity.MyArea[cmbAdvancedSelectArea.SelectedIndex];
                // The length check stops a 10th-mode lookup on an area that holds only one target
                // set.
                if (area.MyAdvcancedParametersTargets.Length > iArmOrDsiArmMode)
                {
                    // The loop counts from 1, so each row reads ArmingWarns[i - 1]. For example,
                    // Count 3 reads indexes 0, 1 and 2.
                    for (int i = 1; i <= area.MyAdvcancedParametersTargets[iArmOrDsiArmMode].ArmingWarns.Count; i++)
                    {
                        UVCMD.ControlTargets controlTargets = area.MyAdvcancedParametersTargets[iArmOrDsiArmMode].ArmingWarns[i - 1];
                        string cmdName = "";
                        //得到指令Name
                        cmdName = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(controlTargets.Type)));//Type_cmd
                        string P1 = "0";
                        string P2 = "0";
                        string P3 = "0";
                        string P4 = "0";
                        P1 = controlTargets.Param1.ToString();
                        P2 = controlTargets.Param2.ToString();
                        P3 = controlTargets.Param3.ToString();
                        P4 = controlTargets.Param4.ToString();
                        // SetParams takes the command name and all four parameter strings by ref.
                        // The grid shows whatever text it leaves in them, not the raw numbers.
                        RENVETOSysPF.SetParams(ref cmdName, ref P1, ref P2, ref P3, ref P4, mywdDevicerType);
                        // Grid columns in order: target ID, subnet ID, device ID, command name,
                        // then P1 to P4.
                        object[] objValue = new object[]{
                            controlTargets.ID.ToString(),
                            controlTargets.SubnetID.ToString(),
                            controlTargets.DeviceID.ToString(),
                            cmdName,P1,P2,P3,P4
                        };
                        myTagetsView7.dgvTarget.Rows.Add(objValue);//加载目标动作
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles a click in the basic-setting type list. Row 13 shows the beep-tone targets for
        /// the chosen beep mode. Any other row shows the basic-setting targets whose TypeID is the
        /// row index plus one.
        /// </summary>
        private void dgvBasicSettingType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Panel visibility is set before the guards. A header click (RowIndex -1)
                // therefore hides the beep-tone panel even though nothing else changes.
                pnlBeepTone.Visible = (e.RowIndex == 13) ? true : false;
                if (mySecurity.MyArea == null ||
                    mySecurity.MyArea.Count == 0) return;

                if (e.RowIndex < 0) return;
                if (e.ColumnIndex < 0) return;

                myTagetsView1.dgvTarget.Rows.Clear();
                setAllControlVisible(false);

                if (e.RowIndex == 13)//Beep Tone
                {
                    pnlBeepTone.Dock = DockStyle.Top;
                    pnlTarget1.Dock = DockStyle.Fill;
                    // Beep modes 0 to 4 come from the first checked radio in this order. If none
                    // is checked, mode 0 is used.
                    int modeID = 0;
                    if (rdoBeepModeDefault.Checked) modeID = 0;
                    else if (rdoBeepModeOne.Checked) modeID = 1;
                    else if (rdoBeepModeTwo.Checked) modeID = 2;
                    else if (rdoBeepModeThree.Checked) modeID = 3;
                    else if (rdoBeepModeFour.Checked) modeID = 4;

                    if (mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone != null)
                    {
                        //查找目标型号
                        Security.SecurityArea.SecurityBeepTone selfDefinedArmOrDisArmOption = null;
                        List<Security.SecurityArea.SecurityBeepTone> tmpSecurityBeepTone = mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone;
                        // The entry is matched by its TypeID, not by its position in the list.
                        // When no entry matches, the grid stays empty.
                        for (int i = 0; i < tmpSecurityBeepTone.Count; i++)
                        {
                            if (tmpSecurityBeepTone[i].TypeID == modeID)
                            {
                                selfDefinedArmOrDisArmOption = tmpSecurityBeepTone[i];
                                break;
                            }
                        }
                        if (selfDefinedArmOrDisArmOption != null)
                        {
                            for (int i = 0; i < selfDefinedArmOrDisArmOption.DoorWarns.Count; i++)
                            {
                                UVCMD.ControlTargets controlTargets = selfDefinedArmOrDisArmOption.DoorWarns[i];
                                string cmdName = "";
                                cmdName = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(controlTargets.Type)));//Type_cmd
                                string P1 = "0";
                                string P2 = "0";
                                string P3 = "0";
                                string P4 = "0";
                                P1 = controlTargets.Param1.ToString();
                                P2 = controlTargets.Param2.ToString();
                                P3 = controlTargets.Param3.ToString();
                                P4 = controlTargets.Param4.ToString();
                                RENVETOSysPF.SetParams(ref cmdName, ref P1, ref P2, ref P3, ref P4, mywdDevicerType);
                                object[] objValue = new object[]{
                                controlTargets.ID.ToString(),
                                controlTargets.SubnetID.ToString(),
                                controlTargets.DeviceID.ToString(),
                                cmdName,P1,P2,P3,P4
                            };
                                myTagetsView1.dgvTarget.Rows.Add(objValue);
                            }
                        }
                    }
                }
                else
                {
                    //查找目标型号
                    Security.SecurityArea.SecurityBasicSetting selfDefinedArmOrDisArmOption = null;
                    List<Security.SecurityArea.SecurityBasicSetting> tmpSecurityBasicSetting = mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MySecurityBasicSetting;
                    for (int i = 0; i < tmpSecurityBasicSetting.Count; i++)
                    {
                        // Row index and TypeID are offset by one: row 0 looks for TypeID 1 and row
                        // 12 looks for TypeID 13. Row 13 never reaches this branch.
                        if (tmpSecurityBasicSetting[i].TypeID == Convert.ToByte(e.RowIndex + 1))
                        {
                            selfDefinedArmOrDisArmOption = tmpSecurityBasicSetting[i];
                            break;
                        }
                    }
                    if (selfDefinedArmOrDisArmOption != null)
                    {
                        for (int i = 0; i < selfDefinedArmOrDisArmOption.DoorWarns.Count; i++)
                        {
                            UVCMD.ControlTargets controlTargets = selfDefinedArmOrDisArmOption.DoorWarns[i];
                            string cmdName = "";
                            cmdName = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(controlTargets.Type)));//Type_cmd
                            string P1 = "0";
                            string P2 = "0";
                            string P3 = "0";
                            string P4 = "0";
                            P1 = controlTargets.Param1.ToString();
                            P2 = controlTargets.Param2.ToString();
                            P3 = controlTargets.Param3.ToString();
                            P4 = controlTargets.Param4.ToString();
                            RENVETOSysPF.SetParams(ref cmdName, ref P1, ref P2, ref P3, ref P4, mywdDevicerType);
                            object[] objValue = new object[]{
                                controlTargets.ID.ToString(),
                                controlTargets.SubnetID.ToString(),
                                controlTargets.DeviceID.ToString(),
                                cmdName,P1,P2,P3,P4
                            };
                            myTagetsView1.dgvTarget.Rows.Add(objValue);
                        }
                    }
                }
                // If MyRead2UpFlags[1] is set and the chosen entry gave no rows, the targets are
                // read through tsbDown_Click(0). IsOnlyReadTargets is raised for that call.
                if ((mySecurity.MyRead2UpFlags[1]) && (myTagetsView1.dgvTarget.RowCount == 0))
                {//联动到下一行 读目标
                    CsConst.IsOnlyReadTargets = true;
                    tsbDown_Click(0);
                }
            }
            catch { }
            // This reset comes after the empty catch, so IsOnlyReadTargets is cleared even when
            // the read throws.
            CsConst.IsOnlyReadTargets = false;
        }

        /// <summary>
        /// Maps a stored control-type number to the command ID string used for the name lookup.
        /// Types without a case, such as 8 to 12, return "0", the same as type 3.
        /// </summary>
        private string GetIDAccordinglyRightControlType(byte bytType)
        {
            string strSendID = "0";
            // GetValueAfterChangeType maps back the other way. For example, type 4 gives "89", and
            // 89 maps back to 4. An unlisted type gives "0", which maps back to 3, not to the
            // original type.
            switch (bytType)
            {
                case 0:
                    strSendID = "85";
                    break;
                case 1:
                    strSendID = "86";
                    break;
                case 2:
                    strSendID = "88";
                    break;
                case 3:
                    strSendID = "0";
                    break;
                case 4:
                    strSendID = "89";
                    break;
                case 5:
                    strSendID = "100";
                    break;
                case 6:
                    strSendID = "101";
                    break;
                case 7:
                    strSendID = "92";
                    break;
                case 13:
                    strSendID = "94";
                    break;
                case 14:
                    strSendID = "95";
                    break;
                case 17:
                    strSendID = "102";
                    break;
                case 18:
                    strSendID = "103";
                    break;
                case 19:
                    strSendID = "104";
                    break;
            }

            return strSendID;
        }
        /// <summary>
        /// 2014-8-3转换控制类型编号到正常数值，0x55 对应 0, e.t.c
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private Byte GetValueAfterChangeType(Byte value)
        {
            // Any input without an assignment, including 87, 90 to 99 and values with no case,
            // returns 0.
            byte returnValue = 0x00;
            switch (value)
            {
                // This table is the reverse of GetIDAccordinglyRightControlType's switch, pair for
                // pair. If one table changes, the other must change with it.
                case 85:
                    returnValue = 0;
                    break;
                case 86:
                    returnValue = 1;
                    break;
                case 88:
                    returnValue = 2;
                    break;
                case 0:
                    returnValue = 3;
                    break;
                case 89:
                    returnValue = 4;
                    break;
                case 100:
                    returnValue = 5;
                    break;
                case 101:
                    returnValue = 6;
                    break;
                case 92:
                    returnValue = 7;
                    break;
                case 94:
                    returnValue = 13;
                    break;
                case 95:
                    returnValue = 14;
                    break;
                case 102:
                    returnValue = 17;
                    break;
                case 103:
                    returnValue = 18;
                    break;
                case 104:
                    returnValue = 19;
                    break;
                case 87:
                    break;
                case 90:
                    break;
                case 91:
                    break;
                case 93:
                    break;
                case 96:
                    break;
                case 97:
                    break;
                case 98:
                    break;
                case 99:
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// 显示Beep Tone
        /// </summary>
        private void ShowBeepTone()
        {
            try
            {
                // Unlike the beep-tone path in the cell-click handler, this method picks the entry
                // by list position MyBeepTone[modeID], not by TypeID. It also reads exactly eight
                // DoorWarns.
                if (mySecurity.MyArea == null ||
                    mySecurity.MyArea.Count == 0) return;

                if (mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone == null ||
                    mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone.Count == 0) return;
                myTagetsView1.dgvTarget.Rows.Clear();

                int modeID = 0;
                if (rdoBeepModeDefault.Checked) modeID = 0;
                else if (rdoBeepModeOne.Checked) modeID = 1;
                else if (rdoBeepModeTwo.Checked) modeID = 2;
                else if (rdoBeepModeThree.Checked) modeID = 3;
                else if (rdoBeepModeFour.Checked) modeID = 4;
                // A beep-tone entry with fewer than eight DoorWarns, or a list shorter than modeID
                // + 1, ends the loop through the swallowed exception. In that case the grid keeps
                // only the rows already added.
                for (int i = 0; i < 8; i++)
                {
                    UVCMD.ControlTargets controlTargets = mySecurity.MyArea[cmbBasicSettingSelectArea.SelectedIndex].MyBeepTone[modeID].DoorWarns[i];
                    string cmdName = "";
                    cmdName = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToByte(GetIDAccordinglyRightControlType(controlTargets.Type)));//Type_cmd
                    string P1 = "0";
                    string P2 = "0";
                    string P3 = "0";
                    string P4 = "0";
                    P1 = controlTargets.Param1.ToString();
                    P2 = controlTargets.Param2.ToString();
                    P3 = controlTargets.Param3.ToString();
                    P4 = controlTargets.Param4.ToString();
                    RENVETOSysPF.SetParams(ref cmdName, ref P1, ref P2, ref P3, ref P4, mywdDevicerType);
                    object[] objValue = new object[]{
                        controlTargets.ID.ToString(),
                        controlTargets.SubnetID.ToString(),
                        controlTargets.DeviceID.ToString(),
                        cmdName,P1,P2,P3,P4
                    };
                    myTagetsView1.dgvTarget.Rows.Add(objValue);
                }
            }
            catch { }
        }
        /// <summary>
        /// Sets visibility for the two time pickers and the editor controls of all seven target
        /// views. Callers pass false before refilling a grid. Because the whole block shares one
        /// try, a throw hides only the controls reached before it.
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            try
            {
                timeEndTime.Visible = TF;
                timeStartTime.Visible = TF;
                myTagetsView1.setAllControlVisible(TF);
                myTagetsView2.setAllControlVisible(TF);
                myTagetsView3.setAllControlVisible(TF);
                myTagetsView4.setAllControlVisible(TF);
                myTagetsView5.setAllControlVisible(TF);
                myTagetsView6.setAllControlVisible(TF);
                myTagetsView7.setAllControlVisible(TF);
            }
            catch { }
        }

        /// <summary>
        /// 把组中的指令转为Public List
        /// </summary>
        /// <param name="TmpGroup"></param>
        /// <param name="dgvListA"></param>
        private void ConvertorCommandListFromDatagridviewToPublicList(ref List<UVCMD.ControlTargets> TmpGroup, DataGridView dgvListA)
        {
            // TmpGroup is always replaced with a new list, so the caller's old list is never
            // changed. When the grid has no rows, the result is empty.
            TmpGroup = new List<UVCMD.ControlTargets>();
            if (dgvListA.Rows == null ||
                dgvListA.Rows.Count == 0) return;
            // Each row is turned into command bytes through GetReadyCMDDataFromDataGrid, taken in
            // grid order.
            for (int i = 0; i < dgvListA.RowCount; i++)
            {
                Byte[] TempCMDData = GetReadyCMDDataFromDataGrid(i, dgvListA);
                TmpGroup.Add(TempCMD);
            }
        }
    }
}
