/*
 * Reads and writes the configuration of one panel device through the shared send queue in
 * CsConst.mySends, keeping the values in this object so they can be edited and written back.
 * DownLoadMHICInfoFrmDevice sends request commands and copies fields out of
 * CsConst.myReceiveTmp.myRevBuf at fixed offsets into the byte arrays and the PanelKey list.
 * UploadMHICInfosToDevice packs those same members into write commands. Both take a page number: 0
 * means every section, 1 basic and hotel or room data, 2 the keys, and 3 colour, balance and
 * sensitivity. Both return false at the first failed send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZalteRo
{
    /// <summary>
    /// Panel subclass that adds the hotel, room and per-key delay buffers to the members it
    /// inherits, such as PanelKey, Backlight, Ledlight and the colour, balance and sensitivity
    /// arrays.
    /// </summary>
    [Serializable]
    public class MHIC : Panel
    {
        #region 屬性變數

        /// <summary>
        /// Two bytes copied from offset 25 of the 0x6300 reply for door lock device types, and sent
        /// back unchanged with 0x6302.
        /// </summary>
        public byte[] arayRoomID;
        /// <summary>
        /// Thirteen bytes copied from offset 25 of the 0x2014 reply for device types that are not
        /// door locks, and sent back unchanged with 0x2016.
        /// </summary>
        public byte[] arayHotel;
        /// <summary>
        /// Two bytes per key, high byte first, at offset (ID - 1) * 2. The upload fills it from
        /// each key's Delay, so key 3 with Delay 300 writes 1 and 44 at indexes 4 and 5.
        /// </summary>
        public byte[] arayDelayForButtonMode;

        #endregion

        /// <summary>
        /// Loads defaults, then in device edit mode fills this panel from the live device when the
        /// offline list holds a device type for DIndex. Afterwards every key is left with an empty
        /// target list and a default remark.
        /// </summary>
        public void ReadMHICDefaultInfo()
        {
            // Runs the base defaults first, so the device read below overwrites them rather than
            // the other way round.
            base.ReadDefaultInfo();
            if (CsConst.MyEditMode == 0)//Current Edit Mode:device
            {
                // Stays 0 when no offline entry matches DIndex, and 0 skips both the download and
                // the backup step.
                int PublicDeviceType = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        PublicDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (PublicDeviceType != 0)
                {
                    // Set before the download so that DownLoadMHICInfoFrmDevice also reads the
                    // main remark and every key's targets. It is not reset in this method.
                    CsConst.isBackUp = true;
                    // Page 0 reads every section. The returned bool is not checked here, so the
                    // backup buffer is added even if the read stopped early.
                    DownLoadMHICInfoFrmDevice(DeviceName, PublicDeviceType, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false, false, PublicDeviceType);
                }
                // Runs whether or not a download happened, so any targets just read into the keys
                // are cleared here.
                for (int i = 0; i < PanelKey.Count; i++)
                {
                    PanelKey[i].KeyTargets = new List<UVCMD.ControlTargets>();
                    // The remark is the INI value for key 99867 in section Public, plus a dash and
                    // the key ID; for key 4 it ends in "-4".
                    PanelKey[i].Remark = CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + "-" + PanelKey[i].ID.ToString();
                }
            }
        }

        /// <summary>
        /// Writes the chosen page of settings to the device named in DevNam, in the same order the
        /// download reads them. Any send that fails returns false at once, so earlier writes stay
        /// applied and later ones are never sent.
        /// </summary>
        public bool UploadMHICInfosToDevice(string DevNam, int wdDeviceType, int intActivePage)
        {
            #region 讀取網段值,設備號
            string strDevName = DevNam;
            string wstrIP;
            // DevNam holds "subnet-device" before a backslash and more text after it; "1-20\x"
            // gives subnet 1 and device 20. A missing part, or a number above 255, makes Split
            // indexing or byte.Parse throw.
            wstrIP = (strDevName.Split('\\'))[1].Trim();
            DevNam = (strDevName.Split('\\'))[0].Trim();
            byte wbytSubnetID = byte.Parse((DevNam.Split('-')[0]).ToString());
            byte wbytDeviceID = byte.Parse((DevNam.Split('-')[1]).ToString());
            // Highest key number for this device type; it sizes the mode array, so key IDs must
            // run from 1 to this value.
            int wintMaxKey = DeviceTypeList.GetMaxValueFromPublicModeGroup(wdDeviceType);
            byte[] ButtonDelay = new byte[20];
            byte[] strIP = HDLUDP.StringToByte(wstrIP);
            byte[] arayOperationModes = null;
            #endregion
            #region 如果是修復模式,先讀取網段號,設備號,MainRemark.确认通讯正常才发送后续指令
            // In restore mode the main remark is written first, and nothing else is sent unless
            // that write succeeds.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(wbytSubnetID, wbytDeviceID, wstrIP, wdDeviceType))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else return false;
            }
            #endregion 
            #region 更新ProcessBar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(5, null);
            #endregion 
            #region 此處代碼塊為Basic;Hotel信息
            if (intActivePage == 0 || intActivePage == 1)
            {
                // Door lock types only carry the room ID. All other types get the basic settings
                // and the hotel block.
                if (!MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(wdDeviceType))
                {
                    // Only the first two of the 11 bytes are set; the remaining nine go out as
                    // zero.
                    byte[] arayBasic = new byte[11];
                    arayBasic[0] = this.Backlight;
                    arayBasic[1] = this.Ledlight;
                    if (CsConst.mySends.AddBufToSndList(arayBasic, 0xE012, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else
                        return false;
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10, null);
                    #endregion   
                    // arayHotel must already hold the block from a download; it is sent as is.
                    if (CsConst.mySends.AddBufToSndList(arayHotel, 0x2016, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else
                        return false;
                }
                else
                {
                    if (CsConst.mySends.AddBufToSndList(arayRoomID, 0x6302, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else
                        return false;
                }
                #region 更新ProcessBar
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(15, null);
                #endregion 
            }
            #endregion
            #region 此處代碼塊為PanelKey
            if (intActivePage == 0 || intActivePage == 2)
            {
                arayOperationModes = new byte[wintMaxKey];
                byte[] arayPanelData = new byte[21];
                byte[] arayButtonDelayData = new byte[wintMaxKey * 2];
                // Each key sends its own remark packet. Its delay and mode go into the shared
                // arrays, which are sent once after the loop.
                foreach (RENVETOButton wPanelKey in this.PanelKey)
                {
                    // A fresh 21-byte buffer per key: byte 0 is the key ID and bytes 1 to 20 the
                    // remark. Shorter remarks end in zeros, and longer ones are cut to 20 bytes.
                    arayPanelData = new byte[21];
                    string wstrRemark = wPanelKey.Remark;//Remark將0-9,a-F等等ASC碼值->byte
                    byte[] wayRemarkBytes = HDLUDP.StringToByte(wstrRemark);

                    arayPanelData[0] = wPanelKey.ID;
                    if (wayRemarkBytes.Length <= 20)
                        wayRemarkBytes.CopyTo(arayPanelData, 1);
                    else
                        Array.Copy(wayRemarkBytes, 0, arayPanelData, 1, 20);
                    if (CsConst.mySends.AddBufToSndList(arayPanelData, 0xE006, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else
                        return false;

                    if (!MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(wdDeviceType))
                    {
                        // The delay is stored high byte first: Delay 300 gives 300 / 256 = 1 and
                        // 300 % 256 = 44.
                        arayButtonDelayData[(wPanelKey.ID - 1) * 2] = Convert.ToByte(wPanelKey.Delay / 256);
                        arayButtonDelayData[(wPanelKey.ID - 1) * 2 + 1] = Convert.ToByte(wPanelKey.Delay % 256);
                        // The same two bytes go into arayDelayForButtonMode, which is the buffer
                        // sent with 0x2026. It must have been allocated by a download before this
                        // runs.
                        arayDelayForButtonMode[(wPanelKey.ID - 1) * 2] = Convert.ToByte(wPanelKey.Delay / 256);
                        arayDelayForButtonMode[(wPanelKey.ID - 1) * 2 + 1] = Convert.ToByte(wPanelKey.Delay % 256);
                    }

                    // The mode is placed by ID, so a key with ID 0 or above wintMaxKey throws
                    // here.
                    arayOperationModes[wPanelKey.ID - 1] = wPanelKey.Mode;
                    #region 傳送SingleKey參數
                    // Key targets are only written in restore mode; a normal upload leaves the
                    // device's targets as they are.
                    if (CsConst.isRestore)
                    {
                        if (wPanelKey.KeyTargets != null)
                        {
                            foreach (UVCMD.ControlTargets wKeyTargets in wPanelKey.KeyTargets)
                            {

                                // Nine bytes per target: key ID, target ID, type, subnet, device
                                // and four parameters.
                                byte[] arayButtonTargets = new byte[9];
                                arayButtonTargets[0] = wPanelKey.ID;
                                arayButtonTargets[1] = wKeyTargets.ID;
                                arayButtonTargets[2] = wKeyTargets.Type;
                                arayButtonTargets[3] = wKeyTargets.SubnetID;
                                arayButtonTargets[4] = wKeyTargets.DeviceID;
                                arayButtonTargets[5] = wKeyTargets.Param1;
                                arayButtonTargets[6] = wKeyTargets.Param2;
                                arayButtonTargets[7] = wKeyTargets.Param3;
                                arayButtonTargets[8] = wKeyTargets.Param4;
                                // Shared flag and parameters set around this one request. They are
                                // cleared after the send on both the success and the failure path.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = arayButtonTargets[0];
                                CsConst.bytParam2 = arayButtonTargets[1];
                                if (CsConst.mySends.AddBufToSndList(arayButtonTargets, 0xE002, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(100);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                        }
                    }
                    #endregion 傳送SingleKey參數
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(25 + wPanelKey.ID, null);
                    #endregion 
                }
                // One packet carries the mode of every key, indexed by ID - 1. Keys missing from
                // PanelKey go out as mode 0.
                if (CsConst.mySends.AddBufToSndList(arayOperationModes, 0xE00A, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(100);
                }
                else
                    return false;
                #region 更新ProcessBar
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(40, null);
                #endregion 
                // Skipped for types 0x0BF2 and 0x0BF4 and for door locks.
                if (wdDeviceType != 0x0BF2 && wdDeviceType != 0x0BF4 && !MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(wdDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(this.arayDelayForButtonMode, 0x2026, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else
                        return false;
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(45, null);
                    #endregion 
                }

            }
            #endregion
            #region 此處代碼塊為ScreenColor,ButtonSensitiVity,ButtonBalance
            if (intActivePage == 0 || intActivePage == 3)
            {
                // Colour, balance and sensitivity are written only for these four types, even
                // though the download reads them for every type in
                // RENVETOHasColorSettingAndRGBDeviceType.
                if (wdDeviceType == 0x0C04 || wdDeviceType == 0x0C06
                        || wdDeviceType == 0x0C08 || wdDeviceType == 0x0C0D)
                {
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(91);
                    #endregion  
                    // Button count: 3 for 0x0C04, 0x0C06 and 0x0C08, and 4 for 0x0C0D. The
                    // wintMaxKey default is always replaced, since only these four types reach
                    // this point.
                    int intButtonCount = wintMaxKey;
                    if (wdDeviceType == 0x0C04 || wdDeviceType == 0x0C06 ||
                        wdDeviceType == 0x0C08)
                    {
                        intButtonCount = 3;
                    }
                    if (wdDeviceType == 0x0C0D)
                    {
                        intButtonCount = 4;
                    }
                    for (int i = 1; i <= intButtonCount; i++)//设置RGB颜色,intButtonCount个按键,从1开始
                    {
                        // Seven bytes: the button number, then that button's six colour bytes from
                        // arayButtonColor at (i - 1) * 6. Button 2 takes bytes 6 to 11.
                        byte[] ButtonColor = new byte[7];
                        ButtonColor[0] = Convert.ToByte(i);
                        Array.Copy(arayButtonColor, (i - 1) * 6, ButtonColor, 1, 6);
                        if (CsConst.mySends.AddBufToSndList(ButtonColor, 0xE14E, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(100);
                        }
                        else
                            return false;
                    }
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(92);
                    #endregion 
                    #region added on 2014-11-01 in order suit last version
                    // Balance is only written outside restore mode, and only when its first byte,
                    // set by the download to the button count, is above zero.
                    if (!CsConst.isRestore)
                    {
                        if (arayButtonBalance[0] > 0)
                        {
                            // With 3 buttons the stored array is 10 bytes with byte 0 = 3, so 9
                            // bytes are sent, copied from indexes 1 to 9.
                            byte[] ScreenBalance = new byte[arayButtonBalance[0] * 3];
                            Array.Copy(arayButtonBalance, 1, ScreenBalance, 0, arayButtonBalance.Length - 1);
                            if (CsConst.mySends.AddBufToSndList(ScreenBalance, 0x199A, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(100);
                            }
                            else
                                return false;
                        }
                    }
                    #endregion
                    #region 設置 Sensitivity
                    // One sensitivity byte per button, taken from the start of
                    // arayButtonSensitiVity.
                    byte[] ButqSensitiVity = new byte[intButtonCount];
                    Array.Copy(arayButtonSensitiVity, 0, ButqSensitiVity, 0, intButtonCount);
                    // This send has its own flag pattern, and its result only decides whether the
                    // pause runs; a failure does not end the upload.
                    if (CsConst.mySends.AddBufToSndList(ButqSensitiVity, 0xE152, wbytSubnetID, wbytDeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(93);
                    #endregion 
                    #endregion
                }
            }
            #endregion
            #region 更新ProcessBar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            #endregion 
            return true;
        }

        /// <summary>
        /// Reads the chosen page of settings from the device named in DevNam into this object.
        /// Requests run in a fixed order, and each reply is taken from
        /// CsConst.myReceiveTmp.myRevBuf right after its send succeeds. Any failed request returns
        /// false, leaving sections read so far in place and MyRead2UpFlags unset for the unfinished
        /// page.
        /// </summary>
        public bool DownLoadMHICInfoFrmDevice(string DevNam, int wdDeviceType, int intActivePage)
        {
            #region 将IP和设备号掐开
            string strDevName = DevNam;
            string wstrIP;
            // The text before the backslash is "subnet-device"; "1-20\x" gives subnet 1 and device
            // 20. Bad input throws from Split indexing or byte.Parse.
            wstrIP = (strDevName.Split('\\'))[1].Trim();
            DevNam = (strDevName.Split('\\'))[0].Trim();
            byte wbytSubnetID = byte.Parse((DevNam.Split('-')[0]).ToString());
            byte wbytDeviceID = byte.Parse((DevNam.Split('-')[1]).ToString());
            byte[] arayData = null;

            int wintMaxKey = DeviceTypeList.GetMaxValueFromPublicModeGroup(wdDeviceType);
            #endregion
            #region 如果是備份舊模式,先讀取網段號,設備號,MainRemark
            // In backup mode the device's main remark is read first, and DeviceName is rebuilt as
            // "subnet-device\remark". If that read fails, the method returns false before any
            // settings are requested.
            if (CsConst.isBackUp)
            {
                if (RENVETOSysPF.ReadDeviceMainRemark(wbytSubnetID, wbytDeviceID, ref DevNam))
                {
                    DeviceName = wbytSubnetID.ToString() + "-" + wbytDeviceID.ToString() + "\\" + DevNam;
                }
                else
                    return false;
            }
            #endregion
            #region 更新ProcessBar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(5, null);
            #endregion
            #region 此處代碼塊為Basic;Hotel
            if (intActivePage == 0 || intActivePage == 1)
            {

                // Both buffers are replaced before the reads, so the branch not taken leaves its
                // buffer all zeros.
                this.arayHotel = new byte[13];
                this.arayRoomID = new byte[2];
                // Empty payload reused for the following requests. When intActivePage is 2 this
                // block is skipped, and arayData is still null at the 0xE008 request.
                arayData = new byte[0];

                if (!MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(wdDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0xE010, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), this.DevicestrIP))
                    {
                        // Backlight and LED level come from reply bytes 25 and 26.
                        this.Backlight = CsConst.myReceiveTmp.myRevBuf[25];
                        this.Ledlight = CsConst.myReceiveTmp.myRevBuf[26];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                #region 更新ProcessBar
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10, null);
                #endregion
                if (!MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(wdDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(arayData, 0x2014, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        // The hotel block is the 13 reply bytes starting at offset 25.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayHotel, 0, 13);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                else
                {
                    if (CsConst.mySends.AddBufToSndList(arayData, 0x6300, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayRoomID, 0, 2);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                // Slot 0 marks the basic and hotel page as read; it is reached only if every
                // request above succeeded.
                this.MyRead2UpFlags[0] = true;

            }
            #endregion 
            // Modes and delays are staged here, then written into each key in the loop below.
            byte[] ButtonMode = new byte[wintMaxKey];
            byte[] arayButtonDelayData = new byte[wintMaxKey * 2];

            #region 此處代碼塊為PanelKeyTitle
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (PanelKey == null)
                    PanelKey = new List<RENVETOButton>();
                if (CsConst.mySends.AddBufToSndList(arayData, 0xE008, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                {
                    for (int j = 0; j < wintMaxKey; j++)
                    {
                        // One mode byte per key, from reply offset 25 onward, in key order.
                        ButtonMode[j] = CsConst.myReceiveTmp.myRevBuf[25 + j];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
                #region 更新ProcessBar
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(15, null);
                #endregion 
                // Card reader type 3508 and door lock types skip the delay request. Their delay
                // buffer stays zero, so every key's Delay becomes 0.
                if (!MHICDeviceTypeList.CardReaderSpecialDevice3508.Contains(wdDeviceType) && !MHICDeviceTypeList.DoorLockSpecialDeviceType.Contains(wdDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(arayData, 0x2024, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        // The delay-for-mode buffer is only sized here, from reply byte 16 minus
                        // 12. Its contents are filled by the upload from each key's Delay.
                        this.arayDelayForButtonMode = new byte[CsConst.myReceiveTmp.myRevBuf[16] - 12];
                        // Delay bytes start at reply offset 26, two per key, high byte first.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayButtonDelayData, 0, arayButtonDelayData.Length);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }
                #region 更新ProcessBar
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(20, null);
                #endregion 
                // Keys are matched by ID 1 to wintMaxKey. An existing entry is updated in place;
                // otherwise a new one is appended after it is fully read. Entries whose ID is
                // outside that range are left untouched.
                for (int j = 0; j < wintMaxKey; j++)
                {
                    arayData = new byte[1];
                    bool IsAddPanelKey = true;
                    RENVETOButton wPanelKey = new RENVETOButton();
                    for (int i = 0; i < PanelKey.Count; i++)
                    {
                        if (PanelKey[i].ID == Convert.ToByte(j + 1))
                        {
                            wPanelKey = PanelKey[i];
                            IsAddPanelKey = false;
                            break;
                        }
                    }
                    wPanelKey.ID = Convert.ToByte(j + 1);
                    // Rebuilds the delay from its two bytes: bytes 1 and 44 give 1 * 256 + 44 =
                    // 300.
                    wPanelKey.Delay = arayButtonDelayData[j * 2] * 256 + arayButtonDelayData[j * 2 + 1];
                    wPanelKey.Mode = ButtonMode[j];

                    // Targets and remark are cleared before the reads, so repeated downloads do
                    // not add duplicate targets, and a failed remark read leaves the remark empty.
                    wPanelKey.KeyTargets = new List<UVCMD.ControlTargets>();
                    arayData[0] = wPanelKey.ID;
                    wPanelKey.Remark = "";
                    if (CsConst.mySends.AddBufToSndList(arayData, 0xE004, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        // The ID is set again from the request byte, which holds the same value
                        // assigned above.
                        wPanelKey.ID = arayData[0];
                        byte[] ayrRemark = new byte[20];
                        // The remark is the 20 reply bytes from offset 26, turned into text by
                        // HDLPF.Byte2String.
                        for (int i = 0; i < 20; i++)
                        {
                            ayrRemark[i] = CsConst.myReceiveTmp.myRevBuf[26 + i];
                        }
                        wPanelKey.Remark = HDLPF.Byte2String(ayrRemark);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    #region 下載PanelKey輸出參數
                    // Targets are read only in backup mode. The key's mode decides how many target
                    // slots from 1 upward are requested.
                    if (CsConst.isBackUp)
                    {
                        byte LastKeyIndex = 0;
                        // Modes not listed, like mode 0, keep LastKeyIndex at 0, so no targets are
                        // read. For example, mode 4 reads slots 1 to 99 and mode 11 reads 1 to 98.
                        switch (wPanelKey.Mode)
                        {
                            case 0://Disable
                                LastKeyIndex = 0;
                                break;
                            case 1:
                            case 2:
                            case 3:
                            case 6:
                            case 10:
                                LastKeyIndex = 1;
                                break;
                            case 4:
                            case 5:
                            case 7:
                            case 13:
                                LastKeyIndex = 99;
                                break;
                            case 11:
                                LastKeyIndex = 98;
                                break;
                            case 14:
                            case 16:
                            case 17:
                                LastKeyIndex = 49;
                                break;
                        }
                        for (int i = 1; i <= LastKeyIndex; i++)
                        {
                            byte[] arrByte = new byte[2];
                            arrByte[0] = Convert.ToByte(wPanelKey.ID);
                            arrByte[1] = (byte)i;
                            // Shared flag and parameters carry the key ID and slot number for this
                            // request. They are cleared after it on both paths.
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = arrByte[0];
                            CsConst.bytParam2 = arrByte[1];
                            if (CsConst.mySends.AddBufToSndList(arrByte, 0xE000, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                            {
                                UVCMD.ControlTargets wKeyTar = new UVCMD.ControlTargets();
                                wKeyTar.ID = (byte)i;
                                // Each target is read from reply bytes 27 to 33 in the order type,
                                // subnet, device and four parameters. Its ID is the requested slot
                                // number.
                                wKeyTar.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                wKeyTar.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                wKeyTar.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                wKeyTar.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                wKeyTar.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                wKeyTar.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                wKeyTar.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                wPanelKey.KeyTargets.Add(wKeyTar);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                            CsConst.IsCheckParam2 = false;
                        }

                        // Modes 10 and 14 also read slots 50 to 98, so mode 10 ends with 1 + 49 =
                        // 50 targets and mode 14 with 49 + 49 = 98.
                        if (wPanelKey.Mode == 10 || wPanelKey.Mode == 14)
                        {
                            for (int i = 50; i <= 98; i++)
                            {
                                byte[] arrByte = new byte[2];
                                arrByte[0] = Convert.ToByte(wPanelKey.ID);
                                arrByte[1] = (byte)i;
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = arrByte[0];
                                CsConst.bytParam2 = arrByte[1];
                                if (CsConst.mySends.AddBufToSndList(arrByte, 0xE000, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                                {
                                    UVCMD.ControlTargets wKeyTar = new UVCMD.ControlTargets();
                                    wKeyTar.ID = (byte)i;
                                    wKeyTar.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                    wKeyTar.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                    wKeyTar.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                    wKeyTar.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                    wKeyTar.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                    wKeyTar.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                    wKeyTar.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                    wPanelKey.KeyTargets.Add(wKeyTar);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                        }
                    }
                    #endregion 下載PanelKey輸出參數
                    // New keys are appended only after their remark and targets were read, so a
                    // failed read never adds a half-filled key.
                    if (IsAddPanelKey)
                        PanelKey.Add(wPanelKey);
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(30 + 5 * j, null);
                    #endregion 
                }
                // Slot 1 marks the key page as read; it is set only after every key finished
                // without failure.
                this.MyRead2UpFlags[1] = true;
            }
            #endregion
            #region 此處代碼塊為ScreenColor,ButtonSensitivity,led light
            if (intActivePage == 0 || intActivePage == 3)
            {
                // Only device types in RENVETOHasColorSettingAndRGBDeviceType are read. For other
                // types the three arrays keep their previous values.
                if (MHICDeviceTypeList.RENVETOHasColorSettingAndRGBDeviceType.Contains(wdDeviceType))
                {
                    // Same button count rule as the upload: 3 for 0x0C04, 0x0C06 and 0x0C08, 4 for
                    // 0x0C0D, otherwise wintMaxKey.
                    int intButtonCount = wintMaxKey;
                    if (wdDeviceType == 0x0C04 || wdDeviceType == 0x0C06 ||
                        wdDeviceType == 0x0C08)
                    {
                        intButtonCount = 3;
                    }
                    if (wdDeviceType == 0x0C0D)
                    {
                        intButtonCount = 4;
                    }
                    #region 讀取SensitiVity
                    // All three arrays are resized to the button count before reading. Balance
                    // gets one extra leading byte that holds the count.
                    this.arayButtonSensitiVity = new byte[intButtonCount];
                    this.arayButtonColor = new byte[intButtonCount * 6];
                    this.arayButtonBalance = new byte[intButtonCount * 3 + 1];
                    arayData = null;
                    if (CsConst.mySends.AddBufToSndList(arayData, 0xE150, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        // One sensitivity byte per button, from reply offset 25.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, this.arayButtonSensitiVity, 0, intButtonCount);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                    #endregion
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(81);
                    #endregion  
                    arayData = new byte[1];
                    // Colours are requested one button at a time. Each reply's six bytes from
                    // offset 26 go to that button's slot at (i - 1) * 6.
                    for (int i = 1; i <= intButtonCount; i++)
                    {
                        arayData[0] = Convert.ToByte(i);
                        if (CsConst.mySends.AddBufToSndList(arayData, 0xE14C, wbytSubnetID, wbytDeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, this.arayButtonColor, (i - 1) * 6, 6);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                    #region added on 2014-09-03 版本升级需要
                    //ScreenColorBalance
                    #region 更新ProcessBar
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(82);
                    #endregion  
                    // The balance request's result only decides whether the bytes are copied; a
                    // failure leaves the balance all zero and the download continues.
                    if (CsConst.mySends.AddBufToSndList(null, 0x1998, wbytSubnetID, wbytDeviceID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        // Three bytes per button from offset 25 go to index (i - 1) * 3 + 1. Byte
                        // 0 ends as the button count, so 3 buttons fill indexes 1 to 9 and set
                        // byte 0 to 3.
                        for (int i = 1; i <= intButtonCount; i++)
                        {
                            this.arayButtonBalance[0] = Convert.ToByte(i);
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + (i - 1) * 3, this.arayButtonBalance, (i - 1) * 3 + 1, 3);
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    #endregion
                    // Slot 2 marks this page as read; it is skipped for device types outside the
                    // colour list.
                    this.MyRead2UpFlags[2] = true;
                }
            }
            #endregion
            #region 更新ProcessBar
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            #endregion 

            // Returns true once every selected page finished. A page whose type checks skipped it
            // counts as done.
            return true;
        }

    }
}
