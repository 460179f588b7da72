/*
 * Reads and writes a hotel room host's settings by sending byte payloads to the device at
 * bSubNetId/bDeviceId/DevicestrIP through CsConst.mySends.AddBufToSndList. Before most sends, the
 * code sets a shared CsConst check flag (IsCheckParam1 or IsCheckParam2 with bytParam1/bytParam2,
 * or isCheckF5orF8) and clears it on the way out. After a successful send, read methods copy fixed
 * offsets of CsConst.myReceiveTmp.myRevBuf into class members, and write methods pause with
 * TimeBetwnNext. Each Modify method packs the members filled by its Read counterpart in the same
 * byte order, so the matching read should run first. ReadRoomConfigInformation(2) creates the AC
 * and curtain lists that the air-conditioner and curtain methods index. CsConst.isRestore forces
 * all logic blocks, their targets and their remarks to be written, and it makes
 * ModifyNetWorkInformation skip its send.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Walks myHotelLogic in list order and writes each block that is flagged dirty, or every
        /// block during a restore. It stops at the first failed send and returns false, so later
        /// blocks keep their isSaveLogic/isSaveRemark flags set and are retried by the next call.
        /// An exception anywhere, such as a delay that does not fit in a byte, also yields false.
        /// </summary>
        public bool saveLogicInfo()
        {
            bool result = true;
            try
            {
                for (int i = 0; i < myHotelLogic.Count; i++)
                {
                    HotelLogic temp = myHotelLogic[i];
                    // Outside a restore, only blocks whose isSaveLogic is set are sent. The remark
                    // step further down still runs for every block and makes its own decision.
                    if (CsConst.isRestore || temp.isSaveLogic)
                    {
                        // IsCheckParam1 is left set after a successful send here. It is cleared
                        // only at the end of saveLogicRemark, which runs later for this same
                        // block.
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = temp.LogicID;
                        // The 32-byte layout is: logic ID, relationship, two big-endian delays,
                        // the condition enable byte, then five conditions. Each condition takes
                        // one type byte followed by a four-byte value slot, at bytes 7/8–11,
                        // 12/13–16, 17/18–21, 22/23–26 and 27/28–31.
                        byte[] data = new byte[32];
                        data[0] = temp.LogicID;
                        data[1] = temp.LogicRelationship;
                        // The delays are split high byte first. For example, TrueDelay 300 gives
                        // 300/256 = 1 and 300%256 = 44. A delay of 65536 or more makes
                        // Convert.ToByte throw, which the catch turns into a false result.
                        data[2] = Convert.ToByte(temp.TrueDelay / 256);
                        data[3] = Convert.ToByte(temp.TrueDelay % 256);
                        data[4] = Convert.ToByte(temp.FalseDelay / 256);
                        data[5] = Convert.ToByte(temp.FalseDelay % 256);
                        data[6] = temp.bytLogicConditionEnable;
                        data[7] = temp.bytLogicCondition1Type;
                        // Each value array is copied at its full length. A copy that runs past
                        // byte 31 of the buffer throws, which ends the save with false.
                        Array.Copy(temp.bytCondition1Value, 0, data, 8, temp.bytCondition1Value.Length);
                        data[12] = temp.bytLogicCondition2Type;
                        Array.Copy(temp.bytCondition2Value, 0, data, 13, temp.bytCondition2Value.Length);
                        data[17] = temp.bytLogicCondition3Type;
                        Array.Copy(temp.bytCondition3Value, 0, data, 18, temp.bytCondition3Value.Length);
                        data[22] = temp.bytLogicCondition4Type;
                        Array.Copy(temp.bytCondition4Value, 0, data, 23, temp.bytCondition4Value.Length);
                        data[27] = temp.bytLogicCondition5Type;
                        Array.Copy(temp.bytCondition5Value, 0, data, 28, temp.bytCondition5Value.Length);
                        // On success the dirty flag is cleared, so a later non-restore call does
                        // not resend this block.
                        if (CsConst.mySends.AddBufToSndList(data, 0x2158, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                        {
                            temp.isSaveLogic = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            data = null;
                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        data = null;
                        // Targets are written only during a restore, true targets first and then
                        // false targets. A normal save sends only the header and the remark.
                        if (CsConst.isRestore)
                        {
                            if (!SaveTrueTargets(temp))
                                return false;
                            if (!SaveFalseTargets(temp))
                                return false;
                        }
                    }

                    // Runs for every block, dirty or not. saveLogicRemark itself checks
                    // isRestore/isSaveRemark, and a false result here aborts the remaining blocks.
                    if (!saveLogicRemark(temp))
                        return false;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Sends one block's remark as a 21-byte payload: the logic ID followed by a 20-byte remark
        /// area filled by CopyRemarkBufferToSendBuffer. It sends only during a restore or when
        /// isSaveRemark is set. Otherwise it returns true without sending, but it still clears
        /// IsCheckParam1, which also ends the flag saveLogicInfo left set.
        /// </summary>
        public bool saveLogicRemark(HotelLogic temp)
        {
            bool result = true;
            try
            {
                if (CsConst.isRestore || temp.isSaveRemark)
                {
                    byte[] data = new byte[21];
                    data[0] = temp.LogicID;
                    byte[] buffer = HDLUDP.StringToByte(temp.LogicRemark);
                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(buffer, data, 1);
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = data[0];
                    if (CsConst.mySends.AddBufToSndList(data, 0x1608, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        // The flag is cleared only after the device accepted the send. A failed
                        // send leaves it set for a retry.
                        temp.isSaveRemark = false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        data = null;
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    data = null;
                }
            }
            catch
            {
                result = false;
            }
            CsConst.IsCheckParam1 = false;
            return result;
        }

        /// <summary>
        /// Replaces TrueTargets with a fresh list and asks for target indexes 1 to 10 one by one,
        /// keyed by the plain LogicID. The request key is placed in bytParam1/bytParam2 under
        /// IsCheckParam2. If a send fails partway, the method returns false, and the list keeps
        /// only the targets read so far.
        /// </summary>
        public bool ReadTrueTargets(HotelLogic temp)
        {
            bool result = true;
            try
            {
                temp.TrueTargets = new List<UVCMD.ControlTargets>();
                // The counter is a byte that runs 1..10, so each target's ID is its 1-based slot
                // number, and SaveTrueTargets writes that same number back.
                for (byte i = 1; i <= 10; i++)
                {
                    CsConst.IsCheckParam2 = true;
                    byte[] data = new byte[] { temp.LogicID, i };
                    CsConst.bytParam1 = data[0];
                    CsConst.bytParam2 = data[1];
                    if (CsConst.mySends.AddBufToSndList(data, 0x1612, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        UVCMD.ControlTargets temp1 = new UVCMD.ControlTargets();
                        temp1.ID = i;
                        // Reply bytes 28 to 34 hold type, subnet, device and four parameters, in
                        // the same order that SaveTrueTargets writes them at payload bytes 2 to 8.
                        temp1.Type = CsConst.myReceiveTmp.myRevBuf[0x1c];
                        temp1.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1d];
                        temp1.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                        temp1.Param1 = CsConst.myReceiveTmp.myRevBuf[0x1f];
                        temp1.Param2 = CsConst.myReceiveTmp.myRevBuf[0x20];
                        temp1.Param3 = CsConst.myReceiveTmp.myRevBuf[0x21];
                        temp1.Param4 = CsConst.myReceiveTmp.myRevBuf[0x22];
                        temp.TrueTargets.Add(temp1);
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        data = null;
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    data = null;
                    CsConst.IsCheckParam2 = false;
                }
            }
            catch
            {
                result = false;
            }
            CsConst.IsCheckParam2 = false;
            return result;
        }

        /// <summary>
        /// Writes each true target as a 9-byte payload: logic ID, target ID, type, subnet, device
        /// and Param1–Param4. Targets whose Type is 0xff or 3 are skipped without a send. The first
        /// failed send returns false, and any targets after it are not written.
        /// </summary>
        public bool SaveTrueTargets(HotelLogic temp)
        {
            bool result = true;
            try
            {
                for (int i = 0; i < temp.TrueTargets.Count; i++)
                {
                    UVCMD.ControlTargets temp1 = temp.TrueTargets[i];
                    if ((temp1.Type != 0xff) && (temp1.Type != 3))
                    {
                        byte[] data = new byte[9];
                        data[0] = temp.LogicID;
                        data[1] = temp1.ID;
                        data[2] = temp1.Type;
                        data[3] = temp1.SubnetID;
                        data[4] = temp1.DeviceID;
                        data[5] = temp1.Param1;
                        data[6] = temp1.Param2;
                        data[7] = temp1.Param3;
                        data[8] = temp1.Param4;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = data[0];
                        CsConst.bytParam2 = data[1];
                        if (CsConst.mySends.AddBufToSndList(data, 0x1614, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            data = null;
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                        CsConst.IsCheckParam2 = false;
                        data = null;
                    }
                }
            }
            catch
            {
                result = false;
            }
            CsConst.IsCheckParam2 = false;
            return result;
        }

        /// <summary>
        /// Works like ReadTrueTargets, but keys each request with LogicID + 50, so the device
        /// returns the false-branch targets. For example, logic 3 is requested as 53 with indexes 1
        /// to 10. A LogicID above 205 overflows Convert.ToByte, and the catch returns false.
        /// </summary>
        public bool ReadFalseTargets(HotelLogic temp)
        {
            bool result = true;
            try
            {
                temp.FalseTargets = new List<UVCMD.ControlTargets>();
                for (byte i = 1; i <= 10; i++)
                {
                    CsConst.IsCheckParam2 = true;
                    // The +50 offset is the only thing in the request that separates false targets
                    // from true targets. SaveFalseTargets must use the same offset.
                    byte[] data = new byte[] { Convert.ToByte((int)(temp.LogicID + 50)), i };
                    CsConst.bytParam1 = data[0];
                    CsConst.bytParam2 = data[1];
                    if (CsConst.mySends.AddBufToSndList(data, 0x1612, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        UVCMD.ControlTargets temp1 = new UVCMD.ControlTargets();
                        temp1.ID = i;
                        temp1.Type = CsConst.myReceiveTmp.myRevBuf[0x1c];
                        temp1.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1d];
                        temp1.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                        temp1.Param1 = CsConst.myReceiveTmp.myRevBuf[0x1f];
                        temp1.Param2 = CsConst.myReceiveTmp.myRevBuf[0x20];
                        temp1.Param3 = CsConst.myReceiveTmp.myRevBuf[0x21];
                        temp1.Param4 = CsConst.myReceiveTmp.myRevBuf[0x22];
                        temp.FalseTargets.Add(temp1);
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        data = null;
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    data = null;
                    CsConst.IsCheckParam2 = false;
                }
            }
            catch
            {
                result = false;
            }
            CsConst.IsCheckParam2 = false;
            return result;
        }

        /// <summary>
        /// Mirrors SaveTrueTargets with the LogicID + 50 key in byte 0. It skips Type 0xff and 3
        /// and stops with false at the first failed send.
        /// </summary>
        public bool SaveFalseTargets(HotelLogic temp)
        {
            bool result = true;
            try
            {
                for (int i = 0; i < temp.FalseTargets.Count; i++)
                {
                    UVCMD.ControlTargets temp1 = temp.FalseTargets[i];
                    if ((temp1.Type != 0xff) && (temp1.Type != 3))
                    {
                        byte[] data = new byte[9];
                        data[0] = Convert.ToByte((int)(temp.LogicID + 50));
                        data[1] = temp1.ID;
                        data[2] = temp1.Type;
                        data[3] = temp1.SubnetID;
                        data[4] = temp1.DeviceID;
                        data[5] = temp1.Param1;
                        data[6] = temp1.Param2;
                        data[7] = temp1.Param3;
                        data[8] = temp1.Param4;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = data[0];
                        CsConst.bytParam2 = data[1];
                        if (CsConst.mySends.AddBufToSndList(data, 0x1614, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            data = null;
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                        CsConst.IsCheckParam2 = false;
                        data = null;
                    }
                }
            }
            catch
            {
                result = false;
            }
            CsConst.IsCheckParam2 = false;
            return result;
        }

        public string DisplayPhicialAddress()
        {
            string tmp = "";
            try
            {
                if ((tmp == null) || (tmp == ""))
                    return tmp;
                for (byte i = 0; i < 8; i++)
                {
                    tmp += tmp[i] + "-";
                }
                tmp.Remove(tmp.Length - 1);
            }
            catch
            {
                return tmp;
            }
            return tmp;
        }

        /// <summary>
        /// Shorthand for ReadNetWorkInformation(true), which lets the send layer show its time-out.
        /// </summary>
        public bool ReadNetWorkInformation()
        {
            return ReadNetWorkInformation(true);
        }

        /// <summary>
        /// Sends the machine code and unpacks the reply. Subnet and device come from bytes 33 and
        /// 34, IP from 35 to 38, route IP from 39 to 42, MAC from 43 to 48, a 20-byte remark from
        /// 49 to 68, and the mask from 69 to 72. Only a failed send returns false. An exception
        /// during unpacking is caught, and the method still returns true.
        /// </summary>
        public bool ReadNetWorkInformation(bool isShowTimeOut)
        {
            try
            {
                if (CsConst.mySends.AddBufToSndList(sMachineCode, 0x2040, bSubNetId, bDeviceId, false, isShowTimeOut, true, false, DevicestrIP))
                {
                    // The device's own reply replaces bSubNetId/bDeviceId, so every later send in
                    // this class goes to the address the device reports.
                    bSubNetId = CsConst.myReceiveTmp.myRevBuf[0x21];
                    bDeviceId = CsConst.myReceiveTmp.myRevBuf[0x22];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x23, IpAddress, 0, 4);
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x27, RouteIp, 0, 4);
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x2b, IpMac, 0, 6);
                    byte[] buff = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x31, buff, 0, 20);
                    sRemark = HDLPF.Byte2String(buff);
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x45, MaskIp, 0, 4);
                    // Set only after the whole reply has been copied, so other code can check that
                    // the network fields hold device data.
                    isReadNetworInfo = true;
                }
                else
                    return false;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Shorthand for ModifyNetWorkInformation(true).
        /// </summary>
        public bool ModifyNetWorkInformation()
        {
            return ModifyNetWorkInformation(true);
        }

        /// <summary>
        /// Writes the network fields back as a 48-byte payload. Each payload byte k matches reply
        /// byte 25 + k in ReadNetWorkInformation. For example, the subnet at payload byte 8 is read
        /// back from reply byte 33, and the mask at byte 44 from reply byte 69. During a restore
        /// nothing is sent, and the method returns true.
        /// </summary>
        public bool ModifyNetWorkInformation(bool isShowTimeOut)
        {
            try
            {
                if (!CsConst.isRestore)
                {
                    // Layout: machine code from byte 0, subnet 8, device 9, IP 10–13, route 14–17,
                    // MAC 18–23, remark 24–43, mask 44–47.
                    byte[] data = new byte[0x30];
                    sMachineCode.CopyTo(data, 0);
                    data[8] = bSubNetId;
                    data[9] = bDeviceId;
                    IpAddress.CopyTo(data, 10);
                    RouteIp.CopyTo(data, 14);
                    IpMac.CopyTo(data, 0x12);
                    byte[] temp = HDLUDP.StringToByte(sRemark);
                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(temp, data, 0x18);
                    MaskIp.CopyTo(data, 0x2c);
                    if (CsConst.mySends.AddBufToSndList(data, 0x2042, bSubNetId, bDeviceId, false, isShowTimeOut, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }

            }
            catch
            {
            }
            return true;
        }

        //bType 1==卡片和状态信息	2==房间配置	4==键面板	5==风机
        public bool ReadRoomConfigInformation(byte bType)
        {
            // Requests one configuration group named by bType and unpacks the reply according to
            // that group. A bType outside 1, 2, 4 and 5 is still sent and returns true, but no
            // member is changed.
            try
            {
                byte[] data = new[] { bType };

                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bType;
                if (CsConst.mySends.AddBufToSndList(data, 0x204f, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    switch (bType)
                    {
                        // Builds a 13-byte array from scattered reply bytes: 26, 28–29, 27, 42,
                        // 44–45, 43, 50, 58, 66, 74 and 30. ModifyRoomConfigInformation(1) puts
                        // each value back at payload position (reply offset − 26). For example,
                        // reply byte 27 goes to slot 3 and returns at data[1].
                        case 0x01:
                            {
                                StatesWithCardsScenes = new byte[13];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1a, StatesWithCardsScenes, 0, 1);
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1c, StatesWithCardsScenes, 1, 2);
                                StatesWithCardsScenes[3] = CsConst.myReceiveTmp.myRevBuf[27];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x2a, StatesWithCardsScenes, 4, 1);
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x2c, StatesWithCardsScenes, 5, 2);
                                StatesWithCardsScenes[7] = CsConst.myReceiveTmp.myRevBuf[43];
                                StatesWithCardsScenes[8] = CsConst.myReceiveTmp.myRevBuf[50];
                                StatesWithCardsScenes[9] = CsConst.myReceiveTmp.myRevBuf[0x3a];
                                StatesWithCardsScenes[10] = CsConst.myReceiveTmp.myRevBuf[0x42];
                                StatesWithCardsScenes[11] = CsConst.myReceiveTmp.myRevBuf[0x4a];
                                StatesWithCardsScenes[12] = CsConst.myReceiveTmp.myRevBuf[30];

                                break;
                            }
                        case 0x02:
                            {
                                // Existing AC objects are looked up by ID and updated in place.
                                // The flag stays true only when no entry with that ID exists, and
                                // then the new object is appended. On a first read the list
                                // therefore fills with IDs 0 to 3 in order, which the write and
                                // delay methods rely on when they index AcLists[0..3].
                                if (AcLists == null)
                                    AcLists = new List<AC>();
                                for (byte i = 0; i < 4; i++)
                                {
                                    bool ifExisted = true;
                                    AC ac = new AC();
                                    ac.ID = i;
                                    for (int j = 0; j < AcLists.Count; j++)
                                    {
                                        if (AcLists[j].ID == ac.ID)
                                        {
                                            ifExisted = false;
                                            ac = AcLists[j];
                                            break;
                                        }
                                    }
                                    // For AC i, byte 26+6i holds the flags: bit 0 set means
                                    // enabled, and bit 7 clear means isEnableCentreAir. For AC 1
                                    // that flag byte is 32, and its five mode/fan bytes are 33 to
                                    // 37.
                                    ac.Enable = RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[26 + (i * 6)], 0) == 1;
                                    ac.isEnableCentreAir = RENVETOSysPF.GetBit(CsConst.myReceiveTmp.myRevBuf[26 + (i * 6)], 7) == 0;
                                    ac.ModesAndFan = new byte[5];
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1b + (i * 6), ac.ModesAndFan, 0, 5);
                                    if (ifExisted)
                                        AcLists.Add(ac);
                                }
                                if (ExistedCurtains == null)
                                    ExistedCurtains = new List<Curtain>();
                                // Curtains use 1-based IDs 1 to 6 and three bytes each, starting
                                // at 50. For example, curtain 2 reads its enable flag from byte 53
                                // (true only when it equals 1) and its two direction bytes from 54
                                // and 55.
                                for (byte i = 0; i < 6; i++)
                                {
                                    Curtain curtain = new Curtain();
                                    curtain.ID = (byte)(i + 1);
                                    bool ifExisted = true;
                                    for (int j = 0; j < ExistedCurtains.Count; j++)
                                    {
                                        if (ExistedCurtains[j].ID == i + 1)
                                        {
                                            ifExisted = false;
                                            curtain = ExistedCurtains[j];
                                            break;
                                        }
                                    }
                                    curtain.Enable = CsConst.myReceiveTmp.myRevBuf[50 + (i * 3)] == 1;
                                    curtain.FardwardAndBackWard = new[] { CsConst.myReceiveTmp.myRevBuf[0x33 + (i * 3)], CsConst.myReceiveTmp.myRevBuf[0x34 + (i * 3)] };
                                    if (ifExisted)
                                        ExistedCurtains.Add(curtain);
                                }
                                if (hotelDoorbell == null)
                                    hotelDoorbell = new Doorbell();
                                // Only a value of exactly 1 at byte 68 counts as enabled.
                                hotelDoorbell.Enable = CsConst.myReceiveTmp.myRevBuf[0x44] == 1;

                                break;
                            }
                        case 0x04:
                            {
                                // Creates a new PanelsInRoom on every read and keeps the 32 reply
                                // bytes 26 to 57 unchanged for the matching write.
                                PanelList = new PanelsInRoom();
                                PanelList.BitEnable = new byte[32];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1a, PanelList.BitEnable, 0, 32);
                                break;
                            }
                        case 0x05:
                            {
                                if (FanList == null)
                                    FanList = new List<Fan>();
                                // Fans 0 to 4 use two bytes each, starting at 26: an enable byte
                                // and a relay byte. Existing fans are matched by ID, as with the
                                // ACs.
                                for (byte i = 0; i < 5; i++)
                                {
                                    bool ifExisted = true;
                                    Fan fan = new Fan();
                                    fan.ID = i;
                                    for (int j = 0; j < FanList.Count; j++)
                                    {
                                        if (FanList[j].ID == fan.ID)
                                        {
                                            ifExisted = false;
                                            fan = FanList[j];
                                            break;
                                        }
                                    }
                                    fan.Enable = CsConst.myReceiveTmp.myRevBuf[0x1a + (i * 2)] == 0x01;
                                    fan.FanRelay = new byte[3];
                                    // The relay byte is accepted only in the range 1 to 0x30.
                                    // Otherwise the fan is forced disabled and FanRelay stays all
                                    // zeros. For example, a relay byte of 0 or 0x31 yields Enable
                                    // = false, and 0 is written back.
                                    if ((CsConst.myReceiveTmp.myRevBuf[27 + (i * 2)] > 0) && (CsConst.myReceiveTmp.myRevBuf[27 + (i * 2)] <= 0x30))
                                    {
                                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1b + (i * 2), fan.FanRelay, 0, 1);
                                    }
                                    else
                                    {
                                        fan.Enable = false;
                                    }
                                    if (ifExisted)
                                        FanList.Add(fan);
                                }

                                break;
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
            CsConst.IsCheckParam1 = false;
            return true;
        }

        //bType 1==卡片和状态信息	2==房间配置	4==键面板	5==风机
        public bool ModifyRoomConfigInformation(byte bType)
        {
            // Rebuilds the payload for one group from members a previous ReadRoomConfigInformation
            // filled, then sends it with bType as its first byte. It expects AcLists to hold at
            // least 4 entries and ExistedCurtains at least 6, in index order. For any other bType,
            // data stays null, data.Length throws, and the catch returns true without a send.
            try
            {
                byte[] data = null;
                switch (bType)
                {
                    case 0x01:
                        {
                            // Payload byte k for group 1 lines up with reply byte 26 + k. Values
                            // read from a single reply byte are copied into every byte of their
                            // range: slot 8 fills bytes 24–27, slot 9 fills 32–35, slot 10 fills
                            // 40–43 and slot 11 fills 48–51.
                            data = new byte[0x38];
                            Array.Copy(StatesWithCardsScenes, 0, data, 0, 1);
                            data[1] = StatesWithCardsScenes[3];
                            Array.Copy(StatesWithCardsScenes, 1, data, 2, 2);
                            data[4] = StatesWithCardsScenes[12];
                            data[0x10] = StatesWithCardsScenes[4];
                            data[0x11] = StatesWithCardsScenes[7];
                            Array.Copy(StatesWithCardsScenes, 5, data, 0x12, 2);
                            data[0x1c] = StatesWithCardsScenes[12];
                            for (int i = 0; i < 4; i++)
                            {
                                data[0x18 + i] = StatesWithCardsScenes[8];
                                data[0x20 + i] = StatesWithCardsScenes[9];
                                data[40 + i] = StatesWithCardsScenes[10];
                                data[0x30 + i] = StatesWithCardsScenes[11];
                            }
                            // Slot 12, read from reply byte 30, is written to bytes 12, 20, 28,
                            // 36, 44 and 52, besides bytes 4 and 28 above.
                            for (int i = 0; i < 6; i++)
                            {
                                data[0x0c + (i * 8)] = StatesWithCardsScenes[12];
                            }
                            break;
                        }
                    case 0x02:
                        {
                            // The 43-byte group 2 payload again lines up with reply byte 26 + k:
                            // AC flags at 6i, modes at 1+6i, curtains from 24, and the doorbell at
                            // 42. Unset flag bits stay 0 because the array starts zeroed.
                            data = new byte[0x2b];
                            for (int i = 0; i < 4; i++)
                            {
                                AC ac = AcLists[i];
                                if (ac.Enable)
                                    data[i * 6] = 0x01;
                                // The centre-air bit is inverted on the wire. A set bit 7 means
                                // isEnableCentreAir is false, matching the read at bit 7 == 0.
                                if (!ac.isEnableCentreAir)
                                    data[i * 6] |= 0x80;
                                Array.Copy(ac.ModesAndFan, 0, data, 1 + (i * 6), 5);
                            }
                            for (int i = 0; i < 6; i++)
                            {
                                Curtain curtain = ExistedCurtains[i];
                                if (curtain.Enable)
                                    data[0x18 + (i * 3)] = 1;
                                Array.Copy(curtain.FardwardAndBackWard, 0, data, 0x19 + (i * 3), 2);
                            }
                            if (hotelDoorbell.Enable)
                                data[0x2a] = 1;
                            break;
                        }
                    case 0x04:
                        {
                            data = new byte[0x20];
                            Array.Copy(PanelList.BitEnable, 0, data, 0, 0x20);
                            break;
                        }
                    case 0x05:
                        {
                            // Only FanRelay[0] is sent. Bytes 1 and 2 of FanRelay are never
                            // written out.
                            data = new byte[10];
                            for (int i = 0; i < 5; i++)
                            {
                                Fan fan = FanList[i];
                                if (fan.Enable)
                                    data[i * 2] = 1;
                                data[1 + (i * 2)] = fan.FanRelay[0];
                            }
                            break;
                        }
                }
                // The group number is prepended, so the device receives bType followed by the
                // packed data. The same value keys the reply check through bytParam1.
                byte[] sendData = new byte[data.Length + 1];

                sendData[0] = bType;
                data.CopyTo(sendData, 1);

                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = sendData[0];
                if (CsConst.mySends.AddBufToSndList(sendData, 0x2051, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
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

        //bType 1==灯光键面板	2==空调控制 3==房间状态灯 4键面板	5==风机
        public bool ReadConfigRemarkInformation(byte bType, byte ChnId, ref string sRemark)
        {
            // The reference parameter hides the class's sRemark member, so this method changes
            // only the caller's string. The string is cleared first, so a failed send leaves the
            // caller with an empty remark.
            sRemark = "";
            try
            {
                byte[] data = new byte[2];
                data[0] = bType;
                data[1] = ChnId;

                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = bType;
                CsConst.bytParam2 = ChnId;
                if (CsConst.mySends.AddBufToSndList(data, 0x204b, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    byte[] buff = new byte[20];
                    // The 20 remark bytes start at reply byte 27, after the type and channel that
                    // were sent.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1b, buff, 0, 20);
                    sRemark = HDLPF.Byte2String(buff);
                }
                else
                {
                    CsConst.IsCheckParam2 = false;
                    return false;
                }
                CsConst.IsCheckParam2 = false;
            }
            catch
            {
            }
            CsConst.IsCheckParam2 = false;
            return true;
        }

        //bType 1==灯光键面板	2==空调控制 3==房间状态灯 4键面板	5==风机
        public bool ModifyConfigRemarkInformation(byte bType, byte ChnId, string sTmpRemark)
        {
            // Sends bType, ChnId and a 20-byte remark area, 22 bytes in total. A null remark is
            // sent as an empty one. Type and channel are both placed in the check parameters for
            // the reply.
            try
            {
                if (sTmpRemark == null)
                    sTmpRemark = "";
                byte[] data = new byte[22];
                data[0] = bType;
                data[1] = ChnId;

                byte[] buff = HDLUDP.StringToByte(sTmpRemark);
                RENVETOSysPF.CopyRemarkBufferToSendBuffer(buff, data, 2);
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = bType;
                CsConst.bytParam2 = ChnId;
                if (CsConst.mySends.AddBufToSndList(data, 0x204d, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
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
            catch
            {
            }
            CsConst.IsCheckParam2 = false;
            return true;
        }

        //开始点位
        public bool ReadSubModuleStartAddressInformation()
        {
            // Reset before the request, so a failed read leaves bStartAddress at 0.
            bStartAddress = 0;
            try
            {
                // The request has no payload, and the start address comes from reply byte 25.
                if (CsConst.mySends.AddBufToSndList(null, 0xE5F0, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    bStartAddress = CsConst.myReceiveTmp.myRevBuf[0x19];
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Writes bStartAddress back as a one-byte payload, checked through isCheckF5orF8 rather
        /// than the parameter flags.
        /// </summary>
        public bool ModifySubModuleStartAddressInformation()
        {
            try
            {
                byte[] data = new[] { bStartAddress };

                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(data, 0xE5F2, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch
            {
            }
            return true;
        }

        //灯光双击取消，插卡开启，禁止使能
        public bool ReadChannelsInformation(byte bType, ref byte[] tmpResult)
        {
            // Always hands the caller a fresh 48-byte array, zeroed if the send fails. On success
            // it holds reply bytes 26 to 73 for the requested bType. This request sets no
            // parameter check flag.
            tmpResult = new byte[48];
            try
            {
                byte[] data = new byte[] { bType };
                if (CsConst.mySends.AddBufToSndList(data, 0x206f, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1a, tmpResult, 0, 48);
                }
                else
                    return false;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Sends bType followed by ChnInformation in a 49-byte payload. An array longer than 48
        /// bytes throws on CopyTo, the catch swallows it, and the method still returns true. A
        /// shorter array leaves the remaining bytes zero.
        /// </summary>
        public bool ModifyChannelsInformation(byte bType, byte[] ChnInformation)
        {
            try
            {
                byte[] data = new byte[49];
                data[0] = bType;
                ChnInformation.CopyTo(data, 1);

                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bType;
                if (CsConst.mySends.AddBufToSndList(data, 0x2071, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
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
            CsConst.IsCheckParam1 = false;
            return true;
        }

        //灯光间隔时间，开锁输出时间，开锁输出时间，Dry时间 bType==1为间隔时间
        public bool ReadChannelsDelayTimeInformation(byte bType, ref byte[] tmpResult)
        {
            // Same shape as ReadChannelsInformation: 48 bytes from reply offset 26 into a fresh
            // array. This one keys the reply check on bType through IsCheckParam1.
            tmpResult = new byte[48];
            try
            {
                byte[] data = new byte[] { bType };
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bType;
                if (CsConst.mySends.AddBufToSndList(data, 0x2073, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1a, tmpResult, 0, 48);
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
        /// Writes 48 delay bytes after bType, with the same 49-byte layout and the same length
        /// behaviour as ModifyChannelsInformation.
        /// </summary>
        public bool ModifyChannelsDelayTimeInformation(byte bType, byte[] ChnInformation)
        {
            try
            {
                byte[] data = new byte[49];
                data[0] = bType;
                ChnInformation.CopyTo(data, 1);

                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bType;
                if (CsConst.mySends.AddBufToSndList(data, 0x2075, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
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
            CsConst.IsCheckParam1 = false;
            return true;
        }

        /// <summary>
        /// Sends only the machine code. The device answer is checked through isCheckF5orF8, which
        /// is cleared on both outcomes.
        /// </summary>
        public bool ResetHotelHostModule()
        {
            try
            {
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(sMachineCode, 0x20A2, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Shorthand for sending with a visible time-out and resending enabled.
        /// </summary>
        public bool EnableDisableSwitchFunction(bool bIsEnable)
        {
            return EnableDisableSwitchFunction(bIsEnable, true, true);
        }

        /// <summary>
        /// Sends the machine code with a ninth byte: 0x01 when bIsEnable is true, 0x02 when it is
        /// false. isShowTimeout and isReSend are passed as the sixth and seventh arguments of
        /// AddBufToSndList.
        /// </summary>
        public bool EnableDisableSwitchFunction(bool bIsEnable, bool isShowTimeout, bool isReSend)
        {
            try
            {
                byte[] data = new byte[9];
                sMachineCode.CopyTo(data, 0);
                if (bIsEnable)
                    data[8] = 0x01;
                else
                    data[8] = 0x02;
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(data, 0x2045, bSubNetId, bDeviceId, false, isShowTimeout, isReSend, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.isCheckF5orF8 = false;
                    return false;
                }
                CsConst.isCheckF5orF8 = false;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Reads six delay bytes per AC from reply bytes 25+6i (AC 0 at 25–30, AC 3 at 43–48) into
        /// AcLists[0..3]. The request goes out before the null check, so a null list gives false
        /// after the send. A list with fewer than 4 entries throws inside the loop, and the method
        /// still returns true with only the earlier ACs updated.
        /// </summary>
        public bool ReadAirConditionerDelay()
        {
            try
            {
                if (CsConst.mySends.AddBufToSndList(null, 0x2084, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    if (AcLists == null)
                        return false;

                    for (int i = 0; i < 4; i++)
                    {
                        AC ac = AcLists[i];
                        ac.ModesDelay = new byte[6];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x19 + (i * 6), ac.ModesDelay, 0, 6);
                    }
                }
                else
                    return false;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Packs ModesDelay for ACs 0 to 3 into 24 bytes, six bytes each. ReadAirConditionerDelay
        /// must have filled ModesDelay first. A null ModesDelay throws, and the catch returns true
        /// without a send.
        /// </summary>
        public bool ModifyAirConditionerDelay()
        {
            try
            {
                if (AcLists == null)
                    return false;
                byte[] data = new byte[0x18];

                for (int i = 0; i < 4; i++)
                {
                    AC ac = AcLists[i];
                    ac.ModesDelay.CopyTo(data, i * 6);
                }
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(data, 0x2086, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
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
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Reads nine panel bytes per AC from reply bytes 25+9i. It treats them as three groups of
        /// three and replaces 0x00 or 0xff in the second and third byte of each group with 0xfe.
        /// For example, a group {5, 0x00, 0xff} becomes {5, 0xfe, 0xfe}, and that normalised value
        /// is what ModifyAirConditionerPanelLists later writes.
        /// </summary>
        public bool ReadAirConditionerPanelLists()
        {
            try
            {
                if (CsConst.mySends.AddBufToSndList(null, 0x20C4, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    if (AcLists == null)
                        return false;

                    for (int i = 0; i < 4; i++)
                    {
                        AC ac = AcLists[i];
                        ac.acPanelList = new byte[9];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x19 + (i * 9), ac.acPanelList, 0, 9);
                        for (int j = 0; j < 3; j++)
                        {
                            if ((ac.acPanelList[(j * 3) + 1] == 0x00) || (ac.acPanelList[(j * 3) + 1] == 0xff))
                                ac.acPanelList[(j * 3) + 1] = 0xfe;
                            if ((ac.acPanelList[(j * 3) + 2] == 0x00) || (ac.acPanelList[(j * 3) + 2] == 0xff))
                                ac.acPanelList[(j * 3) + 2] = 0xfe;

                        }
                    }
                }
                else
                    return false;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Packs AcLists[0..3].acPanelList into 36 bytes, nine bytes each, in the order
        /// ReadAirConditionerPanelLists stored them. A null list returns false before anything is
        /// sent.
        /// </summary>
        public bool ModifyAirConditionerPanelLists()
        {
            try
            {
                if (AcLists == null)
                    return false;
                byte[] data = new byte[0x24];

                for (int i = 0; i < 4; i++)
                {
                    AC ac = AcLists[i];
                    ac.acPanelList.CopyTo(data, i * 9);
                }
                CsConst.isCheckF5orF8 = true;
                if (CsConst.mySends.AddBufToSndList(data, 0x20C6, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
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
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Reads the on and off delays of one curtain. bCurtainId is 1-based and indexes
        /// ExistedCurtains[bCurtainId - 1], so ReadRoomConfigInformation(2) must have built the
        /// list in ID order. For example, curtain 3 updates index 2 with reply bytes 26–31 as
        /// OnDelay and 32–37 as OffDelay. An ID of 0 or beyond the list throws after the send, and
        /// the catch returns true.
        /// </summary>
        public bool ReadCurtainDelay(byte bCurtainId)
        {
            try
            {
                if (ExistedCurtains == null)
                    return false;

                byte[] data = new byte[] { bCurtainId };
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = bCurtainId;
                if (CsConst.mySends.AddBufToSndList(data, 0x2088, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    Curtain curtain = ExistedCurtains[bCurtainId - 1];
                    curtain.OnDelay = new byte[6];
                    curtain.OffDelay = new byte[6];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1a, curtain.OnDelay, 0, 6);
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x20, curtain.OffDelay, 0, 6);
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
            CsConst.IsCheckParam1 = false;
            return true;
        }
    }

}
