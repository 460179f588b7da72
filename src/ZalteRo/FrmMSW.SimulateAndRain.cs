/*
 * Handlers for part of the FrmMSW form that turn control values into bytes. Values go either
 * straight to the device through CsConst.mySends.AddBufToSndList or into the mySensor arrays.
 * Every handler that writes to mySensor first checks isRead, so controls being filled from stored
 * values do not write back into the arrays they came from. Sends happen only when
 * CsConst.MyEditMode is 1 and are addressed with SubNetID, DevID and mySensor.DevicestrIP. The
 * 16-byte 0x1622 buffer is built in btn1_Click, and an all-zero copy is sent again when the form
 * closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMSW : Form
    {
        #region Main Function
        /// <summary>
        /// Saves through the btnSave3 handler and then closes the Form two levels up, which must be
        /// the parent of a Panel that hosts this form. If that chain is missing, the exception is
        /// swallowed and nothing is closed.
        /// </summary>
        private void btnSaveAndClose3_Click(object sender, EventArgs e)
        {
            try
            {
                btnSave3_Click(null,null);
                (((this.Parent as System.Windows.Forms.Panel).Parent) as Form).Close();
            }
            catch { }
        }
       
        private void rbOr_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While isRead is set, UI changes are not written back to mySensor.
                if (isRead) return;
                if (!(dgvLogic.RowCount > 0)) return;
                if (dgvLogic.CurrentRow.Index < 0) return;

                // The row written is SelectedRow, while CurrentRow is only checked for existence.
                // Or is stored as 0 and And as 1.
                if (rbOr.Checked) mySensor.logic[SelectedRow].bytRelation = 0;
                else if (rbAnd.Checked) mySensor.logic[SelectedRow].bytRelation = 1;
            }
            catch { }
        }

        /// <summary>
        /// Shared by several buttons, and the button's Tag picks the payload. Tag 1 sends the
        /// packed control values, and any other Tag sends an all-zero 0x1622 buffer and resets the
        /// test controls.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    (sender as Button).Enabled = false;
                    int intChoose = Convert.ToInt32((sender as Button).Tag);

                    // Byte 7 is never set and stays 0. For a Tag other than 1, all 16 bytes stay
                    // 0.
                    byte[] arayButton = new byte[16];
                    if (intChoose == 1)
                    {
                        arayButton[0] = 1;
                        if (chb0.Checked) arayButton[1] = 1;
                        if (chb1.Checked) arayButton[2] = 1;
                        if (chb2.Checked) arayButton[3] = 1;
                        if (chb3.Checked) arayButton[4] = 1;
                        if (chb4.Checked) arayButton[5] = 1;

                        // Offset by 40, so the scrollbar's -40 encodes as 0. A value that ends up
                        // outside 0..255 makes Convert.ToByte throw, and then nothing is sent.
                        arayButton[6] = Convert.ToByte(sb0.Value + 40);
                        long lngLux = Convert.ToInt64(numLuxTest.Value);
                        // Assuming the padding gives eight hex digits, the lux value is split into
                        // four bytes, most significant first. For example, 70000 is 00011170,
                        // which gives the bytes 00, 01, 11 and 70.
                        string strLux = GlobalClass.AddLeftZero(lngLux.ToString("X2"), 8);
                        arayButton[8] = Convert.ToByte(strLux.Substring(0, 2), 16);
                        arayButton[9] = Convert.ToByte(strLux.Substring(2, 2), 16);
                        arayButton[10] = Convert.ToByte(strLux.Substring(4, 2), 16);
                        arayButton[11] = Convert.ToByte(strLux.Substring(6, 2), 16);
                        arayButton[12] = Convert.ToByte(sb2.Value);
                        arayButton[13] = Convert.ToByte(sb3.Value);

                        string strWind = txtWindTest.Text;
                        strWind = strWind.Replace(",", ".");
                        string strWindInt = "0";
                        string strWindPoint = "0";
                        int intWind = 0;
                        // Wind text is turned into hundredths with no floating point: "3.5"
                        // becomes "3" + "50" = 350, and "12,25" becomes 1225. Text with no
                        // separator is taken as whole units, so "3" gives 300.
                        if (strWind.Contains("."))
                        {
                            strWindInt = strWind.Split('.')[0].ToString();
                            strWindPoint = strWind.Split('.')[1].ToString();
                            strWindPoint = GlobalClass.AddRightZero(strWindPoint, 2);
                            strWind = strWindInt + strWindPoint;
                            intWind = Convert.ToInt32(strWind);
                        }
                        else
                        {
                            intWind = Convert.ToInt32(strWind) * 100;
                        }

                        // Wind is stored as a 16-bit big-endian value in hundredths. For example,
                        // 3.50 gives 350, which becomes 1 and 94. Anything above 655.35 overflows
                        // the high byte and throws before the send.
                        arayButton[14] = Convert.ToByte(intWind / 256);
                        arayButton[15] = Convert.ToByte(intWind % 256);

                    }

                    // Status text changes only when queueing succeeds. It is read from the default
                    // INI file's public section, with a different key for the Tag 1 branch and for
                    // the other branch.
                    if (CsConst.mySends.AddBufToSndList(arayButton, 0x1622, SubNetID,
                                                DevID, false, true, true, false, mySensor.DevicestrIP))
                    {
                        if (intChoose == 1)
                        {
                            lbState.Text = CsConst.mstrINIDefault.IniReadValue("public", "99619", "");
                        }
                        else
                        {
                            lbState.Text = CsConst.mstrINIDefault.IniReadValue("public", "99618", "");
                            // Clears the inputs after the zero buffer is sent. sb0 goes back to
                            // -40 because that is the value that encodes as 0.
                            chb0.Checked = false;
                            chb1.Checked = false;
                            chb2.Checked = false;
                            chb3.Checked = false;
                            chb4.Checked = false;
                            sb0.Value = -40;
                            numLuxTest.Value = 0;
                            sb3.Value = 0;
                            txtWindTest.Text = "0.00";
                        }
                    }                   
                }
            }
            catch { }
            // Placed after the catch so the cursor and the button's Enabled state are restored
            // even when building or sending the buffer throws.
            Cursor.Current = Cursors.Default;
            (sender as Button).Enabled = true;
        }

        private void sbTime1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is updated before the isRead check, so it also follows values loaded
                // from the device.
                lbTimeValue1.Text = sbTime1.Value.ToString() + "S";
                if (isRead) return;
                // arayRainParam layout as written by these handlers: bytes 0 and 1 are the two
                // times, byte 2 is the rb1/rb2 mode, and bytes 3 to 10 hold the four sbR values as
                // 16-bit pairs.
                mySensor.arayRainParam[0] = Convert.ToByte(sbTime1.Value);
            }
            catch { }
        }

        private void sbTime2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbTimeValue2.Text = sbTime2.Value.ToString() + "S";
                if (isRead) return;
                mySensor.arayRainParam[1] = Convert.ToByte(sbTime2.Value);
            }
            catch { }
        }

        private void sbR1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbRV1.Text = sbR1.Value.ToString();
                if (isRead) return;
                int v = Convert.ToInt32(sbR1.Value);
                // Stored high byte first. For example, 1000 gives 3 and 232.
                mySensor.arayRainParam[3] = Convert.ToByte(v / 256);
                mySensor.arayRainParam[4] = Convert.ToByte(v % 256);
            }
            catch { }
        }

        private void sbR2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbRV2.Text = sbR2.Value.ToString();
                if (isRead) return;
                int v = Convert.ToInt32(sbR2.Value);
                // Same high-then-low packing as sbR1, into bytes 5 and 6.
                mySensor.arayRainParam[5] = Convert.ToByte(v / 256);
                mySensor.arayRainParam[6] = Convert.ToByte(v % 256);
            }
            catch { }
        }

        private void sbR3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbRV3.Text = sbR3.Value.ToString();
                if (isRead) return;
                int v = Convert.ToInt32(sbR3.Value);
                // Same packing, into bytes 7 and 8.
                mySensor.arayRainParam[7] = Convert.ToByte(v / 256);
                mySensor.arayRainParam[8] = Convert.ToByte(v % 256);
            }
            catch { }
        }

        private void sbR4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lbRV4.Text = sbR4.Value.ToString();
                if (isRead) return;
                int v = Convert.ToInt32(sbR4.Value);
                // Same packing, into bytes 9 and 10.
                mySensor.arayRainParam[9] = Convert.ToByte(v / 256);
                mySensor.arayRainParam[10] = Convert.ToByte(v % 256);
            }
            catch { }
        }
        
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The four R scrollbars and their labels are usable only when rb2 is checked. This
                // runs before the isRead check so the enabled state also tracks loaded values.
                sbR1.Enabled = rb2.Checked;
                sbR2.Enabled = rb2.Checked;
                sbR3.Enabled = rb2.Checked;
                sbR4.Enabled = rb2.Checked;

                lbR1.Enabled = rb2.Checked;
                lbR2.Enabled = rb2.Checked;
                lbR3.Enabled = rb2.Checked;
                lbR4.Enabled = rb2.Checked;

                lbRV1.Enabled = rb2.Checked;
                lbRV2.Enabled = rb2.Checked;
                lbRV3.Enabled = rb2.Checked;
                lbRV4.Enabled = rb2.Checked;

                if (isRead) return;
                if (rb1.Checked)
                {
                    // Mode byte: 0 for rb1 and 1 for rb2. If neither is checked, the byte is left
                    // unchanged.
                    mySensor.arayRainParam[2] = 0;
                }
                else if (rb2.Checked)
                {
                    mySensor.arayRainParam[2] = 1;
                }
            }
            catch { }
        }

        private void btnAdjustWind_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Sends only the wind value, in the same hundredths encoding as btn1_Click, as
                    // two big-endian bytes with command 0x16B5.
                    byte[] arayEditStepValue = new byte[2];

                    string strWind = txtWindTest.Text;
                    strWind = strWind.Replace(",", ".");
                    string strWindInt = "0";
                    string strWindPoint = "0";
                    int intWind = 0;
                    if (strWind.Contains("."))
                    {
                        strWindInt = strWind.Split('.')[0].ToString();
                        strWindPoint = strWind.Split('.')[1].ToString();
                        strWindPoint = GlobalClass.AddRightZero(strWindPoint, 2);
                        strWind = strWindInt + strWindPoint;
                        intWind = Convert.ToInt32(strWind);
                    }
                    else
                    {
                        intWind = Convert.ToInt32(strWind) * 100;
                    }

                    arayEditStepValue[0] = Convert.ToByte(intWind / 256);
                    arayEditStepValue[1] = Convert.ToByte(intWind % 256);

                    // The eighth argument is true only for device types listed in
                    // CsConst.minAllWirelessDeviceType.
                    if (CsConst.mySends.AddBufToSndList(arayEditStepValue, 0x16B5,
                        SubNetID, DevID, false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(MyintDeviceType), mySensor.DevicestrIP))
                    {
                        // The 20 passed to HDLUDP.TimeBetwnNext is applied only after a successful
                        // queue.
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
            }
            catch { }
            Cursor.Current = Cursors.Default;
        }

        private void FrmMSW_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    // An all-zero 16-byte buffer, the same payload btn1_Click sends for a Tag
                    // other than 1. The boolean arguments differ, and the result is ignored.
                    byte[] arayButton = new byte[16];
                    CsConst.mySends.AddBufToSndList(arayButton, 0x1622, SubNetID,
                            DevID, false, false, false, false, mySensor.DevicestrIP);
                }
            }
            catch { }
        }       
        #endregion

        #region 组件设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
