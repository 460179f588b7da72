/*
 * Event handlers for a gateway device form that read and write the device's RF settings and clock
 * and maintain its lists of scene zones and logic entries. Commands go through
 * CsConst.mySends.AddBufToSndList; when a call succeeds, the reply is read from the shared buffer
 * CsConst.myReceiveTmp.myRevBuf. Values live in the shared myGateway object: UI events write edits
 * into it, and the Display/show methods copy it back into the controls. The isLoad flag is shared
 * by many handlers. While it is set, they skip writing back, so controls can be filled in code
 * without the changes echoing into myGateway. Logic rows are matched to myGateway.logicLists
 * entries by the UID text in grid column 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Net.Sockets;
using System.Timers;
using System.Windows.Forms;
using static ZalteRo.AdvanceGateway;
using System.ComponentModel;
using System.IO.Compression;
namespace ZalteRo
{
    public partial class frmGateway : Form
    {
        /// <summary>
        /// Reads the RF settings with command 0x1d34 and stores the reply fields in myGateway, then
        /// shows them. The form is refreshed even when the read fails, so it then shows whatever
        /// myGateway already held.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                byte[] mySendBuf = new byte[] { };

                // The empty payload is a pure query. The reply fields are only read when the call
                // reports success, because only then does the shared receive buffer hold this
                // reply.
                if (CsConst.mySends.AddBufToSndList(mySendBuf, 0x1d34, SubNetID, DevID, false, true, true, false, myGateway.DevicestrIP))
                {
                    myGateway.bytStatus = CsConst.myReceiveTmp.myRevBuf[25];
                    // The SSID is two bytes with the low byte first. For example, 0x12 at offset
                    // 28 and 0x34 at offset 27 give 18 * 256 + 52 = 4660.
                    myGateway.intSSID = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[27];
                    myGateway.bytGateSubID = CsConst.myReceiveTmp.myRevBuf[29];
                    myGateway.bytGateDevID = CsConst.myReceiveTmp.myRevBuf[30];
                    myGateway.bytCFre = CsConst.myReceiveTmp.myRevBuf[31];
                    myGateway.bytChns = CsConst.myReceiveTmp.myRevBuf[32];
                    myGateway.bytPWD = new byte[16];
                    // The 16 bytes from offset 33 onward are copied into a fresh array, so the
                    // password does not alias the shared receive buffer.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 33, myGateway.bytPWD, 0, 16);
                    HDLUDP.TimeBetwnNext(20);
                }
                DisplayRFSettingToForm();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// [RF setting] [show rf state]
        /// </summary>
        private void DisplayRFSettingToForm()
        {
            try
            {
                // The range checks below keep out-of-range device values from setting an invalid
                // combo index. The frequency index must be 0 to 2 and the channel index 0 to 12,
                // which matches the three 13-item channel lists built in
                // cboCF_SelectedIndexChanged.
                tbSSID.Text = myGateway.intSSID.ToString();
                //[CF frequency]
                if (myGateway.bytCFre >= 0 && myGateway.bytCFre <= 2)
                    cboCF.SelectedIndex = myGateway.bytCFre;
                //[Channel ID]
                if (myGateway.bytChns >= 0 && myGateway.bytChns <= 12)
                    cboChn.SelectedIndex = myGateway.bytChns;

                tbPSK.Text = HDLPF.Byte2String(myGateway.bytPWD); //Password
                // The CsConst flags are checked in order and at most one branch runs. Each branch
                // changes the shown text only when it exactly equals the one fixed string it
                // tests.
                if (CsConst.isEltavik)
                {
                    if (tbPSK.Text == "RENVETO-SecurityKey0")
                    {
                        tbPSK.Text = "acematic0005700";
                    }
                }
                else if (CsConst.isTorsatec)
                {
                    if (tbPSK.Text == "RENVETO-SecurityKey0")
                    {
                        tbPSK.Text = tbPSK.Text.Replace("RENVETO-", "");
                    }
                }
                else if (CsConst.isZalmeBex)
                {
                    if (tbPSK.Text == "RENVETO-SecurityKey0")
                    {
                        tbPSK.Text = tbPSK.Text.Replace("RENVETO-", "ISSL");
                    }
                }
                else if (CsConst.isCompany2)
                {
                    if (tbPSK.Text == "RENVETO-SecurityKey0")
                    {
                        tbPSK.Text = tbPSK.Text.Replace("RENVETO-", "");
                    }
                }

                // Status 1 marks the setup button active with Tag 1 and leaves the enter button as
                // it was. Status 2 does the reverse. Any other value resets both Tags to 0. All
                // texts come from the public section of the INI file.
                if (myGateway.bytStatus == 1)//learn mode
                {
                    this.btnSetupMode.Tag = 1;
                    this.btnSetupMode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99534", "");
                    lbRfState.Text = CsConst.mstrINIDefault.IniReadValue("public", "01234", "");
                }
                else if (myGateway.bytStatus == 2)//enter mode
                {
                    lbRfState.Text = CsConst.mstrINIDefault.IniReadValue("public", "01232", "");
                    this.btnEnterMode.Tag = 1;
                    this.btnEnterMode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01231", "");
                }
                else//normal mode
                {
                    this.btnSetupMode.Tag = 0;
                    this.btnSetupMode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99535", ""); ;
                    this.btnEnterMode.Tag = 0;
                    this.btnEnterMode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01230", "");
                    lbRfState.Text = CsConst.mstrINIDefault.IniReadValue("public", "01233", "");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the RF settings, and only when CsConst.MyEditMode is 1. Command 0x1d38 is sent
        /// first. The settings packet 0x1d36 follows only if 0x1d38 succeeds. The button is
        /// disabled during the exchange and re-enabled after the catch, so it comes back even on
        /// error.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    btnModify.Enabled = false;
                    byte[] mySendBuf = new byte[] { };
                    if (CsConst.mySends.AddBufToSndList(mySendBuf, 0x1d38, SubNetID, DevID, false, true, true, false, myGateway.DevicestrIP))
                    {
                        // The gateway's own subnet and device IDs are overwritten with this form's
                        // target IDs before being packed, so the packet always carries the current
                        // target.
                        myGateway.bytGateSubID = SubNetID;
                        myGateway.bytGateDevID = DevID;
                        // The 0x17 (23) byte layout is: byte 0 = 1, bytes 1-2 = SSID low then high
                        // (4660 gives 52 and 18), bytes 3-4 = subnet and device ID, byte 5 =
                        // frequency index, byte 6 = channel index, and bytes 7-22 = the 16
                        // password bytes.
                        mySendBuf = new byte[0x17];
                        mySendBuf[0] = 1;
                        mySendBuf[1] = (byte)(myGateway.intSSID % 256);
                        mySendBuf[2] = (byte)(myGateway.intSSID / 256);
                        mySendBuf[3] = myGateway.bytGateSubID;
                        mySendBuf[4] = myGateway.bytGateDevID;
                        mySendBuf[5] = myGateway.bytCFre;
                        mySendBuf[6] = myGateway.bytChns;
                        // When bytPWD is null, bytes 7-22 stay zero. A password array longer than
                        // 16 bytes would overflow the buffer and throw, and the catch would log
                        // it.
                        if (myGateway.bytPWD != null)
                            Array.Copy(myGateway.bytPWD, 0, mySendBuf, 7, myGateway.bytPWD.Length);
                        if (!CsConst.mySends.AddBufToSndList(mySendBuf, 0x1d36, SubNetID, DevID, false, true, true, false, myGateway.DevicestrIP))
                        {

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            btnModify.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// [CF select index changed]
        /// </summary>
        private void cboCF_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the chosen frequency index and rebuilds the channel list. Each of the three
            // lists has 13 entries, so a stored channel from 0 to 12 can be selected again after
            // the rebuild.
            try
            {
                myGateway.bytCFre = Convert.ToByte(((ComboBox)sender).SelectedIndex);
                cboChn.Items.Clear();
                object[] allChnItems = null;
                switch (myGateway.bytCFre)
                {
                    case 0:
                        allChnItems = new object[] { "780MHz", "782MHz", "784MHz", "786MHz", "770MHz(Non-standard)", "772MHz(Non-standard)", "774MHz(Non-standard)", "776MHz(Non-standard)", "778MHz(Non-standard)", "788MHz(Non-standard)", "790MHz(Non-standard)", "792MHz(Non-standard)", "794MHz(Non-standard)" };
                        break;
                    case 1:
                        allChnItems = new object[] { "864MHz", "866MHz", "868MHz", "870MHz", "858MHz(Non-standard)", "860MHz(Non-standard)", "862MHz(Non-standard)", "872MHz(Non-standard)", "874MHz(Non-standard)", "876MHz(Non-standard)", "878MHz(Non-standard)", "880MHz(Non-standard)", "882MHz(Non-standard)" };
                        break;
                    case 2:
                        allChnItems = new object[] { "904MHz", "906MHz", "908MHz", "910MHz", "912MHz", "914MHz", "916MHz", "918MHz", "920MHz", "922MHz", "924MHz", "926MHz", "928MHz" };
                        break;
                    default:
                        break;
                }
                // An index outside 0 to 2 leaves allChnItems null. AddRange then throws, the catch
                // logs it, and the channel list stays empty.
                cboChn.Items.AddRange(allChnItems);
                {
                    if (myGateway.bytChns <= 12)
                        cboChn.SelectedIndex = myGateway.bytChns;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// [channel select index changed]
        /// </summary>
        private void cboChn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The channel is stored as the list index, not the frequency text. A SelectedIndex
                // of -1 (no selection) makes Convert.ToByte throw, and the catch logs it.
                myGateway.bytChns = Convert.ToByte(((ComboBox)sender).SelectedIndex);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Turns the PSK text into bytes with HDLUDP.StringToByte and copies them into a new
        /// 16-byte password, leaving unused bytes zero. If the conversion yields more than 16
        /// bytes, the copy throws and bytPWD stays the fresh all-zero array.
        /// </summary>
        private void tbPSK_TextChanged(object sender, EventArgs e)
        {
            try
            {
                byte[] myPWD = new byte[16];
                if (tbPSK.Text!=null )
                {
                    myPWD = HDLUDP.StringToByte(tbPSK.Text);
                }
                myGateway.bytPWD = new byte[16];
                Array.Copy(myPWD, 0, myGateway.bytPWD, 0, myPWD.Length);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the import handler, then closes the form that owns the Panel this form is embedded
        /// in. If the parent is not a Panel inside a Form, the cast gives null and the resulting
        /// exception is only logged.
        /// </summary>
        private void btnSaveAndClose4_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnImport_Click(null, null);
                ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void btnAddZone_Click(object sender, EventArgs e)
        {
            try
            {
                // At most 8 zones may be added. The message is built from two INI texts.
                if (cbZone.Items.Count >= 8)
                {
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), CsConst.mstrINIDefault.IniReadValue("Public", "99311", "")), "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                string ss = CsConst.mstrINIDefault.IniReadValue("Public", "99353", "");
                string sx = CsConst.mstrINIDefault.IniReadValue("Public", "99354", "");
                // The dialog is given the bounds 1 and 8. The result is read back from
                // CsConst.mstcurCardID, and an empty string means nothing is added.
                FrmInputCardNum frminput = new FrmInputCardNum(1, 8, ss, sx,myGateway.scenesLists );
                frminput.ShowDialog();
                if (CsConst.mstcurCardID != "")
                {
                    cbZone.Items.Add(CsConst.mstcurCardID.ToString());
                }
                // Selects the first zone when nothing is selected yet, which fills the scene grid
                // through cbZone_SelectedIndexChanged.
                if (cbZone.Items.Count > 0 && cbZone.SelectedIndex < 0)
                    cbZone.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void cbZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared before the isLoad check, so it is emptied even while
                // loading. The early returns exit the method, so the reset and refresh at its end
                // do not run then.
                dgvScenes.Rows.Clear();
                if (isLoad)
                    return;
                if (cbZone.SelectedIndex < 0)
                    return;
                if (myGateway.scenesLists != null)
                {
                    if (myGateway.scenesLists.fileNameList != null && myGateway.scenesLists.fileNameList.Count > 0)
                    {
                        for (int i = 0; i < myGateway.scenesLists.fileNameList.Count; i++)
                        {
                            // Each scene is matched by converting the zone combo text to a byte.
                            // Non-numeric text throws, and the catch leaves the grid partly
                            // filled. Rows hold an unchecked box, the scene ID, the name and the
                            // UID.
                            if (myGateway.scenesLists.fileNameList[i].myUIDInfo.bytZoneID == Convert.ToByte(cbZone.Text))
                            {
                                object[] myObj ={
                             false,
                             myGateway.scenesLists.fileNameList[i].myUIDInfo.bytScenID.ToString(), 
                             myGateway.scenesLists.fileNameList[i].myUIDInfo.name, 
                             myGateway.scenesLists.fileNameList[i].myUIDInfo.strUID
                             };
                                dgvScenes.Rows.Add(myObj);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // Resets the scene selection marker to 0xFFFFFF before re-running the scene selection
            // handler for the rebuilt grid.
            CurSelectedIndex=0xFFFFFF ;
            dgvScenes_SelectionChanged(this.dgvScenes, null);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends command 0x1440 with no payload and ignores the result, so nothing is read
                // from the receive buffer here.
                CsConst.mySends.AddBufToSndList(null, 0x1440, SubNetID, DevID, false, false, false, false, myGateway.DevicestrIP);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }


        private void btnPC_Click(object sender, EventArgs e)
        {
            // Copies the PC clock into the date and time controls. myGateway.DateTimeAry changes
            // only through those controls' change handlers, and nothing is sent to the device
            // here.
            DateTime dt = DateTime.Now;
            numTime1.Value = Convert.ToDecimal(dt.Hour);
            numTime2.Value = Convert.ToDecimal(dt.Minute);
            numTime3.Value = Convert.ToDecimal(dt.Second);
            DatePicker.Value = dt;

        }

        private void btnReadSysTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (myGateway == null)
                    return;
                // DateTimeAry is created with 10 bytes, but only the first 7 are used: year -
                // 2000, month, day, hour, minute, second and day of week.
                if (myGateway.DateTimeAry == null)
                    myGateway.DateTimeAry = new byte[10];

                Cursor.Current = Cursors.WaitCursor;
                byte[] mySendBuf = new byte[] { };
                // Reads the device clock with command 0xda00. The wireless flag passed to the send
                // call depends on whether mywdDeviceType is in CsConst.minAllWirelessDeviceType.
                if (CsConst.mySends.AddBufToSndList(mySendBuf, 0xda00, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), myGateway.DevicestrIP))
                {
                    // On success, the 7 clock bytes from offset 25 of the reply are copied into
                    // DateTimeAry and shown.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, myGateway.DateTimeAry, 0, 7);
                    showTime();
                    HDLUDP.TimeBetwnNext(10);

                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

            Cursor.Current = Cursors.Default;
        }

        private void showTime()
        {
            try
            {
                // The stored year is an offset from 2000, so 24 becomes 2024. Out-of-range fields
                // are replaced by safe values: hour, minute and second become 0, and month and day
                // become 1.
                int year = Convert.ToInt32(myGateway.DateTimeAry[0]) + 2000;
                byte month = myGateway.DateTimeAry[1];
                byte day = myGateway.DateTimeAry[2];
                byte hour = myGateway.DateTimeAry[3];
                byte minute = myGateway.DateTimeAry[4];
                byte second = myGateway.DateTimeAry[5];
                if (hour > 23)
                    hour = 0;
                if (minute > 59)
                    minute = 0;
                if (second > 59)
                    second = 0;
                if (month > 12 || month < 1)
                    month = 1;
                if (day > 31 || day < 1)
                    day = 1;
                // The date is checked only against 1-31, so a day too large for its month (for
                // example, day 31 in month 4) makes the DateTime constructor throw. The catch then
                // leaves the time controls unchanged.
                DateTime dt = new DateTime(year, Convert.ToInt32(month), Convert.ToInt32(day));
                DatePicker.Value = dt;
                // Called directly so the weekday label and DateTimeAry update even if the
                // control's own event did not fire for this assignment.
                this.DatePicker_ValueChanged(null, null);

                numTime1.Value = Convert.ToDecimal(hour);
                numTime2.Value = Convert.ToDecimal(minute);
                numTime3.Value = Convert.ToDecimal(second);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void DatePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The weekday label is refreshed before the isLoad check, so it is correct even
                // during loading. Its INI key is "0075" followed by the weekday number: Sunday is
                // 0, so Wednesday gives "00753".
                DayOfWeek myw = DatePicker.Value.DayOfWeek;
                this.lbWeek.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0075" + myw.GetHashCode().ToString(), "");
                if (isLoad)
                    return;
                if (myGateway == null)
                    return;
                if (myGateway.DateTimeAry == null)
                    myGateway.DateTimeAry = new byte[10];
                // Stores the year as year - 2000, so 2024 becomes 24. Years before 2000 or after
                // 2255 make Convert.ToByte throw, and DateTimeAry is then left partly updated.
                myGateway.DateTimeAry[0] = Convert.ToByte(DatePicker.Value.Year - 2000);
                myGateway.DateTimeAry[1] = Convert.ToByte(DatePicker.Value.Month);
                myGateway.DateTimeAry[2] = Convert.ToByte(DatePicker.Value.Day);
                // Byte 6 holds the weekday as 0 (Sunday) to 6, which is the value the enum's
                // GetHashCode gives here.
                myGateway.DateTimeAry[6] = Convert.ToByte(myw.GetHashCode());
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the first 7 bytes of DateTimeAry to the device with command 0xda02. It returns
        /// early without sending if myGateway or the array is missing.
        /// </summary>
        private void btnSaveSysTime_Click(object sender, EventArgs e)
        {

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // This return leaves the wait cursor set, because the reset at the end of the
                // method is skipped.
                if (myGateway == null)
                    return;
                if (myGateway.DateTimeAry == null)
                    return;


                Cursor.Current = Cursors.WaitCursor;
                byte[] mySendBuf = new byte[7];
                Array.Copy(myGateway.DateTimeAry, 0, mySendBuf, 0, 7);
                if (CsConst.mySends.AddBufToSndList(mySendBuf, 0xda02, SubNetID, DevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDeviceType), myGateway.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// All three time values are re-read on every change, so bytes 3-5 (hour, minute, second)
        /// always match the controls, whichever control changed.
        /// </summary>
        private void numTime1_ValueChanged(object sender, EventArgs e)
        {

            if (isLoad)
                return;
            if (myGateway == null)
                return;
            if (myGateway.DateTimeAry == null)
                myGateway.DateTimeAry = new byte[10];
            myGateway.DateTimeAry[3] = Convert.ToByte(numTime1.Value);
            myGateway.DateTimeAry[4] = Convert.ToByte(numTime2.Value);
            myGateway.DateTimeAry[5] = Convert.ToByte(numTime3.Value);
        }

        private void checklistSensor_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        /// <summary>
        /// Hands the update request to the myGateway object, addressed by this form's subnet and
        /// device IDs.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            myGateway.UpdataDeviceList(SubNetID, DevID);
        }

        private void btnRestar_Click(object sender, EventArgs e)
        {
            myGateway.RestartDevice(SubNetID, DevID);
        }

        private void btnUpdateDriver_Click(object sender, EventArgs e)
        {
            myGateway.UpdateDriver(SubNetID, DevID);
        }

        /// <summary>
        /// Shows the list view of the logic entries and hides the diagram view. btnLogic2_Click
        /// does the reverse.
        /// </summary>
        private void btnLogic1_Click(object sender, EventArgs e)
        {
            try
            {
                pnlList.Visible = true;
                pnlDiagram.Visible = false;
                pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// After a password check, marks each logic entry whose grid row is ticked in column 0 for
        /// deletion. It then sets CsConst.MyUpload2Down to 0xf, opens the download dialog and
        /// reloads the logic view.
        /// </summary>
        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            try
            {
                bool flag = false;
                FrmPassWord frmPw = new FrmPassWord(true, 0x00);
                flag = (frmPw.ShowDialog() == DialogResult.OK);
                if (flag)
                {
                    for (int i = 0; i < dgvLogic.RowCount; i++)
                    {
                        // Column 0 is the checkbox. Its value is compared as lower-case text, so a
                        // null cell value throws, and the catch then skips the delete.
                        if (dgvLogic[0, i].Value.ToString().ToLower() == "true")
                        {
                            string strKey = dgvLogic[3, i].Value.ToString();
                            // Matching is by the UID text in column 3. Only the first entry with
                            // that UID is flagged.
                            for (int k = 0; k < myGateway.logicLists.fileNameList.Count; k++)
                            {
                                if (myGateway.logicLists.fileNameList[k].myUIDInfo.strUID == strKey)
                                {
                                    myGateway.logicLists.fileNameList[k].myUIDInfo.isNeedDelete = true;
                                    break;
                                }
                            }
                        }

                    }
                    CsConst.MyUpload2Down = 0xf;
                    //[form download show]
                    FrmDownloadShow frmDowload = new FrmDownloadShow(myGateway, SubNetID, DevID);
                    frmDowload.ShowDialog();
                    showLogicInfo();
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }

        private void btnLogic2_Click(object sender, EventArgs e)
        {
            try
            {
                pnlList.Visible = false;
                pnlDiagram.Visible = true;
                pnlDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Loads the selected logic entry into the editor. isLoad is set while controls are filled
        /// so their change handlers do not write back. When a different row is chosen, the detail
        /// panels are rebuilt on backgroundWorker2.
        /// </summary>
        private void dgvLogic_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A busy worker, or one left from a load still in progress, is disposed and
                // replaced. A new worker is created with the DoWork and RunWorkerCompleted
                // handlers, so each load starts on a worker that has not been used before.
                if ((backgroundWorker2 != null && backgroundWorker2.IsBusy) || isLoadingLogic)
                {
                    if (backgroundWorker2 != null)
                        backgroundWorker2.Dispose();
                    backgroundWorker2 = null;
                }
                if (backgroundWorker2 == null)
                {
                    backgroundWorker2 = new BackgroundWorker();
                    backgroundWorker2.DoWork += new DoWorkEventHandler(backgroundWorker2_DoWork);
                    backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker2_RunWorkerCompleted);
                    backgroundWorker2.WorkerSupportsCancellation = true;
                }
                if (isLoad)
                    return;
                if (dgvLogic.CurrentRow == null)
                    return;
                if (dgvLogic.CurrentRow.Index < 0)
                    return;
                isLoad = true;
                string strKey = dgvLogic[3, dgvLogic.CurrentRow.Index].Value.ToString();
                int index = 0;
                // If no entry has the UID, index stays 0 and entry 0 is shown.
                for (int k = 0; k < myGateway.logicLists.fileNameList.Count; k++)
                {
                    if (myGateway.logicLists.fileNameList[k].myUIDInfo.strUID == strKey)
                    {
                        index = k;
                        break;
                    }
                }
                UIDInfo info = myGateway.logicLists.fileNameList[index].myUIDInfo;
                if (info.param != null)
                {
                    // The operator text picks one of three radio buttons. Any other text leaves
                    // the radio buttons as they were.
                    if (info.param.operatorX == "&&")
                        rbL1.Checked = true;
                    else if (info.param.operatorX == "||")
                        rbL2.Checked = true;
                    else if (info.param.operatorX == "+/")
                        rbL3.Checked = true;
                    this.UserTime1.UserControlText = info.param.delay.ToString();
                }
                isStartLoadOtherLogic = false;
                // Compared before CurSelectedLogicIndex is updated on the next lines. This tells a
                // real change of row apart from a repeat selection of the same row, which keeps
                // the panels as they are.
                isChooseOtherLogic = (CurSelectedLogicIndex != dgvLogic.CurrentRow.Index);
                this.chbTime.Checked = info.date.chinese_calendar;
                if (info.param != null)
                    this.chbTriggle.Checked = !info.param.trigger;
                CurSelectedLogicIndex = dgvLogic.CurrentRow.Index; //object index
                // A missing sunrise block is created and the entry is marked for saving. A type
                // beyond the combo's range is reset to 0 on both the control and the data.
                if (info.sunrise == null)
                {
                    info.sunrise = new mysunrise();
                    info.isSave = true;
                }
                if (info.sunrise.type < cbSunrise.Items.Count)
                    cbSunrise.SelectedIndex = info.sunrise.type;
                else
                {
                    cbSunrise.SelectedIndex = 0;
                    info.sunrise.type = 0;
                }
                cbSunrise_SelectedIndexChanged(null, null);
                // The time text is split on ':'. The hour part is passed to HDLPF.IsNumStringMode
                // with bounds 0 and 2, and the minute part with bounds 0 and 59, before being
                // shown.
                numSun1.Value = Convert.ToInt32(HDLPF.IsNumStringMode(info.sunrise.time.Split(':')[0], 0, 2));
                numSun2.Value = Convert.ToInt32(HDLPF.IsNumStringMode(info.sunrise.time.Split(':')[1], 0, 59));
                if (isChooseOtherLogic)
                {
                    isLoadingLogic = false;
                    // While backgroundWorker1 is busy, only isStartLoadOtherLogic is set and
                    // nothing is rebuilt here.
                    if (backgroundWorker1.IsBusy)
                    {
                        isStartLoadOtherLogic = true;
                    }
                    else
                    {
                        closeBackground();
                        // Temporary toolbar buttons, whose names contain "tsbGroupTmp", are
                        // removed from the last index to the first, so each removal leaves the
                        // indexes still to visit unchanged.
                        index = tsOutput.Items.Count - 1;
                        for (; index >= 0; index--)
                        {
                            if (tsOutput.Items[index].Name.Contains("tsbGroupTmp"))
                            {
                                tsOutput.Items.RemoveAt(index);
                            }
                        }
                        disposePanle(pnlOutpuInfo4);
                        disposePanle(pnlInput2);
                        disposePanle(pnlTime6);
                        disposePanle(grpRepeat);
                        // isLoadingLogic is set before the worker starts, so another selection
                        // change during the load replaces this worker. The selected row index is
                        // passed as the worker argument.
                        isLoadingLogic = true;
                        backgroundWorker2.RunWorkerAsync(CurSelectedLogicIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // Runs after the catch, so isLoad is cleared even if loading failed. It is not reached
            // by the early returns, which exit before isLoad is set.
            isLoad = false;
        }



        /// <summary>
        /// Disposes every child control of the panel on its UI thread, but only when the panel has
        /// a handle. The loop runs from the last child down because a disposed control leaves its
        /// parent's collection. Invoke waits for each call, so i still has the expected value
        /// inside the delegate. All exceptions are swallowed.
        /// </summary>
        private void disposePanle(System.Windows.Forms.Panel pnl)
        {
            try
            {
                if (pnl.IsHandleCreated)
                {
                    Action a = null;
                    for (int i = pnl.Controls.Count - 1; i >= 0; i--)
                    {
                        pnl.Invoke(a = delegate()
                        {
                            pnl.Controls[i].Dispose();
                        });
                    }
                }
            }
            catch
            {
            }
        }

        private void dgvLogic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                // Header cells (index -1) are ignored. A null value becomes "" so the ToString
                // calls below cannot fail.
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;
                if (dgvLogic[e.ColumnIndex, e.RowIndex].Value == null)
                    dgvLogic[e.ColumnIndex, e.RowIndex].Value = "";
                // Copies the edited value into the same column of every selected row, so one edit
                // applies to a multi-row selection.
                for (int i = 0; i < dgvLogic.SelectedRows.Count; i++)
                {
                    dgvLogic.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvLogic[e.ColumnIndex, e.RowIndex].Value;
                }
                // Only column 2, the name, is written back. The entry with the row's UID gets the
                // new name and is marked for saving.
                if (e.ColumnIndex == 2)
                {
                    string objName = dgvLogic[2, e.RowIndex].Value.ToString();
                    string strKey = dgvLogic[3, e.RowIndex].Value.ToString();
                    for (int k = 0; k < myGateway.logicLists.fileNameList.Count; k++)
                    {
                        if (myGateway.logicLists.fileNameList[k].myUIDInfo.strUID == strKey)
                        {
                            myGateway.logicLists.fileNameList[k].myUIDInfo.name = objName;
                            myGateway.logicLists.fileNameList[k].myUIDInfo.isSave = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvLogic_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Commits an edit at once, so a checkbox click raises CellValueChanged right away
                // instead of when the cell loses focus.
                dgvLogic.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Adds a new logic entry, limited to AdvanceGateway.MaxLogicCount rows. mstrInputString is
        /// cleared first so that a cancelled dialog leaves it empty and nothing is added. The
        /// dialog returns the name in CsConst.mstrInputString and the address in
        /// CsConst.mstcurCardID.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (myGateway.logicLists == null)
                    myGateway.logicLists = new renvetoAdvanceGatewayDeviceList();
                if (myGateway.logicLists.fileNameList == null)
                    myGateway.logicLists.fileNameList = new List<DeviceFileInfo>();
                if (dgvLogic.RowCount >= AdvanceGateway.MaxLogicCount)
                {
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), tabPage4.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                CsConst.mstrInputString = "";
                frmAddNewSceneForAdvGateway frmInput = new frmAddNewSceneForAdvGateway(myGateway.logicLists);
                frmInput.ShowDialog();
                if (CsConst.mstrInputString != "")
                {
                    string id = "00000000";
                    int addr = Convert.ToInt32(CsConst.mstcurCardID);
                    FileTye type = FileTye.FileLogic;
                    DriverType driveType = DriverType.buspro;
                    // The UID is 8 hex digits. The first 4 hold the file type in the top 4 bits
                    // and the driver type in the low 12 bits; the last 4 hold the address. For
                    // example, were the type 2, the driver 1 and the address 5, s1 would be
                    // "2001", s2 "0005" and the UID "20010005".
                    string s1 = (((((int)type) << 12) & 0xF000) + ((int)driveType & 0x0FFF)).ToString("X4");
                    string s2 = addr.ToString("X4");
                    id = s1 + s2;
                    // The new entry starts with empty time, input and output lists and with
                    // isNewAdd and isSave set, so it is treated as new and unsaved.
                    DeviceFileInfo info = new DeviceFileInfo();
                    info.myUIDInfo = new UIDInfo();
                    info.myUIDInfo.module ="";
                    info.myUIDInfo.name = CsConst.mstrInputString;
                    info.myUIDInfo.isNewAdd = true;
                    info.myUIDInfo.strUID = id;
                    info.myUIDInfo.time = new List<string>() { };
                    info.myUIDInfo.date = new mydate();
                    info.myUIDInfo.param = new myparam();
                    info.myUIDInfo.input = new List<myinput>();
                    info.myUIDInfo.output = new List<myoutput>();
                    info.myUIDInfo.isSave = true;
                    myGateway.logicLists.fileNameList.Add(info);
                    // Grid columns are: checkbox, logic ID, name and UID. Column 3 is the key the
                    // other handlers search for.
                    object[] o = { false, info.myUIDInfo.intLogicID, CsConst.mstrInputString, id };
                    // Set while the row is added: Mono raises CellValueChanged for its cells, which
                    // would copy them into the selected row.
                    isLoad = true;
                    dgvLogic.Rows.Add(o);
                    isLoad = false;
                    // For the first row, setting the current cell raises SelectionChanged, which
                    // loads the new entry into the editor.
                    if (dgvLogic.RowCount == 1)
                    {
                        dgvLogic.CurrentCell = dgvLogic.Rows[0].Cells[1];
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Works out the operator from all three radio buttons, so it gives the same result
        /// whichever button raised the event. The entry is found by the UID in row
        /// CurSelectedLogicIndex and, if no UID matches, falls back to entry 0.
        /// </summary>
        private void rbL1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                string strKey = dgvLogic[3, CurSelectedLogicIndex].Value.ToString();
                int index = 0;
                for (int k = 0; k < myGateway.logicLists.fileNameList.Count; k++)
                {
                    if (myGateway.logicLists.fileNameList[k].myUIDInfo.strUID == strKey)
                    {
                        index = k;
                        break;
                    }
                }
                UIDInfo info = myGateway.logicLists.fileNameList[index].myUIDInfo;
                if (info.param == null)
                    info.param = new myparam();
                if (rbL1.Checked)
                {
                    info.param.operatorX = "&&";
                }
                else if (rbL2.Checked)
                {
                    info.param.operatorX = "||";
                }
                else if (rbL3.Checked)
                {
                    info.param.operatorX = "+/";
                }
                info.isSave = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void txtLogicDelay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace (character 8) through to the delay text box.
            if (Char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Stores the delay for the current logic entry. Non-numeric text makes Convert.ToInt32
        /// throw, and the entry then keeps its old delay without being marked for saving.
        /// </summary>
        private void UserTime1_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad)
                    return;
                string strKey = dgvLogic[3, CurSelectedLogicIndex].Value.ToString();
                int index = 0;
                for (int k = 0; k < myGateway.logicLists.fileNameList.Count; k++)
                {
                    if (myGateway.logicLists.fileNameList[k].myUIDInfo.strUID == strKey)
                    {
                        index = k;
                        break;
                    }
                }
                UIDInfo info = myGateway.logicLists.fileNameList[index].myUIDInfo;
                if (info.param == null)
                    info.param = new myparam();
                info.param.delay = Convert.ToInt32(this.UserTime1.UserControlText);
                info.isSave = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the binding dialog to add an input to the current logic entry. It needs a current
        /// row and allows at most 8 inputs, counted by the controls in pnlInput2.
        /// </summary>
        private void btnAddnewInput_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvLogic.RowCount == 0)
                    return;
                if (dgvLogic.CurrentRow == null)
                    return;
                if (pnlInput2.Controls.Count >= 8)
                {
                    MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99345", ""), grpInput.Text), "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                // The current input count is passed as the slot for the new input. The FormClosed
                // handler is attached before ShowDialog so it runs when the dialog closes.
                FrmBindGatewayDevice frm = new FrmBindGatewayDevice(CurSelectedLogicIndex, myGateway, 0, 0, true, 8, pnlInput2.Controls.Count);
                frm.FormClosed += new FormClosedEventHandler(frmBindLogicDevice_FormClosed);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
