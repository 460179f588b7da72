/*
 * Reads a device's settings into this object's fields and writes them back, one command frame at a
 * time through CsConst.mySends.AddBufToSndList. The settings are sensor enables and parameters,
 * rain parameters, simulation values and 24 logic blocks, each with a remark, conditions, two UV
 * switches and 20 true and 20 false targets. DownloadSensorInfosToDevice sends read commands and
 * copies each reply out of CsConst.myReceiveTmp.myRevBuf. UploadSensorInfosToDevice packs the same
 * fields into write frames at matching offsets. ReadDefaultInfo runs a full read under the backup
 * flag and passes the object to the backup buffer. Each successful send is followed by a 20 pause,
 * a false result from most sends ends the method with false, and progress goes to
 * CsConst.calculationWorker when it is busy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The public fields are filled by DownloadSensorInfosToDevice and read by
    /// UploadSensorInfosToDevice; the fixed arrays are larger than the parts that are sent, so
    /// their trailing bytes stay zero.
    /// </summary>
    [Serializable]
    public class MSW : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// ReadDefaultInfo matches this against intOFFlineDeviceIndex in CsConst.myOFFlineData to
        /// find the device type.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Both transfer methods expect the form "subnet-device\remark", for example "1-20\Hall";
        /// the read rewrites it with the remark the device returns.
        /// </summary>
        public string Devname;
        /// <summary>
        /// Only bytes 0 to 7 are read (0x161C) and written (0x161E).
        /// </summary>
        public byte[] EnableSensors = new byte[15];
        /// <summary>
        /// Bytes 0 to 2 are read and written with 0x1600/0x1602, and bytes 3 to 4 with
        /// 0x3600/0x3602.
        /// </summary>
        public byte[] ParamSensors = new byte[15];
        /// <summary>
        /// Filled from the 0x1620 reply (6 bytes) on pages 0 and 3; the upload does not send it.
        /// </summary>
        public byte[] SimulateEnable = new byte[15];
        /// <summary>
        /// Filled from the 0x1620 reply (9 bytes, starting at reply byte 32); the upload does not
        /// send it.
        /// </summary>
        public byte[] ParamSimulate = new byte[15];
        /// <summary>
        /// Travels as the last byte after the per-block recovery bytes in the 0x1631 reply and the
        /// 0x1633 write.
        /// </summary>
        public byte bytDelay;
        /// <summary>
        /// The read builds 24 entries; the upload numbers the entries from 1 by their position in
        /// the list, not by their ID.
        /// </summary>
        public List<Logic> logic;
        /// <summary>
        /// The read stores 13 bytes from 0x165C, and the upload sends the first 11 with 0x165E.
        /// </summary>
        public byte[] arayRainParam = new byte[20];
        /// <summary>
        /// One of the two switches tied to a logic block: UvNum and UVCondition travel in the
        /// condition frame, while the remark, AutoOff and OffTime are read with 0x160A and written
        /// with 0x160C.
        /// </summary>
        public class UVSet
        {
            public byte UvNum;
            public string UvRemark;
            public byte UVCondition;
            public bool AutoOff;
            /// <summary>
            /// Sent as a high and a low byte; on read, any value above 3600 becomes 1.
            /// </summary>
            public int OffTime;
            public byte state;
        }
        /// <summary>
        /// One logic block; its condition frame is 0x160E on read and 0x1610 on write, and its
        /// targets live in table ID (true) and ID + 24 (false).
        /// </summary>
        public class Logic
        {
            /// <summary>
            /// The read sets this to the block number 1 to 24, and the upload compares it with num1
            /// to pick the single block whose conditions are written.
            /// </summary>
            public byte ID;
            public string Remarklogic;
            /// <summary>
            /// One byte per block in the 0x1618 reply and the 0x161A write.
            /// </summary>
            public byte Enabled;
            public byte bytRelation;
            /// <summary>
            /// Only indexes 0 to 7 are used, as bits 0 to 7 of the 16-bit enable word in the
            /// condition frame.
            /// </summary>
            public byte[] EnableSensors = new byte[15];
            /// <summary>
            /// Indexes 0 to 18 map to frame bytes 8 to 26, 19 and 20 map to bytes 31 and 32, and 21
            /// to 24 map to bytes 34 to 37. Each reply offset is the frame byte plus 26.
            /// </summary>
            public byte[] Paramters = new byte[30];
            public UVSet UV1;
            public UVSet UV2;
            /// <summary>
            /// True targets, table number equal to the block number; the read fetches entries 1 to
            /// 20.
            /// </summary>
            public List<UVCMD.ControlTargets> SetUp;
            /// <summary>
            /// False targets, table number equal to the block number plus 24.
            /// </summary>
            public List<UVCMD.ControlTargets> NoSetUp;
            /// <summary>
            /// Sent high byte first; on read, values above 36000 are set to 0.
            /// </summary>
            public int DelayTimeT;
            public int DelayTimeF;
            public byte Recovery;//延时恢复控制0不恢复1恢复
            /// <summary>
            /// The upload sends the remark when this is set or when restoring, then clears it; the
            /// read sets it to false.
            /// </summary>
            public bool isSaveRemark;//是否修改了备注.
        }
        /// <summary>
        /// The read sets index 0 after the sensor pages, index 1 after the logic blocks and index 2
        /// after the simulation page.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>
        /// Only acts when CsConst.MyEditMode is 0. If an offline entry matches DIndex, it runs a
        /// full read under the backup flag and hands the object to
        /// RENVETOSysPF.AddBackupsBufferToPublicDevices. After that, each block's SetUp and NoSetUp
        /// are replaced with new empty lists.
        /// </summary>
        public void  ReadDefaultInfo()
        {
            // This gives the final loop a list to walk when no device type is found and no read
            // runs.
            if (logic == null) logic = new List<Logic>();
            if (CsConst.MyEditMode == 0)
            {
                // 0 means no offline entry matched; when several match, the first one wins.
                int DType = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        DType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (DType != 0)
                {
                    // The flag makes the read also fetch the conditions, UV switches and targets
                    // of each block; it is not reset here.
                    CsConst.isBackUp = true;
                    // Page 0 reads every group; num1 and num2 are unused by the read.
                    DownloadSensorInfosToDevice(Devname, DType, 0, 0, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, DType);
                }
                // This runs after the backup call, so the buffer has already received the lists
                // that were read.
                for (int i = 0; i < logic.Count; i++)
                {
                    logic[i].SetUp = new List<UVCMD.ControlTargets>();
                    logic[i].NoSetUp = new List<UVCMD.ControlTargets>();
                }
            }
        }

        /// <summary>
        /// 下载所有参数 
        /// </summary>
        /// <param name="DevName"></param>
        /// <returns></returns>
        public bool UploadSensorInfosToDevice(string DevName, int devicetype, int intActivePage, int num1, int num2)
        {
            // Splits the name, renames the device when restoring, then sends the sensor frames for
            // pages 0 and 1 and the logic frames for pages 0 and 2. Other page values send nothing
            // beyond a rename and return true. Any failed send, except the UV frames, returns
            // false at once, leaving earlier frames already written.
            string DevName1 = DevName;
            // A name without '\' makes the [1] index throw IndexOutOfRangeException.
            string DevAlisaName = DevName1.Split('\\')[1].Trim();
            DevName = DevName1.Split('\\')[0].Trim();
            // "1-20" gives subnet 1 and device 20; a part above 255 makes byte.Parse throw
            // OverflowException.
            byte subnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte deviceID = byte.Parse(DevName.Split('-')[1].ToString());
            // When restoring, the remark is written first, and a failure stops the upload before
            // any frame is sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(subnetID, deviceID, DevAlisaName, devicetype))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            // Every progress report checks for a running, busy worker, since the upload can run
            // without one.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
            byte[] arrys = null;
            if (intActivePage == 0 || intActivePage == 1)
            {
                {
                    // A 12-byte frame carries the 8 enable bytes, followed by 4 zero bytes.
                    arrys = new byte[12];
                    Array.Copy(EnableSensors, 0, arrys, 0, 8);
                    if (CsConst.mySends.AddBufToSndList(arrys, 0x161E, subnetID, deviceID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
                    // A 14-byte frame carries ParamSensors 0 to 2, with the remaining bytes zero.
                    arrys = new byte[14];
                    Array.Copy(ParamSensors, 0, arrys, 0, 3);
                    if (CsConst.mySends.AddBufToSndList(arrys, 0x1602, subnetID, deviceID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    // ParamSensors 3 and 4 have their own 2-byte frame, matching the separate
                    // 0x3600 read.
                    arrys = new byte[2];
                    Array.Copy(ParamSensors, 3, arrys, 0, 2);
                    if (CsConst.mySends.AddBufToSndList(arrys, 0x3602, subnetID, deviceID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(4);
                    // Only 11 of the 13 bytes that the read stores are sent back.
                    arrys = new byte[11];
                    Array.Copy(arayRainParam, 0, arrys, 0, 11);
                    if (CsConst.mySends.AddBufToSndList(arrys, 0x165E, subnetID, deviceID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
            if (intActivePage == 0 || intActivePage == 2)
            {
                // Offset added to the block number to address the false-target table, for example
                // block 3 uses table 27.
                int channelenable = 24;
                // With a null or empty list, no logic frame is sent and the method still returns
                // true.
                if (logic != null && logic.Count != 0)
                {
                    // One Enabled byte per list entry, so the frame length equals logic.Count.
                    arrys = new byte[logic.Count];
                    for (byte i = 0; i < logic.Count; i++)
                    {
                        arrys[i] = logic[i].Enabled;
                    }
                    if (CsConst.mySends.AddBufToSndList(arrys, 0x161A, subnetID, deviceID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                        // The recovery bytes come first and bytDelay goes last: with 24 blocks the
                        // frame has 25 bytes and bytDelay sits at index 24, mirroring reply byte
                        // 50 in the read.
                        arrys = new byte[logic.Count + 1];
                        arrys[arrys.Length - 1] = bytDelay;
                        for (byte i = 0; i < logic.Count; i++)
                        {
                            arrys[i] = logic[i].Recovery;
                        }
                        // The eighth argument depends on whether devicetype is in
                        // CsConst.minAllWirelessDeviceType, the same test the 0x1631 read uses.
                        if (CsConst.mySends.AddBufToSndList(arrys, 0x1633, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(devicetype), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
                        }
                        else
                        {
                            return false;
                        }
                        // Block number sent in every per-block frame, counted from 1 by list
                        // position.
                        byte j = 1;
                        foreach (MSW.Logic item in logic)
                        {
                            if (CsConst.isRestore || item.isSaveRemark)
                            {
                                // The 21-byte remark frame holds the block number and then 20
                                // remark bytes; a longer remark is cut to 20 bytes, and a shorter
                                // one leaves the rest zero.
                                arrys = new byte[21];
                                arrys[0] = j;
                                string logicName = item.Remarklogic;
                                byte[] arrremarklogic = HDLUDP.StringToByte(logicName);
                                if (arrremarklogic.Length <= 20)
                                {
                                    Array.Copy(arrremarklogic, 0, arrys, 1, arrremarklogic.Length);
                                }
                                else
                                {
                                    Array.Copy(arrremarklogic, 0, arrys, 1, 20);
                                }
                                // IsCheckParam1 and bytParam1 hold the block number only around
                                // this send; they are cleared on both the success path and the
                                // failure path.
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = arrys[0];
                                if (CsConst.mySends.AddBufToSndList(arrys, 0x1608, subnetID, deviceID, false, true, true, false, DevicestrIP))
                                {
                                    item.isSaveRemark = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                            // Outside a restore, only the block whose ID equals num1 gets its
                            // condition frame, and no targets are written.
                            if (item.ID == num1 || CsConst.isRestore)
                            {
                                {
                                    // The 38-byte condition frame holds the block number,
                                    // bytRelation, the enable word, the true and false delays, the
                                    // parameters and the UV numbers and conditions; byte 33 stays
                                    // zero.
                                    arrys = new byte[38];
                                    arrys[0] = j;
                                    arrys[1] = item.bytRelation;
                                    int enablebit = 0;
                                    // Packs EnableSensors[0..7] into the low byte, for example
                                    // 1,0,1,0,0,0,0,0 gives 5, sent as bytes 0 and 5.
                                    for (byte i = 0; i <= 7; i++)
                                        enablebit = enablebit | item.EnableSensors[i] << i;
                                    arrys[2] = Convert.ToByte(enablebit / 256);
                                    arrys[3] = Convert.ToByte(enablebit % 256);
                                    // Delays are sent high byte first, for example 300 becomes 1
                                    // and 44; Convert.ToByte throws OverflowException for values
                                    // above 65535.
                                    arrys[4] = Convert.ToByte(item.DelayTimeT / 256);
                                    arrys[5] = Convert.ToByte(item.DelayTimeT % 256);
                                    arrys[6] = Convert.ToByte(item.DelayTimeF / 256);
                                    arrys[7] = Convert.ToByte(item.DelayTimeF % 256);
                                    // Paramters 0 to 18 go to frame bytes 8 to 26, the region the
                                    // read fills them from.
                                    Array.Copy(item.Paramters, 0, arrys, 8, 19);
                                    // When UV1 is null, bytes 27 and 28 default to 201 and 202;
                                    // when UV2 is null, bytes 29 and 30 stay zero.
                                    arrys[27] = 201;
                                    arrys[28] = 202;
                                    if (item.UV1 != null)
                                    {
                                        arrys[27] = item.UV1.UvNum;
                                        arrys[28] = item.UV1.UVCondition;
                                    }
                                    if (item.UV2 != null)
                                    {
                                        arrys[29] = item.UV2.UvNum;
                                        arrys[30] = item.UV2.UVCondition;
                                    }
                                    // Paramters 19 and 20 go to bytes 31 and 32, and 21 to 24 go
                                    // to bytes 34 to 37, the same positions the read takes them
                                    // from.
                                    arrys[31] = item.Paramters[19];
                                    arrys[32] = item.Paramters[20];
                                    Array.Copy(item.Paramters, 21, arrys, 34, 4);
                                    if (CsConst.mySends.AddBufToSndList(arrys, 0x1610, subnetID, deviceID, false, true, true, false, DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        // A switch that is null is skipped here, as the
                                        // condition frame above allows for null.
                                        if (CsConst.isRestore)
                                        {
                                            // The 24-byte switch frame holds the UV number, 20
                                            // remark bytes, the AutoOff flag (1 or 0) and OffTime
                                            // high then low; an OffTime of 90 gives 0 and 90.
                                            byte[] arrb = new byte[24];
                                            if (item.UV1 != null)
                                            {
                                            arrb[0] = Convert.ToByte(item.UV1.UvNum);
                                            byte[] arrb1 = HDLUDP.StringToByte(item.UV1.UvRemark);
                                            if (arrb1.Length <= 20)
                                            {
                                                Array.Copy(arrb1, 0, arrb, 1, arrb1.Length);
                                            }
                                            else
                                            {
                                                Array.Copy(arrb1, 0, arrb, 1, 20);
                                            }
                                            if (item.UV1.AutoOff)
                                            {
                                                arrb[21] = 1;
                                            }
                                            int num = Convert.ToInt32(item.UV1.OffTime);
                                            arrb[22] = Convert.ToByte(num / 256);
                                            arrb[23] = Convert.ToByte(num % 256);
                                            // Unlike the other sends, a false result here does not
                                            // end the upload; the sixth argument is false, as in
                                            // the 0x160A read.
                                            if (CsConst.mySends.AddBufToSndList(arrb, 0x160C, subnetID, deviceID, false, false, true, false, DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            }
                                            if (item.UV2 != null)
                                            {
                                            arrb = new byte[24];
                                            arrb[0] = Convert.ToByte(item.UV2.UvNum);
                                            byte[] arrb1 = HDLUDP.StringToByte(item.UV2.UvRemark);
                                            if (arrb1.Length <= 20)
                                            {
                                                Array.Copy(arrb1, 0, arrb, 1, arrb1.Length);
                                            }
                                            else
                                            {
                                                Array.Copy(arrb1, 0, arrb, 1, 20);
                                            }
                                            if (item.UV2.AutoOff)
                                            {
                                                arrb[21] = 1;
                                            }
                                            int num = Convert.ToInt32(item.UV2.OffTime);
                                            arrb[22] = Convert.ToByte(num / 256);
                                            arrb[23] = Convert.ToByte(num % 256);
                                            if (CsConst.mySends.AddBufToSndList(arrb, 0x160C, subnetID, deviceID, false, false, true, false, DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                // True and false targets are written only during a restore, each
                                // as a 9-byte 0xE002 frame.
                                if (CsConst.isRestore)
                                {
                                    if (item.SetUp != null && item.SetUp.Count != 0)
                                    {
                                        foreach (UVCMD.ControlTargets K in item.SetUp)
                                        {
                                            UVCMD.ControlTargets Ct = K;
                                            // The frame holds the table (here the block number),
                                            // the target ID, type, subnet, device and parameters 1
                                            // to 4.
                                            arrys = new byte[9];
                                            arrys[0] = j;
                                            arrys[1] = Ct.ID;
                                            arrys[2] = Ct.Type;
                                            arrys[3] = Ct.SubnetID;
                                            arrys[4] = Ct.DeviceID;
                                            arrys[5] = Ct.Param1;
                                            arrys[6] = Ct.Param2;
                                            arrys[7] = Ct.Param3;
                                            arrys[8] = Ct.Param4;
                                            if (CsConst.mySends.AddBufToSndList(arrys, 0xE002, subnetID, deviceID, false, true, true, false, DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                    if (item.NoSetUp != null && item.NoSetUp.Count != 0)
                                    {
                                        foreach (UVCMD.ControlTargets K in item.NoSetUp)
                                        {
                                            UVCMD.ControlTargets Ct = K;
                                            arrys = new byte[9];
                                            // The false table is the block number plus 24, for
                                            // example block 1 uses table 25.
                                            arrys[0] = Convert.ToByte(j + channelenable);
                                            arrys[1] = Ct.ID;
                                            arrys[2] = Ct.Type;
                                            arrys[3] = Ct.SubnetID;
                                            arrys[4] = Ct.DeviceID;
                                            arrys[5] = Ct.Param1;
                                            arrys[6] = Ct.Param2;
                                            arrys[7] = Ct.Param3;
                                            arrys[8] = Ct.Param4;
                                            if (CsConst.mySends.AddBufToSndList(arrys, 0xE002, subnetID, deviceID, false, true, true, false, DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            // Progress runs from 31 to 54 across 24 blocks.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30 + j);
                            j++;
                        }

                    }
                    else
                    {
                        return false;
                    }
                }
            }
           
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 读取所有参数 
        /// </summary>
        /// <param name="DevName"></param>
        /// <returns></returns>
        public bool DownloadSensorInfosToDevice(string DevName,int wdDeviceType, int intActivePage, int num1, int num2)
        {
            // Reads the device remark first, then the groups that intActivePage selects: enables
            // for pages 0 to 2, sensor and rain parameters for pages 0 and 1, logic blocks for
            // pages 0 and 2, and simulation values for pages 0 and 3. Replies are taken from
            // CsConst.myReceiveTmp.myRevBuf right after each successful send, with data starting
            // at byte 26. The conditions, UV switches and targets of each block are read only
            // while CsConst.isBackUp is set.
            string DevName1 = DevName;
            string DevAlisaName = DevName1.Split('\\')[1].Trim();
            DevName = DevName1.Split('\\')[0].Trim();
            byte subnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte deviceID = byte.Parse(DevName.Split('-')[1].ToString());
            byte[] arrys = null;
            {
                // Command 14 is sent with no payload; the remark is taken from reply bytes 25 to
                // 44 and stored back into Devname as "subnet-device\remark".
                if (CsConst.mySends.AddBufToSndList(arrys, 14, subnetID, deviceID, false, true, true, false, DevicestrIP))
                {
                    byte[] arrText = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        arrText[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    Devname = subnetID +"-"+ deviceID + "\\" + HDLPF.Byte2String(arrText);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            if (intActivePage == 0 || intActivePage == 1 || intActivePage == 2)
            {
                // The enable bytes are reset so that bytes 8 to 14 are zero after the 8-byte copy.
                EnableSensors = new byte[15];
                {
                    if (intActivePage == 0 || intActivePage == 1 || intActivePage == 2)
                    {
                        arrys = null;
                        if (CsConst.mySends.AddBufToSndList(arrys, 0x161C, subnetID, deviceID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, EnableSensors, 0, 8);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                    }
                    if (intActivePage == 0 || intActivePage == 1)
                    {
                        // These are reset before copying so that stale bytes beyond the ones read
                        // do not survive.
                        ParamSensors = new byte[15];
                        arayRainParam = new byte[20];
                        if (CsConst.mySends.AddBufToSndList(arrys, 0x1600, subnetID, deviceID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, ParamSensors, 0, 3);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
                        if (CsConst.mySends.AddBufToSndList(arrys, 0x3600, subnetID, deviceID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, ParamSensors, 3, 2);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(4);
                        // Rain parameters are taken from reply bytes 26 to 38.
                        if (CsConst.mySends.AddBufToSndList(arrys, 0x165C, subnetID, deviceID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayRainParam, 0, 13);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Set only when every send in this group succeeded, since each failure returns
                // first.
                MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
            if (intActivePage == 0 || intActivePage == 2)
            {
                // There are 24 blocks with 20 targets per table; the false tables start after the
                // first 24.
                byte channelenable = 24;
                byte Channelnum = 20;
                if (CsConst.mySends.AddBufToSndList(arrys, 0x1618, subnetID, deviceID, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                    // Each read starts a new list of the 24 blocks.
                    logic = new List<Logic>();
                    // Reply bytes 26 to 49 give the Enabled byte of blocks 1 to 24.
                    byte[] arang0 = new byte[channelenable];
                    byte[] arrDelay = new byte[channelenable];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arang0, 0, channelenable);
                    if (CsConst.mySends.AddBufToSndList(arrys, 0x1631, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arrDelay, 0, arrDelay.Length);
                        // Index 50 is the byte after the 24 recovery bytes that start at 26.
                        bytDelay = CsConst.myReceiveTmp.myRevBuf[25 + channelenable + 1];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    // Block numbers run from 1 to 24, and each block's ID is its number.
                    for (byte i = 1; i <= channelenable; i++)
                    {
                        MSW.Logic Lg = new MSW.Logic();
                        Lg.ID = i;
                        Lg.Recovery = arrDelay[i - 1];
                        Lg.Enabled = arang0[i - 1];
                        // Empty switches are set up so that each block has both switches even when
                        // no backup read fills them.
                        Lg.UV1 = new MSW.UVSet();
                        Lg.UV2 = new MSW.UVSet();
                        arrys = new byte[1];
                        arrys[0] = Convert.ToByte(i);
                        // The block number is placed in bytParam1 while the remark read is in
                        // flight, and it is cleared on both paths afterward.
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = arrys[0];
                        if (CsConst.mySends.AddBufToSndList(arrys, 0x1606, subnetID, deviceID, false, true, true, false, DevicestrIP))
                        {
                            byte[] arrRemark = new byte[20];
                            for (int j = 0; j < 20; j++)
                            {
                                // The block remark is taken from reply bytes 27 to 46.
                                arrRemark[j] = CsConst.myReceiveTmp.myRevBuf[27 + j];
                            }
                            Lg.Remarklogic = HDLPF.Byte2String(arrRemark);
                            HDLUDP.TimeBetwnNext(20);
                            Lg.isSaveRemark = false;
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        CsConst.IsCheckParam1 = false;
                        // Without the backup flag, the block keeps only its number, Enabled,
                        // Recovery and remark.
                        if (CsConst.isBackUp)
                        {
                            if (CsConst.mySends.AddBufToSndList(arrys, 0x160E, subnetID, deviceID, false, true, true, false, DevicestrIP))
                            {
                                Lg.bytRelation = CsConst.myReceiveTmp.myRevBuf[27];
                                Lg.EnableSensors = new byte[15];
                                Lg.Paramters = new byte[30];
                                // The enable word is built high byte first; a word above 4095 is
                                // treated as 0, and only bits 0 to 7 become 0/1 sensor flags. For
                                // example, bytes 0 and 5 give sensors 0 and 2.
                                int enablebit = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                                if (enablebit > 4095) enablebit = 0;
                                for (byte k = 0; k <= 7; k++)
                                {
                                    Lg.EnableSensors[k] = Convert.ToByte((enablebit & (1 << k)) == (1 << k));
                                }
                                // A delay above 36000 is stored as 0.
                                Lg.DelayTimeT = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                                Lg.DelayTimeF = CsConst.myReceiveTmp.myRevBuf[32] * 256 + CsConst.myReceiveTmp.myRevBuf[33];
                                if (Lg.DelayTimeT > 36000) Lg.DelayTimeT = 0;
                                if (Lg.DelayTimeF > 36000) Lg.DelayTimeF = 0;
                                // Reply bytes 34 to 52 go into Paramters 0 to 18, the reverse of
                                // frame bytes 8 to 26 in the upload.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 34, Lg.Paramters, 0, 19);
                                Lg.UV1 = new UVSet();
                                // The raw byte is passed through HDLPF.IsNumStringMode with the
                                // bounds 201 and 248 before being stored as the switch number.
                                Lg.UV1.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[53].ToString(), 201, 248));
                                Lg.UV1.UVCondition = CsConst.myReceiveTmp.myRevBuf[54];
                                Lg.UV2 = new UVSet();
                                Lg.UV2.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[55].ToString(), 201, 248));
                                // Equal numbers are split so that the two switches differ, for
                                // example 201 and 201 become 201 and 202.
                                if (Lg.UV2.UvNum == Lg.UV1.UvNum) Lg.UV2.UvNum = Convert.ToByte(Lg.UV1.UvNum + 1);
                                Lg.UV2.UVCondition = CsConst.myReceiveTmp.myRevBuf[56];
                                Lg.Paramters[19] = CsConst.myReceiveTmp.myRevBuf[57];
                                Lg.Paramters[20] = CsConst.myReceiveTmp.myRevBuf[58];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 60, Lg.Paramters, 21, 4);
                                HDLUDP.TimeBetwnNext(20);
                                if (CsConst.isBackUp)
                                {
                                    if (CsConst.isBackUp)
                                    {
                                        arrys = new byte[1];
                                        arrys[0] = Lg.UV1.UvNum;
                                        // The request carries the switch number. The reply has the
                                        // remark at bytes 27 to 46, AutoOff at 47 and OffTime at
                                        // 48 to 49, high byte first; a value above 3600, such as
                                        // 14 and 17 giving 3601, is stored as 1.
                                        if (CsConst.mySends.AddBufToSndList(arrys, 0x160A, subnetID, deviceID, false, false, true, false, DevicestrIP))
                                        {
                                            byte[] arrRemark = new byte[20];
                                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, arrRemark, 0, arrRemark.Length);
                                            Lg.UV1.UvRemark = HDLPF.Byte2String(arrRemark);
                                            Lg.UV1.AutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 1;
                                            if (CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49] > 3600)
                                                Lg.UV1.OffTime = 1;
                                            else
                                                Lg.UV1.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                        arrys[0] = Lg.UV2.UvNum;
                                        if (CsConst.mySends.AddBufToSndList(arrys, 0x160A, subnetID, deviceID, false, false, true, false, DevicestrIP))
                                        {
                                            byte[] arrRemark = new byte[20];
                                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, arrRemark, 0, arrRemark.Length);
                                            Lg.UV2.UvRemark = HDLPF.Byte2String(arrRemark);
                                            Lg.UV2.AutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 1;
                                            if (CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49] > 3600)
                                                Lg.UV2.OffTime = 1;
                                            else
                                                Lg.UV2.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        if (CsConst.isBackUp)
                        {
                            // Requests [block, target 1 to 20] from the true table and builds each
                            // target from reply bytes 28 to 34, in the same way as
                            // LogicTargetOfReply.
                            Lg.SetUp = new List<UVCMD.ControlTargets>();
                            for (byte j = 0; j < Channelnum; j++)
                            {
                                arrys = new byte[2];
                                arrys[0] = i;
                                arrys[1] = (byte)(j + 1);
                                if (CsConst.mySends.AddBufToSndList(arrys, 0xE000, subnetID, deviceID, false, true, true, false, DevicestrIP))
                                {
                                    UVCMD.ControlTargets ct = new UVCMD.ControlTargets();
                                    ct.ID = Convert.ToByte(j + 1);
                                    ct.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                    ct.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                    ct.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                    ct.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                    ct.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                    ct.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                    ct.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                    Lg.SetUp.Add(ct);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        if (CsConst.isBackUp)
                        {
                            Lg.NoSetUp = new List<UVCMD.ControlTargets>();
                            for (byte j = 0; j < Channelnum; j++)
                            {
                                arrys = new byte[2];
                                // The false table of block i is i + 24, for example block 24 uses
                                // table 48.
                                arrys[0] = Convert.ToByte(i + channelenable);
                                arrys[1] = Convert.ToByte(j + 1);
                                if (CsConst.mySends.AddBufToSndList(arrys, 0xE000, subnetID, deviceID, false, true, true, false, DevicestrIP))
                                {
                                    UVCMD.ControlTargets ct = new UVCMD.ControlTargets();
                                    ct.ID = Convert.ToByte(j + 1);
                                    ct.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                    ct.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                    ct.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                    ct.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                    ct.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                    ct.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                    ct.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                    Lg.NoSetUp.Add(ct);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        // A block is added only after all of its reads succeed; a failure returns
                        // with the list holding only the earlier blocks.
                        logic.Add(Lg);
                        // Integer division spreads the blocks over 10 to 20: block 12 reports 15
                        // and block 24 reports 20.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 + i * 10 / 24);
                    }

                }
                else
                {
                    return false;
                }
                // Set only after all 24 blocks were read without a failure.
                MyRead2UpFlags[1] = true;
            }
            {
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
                // The simulation values are read only for page 0 or 3.
                if (intActivePage == 0 || intActivePage == 3)
                {
                    if (CsConst.mySends.AddBufToSndList(arrys, 0x1620, subnetID, deviceID, false, true, true, false, DevicestrIP))
                    {
                        SimulateEnable = new byte[15];
                        // Reply bytes 26 to 31 are the simulation enables, and bytes 32 to 40 are
                        // the simulation parameters.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, SimulateEnable, 0, 6);
                        ParamSimulate = new byte[15];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 32, ParamSimulate, 0, 9);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(31);
                    MyRead2UpFlags[2] = true;
                }
            }
            // Pages with nothing to read still reach here and return true.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Reads the 20 true (type 0, SetUp) or false (type 1, NoSetUp) targets of the logic block at
        /// list position bytBlock - 1 as the backup does: 0xE000 [table, target], the table being
        /// the block number, or the block number + 24 for the false targets.
        /// </summary>
        public bool ReadLogicTargets(byte subnetID, byte deviceID, byte bytBlock, int type)
        {
            // The block's list is replaced only after all 20 reads succeed, so a failure leaves
            // the old targets in place.
            List<UVCMD.ControlTargets> targets = new List<UVCMD.ControlTargets>();
            for (byte j = 1; j <= 20; j++)
            {
                // The table is bytBlock + type * 24, for example block 5 with type 1 gives table
                // 29.
                byte[] arrys = { (byte)(bytBlock + type * 24), j };
                if (!CsConst.mySends.AddBufToSndList(arrys, 0xE000, subnetID, deviceID, false, true, true, false, DevicestrIP)) return false;
                targets.Add(LogicTargetOfReply(j));
                HDLUDP.TimeBetwnNext(20);
            }
            // bytBlock must be from 1 to logic.Count, or the index throws
            // ArgumentOutOfRangeException after all the sends.
            if (type == 0) logic[bytBlock - 1].SetUp = targets;
            else logic[bytBlock - 1].NoSetUp = targets;
            return true;
        }

        /// <summary>The target numbered id of a logic target read's reply (0xE000): type, subnet, device, parameters from byte 28.</summary>
        private static UVCMD.ControlTargets LogicTargetOfReply(byte id)
        {
            // Reads whatever reply is currently in CsConst.myReceiveTmp, so it must be called
            // right after a successful 0xE000 send and before the next send.
            UVCMD.ControlTargets ct = new UVCMD.ControlTargets();
            ct.ID = id;
            ct.Type = CsConst.myReceiveTmp.myRevBuf[28];
            ct.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
            ct.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
            ct.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
            ct.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
            ct.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
            ct.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
            return ct;
        }

        /// <summary>
        /// Writes the true (type 0) or false (type 1) targets of the logic block at list position
        /// bytBlock - 1 as the restore does: 0xE002 [table, ID, type, subnet, device, parameters 1-4].
        /// </summary>
        public bool SaveLogicTargets(byte subnetID, byte deviceID, byte bytBlock, int type)
        {
            // bytBlock must be from 1 to logic.Count, or the index throws
            // ArgumentOutOfRangeException.
            List<UVCMD.ControlTargets> targets = type == 0 ? logic[bytBlock - 1].SetUp : logic[bytBlock - 1].NoSetUp;
            // A null list sends nothing and counts as success, and an empty list does the same.
            if (targets == null) return true;
            foreach (UVCMD.ControlTargets Ct in targets)
            {
                // For example, block 2 with type 0 writes to table 2, and with type 1 to table 26;
                // a failed send returns false with earlier targets already written.
                byte[] arrys = { (byte)(bytBlock + type * 24), Ct.ID, Ct.Type, Ct.SubnetID, Ct.DeviceID, Ct.Param1, Ct.Param2, Ct.Param3, Ct.Param4 };
                if (!CsConst.mySends.AddBufToSndList(arrys, 0xE002, subnetID, deviceID, false, true, true, false, DevicestrIP)) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }
    }
}
