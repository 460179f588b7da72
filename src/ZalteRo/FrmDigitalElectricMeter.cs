/*
 * Partial WinForms form that polls the device behind oDigitalElectricMeter, sets its clock, charts
 * stored energy readings, edits a maximum value and shows logic conditions for phases A, B and C.
 * showStateInfo asks the meter object to read state, then turns the byte arrays it holds
 * (VoltageAry, AmpereAry, WattAry, ThePowerFactorAry, ElectricityAry, PowerFrequencyAry) into
 * label text. Its first call starts TimerReflashStateInfo, whose ticks call it again. The clock
 * controls and oDigitalElectricMeter.DateTimeAry are kept in step by ValueChanged handlers guarded
 * by isReading, while btnSaveSysTime_Click builds its own packet from the controls. timer1_Tick
 * waits for a device reply by taking one queued UDP packet per tick, and dgvLogic_CellClick copies
 * one entry of myLogicCondition into the logic controls.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using ZalteRo;
using System.Windows.Forms.DataVisualization.Charting;
namespace ZalteRo
{
    public partial class FrmDigitalElectricMeter : Form
    {
        /// <summary>
        /// 读取状态信息
        /// </summary>
        private void showStateInfo()
        {
            // Only the first call starts TimerReflashStateInfo, whose Tick handler calls this
            // method again, so the first manual read turns on periodic refresh.
            if (isTheFirstTimeShowStateInfo)
            {
                TimerReflashStateInfo.Start();
                isTheFirstTimeShowStateInfo = false;
            }
            try
            {

                // The arrays formatted below are read after this call, and any exception while
                // reading or formatting goes to the catch at the end.
                oDigitalElectricMeter.ReadStateInfo(SubNetID, DeviceID, MyintDeviceType);

                // Each phase uses four bytes, and the first of each group (index 0, 4, 8) is not
                // shown. The next byte becomes the whole part and the last two are printed as
                // digits after the point, so bytes 220, 5, 0 give "220.50".
                lblVa.Text = Convert.ToInt32(oDigitalElectricMeter.VoltageAry[1]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.VoltageAry[2]).ToString() + Convert.ToInt32(oDigitalElectricMeter.VoltageAry[3]).ToString(); //电压
                lblVb.Text = Convert.ToInt32(oDigitalElectricMeter.VoltageAry[5]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.VoltageAry[6]).ToString() + Convert.ToInt32(oDigitalElectricMeter.VoltageAry[7]).ToString(); //电压
                lblVc.Text = Convert.ToInt32(oDigitalElectricMeter.VoltageAry[9]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.VoltageAry[10]).ToString() + Convert.ToInt32(oDigitalElectricMeter.VoltageAry[11]).ToString(); //电压

                // Current uses four bytes per phase at 0..3, 4..7 and 8..11. The first byte is the
                // whole part and the other three are appended after the point, so 1, 2, 3, 4 gives
                // "1.234".
                lblAa.Text = Convert.ToInt32(oDigitalElectricMeter.AmpereAry[0]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[1]).ToString() + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[2]).ToString() + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[3]).ToString(); //电流
                lblAb.Text = Convert.ToInt32(oDigitalElectricMeter.AmpereAry[4]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[5]).ToString() + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[6]).ToString() + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[7]).ToString(); //电流
                lblAc.Text = Convert.ToInt32(oDigitalElectricMeter.AmpereAry[8]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[9]).ToString() + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[10]).ToString() + Convert.ToInt32(oDigitalElectricMeter.AmpereAry[11]).ToString(); //电流

                // Each power value is a two-byte pair computed as first*256 + second, shown
                // divided by 1000 with two decimals: bytes 4, 176 give 1200 and "1.20". Active
                // power uses indexes 0..5, reactive 8..13 and apparent 16..21, and the pairs
                // between them are skipped.
                int a =  (Convert.ToInt32(oDigitalElectricMeter.WattAry[0]) * 256) + Convert.ToInt32(oDigitalElectricMeter.WattAry[1]);
                lblPa.Text = (a / 1000.0).ToString("0.00"); //有功功率
                int b = (Convert.ToInt32(oDigitalElectricMeter.WattAry[2] )* 256 )+ Convert.ToInt32(oDigitalElectricMeter.WattAry[3]);
                lblPb.Text = (b / 1000.0).ToString("0.00"); //有功功率
                int c = (Convert.ToInt32(oDigitalElectricMeter.WattAry[4]) *  256 )+ Convert.ToInt32(oDigitalElectricMeter.WattAry[5]);
                lblPc.Text = (c / 1000.0).ToString("0.00"); //有功功率
                int d = (Convert.ToInt32(oDigitalElectricMeter.WattAry[8]) * 256) + Convert.ToInt32(oDigitalElectricMeter.WattAry[9]); 
                lblQa.Text = (d / 1000.0).ToString("0.00"); //无功功率
                int e = (Convert.ToInt32(oDigitalElectricMeter.WattAry[10]) * 256) + Convert.ToInt32(oDigitalElectricMeter.WattAry[11]);
                lblQb.Text = (e / 1000.0).ToString("0.00"); //无功功率
                int f = (Convert.ToInt32(oDigitalElectricMeter.WattAry[12]) * 256) + Convert.ToInt32(oDigitalElectricMeter.WattAry[13]);
                lblQc.Text = (f / 1000.0).ToString("0.00"); //无功功率
                int g = (Convert.ToInt32(oDigitalElectricMeter.WattAry[16]) * 256) + Convert.ToInt32(oDigitalElectricMeter.WattAry[17]);
                lblSa.Text = (g / 1000.0).ToString("0.00"); //视在功率
                int h = (Convert.ToInt32(oDigitalElectricMeter.WattAry[18]) * 256) + Convert.ToInt32(oDigitalElectricMeter.WattAry[19]);
                lblSb.Text = (h/1000.0).ToString("0.00"); ; //视在功率
                int i = (Convert.ToInt32(oDigitalElectricMeter.WattAry[20]) * 256) + Convert.ToInt32(oDigitalElectricMeter.WattAry[21]);
                lblSc.Text =(i / 1000.0).ToString("0.00"); ; //视在功率

                //功率因素
                if (oDigitalElectricMeter.ThePowerFactorAry[0]>=128)
                    lblcosΦa.Text = "-0." + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[1]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[2]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[3]).ToString();
                else
                    lblcosΦa.Text = Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[0]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[1]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[2]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[3]).ToString();


                // Power factor uses four bytes per phase, here and for phase A above. A first byte
                // of 128 or more is shown as "-0." followed by the other three bytes. Otherwise
                // the first byte, a point and the other three are shown, so 0, 9, 8, 5 gives
                // "0.985" and 128, 9, 8, 5 gives "-0.985".
                if (oDigitalElectricMeter.ThePowerFactorAry[4] >= 128)
                    lblcosΦb.Text = "-0." + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[5]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[6]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[7]).ToString();
                else
                    lblcosΦb.Text = Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[4]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[5]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[6]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[7]).ToString();


                if (oDigitalElectricMeter.ThePowerFactorAry[8] >= 128)
                    lblcosΦc.Text = "-0." + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[9]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[10]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[11]).ToString();
                else
                    lblcosΦc.Text = Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[8]).ToString() + "." + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[9]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[10]).ToString() + Convert.ToInt32(oDigitalElectricMeter.ThePowerFactorAry[11]).ToString();

                // returnElectricityAry merges four bytes into one count, which is shown divided by
                // 3200 with two decimals, so 6400 becomes "2.00". Active energy uses bytes 0..11
                // and reactive energy uses bytes 16..27.
                UInt64 Wpa = oDigitalElectricMeter.returnElectricityAry(oDigitalElectricMeter.ElectricityAry[0], oDigitalElectricMeter.ElectricityAry[1], oDigitalElectricMeter.ElectricityAry[2], oDigitalElectricMeter.ElectricityAry[3]);
                lblWpa.Text = (Wpa / 3200.0).ToString("0.00");//有功电能

                UInt64 Wpb = oDigitalElectricMeter.returnElectricityAry(oDigitalElectricMeter.ElectricityAry[4], oDigitalElectricMeter.ElectricityAry[5], oDigitalElectricMeter.ElectricityAry[6], oDigitalElectricMeter.ElectricityAry[7]);
                lblWpb.Text = (Wpb / 3200.0).ToString("0.00");//有功电能

                UInt64 Wpc = oDigitalElectricMeter.returnElectricityAry(oDigitalElectricMeter.ElectricityAry[8], oDigitalElectricMeter.ElectricityAry[9], oDigitalElectricMeter.ElectricityAry[10], oDigitalElectricMeter.ElectricityAry[11]);
                lblWpc.Text = (Wpc / 3200.0).ToString("0.00");//有功电能


                UInt64 Wqa = oDigitalElectricMeter.returnElectricityAry(oDigitalElectricMeter.ElectricityAry[16], oDigitalElectricMeter.ElectricityAry[17], oDigitalElectricMeter.ElectricityAry[18], oDigitalElectricMeter.ElectricityAry[19]);
                lblWqa.Text = (Wqa / 3200.0).ToString("0.00");//无功电能

                UInt64 Wqb = oDigitalElectricMeter.returnElectricityAry(oDigitalElectricMeter.ElectricityAry[20], oDigitalElectricMeter.ElectricityAry[21], oDigitalElectricMeter.ElectricityAry[22], oDigitalElectricMeter.ElectricityAry[23]);
                lblWqb.Text = (Wqb / 3200.0).ToString("0.00");//无功电能

                UInt64 Wqc = oDigitalElectricMeter.returnElectricityAry(oDigitalElectricMeter.ElectricityAry[24], oDigitalElectricMeter.ElectricityAry[25], oDigitalElectricMeter.ElectricityAry[26], oDigitalElectricMeter.ElectricityAry[27]);
                lblWqc.Text =(Wqc / 3200.0).ToString("0.00");//无功电能

                // Frequency takes the first byte times 16 plus the second as the whole part, and
                // the next two bytes follow the point. For example, 3, 2, 0, 0 gives 3*16+2 = 50
                // and "50.00".
                lblPowerFrequency.Text = (Convert.ToInt32(oDigitalElectricMeter.PowerFrequencyAry[0] * 16) + Convert.ToInt32(oDigitalElectricMeter.PowerFrequencyAry[1])).ToString()
                + "." + Convert.ToInt32(oDigitalElectricMeter.PowerFrequencyAry[2]).ToString()
                + Convert.ToInt32(oDigitalElectricMeter.PowerFrequencyAry[3]).ToString();//电源频率

                // Only byte 1 is shown, as a count of millions. The same byte goes into
                // tbMaximumElectricalValue, so btnSaveMaximumElectricalValue_Click sends it back
                // unchanged unless it is edited.
                lblMaximumElectricalValue.Text = Convert.ToInt32(oDigitalElectricMeter.MaximumElectricalValueAry[1]).ToString() + ",000,000";//最大电量
                tbMaximumElectricalValue.Text = Convert.ToInt32(oDigitalElectricMeter.MaximumElectricalValueAry[1]).ToString();


                // 设备判断
                if ( CsConst.MyEditMode == 0 && !oDigitalElectricMeter.MyRead2UpFlags[MyActivePage-1])
                {
                    // This runs when edit mode is 0 and the read flag for the current page is
                    // false; MyActivePage is 1-based, hence the -1. The labels above are already
                    // filled, and the return leaves the method without reaching the final isRead =
                    // false.
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99376", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (oDigitalElectricMeter == null) return;
                isRead = true;

            }
            catch (Exception ex)
            {
                // The timer is paused while the modal message box is open, because a WinForms
                // timer keeps ticking during it and each tick would call this method again. It is
                // restarted only if it was running before.
                bool wasRunning = TimerReflashStateInfo.Enabled;
                TimerReflashStateInfo.Stop();
                MessageBox.Show(ex.ToString());
                if (wasRunning) TimerReflashStateInfo.Start();
            }
            isRead = false;
        }

        /// <summary>
        /// 读取状态信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerReflashStateInfo_Tick(object sender, EventArgs e)
        {
            showStateInfo();
        }

        /// <summary>
        /// 定时关闭提示窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // ProcessValue counts ticks. After 100 ticks without a success reply, the wait
                // ends with the timeout message and frmProcessTmp is closed.
                ProcessValue++;
                if (ProcessValue >= 100)
                {
                    timer1.Enabled = false;
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99910", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    frmProcessTmp.Close();
                }
                else
                {
                    // One packet is taken from the shared queue per tick. A packet whose bytes 17
                    // and 18 differ from SubNetID and DeviceID, or whose bytes 21 and 22 are not
                    // 0x13 and 0x85, is removed from the queue and has no other effect.
                    if (UDPReceive.receiveQueueForAudio.Count > 0)
                    {
                        byte[] p = UDPReceive.receiveQueueForAudio.Dequeue().arayTmp;
                        if (p[17] == SubNetID && p[18] == DeviceID)
                        {
                            if (p[21] == 0x13 && p[22] == (byte)0x85) //设备类型接收的
                            {
                                // Byte 25 equal to 2 ends the wait with the success message. Any
                                // other value leaves timer1 running for the next packet.
                                if (p[25] == 2) //成功
                                {
                                    timer1.Enabled = false;
                                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99909", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                    frmProcessTmp.Close();
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private void FrmMzBox_Shown(object sender, EventArgs e)
        {
            // Calls the tab-change handler with null arguments, so whatever it does for the
            // selected tab also happens when the form first appears.
            tabControl_SelectedIndexChanged(null,null);
        }

        private void tmRead_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }



        private void btnReadSysTime_Click(object sender, EventArgs e)
        {
            try
            {
                // DateTimeAry has to exist before the read, because the bytes are taken from it
                // afterwards. Ten bytes cover indexes 0..6 used by this form.
                if (oDigitalElectricMeter.DateTimeAry == null) oDigitalElectricMeter.DateTimeAry = new byte[10];
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                if (oDigitalElectricMeter.ReadSysTime(SubNetID, DeviceID, MyintDeviceType))
                {
                    // The year is stored as an offset from 2000, so 24 becomes 2024. An
                    // out-of-range hour, minute or second is forced to 0, and an out-of-range
                    // month or day to 1. A day too large for its month, such as 31 in month 4,
                    // still makes the DateTime constructor throw, and the catch shows the
                    // exception.
                    int Year = Convert.ToInt32(oDigitalElectricMeter.DateTimeAry[0])+2000;
                    byte Month = oDigitalElectricMeter.DateTimeAry[1];
                    byte Day = oDigitalElectricMeter.DateTimeAry[2];
                    byte bHour = oDigitalElectricMeter.DateTimeAry[3];
                    byte bMinute = oDigitalElectricMeter.DateTimeAry[4];//offset
                    byte bSecond = oDigitalElectricMeter.DateTimeAry[5];//offset
                    if (bHour > 23) bHour = 0;
                    if (bMinute > 59) bMinute = 0;
                    if (bSecond > 59) bSecond = 0;
                    if (Month > 12 || Month < 1) Month = 1;
                    if (Day > 31 || Day < 1) Day = 1;
                    DateTime DTP = new DateTime(Year, Convert.ToInt32(Month), Convert.ToInt32(Day));

                    DatePicker.Value = DTP;
                    // Called directly so the weekday label is refreshed even when the picker value
                    // did not change and ValueChanged did not fire.
                    DatePicker_ValueChanged(null, null);
                    numTime1.Value = Convert.ToDecimal(bHour);
                    numTime2.Value = Convert.ToDecimal(bMinute);
                    numTime3.Value =Convert.ToDecimal(bSecond);
                    HDLUDP.TimeBetwnNext(10);

                }
                else
                {
                    // On a failed read the cursor is reset here, because the return skips the
                    // reset at the end of the method.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DayOfWeek day = DatePicker.Value.DayOfWeek;
                // DayOfWeek.GetHashCode returns the enum number, 0 for Sunday to 6 for Saturday. A
                // Wednesday therefore reads key "00753" from section Public.
                lbWeek.Text =CsConst.mstrINIDefault.IniReadValue("Public", "0075" + day.GetHashCode().ToString(),"");
                // The weekday label is updated even while isReading is set; only the write into
                // DateTimeAry is skipped.
                if (isReading) return;
                if (oDigitalElectricMeter == null) return;
                if (oDigitalElectricMeter.DateTimeAry == null) oDigitalElectricMeter.DateTimeAry = new byte[10];
                // Bytes 0..2 take year minus 2000, month and day, and byte 6 takes the weekday
                // number. A year before 2000 or after 2255 makes Convert.ToByte throw, and the
                // empty catch skips the remaining writes.
                oDigitalElectricMeter.DateTimeAry[0] = Convert.ToByte(DatePicker.Value.Year-2000);
                oDigitalElectricMeter.DateTimeAry[1] = Convert.ToByte(DatePicker.Value.Month);
                oDigitalElectricMeter.DateTimeAry[2] = Convert.ToByte(DatePicker.Value.Day);
                oDigitalElectricMeter.DateTimeAry[6] = Convert.ToByte(day.GetHashCode());

            }
            catch { }
        }


 

        private void btnPC_Click(object sender, EventArgs e)
        {
            // Copies the PC clock into the three time spinners and the date picker. Nothing
            // reaches the device until btnSaveSysTime_Click runs.
            DateTime dt = DateTime.Now;
            
            numTime1.Value = Convert.ToDecimal(dt.Hour);
            numTime2.Value = Convert.ToDecimal(dt.Minute);
            numTime3.Value = Convert.ToDecimal(dt.Second);
            DatePicker.Value = dt;
        }

        private void btnSaveSysTime_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The seven-byte packet is built from the controls, not from DateTimeAry, in this
                // order: year minus 2000, month, day, hour, minute, second, weekday. For example,
                // year 2024 gives byte 24 and a Friday gives weekday 5.
                DateTime dtp = DatePicker.Value;
                byte[] b = new byte[7];
                b[0] = Convert.ToByte(dtp.Year-2000);
                b[1] = Convert.ToByte(dtp.Month);
                b[2] = Convert.ToByte(dtp.Day);
                b[3] = Convert.ToByte(numTime1.Value);
                b[4] = Convert.ToByte(numTime2.Value);
                b[5] = Convert.ToByte(numTime3.Value);
                string PCweek = dtp.DayOfWeek.ToString();
                // The weekday runs from 0 for Sunday to 6 for Saturday, the same numbering
                // DatePicker_ValueChanged writes into byte 6. The final else keeps 0 for a name
                // that matches none of these.
                if (PCweek.Contains("Sunday")) b[6] = 0;
                else if (PCweek.Contains("Monday")) b[6] = 1;
                else if (PCweek.Contains("Tuesday")) b[6] = 2;
                else if (PCweek.Contains("Wednesday")) b[6] = 3;
                else if (PCweek.Contains("Thursday")) b[6] = 4;
                else if (PCweek.Contains("Friday")) b[6] = 5;
                else if (PCweek.Contains("Saturday")) b[6] = 6;
                else b[6] = 0;
                oDigitalElectricMeter.SaveSysTime(SubNetID, DeviceID, MyintDeviceType,b);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void numTime1_ValueChanged(object sender, EventArgs e)
        {
            // All three spinners are copied into bytes 3..5 on every call, so this one handler
            // refreshes hour, minute and second together. Nothing is written while isReading is
            // set or when there is no meter object.
            if (isReading) return;
            if (oDigitalElectricMeter == null) return;
            if (oDigitalElectricMeter.DateTimeAry == null) oDigitalElectricMeter.DateTimeAry = new byte[10];
            oDigitalElectricMeter.DateTimeAry[3] = Convert.ToByte(numTime1.Value);
            oDigitalElectricMeter.DateTimeAry[4] = Convert.ToByte(numTime2.Value);
            oDigitalElectricMeter.DateTimeAry[5] = Convert.ToByte(numTime3.Value);
        }

        /// <summary>
        /// 获取电能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Points from an earlier read are removed first, and X values are typed as DateTime
            // for the chart axis.
            chartElectricity.Series[0].Points.Clear();
            chartElectricity.Series[0].XValueType = ChartValueType.DateTime;

            // The Type code is 0 for minute, 1 for hour, 2 for day, 3 for month and 4 for week.
            // With no button checked it stays 0.
            byte Type = 0;
            if (rbMinute.Checked)
                Type = 0;
            else if (rbHour.Checked)
                Type = 1;
            else if (rbDay.Checked)
                Type = 2;
            else if (rbMonth.Checked)
                Type = 3;
            else if (rbWeek.Checked)
                Type = 4;

            // The chart, the range spinners, comboBox1, the three date pickers and
            // lblAllElectricityUsed are passed in together with the Type code and the device
            // address.
            oDigitalElectricMeter.ReadElectricity(chartElectricity,Type, nudStartHour, nudEndHour, nudStartMinute, nudEndMinute, comboBox1,lblAllElectricityUsed, dateTimePicker1, dateTimePicker2, dateTimePicker3,MyintDeviceType,SubNetID, DeviceID);
        }

        private void btnSaveMaximumElectricalValue_Click(object sender, EventArgs e)
        {
            // Two-byte payload: the first byte is always 0, and the second carries the value from
            // the edit box.
            byte[] b = new byte[2];
            b[0] = 0;
            // The edit box holds the count in millions, as shown by the state read. Text outside
            // 0..255 or non-numeric text is not sent.
            if (!byte.TryParse(tbMaximumElectricalValue.Text, out b[1])) return;
            oDigitalElectricMeter.SaveMaximumElectricalValue(SubNetID,DeviceID, MyintDeviceType,b);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Manual refresh. The first call that reaches showStateInfo also starts periodic
            // polling.
            showStateInfo();
        }

        /// <summary>
        /// 修改检测间隔后，timer停止计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDetectionIntervalSettings_TextChanged(object sender, EventArgs e)
        {
            // Polling pauses as soon as the interval text changes and resumes when
            // btnDetectionIntervalSettings_Click runs.
            TimerReflashStateInfo.Stop();
        }

        private void btnDetectionIntervalSettings_Click(object sender, EventArgs e)
        {
            // The box holds seconds. Non-numeric text or a value of zero or less keeps the
            // previous interval, and the timer is started again with it.
            int seconds;
            if (!int.TryParse(tbDetectionIntervalSettings.Text, out seconds) || seconds <= 0 || seconds > int.MaxValue / 1000)
            {
                TimerReflashStateInfo.Start();
                return;
            }
            // For example, "5" gives 5000 ms. The upper bound of int.MaxValue / 1000 = 2147483
            // seconds keeps the product within int.
            TimerReflashStateInfo.Interval = seconds * 1000;
            TimerReflashStateInfo.Start();
        }

        private void FrmDigitalElectricMeter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping and disposing the timer keeps a tick from calling showStateInfo on a form
            // that is closing.
            TimerReflashStateInfo.Stop();
            TimerReflashStateInfo.Dispose();
        }

        private void rbMonth_CheckedChanged(object sender, EventArgs e)
        {
            // Month mode shows the pair dateTimePicker2/dateTimePicker3 in year/month format and
            // hides dateTimePicker1. Leaving month mode restores the year/month/day format and
            // shows only dateTimePicker1.
            if (rbMonth.Checked)
            {
                dateTimePicker1.CustomFormat = "yyyy/M";
                dateTimePicker2.CustomFormat = "yyyy/M";
                dateTimePicker3.CustomFormat = "yyyy/M";

                dateTimePicker1.Visible = false;
                dateTimePicker2.Visible = true;
                dateTimePicker3.Visible = true;
            }
            else
            {
                dateTimePicker1.CustomFormat = "yyyy/M/d";
                dateTimePicker2.CustomFormat = "yyyy/M/d";
                dateTimePicker3.CustomFormat = "yyyy/M/d";

                dateTimePicker1.Visible = true;
                dateTimePicker2.Visible = false;
                dateTimePicker3.Visible = false;
            }
        }

        private void rbDay_CheckedChanged(object sender, EventArgs e)
        {
            // Day mode shows the same two-picker range as month mode, and other modes show only
            // dateTimePicker1.
            if (rbDay.Checked)
            {
                dateTimePicker1.Visible = false;
                dateTimePicker2.Visible = true;
                dateTimePicker3.Visible = true;
            }
            else
            {
                dateTimePicker1.Visible = true;
                dateTimePicker2.Visible = false;
                dateTimePicker3.Visible = false;
            }

            // The start and end minute spinners are disabled while hour mode is checked and
            // enabled otherwise.
            if(rbHour.Checked)
            {
                nudEndMinute.Enabled = nudStartMinute.Enabled = false;
            }
            else
            {
                nudEndMinute.Enabled = nudStartMinute.Enabled = true;
            }
        }


        /// <summary>
        /// datagridview 控件 CellClick 后 isRead =true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvLogic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // isRead is set while the row is loaded and cleared after the catch, so it is also
                // cleared when loading fails.
                isRead = true;
                // A header click gives RowIndex -1. The lookup then throws, and the empty catch
                // leaves the row unmarked.
                showOnLogicInfo(e.RowIndex);
                // The row is marked in the static isChangeIndex array only after its values are
                // shown.
                DigitalElectricMeter.isChangeIndex[e.RowIndex] = true;

            }
            catch { }
            isRead = false;
        }

        /// <summary>
        /// 显示当前编号的逻辑信息
        /// </summary>
        /// <param name="Index"></param>
        private void showOnLogicInfo(int Index)
        {
            try
            {
                //读取当前View的信息
                tempLogicCondition = oDigitalElectricMeter.myLogicCondition[Index];

                //电压
                chkbAV.Checked = tempLogicCondition.isAPhaseV;
                // The A and B voltage boxes are emptied when that phase is off. The C voltage
                // boxes always show their stored numbers.
                if (tempLogicCondition.isAPhaseV) 
                { 
                    tbVstart1.Text = tempLogicCondition.intAV1.ToString();
                    tbVend1.Text = tempLogicCondition.intAV2.ToString();
                }
                else
                { 
                    tbVstart1.Text = string.Empty;
                    tbVend1.Text = string.Empty;
                }
                

                chkbBV.Checked = tempLogicCondition.isBPhaseV;
                 if (tempLogicCondition.isBPhaseV) 
                { 
                    tbVstart2.Text = tempLogicCondition.intBV1.ToString();
                    tbVend2.Text = tempLogicCondition.intBV2.ToString();
                }
                 else
                { 
                    tbVstart2.Text = string.Empty;
                    tbVend2.Text = string.Empty;
                }

                chkbCV.Checked = tempLogicCondition.isCPhaseV;
                tbVstart3.Text = tempLogicCondition.intCV1.ToString();
                tbVend3.Text = tempLogicCondition.intCV2.ToString();


                chkbAA.Checked = tempLogicCondition.isAPhaseC;
                // Current limits are stored as strings such as "12.50" and split on '.' into whole
                // and fraction boxes, "12" and "50". A string without a point makes index 1 throw,
                // and the catch leaves the remaining controls unfilled.
                txtAC1.Text = tempLogicCondition.strAC1.Split('.')[0].ToString();
                txtAC2.Text = tempLogicCondition.strAC1.Split('.')[1].ToString();
                txtAC3.Text = tempLogicCondition.strAC2.Split('.')[0].ToString();
                txtAC4.Text = tempLogicCondition.strAC2.Split('.')[1].ToString();

                chkbBA.Checked = tempLogicCondition.isBPhaseC;
                txtBC1.Text = tempLogicCondition.strBC1.Split('.')[0].ToString();
                txtBC2.Text = tempLogicCondition.strBC1.Split('.')[1].ToString();
                txtBC3.Text = tempLogicCondition.strBC2.Split('.')[0].ToString();
                txtBC4.Text = tempLogicCondition.strBC2.Split('.')[1].ToString();
                
                chkbCA.Checked = tempLogicCondition.isCPhaseC;
                txtCC1.Text = tempLogicCondition.strCC1.Split('.')[0].ToString();
                txtCC2.Text = tempLogicCondition.strCC1.Split('.')[1].ToString();
                txtCC3.Text = tempLogicCondition.strCC2.Split('.')[0].ToString();
                txtCC4.Text = tempLogicCondition.strCC2.Split('.')[1].ToString();

                // The load box is ticked only when bytLoad is 1. byeLoadPercent is 1-based while
                // the combo index is 0-based, so 1 selects index 0.
                chbLoad.Checked = tempLogicCondition.bytLoad == 1;
                txtLoad.Text = tempLogicCondition.byteLoadValue.ToString();
                cbLoad.SelectedIndex = tempLogicCondition.byeLoadPercent - 1;

                (this.Controls.Find("rb" + tempLogicCondition.bytTime.ToString(),true)[0] as RadioButton).Checked = true;
                // The radio button on the line above is found by the name "rb" plus bytTime,
                // searching nested controls, so bytTime 2 checks rb2. If no control has that name,
                // indexing the empty result throws.
                cbStart.SelectedIndex = tempLogicCondition.bytStartYear;
                nudStartHourLogicFunction.Value = tempLogicCondition.bytStartMonth;
                nudStartMinuteLogicFunction.Value = tempLogicCondition.bytStartDate;
                cbEnd.SelectedIndex = tempLogicCondition.bytEndYear;
                nudEndHourLogicFunction.Value = tempLogicCondition.bytEndMonth;
                nudEndMinuteLogicFunction.Value = tempLogicCondition.bytEndDate;
                // Each limit check box is ticked unless the first limit byte for that phase holds
                // 255.
                chkbA.Checked = tempLogicCondition.bytALmit1 != 255;
                chkbB.Checked = tempLogicCondition.bytBLmit1 != 255;
                chkbC.Checked = tempLogicCondition.bytCLmit1 != 255;

                tbAChannel.Text = tempLogicCondition.LimitA.ToString();
                tbBChannel.Text = tempLogicCondition.LimitB.ToString();
                tbCChannel.Text = tempLogicCondition.LimitC.ToString();
                // Weekday check boxes are only set when the mask is above 0x4F. Bits 0..6 then
                // select Sunday to Saturday. A value of 0 means "any day". All boxes are cleared
                // first, so nothing is kept from the previous row.
                chkb0.Checked = chkb1.Checked = chkb2.Checked = chkb3.Checked = chkb4.Checked = chkb5.Checked = chkb6.Checked = chkb255.Checked = false;
                // Example: 0x55 is above 0x4F and has bits 0, 2, 4 and 6 set, which ticks chkb0,
                // chkb2, chkb4 and chkb6. Bit 7 is tested by the loop but sets no box.
                if (tempLogicCondition.bytWeek > 0x4f)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        if ((tempLogicCondition.bytWeek & (1 << i)) != 0)
                        {
                            if (i == 0) chkb0.Checked = true;
                            if (i == 1) chkb1.Checked = true;
                            if (i == 2) chkb2.Checked = true;
                            if (i == 3) chkb3.Checked = true;
                            if (i == 4) chkb4.Checked = true;
                            if (i == 5) chkb5.Checked = true;
                            if (i == 6) chkb6.Checked = true;
                        }
                    }
                }
                else if (tempLogicCondition.bytWeek == 0)
                    chkb255.Checked = true;

                // The general switch is ticked only when bytUVEnable is 1. bytUVCondition is used
                // directly as the combo index.
                chkbGeneralSwitch.Checked = tempLogicCondition.bytUVEnable == 1;
                tbGeneralSwitch.Text = tempLogicCondition.bytUVNo.ToString();
                cbConditions.SelectedIndex = tempLogicCondition.bytUVCondition;
                // Relationship 0 checks And, and relationship 1 checks Or.
                rbAnd.Checked = tempLogicCondition.bytRelationship == 0;
                rbOr.Checked = tempLogicCondition.bytRelationship == 1;
                // Delays come as colon-separated hour, minute and second strings split into three
                // spinners, so "1:30:0" sets 1, 30 and 0.
                string[] tuyeDelay = tempLogicCondition.getTuyeDelay.Split(':');
                nudDelayHour.Value = Convert.ToInt16(tuyeDelay[0]);
                nudDelayMinute.Value = Convert.ToInt16(tuyeDelay[1]);
                nudDelaySecond.Value = Convert.ToInt16(tuyeDelay[2]);
                string[] falaeDelay = tempLogicCondition.getFalaeDelay.Split(':');
                nudDelayHour1.Value = Convert.ToInt16(falaeDelay[0]);
                nudDelayMinute1.Value = Convert.ToInt16(falaeDelay[1]);
                nudDelaySecond1.Value = Convert.ToInt16(falaeDelay[2]);

                //------------屏蔽灰色不能设置的---------------
                bool checkState;
                // Each phase's four current boxes are enabled only while that phase's current
                // check box is ticked.
                txtAC1.Enabled = txtAC2.Enabled = txtAC3.Enabled = txtAC4.Enabled = checkState = chkbAA.Checked;
                txtBC1.Enabled = txtBC2.Enabled = txtBC3.Enabled = txtBC4.Enabled = checkState = chkbBA.Checked;
                txtCC1.Enabled = txtCC2.Enabled = txtCC3.Enabled = txtCC4.Enabled = checkState = chkbCA.Checked;

                //----------------如果选择了任意星期,则全部周不选
                if (chkb0.Checked || chkb1.Checked || chkb2.Checked || chkb3.Checked || chkb4.Checked || chkb5.Checked || chkb6.Checked)
                    chkb255.Checked = false;

                //-----------------常规开关显示
                tbGeneralSwitch.Enabled = cbConditions.Enabled = checkState = chkbGeneralSwitch.Checked;
            }
            catch { }
        }
    }
}
