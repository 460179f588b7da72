/*
 * Polls a networked outdoor sensor for live readings and edits its per-rule logic settings on the
 * form. The refresh button and the timer send request 0x1604 and decode fixed byte offsets of the
 * reply in CsConst.myReceiveTmp.myRevBuf into labels. They then query up to two UV modules with
 * 0xE048. Clicking a grid row sends 0x160E for that rule and unpacks the reply into
 * mySensor.logic, and DisplaySomeLogicInformation copies the rule into the editor controls. The
 * isRead flag is raised while controls are filled so the change handlers skip writing back, and
 * device traffic only happens when CsConst.MyEditMode is 1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZalteRo.Properties;

namespace ZalteRo
{
    public partial class FrmMSW : Form
    {

        /// <summary>
        /// Reads live readings once on demand. It decodes the same reply as timerSensor_Tick and
        /// also appends a wind-class text to the speed.
        /// </summary>
        private void btnRefStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // Outside mode 1 nothing is sent and the labels keep their old text.
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    #region 实时参数 Real-time parameters
                    byte[] reBuffer = {};

                    // Request 0x1604 carries no payload. Only after a true return does the code
                    // read the reply from CsConst.myReceiveTmp.myRevBuf, and the offsets below are
                    // positions in that buffer.
                    if (CsConst.mySends.AddBufToSndList(reBuffer, 0x1604, SubNetID, DevID, false, false, true, false, mySensor.DevicestrIP))
                    {
                        // Temperature arrives offset by 40, so a byte of 65 shows as "25C" and a
                        // byte of 0 as "-40C".
                        lvSV1.Text = ((int)(CsConst.myReceiveTmp.myRevBuf[26] - 40)).ToString() + "C";
                        // Light level is four bytes, most significant first: bytes 0, 0, 1, 44
                        // give 1*256+44 = 300, shown as "300Lux".
                        lvSV2.Text = ((int)CsConst.myReceiveTmp.myRevBuf[27] * 256 * 256 * 256 + CsConst.myReceiveTmp.myRevBuf[28] * 256 * 256 + CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30]).ToString() + "Lux";
                        // Humidity is one byte, shown directly as a percentage.
                        lvSV5.Text = CsConst.myReceiveTmp.myRevBuf[31].ToString() + "%RH";
                        // Byte 38 selects one of five text keys. Values 1 to 4 each have their own
                        // key, and every other value, including 0, falls to key 00840.
                        if (CsConst.myReceiveTmp.myRevBuf[38] == 1)
                            lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00841", "");
                        else
                            if (CsConst.myReceiveTmp.myRevBuf[38] == 2)
                                lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00842", "");
                            else
                                if (CsConst.myReceiveTmp.myRevBuf[38] == 3)
                                    lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00843", "");
                                else
                                    if (CsConst.myReceiveTmp.myRevBuf[38] == 4)
                                        lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00844", "");
                                    else
                                        lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00840", "");

                        // Wind speed is a two-byte big-endian count of hundredths of a metre per
                        // second.
                        int iSpeed = CsConst.myReceiveTmp.myRevBuf[39] * 256 + CsConst.myReceiveTmp.myRevBuf[40];
                        // Splits the hundredths into a whole part and a two-digit fraction: 300
                        // gives "3.00M/S" and 5 gives "0.05M/S".
                        lvSV3.Text = (iSpeed / 100).ToString() + "." + String.Format( "{0:D2}",iSpeed % 100) + "M/S";
                        // The bands are half-open and contiguous from 0 upward, so every speed
                        // gets exactly one suffix. For example, 300 lies in 160..339 and takes key
                        // 00912. The value cannot be negative because it is built from two bytes.
                        if (iSpeed >= 0 && iSpeed < 30)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00910", "");//无风
                        else if (iSpeed >= 30 && iSpeed < 160)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00911", "");//软风
                        else if (iSpeed >= 160 && iSpeed < 340)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00912", "");//轻风
                        else if (iSpeed >= 340 && iSpeed < 550)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00913", "");//微风
                        else if (iSpeed >= 550 && iSpeed < 800)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00914", "");//和风
                        else if (iSpeed >= 800 && iSpeed < 1080)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00915", "");//劲风
                        else if (iSpeed >= 1080 && iSpeed < 1390)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00916", "");//大风
                        else if (iSpeed >= 1390 && iSpeed < 1720)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00917", "");//烈风
                        else if (iSpeed >= 1720 && iSpeed < 2080)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00918", "");//狂风
                        else if (iSpeed >= 2080 && iSpeed < 2450)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00919", "");//暴风
                        else if (iSpeed >= 2450 && iSpeed < 2850)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00920", "");//烈暴风
                        else if (iSpeed >= 2850 && iSpeed < 3260)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00921", "");//台风
                        else if (iSpeed >= 3260)
                            lvSV3.Text = lvSV3.Text + CsConst.mstrINIDefault.IniReadValue("Public", "00922", "");//强台风
                    }
                    else
                    {
                       
                        // A failed live-data request ends the handler without querying the UV
                        // modules.
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    #endregion 实时参数 Real-time parameters

                    #region 紫外线检测模块状态 UV detection module state
                    // A zero in bytUV1 or bytUV2 skips the query for that slot.
                    if (bytUV1 != 0)
                    {
                        reBuffer = new byte[1];
                        reBuffer[0] = bytUV1;
                        // The payload is the one-byte module number. The wireless flag is passed
                        // when MyintDeviceType is in CsConst.minAllWirelessDeviceType.
                        if (CsConst.mySends.AddBufToSndList(reBuffer, 0xE048, SubNetID, DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                        {
                            lbUV1.Visible = true;
                            // Reply byte 26 equal to 1 picks text key 00035, and any other value
                            // picks key 00034. Either text follows the module number typed in
                            // txtUVID1.
                            if (CsConst.myReceiveTmp.myRevBuf[26] == 1)
                                lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                            else
                                lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                        }
                        else
                        {
                            // A failed first UV query hides its label and stops, so the second
                            // module is not queried either.
                            lbUV1.Visible = false;
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                    }
                    if (bytUV2 != 0)
                    {
                        reBuffer = new byte[1];
                        reBuffer[0] = bytUV2;
                        if (CsConst.mySends.AddBufToSndList(reBuffer, 0xE048, SubNetID, DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                        {
                            lbUV2.Visible = true;
                            if (CsConst.myReceiveTmp.myRevBuf[26] == 1)
                                lbUV2.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID2.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                            else
                                lbUV2.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID2.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                        }
                        else
                        {
                            // A failed second query only hides its label, and the handler then
                            // falls through to reset the cursor.
                            lbUV2.Visible = false;
                        }
                    }
                    #endregion 紫外线检测模块状态 UV detection module state
                }
            }
            catch { }
            // Reached after a swallowed exception as well, so the wait cursor is reset on that
            // path too.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Keeps the upper rain choice at or above the lower one, then stores both indices into the
        /// rule at SelectedRow.
        /// </summary>
        private void cbRain1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //Begin update value 开始更新值
                #region 逻辑更改 Logic change
                int i, j;
                // For example, a lower index of 3 and an upper index of 1 move the upper box to 3.
                // This adjustment runs even while isRead is set.
                if (cbRain1.SelectedIndex >= 0 && cbRain2.SelectedIndex >= 0)
                {
                    i = Convert.ToInt32(cbRain1.SelectedIndex);
                    j = Convert.ToInt32(cbRain2.SelectedIndex);
                    if (j < i)
                        cbRain2.SelectedIndex = cbRain1.SelectedIndex;
                }
                // While DisplaySomeLogicInformation is filling controls, nothing is written back
                // into the rule.
                if (isRead == true) return;
                if (dgvLogic.RowCount <= 0) return;
                if (dgvLogic.CurrentRow.Index < 0) return;
                #endregion 逻辑更改 Logic change
                // The indices are read again because the clamp above may have changed cbRain2.
                i = Convert.ToInt32(cbRain1.SelectedIndex);
                j = Convert.ToInt32(cbRain2.SelectedIndex);
                // Paramters bytes 21 and 22 hold the two rain indices, the same slots
                // DisplaySomeLogicInformation reads and the row click fills from reply bytes 60
                // and 61. A SelectedIndex of -1 makes Convert.ToByte throw, and the catch ends the
                // handler at that point.
                mySensor.logic[SelectedRow].Paramters[21] = Convert.ToByte(i);
                mySensor.logic[SelectedRow].Paramters[22] = Convert.ToByte(j);
                //End update value 结束更新值
            }
            catch { }
        }

        /// <summary>
        /// The checkbox directly switches periodic polling on and off.
        /// </summary>
        private void chbUpdata_CheckedChanged(object sender, EventArgs e)
        {
            timerSensor.Enabled = chbUpdata.Checked;
        }

        /// <summary>
        /// Periodic version of the refresh, using the same requests and offsets as
        /// btnRefStatus_Click. Unlike the button, it adds no wind-class suffix to the speed label.
        /// </summary>
        private void timerSensor_Tick(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    #region 实时参数 Real-time parameters
                    byte[] reBuffer = {};

                    if (CsConst.mySends.AddBufToSndList(reBuffer, 0x1604, SubNetID, DevID, false, false, true, false, mySensor.DevicestrIP))
                    {
                        lvSV1.Text = ((int)(CsConst.myReceiveTmp.myRevBuf[26] - 40)).ToString() + "C";
                        lvSV2.Text = ((int)CsConst.myReceiveTmp.myRevBuf[27] * 256 * 256 * 256 + CsConst.myReceiveTmp.myRevBuf[28] * 256 * 256 + CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30]).ToString() + "Lux";
                        lvSV5.Text = CsConst.myReceiveTmp.myRevBuf[31].ToString() + "%RH";
                        if (CsConst.myReceiveTmp.myRevBuf[38] == 1)
                            lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00841", "");
                        else
                            if (CsConst.myReceiveTmp.myRevBuf[38] == 2)
                                lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00842", "");
                            else
                                if (CsConst.myReceiveTmp.myRevBuf[38] == 3)
                                    lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00843", "");
                                else
                                    if (CsConst.myReceiveTmp.myRevBuf[38] == 4)
                                        lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00844", "");
                                    else
                                        lvSV4.Text = CsConst.mstrINIDefault.IniReadValue("Public", "00840", "");

                        int iSpeed = CsConst.myReceiveTmp.myRevBuf[39] * 256 + CsConst.myReceiveTmp.myRevBuf[40];
                        // Uses the same hundredths split as the button handler: 1234 shows as
                        // "12.34M/S".
                        lvSV3.Text = (iSpeed / 100).ToString() + "." + String.Format("{0:D2}", iSpeed % 100) + "M/S";
                    }
                    else
                    {

                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    #endregion 实时参数 Real-time parameters

                    #region 紫外线检测模块状态 UV detection module state
                    if (bytUV1 != 0)
                    {
                        reBuffer = new byte[1];
                        reBuffer[0] = bytUV1;
                        if (CsConst.mySends.AddBufToSndList(reBuffer, 0xE048, SubNetID, DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                        {
                            lbUV1.Visible = true;
                            if (CsConst.myReceiveTmp.myRevBuf[26] == 1)
                                lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                            else
                                lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                        }
                        else
                        {
                            lbUV1.Visible = false;
                            Cursor.Current = Cursors.Default;
                            // As in the button handler, a failed first UV query stops before the
                            // second one is tried.
                            return;
                        }
                    }
                    if (bytUV2 != 0)
                    {
                        reBuffer = new byte[1];
                        reBuffer[0] = bytUV2;
                        if (CsConst.mySends.AddBufToSndList(reBuffer, 0xE048, SubNetID, DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                        {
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
                    #endregion 紫外线检测模块状态 UV detection module state
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens a rule for editing. It positions the in-cell combo boxes and records the row in
        /// SelectedRow. In mode 1 it then reloads the rule from the device before showing it.
        /// </summary>
        private void dgvLogic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The form is kept on top during the device exchange. It is released on each early
                // return and at the end.
                TopMost = true;
                #region 界面更改 Interface changes
                // All editors are hidden first, so only the one handed to RENVETOSysPF.addcontrols
                // for the clicked column can be shown again.
                setAllVisible(false);

                //Field enablement 场使能
                if (e.ColumnIndex == 2)
                    RENVETOSysPF.addcontrols(2, e.RowIndex, cbLogicEnable, dgvLogic);
                if (e.ColumnIndex == 3)
                    RENVETOSysPF.addcontrols(3, e.RowIndex, cbRecovery, dgvLogic);

                //读取字段值
                string strlogicenable = dgvLogic[2, e.RowIndex].Value.ToString();
                // Both cells are read with ToString. A null cell value throws here, and the catch
                // ends the handler before SelectedRow is updated.
                string strRecovery = dgvLogic[3, e.RowIndex].Value.ToString();

                // Cell text that is not among the combo's items falls back to the first item
                // rather than leaving no selection.
                if (cbLogicEnable.Visible && cbLogicEnable.Items.Count > 0)
                {
                    if (!cbLogicEnable.Items.Contains(strlogicenable))
                        cbLogicEnable.SelectedIndex = 0;
                    else
                        cbLogicEnable.Text = strlogicenable;
                }
                if (cbRecovery.Visible && cbRecovery.Items.Count > 0)
                {
                    if (!cbRecovery.Items.Contains(strRecovery))
                        cbRecovery.SelectedIndex = 0;
                    else
                        cbRecovery.Text = strRecovery;
                }

                // SelectedRow is the rule that cbRain1_SelectedIndexChanged writes into.
                SelectedRow = e.RowIndex;
                #endregion 界面更改 Interface changes

                #region 读取逻辑 Read logic
                if (CsConst.MyEditMode == 1)//更改模式
                {
                    #region 读
                    MSW.Logic tempLogic = mySensor.logic[e.RowIndex];
                    byte[] sendbuf = new byte[1];
                    // Column 0 holds the rule number sent with request 0x160E. It must parse as a
                    // byte, or the exception ends the handler.
                    sendbuf[0] = Convert.ToByte(dgvLogic[0, e.RowIndex].Value.ToString());
                    // Request 0x160E. On success, the rule fields in the reply buffer start at
                    // byte 27.
                    if (CsConst.mySends.AddBufToSndList(sendbuf, 0x160E, SubNetID, DevID, false, true, true, false, mySensor.DevicestrIP))
                    {
                        tempLogic.bytRelation = CsConst.myReceiveTmp.myRevBuf[27];
                        // Fresh arrays replace whatever the rule held: 15 enable slots, of which
                        // only the first 8 are filled below, and 30 parameter bytes.
                        tempLogic.EnableSensors = new byte[15];
                        tempLogic.Paramters = new byte[30];
                        int iTemp = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                        // A mask above 4095 is treated as invalid and clears all enables.
                        if (iTemp > 4095) iTemp = 0;//错误值
                        //使能
                        for (Byte i = 0; i <= 7; i++)
                        {
                            // Bit i of the mask becomes slot i, so a mask of 5 (binary 101)
                            // enables slots 0 and 2. DisplaySomeLogicInformation ties slots 0 to 7
                            // to the temperature, brightness, humidity, rain, wind, UV1, UV2 and
                            // logic checkboxes.
                            tempLogic.EnableSensors[i] = Convert.ToByte((iTemp & (1 << i)) == (1 << i));
                        }
                        // Both delays are big-endian words, and values above 36000 are reset to 0.
                        tempLogic.DelayTimeT = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                        tempLogic.DelayTimeF = CsConst.myReceiveTmp.myRevBuf[32] * 256 + CsConst.myReceiveTmp.myRevBuf[33];
                        if (tempLogic.DelayTimeT > 36000) tempLogic.DelayTimeT = 0;
                        if (tempLogic.DelayTimeF > 36000) tempLogic.DelayTimeF = 0;
                        // Reply bytes 34 to 52 become Paramters 0 to 18.
                        // DisplaySomeLogicInformation reads the temperature bounds at 0 and 1, two
                        // four-byte brightness bounds at 2 to 9, and the humidity bounds at 10 and
                        // 11.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 34, tempLogic.Paramters, 0, 19);

                        tempLogic.UV1 = new MSW.UVSet();
                        // The raw module number is passed through HDLPF.IsNumStringMode with
                        // bounds 201 and 248 before it is stored.
                        tempLogic.UV1.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[53].ToString(), 201, 248));
                        tempLogic.UV1.UVCondition = CsConst.myReceiveTmp.myRevBuf[54];
                        tempLogic.UV2 = new MSW.UVSet();
                        tempLogic.UV2.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[55].ToString(), 201, 248));
                        // The two UV slots must not share a number. A clash moves UV2 up by one,
                        // so 201 and 201 become 201 and 202.
                        if (tempLogic.UV2.UvNum == tempLogic.UV1.UvNum) tempLogic.UV2.UvNum = Convert.ToByte(tempLogic.UV1.UvNum + 1);
                        tempLogic.UV2.UVCondition = CsConst.myReceiveTmp.myRevBuf[56];
                        // Bytes 57 and 58 feed cbLogicNum and cbLogicStatu on display. Byte 59 is
                        // skipped, and bytes 60 to 63 become Paramters 21 to 24: the two rain
                        // indices and the two-byte wind threshold.
                        tempLogic.Paramters[19] = CsConst.myReceiveTmp.myRevBuf[57];
                        tempLogic.Paramters[20] = CsConst.myReceiveTmp.myRevBuf[58];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 60, tempLogic.Paramters, 21, 4);
                    }
                    else
                    {
                        TopMost = false;
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    #endregion 读

                    #region 紫外线检测模块状态 UV detection module state
                    // UV1 and UV2 were just assigned, so after a successful read both module
                    // queries run.
                    if (tempLogic.UV1 != null)
                    {
                        byte[] reBuffer = new byte[1];
                        reBuffer[0] = tempLogic.UV1.UvNum;
                        if (CsConst.mySends.AddBufToSndList(reBuffer, 0xE048, SubNetID, DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                        {
                            // Reply byte 26 is kept as the module state.
                            // DisplaySomeLogicInformation shows key 00034 for 0 and key 00035 for
                            // any other value.
                            tempLogic.UV1.state = CsConst.myReceiveTmp.myRevBuf[26];
                            lbUV1.Visible = true;
                        }
                        else
                        {
                            // A failed UV1 query abandons the click without calling
                            // DisplaySomeLogicInformation.
                            TopMost = false;
                            lbUV1.Visible = false;
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                    }
                    if (tempLogic.UV2 != null)
                    {
                        byte[] reBuffer = new byte[1];
                        reBuffer[0] = tempLogic.UV2.UvNum;
                        if (CsConst.mySends.AddBufToSndList(reBuffer, 0xE048, SubNetID, DevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                        {
                            lbUV2.Visible = true;
                            tempLogic.UV2.state = CsConst.myReceiveTmp.myRevBuf[26];
                        }
                        else
                        {
                            // A failed UV2 query still lets the rule be displayed. UV2.state is
                            // left as the freshly created UVSet holds it.
                            TopMost = false;
                            lbUV2.Visible = false;
                        }
                    }
                    #endregion 紫外线检测模块状态 UV detection module state
                }
                #endregion 读取逻辑 Read logic
                // Outside mode 1 this shows whatever mySensor.logic already holds for the row.
                DisplaySomeLogicInformation(e.RowIndex);
            }
            catch { }
            // Also reached after a swallowed exception, so the form is released from staying on
            // top on that path.
            TopMost = false;
        }

        /// <summary>
        /// Copies one rule into the editor controls. isRead is raised first so the change handlers
        /// these assignments trigger do not write back. The dependent handlers are then replayed
        /// once at the end on the final values.
        /// </summary>
        private void DisplaySomeLogicInformation(int Index)
        {
            // dgvLogic.CurrentRow is only checked to require a current row; the rule shown is
            // chosen by Index.
            if (dgvLogic.RowCount <= 0) return;
            if (dgvLogic.CurrentRow.Index < 0) return;
            if (mySensor == null) return;
            if (mySensor.logic == null) return;
            isRead = true;
            try
            {
                // The device-wide enable slots decide which checkboxes can be changed, and the
                // rule's own slots decide which are ticked.
                chbTemp.Enabled = mySensor.EnableSensors[0] == 1;
                chbBrightness.Enabled = mySensor.EnableSensors[1] == 1;
                chbHumidity.Enabled = mySensor.EnableSensors[2] == 1;
                chbRain.Enabled = mySensor.EnableSensors[3] == 1;
                chbWind.Enabled = mySensor.EnableSensors[4] == 1;
                chbUV1.Enabled = mySensor.EnableSensors[5] == 1;
                chbUV2.Enabled = mySensor.EnableSensors[6] == 1;
                chbLogic.Enabled = mySensor.EnableSensors[7] == 1;
           
                MSW.Logic tempLogic = mySensor.logic[Index];
                chbTemp.Checked = Convert.ToBoolean(tempLogic.EnableSensors[0]);
                chbBrightness.Checked = Convert.ToBoolean(tempLogic.EnableSensors[1]);
                chbHumidity.Checked = Convert.ToBoolean(tempLogic.EnableSensors[2]);
                chbRain.Checked = Convert.ToBoolean(tempLogic.EnableSensors[3]);
                chbWind.Checked = Convert.ToBoolean(tempLogic.EnableSensors[4]);
                chbUV1.Checked = Convert.ToBoolean(tempLogic.EnableSensors[5]);
                chbUV2.Checked = Convert.ToBoolean(tempLogic.EnableSensors[6]);
                chbLogic.Checked = Convert.ToBoolean(tempLogic.EnableSensors[7]);
                // Relation 0 selects OR and 1 selects AND. Any other value leaves the radio
                // buttons as they were.
                if(tempLogic.bytRelation ==0 )
                    rbOr.Checked = true;
                else if(tempLogic.bytRelation ==1)
                    rbAnd.Checked = true;

                // Stored bytes carry the +40 offset, so 65 looks up the item "25". A value with no
                // matching item gives index -1, which is replaced just below.
                cbTemp1.SelectedIndex = cbTemp1.Items.IndexOf((tempLogic.Paramters[0] - 40).ToString());
                cbTemp2.SelectedIndex = cbTemp1.Items.IndexOf((tempLogic.Paramters[1] - 40).ToString());
                // The fallbacks keep both boxes selected: the lower one defaults to the first item
                // and the upper one to the lower's choice.
                if (cbTemp1.SelectedIndex < 0) cbTemp1.SelectedIndex = 0;
                if (cbTemp2.SelectedIndex < 0) cbTemp2.SelectedIndex = cbTemp1.SelectedIndex;
                // Each brightness bound is four bytes, most significant first, so bytes 0, 0, 3,
                // 232 give 1000.
                long l1 = tempLogic.Paramters[2] * 256 * 256 * 256 + tempLogic.Paramters[3] * 256 * 256 + tempLogic.Paramters[4] * 256 + tempLogic.Paramters[5];
                long l2 = tempLogic.Paramters[6] * 256 * 256 * 256 + tempLogic.Paramters[7] * 256 * 256 + tempLogic.Paramters[8] * 256 + tempLogic.Paramters[9];
                // Values outside a control's range are not applied, so the control keeps what it
                // showed for the previously selected rule.
                if (NumBr1.Minimum <= l1 && l1 <= NumBr1.Maximum) NumBr1.Value = Convert.ToDecimal(l1);
                if (NumBr2.Minimum <= l2 && l2 <= NumBr2.Maximum) NumBr2.Value = Convert.ToDecimal(l2);
                if (numHumidity1.Minimum <= tempLogic.Paramters[10] && tempLogic.Paramters[10] <= numHumidity1.Maximum) numHumidity1.Value = Convert.ToDecimal(tempLogic.Paramters[10]);
                if (numHumidity2.Minimum <= tempLogic.Paramters[11] && tempLogic.Paramters[11] <= numHumidity2.Maximum) numHumidity2.Value = Convert.ToDecimal(tempLogic.Paramters[11]);
                // Rule numbers 1 to 24 map to indices 0 to 23, so 5 selects index 4. Anything else
                // leaves the current index, with -1 replaced by 0.
                if (1 <= tempLogic.Paramters[19] && tempLogic.Paramters[19] <= 24) cbLogicNum.SelectedIndex = tempLogic.Paramters[19] - 1;
                if (cbLogicNum.SelectedIndex < 0) cbLogicNum.SelectedIndex = 0;
                // Only states 0 and 1 are applied directly.
                if (tempLogic.Paramters[20] < 2) cbLogicStatu.SelectedIndex = tempLogic.Paramters[20];
                if (cbLogicStatu.SelectedIndex < 0) cbLogicStatu.SelectedIndex = 0;
                // Rain indices are applied only when they fit the item count. Defaulting the upper
                // box to the lower choice matches the ordering cbRain1_SelectedIndexChanged
                // enforces.
                if (tempLogic.Paramters[21] < cbRain1.Items.Count) cbRain1.SelectedIndex = tempLogic.Paramters[21];
                if (cbRain1.SelectedIndex < 0) cbRain1.SelectedIndex = 0;
                if (tempLogic.Paramters[22] < cbRain2.Items.Count) cbRain2.SelectedIndex = tempLogic.Paramters[22];
                if (cbRain2.SelectedIndex < 0) cbRain2.SelectedIndex = cbRain1.SelectedIndex;
                // The wind threshold is in hundredths: bytes 3 and 82 give 850, shown as "8.50".
                int iTemp = tempLogic.Paramters[23] * 256 + tempLogic.Paramters[24];
                txtWind.Text = (iTemp / 100).ToString() + "." + String.Format("{0:D2}",iTemp % 100);

                if (tempLogic.UV1 != null)
                {
                    txtUVID1.Text = tempLogic.UV1.UvNum.ToString();
                    // A null remark is replaced by an empty string in the rule itself, not just in
                    // the text box.
                    if (tempLogic.UV1.UvRemark == null) tempLogic.UV1.UvRemark = "";
                    txtUVRemark1.Text = tempLogic.UV1.UvRemark.ToString();
                    // Conditions 0 and 1 map directly to combo indices, and other values fall back
                    // to index 0.
                    if (tempLogic.UV1.UVCondition < 2) cbUV1.SelectedIndex = tempLogic.UV1.UVCondition;
                    if (cbUV1.SelectedIndex < 0) cbUV1.SelectedIndex = 0;
                    chbAuto1.Checked = tempLogic.UV1.AutoOff;
                    txtUVAuto1.Text = tempLogic.UV1.OffTime.ToString();
                    lbUV1.Visible = true;
                    if (tempLogic.UV1.state == 0)
                        lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                    else
                        lbUV1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID1.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                }
                if (tempLogic.UV2 != null)
                {
                    txtUVID2.Text = tempLogic.UV2.UvNum.ToString();
                    if (tempLogic.UV2.UvRemark == null) tempLogic.UV2.UvRemark = "";
                    txtUVRemark2.Text = tempLogic.UV2.UvRemark.ToString();
                    if (tempLogic.UV2.UVCondition < 2) cbUV2.SelectedIndex = tempLogic.UV2.UVCondition;
                    if (cbUV2.SelectedIndex < 0) cbUV2.SelectedIndex = 0;
                    chbAuto2.Checked = tempLogic.UV2.AutoOff;
                    txtUVAuto2.Text = tempLogic.UV2.OffTime.ToString();
                    lbUV2.Visible = true;
                    if (tempLogic.UV2.state == 0)
                        lbUV2.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID2.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                    else
                        lbUV2.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99859", "") + txtUVID2.Text + " " + CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                }
                // The delays go to the time controls as decimal text.
                truetime.UserControlText = tempLogic.DelayTimeT.ToString();
                falsetime.UserControlText = tempLogic.DelayTimeF.ToString();
            }
            catch { }
            // isRead is cleared before the handlers are replayed so they act normally.
            isRead = false;
            // Called directly with null sender and event data, so they run once on the values just
            // loaded.
            txtUVID1_TextChanged(null, null);
            txtUVID2_TextChanged(null, null);

            // One handler serves all eight checkboxes and is told which one by the sender. The
            // event data is null.
            chbTemp_CheckedChanged(chbTemp, null);
            chbTemp_CheckedChanged(chbBrightness, null);
            chbTemp_CheckedChanged(chbHumidity, null);
            chbTemp_CheckedChanged(chbRain, null);
            chbTemp_CheckedChanged(chbWind, null);
            chbTemp_CheckedChanged(chbUV1, null);
            chbTemp_CheckedChanged(chbUV2, null);
            chbTemp_CheckedChanged(chbLogic, null);
        }

        /// <summary>
        /// Writes an edited grid cell into the matching rule and copies the value to the same
        /// column of every selected row.
        /// </summary>
        private void dgvLogic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (mySensor == null) return;
                if (mySensor.logic == null) return;
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (dgvLogic.SelectedRows.Count == 0) return;
                // Ignores changes made while controls are being filled.
                if (isRead == true) return;

                // A null cell becomes an empty string so the ToString calls below do not meet a
                // null.
                if (dgvLogic[e.ColumnIndex, e.RowIndex].Value == null) dgvLogic[e.ColumnIndex, e.RowIndex].Value = "";

                // Every selected row gets the edited value in this column. Only row e.RowIndex is
                // written into mySensor.logic here.
                for (int i = 0; i < dgvLogic.SelectedRows.Count; i++)
                {
                    dgvLogic.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLogic[e.ColumnIndex, e.RowIndex].Value;
                }

                string strTmp;
                if (e.ColumnIndex == 1)
                {
                    strTmp = dgvLogic[1, e.RowIndex].Value.ToString();
                    // Column 1 holds the free-text remark, and isSaveRemark is set together with
                    // it.
                    mySensor.logic[e.RowIndex].Remarklogic = dgvLogic[1, e.RowIndex].Value.ToString();
                    mySensor.logic[e.RowIndex].isSaveRemark = true;
                }
                else if (e.ColumnIndex == 2)
                {
                    strTmp = dgvLogic[2, e.RowIndex].Value.ToString();
                    // The stored value is the text's position in the combo's items. Text not in
                    // the list gives -1, Convert.ToByte throws, and the catch leaves the rule
                    // unchanged; column 3 behaves the same with cbRecovery.
                    mySensor.logic[e.RowIndex].Enabled = Convert.ToByte(cbLogicEnable.Items.IndexOf(strTmp));
                }
                else if (e.ColumnIndex == 3)
                {
                    strTmp = dgvLogic[3, e.RowIndex].Value.ToString();
                    mySensor.logic[e.RowIndex].Recovery = Convert.ToByte(cbRecovery.Items.IndexOf(strTmp));
                }
            }
            catch { }
        }

        /// <summary>
        /// Committing on every dirty change makes combo and check-box cell edits raise
        /// CellValueChanged at once, instead of only when the cell loses focus.
        /// </summary>
        private void dgvLogic_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            dgvLogic.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

    }
}
