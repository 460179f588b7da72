/*
 * Handlers on a form that exchange requests with the device and copy control values into MyMHBRF.
 * Each AddBufToSndList call that returns true leaves the reply in CsConst.myReceiveTmp.myRevBuf,
 * and the handlers read it at fixed byte offsets. The history button first asks which record
 * indexes exist, either all of them or within a date range. It then fetches each index with a
 * separate request and adds one row to dgvHistory for each. The handlers run only while
 * CsConst.MyEditMode is 1, and the value handlers do nothing while isRead is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMHBRF : Form
    {
        /// <summary>
        /// The sender's Tag selects the request: 0 asks for every record, and any other value asks
        /// for the span between HistoryTime1 and HistoryTime2. The resulting index range is then
        /// fetched one record at a time with 0x2006. If any of those sends fails, the handler
        /// returns and keeps the rows already added.
        /// </summary>
        private void btnHistory2_Click(object sender, EventArgs e)
        {
            try
            {
                // In any other edit mode the handler leaves the grid untouched.
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    dgvHistory.Rows.Clear();
                    int intStart = 0;
                    int intStop = 0;
                    // For the all-records request these ten bytes stay zero; the date request
                    // overwrites them.
                    byte[] strContent = new byte[10];

                    if (Convert.ToInt32((sender as Button).Tag) == 0)//all
                    {
                        if (CsConst.mySends.AddBufToSndList(strContent, 0x2004, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(MyDeviceType), MyMHBRF.DevicestrIP))
                        {
                            // The count at offsets 26-27 is reduced by one to give how far the
                            // last record lies past the first; a count of 1 gives 0, which
                            // together with a zero at 28-29 means nothing to read.
                            intStart = CsConst.myReceiveTmp.myRevBuf[26] * 256 + CsConst.myReceiveTmp.myRevBuf[27] - 1;
                            intStop = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                            if (intStart == 0 && intStop == 0) { Cursor.Current = Cursors.Default; return; }
                            // A zero start with 0xFFFF in the second word is turned into the
                            // single index 2000; otherwise every record is read, from the first
                            // index at 28-29 on, wrapping past the end of the record ring as for
                            // the date request.
                            if (intStart == 0 && intStop == 65535) { intStart = 2000; intStop = 2000; }
                            else { int intFirst = intStop; intStop += intStart; intStart = intFirst; }
                        }
                    }
                    else//DateTime
                    {
                        int intYear1 = HistoryTime1.Value.Year;
                        int intMonth1 = HistoryTime1.Value.Month;
                        int intDay1 = HistoryTime1.Value.Day;
                        int intYear2 = HistoryTime2.Value.Year;
                        int intMonth2 = HistoryTime2.Value.Month;
                        int intDay2 = HistoryTime2.Value.Day;

                        // Each date part is packed as two BCD digits, so 2023 becomes 23 and then
                        // 0x23, and a 9th month becomes 0x09. A year before 2000 gives a negative
                        // value, so Convert.ToByte throws and the empty catch ends the handler
                        // without rows.
                        strContent[0] = Convert.ToByte(((intYear1 - 2000) / 10) * 16 + (intYear1 - 2000) % 10);
                        strContent[1] = Convert.ToByte((intMonth1 / 10) * 16 + intMonth1 % 10);
                        strContent[2] = Convert.ToByte((intDay1 / 10) * 16 + intDay1 % 10);
                        strContent[3] = 0;
                        strContent[4] = 0;
                        strContent[5] = Convert.ToByte(((intYear2 - 2000) / 10) * 16 + (intYear2 - 2000) % 10);
                        strContent[6] = Convert.ToByte((intMonth2 / 10) * 16 + intMonth2 % 10);
                        strContent[7] = Convert.ToByte((intDay2 / 10) * 16 + intDay2 % 10);
                        // The start time in bytes 3 and 4 is zero and the end time here is 23:59,
                        // in the same BCD hour and minute form decoded at reply bytes 34 and 35.
                        strContent[8] = 0x23;
                        strContent[9] = 0x59;

                        if (CsConst.mySends.AddBufToSndList(strContent, 0x2004, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(MyDeviceType), MyMHBRF.DevicestrIP))
                        {
                            // The reply gives the first and last matching index as big-endian
                            // words at offsets 28 to 31.
                            intStart = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                            intStop = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                            if (intStart == 0 && intStop == 0) { Cursor.Current = Cursors.Default; return; }
                            // The last index comes before the first when the range wraps. For
                            // example, 1990 and 5 become 1990 to 2005, and the loop maps 2001 to
                            // 2005 back to 1 to 5.
                            if (intStart > intStop) intStop += 2000;
                        }
                        else { Cursor.Current = Cursors.Default; return; }
                    }

                    for (int i = intStart; i <= intStop; i++)
                    {
                        int j = i;
                        // Index 2000 itself is kept, so the indexes requested stay between 1 and
                        // 2000 once the range wraps.
                        if (i > 2000) j = i - 2000;
                        strContent = new byte[2];
                        // The index is sent big-endian, so 300 goes out as 0x01, 0x2C.
                        strContent[0] = Convert.ToByte(j / 256);
                        strContent[1] = Convert.ToByte(j % 256);
                        if (CsConst.mySends.AddBufToSndList(strContent, 0x2006, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(MyDeviceType), MyMHBRF.DevicestrIP))
                        {
                            // Three reply bytes become six hex digits, for example 0x01, 0x0A,
                            // 0xFF giving "010AFF".
                            string strDevice = CsConst.myReceiveTmp.myRevBuf[28].ToString("X2") + CsConst.myReceiveTmp.myRevBuf[29].ToString("X2") + CsConst.myReceiveTmp.myRevBuf[30].ToString("X2");
                            // Each byte is read as BCD, and the parts are not zero-padded. For
                            // example, 0x23, 0x07, 0x15, 0x09, 0x05 gives "2023-7-15 9:5".
                            string strOnOffTime = ""; strOnOffTime = (2000 + ((CsConst.myReceiveTmp.myRevBuf[31] / 16) * 10 + CsConst.myReceiveTmp.myRevBuf[31] % 16)).ToString() + "-" + ((CsConst.myReceiveTmp.myRevBuf[32] / 16) * 10 + CsConst.myReceiveTmp.myRevBuf[32] % 16).ToString() + "-" + ((CsConst.myReceiveTmp.myRevBuf[33] / 16) * 10 + CsConst.myReceiveTmp.myRevBuf[33] % 16).ToString() + " " + ((CsConst.myReceiveTmp.myRevBuf[34] / 16) * 10 + CsConst.myReceiveTmp.myRevBuf[34] % 16).ToString() + ":" + ((CsConst.myReceiveTmp.myRevBuf[35] / 16) * 10 + CsConst.myReceiveTmp.myRevBuf[35] % 16).ToString();
                            string strOnOffType = "";
                            // Byte values 2 to 6 select the texts 00280 to 00284; any other value
                            // leaves the type column empty.
                            if (CsConst.myReceiveTmp.myRevBuf[36] - 2 == 0) strOnOffType = CsConst.mstrINIDefault.IniReadValue("Public", "00280");
                            else if (CsConst.myReceiveTmp.myRevBuf[36] - 2 == 1) strOnOffType = CsConst.mstrINIDefault.IniReadValue("Public", "00281");
                            else if (CsConst.myReceiveTmp.myRevBuf[36] - 2 == 2) strOnOffType = CsConst.mstrINIDefault.IniReadValue("Public", "00282");
                            else if (CsConst.myReceiveTmp.myRevBuf[36] - 2 == 3) strOnOffType = CsConst.mstrINIDefault.IniReadValue("Public", "00283");
                            else if (CsConst.myReceiveTmp.myRevBuf[36] - 2 == 4) strOnOffType = CsConst.mstrINIDefault.IniReadValue("Public", "00284");
                            string strOnOffStatus = "";
                            // Only 0 and 1 are mapped; any other status byte leaves the column
                            // empty.
                            if (CsConst.myReceiveTmp.myRevBuf[37] == 0) strOnOffStatus = CsConst.mstrINIDefault.IniReadValue("Public", "01570");
                            else if (CsConst.myReceiveTmp.myRevBuf[37] == 1) strOnOffStatus = CsConst.mstrINIDefault.IniReadValue("Public", "01571");

                            // The row number is taken from the grid's current row count, so
                            // numbering continues from rows already present.
                            object[] row = { dgvHistory.RowCount + 1, strDevice, strOnOffTime, strOnOffType, strOnOffStatus };
                            dgvHistory.Rows.Add(row);
                        }
                        else { Cursor.Current = Cursors.Default; return; }
                    }
                }
            }
            catch
            {
            }
            // This line is also reached after an exception, so the wait cursor is reset in that
            // case too.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends 0x2008 with no payload after the user confirms, and clears the grid on success.
        /// </summary>
        private void btnHistory1_Click(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                // The second button (Cancel) is the default, so pressing Enter does not send the
                // request.
                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99422"), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (CsConst.mySends.AddBufToSndList(null, 0x2008, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(MyDeviceType), MyMHBRF.DevicestrIP))
                    {
                        // The grid is cleared only when the send succeeds, so a failed request
                        // leaves the shown rows in place.
                        dgvHistory.Rows.Clear();
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void numOFF1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // At 250 the second digit is forced to 0.
                if (numOFF1.Value == 250)
                {
                    numOFF2.Value = 0;
                }
                // The delay combines both controls as tens plus units; for example, 12 and 5 give
                // a WaitDelay of 125.
                int i = Convert.ToInt32(numOFF1.Value) * 10;
                int j = Convert.ToInt32(numOFF2.Value);
                MyMHBRF.WaitDelay = i + j;
            }
            catch
            {
            }
        }

        private void numOFF2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // While the first control holds 250, a change here resets it to 0, shows lbOFF3's
                // text and returns without recomputing. Setting numOFF1.Value raises
                // numOFF1_ValueChanged, which then recomputes WaitDelay with 0 tens.
                if (numOFF1.Value == 250)
                {
                    numOFF1.Value = 0;
                    MessageBox.Show(lbOFF3.Text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int i = Convert.ToInt32(numOFF1.Value) * 10;
                int j = Convert.ToInt32(numOFF2.Value);
                MyMHBRF.WaitDelay = i + j;
            }
            catch
            {
            }
        }

        private void chbIR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                // The check box is stored as IRON, with 1 for checked and 0 otherwise.
                if (chbIR.Checked) MyMHBRF.IRON = 1;
                else MyMHBRF.IRON = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The component container is disposed only on an explicit dispose, not when finalizing,
        /// and the base form is disposed in both cases.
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
