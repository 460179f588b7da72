/*
 * Reads and writes the settings of an energy device's metering channels through a request/reply
 * exchange. The settings live in four channel lists: oLocal and oImpulse with 4 channels each, and
 * oModbus and oM_Bus with 32 each. Common bus settings and a channel-enable array are kept
 * alongside them. LoadChanneltoEnergyStruct must run first so that each list holds its channels,
 * each with 20 alarm targets per alarm kind, because the Read methods index those lists directly.
 * Every exchange goes through CsConst.mySends.AddBufToSndList with a command code, and after a
 * true return the methods read fixed offsets of the shared reply buffer
 * CsConst.myReceiveTmp.myRevBuf. Upload methods that take a ready payload return true only when
 * chosen reply bytes match, while UploadChannelAlarmPreset builds its payload from a channel's
 * stored preset.
 */
using System;

namespace ZalteRo
{
    public partial class EnergyModule:RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Builds the per-channel objects once. It appends 4 LocalEnergy and 4 ImpulseEnergy items,
        /// then 32 ModbusEnergy and 32 M_BusEnergy items, each with 20 empty AlarmTarget entries in
        /// each of its four target lists. The Read methods index these lists by channel and target
        /// number, so they depend on this having run first.
        /// </summary>
        public bool LoadChanneltoEnergyStruct()
        {
            // The guard looks at oLocal alone, and the other three lists are filled in the same
            // pass. Returning true here means a second call neither rebuilds nor duplicates any
            // entries.
            if (oLocal.Count > 0)
                return true;
            for (int i = 0; i < 4; i++)
            {
                LocalEnergy aryLocalTmp = new LocalEnergy();
                int j = 0;
                // Twenty entries per list let ReadEachTargetInfo store target k+1 at index k, for
                // k from 0 to 19.
                for (j = 0; j < 20; j++)
                {
                    ChannelInfo.AlarmTarget oTmp = new ChannelInfo.AlarmTarget();
                    aryLocalTmp.channelInfo.OverCurrentTarget.Add(oTmp);
                    ChannelInfo.AlarmTarget oTmp1 = new ChannelInfo.AlarmTarget();
                    aryLocalTmp.channelInfo.OverLoadTarget.Add(oTmp1);
                    ChannelInfo.AlarmTarget oTmp2 = new ChannelInfo.AlarmTarget();
                    aryLocalTmp.channelInfo.OverVTarget.Add(oTmp2);
                    ChannelInfo.AlarmTarget oTmp3 = new ChannelInfo.AlarmTarget();
                    aryLocalTmp.channelInfo.LowVTarget.Add(oTmp3);
                }
                oLocal.Add(aryLocalTmp);

                // Impulse channels are built in the same outer loop as Local ones, so both lists
                // end up with 4 entries.
                ImpulseEnergy aryImpulseTmp = new ImpulseEnergy();
                for (j = 0; j < 20; j++)
                {
                    ChannelInfo.AlarmTarget oTmp = new ChannelInfo.AlarmTarget();
                    aryImpulseTmp.channelInfo.OverCurrentTarget.Add(oTmp);
                    ChannelInfo.AlarmTarget oTmp1 = new ChannelInfo.AlarmTarget();
                    aryImpulseTmp.channelInfo.OverLoadTarget.Add(oTmp1);
                    ChannelInfo.AlarmTarget oTmp2 = new ChannelInfo.AlarmTarget();
                    aryImpulseTmp.channelInfo.OverVTarget.Add(oTmp2);
                    ChannelInfo.AlarmTarget oTmp3 = new ChannelInfo.AlarmTarget();
                    aryImpulseTmp.channelInfo.LowVTarget.Add(oTmp3);
                }
                oImpulse.Add(aryImpulseTmp);
            }
            // Modbus and M_Bus get 32 channels each, which matches the 32-channel loops in the
            // Read methods.
            for (int i = 0; i < 32; i++)
            {
                ModbusEnergy aryModbusTmp = new ModbusEnergy();
                int j = 0;
                for (j = 0; j < 20; j++)
                {
                    ChannelInfo.AlarmTarget oTmp = new ChannelInfo.AlarmTarget();
                    aryModbusTmp.channelInfo.OverCurrentTarget.Add(oTmp);
                    ChannelInfo.AlarmTarget oTmp1 = new ChannelInfo.AlarmTarget();
                    aryModbusTmp.channelInfo.OverLoadTarget.Add(oTmp1);
                    ChannelInfo.AlarmTarget oTmp2 = new ChannelInfo.AlarmTarget();
                    aryModbusTmp.channelInfo.OverVTarget.Add(oTmp2);
                    ChannelInfo.AlarmTarget oTmp3 = new ChannelInfo.AlarmTarget();
                    aryModbusTmp.channelInfo.LowVTarget.Add(oTmp3);
                }
                oModbus.Add(aryModbusTmp);

                // M_Bus channels are built alongside the Modbus ones, so both lists reach 32
                // entries together.
                M_BusEnergy aryM_BusTmp = new M_BusEnergy();
                for (j = 0; j < 20; j++)
                {
                    ChannelInfo.AlarmTarget oTmp = new  ChannelInfo.AlarmTarget();
                    aryM_BusTmp.channelInfo.OverCurrentTarget.Add(oTmp);
                    ChannelInfo.AlarmTarget oTmp1 = new ChannelInfo.AlarmTarget();
                    aryM_BusTmp.channelInfo.OverLoadTarget.Add(oTmp1);
                    ChannelInfo.AlarmTarget oTmp2 = new ChannelInfo.AlarmTarget();
                    aryM_BusTmp.channelInfo.OverVTarget.Add(oTmp2);
                    ChannelInfo.AlarmTarget oTmp3 = new ChannelInfo.AlarmTarget();
                    aryM_BusTmp.channelInfo.LowVTarget.Add(oTmp3);
                }
                oM_Bus.Add(aryM_BusTmp);
            }
            return true;
        }

