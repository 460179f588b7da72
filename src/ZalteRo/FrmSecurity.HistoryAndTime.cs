/*
 * Event handlers for a security-device form. They check paired number boxes against each other,
 * read the device's history log for a date range into a grid, and clear that log. They also read
 * and write the device clock and daylight-saving settings, and copy UI edits into the mySecurity
 * model (DateSettingForTime, DayLightSavingTime and each area's GPRS, delay and AdvancedParameters
 * values). Device traffic goes through CsConst.mySends.AddBufToSndList with an opcode, SubNetID
 * and DeviceID. When that call returns true, the handler reads the reply from
 * CsConst.myReceiveTmp.myRevBuf at fixed offsets. The isRead flag makes most handlers return
 * early, so filling controls from code does not write back into the model.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {

        /// <summary>
        /// The start box is checked against the end box's current value. If the check fails, the
        /// text is repaired: empty text becomes "1", and anything above 16 becomes "16". Otherwise
        /// the end box is set to the same value. Each Text assignment raises TextChanged again, so
        /// the handler runs once more on its own repaired text.
        /// </summary>
        private void txtArmingSettingsNum1_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtArmingSettingsNum1.Text;
            // The end box must already hold a number here. Convert.ToInt32 throws on non-numeric
            // text, and this handler has no catch.
            int byt = Convert.ToInt32(txtArmingSettingsNum2.Text);
            if (HDLPF.IsRightNumStringMode(strData, 1, byt))
                txtArmingSettingsNum1.SelectionStart = txtArmingSettingsNum1.Text.Length;
            else
            {
                if (txtArmingSettingsNum1.Text == null || txtArmingSettingsNum1.Text == "")
                    txtArmingSettingsNum1.Text = "1";
                else if (Convert.ToInt32(txtArmingSettingsNum1.Text) > 16)
                    txtArmingSettingsNum1.Text = "16";
                else
                {
                    // This branch is reached only for a number from the start box that is not
                    // above 16 but still fails the check. Copying it into the end box makes the
                    // two boxes equal, and that runs txtArmingSettingsNum2_TextChanged.
                    txtArmingSettingsNum2.Text = txtArmingSettingsNum1.Text;
                    txtArmingSettingsNum1.Focus();
                    txtArmingSettingsNum1.SelectionStart = txtArmingSettingsNum1.Text.Length;
                }
            }
        }

        /// <summary>
        /// Pairs with the start box's handler: each handler reads the other box, so the two values
        /// limit each other. IsNumStringMode gets the start value and 16, and its returned string
        /// replaces the text. The caret is then put back at the end, because assigning Text moves
        /// it.
        /// </summary>
        private void txtArmingSettingsNum2_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtArmingSettingsNum2.Text;
            int byt = Convert.ToInt32(txtArmingSettingsNum1.Text);
            txtArmingSettingsNum2.Text = HDLPF.IsNumStringMode(strData, byt, 16);
            txtArmingSettingsNum2.SelectionStart = txtArmingSettingsNum2.Text.Length;
        }

        /// <summary>
        /// Same pairing as the arming boxes. Here the start box is passed 1 and the end box's
        /// value, and the result replaces the text.
        /// </summary>
        private void txtAlarmByPassTypeNum1_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtAlarmByPassTypeNum1.Text;
            int byt = Convert.ToInt32(txtAlarmByPassTypeNum2.Text);
            txtAlarmByPassTypeNum1.Text = HDLPF.IsNumStringMode(txtAlarmByPassTypeNum1.Text, 1, byt);
            txtAlarmByPassTypeNum1.SelectionStart = txtAlarmByPassTypeNum1.Text.Length;
        }

        /// <summary>
        /// The end box of this pair uses 32 rather than 16 as its last argument.
        /// </summary>
        private void txtAlarmByPassTypeNum2_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtAlarmByPassTypeNum2.Text;
            int byt = Convert.ToInt32(txtAlarmByPassTypeNum1.Text);
            txtAlarmByPassTypeNum2.Text = HDLPF.IsNumStringMode(strData, byt, 32);
            txtAlarmByPassTypeNum2.SelectionStart = txtAlarmByPassTypeNum2.Text.Length;
        }

        /// <summary>
        /// Same start-box pattern as the bypass-type pair, limited by the end box's value.
        /// </summary>
        private void txtAlarmCommandsReadNum1_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtAlarmCommandsReadNum1.Text;
            int byt = Convert.ToInt32(txtAlarmCommandsReadNum2.Text);
            txtAlarmCommandsReadNum1.Text = HDLPF.IsNumStringMode(txtAlarmCommandsReadNum1.Text, 1, byt);
            txtAlarmCommandsReadNum1.SelectionStart = txtAlarmCommandsReadNum1.Text.Length;
        }

        /// <summary>
        /// End box of this pair, passed the start box's value and 32.
        /// </summary>
        private void txtAlarmCommandsReadNum2_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtAlarmCommandsReadNum2.Text;
            int byt = Convert.ToInt32(txtAlarmCommandsReadNum1.Text);
            txtAlarmCommandsReadNum2.Text = HDLPF.IsNumStringMode(strData, byt, 32);
            txtAlarmCommandsReadNum2.SelectionStart = txtAlarmCommandsReadNum2.Text.Length;
        }

        /// <summary>
        /// Reading history takes two steps. ReadTotalLogNo(…, 0) first fills mwdTotalHistoryNumber
        /// and mwdHistoryStartAddress. Then one 0x013A request is sent per record, and each reply
        /// becomes one grid row. Any exception ends the read, and the empty catch lets the cursor
        /// reset below still run.
        /// </summary>
        private void btnReadHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared before any request, so a failed or empty read leaves it
                // empty rather than showing old rows.
                dgvHistoryLog.Rows.Clear();
                Cursor.Current = Cursors.WaitCursor;

                int Y1 = DateTime1.Value.Year;
                int M1 = DateTime1.Value.Month;
                int D1 = DateTime1.Value.Day;
                int Y2 = DateTime2.Value.Year;
                int M2 = DateTime2.Value.Month;
                int D2 = DateTime2.Value.Day;

                // The date parts are sent as plain numbers, with no time of day, and the same
                // values are reused in every record request below.
                bool blnCheck = ReadTotalLogNo(Y1, M1, D1, Y2, M2, D2, 0);
                if (blnCheck)
                {
                    // A zero count shows the INI text under key "99413" and sends no record
                    // requests.
                    if (mwdTotalHistoryNumber == 0)
                    {
                        DialogResult result;
                        result = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99413", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {   //读取指定日期的历史纪录
                        byte[] mRevBuf = new byte[10];
                        // Years go over the wire as an offset from 2000 (2024 becomes 24). A year
                        // before 2000 or after 2255 makes Convert.ToByte throw, and the outer
                        // catch then ends the whole read.
                        mRevBuf[0] = Convert.ToByte(Y1 - 2000);
                        mRevBuf[1] = Convert.ToByte(M1);
                        mRevBuf[2] = Convert.ToByte(D1);
                        mRevBuf[3] = Convert.ToByte(Y2 - 2000);
                        mRevBuf[4] = Convert.ToByte(M2);
                        mRevBuf[5] = Convert.ToByte(D2);
                        // The start address is split high byte first. For example, 0x0123 (291)
                        // becomes 0x01, 0x23.
                        mRevBuf[6] = Convert.ToByte(mwdHistoryStartAddress / 0x100);
                        mRevBuf[7] = Convert.ToByte(mwdHistoryStartAddress % 0x100);
                        // The loop runs mwdTotalHistoryNumber times. It starts at the start
                        // address, but the address itself is not sent per record; only the
                        // position number in bytes 8–9 changes between requests.
                        for (int i = mwdHistoryStartAddress; i < mwdHistoryStartAddress + mwdTotalHistoryNumber; i++)
                        {
                            // The record number is 1-based: the first pass sends 0x00, 0x01, and
                            // the 300th sends 0x01, 0x2C. The grid index in strIndex is the same
                            // position counted from 0.
                            mRevBuf[8] = Convert.ToByte((i - mwdHistoryStartAddress + 1) / 0x100);
                            mRevBuf[9] = Convert.ToByte((i - mwdHistoryStartAddress + 1) % 0x100);
                            // Rows are added only when the send returns true. A failed record is
                            // skipped without a row, and the loop moves on to the next number.
                            if (CsConst.mySends.AddBufToSndList(mRevBuf, 0x013A, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                            {
                                string strIndex = (i - mwdHistoryStartAddress).ToString();
                                // Each record's fields start at reply offset 29. Bytes 29–31 are
                                // year offset, month and day; 32–34 are hour, minute and second.
                                // They are joined without zero padding, so 9:05:03 shows as
                                // "9:5:3".
                                string strDate = CsConst.myReceiveTmp.myRevBuf[29 + 0] + 2000 + "-" +
                         CsConst.myReceiveTmp.myRevBuf[29 + 1] + "-" +
                         CsConst.myReceiveTmp.myRevBuf[29 + 2];
                                string strTime = CsConst.myReceiveTmp.myRevBuf[29 + 3] + ":" +
                        CsConst.myReceiveTmp.myRevBuf[29 + 4] + ":" +
                        CsConst.myReceiveTmp.myRevBuf[29 + 5];
                                // Bytes 35 and 36 are shown joined by "-". Byte 38 is the area,
                                // and byte 37 (the switch below) is the event code.
                                string strState = CsConst.myReceiveTmp.myRevBuf[29 + 6] + "-" +
                        CsConst.myReceiveTmp.myRevBuf[29 + 7];
                                string strArea = CsConst.myReceiveTmp.myRevBuf[29 + 9].ToString();
                                string strValue = "";
                                // Codes 1 to 19 map to fixed English texts. Any other code leaves
                                // strValue empty, and the row is still added.
                                switch (CsConst.myReceiveTmp.myRevBuf[29 + 8])
                                {
                                    case 1:
                                        strValue = "arm vacation";
                                        break;

                                    case 2:
                                        strValue = "arm away";
                                        break;

                                    case 3:
                                        strValue = "arm night";
                                        break;

                                    case 4:
                                        strValue = "arm night with guest";
                                        break;

                                    case 5:
                                        strValue = "arm day";
                                        break;

                                    case 6:
                                        strValue = "arm disam";
                                        break;

                                    case 7:
                                        strValue = "Alarm vacation";
                                        break;

                                    case 8:
                                        strValue = "Alarm away";
                                        break;

                                    case 9:
                                        strValue = "Alarm night";
                                        break;

                                    case 10:
                                        strValue = "Alarm night with guest";
                                        break;

                                    case 11:
                                        strValue = "Alarm day";
                                        break;
                                    case 12:
                                        strValue = "Alarm siren";
                                        break;
                                    case 13:
                                        strValue = "Alarm power";
                                        break;
                                    case 14:
                                        strValue = "Alarm temperature";
                                        break;
                                    case 15:
                                        strValue = "Alarm fire";
                                        break;
                                    case 16:
                                        strValue = "Alarm gas";
                                        break;
                                    case 17:
                                        strValue = "Alarm panic";
                                        break;
                                    case 18:
                                        strValue = "Alarm emergency";
                                        break;
                                    case 19:
                                        strValue = "Alarm current";
                                        break;
                                }
                                // The description comes from reply bytes starting at offset 39.
                                // They are copied into a 20-byte buffer and turned into text by
                                // HDLPF.Byte2String.
                                byte[] NameBuf = new byte[20];
                                RENVETOSysPF.CopyRemarkBufferFrmMyRevBuffer(CsConst.myReceiveTmp.myRevBuf, NameBuf, 39);
                                string strDescript = HDLPF.Byte2String(NameBuf);
                                // The order of this array must match the grid's column order:
                                // index, date, time, state, area, event, description.
                                object[] val = {
                                  strIndex,
                                  strDate,
                                  strTime,
                                     strState,
                                      strArea,
                                      strValue,
                                      strDescript
                                  };
                                dgvHistoryLog.Rows.Add(val);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// bytType selects the query. 0 sends opcode 0x0138 and fills the mwdHistory… fields; 1
        /// sends 0x0174 and fills the …RAM fields. Any other value sends 0x0138 but stores nothing.
        /// </summary>
        private bool ReadTotalLogNo(int Y1, int M1, int D1, int Y2, int M2, int D2, byte bytType)
        {
            try
            {
                // The payload is the same six date bytes as the record request in
                // btnReadHistory_Click, with each year stored as its offset from 2000.
                byte[] mRevBuf = new byte[6];
                mRevBuf[0] = Convert.ToByte(Y1 - 2000);
                mRevBuf[1] = Convert.ToByte(M1);
                mRevBuf[2] = Convert.ToByte(D1);
                mRevBuf[3] = Convert.ToByte(Y2 - 2000);
                mRevBuf[4] = Convert.ToByte(M2);
                mRevBuf[5] = Convert.ToByte(D2);
                int opCode = 0x0138;
                if (bytType == 1) opCode = 0x0174;
                else if (bytType == 0) opCode = 0x0138;

                if (CsConst.mySends.AddBufToSndList(mRevBuf, opCode, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                {
                    if (bytType == 0)
                    {
                        // Each count or address is two reply bytes, high byte first. For example,
                        // bytes 25–26 of 0x01, 0x2C give a total of 300; 27–28 give the start
                        // address and 29–30 the end address.
                        mwdTotalHistoryNumber = CsConst.myReceiveTmp.myRevBuf[25] * 0x100 + CsConst.myReceiveTmp.myRevBuf[26];
                        mwdHistoryStartAddress = CsConst.myReceiveTmp.myRevBuf[27] * 0x100 + CsConst.myReceiveTmp.myRevBuf[28];
                        mwdHistoryEndAddress = CsConst.myReceiveTmp.myRevBuf[29] * 0x100 + CsConst.myReceiveTmp.myRevBuf[30];
                    }
                    else if (bytType == 1)
                    {
                        mwdTotalHistoryNumberRAM = CsConst.myReceiveTmp.myRevBuf[25] * 0x100 + CsConst.myReceiveTmp.myRevBuf[26];
                        mwdHistoryStartAddressRAM = CsConst.myReceiveTmp.myRevBuf[27] * 0x100 + CsConst.myReceiveTmp.myRevBuf[28];
                        mwdHistoryEndAddressRAM = CsConst.myReceiveTmp.myRevBuf[29] * 0x100 + CsConst.myReceiveTmp.myRevBuf[30];
                    }
                }
                else return false;
            }
            catch
            { }
            // The method returns false only when the send returns false. After an exception, such
            // as a year that does not fit a byte, it still returns true, and the count and address
            // fields keep whatever values they held before.
            return true;
        }

        /// <summary>
        /// Nothing is sent unless the FrmPassWord dialog returns OK. After a successful clear, the
        /// grid is emptied and a FrmProcess dialog is shown modally.
        /// </summary>
        private void btnClearHistroy_Click(object sender, EventArgs e)
        {
            FrmPassWord frm = new FrmPassWord();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                // UDPReceive.ClearQueueScurity() runs before the clear request is sent.
                UDPReceive.ClearQueueScurity();

                byte[] mRevBuf = new byte[1];
                mRevBuf[0] = 0xF8;

                if (CsConst.mySends.AddBufToSndList(mRevBuf, 0x014A, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                {
                    dgvHistoryLog.Rows.Clear();

                    FrmProcess TmpDlg = new FrmProcess(true);
                    TmpDlg.ShowDialog();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the first 7 bytes of DateSettingForTime with opcode 0xDA02. Those bytes are year
        /// minus 2000, month, day, hour, minute, second and weekday, filled in by the date and time
        /// control handlers below.
        /// </summary>
        private void btnSaveSystemTime_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // With no model or no time buffer, nothing is sent.
                if (mySecurity == null) return;
                if (mySecurity.DateSettingForTime == null) return;

                Cursor.Current = Cursors.WaitCursor;
                byte[] mRevBuf = new byte[7];
                // DateSettingForTime may be 7 or 10 bytes long, depending on which handler created
                // it. Only the first 7 are sent, so both lengths work here.
                System.Array.Copy(mySecurity.DateSettingForTime, 0, mRevBuf, 0, 7);
                if (CsConst.mySends.AddBufToSndList(mRevBuf, 0xDA02, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch
            { }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends opcode 0xDA00 with an empty payload. It then copies reply bytes 26–32 into
        /// DateSettingForTime and shows them in the date and time controls.
        /// </summary>
        private void btnReadSystemTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (mySecurity == null) return;
                // The 7-byte buffer is created here so the Array.Copy below always has a target.
                if (mySecurity.DateSettingForTime == null) mySecurity.DateSettingForTime = new byte[7];

                Cursor.Current = Cursors.WaitCursor;

                byte[] mRevBuf = new byte[0];
                if (CsConst.mySends.AddBufToSndList(mRevBuf, 0xda00, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                {
                    System.Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, mySecurity.DateSettingForTime, 0, 7);

                    // The year byte is an offset from 2000, so byte 25 gives 2025.
                    int year = Convert.ToInt32(mySecurity.DateSettingForTime[0]) + 2000;
                    byte month = mySecurity.DateSettingForTime[1];
                    byte day = mySecurity.DateSettingForTime[2];
                    byte hour = mySecurity.DateSettingForTime[3];
                    byte minute = mySecurity.DateSettingForTime[4];
                    byte second = mySecurity.DateSettingForTime[5];

                    // Out-of-range values are replaced before the DateTime is built: hour, minute
                    // or second become 0, and month or day become 1. For example, month 13 shows
                    // as January. Day is only limited to 1–31, so month 4 with day 31 still makes
                    // the DateTime constructor throw. The catch then leaves the date picker and
                    // time boxes unchanged.
                    if (hour > 23) hour = 0;
                    if (minute > 59) minute = 0;
                    if (second > 59) second = 0;
                    if (month > 12 || month < 1) month = 1;
                    if (day > 31 || day < 1) day = 1;

                    DateTime date = new DateTime(year, Convert.ToInt32(month), Convert.ToInt32(day));
                    DatePicker.Value = date;
                    // Setting Value raises ValueChanged only when the date actually changes. This
                    // direct call refreshes the weekday label and weekday byte every time.
                    DatePicker_ValueChanged(null, null);
                    // Setting these values runs the numTime… handlers, which write hour, minute
                    // and second back into bytes 3–5 unless isRead is set.
                    numTimeHour.Value = Convert.ToDecimal(hour);
                    numTimeMinute.Value = Convert.ToDecimal(minute);
                    numTimeSecond.Value = Convert.ToDecimal(second);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch
            { }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills the date and time controls from the PC clock. Their handlers copy the values into
        /// DateSettingForTime, but nothing is sent until btnSaveSystemTime_Click.
        /// </summary>
        private void btnPCTime_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime dte = DateTime.Now;
                numTimeHour.Value = Convert.ToDecimal(dte.Hour);
                numTimeMinute.Value = Convert.ToDecimal(dte.Minute);
                numTimeSecond.Value = Convert.ToDecimal(dte.Second);
                DatePicker.Value = dte.Date;
                DatePicker_ValueChanged(null, null);
            }
            catch
            { }
        }

        /// <summary>
        /// Keeps the weekday label and bytes 0–2 and 6 of DateSettingForTime in step with the
        /// picked date.
        /// </summary>
        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DayOfWeek day = DatePicker.Value.DayOfWeek;
                // For an int, GetHashCode returns the value itself. The key is therefore "0075"
                // followed by a digit from 0 for Sunday to 6 for Saturday; Wednesday gives
                // "00753".
                lbWeek.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0075" + ((int)day).GetHashCode().ToString(), "");
                // The label is updated before the isRead check, so it also changes while the form
                // is being filled.
                if (isRead) return;
                if (mySecurity == null) return;
                if (mySecurity.DateSettingForTime == null) mySecurity.DateSettingForTime = new byte[10];
                mySecurity.DateSettingForTime[0] = Convert.ToByte(DatePicker.Value.Year - 2000);
                mySecurity.DateSettingForTime[1] = Convert.ToByte(DatePicker.Value.Month);
                mySecurity.DateSettingForTime[2] = Convert.ToByte(DatePicker.Value.Day);
                // The weekday is stored as 0–6 with Sunday as 0, the same number used in the label
                // key.
                mySecurity.DateSettingForTime[6] = Convert.ToByte(((int)day).GetHashCode());

            }
            catch
            { }
        }

        /// <summary>
        /// Sends opcode 0xDA04 with no payload and copies reply bytes 26–30 into
        /// DayLightSavingTime. Byte 0 is the enable flag, and bytes 1–4 are the 1-based values
        /// shown in cbM1, cbD1, cbM2 and cbD2.
        /// </summary>
        private void btnRefDayLightSaving_Click(object sender, EventArgs e)
        {
            try
            {
                if (mySecurity == null) return;
                if (mySecurity.DayLightSavingTime == null) mySecurity.DayLightSavingTime = new byte[5];
                Cursor.Current = Cursors.WaitCursor;

                if (CsConst.mySends.AddBufToSndList(null, 0xDA04, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                {
                    System.Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, mySecurity.DayLightSavingTime, 0, 5);
                    HDLPF.InitialBufferAndWait300Mseconds();

                    // Only the value 1 checks the box; any other value leaves it unchecked.
                    chkDaylightSavingEnable.Checked = mySecurity.DayLightSavingTime[0] == 1;
                    // A stored value maps to its combo index minus one, so month 3 selects index
                    // 2. A value past the list falls back to index 0. A stored 0 gives −1, which
                    // passes this check and clears the selection.
                    if (mySecurity.DayLightSavingTime[1] - 1 < cbM1.Items.Count)
                        cbM1.SelectedIndex = mySecurity.DayLightSavingTime[1] - 1;
                    else
                        cbM1.SelectedIndex = 0;
                    if (mySecurity.DayLightSavingTime[2] - 1 < cbD1.Items.Count)
                        cbD1.SelectedIndex = mySecurity.DayLightSavingTime[2] - 1;
                    else
                        cbD1.SelectedIndex = 0;
                    if (mySecurity.DayLightSavingTime[3] - 1 < cbM2.Items.Count)
                        cbM2.SelectedIndex = mySecurity.DayLightSavingTime[3] - 1;
                    else
                        cbM2.SelectedIndex = 0;
                    if (mySecurity.DayLightSavingTime[4] - 1 < cbD2.Items.Count)
                        cbD2.SelectedIndex = mySecurity.DayLightSavingTime[4] - 1;
                    else
                        cbD2.SelectedIndex = 0;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch
            { }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends the 5 DayLightSavingTime bytes with opcode 0xDA06. If the buffer has never been
        /// created by a read or a combo change, nothing is sent.
        /// </summary>
        private void btnSaveDayLightSaving_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (mySecurity == null) return;
                if (mySecurity.DayLightSavingTime == null) return;

                Cursor.Current = Cursors.WaitCursor;
                byte[] mRevBuf = new byte[5];
                System.Array.Copy(mySecurity.DayLightSavingTime, 0, mRevBuf, 0, 5);
                if (CsConst.mySends.AddBufToSndList(mRevBuf, 0xDA06, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), mySecurity.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch
            { }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The three time boxes write hour, minute and second into bytes 3, 4 and 5, the positions
        /// btnSaveSystemTime_Click sends.
        /// </summary>
        private void numTimeHour_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (mySecurity == null) return;
            if (mySecurity.DateSettingForTime == null) mySecurity.DateSettingForTime = new byte[7];
            mySecurity.DateSettingForTime[3] = Convert.ToByte(numTimeHour.Value);
        }

        private void numTimeMinute_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (mySecurity == null) return;
            if (mySecurity.DateSettingForTime == null) mySecurity.DateSettingForTime = new byte[7];
            mySecurity.DateSettingForTime[4] = Convert.ToByte(numTimeMinute.Value);
        }

        private void numTimeSecond_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (mySecurity == null) return;
            if (mySecurity.DateSettingForTime == null) mySecurity.DateSettingForTime = new byte[7];
            mySecurity.DateSettingForTime[5] = Convert.ToByte(numTimeSecond.Value);
        }

        /// <summary>
        /// Combo selections are stored 1-based: index 0 is saved as 1. With no selection (index
        /// −1), 0 is stored.
        /// </summary>
        private void cbM1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (mySecurity == null) return;
            if (mySecurity.DayLightSavingTime == null) mySecurity.DayLightSavingTime = new byte[5];
            mySecurity.DayLightSavingTime[1] = Convert.ToByte(cbM1.SelectedIndex + 1);
        }

        private void cbD1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (mySecurity == null) return;
            if (mySecurity.DayLightSavingTime == null) mySecurity.DayLightSavingTime = new byte[5];
            mySecurity.DayLightSavingTime[2] = Convert.ToByte(cbD1.SelectedIndex + 1);
        }

        private void cbM2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (mySecurity == null) return;
            if (mySecurity.DayLightSavingTime == null) mySecurity.DayLightSavingTime = new byte[5];
            mySecurity.DayLightSavingTime[3] = Convert.ToByte(cbM2.SelectedIndex + 1);
        }

        private void cbD2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (mySecurity == null) return;
            if (mySecurity.DayLightSavingTime == null) mySecurity.DayLightSavingTime = new byte[5];
            mySecurity.DayLightSavingTime[4] = Convert.ToByte(cbD2.SelectedIndex + 1);
        }

        /// <summary>
        /// Returns 1 when bit index of input is set, else 0. For input 0x05: index 2 tests 4, and 5
        /// &amp; 4 = 4, giving 1; index 1 tests 2 and gives 0. Only indexes 0–7 fall within a byte.
        /// </summary>
        private int GetbitValue(byte input, int index)
        {
            int ret = ((input & (byte)Math.Pow(2, index)) == Math.Pow(2, index)) ? 1 : 0;
            return ret;
        }

        /// <summary>
        /// The GPRS and delay fields belong to the area chosen in cmbAutoDialOutSelectArea.
        /// Non-numeric text, a value above 255 or no selected area throws, and the catch leaves the
        /// model unchanged.
        /// </summary>
        private void txtGPRSSubID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].GPRSSubID = Convert.ToByte(txtGPRSSubID.Text);
            }
            catch
            { }
        }

        private void txtGPRSDevID_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].GPRSDevID = Convert.ToByte(txtGPRSDevID.Text);
            }
            catch
            { }
        }

        private void chkEnableDelay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // The delay flag is stored as 1 or 0.
                if (chkEnableDelay.Checked)
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].EnableDelay = 1;
                else
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].EnableDelay = 0;
            }
            catch
            { }
        }

        private void txtEnableDelay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].EnableDelayValue = Convert.ToByte(txtEnableDelay.Text);
            }
            catch
            { }
        }

        /// <summary>
        /// AdvancedParameters layout for the 9th group: [0] alarm flag, [1] alarm value up to 30,
        /// [2] sum of the tagged option boxes, [3] panic flag, [4] panic value up to 180. The 10th
        /// group uses [5] to [9] in the same order.
        /// </summary>
        private void chk9thAlarmEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (chk9thAlarmEnable.Checked)
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[0] = 1;
                else
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[0] = 0;
                // The value box and option panel are enabled with the flag even when the write
                // above fails.
                txt9thAlarmEnableValue.Enabled = chk9thAlarmEnable.Checked;
                pnl9thAlarm.Enabled = chk9thAlarmEnable.Checked;
            }
            catch
            { }
        }

        private void txt9thAlarmEnableValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Text above 30 is replaced with "30". That raises TextChanged again, so the
                // nested run stores 30 before this run stores it too.
                if (Convert.ToInt32(txt9thAlarmEnableValue.Text) > 30)
                    txt9thAlarmEnableValue.Text = "30";
                mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[1] = Convert.ToByte(txt9thAlarmEnableValue.Text);
            }
            catch
            { }
        }

        private void chk9thVacation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // Several checkboxes share this handler. Each one's Tag holds a number that is
                // added when it is checked and subtracted when it is unchecked. With tags 1, 2 and
                // 4, checking 1 and 4 gives 5, and unchecking 1 then gives 4. Tags must be numeric
                // text, or Convert.ToInt32 throws and nothing changes.
                int tag = Convert.ToInt32((sender as CheckBox).Tag.ToString());
                if ((sender as CheckBox).Checked)
                {
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[2] += (byte)tag;
                }
                else
                {
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[2] -= (byte)tag;
                }
            }
            catch
            { }
        }

        private void chk9thPanicEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (chk9thPanicEnable.Checked)
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[3] = 1;
                else
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[3] = 0;
            }
            catch
            { }
        }

        private void txt9thPanicEnableValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // The panic value is capped at 180 in the same way the alarm value is capped at
                // 30.
                if (Convert.ToInt32(txt9thPanicEnableValue.Text) > 180)
                    txt9thPanicEnableValue.Text = "180";
                mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[4] = Convert.ToByte(txt9thPanicEnableValue.Text);
            }
            catch
            { }
        }

        private void chk10thAlarmEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (chk10thAlarmEnable.Checked)
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[5] = 1;
                else
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[5] = 0;
                txt10thAlarmEnableValue.Enabled = chk10thAlarmEnable.Checked;
                pnl10thAlarm.Enabled = chk10thAlarmEnable.Checked;
            }
            catch
            { }
        }

        private void txt10thAlarmEnableValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (Convert.ToInt32(txt10thAlarmEnableValue.Text) > 30)
                    txt10thAlarmEnableValue.Text = "30";
                mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[6] = Convert.ToByte(txt10thAlarmEnableValue.Text);
            }
            catch
            { }
        }

        /// <summary>
        /// Same add or subtract scheme as chk9thVacation_CheckedChanged, applied to
        /// AdvancedParameters[7].
        /// </summary>
        private void chk10thVacation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                int tag = Convert.ToInt32((sender as CheckBox).Tag.ToString());
                if ((sender as CheckBox).Checked)
                {
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[7] += (byte)tag;
                }
                else
                {
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[7] -= (byte)tag;
                }
            }
            catch
            { }
        }

        private void chk10thPanicEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (chk10thPanicEnable.Checked)
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[8] = 1;
                else
                    mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[8] = 0;
            }
            catch
            { }
        }

        private void txt10thPanicEnableValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (Convert.ToInt32(txt10thPanicEnableValue.Text) > 180)
                    txt10thPanicEnableValue.Text = "180";
                mySecurity.MyArea[cmbAutoDialOutSelectArea.SelectedIndex].AdvancedParameters[9] = Convert.ToByte(txt10thPanicEnableValue.Text);
            }
            catch
            { }
        }

        /// <summary>
        /// Acts only when CsConst.MyEditMode is 1. It sets MyActivePage to 9 and iCurrentAreaID to
        /// the chosen area, with −1 treated as 0, then calls tsbDown_Click(0), which works from
        /// those two fields.
        /// </summary>
        private void cmbAdvancedSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (CsConst.MyEditMode == 1)
            {
                MyActivePage = 9;
                iCurrentAreaID = cmbAdvancedSelectArea.SelectedIndex;
                if (iCurrentAreaID < 0) iCurrentAreaID = 0;
                tsbDown_Click(0);
            }
        }

        /// <summary>
        /// Same as the advanced area selector, but sets MyActivePage to 8 for the auto dial-out
        /// page.
        /// </summary>
        private void cmbAutoDialOutSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (CsConst.MyEditMode == 1)
            {
                MyActivePage = 8;
                iCurrentAreaID = cmbAutoDialOutSelectArea.SelectedIndex;
                if (iCurrentAreaID < 0) iCurrentAreaID = 0;
                tsbDown_Click(0);
            }
        }

        /// <summary>
        /// Same pairing as the other number boxes: the start box uses 1 and the end box's value,
        /// and the end box uses the start box's value and 32.
        /// </summary>
        private void txtAdvancedSecurityNum1_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtAdvancedSecurityNum1.Text;
            int byt = Convert.ToInt32(txtAdvancedSecurityNum2.Text);
            txtAdvancedSecurityNum1.Text = HDLPF.IsNumStringMode(txtAdvancedSecurityNum1.Text, 1, byt);
            txtAdvancedSecurityNum1.SelectionStart = txtAdvancedSecurityNum1.Text.Length;
        }

        private void txtAdvancedSecurityNum2_TextChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            string strData = txtAdvancedSecurityNum2.Text;
            int byt = Convert.ToInt32(txtAdvancedSecurityNum1.Text);
            txtAdvancedSecurityNum2.Text = HDLPF.IsNumStringMode(strData, byt, 32);
            txtAdvancedSecurityNum2.SelectionStart = txtAdvancedSecurityNum2.Text.Length;
        }

        /// <summary>
        /// Each mode change calls ShowAutoModeParmater. Its exceptions are caught and ignored.
        /// </summary>
        private void cmbAutoDialOutMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                ShowAutoModeParmater();
            }
            catch
            { }
        }

        /// <summary>
        /// After ShowAdvancedTarget, tsbDown_Click(0) is called only if MyRead2UpFlags[8] is set
        /// and myTagetsView7's grid has no rows.
        /// </summary>
        private void rdo9th_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                ShowAdvancedTarget();
                if (mySecurity.MyRead2UpFlags[8] && myTagetsView7.dgvTarget.RowCount == 0)
                    tsbDown_Click(0);
            }
            catch
            { }
        }
        /// <summary>
        /// The checkbox Tag is the index in AutoDialOutModeParameters. The area comes from
        /// cmbAdvancedSelectArea, not the dial-out area selector, and the mode from
        /// cmbAutoDialOutMode. A missing selection or tag throws, and the catch leaves the model
        /// unchanged.
        /// </summary>
        private void chkMessage1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                int tag = Convert.ToInt32((sender as CheckBox).Tag.ToString());
                Security.SecurityArea mySecArea = mySecurity.MyArea[cmbAdvancedSelectArea.SelectedIndex];
                Security.SecurityArea.AutoDialOutMode mySecDialOutMode = mySecArea.MyAutoDialOutMode[cmbAutoDialOutMode.SelectedIndex];
                if ((sender as CheckBox).Checked)
                    mySecDialOutMode.AutoDialOutModeParameters[tag] = 1;
                else
                    mySecDialOutMode.AutoDialOutModeParameters[tag] = 0;
            }
            catch
            { }
        }
    }
}
