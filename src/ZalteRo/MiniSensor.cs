/*
 * Reads a mini sensor's configuration from a device into this object and writes it back, for
 * backup, restore and page-by-page editing. DownloadMSPUInfoToDevice sends request commands
 * through CsConst.mySends.AddBufToSndList and, after each successful send, copies fields out of
 * the shared reply buffer CsConst.myReceiveTmp.myRevBuf into the byte arrays, the Logic list and
 * the fireset list. UploadMSPUInfoToDevice packs the same fields into outgoing arrays whose byte
 * layouts mirror those replies. Both methods branch on which MiniSenserDeviceTypeList lists
 * contain the device type, and both return at the first failed request. ReadDefaultInfo runs a
 * full download for backup, and the global flags CsConst.isBackUp and CsConst.isRestore decide
 * which extra blocks are read or written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UVCMD;

namespace ZalteRo
{
    /// <summary>
    /// Holds one sensor's settings as public arrays and lists, each with a fixed slot layout that
    /// the two transfer methods share. A slot filled by a download is the same slot the upload
    /// reads back, so a new field must be mapped in both methods at the same slot.
    /// </summary>
    [Serializable]
    public class MiniSensor : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Compared in ReadDefaultInfo against intOFFlineDeviceIndex of each CsConst.myOFFlineData
        /// entry; the first entry that matches supplies the device type used for the backup
        /// download.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Expected in the form "net-subnet\\text" that both transfer methods split apart. A
        /// download with CsConst.isBackUp set rebuilds it from the net and subnet numbers plus the
        /// 20-byte name read from the device.
        /// </summary>
        public string Devname;
        /// <summary>
        /// Sent as the last byte of the recovery block (command 5683). The download reads it from
        /// the matching reply, and any value above 120 read from the device becomes 0.
        /// </summary>
        public byte bytDelay;
        /// <summary>
        /// One SecurityInfo per alarm area. The download replaces the whole list with 1, 2 or 3
        /// entries, depending on the device family.
        /// </summary>
        public List<UVCMD.SecurityInfo> fireset;
        /// <summary>
        /// The upload writes the enable and recovery flags by list position, not by ID. Entry k
        /// must therefore be the logic with ID k + 1. A download that starts from an empty list
        /// appends entries in exactly that order.
        /// </summary>
        public List<Logic> logic;

        // 是否含有超声波传感器功能
        public bool isPIRSensor = false;

        /// <summary>
        /// Only bytes 0 and 1 are read from or written to the device; bytes 2 to 4 stay zero.
        /// </summary>
        public byte[] ONLEDs = new byte[5];//工作状态指示灯控制标志  0:工作状态指示灯是否显示  1:工作状态指示灯显示取反 1字节标志
        /// <summary>
        /// Each device family uses its own subset of the 15 slots. Slot 10 is used only by humidity
        /// types, slot 11 only by MASLA types, slot 2 by PIR types and slot 4 by the default
        /// family. Byte k of the outgoing 5662 block corresponds to myRevBuf[26 + k] in the 5660
        /// reply; for example, slot 3 on a microwave type is sent at byte 3 and read back from
        /// myRevBuf[29].
        /// </summary>
        public byte[] EnableSensors = new byte[15];//感应器开启标志
        /// <summary>
        /// Slots 0 and 1 are used by every family and slot 4 only by humidity types. Slots 2 and 3
        /// are sent only for families other than humidity and MASLA, which get fixed bytes at those
        /// positions instead.
        /// </summary>
        public byte[] ParamSensors = new byte[15];//感应器参数  
        /// <summary>
        /// Filled only by the download's page 4 section; the upload does not send it. Slots 0 to 4
        /// are always set, and slot 5 or 6 only for humidity or MASLA types.
        /// </summary>
        public byte[] SimulateEnable = new byte[15];
        /// <summary>
        /// Filled alongside SimulateEnable from the same reply. On microwave types slot 3 comes
        /// from myRevBuf[35] instead of myRevBuf[39].
        /// </summary>
        public byte[] ParamSimulate = new byte[15];
        /// <summary>
        /// Only the first 9 bytes are used, and only for constant-lux device types. They are copied
        /// as one block from the 5801 reply and sent back as one block with 5803.
        /// </summary>
        public byte[] EnableBroads = new byte[15];
        /// <summary>
        /// The download keeps 14 bytes from the 5676 reply. The upload sends bytes 0 to 10 plus
        /// byte 13 as a 12-byte block, so slots 11 and 12 are never written back to the device.
        /// </summary>
        public byte[] AirParam = new byte[20];
        /// <summary>
        /// Makes sure both lists exist, then, only in edit mode 0, reads the whole device for
        /// backup and passes the result to RENVETOSysPF.AddBackupsBufferToPublicDevices. The list
        /// guards let later loops and the upload enumerate the lists of a freshly created object
        /// without null checks.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (this.logic == null)
                this.logic = new List<Logic>();

            if (this.fireset == null)
                this.fireset = new List<UVCMD.SecurityInfo>();

            // Any other edit mode leaves the object as the null guards above left it.
            if (CsConst.MyEditMode == 0)
            {
                // Holds the device type of the matching offline entry. A value of 0 means nothing
                // matched DIndex, and the download and backup calls below are skipped.
                int intFIndex = 0;
                //寻找对应联机设备中该设备对应适配器
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == this.DIndex)
                    {
                        intFIndex = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (intFIndex != 0)
                {
                    // Setting isBackUp before the download makes it also read the device name
                    // (command 14) and, for each enabled logic, the settings, UV areas and target
                    // tables, which a plain download skips.
                    CsConst.isBackUp = true;
                    //读取设备信息
                    this.DownloadMSPUInfoToDevice(intFIndex, this.Devname, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, this.Devname, this.DIndex, true, false, false, intFIndex);
                }
                // Runs after the backup call, and also when no offline entry matched, so this
                // object always ends up with empty SetUp and NoSetUp lists for every logic.
                for (int i = 0; i < this.logic.Count; i++)
                {
                    this.logic[i].SetUp = new List<ControlTargets>();
                    this.logic[i].NoSetUp = new List<ControlTargets>();
                }


            }
        }

        //0表示全部上载  1.表示上载ON/OFF LED状态，红外感应状态 2.表示上载逻辑区 3.表示上载防拆报警区
        //num1 逻辑ID 1-24
        public void UploadMSPUInfoToDevice(int DeviceType, string DevName, int intActivePage, int num1, int num2)
        {
            // DevName must have the form "net-subnet\\text". For "1-20\\Hall", netId is 1 and
            // subNetId is 20. A name without a backslash makes Split(...)[1] throw
            // IndexOutOfRangeException, and a net or subnet part that is not a number from 0 to
            // 255 makes byte.Parse throw.
            string strIP = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte netId = byte.Parse(DevName.Split('-')[0].ToString());
            byte subNetId = byte.Parse(DevName.Split('-')[1].ToString());

            // Later used only as a scratch buffer for UV remark bytes in the restore path.
            byte[] myStrDevName = new byte[0x14];
            // On restore the device's main remark is written first through ModifyDeviceMainRemark.
            // If that returns false, the method returns without writing anything else.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(netId, subNetId, strIP, DeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
            }
            // Progress is reported only while a background worker exists and is busy. The upload
            // reports 5 to 10, then 10 plus the logic ID for each logic, 40 for each alarm area,
            // and finally 100.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(5);
            //写入对应指示灯参数标志
            byte[] MyDZ = null;
            // The page 1 section, which also runs for page 0, sends the LED flags, sensor enables
            // and sensor parameters, then the lux and air blocks when the type has them. A failed
            // send returns at once, leaving every later section unsent, except the LED send, whose
            // failure is ignored.
            if (intActivePage == 0 || intActivePage == 1)
            {
                MyDZ = new byte[0x3];
                // The LED flags are skipped for 1502 special types, for MASLA types and when
                // isHasLEDWorkState is false. The download checks only the 1502 list, so MASLA
                // types still read these flags without ever writing them.
                if (!MiniSenserDeviceTypeList.specialDeviceTypeLits1502.Contains(DeviceType) && !MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    if (isHasLEDWorkState)
                    {
                        // Byte 0 is the fixed value 2, followed by ONLEDs[0] and ONLEDs[1] as read
                        // from myRevBuf[27] and [28] by the download.
                        MyDZ[0] = 2;
                        MyDZ[1] = ONLEDs[0];
                        MyDZ[2] = ONLEDs[1];
                        // The eighth argument is true when the type is in
                        // CsConst.minAllWirelessDeviceType. Every send follows this pattern except
                        // 5803, 5678 and the UV area writes, which pass false.
                        if (CsConst.mySends.AddBufToSndList(MyDZ, 56124, netId, subNetId, false, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(6);
                //写入对应感应器开启标志
                if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                {
                    MyDZ = new byte[12];
                    MyDZ[0] = EnableSensors[0];
                    MyDZ[1] = EnableSensors[1];
                    MyDZ[3] = EnableSensors[3];
                    MyDZ[4] = EnableSensors[5];
                    MyDZ[5] = EnableSensors[6];
                    MyDZ[6] = EnableSensors[7];
                    MyDZ[7] = EnableSensors[8];
                    MyDZ[8] = EnableSensors[9];
                }
                else if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    MyDZ = new byte[12];
                    MyDZ[0] = EnableSensors[0];
                    MyDZ[1] = EnableSensors[1];
                    MyDZ[2] = EnableSensors[10];
                    MyDZ[6] = EnableSensors[5];
                    MyDZ[7] = EnableSensors[6];
                    MyDZ[8] = EnableSensors[7];
                    MyDZ[9] = EnableSensors[8];
                    MyDZ[10] = EnableSensors[9];
                }
                else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    MyDZ = new byte[12];
                    MyDZ[1] = EnableSensors[1];
                    MyDZ[3] = EnableSensors[11];
                    MyDZ[6] = EnableSensors[5];
                    MyDZ[7] = EnableSensors[6];
                    MyDZ[8] = EnableSensors[7];
                    MyDZ[9] = EnableSensors[8];
                    MyDZ[10] = EnableSensors[9];
                }
                else if (this.isPIRSensor)
                {
                    MyDZ = new byte[12];
                    // Slot 0 is sent only for temperature-capable types; otherwise byte 0 stays
                    // zero, the same as in the default branch below.
                    if (MiniSenserDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(DeviceType))
                        MyDZ[0] = EnableSensors[0];

                    MyDZ[1] = EnableSensors[1];
                    MyDZ[5] = EnableSensors[2];        //如果12GPIRSensorV2.0之后 E3 与 超声波 对应
                    MyDZ[8] = EnableSensors[7];
                    MyDZ[9] = EnableSensors[8];
                    MyDZ[10] = EnableSensors[9];
                }
                else
                {
                    // The default family sends 13 bytes instead of 12 because its slot-4 flag sits
                    // at byte 11, which the download reads from myRevBuf[37].
                    MyDZ = new byte[13];
                    if (MiniSenserDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(DeviceType))
                        MyDZ[0] = EnableSensors[0];
                    MyDZ[1] = EnableSensors[1];
                    MyDZ[11] = EnableSensors[4];
                    MyDZ[8] = EnableSensors[7];
                    MyDZ[9] = EnableSensors[8];
                    MyDZ[10] = EnableSensors[9];
                }
                if (CsConst.mySends.AddBufToSndList(MyDZ, 5662, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(7);
                //写入对应感应器参数
                MyDZ = new byte[14];
                MyDZ[0] = ParamSensors[0];
                MyDZ[1] = ParamSensors[1];
                if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    MyDZ[2] = ParamSensors[4];
                }
                MyDZ[6] = 2;
                MyDZ[7] = 5;
                MyDZ[8] = 2;
                MyDZ[9] = 2;
                MyDZ[10] = 2;
                // Bytes 12 and 13 are fixed at 1 for humidity types and 0 for MASLA types. Other
                // types send ParamSensors[2] and [3], which the download reads from myRevBuf[38]
                // and [39].
                if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    MyDZ[12] = 1;
                    MyDZ[13] = 1;
                }
                else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    MyDZ[12] = 0;
                    MyDZ[13] = 0;
                }
                else
                {
                    MyDZ[12] = ParamSensors[2];
                    MyDZ[13] = ParamSensors[3];
                }
                if (CsConst.mySends.AddBufToSndList(MyDZ, 5634, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // This block is followed by a pause of 200, instead of the usual 20 between
                    // sends.
                    HDLUDP.TimeBetwnNext(200);
                }
                else
                {
                    return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(8);

                // Constant-lux types send the first 9 EnableBroads bytes unchanged, in the layout
                // the 5801 reply used.
                if (MiniSenserDeviceTypeList.SensorsHasConstLuxDeviceTypeList.Contains(DeviceType))
                {
                    MyDZ = new byte[9];
                    Array.Copy(EnableBroads, 0, MyDZ, 0, 9);
                    if (CsConst.mySends.AddBufToSndList(MyDZ, 5803, netId, subNetId, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else
                    {
                        return;
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(9);

                if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    MyDZ = new byte[12];
                    // Bytes 0 to 10 go out in place and AirParam[13] becomes the twelfth byte,
                    // skipping slots 11 and 12.
                    Array.Copy(AirParam, 0, MyDZ, 0, 11);
                    MyDZ[11] = AirParam[13];
                    if (CsConst.mySends.AddBufToSndList(MyDZ, 5678, netId, subNetId, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // The logic section runs for page 0 or 2. iCountTmp only offsets the NoSetUp table
            // numbers in the restore path further down.
            if (intActivePage == 0 || intActivePage == 2)
            {
                //写入对应逻辑
                int iCountTmp = 24;
                if (MiniSenserDeviceTypeList.SensorWith12LogicDeviceTypeList.Contains(DeviceType))
                    iCountTmp = 12;

                // A null or empty logic list skips the whole logic section without sending
                // anything, and the method goes on to the alarm areas.
                if (logic != null && logic.Count != 0)
                {
                    // The block has one enable byte per list position, so it follows the list
                    // length and not the device's logic count. With 24 logics it is 24 bytes; a
                    // shorter list sends only the leading logics.
                    MyDZ = new byte[logic.Count];
                    for (byte i = 0; i < logic.Count; i++)
                    {
                        MyDZ[i] = logic[i].Enabled;
                    }
                    // If this send fails, the outer else returns, so recovery flags, remarks,
                    // settings and alarm areas are all left unsent.
                    if (CsConst.mySends.AddBufToSndList(MyDZ, 5658, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {

                        HDLUDP.TimeBetwnNext(20);

                        // The recovery block is one byte longer than the list. With 24 logics it
                        // holds Recovery values at bytes 0 to 23 and bytDelay at byte 24, which
                        // the download reads back from myRevBuf[26 + 24].
                        MyDZ = new byte[logic.Count + 1];
                        MyDZ[MyDZ.Length - 1] = bytDelay;
                        for (byte i = 0; i < logic.Count; i++)
                        {
                            MyDZ[i] = logic[i].Recovery;
                        }
                        if (CsConst.mySends.AddBufToSndList(MyDZ, 5683, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {

                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(10);
                        }
                        else
                        {
                            return;
                        }

                        // Each logic is handled in list order: first an optional remark (5640),
                        // then optional settings (5648) and, on restore, its UV areas and target
                        // tables. Progress 10 plus the logic ID is reported after each logic.
                        foreach (Logic myLogic in logic)
                        {
                            MyDZ = new byte[21];
                            MyDZ[0] = myLogic.ID;
                            //上载区域名称
                            string s = myLogic.Remarklogic;
                            // A null remark is sent as all-zero name bytes. A remark longer than
                            // 20 bytes is cut to 20, and a shorter one stays zero-padded because
                            // MyDZ is freshly allocated.
                            if (s == null)
                                s = "";
                            byte[] myStrRemark = HDLUDP.StringToByte(s);
                            if (myStrRemark.Length > 20)
                            {
                                Array.Copy(myStrRemark, 0, MyDZ, 1, 20);
                            }
                            else
                            {
                                Array.Copy(myStrRemark, 0, MyDZ, 1, myStrRemark.Length);
                            }
                            // The remark is sent on restore for each enabled logic, or whenever
                            // isSaveRemark is set. The flag is cleared only after a successful
                            // send, so after a failure it is still set on the next upload.
                            if ((CsConst.isRestore && myLogic.Enabled == 1) || myLogic.isSaveRemark)
                            {
                                // IsCheckParam1 and bytParam1 are set to this logic's ID just for
                                // this request and cleared on both the success and the failure
                                // path.
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = MyDZ[0];
                                if (CsConst.mySends.AddBufToSndList(MyDZ, 5640, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    myLogic.isSaveRemark = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                CsConst.IsCheckParam1 = false;
                            }

                            // Settings are sent only for the logic whose ID equals num1, or on
                            // restore for every enabled logic. Outside restore, a num1 that
                            // matches no ID sends no settings at all.
                            if (myLogic.ID == num1 || (CsConst.isRestore && myLogic.Enabled == 1))
                            {
                                // The 30-byte settings layout mirrors the 5646 reply read during
                                // backup: byte k here is myRevBuf[26 + k] there. For example,
                                // bytRelation at byte 1 comes from myRevBuf[27], and the sensor
                                // mask at bytes 2 and 3 comes from myRevBuf[28] and [29].
                                MyDZ = new byte[30];
                                MyDZ[0] = myLogic.ID;
                                MyDZ[1] = myLogic.bytRelation;

                                //传感器开启标志
                                int intTmp = 0;
                                // Each EnableSensors slot sets one bit of a mask, and the
                                // slot-to-bit map differs per family. It is the inverse of the
                                // download's switch. On a microwave type with slots 0 and 5 set,
                                // intTmp is 1 | (1 << 4) = 17.
                                if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                                {
                                    for (int j = 0; j < 10; j++)
                                    {
                                        switch (j)
                                        {
                                            case 0:
                                                intTmp = intTmp | (myLogic.EnableSensors[j]);
                                                break;
                                            case 1:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 1);
                                                break;
                                            case 3:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 3);
                                                break;
                                            case 5:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 4);
                                                break;
                                            case 6:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 5);
                                                break;
                                            case 7:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 6);
                                                break;
                                            case 8:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 7);
                                                break;
                                            case 9:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 8);
                                                break;
                                        }
                                    }
                                }
                                else if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                                {
                                    // On humidity types, slot 10 lands on bit 2 and slots 5 to 9
                                    // on bits 6 to 10. For example, slots 1 and 10 give (1 << 1) |
                                    // (1 << 2) = 6.
                                    for (int j = 0; j < 11; j++)
                                    {
                                        switch (j)
                                        {
                                            case 0:
                                                intTmp = intTmp | (myLogic.EnableSensors[j]);
                                                break;
                                            case 1:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 1);
                                                break;
                                            case 5:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 6);
                                                break;
                                            case 6:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 7);
                                                break;
                                            case 7:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 8);
                                                break;
                                            case 8:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 9);
                                                break;
                                            case 9:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 10);
                                                break;
                                            case 10:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 2);
                                                break;
                                        }
                                    }
                                }
                                else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                                {
                                    // On MASLA types, slot 11 lands on bit 3 and slot 0 is never
                                    // packed. Cases for slots 2, 3, 4 and 10 are absent, so those
                                    // slots are ignored.
                                    for (int j = 0; j <= 11; j++)//MASLA一体式火灾&气体传感器云逻辑多了个AIR值，所以需要+上并从j=0开始
                                    {
                                        switch (j)
                                        {
                                            case 1:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 1);
                                                break;
                                            case 5:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 6);
                                                break;
                                            case 6:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 7);
                                                break;
                                            case 7:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 8);
                                                break;
                                            case 8:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 9);
                                                break;
                                            case 9:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 10);
                                                break;
                                            case 11:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 3);
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // This changes the stored Logic itself, not only the outgoing
                                    // bytes. Slot 0 stays cleared on this object after the upload
                                    // for types without temperature.
                                    if (!MiniSenserDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(DeviceType))
                                        myLogic.EnableSensors[0] = 0;

                                    // In the default family, slot 2 maps to bit 5 and slot 4 to
                                    // bit 11. For example, slots 4 and 9 give 2048 + 1024 = 3072.
                                    for (int j = 0; j < 10; j++)
                                    {
                                        switch (j)
                                        {
                                            case 0:
                                                intTmp = intTmp | (myLogic.EnableSensors[j]);
                                                break;
                                            case 1:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 1);
                                                break;
                                            case 2:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 5);  //此处为超声波 
                                                break;
                                            case 4:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 11);
                                                break;
                                            case 7:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 8);
                                                break;
                                            case 8:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 9);
                                                break;
                                            case 9:
                                                intTmp = intTmp | (myLogic.EnableSensors[j] << 10);
                                                break;
                                        }
                                    }
                                }
                                // The mask is sent high byte first: 3072 becomes 12 and 0, and 17
                                // becomes 0 and 17.
                                MyDZ[2] = (byte)(intTmp / 256);
                                MyDZ[3] = (byte)(intTmp % 256);

                                // Delays are sent high byte first: 300 becomes 1 and 44, and the
                                // download rebuilds 1 * 256 + 44 = 300. On reading, any delay
                                // above 36000 is replaced by 0.
                                MyDZ[4] = (byte)(myLogic.DelayTimeT / 256);
                                MyDZ[5] = (byte)(myLogic.DelayTimeT % 256);
                                MyDZ[6] = (byte)(myLogic.DelayTimeF / 256);
                                MyDZ[7] = (byte)(myLogic.DelayTimeF % 256);
                                // Parameter slots 0 to 5 go to bytes 8 to 13, which the download
                                // reads back from myRevBuf[34] to [39].
                                Array.Copy(myLogic.Paramters, 0, MyDZ, 8, 6);
                                // Bytes 14 and 15 carry the logic's own values only for humidity
                                // types. Every other family sends 20, which is also the lower
                                // bound the download enforces on those two slots.
                                if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                                {
                                    MyDZ[14] = myLogic.Paramters[14];
                                    MyDZ[15] = myLogic.Paramters[15];
                                }
                                else
                                {
                                    MyDZ[14] = 20;
                                    MyDZ[15] = 20;
                                }
                                if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                                {
                                    MyDZ[16] = myLogic.Paramters[16];
                                    MyDZ[17] = myLogic.Paramters[17];
                                }
                                // Byte 20 carries Paramters[6], and 0xFF is sent as 0. Byte 29
                                // below gets the same 0xFF treatment.
                                MyDZ[20] = myLogic.Paramters[6];
                                if (MyDZ[20] == 0xFF)
                                {
                                    MyDZ[20] = 0;
                                }
                                //感应指数和亮度
                                MyDZ[29] = myLogic.Paramters[7];

                                // Families other than microwave, humidity and MASLA send 0 at byte
                                // 21, and byte 22 stays 0 from allocation.
                                MyDZ[21] = 0;
                                if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType) || MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType) || MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                                {
                                    MyDZ[21] = myLogic.Paramters[12];
                                    MyDZ[22] = myLogic.Paramters[13];
                                }
                                // A null UV1 or UV2 leaves its number and condition bytes at zero.
                                if (myLogic.UV1 != null)
                                {
                                    MyDZ[23] = myLogic.UV1.UvNum;
                                    MyDZ[24] = myLogic.UV1.UVCondition;
                                }
                                if (myLogic.UV2 != null)
                                {
                                    MyDZ[25] = myLogic.UV2.UvNum;
                                    MyDZ[26] = myLogic.UV2.UVCondition;
                                }
                                MyDZ[27] = myLogic.Paramters[9];
                                MyDZ[28] = myLogic.Paramters[10];

                                if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                                {
                                    MyDZ[29] = myLogic.Paramters[11];
                                }
                                if (MyDZ[29] == 0xFF)
                                {
                                    MyDZ[29] = 0;
                                }



                                // A failed settings send returns at once. On success, the restore
                                // path writes the UV areas before the target tables.
                                if (CsConst.mySends.AddBufToSndList(MyDZ, 5648, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    // On restore each logic's two UV areas are written after its
                                    // settings; a null UV1 or UV2 is skipped.
                                    if (CsConst.isRestore)
                                    {
                                        // A UV area record is laid out as: byte 0 the number,
                                        // bytes 1 to 20 the remark, byte 21 the auto-off flag, and
                                        // bytes 22 and 23 OffTime high byte first. For example,
                                        // OffTime 600 becomes 2 and 88. Convert.ToByte throws
                                        // OverflowException if OffTime / 256 is above 255 or
                                        // negative.
                                        byte[] bytTmp1 = new byte[24];
                                        if (myLogic.UV1 != null)
                                        {
                                        bytTmp1[0] = Convert.ToByte(myLogic.UV1.UvNum);
                                        myStrDevName = HDLUDP.StringToByte(myLogic.UV1.UvRemark);
                                        if (myStrDevName.Length > 20)
                                            Array.Copy(myStrDevName, 0, bytTmp1, 1, 20);
                                        else
                                            Array.Copy(myStrDevName, 0, bytTmp1, 1, myStrDevName.Length);
                                        if (myLogic.UV1.AutoOff)
                                            bytTmp1[21] = 1;
                                        int intTime = Convert.ToInt32(myLogic.UV1.OffTime);
                                        bytTmp1[22] = Convert.ToByte(intTime / 256);
                                        bytTmp1[23] = Convert.ToByte(intTime % 256);
                                        if (CsConst.mySends.AddBufToSndList(bytTmp1, 5644, netId, subNetId, false, true, true, false, DevicestrIP))
                                        {
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        }

                                        //置位UV2区域
                                        if (myLogic.UV2 != null)
                                        {
                                        // UV2 gets a fresh buffer, so UV1's remark and auto-off
                                        // byte are not carried into UV2's record.
                                        bytTmp1 = new byte[24];
                                        bytTmp1[0] = Convert.ToByte(myLogic.UV2.UvNum);
                                        myStrDevName = HDLUDP.StringToByte(myLogic.UV2.UvRemark);
                                        if (myStrDevName.Length > 20)
                                            Array.Copy(myStrDevName, 0, bytTmp1, 1, 20);
                                        else
                                            Array.Copy(myStrDevName, 0, bytTmp1, 1, myStrDevName.Length);
                                        if (myLogic.UV2.AutoOff)
                                            bytTmp1[21] = 1;

                                        int intTime = Convert.ToInt32(myLogic.UV2.OffTime);
                                        bytTmp1[22] = Convert.ToByte(intTime / 256);
                                        bytTmp1[23] = Convert.ToByte(intTime % 256);
                                        if (CsConst.mySends.AddBufToSndList(bytTmp1, 5644, netId, subNetId, false, true, true, false, DevicestrIP))
                                        {
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else
                                        {
                                            return;
                                        }
                                        }
                                    }
                                    // This extra pause follows the settings and any UV writes
                                    // before the target tables or the next logic.
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    return;
                                }

                                // Target tables are written only on restore; a normal upload
                                // leaves the device's targets as they are.
                                if (CsConst.isRestore)
                                {
                                    if (myLogic.SetUp != null && myLogic.SetUp.Count != 0)
                                    {
                                        foreach (ControlTargets ctTmp in myLogic.SetUp)
                                        {
                                            ControlTargets myCtl = ctTmp;
                                            // Targets whose Type is 0xFF or 3 are skipped and
                                            // never sent.
                                            if (myCtl.Type != 0xFF && myCtl.Type != 3)
                                            {
                                                // Each 9-byte target record holds the table number,
                                                // target ID, type, subnet, device and four
                                                // parameters. The download reads the same fields
                                                // from myRevBuf[28] to [34] of the 5650 reply.
                                                byte[] bytTmp = new byte[9];
                                                bytTmp[0] = myLogic.ID;
                                                bytTmp[1] = myCtl.ID;
                                                bytTmp[2] = myCtl.Type;
                                                bytTmp[3] = myCtl.SubnetID;
                                                bytTmp[4] = myCtl.DeviceID;
                                                bytTmp[5] = myCtl.Param1;
                                                bytTmp[6] = myCtl.Param2;
                                                bytTmp[7] = myCtl.Param3;
                                                bytTmp[8] = myCtl.Param4;
                                                if (CsConst.mySends.AddBufToSndList(bytTmp, 5652, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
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
                                    if (myLogic.NoSetUp != null && myLogic.NoSetUp.Count != 0)
                                    {
                                        foreach (ControlTargets ctTmp in myLogic.NoSetUp)
                                        {
                                            ControlTargets myCtl = ctTmp;
                                            if (myCtl.Type != 0xFF && myCtl.Type != 3)
                                            {
                                                byte[] bytTmp = new byte[9];
                                                // NoSetUp targets go to table ID + iCountTmp. Logic
                                                // 3 writes table 27 on a 24-logic device and table
                                                // 15 on a 12-logic device, matching the download's i
                                                // + iTmp.
                                                bytTmp[0] = Convert.ToByte(myLogic.ID + iCountTmp);
                                                bytTmp[1] = myCtl.ID;
                                                bytTmp[2] = myCtl.Type;
                                                bytTmp[3] = myCtl.SubnetID;
                                                bytTmp[4] = myCtl.DeviceID;
                                                bytTmp[5] = myCtl.Param1;
                                                bytTmp[6] = myCtl.Param2;
                                                bytTmp[7] = myCtl.Param3;
                                                bytTmp[8] = myCtl.Param4;
                                                if (CsConst.mySends.AddBufToSndList(bytTmp, 5652, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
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

                            }
                            // Progress is reported even for logics that sent nothing; with 24
                            // logics it reaches 34.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(10 + myLogic.ID);
                        }
                    }
                    else
                    {
                        return;
                    }
                }


            }
            // For each alarm area, the remark (5670) is sent before the settings (5674). Any
            // failure returns before progress reaches 100.
            if (intActivePage == 0 || intActivePage == 3)
            {
                //写入对应防拆报警区
                if (fireset != null && fireset.Count != 0)
                {
                    foreach (UVCMD.SecurityInfo mySecurity in fireset)
                    {
                        // The remark is handled like logic remarks: null becomes empty, anything
                        // over 20 bytes is truncated, and shorter remarks are zero-padded.
                        MyDZ = new byte[21];
                        MyDZ[0] = mySecurity.bytSeuID;
                        MyDZ[0] = mySecurity.bytSeuID;
                        string s = mySecurity.strRemark;
                        if (s == null)
                            s = "";
                        byte[] myStrRemark = HDLUDP.StringToByte(s);
                        if (myStrRemark.Length > 20)
                            Array.Copy(myStrRemark, 0, MyDZ, 1, 20);
                        else
                            Array.Copy(myStrRemark, 0, MyDZ, 1, myStrRemark.Length);

                        if (CsConst.mySends.AddBufToSndList(MyDZ, 5670, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return;
                        }


                        // Bytes 0 to 4 carry the area ID, terms, subnet, device and area number;
                        // bytes 5 to 8 stay zero.
                        MyDZ = new byte[9];
                        MyDZ[0] = mySecurity.bytSeuID;
                        MyDZ[1] = mySecurity.bytTerms;
                        MyDZ[2] = mySecurity.bytSubID;
                        MyDZ[3] = mySecurity.bytDevID;
                        MyDZ[4] = mySecurity.bytArea;
                        if (CsConst.mySends.AddBufToSndList(MyDZ, 5674, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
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

            }
            // Progress 100 is reached only when no send failed along the way.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }


        //0表示全部下载  1.表示下载ON/OFF LED状态，红外感应状态 2.表示下载逻辑区 3.表示下载防拆报警区 4模拟开关状态
        public void DownloadMSPUInfoToDevice(int DeviceType, string DevName, int intActivePage)
        {
            // Runs first, so the sensor-enable branches below, and any later upload on this
            // object, see the PIR flag for the type passed in now.
            isPIRSensor = MiniSenserDeviceTypeList.SensorsHasULtrasonicDeviceTypeList.Contains(DeviceType); //传入此界面对应的DeviceType是否有超声波判断  

            // Takes DevName in the same "net-subnet\\text" form, and throws on the same malformed
            // input, as the upload.
            string strIP = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte netId = byte.Parse(DevName.Split('-')[0].ToString());
            byte subNetId = byte.Parse(DevName.Split('-')[1].ToString());

            int Max1 = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);

            // This array is reused as the request payload. It is empty for whole-block reads and
            // is later reassigned to a one-byte number or a two-byte (table, index) pair.
            byte[] myStrDevName = new byte[0];
            byte[] bytName = null;

            // During backup, command 14 is sent first. The 20-byte name at myRevBuf[25] to [44]
            // becomes the text part of Devname. If this request fails, the whole download is
            // abandoned.
            if (CsConst.isBackUp)
            {
                if (CsConst.mySends.AddBufToSndList(myStrDevName, 14, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    bytName = new byte[0x14];
                    for (int i = 0; i < 20; i++)
                    {
                        bytName[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    this.Devname = netId + "-" + subNetId + "\\" + HDLPF.Byte2String(bytName);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

            }
            //读取对应随机指示灯参数标志
            if (intActivePage == 0 || intActivePage == 1)
            {
                // ONLEDs is reset to zeros first, so types that skip the LED read end up with zero
                // flags, not stale ones.
                ONLEDs = new byte[5];
                // For 1502 special types isHasLEDWorkState is forced to false. For other types, a
                // failed 56126 request also sets it to false, without aborting. Nothing in this
                // class sets it back to true, so later reads and writes on this object skip the
                // LED flags.
                if (!MiniSenserDeviceTypeList.specialDeviceTypeLits1502.Contains(DeviceType))
                {
                    if (isHasLEDWorkState)
                    {
                        if (CsConst.mySends.AddBufToSndList(myStrDevName, 56126, netId, subNetId, false, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            ONLEDs = new byte[0x5];
                            ONLEDs[0] = CsConst.myReceiveTmp.myRevBuf[27];
                            ONLEDs[1] = CsConst.myReceiveTmp.myRevBuf[28];
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            isHasLEDWorkState = false;
                        }
                    }
                }
                else
                {
                    isHasLEDWorkState = false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1, null);

                //读取对应感应器开启标志
                if (CsConst.mySends.AddBufToSndList(myStrDevName, 5660, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // A fresh array clears slots left over from a different family. The branch
                    // order matches the upload, so each family fills exactly the slots its upload
                    // branch sends.
                    EnableSensors = new byte[15];
                    if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    {
                        EnableSensors[0] = CsConst.myReceiveTmp.myRevBuf[26];
                        EnableSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                        EnableSensors[3] = CsConst.myReceiveTmp.myRevBuf[29];
                        EnableSensors[5] = CsConst.myReceiveTmp.myRevBuf[30];
                        EnableSensors[6] = CsConst.myReceiveTmp.myRevBuf[31];
                        EnableSensors[7] = CsConst.myReceiveTmp.myRevBuf[32];
                        EnableSensors[8] = CsConst.myReceiveTmp.myRevBuf[33];
                        EnableSensors[9] = CsConst.myReceiveTmp.myRevBuf[34];
                    }
                    else if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                    {
                        EnableSensors[0] = CsConst.myReceiveTmp.myRevBuf[26];
                        EnableSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                        EnableSensors[10] = CsConst.myReceiveTmp.myRevBuf[28];
                        EnableSensors[5] = CsConst.myReceiveTmp.myRevBuf[32];
                        EnableSensors[6] = CsConst.myReceiveTmp.myRevBuf[33];
                        EnableSensors[7] = CsConst.myReceiveTmp.myRevBuf[34];
                        EnableSensors[8] = CsConst.myReceiveTmp.myRevBuf[35];
                        EnableSensors[9] = CsConst.myReceiveTmp.myRevBuf[36];
                    }
                    else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                    {
                        EnableSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                        EnableSensors[11] = CsConst.myReceiveTmp.myRevBuf[29];
                        EnableSensors[5] = CsConst.myReceiveTmp.myRevBuf[32];
                        EnableSensors[6] = CsConst.myReceiveTmp.myRevBuf[33];
                        EnableSensors[7] = CsConst.myReceiveTmp.myRevBuf[34];
                        EnableSensors[8] = CsConst.myReceiveTmp.myRevBuf[35];
                        EnableSensors[9] = CsConst.myReceiveTmp.myRevBuf[36];
                    }
                    else if (this.isPIRSensor)
                    {
                        EnableSensors[0] = CsConst.myReceiveTmp.myRevBuf[26];
                        EnableSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                        EnableSensors[2] = CsConst.myReceiveTmp.myRevBuf[31];
                        EnableSensors[7] = CsConst.myReceiveTmp.myRevBuf[34];
                        EnableSensors[8] = CsConst.myReceiveTmp.myRevBuf[35];
                        EnableSensors[9] = CsConst.myReceiveTmp.myRevBuf[36];

                    }
                    else
                    {
                        EnableSensors[0] = CsConst.myReceiveTmp.myRevBuf[26];
                        EnableSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                        EnableSensors[4] = CsConst.myReceiveTmp.myRevBuf[37];
                        EnableSensors[7] = CsConst.myReceiveTmp.myRevBuf[34];
                        EnableSensors[8] = CsConst.myReceiveTmp.myRevBuf[35];
                        EnableSensors[9] = CsConst.myReceiveTmp.myRevBuf[36];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2, null);
                //读取对应感应器参数
                if (CsConst.mySends.AddBufToSndList(myStrDevName, 5632, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // All five slots are read for every type; the upload decides which of them go
                    // back out.
                    ParamSensors = new byte[0xf];
                    ParamSensors[0] = CsConst.myReceiveTmp.myRevBuf[26];
                    ParamSensors[1] = CsConst.myReceiveTmp.myRevBuf[27];
                    ParamSensors[4] = CsConst.myReceiveTmp.myRevBuf[28];
                    ParamSensors[2] = CsConst.myReceiveTmp.myRevBuf[38];
                    ParamSensors[3] = CsConst.myReceiveTmp.myRevBuf[39];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(3);

                if (MiniSenserDeviceTypeList.SensorsHasConstLuxDeviceTypeList.Contains(DeviceType))
                {
                    // Only constant-lux types make this request; the 9 bytes from myRevBuf[26] are
                    // stored as one block.
                    EnableBroads = new byte[0xf];
                    if (CsConst.mySends.AddBufToSndList(myStrDevName, 5801, netId, subNetId, false, true, true, false, DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, EnableBroads, 0, 9);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(4);

                if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    // Only MASLA types make this request; 14 bytes from myRevBuf[26] are kept.
                    AirParam = new byte[20];
                    if (CsConst.mySends.AddBufToSndList(myStrDevName, 5676, netId, subNetId, false, true, true, false, DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, AirParam, 0, 14);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(5, null);
                // Set only once the whole page 1 section has succeeded; an early return leaves it
                // false.
                MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);
            //读取对应逻辑
            if (intActivePage == 0 || intActivePage == 2)
            {

                // Types on the 12-logic list have 12 logics and 10 targets per table; every other
                // type has 24 logics and 20 targets.
                int iTmp = 24;
                int maxUV = 20;
                if (MiniSenserDeviceTypeList.SensorWith12LogicDeviceTypeList.Contains(DeviceType))
                {
                    iTmp = 12;
                    maxUV = 10;
                }
                // The 5656 reply holds one enable byte per logic from myRevBuf[26]. The 5681 reply
                // holds the recovery bytes at the same offset, followed by bytDelay at myRevBuf[26
                // + iTmp], for example myRevBuf[50] with 24 logics.
                if (CsConst.mySends.AddBufToSndList(myStrDevName, 5656, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    if (this.logic == null)
                        this.logic = new List<Logic>();

                    byte[] bytTmp = new byte[iTmp];
                    byte[] bytTmp1 = new byte[iTmp];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytTmp, 0, iTmp);


                    HDLUDP.TimeBetwnNext(20);
                    if (CsConst.mySends.AddBufToSndList(myStrDevName, 5681, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytTmp1, 0, bytTmp1.Length);
                        bytDelay = CsConst.myReceiveTmp.myRevBuf[25 + iTmp + 1];
                        if (bytDelay > 120)
                            bytDelay = 0;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }


                    // Logic IDs 1 to iTmp are visited in order. An existing entry with the same ID
                    // is updated in place and keeps any field not read again, such as the remark
                    // of a disabled logic. New entries are appended, and entries with IDs above
                    // iTmp are left untouched.
                    for (int i = 1; i <= iTmp; i++)
                    {
                        bool IsAdd = true;
                        Logic item = new Logic();
                        for (int j = 0; j < this.logic.Count; j++)
                        {
                            if (this.logic[j].ID == i)
                            {
                                item = (Logic)logic[j];
                                IsAdd = false;
                                break;
                            }
                        }
                        // Recovery values above 3 become 0.
                        item.Recovery = bytTmp1[i - 1];
                        if (item.Recovery > 3)
                            item.Recovery = 0;

                        item.ID = (byte)i;
                        item.Enabled = bytTmp[i - 1];
                        // Only enabled logics have their name read, and in backup also their
                        // settings, UV areas and targets. A disabled logic keeps its previous
                        // values, or defaults if it is new.
                        if (item.Enabled == 1)
                        {
                            myStrDevName = new byte[1];
                            myStrDevName[0] = Convert.ToByte(i);
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = myStrDevName[0];

                            if (CsConst.mySends.AddBufToSndList(myStrDevName, 5638, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                            {
                                // The name comes from myRevBuf[27] to [46]. isSaveRemark is
                                // cleared because the stored name now matches the device.
                                bytName = new byte[0x14];
                                for (int j = 0; j < 20; j++)
                                {
                                    bytName[j] = CsConst.myReceiveTmp.myRevBuf[27 + j];
                                }
                                item.Remarklogic = HDLPF.Byte2String(bytName);
                                item.isSaveRemark = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return;
                            }
                            CsConst.IsCheckParam1 = false;

                            // Settings, UV areas and both target tables are read only during
                            // backup.
                            if (CsConst.isBackUp)
                            {
                                //逻辑
                                if (CsConst.mySends.AddBufToSndList(myStrDevName, 5646, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    // Relation values above 1 become 0.
                                    item.bytRelation = CsConst.myReceiveTmp.myRevBuf[27];
                                    if (item.bytRelation > 1)
                                        item.bytRelation = 0;

                                    //传感器开启标志
                                    item.EnableSensors = new byte[15];

                                    // The mask is read high byte first, and 0xFFFF is treated as
                                    // no sensor enabled. Bits 0 to 11 are decoded with the inverse
                                    // of the upload's packing; for example, mask 17 on a microwave
                                    // type sets slots 0 and 5.
                                    int intTmp = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                                    if (intTmp == 0xFFFF)
                                        intTmp = 0;
                                    for (byte j = 0; j < 12; j++)
                                    {
                                        if ((intTmp & (1 << j)) == (1 << j))
                                        {
                                            if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                                            {
                                                switch (j)
                                                {
                                                    case 0:
                                                        item.EnableSensors[0] = 1;
                                                        break;
                                                    case 1:
                                                        item.EnableSensors[1] = 1;
                                                        break;
                                                    case 3:
                                                        item.EnableSensors[3] = 1;
                                                        break;
                                                    case 4:
                                                        item.EnableSensors[5] = 1;
                                                        break;
                                                    case 5:
                                                        item.EnableSensors[6] = 1;
                                                        break;
                                                    case 6:
                                                        item.EnableSensors[7] = 1;
                                                        break;
                                                    case 7:
                                                        item.EnableSensors[8] = 1;
                                                        break;
                                                    case 8:
                                                        item.EnableSensors[9] = 1;
                                                        break;
                                                }
                                            }

                                            else if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                                            {
                                                switch (j)
                                                {
                                                    case 0:
                                                        item.EnableSensors[0] = 1;
                                                        break;
                                                    case 1:
                                                        item.EnableSensors[1] = 1;
                                                        break;
                                                    case 2:
                                                        item.EnableSensors[10] = 1;
                                                        break;
                                                    case 6:
                                                        item.EnableSensors[5] = 1;
                                                        break;
                                                    case 7:
                                                        item.EnableSensors[6] = 1;
                                                        break;
                                                    case 8:
                                                        item.EnableSensors[7] = 1;
                                                        break;
                                                    case 9:
                                                        item.EnableSensors[8] = 1;
                                                        break;
                                                    case 10:
                                                        item.EnableSensors[9] = 1;
                                                        break;
                                                }
                                            }
                                            else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                                            {
                                                switch (j)
                                                {
                                                    case 1:
                                                        item.EnableSensors[1] = 1;
                                                        break;
                                                    case 3:
                                                        item.EnableSensors[11] = 1;

                                                        break;
                                                    case 6:
                                                        item.EnableSensors[5] = 1;
                                                        break;
                                                    case 7:
                                                        item.EnableSensors[6] = 1;
                                                        break;
                                                    case 8:
                                                        item.EnableSensors[7] = 1;
                                                        break;
                                                    case 9:
                                                        item.EnableSensors[8] = 1;
                                                        break;
                                                    case 10:
                                                        item.EnableSensors[9] = 1;
                                                        break;

                                                }
                                            }
                                            else
                                            {
                                                // In the default family, bit 6 and bit 11 both set
                                                // slot 4, while the upload writes slot 4 back only
                                                // as bit 11.
                                                switch (j)
                                                {
                                                    case 0:
                                                        item.EnableSensors[0] = 1;
                                                        break;
                                                    case 1:
                                                        item.EnableSensors[1] = 1;
                                                        break;
                                                    case 5:
                                                        item.EnableSensors[2] = 1;
                                                        break;
                                                    case 6:
                                                        item.EnableSensors[4] = 1;
                                                        break;
                                                    case 8:
                                                        item.EnableSensors[7] = 1;
                                                        break;
                                                    case 9:
                                                        item.EnableSensors[8] = 1;
                                                        break;
                                                    case 10:
                                                        item.EnableSensors[9] = 1;
                                                        break;
                                                    case 11:
                                                        item.EnableSensors[4] = 1;
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                    // For example, bytes 1 and 44 give 300. Any delay above 36000
                                    // is replaced by 0.
                                    item.DelayTimeT = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                                    item.DelayTimeF = CsConst.myReceiveTmp.myRevBuf[32] * 256 + CsConst.myReceiveTmp.myRevBuf[33];
                                    if (item.DelayTimeT > 36000)
                                        item.DelayTimeT = 0;
                                    if (item.DelayTimeF > 36000)
                                        item.DelayTimeF = 0;

                                    // Slots 0 to 5 come from myRevBuf[34] to [39], slot 6 from
                                    // [46] and slot 7 from [55]. The first 8 slots are then passed
                                    // through RENVETOSysPF.SetLogicParam with the device type, and
                                    // its result is copied back.
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 34, item.Paramters, 0, 6);
                                    item.Paramters[6] = CsConst.myReceiveTmp.myRevBuf[46];
                                    item.Paramters[7] = CsConst.myReceiveTmp.myRevBuf[55];

                                    byte[] bytParam = new byte[8];
                                    Array.Copy(item.Paramters, 0, bytParam, 0, bytParam.Length);
                                    bytParam = RENVETOSysPF.SetLogicParam(DeviceType, bytParam, bytParam.Length);

                                    Array.Copy(bytParam, 0, item.Paramters, 0, 8);
                                    // Slots 14 and 15 are held to 20 to 95, with 20 replacing
                                    // anything outside that range, and slot 15 is raised to slot
                                    // 14 when lower. For example, 50 and 30 become 50 and 50, and
                                    // 10 and 60 become 20 and 60.
                                    item.Paramters[14] = CsConst.myReceiveTmp.myRevBuf[40];
                                    item.Paramters[15] = CsConst.myReceiveTmp.myRevBuf[41];
                                    if (item.Paramters[14] < 20 || item.Paramters[14] > 95)
                                        item.Paramters[14] = 20;

                                    if (item.Paramters[15] < 20 || item.Paramters[15] > 95)
                                        item.Paramters[15] = 20;
                                    if (item.Paramters[14] > item.Paramters[15])
                                        item.Paramters[15] = item.Paramters[14];

                                    // Slots 16 and 17 are held to 0 to 3, with 0 replacing larger
                                    // values, and slot 17 is raised to slot 16 when lower. For
                                    // example, 3 and 1 become 3 and 3.
                                    item.Paramters[16] = CsConst.myReceiveTmp.myRevBuf[42];
                                    item.Paramters[17] = CsConst.myReceiveTmp.myRevBuf[43];
                                    if (item.Paramters[16] > 3)
                                        item.Paramters[16] = 0;

                                    if (item.Paramters[17] > 3)
                                        item.Paramters[17] = 0;
                                    if (item.Paramters[16] > item.Paramters[17])
                                        item.Paramters[17] = item.Paramters[16];
                                    //UVSETTING
                                    item.UV1 = new UVSet();
                                    item.UV1.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[49].ToString(), 201, 248));
                                    item.UV1.UVCondition = CsConst.myReceiveTmp.myRevBuf[50];
                                    if (item.UV1.UVCondition > 1)
                                        item.UV1.UVCondition = 0;

                                    item.UV2 = new UVSet();
                                    item.UV2.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[51].ToString(), 201, 248));
                                    item.UV2.UVCondition = CsConst.myReceiveTmp.myRevBuf[52];
                                    if (item.UV2.UVCondition > 1)
                                        item.UV2.UVCondition = 0;

                                    // If both areas have the same number, UV2 takes the next one;
                                    // for example, 201 and 201 become 201 and 202.
                                    if (item.UV2.UvNum == item.UV1.UvNum)
                                        item.UV2.UvNum = Convert.ToByte(item.UV1.UvNum + 1);


                                    // Slot 9 is held to 1 through the logic count, so 30 on a
                                    // 24-logic device becomes 1. Slots 10 to 13 are held to 0 or
                                    // 1.
                                    item.Paramters[9] = CsConst.myReceiveTmp.myRevBuf[53];
                                    item.Paramters[10] = CsConst.myReceiveTmp.myRevBuf[54];
                                    if (item.Paramters[9] > iTmp || item.Paramters[9] < 1)
                                        item.Paramters[9] = 1;

                                    if (item.Paramters[10] > 1)
                                        item.Paramters[10] = 0;
                                    item.Paramters[11] = CsConst.myReceiveTmp.myRevBuf[55];
                                    if (item.Paramters[11] > 1)
                                        item.Paramters[11] = 0;

                                    item.Paramters[12] = CsConst.myReceiveTmp.myRevBuf[47];
                                    if (item.Paramters[12] > 1)
                                        item.Paramters[12] = 0;

                                    item.Paramters[13] = CsConst.myReceiveTmp.myRevBuf[48];
                                    if (item.Paramters[13] > 1)
                                        item.Paramters[13] = 0;



                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    return;
                                }

                                // The 5642 request is keyed by the UV number. The remark comes
                                // from myRevBuf[27] to [46], auto-off is set when myRevBuf[47] is
                                // 1, and OffTime comes from [48] and [49], with values above 3600
                                // replaced by 1. A following 57368 request reads the state byte
                                // from myRevBuf[26].
                                myStrDevName[0] = item.UV1.UvNum;
                                if (CsConst.mySends.AddBufToSndList(myStrDevName, 5642, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    bytName = new byte[20];
                                    for (int j = 0; j < 20; j++)
                                    {
                                        bytName[j] = CsConst.myReceiveTmp.myRevBuf[27 + j];
                                    }
                                    item.UV1.UvRemark = HDLPF.Byte2String(bytName);
                                    if (CsConst.myReceiveTmp.myRevBuf[47] == 1)
                                        item.UV1.AutoOff = true;


                                    item.UV1.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];

                                    if (item.UV1.OffTime > 3600)
                                        item.UV1.OffTime = 1;


                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    return;
                                }
                                if (CsConst.mySends.AddBufToSndList(myStrDevName, 57368, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    item.UV1.state = CsConst.myReceiveTmp.myRevBuf[26];
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    return;
                                }


                                // UV2 is read the same way; its AutoOff stays at the new object's
                                // default of false unless the reply says 1.
                                myStrDevName[0] = item.UV2.UvNum;
                                if (CsConst.mySends.AddBufToSndList(myStrDevName, 5642, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    bytName = new byte[20];
                                    for (int j = 0; j < 20; j++)
                                    {
                                        bytName[j] = CsConst.myReceiveTmp.myRevBuf[27 + j];
                                    }
                                    item.UV2.UvRemark = HDLPF.Byte2String(bytName);
                                    if (CsConst.myReceiveTmp.myRevBuf[47] == 1)
                                        item.UV2.AutoOff = true;

                                    item.UV2.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                                    if (item.UV2.OffTime > 3600)
                                        item.UV2.OffTime = 1;


                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    return;
                                }

                                if (CsConst.mySends.AddBufToSndList(myStrDevName, 57368, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    item.UV2.state = CsConst.myReceiveTmp.myRevBuf[26];
                                }
                                else
                                {
                                    return;
                                }


                                // Set to true while the target tables are read and reset to false
                                // after each logic iteration.
                                CsConst.bIsSmartReadCommands = true;
                                item.SetUp = new List<ControlTargets>();
                                // Targets are read one at a time with the payload (logic number,
                                // index 1 to maxUV). Reading stops at the first target for which
                                // RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor returns true,
                                // and that target is not added. Any failed request abandons the
                                // whole download.
                                for (byte j = 0; j < maxUV; j++)
                                {
                                    myStrDevName = new byte[] { (byte)i, (byte)(j + 1) };
                                    if (CsConst.mySends.AddBufToSndList(myStrDevName, 5650, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                    {
                                        ControlTargets myCt = new ControlTargets();
                                        myCt.ID = (byte)(j + 1);
                                        myCt.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                        myCt.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                        myCt.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                        myCt.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                        myCt.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                        myCt.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                        myCt.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                        if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(myCt.Type))
                                        {
                                            break;
                                        }
                                        item.SetUp.Add(myCt);
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                item.NoSetUp = new List<ControlTargets>();
                                for (byte j = 0; j < maxUV; j++)
                                {
                                    // NoSetUp targets are read from table i + iTmp; for example,
                                    // logic 5 uses table 29 on a 24-logic device.
                                    myStrDevName = new byte[] { (byte)(i + iTmp), (byte)(j + 1) };
                                    if (CsConst.mySends.AddBufToSndList(myStrDevName, 5650, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                    {
                                        ControlTargets myCt = new ControlTargets();
                                        myCt.ID = (byte)(j + 1);
                                        myCt.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                        myCt.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                        myCt.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                        myCt.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                        myCt.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                        myCt.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                        myCt.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                        if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(myCt.Type))
                                        {
                                            break;
                                        }
                                        item.NoSetUp.Add(myCt);

                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                        CsConst.bIsSmartReadCommands = false;
                        // Only entries that were not already in the list are appended.
                        if (IsAdd)
                            this.logic.Add(item);
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 + i);
                    }
                }
                else
                {
                    return;
                }
                // Set only after every logic was read without a failed request.
                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(20);
            //读取对应防拆报警区
            if (intActivePage == 0 || intActivePage == 3)
            {
                // The list is replaced, and the number of areas depends on the family: 3 for
                // microwave types, 2 for humidity or MASLA types, and 1 otherwise.
                fireset = new List<UVCMD.SecurityInfo>();
                myStrDevName = new byte[1];
                int iCount = 1;
                if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                {
                    iCount = 3;
                }
                else if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    iCount = 2;
                }
                else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    iCount = 2;
                }
                for (byte i = 1; i <= iCount; i++)
                {
                    myStrDevName[0] = i;
                    UVCMD.SecurityInfo myso = new UVCMD.SecurityInfo();
                    myso.bytSeuID = i;
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = myStrDevName[0];
                    // The remark request for each area uses its number as payload, with
                    // IsCheckParam1 and bytParam1 set around it. The 20 remark bytes come from
                    // myRevBuf[27] to [46].
                    if (CsConst.mySends.AddBufToSndList(myStrDevName, 5668, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        bytName = new byte[0x14];
                        for (int j = 0; j < 20; j++)
                        {
                            bytName[j] = CsConst.myReceiveTmp.myRevBuf[27 + j];
                        }
                        myso.strRemark = HDLPF.Byte2String(bytName);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                    CsConst.IsCheckParam1 = false;
                    if (CsConst.mySends.AddBufToSndList(myStrDevName, 5672, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        // Terms values above 2 become 0. Subnet, device and area are copied from
                        // myRevBuf[28] to [30] without checks.
                        myso.bytTerms = CsConst.myReceiveTmp.myRevBuf[27];
                        if (myso.bytTerms > 2)
                            myso.bytTerms = 0;
                        myso.bytSubID = CsConst.myReceiveTmp.myRevBuf[28];
                        myso.bytDevID = CsConst.myReceiveTmp.myRevBuf[29];
                        myso.bytArea = CsConst.myReceiveTmp.myRevBuf[30];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }

                    // An area is added only after both of its requests succeed. Progress 35 plus
                    // the area number follows.
                    fireset.Add(myso);
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(35 + i);
                }
                MyRead2UpFlags[2] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);
            //读取对应模拟开关
            if (intActivePage == 0 || intActivePage == 4)
            {
                // SimulateEnable and ParamSimulate are filled from a single reply. Microwave types
                // take slot 3 of each from other offsets, humidity types fill slot 5 and MASLA
                // types fill slot 6.
                if (CsConst.mySends.AddBufToSndList(myStrDevName, 5664, netId, subNetId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    SimulateEnable = new byte[0xf];
                    SimulateEnable[0] = CsConst.myReceiveTmp.myRevBuf[26];
                    SimulateEnable[1] = CsConst.myReceiveTmp.myRevBuf[27];
                    SimulateEnable[2] = CsConst.myReceiveTmp.myRevBuf[28];
                    SimulateEnable[3] = CsConst.myReceiveTmp.myRevBuf[32];
                    if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    {
                        SimulateEnable[3] = CsConst.myReceiveTmp.myRevBuf[29];
                    }
                    SimulateEnable[4] = CsConst.myReceiveTmp.myRevBuf[40];
                    if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                        SimulateEnable[5] = CsConst.myReceiveTmp.myRevBuf[28];
                    else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType)) SimulateEnable[6] = CsConst.myReceiveTmp.myRevBuf[30];


                    ParamSimulate = new byte[0xf];
                    ParamSimulate[0] = CsConst.myReceiveTmp.myRevBuf[33];
                    ParamSimulate[1] = CsConst.myReceiveTmp.myRevBuf[34];
                    ParamSimulate[2] = CsConst.myReceiveTmp.myRevBuf[35];
                    ParamSimulate[3] = CsConst.myReceiveTmp.myRevBuf[39];
                    if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    {
                        ParamSimulate[3] = CsConst.myReceiveTmp.myRevBuf[35];
                    }
                    ParamSimulate[4] = CsConst.myReceiveTmp.myRevBuf[41];

                    if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                        ParamSimulate[5] = CsConst.myReceiveTmp.myRevBuf[36];
                    else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType)) ParamSimulate[6] = CsConst.myReceiveTmp.myRevBuf[37];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(31, null);
                // Set only after the simulate reply was stored.
                MyRead2UpFlags[3] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(40);
            // Progress 100 is reported only when no step returned early.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
        }
        /// <summary>
        /// The download sets indices 0 to 3 to true after its page 1, 2, 3 and 4 sections succeed.
        /// Nothing in this class sets them back to false.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// Starts true. The download sets it to false for 1502 special types or when the LED
        /// request fails, and the upload then skips the LED flags.
        /// </summary>
        public bool isHasLEDWorkState = true;
        #region  Model

        /// <summary>
        /// Holds a UV area attached to a logic. After a download, UVCondition is 0 or 1 and OffTime
        /// is at most 3600. state comes from command 57368 and is not sent by the upload.
        /// </summary>
        [Serializable]
        public class UVSet
        {
            public byte UvNum;
            public string UvRemark;
            public byte UVCondition;
            public bool AutoOff;
            public int OffTime;
            public byte state;
        }
        /// <summary>
        /// Holds one logic block. Paramters slots 0 to 7 hold general parameters, slots 9 to 13
        /// hold flags clamped on download, slots 14 and 15 a range used by humidity types, and
        /// slots 16 and 17 a range used by MASLA types.
        /// </summary>
        [Serializable]
        public class Logic
        {
            /// <summary>
            /// 1 to 24, or 1 to 12 on 12-logic types. It is also the table number of SetUp, and
            /// NoSetUp uses ID plus the logic count.
            /// </summary>
            public byte ID;
            public string Remarklogic; //该逻辑区名

            public byte[] EnableSensors = new byte[15];  //传感器开启状态
            /// <summary>
            /// The download reads names and details only when this is 1, and the upload sends it
            /// unchanged.
            /// </summary>
            public byte Enabled;
            public byte bytRelation;  //传感器逻辑关系
            public byte[] Paramters = new byte[20];

            public UVSet UV1;
            public UVSet UV2;
            /// <summary>
            /// Only a backup download fills these lists, and a restore upload writes them back,
            /// skipping Type 0xFF and 3.
            /// </summary>
            public List<ControlTargets> SetUp;
            public List<ControlTargets> NoSetUp;
            /// <summary>
            /// Sent and read as two bytes, high byte first; the download replaces values above
            /// 36000 with 0.
            /// </summary>
            public int DelayTimeT;
            public int DelayTimeF;
            public byte Recovery;//传感器开启恢复设定值
            /// <summary>
            /// Set when the name needs writing; the upload clears it after a successful remark
            /// send, and the download clears it after reading the name.
            /// </summary>
            public bool isSaveRemark;//是否保存名称标志位
        }

        #endregion  Model


    }
}