        /// <summary>
        /// Only Modbus and M_Bus carry bus settings here, so Local and Impulse return true without
        /// any exchange. The request payload is the single type byte, sent with command 0xE41C.
        /// </summary>
        public bool ReadBaudRate(byte bytType, byte bytSubID, byte bytDevID)
        {
            if (bytType == (byte)EnergyType.Local || bytType == (byte)EnergyType.Impulse)
                return true;
            byte[] aryTmp = new byte[] { bytType };
            // AddBufToSndList returns false when the exchange fails. On true, the fields below are
            // read from the shared reply buffer straight after the call.
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0xE41C, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                // Any type other than Modbus that reaches this point, M_Bus included, is stored in
                // oM_BusCommonInfo.
                if (bytType == (byte)EnergyType.Modbus)
                {
                    // Reply bytes 25, 26 and 27 hold the baud rate, parity bit and baud rate type,
                    // in that order.
                    oModbusCommonInfo.bytBaudRate = CsConst.myReceiveTmp.myRevBuf[25];
                    oModbusCommonInfo.bytParityBit = CsConst.myReceiveTmp.myRevBuf[26];
                    oModbusCommonInfo.bytBaudRateType = CsConst.myReceiveTmp.myRevBuf[27];
                    return true;
                }
                else
                {
                    oM_BusCommonInfo.bytBaudRate = CsConst.myReceiveTmp.myRevBuf[25];
                    oM_BusCommonInfo.bytParityBit = CsConst.myReceiveTmp.myRevBuf[26];
                    oM_BusCommonInfo.bytBaudRateType = CsConst.myReceiveTmp.myRevBuf[27];
                    return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// aryTmp is sent as is with command 0xE41E. It must hold at least three bytes, because its
        /// third byte is compared with the reply.
        /// </summary>
        public bool UploadBaudRate(byte[] aryTmp, byte bytSubID, byte bytDevID)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0xE41E, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                // Success needs reply byte 25 to equal 0xF8 and byte 26 to echo aryTmp[2]. A reply
                // that arrives but fails either test still yields false.
                if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8 && CsConst.myReceiveTmp.myRevBuf[26] == aryTmp[2])
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses the same type filter as ReadBaudRate, with command 0x358D and the type byte as
        /// payload.
        /// </summary>
        public bool ReadPollingTime(byte bytType, byte bytSubID, byte bytDevID)
        {
            if (bytType == (byte)EnergyType.Local || bytType == (byte)EnergyType.Impulse)
                return true;
            byte[] aryTmp = new byte[] { bytType };
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x358D, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                if (bytType == (byte)EnergyType.Modbus)
                {
                    // Only reply byte 26 is stored, so the polling time read here is a single byte
                    // from 0 to 255; reply byte 25 is not used.
                    oModbusCommonInfo.iPollingTime = CsConst.myReceiveTmp.myRevBuf[26];
                    return true;
                }
                else
                {
                    oM_BusCommonInfo.iPollingTime = CsConst.myReceiveTmp.myRevBuf[26];
                    return true;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Command 0x358B is used here. Success needs reply bytes 25 and 26 to echo aryTmp[0] and
        /// aryTmp[1], and unlike the other uploads no 0xF8 byte is tested.
        /// </summary>
        public bool UploadPollingTime(byte[] aryTmp, byte bytSubID, byte bytDevID)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x358B, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                if (CsConst.myReceiveTmp.myRevBuf[25] == aryTmp[0] && CsConst.myReceiveTmp.myRevBuf[26] == aryTmp[1])
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends one request per channel with payload [type, channel number starting at 1]. That
        /// means 4 requests for Local, 32 for Modbus and M_Bus, and 4 for Impulse or any other
        /// type. The first failed exchange ends the loop with false, and channels read before it
        /// keep their new values.
        /// </summary>
        public bool ReadModBusParam(byte bytType, byte bytSubID, byte bytDevID)
        {
            // The same two-byte array is rewritten for each channel before it is sent again.
            byte[] aryTmp = new byte[2];
            if(bytType == (byte)EnergyType.Local)
            {
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    // Channel index i is 0-based in the lists but sent 1-based; for example, i = 0
                    // goes out as 1 and i = 3 as 4.
                    aryTmp[1] = Convert.ToByte(i+1);
                    if (!ReadEachChannelModbusParam(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
            else if (bytType == (byte)EnergyType.Modbus)
            {
                // Modbus walks all 32 channels; one device failure at channel 10 leaves channels
                // 11 to 32 unread.
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    if (!ReadEachChannelModbusParam(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
            else if(bytType == (byte)EnergyType.M_Bus)
            {
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    if (!ReadEachChannelModbusParam(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
            else
            {
                // This fallback branch covers Impulse and any unrecognised type, always with 4
                // channels.
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    if (!ReadEachChannelModbusParam(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sends aryTmp with command 0x3591 and copies the reply into the channel at iChannel of
        /// the list picked by bytType. iChannel must lie within the list built by
        /// LoadChanneltoEnergyStruct.
        /// </summary>
        public bool ReadEachChannelModbusParam(byte[] aryTmp, byte bytType, byte bytSubID, byte bytDevID, int iChannel)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x3591, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                // This fresh object is replaced when the type matches one of the four lists. For
                // any other type the reply is written into it and is dropped when the method
                // returns.
                ChannelInfo oTmpChannelInfo = new ChannelInfo();
                if (bytType == (byte)EnergyType.Local)
                { 
                    oTmpChannelInfo = oLocal[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Modbus)
                {
                    oTmpChannelInfo = oModbus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.M_Bus)
                {
                    oTmpChannelInfo = oM_Bus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Impulse)
                {
                    oTmpChannelInfo = oImpulse[iChannel].channelInfo;
                }
                // Reply bytes 27 to 46 fill the 20-byte remark. aryRemark must already be at least
                // 20 long, since Array.Copy does not grow the target array.
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, oTmpChannelInfo.modBusParam.aryRemark, 0, 20);
                oTmpChannelInfo.modBusParam.bytSmallType = CsConst.myReceiveTmp.myRevBuf[47];
                oTmpChannelInfo.modBusParam.bytLogicChannelNo = CsConst.myReceiveTmp.myRevBuf[48];
                oTmpChannelInfo.modBusParam.bytParam1 = CsConst.myReceiveTmp.myRevBuf[49];
                // Bytes 50 and 51 form a 16-bit value, high byte first; for example, 0x01 and 0x2C
                // give 256 + 44 = 300.
                oTmpChannelInfo.modBusParam.iParam2 = CsConst.myReceiveTmp.myRevBuf[50] * 0x100 + CsConst.myReceiveTmp.myRevBuf[51];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Command 0x358F is used here. Success needs reply byte 25 to be 0xF8 and bytes 26 and 27
        /// to echo aryTmp[0] and aryTmp[1].
        /// </summary>
        public bool UploadModBusParam(byte[] aryTmp, byte bytSubID, byte bytDevID)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x358F, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8 && CsConst.myReceiveTmp.myRevBuf[26] == aryTmp[0] && CsConst.myReceiveTmp.myRevBuf[27] == aryTmp[1])
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses the same channel loop as ReadModBusParam: 4, 32, 32 or 4 channels, a 1-based
        /// channel byte, and a stop at the first failure. Each channel is handed to
        /// ReadEachChannelAlarmPreset instead.
        /// </summary>
        public bool ReadAlarmPreset(byte bytType, byte bytSubID, byte bytDevID)
        {
            byte[] aryTmp = new byte[2];
            if (bytType == (byte)EnergyType.Local)
            {
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    if (!ReadEachChannelAlarmPreset(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
            else if (bytType == (byte)EnergyType.Modbus)
            {
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    if (!ReadEachChannelAlarmPreset(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
            else if (bytType == (byte)EnergyType.M_Bus)
            {
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    if (!ReadEachChannelAlarmPreset(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    if (!ReadEachChannelAlarmPreset(aryTmp, bytType, bytSubID, bytDevID, i))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Command 0x3597 is used here, and the reply fills alarmPreset of the chosen channel. For
        /// a type outside the four lists, the values go into the throwaway ChannelInfo.
        /// </summary>
        public bool ReadEachChannelAlarmPreset(byte[] aryTmp, byte bytType, byte bytSubID, byte bytDevID, int iChannel)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x3597, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                ChannelInfo oTmpChannelInfo = new ChannelInfo();
                if (bytType == (byte)EnergyType.Local)
                {
                    oTmpChannelInfo = oLocal[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Modbus)
                {
                    oTmpChannelInfo = oModbus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.M_Bus)
                {
                    oTmpChannelInfo = oM_Bus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Impulse)
                {
                    oTmpChannelInfo = oImpulse[iChannel].channelInfo;
                }
                // Byte 27 is the count. The four values then sit in three-byte steps at 29-30,
                // 32-33, 35-36 and 38-39, each high byte first; for example, 0x00 and 0xC8 give
                // 200. Bytes 28, 31, 34 and 37 are skipped, so this read leaves the alarm type
                // fields unchanged.
                oTmpChannelInfo.alarmPreset.bytSumCount = CsConst.myReceiveTmp.myRevBuf[27];
                oTmpChannelInfo.alarmPreset.iAlarmValue1 = CsConst.myReceiveTmp.myRevBuf[29]*0x100 + CsConst.myReceiveTmp.myRevBuf[30];
                oTmpChannelInfo.alarmPreset.iAlarmValue2 = CsConst.myReceiveTmp.myRevBuf[32]*0x100 + CsConst.myReceiveTmp.myRevBuf[33];
                oTmpChannelInfo.alarmPreset.iAlarmValue3 = CsConst.myReceiveTmp.myRevBuf[35]*0x100 + CsConst.myReceiveTmp.myRevBuf[36];
                oTmpChannelInfo.alarmPreset.iAlarmValue4 = CsConst.myReceiveTmp.myRevBuf[38]*0x100 + CsConst.myReceiveTmp.myRevBuf[39];
                return true;
            }
            return false;
        }

        public bool UploadAlarmPreset(byte[] aryTmp, byte bytSubID, byte bytDevID)
        {
            // Command 0x3595 is used here. Unlike the other uploads, the check bytes start at 27:
            // byte 27 must be 0xF8, and bytes 28 and 29 must echo aryTmp[0] and aryTmp[1].
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x3595, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                if (CsConst.myReceiveTmp.myRevBuf[27] == 0xF8 && CsConst.myReceiveTmp.myRevBuf[28] == aryTmp[0] && CsConst.myReceiveTmp.myRevBuf[29] == aryTmp[1])
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends a channel's four thresholds once frmEnergy has marked them (isSaveAlarmPreset), laid
        /// out as ReadEachChannelAlarmPreset reads them: type, 1-based channel, count, then each
        /// threshold's alarm type and value, high byte first.
        /// </summary>
        public bool UploadChannelAlarmPreset(ChannelInfo oChannel, byte bytType, int iChannel, byte bytSubID, byte bytDevID)
        {
            ChannelInfo.AlarmPreset preset = oChannel.alarmPreset;
            // An unflagged channel counts as success, with no exchange at all.
            if (!preset.isSaveAlarmPreset) return true;
            int[] values = { preset.iAlarmValue1, preset.iAlarmValue2, preset.iAlarmValue3, preset.iAlarmValue4 };
            byte[] types = { preset.bytAlarmType1, preset.bytAlarmType2, preset.bytAlarmType3, preset.bytAlarmType4 };
            // The payload has 3 header bytes plus 4 triples of alarm type, high byte and low byte,
            // which makes 15 bytes.
            byte[] aryTmp = new byte[3 + 4 * 3];
            aryTmp[0] = bytType;
            // Channel index 0 is sent as 1, matching the 1-based channel byte that the read
            // requests use.
            aryTmp[1] = Convert.ToByte(iChannel + 1);
            aryTmp[2] = preset.bytSumCount;
            for (int k = 0; k < 4; k++)
            {
                aryTmp[3 + k * 3] = types[k];
                // For example, 300 splits into 300 / 256 = 1 and 300 % 256 = 44, the reverse of
                // the high * 0x100 + low read. Only values from 0 to 65535 round-trip through
                // these two bytes.
                aryTmp[4 + k * 3] = (byte)(values[k] / 256);
                aryTmp[5 + k * 3] = (byte)(values[k] % 256);
            }
            if (!UploadAlarmPreset(aryTmp, bytSubID, bytDevID)) return false;
            // The flag is cleared only after a matching reply, so a failed upload leaves the
            // channel marked for the next attempt.
            preset.isSaveAlarmPreset = false;
            return true;
        }

        /// <summary>
        /// For every channel, alarm kind and target it sends [type, 1-based channel, alarm kind 0
        /// to 3, 1-based target]. Only targets whose bitTarget flag is set are fetched, so those
        /// flags must already reflect the device before this runs. The worst case for Modbus or
        /// M_Bus is 32 × 4 × 20 = 2560 exchanges, and the walk stops at the first failure.
        /// </summary>
        public bool ReadTargetInfo(byte bytType, byte bytSubID, byte bytDevID)
        {
            // Bytes 0 and 1 are set once per channel, byte 2 once per alarm kind, and byte 3
            // before each send.
            byte[] aryTmp = new byte[4];
            if (bytType == (byte)EnergyType.Local)
            {
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        aryTmp[2] = Convert.ToByte(j);
                        for (int k = 0; k < 20; k++)
                        {
                            // j picks the list: 0 is OverCurrent, 1 OverLoad, 2 OverV and 3 LowV.
                            // ReadEachTargetInfo and ReadEachAlarmTargetEnable use the same
                            // mapping.
                            if (j == 0)
                            {
                                if (oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[k])
                                {
                                    // Target k is sent as k + 1; for example, the first flag at k
                                    // = 0 requests target 1.
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 1)
                            {
                                if (oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 2)
                            {
                                if (oLocal[i].channelInfo.OverVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 3)
                            {
                                if (oLocal[i].channelInfo.LowVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            else if (bytType == (byte)EnergyType.Modbus)
            {
                // Uses the same nesting as the Local branch, over the 32 Modbus channels and their
                // enable flags.
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        aryTmp[2] = Convert.ToByte(j);
                        for (int k = 0; k < 20; k++)
                        {
                            if (j == 0)
                            {
                                if (oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 1)
                            {
                                if (oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 2)
                            {
                                if (oModbus[i].channelInfo.OverVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 3)
                            {
                                if (oModbus[i].channelInfo.LowVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            else if (bytType == (byte)EnergyType.M_Bus)
            {
                // Uses the same nesting again, over the 32 M_Bus channels.
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        aryTmp[2] = Convert.ToByte(j);
                        for (int k = 0; k < 20; k++)
                        {
                            if (j == 0)
                            {
                                if (oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 1)
                            {
                                if (oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 2)
                            {
                                if (oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 3)
                            {
                                if (oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
            else
            {
                // This fallback covers Impulse and any unrecognised type: 4 channels, checked
                // against oImpulse's flags.
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        aryTmp[2] = Convert.ToByte(j);
                        for (int k = 0; k < 20; k++)
                        {
                            if (j == 0)
                            {
                                if (oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 1)
                            {
                                if (oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 2)
                            {
                                if (oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                            else if (j == 3)
                            {
                                if (oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[k])
                                {
                                    aryTmp[3] = Convert.ToByte(k + 1);
                                    if (!ReadEachTargetInfo(aryTmp, bytType, bytSubID, bytDevID, i, j, k + 1))
                                        return false;
                                }
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Command 0x359B is used here. The reply fills target iTargetNo, which is 1-based, in the
        /// list chosen by iAlarmType, so target 1 lands at index 0 and iTargetNo must be from 1 to
        /// 20.
        /// </summary>
        public bool ReadEachTargetInfo(byte[] aryTmp, byte bytType, byte bytSubID, byte bytDevID, int iChannel, int iAlarmType, int iTargetNo)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x359B, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                ChannelInfo oTmpChannelInfo = new ChannelInfo();
                if (bytType == (byte)EnergyType.Local)
                {
                    oTmpChannelInfo = oLocal[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Modbus)
                {
                    oTmpChannelInfo = oModbus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.M_Bus)
                {
                    oTmpChannelInfo = oM_Bus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Impulse)
                {
                    oTmpChannelInfo = oImpulse[iChannel].channelInfo;
                }
                if (iAlarmType == 0)
                {
                    // Target number and alarm kind come from the arguments, not from the reply.
                    // Reply bytes 29 to 35 give the subnet ID, device ID, type and params 1 to 4,
                    // in that order.
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].bytTargetNo = Convert.ToByte(iTargetNo);
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].bytAlarmType = Convert.ToByte(iAlarmType);
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].cmdTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].cmdTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].cmdTarget.Type = CsConst.myReceiveTmp.myRevBuf[31];
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].cmdTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].cmdTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].cmdTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                    oTmpChannelInfo.OverCurrentTarget[iTargetNo-1].cmdTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                }
                else if (iAlarmType == 1)
                {
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].bytTargetNo = Convert.ToByte(iTargetNo);
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].bytAlarmType = Convert.ToByte(iAlarmType);
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].cmdTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].cmdTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].cmdTarget.Type = CsConst.myReceiveTmp.myRevBuf[31];
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].cmdTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].cmdTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].cmdTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                    oTmpChannelInfo.OverLoadTarget[iTargetNo-1].cmdTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                }
                else if (iAlarmType == 2)
                {
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].bytTargetNo = Convert.ToByte(iTargetNo);
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].bytAlarmType = Convert.ToByte(iAlarmType);
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].cmdTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].cmdTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].cmdTarget.Type = CsConst.myReceiveTmp.myRevBuf[31];
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].cmdTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].cmdTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].cmdTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                    oTmpChannelInfo.OverVTarget[iTargetNo-1].cmdTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                }
                else if (iAlarmType == 3)
                {
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].bytTargetNo = Convert.ToByte(iTargetNo);
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].bytAlarmType = Convert.ToByte(iAlarmType);
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].cmdTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].cmdTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].cmdTarget.Type = CsConst.myReceiveTmp.myRevBuf[31];
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].cmdTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].cmdTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].cmdTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                    oTmpChannelInfo.LowVTarget[iTargetNo-1].cmdTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                }

                // An iAlarmType outside 0 to 3 stores nothing but still returns true.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Command 0x3599 is used here. Success needs reply byte 25 to be 0xF8 and bytes 26 to 28
        /// to echo the first three payload bytes, so aryTmp must hold at least three.
        /// </summary>
        public bool UploadAlarmTarget(byte[] aryTmp, byte bytSubID, byte bytDevID)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x3599, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8 && CsConst.myReceiveTmp.myRevBuf[26] == aryTmp[0] && CsConst.myReceiveTmp.myRevBuf[27] == aryTmp[1] && CsConst.myReceiveTmp.myRevBuf[28] == aryTmp[2])
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Sends one request per channel and alarm kind, with payload [type, 1-based channel, kind
        /// 0 to 3]. That is 16 exchanges for Local, Impulse or another type, and 128 for Modbus or
        /// M_Bus. It stops at the first failure.
        /// </summary>
        public bool ReadAlarmTargetEnable(byte bytType, byte bytSubID, byte bytDevID)
        {
            byte[] aryTmp = new byte[3];
            if (bytType == (byte)EnergyType.Local)
            {
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        // The kind byte is sent 0-based, unlike the 1-based channel byte in
                        // aryTmp[1].
                        aryTmp[2] = Convert.ToByte(j);
                        if (!ReadEachAlarmTargetEnable(aryTmp, bytType, bytSubID, bytDevID, i, j))
                            return false;
                    }
                }
                return true;
            }
            else if (bytType == (byte)EnergyType.Modbus)
            {
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        aryTmp[2] = Convert.ToByte(j);
                        if (!ReadEachAlarmTargetEnable(aryTmp, bytType, bytSubID, bytDevID, i, j))
                            return false;
                    }
                }
                return true;
            }
            else if (bytType == (byte)EnergyType.M_Bus)
            {
                for (int i = 0; i < 32; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        aryTmp[2] = Convert.ToByte(j);
                        if (!ReadEachAlarmTargetEnable(aryTmp, bytType, bytSubID, bytDevID, i, j))
                            return false;
                    }
                }
                return true;
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    aryTmp[0] = bytType;
                    aryTmp[1] = Convert.ToByte(i + 1);
                    for (int j = 0; j < 4; j++)
                    {
                        aryTmp[2] = Convert.ToByte(j);
                        if (!ReadEachAlarmTargetEnable(aryTmp, bytType, bytSubID, bytDevID, i, j))
                            return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Command 0x359D is used here, and three reply bytes are stored for the chosen channel and
        /// alarm kind.
        /// </summary>
        public bool ReadEachAlarmTargetEnable(byte[] aryTmp, byte bytType, byte bytSubID, byte bytDevID, int iChannel, int iAlarmType)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x359D, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                ChannelInfo oTmpChannelInfo = new ChannelInfo();
                if (bytType == (byte)EnergyType.Local)
                {
                    oTmpChannelInfo = oLocal[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Modbus)
                {
                    oTmpChannelInfo = oModbus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.M_Bus)
                {
                    oTmpChannelInfo = oM_Bus[iChannel].channelInfo;
                }
                else if (bytType == (byte)EnergyType.Impulse)
                {
                    oTmpChannelInfo = oImpulse[iChannel].channelInfo;
                }
                if (iAlarmType == 0)
                {
                    // A new 3-byte array replaces the old one on each read, so nothing from an
                    // earlier read remains. The bytes come from reply offsets 28 to 30.
                    oTmpChannelInfo.OverCurrentTargetEnable.arayAlarmEnable = new byte[3];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, oTmpChannelInfo.OverCurrentTargetEnable.arayAlarmEnable, 0, 3);
                }
                else if (iAlarmType == 1)
                {
                    oTmpChannelInfo.OverLoadTargetEnable.arayAlarmEnable = new byte[3];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, oTmpChannelInfo.OverLoadTargetEnable.arayAlarmEnable, 0, 3);
                }
                else if (iAlarmType == 2)
                {
                    oTmpChannelInfo.OverVTargetEnable.arayAlarmEnable = new byte[3];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, oTmpChannelInfo.OverVTargetEnable.arayAlarmEnable, 0, 3);
                }
                else if (iAlarmType == 3)
                {
                    oTmpChannelInfo.LowVTargetEnable.arayAlarmEnable = new byte[3];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, oTmpChannelInfo.LowVTargetEnable.arayAlarmEnable, 0, 3);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Command 0x35A5 is used here, with the same check as UploadAlarmTarget: 0xF8 at byte 25
        /// and an echo of aryTmp[0] to aryTmp[2] at bytes 26 to 28.
        /// </summary>
        public bool UploadAlarmTargetEnable(byte[] aryTmp, byte bytSubID, byte bytDevID)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x35A5, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8 && CsConst.myReceiveTmp.myRevBuf[26] == aryTmp[0] && CsConst.myReceiveTmp.myRevBuf[27] == aryTmp[1] && CsConst.myReceiveTmp.myRevBuf[28] == aryTmp[2])
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Channel enable is read for the whole device in one exchange, using command 0x3593 with
        /// an empty payload.
        /// </summary>
        public bool ReadChannelEnable(byte bytSubID, byte bytDevID)
        {
            byte[] aryTmp = new byte[0];
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x3593, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                // Nine reply bytes from offset 25 replace channelEnable.arayEnable with a fresh
                // array.
                channelEnable.arayEnable = new byte[9];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, channelEnable.arayEnable, 0, 9);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Command 0x35A7 is used here. Only reply byte 25 is checked against 0xF8, with no echo of
        /// the payload, so any length of aryTmp passes this test.
        /// </summary>
        public bool UploadChannelEnable(byte[] aryTmp, byte bytSubID, byte bytDevID)
        {
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x35A7, bytSubID, bytDevID, false, true, true, false, DevicestrIP))
            {
                if (CsConst.myReceiveTmp.myRevBuf[25] == 0xF8)
                    return true;
                else
                    return false;
            }
            return false;
        }
    }
}
