/*
 * Reads an RCU's channel, dry-contact and scene settings from a device into in-memory lists, and
 * writes them back. DownloadMHRCUInforsFrmDevice fills myChannel, MSKeys and myGroupList by
 * sending one request per item and slicing fields out of the shared receive buffer at fixed
 * offsets. UploadPanelInfosToDevice packs the same fields into payloads in the same order.
 * ReadDefaultInfo runs a full download and then registers a backup, but only when the edit mode is
 * 0. Each request sets a CsConst check flag and check values before the send, and clears the flag
 * afterwards on both the success path and the early-return path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 新总线RCU
    /// </summary>
    [Serializable]
    public class NewBusRCU :RenvetoDeviceBackupAndRestore  
    {

        /// <summary>
        /// Acts only when CsConst.MyEditMode is 0. It looks up the device type of the first offline
        /// entry whose index equals DIndex. A type of 0, including when no entry matches, means
        /// nothing is downloaded or backed up.
        /// </summary>
        public void ReadDefaultInfo()
        {
            #region 1.读取出厂默认信息
            //=============================================================================
            if (CsConst.MyEditMode == 0)
            {
                //根据设备下标取设备类型
                int tmpType = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        tmpType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (tmpType != 0)
                {
                    // This must be set before the download, because it makes the download fetch
                    // the device remark first and read all 180 scenes instead of only num1.
                    CsConst.isBackUp = true;
                    //下载信息
                    DownloadMHRCUInforsFrmDevice(Devname, tmpType, 0, 0,0);
                    //备份
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, tmpType);
                }
            }
            #endregion
        }

        #region ------------------ 从设备获取数据 -----------------
        /// <summary>
        /// Records which sections have been read; only indexes 0 to 3 are set here (properties,
        /// channels, dry contacts, scenes). Index 2 lets a scene-page download skip re-reading dry
        /// contacts once they are loaded.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];//只读一次标志,0设备属性,1通道,2按键,3场景
        /// <summary>
        /// Rebuilt on each channel download, with IDs 1 to 22 in order.
        /// </summary>
        public List<Channel> myChannel = new List<Channel>();
        /// <summary>
        /// Kept across downloads; entries are matched by ID and updated in place rather than
        /// rebuilt.
        /// </summary>
        public List<myDryContact> MSKeys = new List<myDryContact>();
        /// <summary>
        /// Kept sorted by ID; new scenes are inserted at their ordered position.
        /// </summary>
        public List<myGroup> myGroupList = new List<myGroup>();
        /// <summary>
        /// 从设备下载数据
        /// </summary>
        /// <param name="strDevName">设备名称</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="intActivePage">活跃页面,(0全部,1设备属性,2通道,3按键属性,4场景)</param>
        /// <param name="num1">参数1</param>
        /// <param name="num2">参数2</param>
        public void DownloadMHRCUInforsFrmDevice(string strDevName, int deviceType, int intActivePage, int num1,int num2)
        {
            #region 初始化
            // strDevName must have the form "sub-dev\remark", e.g. "1-20\Hall" gives sub 1 and dev
            // 20. A missing backslash makes the Split index throw IndexOutOfRangeException, and a
            // number outside 0..255 makes byte.Parse throw.
            string strRemark = strDevName.Split('\\')[1].Trim();
            string strAddress = strDevName.Split('\\')[0].Trim();
            byte sub = byte.Parse(strAddress.Split('-')[0].ToString());
            byte dev = byte.Parse(strAddress.Split('-')[1].ToString());
            byte[] temp = null;//临时数组
            #endregion

            #region 备份前先获取备注名称
            // panelID sets how many dry contacts are read, IDs 1 to panelID; it is looked up from
            // the intDeviceType field.
            int panelID = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);
            
            if (CsConst.isBackUp)//如果是备份
            {
                // In backup mode the remark is requested first, using command 14 with no payload.
                // Its 20 bytes start at offset 25 of the reply buffer. A failed send stops the
                // whole download before any section is read.
                if (CsConst.mySends.AddBufToSndList(temp, 14, sub, dev
                    , false, true, true, false, DevicestrIP))
                {
                    byte[] TempRemark1 = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        TempRemark1[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    //更改Devname名称
                    Devname = sub.ToString() + "-" + dev.ToString() + "\\" + HDLPF.Byte2String(TempRemark1);
                    HDLUDP.TimeBetwnNext((int)CsConst.DevOperationDelay);
                }
                else
                    return;//跳出
            }
            #endregion

            #region 读取属性
            // Device properties have nothing to read; only the flag is set.
            if ((intActivePage == 0) || (intActivePage == 1))//读取设备属性
            {
                MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);
            #endregion

            if ((intActivePage == 0) || (intActivePage == 2))//通道信息
            {
                // The list is replaced, so channel edits that were not yet uploaded are discarded.
                myChannel = new List<Channel>();
                {
                    for (byte i = 1; i <= 22; i++)
                    {
                        Channel tmpModel = new Channel();
                        tmpModel.ID = i;

                        // bytParam1 carries the channel number together with the check flag; the
                        // flag is cleared after the send on every path.
                        CsConst.IsCheckParam1 = true;//检查参数1
                        temp = new byte[1];
                        temp[0] = i;
                        CsConst.bytParam1 = temp[0];
                        if (CsConst.mySends.AddBufToSndList(temp, GDCMD.NOT_OnRead_Channe_Revis, sub, dev
                            , false, true, true, false, DevicestrIP))
                        {
                            byte[] TempRemark1 = new byte[20];
                            for (int m = 0; m < 20; m++)
                            {
                                // Reply layout: remark in bytes 27 to 46, load type at 47, and
                                // auto-close as a big-endian 16-bit value at 48 and 49. For
                                // example, 0x01 and 0x2C give 256 + 44 = 300.
                                TempRemark1[m] = CsConst.myReceiveTmp.myRevBuf[27 + m];
                            }
                            tmpModel.Remark = HDLPF.Byte2String(TempRemark1);
                            tmpModel.LoadType = CsConst.myReceiveTmp.myRevBuf[47];
                            tmpModel.AutoClose = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                            // Values just read match the device, so they are not marked for
                            // upload.
                            tmpModel.isSave = false;//不需要更新
                            HDLUDP.TimeBetwnNext((int)CsConst.DevOperationDelay);
                            myChannel.Add(tmpModel);//添加
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            // A failed channel read returns at once; myChannel keeps only the
                            // channels read so far, and MyRead2UpFlags[1] stays unchanged.
                            return;//跳出
                        }
                        CsConst.IsCheckParam1 = false;
                        // Progress runs from 10 to 20 across the 22 channels using integer
                        // division; channel 11 reports 10 + 110/22 = 15.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 + ((i * 10) / 22));
                    }
                }
                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(20);

            #region 读取干接点模式
            // Dry contacts are also read for the scene page, but only if they have not been read
            // before.
            if ((intActivePage == 0) || (intActivePage == 3) || ((intActivePage == 4) && (MyRead2UpFlags[2] == false)))//读取按键属性
            {
                if (MSKeys == null)
                    MSKeys = new List<myDryContact>();
                for (int i = 1; i <= panelID; i++)
                {
                    bool isNewModel = true;
                    myDryContact tmpModel = new myDryContact();
                    // An existing entry with the same ID is reused and overwritten; only IDs not
                    // already present are appended.
                    for (int j = 0; j < MSKeys.Count; j++)
                    {
                        if (MSKeys[j].ID == i)
                        {
                            tmpModel = MSKeys[j];
                            isNewModel = false;
                            break;
                        }
                    }
                    tmpModel.ID = i;
                    temp = new byte[2];
                    // The ID is sent as two bytes, high then low; for example, 300 becomes 1 and
                    // 44.
                    temp[0] = Convert.ToByte(tmpModel.ID / 256);
                    temp[1] = Convert.ToByte(tmpModel.ID % 256);

                    CsConst.IsCheckParam2 = true;//检查参数2
                    CsConst.bytParam1 = temp[0];
                    CsConst.bytParam2 = temp[1];
                    if (CsConst.mySends.AddBufToSndList(temp, GDCMD.NOT_OnRead_Keys_Revis, sub, dev
                    , false, true, true, false, DevicestrIP))
                    {
                        byte[] TempRemark1 = new byte[20];
                        for (int m = 0; m < 20; m++)
                        {
                            // Dry-contact reply layout: remark in bytes 28 to 47, mode at 48, on
                            // and off delays big-endian at 49 to 50 and 51 to 52, on group at 53
                            // and off group at 54.
                            TempRemark1[m] = CsConst.myReceiveTmp.myRevBuf[28 + m];
                        }
                        tmpModel.Remark = HDLPF.Byte2String(TempRemark1);
                        tmpModel.Mode = CsConst.myReceiveTmp.myRevBuf[48];
                        tmpModel.ONDelay = CsConst.myReceiveTmp.myRevBuf[49] * 256 + CsConst.myReceiveTmp.myRevBuf[50];
                        tmpModel.OFFDelay = CsConst.myReceiveTmp.myRevBuf[51] * 256 + CsConst.myReceiveTmp.myRevBuf[52];
                        tmpModel.ONGroup = CsConst.myReceiveTmp.myRevBuf[53];
                        tmpModel.OFFGroup = CsConst.myReceiveTmp.myRevBuf[54];
                        tmpModel.isSave = false;//不需要更新
                        if (isNewModel)
                        {
                            MSKeys.Add(tmpModel);//添加
                        }
                    }
                    else
                    {
                        CsConst.IsCheckParam2 = false;
                        // A failure returns with MSKeys partly updated and flag 2 still unset.
                        return;//跳出
                    }
                    CsConst.IsCheckParam2 = false;
                    // If panelID is 0 the loop body never runs, so this division is never by zero.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(20 + ((i * 10) / panelID));
                }
                MyRead2UpFlags[2] = true;
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);

            #region 读取场景
            if ((intActivePage == 0) || (intActivePage == 4))//选择按键功能，读取场景
            {
                if (myGroupList == null)
                    myGroupList = new List<myGroup>();
                // Scene IDs run from 1 to 180. Outside backup, only the scene whose ID equals num1
                // is fetched, but the loop still walks all 180 so that progress is reported.
                for (byte i = 1; i <= 180; i++)
                {
                    if (CsConst.isBackUp || i==num1)
                    {
                        bool isNewModel = true;
                        myGroup tmpModel = new myGroup();
                        for (int j = 0; j < myGroupList.Count; j++)
                        {
                            if (myGroupList[j].ID == i)
                            {
                                tmpModel = myGroupList[j];
                                isNewModel = false;
                                break;
                            }
                        }
                        tmpModel.ID = i;
                        // The target list is replaced, so after a full read a scene holds exactly
                        // 16 targets with IDs 1 to 16.
                        tmpModel.myTarget = new List<UVCMD.ControlTargets>();
                        #region 读取场景目标列表
                        for (byte m = 1; m <= 16; m++)//路数
                        {
                            temp = new byte[2];
                            temp[0] = i;
                            temp[1] = m;

                            CsConst.IsCheckParam2 = true;//检查参数2
                            CsConst.bytParam1 = temp[0];
                            CsConst.bytParam2 = temp[1];
                            // The payload is the scene ID followed by the target number. The flag
                            // just before the IP argument is true only when intDeviceType appears
                            // in CsConst.minAllWirelessDeviceType.
                            if (CsConst.mySends.AddBufToSndList(temp, GDCMD.NOT_OnRead_Senco_Revis, sub, dev
                                , false, true, true, Enumerable.Contains(CsConst.minAllWirelessDeviceType, intDeviceType), DevicestrIP))
                            {
                                UVCMD.ControlTargets tmpTargetModel = new UVCMD.ControlTargets();
                                tmpTargetModel.ID = m;
                                // Target reply layout: type at 27, subnet at 28, device at 29, and
                                // the four parameters at 30 to 33.
                                tmpTargetModel.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                tmpTargetModel.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                tmpTargetModel.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                tmpTargetModel.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                tmpTargetModel.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                tmpTargetModel.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                tmpTargetModel.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                tmpTargetModel.isSave = false;//不需要更新
                                tmpModel.myTarget.Add(tmpTargetModel);//添加目标
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                // A failure returns immediately. An existing scene has already had
                                // its target list replaced, so it keeps only the targets read
                                // before the failure.
                                return;//跳出
                            }
                            CsConst.IsCheckParam2 = false;//结果返回

                        }
                        if (isNewModel)
                        {
                            #region 插入此功能
                            // New scenes are placed so that myGroupList stays ordered: insertID
                            // counts existing entries with a smaller ID. For example, with IDs 2,
                            // 5 and 9, a new scene 6 gets index 2, between 5 and 9.
                            Byte tmpID = (byte)i;
                            int insertID = 0;
                            for (int k = 0; k < myGroupList.Count; k++)
                            {
                                if (tmpID > myGroupList[k].ID)
                                {
                                    insertID++;
                                }
                            }
                            myGroupList.Insert(insertID, tmpModel);//添加
                            #endregion
                        }
                        #endregion
                    }
                    // Progress runs from 30 to 50 over the 180 scenes; scene 90 reports 30 +
                    // 1800/180 = 40.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(30 + ((i * 20) / 180));
                }
                MyRead2UpFlags[3] = true;
            }
            #endregion


            // Progress then jumps to 50 and to 100, which marks completion.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(50);
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }
        #endregion

        #region ------------------ 上传数据 -----------------
        /// <summary>
        /// Writes the in-memory settings for the sections chosen by intActivePage: 0 for all, 2 for
        /// channels, 3 or 4 for dry contacts, and 0 or 4 for scenes. An item is sent only if its
        /// isSave flag is set or CsConst.isRestore is true, and its isSave flag is cleared once the
        /// send succeeds. Any failed send returns at once, so later items stay unsent and keep
        /// their flags.
        /// </summary>
        public void UploadPanelInfosToDevice(string strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            #region 1.设备信息,//-----------------------------------------
            string strRemark = strDevName.Split('\\')[1].Trim();
            string strAddress = strDevName.Split('\\')[0].Trim();
            // strDevName is cut down to the address part; sub and dev are parsed from it with the
            // same format requirement as in the download.
            strDevName = strDevName.Split('\\')[0].Trim();
            byte sub = byte.Parse(strAddress.Split('-')[0].ToString());
            byte dev = byte.Parse(strAddress.Split('-')[1].ToString());
          

            byte[] temp = null;//临时数组
            #region 修改备注
            // On restore the device remark is written first; if that fails, nothing else is
            // uploaded.
            if (CsConst.isRestore)//如果是恢复
            {
                //修改备注
                if (RENVETOSysPF.ModifyDeviceMainRemark(sub, dev, strRemark, deviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return;//跳出
            }
            #endregion
            #endregion

            #region//2.设备属性
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1);
            if ((intActivePage == 0) || (intActivePage == 1))//设备属性
            {
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);
            #region //通道设置
            if ((intActivePage == 0) || (intActivePage == 2))
            {
                #region 遍历通道
                for (int i = 0; i < myChannel.Count; i++)
                {
                    if (myChannel[i].isSave || CsConst.isRestore)
                    {
                        // The channel payload is 24 bytes: ID, then the remark in bytes 1 to 20
                        // (cut at 20 bytes, with shorter remarks leaving the rest zero), load
                        // type, then auto-close high byte and low byte.
                        temp = new byte[24];
                        temp[0] = myChannel[i].ID;
                        byte[] tempbyte18 = HDLUDP.StringToByte(myChannel[i].Remark);
                        if (tempbyte18.Length > 20)
                            System.Array.Copy(tempbyte18, 0, temp, 1, 20);
                        else
                            System.Array.Copy(tempbyte18, 0, temp, 1, tempbyte18.Length);
                        temp[21] = myChannel[i].LoadType;
                        // AutoClose must lie in 0..65535, otherwise Convert.ToByte throws
                        // OverflowException; for example, 300 is sent as 1 and 44.
                        temp[22] = Convert.ToByte(myChannel[i].AutoClose / 256);
                        temp[23] = Convert.ToByte(myChannel[i].AutoClose % 256);
                        // The channel ID is passed as bytParam1 with the check flag, in the same
                        // way as in the read.
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = temp[0];
                        if (CsConst.mySends.AddBufToSndList(temp, 13109, sub, dev, false, true, true, false, DevicestrIP))
                        {
                            // The flag is cleared only after a successful send, so a channel whose
                            // send failed stays pending.
                            myChannel[i].isSave = false;
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    // Progress divides by myChannel.Count, which is non-zero whenever the loop
                    // body runs.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10 + ((i * 10) / myChannel.Count));
                }
                #endregion
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(20);

            #region //按键设置
            // Dry contacts are written for page 4 as well as page 3.
            if ((intActivePage == 0) || (intActivePage == 3) || (intActivePage == 4))
            {
                #region 遍历按键
                for (int i = 0; i < MSKeys.Count; i++)
                {
                    if (MSKeys[i].isSave || CsConst.isRestore)
                    {
                        // The dry-contact payload is 29 bytes: ID high and low, remark at 2 to 21,
                        // mode, on delay and off delay each high then low, on group, off group.
                        // ID, ONDelay and OFFDelay must stay within 0..65535 or Convert.ToByte
                        // throws.
                        temp = new byte[29];
                        temp[0] = Convert.ToByte(MSKeys[i].ID / 256);
                        temp[1] = Convert.ToByte(MSKeys[i].ID % 256);
                        byte[] tempbyte18 = HDLUDP.StringToByte(MSKeys[i].Remark);
                        if (tempbyte18.Length > 20)
                            System.Array.Copy(tempbyte18, 0, temp, 2, 20);
                        else
                            System.Array.Copy(tempbyte18, 0, temp, 2, tempbyte18.Length);
                        temp[22] = MSKeys[i].Mode;
                        temp[23] = Convert.ToByte(MSKeys[i].ONDelay / 256);
                        temp[24] = Convert.ToByte(MSKeys[i].ONDelay % 256);
                        temp[25] = Convert.ToByte(MSKeys[i].OFFDelay / 256);
                        temp[26] = Convert.ToByte(MSKeys[i].OFFDelay % 256);
                        temp[27] = MSKeys[i].ONGroup;
                        temp[28] = MSKeys[i].OFFGroup;
                        CsConst.IsCheckParam2 = true;
                        // Both ID bytes are passed as check parameters.
                        CsConst.bytParam1 = temp[0];
                        CsConst.bytParam2 = temp[1];
                        if (CsConst.mySends.AddBufToSndList(temp, 53792, sub, dev, false
                                , true, true, false, DevicestrIP))
                        {
                            MSKeys[i].isSave = false;
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return;
                        }
                        CsConst.IsCheckParam2 = false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(20 + ((10 * i) / MSKeys.Count));
                }
                #endregion Key
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);

            #region//场景设置
            if ((intActivePage == 0) || (intActivePage == 4))//保存场景和场景目标
            {
                #region 场景目标列表
                // Only targets are written; there is no separate scene record, so a scene with no
                // targets sends nothing.
                for (int i = 0; i < myGroupList.Count; i++)
                {
                    for (int j = 0; j < myGroupList[i].myTarget.Count; j++)
                    {
                        if (myGroupList[i].myTarget[j].isSave || CsConst.isRestore)
                        {
                            // The target payload is 9 bytes: scene ID, target ID, type, subnet,
                            // device, then the four parameters, in the same order the download
                            // reads them from offsets 27 to 33.
                            temp = new byte[9];
                            temp[0] = myGroupList[i].ID;
                            temp[1] = myGroupList[i].myTarget[j].ID;
                            temp[2] = myGroupList[i].myTarget[j].Type;
                            temp[3] = myGroupList[i].myTarget[j].SubnetID;
                            temp[4] = myGroupList[i].myTarget[j].DeviceID;
                            temp[5] = myGroupList[i].myTarget[j].Param1;
                            temp[6] = myGroupList[i].myTarget[j].Param2;
                            temp[7] = myGroupList[i].myTarget[j].Param3;
                            temp[8] = myGroupList[i].myTarget[j].Param4;
                            CsConst.IsCheckParam2 = true;
                            // The scene and target IDs are passed as the two check parameters.
                            CsConst.bytParam1 = myGroupList[i].ID;
                            CsConst.bytParam2 = myGroupList[i].myTarget[j].ID;
                            if (CsConst.mySends.AddBufToSndList(temp, 57346, sub, dev, false
                                , true, true, false, DevicestrIP))
                            {
                                myGroupList[i].myTarget[j].isSave = false;
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return;
                            }
                            CsConst.IsCheckParam2 = false;
                        }
                    }
                    // Progress runs from 30 to 50 per scene, across myGroupList.Count.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(30 + ((i * 20) / (myGroupList.Count)));
                }
                #endregion 场景目标列表
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(50);
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }
        #endregion
        /// <summary>
        /// One output channel as it is read from or written to the device; isSave marks it as
        /// changed and due for upload.
        /// </summary>
        [Serializable]
        public class Channel
        {
           public byte ID;
            public string Remark;
            public byte LoadType;
           /// <summary>
           /// Carried as two bytes on the wire, so the upload requires a value in 0..65535.
           /// </summary>
           public int AutoClose;
            public bool isSave;
        }
        /// <summary>
        /// One dry-contact input; its ID takes two bytes on the wire and runs from 1 to panelID
        /// when read.
        /// </summary>
        [Serializable]
        public class myDryContact
        {
            public int ID;
            public string Remark;
            public byte Mode;
            public int ONDelay;
            public int OFFDelay;
            public byte ONGroup;
            public byte OFFGroup;
            public bool isSave;
        }
        /// <summary>
        /// A scene with its target list. The upload walks myTarget and sends each target whose
        /// isSave flag is set, or every target on restore.
        /// </summary>
        [Serializable]
        public class myGroup
        {
            public byte ID;
            public List<UVCMD.ControlTargets> myTarget = new List<UVCMD.ControlTargets>();
        }
        /// <summary>
        /// Compared with intOFFlineDeviceIndex in ReadDefaultInfo to find this device's type, and
        /// passed on to the backup call.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Holds "sub-dev\remark"; a backup download rewrites the remark part with the value read
        /// from the device.
        /// </summary>
        public string Devname;
    }
    /// <summary>
    /// Holds the device type codes grouped as this RCU; the array has a single entry.
    /// </summary>
    class NewBusRCUDeviceType
    {
        public static int[] RenvetoNewBusRCUDeviceType = new int[]
        {
            3517
        };

    }
}
