/*
 * Holds one sensor module's settings in memory and moves them to and from the device through
 * CsConst.mySends, one section at a time: panel LEDs and sensors, 24 logic entries, three security
 * entries, analogue trigger values and two dry-contact entries. DownloadSensorInfosToDevice fills
 * the fields from reply bytes in CsConst.myReceiveTmp.myRevBuf after each successful request.
 * UploadSensorInfosToDevice writes the same fields back in matching layouts. Both parse the target
 * address from a "subnet-device\remark" string, return false at the first failed checked send and
 * report progress through CsConst.calculationWorker. The shared CsConst flags isRestore, isBackUp
 * and IsCheckParam1 decide which steps run and how replies are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Marked Serializable so a whole instance, including its logic, security and dry-contact
    /// lists, can be serialized; the types held in those lists must be serializable as well.
    /// </summary>
    [Serializable]
    public class MSOUT : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Offline device index; ReadDefaultInfo matches it against intOFFlineDeviceIndex in
        /// CsConst.myOFFlineData to find the device type.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Held as "subnet-device\remark"; the download rebuilds it in this form from the device's
        /// own remark reply.
        /// </summary>
        public string Devname;//目标模块名称    
        /// <summary>
        /// Uploaded as the byte after the per-logic power-on flags in 0x1633, and read back from
        /// reply byte 50, right after the 24 flags that 0x1631 returns.
        /// </summary>
        public byte bytDelay;//探测器延时时间

        #region 各个传感器 获取或者更新公共信息
        /// <summary>
        /// Only the first two bytes are uploaded, behind a count of 2. The download copies as many
        /// bytes as the reply's count byte at offset 26 states, so a count above 5 makes Array.Copy
        /// throw.
        /// </summary>
        public byte[] ONLEDs = new byte[5];
        /// <summary>
        /// Nine of the 15 bytes travel each way, one byte per sensor.
        /// </summary>
        public byte[] EnableSensors = new byte[15];
        /// <summary>
        /// Only the first 14 bytes are exchanged with the device.
        /// </summary>
        public byte[] ParamSensors = new byte[15];
        /// <summary>
        /// The download replaces SimulateEnable and ParamSimulate with fresh 15-byte arrays and
        /// fills only the first five bytes of each; the upload does not send them.
        /// </summary>
        public byte[] SimulateEnable = new byte[15];
        public byte[] ParamSimulate = new byte[15];
        /// <summary>
        /// The download sets indexes 0 to 4 to true as it finishes the panel, logic, security,
        /// analogue and dry-contact sections; nothing here clears them.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// The download keeps entries matched by ID 1 to 24 and appends missing ones. The upload
        /// numbers entries 1, 2, 3 by list position, not by ID.
        /// </summary>
        public List<SensorLogic> logic;//24条逻辑
        /// <summary>
        /// The download replaces this list with three entries whose bytSeuID values are 1 to 3.
        /// </summary>
        public List<UVCMD.SecurityInfo> fireset;//三个seu 设备信息
        /// <summary>
        /// The download replaces this list with two entries, bDryId 0 and 1; the upload pushes each
        /// entry in list order.
        /// </summary>
        public List<DryTamper> alramSetting;//0干接点1电路防拆
        #endregion

        #region 方法
        /// <summary>
        /// Makes the three lists non-null first. Only when CsConst.MyEditMode is 0 does it look up
        /// the device type for DIndex. If that type is nonzero, it sets isBackUp, runs a full
        /// download (page 0) so logic details and command lists are read too, and then adds the
        /// filled object to the backup buffer. isBackUp is still true when the method returns.
        /// </summary>
        public void ReadDefaultInfo()
        {
            // 读取默认状态值 初始化数据值
            if (logic == null) { logic = new List<SensorLogic>(); }
            if (fireset == null) { fireset = new List<UVCMD.SecurityInfo>(); }
            if (alramSetting == null) { alramSetting = new List<DryTamper>(); }
            if (CsConst.MyEditMode == 0)
            {
                int iDTypse = 0;
                // The first matching index wins; with no match iDTypse stays 0 and the download is
                // skipped.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        iDTypse = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }

                }
                if (iDTypse != 0)
                {
                    CsConst.isBackUp = true;
                    DownloadSensorInfosToDevice(Devname, iDTypse, 0, 0, 0);

                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, iDTypse);
                }
                // Every logic entry's SetUp and NoSetUp are replaced with empty lists, even when
                // no download ran, which drops whatever those lists held.
                for (int i = 0; i < logic.Count; i++)
                {
                    logic[i].SetUp = new List<UVCMD.ControlTargets>();
                    logic[i].NoSetUp = new List<UVCMD.ControlTargets>();

                }
            }
        }
        /// <summary>
        /// Writes the fields for intActivePage 0 (all sections) or for one section: 1 panel, 2
        /// logic, 3 security or 5 dry contacts; there is no analogue section. When not restoring,
        /// num1 selects the one logic ID whose detail is sent. A failed checked send returns false
        /// and leaves earlier sections already written.
        /// </summary>
        public bool UploadSensorInfosToDevice(string DevName, int devicetype, int intActivePage, int num1, int num2)
        {
            // DevName must contain a backslash, or index [1] throws. The part before it must be
            // "subnet-device" with both numbers between 0 and 255 for byte.Parse. Example:
            // "1-20\Hall" gives address 1, 20 and remark "Hall".
            string MyRemark = DevName.Split('\\')[1].Trim();//注释 输入的设备注释
            DevName = DevName.Split('\\')[0].Trim();//设备信息
            byte bytFrontAddr = byte.Parse(DevName.Split('-')[0].ToString());//目标设备 Subnet ID Device ID
            byte Areabuty2 = byte.Parse(DevName.Split('-')[1].ToString());
            byte[] buf = new byte[20];
            if (CsConst.isRestore)
            {
                // In restore mode the remark is written first; if that fails, the method returns
                // before any setting is sent.
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytFrontAddr, Areabuty2, MyRemark, devicetype)) { HDLUDP.TimeBetwnNext(20); }
                else { return false; }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }
            byte[] _TempBuf = null;
            #region 单灯面板页
            if (intActivePage == 0 || intActivePage == 1)
            {
                // The payload is a count of 2 followed by ONLEDs[0] and ONLEDs[1], the same
                // count-then-data shape the download reads back.
                _TempBuf = new byte[3];
                _TempBuf[0] = 0x02;
                Array.Copy(ONLEDs, 0, _TempBuf, 1, 2);
                // Each checked send follows one pattern: on true, HDLUDP.TimeBetwnNext(20) is
                // called before the next step; on false, the method returns false at once.
                if (CsConst.mySends.AddBufToSndList(_TempBuf, 0xDB3C, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP)) { HDLUDP.TimeBetwnNext(20); }
                else { return false; }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(2);
                _TempBuf = new byte[9];
                Array.Copy(EnableSensors, 0, _TempBuf, 0, 9);
                if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x161E, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP)) { HDLUDP.TimeBetwnNext(20); }
                else { return false; }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(3);
                _TempBuf = new byte[14];
                Array.Copy(ParamSensors, 0, _TempBuf, 0, 14);
                if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x1602, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP)) { HDLUDP.TimeBetwnNext(20); }
                else { return false; }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(4);
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);
            #region 24条逻辑页
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (logic != null && logic.Count != 0)
                {
                    // Holds one Enabled byte per list entry in list order, so the payload length
                    // follows logic.Count rather than a fixed 24.
                    _TempBuf = new byte[logic.Count];
                    for (byte j = 0; j < logic.Count; j++)
                    {
                        _TempBuf[j] = logic[j].Enabled;
                    }
                    if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x161A, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                    { 
                        HDLUDP.TimeBetwnNext(20);

                        // Holds the power-on flags in list order with bytDelay appended last; for
                        // example, 24 entries give a 25-byte payload with bytDelay at index 24.
                        // The eighth argument is true only when devicetype is in
                        // CsConst.minAllWirelessDeviceType.
                        _TempBuf = new byte[logic.Count + 1];
                        _TempBuf[_TempBuf.Length - 1] = this.bytDelay;
                        for (byte j = 0; j < logic.Count; j++)
                        {
                            _TempBuf[j] = logic[j].bPowerOnFlag;
                        }
                        if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x1633, bytFrontAddr, Areabuty2, false, true, true, CsConst.minAllWirelessDeviceType.Contains(devicetype), DevicestrIP))
                        { 
                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(10);
                        }
                        else { return false; }
                        //24条逻辑
                        byte i = 1;
                        // i is the 1-based logic number sent to the device. It advances once per
                        // entry whether or not anything is sent, so it tracks list position.
                        foreach (SensorLogic item in logic)
                        {

                            // Remarks go out on restore, or for entries flagged isSaveRemark, a
                            // flag cleared after a successful send. The payload is the logic
                            // number plus up to 20 remark bytes: longer remarks are cut to 20, and
                            // null or empty remarks go out as zeros.
                            if (CsConst.isRestore || item.isSaveRemark)
                            {
                                _TempBuf = new byte[21];
                                _TempBuf[0] = i;
                                string _Remark = item.Remarklogic;
                                if (_Remark != null && _Remark != "")
                                {
                                    byte[] _TempRemark = HDLUDP.StringToByte(_Remark);
                                    if (_TempRemark.Length <= 20) { Array.Copy(_TempRemark, 0, _TempBuf, 1, _TempRemark.Length); }
                                    else { Array.Copy(_TempRemark, 0, _TempBuf, 1, 20); }

                                }
                                // IsCheckParam1, with bytParam1 holding the logic number, is set
                                // only around this send. It is cleared on both outcomes so the
                                // check does not carry over into later sends.
                                CsConst.IsCheckParam1 = true;//校验逻辑条数
                                CsConst.bytParam1 = _TempBuf[0];
                                if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x1608, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                                { HDLUDP.TimeBetwnNext(20); item.isSaveRemark = false; }
                                else { CsConst.IsCheckParam1 = false; return false; }
                                CsConst.IsCheckParam1 = false;
                            }
                            // Full logic detail is sent for every entry on restore, and otherwise
                            // only for the entry whose ID equals num1.
                            if (CsConst.isRestore || item.ID == num1)
                            {
                                // The layout is: 0 number, 1 relation, 2-3 sensor mask, 4-5 true
                                // delay, 6-7 false delay, 8-22 Paramters[0..14] with fixed
                                // overrides, 23-26 UV ids and conditions, 27-29 Paramters[15..17],
                                // 30-32 zero. The download reads the same fields at reply bytes 27
                                // to 55, which is the index plus 26.
                                _TempBuf = new byte[33];
                                _TempBuf[0] = i;
                                _TempBuf[1] = item.bytRelation;
                                int num3 = 0;
                                byte j = 0;
                                // Packs EnableSensors[0..8] into bit j, so each entry is expected
                                // to be 0 or 1. Example: {1,0,1,0,0,0,0,0,1} gives 1+4+256 = 261,
                                // which is sent as bytes 1 and 5.
                                for (j = 0; j <= 8; j++)
                                    num3 |= item.EnableSensors[j] << j;
                                _TempBuf[2] = Convert.ToByte(num3 / 256); ;
                                _TempBuf[3] = Convert.ToByte(num3 % 256);
                                // Delays are sent big-endian, so 300 becomes 1 and 44. A delay of
                                // 65536 or more, or a negative one, makes Convert.ToByte throw
                                // OverflowException.
                                _TempBuf[4] = Convert.ToByte(item.DelayTimeT / 256);
                                _TempBuf[5] = Convert.ToByte(item.DelayTimeT % 256);
                                _TempBuf[6] = Convert.ToByte(item.DelayTimeF / 256);
                                _TempBuf[7] = Convert.ToByte(item.DelayTimeF % 256);
                                Array.Copy(item.Paramters, 0, _TempBuf, 8, 15);
                                // These writes replace the copies of Paramters[6] and Paramters[7]
                                // with 20 and zero out Paramters[8] to Paramters[11], so those
                                // values never reach the device.
                                _TempBuf[14] = 20;
                                _TempBuf[15] = 20;
                                for (int k = 16; k <= 19; k++)
                                    _TempBuf[k] = 0;
                                // These are the bytes sent when UV1 is null; when UV2 is null,
                                // bytes 25 and 26 stay zero.
                                _TempBuf[23] = 0xC9;
                                _TempBuf[24] = 0xCA;
                                if (item.UV1 != null)
                                {
                                    _TempBuf[23] = item.UV1.id;
                                    _TempBuf[24] = item.UV1.condition;
                                }
                                if (item.UV2 != null)
                                {
                                    _TempBuf[25] = item.UV2.id;
                                    _TempBuf[26] = item.UV2.condition;
                                }
                                _TempBuf[27] = item.Paramters[15];
                                _TempBuf[28] = item.Paramters[16];
                                _TempBuf[29] = item.Paramters[17];
                                if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x1610, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                    // Universal switch remarks are sent only on restore, and only
                                    // after the detail send succeeded.
                                    if (CsConst.isRestore)
                                    {
                                        // The layout is id, then 20 remark bytes (longer remarks
                                        // cut), the auto-off flag at 21 and the auto-off delay
                                        // big-endian at 22-23. The send result is not checked, so
                                        // a failure here does not stop the upload.
                                        byte[] tempBuf2 = new byte[24];
                                        byte[] VoriableRemark;
                                        int iDelay;
                                        if (item.UV1 != null)
                                        {
                                            tempBuf2[0] = Convert.ToByte(item.UV1.id);
                                            VoriableRemark = HDLUDP.StringToByte(item.UV1.remark);
                                            if (VoriableRemark.Length <= 20) { Array.Copy(VoriableRemark, 0, tempBuf2, 1, VoriableRemark.Length); }
                                            else { Array.Copy(VoriableRemark, 0, tempBuf2, 1, 20); }
                                            if (item.UV1.isAutoOff) tempBuf2[21] = 0x1;//autoOff
                                            // Once the delay reaches 65536, delay / 256 exceeds a
                                            // byte and Convert.ToByte throws.
                                            iDelay = Convert.ToInt32(item.UV1.autoOffDelay);
                                            tempBuf2[22] = Convert.ToByte(iDelay / 0x100);
                                            tempBuf2[23] = Convert.ToByte(iDelay % 0x100);
                                            if (CsConst.mySends.AddBufToSndList(tempBuf2, 0x160C, bytFrontAddr, Areabuty2, false, false, true, false, DevicestrIP))
                                            { HDLUDP.TimeBetwnNext(20); }
                                        }

                                        if (item.UV2 != null)
                                        {
                                            tempBuf2 = new byte[24];
                                            tempBuf2[0] = Convert.ToByte(item.UV2.id);
                                            VoriableRemark = HDLUDP.StringToByte(item.UV2.remark);
                                            if (VoriableRemark.Length <= 20) { Array.Copy(VoriableRemark, 0, tempBuf2, 1, VoriableRemark.Length); }
                                            else { Array.Copy(VoriableRemark, 0, tempBuf2, 1, 20); }
                                            if (item.UV2.isAutoOff) tempBuf2[21] = 0x1;//autoOff
                                            iDelay = Convert.ToInt32(item.UV2.autoOffDelay);
                                            tempBuf2[22] = Convert.ToByte(iDelay / 0x100);
                                            tempBuf2[23] = Convert.ToByte(iDelay % 0x100);
                                            if (CsConst.mySends.AddBufToSndList(tempBuf2, 0x160C, bytFrontAddr, Areabuty2, false, false, true, false, DevicestrIP))
                                            { HDLUDP.TimeBetwnNext(20); }
                                        }

                                    }
                                }
                                else { return false; }
                                // Command lists are written back only on restore, and their return
                                // values are not checked.
                                if (CsConst.isRestore)
                                {
                                    item.ModifyLogicTrueCommandsFromDevice(bytFrontAddr, Areabuty2, devicetype, DevicestrIP);//存储执行信息
                                    item.ModifyLogicFalseCommandsFromDevice(bytFrontAddr, Areabuty2, devicetype, DevicestrIP);
                                }
                            }
                            // Reports 30 + i, for example 31 for the first logic and 54 for the
                            // twenty-fourth.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(30 + i);
                            i++;
                        }
                    }
                    else { return false; }
                }
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(20);
            #region 三条安防逻辑
            if (intActivePage == 0 || intActivePage == 3)
            {
                if (fireset != null && fireset.Count != 0)
                {
                    foreach (UVCMD.SecurityInfo item in fireset)
                    {
                        // For each entry, the remark goes out first with 0x1626 (id plus up to 20
                        // bytes). The target follows with 0x162A: id, terms, subnet, device and
                        // area in bytes 0-4, with bytes 5-8 zero.
                        _TempBuf = new byte[21];
                        _TempBuf[0] = item.bytSeuID;
                        _TempBuf[0] = item.bytSeuID;
                        string _Remark = item.strRemark;
                        byte[] _TempRemark = HDLUDP.StringToByte(_Remark);
                        Array.Copy(_TempRemark, 0, _TempBuf, 1, Math.Min(_TempRemark.Length, 20));
                        if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x1626, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else { return false; }
                        _TempBuf = new byte[9];
                        _TempBuf[0] = item.bytSeuID;
                        _TempBuf[1] = item.bytTerms;
                        _TempBuf[2] = item.bytSubID;
                        _TempBuf[3] = item.bytDevID;
                        _TempBuf[4] = item.bytArea;
                        if (CsConst.mySends.AddBufToSndList(_TempBuf, 0x162A, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                        { HDLUDP.TimeBetwnNext(20); }
                        else { return false; }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress((10 * item.bytSeuID) / fireset.Count + 60);
                    }
                }
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);
            #region 两种干接点 上传
            if (intActivePage == 0 || intActivePage == 5)
            {
                if (alramSetting != null)
                {
                    for (int i = 0; i < alramSetting.Count; i++)
                    {
                        // Each entry writes itself through ModifyDryContactTamperSetupInformation,
                        // and a false result stops the upload.
                        if (alramSetting[i].ModifyDryContactTamperSetupInformation(bytFrontAddr, Areabuty2, devicetype, DevicestrIP)) { }
                        else { return false; }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(30 + i);
                    }
                }
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(40);
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
        /// <summary>
        /// Reads device state into the fields for intActivePage 0 (all) or 1 panel, 2 logic, 3
        /// security, 4 analogue or 5 dry contacts. Each request goes through CsConst.mySends; on
        /// true, fields are read at fixed offsets of CsConst.myReceiveTmp.myRevBuf. A failed
        /// checked request returns false and keeps whatever was already read.
        /// </summary>
        public bool DownloadSensorInfosToDevice(string DevName, int wdDeviceType, int intActivePage, int num1, int num2)
        {
            // Uses the same "subnet-device\remark" parsing and the same exceptions as the upload.
            string MyRemark = DevName.Split('\\')[1].Trim();//注释
            DevName = DevName.Split('\\')[0].Trim();//设备信息
            byte bytFrontAddr = byte.Parse(DevName.Split('-')[0].ToString());//目标设备 Subnet ID Device ID
            byte Areabuty2 = byte.Parse(DevName.Split('-')[1].ToString());

            #region 获取设备 被选定IP 备注信息

            byte[] buf = null;
            // Command 14 with no payload is sent for every page value. Reply bytes 25 to 44 become
            // the remark, and the Devname field (not the parameter) is rewritten as
            // "subnet-device\remark".
            if (CsConst.mySends.AddBufToSndList(buf, 14, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
            {
                byte[] buff = new byte[20];
                for (int i = 0; i < 20; ++i)
                {
                    buff[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                }
                Devname = bytFrontAddr.ToString() + "-" + Areabuty2.ToString() + "\\" + HDLPF.Byte2String(buff);
                HDLUDP.TimeBetwnNext(20);
            }
            else { return false; }
            #endregion
            if (intActivePage == 0 || intActivePage == 1 || intActivePage == 2)
            {
                #region 单灯面板页
                if (intActivePage == 0 || intActivePage == 1)
                {
                    if (CsConst.mySends.AddBufToSndList(buf, 0xDB3E, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                    {
                        // Reply byte 26 gives the byte count, and the LED bytes follow from byte
                        // 27.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, ONLEDs, 0, CsConst.myReceiveTmp.myRevBuf[26]);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else { return false; }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(1);
                }

                // This request also runs for page 2, so EnableSensors is refreshed along with the
                // logic page.
                if (intActivePage == 0 || intActivePage == 1 || intActivePage == 2)
                {
                    buf = null;
                    if (CsConst.mySends.AddBufToSndList(buf, 0x161C, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, EnableSensors, 0, 9);
                        HDLUDP.TimeBetwnNext(20);

                    }
                    else { return false; }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2);
                }
                if (intActivePage == 0 || intActivePage == 1)
                {
                    if (CsConst.mySends.AddBufToSndList(buf, 0x1600, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, ParamSensors, 0, 14);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else { return false; }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(3);
                }
                // Set for pages 0, 1 and 2, because this line sits in the outer block.
                MyRead2UpFlags[0] = true;
                #endregion
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(10);
            #region 24条逻辑页
            if (intActivePage == 0 || intActivePage == 2)
            {
                // Enabled flags for all 24 logics come from reply bytes 26-49. Power-on flags and
                // bytDelay are requested next, and both requests must succeed before any logic
                // entry is built.
                if (CsConst.mySends.AddBufToSndList(buf, 0x1618, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                {
                    if (logic == null) logic = new List<SensorLogic>();
                    byte[] Myoutdata = new byte[24];
                    byte[] mytimeoutdata = new byte[24];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, Myoutdata, 0, 24);
                    HDLUDP.TimeBetwnNext(10);
                    if (CsConst.mySends.AddBufToSndList(buf, 0x1631, bytFrontAddr, Areabuty2, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, mytimeoutdata, 0, mytimeoutdata.Length);
                        bytDelay = CsConst.myReceiveTmp.myRevBuf[50];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else { return false; }
                    HDLUDP.TimeBetwnNext(20);
                    //24条逻辑：
                    for (int i = 1; i <= 24; i++)
                    {
                        // Reuses the first entry whose ID is i, so the data it already holds is
                        // kept. Only a new entry, whose flag is still true, is appended at the end
                        // of the pass.
                        bool flag = true;
                        SensorLogic subLogic = new SensorLogic();
                        for (int j = 0; j < logic.Count; j++)
                        {
                            if (logic[j].ID == i)
                            {
                                subLogic = logic[j];

                                flag = false;

                                break;

                            }

                        }
                        // ID is set from i for both found and new entries; Enabled and
                        // bPowerOnFlag take byte i-1 of the two 24-byte replies.
                        subLogic.bPowerOnFlag = mytimeoutdata[i - 1];
                        subLogic.ID = Convert.ToByte(i);
                        subLogic.Enabled = Myoutdata[i - 1];
                        // UV1 and UV2 are reset on every pass, so without backup mode they end up
                        // as empty objects rather than keeping earlier values.
                        subLogic.UV1 = new UniversalSwitchSet();
                        subLogic.UV2 = new UniversalSwitchSet();
                        // buf becomes a one-byte payload holding the logic number, which the
                        // remark and detail requests both use.
                        buf = new byte[1];
                        buf[0] = Convert.ToByte(i);
                        CsConst.IsCheckParam1 = true;//校验逻辑条数
                        CsConst.bytParam1 = buf[0];
                        // The remark reply carries 20 bytes at 27-46. A failure clears
                        // IsCheckParam1 before returning so the flag does not stay set.
                        if (CsConst.mySends.AddBufToSndList(buf, 0x1606, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                        {
                            byte[] buff = new byte[20];
                            for (int j = 0; j < 20; ++j)
                            {
                                buff[j] = CsConst.myReceiveTmp.myRevBuf[27 + j];
                            }
                            subLogic.Remarklogic = HDLPF.Byte2String(buff);
                            HDLUDP.TimeBetwnNext(20);
                            subLogic.isSaveRemark = false;
                        }
                        else { CsConst.IsCheckParam1 = false; return false; }
                        CsConst.IsCheckParam1 = false;
                        // Detail, universal switch data and command lists are read only in backup
                        // mode; otherwise an entry gets just its enabled flag, power-on flag and
                        // remark.
                        if (CsConst.isBackUp)
                        {
                            if (CsConst.mySends.AddBufToSndList(buf, 0x160E, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                            {
                                subLogic.bytRelation = CsConst.myReceiveTmp.myRevBuf[27];
                                subLogic.EnableSensors = new byte[15];
                                subLogic.Paramters = new byte[20];
                                // The sensor mask is big-endian at bytes 28-29, and 0xFFFF is
                                // taken as 0. Example: bytes 1 and 5 give 261, which sets
                                // EnableSensors[0], [2] and [8] to 1 and the rest of [0..8] to 0.
                                int num = CsConst.myReceiveTmp.myRevBuf[28] * 256 + (CsConst.myReceiveTmp.myRevBuf[29]);
                                if (num == 0xFFFF) { num = 0; }
                                {
                                    byte j = 0;
                                    for (j = 0; j <= 8; j++)
                                    {
                                        subLogic.EnableSensors[j] = Convert.ToByte((num & (1 << j)) == (1 << j));
                                    }
                                }
                                subLogic.DelayTimeT = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                                subLogic.DelayTimeF = CsConst.myReceiveTmp.myRevBuf[32] * 256 + CsConst.myReceiveTmp.myRevBuf[33];
                                // A delay of 0xFFFF is stored as 0.
                                if (subLogic.DelayTimeT == 0xFFFF) subLogic.DelayTimeT = 0;
                                if (subLogic.DelayTimeF == 0xFFFF) subLogic.DelayTimeF = 0;

                                // Paramters is a fresh 20-byte array: entries 0-14 come from reply
                                // bytes 34-48, entries 15-17 from bytes 53-55, and entries 18-19
                                // stay zero.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 34, subLogic.Paramters, 0, 15);
                                subLogic.UV1 = new UniversalSwitchSet();
                                // UV ids pass through HDLPF.IsNumStringMode with 201 and 248. When
                                // both come out equal, UV2 becomes UV1 + 1, so 201 and 201 become
                                // 201 and 202.
                                subLogic.UV1.id = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[49].ToString(), 201, 248));
                                subLogic.UV1.condition = CsConst.myReceiveTmp.myRevBuf[50];
                                subLogic.UV2 = new UniversalSwitchSet();
                                subLogic.UV2.id = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[51].ToString(), 201, 248));
                                if (subLogic.UV2.id == subLogic.UV1.id)
                                    subLogic.UV2.id = Convert.ToByte(subLogic.UV1.id + 1);
                                
                                subLogic.UV2.condition = CsConst.myReceiveTmp.myRevBuf[52];
                                subLogic.Paramters[15] = CsConst.myReceiveTmp.myRevBuf[53];
                                subLogic.Paramters[16] = CsConst.myReceiveTmp.myRevBuf[54];
                                subLogic.Paramters[17] = CsConst.myReceiveTmp.myRevBuf[55];
                                HDLUDP.TimeBetwnNext(20);
                                if (CsConst.isBackUp)
                                {
                                    buf = new byte[1];
                                    buf[0] = subLogic.UV1.id;
                                    // The reply holds the remark at 27-46, the auto-off flag at 47
                                    // and the delay big-endian at 48-49. A delay above 3600 is
                                    // stored as 1; bytes 0x0E and 0x11 give 3601, so 1 is stored.
                                    // The result is not checked, so a failed request leaves the
                                    // fresh object's values.
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x160A, bytFrontAddr, Areabuty2, false, false, true, false, DevicestrIP))
                                    {
                                        byte[] buff = new byte[20];
                                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, buff, 0, buff.Length);
                                        subLogic.UV1.remark = HDLPF.Byte2String(buff);
                                        subLogic.UV1.isAutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 0x1;
                                        if (CsConst.myReceiveTmp.myRevBuf[48] * 0x100 + CsConst.myReceiveTmp.myRevBuf[49] > 3600)
                                            subLogic.UV1.autoOffDelay = 1;
                                        else
                                            subLogic.UV1.autoOffDelay = CsConst.myReceiveTmp.myRevBuf[48] * 0x100 + CsConst.myReceiveTmp.myRevBuf[49];
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    // Only the byte of the array created just above changes here,
                                    // before the same request is sent for UV2.
                                    buf[0] = subLogic.UV2.id;
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x160A, bytFrontAddr, Areabuty2, false, false, true, false, DevicestrIP))
                                    {
                                        byte[] buff = new byte[20];
                                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, buff, 0, buff.Length);
                                        subLogic.UV2.remark = HDLPF.Byte2String(buff);
                                        subLogic.UV2.isAutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 0x1;
                                        if (CsConst.myReceiveTmp.myRevBuf[48] * 0x100 + CsConst.myReceiveTmp.myRevBuf[49] > 3600)
                                            subLogic.UV2.autoOffDelay = 1;
                                        else
                                            subLogic.UV2.autoOffDelay = CsConst.myReceiveTmp.myRevBuf[48] * 0x100 + CsConst.myReceiveTmp.myRevBuf[49];
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                }
                            }
                            else { return false; }
                        }
                        // Command lists are read only in backup mode, and a failure in either list
                        // aborts the whole download.
                        if (CsConst.isBackUp)
                        {
                            if (!subLogic.DownloadLogicTrueCommandsFromDevice(bytFrontAddr, Areabuty2, wdDeviceType, DevicestrIP))
                            { return false; }

                            if (!subLogic.DownloadLogicFalseCommandsFromDevice(bytFrontAddr, Areabuty2, wdDeviceType, DevicestrIP))
                            { return false; }
                        }
                        if (flag)
                            logic.Add(subLogic);
                        // Progress is 10 + i*10/24 by integer division, for example 15 at i = 12
                        // and 20 at i = 24.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress((10 + ((i * 10) / 24)));
                    }
                }
                else { return false; }
                MyRead2UpFlags[1] = true;
            #endregion
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(20);
            #region 三条安防逻辑
            if (intActivePage == 0 || intActivePage == 3)
            {
                // The list is rebuilt every time. For j = 1 to 3 it reads the remark (0x1624,
                // bytes 27-46) and the target (0x1628, bytes 27-30 as terms, subnet, device and
                // area); a failure in either aborts.
                fireset = new List<UVCMD.SecurityInfo>();
                buf = new byte[1];
                for (byte j = 1; j <= 3; j++)
                {
                    buf[0] = j;
                    UVCMD.SecurityInfo _TempSeinfo = new UVCMD.SecurityInfo();
                    _TempSeinfo.bytSeuID = j;
                    CsConst.IsCheckParam1 = true;//校验seu索引
                    CsConst.bytParam1 = buf[0];

                    if (CsConst.mySends.AddBufToSndList(buf, 0x1624, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                    {
                        byte[] buff = new byte[20];
                        for (int i = 0; i < 20; ++i)
                        {
                            buff[i] = CsConst.myReceiveTmp.myRevBuf[27 + i];
                        }
                        _TempSeinfo.strRemark = HDLPF.Byte2String(buff);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else { CsConst.IsCheckParam1 = false; return false; }
                    CsConst.IsCheckParam1 = false;
                    if (CsConst.mySends.AddBufToSndList(buf, 0x1628, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                    {
                        _TempSeinfo.bytTerms = CsConst.myReceiveTmp.myRevBuf[27];
                        _TempSeinfo.bytSubID = CsConst.myReceiveTmp.myRevBuf[28];
                        _TempSeinfo.bytDevID = CsConst.myReceiveTmp.myRevBuf[29];
                        _TempSeinfo.bytArea = CsConst.myReceiveTmp.myRevBuf[30];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else { return false; }
                    fireset.Add(_TempSeinfo);
                    // Gives 23, 26 and 30 for j = 1, 2 and 3.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(20 + (10 * j) / 3);
                }
                MyRead2UpFlags[2] = true;
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(30);
            #region 模拟量触发页面
            if (intActivePage == 0 || intActivePage == 4)
            {
                // buf holds whatever earlier sections left in it: null when page 4 is read alone,
                // or the one-byte [3] from the security loop when the page is 0.
                if (CsConst.mySends.AddBufToSndList(buf, 0x1620, bytFrontAddr, Areabuty2, false, true, true, false, DevicestrIP))
                {
                    // Only the first five entries of each fresh 15-byte array are filled: enables
                    // from reply bytes 26-30, and parameters from bytes 33-36 and 39. Bytes 31,
                    // 32, 37 and 38 are not read.
                    SimulateEnable = new byte[15];
                    SimulateEnable[0] = CsConst.myReceiveTmp.myRevBuf[26];
                    SimulateEnable[1] = CsConst.myReceiveTmp.myRevBuf[27];
                    SimulateEnable[2] = CsConst.myReceiveTmp.myRevBuf[28];
                    SimulateEnable[3] = CsConst.myReceiveTmp.myRevBuf[29];
                    SimulateEnable[4] = CsConst.myReceiveTmp.myRevBuf[30];

                    ParamSimulate = new byte[15];
                    ParamSimulate[0] = CsConst.myReceiveTmp.myRevBuf[33];
                    ParamSimulate[1] = CsConst.myReceiveTmp.myRevBuf[34];
                    ParamSimulate[2] = CsConst.myReceiveTmp.myRevBuf[35];
                    ParamSimulate[3] = CsConst.myReceiveTmp.myRevBuf[36];
                    ParamSimulate[4] = CsConst.myReceiveTmp.myRevBuf[39];
                    HDLUDP.TimeBetwnNext(20);
                }
                else { return false; }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(31);
                MyRead2UpFlags[3] = true;
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(40);
            #region 两种干接点
            if (intActivePage == 0 || intActivePage == 5)
            {
                // Two entries, bDryId 0 and 1, are always created. The return value of
                // ReadDryContactTamperSetupInformation is not checked, so an entry is added even
                // when its read fails.
                alramSetting = new List<DryTamper>();
                for (int i = 0; i < 2; i++)
                {
                    DryTamper drycontect = new DryTamper();
                    drycontect.bDryId = (byte)i;
                    drycontect.ReadDryContactTamperSetupInformation(bytFrontAddr, Areabuty2, wdDeviceType, DevicestrIP);//干接点0  1触发防拆
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(40 + i);
                    alramSetting.Add(drycontect);
                }
                MyRead2UpFlags[4] = true;
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(50);
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

            return true;
        }
        #endregion
        #region 构造函数
        /// <summary>
        /// Array fields get their initializers here, while logic, fireset and alramSetting stay
        /// null until ReadDefaultInfo or a download sets them; the upload skips a null list.
        /// </summary>
        public MSOUT()
        {

        }
        #endregion
    }

    /// <summary>
    /// Holds static values only. TotalLogic equals the literal 24 that the download loop uses as
    /// its bound.
    /// </summary>
    public class MSOUTDeviceTypeList
    {

        public static byte TotalLogic = 24;
        public MSOUTDeviceTypeList() { }
        public static int[] HDLMSOUTDeviceType = new int[] { 330, 10330 };

    }
}
