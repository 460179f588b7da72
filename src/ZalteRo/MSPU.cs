/*
 * Keeps one device's settings in memory and moves them over the network. DownloadMSPUInfoToDevice
 * reads them into the fields and the nested Logic and UVSet objects, and UploadMSPUInfoToDevice
 * writes them back. Both methods split a name such as "1-20\remark" into a subnet and a device
 * address. They then send a fixed sequence of frames through CsConst.mySends.AddBufToSndList, page
 * by page, where page 0 means every page, and a false return ends the method at once. Each reply
 * is taken from the shared CsConst.myReceiveTmp.myRevBuf right after its send, so each reply must
 * be read before the next send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
namespace ZalteRo
{
    /// <summary>
    /// Holds one device's settings between a download and an upload. The arrays are larger than the
    /// indexes the transfers touch: for example, only ONLEDs[0..1] and EnableSensors[0..7] are sent
    /// or read, and the other entries stay zero.
    /// </summary>
    [Serializable]
    public class MSPU : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// ReadDefaultInfo matches this against intOFFlineDeviceIndex in CsConst.myOFFlineData to
        /// find the device type.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Must have the form "subnet-device\remark", for example "1-20\Lobby". A successful
        /// download rebuilds it in that same form from the remark the device reports.
        /// </summary>
        public string Devname;
        /// <summary>
        /// Only entries 0 and 1 are exchanged. A download replaces the whole array with a fresh
        /// five-byte one.
        /// </summary>
        public byte[] ONLEDs = new byte[5];
        /// <summary>
        /// Entries 0 to 7 are placed at fixed, non-sequential positions of a 12-byte frame. The
        /// same positions are used in both directions; see the upload layout.
        /// </summary>
        public byte[] EnableSensors = new byte[15];
        /// <summary>
        /// Entries 0 to 3 travel at frame positions 0, 1, 12 and 13. The download reads them back
        /// from the same positions.
        /// </summary>
        public byte[] ParamSensors = new byte[15];
        /// <summary>
        /// Filled only by page 4 of a download. The upload never sends this array or ParamSimulate.
        /// </summary>
        public byte[] SimulateEnable = new byte[15];
        public byte[] ParamSimulate = new byte[15];
        /// <summary>
        /// Sent as the last byte after the per-logic Recovery bytes. A download turns any value
        /// above 120 into 0.
        /// </summary>
        public byte bytDelay;

        /// <summary>
        /// One of the two numbered items a logic refers to. Its number and condition travel inside
        /// the logic's 30-byte parameter frame. Its remark, AutoOff and OffTime go in a separate
        /// 24-byte frame, and state is only ever read.
        /// </summary>
        [Serializable]
        public class UVSet
        {
            public byte UvNum;
            public string UvRemark;
            /// <summary>
            /// A download keeps only 0 or 1 here and turns larger values into 0.
            /// </summary>
            public byte UVCondition;
            public bool AutoOff;
            /// <summary>
            /// Sent and read as two big-endian bytes. A download replaces any value above 3600 with
            /// 1.
            /// </summary>
            public int OffTime;
            public byte state;
        }
        /// <summary>
        /// One logic slot, with ID 1 to 24 on a download. Its output targets are addressed on the
        /// device by ID for SetUp and by ID + 24 for NoSetUp.
        /// </summary>
        [Serializable]
        public class Logic
        {
            public byte ID;
            public string Remarklogic;
            /// <summary>
            /// Only the value 1 makes a download read this logic's details. On a restore, it also
            /// makes the upload send them.
            /// </summary>
            public byte Enabled;
            /// <summary>
            /// A download keeps 0 or 1 and turns larger values into 0.
            /// </summary>
            public byte bytRelation;
            public UVSet UV1;
            public UVSet UV2;
            /// <summary>
            /// Each entry holds 0 or 1 and becomes one bit of a 16-bit mask in the parameter frame.
            /// A value above 1 would set more bits than its own.
            /// </summary>
            public byte[] EnableSensors = new byte[15];
            /// <summary>
            /// Indexes 0 to 10 are used. Entries 0 to 8 are never read from a reply; a download
            /// passes them through RENVETOSysPF.SetLogicParam instead.
            /// </summary>
            public byte[] Paramters = new byte[20];
            /// <summary>
            /// Holds up to 20 targets read per list. A download stops a list at the first target
            /// that RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor rejects.
            /// </summary>
            public List<UVCMD.ControlTargets> SetUp;
            public List<UVCMD.ControlTargets> NoSetUp;
            /// <summary>
            /// Both delays are sent as big-endian byte pairs. A download turns any value above 3600
            /// into 0.
            /// </summary>
            public int DelayTimeT;
            public int DelayTimeF;
            /// <summary>
            /// A download keeps 0 to 3 and turns larger values into 0.
            /// </summary>
            public byte Recovery;
            /// <summary>
            /// When true, the upload writes this logic's remark even outside a restore, then clears
            /// the flag once that write succeeds.
            /// </summary>
            public bool isSaveRemark;
        }
        /// <summary>
        /// A download rebuilds this list with exactly two entries, for IDs 3 and 4.
        /// </summary>
        public List<UVCMD.SecurityInfo> fireset;
        public List<Logic> logic;
        /// <summary>
        /// Fills in missing lists. In edit mode 0, it also pulls every page from the device and
        /// registers the result as a backup.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (this.logic == null) this.logic = new List<Logic>();
            if (this.fireset == null) this.fireset = new List<UVCMD.SecurityInfo>();
            // In any other edit mode, only the null checks above run.
            if (CsConst.MyEditMode == 0)
            {
                // A TYPE of 0 means no offline entry matched DIndex; the first match found wins.
                int TYPE = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; ++i)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == this.DIndex)
                    {
                        TYPE = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (TYPE != 0)
                {
                    // Setting isBackUp first makes the download also read each enabled logic's
                    // relation, parameters, UV items and output targets, not just its remark.
                    CsConst.isBackUp = true;
                    // Page 0 requests every page. This call can overwrite Devname with the remark
                    // the device reports.
                    DownloadMSPUInfoToDevice(TYPE, Devname, 0);
                    // Devname is evaluated after the download, so it carries the rebuilt name when
                    // the device answered the first request.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, TYPE);
                }
                // Runs whether or not TYPE was found, and after the download. Every logic ends up
                // with new, empty SetUp and NoSetUp lists.
                for (int i = 0; i < logic.Count; ++i)
                {
                    this.logic[i].SetUp = new List<UVCMD.ControlTargets>();
                    this.logic[i].NoSetUp = new List<UVCMD.ControlTargets>();
                }
            }
        }
        /// <summary>
        /// A download sets index 0 after page 1, index 1 after page 2, index 2 after page 3 and
        /// index 3 after page 4. It never sets the other entries.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// Writes the selected page to the device: 0 means all pages, 1 the basic settings, 2 the
        /// logics and 3 the security entries. On a restore, every enabled logic is sent in full.
        /// Otherwise, only the logic whose ID equals num1 gets its parameter frame. The method
        /// returns at the first send that reports false.
        /// </summary>
        public void UploadMSPUInfoToDevice(int DeviceType, string DevName, int intActivePage, int num1, int num2)
        {
            // Example: "1-20\Lobby" gives strValue "Lobby", subNet 1 and device 20. Without a
            // backslash, the [1] index throws. A part that is not a number from 0 to 255 makes
            // byte.Parse throw.
            string strValue = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte subNet = byte.Parse((DevName.Split('-'))[0].ToString());
            byte device = byte.Parse((DevName.Split('-'))[1].ToString());
            // On a restore, the device's main remark is written first. If that write fails,
            // nothing else is sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(subNet, device, strValue, DeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(5);
            byte[] sendBuf = null;
            //数据按钮区
            if (intActivePage == 0 || intActivePage == 1)
            {
                // A three-byte frame: a fixed leading 2, followed by ONLEDs[0] and ONLEDs[1].
                sendBuf = new byte[3];
                sendBuf[0] = 2;
                sendBuf[1] = ONLEDs[0];
                sendBuf[2] = ONLEDs[1];
                if (CsConst.mySends.AddBufToSndList(sendBuf, 56124, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(6);

                // Frame positions 0, 1, 5, 6, 11, 8, 9 and 10 take EnableSensors 0, 1, 2, 4, 3, 5,
                // 6 and 7 in that order. Positions 2 to 4 and 7 stay zero.
                sendBuf = new byte[12];
                sendBuf[0] = EnableSensors[0];
                sendBuf[1] = EnableSensors[1];
                sendBuf[5] = EnableSensors[2];
                sendBuf[6] = EnableSensors[4];
                sendBuf[11] = EnableSensors[3];
                sendBuf[8] = EnableSensors[5];
                sendBuf[9] = EnableSensors[6];
                sendBuf[10] = EnableSensors[7];
                if (CsConst.mySends.AddBufToSndList(sendBuf, 5662, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(7);

                // Positions 6 to 10 always carry the fixed values 2, 5, 2, 2, 2, and positions 2
                // to 5 and 11 stay zero. The download does not store these positions.
                sendBuf = new byte[14];
                sendBuf[0] = ParamSensors[0];
                sendBuf[1] = ParamSensors[1];
                sendBuf[6] = 2;
                sendBuf[7] = 5;
                sendBuf[8] = 2;
                sendBuf[9] = 2;
                sendBuf[10] = 2;
                sendBuf[12] = ParamSensors[2];
                sendBuf[13] = ParamSensors[3];
                if (CsConst.mySends.AddBufToSndList(sendBuf, 5634, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(8);
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                // With a null or empty logic list, page 2 sends nothing.
                if (this.logic != null && this.logic.Count != 0)
                {
                    #region  设置 逻辑关系
                    // One Enabled byte per list position, not per ID. Because a download appends
                    // logics in ID order 1 to 24, a downloaded list puts ID n at position n - 1.
                    sendBuf = new byte[this.logic.Count];
                    for (byte i = 0; i < this.logic.Count; i++)
                    {
                        sendBuf[i] = this.logic[i].Enabled;
                    }
                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5658, subNet, device
                            , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                        #region 总延时时间
                        // With 24 logics, this frame is 25 bytes: Recovery values at 0 to 23 and
                        // bytDelay at 24. The download reads bytDelay from that same position.
                        sendBuf = new byte[this.logic.Count + 1];
                        sendBuf[sendBuf.Length - 1] = this.bytDelay;
                        for (byte i = 0; i < this.logic.Count; i++)
                        {
                            sendBuf[i] = this.logic[i].Recovery;
                        }
                        if (CsConst.mySends.AddBufToSndList(sendBuf, 5683, subNet, device
                                , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(10);
                        }
                        else
                        {
                            return;
                        }
                        #endregion
                        #region  逻辑参数
                        {
                            foreach (var item in this.logic)
                            {
                                // The remark goes out on a restore of an enabled logic, or
                                // whenever isSaveRemark asks for it.
                                if ((CsConst.isRestore && item.Enabled == 1) || item.isSaveRemark)
                                {
                                    // A 21-byte frame: the logic ID, then up to 20 remark bytes.
                                    // Longer remarks are cut to 20 bytes, and shorter ones leave
                                    // the rest zero.
                                    sendBuf = new byte[21];
                                    sendBuf[0] = item.ID;
                                    string UvRemark = item.Remarklogic;
                                    if (UvRemark == null)
                                        UvRemark = "";
                                    byte[] UvRemarkbyts = HDLUDP.StringToByte(UvRemark);
                                    if (UvRemarkbyts.Length > 20)
                                    {
                                        System.Array.Copy(UvRemarkbyts, 0, sendBuf, 1, 20);
                                    }
                                    else
                                    {
                                        System.Array.Copy(UvRemarkbyts, 0, sendBuf, 1, UvRemarkbyts.Length);
                                    }

                                    // The shared flag and value are set to this frame's ID around
                                    // the send. They are cleared on both the success and the
                                    // failure path, so later sends do not inherit them.
                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = sendBuf[0];
                                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5640, subNet, device
                                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                    {
                                        item.isSaveRemark = false;
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return;
                                    }
                                    CsConst.IsCheckParam1 = false;
                                }
                                // Outside a restore, num1 picks the one logic whose parameter
                                // frame is sent. No logic matches when num1 is not a valid ID.
                                if (item.ID == num1 || (CsConst.isRestore && item.Enabled == 1))
                                {
                                    sendBuf = new byte[30];
                                    sendBuf[0] = item.ID;
                                    sendBuf[1] = item.bytRelation;
                                    // Sensor entries 0 to 7 become bits 0, 1, 5, 11, 6, 8, 9 and
                                    // 10. Example: entries 0, 2 and 7 set gives 1 + 32 + 1024 =
                                    // 1057, so byte 2 = 4 and byte 3 = 33.
                                    int val = 0;
                                    for (int i = 0; i < 8; i++)
                                    {
                                        switch (i)
                                        {
                                            case 0:
                                                val |= item.EnableSensors[i];
                                                break;
                                            case 1:
                                                val |= (item.EnableSensors[i] << 1);
                                                break;
                                            case 2:
                                                val |= (item.EnableSensors[i] << 5);
                                                break;
                                            case 3:
                                                val |= (item.EnableSensors[i] << 11);
                                                break;
                                            case 4:
                                                val |= (item.EnableSensors[i] << 6);
                                                break;
                                            case 5:
                                                val |= (item.EnableSensors[i] << 8);
                                                break;
                                            case 6:
                                                val |= (item.EnableSensors[i] << 9);
                                                break;
                                            case 7:
                                                val |= (item.EnableSensors[i] << 10);
                                                break;
                                        }
                                    }
                                    // The mask is written high byte first. The delays below follow
                                    // the same rule, so 300 becomes 1 and 44.
                                    sendBuf[2] = Convert.ToByte(val / 256);
                                    sendBuf[3] = Convert.ToByte(val % 256);

                                    sendBuf[4] = Convert.ToByte(item.DelayTimeT / 256);
                                    sendBuf[5] = Convert.ToByte(item.DelayTimeT % 256);
                                    sendBuf[6] = Convert.ToByte(item.DelayTimeF / 256);
                                    sendBuf[7] = Convert.ToByte(item.DelayTimeF % 256);

                                    // Paramters 0 to 5 go to positions 8 to 13. Positions 14 and
                                    // 15 are always 20. Paramters 6, 8, 7, 9 and 10 go to
                                    // positions 20, 21, 29, 27 and 28. Positions 16 to 19 and 22
                                    // stay zero.
                                    Array.Copy(item.Paramters, 0, sendBuf, 8, 6);
                                    sendBuf[14] = 20;
                                    sendBuf[15] = 20;
                                    sendBuf[20] = item.Paramters[6];
                                    sendBuf[29] = item.Paramters[7];

                                    sendBuf[21] = item.Paramters[8];
                                    // A missing UV item leaves its number and condition bytes at
                                    // zero.
                                    if (item.UV1 != null)
                                    {
                                        sendBuf[23] = item.UV1.UvNum;
                                        sendBuf[24] = item.UV1.UVCondition;
                                    }
                                    if (item.UV2 != null)
                                    {
                                        sendBuf[25] = item.UV2.UvNum;
                                        sendBuf[26] = item.UV2.UVCondition;
                                    }
                                    sendBuf[27] = item.Paramters[9];
                                    sendBuf[28] = item.Paramters[10];

                                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5648, subNet, device
, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        // Only a restore sends the two 24-byte UV frames. Their
                                        // send results are not checked, so a failed UV write does
                                        // not stop the upload.
                                        if (CsConst.isRestore)
                                        {
                                            // UV frame layout: the UV number, 20 remark bytes, an
                                            // AutoOff flag (1 or 0), then OffTime as high and low
                                            // bytes.
                                            byte[] strmess1 = new byte[24];
                                            if (item.UV1 != null)
                                            {
                                            strmess1[0] = Convert.ToByte(item.UV1.UvNum);
                                            byte[] UV1Remarkbyts = HDLUDP.StringToByte(item.UV1.UvRemark);
                                            if (UV1Remarkbyts.Length > 20)
                                            {
                                                System.Array.Copy(UV1Remarkbyts, 0, strmess1, 1, 20);
                                            }
                                            else
                                            {
                                                System.Array.Copy(UV1Remarkbyts, 0, strmess1, 1, UV1Remarkbyts.Length);
                                            }
                                            if (item.UV1.AutoOff)
                                                strmess1[21] = Convert.ToByte(1);
                                            // Convert.ToByte throws OverflowException when OffTime
                                            // / 256 exceeds 255, which happens once OffTime is
                                            // above 65535.
                                            int UV1OffTime = Convert.ToInt32(item.UV1.OffTime);
                                            strmess1[22] = Convert.ToByte(UV1OffTime / 256);
                                            strmess1[23] = Convert.ToByte(UV1OffTime % 256);

                                            // Unlike the other sends, this one passes false for
                                            // the second flag and for the device-type check. It
                                            // does so whatever DeviceType is.
                                            if (CsConst.mySends.AddBufToSndList(strmess1, 5644, subNet, device
                                                    , false, false, true, false, DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            }

                                            if (item.UV2 != null)
                                            {
                                            strmess1 = new byte[24];
                                            strmess1[0] = Convert.ToByte(item.UV2.UvNum);
                                            byte[] UV2Remarkbyts = HDLUDP.StringToByte(item.UV2.UvRemark);
                                            if (UV2Remarkbyts.Length > 20)
                                            {
                                                System.Array.Copy(UV2Remarkbyts, 0, strmess1, 1, 20);
                                            }
                                            else
                                            {
                                                System.Array.Copy(UV2Remarkbyts, 0, strmess1, 1, UV2Remarkbyts.Length);
                                            }
                                            if (item.UV2.AutoOff)
                                                strmess1[21] = Convert.ToByte(1);
                                            int UV2OffTime = Convert.ToInt32(item.UV2.OffTime);
                                            strmess1[22] = Convert.ToByte(UV2OffTime / 256);
                                            strmess1[23] = Convert.ToByte(UV2OffTime % 256);
                                            if (CsConst.mySends.AddBufToSndList(strmess1, 5644, subNet, device
                                                    , false, false, true, false, DevicestrIP))
                                            {
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    #region  逻辑输出命令
                                    // Output targets are only written during a restore. Targets
                                    // with Type 255 or 3 are left out.
                                    if (CsConst.isRestore)
                                    {
                                        if (item.SetUp != null && item.SetUp.Count != 0)
                                        {
                                            foreach (UVCMD.ControlTargets uvcmd in item.SetUp)
                                            {
                                                UVCMD.ControlTargets CTs = uvcmd;
                                                if (CTs.Type != 255 && CTs.Type != 3)
                                                {
                                                    // A nine-byte frame: logic ID, target ID, Type,
                                                    // subnet, device and four parameters. The same
                                                    // request code serves both lists.
                                                    sendBuf = new byte[9];
                                                    sendBuf[0] = item.ID;
                                                    sendBuf[1] = CTs.ID;
                                                    sendBuf[2] = CTs.Type;
                                                    sendBuf[3] = CTs.SubnetID;
                                                    sendBuf[4] = CTs.DeviceID;
                                                    sendBuf[5] = CTs.Param1;
                                                    sendBuf[6] = CTs.Param2;
                                                    sendBuf[7] = CTs.Param3;
                                                    sendBuf[8] = CTs.Param4;
                                                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5652, subNet, device
                                                            , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                                    {
                                                        HDLUDP.TimeBetwnNext(20);
                                                    }
                                                    else
                                                    {
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        if (item.NoSetUp != null && item.NoSetUp.Count != 0)
                                        {
                                            foreach (UVCMD.ControlTargets uvcmd in item.NoSetUp)
                                            {
                                                UVCMD.ControlTargets CTs_2 = uvcmd;
                                                if (CTs_2.Type != 255 && CTs_2.Type != 3)
                                                {
                                                    sendBuf = new byte[9];
                                                    // NoSetUp targets are addressed as ID + 24, so logic
                                                    // 5 uses 29. This matches the addresses the download
                                                    // reads.
                                                    sendBuf[0] = Convert.ToByte(item.ID + 24);
                                                    sendBuf[1] = CTs_2.ID;
                                                    sendBuf[2] = CTs_2.Type;
                                                    sendBuf[3] = CTs_2.SubnetID;
                                                    sendBuf[4] = CTs_2.DeviceID;
                                                    sendBuf[5] = CTs_2.Param1;
                                                    sendBuf[6] = CTs_2.Param2;
                                                    sendBuf[7] = CTs_2.Param3;
                                                    sendBuf[8] = CTs_2.Param4;
                                                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5652, subNet, device
                                                            , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                                    {
                                                        HDLUDP.TimeBetwnNext(20);
                                                    }
                                                    else
                                                    {
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                }
                                // Reports 10 + ID, so logic 24 reports 34.
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(10 + item.ID);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        return;
                    }
                    #endregion

                }
            }

            if (intActivePage == 0 || intActivePage == 3)
            {
                #region 防盗信息
                // Each security entry sends two frames: ID plus a remark cut to 20 bytes, then ID,
                // terms, subnet, device and area. Bytes 5 to 8 of the second frame stay zero.
                if (this.fireset != null && this.fireset.Count != 0)
                {
                    foreach (var item in this.fireset)
                    {
                        var sv = item;
                        sendBuf = new byte[21];
                        sendBuf[0] = sv.bytSeuID;
                        sendBuf[0] = sv.bytSeuID;
                        string UvRemark = sv.strRemark;
                        if (UvRemark == null)
                            UvRemark = "";
                        byte[] UvRemarkbyts = HDLUDP.StringToByte(UvRemark);
                        if (UvRemarkbyts.Length > 20)
                        {
                            System.Array.Copy(UvRemarkbyts, 0, sendBuf, 1, 20);
                        }
                        else
                        {
                            System.Array.Copy(UvRemarkbyts, 0, sendBuf, 1, UvRemarkbyts.Length);
                        }
                        if (CsConst.mySends.AddBufToSndList(sendBuf, 5670, subNet, device
                                , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return;
                        }
                        sendBuf = new byte[9];
                        sendBuf[0] = sv.bytSeuID;
                        sendBuf[1] = sv.bytTerms;
                        sendBuf[2] = sv.bytSubID;
                        sendBuf[3] = sv.bytDevID;
                        sendBuf[4] = sv.bytArea;
                        if (CsConst.mySends.AddBufToSndList(sendBuf, 5674, subNet, device
                                , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return;
                        }

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(40);
                    }
                }
                #endregion
            }


            // Reached only when no send failed; every failure returns before this point.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);


        }

        /// <summary>
        /// Reads the selected page from the device into the fields. 0 means all pages, and 1 to 4
        /// mean basic settings, logics, security entries and simulate values. Each reply is copied
        /// out of myRevBuf right after its request. In the replies, frame position k sits at
        /// myRevBuf[26 + k]. The method returns at the first failed request, leaving fields from
        /// earlier steps already updated.
        /// </summary>
        public void DownloadMSPUInfoToDevice(int DeviceType, string DevName, int intActivePage)
        {
            string strValue = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte subNet = byte.Parse((DevName.Split('-'))[0].ToString());
            byte device = byte.Parse((DevName.Split('-'))[1].ToString());

            int MaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);

            // This empty request serves every read that needs no argument. Later steps replace
            // sendBuf with one- or two-byte requests.
            byte[] sendBuf = new byte[0];

            // The first request reads the device remark from myRevBuf[25..44] and rebuilds Devname
            // as "subnet-device\remark". If it fails, no page is read.
            if (CsConst.mySends.AddBufToSndList(sendBuf, 14, subNet, device
                    , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                byte[] remark = new byte[20];
                for (int i = 0; i < 20; i++)
                {
                    remark[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                }
                Devname = Convert.ToString(subNet) + "-" + Convert.ToString(device) + "\\" + HDLPF.Byte2String(remark);
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return;
            }


            if (intActivePage == 0 || intActivePage == 1)
            {
                if (CsConst.mySends.AddBufToSndList(sendBuf, 56126, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // New arrays are created before filling, so entries that are not read end up
                    // zero rather than keeping old values.
                    ONLEDs = new byte[5];
                    ONLEDs[0] = CsConst.myReceiveTmp.myRevBuf[27];
                    ONLEDs[1] = CsConst.myReceiveTmp.myRevBuf[28];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1, null);

                if (CsConst.mySends.AddBufToSndList(sendBuf, 5660, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Mirrors the upload layout: reply offsets 26, 27, 31, 37, 32, 34, 35 and 36
                    // are frame positions 0, 1, 5, 11, 6, 8, 9 and 10.
                    EnableSensors = new byte[15];
                    EnableSensors[0] = CsConst.myReceiveTmp.myRevBuf[26];
                    EnableSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                    EnableSensors[2] = CsConst.myReceiveTmp.myRevBuf[31];
                    EnableSensors[3] = CsConst.myReceiveTmp.myRevBuf[37];
                    EnableSensors[4] = CsConst.myReceiveTmp.myRevBuf[32];
                    EnableSensors[5] = CsConst.myReceiveTmp.myRevBuf[34];
                    EnableSensors[6] = CsConst.myReceiveTmp.myRevBuf[35];
                    EnableSensors[7] = CsConst.myReceiveTmp.myRevBuf[36];

                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2, null);

                if (CsConst.mySends.AddBufToSndList(sendBuf, 5632, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Reply offsets 26, 27, 38 and 39 are frame positions 0, 1, 12 and 13,
                    // matching what the upload sends.
                    ParamSensors = new byte[15];
                    ParamSensors[0] = CsConst.myReceiveTmp.myRevBuf[26];
                    ParamSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                    ParamSensors[2] = CsConst.myReceiveTmp.myRevBuf[38];
                    ParamSensors[3] = CsConst.myReceiveTmp.myRevBuf[39];

                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(3, null);


                MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);

            if (intActivePage == 0 || intActivePage == 2)
            {
                if (CsConst.mySends.AddBufToSndList(sendBuf, 5656, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    if (this.logic == null) this.logic = new List<Logic>();
                    // setbuf receives the 24 Enabled bytes and recbuf the 24 Recovery bytes, both
                    // taken from myRevBuf[26..49].
                    byte[] setbuf = new byte[24];
                    byte[] recbuf = new byte[24];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, setbuf, 0, 24);
                    HDLUDP.TimeBetwnNext(20);
                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5681, subNet, device
                            , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, recbuf, 0, recbuf.Length);
                        // The total delay follows the 24 Recovery bytes, at frame position 24.
                        this.bytDelay = CsConst.myReceiveTmp.myRevBuf[50];
                        if (this.bytDelay > 120) this.bytDelay = 0;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                    // A logic already in the list with the same ID is updated in place. Otherwise,
                    // a new Logic is appended after it is filled in, so a fresh list ends up
                    // ordered by ID.
                    for (int i = 1; i <= 24; i++)
                    {
                        bool isAdd = true;
                        Logic it = new Logic();
                        for (int z = 0; z < this.logic.Count; z++)
                        {
                            if (this.logic[z].ID == i)
                            {
                                it = this.logic[z];
                                isAdd = false;
                                break;
                            }
                        }
                        it.ID = Convert.ToByte(i);
                        it.Recovery = recbuf[i - 1];
                        // Only Recovery and Enabled are refreshed for a logic that is not enabled.
                        // Its other fields keep whatever they held before.
                        if (it.Recovery > 3) it.Recovery = 0;
                        it.Enabled = setbuf[i - 1];
                        if (it.Enabled == 1)
                        {
                            #region  加载单个逻辑命令                            
                            // Reads the logic's remark from myRevBuf[27..46], with the shared
                            // check flag set to the logic number during the request.
                            sendBuf = new byte[1];
                            sendBuf[0] = Convert.ToByte(i);
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = sendBuf[0];
                            if (CsConst.mySends.AddBufToSndList(sendBuf, 5638, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                            {
                                byte[] remark = new byte[20];
                                for (int m = 0; m < 20; m++)
                                {
                                    remark[m] = CsConst.myReceiveTmp.myRevBuf[27 + m];
                                }
                                it.Remarklogic = HDLPF.Byte2String(remark);
                                HDLUDP.TimeBetwnNext(20);
                                it.isSaveRemark = false;
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;
                            // The full detail read runs only when CsConst.isBackUp is set, as
                            // ReadDefaultInfo does.
                            if (CsConst.isBackUp)
                            {
                                if (CsConst.mySends.AddBufToSndList(sendBuf, 5646, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    it.bytRelation = CsConst.myReceiveTmp.myRevBuf[27];
                                    if (it.bytRelation > 1)
                                        it.bytRelation = 0;
                                    it.EnableSensors = new byte[15];
                                    // Decodes the same bit layout the upload builds: bits 0, 1, 5,
                                    // 6, 8, 9, 10 and 11 set sensor entries 0, 1, 2, 4, 5, 6, 7
                                    // and 3. 65535 is treated as no bits, and 1057 sets entries 0,
                                    // 2 and 7.
                                    int val = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                                    if (val == 65535) val = 0;
                                    for (byte n = 0; n < 12; n++)
                                    {
                                        if ((val & (1 << n)) == (1 << n))
                                        {
                                            switch (n)
                                            {
                                                case 0:
                                                    it.EnableSensors[0] = 1;
                                                    break;
                                                case 1:
                                                    it.EnableSensors[1] = 1;
                                                    break;
                                                case 5:
                                                    it.EnableSensors[2] = 1;
                                                    break;
                                                case 6:
                                                    it.EnableSensors[4] = 1;
                                                    break;
                                                case 8:
                                                    it.EnableSensors[5] = 1;
                                                    break;
                                                case 9:
                                                    it.EnableSensors[6] = 1;
                                                    break;
                                                case 10:
                                                    it.EnableSensors[7] = 1;
                                                    break;
                                                case 11:
                                                    it.EnableSensors[3] = 1;
                                                    break;
                                            }
                                        }
                                    }
                                    it.DelayTimeT = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                                    it.DelayTimeF = CsConst.myReceiveTmp.myRevBuf[32] * 256 + CsConst.myReceiveTmp.myRevBuf[33];
                                    if (it.DelayTimeT > 3600)
                                        it.DelayTimeT = 0;
                                    if (it.DelayTimeF > 3600)
                                        it.DelayTimeF = 0;
                                    // Paramters 0 to 8 are not taken from this reply. The existing
                                    // values are passed through RENVETOSysPF.SetLogicParam for
                                    // this DeviceType, and its result is copied back.
                                    byte[] paramtbuf = new byte[9];
                                    Array.Copy(it.Paramters, 0, paramtbuf, 0, paramtbuf.Length);
                                    paramtbuf = RENVETOSysPF.SetLogicParam(DeviceType, paramtbuf, paramtbuf.Length);
                                    Array.Copy(paramtbuf, 0, it.Paramters, 0, 9);
                                    // The UV numbers come from frame positions 23 and 25, each
                                    // passed through HDLPF.IsNumStringMode with 201 and 248.
                                    it.UV1 = new UVSet();
                                    it.UV1.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[49].ToString(), 201, 248));
                                    it.UV1.UVCondition = CsConst.myReceiveTmp.myRevBuf[50];
                                    if (it.UV1.UVCondition > 1)
                                        it.UV1.UVCondition = 0;
                                    it.UV2 = new UVSet();
                                    it.UV2.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[51].ToString(), 201, 248));
                                    it.UV2.UVCondition = CsConst.myReceiveTmp.myRevBuf[52];
                                    if (it.UV2.UVCondition > 1)
                                        it.UV2.UVCondition = 0;
                                    // Keeps the two numbers apart: if both are 201, UV2 becomes
                                    // 202.
                                    if (it.UV2.UvNum == it.UV1.UvNum)
                                        it.UV2.UvNum = Convert.ToByte(it.UV1.UvNum + 1);

                                    // Paramters[9] must be between 1 and 24, and anything else
                                    // becomes 1. Paramters[10] must be 0 or 1, and anything else
                                    // becomes 0.
                                    it.Paramters[9] = CsConst.myReceiveTmp.myRevBuf[53];
                                    it.Paramters[10] = CsConst.myReceiveTmp.myRevBuf[54];
                                    if (it.Paramters[9] > 24 || it.Paramters[9] < 1)
                                        it.Paramters[9] = 1;
                                    if (it.Paramters[10] > 1)
                                        it.Paramters[10] = 0;
                                    HDLUDP.TimeBetwnNext(20);
                                    {
                                        // The one-byte request is reused with the UV number in
                                        // place. The reply gives the remark at 27..46, AutoOff at
                                        // 47 and OffTime at 48..49. AutoOff starts false because
                                        // UV1 was just created.
                                        sendBuf[0] = it.UV1.UvNum;
                                        if (CsConst.mySends.AddBufToSndList(sendBuf, 5642, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            byte[] remark = new byte[20];
                                            for (int m = 0; m < 20; m++)
                                            {
                                                remark[m] = CsConst.myReceiveTmp.myRevBuf[27 + m];
                                            }
                                            it.UV1.UvRemark = HDLPF.Byte2String(remark);
                                            if (CsConst.myReceiveTmp.myRevBuf[47] == 1)
                                            {
                                                it.UV1.AutoOff = true;
                                            }
                                            it.UV1.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                                            if (it.UV1.OffTime > 3600)
                                            {
                                                it.UV1.OffTime = 1;
                                            }
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }

                                        // The state is read with the same one-byte request, from
                                        // myRevBuf[26].
                                        if (CsConst.mySends.AddBufToSndList(sendBuf, 57368, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            it.UV1.state = CsConst.myReceiveTmp.myRevBuf[26];
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }


                                        sendBuf[0] = it.UV2.UvNum;
                                        if (CsConst.mySends.AddBufToSndList(sendBuf, 5642, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            byte[] remark = new byte[20];
                                            for (int m = 0; m < 20; m++)
                                            {
                                                remark[m] = CsConst.myReceiveTmp.myRevBuf[27 + m];
                                            }
                                            it.UV2.UvRemark = HDLPF.Byte2String(remark);
                                            if (CsConst.myReceiveTmp.myRevBuf[47] == 1)
                                            {
                                                it.UV2.AutoOff = true;
                                            }
                                            it.UV2.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                                            if (it.UV2.OffTime > 3600)
                                            {
                                                it.UV2.OffTime = 1;
                                            }
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }

                                        if (CsConst.mySends.AddBufToSndList(sendBuf, 57368, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            it.UV2.state = CsConst.myReceiveTmp.myRevBuf[26];
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }

                                    #region  输出命令
                                    // The shared flag stays set while the target lists are read
                                    // and is cleared after each logic at the end of the loop body.
                                    CsConst.bIsSmartReadCommands = true;
                                    it.SetUp = new List<UVCMD.ControlTargets>();
                                    // Asks for targets 1 to 20 of list [i, n + 1]. A target
                                    // rejected by the check ends the list without being added.
                                    for (int n = 0; n < 20; n++)
                                    {
                                        sendBuf = new byte[2];
                                        sendBuf[0] = Convert.ToByte(i);
                                        sendBuf[1] = Convert.ToByte(n + 1);
                                        if (CsConst.mySends.AddBufToSndList(sendBuf, 5650, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            UVCMD.ControlTargets myctm = new UVCMD.ControlTargets();
                                            myctm.ID = Convert.ToByte(n + 1);
                                            myctm.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                            myctm.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                            myctm.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                            myctm.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                            myctm.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                            myctm.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                            myctm.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                            if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(myctm.Type))
                                            {
                                                break;
                                            }
                                            it.SetUp.Add(myctm);
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    // NoSetUp targets are requested with logic number i + 24, the
                                    // same addresses the upload writes to.
                                    it.NoSetUp = new List<UVCMD.ControlTargets>();
                                    for (int n = 0; n < 20; n++)
                                    {
                                        sendBuf = new byte[2];
                                        sendBuf[0] = Convert.ToByte(i + 24);
                                        sendBuf[1] = Convert.ToByte(n + 1);
                                        if (CsConst.mySends.AddBufToSndList(sendBuf, 5650, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                        {
                                            UVCMD.ControlTargets myctm = new UVCMD.ControlTargets();
                                            myctm.ID = Convert.ToByte(n + 1);
                                            myctm.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                            myctm.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                            myctm.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                            myctm.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                            myctm.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                            myctm.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                            myctm.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                            if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(myctm.Type))
                                            {
                                                break;
                                            }
                                            it.NoSetUp.Add(myctm);
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    return;
                                }
                            }
                            #endregion
                        }

                        CsConst.bIsSmartReadCommands = false;
                        if (isAdd)
                            this.logic.Add(it);

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 + i);

                    }
                }
                else
                {
                    return;
                }
                MyRead2UpFlags[1] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(20);
            if (intActivePage == 0 || intActivePage == 3)
            {
                #region  加载防盗信息
                // The list is rebuilt from scratch, so entries with IDs other than 3 and 4
                // disappear.
                this.fireset = new List<UVCMD.SecurityInfo>();
                sendBuf = new byte[1];
                for (byte i = 3; i <= 4; i++)
                {
                    sendBuf[0] = i;
                    var sv = new UVCMD.SecurityInfo();
                    sv.bytSeuID = i;

                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = sendBuf[0];
                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5668, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        byte[] remark = new byte[20];
                        for (int m = 0; m < 20; m++)
                        {
                            remark[m] = CsConst.myReceiveTmp.myRevBuf[27 + m];
                        }
                        sv.strRemark = HDLPF.Byte2String(remark);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                    CsConst.IsCheckParam1 = false;
                    // The reply gives terms at 27, subnet at 28, device at 29 and area at 30.
                    // Terms above 2 become 0.
                    if (CsConst.mySends.AddBufToSndList(sendBuf, 5672, subNet, device, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        sv.bytTerms = CsConst.myReceiveTmp.myRevBuf[27];
                        if (sv.bytTerms > 2) sv.bytTerms = 0;
                        sv.bytSubID = CsConst.myReceiveTmp.myRevBuf[28];
                        sv.bytDevID = CsConst.myReceiveTmp.myRevBuf[29];
                        sv.bytArea = CsConst.myReceiveTmp.myRevBuf[30];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                    this.fireset.Add(sv);
                    // Reports 38 for ID 3 and 39 for ID 4.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(35 + i);
                }
                #endregion
                MyRead2UpFlags[2] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);
            if (intActivePage == 0 || intActivePage == 4)
            {
                if (CsConst.mySends.AddBufToSndList(sendBuf, 5664, subNet, device
                        , false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Reply offsets 26, 27, 28, 32 and 40 fill SimulateEnable 0 to 4. Offsets 33,
                    // 34, 35, 39 and 41 fill ParamSimulate 0 to 4.
                    SimulateEnable = new byte[15];
                    SimulateEnable[0] = CsConst.myReceiveTmp.myRevBuf[26];
                    SimulateEnable[1] = CsConst.myReceiveTmp.myRevBuf[27];
                    SimulateEnable[2] = CsConst.myReceiveTmp.myRevBuf[28];
                    SimulateEnable[3] = CsConst.myReceiveTmp.myRevBuf[32];
                    SimulateEnable[4] = CsConst.myReceiveTmp.myRevBuf[40];

                    ParamSimulate = new byte[15];
                    ParamSimulate[0] = CsConst.myReceiveTmp.myRevBuf[33];
                    ParamSimulate[1] = CsConst.myReceiveTmp.myRevBuf[34];
                    ParamSimulate[2] = CsConst.myReceiveTmp.myRevBuf[35];
                    ParamSimulate[3] = CsConst.myReceiveTmp.myRevBuf[39];
                    ParamSimulate[4] = CsConst.myReceiveTmp.myRevBuf[41];

                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(31, null);

                MyRead2UpFlags[3] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(40);

            // Reached only when every request succeeded; any failure returns earlier without
            // reporting 100.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);


        }

    }
}
