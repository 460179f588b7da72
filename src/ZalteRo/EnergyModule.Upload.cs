/*
 * Sends one page of pending energy-device settings over the bus as a series of short byte frames.
 * UploadConfig reads the subnet and device numbers from the device name. On restore it rewrites
 * the device remark first, then sends channel enables, and then uses intActivePage to pick one of
 * four channel groups. For each channel in that group it sends the parameters, the alarm preset
 * and up to 20 target slots for each of four alarm kinds. Nearly every frame has its own save flag
 * and goes out only while that flag is set, and the flag is cleared right after a successful send.
 * The first failed send returns false, so the flags still set mark what a later call has to send;
 * progress 1 and 100 go to the shared worker around the work.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Line 1-2-141(EnergyModule) infomations
    /// </summary>
    /// <seealso cref="ZalteRo.RenvetoDeviceBackupAndRestore" />
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {

        /// <summary>
        /// Uploads the configuration.
        /// </summary>
        /// <param name="DeviceType">Type of the device.</param>
        /// <param name="DevName">Name of the dev.</param>
        /// <param name="intActivePage">The int active page.</param>
        /// <returns></returns>
        public bool UploadConfig(int DeviceType, string DevName, int intActivePage)
        {
            // The full name is kept here because DevName is overwritten below with only its part
            // before the backslash.
            string disName = DevName;
            // addr gets the text after the backslash. Only the restore branch reads it, and there
            // it is written to the device as its remark.
            string addr;
            // SubnetID and DeviceID address every frame this call sends. All pages and alarm kinds
            // share pageType and targetType, and each is set again before a group of frames reads
            // it.
            byte SubnetID, DeviceID, pageType, targetType;
            // j indexes the 20 target slots of one alarm kind. It runs from 0 to 19 here and goes
            // out as 1 to 20.
            int j;
            // Only elements 0 to 2 are written: page, 1-based channel and alarm kind. They are
            // copied into the first three bytes of both the enable frame and the target frame of
            // the same slot.
            int[] arayIndex = new int[10];

            // i is the 0-based channel index into oLocal, oModbus, oM_Bus or oImpulse. The same i,
            // not i + 1, is passed to UploadChannelAlarmPreset.
            int i;
            // DATA holds the parameter, enable, baud-rate and polling frames in turn, and
            // tempTarget holds the target frames. Every frame gets a new array, so this method
            // never changes a frame after passing it to an upload call.
            byte[] DATA, tempTarget;

            // DevName must look like "subnet-device\address". For example, "1-23\Kitchen" gives
            // addr "Kitchen", SubnetID 1 and DeviceID 23. Without a backslash, index [1] throws
            // IndexOutOfRangeException before anything is sent.
            addr = disName.Split('\\')[1].Trim();
            // DevName keeps only the part before the first backslash, so "1-23\Kitchen" becomes
            // "1-23". Anything after a second backslash is also dropped from addr, so
            // "1-23\Kitchen\Left" still gives addr "Kitchen".
            DevName = DevName.Split('\\')[0].Trim();
            // byte.Parse throws on a part that is not a whole number from 0 to 255, so a name such
            // as "300-1\x" fails here, before any bus traffic.
            SubnetID = byte.Parse((DevName.Split('-')[0]).ToString());
            // Only the first two hyphen parts are read, so "1-23-9" gives SubnetID 1 and DeviceID
            // 23. A name with no hyphen, such as "123\x", throws IndexOutOfRangeException here.
            // The parts are not trimmed, but byte.Parse accepts leading and trailing white space,
            // so "1 - 23" still parses.
            DeviceID = byte.Parse((DevName.Split('-')[1]).ToString());

            // On restore, the device remark is written before any settings. A failed remark write
            // aborts the whole upload and returns false with every save flag still set.
            if (CsConst.isRestore == true)
            {
                // The 20 ms pause spaces the remark write from the next frame on the bus.
                if (RENVETOSysPF.ModifyDeviceMainRemark(SubnetID, DeviceID, addr, intDeviceType))
                    HDLUDP.TimeBetwnNext(20);
                else
                    return false;
            }

            // Progress is only reported while the shared worker is running. Calling UploadConfig
            // outside a worker skips reporting instead of throwing.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(1);

            // Channel enables are sent on every page, not only page 1. The flag is cleared only
            // after a successful send, so a failure leaves it set and a later call retries it.
            if (channelEnable.isSaveEnable == true)
            {
                // The stored enable array is passed as it is. A false return ends the call before
                // the target bits are loaded and before any page-specific item is visited.
                if (UploadChannelEnable(channelEnable.arayEnable, SubnetID, DeviceID) == false) return false;
                channelEnable.isSaveEnable = false;
            }

            // This runs before any bitTarget array is read by the page loops below.
            loadTargetBoolArray(1);

            // pageType is the first byte of every frame: 0 local, 1 first fieldbus, 2 second
            // fieldbus, 3 pulse. targetType is the third byte: 0 over-current, 1 overload, 2
            // over-voltage, 3 under-voltage.
            pageType = 0;
            // Both start at 0 so they hold a defined value before any branch. Each branch sets
            // pageType again, and each alarm block sets targetType before it builds its frames.
            targetType = 0;
            // intActivePage picks which single group is written. Any value other than 1 to 4 sends
            // nothing beyond the remark and channel enables, and still returns true.
            if (intActivePage == 1)
            {
                // Page byte 0 marks the local group. It goes into DATA[0] of the parameter frame
                // and into arayIndex[0] for the enable and target frames.
                pageType = 0;
                // Page 1 walks all 4 local channels and visits their alarm targets whether or not
                // the channel's parameter flag is set. Pages 2 to 4 only reach the alarm loop for
                // channels whose parameter flag is set.
                for (i = 0; i < 4; i++)
                {
                    // The layout is 27 bytes: page, 1-based channel, 20-byte remark, small type,
                    // logic channel, param 1, and param 2 as two bytes. aryRemark must hold at
                    // least 20 bytes, or Array.Copy throws.
                    DATA = new byte[1 + 1 + 20 + 1 + 1 + 1 + 2];//id ch remark
                    // The parameter frame is built again for each of the four local channels, so
                    // DATA never carries bytes from the previous channel.
                    DATA[0] = pageType;
                    // Channels are 1-based on the wire, so array index 0 is sent as channel 1.
                    DATA[1] = (byte)(i + 1);

                    // The remark fills DATA[2] to DATA[21]. Bytes of aryRemark past the twentieth
                    // are not sent.
                    Array.Copy(oLocal[i].channelInfo.modBusParam.aryRemark, 0, DATA, 2, 20);

                    // The small type follows the remark at index 22, which is 2 + 20.
                    DATA[22] = oLocal[i].channelInfo.modBusParam.bytSmallType;
                    DATA[23] = oLocal[i].channelInfo.modBusParam.bytLogicChannelNo;
                    // bytParam1 goes out as stored in one byte. Only iParam2 is split across two
                    // bytes.
                    DATA[24] = oLocal[i].channelInfo.modBusParam.bytParam1;
                    // iParam2 is sent high byte first. For example, 1000 becomes 3 and 232
                    // (3*256+232). Values above 65535 lose their upper bits in the byte cast of
                    // the quotient.
                    DATA[25] = (byte)(int)((int)oLocal[i].channelInfo.modBusParam.iParam2 / 256);
                    // The remainder gives the low byte: 1000 % 256 is 232. A value of exactly 256
                    // is sent as 1 and 0.
                    DATA[26] = (byte)(int)((int)oLocal[i].channelInfo.modBusParam.iParam2 % 256);

                    // The frame above is built for every local channel but only sent when flagged.
                    // Clearing the flag after success keeps the next call from resending an
                    // unchanged channel.
                    if (oLocal[i].channelInfo.modBusParam.isSaveModBusParam == true)
                    {
                        // The full 27-byte frame goes to UploadModBusParam. A false return ends
                        // the call before this channel's alarm preset and targets are sent.
                        if (UploadModBusParam(DATA, SubnetID, DeviceID) == false) return false;
                        oLocal[i].channelInfo.modBusParam.isSaveModBusParam = false;
                    }

                    // Thresholds typed on frmEnergy go out on every page, whether or not the channel's
                    // parameters changed.
                    if (UploadChannelAlarmPreset(oLocal[i].channelInfo, pageType, i, SubnetID, DeviceID) == false) return false;

                    // Each channel has 20 target slots per alarm kind, and bitTarget[j] decides
                    // whether slot j+1 is written at all.
                    for (j = 0; j < 20; j++)
                    {
                        // The four alarm-kind blocks below differ only in the target arrays they
                        // read and in targetType 0 to 3. A change to the frame layout has to be
                        // repeated in all sixteen blocks across the four pages.
                        if (oLocal[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                        {
                            // targetType 0 marks over-current. Each of the four blocks fills
                            // arayIndex again, so a header never keeps the alarm kind of the block
                            // before it.
                            targetType = 0;
                            arayIndex[0] = pageType;
                            arayIndex[1] = i + 1;
                            arayIndex[2] = targetType;
                            // The enable frame is 6 bytes: page, channel, alarm kind, then the
                            // first 3 bytes of arayAlarmEnable, which must be at least 3 long.
                            DATA = new byte[6];
                            DATA[0] = (byte)arayIndex[0];
                            DATA[1] = (byte)arayIndex[1];
                            DATA[2] = (byte)arayIndex[2];
                            // The same three enable bytes, DATA[3] to DATA[5], are rebuilt for
                            // every slot whose bit is set, but at most one copy is sent per call.
                            Array.Copy(oLocal[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                            // The enable frame is sent with the first enabled slot. Its flag is
                            // then cleared, so the later slots j of the same channel and kind skip
                            // it.
                            if (oLocal[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel == true)
                            {
                                // If none of the 20 bitTarget entries of this kind is set, this
                                // line is never reached. isSaveAlarmChannel then stays set even
                                // though nothing was sent.
                                if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = false;
                            }

                            // The target frame is 11 bytes: page, channel, alarm kind, 1-based
                            // slot, then the command target's subnet, device, type and four
                            // parameters.
                            tempTarget = new byte[11];
                            // Bytes 0 to 2 repeat the enable frame header, so the enable frame and
                            // the slot frames of one kind carry the same page, channel and kind.
                            tempTarget[0] = (byte)arayIndex[0];
                            tempTarget[1] = (byte)arayIndex[1];
                            tempTarget[2] = (byte)arayIndex[2];
                            // Slot numbers are 1-based, so j 0..19 goes out as 1..20.
                            tempTarget[3] = (byte)(j + 1);
                            // Bytes 4 to 10 come from the slot's cmdTarget in field order: subnet,
                            // device, type, then Param1 to Param4.
                            tempTarget[4] = oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.SubnetID;
                            tempTarget[5] = oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.DeviceID;
                            tempTarget[6] = oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type;
                            tempTarget[7] = oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param1;
                            tempTarget[8] = oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param2;
                            tempTarget[9] = oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param3;
                            tempTarget[10] = oLocal[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param4;
                            // Only slots whose own save flag is set are sent. On failure the
                            // method returns at once, leaving this and all later flags set for a
                            // retry.
                            if (oLocal[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget == true)
                            {
                                // For example, local channel i = 1 and slot j = 4 give the header
                                // 0, 2, 0, 5 before the seven target bytes.
                                if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget = false;
                            }
                        }
                        // All four kinds are checked for slot j before slot j + 1. Frames
                        // therefore go out slot by slot: over-current, over-load, over-voltage and
                        // under-voltage of slot 1, then the same four for slot 2.
                        if (oLocal[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                        {
                            // targetType 1 marks over-load. It reaches byte 2 of both frames
                            // through arayIndex[2].
                            targetType = 1;
                            arayIndex[0] = pageType;
                            arayIndex[1] = i + 1;
                            arayIndex[2] = targetType;
                            DATA = new byte[6];
                            DATA[0] = (byte)arayIndex[0];
                            DATA[1] = (byte)arayIndex[1];
                            DATA[2] = (byte)arayIndex[2];
                            // The over-load enable frame reads its own arayAlarmEnable and its own
                            // isSaveAlarmChannel, separate from the over-current ones.
                            Array.Copy(oLocal[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                            if (oLocal[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel == true)
                            {
                                if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = false;
                            }

                            // This frame differs from the over-current one only in byte 2, which
                            // is 1 here, and in reading OverLoadTarget.
                            tempTarget = new byte[11];
                            tempTarget[0] = (byte)arayIndex[0];
                            tempTarget[1] = (byte)arayIndex[1];
                            tempTarget[2] = (byte)arayIndex[2];
                            tempTarget[3] = (byte)(j + 1);
                            tempTarget[4] = oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.SubnetID;
                            tempTarget[5] = oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.DeviceID;
                            tempTarget[6] = oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.Type;
                            tempTarget[7] = oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.Param1;
                            tempTarget[8] = oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.Param2;
                            tempTarget[9] = oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.Param3;
                            tempTarget[10] = oLocal[i].channelInfo.OverLoadTarget[j].cmdTarget.Param4;
                            if (oLocal[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget == true)
                            {
                                // For example, local channel i = 3 and slot j = 19 give the header
                                // 0, 4, 1, 20.
                                if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget = false;
                            }
                        }
                        // Over-voltage uses targetType 2 and reads OverVTargetEnable and
                        // OverVTarget.
                        if (oLocal[i].channelInfo.OverVTargetEnable.bitTarget[j])
                        {
                            targetType = 2;
                            arayIndex[0] = pageType;
                            arayIndex[1] = i + 1;
                            arayIndex[2] = targetType;
                            DATA = new byte[6];
                            DATA[0] = (byte)arayIndex[0];
                            DATA[1] = (byte)arayIndex[1];
                            DATA[2] = (byte)arayIndex[2];
                            // The over-voltage enable bytes come from
                            // OverVTargetEnable.arayAlarmEnable, which also needs at least 3
                            // bytes.
                            Array.Copy(oLocal[i].channelInfo.OverVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                            if (oLocal[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel == true)
                            {
                                if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = false;
                            }

                            tempTarget = new byte[11];
                            tempTarget[0] = (byte)arayIndex[0];
                            tempTarget[1] = (byte)arayIndex[1];
                            // This literal 2 equals targetType for over-voltage. It is written
                            // directly rather than taken from arayIndex[2] as in the other kinds.
                            tempTarget[2] = (byte)2;
                            tempTarget[3] = (byte)(j + 1);
                            // OverVTarget needs an entry for every j whose bit is set. With bits
                            // up to slot 20, that means 20 entries, or IndexOutOfRangeException
                            // stops the call partway.
                            tempTarget[4] = oLocal[i].channelInfo.OverVTarget[j].cmdTarget.SubnetID;
                            tempTarget[5] = oLocal[i].channelInfo.OverVTarget[j].cmdTarget.DeviceID;
                            tempTarget[6] = oLocal[i].channelInfo.OverVTarget[j].cmdTarget.Type;
                            tempTarget[7] = oLocal[i].channelInfo.OverVTarget[j].cmdTarget.Param1;
                            tempTarget[8] = oLocal[i].channelInfo.OverVTarget[j].cmdTarget.Param2;
                            tempTarget[9] = oLocal[i].channelInfo.OverVTarget[j].cmdTarget.Param3;
                            tempTarget[10] = oLocal[i].channelInfo.OverVTarget[j].cmdTarget.Param4;
                            if (oLocal[i].channelInfo.OverVTarget[j].isSaveAlarmTarget == true)
                            {
                                if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.OverVTarget[j].isSaveAlarmTarget = false;
                            }
                        }
                        // Under-voltage reads the LowV arrays, carries targetType 3 and is the
                        // last kind checked for each slot.
                        if (oLocal[i].channelInfo.LowVTargetEnable.bitTarget[j])
                        {
                            targetType = 3;
                            arayIndex[0] = pageType;
                            arayIndex[1] = i + 1;
                            arayIndex[2] = targetType;
                            DATA = new byte[6];
                            DATA[0] = (byte)arayIndex[0];
                            DATA[1] = (byte)arayIndex[1];
                            DATA[2] = (byte)arayIndex[2];
                            // The under-voltage enable bytes come from LowVTargetEnable, which has
                            // its own flag, separate from the other three kinds.
                            Array.Copy(oLocal[i].channelInfo.LowVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                            if (oLocal[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel == true)
                            {
                                if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = false;
                            }

                            tempTarget = new byte[11];
                            tempTarget[0] = (byte)arayIndex[0];
                            tempTarget[1] = (byte)arayIndex[1];
                            tempTarget[2] = (byte)arayIndex[2];
                            tempTarget[3] = (byte)(j + 1);
                            tempTarget[4] = oLocal[i].channelInfo.LowVTarget[j].cmdTarget.SubnetID;
                            tempTarget[5] = oLocal[i].channelInfo.LowVTarget[j].cmdTarget.DeviceID;
                            tempTarget[6] = oLocal[i].channelInfo.LowVTarget[j].cmdTarget.Type;
                            tempTarget[7] = oLocal[i].channelInfo.LowVTarget[j].cmdTarget.Param1;
                            tempTarget[8] = oLocal[i].channelInfo.LowVTarget[j].cmdTarget.Param2;
                            tempTarget[9] = oLocal[i].channelInfo.LowVTarget[j].cmdTarget.Param3;
                            tempTarget[10] = oLocal[i].channelInfo.LowVTarget[j].cmdTarget.Param4;
                            // When bitTarget is set but isSaveAlarmTarget is cleared, this frame
                            // is built and nothing is sent. Only changed slots reach the bus.
                            if (oLocal[i].channelInfo.LowVTarget[j].isSaveAlarmTarget == true)
                            {
                                if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                oLocal[i].channelInfo.LowVTarget[j].isSaveAlarmTarget = false;
                            }
                        }
                    }

                }
            }
            else if (intActivePage == 2)
            {
                // Baud rate and parity go out only when changed. The third byte, 1, selects the
                // first fieldbus, and page 3 sends 2 for the second.
                if (oModbusCommonInfo.isSaveBaudRate == true)
                {
                    // The baud frame is 3 bytes: the stored baud code, the parity code and the bus
                    // selector.
                    DATA = new byte[1 + 1 + 1];
                    DATA[0] = oModbusCommonInfo.bytBaudRate;
                    DATA[1] = oModbusCommonInfo.bytParityBit;
                    DATA[2] = 1;
                    // A failed baud send returns before the polling time and all 32 channels, so
                    // their flags stay set.
                    if (UploadBaudRate(DATA, SubnetID, DeviceID) == false) return false;
                    oModbusCommonInfo.isSaveBaudRate = false;
                }

                // The polling flag is tested on its own. Polling time can therefore be sent
                // without a baud change, and a baud change without a polling time.
                if (oModbusCommonInfo.isSavePollingTime == true)
                {
                    // The polling frame is the bus selector followed by the time. The byte cast
                    // keeps only the low 8 bits, so an iPollingTime of 300 is sent as 44.
                    DATA = new byte[1 + 1];
                    // Selector 1 comes first, before the time, which is the reverse of the baud
                    // frame, where the selector is last.
                    DATA[0] = 1;
                    DATA[1] = (byte)oModbusCommonInfo.iPollingTime;
                    // A false return leaves isSavePollingTime set and sends none of the 32
                    // channels.
                    if (UploadPollingTime(DATA, SubnetID, DeviceID) == false) return false;
                    oModbusCommonInfo.isSavePollingTime = false;

                }

                // The first fieldbus has 32 channels, sent as channel numbers 1 to 32.
                pageType = 1;
                // oModbus needs at least 32 entries. A shorter array throws
                // IndexOutOfRangeException after the earlier channels have already been sent.
                for (i = 0; i < 32; i++)
                {
                    // Here the alarm preset goes out before the parameter frame, while page 1
                    // sends the parameter frame first. The preset is sent for all 32 channels
                    // whether or not any flag is set.
                    if (UploadChannelAlarmPreset(oModbus[i].channelInfo, pageType, i, SubnetID, DeviceID) == false) return false;
                    // On this page a channel's alarm targets are only visited after its parameter
                    // frame was sent successfully in the same call. Target flags on an unflagged
                    // channel stay pending.
                    if (oModbus[i].channelInfo.modBusParam.isSaveModBusParam == true)
                    {
                        // The parameter frame has the page 1 layout with page byte 1.
                        DATA = new byte[1 + 1 + 20 + 1 + 1 + 1 + 2];//id ch remark
                        DATA[0] = pageType;
                        DATA[1] = (byte)(i + 1);

                        // As on page 1, aryRemark needs at least 20 bytes, and only the first 20
                        // are sent.
                        Array.Copy(oModbus[i].channelInfo.modBusParam.aryRemark, 0, DATA, 2, 20);

                        DATA[22] = oModbus[i].channelInfo.modBusParam.bytSmallType;
                        DATA[23] = oModbus[i].channelInfo.modBusParam.bytLogicChannelNo;
                        DATA[24] = oModbus[i].channelInfo.modBusParam.bytParam1;
                        // This is the same high/low split as on page 1. For example, 513 is sent
                        // as 2 and 1.
                        DATA[25] = (byte)(int)((int)oModbus[i].channelInfo.modBusParam.iParam2 / 256);
                        DATA[26] = (byte)(int)((int)oModbus[i].channelInfo.modBusParam.iParam2 % 256);

                        // A failed parameter send returns false before this channel's alarm
                        // targets are touched.
                        if (UploadModBusParam(DATA, SubnetID, DeviceID) == false) return false;
                        // The flag is cleared before the slot loop. A later failure among this
                        // channel's targets therefore does not resend its parameters on the next
                        // call.
                        oModbus[i].channelInfo.modBusParam.isSaveModBusParam = false;

                        // Twenty slots for each of four kinds allow up to 80 target frames and 4
                        // enable frames per channel. With every slot flagged on all 32 channels,
                        // that is 2560 target frames.
                        for (j = 0; j < 20; j++)
                        {
                            // Over-current frames on the first bus carry the header 1, i + 1, 0.
                            if (oModbus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                            {
                                targetType = 0;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                Array.Copy(oModbus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                // As on page 1, one enable frame per channel and kind is sent at
                                // most once per call.
                                if (oModbus[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel == true)
                                {
                                    // A false return here skips this slot's over-current target
                                    // and every later slot and channel.
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type;
                                tempTarget[7] = oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oModbus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param4;
                                // For example, channel i = 31 and slot j = 19 give the header 1,
                                // 32, 0, 20.
                                if (oModbus[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // The over-load check runs for the same j right after over-current,
                            // whether or not the over-current send happened.
                            if (oModbus[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                            {
                                targetType = 1;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                Array.Copy(oModbus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oModbus[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel == true)
                                {
                                    // A failed over-load enable send returns before this slot's
                                    // over-load target is tried, so the slot flag stays set too.
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.Type;
                                tempTarget[7] = oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oModbus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param4;
                                if (oModbus[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // Over-voltage on the first bus reads OverVTargetEnable and
                            // OverVTarget of the same channel.
                            if (oModbus[i].channelInfo.OverVTargetEnable.bitTarget[j])
                            {
                                targetType = 2;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // The enable frame here has the header 1, i + 1, 2, followed by
                                // the three enable bytes.
                                Array.Copy(oModbus[i].channelInfo.OverVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oModbus[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                // This literal 2 equals targetType for over-voltage.
                                tempTarget[2] = (byte)2;
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oModbus[i].channelInfo.OverVTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oModbus[i].channelInfo.OverVTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oModbus[i].channelInfo.OverVTarget[j].cmdTarget.Type;
                                tempTarget[7] = oModbus[i].channelInfo.OverVTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oModbus[i].channelInfo.OverVTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oModbus[i].channelInfo.OverVTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oModbus[i].channelInfo.OverVTarget[j].cmdTarget.Param4;
                                // For example, channel i = 9 and slot j = 0 give the over-voltage
                                // header 1, 10, 2, 1.
                                if (oModbus[i].channelInfo.OverVTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.OverVTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // Under-voltage on the first bus uses kind 3 and the LowV arrays.
                            if (oModbus[i].channelInfo.LowVTargetEnable.bitTarget[j])
                            {
                                targetType = 3;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                Array.Copy(oModbus[i].channelInfo.LowVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                // This enable frame is sent with the first under-voltage slot
                                // whose bit is set, not necessarily slot 1.
                                if (oModbus[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oModbus[i].channelInfo.LowVTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oModbus[i].channelInfo.LowVTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oModbus[i].channelInfo.LowVTarget[j].cmdTarget.Type;
                                tempTarget[7] = oModbus[i].channelInfo.LowVTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oModbus[i].channelInfo.LowVTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oModbus[i].channelInfo.LowVTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oModbus[i].channelInfo.LowVTarget[j].cmdTarget.Param4;
                                // Under-voltage of slot j is the last frame tried before slot j +
                                // 1. After slot 20, the loop moves on to the next channel's
                                // preset.
                                if (oModbus[i].channelInfo.LowVTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oModbus[i].channelInfo.LowVTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                        }
                    }

                }
            }
            else if (intActivePage == 3)
            {
                // The second fieldbus shares the frame format of the first. Only the selector byte
                // differs, 2 here instead of 1.
                if (oM_BusCommonInfo.isSaveBaudRate == true)
                {
                    // The second bus's baud frame matches page 2's except for selector 2 in byte
                    // 2.
                    DATA = new byte[1 + 1 + 1];
                    DATA[0] = oM_BusCommonInfo.bytBaudRate;
                    DATA[1] = oM_BusCommonInfo.bytParityBit;
                    DATA[2] = 2;
                    // A failure returns before the polling time is tried. Both flags of
                    // oM_BusCommonInfo stay set for a retry.
                    if (UploadBaudRate(DATA, SubnetID, DeviceID) == false) return false;
                    oM_BusCommonInfo.isSaveBaudRate = false;
                }

                // As on page 2, the polling flag does not depend on the baud flag.
                if (oM_BusCommonInfo.isSavePollingTime == true)
                {
                    DATA = new byte[1 + 1];
                    // The selector is 2 for the second fieldbus. The same 8-bit truncation of
                    // iPollingTime applies.
                    DATA[0] = 2;
                    // For example, an iPollingTime of 50 goes out as 2, 50.
                    DATA[1] = (byte)oM_BusCommonInfo.iPollingTime;
                    if (UploadPollingTime(DATA, SubnetID, DeviceID) == false) return false;
                    oM_BusCommonInfo.isSavePollingTime = false;

                }

                // The second fieldbus also has 32 channels. Its frames carry page byte 2.
                pageType = 2;
                // oM_Bus needs 32 entries, sent as channels 1 to 32 with page byte 2.
                for (i = 0; i < 32; i++)
                {
                    // As on page 2, each channel's preset goes out first, before its parameter
                    // frame and regardless of flags.
                    if (UploadChannelAlarmPreset(oM_Bus[i].channelInfo, pageType, i, SubnetID, DeviceID) == false) return false;
                    // Alarm targets for this bus are only reached for channels whose parameter
                    // flag is set.
                    if (oM_Bus[i].channelInfo.modBusParam.isSaveModBusParam == true)
                    {
                        // Page byte 2 goes into DATA[0]. The other 26 bytes follow the page 1
                        // layout.
                        DATA = new byte[1 + 1 + 20 + 1 + 1 + 1 + 2];//id ch remark
                        DATA[0] = pageType;
                        DATA[1] = (byte)(i + 1);

                        // The remark again fills DATA[2] to DATA[21] from the first 20 bytes of
                        // aryRemark.
                        Array.Copy(oM_Bus[i].channelInfo.modBusParam.aryRemark, 0, DATA, 2, 20);

                        DATA[22] = oM_Bus[i].channelInfo.modBusParam.bytSmallType;
                        DATA[23] = oM_Bus[i].channelInfo.modBusParam.bytLogicChannelNo;
                        DATA[24] = oM_Bus[i].channelInfo.modBusParam.bytParam1;
                        // iParam2 is sent high byte first. For example, 258 is sent as 1 and 2.
                        DATA[25] = (byte)(int)((int)oM_Bus[i].channelInfo.modBusParam.iParam2 / 256);
                        DATA[26] = (byte)(int)((int)oM_Bus[i].channelInfo.modBusParam.iParam2 % 256);

                        // A failed parameter send returns before this channel's targets, and every
                        // later channel keeps all its flags.
                        if (UploadModBusParam(DATA, SubnetID, DeviceID) == false) return false;
                        oM_Bus[i].channelInfo.modBusParam.isSaveModBusParam = false;

                        // This channel can send up to 80 target frames here, 20 for each kind.
                        for (j = 0; j < 20; j++)
                        {
                            // Over-current targets of the second bus carry the header 2, i + 1, 0.
                            if (oM_Bus[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                            {
                                targetType = 0;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // The enable bytes are copied for every slot whose bit is set, but
                                // they are sent only while the flag is still set.
                                Array.Copy(oM_Bus[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                // The enable frame goes out at most once per channel and kind,
                                // because its flag is cleared after the first success.
                                if (oM_Bus[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oM_Bus[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = false;
                                }

                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                // For example, channel i = 0 and slot j = 2 give the header 2, 1,
                                // 0, 3.
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type;
                                tempTarget[7] = oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oM_Bus[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param4;

                                // A failure here returns at once. The enable frame may already
                                // have been accepted while this target was not, so the device can
                                // hold a partial update.
                                if (oM_Bus[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false)
                                        return false;
                                    oM_Bus[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // Over-load on the second bus uses kind 1 and OverLoadTarget.
                            if (oM_Bus[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                            {
                                targetType = 1;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                Array.Copy(oM_Bus[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oM_Bus[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel == true)
                                {
                                    // A false return here leaves this kind's enable flag and all
                                    // later flags set.
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oM_Bus[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.Type;
                                tempTarget[7] = oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oM_Bus[i].channelInfo.OverLoadTarget[j].cmdTarget.Param4;
                                // For example, channel i = 4 and slot j = 10 give the over-load
                                // header 2, 5, 1, 11.
                                if (oM_Bus[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oM_Bus[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // Over-voltage on the second bus uses kind 2 and the OverV arrays.
                            if (oM_Bus[i].channelInfo.OverVTargetEnable.bitTarget[j])
                            {
                                targetType = 2;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // The three enable bytes land in DATA[3] to DATA[5] after the
                                // header 2, i + 1, 2.
                                Array.Copy(oM_Bus[i].channelInfo.OverVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oM_Bus[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oM_Bus[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                // This literal 2 equals targetType for over-voltage.
                                tempTarget[2] = (byte)2;
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.Type;
                                tempTarget[7] = oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oM_Bus[i].channelInfo.OverVTarget[j].cmdTarget.Param4;
                                // A changed over-voltage slot goes out only when both its
                                // bitTarget entry and its own flag are set.
                                if (oM_Bus[i].channelInfo.OverVTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oM_Bus[i].channelInfo.OverVTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // Under-voltage on the second bus uses kind 3 and the LowV arrays.
                            if (oM_Bus[i].channelInfo.LowVTargetEnable.bitTarget[j])
                            {
                                targetType = 3;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // The LowV enable bytes need at least 3 entries, or Array.Copy
                                // throws.
                                Array.Copy(oM_Bus[i].channelInfo.LowVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oM_Bus[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oM_Bus[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.Type;
                                tempTarget[7] = oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oM_Bus[i].channelInfo.LowVTarget[j].cmdTarget.Param4;
                                // For example, channel i = 31 and slot j = 0 give the
                                // under-voltage header 2, 32, 3, 1.
                                if (oM_Bus[i].channelInfo.LowVTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oM_Bus[i].channelInfo.LowVTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                        }
                    }

                }
            }
            else if (intActivePage == 4)
            {
                // The pulse page has 4 channels with page byte 3. It uses no baud-rate or polling
                // frames.
                pageType = 3;
                // oImpulse needs 4 entries, sent as channels 1 to 4.
                for (i = 0; i < 4; i++)
                {
                    // The preset goes out first here as well, for each of the 4 pulse channels.
                    if (UploadChannelAlarmPreset(oImpulse[i].channelInfo, pageType, i, SubnetID, DeviceID) == false) return false;
                    // Alarm targets for a pulse channel are only reached when its parameter flag
                    // is set.
                    if (oImpulse[i].channelInfo.modBusParam.isSaveModBusParam == true)
                    {
                        // The parameter frame uses page byte 3 with the page 1 layout.
                        DATA = new byte[1 + 1 + 20 + 1 + 1 + 1 + 2];//id ch remark
                        DATA[0] = pageType;
                        DATA[1] = (byte)(i + 1);
                        // The pulse remark also takes exactly 20 bytes, into DATA[2] to DATA[21].
                        Array.Copy(oImpulse[i].channelInfo.modBusParam.aryRemark, 0, DATA, 2, 20);
                        DATA[22] = oImpulse[i].channelInfo.modBusParam.bytSmallType;
                        DATA[23] = oImpulse[i].channelInfo.modBusParam.bytLogicChannelNo;
                        DATA[24] = oImpulse[i].channelInfo.modBusParam.bytParam1;
                        // The same two-byte split of iParam2 is used here. For example, 65535 is
                        // sent as 255 and 255.
                        DATA[25] = (byte)(int)((int)oImpulse[i].channelInfo.modBusParam.iParam2 / 256);
                        DATA[26] = (byte)(int)((int)oImpulse[i].channelInfo.modBusParam.iParam2 % 256);

                        // A failed send stops the whole upload, so later channels keep their flags
                        // for the next attempt.
                        if (UploadModBusParam(DATA, SubnetID, DeviceID) == false) return false;
                        // The parameter flag is cleared before the slot loop. A later failure
                        // therefore leaves only enable and target flags to retry.
                        oImpulse[i].channelInfo.modBusParam.isSaveModBusParam = false;

                        // Each pulse channel can send up to 80 target frames and 4 enable frames.
                        for (j = 0; j < 20; j++)
                        {
                            // Over-current frames on the pulse page carry the header 3, i + 1, 0.
                            if (oImpulse[i].channelInfo.OverCurrentTargetEnable.bitTarget[j])
                            {
                                targetType = 0;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // The enable bytes are read from this pulse channel's
                                // OverCurrentTargetEnable.
                                Array.Copy(oImpulse[i].channelInfo.OverCurrentTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oImpulse[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.OverCurrentTargetEnable.isSaveAlarmChannel = false;
                                }

                                // For example, pulse channel i = 2 and slot j = 7 give the header
                                // 3, 3, 0, 8.
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.Type;
                                tempTarget[7] = oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oImpulse[i].channelInfo.OverCurrentTarget[j].cmdTarget.Param4;
                                // A failure returns at once, and the remaining slots and channels
                                // keep their flags.
                                if (oImpulse[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.OverCurrentTarget[j].isSaveAlarmTarget = false;
                                }
                            }

                            // Over-load on the pulse page uses kind 1, checked for the same slot
                            // right after over-current.
                            if (oImpulse[i].channelInfo.OverLoadTargetEnable.bitTarget[j])
                            {
                                targetType = 1;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // The over-load enable frame has the header 3, i + 1, 1.
                                Array.Copy(oImpulse[i].channelInfo.OverLoadTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oImpulse[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.OverLoadTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.Type;
                                tempTarget[7] = oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oImpulse[i].channelInfo.OverLoadTarget[j].cmdTarget.Param4;
                                if (oImpulse[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.OverLoadTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // Over-voltage on the pulse page uses kind 2 and the OverV arrays.
                            if (oImpulse[i].channelInfo.OverVTargetEnable.bitTarget[j])
                            {
                                targetType = 2;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // This enable frame has its own flag, which is cleared after its
                                // first successful send in this call.
                                Array.Copy(oImpulse[i].channelInfo.OverVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oImpulse[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.OverVTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                // This literal 2 equals targetType for over-voltage.
                                tempTarget[2] = (byte)2;
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.Type;
                                tempTarget[7] = oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oImpulse[i].channelInfo.OverVTarget[j].cmdTarget.Param4;
                                // For example, pulse channel i = 3 and slot j = 19 give the
                                // over-voltage header 3, 4, 2, 20.
                                if (oImpulse[i].channelInfo.OverVTarget[j].isSaveAlarmTarget == true)
                                {
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.OverVTarget[j].isSaveAlarmTarget = false;
                                }
                            }
                            // Under-voltage is the last kind checked for each pulse slot.
                            if (oImpulse[i].channelInfo.LowVTargetEnable.bitTarget[j])
                            {
                                targetType = 3;
                                arayIndex[0] = pageType;
                                arayIndex[1] = i + 1;
                                arayIndex[2] = targetType;
                                DATA = new byte[6];
                                DATA[0] = (byte)arayIndex[0];
                                DATA[1] = (byte)arayIndex[1];
                                DATA[2] = (byte)arayIndex[2];
                                // The three LowV enable bytes follow the header 3, i + 1, 3.
                                Array.Copy(oImpulse[i].channelInfo.LowVTargetEnable.arayAlarmEnable, 0, DATA, 3, 3);
                                if (oImpulse[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel == true)
                                {
                                    if (UploadAlarmTargetEnable(DATA, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.LowVTargetEnable.isSaveAlarmChannel = false;
                                }
                                tempTarget = new byte[11];
                                tempTarget[0] = (byte)arayIndex[0];
                                tempTarget[1] = (byte)arayIndex[1];
                                tempTarget[2] = (byte)arayIndex[2];
                                tempTarget[3] = (byte)(j + 1);
                                tempTarget[4] = oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.SubnetID;
                                tempTarget[5] = oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.DeviceID;
                                tempTarget[6] = oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.Type;
                                tempTarget[7] = oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.Param1;
                                tempTarget[8] = oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.Param2;
                                tempTarget[9] = oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.Param3;
                                tempTarget[10] = oImpulse[i].channelInfo.LowVTarget[j].cmdTarget.Param4;
                                // For channel 4, slot 20 this is the last frame the page can send.
                                if (oImpulse[i].channelInfo.LowVTarget[j].isSaveAlarmTarget == true)
                                {
                                    // A false return here, as at every other send, skips the final
                                    // progress report.
                                    if (UploadAlarmTarget(tempTarget, SubnetID, DeviceID) == false) return false;
                                    oImpulse[i].channelInfo.LowVTarget[j].isSaveAlarmTarget = false;
                                }
                            }

                        }
                    }
                }
            }

            // 100 is only reported when every flagged item on the chosen page was sent. Any
            // earlier false return skips it.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

            // True means every flagged item was sent, including when nothing was flagged at all.
            return true;
        }
    }
}
