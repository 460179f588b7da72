/*
 * Keeps one sensor device's settings in memory and moves them between the device and this buffer
 * over the shared CsConst.mySends channel. DownloadInfoFrmDeviceToBuf fills the fields from device
 * replies, and UploadInfosToDevice sends them back in matching byte layouts. Both methods parse
 * the subnet and device bytes from a name shaped "subnet-device\remark" and run only the sections
 * that intActivePage selects, where 0 selects every section. Sections can be narrowed to one
 * sensor (num1) and one level (num2) unless the global backup or restore flag is set. When the
 * download builds the data, it holds five sensors with IDs 0 to 4, each with level entries 0 to 7
 * that carry thresholds, push settings, a time window and control targets. ReadDefaultInfo runs a
 * full download in offline edit mode and registers the result as a backup buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Serializable, so the whole tree of sensors, levels and targets can be stored as a backup
    /// buffer. Every field that is read from or sent to the device is public.
    /// </summary>
    [Serializable]
    public class HaiKeSensor : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Offline device index. ReadDefaultInfo matches it against CsConst.myOFFlineData to find
        /// the device type, and it is passed on when the backup buffer is registered.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Device name in the form "subnet-device\remark", for example "1-20\Hall". In backup mode
        /// the download rebuilds it with the remark read back from the device.
        /// </summary>
        public string Devname;
        /// <summary>
        /// Seven bytes copied from the reply to request 55808, starting at reply offset 26. The
        /// upload sends them back unchanged as the payload of request 55810.
        /// </summary>
        public byte[] arayTime;
        /// <summary>
        /// Single byte taken from reply offset 25 of request 13629. It is written back alone as the
        /// payload of request 13627.
        /// </summary>
        public byte bytEnable;
        /// <summary>
        /// List of sensors. When the download creates it, it has five entries whose IDs equal their
        /// list positions. Later code relies on that when it uses a sensor index as a sensor ID.
        /// </summary>
        public List<SensorInformation> mySensorInformation;
        /// <summary>
        /// Created empty by ReadDefaultInfo if it is null. Nothing else in this class reads or
        /// fills it.
        /// </summary>
        public List<byte[]> myHistory;
        /// <summary>
        /// Progress markers set by the download once a section finishes. Entries 0 to 4 stand for
        /// the time section, the sensor settings, the logic targets, page 4 and the logic call
        /// information. The upload does not touch them.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>
        /// One sensor: its ID, its level entries and a 25-byte target-enable block that is read and
        /// written as a whole.
        /// </summary>
        [Serializable]
        public class SensorInformation
        {
            /// <summary>
            /// Sensor number, 0 to 4 when the download creates the list. It goes out as the first
            /// byte of each per-sensor request.
            /// </summary>
            public byte ID;
            /// <summary>
            /// Level entries. The download appends them in LevelID order 0 to 7, so the list
            /// position equals LevelID, and the logic-target read depends on that.
            /// </summary>
            public List<SensorLevelInfo> myLevelInfo;
            /// <summary>
            /// Copied from reply offset 25 of request 13693. For level L, bytes L*3+1, L*3+2 and
            /// L*3+3 hold the low, middle and high bytes of that level's target bit mask. For
            /// example, level 7 uses bytes 22 to 24, the last three of the 25.
            /// </summary>
            public byte[] arayTargetEnable = new byte[25];
        }

        /// <summary>
        /// One level of one sensor: thresholds, push settings, a time window and the control
        /// targets sent when the level fires.
        /// </summary>
        [Serializable]
        public class SensorLevelInfo
        {
            /// <summary>
            /// Sensor number this level belongs to. The strRemark getter uses it with LevelID to
            /// pick a default text.
            /// </summary>
            public byte ID;
            /// <summary>
            /// Level number, 0 to 7 as created by the download. It is matched against num2 and sent
            /// as the level byte in level requests.
            /// </summary>
            public byte LevelID;
            /// <summary>
            /// Backing text for strRemark. The getter can overwrite it, so a value set through the
            /// setter may not survive the next read.
            /// </summary>
            private string _strRemark = "";
            /// <summary>
            /// Set to true by the strRemark getter when it replaces the stored text with a
            /// different INI value. The download clears it after it assigns an empty remark to a
            /// new level.
            /// </summary>
            public bool isSaveRemark;
            /// <summary>
            /// Read as two big-endian bytes from reply offsets 27 and 28, for example 3 and 232
            /// giving 3*256+232 = 1000. Only sensor 3, levels 0 and 1, read or write it. The upload
            /// splits it with /256 and %256, and values outside 0 to 65535 make Convert.ToByte
            /// throw.
            /// </summary>
            public int Range1;//判断值1
            /// <summary>
            /// Stored the same way as Range1, from reply offsets 29 and 30 and in upload payload
            /// bytes 4 and 5.
            /// </summary>
            public int Range2;//判断值2
            /// <summary>
            /// Reply offsets 28 to 30 of request 13671 fill this field and the next two. The upload
            /// writes the three back as bytes 3 to 5 of request 13669.
            /// </summary>
            public byte bytPushEnable;//载入开关
            public byte bytPushSubnetID;//载入子网号
            public byte bytPushDeviceID;//载入设备号
            /// <summary>
            /// This field and the twelve after it come from reply offsets 28 to 40 of request
            /// 13667. They go back in the same order as bytes 3 to 15 of request 13665.
            /// </summary>
            public byte bytLogicType;//逻辑调用类型
            public byte bytSysType;//时间段类型
            public byte bytChooseDay;//星期触发日选择位
            /// <summary>
            /// First group of five date and time bytes (Y1, M1, D1, H1, F1), read from reply
            /// offsets 31 to 35 and written as payload bytes 6 to 10.
            /// </summary>
            public byte bytY1;
            public byte bytM1;
            public byte bytD1;
            public byte bytH1;
            public byte bytF1;
            /// <summary>
            /// Second group of five bytes, read from reply offsets 36 to 40 and written as payload
            /// bytes 11 to 15.
            /// </summary>
            public byte bytY2;
            public byte bytM2;
            public byte bytD2;
            public byte bytH2;
            public byte bytF2;
            /// <summary>
            /// The getter has a side effect: it can replace the stored text and set isSaveRemark.
            /// Reading it for display is enough to change state.
            /// </summary>
            public string strRemark
            {
                get
                {
                    // Each listed pair of ID and LevelID maps to a fixed key in the "Public"
                    // section of the default INI. Sensors 0, 1, 2 and 4 have keys for levels 0 to
                    // 3, and sensor 3 has keys for levels 0 to 2 only.
                    if (ID == 0)
                    {
                        if (LevelID == 0)
                        {
                            // The INI is read twice, once to compare and once to assign.
                            // isSaveRemark goes up only when the text actually differs, so an
                            // unchanged remark does not mark the level.
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02980", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02980", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 1)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02981", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02981", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 2)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02982", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02982", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 3)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02983", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02983", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (ID == 1)
                    {
                        if (LevelID == 0)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02990", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02990", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 1)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02991", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02991", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 2)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02992", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02992", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 3)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "02993", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "02993", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (ID == 2)
                    {
                        if (LevelID == 0)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03000", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03000", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 1)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03001", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03001", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 2)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03002", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03002", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 3)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03003", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03003", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (ID == 3)
                    {
                        // Sensor 3 has no branch for LevelID 3, so that level and every level
                        // above 3 on any sensor keep whatever text was last set.
                        if (LevelID == 0)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03017", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03017", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 1)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03018", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03018", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 2)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03012", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03012", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    else if (ID == 4)
                    {
                        if (LevelID == 0)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03020", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03020", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 1)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03021", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03021", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 2)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03022", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03022", "");
                                isSaveRemark = true;
                            }
                        }
                        else if (LevelID == 3)
                        {
                            if (_strRemark != CsConst.mstrINIDefault.IniReadValue("Public", "03023", ""))
                            {
                                _strRemark = CsConst.mstrINIDefault.IniReadValue("Public", "03023", "");
                                isSaveRemark = true;
                            }
                        }
                    }
                    // For an ID or LevelID with no mapping, this returns the stored text as it is,
                    // or "" if it was never set.
                    return _strRemark;
                }
                // The setter stores the value only and leaves isSaveRemark alone. The next get may
                // still replace the value for mapped ID and level pairs.
                set
                {
                    _strRemark = value;
                }
            }
            /// <summary>
            /// Control targets for this level. The download replaces the list wholesale with 20
            /// entries when the level's logic enable byte is 1. A level created by the download
            /// otherwise has an empty list, which uploads as a zero target mask.
            /// </summary>
            public List<UVCMD.ControlTargets> LevelTargets;
        }

        #region Time In Out
        /// <summary>
        /// Makes sure both lists exist. In offline edit mode it then runs a full backup download
        /// for this device when its type can be found.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (mySensorInformation == null) mySensorInformation = new List<SensorInformation>();
            if (myHistory == null) myHistory = new List<byte[]>();

            // Works only when CsConst.MyEditMode is 0. In other modes only the lists are created.
            if (CsConst.MyEditMode == 0)
            {
                int iDeviceType = 0;
                // Linear search of the offline device table by DIndex. The first match wins, and a
                // type of 0 means no match, so nothing is downloaded.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        iDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (iDeviceType != 0)
                {
                    // Sets the global backup flag before the download. That flag makes the
                    // download read the remark and ignore the num1 and num2 filters. This method
                    // does not clear the flag again.
                    CsConst.isBackUp = true;
                    // Page 0 with num1 and num2 at 0 reads every section. The boolean result is
                    // not checked before the buffer is registered on the next line.
                    DownloadInfoFrmDeviceToBuf(Devname, iDeviceType, 0, 0, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, iDeviceType);
                }
            }
        }

        /// <summary>
        /// Reads the sections selected by intActivePage from the device into this object and
        /// returns false at the first request that fails. Sections finished before a failure keep
        /// their new values. Pages: 0 = all, 1 = time section, 2 = sensor num1 thresholds and push
        /// settings, 3 = logic enable and targets for sensor num1 and level num2, 4 = flag only, 5
        /// = logic call information for sensor num1.
        /// </summary>
        public bool DownloadInfoFrmDeviceToBuf(string DevName, int intDeviceType, int intActivePage, byte num1, byte num2)
        {
            // The name must contain a backslash, otherwise indexing [1] throws. The remark part
            // taken here is not used further in this method.
            string tmpDevName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            // Subnet and device numbers must parse as 0 to 255, otherwise byte.Parse throws. For
            // example, "1-20\Hall" gives subnet 1 and device 20.
            byte bytSubnet = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytId = byte.Parse(DevName.Split('-')[1].ToString());

            // In backup mode the device's own remark is read first (request 14), and failing to
            // get it aborts the whole download.
            if (CsConst.isBackUp)
            {
                //获取传感器情景名称
                if (CsConst.mySends.AddBufToSndList(null, 14, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    // The remark is the 20 bytes at reply offset 25. It is converted with
                    // HDLPF.Byte2String and stored back into Devname with the parsed address.
                    byte[] arayRemark = new byte[20];
                    for (int j = 0; j < 20; j++)
                    {
                        arayRemark[j] = CsConst.myReceiveTmp.myRevBuf[25 + j];
                    }
                    Devname = bytSubnet.ToString() + "-" + bytId.ToString() + "\\" + HDLPF.Byte2String(arayRemark);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }

            #region 读取F047，读取时间通道
            // Time section: two requests, with progress reported as 1 and 2 between them. Flag 0
            // is set only when both succeed.
            if (intActivePage == 0 || intActivePage == 1)
            {
                arayTime = new byte[7];
                if (CsConst.mySends.AddBufToSndList(null, 55808, bytSubnet, bytId, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    // Reply bytes 26 to 32 go into the freshly allocated seven-byte array. A
                    // failed read leaves arayTime as that new all-zero array before returning
                    // false.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayTime, 0, arayTime.Length);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

                if (CsConst.mySends.AddBufToSndList(null, 13629, bytSubnet, bytId, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    bytEnable = CsConst.myReceiveTmp.myRevBuf[25];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                MyRead2UpFlags[0] = true;
            }
            #endregion

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

            // Builds five empty sensors with IDs 0 to 4 only when there is no list yet or it is
            // empty, so existing level data survives a partial reload.
            if (mySensorInformation == null || mySensorInformation.Count == 0)
            {
                mySensorInformation = new List<SensorInformation>();
                //0-4号传感器
                for (byte i = 0; i < 5; i++)
                {
                    SensorInformation myInform = new SensorInformation();
                    myInform.ID = i;
                    myInform.myLevelInfo = new List<SensorLevelInfo>();
                    mySensorInformation.Add(myInform);
                }
            }

            #region 读取F049，读取传感器设置
            // Pages 3 and 5 also enter this section. They do so to make sure level entries exist,
            // which the later target and logic reads index into.
            if (new int[] { 0, 2, 3, 5 }.Contains(intActivePage))
            {
                for (byte q = 0; q < mySensorInformation.Count; q++)
                {
                    // Page 0 and page 3 visit every sensor. Pages 2 and 5 visit only the sensor
                    // whose ID equals num1.
                    if (intActivePage == 0 || (intActivePage == 2 && mySensorInformation[q].ID == num1)
                        || (intActivePage == 5 && mySensorInformation[q].ID == num1) || intActivePage == 3)
                    {
                        // Eight levels per sensor, giving 5 × 8 = 40 level slots. That count
                        // matches the 40 logic enable bytes read later.
                        for (byte w = 0; w < 8; w++)
                        {
                            // Checks whether a level with this LevelID already exists, so a reload
                            // updates it instead of adding a duplicate.
                            bool isHistoryNull = true;
                            for (int i = 0; i < mySensorInformation[q].myLevelInfo.Count; i++)
                            {
                                if (mySensorInformation[q].myLevelInfo[i].LevelID == w)
                                {
                                    isHistoryNull = false;
                                    break;
                                }
                            }

                            // The request carries the list position q as the sensor byte. q equals
                            // the sensor ID when the list was built above.
                            byte[] arayLvID = new byte[2];
                            arayLvID[0] = q;
                            arayLvID[1] = w;
                            string strRemark = "";
                            int iA = 0;
                            int iB = 0;

                            // Thresholds are read only for a full read, for page 2 on the selected
                            // sensor, or during backup. Pages 3 and 5 skip the device request and
                            // keep iA and iB at 0.
                            if (intActivePage == 0 || (intActivePage == 2 && mySensorInformation[q].ID == num1) || CsConst.isBackUp)
                            {
                                // Only sensor 3, levels 0 and 1, have thresholds on the device.
                                // Every other level gets 0 for both ranges.
                                if (mySensorInformation[q].ID == 3 && (w == 0 || w == 1))
                                {
                                    // The shared selectors are loaded with the request's leading
                                    // bytes just before the send. Every path clears IsCheckParam2
                                    // afterwards, so the flag is not left set on return.
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = arayLvID[0];
                                    CsConst.bytParam2 = arayLvID[1];
                                    if (CsConst.mySends.AddBufToSndList(arayLvID, 13624, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                    {
                                        // Reply bytes 27 to 28 and 29 to 30 are two big-endian
                                        // 16-bit values, so iA and iB range from 0 to 65535.
                                        iA = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                                        iB = CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30];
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

                            // A new level gets an empty target list and an empty remark, with
                            // isSaveRemark forced false after the set.
                            if (isHistoryNull)
                            {
                                SensorLevelInfo sLevelInfo = new SensorLevelInfo();
                                sLevelInfo.ID = q;
                                sLevelInfo.LevelID = w;
                                sLevelInfo.LevelTargets = new List<UVCMD.ControlTargets>();
                                sLevelInfo.strRemark = strRemark;
                                sLevelInfo.isSaveRemark = false;
                                sLevelInfo.Range1 = iA;
                                sLevelInfo.Range2 = iB;
                                mySensorInformation[q].myLevelInfo.Add(sLevelInfo);
                            }
                            else
                            {
                                // For an existing level the ranges are overwritten under the same
                                // condition as the read. That resets them to 0 for every level
                                // other than sensor 3, levels 0 and 1.
                                for (int i = 0; i < mySensorInformation[q].myLevelInfo.Count; i++)
                                {
                                    if (mySensorInformation[q].myLevelInfo[i].LevelID == w)
                                    {
                                        SensorLevelInfo sLevelInfo = mySensorInformation[q].myLevelInfo[i];
                                        if (intActivePage == 0 || (intActivePage == 2 && mySensorInformation[q].ID == num1) || CsConst.isBackUp)
                                        {
                                            sLevelInfo.Range1 = iA;
                                            sLevelInfo.Range2 = iB;
                                        }
                                        break;
                                    }
                                }
                            }
                            // Reports 10 plus the sensor index once per level, so the bar repeats
                            // the same value eight times per sensor.
                            if (CsConst.calculationWorker != null)
                                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 + q);
                        }
                    }
                }
                //载入设置
                if (intActivePage == 0 || intActivePage == 2)
                {
                    // Push settings are read for page 0 and page 2 only. Each level of the
                    // selected sensor, or of every sensor in backup mode, is read.
                    for (byte q = 0; q < mySensorInformation.Count; q++)
                    {
                        // Outside backup mode a full read (page 0) also filters by num1.
                        // ReadDefaultInfo passes 0 and turns backup on, so it still covers all
                        // sensors.
                        if (mySensorInformation[q].ID == num1 || CsConst.isBackUp)
                        {
                            for (int i = 0; i < mySensorInformation[q].myLevelInfo.Count; i++)
                            {
                                // The request is [sensor ID, 1, LevelID]. The fixed middle byte 1
                                // also appears in the push-setting and logic-call requests of the
                                // upload.
                                byte[] arayLvID = new byte[3];
                                arayLvID[0] = mySensorInformation[q].ID;
                                arayLvID[1] = 1;
                                arayLvID[2] = mySensorInformation[q].myLevelInfo[i].LevelID;
                                CsConst.IsCheckParam3 = true;
                                CsConst.bytParam1 = arayLvID[0];
                                CsConst.bytParam2 = arayLvID[1];
                                CsConst.bytParam3 = arayLvID[2];
                                if (CsConst.mySends.AddBufToSndList(arayLvID, 13671, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                {
                                    // Reply offsets 28 to 30 hold enable, subnet and device in
                                    // that order.
                                    mySensorInformation[q].myLevelInfo[i].bytPushEnable = CsConst.myReceiveTmp.myRevBuf[28];
                                    mySensorInformation[q].myLevelInfo[i].bytPushSubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                    mySensorInformation[q].myLevelInfo[i].bytPushDeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam3 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam3 = false;
                            }
                        }
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20 + q);
                    }
                }
                // Flag 1 is set even on pages 3 and 5, which only made sure level entries exist.
                MyRead2UpFlags[1] = true;
            }
            #endregion

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

            #region 读取F04D（逻辑组使能），读取F04F，读取时间目标
            // Logic section: 40 enable bytes, one per sensor and level slot, then one 25-byte
            // target-enable block per sensor, then the targets of enabled slots.
            if (intActivePage == 0 || intActivePage == 3)
            {
                // Replaced before the request. A failed read therefore leaves an all-zero array,
                // which a later page 253 upload would send as is.
                arayLogicEnable = new byte[40];
                if (CsConst.mySends.AddBufToSndList(null, 13685, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayLogicEnable, 0, arayLogicEnable.Length);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }

                // The logic ID table is rebuilt locally as 0 to 39 rather than read from the
                // device, and the upload writes it back as is.
                arayLogicID = new byte[40];
                for (byte i = 0; i < arayLogicID.Length; i++)
                {
                    arayLogicID[i] = i;
                }

                for (byte i = 0; i < mySensorInformation.Count; i++)
                {
                    byte[] arayPage = new byte[1];
                    arayPage[0] = i;
                    CsConst.bytParam1 = arayPage[0];
                    // Each sensor's block is replaced by a new 25-byte array, then filled from
                    // reply offset 25 with a one-byte request holding the sensor index.
                    mySensorInformation[i].arayTargetEnable = new byte[25];
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = arayPage[0];
                    if (CsConst.mySends.AddBufToSndList(arayPage, 13693, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, mySensorInformation[i].arayTargetEnable, 0, mySensorInformation[i].arayTargetEnable.Length);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                }

                // Slot i maps to sensor i/8 and level i%8. For example, slot 19 is sensor 2, level
                // 3, and slot 39 is sensor 4, level 7.
                for (byte i = 0; i < arayLogicEnable.Length; i++)
                {
                    if (arayLogicEnable[i] == 1)
                    {
                        // This indexing assumes the sensor list holds at least five entries in ID
                        // order and each level list holds eight entries in LevelID order, as built
                        // above.
                        if (mySensorInformation[i / 8].ID == num1 || CsConst.isBackUp)
                        {
                            // num2 filters the level. In backup mode both filters are ignored, so
                            // every enabled slot is read.
                            if (i % 8 == num2 || CsConst.isBackUp)
                            {
                                List<UVCMD.ControlTargets> aControlTargetsBuffer = new List<UVCMD.ControlTargets>();
                                // Exactly 20 targets are read per enabled level, with requests
                                // [sensor, level, 0] to [sensor, level, 19].
                                for (byte j = 0; j < 20; j++)
                                {
                                    byte[] LvID = new byte[3];
                                    LvID[0] = Convert.ToByte(i / 8);
                                    LvID[1] = Convert.ToByte(i % 8);
                                    LvID[2] = j;
                                    CsConst.IsCheckParam3 = true;
                                    CsConst.bytParam1 = LvID[0];
                                    CsConst.bytParam2 = LvID[1];
                                    CsConst.bytParam3 = LvID[2];
                                    if (CsConst.mySends.AddBufToSndList(LvID, 13635, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                    {
                                        // Reply offsets 28 to 34 fill Type, SubnetID, DeviceID and
                                        // Param1 to Param4. isSave is cleared so the upload does
                                        // not resend unchanged targets outside restore mode.
                                        UVCMD.ControlTargets h = new UVCMD.ControlTargets();
                                        h.ID = j;
                                        h.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                        h.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                        h.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                        h.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                        h.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                        h.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                        h.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                        h.isSave = false;
                                        aControlTargetsBuffer.Add(h);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam3 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam3 = false;
                                    if (CsConst.calculationWorker != null)
                                        if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(31 + mySensorInformation[i / 8].ID);
                                }
                                // Replaces the level's list only after all 20 reads succeed. A
                                // failure part way leaves the old list in place.
                                mySensorInformation[i / 8].myLevelInfo[i % 8].LevelTargets = aControlTargetsBuffer;
                            }
                        }
                    }
                }
                MyRead2UpFlags[2] = true;
            }
            #endregion

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);

            #region 读取F051，读取时间对象
            // Page 4 does no device reads. It only marks flag 3.
            if (intActivePage == 0 || intActivePage == 4)
            {
                MyRead2UpFlags[3] = true;
            }
            #endregion

            #region 读取F0B7，读取逻辑调用信息, F0B9
            // Logic call section: one request per level of the selected sensor, or of every sensor
            // in backup mode, filling the 13 time and logic bytes.
            if (intActivePage == 0 || intActivePage == 5)
            {
                for (byte i = 0; i < mySensorInformation.Count; i++)
                {
                    if (mySensorInformation[i].ID == num1 || CsConst.isBackUp)
                    {
                        for (int j = 0; j < mySensorInformation[i].myLevelInfo.Count; j++)
                        {
                            // Same [sensor ID, 1, LevelID] request shape as the push-setting read,
                            // sent with a different request code.
                            byte[] LvID = new byte[3];
                            LvID[0] = mySensorInformation[i].ID;
                            LvID[1] = 1;
                            LvID[2] = mySensorInformation[i].myLevelInfo[j].LevelID;
                            CsConst.IsCheckParam3 = true;
                            CsConst.bytParam1 = LvID[0];
                            CsConst.bytParam2 = LvID[1];
                            CsConst.bytParam3 = LvID[2];
                            if (CsConst.mySends.AddBufToSndList(LvID, 13667, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                            {
                                mySensorInformation[i].myLevelInfo[j].bytLogicType = CsConst.myReceiveTmp.myRevBuf[28];
                                mySensorInformation[i].myLevelInfo[j].bytSysType = CsConst.myReceiveTmp.myRevBuf[29];
                                mySensorInformation[i].myLevelInfo[j].bytChooseDay = CsConst.myReceiveTmp.myRevBuf[30];
                                mySensorInformation[i].myLevelInfo[j].bytY1 = CsConst.myReceiveTmp.myRevBuf[31];
                                mySensorInformation[i].myLevelInfo[j].bytM1 = CsConst.myReceiveTmp.myRevBuf[32];
                                mySensorInformation[i].myLevelInfo[j].bytD1 = CsConst.myReceiveTmp.myRevBuf[33];
                                mySensorInformation[i].myLevelInfo[j].bytH1 = CsConst.myReceiveTmp.myRevBuf[34];
                                mySensorInformation[i].myLevelInfo[j].bytF1 = CsConst.myReceiveTmp.myRevBuf[35];
                                mySensorInformation[i].myLevelInfo[j].bytY2 = CsConst.myReceiveTmp.myRevBuf[36];
                                mySensorInformation[i].myLevelInfo[j].bytM2 = CsConst.myReceiveTmp.myRevBuf[37];
                                mySensorInformation[i].myLevelInfo[j].bytD2 = CsConst.myReceiveTmp.myRevBuf[38];
                                mySensorInformation[i].myLevelInfo[j].bytH2 = CsConst.myReceiveTmp.myRevBuf[39];
                                mySensorInformation[i].myLevelInfo[j].bytF2 = CsConst.myReceiveTmp.myRevBuf[40];
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam3 = false;
                                return false;
                            }
                            CsConst.IsCheckParam3 = false;
                        }
                    }
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40 + i);
                }
                MyRead2UpFlags[4] = true;
            }
            #endregion

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);

            // The final two progress reports (50 then 100) run whatever page was chosen, including
            // pages that did no work.
            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);

            // True only when every request in the chosen sections succeeded. Each failure returns
            // false at once, with partial data kept.
            return true;
        }

        /// <summary>
        /// Logic enable bytes for the 40 sensor and level slots. A value of 1 marks a slot whose
        /// targets the download reads, and the upload sends the array whole.
        /// </summary>
        public byte[] arayLogicEnable = new byte[40];
        /// <summary>
        /// Filled as 0 to 39 by the download. It is sent whole with request 13687 on pages 0, 3 and
        /// 253.
        /// </summary>
        public byte[] arayLogicID = new byte[40];

        /// <summary>
        /// Writes the sections selected by intActivePage from this object to the device. It stops
        /// with false at the first failed send, leaving earlier writes in place. Page 253 writes
        /// only the two logic tables, and page 4 writes nothing.
        /// </summary>
        public bool UploadInfosToDevice(string DevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            // Same name parsing as the download. Here the remark part is used, as the device
            // remark in restore mode.
            string tmpDevName = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();

            byte bytSubnet = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytId = byte.Parse(DevName.Split('-')[1].ToString());

            // Reused for every payload. Each section assigns a new array before sending, so no
            // payload carries bytes from an earlier one.
            byte[] arayUPData = null;

            // In restore mode the device remark is written first, and a failure aborts the upload
            // before any settings are sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubnet, bytId, tmpDevName, intDeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }

            #region 发送F047，写入时间通道
            // Time section: arayTime, then bytEnable, both under isCheckF5orF8. The flag is
            // cleared on every exit from this block.
            if (intActivePage == 0 || intActivePage == 1)
            {
                // Sent as the live array, not a copy, so arayTime must already hold the seven
                // bytes from a download or a restored buffer.
                arayUPData = arayTime;
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(arayUPData, 55810, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);

                arayUPData = new byte[1];
                arayUPData[0] = bytEnable;
                if (CsConst.mySends.AddBufToSndList(arayUPData, 13627, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;

                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(4);
            }
            #endregion

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

            #region 写入F048
            // Thresholds and push settings for sensor num1, or for all sensors in restore mode.
            if (intActivePage == 0 || intActivePage == 2)
            {
                for (byte q = 0; q < mySensorInformation.Count; q++)
                {
                    if (mySensorInformation[q].ID == num1 || CsConst.isRestore)
                    {
                        for (byte w = 0; w < mySensorInformation[q].myLevelInfo.Count; w++)
                        {
                            //传感器
                            if (mySensorInformation[q].ID == 3 && (mySensorInformation[q].myLevelInfo[w].LevelID == 0 || mySensorInformation[q].myLevelInfo[w].LevelID == 1))
                            {
                                // Threshold payload: [ID, LevelID, Range1 high, Range1 low, Range2
                                // high, Range2 low]. For example, Range1 = 1000 gives bytes 3 and
                                // 232.
                                arayUPData = new byte[6];
                                arayUPData[0] = mySensorInformation[q].ID;
                                arayUPData[1] = mySensorInformation[q].myLevelInfo[w].LevelID;
                                int iRange1 = mySensorInformation[q].myLevelInfo[w].Range1;
                                int iRange2 = mySensorInformation[q].myLevelInfo[w].Range2;
                                arayUPData[2] = Convert.ToByte(iRange1 / 256);
                                arayUPData[3] = Convert.ToByte(iRange1 % 256);
                                arayUPData[4] = Convert.ToByte(iRange2 / 256);
                                arayUPData[5] = Convert.ToByte(iRange2 % 256);
                                // IsCheckParam2 with the sensor and level bytes mirrors the read
                                // side and is cleared on both the success and failure paths.
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = arayUPData[0];
                                CsConst.bytParam2 = arayUPData[1];
                                if (CsConst.mySends.AddBufToSndList(arayUPData, 13622, bytSubnet, bytId, false, true, true, false, DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }

                            // Progress is 10 + w + 1 for every level, including levels that sent
                            // nothing.
                            if (CsConst.calculationWorker != null)
                                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 + w + 1);
                        }
                    }
                }

                // Every level of the selected sensor gets its push settings written, whether or
                // not they changed.
                for (byte q = 0; q < mySensorInformation.Count; q++)
                {
                    if (mySensorInformation[q].ID == num1 || CsConst.isRestore)
                    {
                        for (int i = 0; i < mySensorInformation[q].myLevelInfo.Count; i++)
                        {
                            //载入设置
                            arayUPData = new byte[6];
                            // Payload [ID, 1, LevelID, enable, subnet, device] mirrors the reply
                            // layout of the read.
                            arayUPData[0] = mySensorInformation[q].ID;
                            arayUPData[1] = 1;
                            arayUPData[2] = mySensorInformation[q].myLevelInfo[i].LevelID;
                            arayUPData[3] = mySensorInformation[q].myLevelInfo[i].bytPushEnable;
                            arayUPData[4] = mySensorInformation[q].myLevelInfo[i].bytPushSubnetID;
                            arayUPData[5] = mySensorInformation[q].myLevelInfo[i].bytPushDeviceID;
                            CsConst.IsCheckParam3 = true;
                            CsConst.bytParam1 = arayUPData[0];
                            CsConst.bytParam2 = arayUPData[1];
                            CsConst.bytParam3 = arayUPData[2];
                            if (CsConst.mySends.AddBufToSndList(arayUPData, 13669, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                            {
                                // Push-setting, logic and logic-call writes use 50 here where
                                // reads use 20.
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam3 = false;
                                return false;
                            }
                            CsConst.IsCheckParam3 = false;
                        }
                    }
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20 + q);
                }
            }
            #endregion

            #region 写入F04D（逻辑组使能），写入F04F
            // Logic section: both 40-byte logic tables, then each matching level's changed
            // targets, then that sensor's target-enable block.
            if (intActivePage == 0 || intActivePage == 3)
            {
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(arayLogicEnable, 13683, bytSubnet, bytId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                // The flag is cleared and set again so that each table send starts with it freshly
                // raised.
                CsConst.isCheckF5orF8 = false;
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(arayLogicID, 13687, bytSubnet, bytId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;

                for (int i = 0; i < mySensorInformation.Count; i++)
                {
                    SensorInformation m = mySensorInformation[i];
                    // num1 and num2 go through Convert.ToByte, which throws for values outside 0
                    // to 255 before any comparison.
                    if (m.ID == Convert.ToByte(num1) || CsConst.isRestore)
                    {
                        for (int j = 0; j < m.myLevelInfo.Count; j++)
                        {
                            SensorLevelInfo n = m.myLevelInfo[j];
                            // Restore mode writes every level of every sensor. Otherwise only
                            // level num2 of sensor num1 is written.
                            if (n.LevelID == Convert.ToByte(num2) || CsConst.isRestore)
                            {
                                // Bit mask of targets in use, built from every target in the list
                                // whether saved or not. Twenty targets need bits 0 to 19, which
                                // fit in the three bytes written below.
                                int intTargetEnable = 0;
                                for (int k = 0; k < n.LevelTargets.Count; k++)
                                {
                                    // A Type of 0x00 or 0xFF counts as empty. For example, targets
                                    // 0 and 2 in use and the others empty give mask 0b101 = 5.
                                    if (n.LevelTargets[k].Type != 0X00 && n.LevelTargets[k].Type != 0xff)
                                    {
                                        intTargetEnable = intTargetEnable | (1 << k);
                                    }
                                    // Only targets marked isSave are sent, unless restoring. A
                                    // successful send clears isSave, so a retry after a failure
                                    // resends only what was not yet confirmed.
                                    if (n.LevelTargets[k].isSave || CsConst.isRestore)
                                    {
                                        arayUPData = new byte[10];
                                        arayUPData[0] = m.ID;
                                        arayUPData[1] = n.LevelID;
                                        arayUPData[2] = n.LevelTargets[k].ID;
                                        arayUPData[3] = n.LevelTargets[k].Type;
                                        arayUPData[4] = n.LevelTargets[k].SubnetID;
                                        arayUPData[5] = n.LevelTargets[k].DeviceID;
                                        arayUPData[6] = n.LevelTargets[k].Param1;
                                        arayUPData[7] = n.LevelTargets[k].Param2;
                                        arayUPData[8] = n.LevelTargets[k].Param3;
                                        arayUPData[9] = n.LevelTargets[k].Param4;
                                        CsConst.bytParam1 = arayUPData[0];
                                        CsConst.bytParam2 = arayUPData[1];
                                        CsConst.bytParam3 = arayUPData[2];
                                        CsConst.IsCheckParam3 = true;
                                        // The 10-byte payload is [sensor, level, target ID, Type,
                                        // subnet, device, Param1 to Param4], the reverse of the
                                        // download's reply mapping.
                                        if (CsConst.mySends.AddBufToSndList(arayUPData, 13633, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                        {
                                            n.LevelTargets[k].isSave = false;
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            CsConst.IsCheckParam3 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam3 = false;
                                        if (CsConst.calculationWorker != null)
                                            if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30 + mySensorInformation[i].ID + 1);
                                    }
                                }
                                // Writes the mask into the level's three bytes. For level 2 with
                                // mask 5, bytes 7, 8 and 9 become 5, 0 and 0, so any bit not
                                // rebuilt here is cleared.
                                m.arayTargetEnable[n.LevelID * 3 + 3] = Convert.ToByte((intTargetEnable & 0x00FF0000) >> 16);
                                m.arayTargetEnable[n.LevelID * 3 + 2] = Convert.ToByte((intTargetEnable & 0x0000FF00) >> 8);
                                m.arayTargetEnable[n.LevelID * 3 + 1] = Convert.ToByte((intTargetEnable % 0x00000100));
                                CsConst.IsCheckParam1 = true;
                                // The selector takes byte 0 of the block as the device returned
                                // it. That byte is never set by this class, so a block that was
                                // not downloaded sends 0.
                                CsConst.bytParam1 = m.arayTargetEnable[0];
                                // The full 25-byte block is resent once per written level. It
                                // carries the other levels' bytes as they were, so those bytes are
                                // kept on the device.
                                if (CsConst.mySends.AddBufToSndList(m.arayTargetEnable, 13691, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(50);
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                        }
                    }
                }
            }
            #endregion 

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);

            #region 写入F0B7
            // Logic call section: one 16-byte write per level of sensor num1, or of every sensor
            // in restore mode.
            if (intActivePage == 0 || intActivePage == 5)
            {
                for (byte q = 0; q < mySensorInformation.Count; q++)
                {
                    if (mySensorInformation[q].ID == num1 || CsConst.isRestore)
                    {
                        for (int i = 0; i < mySensorInformation[q].myLevelInfo.Count; i++)
                        {
                            // Payload [ID, 1, LevelID] followed by the 13 logic and time bytes in
                            // the order the read stored them.
                            arayUPData = new byte[16];
                            arayUPData[0] = mySensorInformation[q].ID;
                            arayUPData[1] = 1;
                            arayUPData[2] = mySensorInformation[q].myLevelInfo[i].LevelID;
                            arayUPData[3] = mySensorInformation[q].myLevelInfo[i].bytLogicType;
                            arayUPData[4] = mySensorInformation[q].myLevelInfo[i].bytSysType;
                            arayUPData[5] = mySensorInformation[q].myLevelInfo[i].bytChooseDay;
                            arayUPData[6] = mySensorInformation[q].myLevelInfo[i].bytY1;
                            arayUPData[7] = mySensorInformation[q].myLevelInfo[i].bytM1;
                            arayUPData[8] = mySensorInformation[q].myLevelInfo[i].bytD1;
                            arayUPData[9] = mySensorInformation[q].myLevelInfo[i].bytH1;
                            arayUPData[10] = mySensorInformation[q].myLevelInfo[i].bytF1;
                            arayUPData[11] = mySensorInformation[q].myLevelInfo[i].bytY2;
                            arayUPData[12] = mySensorInformation[q].myLevelInfo[i].bytM2;
                            arayUPData[13] = mySensorInformation[q].myLevelInfo[i].bytD2;
                            arayUPData[14] = mySensorInformation[q].myLevelInfo[i].bytH2;
                            arayUPData[15] = mySensorInformation[q].myLevelInfo[i].bytF2;
                            CsConst.IsCheckParam3 = true;
                            CsConst.bytParam1 = arayUPData[0];
                            CsConst.bytParam2 = arayUPData[1];
                            CsConst.bytParam3 = arayUPData[2];
                            if (CsConst.mySends.AddBufToSndList(arayUPData, 13665, bytSubnet, bytId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                CsConst.IsCheckParam3 = false;
                                return false;
                            }
                            CsConst.IsCheckParam3 = false;
                        }
                    }
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30 + q);
                }
            }
            #endregion

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);

            #region 整页写入
            // Page 253 sends only the two 40-byte logic tables, with the same flag handling as
            // page 3, and skips the targets and enable blocks.
            if (intActivePage == 253)
            {
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(arayLogicEnable, 13683, bytSubnet, bytId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(arayLogicID, 13687, bytSubnet, bytId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            #endregion

            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);

            // True only when every send in the chosen sections succeeded.
            return true;
        }
        #endregion

        /// <summary>
        /// Leaves every list null. ReadDefaultInfo or the download creates them, and the upload
        /// expects them to be filled already.
        /// </summary>
        public HaiKeSensor()
        {
        }
    }
}
