/*
 * Moves a Vingcard panel's settings between this object and a device, one request at a time
 * through CsConst.mySends.AddBufToSndList, calling HDLUDP.TimeBetwnNext(20) after each successful
 * request. UploadInfosToDevice sends bytTime, bytSelecte, bytCycle and each key's remark and mode,
 * plus key targets in restore mode. DownloadInfosToDevice reads the same groups back into the
 * fields and base.PanelKey from the shared buffer CsConst.myReceiveTmp.myRevBuf. Both take subnet
 * and device IDs from a name of the form "subnet-device\remark" and use intActivePage to choose
 * the groups: 0 both, 1 general values, 2 keys. Each returns false at the first failed request,
 * leaving earlier steps applied, and reports progress to CsConst.calculationWorker only while it
 * exists and is busy.
 */
namespace ZalteRo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Panel subclass whose key list, base.PanelKey, holds RENVETOButton items; the byte fields
    /// below hold the values exchanged by the two transfer methods.
    /// </summary>
    [Serializable]
    public class Vingcard : Panel
    {
        /// <summary>
        /// Sent as the third byte of the 22278 payload and replaced by byte 26 of the 0x5702 reply;
        /// defaults to 1.
        /// </summary>
        public byte bytTime = 1;
        /// <summary>
        /// Sent with bytCycle as a two-byte payload; download reads it from byte 26 after the
        /// 0x5700 request.
        /// </summary>
        public byte bytSelecte = 0;
        /// <summary>
        /// Paired with bytSelecte; download reads it from byte 27 after the same request.
        /// </summary>
        public byte bytCycle = 1;
        /// <summary>
        /// Set only by a backup download, as "subnet-device\" followed by the 20-byte name taken
        /// from the receive buffer.
        /// </summary>
        public string strName;
        /// <summary>
        /// Twenty bytes, but download fills only the first seven, from buffer offset 25; the other
        /// entries keep their earlier values, and upload does not send this array.
        /// </summary>
        public byte[] arayLockStatus = new byte[20];

        /// <summary>
        /// Resets only the base panel defaults, so bytTime, bytSelecte, bytCycle and arayLockStatus
        /// keep their values.
        /// </summary>
        public void ReadDefaultVingcardInfo()
        {
            base.ReadDefaultInfo();
        }

        /// <summary>
        /// Returns true only if every request for the chosen page succeeds. With intActivePage 0 it
        /// sends both groups, with 1 only the general values and with 2 only the keys. Any other
        /// value sends nothing but still reports progress 10 and 100 and returns true.
        /// </summary>
        public bool UploadInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            // DevName must contain a backslash and a hyphen. For "1-20\Lobby" the remark is
            // "Lobby", the subnet 1 and the device 20. A part that is not a number from 0 to 255
            // makes byte.Parse throw.
            string remark = DevName.Split(new char[] { '\\' })[1].Trim();
            DevName = DevName.Split(new char[] { '\\' })[0].Trim();
            int maxValueFromPublicModeGroup = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);
            byte subnetID = byte.Parse(DevName.Split(new char[] { '-' })[0].ToString());
            byte deviceID = byte.Parse(DevName.Split(new char[] { '-' })[1].ToString());
            // In restore mode the device remark is written first, and a failure there aborts
            // before any setting is sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(subnetID, deviceID, remark, intDeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            byte[] data = null;
            if ((intActivePage == 0) || (intActivePage == 1))
            {
                // The first two payload bytes are fixed; only bytTime varies.
                data = new byte[] { 0x21, 0x60, this.bytTime };
                if (CsConst.mySends.AddBufToSndList(data, 22278, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                // Progress is reported only when the shared worker exists and is running, so the
                // method also works outside a background job.
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(1);
                }
                data = new byte[] { this.bytSelecte, this.bytCycle };
                if (CsConst.mySends.AddBufToSndList(data, 22276, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(2);
                }
            }
            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(10);
            }
            if ((intActivePage == 0) || (intActivePage == 2))
            {
                // Sized by the device type's maximum, so each key ID must lie between 1 and that
                // maximum or the indexing below throws; entries for keys missing from PanelKey
                // stay 0.
                byte[] modes = new byte[maxValueFromPublicModeGroup];
                byte[] remarkData = new byte[21];
                byte[] delays = new byte[maxValueFromPublicModeGroup * 2];
                foreach (RENVETOButton button in base.PanelKey)
                {
                    // A fresh 21-byte buffer for each key: byte 0 holds the key ID and bytes 1 to
                    // 20 the encoded remark, zero-padded when it is shorter; a 25-byte remark
                    // keeps only its first 20 bytes.
                    remarkData = new byte[21];
                    byte[] sourceArray = HDLUDP.StringToByte(button.Remark);
                    remarkData[0] = button.ID;
                    if (sourceArray.Length <= 20)
                    {
                        sourceArray.CopyTo(remarkData, 1);
                    }
                    else
                    {
                        Array.Copy(sourceArray, 0, remarkData, 1, 20);
                    }
                    if (CsConst.mySends.AddBufToSndList(remarkData, 0xe006, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    delays[(button.ID - 1) * 2] = Convert.ToByte((int) (((int) button.Delay) / 0x100));
                    delays[((button.ID - 1) * 2) + 1] = Convert.ToByte((int) (((int) button.Delay) % 0x100));
                    modes[button.ID - 1] = button.Mode;
                    // Targets are sent only during a restore, each as a 9-byte record of key ID,
                    // target ID, type, subnet, device and four parameters, in that order.
                    if (CsConst.isRestore && (button.KeyTargets != null))
                    {
                        foreach (UVCMD.ControlTargets targets in button.KeyTargets)
                        {
                            data = new byte[9];
                            data[0] = button.ID;
                            // Parsing the ID's text means an ID outside 0 to 255 throws here.
                            data[1] = byte.Parse(targets.ID.ToString());
                            data[2] = targets.Type;
                            data[3] = targets.SubnetID;
                            data[4] = targets.DeviceID;
                            data[5] = targets.Param1;
                            data[6] = targets.Param2;
                            data[7] = targets.Param3;
                            data[8] = targets.Param4;
                            if (CsConst.mySends.AddBufToSndList(data, 0xe002, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                    {
                        // Key progress is 25 plus the key ID, so key 3 reports 28.
                        CsConst.calculationWorker.ReportProgress(0x19 + button.ID, null);
                    }
                }
                // Modes are sent once, after every key, as one array indexed by key ID minus one.
                if (CsConst.mySends.AddBufToSndList(modes, 0xe00a, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(40, null);
                }
            }
            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Reads the chosen page back into this object, with the same DevName format and page
        /// values as UploadInfosToDevice; a failed request returns false at once, and fields
        /// already read stay set.
        /// </summary>
        public bool DownloadInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            string remark = DevName.Split(new char[] { '\\' })[1].Trim();
            DevName = DevName.Split(new char[] { '\\' })[0].Trim();
            byte subnetID = byte.Parse(DevName.Split(new char[] { '-' })[0].ToString());
            byte deviceID = byte.Parse(DevName.Split(new char[] { '-' })[1].ToString());
            int maxValueFromPublicModeGroup = DeviceTypeList.GetMaxValueFromPublicModeGroup(intDeviceType);
            // In backup mode the device name is fetched with request 14 before anything else.
            if (CsConst.isBackUp)
            {
                if (CsConst.mySends.AddBufToSndList(null, 14, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    // The name is 20 bytes starting at offset 25 of the receive buffer; for subnet
                    // 1 and device 20 the result begins "1-20\".
                    byte[] nameData = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        nameData[i] = CsConst.myReceiveTmp.myRevBuf[0x19 + i];
                    }
                    this.strName = subnetID.ToString() + "-" + deviceID.ToString() + @"\" + HDLPF.Byte2String(nameData);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            // Each value below is read from CsConst.myReceiveTmp.myRevBuf straight after its
            // request succeeds, so the code depends on the send call leaving that request's answer
            // in the buffer, and the value must be taken before the next request.
            if ((intActivePage == 0) || (intActivePage == 1))
            {
                if (CsConst.mySends.AddBufToSndList(null, 0x5702, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    this.bytTime = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(1);
                }
                if (CsConst.mySends.AddBufToSndList(null, 0x5700, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    this.bytSelecte = CsConst.myReceiveTmp.myRevBuf[0x1a];
                    this.bytCycle = CsConst.myReceiveTmp.myRevBuf[0x1b];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(2);
                }
                // Seven bytes from offset 25 go to arayLockStatus[0] through arayLockStatus[6].
                if (CsConst.mySends.AddBufToSndList(null, 0x5716, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x19, this.arayLockStatus, 0, 7);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(3);
                }
            }
            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(10);
            }
            byte[] modes = new byte[maxValueFromPublicModeGroup];
            if ((intActivePage == 0) || (intActivePage == 2))
            {
                // PanelKey is replaced before any request. If a request fails partway, the list
                // holds only the keys read so far, and the old list is gone.
                base.PanelKey = new List<RENVETOButton>();
                // A single request returns every key's mode, one byte per key from offset 25.
                if (CsConst.mySends.AddBufToSndList(null, 0xe008, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                {
                    for (int i = 0; i < maxValueFromPublicModeGroup; i++)
                    {
                        modes[i] = CsConst.myReceiveTmp.myRevBuf[0x19 + i];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(15, null);
                }
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(20, null);
                }
                // Keys are rebuilt with IDs 1 up to the maximum, whatever the old list held.
                for (int i = 0; i < maxValueFromPublicModeGroup; i++)
                {
                    byte[] keyData = new byte[1];
                    RENVETOButton item = new RENVETOButton();
                    item.ID = (byte) (i + 1);
                    item.Mode = modes[i];
                    item.KeyTargets = new List<UVCMD.ControlTargets>();
                    keyData[0] = item.ID;
                    item.Remark = "";
                    // Each key's remark is requested by its ID and read as 20 bytes from offset
                    // 26.
                    if (CsConst.mySends.AddBufToSndList(keyData, 0xe004, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                    {
                        item.ID = keyData[0];
                        byte[] remarkData = new byte[20];
                        for (int j = 0; j < 20; j++)
                        {
                            remarkData[j] = CsConst.myReceiveTmp.myRevBuf[0x1a + j];
                        }
                        item.Remark = HDLPF.Byte2String(remarkData);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    // Targets are read only in backup mode; otherwise each key keeps an empty
                    // KeyTargets list.
                    if (CsConst.isBackUp)
                    {
                        byte targetCount = 0;
                        // The mode sets how many targets to request. Mode 0 requests none; 1, 2,
                        // 3, 6 and 10 request one; 4, 5, 7 and 13 request ninety-nine; 11 requests
                        // ninety-eight; 14, 16 and 17 request forty-nine; any other mode requests
                        // none. The largest count is 99, so the byte counter k below cannot wrap.
                        switch (item.Mode)
                        {
                            case 0:
                                targetCount = 0;
                                break;

                            case 1:
                            case 2:
                            case 3:
                            case 6:
                            case 10:
                                targetCount = 1;
                                break;

                            case 4:
                            case 5:
                            case 7:
                            case 13:
                                targetCount = 0x63;
                                break;

                            case 11:
                                targetCount = 0x62;
                                break;

                            case 14:
                            case 0x10:
                            case 0x11:
                                targetCount = 0x31;
                                break;
                        }
                        for (byte k = 1; k <= targetCount; k = (byte) (k + 1))
                        {
                            byte[] param = new byte[] { Convert.ToByte(item.ID), k };
                            // The key ID and target number also go into shared CsConst fields,
                            // with IsCheckParam2 raised for the request. The flag is cleared on
                            // both the success and the failure path, so later requests start
                            // without it.
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = param[0];
                            CsConst.bytParam2 = param[1];
                            if (CsConst.mySends.AddBufToSndList(param, 0xe000, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                            {
                                // Target fields come from offsets 27 through 33 of the receive
                                // buffer, in the same order that upload sends them.
                                UVCMD.ControlTargets target = new UVCMD.ControlTargets {
                                    ID = k,
                                    Type = CsConst.myReceiveTmp.myRevBuf[0x1b],
                                    SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1c],
                                    DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1d],
                                    Param1 = CsConst.myReceiveTmp.myRevBuf[30],
                                    Param2 = CsConst.myReceiveTmp.myRevBuf[0x1f],
                                    Param3 = CsConst.myReceiveTmp.myRevBuf[0x20],
                                    Param4 = CsConst.myReceiveTmp.myRevBuf[0x21]
                                };
                                item.KeyTargets.Add(target);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                            CsConst.IsCheckParam2 = false;
                        }
                        // Modes 10 and 14 also fetch targets 50 through 98. Mode 10 therefore ends
                        // with 50 targets, and mode 14 with 98: 1 to 49, then 50 to 98.
                        if ((item.Mode == 10) || (item.Mode == 14))
                        {
                            for (byte k = 50; k <= 0x62; k = (byte) (k + 1))
                            {
                                byte[] param = new byte[] { Convert.ToByte(item.ID), k };
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = param[0];
                                CsConst.bytParam2 = param[1];
                                if (CsConst.mySends.AddBufToSndList(param, 0xe000, subnetID, deviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), this.DevicestrIP))
                                {
                                    UVCMD.ControlTargets target = new UVCMD.ControlTargets {
                                        ID = k,
                                        Type = CsConst.myReceiveTmp.myRevBuf[0x1b],
                                        SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1c],
                                        DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1d],
                                        Param1 = CsConst.myReceiveTmp.myRevBuf[30],
                                        Param2 = CsConst.myReceiveTmp.myRevBuf[0x1f],
                                        Param3 = CsConst.myReceiveTmp.myRevBuf[0x20],
                                        Param4 = CsConst.myReceiveTmp.myRevBuf[0x21]
                                    };
                                    item.KeyTargets.Add(target);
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
                    // A key is added only after its remark and all of its targets have arrived.
                    base.PanelKey.Add(item);
                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
                    {
                        // Progress is 30 plus 5 per key index, so the fourth key (i = 3) reports
                        // 45.
                        CsConst.calculationWorker.ReportProgress(30 + (5 * i), null);
                    }
                }
                // Flag index 1 is set only after every key has been read.
                this.MyRead2UpFlags[1] = true;
            }
            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100);
            }
            return true;
        }
    }
}
