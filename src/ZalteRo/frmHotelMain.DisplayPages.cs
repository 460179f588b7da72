/*
 * Moves the hotel host's settings between the in-memory model `myHotelModule` and the grids and
 * boxes of each tab of this form. Most display methods clear their grid, set `bIsReading`, add one
 * row per model item and then clear the flag, so that change handlers can tell loading from user
 * edits. `tsbDown_Click` either opens the download dialog and refreshes the visible tab when it
 * closes, or refreshes at once through `UpdateDisplayInformationAccordingly`, which picks the
 * loader for the selected tab. `UpdateChannelInformationToForm` and
 * `UpdateOtherInformationIfChangesFromForm` carry edits back into the model's byte arrays, and
 * two-byte numbers are held high byte first. Almost every method ends in an empty or logging
 * catch, so bad data stops a load or save part way without any message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Excel=NPOI.XSSF.UserModel;
using Excel1=NPOI.HSSF.UserModel;
using ZalteRo.Properties;
using System.Drawing;

namespace ZalteRo
{
    public partial class frmHotelMain : Form
    {
        /// <summary>
        /// Writes a channel number picked in the grid into the model slot chosen by the grid's row
        /// and column. Rows 1-4 are the air conditioners, rows 5-10 the curtains and higher rows
        /// the fans, each indexed from zero in its own list.
        /// </summary>
        private void UpdateChannelInformationToForm(int iRowIndex, int iColumnIndex, string sChnId)
        {
            try
            {
                // bIsReading is set first so that change handlers raised while the model is
                // written do not write back. It is cleared in the finally block, so an early return
                // or an exception still resets it.
                bIsReading = true;
                // The "-" entry means no channel is chosen, so nothing is written.
                if (sChnId == "-") return;
                if (myHotelModule == null) return;

                if (iRowIndex >= 1 && iRowIndex <= 4)
                {
                    #region Aircondition

                    // A list created empty here has no items, so the index below throws and the
                    // catch drops the write.
                    if (myHotelModule.AcLists == null) myHotelModule.AcLists = new List<HotelModule.AC>();
                    // Columns 3-5 map in reverse onto ModesAndFan[4] down to [2]: column 3 gives
                    // index 4 and column 5 gives index 2. Text that is not a number from 0 to 255
                    // throws and the value is not written.
                    if (3 <= iColumnIndex && iColumnIndex <= 5)
                    {
                        myHotelModule.AcLists[iRowIndex - 1].ModesAndFan[7 - iColumnIndex] = Convert.ToByte(sChnId);
                    }
                    else if (iColumnIndex == 6)
                    {
                        // Columns 6 and 7 hold the first two ModesAndFan bytes.
                        myHotelModule.AcLists[iRowIndex - 1].ModesAndFan[0] = Convert.ToByte(sChnId);
                    }
                    else if (iColumnIndex == 7)
                    {
                        myHotelModule.AcLists[iRowIndex - 1].ModesAndFan[1] = Convert.ToByte(sChnId);
                    }

                    #endregion
                }
                else if (iRowIndex >= 5 && iRowIndex <= 10)
                {
                    #region Curtain
                    if (myHotelModule.ExistedCurtains == null) myHotelModule.ExistedCurtains = new List<HotelModule.Curtain>();
                    // Row 5 is curtain 0. Column c writes index 7 - c, so column 6 writes
                    // FardwardAndBackWard[1] and column 7 writes [0].
                    myHotelModule.ExistedCurtains[iRowIndex - 5].FardwardAndBackWard[7 - iColumnIndex] = Convert.ToByte(sChnId);


                    #endregion
                }
                else
                {
                    #region Fans
                    if (myHotelModule.FanList == null) myHotelModule.FanList = new List<HotelModule.Fan>();
                    // Row 11 is fan 0, and each fan row writes only its first relay byte.
                    myHotelModule.FanList[iRowIndex - 11].FanRelay[0] = Convert.ToByte(sChnId);

                    #endregion
                }
            }
            catch
            {

            }
            finally
            {
                // This reset runs even after a return inside the try, because it sits in a
                // finally block. A thrown exception is swallowed and also reaches this line.
                bIsReading = false;
            }
        }

        /// <summary>
        /// Fills the curtain grid with the curtain rows followed by the fan rows. Both share the
        /// same columns, and each row is labelled with its number within its group and the type
        /// name.
        /// </summary>
        private void LoadCurtainInformationToForm()
        {
            try
            {
                // The grid is cleared before the null checks, so a missing model still leaves the
                // tab empty.
                dgCurtain.Rows.Clear();
                if (myHotelModule == null) return;
                if (myHotelModule.ExistedCurtains == null) return;
                bIsReading = true;
                byte bytTmp = 1;
                if (myHotelModule.ExistedCurtains == null) myHotelModule.ExistedCurtains = new List<HotelModule.Curtain>();
                bytTmp = 1;
                foreach (HotelModule.Curtain myCurtain in myHotelModule.ExistedCurtains)
                {
                    // Each delay is a big-endian pair of bytes, three on-delays and three
                    // off-delays per curtain. For example bytes 1 and 44 give 1 * 256 + 44 = 300.
                    string sOnDelay = (myCurtain.OnDelay[0] * 256 + myCurtain.OnDelay[1]).ToString();
                    string sOnDelay1 = (myCurtain.OnDelay[2] * 256 + myCurtain.OnDelay[3]).ToString();
                    string sOnDelay2 = (myCurtain.OnDelay[4] * 256 + myCurtain.OnDelay[5]).ToString();
                    string sOffDelay = (myCurtain.OffDelay[0] * 256 + myCurtain.OffDelay[1]).ToString();
                    string sOffDelay1 = (myCurtain.OffDelay[2] * 256 + myCurtain.OffDelay[3]).ToString();
                    string sOffDelay2 = (myCurtain.OffDelay[4] * 256 + myCurtain.OffDelay[5]).ToString();

                    object[] objTmp = { bytTmp.ToString() + '-' + ControlTypeList[2], myCurtain.Enable, myCurtain.Remark, sOnDelay, sOnDelay1, sOnDelay2, sOffDelay, sOffDelay1, sOffDelay2 };
                    this.dgCurtain.Rows.Add(objTmp);
                    bytTmp++;
                }
                if (myHotelModule.FanList == null) myHotelModule.FanList = new List<HotelModule.Fan>();
                // Numbering starts again at 1 for the fan rows.
                bytTmp = 1;
                foreach (HotelModule.Fan myCurtain in myHotelModule.FanList)
                {
                    string DisplayFanStatus = RENVETOSysPF.ByteArrayToString(myCurtain.FanRelay.ToList());
                    // A fan has only two delays, one for on and one for off. They go in columns 5
                    // and 8, and the other delay columns show the invalid marker.
                    object[] objTmp = { bytTmp.ToString() + '-' + ControlTypeList[3], myCurtain.Enable, myCurtain.Remark, CsConst.mstrInvalid, CsConst.mstrInvalid, myCurtain.FanDelay[0], CsConst.mstrInvalid, CsConst.mstrInvalid, myCurtain.FanDelay[1] };
                    int iRowIndex = this.dgCurtain.Rows.Add(objTmp);
                    // These are the four columns that hold the invalid marker, locked so that they
                    // cannot be edited for a fan.
                    dgCurtain[3, iRowIndex].ReadOnly = true;
                    dgCurtain[4, iRowIndex].ReadOnly = true;
                    dgCurtain[6, iRowIndex].ReadOnly = true;
                    dgCurtain[7, iRowIndex].ReadOnly = true;
                    bytTmp++;
                }
            }
            catch
            {

            }
            // Sits outside the try, so an early return inside it skips this line. Those returns
            // happen before the flag is set.
            bIsReading = false;
        }

        /// <summary>
        /// Fills the air-conditioner grid with one row per unit from the model, then selects the
        /// first row so the controls that depend on the selection are filled.
        /// </summary>
        private void showACInfo()
        {
            try
            {
                dgAc.Rows.Clear();
                if (myHotelModule == null) return;
                if (myHotelModule.AcLists == null) return;
                bIsReading = true;


                int iAcId = 1;
                foreach (HotelModule.AC myAc in myHotelModule.AcLists)
                {
                    // The delay cell normally shows ModesDelay[2]. When the delay type byte is 2,
                    // the cell shows minutes built from the big-endian pair [1],[2]. For example 1
                    // and 44 give 300 seconds, and 300 / 60 = 5.
                    Byte bytDelay = myAc.ModesDelay[2];
                    if (myAc.ModesDelay[0] == 2)//待机
                    {
                        bytDelay = (byte)((myAc.ModesDelay[1] * 256 + myAc.ModesDelay[2]) / 60);
                    }
                    string strDelayType = clACType.Items[myAc.bytACType].ToString();
                    // The delay type byte is 1-based, so type 1 shows the first item of the
                    // column. A byte of 0, or one that is out of range for either combo column,
                    // throws, and the rows after it are not added.
                    object[] valTmp = { iAcId.ToString() + "-" + ControlTypeList[1], myAc.Enable, myAc.Remark, "", clDelayType.Items[myAc.ModesDelay[0] - 1], bytDelay,
                                        myAc.ModesDelay[3], myAc.ModesDelay[4], myAc.ModesDelay[5], myAc.isEnableCentreAir, strDelayType, myAc.bytControlACNum.ToString() };
                    dgAc.Rows.Add(valTmp);
                    iAcId++;
                }
                // The centre-air cell of each row is locked or unlocked according to the text of
                // that row's enable cell.
                for (int i = 0; i < dgAc.RowCount; i++)
                {
                    dgAc[9, i].ReadOnly = dgAc[1, i].Value.ToString() == "false";
                }
                if (dgAc.RowCount > 0)
                {
                    // Called directly with cell (0, 0) so the detail controls show the first unit,
                    // as if the user had clicked it.
                    dgAc_CellClick(dgAc, new DataGridViewCellEventArgs(0, 0));
                }
            }
            catch { ;}
            bIsReading = false;
        }


        /// <summary>
        /// Fills the channel grid with one row per channel of the model.
        /// </summary>
        private void LoadChnInformationToForm()
        {
            try
            {
                if (myHotelModule == null) return;
                if (myHotelModule.ChnList == null) return;
                bIsReading = true;
                DgChns.Rows.Clear();
                foreach (HotelModule.Channel myChn in myHotelModule.ChnList)
                {
                    object[] objTmp = { myChn.ID, myChn.Remark, "", myChn.MinValue, myChn.MaxValue, myChn.MaxLevel, myChn.PowerOnDelay, myChn.ProtectDealy, false };
                    int iRowIndex = DgChns.Rows.Add(objTmp);
                    // Channels already taken by another load type are shaded grey as a hint only,
                    // and their rows stay editable.
                    if (myHotelModule.UsedChnByOtherLoadType.Contains((byte)myChn.ID))
                    {
                        DgChns.Rows[iRowIndex].DefaultCellStyle.BackColor = Color.Gray;
                    }
                }
            }
            catch { }
            bIsReading = false;
        }

        /// <summary>
        /// Starts a read of the current page from the device in edit mode 1. In any other mode it
        /// just redraws the page from the model. A `bytTag` of 0 asks for the page to be refreshed
        /// afterwards.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {//需下载数据
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    byte[] mybytIndex;
                    int iKeyId = 1;

                    // The request record holds nine bytes: subnet, device, device type high and
                    // low, active page, `myintDIndex` high and low, key id 1 and a trailing 0. For
                    // example a device type of 4660 is sent as 18 and 52.
                    mybytIndex = new byte[] { bytSubID, bytDevID, (byte)(this.mywdDeviceType / 256), (byte)(this.mywdDeviceType % 256), (byte)MyActivePage, (byte)(myintDIndex / 256), (byte)(myintDIndex % 256), (byte)iKeyId, 0 };
                    CsConst.MyUPload2DownLists.Add(mybytIndex);

                    // `bytTag` is stored globally for the download dialog to read.
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmDown = new FrmDownloadShow();
                    // The refresh is hooked to the dialog's closing, so the tab is redrawn with
                    // whatever the download put into the model.
                    if (bytTag == 0) frmDown.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmDown.ShowDialog();
                }
                else
                {//IR Tag code
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Redraws only the tab that is selected, using the loader for that page. Other tabs keep
        /// their old contents until they are refreshed in turn.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            if (tabHotel.SelectedTab == tabLight)
            {
                // The light page needs both its basic fields and the channel grid.
                LoadBasicInformationToForm();
                LoadChnInformationToForm();

            }
            else if (tabHotel.SelectedTab == tabDry)
            {
                #region Dry Contact Display
                ShowKeysInformationPanel();
                #endregion
            }
            else if (tabHotel.SelectedTab == tabScene)
            {
                #region 情景模式

                ShowSceneInformation();

                #endregion
            }
            else if (tabHotel.SelectedTab == tabRoomStatus)
            {
                #region 场景模式

                // The room-status page holds two grids: the scene tied to each card state and the
                // restore-on-return flags.
                DisplayFixedSceneTriggerList();
                DisplayIfRecoveryDeviceWhenGuestBackAgain();

                #endregion
            }
            else if (tabHotel.SelectedTab == tabOther)
            {
                #region 其他信息

                DisplayOtherInformation();

                #endregion
            }
            else if (tabHotel.SelectedTab == tabCurtain)
            {
                LoadCurtainInformationToForm();
            }
            else if (tabHotel.SelectedTab == tabAc)
            {
                #region 空调
                showACInfo();
                #endregion
            }
            else if (tabHotel.SelectedTab == tabDoorbell)
            {
                #region 门铃情景

                showDoorbellInfo();

                #endregion
            }
            else if (tabHotel.SelectedTab == tabPage1)
            {
                #region panle
                shwoPanleControlList();
                #endregion

            }
            else if (tabHotel.SelectedTab == tabLogic)
            {
                #region logic
                
                ShowLogicInfo();
                #endregion
            }
            else if (tabHotel.SelectedTab == TabECO)
            {
                ShowECOInfo();
            }

            // Resets the wait cursor set in `tsbDown_Click`. This runs whichever tab is selected,
            // and even when no tab matches.
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Lists each panel-control entry with its number, an enable tick and the first three bytes
        /// of the entry.
        /// </summary>
        private void shwoPanleControlList()
        {
            try
            {
                dgvPanle.Rows.Clear();
                bIsReading = true;
                for (int i = 0; i < myHotelModule.panelControlList.Count; i++)
                {
                    byte[] arayItem = myHotelModule.panelControlList[i];
                    bool bEnable = false;
                    // The enable flags are packed eight to a byte. Entry i reads bit i % 8 of byte
                    // i / 8, so entry 10 reads bit 2 of byte 1.
                    bEnable = (RENVETOSysPF.GetBit(myHotelModule.arayPanelControlEnable[i / 8], i % 8) == 1);
                    object[] myobj = new object[]
                    {
                        (i + 1).ToString(),
                        bEnable,
                        arayItem[0].ToString(),
                        arayItem[1].ToString(),
                        arayItem[2].ToString()
                    };
                    dgvPanle.Rows.Add( myobj);

                }

            }
            catch (Exception ex)
            {
                // A null model or a short enable array ends the loop here. The exception is only
                // written to the debug output.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            bIsReading = false;
        }

        /// <summary>
        /// Shows or hides the key remark, key type and series editors together.
        /// </summary>
        private void setAllVisble(bool TF)
        {
            txtKeyRemark.Visible = TF;
            cbKeyType.Visible = TF;
            txtSeries.Visible = TF;
        }

        /// <summary>
        /// Shows the doorbell wait delay and one row for each panel key, with its remark, mode
        /// group and delay.
        /// </summary>
        private void showDoorbellInfo()
        {
            try
            {
                bIsReading = true;
                txtDelay.Text = myHotelModule.WaitDelay.ToString();
                setAllVisble(false);
                dgButton.Rows.Clear();
                for (int i = 0; i < myHotelModule.PanelKey.Count; i++)
                {
                    RENVETOButton item = myHotelModule.PanelKey[i];
                    string strDelay = "N/A";
                    // A delay is shown only for keys whose mode group matches entry 14 of the
                    // public mode table; all other keys show "N/A".
                    string strMode = ButtonMode.ConvertorKeyModeToPublicModeGroup(item.Mode);
                    if (strMode == CsConst.myPublicButtonMode[14].ModeName)
                    {
                        strDelay = HDLPF.GetStringFromTime(item.Delay, ".");
                    }
                    object[] myobj = new object[]
                    {
                       dgButton.RowCount+1,
                       item.Remark,
                       strMode,
                       strDelay,
                       "Test"
                    };
                    dgButton.Rows.Add( myobj);
                }

            }
            catch
            {

            }
            bIsReading = false;
            // Runs after the flag is cleared, so the LED handler acts as if the user had made the
            // change.
            cbLED_SelectedIndexChanged(cbLED, null);
        }

        /// <summary>
        /// Shows the IP address, router and mask in dotted form, and the last three MAC bytes as
        /// two-digit hex, so 10 appears as "0A".
        /// </summary>
        private void DisplayNetworkInformation()
        {
            try
            {
                string strTmpIp = "{0}.{1}.{2}.{3}";
                string myIP = string.Format(strTmpIp, myHotelModule.IpAddress[0], myHotelModule.IpAddress[1],
                                            myHotelModule.IpAddress[2], myHotelModule.IpAddress[3]);
                string strTmpIp1 = "{0}.{1}.{2}.{3}";
                string myRoute = string.Format(strTmpIp1, myHotelModule.RouteIp[0], myHotelModule.RouteIp[1],
                                               myHotelModule.RouteIp[2], myHotelModule.RouteIp[3]);
                txt4.Text = myHotelModule.IpMac[3].ToString("X2");
                txt5.Text = myHotelModule.IpMac[4].ToString("X2");
                txt6.Text = myHotelModule.IpMac[5].ToString("X2");


                string strTmpIp2 = "{0}.{1}.{2}.{3}";
                string myMask = string.Format(strTmpIp2, myHotelModule.MaskIp[0], myHotelModule.MaskIp[1],
                                              myHotelModule.MaskIp[2], myHotelModule.MaskIp[3]);

                txtIP.UserControlText = myIP;
                txtRouter.UserControlText = myRoute;
                txtMask.UserControlText = myMask;

            }
            catch { ;}
        }

        /// <summary>
        /// Loads the door alarm, card reader, doorbell, network, minimum dimmer level and custom
        /// LED scene settings into the "other" tab. Each block is skipped when its array is null.
        /// </summary>
        private void DisplayOtherInformation()
        {
            try
            {
                if (null == myHotelModule)
                    return;
                bIsReading = true;
                if (null != myHotelModule.DoorAlarmInformation)
                {
                    // Byte 0 of the door alarm array is the on flag, byte 3 the delay and byte 4
                    // the alarm type.
                    chAlarm.Checked = myHotelModule.DoorAlarmInformation[0] == 1;
                    tbAlarmDelay.Text = myHotelModule.DoorAlarmInformation[3].ToString();

                    cboAlarmType.SelectedIndex = myHotelModule.DoorAlarmInformation[4];
                    // Type 1 uses the 1-based channel in byte 5 and the on and off values in bytes
                    // 6 and 7. Type 2 keeps its channel in byte 8. A stored channel of 0 gives
                    // index -1, which clears the selection.
                    if (cboAlarmType.SelectedIndex == 1)
                    {
                        cbChn.SelectedIndex = myHotelModule.DoorAlarmInformation[5] - 1;
                        tbAlarmOn.Text = myHotelModule.DoorAlarmInformation[6].ToString();
                        tbAlarmOff.Text = myHotelModule.DoorAlarmInformation[7].ToString();
                    }
                    else if (cboAlarmType.SelectedIndex == 2)
                    {
                        cbChn.SelectedIndex = myHotelModule.DoorAlarmInformation[8] - 1;
                    }
                }
                if (null != myHotelModule.CardReader)
                {
                    // The card type byte is 1-based, so type 1 selects index 0.
                    cboCardType.SelectedIndex = myHotelModule.CardReader[0] - 1;
                    if (cboCardType.SelectedIndex == 0)
                    {//Type1 mifare-one
                        tbCardSubNetId.Text = myHotelModule.CardReader[1].ToString();
                        tbCardDeviceId.Text = myHotelModule.CardReader[2].ToString();

                    }
                    else if (cboCardType.SelectedIndex == 1)
                    {//Type2
                        tbCardSubNetId.Text = myHotelModule.CardReader[3].ToString();
                        tbCardDeviceId.Text = myHotelModule.CardReader[4].ToString();
                    }
                    else
                    {
                        // Any other card type hides the address boxes and shows zeros in them.
                        lbCardSubNetId.Visible = false;
                        lbCardDeviceId.Visible = false;
                        tbCardSubNetId.Text = "0";
                        tbCardDeviceId.Text = "0";
                        tbCardSubNetId.Visible = false;
                        tbCardDeviceId.Visible = false;
                    }
                    
                }
                if (null != myHotelModule.DoorbellInformation)
                {
                    tbBellSub.Text = myHotelModule.DoorbellInformation[0].ToString();
                    tbBellDev.Text = myHotelModule.DoorbellInformation[1].ToString();
                    // The doorbell flag is inverted: byte 2 equal to 0 means enabled.
                    chbBellEnable.Checked = myHotelModule.DoorbellInformation[2] == 0;
                }

                DisplayNetworkInformation();

                // A stored level outside the scroll bar's range leaves the bar where it is,
                // because setting it would throw.
                if (sbMin.Minimum <= myHotelModule.dimmerLow && myHotelModule.dimmerLow <= sbMin.Maximum) sbMin.Value = myHotelModule.dimmerLow;

                #region 自定义led情景模式
                // The three custom scenes are six bytes apart. Bytes 3, 9 and 15 hold the levels,
                // and the big-endian pairs 4-5, 10-11 and 16-17 hold the fade times.
                txtCustomScene1.Text = myHotelModule.arayCustomScene[3].ToString();	//1/4亮度等级
                txtCustomScene2.Text = (myHotelModule.arayCustomScene[4] * 256 + myHotelModule.arayCustomScene[5]).ToString();	//渐变时间
                txtCustomScene3.Text = myHotelModule.arayCustomScene[9].ToString();	//1/2亮度等级
                txtCustomScene4.Text = (myHotelModule.arayCustomScene[10] * 256 + myHotelModule.arayCustomScene[11]).ToString();	//渐变时间
                txtCustomScene5.Text = myHotelModule.arayCustomScene[15].ToString();	//3/4亮度等级
                txtCustomScene6.Text = (myHotelModule.arayCustomScene[16] * 256 + myHotelModule.arayCustomScene[17]).ToString();	//渐变时间
                #endregion


            }
            catch (Exception ex)
            {

                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            bIsReading = false;
        }


        /// <summary>
        /// Writes the "other" tab back into the model's arrays. This is the reverse of
        /// `DisplayOtherInformation`, and it does nothing while a load is in progress.
        /// </summary>
        private void UpdateOtherInformationIfChangesFromForm()
        {
            if (bIsReading)
            {
            }
            else
            {
                try
                {
                    if (myHotelModule == null) return;
                    if (null != myHotelModule.DoorAlarmInformation)
                    {
                        if (chAlarm.Checked) myHotelModule.DoorAlarmInformation[0] = 1;
                        else myHotelModule.DoorAlarmInformation[0] = 0;
                        // The type is stored here and again below with the same value; the delay
                        // is parsed between the two writes.
                        myHotelModule.DoorAlarmInformation[4] = Convert.ToByte(cboAlarmType.SelectedIndex.ToString());
                        // A box left empty, or holding text that is no byte, keeps the value held (as
                        // the boxes of the other pages do) and the fields after it are still taken.
                        try { myHotelModule.DoorAlarmInformation[3] = Convert.ToByte(tbAlarmDelay.Text.ToString()); } catch { }
                        myHotelModule.DoorAlarmInformation[4] = Convert.ToByte(cboAlarmType.SelectedIndex.ToString());
                        // Besides saving, this step enables the on/off boxes for alarm type 1 and
                        // disables them for type 2. The chosen channel is stored 1-based, in byte
                        // 5 or byte 8 by type.
                        if (cboAlarmType.SelectedIndex == 1)
                        {
                            tbAlarmOn.Enabled = true;
                            tbAlarmOff.Enabled = true;
                            myHotelModule.DoorAlarmInformation[5] = Convert.ToByte((cbChn.SelectedIndex + 1).ToString());
                            try { myHotelModule.DoorAlarmInformation[6] = Convert.ToByte(tbAlarmOn.Text.ToString()); } catch { }
                            try { myHotelModule.DoorAlarmInformation[7] = Convert.ToByte(tbAlarmOff.Text.ToString()); } catch { }
                        }
                        else if (cboAlarmType.SelectedIndex == 2)
                        {
                            myHotelModule.DoorAlarmInformation[8] = Convert.ToByte((cbChn.SelectedIndex + 1).ToString());
                            tbAlarmOn.Enabled = false;
                            tbAlarmOff.Enabled = false;

                        }
                    }
                    if (null != myHotelModule.CardReader)
                    {
                        // The card type is stored 1-based. With no selection the value becomes 0,
                        // and neither address pair is written.
                        myHotelModule.CardReader[0] =
                            Convert.ToByte(cboCardType.SelectedIndex + 1);
                        if (myHotelModule.CardReader[0] == 1)
                        {
                            try { myHotelModule.CardReader[1] = Convert.ToByte(tbCardSubNetId.Text.ToString()); } catch { }
                            try { myHotelModule.CardReader[2] = Convert.ToByte(tbCardDeviceId.Text.ToString()); } catch { }
                        }
                        else if (myHotelModule.CardReader[0] == 2)
                        {
                            try { myHotelModule.CardReader[3] = Convert.ToByte(tbCardSubNetId.Text.ToString()); } catch { }
                            try { myHotelModule.CardReader[4] = Convert.ToByte(tbCardDeviceId.Text.ToString()); } catch { }
                        }
                    }
                    if (null != myHotelModule.DoorbellInformation)
                    {
                        try { myHotelModule.DoorbellInformation[0] = Convert.ToByte(tbBellSub.Text.ToString()); } catch { }
                        try { myHotelModule.DoorbellInformation[1] = Convert.ToByte(tbBellDev.Text.ToString()); } catch { }
                        // Stores the inverse of the tick, matching the display, where 0 means
                        // enabled.
                        if (chbBellEnable.Checked) myHotelModule.DoorbellInformation[2] = 0;
                        else myHotelModule.DoorbellInformation[2] = 1;
                    }
                    String strIp = txtIP.UserControlText;
                    string strRoute = txtRouter.UserControlText;
                    // The first three MAC bytes are always this fixed prefix. All six bytes are
                    // parsed as hex; an empty or non-hex box keeps its byte held, as above.
                    string strDev = "48.44.4C." + txt4.Text + "." + txt5.Text + "." + txt6.Text;
                    string strMask = txtMask.UserControlText;
                    for (int i = 0; i < strIp.Split('.').Length; i++)
                    {
                        myHotelModule.IpAddress[i] = Convert.ToByte(strIp.Split('.')[i].ToString());
                    }
                    for (int i = 0; i < strRoute.Split('.').Length; i++)
                    {
                        myHotelModule.RouteIp[i] = Convert.ToByte(strRoute.Split('.')[i].ToString());
                    }
                    for (int i = 0; i < strDev.Split('.').Length; i++)
                    {
                        // Parses each part as base-16, so "0A" becomes 10.
                        try { myHotelModule.IpMac[i] = Convert.ToByte(strDev.Split('.')[i].ToString(), 16); } catch { }
                    }
                    for (int i = 0; i < strMask.Split('.').Length; i++)
                    {
                        myHotelModule.MaskIp[i] = Convert.ToByte(strMask.Split('.')[i].ToString());
                    }
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// Shows, for each load, whether it is restored when the guest comes back. One byte of
        /// `RestoreListWhenBackAgain` is read per row in a fixed order: the channels, 4 air
        /// conditioners, 5 curtains, the doorbell, the panel, then one byte of fan bits.
        /// </summary>
        private void DisplayIfRecoveryDeviceWhenGuestBackAgain()
        {
            if (null == myHotelModule) return;
            if (null == myHotelModule.RestoreListWhenBackAgain ||
                myHotelModule.RestoreListWhenBackAgain.Length == 0) return;
            // With 12 channels, bytes 0-11 are the channels, 12-15 the air conditioners, 16-20 the
            // curtains, 21 the doorbell, 22 the panel and 23 the fan bits. An array or list
            // shorter than this throws, and the later rows are not shown.
            dgRecovery.Rows.Clear();
            try
            {
                bIsReading = true;
                int index = 0;
                for (int i = 0; i < myHotelModule.ChnList.Count; i++)
                {
                    string strRemark = "";
                    if (myHotelModule.ChnList[i].Remark != null)
                        strRemark = myHotelModule.ChnList[i].Remark;
                    object[] myobj = { i + 1, strRemark, myHotelModule.RestoreListWhenBackAgain[index] == 1 };
                    dgRecovery.Rows.Add(myobj);
                    // For a channel used by another load type, the tick box is swapped for an
                    // empty text cell. White text and background make it look blank, even when the
                    // row is selected.
                    if (myHotelModule.UsedChnByOtherLoadType.Contains(Convert.ToByte(i + 1)))
                    {
                        dgRecovery.Rows[dgRecovery.RowCount - 1].Cells[2].ReadOnly = true;
                        DataGridViewCell NewCell = new DataGridViewTextBoxCell();
                        NewCell.Style.BackColor = Color.Wheat;
                        NewCell.Value = "";
                        NewCell.Style.BackColor = System.Drawing.Color.White;
                        dgRecovery.Rows[dgRecovery.RowCount - 1].Cells[2] = NewCell;
                        dgRecovery.Rows[dgRecovery.RowCount - 1].Cells[2].Style.ForeColor = System.Drawing.Color.White;
                        dgRecovery.Rows[dgRecovery.RowCount - 1].Cells[2].Style.SelectionBackColor = System.Drawing.Color.White;
                        dgRecovery.Rows[dgRecovery.RowCount - 1].Cells[2].Style.SelectionForeColor = System.Drawing.Color.White;
                    }

                    index++;
                }
                for (int i = 0; i < 4; i++)
                {
                    string strRemark = "";
                    if (myHotelModule.AcLists[i] != null && myHotelModule.AcLists[i].Remark != null)
                        strRemark = myHotelModule.AcLists[i].Remark;
                    object[] myobj = { string.Format("{0}-{1}", i + 1, ControlTypeList[1]), strRemark, myHotelModule.RestoreListWhenBackAgain[index] == 1 };
                    dgRecovery.Rows.Add(myobj);
                    index++;
                }
                for (int i = 0; i < 5; i++)
                {
                    string strRemark = "";
                    if (myHotelModule.ExistedCurtains[i] != null && myHotelModule.ExistedCurtains[i].Remark != null)
                        strRemark = myHotelModule.ExistedCurtains[i].Remark;
                    object[] myobj = { string.Format("{0}-{1}", i + 1, ControlTypeList[2]), strRemark, myHotelModule.RestoreListWhenBackAgain[index] == 1 };
                    dgRecovery.Rows.Add(myobj);
                    index++;
                }
                string[] arayName = { "Doorbell", "Panel"};
                // The doorbell and panel rows are numbered 1 and 2, with fixed names in place of
                // remarks.
                for (int i = 0; i < 2; i++)
                {
                    string strRemark = arayName[i];

                    object[] myobj = { i + 1, strRemark, myHotelModule.RestoreListWhenBackAgain[index] == 1 };
                    dgRecovery.Rows.Add(myobj);
                    index++;
                }
                for (int i = 0; i < 4; i++)
                {
                    string strRemark = "";
                    if (myHotelModule.FanList[i] != null && myHotelModule.FanList[i].Remark != null)
                        strRemark = myHotelModule.FanList[i].Remark;
                    // The four fan rows share one byte: fan i+1 is ticked when bit i is set. For
                    // example 5 (binary 0101) ticks fans 1 and 3.
                    int tempVal = myHotelModule.RestoreListWhenBackAgain[index] & (1 << i);
                    object[] myobj = { string.Format("{0}-{1}", i + 1, ControlTypeList[3]), strRemark, tempVal > 0 };
                    dgRecovery.Rows.Add(myobj);
                }                

            }
            catch
            {

            }
            bIsReading = false;
        }
        /// <summary>
        /// Shows which scene each room state triggers. It first fills the scene picker with the
        /// invalid marker followed by "number-remark" for each scene, and then adds one row per
        /// state.
        /// </summary>
        private void DisplayFixedSceneTriggerList()
        {
            if (null == myHotelModule) return;
            if (null == myHotelModule.StatesWithCardsScenes ||
                myHotelModule.StatesWithCardsScenes.Length == 0) return;
            try
            {
                bIsReading = true;
                this.dgSceneRoomStatus.Rows.Clear();
                this.dgSceneList.Items.Clear();
                // The marker at position 0 lets a stored scene of 0 mean none, while scene n shows
                // as item n.
                this.dgSceneList.Items.Add(CsConst.mstrInvalid);
                for (int i = 0; i < myHotelModule.sceneLists.Length; i++)
                {
                    string strRemark = "";
                    // A scene slot that is null still gets an item with an empty remark, so the
                    // item positions keep matching the scene numbers.
                    if (myHotelModule.sceneLists != null && myHotelModule.sceneLists[i] != null)
                        strRemark = myHotelModule.sceneLists[i].Remark;
                    string strTxtSceneTrigger = string.Format("{0}-{1}", i + 1, strRemark);
                    this.dgSceneList.Items.Add(strTxtSceneTrigger);
                }
                for (int i = 0; i < myHotelModule.StatesWithCardsScenes.Length; i++)
                {
                    string strDelay = CsConst.mstrInvalid;
                    // Only the fourth state has a delay, shown from the big-endian pair in
                    // `leaveDelay`. The other states show the invalid marker.
                    if (i == 3)
                    {
                        strDelay = (myHotelModule.leaveDelay[0] * 256 + myHotelModule.leaveDelay[1]).ToString();
                    }
                    // The stored scene is taken modulo 24, so a value of 25 shows as item 1.
                    object[] valTmp = { (i + 1).ToString(), HotelHostDeviceTypeList.HotelRoomStatusWithSceneList[i],  dgSceneList.Items[myHotelModule.StatesWithCardsScenes[i]%24],
                                         strDelay};
                    this.dgSceneRoomStatus.Rows.Add(valTmp);
                }
                // Cell (3, 3) is the delay of that fourth state and is the only delay cell made
                // editable. With fewer than four states this throws and the catch swallows it.
                dgSceneRoomStatus[3, 3].ReadOnly = false;


            }
            catch
            {
            }
            bIsReading = false;
        }

        /// <summary>
        /// Lists each scene with its enable tick and remark. The remark of a disabled scene is
        /// locked.
        /// </summary>
        private void ShowSceneInformation()
        {
            try
            {
                if (this.myHotelModule == null) return;
                if (this.myHotelModule.sceneLists == null) return;
                bIsReading = true;
                this.dgScene.Rows.Clear();
                for (int i = 0; i < this.myHotelModule.sceneLists.Length; i++)
                {
                    String strTmpText = (i + 1).ToString();
                    object[] valTmp = { strTmpText, this.myHotelModule.sceneLists[i].enable, this.myHotelModule.sceneLists[i].Remark, false };
                    this.dgScene.Rows.Add(valTmp);
                    this.dgScene[2, this.dgScene.RowCount - 1].ReadOnly = !this.myHotelModule.sceneLists[i].enable;
                }
            }
            catch
            {
            }
            bIsReading = false;
        }

        /// <summary>
        /// Fills the dry-contact grid with one row per key: label, remark, mode, enable and reflag
        /// ticks, delays, input type and levels.
        /// </summary>
        private void ShowKeysInformationPanel()
        {
            try
            {
                if (this.myHotelModule == null) return;
                if (this.myHotelModule.MSKeys == null) return;
                bIsReading = true;
                this.dgvKey.Rows.Clear();
                int iIndex = 0;
                for (int i = 0; i < myHotelModule.MSKeys.Count; i++)
                {
                    MS04Key myKey = myHotelModule.MSKeys[i];
                    string sTmpText = (i + 1).ToString();
                    // For device types with 120 dry channels, each group of six keys takes its
                    // label from the INI "public" section. For example key 13 reads key "03202",
                    // and key 108 reads "03220" followed by "-01".
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(this.mywdDeviceType))
                    {
                        if (i < 108)
                        {
                            sTmpText = CsConst.mstrINIDefault.IniReadValue("public", "032" + (i / 6).ToString("D2"), "");
                        }
                        else
                        {
                            sTmpText = CsConst.mstrINIDefault.IniReadValue("public", "03220", "") + "-" + (i - 107).ToString("D2");
                        }
                    }
                    String[] strSeries = new string[this.clK3.Items.Count];
                    for (int j = 0; j < this.clK3.Items.Count; j++)
                    {
                        strSeries[j] = this.clK3.Items[j].ToString();
                    }
                    string strMode = clK3.Items[0].ToString();
                    // A mode or input type beyond its combo list falls back to the list's first
                    // item, so the row can still be added.
                    if (myKey.Mode < clK3.Items.Count)
                        strMode = clK3.Items[myKey.Mode].ToString();
                    string strInputType = clInputType.Items[0].ToString();
                    if (myKey.InputOrOutputType < clInputType.Items.Count)
                        strInputType = clInputType.Items[myKey.InputOrOutputType].ToString();
                    else
                    {
                        System.Diagnostics.Debug.WriteLine(myKey.InputOrOutputType.ToString());
                    }


                    string strDelayMin = CsConst.mstrInvalid;
                    string strDelaySec = CsConst.mstrInvalid;
                    // Delays are shown only for keys in the first mode. Byte 1 is shown as the
                    // minutes delay and byte 0 as the seconds delay.
                    if (strMode == clK3.Items[0].ToString())//“点动”
                    {
                        strDelayMin = HDLPF.GetStringFromTime(myKey.ONOFFDelay[1], ":");
                        strDelaySec = HDLPF.GetStringFromTime(myKey.ONOFFDelay[0], ":");
                    }
                    object[] valTmp = { sTmpText, myKey.Remark, strMode, myKey.bytEnable == 1, myKey.bytReflag == 1, strDelayMin, strDelaySec, strInputType, myKey.InputOrOutputLevel.ToString(), myKey.InputOrOutputLevel.ToString(), myKey.MaxOutputLevel.ToString() };
                    this.dgvKey.Rows.Add(valTmp);
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(this.mywdDeviceType))
                    {
                        if (i < 108)
                        {//分为20组，每组6个
                            // The colour index advances at the first key of each group and wraps
                            // to 0 at the end of `colorAry`. The first group therefore takes
                            // `colorAry[1]`, and keys from 108 on stay uncoloured.
                            if (i % 6 == 0)
                            {
                                iIndex++;
                                if (iIndex >= colorAry.Length)
                                    iIndex = 0;
                            }
                            dgvKey[0, dgvKey.RowCount - 1].Style.BackColor = colorAry[iIndex];

                        }
                    }
                }

            }
            catch (Exception ex)
            {

                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            bIsReading = false;
        }



        //*******************************
        //btn update all to device  btn
        //*******************************
        private void btnSaveAndClose4_Click(object sender, EventArgs e)
        {
            // Uploads everything first and only then closes the form that holds this control's
            // host panel.
            try
            {
                // If the control's parent is not a Panel, or that panel's parent is not a Form,
                // the cast gives null. The call then throws, the catch swallows it and the form
                // stays open.
                btnUpload_Click(null, null);
                (((this.Parent as System.Windows.Forms.Panel).Parent as Form)).Close();
            }
            catch
            {

            }

        }

    }
}
