/*
 * Reads a Modbus gateway's configuration into memory and writes it back, one request at a time
 * through CsConst.mySends.AddBufToSndList, after which each method reads its reply bytes from
 * CsConst.myReceiveTmp.myRevBuf. DownloadConfig reads in a fixed order: Modbus mode, baud rate,
 * polling time, then each channel from a list of enabled flags. For each channel whose AC number
 * is 1 to 128 it also reads the six function tables. UploadConfig sends the same groups in the
 * same order from the fields the reads filled. The per-channel entries in ModbusDevice, their
 * RegisterList bytes and the shared ChannelFunction lists link the two passes, so an upload sends
 * whatever those fields hold at the time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// ModbusDevice holds one entry per channel, added in channel order from 1, so channel n sits
    /// at index n-1. ReadDeviceFunction and UploadDeviceFunction rely on that to find a channel's
    /// RegisterList. ChannelFunction is a single set for the object, not one per channel: each
    /// function read replaces the list for its type, and every channel's upload sends those same
    /// lists.
    /// </summary>
    public class RENVETO_Modbus : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// ReadModbusMode fills this only when the reply carries 0xF8 at byte 27, and
        /// UploadModbusMode sends it as its one payload byte.
        /// </summary>
        public byte bModbusMode { get; set; }
        //modbus功能，通用参数
        public CommonInfo oCommonInfo = new CommonInfo();
        //modbus功能，Function
        public FunctionInfo ChannelFunction = new FunctionInfo();
        //modbus功能，空调设备
        public List<ModbusDeviceInfo> ModbusDevice = new List<ModbusDeviceInfo>();
        /// <summary>
        /// DownloadConfig sets this only when CsConst.isBackUp is on, rebuilding it as
        /// subnet-id\remark from the parsed address and the remark read from the device. For
        /// example, subnet 1, ID 20 and remark Hall give 1-20\Hall.
        /// </summary>
        public string DeviceName;
        public int DIndex;

        /// <summary>
        /// Each setter range-checks the value as it is assigned, whether it comes from a reply or
        /// from code. An out-of-range value becomes 0 and raises a flag; nothing in this class
        /// lowers a flag again.
        /// </summary>
        [Serializable]
        public class CommonInfo
        {
            private byte _bytBaudRate;
            /// <summary>
            /// 波特率
            /// </summary>
            public byte bytBaudRate
            {
                get { return _bytBaudRate; }
                set
                {
                    _bytBaudRate = value;
                    // Values 0 to 8 are kept; 9 or more becomes 0 and sets isSaveBaudRate, so a
                    // reply byte of 12 is stored as 0.
                    if (_bytBaudRate > 8)
                    {
                        _bytBaudRate = 0;
                        isSaveBaudRate = true;
                    }
                }
            }
            private byte _bytParityBit;
            /// <summary>
            /// 校验
            /// </summary>
            public byte bytParityBit
            {
                get { return _bytParityBit; }
                set
                {
                    _bytParityBit = value;
                    // Values 0 to 6 are kept and 7 or more becomes 0. This also sets
                    // isSaveBaudRate, since there is no separate flag for parity.
                    if (_bytParityBit > 6 || _bytParityBit < 0)
                    {
                        _bytParityBit = 0;
                        isSaveBaudRate = true;
                    }
                }
            }
            /// <summary>
            /// 波特率类型
            /// </summary>
            public byte bytBaudRateType { get; set; }
            /// <summary>
            /// 是否保存波特率
            /// </summary>
            public bool isSaveBaudRate { get; set; }

            private byte _iPollingTime;
            /// <summary>
            /// 轮询时间
            /// </summary>
            public byte iPollingTime
            {
                get { return _iPollingTime; }
                set
                {
                    _iPollingTime = value;
                    // Values 0 to 60 are kept; 61 or more becomes 0 and sets isSavePollingTime, so
                    // a reply byte of 90 is stored as 0.
                    if (_iPollingTime > 60)
                    {
                        _iPollingTime = 0;
                        isSavePollingTime = true;
                    }
                }
            }
            /// <summary>
            /// 是否保存轮询时间
            /// </summary>
            public bool isSavePollingTime;
        }
        /// <summary>
        /// Holds one list for each of the six function types, in type order from 1 (Status) to 6
        /// (Swing). A list stays null until its type has been read, and an upload of that type then
        /// ends in UploadDeviceFunction's catch as false.
        /// </summary>
        [Serializable]
        public class FunctionInfo
        {
            /// <summary>
            /// 状态
            /// </summary>
            public List<ModbusItem> StatusRegisterInfo;
            /// <summary>
            /// 模式
            /// </summary>
            public List<ModbusItem> ModeRegisterInfo;
            /// <summary>
            /// 风速
            /// </summary>
            public List<ModbusItem> FanRegisterInfo;
            /// <summary>
            /// 设定温度
            /// </summary>
            public List<ModbusItem> SetpointRegisterInfo;
            /// <summary>
            /// 实测温度
            /// </summary>
            public List<ModbusItem> TemperatureRegisterInfo;
            /// <summary>
            /// 扫风
            /// </summary>
            public List<ModbusItem> SwingRegisterInfo;
        }
        /// <summary>
        /// One parsed entry of a function table: ModbusDataValue is the two-byte value and
        /// ModbusDataType the fifth byte of a 5-byte item. Either setter marks isSaveFunction true,
        /// so every item ReadDeviceFunction builds carries the flag.
        /// </summary>
        [Serializable]
        public class ModbusItem
        {
            public bool isSaveFunction = false;
            private byte _ModbusDataType;
            public byte ModbusDataType
            {
                get { return _ModbusDataType; }
                set { _ModbusDataType = value; isSaveFunction = true; }
            }

            private int _ModbusDataValue;
            public int ModbusDataValue
            {
                get { return _ModbusDataValue; }
                set { _ModbusDataValue = value; isSaveFunction = true; }
            }
        }
        /// <summary>
        /// ModbusDevice holds one of these per channel, and DownloadConfig adds a zeroed one for a
        /// disabled channel, so the list keeps one slot per enabled flag. bIndoorAddress is handled
        /// as a 16-bit value, high byte first, both when read and when sent.
        /// </summary>
        [Serializable]
        public class ModbusDeviceInfo
        {
            public bool isSaveModbusDevice = false;
            /// <summary>
            /// 设备通道是否启用
            /// </summary>
            public bool CahnnelEnable { get; set; }
            /// <summary>
            /// 设备通道号
            /// </summary>
            public byte bChannelNo { get; set; }
            /// <summary>
            /// 空调类型
            /// </summary>
            public byte bType { get; set; }
            /// <summary>
            /// 别名
            /// </summary>
            public string sRemark { get; set; }
            /// <summary>
            /// 设备通道地址
            /// </summary>
            public byte bHDLACNo { get; set; }
            /// <summary>
            /// 单元通道地址
            /// </summary>
            public int bIndoorAddress { get; set; }
            /// <summary>
            /// 寄存器，12个
            /// </summary>
            public byte[] RegisterList { get; set; }
        }

        /// <summary>
        /// The code here only ever sets element 0 of these six flags, to true after each read or
        /// upload step; nothing in this class reads or clears them.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[6];//是否需要按顺序读取
        /// <summary>
        /// 下载配置文件
        /// </summary>
        /// <returns></returns>
        public bool DownloadConfig(int DeviceType, string DevName, int intActivePage)
        {
            // Reads the common settings and all channels only when intActivePage is 0 or 1; any
            // other page reads nothing and returns true. Any exception, such as a name that does
            // not parse, ends in the catch as false. The first failing read returns false at once,
            // leaving ModbusDevice with only the channels read so far.
            bool bRetu = false;
            try
            {
                // DevName is taken as subnet-id with an optional \remark after it; for 1-20\Hall
                // the part before the backslash gives subnet 1 and ID 20. A number outside 0 to
                // 255 or a missing dash throws and is caught.
                DevName = DevName.Split('\\')[0].Trim();
                byte bytDevSubNet = byte.Parse(DevName.Split('-')[0].ToString());
                byte bytDevID = byte.Parse(DevName.Split('-')[1].ToString());

                // In backup mode the remark is read from the device first, and a failed read ends
                // the download before any setting is read.
                if (CsConst.isBackUp)
                {
                    if (RENVETOSysPF.ReadDeviceMainRemark(bytDevSubNet, bytDevID, ref DevName))
                    {
                        DeviceName = bytDevSubNet.ToString() + "-" + bytDevID.ToString() + "\\" + DevName;
                    }
                    else
                        return false;
                }
                if (intActivePage == 0 || intActivePage == 1)//读取常用工程设置
                {
                    bRetu = ReadModbusMode(bytDevSubNet, bytDevID);
                    //进度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                    if (bRetu)
                    {
                        // Each successful request is followed by HDLUDP.TimeBetwnNext(20) before
                        // the next one is sent.
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    //进度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);
                    MyRead2UpFlags[0] = true;
                    // The first argument is the one-byte request payload: 0 here for the baud rate
                    // and 1 for the polling time below.
                    bRetu = ReadBaudRate(0, bytDevSubNet, bytDevID);
                    //进度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(8);
                    if (bRetu)
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    //进度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
                    MyRead2UpFlags[0] = true;
                    bRetu = ReadPollingTime(1, bytDevSubNet, bytDevID);
                    //进度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15);
                    if (bRetu)
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    //进度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
                    MyRead2UpFlags[0] = true;
                    // Gives one byte per channel, where 1 marks an enabled channel; the list's
                    // length sets how many channels the loop walks.
                    List<byte> ChannelEnables = HDLPF.ReadCommonSettingsEnable(7, 0, bytDevSubNet, bytDevID, intDeviceType, DevicestrIP);
                    // Starting from an empty list is what keeps channel n at index n-1 for
                    // ReadDeviceFunction; a disabled channel still gets a placeholder below.
                    ModbusDevice = new List<ModbusDeviceInfo>();
                    // iChannel is 1-based and is sent as the channel number, so 3 flags give
                    // channels 1, 2 and 3 at list positions 0, 1 and 2.
                    for (byte iChannel = 1; iChannel <= ChannelEnables.Count; iChannel++)
                    {
                        if (ChannelEnables[iChannel - 1] == 1)
                        {
                            bRetu = ReadModbusDevice(iChannel, bytDevSubNet, bytDevID);
                            if (bRetu)
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                                return false;
                        }
                        else
                        {
                            // A disabled channel gets an entry with channel number 0, an empty
                            // remark and AC number 0. With AC number 0, UploadModbusDevice sends
                            // only its address record and skips the function tables.
                            ModbusDeviceInfo AcInfo = new ModbusDeviceInfo();
                            // The placeholder gets the same 32-byte register buffer as a channel
                            // that was read.
                            AcInfo.RegisterList = new byte[32];
                            AcInfo.bChannelNo = 0;
                            AcInfo.sRemark = "";
                            AcInfo.bHDLACNo = 0;
                            AcInfo.bIndoorAddress = 0;
                            ModbusDevice.Add(AcInfo);
                        }
                        //进度
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20 + iChannel);
                        MyRead2UpFlags[0] = true;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 上传配置文件
        /// </summary>
        /// <returns></returns>
        public bool UploadConfig(int DeviceType, string DevName, int intActivePage)
        {
            // The local DeviceName hides the field of the same name, and DevName is then cut down
            // to the remark after the backslash. There is no try block here, so a name without a
            // backslash or with a bad number throws to the caller, unlike in DownloadConfig.
            string DeviceName = DevName;
            DevName = DeviceName.ToString().Split('\\')[1].Trim();
            string strDeviceID = DeviceName.ToString().Split('\\')[0].Trim();

            byte bytDevSubNet = byte.Parse(strDeviceID.ToString().Split('-')[0]);
            byte bytDevID = byte.Parse(strDeviceID.ToString().Split('-')[1]);

            bool bRetu = false;
            // In restore mode the remark is written first, and a failure stops before any setting
            // is sent.
            if (CsConst.isRestore)
            {
                if (!RENVETOSysPF.ModifyDeviceMainRemark(bytDevSubNet, bytDevID, DevName, intDeviceType)) return false; //修改设备IP设置

                HDLUDP.TimeBetwnNext(20);
            }
            // Mirrors DownloadConfig: mode, baud rate and polling time go out in turn, each
            // checked and stopping on failure, then every ModbusDevice entry.
            if (intActivePage == 0 || intActivePage == 1)//上传常用工程设置
            {
                bRetu = UploadModbusMode(bytDevSubNet, bytDevID);
                //进度
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                if (bRetu)
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

                //进度
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);
                MyRead2UpFlags[0] = true;
                bRetu = UploadBaudRate(bytDevSubNet, bytDevID);
                //进度
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(8);
                if (bRetu)
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

                //进度
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
                MyRead2UpFlags[0] = true;
                bRetu = UploadPollingTime(bytDevSubNet, bytDevID);
                //进度
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15);
                if (bRetu)
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

                //进度
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
                MyRead2UpFlags[0] = true;
                // Channels are numbered from 1 by list position, matching how DownloadConfig built
                // the list.
                int iAcId = 1;
                foreach (ModbusDeviceInfo info in ModbusDevice)
                {
                    UploadModbusDevice(iAcId, bytDevSubNet, bytDevID);
                    iAcId++;

                    //进度
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20 + iAcId);
                    MyRead2UpFlags[0] = true;
                }
            }
            //进度
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
            return true;
        }
        /// <summary>
        /// 读取空调波特率
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool ReadBaudRate(byte bytType, byte bytSubID, byte bytDevID)
        {
            try
            {
                // Sends the one-byte type with command 0xE41C. On success the reply holds the baud
                // rate, parity and baud-rate type at bytes 25, 26 and 27, and the first two pass
                // through CommonInfo's range checks.
                if (CsConst.mySends.AddBufToSndList(
                    new byte[] { bytType },
                    0xE41C,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    oCommonInfo.bytBaudRate = CsConst.myReceiveTmp.myRevBuf[25];
                    oCommonInfo.bytParityBit = CsConst.myReceiveTmp.myRevBuf[26];
                    oCommonInfo.bytBaudRateType = CsConst.myReceiveTmp.myRevBuf[27];
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 上传空调波特率
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool UploadBaudRate(byte bytSubID, byte bytDevID)
        {
            try
            {
                // The stored baud rate and parity go out with a fixed third byte of 0x01; the
                // bytBaudRateType read from byte 27 is not sent.
                byte[] indatas = {
                                       oCommonInfo.bytBaudRate,
                                       oCommonInfo.bytParityBit,
                                       0x01
                                   };

                if (CsConst.mySends.AddBufToSndList(indatas,
                    0xE41E,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    // Success needs 0xF8 at reply byte 25 and the sent 0x01 echoed at byte 26; a
                    // reply without them returns false even though the send succeeded.
                    if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8 && CsConst.myReceiveTmp.myRevBuf[26] == indatas[2])
                        return true;
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 读取空调轮询间隔
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool ReadPollingTime(byte bytType, byte bytSubID, byte bytDevID)
        {
            try
            {
                if (CsConst.mySends.AddBufToSndList(
                    new byte[] { bytType },
                    0x358D,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    // Only reply byte 26 is used, and it passes the 0 to 60 check in iPollingTime,
                    // so a reply of 75 is kept as 0.
                    oCommonInfo.iPollingTime = CsConst.myReceiveTmp.myRevBuf[26];
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 上传空调轮询间隔
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool UploadPollingTime(byte bytSubID, byte bytDevID)
        {
            try
            {
                // The leading 0x01 is the same value DownloadConfig passes as the read type for
                // the polling time.
                byte[] indatas = { 0x01, oCommonInfo.iPollingTime };

                if (CsConst.mySends.AddBufToSndList(indatas,
                    0x358B,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    // Success needs both sent bytes echoed at reply bytes 25 and 26, for example
                    // 0x01 and 30 for a polling time of 30.
                    if (CsConst.myReceiveTmp.myRevBuf[25] == indatas[0] && CsConst.myReceiveTmp.myRevBuf[26] == indatas[1]) return true;
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 读取单个空调地址配置
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool ReadModbusDevice(byte iChannel, byte bytSubID, byte bytDevID)
        {
            bool bRetu = false;
            try
            {
                // IsCheckParam1 and bytParam1 are set to the channel before sending, and
                // IsCheckParam1 goes back to false before each return inside the try.
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = iChannel;
                if (CsConst.mySends.AddBufToSndList(
                    new byte[] { iChannel },
                    0x2F0A,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    ModbusDeviceInfo AcInfo = new ModbusDeviceInfo();
                    AcInfo.RegisterList = new byte[32];
                    // The reply is read as byte 25 the channel number, bytes 27 to 46 the 20-byte
                    // remark, byte 47 the AC number, and bytes 48 and 49 the indoor address, high
                    // byte first; byte 26 is not read.
                    AcInfo.bChannelNo = CsConst.myReceiveTmp.myRevBuf[25];
                    byte[] bytRemark = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, bytRemark, 0, 20);
                    AcInfo.sRemark = HDLPF.Byte2String(bytRemark);
                    AcInfo.bHDLACNo = CsConst.myReceiveTmp.myRevBuf[47];
                    // For example, bytes 48 = 0x01 and 49 = 0x2C give 1 * 256 + 44 = 300.
                    AcInfo.bIndoorAddress = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                    // Bytes 49 onward of the channel reply are copied while the receive buffer
                    // still holds it; the function tables read below then put their register
                    // bytes over them.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 49, AcInfo.RegisterList, 0, 12);
                    // The entry is added before the function reads because ReadDeviceFunction
                    // writes into ModbusDevice[iChannel - 1], which must already exist.
                    ModbusDevice.Add(AcInfo);
                    // Function tables are read only for an AC number of 1 to 128; any other entry
                    // keeps just the 12 bytes copied above.
                    if (AcInfo.bHDLACNo > 0 && AcInfo.bHDLACNo <= 128)
                    {
                        // Types 1 to 6 are read in order, and the first failure returns false,
                        // leaving ChannelFunction with the types read so far.
                        for (int iIndex = 1; iIndex <= 6; iIndex++)
                        {
                            bRetu = ReadDeviceFunction(iChannel, iIndex, bytSubID, bytDevID);
                            if (bRetu)
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            MyRead2UpFlags[0] = true;
                        }
                    }
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            catch
            {
            }
            return true;
        }
        /// <summary>
        /// 上传单个空调地址配置
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool UploadModbusDevice(int iChannel, byte bytSubID, byte bytDevID)
        {
            bool bRetu = false;
            try
            {
                // Builds the 24-byte address record: byte 0 the 1-based channel, bytes 1 to 20 the
                // remark, byte 21 the AC number, and bytes 22 and 23 the indoor address, high byte
                // first.
                byte[] indatas = new byte[24];
                indatas[0] = (byte)iChannel;
                // iChannel becomes the 0-based list index here; if ModbusDevice is too short the
                // index throws and the catch returns false.
                iChannel--;
                byte[] bytRemark = HDLUDP.StringToByte(ModbusDevice[iChannel].sRemark);

                // The remark is copied before bytes 21 to 23 are written, so those three bytes
                // hold the AC number and address even if the encoded remark runs past 20 bytes. A
                // remark longer than 23 bytes makes CopyTo throw, and the method returns false.
                bytRemark.CopyTo(indatas, 1);
                indatas[21] = ModbusDevice[iChannel].bHDLACNo;
                indatas[22] = (byte)(ModbusDevice[iChannel].bIndoorAddress / 0x100);
                // 300 is sent as 0x01 and 0x2C; a value above 65535 keeps only its low 16 bits.
                indatas[23] = (byte)(ModbusDevice[iChannel].bIndoorAddress % 0x100);

                if (CsConst.mySends.AddBufToSndList(indatas,
                    0x2F0C,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    // The reply to the address record is not inspected, so only the send result
                    // decides success. A wait of 300 follows before the function tables.
                    HDLUDP.TimeBetwnNext(300);
                    if (ModbusDevice[iChannel].bHDLACNo >= 1 && ModbusDevice[iChannel].bHDLACNo <= 128)
                    {
                        for (int iIndex = 1; iIndex <= 6; iIndex++)
                        {
                            // The index goes back to the 1-based channel for the function upload.
                            bRetu = UploadDeviceFunction(iChannel + 1, iIndex, bytSubID, bytDevID);
                            if (bRetu)
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                                return false;
                            MyRead2UpFlags[0] = true;
                        }
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 读取单个空调地址指令配置
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool ReadDeviceFunction(int iAcId, int iFunctionType, byte bytSubID, byte bytDevID)
        {
            try
            {
                // Requests one function table with the channel and type as payload, using 0x2F0E,
                // the same command UploadDeviceFunction sends with a longer payload.
                byte[] indatas = { (byte)iAcId, (byte)iFunctionType };
                if (CsConst.mySends.AddBufToSndList(indatas,
                    0x2F0E,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    List<ModbusItem> VarArr = new List<ModbusItem>();
                    //空调通用功能定义指令数据项数量：5
                    byte[] temp = new byte[CsConst.myReceiveTmp.myRevBuf[16] - 13];
                    List<byte> regInfo = new List<byte>();
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, temp, 0, temp.Length);
                    // Each 5-byte item is two register bytes, a two-byte value high byte first,
                    // and a one-byte data type. Bytes that do not fill a whole item are ignored,
                    // so 12 bytes give two items.
                    for (int i = 0; i < temp.Length / 5; i++)
                    {
                        ModbusItem ModbusItem = new ModbusItem();
                        // The register bytes are collected apart from the items: they go into the
                        // channel's RegisterList below, while the items go to ChannelFunction.
                        regInfo.Add(temp[i * 5]);
                        regInfo.Add(temp[i * 5 + 1]);
                        ModbusItem.ModbusDataType = temp[i * 5 + 4];
                        ModbusItem.ModbusDataValue = temp[i * 5 + 2] * 256 + temp[i * 5 + 3];
                        VarArr.Add(ModbusItem);
                    }
                    if (iFunctionType == 1)
                    {
                        // The function types place their register bytes at fixed offsets in
                        // RegisterList, two bytes an item as the tables hold them (2, 5, 5, 1, 1
                        // and 2 items): type 1 at 0, type 2 at 4, type 3 at 14, type 4 at 24, type
                        // 5 at 26 and type 6 at 28, within the 32 bytes RegisterList is allocated.
                        // UploadDeviceFunction puts them back from the same offsets.
                        Array.Copy(regInfo.ToArray(), 0, ModbusDevice[iAcId - 1].RegisterList, 0, regInfo.Count);
                        ChannelFunction.StatusRegisterInfo = VarArr;
                    }
                    else if (iFunctionType == 2)
                    {
                        Array.Copy(regInfo.ToArray(), 0, ModbusDevice[iAcId - 1].RegisterList, 4, regInfo.Count);
                        ChannelFunction.ModeRegisterInfo = VarArr;
                    }
                    else if (iFunctionType == 3)
                    {
                        Array.Copy(regInfo.ToArray(), 0, ModbusDevice[iAcId - 1].RegisterList, 14, regInfo.Count);
                        ChannelFunction.FanRegisterInfo = VarArr;
                    }
                    else if (iFunctionType == 4)
                    {
                        Array.Copy(regInfo.ToArray(), 0, ModbusDevice[iAcId - 1].RegisterList, 24, regInfo.Count);
                        ChannelFunction.SetpointRegisterInfo = VarArr;
                    }
                    else if (iFunctionType == 5)
                    {
                        Array.Copy(regInfo.ToArray(), 0, ModbusDevice[iAcId - 1].RegisterList, 26, regInfo.Count);
                        ChannelFunction.TemperatureRegisterInfo = VarArr;
                    }
                    else if (iFunctionType == 6)
                    {
                        Array.Copy(regInfo.ToArray(), 0, ModbusDevice[iAcId - 1].RegisterList, 28, regInfo.Count);
                        ChannelFunction.SwingRegisterInfo = VarArr;
                    }
                    // A type outside 1 to 6 matches no branch, so the reply is parsed, nothing is
                    // stored, and the method still returns true.
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 上传单个空调地址指令配置
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool UploadDeviceFunction(int iAcId, int iFunctionType, byte bytSubID, byte bytDevID)
        {
            try
            {
                // Rebuilds each 5-byte item in the layout ReadDeviceFunction parsed: register
                // bytes at 0 and 1, value high and low at 2 and 3, and data type at 4.
                byte[] iter = null;
                if (iFunctionType == 1)
                {
                    iter = new byte[10];
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 0, iter, 0, 2);
                    // Each item's register comes back from where the read put it (two bytes an
                    // item from the type's offset) to the item's first two bytes.
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 2, iter, 5, 2);
                    // More items than iter has room for throw and return false in the catch. Fewer
                    // items than slots leave the remaining value and type bytes at 0, with only
                    // their register bytes taken from RegisterList.
                    for (int i = 0; i < ChannelFunction.StatusRegisterInfo.Count; i++)
                    {
                        ModbusItem ModbusItem = ChannelFunction.StatusRegisterInfo[i];
                        iter[i * 5 + 4] = ModbusItem.ModbusDataType;
                        // This is the inverse of ReadDeviceFunction's high * 256 + low, so 300 is
                        // written as 1 and 44 and a value read in goes back out unchanged.
                        iter[i * 5 + 2] = (byte)(ModbusItem.ModbusDataValue / 0x100);
                        iter[i * 5 + 3] = (byte)(ModbusItem.ModbusDataValue % 0x100);
                    }
                }
                else if (iFunctionType == 2)
                {
                    iter = new byte[25];
                    // Mode registers come from RegisterList bytes 4 to 13, two for each of the
                    // five item slots.
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 4, iter, 0, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 6, iter, 5, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 8, iter, 10, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 10, iter, 15, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 12, iter, 20, 2);

                    for (int i = 0; i < ChannelFunction.ModeRegisterInfo.Count; i++)
                    {
                        ModbusItem ModbusItem = ChannelFunction.ModeRegisterInfo[i];
                        iter[i * 5 + 4] = ModbusItem.ModbusDataType;
                        iter[i * 5 + 2] = (byte)(ModbusItem.ModbusDataValue / 0x100);
                        iter[i * 5 + 3] = (byte)(ModbusItem.ModbusDataValue % 0x100);
                    }
                }
                else if (iFunctionType == 3)
                {
                    iter = new byte[25];
                    // Fan registers come from RegisterList bytes 14 to 23, two for each of the
                    // five item slots.
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 14, iter, 0, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 16, iter, 5, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 18, iter, 10, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 20, iter, 15, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 22, iter, 20, 2);

                    for (int i = 0; i < ChannelFunction.FanRegisterInfo.Count; i++)
                    {
                        ModbusItem ModbusItem = ChannelFunction.FanRegisterInfo[i];
                        iter[i * 5 + 4] = ModbusItem.ModbusDataType;
                        iter[i * 5 + 2] = (byte)(ModbusItem.ModbusDataValue / 0x100);
                        iter[i * 5 + 3] = (byte)(ModbusItem.ModbusDataValue % 0x100);
                    }
                }
                else if (iFunctionType == 4)
                {
                    // The buffer size limits how many items a type can hold: 10 bytes for types 1
                    // and 6, 25 bytes for types 2 and 3, and 5 bytes for types 4 and 5. That is 2,
                    // 5 or 1 entries. A function type outside 1 to 6 leaves iter null, and the
                    // catch returns false.
                    iter = new byte[5];
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 24, iter, 0, 2);

                    for (int i = 0; i < ChannelFunction.SetpointRegisterInfo.Count; i++)
                    {
                        ModbusItem ModbusItem = ChannelFunction.SetpointRegisterInfo[i];
                        iter[i * 5 + 4] = ModbusItem.ModbusDataType;
                        iter[i * 5 + 2] = (byte)(ModbusItem.ModbusDataValue / 0x100);
                        iter[i * 5 + 3] = (byte)(ModbusItem.ModbusDataValue % 0x100);
                    }
                }
                else if (iFunctionType == 5)
                {
                    iter = new byte[5];
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 26, iter, 0, 2);

                    for (int i = 0; i < ChannelFunction.TemperatureRegisterInfo.Count; i++)
                    {
                        ModbusItem ModbusItem = ChannelFunction.TemperatureRegisterInfo[i];
                        iter[i * 5 + 4] = ModbusItem.ModbusDataType;
                        iter[i * 5 + 2] = (byte)(ModbusItem.ModbusDataValue / 0x100);
                        iter[i * 5 + 3] = (byte)(ModbusItem.ModbusDataValue % 0x100);
                    }
                }
                else if (iFunctionType == 6)
                {
                    iter = new byte[10];
                    // Swing registers come from bytes 28 to 31, the end of the 32-byte
                    // RegisterList.
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 28, iter, 0, 2);
                    Array.Copy(ModbusDevice[iAcId - 1].RegisterList, 30, iter, 5, 2);

                    for (int i = 0; i < ChannelFunction.SwingRegisterInfo.Count; i++)
                    {
                        ModbusItem ModbusItem = ChannelFunction.SwingRegisterInfo[i];
                        iter[i * 5 + 4] = ModbusItem.ModbusDataType;
                        iter[i * 5 + 2] = (byte)(ModbusItem.ModbusDataValue / 0x100);
                        iter[i * 5 + 3] = (byte)(ModbusItem.ModbusDataValue % 0x100);
                    }
                }
                // The payload is the channel, the type, then the item bytes: for example, 7 bytes
                // for type 4 and 27 for type 2.
                byte[] indatas = new byte[iter.Length + 2];
                indatas[0] = (byte)iAcId;
                indatas[1] = (byte)iFunctionType;
                iter.CopyTo(indatas, 2);
                // Success rests on the send alone; unlike the other uploads, no reply byte is
                // compared.
                if (CsConst.mySends.AddBufToSndList(indatas,
                    0x2F0E,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取空调Modbus模式
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool ReadModbusMode(byte bytSubID, byte bytDevID)
        {
            // Sends an empty payload with 0x2F12. A reply without 0xF8 at byte 27 leaves
            // bModbusMode unchanged and still returns true. There is no try block, so an exception
            // reaches the caller, where DownloadConfig's catch turns it into false.
            if (CsConst.mySends.AddBufToSndList(
                new byte[] { },
                0x2F12,
                bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
            {
                if (CsConst.myReceiveTmp.myRevBuf[27] == 0xF8) bModbusMode = CsConst.myReceiveTmp.myRevBuf[28];
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 上传空调Modbus模式
        /// </summary>
        /// <returns>成功或失败</returns>
        public bool UploadModbusMode(byte bytSubID, byte bytDevID)
        {
            try
            {
                byte[] indatas = { bModbusMode };
                if (CsConst.mySends.AddBufToSndList(indatas,
                    0x2F10,
                    bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
                {
                    // Success needs 0xF8 at reply byte 25 and the sent mode echoed at byte 26.
                    if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8 && CsConst.myReceiveTmp.myRevBuf[26] == indatas[0])
                        return true;
                    return false;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
    /// <summary>
    /// HDLACDeviceTypeList类助手
    /// </summary>
    class ModbusDeviceTypeList
    {
        /// <summary>
        /// A static list of device type numbers; it holds one entry.
        /// </summary>
        public static int[] RENVETOAcDeviceTypeList = {
                        1076, //Modbus数据转发设备
                        };
    }
}
