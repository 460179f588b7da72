/*
 * Holds the settings of a third-party wireless temperature sensor and moves them between myChannel
 * and the device through requests queued on CsConst.mySends. The read method fills 32 channels and
 * their control targets from replies in CsConst.myReceiveTmp.myRevBuf. The upload method writes
 * entries back, choosing them by their isSave flags unless CsConst.isRestore asks for everything.
 * Both take a name of the form subnet-device\text, a device type, a page selector (0 all, 1
 * channel settings, 2 control targets, 255 in upload to clear channels) and, for page 2, a channel
 * and key number. Each request raises a shared CsConst check flag with the expected leading bytes
 * just before the send, calls HDLUDP.TimeBetwnNext(20) after each success, and stops at the first
 * failed send, returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 第三方温度传感
    /// </summary>
    [Serializable]
    public class ThirdSensor : RenvetoDeviceBackupAndRestore
    {
        #region 参数
        /// <summary>
        /// 设备编号
        /// </summary>
        public int DIndex = 0;
        /// <summary>
        /// 设备名称
        /// </summary>
        public string Devname;
        /// <summary>
        /// 传感通道信息
        /// </summary>
        [Serializable]
        public class ChannelInfo
        {
            /// <summary>
            /// ID
            /// </summary>
            public byte ID;
            /// <summary>
            /// 区域
            /// </summary>
            public byte ZoneID;
            /// <summary>
            /// 大值
            /// </summary>
            public byte bytBig;
            /// <summary>
            /// 小值
            /// </summary>
            public byte bytSmall;
            /// <summary>
            /// 5路输入状态
            /// </summary>
            public byte[] arayKey;
            /// <summary>
            /// 自由通道
            /// </summary>
            public bool isFreeChannel;
            /// <summary>
            /// 标签
            /// </summary>
            public string strRemark;
            /// <summary>
            /// 警戒、防区使能
            /// </summary>
            public byte AlarmEnable;
            /// <summary>
            /// 警戒
            /// </summary>
            public UVCMD.ControlTargets[] TargetList;
            /// <summary>
            /// 是否修改了AlarmEnable
            /// </summary>
            public bool isSaveAlarmEnable;
            /// <summary>
            /// 是否修改了Remark
            /// </summary>
            public bool isSaveRemark;
            /// <summary>
            /// 是否修改了推送
            /// </summary>
            public bool isSavePush;
            /// <summary>
            /// 推送使能按键
            /// </summary>
            public byte bytPushEnable;
            /// <summary>
            /// 推送子网ID
            /// </summary>
            public byte bytPushSubnetID;
            /// <summary>
            /// 推送设备ID
            /// </summary>
            public byte bytPushDeviceID;
            /// <summary>
            /// 是否绑定温度传感
            /// </summary>
            public bool ControlTarget;
            /// <summary>
            /// 是否修改了绑定温度传感
            /// </summary>
            public bool isSaveControlTarget;
        }

        /// <summary>
        /// 读取完成标志
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// 传感列表
        /// </summary>
        public List<ChannelInfo> myChannel;
        #endregion

        /// <summary>
        /// 读取传感编辑页面默认数据
        /// </summary>
        public void ReadDefaultInfo()
        {
            // Creates the channel list only when it is missing; an existing list and its entries
            // are kept, and the read later reuses them by ID.
            if (myChannel == null)
                myChannel = new List<ChannelInfo>();
            // Only edit mode 0 loads anything; any other mode leaves myChannel as it is, possibly
            // empty.
            if (CsConst.MyEditMode == 0)//编辑状态
            {
                //读取传感设备信息与参数
                //读取离线缓存列表里对应的设备类型
                int WdType = 0;
                // Looks up this device's type in the offline list by DIndex; the first match wins.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        WdType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                // A type of 0 means no offline entry matched, and then nothing is read or
                // buffered.
                if (WdType != 0)//如果是无线设备,从操作缓存读取数据
                {
                    // isBackUp must be set before the read: it makes the read fetch the main
                    // remark into Devname and makes page 2 read every channel and key, not only
                    // num1 and num2.
                    CsConst.isBackUp = true;
                    // Page 0 with num1 and num2 of 0 reads both channel settings and all control
                    // targets; Devname must already be in subnet-device\text form.
                    this.DownloadSensorInfosToDevice(Devname, WdType, 0, 0, 0);//首先从操作缓存取得所有数据默认值
                    // Runs after the read so the buffered copy of this object holds the values
                    // just read, under the same name, index and type.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, WdType);//将数据放入设备信息集合 BackupsBuffer
                }
            }
        }
        #region 上传至设备
        /// <summary>
        /// 上传第三方温度传感配置信息到设备
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="intDevicetype"></param>
        /// <param name="intActivePage"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public bool UploadSensorInfosToDevice(string DevName, int intDevicetype, int intActivePage, byte num1, byte num2)
        {
            //获取操作的设备号
            string strIp = DevName.Split('\\')[1].Trim();//地址
            // Keeps the part before the backslash; a name with no backslash has already thrown
            // IndexOutOfRangeException on the line above.
            DevName = DevName.Split('\\')[0].Trim();
            // Example: "1-20\Name" gives SubnetID 1 and DeviceID 20; byte.Parse throws on
            // non-numeric parts or values above 255.
            byte SubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte DeviceID = byte.Parse(DevName.Split('-')[1].ToString());
            // In restore mode the device's main remark is written first, and a failure there
            // aborts the upload before any channel is touched.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(SubnetID, DeviceID, strIp, intDevicetype))//修改设备主标签
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
            }
            byte[] myBuf = null;
            // Pages 0 and 1 write channel settings; each of the four blocks below is sent when
            // restoring or when its own isSave flag is set, and that flag is cleared only after
            // the device accepts the write.
            if (intActivePage == 0 || intActivePage == 1)
            {
                int i = 0;
                byte[] bytIP;
                for (i = 0; i < myChannel.Count; i++)
                {
                    ChannelInfo c = myChannel[i];
                    // Alarm enable write: byte 0 is the channel ID as stored (1 to 32 after a
                    // read), byte 1 the enable byte.
                    if (CsConst.isRestore || c.isSaveAlarmEnable)
                    {
                        myBuf = new byte[2];
                        myBuf[0] = c.ID;
                        myBuf[1] = System.Convert.ToByte(c.AlarmEnable);
                        // The check flag and bytParam1 are set to the request's leading byte just
                        // before the send, and both exits below lower the flag again.
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = myBuf[0];
                        // The wireless argument is true when the device type is listed in
                        // CsConst.minAllWirelessDeviceType.
                        if (CsConst.mySends.AddBufToSndList(myBuf, 0xE01C, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDevicetype), DevicestrIP))//设置使能控制
                        {
                            c.isSaveAlarmEnable = false;
                            CsConst.IsCheckParam1 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    if (CsConst.isRestore || c.isSaveRemark)
                    {
                        // Remark write is a fixed 21-byte frame, the ID and then 20 text bytes;
                        // longer text is cut to 20 bytes and shorter text leaves the rest as zeros
                        // from the new array.
                        myBuf = new byte[21];
                        myBuf[0] = c.ID;
                        bytIP = HDLUDP.StringToByte(c.strRemark);
                        if (bytIP.Length <= 20)
                            bytIP.CopyTo(myBuf, 1);
                        else
                            Array.Copy(bytIP, 0, myBuf, 1, 20);
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = myBuf[0];
                        if (CsConst.mySends.AddBufToSndList(myBuf, 0x1F6C, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDevicetype), DevicestrIP))
                        {
                            c.isSaveRemark = false;
                            CsConst.IsCheckParam1 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    if (CsConst.isRestore || c.isSavePush)
                    {
                        myBuf = new byte[5];
                        // Push settings use a zero-based channel number, unlike the two writes
                        // above: channel ID 1 goes out as 0, and an ID of 0 would make
                        // Convert.ToByte(-1) throw OverflowException.
                        myBuf[0] = Convert.ToByte(c.ID - 1);
                        // Byte 1 is always 0; bytes 2 to 4 carry the push enable, subnet and
                        // device that the 0x356B read fills.
                        myBuf[1] = 0;
                        myBuf[2] = c.bytPushEnable;
                        myBuf[3] = c.bytPushSubnetID;
                        myBuf[4] = c.bytPushDeviceID;
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = myBuf[0];
                        if (CsConst.mySends.AddBufToSndList(myBuf, 0x3569, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDevicetype), DevicestrIP))//上报推送主被动设置-----访问的是第三方无线被动传感
                        {
                            c.isSavePush = false;
                            CsConst.IsCheckParam1 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    if (CsConst.isRestore || c.isSaveControlTarget)
                    {
                        myBuf = new byte[2];
                        // The binding write also uses the zero-based channel number.
                        myBuf[0] = Convert.ToByte(c.ID - 1);
                        // Byte 1 stays 0 from the new array when not bound, so only 0 or 1 is
                        // sent.
                        if (c.ControlTarget)
                            myBuf[1] = 1;
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = myBuf[0];
                        if (CsConst.mySends.AddBufToSndList(myBuf, 0x356F, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDevicetype), DevicestrIP))//设置绑定温度传感
                        {
                            c.isSaveControlTarget = false;
                            CsConst.IsCheckParam1 = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    // Progress for this page stays below 10: with 32 channels, index 16 reports
                    // 10*16/32 = 5.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10 * (i) / myChannel.Count);
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);
            // Pages 0 and 2 write control targets, the 20 slots under each of a channel's four
            // keys.
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (myChannel != null)
                {
                    for (int i = 0; i < myChannel.Count; i++)
                    {
                        // Outside restore only the channel whose ID equals num1 and the key equal
                        // to num2 are visited; in restore every channel and key is.
                        if (CsConst.isRestore || myChannel[i].ID == num1)//按通道编号
                        {
                            for (int j = 1; j <= 4; j++)//按键编号
                            {
                                if (CsConst.isRestore || j == num2)//按键编号
                                {
                                    // The slot index is (key-1)*20 + k with k from 0 to 19, the
                                    // same slot the read fills; key 2, k 3 gives index 23.
                                    for (int k = 0; k < 20; k++)//连接的设备数量，单路暂定20个
                                    {
                                        if (CsConst.isRestore || (myChannel[i].TargetList[(j - 1) * 20 + k] != null && myChannel[i].TargetList[(j - 1) * 20 + k].isSave))
                                        {
                                            myBuf = new byte[9];
                                            UVCMD.ControlTargets c = myChannel[i].TargetList[(j - 1) * 20 + k];//改变数值
                                            if (c != null)
                                            {
                                                // In restore a slot is sent only if it was edited or
                                                // its Type is neither 0x00 nor 0xff; outside restore
                                                // the check above already required isSave.
                                                if (myChannel[i].TargetList[(j - 1) * 20 + k].isSave || (CsConst.isRestore && c.Type != 0x00 && c.Type != 0xff))
                                                {
                                                    // Bytes 0 and 1 echo intStatus and ID, which the
                                                    // read sets to the device key number and the 1-based
                                                    // slot number; type, target address and four
                                                    // parameters follow.
                                                    myBuf[0] = Convert.ToByte(c.intStatus);
                                                    myBuf[1] = c.ID;
                                                    myBuf[2] = c.Type;
                                                    myBuf[3] = c.SubnetID;
                                                    myBuf[4] = c.DeviceID;
                                                    myBuf[5] = c.Param1;
                                                    myBuf[6] = c.Param2;
                                                    myBuf[7] = c.Param3;
                                                    myBuf[8] = c.Param4;
                                                    // This request uses the two-byte check, with
                                                    // bytParam1 and bytParam2 holding the key number and
                                                    // slot.
                                                    CsConst.IsCheckParam2 = true;
                                                    CsConst.bytParam1 = myBuf[0];
                                                    CsConst.bytParam2 = myBuf[1];
                                                    if (CsConst.mySends.AddBufToSndList(myBuf, 0xE416, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDevicetype), DevicestrIP))//发送SetupPhysicsDevice to third sensor
                                                    {
                                                        myChannel[i].TargetList[(j - 1) * 20 + k].isSave = false;
                                                        CsConst.IsCheckParam2 = false;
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
                                    }
                                }
                            }
                        }
                        // Progress here is 11 plus the channel index, so 32 channels end at 42
                        // before the jump to 50.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(11 + i);
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(50);
            // Page 255 clears channels on the device and runs only when asked for explicitly,
            // never as part of page 0.
            if (intActivePage == 255)
            {
                if (myChannel != null)
                {
                    for (int i = 0; i < myChannel.Count; i++)
                    {
                        // Channels already marked free are skipped; the clear request carries only
                        // the channel ID under the isCheckF5orF8 check.
                        if (!myChannel[i].isFreeChannel)
                        {
                            myBuf = new byte[1];
                            myBuf[0] = myChannel[i].ID;
                            CsConst.isCheckF5orF8 = true;
                            if (CsConst.mySends.AddBufToSndList(myBuf, 0x1F66, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDevicetype), DevicestrIP))//上报无线方式清除第三方温度传感器
                            {
                                CsConst.isCheckF5orF8 = false;
                                // Once the device accepts the clear, the entry is reset to the
                                // free state a read would report: five 0xff key bytes, zero big
                                // and small values and an empty remark.
                                myChannel[i].isFreeChannel = true;
                                for (int j = 0; j < 5; j++)
                                    myChannel[i].arayKey[j] = 0xff;
                                myChannel[i].bytBig = 0x00;
                                myChannel[i].bytSmall = 0x00;
                                myChannel[i].strRemark = "";
                                myChannel[i].isSaveRemark = false;
                                // When AlarmEnable is 0xff it is also written back with the same
                                // 0xE01C request page 1 uses; other values send nothing further.
                                if (myChannel[i].AlarmEnable == 0xff)//全部清除
                                {
                                    myBuf = new byte[2];
                                    myBuf[0] = myChannel[i].ID;
                                    myBuf[1] = myChannel[i].AlarmEnable;
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = myBuf[0];
                                    if (CsConst.mySends.AddBufToSndList(myBuf, 0xE01C, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDevicetype), DevicestrIP))//设置使能控制
                                    {
                                        myChannel[i].isSaveAlarmEnable = false;
                                        CsConst.IsCheckParam1 = false;
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam1 = false;
                                }
                            }
                            else
                            {
                                CsConst.isCheckF5orF8 = false;
                                return false;
                            }
                            CsConst.isCheckF5orF8 = false;
                        }
                        // Progress moves from 50 toward 60, e.g. 50 + 10*8/32 = 52 after index 8.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(50 + 10 * (i) / myChannel.Count);
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(60);

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            // Reaching here means every selected write succeeded; an earlier failure returned
            // false and left the remaining isSave flags set.
            return true;
        }
        #endregion
        #region 读取设备信息
        /// <summary>
        /// 读取第三方温度传感设备配置信息
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="wdDeviceType"></param>
        /// <param name="intActivePage">活动page</param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public bool DownloadSensorInfosToDevice(string DevName, int wdDeviceType, int intActivePage, byte num1, byte num2)
        {
            //获取操作的设备号
            string strIp = DevName.Split('\\')[1].Trim();//地址
            // Same parsing as the upload: the part before the backslash must be subnet-device.
            DevName = DevName.Split('\\')[0].Trim();
            byte SubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte DeviceID = byte.Parse(DevName.Split('-')[1].ToString());

            byte[] myBuf = null;
            byte[] bytTmp = new byte[20];
            // Page 1 reads channels numbered 1 to 32.
            int intMax = 32;
            // In backup mode the main remark is read into DevName by ref and Devname is rebuilt as
            // subnet-device\remark; a failed read aborts the method.
            if (CsConst.isBackUp)//备份
            {
                if (RENVETOSysPF.ReadDeviceMainRemark(SubnetID, DeviceID, ref DevName))//读取设备主标签
                {
                    Devname = SubnetID + "-" + DeviceID + "\\" + DevName;
                }
                else
                    return false;
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                if (myChannel == null)
                    myChannel = new List<ChannelInfo>();
                string strTmp = "";
                byte i = 1;
                for (i = 1; i <= intMax; i++)
                {
                    bool isAdd = true;
                    // Each channel ID reuses the listed entry with the same ID, the last match if
                    // several share it, so fields not refreshed here keep their values; otherwise
                    // a new entry is made.
                    ChannelInfo cc = new ChannelInfo();
                    cc.ID = i;
                    for (int j = 0; j < myChannel.Count; j++)
                    {
                        if (cc.ID == myChannel[j].ID)
                        {
                            cc = myChannel[j];
                            isAdd = false;
                        }
                    }
                    // TargetList holds 4 keys × 20 targets = 80 slots and is allocated once per
                    // entry.
                    if (cc.TargetList == null)
                        cc.TargetList = new UVCMD.ControlTargets[20 * 4];
                    CsConst.isCheckF5orF8 = true;
                    myBuf = new byte[1];
                    myBuf[0] = i;//传感编号
                    // Request 0x1F62 carries the 1-based channel number; the reply gives zone at
                    // 0x1a, big and small values at 0x1c and 0x1d, five key bytes from 0x1e and a
                    // 20-byte remark from 0x23.
                    if (CsConst.mySends.AddBufToSndList(myBuf, 0x1F62, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))//读取区域,大值，小值，源地址
                    {
                        cc.ZoneID = CsConst.myReceiveTmp.myRevBuf[0x1a];
                        cc.bytBig = CsConst.myReceiveTmp.myRevBuf[0x1c];
                        cc.bytSmall = CsConst.myReceiveTmp.myRevBuf[0x1d];
                        cc.arayKey = new byte[5];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1e, cc.arayKey, 0, cc.arayKey.Length);
                        // A channel is free only when all five key bytes are 0xff; a free channel
                        // gets an empty remark and its remark bytes are not read.
                        cc.isFreeChannel = ((cc.arayKey[0] == 0xff && cc.arayKey[1] == 0xff && cc.arayKey[2] == 0xff && cc.arayKey[3] == 0xff && cc.arayKey[4] == 0xff));
                        if (cc.isFreeChannel)
                            cc.strRemark = "";
                        else
                        {
                            bytTmp = new byte[20];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x23, bytTmp, 0, bytTmp.Length); //读取备注信息
                            strTmp = HDLPF.Byte2String(bytTmp);
                            cc.strRemark = strTmp;
                        }
                        cc.isSaveRemark = false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.isCheckF5orF8 = false;
                        return false;
                    }
                    CsConst.isCheckF5orF8 = false;
                    CsConst.IsCheckParam1 = true;
                    myBuf = new byte[2];
                    // The push request uses the zero-based channel number (channel 1 is sent as
                    // 0); the reply carries enable, subnet and device at 0x1b to 0x1d.
                    myBuf[0] = Convert.ToByte(i - 1);
                    CsConst.bytParam1 = myBuf[0];
                    if (CsConst.mySends.AddBufToSndList(myBuf, 0x356B, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))//上报推送主被动设置-----访问的是第三方无线被动传感
                    {
                        cc.bytPushEnable = CsConst.myReceiveTmp.myRevBuf[0x1b];
                        cc.bytPushSubnetID = CsConst.myReceiveTmp.myRevBuf[0x1c];
                        cc.bytPushDeviceID = CsConst.myReceiveTmp.myRevBuf[0x1d];
                        cc.isSavePush = false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    // A new entry joins the list only after both of its requests succeed, so a
                    // failure appends no half-read channel.
                    if (isAdd)
                        myChannel.Add(cc);
                    // Example: channel 16 reports 10*16/32 = 5.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(10 * (i) / intMax);
                }
                //读取报警使能 读取绑定温度传感使能
                myBuf = new byte[1];
                // One request with 0xff returns every channel's alarm enable, one byte each from
                // 0x19; entry j takes byte 0x19+j by list position, which matches channel ID j+1
                // when the loop above built the list from empty.
                myBuf[0] = 0xff;
                if (CsConst.mySends.AddBufToSndList(myBuf, 0xE018, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))//读取操作字
                {
                    for (int j = 0; j < myChannel.Count; j++)
                    {
                        myChannel[j].AlarmEnable = CsConst.myReceiveTmp.myRevBuf[0x19 + j];
                        myChannel[j].isSaveAlarmEnable = false;
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }

                myBuf = new byte[1];
                myBuf[0] = 0xff;
                // Same layout for binding: a byte equal to 1 means bound, any other value means
                // not bound.
                if (CsConst.mySends.AddBufToSndList(myBuf, 0x3571, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))//读取使用设备操控参数
                {
                    for (int j = 0; j < myChannel.Count; j++)
                    {
                        myChannel[j].ControlTarget = CsConst.myReceiveTmp.myRevBuf[0x19 + j] == 1;
                        myChannel[j].isSaveControlTarget = false;
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                // Marks channel settings as read; page 2 sets the next flag.
                MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (myChannel != null)
                {
                    for (int i = 0; i < myChannel.Count; i++)
                    {
                        if (CsConst.isBackUp || myChannel[i].ID == num1)//按通道编号
                        {
                            for (byte j = 1; j <= 4; j++)//按键编号
                            {
                                if (CsConst.isBackUp || j == num2)//按键编号
                                {
                                    myBuf = new byte[2];
                                    // The device numbers keys across all channels as (channel ID -
                                    // 1) * 4 + key, so channel 3, key 2 is key 10.
                                    myBuf[0] = Convert.ToByte((myChannel[i].ID - 1) * 4 + j);//传感键编号
                                    // Each of the 20 slots is read with its own request; byte 1 is
                                    // the 1-based slot number.
                                    for (byte k = 1; k <= 20; k++)//连接的设备数量，单路暂定20个
                                    {
                                        myBuf[1] = k;
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = myBuf[0];
                                        CsConst.bytParam2 = myBuf[1];
                                        if (CsConst.mySends.AddBufToSndList(myBuf, 0xE414, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))//读取SetupPhysicsDevice to third sensor
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            // The slot gets a new object, replacing any unsaved
                                            // local edit; slot k lands at (key-1)*20 + k-1, e.g.
                                            // key 2, slot 1 at index 20.
                                            myChannel[i].TargetList[(j - 1) * 20 + k - 1] = new UVCMD.ControlTargets();
                                            UVCMD.ControlTargets c = myChannel[i].TargetList[(j - 1) * 20 + k - 1];//改变数值
                                            // intStatus and ID keep the key and slot numbers sent,
                                            // which the upload echoes back in bytes 0 and 1.
                                            c.intStatus = myBuf[0];
                                            c.ID = myBuf[1];
                                            // Type, target address and the four parameters come
                                            // from reply bytes 0x1c to 0x22.
                                            c.Type = CsConst.myReceiveTmp.myRevBuf[0x1c];
                                            c.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1d];
                                            c.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1e];
                                            c.Param1 = CsConst.myReceiveTmp.myRevBuf[0x1f];
                                            c.Param2 = CsConst.myReceiveTmp.myRevBuf[0x20];
                                            c.Param3 = CsConst.myReceiveTmp.myRevBuf[0x21];
                                            c.Param4 = CsConst.myReceiveTmp.myRevBuf[0x22];
                                            c.isSave = false;
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam2 = false;
                                            return false;
                                        }
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }
                            }
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        {
                            CsConst.calculationWorker.ReportProgress(11 + i);
                        }
                    }
                }
                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(50);

            // On success all three shared check flags are lowered; each failure path lowers only
            // the flag it raised.
            CsConst.isCheckF5orF8 = false;
            CsConst.IsCheckParam1 = false;
            CsConst.IsCheckParam2 = false;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
        #endregion
    }
}
