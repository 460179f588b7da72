/*
 * Reads and writes the settings of a panel device in the doorbell type lists, one request and
 * reply at a time through the shared send queue. DownLoadMHBRFInfoFrmDevice fills this object's
 * fields from device replies, and UploadMHBRFInfosToDevice sends the same fields back. Both are
 * split into pages 1–5, chosen by intActivePage, where 0 selects every page, and device-type lists
 * decide which blocks run inside a page. Each reply is read from the shared buffer
 * CsConst.myReceiveTmp.myRevBuf right after its send succeeds, before the next send overwrites it.
 * ReadMHBRFDefaultInfo prepares defaults and, in offline edit mode, runs a full backup read
 * through the download path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalteRo
{
    /// <summary>
    /// Serializable Panel subclass holding one device's settings. The download method fills its
    /// arrays and the upload method sends them back, so both must agree on each array's layout,
    /// such as arayUVStaus, arayHotel and arayButtonColor.
    /// </summary>
    [Serializable]
    public class MHBRF : Panel
    {
        /// <summary>
        /// 门铃等待时间(秒)
        /// </summary>
        public int WaitDelay; 
        /// <summary>
        /// 灵敏度(1～8）
        /// </summary>
        public byte SensitiVity;
        // 无线呼叫场景1～6号按钮的控制对象，每路20个
        public List<RENVETOButton> LedTargetInfo;
        // 智能联动时间
        public byte[] arayTime;
        // 智能联动时间间隔
        public byte[] arayInterval;
        // 遗失卡联动设置
        public List<LostCardInfo> myLostCardInfo;
        /// <summary>
        /// 是否有按键延时用老版本方式读取
        /// </summary>
        public bool isOldDealyTime = false;
        
        /// <summary>
        /// Six groups of 12 bytes, one group per UV index 1–6. Each group holds two 6-byte halves,
        /// which travel as separate messages with half flag 0 or 1. For example, group 3's second
        /// half sits at bytes 30–35. Download clamps every byte above 3 down to 3.
        /// </summary>
        public byte[] arayUVStaus = new byte[72];
        /// <summary>
        /// Thirteen bytes copied unchanged from reply offset 25 on download and sent back as the
        /// whole payload on upload. A failed read leaves the previous contents in place.
        /// </summary>
        public byte[] arayHotel = new byte[13];



        /// <summary>
        /// Prepares the object before use. It runs the base defaults and makes sure both lists
        /// exist. In offline edit mode (MyEditMode 0) it also looks up this device's index in the
        /// offline data to decide whether a backup read is needed.
        /// </summary>
        public void ReadMHBRFDefaultInfo()
        {
            ReadDefaultInfo();
            // The lists are created only when missing, so contents kept from an earlier read
            // survive.
            if ( LedTargetInfo == null )
                LedTargetInfo = new List<RENVETOButton>();
            if (myLostCardInfo == null) myLostCardInfo = new List<LostCardInfo>();
            #region 离线先获取是否是所需要的设备，如果有的话直接去读取相关内容，加入到缓存中
            if (CsConst.MyEditMode == 0)
            {
                // Zero means no offline entry matched. The first matching entry wins and ends the
                // search.
                int intOFFlineDeviceTypeTmp = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        intOFFlineDeviceTypeTmp = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }

                // A non-zero type means an offline record exists for this device index, so a full
                // backup read is done with the recorded device type instead of a live lookup.
                if (intOFFlineDeviceTypeTmp != 0)
                {
                    // Setting isBackUp before the download makes it also read every key's targets
                    // and all six linkage channels, which it skips otherwise. The flag is not
                    // cleared in this method.
                    CsConst.isBackUp = true;
                    // Page 0 reads every page. num1 is 0 because the backup flag already selects
                    // all linkage channels. The return value is ignored, so a failed read still
                    // continues to the steps below.
                    DownLoadMHBRFInfoFrmDevice(DeviceName, intOFFlineDeviceTypeTmp, 0,0,0);
                    #region 在离线数据里面的设备搞新加入到设备树先给缓存(这样就可以实现读取下来之前就在树列表里面看到，用户就以为搜索速度快了，但是也是挂了),
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false, false, intOFFlineDeviceTypeTmp);
                    #endregion
                }

                // This loop runs after any backup read above. Each key's target list is emptied
                // and its remark is replaced by the INI lookup value joined to the key ID: value T
                // and ID 3 give "T-3".
                for (int i = 0; i < PanelKey.Count; i++)
                {
                    PanelKey[i].KeyTargets = new List<UVCMD.ControlTargets>();
                    PanelKey[i].Remark = CsConst.mstrINIDefault.IniReadValue("Public", "99867", "") + "-" + PanelKey[i].ID.ToString();
                }
            }
            #endregion
        }
        /// <summary>
        /// Writes this object's settings to the device page by page, using the same page numbering
        /// as the download. Any failed send returns false at once, so messages already sent stay
        /// applied and later ones are never sent. Progress is reported only while the shared
        /// background worker exists and is busy.
        /// </summary>
        public bool UploadMHBRFInfosToDevice(string DevNam, int wdDeviceType, int intActivePage)
        {
            // DevNam has the form "sub-dev\name": "1-25\Hall" gives strNam "Hall", bytSubID 1 and
            // bytDevID 25. A missing backslash or dash throws.
            string strNam = DevNam.Split('\\')[1].Trim();
            DevNam = DevNam.Split('\\')[0].Trim();
            // byte.Parse throws for text that is not a number from 0 to 255.
            byte bytSubID = byte.Parse(DevNam.Split('-')[0].ToString()); byte bytDevID = byte.Parse(DevNam.Split('-')[1].ToString());
            // Key count for this device type. It sizes the mode table on page 2 and is the default
            // colour count on page 3.
            int maxNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(wdDeviceType);
            byte[] arayBuf = null;
            #region 修复指令
            // On restore, the device's main remark is written first with the name part of DevNam.
            // A failure here aborts the whole upload before any setting is sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubID, bytDevID, strNam, wdDeviceType))
                { HDLUDP.TimeBetwnNext(100); }
                else return false;
            }
            #endregion

            // Progress moves through bands per page (about 1–10 basic, 10–20 keys, 20–30 colour,
            // 30–40 linkage targets, 40–50 linkage time, then 100), matching the download's bands.
            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(1);

            // Page 1 sends the basic block. intActivePage 0 also enters here, because 0 selects
            // every page.
            if (intActivePage == 0 || intActivePage == 1)
            {
                #region 0=////背光电平//////
                // Only the first two of the 11 bytes are set, so the remaining nine go out as
                // zero.
                arayBuf = new byte[11];


                arayBuf[0] = this.Backlight;
                arayBuf[1] = this.Ledlight;

                // The wireless flag argument is true when the type is in
                // CsConst.minAllWirelessDeviceType. Every send in this method passes it this way
                // except the wait-delay and IRON sends, which pass false.
                if (CsConst.mySends.AddBufToSndList(arayBuf, 0xE012, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                { HDLUDP.TimeBetwnNext(100); }
                else return false;
                #endregion

                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(2);

                #region 1／／////////启动酒店指示灯// / / / / / / / / / / / / / / / / / / / /
                // Types in the without-hotel list skip this message entirely.
                if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutHotel).Contains(wdDeviceType))
                {
                    int fun = 0x2016;
                    // Types in the 3073 list use 0x2002 instead of 0x2016. The download mirrors
                    // this with 0x2000 instead of 0x2014.
                    if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3073).Contains(wdDeviceType))// 3073的命令字有点不一样 0x2002
                    {
                        fun = 0x2002;
                    }
                    // arayHotel is sent exactly as it was last read; nothing in this class edits
                    // its bytes between download and upload.
                    if (CsConst.mySends.AddBufToSndList(arayHotel, fun, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    { HDLUDP.TimeBetwnNext(100); }
                    else return false;
                }
                #endregion

                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(3);

                #region 2／／////////WaitDelay//// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // Only types in the wait-delay list send this value.
                if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeHasWaitDelay).Contains(wdDeviceType))
                {
                    arayBuf = new byte[2];
                    // Big-endian split of WaitDelay: 300 gives 1 and 44 (1*256 + 44).
                    // Convert.ToByte throws OverflowException for negative values or values of
                    // 65536 and above.
                    arayBuf[0] = System.Convert.ToByte(WaitDelay / 256);
                    arayBuf[1] = System.Convert.ToByte(WaitDelay % 256);
                    

                    // This send checks its result first and pauses afterwards, and it passes false
                    // for the wireless flag.
                    if (!CsConst.mySends.AddBufToSndList(arayBuf, 0xDA4F, bytSubID, bytDevID, false, true, true, false, DevicestrIP)) return false;
                    HDLUDP.TimeBetwnNext(100);
                }
                #endregion

                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(4);
                #region ////////////大巴特有属性门铃延时和圆环 //////////
                // Types in the 239 list send WaitDelay again under 0xDA47, plus the single IRON
                // byte. 0xDA47 is also the command page 2 uses for key 1's delay in its old-delay
                // path.
                if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239).Contains(wdDeviceType))
                {
                    arayBuf = new byte[2];
                    arayBuf[0] = System.Convert.ToByte(WaitDelay / 256);
                    arayBuf[1] = System.Convert.ToByte(WaitDelay % 256);
                    if (!CsConst.mySends.AddBufToSndList(arayBuf, 0xDA47, bytSubID, bytDevID, false, true, true, false, DevicestrIP)) return false;
                    HDLUDP.TimeBetwnNext(100);


                    // The download stores only 0 or 1 in IRON, because it resets any value above 1
                    // to 0.
                    arayBuf = new byte[1];
                    arayBuf[0] = this.IRON;
                    if (!CsConst.mySends.AddBufToSndList(arayBuf, 0xE0E2, bytSubID, bytDevID, false, true, true, false, DevicestrIP)) return false;
                    HDLUDP.TimeBetwnNext(100);
                }
                #endregion
                
                #region 3，////////灵敏度//// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // Sensitivity and UV are skipped for types 3072 and 3081 and for the 3084, 3092
                // and 239 lists. The download uses the same condition, so both sides touch the
                // same fields.
                if (wdDeviceType != 3072 && wdDeviceType != 3081//一体式面板和花秀版本没有灵敏度
                    && !(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3084).Contains(wdDeviceType)
                    && !(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3092).Contains(wdDeviceType)
                    && !(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239).Contains(wdDeviceType)
                    )
                {

                    arayBuf = new byte[1];
                    // Inverts the 1–8 scale in steps of 17: SensitiVity 1 gives 119 and 8 gives 0.
                    // A value above 8 makes the product negative and Convert.ToByte throws. The
                    // download reverses this with 8 - raw / 17.
                    arayBuf[0] = System.Convert.ToByte((8 - SensitiVity) * 17);
                    

                    if (CsConst.mySends.AddBufToSndList(arayBuf, 0x2012, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    { HDLUDP.TimeBetwnNext(100); }
                    else return false;

                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(5);

                    #region 4//////XX///版UV////////// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / 
                    // UV groups sent: 6 by default, 5 for the 3074 and 3089 lists, and none for
                    // the 3082 list.
                    int numTmp = 6;
                    if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082).Contains(wdDeviceType))
                    {
                        if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3074).Contains(wdDeviceType))
                        {
                            numTmp = 5;
                        }
                        if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3089).Contains(wdDeviceType))
                        {
                            numTmp = 5;
                        }
                        for (byte i = 1; i <= numTmp; i++)
                        {
                            byte[] arayBufx = new byte[8];
                            // The payload is the group number, the half flag, then six state
                            // bytes. The same 8-byte array is edited for the second half once the
                            // first send has returned.
                            arayBufx[0] = i;

                            arayBufx[1] = 0;
                            // First half: six bytes starting at (i-1)*12 of arayUVStaus, so group
                            // 2 copies bytes 12–17.
                            Array.Copy(arayUVStaus, (i - 1) * 12, arayBufx, 2, 6);
                            if (CsConst.mySends.AddBufToSndList(arayBufx, 0x201A, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            { HDLUDP.TimeBetwnNext(100); }
                            else return false;

                            arayBufx[1] = 1;
                            // Second half: the next six bytes, so group 2 copies bytes 18–23.
                            Array.Copy(arayUVStaus, ((i - 1) * 12) + 6, arayBufx, 2, 6);
                            if (CsConst.mySends.AddBufToSndList(arayBufx, 0x201A, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            { HDLUDP.TimeBetwnNext(100); }
                            else return false;

                            // Progress goes from 5 to 10 as groups 1 to 6 finish.
                            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(4 + i);
                        }
                    }
                    #endregion
                }
                #endregion
            }

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(10);
            // Page 2 sends each key's remark and delay, and its targets on restore only, then the
            // mode table once at the end.
            if (intActivePage == 0 || intActivePage == 2)// 0全部 1基本信息
            {
                #region 5///系统按键/// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // One mode byte per key, indexed by ID-1. Keys missing from PanelKey leave 0 in
                // their slot. An ID of 0 or above maxNum throws IndexOutOfRangeException when its
                // mode is stored.
                byte[] arayMode = new byte[maxNum];
                byte[] arayBuf2 = new byte[21];
                byte[] arayDelayTime = new byte[2];

                // Keys are handled in PanelKey list order, not sorted by ID.
                foreach (RENVETOButton objButton in PanelKey)
                {
                    #region 是否改变进行。暂时没有记下，直接存

                    string strRemark = objButton.Remark;
                    byte[] arayBufx = HDLUDP.StringToByte(strRemark);

                    arayBuf2 = new byte[21];
                    arayBuf2[0] = objButton.ID;
                    // The remark is cut to 20 bytes. Shorter remarks leave the rest of the 21-byte
                    // buffer zero, so byte 0 is the key ID and bytes 1–20 hold the text.
                    if (arayBufx.Length <= 20)
                    {
                        arayBufx.CopyTo(arayBuf2, 1);
                    }
                    else
                    { Array.Copy(arayBufx, 0, arayBuf2, 1, 20); }
                    if (CsConst.mySends.AddBufToSndList(arayBuf2, 0xE006, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    { HDLUDP.TimeBetwnNext(100); }
                    else return false;


                    //下载系统的所有MODE一起下载
                    arayMode[objButton.ID - 1] = objButton.Mode;
                    #endregion



                    #region 按键延时，不是6联的//判断如果有一个是老版本，所有按键的延时是一起发送的。
                    // Types in the 239 list send no per-key delay.
                    if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239).Contains(wdDeviceType))
                    {
                        // The download sets isOldDealyTime when a key after the first failed its
                        // per-key delay read. In that case only key 1's delay is sent.
                        if (!isOldDealyTime)
                        {

                            // The download sets isFirstChannelOldDelayTime when key 1 failed its
                            // per-key read and was read with the older request instead. Key 1 then
                            // goes out in the two-byte 0xDA47 form, and every other key in the
                            // three-byte 0xDA75 form.
                            if (isFirstChannelOldDelayTime)
                            {//如果第一路延时是旧方式读取的，第一路用旧命令下载
                                if (objButton.ID == 1)
                                {
                                    // Two-byte form without a key number: delay 1000 gives 3 and
                                    // 232 (3*256 + 232).
                                    arayDelayTime = new byte[2];
                                    arayDelayTime[0] = System.Convert.ToByte(objButton.Delay / 256);
                                    arayDelayTime[1] = System.Convert.ToByte(objButton.Delay % 256);

                                    if (CsConst.mySends.AddBufToSndList(arayDelayTime, 0xDA47, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                    { HDLUDP.TimeBetwnNext(100); }
                                    else return false;

                                }
                                else
                                {
                                    // Three-byte form: key ID, then the delay's high and low
                                    // bytes, so key 2 with delay 300 gives 2, 1, 44.
                                    // Convert.ToByte throws for a delay of 65536 or more.
                                    arayDelayTime = new byte[3];
                                    arayDelayTime[0] = objButton.ID;
                                    arayDelayTime[1] = System.Convert.ToByte(objButton.Delay / 256);
                                    arayDelayTime[2] = System.Convert.ToByte(objButton.Delay % 256);
                                    
                                    if (CsConst.mySends.AddBufToSndList(arayDelayTime, 0xDA75, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                    { HDLUDP.TimeBetwnNext(100); }
                                    else return false;
                                }
                            }
                            else
                            {//否则每次都用新方法下载
                                // The new-style path: every key sends its own ID together with its
                                // delay.
                                arayDelayTime = new byte[3];
                                arayDelayTime[0] = objButton.ID;
                                arayDelayTime[1] = System.Convert.ToByte(objButton.Delay / 256);
                                arayDelayTime[2] = System.Convert.ToByte(objButton.Delay % 256);
                                if (CsConst.mySends.AddBufToSndList(arayDelayTime, 0xDA75, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                { HDLUDP.TimeBetwnNext(100); }
                                else return false;
                            }
                        }
                        else// 如果有一个延时是老版本，都用老版本方式
                        {
                            //只有第一路延时用老版本的命令下载
                            if (objButton.ID == 1)
                            {
                                // In the old-delay case, keys 2 and up send no delay at all; only
                                // key 1 is written, with the two-byte command.
                                arayDelayTime = new byte[2];
                                arayDelayTime[0] = System.Convert.ToByte(objButton.Delay / 256);
                                arayDelayTime[1] = System.Convert.ToByte(objButton.Delay % 256);

                                if (CsConst.mySends.AddBufToSndList(arayDelayTime, 0xDA47, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                { HDLUDP.TimeBetwnNext(100); }
                                else return false;
                            }
                        }

                    }
                    #endregion

                    #region 附加
                    // Key targets are sent only during restore; a normal upload does not send
                    // them.
                    if (CsConst.isRestore)
                    {
                        #region 对目标进行发送。发完就算了
                        // A null target list is skipped. The download gives every key it reads a
                        // list, which may be empty.
                        if (objButton.KeyTargets != null)
                        {
                            foreach (UVCMD.ControlTargets target in objButton.KeyTargets)
                            {
                                UVCMD.ControlTargets targetTmp = target;

                                // Nine-byte payload: key ID, target ID, type, subnet, device and
                                // four parameters. These are the same fields the download takes
                                // from reply offsets 27–33.
                                arayBufx = new byte[9];
                                arayBufx[0] = objButton.ID; arayBufx[1] = targetTmp.ID; arayBufx[2] = targetTmp.Type;
                                arayBufx[3] = targetTmp.SubnetID; arayBufx[4] = targetTmp.DeviceID; arayBufx[5] = targetTmp.Param1;
                                arayBufx[6] = targetTmp.Param2; arayBufx[7] = targetTmp.Param3; arayBufx[8] = targetTmp.Param4;
                                // IsCheckParam2 is raised around this send, with bytParam1 and
                                // bytParam2 set to the key and target IDs. It is cleared on both
                                // success and failure.
                                CsConst.IsCheckParam2 = true; CsConst.bytParam1 = arayBufx[0]; CsConst.bytParam2 = arayBufx[1];
                                if (CsConst.mySends.AddBufToSndList(arayBufx, 0xE002, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                { HDLUDP.TimeBetwnNext(100); }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // Progress is 10 plus the key ID, so IDs above 10 push it past the page-2
                    // band.
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(10 + objButton.ID);



                }
                {
                    // The mode table goes out once, after every key, as a single maxNum-byte
                    // message.
                    if (CsConst.mySends.AddBufToSndList(arayMode, 0xE00A, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    { HDLUDP.TimeBetwnNext(100); }
                    else return false;

                }

                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(20);
                #endregion
            }

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(20);
            // Page 3 sends indicator colours, colour balance and per-button sensitivity.
            if (intActivePage == 0 || intActivePage == 3) // 0全部 
            {
                #region 6///指示灯/色彩平衡等/ / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutColor).Contains(wdDeviceType))
                {
                    // The colour count defaults to the key count. The listed types cap it at 4 or
                    // 3, checked in this order, and the download applies the same rules.
                    int numTmp = maxNum;
                    if ((DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType).Contains(wdDeviceType)) numTmp = 4;// EE84 只有4色指示灯
                    else if (wdDeviceType == 3081) numTmp = 3;// 0xc01 只有3种颜色
                    else if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082).Contains(wdDeviceType)) numTmp = 3;// 0xc12 只有3种颜色
                    else if (wdDeviceType == 3077) numTmp = 3;// EE88 只有3种颜色
                    for (int i = 1; i <= numTmp; i++)
                    {
                        byte[] arayBuf1 = new byte[7];
                        arayBuf1[0] = System.Convert.ToByte(i);
                        // Colour i takes the six bytes at (i-1)*6 of arayButtonColor, so colour 3
                        // uses bytes 12–17. The array must hold at least numTmp*6 bytes, which is
                        // the size the download gives it.
                        Array.Copy(arayButtonColor, ((i - 1) * 6), arayBuf1, 1, 6);
                        if (CsConst.mySends.AddBufToSndList(arayBuf1, 0xE14E, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                        { HDLUDP.TimeBetwnNext(100); }
                        else return false;

                        if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(20 + i);

                    }
                    // Colour balance is not sent during restore.
                    if (!CsConst.isRestore)
                    {
                        if (arayButtonBalance != null && arayButtonBalance[0] >= 0)
                        {
                            // arayButtonBalance[0] holds the channel count, and three bytes per
                            // channel follow it. A count of 4 sends bytes 1–12, and a count of 0
                            // sends an empty payload.
                            arayBuf = new byte[arayButtonBalance[0] * 3];
                            Array.Copy(arayButtonBalance, 1, arayBuf, 0, arayBuf.Length);
                            if (CsConst.mySends.AddBufToSndList(arayBuf, 0x199A, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            { HDLUDP.TimeBetwnNext(100); }
                            else return false;
                        }
                    }
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(26);

                    #region 灵敏度
                    if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutSensitivity).Contains(wdDeviceType))
                    {
                        if (arayButtonSensitiVity != null)
                        {
                            // The sensitivity array is sent exactly as read, and it is skipped
                            // when null. In this class, only the MyEditMode 1 download fills it.
                            if (CsConst.mySends.AddBufToSndList(arayButtonSensitiVity, 0xE152, bytSubID, bytDevID, false, false, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            { HDLUDP.TimeBetwnNext(100); }
                            else return false;
                        }
                    }
                    #endregion

                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(27);
                }
                #endregion

            }

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(30);
            if (intActivePage == 0 || intActivePage == 4) // 0全部 
            {
                #region 7///智能联动场景//// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // Linkage targets are written only during restore, and only for types in the
                // touch-bell list.
                if (CsConst.isRestore)
                {
                    if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecialTouchBell).Contains(wdDeviceType))
                    {

                        // Channel entries come from LedTargetInfo in list order. The download
                        // gives each channel it reads exactly 20 targets.
                        for (int i = 0; i < LedTargetInfo.Count; i++)
                        {
                            List<UVCMD.ControlTargets> lstTmp = LedTargetInfo[i].KeyTargets;
                            for (int j = 0; j < lstTmp.Count; j++)
                            {
                                UVCMD.ControlTargets targetTmp = lstTmp[j];
                                byte[] arayBuf4 = new byte[9];
                                arayBuf4[0] = LedTargetInfo[i].ID; arayBuf4[1] = targetTmp.ID; arayBuf4[2] = targetTmp.Type;
                                arayBuf4[3] = targetTmp.SubnetID; arayBuf4[4] = targetTmp.DeviceID; arayBuf4[5] = targetTmp.Param1;
                                arayBuf4[6] = targetTmp.Param2; arayBuf4[7] = targetTmp.Param3; arayBuf4[8] = targetTmp.Param4;
                                // Same flag handling as for key targets: raised with the channel
                                // and target IDs, and cleared on either outcome.
                                CsConst.IsCheckParam2 = true; CsConst.bytParam1 = arayBuf4[0]; CsConst.bytParam2 = arayBuf4[1];

                                if (CsConst.mySends.AddBufToSndList(arayBuf4, 0x202C, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                { HDLUDP.TimeBetwnNext(100); }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                            // Progress is 30 plus the list index.
                            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(30 + i);
                        }

                    }
                }
                #endregion
            }

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(40);
            if (intActivePage == 0 || intActivePage == 5) // 0全部 
            {
                #region 8///智能联动轮训/ / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // Page 5 sends the linkage time and interval, for touch-bell list types only.
                if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecialTouchBell).Contains(wdDeviceType))
                {
                    #region 时间
                    // Only the first six bytes of arayTime are sent. The download stores seven
                    // bytes and leaves the seventh as 0. arayTime must be non-null and hold at
                    // least six bytes.
                    arayBuf = new byte[6];
                    for (int i = 0; i < 6; i++)
                    {
                        arayBuf[i] = arayTime[i];
                    }
                    if (CsConst.mySends.AddBufToSndList(arayBuf, 0x200C, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    { HDLUDP.TimeBetwnNext(100); }
                    else return false;
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(41);
                    #endregion
                    #region 间隔时间
                    // arayInterval is sent whole, which is seven bytes after a download.
                    if (CsConst.mySends.AddBufToSndList(arayInterval, 0x2030, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    { HDLUDP.TimeBetwnNext(100); }
                    else return false;


                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(42);
                    #endregion
                }
                #endregion
            }

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(50);

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(100);
            // Reached only when every send in the selected pages returned true.
            return true;
        }
        /// <summary>
        /// 从设备读取门铃的全部或某一页的设置
        /// </summary>
        /// <param name="num1">单独读取联动场景时的第几路</param>
        public bool DownLoadMHBRFInfoFrmDevice(string DevNam, int wdDeviceType, int intActivePage, int num1, int num2)
        {
            #region 初始化参数
            // Reads device settings into this object's fields, with page numbering and device-type
            // gates matching the upload. Most failed requests return false. The hotel,
            // colour-balance, per-key delay and old key-1 delay reads only leave their fields
            // unchanged on failure.
            int maxNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(wdDeviceType);
            // DevNam is parsed exactly as in the upload: "sub-dev\name", with byte.Parse limits on
            // both numbers.
            string strNam = DevNam.Split('\\')[1].Trim();
            DevNam = DevNam.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(DevNam.Split('-')[0].ToString()); byte bytDevID = byte.Parse(DevNam.Split('-')[1].ToString());
            byte[] arayBuf = null;
            #endregion

            #region 测试网络
            // The connectivity check comes first, with a null payload. On success, the device's
            // 20-byte name at reply offset 25 rebuilds DeviceName as "bytSubID-bytDevID\name",
            // replacing the name passed in DevNam.
            if (CsConst.mySends.AddBufToSndList(arayBuf, 0x000E, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
            {
                #region 成功后读取设备名称
                byte[] arayBuf5 = new byte[20];
                for (int i = 0; i < 20; i++)
                {
                    // Values are taken from fixed offsets of the shared receive buffer. Each value
                    // is copied out before the pause and the next request, which overwrites the
                    // buffer.
                    arayBuf5[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                }

                DeviceName = bytSubID.ToString() + "-" + bytDevID.ToString() + "\\" + HDLPF.Byte2String(arayBuf5);
                #endregion
            }
            else return false;
            #endregion

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(1);
            // Page 1 reads the basic block; page 0 enters it too.
            if (intActivePage == 0 || intActivePage == 1)// 0全部 1基本信息
            {

                #region 0／／////背光////// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // arayUVStaus is reset, so groups not read stay 0: the sixth group for five-group
                // types, and all groups for the 3082 list.
                arayUVStaus = new byte[72];
                // This empty payload is reused by the hotel and sensitivity requests below.
                arayBuf = new byte[0];
                if (CsConst.mySends.AddBufToSndList(arayBuf, 0xE010, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                {
                    // Backlight comes from offset 25 and Ledlight from 26.
                    Backlight = CsConst.myReceiveTmp.myRevBuf[25];
                    Ledlight = CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
                #endregion

                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(2);
                #region 1 ／指示灯酒店询问// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutHotel).Contains(wdDeviceType))
                {
                    int fun = 0x2014;
                    if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3073).Contains(wdDeviceType))// 3073的命令字有点不一样 0x2000
                    {
                        fun = 0x2000;
                    }
                    // There is no else branch: a failed hotel read is not an error and leaves
                    // arayHotel as it was.
                    if (CsConst.mySends.AddBufToSndList(arayBuf, fun, bytSubID, bytDevID, false, false, true,
                        ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayHotel, 0, 13);
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
                #endregion

                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(3);
                #region 2．／／//////门铃等待时间//// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / 
                if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeHasWaitDelay).Contains(wdDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0xDA4D, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
                    {
                        // The wait delay is big-endian at offsets 25–26, so bytes 1 and 44 give
                        // 300. Values above 3600 are stored as 0.
                        WaitDelay = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                        if (WaitDelay > 3600) WaitDelay = 0;
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else return false;
                }
                #endregion

                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(4);
                #region ////////////大巴特有属性门铃延时和圆环 //////////
                if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239).Contains(wdDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 0xDA45, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
                    {
                        WaitDelay = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                        // Types in the 239 list read the delay again with a 2500 limit. For a type
                        // in both lists, this value replaces the one read above.
                        if (WaitDelay > 2500) WaitDelay = 0;
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else return false;

                    if (CsConst.mySends.AddBufToSndList(null, 0xE0E0, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
                    {
                        // IRON comes from offset 26, and anything above 1 becomes 0.
                        this.IRON = CsConst.myReceiveTmp.myRevBuf[26];
                        if (IRON > 1) IRON = 0;
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else return false;
                }
                #endregion
                #region 3．／／//////灵敏度//// / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // Same gate as the upload, so types without sensitivity also skip the UV read.
                if (wdDeviceType != 3072 && wdDeviceType != 3081//一体式面板和花秀版本没有灵敏度
                    && !(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3084).Contains(wdDeviceType)
                    && !(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3092).Contains(wdDeviceType)
                    && !(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239).Contains(wdDeviceType)
                    )
                {
                    if (CsConst.mySends.AddBufToSndList(arayBuf, 0x2010, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    {
                        // Inverse of the upload formula: raw 119 gives 8 - 7 = 1, and raw 0 gives
                        // 8. Integer division groups raw values, so 102–118 all give 2. Raw 153 or
                        // more makes the result negative, and Convert.ToByte throws.
                        SensitiVity = System.Convert.ToByte(8 - CsConst.myReceiveTmp.myRevBuf[26] / 17);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;

                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(5);
                    #region 4／／／／／／ ＵＶ读取/ / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                    // The request payload is [group, half], and each reply carries six state bytes
                    // at offset 28.
                    arayBuf = new byte[2];
                    int numTmp = 6;
                    if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082).Contains(wdDeviceType))
                    {
                        if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3074).Contains(wdDeviceType))
                        {
                            numTmp = 5;
                        }
                        if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3089).Contains(wdDeviceType))
                        {
                            numTmp = 5;
                        }
                        for (byte i = 1; i <= numTmp; i++)
                        {
                            arayBuf[0] = i;
                            arayBuf[1] = 0;
                            if (CsConst.mySends.AddBufToSndList(arayBuf, 0x2018, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            {
                                // Half 0 fills six bytes from (i-1)*12, and half 1 fills the six
                                // after them, mirroring the upload layout.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, arayUVStaus, (i - 1) * 12, 6);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else return false;

                            arayBuf[1] = 1;
                            if (CsConst.mySends.AddBufToSndList(arayBuf, 0x2018, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            {
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, arayUVStaus, ((i - 1) * 12) + 6, 6);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else return false;

                            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(4 + i);
                        }


                        // The clamp covers all 72 bytes, including groups that were not read.
                        for (int i = 0; i < arayUVStaus.Length; i++)
                        {
                            if (arayUVStaus[i] > 3)//发现老的联空2 绑定2的UV开关最大值达到过5
                            { arayUVStaus[i] = 3; }
                        }
                    }
                    #endregion
                }
                #endregion
                // Set once the page-1 block ends, even when sensitivity and UV were skipped.
                MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(10);

            // One byte per key, filled from offset 25 of the single 0xE008 reply.
            byte[] mode = new byte[maxNum];
            if (intActivePage == 0 || intActivePage == 2) // 0全部 1除基本信息以外的信息
            {
                #region 5／／／读取系统按键／／／ / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                // isOldDealyTime is recomputed on every page-2 read. isFirstChannelOldDelayTime is
                // only ever set to true in this class, so once set it stays set.
                isOldDealyTime = false;
                if (PanelKey == null) PanelKey = new List<RENVETOButton>();
                if (CsConst.mySends.AddBufToSndList(arayBuf, 0xE008, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                {
                    for (int i = 0; i < maxNum; i++)
                    {
                        mode[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(11);
                // Keys are read by number, 1 to maxNum. An existing PanelKey entry with that ID is
                // updated in place; otherwise a new entry is appended at the end.
                for (int i = 0; i < maxNum; i++)
                {
                    arayBuf = new byte[1];

                    bool isInTable = true;
                    RENVETOButton renvetoButton = new RENVETOButton();


                    for (int j = 0; j < PanelKey.Count; j++)
                    {
                        if (PanelKey[j].ID == System.Convert.ToByte(i + 1))
                        {
                            renvetoButton = PanelKey[j];
                            isInTable = false;
                            break;
                        }
                    }



                    // The request carries the key number, and the reply holds the 20-byte remark
                    // at offset 26.
                    arayBuf[0] = (byte)(i + 1);
                    if (CsConst.mySends.AddBufToSndList(arayBuf, 0xE004, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    {
                        renvetoButton.ID = arayBuf[0];
                        byte[] arayBuf5 = new byte[20];
                        for (int j = 0; j < 20; j++)
                        {
                            arayBuf5[j] = CsConst.myReceiveTmp.myRevBuf[26 + j];
                        }
                        renvetoButton.Remark = HDLPF.Byte2String(arayBuf5);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                    #region 读取延时，不是6联的
                    if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial239).Contains(wdDeviceType))
                    {
                        arayBuf = new byte[1];
                        arayBuf[0] = (byte)(i + 1);
                        CsConst.IsCheckParam1 = true; CsConst.bytParam1 = arayBuf[0];
                        // IsCheckParam1 is raised for the per-key delay request, with bytParam1
                        // set to the key number, and cleared afterwards. The delay is big-endian
                        // at offsets 27–28.
                        if (CsConst.mySends.AddBufToSndList(arayBuf, 0xDA73, bytSubID, bytDevID, false, false, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                        {
                            renvetoButton.Delay = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else//如果读取延时失败，有可能是旧固件不支持第一路、2、3、4路延时读取
                        {
                            // A failed per-key delay read is not an error. The flag is cleared
                            // before any retry.
                            CsConst.IsCheckParam1 = false;
                            //直接读取第一路延时,提前确定第一路支持延时。
                            if (i == 0)
                            {
                                // For key 1, isFirstChannelOldDelayTime is set and the delay is
                                // read with 0xDA45 using the same one-byte payload, from offsets
                                // 25–26. If that retry fails too, Delay keeps its previous value.
                                isFirstChannelOldDelayTime = true;
                                if (CsConst.mySends.AddBufToSndList(arayBuf, 0xDA45, bytSubID, bytDevID, false, false, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                {
                                    renvetoButton.Delay = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                                    HDLUDP.TimeBetwnNext(20);
                                }
                            }
                            else//如果不是第一路，证明有一路是旧方案
                            {
                                // A failure on any later key sets isOldDealyTime, so the upload
                                // then sends only key 1's delay.
                                isOldDealyTime = true;
                            }
                        }
                        CsConst.IsCheckParam1 = false;

                    }

                    #endregion

                    renvetoButton.Mode = mode[i];




                    #region 读取目标
                    // Targets are rebuilt from an empty list each time, and outside backup mode
                    // they stay empty.
                    renvetoButton.KeyTargets = new List<UVCMD.ControlTargets>();

                    byte bytReadTagetTmp = 0;
                    
                    if (CsConst.isBackUp)
                    {
                        // Targets read per mode during backup: modes 1, 2, 3, 6 and 10 read one;
                        // 4, 5, 7 and 13 read 99 (0x63); 11 reads 98 (0x62); 14, 16 and 17 read 49
                        // (0x31). Mode 0 and any other mode read none.
                        switch (renvetoButton.Mode)
                        {
                            case 0:
                                bytReadTagetTmp = 0;
                                break;
                            case 1:
                            case 2:
                            case 3:
                            case 6:
                            case 10:
                                bytReadTagetTmp = 0x01;
                                break;
                            case 4:
                            case 5:
                            case 7:
                            case 13:
                                bytReadTagetTmp = 0x63;
                                break;
                            case 11:
                                bytReadTagetTmp = 0x62;
                                break;
                            case 14:
                            case 16:
                            case 17:
                                bytReadTagetTmp = 0x31;
                                break;
                        }
                        // Target j is requested as [key ID, j] and built from reply offsets 27–33.
                        // A failed target read aborts the whole download.
                        for (byte j = 1; j <= bytReadTagetTmp; j++)
                        {
                            arayBuf = new byte[2];
                            arayBuf[0] = System.Convert.ToByte(renvetoButton.ID);
                            arayBuf[1] = j;
                            if (CsConst.mySends.AddBufToSndList(arayBuf, 0xE000, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            {
                                UVCMD.ControlTargets myTarget = new UVCMD.ControlTargets();
                                myTarget.ID = j;
                                myTarget.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                myTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                myTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                myTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                myTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                myTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                myTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                renvetoButton.KeyTargets.Add(myTarget);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else return false;



                        }
                        //50-98
                        //普通按键模式是多情景模式的，控制对象的范围要从50-98
                        if (renvetoButton.Mode == 10 || renvetoButton.Mode == 14)
                        {
                            // Modes 10 and 14 also read targets 50–98, so mode 14 reads 98 targets
                            // in total and mode 10 reads 50.
                            for (byte j = 50; j <= 98; j++)
                            {
                                arayBuf = new byte[2];
                                arayBuf[0] = System.Convert.ToByte(renvetoButton.ID);
                                arayBuf[1] = j;
                                if (CsConst.mySends.AddBufToSndList(arayBuf, 0xE000, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                {
                                    UVCMD.ControlTargets myTarget = new UVCMD.ControlTargets();
                                    myTarget.ID = j;
                                    myTarget.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                    myTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                    myTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                    myTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                    myTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                    myTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                    myTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                    renvetoButton.KeyTargets.Add(myTarget);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else return false;



                            }
                        }
                    }
                    #endregion


                    // Only new entries are added, so reading twice does not duplicate keys.
                    if (isInTable) PanelKey.Add(renvetoButton);

                    // Progress is 11 plus the key index.
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(11 + i);
                }
                MyRead2UpFlags[1] = true;
                #endregion
            }
            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(20);
            if (intActivePage == 0 || intActivePage == 3) // 0全部 
            {
                #region 6／／／／／读取指示灯色彩等／／／／／ / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / 
                if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutColor).Contains(wdDeviceType))
                {
                    int numTmp = maxNum;
                    if ((DoorbellDeviceTypeList.minDoorBellSpecialColorDeviceType).Contains(wdDeviceType)) numTmp = 4;// EE84 只有4色指示灯
                    else if (wdDeviceType == 3081) numTmp = 3;// 0xc01 只有3种颜色
                    else if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecial3082).Contains(wdDeviceType)) numTmp = 3;// 0xc12 只有3种颜色
                    else if (wdDeviceType == 3077) numTmp = 3;// EE88 只有3种颜色
                    // arayButtonColor is resized to six bytes per colour, which is what the upload
                    // sends.
                    arayButtonColor = new byte[numTmp * 6];
                    #region 灵敏度
                    if (!(DoorbellDeviceTypeList.minDoorBellDeviceTypeWithoutSensitivity).Contains(wdDeviceType))
                    {
                        // Per-button sensitivity is read only when MyEditMode is 1. Otherwise
                        // arayButtonSensitiVity keeps its earlier value.
                        if (CsConst.MyEditMode == 1) //重户管理下使用,联空3,4也会用用到这个地方
                        {
                            if (CsConst.mySends.AddBufToSndList(null, 0xE150, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                            {


                                // The payload length is reply byte 16 minus 11, so a value of 19
                                // gives 8 bytes, copied from offset 25.
                                int intPack = CsConst.myReceiveTmp.myRevBuf[16] - 11;
                                arayButtonSensitiVity = new byte[intPack];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayButtonSensitiVity, 0, intPack);
                                HDLUDP.TimeBetwnNext(20);

                            }
                            else return false;
                        }
                    }
                    #endregion
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(21);
                    arayBuf = new byte[1];
                    for (int i = 1; i <= numTmp; i++)
                    {
                        arayBuf[0] = System.Convert.ToByte(i);
                        if (CsConst.mySends.AddBufToSndList(arayBuf, 0xE14C, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                        {
                            // Colour i is requested by number, and its six bytes at offset 26 go
                            // to position (i-1)*6.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayButtonColor, ((i - 1) * 6), 6);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else return false;
                    }
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(22);


                    //读取色彩平衡
                    arayBuf = null;
                    // Colour balance is read only when MyEditMode is 1, and a failed read is
                    // ignored, leaving arayButtonBalance unchanged.
                    if (CsConst.MyEditMode == 1) //重户管理下使用
                    {
                        if (CsConst.mySends.AddBufToSndList(arayBuf, 0x1998, bytSubID, bytDevID, false, false, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                        {

                            // Channel count is (byte 16 - 11) / 3, with any leftover byte dropped.
                            // A value of 23 gives 12 bytes, 4 channels and a 13-byte array.
                            int intChannels = CsConst.myReceiveTmp.myRevBuf[16] - 11;
                            intChannels = intChannels / 3;
                            arayButtonBalance = new byte[intChannels * 3 + 1];
                            for (int i = 1; i <= intChannels; i++)
                            {
                                // After the loop, element 0 holds the last channel number, which
                                // equals the count. Three bytes per channel follow from element 1
                                // on, the layout the upload expects.
                                arayButtonBalance[0] = System.Convert.ToByte(i);
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + (i - 1) * 3, arayButtonBalance, (i - 1) * 3 + 1, 3);
                            }

                            HDLUDP.TimeBetwnNext(20);

                        }
                    }
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(23);
                    // Set only when the colour block ran for this type.
                    MyRead2UpFlags[2] = true;
                }
                #endregion
            }
            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(30);
            if (intActivePage == 0 || intActivePage == 4) // 0全部 
            {
                #region 7／／／智能联动场景／／／ / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / /
                if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecialTouchBell).Contains(wdDeviceType))
                {
                    if (LedTargetInfo == null) LedTargetInfo = new List<RENVETOButton>();
                    // Six linkage channels. Each is read only during backup or when its number
                    // equals num1, so num1 picks a single channel, and outside backup num1 0 reads
                    // none. Progress still advances for skipped channels.
                    byte num = 6;
                    for (byte i = 1; i <= num; i++)
                    {
                        if (CsConst.isBackUp || i == num1)
                        {

                            bool isInTable = true;
                            RENVETOButton renvetoButton = new RENVETOButton();


                            // An existing entry with the same channel number is reused; otherwise
                            // a new one is added after reading.
                            for (int j = 0; j < LedTargetInfo.Count; j++)
                            {
                                if (LedTargetInfo[j].ID == i)
                                {
                                    renvetoButton = LedTargetInfo[j];
                                    isInTable = false;
                                    break;
                                }
                            }
                            renvetoButton.ID = i;
                            renvetoButton.KeyTargets = new List<UVCMD.ControlTargets>();
                            // Each read channel gets exactly 20 targets, replacing its previous
                            // list. The request is [channel, target], with IsCheckParam2 and both
                            // parameters set to those numbers.
                            for (byte j = 1; j <= 20; j++)
                            {
                                arayBuf = new byte[2];
                                arayBuf[0] = i;
                                arayBuf[1] = j;
                                CsConst.IsCheckParam2 = true; CsConst.bytParam1 = arayBuf[0]; CsConst.bytParam2 = arayBuf[1];
                                if (CsConst.mySends.AddBufToSndList(arayBuf, 0x202A, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                                {
                                    UVCMD.ControlTargets myTarget = new UVCMD.ControlTargets();
                                    myTarget.ID = j;
                                    myTarget.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                    myTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                    myTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                    myTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                    myTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                    myTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                    myTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                    renvetoButton.KeyTargets.Add(myTarget);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                            if (isInTable) LedTargetInfo.Add(renvetoButton);
                        }
                        if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(30 + i);
                    }
                    // Set only for touch-bell list types.
                    MyRead2UpFlags[3] = true;
                    #endregion
                }
            }

            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(40);
            if (intActivePage == 0 || intActivePage == 5) // 0全部 
            {
                #region 8／／／智能联动轮训／／／/ / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / / 
                if ((DoorbellDeviceTypeList.minDoorBellDeviceTypeSpecialTouchBell).Contains(wdDeviceType))
                {
                    // Seven bytes are allocated but six are copied from offset 26, so the last
                    // byte stays 0. The upload sends only the first six.
                    arayTime = new byte[7];    //2012-07-31星期7
                    #region 时间
                    if (CsConst.mySends.AddBufToSndList(null, 0x200A, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayTime, 0, 6);
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else return false;
                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(41);
                    #endregion
                    #region 间隔时间
                    arayInterval = new byte[7];
                    if (CsConst.mySends.AddBufToSndList(null, 0x202E, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                    {
                        // Seven interval bytes come from offset 25, and the upload sends all of
                        // them back.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayInterval, 0, 7);
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else return false;

                    if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(42);
                    #endregion

                    // The lost-card list is read last on this page, and its failure fails the
                    // whole download.
                    if (!readCardLostRecord(bytSubID, bytDevID, wdDeviceType))
                        return false;

                }
                // Set for page 5 even when the device type skips the touch-bell block.
                MyRead2UpFlags[4] = true;
                #endregion
            }
            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(50);

            #region 备份的时候读取所有。完成
            if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(100);
            #endregion
            return true;

        }
        #region MHBRF - 86414
        /// <summary>
        /// 读取遗失卡记录
        /// </summary>
        public bool readCardLostRecord(byte bytSubID, byte bytDevID, int wdDeviceType)
        {

            // Reads lost-card entries 1–50 into a new list, replacing the old one. A failed
            // request returns false and keeps the entries read so far.
            myLostCardInfo = new List<LostCardInfo>();
            for (byte i = 1; i <= 50; i++)
            {
                byte[] arayBuf = new byte[1];
                arayBuf[0] = i;
                // Entry i is requested with a one-byte payload. The reply holds the enable byte at
                // 27 and a three-byte card number at 28–30.
                if (CsConst.mySends.AddBufToSndList(arayBuf, 0x201C, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                {
                    LostCardInfo myLo = new LostCardInfo();
                    myLo.ID = i;
                    myLo.Enable = CsConst.myReceiveTmp.myRevBuf[27];
                    // Big-endian 24-bit number: bytes 1, 2, 3 give 65536 + 512 + 3 = 66051.
                    myLo.intCardNum = CsConst.myReceiveTmp.myRevBuf[28] * 256 * 256 + CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30];
                    myLo.strRemark = "";

                    // Only entries whose Enable is 1 fetch a remark; the others keep the empty
                    // one. The same payload array requests the 20-byte remark, which sits at
                    // offset 27.
                    if (myLo.Enable == 1)
                    {
                        if (CsConst.mySends.AddBufToSndList(arayBuf, 0x2020, bytSubID, bytDevID, false, true, true, ((CsConst.minAllWirelessDeviceType).Contains(wdDeviceType)), DevicestrIP))
                        {
                            byte[] arayBuf2 = new Byte[20];
                            for (int j = 0; j < 20; j++)
                            {
                                arayBuf2[j] = CsConst.myReceiveTmp.myRevBuf[27 + j];
                            }
                            myLo.strRemark = HDLPF.Byte2String(arayBuf2);
                        }
                        else return false;
                    }
                    // Each requested entry is added whether or not it is enabled, so a full read
                    // yields 50 entries.
                    myLostCardInfo.Add(myLo);
                }
                else return false;

                // Progress is 42 + 5*i/50 with integer division: i 1–9 give 42, 10 gives 43, and
                // 50 gives 47.
                if (CsConst.calculationWorker != null && (CsConst.calculationWorker.IsBusy)) CsConst.calculationWorker.ReportProgress(42 + (5 * i / 50));
            }

            return true;
        }
        /// <summary>
        /// 遗失卡资料
        /// </summary>
        [Serializable()]
        public class LostCardInfo
        {
            /// <summary>
            /// Entry number from 1 to 50, as requested.
            /// </summary>
            public byte ID;
            /// <summary>
            /// Raw enable byte; only 1 causes a remark to be fetched.
            /// </summary>
            public byte Enable;
            /// <summary>
            /// 24-bit card number, from 0 to 16777215.
            /// </summary>
            public int intCardNum;
            /// <summary>
            /// Remark text, left empty unless Enable was 1.
            /// </summary>
            public string strRemark;
        }
        #endregion
        /// <summary>
        /// 是否第一路旧延时。
        /// </summary>
        public bool isFirstChannelOldDelayTime = false;
    }
}
