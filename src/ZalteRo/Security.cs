/*
 * Moves a security device's configuration between the device and memory, one request at a time.
 * Security holds the device-wide time data and a list of SecurityArea objects. Each SecurityArea
 * owns its area's settings and pairs of Read/Modify methods: a method builds a short request
 * buffer, passes it to CsConst.mySends.AddBufToSndList, and a read then picks fields out of
 * CsConst.myReceiveTmp.myRevBuf at fixed offsets. DownLoadSecurityInfosToBuffer and
 * UploadSecurityInfosToBuffer walk the settings page by page, where page 0 means all pages. A
 * backup or restore covers the enabled areas, while num1..num5 pick one area and item, and
 * progress goes to CsConst.calculationWorker while it is busy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Device-level object. MyArea holds the per-area SecurityArea entries, which the first
    /// download creates, and DateSettingForTime and DayLightSavingTime hold the time data of page
    /// 1. The class and each nested type carry [Serializable], so a whole configuration, with its
    /// lists and arrays, can go through .NET binary serialization as one object graph.
    /// </summary>
    [Serializable]
    public class Security : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Completion marks for the download pages. Index 0 is set after page 1 (time), and index
        /// p-1 is set after page p for pages 2 to 9. No code here sets indices 9 to 19, and this
        /// class only sets flags, never clears them.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        #region Security把所有区列全放各个属性里，不新起类
        /// <summary>
        /// Per-area state together with the requests for one area. Read methods fill the fields
        /// from device replies and Modify methods send them back. A Modify call depends on the
        /// lists and arrays already having the shape the matching Read gives them, or that a loaded
        /// backup gives them; otherwise indexing throws and the catch turns it into a failed
        /// result.
        /// </summary>
        [Serializable]
        public class SecurityArea
        {
            /// <summary>
            /// Last argument of each send in this class. The download copies it from the owning
            /// Security when it creates the area, so every area's requests carry the same device
            /// endpoint as the device-level requests.
            /// </summary>
            public string DevicestrIP;

            /// <summary>
            /// One-based area number: 1 to 4 or 1 to 8, as the download assigns it when it creates
            /// the areas. It is the first request byte of almost every command here, and the page
            /// code compares it with num1 + 1 to pick a single area.
            /// </summary>
            public byte AreaID;
            public string AreaName;
            public bool AreaEnable;
            /// <summary>
            /// Six delay bytes, copied unchanged from reply offsets 26 to 31 of command 0x250.
            /// ModifyAreaDelayParameters sends them back after the area number in a seven-byte
            /// 0x252 request.
            /// </summary>
            public byte[] AreaDelayParameters = new byte[6];
            /// <summary>
            /// EnableDelay and EnableDelayValue come from reply offsets 26 and 27 of command 0x254.
            /// They go back in that order, after the area number, as the three-byte 0x256 request.
            /// </summary>
            public byte EnableDelay;
            public byte EnableDelayValue;
            /// <summary>
            /// Ten bytes copied from offset 27 of the 0x120 reply. Modify9thAnd10thParameter writes
            /// them back after the area number as an eleven-byte 0x122 request.
            /// </summary>
            public byte[] AdvancedParameters = new byte[10];
            /// <summary>
            /// Rebuilt on each read with 13 entries, for mode numbers 1 to 13 in order. The write
            /// sends entry k-1 as mode k, so the position in the list is the mode number sent to
            /// the device.
            /// </summary>
            public List<AutoDialOutMode> MyAutoDialOutMode = new List<AutoDialOutMode>();
            /// <summary>
            /// Read together with GPRSDevID from reply offsets 26 and 27 of command 0x258. Both go
            /// back in a single three-byte 0x25A request: area number, this byte, then GPRSDevID.
            /// </summary>
            public byte GPRSSubID;//g_byteGPRSSubID
            public byte GPRSDevID;
            /// <summary>
            /// Slot t-1 holds the single byte that command 0x264 returns for arming type t, where t
            /// runs from 1 to 6. The upload sends it back with command 0x266, under the same type
            /// number.
            /// </summary>
            public byte[] Armingtriggerwhenleaving = new byte[6];
            /// <summary>
            /// Six entries of four bytes each, one per mode: mode j sits at index j-1.
            /// ModifyModeParameters indexes entries 0 to 5 directly and throws if fewer exist.
            /// </summary>
            public List<AreaModeParameters> MyAreaModeParameters = new List<AreaModeParameters>();
            /// <summary>
            /// Basic settings for types 1 to 13. Entries are found by TypeID, not by position, so a
            /// re-read reuses an existing entry instead of adding a second one. The upload passes
            /// the list position of the chosen entry to ModifyControlTargets.
            /// </summary>
            public List<SecurityBasicSetting> MySecurityBasicSetting = new List<SecurityBasicSetting>();//myarea[].MySecurityBasicSetting
            /// <summary>
            /// Beep-tone targets keyed by TypeID 0 to 4. ReadBeepTone looks up an existing entry by
            /// type and reuses it, so repeated reads keep one entry per tone type.
            /// </summary>
            public List<SecurityBeepTone> MyBeepTone = new List<SecurityBeepTone>();
            /// <summary>
            /// Arming-target sets keyed by TypeID 1 to 6. The download fills them for page 3
            /// inline, finding an existing entry by TypeID before it creates one.
            /// </summary>
            public List<SecurityArmingSetting> MySecurityArmingSetting = new List<SecurityArmingSetting>();//myarea[].SecurityArmingSetting
            /// <summary>
            /// Alarm-target sets keyed by TypeID 1 to 14. Download page 4 fills them;
            /// ModifyAlarmControlTargets reads them by list position.
            /// </summary>
            public List<SecurityAlarmingSetting> MySecurityAlarmingSetting = new List<SecurityAlarmingSetting>();
            /// <summary>
            /// ReadVacationSetting appends to this list, so the download replaces it with an empty
            /// list just before the read. ModifyVacationSetting expects entries 0 to 7 to hold
            /// vacations 1 to 8.
            /// </summary>
            public List<SecurityVacationSettingStartTimeAndEndTime> MyVacationSettingStartTimeAndEndTime = new List<SecurityVacationSettingStartTimeAndEndTime>();
            /// <summary>
            /// Eight slots, with vacation n at index n-1. The elements start as null, and the
            /// download creates any missing slot before it reads commands into it.
            /// </summary>
            public SecurityVacationSetting[] myVacationSettingTargets = new SecurityVacationSetting[8];
            /// <summary>
            /// Replaced on each read. Element 0 belongs to the first zone number of the range that
            /// was read (num2), so the write must use the same range to line entries up with zone
            /// numbers.
            /// </summary>
            public List<AlarmByPassParameters> MyAlarmByPassParameters = new List<AlarmByPassParameters>();
            /// <summary>
            /// ReadByPassArmingSetting appends to this list, so the download clears it for each
            /// chosen area first. The write maps zone j to element j - num2.
            /// </summary>
            public List<ByPassSettingArming> MyByPassSettingArming = new List<ByPassSettingArming>();
            /// <summary>
            /// Thirty-two slots, with bypass target type t at index t-1. The elements stay null
            /// until download page 6 creates them. ModifyAlarmByPassParametersTargets walks all 32
            /// slots and dereferences each one.
            /// </summary>
            public SecurityAlarmByPassParametersTargets[] MySecurityAlarmByPassParametersTargets = new SecurityAlarmByPassParametersTargets[32];//32
            /// <summary>
            /// Up to eight dial-out targets in order. On write, the position i goes out as target
            /// number i+1, whatever ID the entry stores.
            /// </summary>
            public List<UVCMD.ControlTargets> MyAutoDialOutParametersTargets = new List<UVCMD.ControlTargets>();
            /// <summary>
            /// Two target groups, with group k (1 or 2) at index k-1. The elements stay null until
            /// download page 9 creates them.
            /// </summary>
            public AdvcancedParametersTargets[] MyAdvcancedParametersTargets = new AdvcancedParametersTargets[2];

            /// <summary>
            /// Scratch request buffer for the Modify methods. Each method allocates it afresh
            /// before building a request, so it only ever holds the last request that was sent.
            /// </summary>
            private byte[] arrayTempSendBuffer = null;

            /// <summary>
            /// 恢复时,修改日光节约时间
            /// </summary>
            public bool ModifyDayLightSavingTime(byte SubNetID, byte DeviceID, int DeviceType)
            {
                // The result is the return value of the 0xDA02 send. An exception during the send
                // is caught and reported as false.
                bool bRet = false;
                try
                {
                    arrayTempSendBuffer = new byte[7];
                    bRet = CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0xDA02, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP); //修改设备时间
                    // Sends in this class are followed by HDLUDP.TimeBetwnNext(20) before the next
                    // request can go out. Keep that call when adding a send, so that consecutive
                    // commands stay spaced as in the rest of the file.
                    HDLUDP.TimeBetwnNext(20);
                }
                catch
                {
                    bRet = false;
                }
                return bRet;
            }
             
            //************4个读取窗口名称，长度20的命令************************
            public bool ReadAreaNameAndAreaEnable(byte SubNetID, byte DeviceID, byte bAreaID, int DeviceType)
            {
                // Reads this area's enable flag and name with command 0x248. The request is only
                // the area number; the download passes i+1 for list index i. A failed send returns
                // false at once and leaves both fields unchanged.
                try
                {
                    byte[] bufTemp = new byte[] { bAreaID };  //命令参数
                    if (CsConst.mySends.AddBufToSndList(bufTemp, 0x248, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        // Reply offset 26 is the enable flag. Only the byte value 1 counts as
                        // enabled; 0 and any other value read as disabled.
                        AreaEnable = Convert.ToBoolean(CsConst.myReceiveTmp.myRevBuf[26] == 1);//26
                        Byte[] strTmp = new Byte[20];
                        //获取名称
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, strTmp, 0, 20);
                        AreaName = HDLPF.Byte2String(strTmp);//27
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                catch
                {
                }
                return true;
            }

            public bool ModifyAreaNameAndAreaEnable(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Writes the enable flag and name back with command 0x24A, in a 22-byte request:
                // the area number, the flag as 1 or 0, and the name in bytes 2 to 21.
                bool a = true;
                try
                {
                    arrayTempSendBuffer = new byte[22];//注意
                    arrayTempSendBuffer[0] = AreaID;//若没用MyArea里的,则数值要相差1
                    if (AreaEnable) arrayTempSendBuffer[1] = 1;
                    else arrayTempSendBuffer[1] = 0;
                    // HDLUDP.StringToByte encodes the name, and at most 20 bytes of it are copied.
                    // Example: an encoded name of 7 bytes fills request bytes 2 to 8 and leaves 9
                    // to 21 at zero, while a 25-byte name keeps only its first 20 bytes.
                    Byte[] strTempb = HDLUDP.StringToByte(AreaName);
                    if (strTempb.Length <= 20)
                        Array.Copy(strTempb, 0, arrayTempSendBuffer, 2, strTempb.Length);
                    else
                        Array.Copy(strTempb, 0, arrayTempSendBuffer, 2, 20);
                    // A false send result returns false immediately, before the pause. An
                    // exception while building or sending ends in the catch and returns false the
                    // same way.
                    if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x24A, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            //************2个读取诊断时间，长度6的命令************************--布防、设防延时时间（两个）
            public bool ReadAreaDelayParameters(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Reads the six delay bytes with command 0x250; the request is just the area
                // number. A failed send returns false and leaves AreaDelayParameters untouched.
                bool a = true;
                try
                {
                    byte[] bufTemp = new Byte[] { AreaID };
                    if (CsConst.mySends.AddBufToSndList(bufTemp, 0x250, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        // A new six-byte array is created before the copy. A value loaded from
                        // elsewhere with another length is therefore reset to exactly six bytes,
                        // the length the write needs.
                        AreaDelayParameters = new byte[6];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, AreaDelayParameters, 0, AreaDelayParameters.Length);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            public bool ModifyAreaDelayParameters(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Writes the delays with command 0x252, as a seven-byte request: area number, then
                // the six delay bytes.
                bool a = true;
                try
                {
                    arrayTempSendBuffer = new byte[7];
                    arrayTempSendBuffer[0] = AreaID;
                    // With more than six bytes in AreaDelayParameters the copy overruns the
                    // seven-byte buffer and throws, and the catch returns false. With fewer bytes,
                    // the unused tail is sent as zeros.
                    Array.Copy(AreaDelayParameters, 0, arrayTempSendBuffer, 1, AreaDelayParameters.Length); 
                    if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x252, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            //*******读撤防\布防\紧急报警\求助报警的控制目标，长度10的命令****************  
            public bool ReadControlTargets(byte SubNetID, byte DeviceID, byte AreaID, byte TypeID, int DeviceType)
            {
                // Reads the eight targets of one basic-setting type for this area with command
                // 0x24C, one request per target number 1 to 8. The download calls it with TypeID
                // t+1 for t from 0 to 12.
                bool a = true;
                try
                {
                    SecurityBasicSetting sTmp = null;
                    // bExitThisArea stays true when no entry has this TypeID yet. The existing
                    // entry is reused when found, so a re-read replaces its targets instead of
                    // adding a duplicate type.
                    bool bExitThisArea = true;
                    for (int j = 0; j < MySecurityBasicSetting.Count; j++)
                    {
                        if (MySecurityBasicSetting[j].TypeID == TypeID)
                        {
                            bExitThisArea = false;
                            sTmp = MySecurityBasicSetting[j];
                            break;
                        }
                    }
                    if (bExitThisArea)//若不存在此类属性
                    {
                        sTmp = new SecurityBasicSetting();
                    }
                    //读防区 8防区
                    sTmp.DoorWarns = new List<UVCMD.ControlTargets>();
                    sTmp.TypeID = TypeID;
                    for (byte i = 1; i <= 8; i++)
                    {
                        byte[] bTmpBuf = new byte[3];
                        bTmpBuf[0] = AreaID;
                        bTmpBuf[1] = TypeID;
                        bTmpBuf[2] = i;
                        // The three request bytes are copied into CsConst.bytParam1..3, and
                        // IsCheckParam3 is raised just for this send. It is lowered again after
                        // each target and on the failure path, so it does not stay set for the
                        // next command.
                        CsConst.IsCheckParam3 = true;
                        CsConst.bytParam1 = bTmpBuf[0];
                        CsConst.bytParam2 = bTmpBuf[1];
                        CsConst.bytParam3 = bTmpBuf[2];
                        if (CsConst.mySends.AddBufToSndList(bTmpBuf, 0x24C, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                            sTmp.TypeID = TypeID;
                            Targets.ID = i;
                            // The target fields sit at reply offsets 28 to 34: type, subnet,
                            // device, then four parameters. The target number comes from the loop
                            // counter i, not from the reply.
                            Targets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                            Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                            Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                            Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                            Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                            Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                            Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                            sTmp.DoorWarns.Add(Targets);

                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            // On a failed send the method returns false. A new entry is then never
                            // added to the list, while a reused entry keeps only the targets read
                            // before the failure.
                            CsConst.IsCheckParam3 = false;
                            return false;
                        }
                        CsConst.IsCheckParam3 = false;
                    }
                    // A new type entry joins the list only after all eight targets were read, so a
                    // partial read never creates an entry.
                    if (bExitThisArea)//若不存在此类属性
                        MySecurityBasicSetting.Add(sTmp);
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }

            public bool ModifyControlTargets(byte SubNetID, byte DeviceID, byte AreaID, byte indexID, int DeviceType)
            {
                // indexID is a position in MySecurityBasicSetting, not a type number; the type
                // byte is taken from that entry. A position out of range throws, and the catch
                // returns false.
                bool a = true;
                try
                {
                    arrayTempSendBuffer = new byte[10];
                    arrayTempSendBuffer[0] = AreaID;
                    arrayTempSendBuffer[1] = Convert.ToByte(MySecurityBasicSetting[indexID].TypeID);
                    // Each stored target is written as its own ten-byte 0x24E request, in list
                    // order. The buffer is allocated once: bytes 0 and 1 stay fixed, and only
                    // bytes 2 to 9 change from target to target.
                    for (int j = 0; j < MySecurityBasicSetting[indexID].DoorWarns.Count; j++)
                    {
                        arrayTempSendBuffer[2] = MySecurityBasicSetting[indexID].DoorWarns[j].ID;
                        arrayTempSendBuffer[3] = MySecurityBasicSetting[indexID].DoorWarns[j].Type;
                        arrayTempSendBuffer[4] = MySecurityBasicSetting[indexID].DoorWarns[j].SubnetID;
                        arrayTempSendBuffer[5] = MySecurityBasicSetting[indexID].DoorWarns[j].DeviceID;
                        arrayTempSendBuffer[6] = MySecurityBasicSetting[indexID].DoorWarns[j].Param1;
                        arrayTempSendBuffer[7] = MySecurityBasicSetting[indexID].DoorWarns[j].Param2;
                        arrayTempSendBuffer[8] = MySecurityBasicSetting[indexID].DoorWarns[j].Param3;
                        arrayTempSendBuffer[9] = MySecurityBasicSetting[indexID].DoorWarns[j].Param4;

                        // IsCheckParam3 is raised with the area, type and target bytes for each
                        // send. It is lowered on the failure path and once more after the loop.
                        CsConst.IsCheckParam3 = true;
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];
                        CsConst.bytParam3 = arrayTempSendBuffer[2];

                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x24E, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam3 = false;
                            return false;
                        }
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }

            //*******读报警提示的控制目标，长度5的命令**************** 
            public bool ReadBeepTone(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType, byte bytType)
            {
                // Reads beep-tone targets with command 0x1304 for tone types 0 to 4. A backup
                // reads all five types; any other call reads only type bytType, which the download
                // passes as num3.
                bool a = true;
                try
                {
                    for (byte i = 0; i <= 4; i++)
                    {
                        if (CsConst.isBackUp || i == bytType)
                        {
                            // An entry with this TypeID is reused when one exists, so repeated
                            // reads keep a single entry per tone type; otherwise a new one is
                            // built and added at the end.
                            bool bExitThisArea = true;
                            SecurityBeepTone sTmp = null;
                            for (int j = 0; j < MyBeepTone.Count; j++)
                            {
                                if (MyBeepTone[j].TypeID == i)
                                {
                                    sTmp = MyBeepTone[j];
                                    bExitThisArea = false;
                                    break;
                                }
                            }
                            if (bExitThisArea)
                                sTmp = new SecurityBeepTone();

                            sTmp.TypeID = i;
                            sTmp.DoorWarns = new List<UVCMD.ControlTargets>();
                            // Eight targets per tone type, numbered 1 to 8. In a backup that makes
                            // 5 × 8 = 40 requests for one area.
                            for (byte ii = 1; ii <= 8; ii++)//defences      8防区
                            {
                                byte[] bTmpBuf = new byte[3];
                                bTmpBuf[0] = AreaID;
                                bTmpBuf[1] = i;
                                bTmpBuf[2] = ii;
                                CsConst.IsCheckParam3 = true;
                                CsConst.bytParam1 = AreaID;
                                CsConst.bytParam2 = i;
                                CsConst.bytParam3 = ii;
                                if (CsConst.mySends.AddBufToSndList(bTmpBuf, 0x1304, SubNetID, DeviceID, false, true, true,
                                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                                    Targets.ID = ii;
                                    // These replies carry the target fields at offsets 29 to 35,
                                    // one byte later than the 0x24C and 0x268 replies.
                                    Targets.Type = CsConst.myReceiveTmp.myRevBuf[29];
                                    Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[30];
                                    Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[31];
                                    Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                                    Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                                    Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                                    Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                                    sTmp.DoorWarns.Add(Targets);

                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam3 = false;
                                    return false;
                                }
                            }
                            // The new entry is added only after its eight targets succeeded. A
                            // failed send returns false before this point, so a partially read new
                            // type is dropped.
                            if (bExitThisArea)
                                MyBeepTone.Add(sTmp);
                        }
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }

            public bool ModifyBeepTone(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType, int index)
            {
                // On restore, every stored tone type is written. Otherwise only entries whose
                // TypeID equals index are written, and the upload passes num3 there. Each target
                // goes out as its own ten-byte 0x1306 request.
                bool a = true;
                try
                {
                    // The buffer is allocated once, with the area number at byte 0. Byte 1 is set
                    // for each tone entry, and bytes 2 to 9 for each target.
                    arrayTempSendBuffer = new byte[10];
                    arrayTempSendBuffer[0] = AreaID;
                    for (int j = 0; j < MyBeepTone.Count; j++)
                    {
                        // When no entry's TypeID matches index, nothing is sent and the method
                        // still returns true.
                        if (CsConst.isRestore || MyBeepTone[j].TypeID == index)
                        {
                            arrayTempSendBuffer[1] = (byte)MyBeepTone[j].TypeID;
                            for (int i = 0; i < MyBeepTone[j].DoorWarns.Count; i++)
                            {
                                arrayTempSendBuffer[2] = MyBeepTone[j].DoorWarns[i].ID;
                                arrayTempSendBuffer[3] = MyBeepTone[j].DoorWarns[i].Type;
                                arrayTempSendBuffer[4] = MyBeepTone[j].DoorWarns[i].SubnetID;
                                arrayTempSendBuffer[5] = MyBeepTone[j].DoorWarns[i].DeviceID;
                                arrayTempSendBuffer[6] = MyBeepTone[j].DoorWarns[i].Param1;
                                arrayTempSendBuffer[7] = MyBeepTone[j].DoorWarns[i].Param2;
                                arrayTempSendBuffer[8] = MyBeepTone[j].DoorWarns[i].Param3;
                                arrayTempSendBuffer[9] = MyBeepTone[j].DoorWarns[i].Param4;

                                CsConst.IsCheckParam3 = true;
                                CsConst.bytParam1 = arrayTempSendBuffer[0];
                                CsConst.bytParam2 = arrayTempSendBuffer[1];
                                CsConst.bytParam3 = arrayTempSendBuffer[2];

                                if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x1306, SubNetID, DeviceID, false, true,
                                    true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam3 = false;
                                    return false;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }

            //*******读模式，包括撤防、在家布防、外出的----长度4的命令****************     
            public bool ReadModeParameters(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Rebuilds MyAreaModeParameters with modes 1 to 6 via command 0x10E, copying four
                // bytes from reply offset 27 for each mode.
                bool a = true;
                try
                {
                    // The list is replaced before the loop. On a failed send the method returns
                    // false and keeps only the modes read so far, so ModifyModeParameters would
                    // then find fewer than six entries.
                    MyAreaModeParameters = new List<AreaModeParameters>();
                    for (int j = 0; j < 6; j++)
                    {
                        AreaModeParameters sTmp = new AreaModeParameters();
                        byte[] bufTemp = new Byte[2];
                        bufTemp[0] = AreaID;
                        // The second request byte is the one-based mode number: j = 0 requests
                        // mode 1 and j = 5 requests mode 6.
                        bufTemp[1] = Convert.ToByte(j + 1);
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = bufTemp[0];
                        CsConst.bytParam2 = bufTemp[1];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, 0x10E, SubNetID, DeviceID, false, true,
                             true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, sTmp.AreaModeParametersTemp, 0, 4);
                            MyAreaModeParameters.Add(sTmp);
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
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam2 = false;
                return a;
            }

            public bool ModifyModeParameters(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Writes modes 1 to 6 with command 0x110, as six-byte requests: area number, mode
                // number, then the four stored bytes.
                bool a = true;
                try
                {
                    for (int j = 1; j <= 6; j++)
                    {
                        #region TESTCASE3
                        CsConst.IsCheckParam2 = true;
                        #endregion

                        arrayTempSendBuffer = new byte[6];//注意
                        arrayTempSendBuffer[0] = AreaID;
                        arrayTempSendBuffer[1] = (byte)j;
                        #region TESTCASE3
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];
                        #endregion

                        // Mode j comes from entry j-1. With fewer than six entries the indexer
                        // throws, and the catch returns false after the earlier modes were already
                        // sent.
                        Array.Copy(MyAreaModeParameters[j - 1].AreaModeParametersTemp, 0, arrayTempSendBuffer, 2, 4);

                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x110, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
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
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam2 = false;
                return a;
            }

            //*******读撤防\布防\紧急报警\求助报警的控制目标，长度10的命令****************  
            public void ReadArmControlTargets(byte SubNetID, byte DeviceID, byte AreaID, byte TypeID, byte TargetID, int DeviceType)
            {
                // Reads one arming target by area, type and target number with command 0x268,
                // taking its fields from reply offsets 28 to 34. Download page 3 performs the same
                // request and field mapping inline for each target.
                try
                {
                    SecurityArmingSetting sTmp = new SecurityArmingSetting();
                    byte[] bTmpBuf = new byte[3];
                    bTmpBuf[0] = AreaID;
                    bTmpBuf[1] = TypeID;
                    bTmpBuf[2] = TargetID;
                    CsConst.IsCheckParam3 = true;
                    CsConst.bytParam1 = bTmpBuf[0];
                    CsConst.bytParam2 = bTmpBuf[1];
                    CsConst.bytParam3 = bTmpBuf[2];
                    if (CsConst.mySends.AddBufToSndList(bTmpBuf, 0x268, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                        sTmp.TypeID = TypeID;
                        Targets.ID = TargetID;
                        Targets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                        Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                        Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                        Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                        Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                        Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                        Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                        sTmp.ArmingWarns.Add(Targets);

                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam3 = false;
                        return;
                    }
                }
                catch
                {
                }
                CsConst.IsCheckParam3 = false;
            }

            public bool ModifyArmControlTargets(byte SubNetID, byte DeviceID, byte AreaID, byte TypeID, int DeviceType)
            {
                // Writes arming targets with command 0x26A. A restore covers every stored arming
                // type; otherwise only entries whose TypeID equals TypeID are written. Each target
                // is a separate ten-byte request, and a failed send returns false at once.
                bool a = true;
                try
                {
                    for (int j = 0; j < MySecurityArmingSetting.Count; j++)
                    {
                        if (CsConst.isRestore || MySecurityArmingSetting[j].TypeID == TypeID)
                        {
                            arrayTempSendBuffer = new byte[10];
                            arrayTempSendBuffer[0] = AreaID;
                            // Byte 1 is the entry's own TypeID, so during a restore each stored
                            // type goes out under its own number, not under the TypeID argument.
                            arrayTempSendBuffer[1] = (byte)MySecurityArmingSetting[j].TypeID;

                            for (int i = 0; i < MySecurityArmingSetting[j].ArmingWarns.Count; i++)
                            {
                                arrayTempSendBuffer[2] = MySecurityArmingSetting[j].ArmingWarns[i].ID;
                                arrayTempSendBuffer[3] = MySecurityArmingSetting[j].ArmingWarns[i].Type;
                                arrayTempSendBuffer[4] = MySecurityArmingSetting[j].ArmingWarns[i].SubnetID;
                                arrayTempSendBuffer[5] = MySecurityArmingSetting[j].ArmingWarns[i].DeviceID;
                                arrayTempSendBuffer[6] = MySecurityArmingSetting[j].ArmingWarns[i].Param1;
                                arrayTempSendBuffer[7] = MySecurityArmingSetting[j].ArmingWarns[i].Param2;
                                arrayTempSendBuffer[8] = MySecurityArmingSetting[j].ArmingWarns[i].Param3;
                                arrayTempSendBuffer[9] = MySecurityArmingSetting[j].ArmingWarns[i].Param4;

                                CsConst.IsCheckParam3 = true;
                                CsConst.bytParam1 = arrayTempSendBuffer[0];
                                CsConst.bytParam2 = arrayTempSendBuffer[1];
                                CsConst.bytParam3 = arrayTempSendBuffer[2];

                                if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x26A, SubNetID, DeviceID, false, true,
                                    true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam3 = false;
                                    return false;
                                }
                            }
                        }


                    }
                }
                catch
                {
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }

            public void ReadAlarmControlTargets(byte SubNetID, byte DeviceID, byte AreaID, byte TypeID, byte TargetID, int DeviceType)
            {
                // Reads one alarm target with command 0x26C, with the same request layout and
                // reply offsets as the 0x268 arming read. Download page 4 performs this request
                // inline for a range of targets.
                try
                {
                    byte[] bTmpBuf = new byte[3];
                    bTmpBuf[0] = AreaID;
                    bTmpBuf[1] = TypeID;
                    bTmpBuf[2] = TargetID;
                    CsConst.IsCheckParam3 = true;
                    CsConst.bytParam1 = bTmpBuf[0];
                    CsConst.bytParam2 = bTmpBuf[1];
                    CsConst.bytParam3 = bTmpBuf[2];
                    if (CsConst.mySends.AddBufToSndList(bTmpBuf, 0x26C, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                        Targets.ID = TargetID;
                        Targets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                        Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                        Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                        Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                        Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                        Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                        Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam3 = false;
                        return;
                    }
                }
                catch
                {
                }
                CsConst.IsCheckParam3 = false;
            }

            public bool ModifyAlarmControlTargets(byte SubNetID, byte DeviceID, byte AreaID, byte index, int DeviceType)
            {
                // index is a position in MySecurityAlarmingSetting; the upload passes the list
                // position of each chosen entry. The type byte comes from that entry, and each
                // target is a ten-byte 0x26E request.
                bool a = true;
                try
                {
                    arrayTempSendBuffer = new byte[10];
                    arrayTempSendBuffer[0] = AreaID;
                    arrayTempSendBuffer[1] = (byte)MySecurityAlarmingSetting[index].TypeID;

                    // An entry with no targets sends nothing and returns true.
                    for (int j = 0; j < MySecurityAlarmingSetting[index].AlarmingWarns.Count; j++)
                    {
                        arrayTempSendBuffer[2] = MySecurityAlarmingSetting[index].AlarmingWarns[j].ID;
                        arrayTempSendBuffer[3] = MySecurityAlarmingSetting[index].AlarmingWarns[j].Type;
                        arrayTempSendBuffer[4] = MySecurityAlarmingSetting[index].AlarmingWarns[j].SubnetID;
                        arrayTempSendBuffer[5] = MySecurityAlarmingSetting[index].AlarmingWarns[j].DeviceID;
                        arrayTempSendBuffer[6] = MySecurityAlarmingSetting[index].AlarmingWarns[j].Param1;
                        arrayTempSendBuffer[7] = MySecurityAlarmingSetting[index].AlarmingWarns[j].Param2;
                        arrayTempSendBuffer[8] = MySecurityAlarmingSetting[index].AlarmingWarns[j].Param3;
                        arrayTempSendBuffer[9] = MySecurityAlarmingSetting[index].AlarmingWarns[j].Param4;

                        CsConst.IsCheckParam3 = true;
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];
                        CsConst.bytParam3 = arrayTempSendBuffer[2];

                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x26E, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }
                      
            //*******读度假的控制目标，长度10的命令****************            
            public bool ReadVacationSetting(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Reads vacations 1 to 8 with command 0x112, copying seven bytes from reply offset
                // 27 into one new entry per vacation.
                bool a = true;
                try
                {
                    for (int j = 1; j <= 8; j++)
                    {
                        SecurityVacationSettingStartTimeAndEndTime sTmp = new SecurityVacationSettingStartTimeAndEndTime();
                        byte[] bufTemp = new byte[2];
                        bufTemp[0] = AreaID;
                        bufTemp[1] = (byte)j;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = bufTemp[0];
                        CsConst.bytParam2 = bufTemp[1];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, 0x112, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, sTmp.VacationSettingEnableAndStartTimeAndEndTime, 0, 7);
                            // Entries are appended, not placed by vacation number. Two reads
                            // without clearing the list in between would leave 16 entries, and
                            // ModifyVacationSetting would send the first eight.
                            MyVacationSettingStartTimeAndEndTime.Add(sTmp);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam2 = false;
                return a;
            }

            public bool ModifyVacationSetting(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                bool a = false;
                try
                {
                    // Each request is nine bytes: area number, vacation number j+1, then the seven
                    // stored bytes. Example: list entry 0 goes out as vacation 1.
                    arrayTempSendBuffer = new byte[9];//8+1
                    arrayTempSendBuffer[0] = AreaID;
                    for (int j = 0; j < 8; j++)
                    {
                        // The loop indexes entries 0 to 7. With fewer than eight entries the
                        // indexer throws, and the earlier vacations have already been sent.
                        SecurityVacationSettingStartTimeAndEndTime sTmp = MyVacationSettingStartTimeAndEndTime[j];
                        arrayTempSendBuffer[1] = (byte)(j + 1);
                        arrayTempSendBuffer[2] = sTmp.VacationSettingEnableAndStartTimeAndEndTime[0];
                        arrayTempSendBuffer[3] = sTmp.VacationSettingEnableAndStartTimeAndEndTime[1];
                        arrayTempSendBuffer[4] = sTmp.VacationSettingEnableAndStartTimeAndEndTime[2];
                        arrayTempSendBuffer[5] = sTmp.VacationSettingEnableAndStartTimeAndEndTime[3];
                        arrayTempSendBuffer[6] = sTmp.VacationSettingEnableAndStartTimeAndEndTime[4];
                        arrayTempSendBuffer[7] = sTmp.VacationSettingEnableAndStartTimeAndEndTime[5];
                        arrayTempSendBuffer[8] = sTmp.VacationSettingEnableAndStartTimeAndEndTime[6];
                        // IsCheckParam2 carries the area and vacation number for each 0x114 send.
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];
                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x114, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                    }
                }
                catch
                {
                }
                CsConst.IsCheckParam2 = false;
                return a;
            }

            public bool ReadVacationCommands(byte SubNetID, byte DeviceID, byte AreaID, byte num2, byte num3, byte num4, byte num5, int DeviceType)
            {
                // num2 is the vacation number 1 to 8 and selects myVacationSettingTargets[num2-1],
                // which must already exist; the download creates the slot first. num3 picks the
                // list: 0 for VacationWarns1, 1 for VacationWarns2.
                bool a = true;
                try
                {
                    //更新List
                    if (num3 == 0)
                    {
                        // The chosen list is replaced before reading, so the targets num4..num5
                        // read below become its entire content.
                        myVacationSettingTargets[num2 - 1].VacationWarns1 = new List<UVCMD.ControlTargets>();
                    }
                    else if (num3 == 1)
                    {
                        myVacationSettingTargets[num2 - 1].VacationWarns2 = new List<UVCMD.ControlTargets>();
                    }

                    // Targets num4 to num5 inclusive, each as a four-byte 0x116 request: area,
                    // vacation, list selector, target number. Example: a backup passes 1 to 32, so
                    // each list costs 32 requests.
                    for (byte i = num4; i <= num5; i++)
                    {
                        byte[] bufTemp = new byte[4];
                        bufTemp[0] = AreaID;
                        bufTemp[1] = num2;
                        bufTemp[2] = num3;
                        bufTemp[3] = i;
                        if (CsConst.mySends.AddBufToSndList(bufTemp, 0x116, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                            Targets.ID = i;
                            // These replies carry the target fields at offsets 30 to 36, after a
                            // four-byte request, which is later than in the three-byte target
                            // reads.
                            Targets.Type = CsConst.myReceiveTmp.myRevBuf[30];
                            Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[31];
                            Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[32];
                            Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[33];
                            Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[34];
                            Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[35];
                            Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[36];
                            if (num3 == 0)
                                myVacationSettingTargets[num2 - 1].VacationWarns1.Add(Targets);
                            else if (num3 == 1)
                                myVacationSettingTargets[num2 - 1].VacationWarns2.Add(Targets);

                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;
                    }
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            public bool ModifyVacationCommands(byte SubNetID, byte DeviceID, byte AreaID, byte TypeId, byte ONorOFF, int DeviceType)
            {
                // ONorOFF picks the list (0 for VacationWarns1, 1 for VacationWarns2), and TypeId
                // is the vacation number 1 to 8, used as index TypeId-1. Any other ONorOFF value
                // sends nothing.
                bool a = false;
                try
                {
                    if (ONorOFF == 0)
                    {
                        int j = 0;
                        for (; j < myVacationSettingTargets[TypeId - 1].VacationWarns1.Count; j++)
                        {
                            // Each target is an eleven-byte 0x118 request: area, vacation, list
                            // selector, stored target ID, then type, subnet, device and four
                            // parameters.
                            arrayTempSendBuffer = new byte[11];//2+9
                            arrayTempSendBuffer[0] = AreaID;
                            arrayTempSendBuffer[1] = TypeId;
                            arrayTempSendBuffer[2] = ONorOFF;
                            arrayTempSendBuffer[3] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].ID;
                            arrayTempSendBuffer[4] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].Type;
                            arrayTempSendBuffer[5] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].SubnetID;
                            arrayTempSendBuffer[6] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].DeviceID;
                            arrayTempSendBuffer[7] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].Param1;
                            arrayTempSendBuffer[8] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].Param2;
                            arrayTempSendBuffer[9] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].Param3;
                            arrayTempSendBuffer[10] = myVacationSettingTargets[TypeId - 1].VacationWarns1[j].Param4;

                            // These sends check four request bytes, so IsCheckParam4 and
                            // bytParam1..4 are used here instead of the three-parameter flag.
                            CsConst.IsCheckParam4 = true;
                            CsConst.bytParam1 = arrayTempSendBuffer[0];
                            CsConst.bytParam2 = arrayTempSendBuffer[1];
                            CsConst.bytParam3 = arrayTempSendBuffer[2];
                            CsConst.bytParam4 = arrayTempSendBuffer[3];
                            if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x118, SubNetID, DeviceID, false, true,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam4 = false;
                                return false;
                            }
                        }
                    }
                    else if (ONorOFF == 1)
                    {
                        int j = 0;
                        for (; j < myVacationSettingTargets[TypeId - 1].VacationWarns2.Count; j++)
                        {
                            arrayTempSendBuffer = new byte[11];
                            arrayTempSendBuffer[0] = AreaID;
                            arrayTempSendBuffer[1] = TypeId;
                            arrayTempSendBuffer[2] = ONorOFF;
                            arrayTempSendBuffer[3] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].ID;
                            arrayTempSendBuffer[4] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].Type;
                            arrayTempSendBuffer[5] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].SubnetID;
                            arrayTempSendBuffer[6] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].DeviceID;
                            arrayTempSendBuffer[7] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].Param1;
                            arrayTempSendBuffer[8] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].Param2;
                            arrayTempSendBuffer[9] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].Param3;
                            arrayTempSendBuffer[10] = myVacationSettingTargets[TypeId - 1].VacationWarns2[j].Param4;
                            CsConst.IsCheckParam4 = true;
                            CsConst.bytParam1 = arrayTempSendBuffer[0];
                            CsConst.bytParam2 = arrayTempSendBuffer[1];
                            CsConst.bytParam3 = arrayTempSendBuffer[2];
                            CsConst.bytParam4 = arrayTempSendBuffer[3];
                            if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x118, SubNetID, DeviceID, false, true,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam4 = false;
                                return false;
                            }
                        }
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam4 = false;
                return a;
            }

            public bool ReadAlarmByPassParameters(byte SubNetID, byte DeviceID, byte AreaID, byte num2, byte num3, int DeviceType)
            {
                // Rebuilds MyAlarmByPassParameters for zones num2 to num3 inclusive. Each zone
                // takes two requests: 0x12E for the parameters and 0x15DE for the 20-byte remark.
                bool a = true;
                try
                {
                    MyAlarmByPassParameters = new List<AlarmByPassParameters>();
                    for (int j = num2; j <= num3; j++)
                    {
                        AlarmByPassParameters sTmp = new AlarmByPassParameters();
                        byte[] bTmpBuf = new byte[2];
                        bTmpBuf[0] = AreaID;
                        bTmpBuf[1] = Convert.ToByte(j);
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = bTmpBuf[0];
                        CsConst.bytParam2 = bTmpBuf[1];
                        if (CsConst.mySends.AddBufToSndList(bTmpBuf, 0x12E, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            // Reply offsets 27 to 37 map to the fields in declaration order: ID,
                            // alarm enable, subnet, device, channel, bypass enable, trigger,
                            // status, alarm, normal, entry delay.
                            sTmp.ID = CsConst.myReceiveTmp.myRevBuf[27];
                            sTmp.AlarmByPassAlarmEnable = CsConst.myReceiveTmp.myRevBuf[28];
                            sTmp.AlarmByPassSubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                            sTmp.AlarmByPassDeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                            sTmp.AlarmByPassChannelID = CsConst.myReceiveTmp.myRevBuf[31];
                            sTmp.AlarmByPassBypassEnable = CsConst.myReceiveTmp.myRevBuf[32];
                            sTmp.AlarmByPassTrigger = CsConst.myReceiveTmp.myRevBuf[33];
                            sTmp.AlarmByPassStatus = CsConst.myReceiveTmp.myRevBuf[34];
                            sTmp.AlarmByPassAlarm = CsConst.myReceiveTmp.myRevBuf[35];
                            sTmp.AlarmByPassNormal = CsConst.myReceiveTmp.myRevBuf[36];
                            sTmp.AlarmByPassEntryDelayTimes = CsConst.myReceiveTmp.myRevBuf[37];
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                        // The remark request reuses the same two-byte buffer, and IsCheckParam2 is
                        // still raised with the same area and zone bytes from the first send.
                        if (CsConst.mySends.AddBufToSndList(bTmpBuf, 0x15DE, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            byte[] bytTemp = new byte[20];
                            // The remark is the 20 bytes at reply offsets 27 to 46, decoded by
                            // HDLPF.Byte2String.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, bytTemp, 0, 20);
                            sTmp.AlarmByPassRemark = HDLPF.Byte2String(bytTemp);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                        // A zone is added only when both of its requests succeeded. A failure
                        // returns false and keeps the zones read before it.
                        MyAlarmByPassParameters.Add(sTmp);
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam2 = false;
                return a;
            }

            public bool ModifyAlarmByPassParameters(byte SubNetID, byte DeviceID, byte AreaID, byte num2, byte num3, int DeviceType)
            {
                // Zone j is written from list element j - num2, so the list must start at zone
                // num2, as it does after a read over the same range. Example: num2 = 5 and num3 =
                // 7 use elements 0, 1 and 2.
                bool a = true;
                try
                {
                    for (int j = num2; j <= num3; j++)
                    {
                        CsConst.IsCheckParam2 = true;
                        arrayTempSendBuffer = new byte[12];
                        arrayTempSendBuffer[0] = AreaID;
                        arrayTempSendBuffer[1] = MyAlarmByPassParameters[j - num2].ID;
                        arrayTempSendBuffer[2] = MyAlarmByPassParameters[j - num2].AlarmByPassAlarmEnable;
                        arrayTempSendBuffer[3] = MyAlarmByPassParameters[j - num2].AlarmByPassSubnetID;
                        arrayTempSendBuffer[4] = MyAlarmByPassParameters[j - num2].AlarmByPassDeviceID;
                        arrayTempSendBuffer[5] = MyAlarmByPassParameters[j - num2].AlarmByPassChannelID;

                        // Bypass enable and trigger values above 1 are clamped to 0, both in the
                        // request and in the stored entry.
                        if (MyAlarmByPassParameters[j - num2].AlarmByPassBypassEnable > 1)
                            MyAlarmByPassParameters[j - num2].AlarmByPassBypassEnable = 0;
                        arrayTempSendBuffer[6] = MyAlarmByPassParameters[j - num2].AlarmByPassBypassEnable;
                        if (MyAlarmByPassParameters[j - num2].AlarmByPassTrigger > 1)
                            MyAlarmByPassParameters[j - num2].AlarmByPassTrigger = 0;
                        arrayTempSendBuffer[7] = MyAlarmByPassParameters[j - num2].AlarmByPassTrigger;
                        // Byte 8 is always sent as 0, and the AlarmByPassStatus value from the
                        // read is not sent back.
                        arrayTempSendBuffer[8] = 0;
                        arrayTempSendBuffer[9] = MyAlarmByPassParameters[j - num2].AlarmByPassAlarm;
                        arrayTempSendBuffer[10] = MyAlarmByPassParameters[j - num2].AlarmByPassNormal;
                        arrayTempSendBuffer[11] = MyAlarmByPassParameters[j - num2].AlarmByPassEntryDelayTimes;

                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];
                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x130, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                        // The remark goes in a second, 22-byte 0x15D7 request: area number, zone
                        // ID, then at most 20 bytes of the remark encoded with Encoding.Default.
                        // Shorter remarks leave the tail at zero.
                        arrayTempSendBuffer = new byte[22];
                        arrayTempSendBuffer[0] = AreaID;
                        arrayTempSendBuffer[1] = MyAlarmByPassParameters[j - num2].ID;
                        byte[] bTmp = System.Text.Encoding.Default.GetBytes(MyAlarmByPassParameters[j - num2].AlarmByPassRemark);//u8外的都变成？
                        if (bTmp.Length <= 20)
                            Array.Copy(bTmp, 0, arrayTempSendBuffer, 2, bTmp.Length);
                        else
                            Array.Copy(bTmp, 0, arrayTempSendBuffer, 2, 20);

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];
                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x15D7, SubNetID, DeviceID, false,
                        true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }

                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam2 = false;
                return a;
            }

            public bool ReadAlarmByPassParametersTargets(byte SubNetID, byte DeviceID, byte AreaID, byte TypeID, int DeviceType)
            {
                // Reads the eight targets of bypass type TypeID (1 to 32) with command 0x1300,
                // taking the fields from reply offsets 29 to 35.
                bool a = true;
                try
                {
                    // Slot TypeID-1 is read first. Because the download fills empty slots before
                    // calling, the list created here replaces the targets of the object stored in
                    // the array.
                    SecurityAlarmByPassParametersTargets sTmp = MySecurityAlarmByPassParametersTargets[TypeID - 1];
                    if (sTmp == null)
                        sTmp = new SecurityAlarmByPassParametersTargets();
                    sTmp.ArmingWarns = new List<UVCMD.ControlTargets>();
                    for (byte i = 1; i <= 8; i++)
                    {
                        byte[] bufTemp = new byte[3];
                        bufTemp[0] = AreaID;
                        bufTemp[1] = TypeID;
                        bufTemp[2] = i;
                        CsConst.IsCheckParam3 = true;
                        CsConst.bytParam1 = bufTemp[0];
                        CsConst.bytParam2 = bufTemp[1];
                        CsConst.bytParam3 = bufTemp[2];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, 0x1300, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                            sTmp.TypeID = TypeID;
                            Targets.ID = i;
                            Targets.Type = CsConst.myReceiveTmp.myRevBuf[29];
                            Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[30];
                            Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[31];
                            Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                            Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                            Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                            Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                            sTmp.ArmingWarns.Add(Targets);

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
                catch
                {
                    a = false;
                }
                return a;
            }

            public void ReadByPassArmingSetting(byte SubNetID, byte DeviceID, byte AreaID, byte num2, byte num3, int DeviceType)
            {
                // Reads bypass arming zones num2 to num3 with command 0x15D5, appending one entry
                // per zone. The method returns nothing, so the caller cannot tell whether a failed
                // send or an exception stopped the loop.
                try
                {
                    for (int j = num2; j <= num3; j++)
                    {
                        ByPassSettingArming sTmp = new ByPassSettingArming();
                        byte[] bufTemp = new byte[2];
                        bufTemp[0] = AreaID;
                        bufTemp[1] = Convert.ToByte(j);
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = bufTemp[0];
                        CsConst.bytParam2 = bufTemp[1];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, 0x15D5, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            // The reply carries the ID at offset 26, subnet at 27, device at 28
                            // and a 20-byte remark at offsets 29 to 48.
                            sTmp.ID = CsConst.myReceiveTmp.myRevBuf[26];
                            sTmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[27];
                            sTmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[28];
                            Byte[] strTmp = new Byte[20];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, strTmp, 0, 20);
                            sTmp.Remark = HDLPF.Byte2String(strTmp);
                            MyByPassSettingArming.Add(sTmp);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return;
                        }
                        CsConst.IsCheckParam2 = false;
                    }
                }
                catch
                {
                }
            }

            public bool ModifyByPassArmingSetting(byte SubNetID, byte DeviceID, byte AreaID, byte num2, byte num3, int DeviceType)
            {
                bool a = false;
                try
                {
                    for (int j = num2; j <= num3; j++)
                    {
                        // Each zone is a 24-byte 0x15D3 request: area number, ID, subnet, device,
                        // then the remark encoded with Encoding.Default from byte 4. Zone j comes
                        // from element j - num2.
                        arrayTempSendBuffer = new byte[24];
                        arrayTempSendBuffer[0] = AreaID;
                        arrayTempSendBuffer[1] = MyByPassSettingArming[j - num2].ID;
                        arrayTempSendBuffer[2] = MyByPassSettingArming[j - num2].SubnetID;
                        arrayTempSendBuffer[3] = MyByPassSettingArming[j - num2].DeviceID;
                        // The remark has room for 20 bytes. A longer encoded remark, or a null
                        // remark, makes this copy throw, and the catch ends the loop with the
                        // later zones unsent.
                        Array.Copy(System.Text.Encoding.Default.GetBytes(MyByPassSettingArming[j - num2].Remark), 0, arrayTempSendBuffer, 4,
                            System.Text.Encoding.Default.GetBytes(MyByPassSettingArming[j - num2].Remark).Length);

                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];

                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x15D3, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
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
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            public bool ModifyAlarmByPassParametersTargets(byte SubNetID, byte DeviceID, int DeviceType)
            {
                // Walks all 32 target slots and writes a slot when restoring or when its isSave
                // flag is set. Each slot must be non-null and hold at least eight targets, or the
                // indexer throws and the catch returns false.
                bool a = true;
                try
                {
                    for (int j = 0; j < MySecurityAlarmByPassParametersTargets.Length; j++)
                    {
                        if (CsConst.isRestore || MySecurityAlarmByPassParametersTargets[j].isSave)
                        {
                            arrayTempSendBuffer = new byte[10];
                            // The area number comes from this object's own AreaID field, since the
                            // method takes no area argument.
                            arrayTempSendBuffer[0] = AreaID;
                            arrayTempSendBuffer[1] = Convert.ToByte(MySecurityAlarmByPassParametersTargets[j].TypeID);
                            // The eight targets of the slot are sent in list order as ten-byte
                            // 0x1302 requests.
                            for (int i = 0; i <= 7; i++)
                            {
                                arrayTempSendBuffer[2] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].ID;
                                arrayTempSendBuffer[3] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].Type;
                                arrayTempSendBuffer[4] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].SubnetID;
                                arrayTempSendBuffer[5] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].DeviceID;
                                arrayTempSendBuffer[6] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].Param1;
                                arrayTempSendBuffer[7] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].Param2;
                                arrayTempSendBuffer[8] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].Param3;
                                arrayTempSendBuffer[9] = MySecurityAlarmByPassParametersTargets[j].ArmingWarns[i].Param4;

                                CsConst.IsCheckParam3 = true;
                                CsConst.bytParam1 = arrayTempSendBuffer[0];
                                CsConst.bytParam2 = arrayTempSendBuffer[1];
                                CsConst.bytParam3 = arrayTempSendBuffer[2];

                                if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x1302, SubNetID, DeviceID, false,
                                    true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam3 = false;
                                    return false;
                                }
                            }
                            // isSave is cleared once the slot's eight targets were sent, so a
                            // later upload without a restore skips the slot until it is flagged
                            // again.
                            MySecurityAlarmByPassParametersTargets[j].isSave = false;
                        }
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }
             
            public bool ReadEnableDelayValue(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Reads EnableDelay and EnableDelayValue with command 0x254; the request is just
                // the area number. A failed send returns false and leaves both values as they
                // were.
                try
                {
                    byte[] bufTemp = new byte[1];
                    bufTemp[0] = AreaID;
                    if (CsConst.mySends.AddBufToSndList(bufTemp, 0x254, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        EnableDelay = CsConst.myReceiveTmp.myRevBuf[26];
                        EnableDelayValue = CsConst.myReceiveTmp.myRevBuf[27];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                catch
                {
                }
                return true;
            }

            public bool ModifyEnableDelayValueD(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Returns the result of the 0x256 send itself. The pause follows even when that
                // send failed.
                bool a = false;
                try
                {
                    arrayTempSendBuffer = new byte[3];//注意
                    arrayTempSendBuffer[0] = AreaID;
                    arrayTempSendBuffer[1] = EnableDelay;
                    arrayTempSendBuffer[2] = EnableDelayValue;

                    a = CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x256, SubNetID, DeviceID, false, true,
                    true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP);
                    HDLUDP.TimeBetwnNext(20);
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            //************读GPRS主机子网<和>设备号********************
            public bool ReadGPRSSubnetIDAndDeviceID(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Reads GPRSSubID and GPRSDevID with command 0x258, with a one-byte request
                // holding the area number.
                try
                {
                    byte[] strTemp = new Byte[1];
                    strTemp[0] = AreaID;
                    if (CsConst.mySends.AddBufToSndList(strTemp, 0x258, SubNetID, DeviceID, false,
                        true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        GPRSSubID = CsConst.myReceiveTmp.myRevBuf[26];
                        GPRSDevID = CsConst.myReceiveTmp.myRevBuf[27];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                catch
                {
                }
                return true;
            }

            public bool ModifyGPRSSubnetIDAndDeviceID(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // A failed 0x25A send returns false before the pause; an exception returns false
                // through bRet.
                bool bRet = true;
                try
                {
                    arrayTempSendBuffer = new byte[3];
                    arrayTempSendBuffer[0] = AreaID;
                    arrayTempSendBuffer[1] = GPRSSubID;
                    arrayTempSendBuffer[2] = GPRSDevID;

                    if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x25A, SubNetID, DeviceID, false,
                     true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
                catch
                {
                    bRet = false;
                }
                return bRet;
            }

            //************读自动拨号模式parameters 长度22*文档中72开始 长度14******************
            public bool ReadAutoDialOutMode(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Rebuilds MyAutoDialOutMode with modes 1 to 13 via command 0x25C, copying 24
                // bytes from reply offset 27 for each mode.
                try
                {
                    MyAutoDialOutMode = new List<AutoDialOutMode>();
                    for (int k = 1; k <= 13; k++)
                    {
                        AutoDialOutMode sTmp = new AutoDialOutMode();
                        byte[] bufTemp = new byte[2];
                        bufTemp[0] = AreaID;
                        bufTemp[1] = Convert.ToByte(k);
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = bufTemp[0];
                        CsConst.bytParam2 = bufTemp[1];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, 0x25C, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, sTmp.AutoDialOutModeParameters, 0, 24);//1-3in24 
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                        // The flag is lowered before the entry is added, so after a failed send
                        // the list holds only the modes read earlier.
                        CsConst.IsCheckParam2 = false;
                        MyAutoDialOutMode.Add(sTmp);
                    }
                }
                catch
                {
                }
                return true;
            }

            public bool ModifyAutoDialOutMode(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Writes one 26-byte 0x25E request per stored mode: area number, mode number k,
                // then the 24 parameter bytes. No IsCheckParam flag is raised for these sends.
                bool a = true;
                try
                {
                    for (int k = 1; k <= MyAutoDialOutMode.Count; k++)
                    {
                        arrayTempSendBuffer = new byte[2 + 24];
                        arrayTempSendBuffer[0] = AreaID;
                        arrayTempSendBuffer[1] = (byte)k;
                        Array.Copy(MyAutoDialOutMode[k - 1].AutoDialOutModeParameters, 0, arrayTempSendBuffer, 2, 24);

                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x25E, SubNetID, DeviceID, false, true,
                         true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else return false;
                    }
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            //************修改自动拨号设备 发送支持8组数据 长度24******************
            public bool ModifyAutoDialOutTargets(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Writes each dial-out target as a nine-byte 0x262 request: area number, target
                // number, then type, subnet, device and four parameters.
                bool a = true;
                try
                {
                    for (int i = 0; i < MyAutoDialOutParametersTargets.Count; i++)
                    {
                        arrayTempSendBuffer = new byte[9];//3+6
                        arrayTempSendBuffer[0] = AreaID;
                        // The target number is the list position plus one, so the first entry goes
                        // out as 1 whatever its stored ID is.
                        arrayTempSendBuffer[1] = (byte)(i + 1);
                        arrayTempSendBuffer[2] = MyAutoDialOutParametersTargets[i].Type;
                        arrayTempSendBuffer[3] = MyAutoDialOutParametersTargets[i].SubnetID;
                        arrayTempSendBuffer[4] = MyAutoDialOutParametersTargets[i].DeviceID;
                        arrayTempSendBuffer[5] = MyAutoDialOutParametersTargets[i].Param1;
                        arrayTempSendBuffer[6] = MyAutoDialOutParametersTargets[i].Param2;
                        arrayTempSendBuffer[7] = MyAutoDialOutParametersTargets[i].Param3;
                        arrayTempSendBuffer[8] = MyAutoDialOutParametersTargets[i].Param4;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];

                        if (CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x262, SubNetID, DeviceID, false, true,
                     true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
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
                }
                catch
                {
                    a = false;
                }
                return a;
            }

            //********修改第九十项= 长度11**************
            public bool ModifyAdvcancedTargets(byte SubNetID, byte DeviceID, byte AreaID, byte Defend9thOr10th, int DeviceType)
            {
                // Defend9thOr10th is the group number 1 or 2, used as index Defend9thOr10th-1.
                // Each target goes out as a ten-byte 0x272 request.
                bool a = false;
                try
                {
                    for (int i = 0; i < MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns.Count; i++)
                    {
                        arrayTempSendBuffer = new byte[9 + 1];
                        arrayTempSendBuffer[0] = AreaID;
                        arrayTempSendBuffer[1] = Defend9thOr10th;
                        arrayTempSendBuffer[2] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].ID;
                        arrayTempSendBuffer[3] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].Type;
                        arrayTempSendBuffer[4] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].SubnetID;
                        arrayTempSendBuffer[5] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].DeviceID;
                        arrayTempSendBuffer[6] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].Param1;
                        arrayTempSendBuffer[7] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].Param2;
                        arrayTempSendBuffer[8] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].Param3;
                        arrayTempSendBuffer[9] = MyAdvcancedParametersTargets[Defend9thOr10th - 1].ArmingWarns[i].Param4;

                        CsConst.IsCheckParam3 = true;
                        CsConst.bytParam1 = arrayTempSendBuffer[0];
                        CsConst.bytParam2 = arrayTempSendBuffer[1];
                        CsConst.bytParam3 = arrayTempSendBuffer[2];

                        // The result kept is that of the most recent send, and the loop does not
                        // stop after a failed send. An empty target list sends nothing and returns
                        // false.
                        a = CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x272, SubNetID, DeviceID, false, true,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP);
                        HDLUDP.TimeBetwnNext(20);
                    }
                }
                catch
                {
                    a = false;
                }
                CsConst.IsCheckParam3 = false;
                return a;
            }
            //************专家设置-第9-10项******************长度10
            public bool Read9thAnd10thParameter(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Reads the ten AdvancedParameters bytes with command 0x120, using a one-byte
                // request holding the area number.
                try
                {
                    byte[] strTemp = new Byte[1];
                    strTemp[0] = AreaID;
                    if (CsConst.mySends.AddBufToSndList(strTemp, 0x120, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, AdvancedParameters, 0, 10);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                catch
                {
                }
                return true;
            }

            public bool Modify9thAnd10thParameter(byte SubNetID, byte DeviceID, byte AreaID, int DeviceType)
            {
                // Returns the result of the 0x122 send of the area number followed by the ten
                // AdvancedParameters bytes.
                bool bRet = false;
                try
                {
                    arrayTempSendBuffer = new byte[11];
                    arrayTempSendBuffer[0] = AreaID;
                    Array.Copy(AdvancedParameters, 0, arrayTempSendBuffer, 1, 10);
                    bRet = CsConst.mySends.AddBufToSndList(arrayTempSendBuffer, 0x122, SubNetID, DeviceID,
                     false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP);
                    HDLUDP.TimeBetwnNext(20);
                }
                catch
                {
                    bRet = false;
                }
                return bRet;
            }

            //////********读第九\十项= 长度6**************
            public void ReadAdvcancedTargets(byte SubNetID, byte DeviceID, byte AreaID, byte Defence9thOr10th, byte Num, int DeviceType)
            {
                // Reads one target of group Defence9thOr10th, with number Num, via command 0x270
                // and reply offsets 28 to 34. Download page 9 performs the same request inline
                // over a range of targets.
                try
                {
                    AdvcancedParametersTargets sTmp = new AdvcancedParametersTargets();
                    byte[] bTmpBuf = new byte[3];
                    bTmpBuf[0] = AreaID;
                    bTmpBuf[1] = Defence9thOr10th;
                    bTmpBuf[2] = Num;
                    CsConst.IsCheckParam3 = true;
                    CsConst.bytParam1 = bTmpBuf[0];
                    CsConst.bytParam2 = bTmpBuf[1];
                    CsConst.bytParam3 = bTmpBuf[2];
                    if (CsConst.mySends.AddBufToSndList(bTmpBuf, 0x270, SubNetID, DeviceID, false, true,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                        Targets.ID = Num;
                        Targets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                        Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                        Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                        Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                        Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                        Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                        Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                        sTmp.ArmingWarns.Add(Targets);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam3 = false;
                        return;
                    }
                    CsConst.IsCheckParam3 = false;
                }
                catch
                {
                }
            }

            [Serializable]
            public class AreaModeParameters
            {
                /// <summary>
                /// Four raw bytes per mode, copied from the 0x10E reply and sent back unchanged by
                /// 0x110.
                /// </summary>
                public byte[] AreaModeParametersTemp = new byte[4];
            }

            [Serializable]
            public class SecurityBasicSetting
            {
                /// <summary>
                /// Type 1 to 13. DoorWarns holds the targets read for this type, numbered 1 to 8.
                /// </summary>
                public int TypeID;
                public List<UVCMD.ControlTargets> DoorWarns = new List<UVCMD.ControlTargets>();
            }

            [Serializable]
            public class SecurityBeepTone
            {
                /// <summary>
                /// Tone type 0 to 4. DoorWarns holds the eight targets of that tone type.
                /// </summary>
                public int TypeID;
                public List<UVCMD.ControlTargets> DoorWarns = new List<UVCMD.ControlTargets>();
            }

            [Serializable]
            public class SecurityArmingSetting
            {
                /// <summary>
                /// Arming type 1 to 6, and ArmingWarns holds its targets in the order they were
                /// read. SecurityAlarmingSetting below does the same for alarm types 1 to 14.
                /// </summary>
                public int TypeID;
                public List<UVCMD.ControlTargets> ArmingWarns = new List<UVCMD.ControlTargets>();
            }

            [Serializable]
            public class SecurityAlarmingSetting
            {
                public int TypeID;
                public List<UVCMD.ControlTargets> AlarmingWarns = new List<UVCMD.ControlTargets>();
            }

            [Serializable]
            public class SecurityVacationSettingStartTimeAndEndTime
            {
                public int VacationID;
                /// <summary>
                /// Seven raw bytes copied from the 0x112 reply and sent back unchanged after the
                /// vacation number by 0x114.
                /// </summary>
                public byte[] VacationSettingEnableAndStartTimeAndEndTime = new byte[7];
            }

            [Serializable]
            public class SecurityVacationSetting
            {
                public int TypeID;
                /// <summary>
                /// VacationWarns1 is the list chosen by selector 0 and VacationWarns2 the one
                /// chosen by selector 1, in both the vacation read and the vacation write.
                /// </summary>
                public List<UVCMD.ControlTargets> VacationWarns1 = new List<UVCMD.ControlTargets>();
                public List<UVCMD.ControlTargets> VacationWarns2 = new List<UVCMD.ControlTargets>();
            }

            [Serializable]
            public class AlarmByPassParameters
            {
                /// <summary>
                /// Filled from reply offsets 27 to 37 of 0x12E, one byte per field in declaration
                /// order; the remark comes from the separate 0x15DE reply.
                /// </summary>
                public byte ID;
                public byte AlarmByPassAlarmEnable;
                public byte AlarmByPassSubnetID;
                public byte AlarmByPassDeviceID;
                public byte AlarmByPassChannelID;
                public byte AlarmByPassBypassEnable;
                public byte AlarmByPassTrigger;
                public byte AlarmByPassStatus;
                public byte AlarmByPassAlarm;
                public byte AlarmByPassNormal;
                public byte AlarmByPassEntryDelayTimes;
                public string AlarmByPassRemark;
            }

            [Serializable]
            public class ByPassSettingArming
            {
                /// <summary>
                /// Filled from the 0x15D5 reply: ID, subnet and device from offsets 26 to 28, and
                /// the remark from the 20 bytes after them.
                /// </summary>
                public byte ID;
                public byte SubnetID;
                public byte DeviceID;
                public string Remark;
            }

            [Serializable]
            public class SecurityAlarmByPassParametersTargets
            {
                public int TypeID;
                /// <summary>
                /// Marks a slot to be written outside a restore; ModifyAlarmByPassParametersTargets
                /// clears it after sending the slot.
                /// </summary>
                public bool isSave;
                public List<UVCMD.ControlTargets> ArmingWarns = new List<UVCMD.ControlTargets>();
            }

            [Serializable]
            public class AutoDialOutMode
            {
                /// <summary>
                /// Twenty-four raw bytes per dial-out mode, copied from the 0x25C reply and sent
                /// back by 0x25E.
                /// </summary>
                public byte[] AutoDialOutModeParameters = new byte[24];
            }

            [Serializable]
            public class AdvcancedParametersTargets
            {
                /// <summary>
                /// Group number 1 or 2, set when the download creates the slot; ArmingWarns holds
                /// the targets read for that group.
                /// </summary>
                public int TypeID;
                public List<UVCMD.ControlTargets> ArmingWarns = new List<UVCMD.ControlTargets>();
            }
        }
        #endregion
        /// <summary>
        /// Seven bytes from offset 26 of the 0xDA00 reply; the upload sends them back with command
        /// 0xDA02.
        /// </summary>
        public byte[] DateSettingForTime = new byte[7];
        /// <summary>
        /// Five bytes from offset 26 of the 0xDA04 reply; the upload sends them back with command
        /// 0xDA06.
        /// </summary>
        public byte[] DayLightSavingTime = new byte[5];
        /// <summary>
        /// Stays null until ReadDefaultInfo creates an empty list or the download builds the areas.
        /// The upload pages check for null before walking it.
        /// </summary>
        public List<SecurityArea> MyArea = null;

        public bool BrodcastTime = false;

        /// <summary>
        /// Set by the download to the text before the backslash in the device name, for example
        /// "1-23".
        /// </summary>
        public string SubAndDev = "";
        /// <summary>
        /// Matched against the offline data entries and against each project device's
        /// DeviceDataIndex in ReadDefaultInfo.
        /// </summary>
        public int DIndex;
        public string DeviceName;

        public void ReadDefaultInfo()
        {
            // Reads an offline device's whole configuration as a backup and then names its areas.
            // It does so only when CsConst.MyEditMode is 0 and an offline entry with this DIndex
            // has a nonzero device type.
            if (MyArea == null)
                MyArea = new List<SecurityArea>();

            if (CsConst.MyEditMode == 0)
            {
                // i is declared outside the loop because the area-naming loops below reuse it.
                int intTmpType = 0; int i = 0;
                for (; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        intTmpType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (intTmpType != 0)
                {
                    // The backup flag is set before the download, so every page and area selection
                    // there takes its backup branch.
                    CsConst.isBackUp = true;

                    // Page 0 with all num arguments at 0. Besides the enabled areas, this also
                    // reads area 1 (num1 + 1), whether or not it is enabled.
                    DownLoadSecurityInfosToBuffer(DeviceName, intTmpType, 0, 0, 0, 0, 0, 0);

                    // The object is handed to RENVETOSysPF.AddBackupsBufferToPublicDevices after
                    // the download, together with the device name, index and type.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false, false, intTmpType);

                    for (int k = 0; k < MyArea.Count; k++)
                    {
                        bool bExist = false;
                        // Searches every zone, floor and room for a device with this DIndex whose
                        // Channel equals the area number. Each inner loop breaks on a match, and
                        // the bExist checks then end the outer loops too.
                        for (i = 0; i < CsConst.myZoneList.Count; i++)
                        {
                            if (bExist)
                                break;
                            for (int j = 0; j < CsConst.myZoneList[i].FloorList.Count; j++)
                            {
                                if (bExist)
                                    break;
                                for (int kk = 0; kk < CsConst.myZoneList[i].FloorList[j].RoomList.Count; kk++)
                                {
                                    if (bExist)
                                        break;
                                    for (int ii = 0; ii < CsConst.myZoneList[i].FloorList[j].RoomList[kk].myDeviceList.Count; ii++)
                                    {
                                        DeviceForProject device = CsConst.myZoneList[i].FloorList[j].RoomList[kk].myDeviceList[ii];
                                        if (device.DeviceDataIndex == DIndex && device.Channel == MyArea[k].AreaID)
                                        {
                                            bExist = true;
                                            MyArea[k].AreaName = device.strName;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // An area that has no matching project device and no name gets a default
                        // one: the INI value, a hyphen and the area number. Example: area 3
                        // becomes that value followed by "-3".
                        if (!bExist && (MyArea[k].AreaName == null || MyArea[k].AreaName == ""))
                        {
                            MyArea[k].AreaName = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00A00", "")
                                + "-" + MyArea[k].AreaID;
                        }
                    }
                }
            }
        }

        public void DownLoadSecurityInfosToBuffer(string strDevName, int intDeviceType, int intActivePage, int num1, int num2, int num3, int num4, int num5)
        {
            // strDevName is expected as "subnet-device\name". Example: "1-23\Hall" gives temRemark
            // 1 and temoldmark 23, which then address every request.
            string strTemp = strDevName;
            string strResult = strTemp.Split('\\')[1].Trim();
            string strTempDev = strDevName;
            string strDevOrNum = strTempDev.Split('\\')[0].Trim();
            SubAndDev = strDevOrNum;
            // byte.Parse accepts only 0 to 255. A name without "\" or "-", or with a larger
            // number, throws here, outside any try.
            byte temRemark = byte.Parse(strDevOrNum.Split('-')[0].ToString());
            byte temoldmark = byte.Parse(strDevOrNum.Split('-')[1].ToString());
            if (CsConst.isBackUp)
            {
                // In a backup the device's remark is read first. On success DeviceName is rebuilt
                // from the two numbers and the text returned through strDevOrNum; on failure
                // nothing else is read.
                if (RENVETOSysPF.ReadDeviceMainRemark(temRemark, temoldmark, ref strDevOrNum))
                {
                    DeviceName = temRemark.ToString() + "-" + temoldmark.ToString() + "\\" + strDevOrNum;
                }
                else return;
            }
            // Page 1 reads the daylight-saving bytes with 0xDA04 and the date bytes with 0xDA00.
            // The null request buffer means these commands carry no parameters, and a failed read
            // ends the method.
            if (intActivePage == 0 || intActivePage == 1)
            {
                if (CsConst.mySends.AddBufToSndList(null, 0xDA04, temRemark, temoldmark, false,
                    true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))//CheckMode为true，命令有效性要检查，CheckReturn为true，命令读的数据位重新赋值
                //防止数据返回时，数据少于命令中的RCVPos指出的数据位
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, DayLightSavingTime, 0, 5);

                    HDLUDP.TimeBetwnNext(20);
                }
                else return;
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                if (CsConst.mySends.AddBufToSndList(null, 0xDA00, temRemark, temoldmark, false,
                    true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))//CheckMode为true，命令有效性要检查，CheckReturn为true，命令读的数据位重新赋值
                //防止数据返回时，数据少于命令中的RCVPos指出的数据位
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, DateSettingForTime, 0, 7);

                    HDLUDP.TimeBetwnNext(20);
                }
                else return;
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
                MyRead2UpFlags[0] = true;
                // Past this point the method continues only while the background worker is busy.
                // Without one, a page-0 or page-1 download stops after the time data.
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
                else return;
            }

            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);   
            
            
            #region Areas
            // Page 1 has no case of its own, so after its time reads it reaches default and ends.
            // Pages 0 and 2 to 9 share one block that tests intActivePage per section.
            switch (intActivePage)
            {

                case 0:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:

                    // Eight areas by default, four for device types in
                    // RENVETOSecurityDeviceFourZone.
                    int iAreaMaxNum = 8;
                    //*************读4个区的名称、Enable脚
                    if (SecurityDeviceTypeList.RENVETOSecurityDeviceFourZone.Contains(intDeviceType))
                        iAreaMaxNum = 4;
                    // Areas are only created when the list is empty. An existing list is kept, and
                    // must then hold at least iAreaMaxNum entries for the indexing below to
                    // succeed.
                    if (MyArea == null || MyArea.Count == 0)
                    {
                        MyArea = new List<SecurityArea>();
                        for (int i = 0; i < iAreaMaxNum; i++)
                        {
                            SecurityArea sTmp = new SecurityArea();
                            sTmp.AreaID = Convert.ToByte(i + 1);
                            sTmp.DevicestrIP = this.DevicestrIP;
                            MyArea.Add(sTmp);
                        }
                    }

                    for (int i = 0; i < iAreaMaxNum; i++)
                    {
                        // A backup reads the names and enable flags of all areas. Otherwise only
                        // list index num1 is read: num1 = 2 reads area 3.
                        if (CsConst.isBackUp || i == num1)
                        {
                            SecurityArea sTmp = MyArea[i];
                            if (!sTmp.ReadAreaNameAndAreaEnable(temRemark, temoldmark, Convert.ToByte(i + 1), intDeviceType)) return;
                        }
                    }
                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(11);

                    if (intActivePage == 0 || intActivePage == 2)
                    {
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            // && binds before ||, so the test is (backup and enabled) or area
                            // num1+1. Example: a backup with num1 = 0 reads every enabled area
                            // plus area 1, even when area 1 is disabled.
                            if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                            {
                                // Outside a backup, CsConst.IsOnlyReadTargets skips the delay
                                // parameters and reads only the targets.
                                if ((CsConst.isBackUp || !CsConst.IsOnlyReadTargets))
                                {
                                    if (!sTmp.ReadAreaDelayParameters(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                }
                                if (sTmp.MySecurityBasicSetting == null)//保险
                                    sTmp.MySecurityBasicSetting = new List<SecurityArea.SecurityBasicSetting>();
                                // t runs from 0 to 12 for basic types 1 to 13, and num2 picks t. A
                                // num2 of 13 matches no type, which selects the beep tones below
                                // instead, with num3 as the tone type.
                                for (int t = 0; t < 13; t++)
                                {
                                    if (CsConst.isBackUp || t == num2)
                                    {
                                        if (!sTmp.ReadControlTargets(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(t + 1), intDeviceType)) return;
                                    }
                                }
                                if (CsConst.isBackUp || num2 == 13)
                                {
                                    if (sTmp.MyBeepTone == null)//保险
                                        sTmp.MyBeepTone = new List<SecurityArea.SecurityBeepTone>();
                                    if (!sTmp.ReadBeepTone(temRemark, temoldmark, sTmp.AreaID, intDeviceType, (byte)num3)) return;
                                }
                                // Progress after each area is 12 plus the area number: area 3
                                // reports 15.
                                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(12 + sTmp.AreaID);
                            }
                        }
                        MyRead2UpFlags[1] = true;
                    }

                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
                    #region Trans include Area change 添加了除数组x[j]名称,区号x[j].AreaID外的循环,需要临时变量x的语句前加[i]若数组依赖的是该变量才加
                    if (intActivePage == 0 || intActivePage == 3)
                    {
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                            {
                                if ((CsConst.isBackUp || !CsConst.IsOnlyReadTargets))
                                {
                                    if (!sTmp.ReadModeParameters(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                }

                                if (sTmp.MySecurityArmingSetting == null)//保险
                                    sTmp.MySecurityArmingSetting = new List<SecurityArea.SecurityArmingSetting>();
                                if (sTmp.Armingtriggerwhenleaving == null)//保险
                                    sTmp.Armingtriggerwhenleaving = new byte[6];

                                // Arming types 1 to 6. Outside a backup only type num2 + 1 is
                                // read, and only targets num3 to num4.
                                for (int t = 1; t <= 6; t++)
                                {

                                    if (CsConst.isBackUp || t == num2 + 1)
                                    {
                                        bool bExitSameClass = true;
                                        if (CsConst.isBackUp)
                                        {
                                            // num3 and num4 are method parameters. Overwriting
                                            // them here carries 1 to 32 into the later pages of
                                            // the same backup call.
                                            num3 = 1;
                                            num4 = 32;
                                        }
                                        byte[] bufTemp = new byte[2];
                                        bufTemp[0] = sTmp.AreaID;
                                        bufTemp[1] = Convert.ToByte(t);
                                        // Command 0x264 returns one leave-trigger byte at reply
                                        // offset 27 for this type, stored at index t-1.
                                        if (CsConst.mySends.AddBufToSndList(bufTemp, 0x264, temRemark, temoldmark, false,
                                            true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                        {
                                            sTmp.Armingtriggerwhenleaving[t - 1] = CsConst.myReceiveTmp.myRevBuf[27];
                                            HDLUDP.TimeBetwnNext(20);
                                        }
                                        else return;

                                        SecurityArea.SecurityArmingSetting sTmp1 = null;
                                        for (int k = 0; k < sTmp.MySecurityArmingSetting.Count; k++)
                                        {
                                            if (sTmp.MySecurityArmingSetting[k].TypeID == t)
                                            {
                                                bExitSameClass = false;
                                                sTmp1 = sTmp.MySecurityArmingSetting[k];
                                                break;
                                            }
                                        }
                                        if (bExitSameClass)
                                            sTmp1 = new SecurityArea.SecurityArmingSetting();

                                        sTmp1.TypeID = t;
                                        // The targets of this type are replaced with only those in
                                        // the range num3 to num4.
                                        sTmp1.ArmingWarns = new List<UVCMD.ControlTargets>();
                                        for (byte h = (byte)num3; h <= num4; h++)
                                        {
                                            //defences       1~32
                                            bufTemp = new byte[3];
                                            bufTemp[0] = sTmp.AreaID;
                                            bufTemp[1] = Convert.ToByte(t);
                                            bufTemp[2] = h;
                                            #region TESTCASE4
                                            CsConst.IsCheckParam3 = true;
                                            CsConst.bytParam1 = bufTemp[0];
                                            CsConst.bytParam2 = bufTemp[1];
                                            CsConst.bytParam3 = bufTemp[2];
                                            #endregion

                                            if (CsConst.mySends.AddBufToSndList(bufTemp, 0x268, temRemark, temoldmark, false,
                                                true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                            {
                                                UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                                                Targets.ID = h;
                                                Targets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                                Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                                Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                                Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                                Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                                Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                                Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                                sTmp1.ArmingWarns.Add(Targets);

                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                #region TESTCASE4
                                                CsConst.IsCheckParam3 = false;
                                                #endregion
                                                return;
                                            }
                                            #region TESTCASE4
                                            CsConst.IsCheckParam3 = false;
                                            #endregion
                                        }
                                        if (bExitSameClass)
                                            sTmp.MySecurityArmingSetting.Add(sTmp1);
                                    }
                                }
                                // After each area, the download goes on only while the background
                                // worker is busy.
                                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20 + sTmp.AreaID);
                                else return;
                            }
                        }


                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);
                        MyRead2UpFlags[2] = true;
                    }

                    if (intActivePage == 0 || intActivePage == 4)
                    {
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                            {
                                if (sTmp.MySecurityAlarmingSetting == null)//保险
                                    sTmp.MySecurityAlarmingSetting = new List<SecurityArea.SecurityAlarmingSetting>();

                                // Alarm types 1 to 14, with the same selection rules as arming:
                                // type num2 + 1 and targets num3 to num4 outside a backup.
                                for (int t = 1; t <= 14; t++)
                                {
                                    if (CsConst.isBackUp || t == num2 + 1)
                                    {
                                        SecurityArea.SecurityAlarmingSetting sTmp1 = null;
                                        bool bExitSameClass = true;
                                        for (int k = 0; k < sTmp.MySecurityAlarmingSetting.Count; k++)
                                        {
                                            if (sTmp.MySecurityAlarmingSetting[k].TypeID == t)
                                            {
                                                bExitSameClass = false;
                                                sTmp1 = sTmp.MySecurityAlarmingSetting[k];
                                                break;
                                            }
                                        }
                                        if (CsConst.isBackUp)
                                        {
                                            num3 = 1;
                                            num4 = 32;
                                        }
                                        if (bExitSameClass)
                                            sTmp1 = new SecurityArea.SecurityAlarmingSetting();
                                        sTmp1.TypeID = t;
                                        sTmp1.AlarmingWarns = new List<UVCMD.ControlTargets>();
                                        for (byte h = (byte)num3; h <= num4; h++)
                                        {
                                            //defences       1~32
                                            byte[] bufTemp = new byte[3];
                                            bufTemp[0] = sTmp.AreaID;
                                            bufTemp[1] = Convert.ToByte(t);
                                            bufTemp[2] = h;
                                            #region TESTCASE4
                                            CsConst.IsCheckParam3 = true;
                                            CsConst.bytParam1 = bufTemp[0];
                                            CsConst.bytParam2 = bufTemp[1];
                                            CsConst.bytParam3 = bufTemp[2];
                                            #endregion

                                            if (CsConst.mySends.AddBufToSndList(bufTemp, 0x26C, temRemark, temoldmark, false,
                                                true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                            {
                                                UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                                                Targets.ID = h;
                                                Targets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                                Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                                Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                                Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                                Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                                Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                                Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                                sTmp1.AlarmingWarns.Add(Targets);
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                #region TESTCASE4
                                                CsConst.IsCheckParam3 = false;
                                                #endregion
                                                return;
                                            }
                                            #region TESTCASE4
                                            CsConst.IsCheckParam3 = false;
                                            #endregion
                                        }
                                        if (bExitSameClass)
                                            sTmp.MySecurityAlarmingSetting.Add(sTmp1);
                                    }
                                }

                                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30 + sTmp.AreaID);
                                else return;
                            }
                        }

                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);
                        MyRead2UpFlags[3] = true;
                    }
                    #endregion

                    if (intActivePage == 0 || intActivePage == 5)
                    {
                        #region Vacation
                        if (intActivePage == 0 || intActivePage == 5)
                        {
                            foreach (SecurityArea sTmp in MyArea)
                            {
                                if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                                {
                                    if ((CsConst.isBackUp || !CsConst.IsOnlyReadTargets))
                                    {
                                        // The list is cleared here because ReadVacationSetting
                                        // appends eight entries per call.
                                        sTmp.MyVacationSettingStartTimeAndEndTime = new List<SecurityArea.SecurityVacationSettingStartTimeAndEndTime>();
                                        if (!sTmp.ReadVacationSetting(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                    }
                                    // The target array is rebuilt when it is missing or not eight
                                    // long, so the indexes 0 to 7 below are valid.
                                    if (sTmp.myVacationSettingTargets == null ||
                                        sTmp.myVacationSettingTargets.Length != 8)
                                    {
                                        sTmp.myVacationSettingTargets = new SecurityArea.SecurityVacationSetting[8];
                                    }
                                    // A backup reads each vacation's commands 1..32.
                                    if (CsConst.isBackUp)
                                    {
                                        num4 = 1;
                                        num5 = 32;
                                    }
                                    for (int k = 1; k <= 8; k++ )
                                    {
                                        if (sTmp.myVacationSettingTargets[k - 1] == null)
                                        {
                                            sTmp.myVacationSettingTargets[k - 1] = new SecurityArea.SecurityVacationSetting();
                                        }

                                        // Outside a backup only vacation num2 + 1 is read, and
                                        // num3 picks which of its two lists. A backup reads both
                                        // lists of all eight vacations.
                                        if (CsConst.isBackUp || k == num2 + 1)
                                        {
                                            if (CsConst.isBackUp || num3 == 0)
                                                if (!sTmp.ReadVacationCommands(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(k), 0, (byte)num4, (byte)num5, intDeviceType)) return;
                                            if (CsConst.isBackUp || num3 == 1)
                                                if (!sTmp.ReadVacationCommands(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(k), 1, (byte)num4, (byte)num5, intDeviceType)) return;
                                        }
                                    }

                                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40 + sTmp.AreaID);
                                }
                            }
                        }

                        MyRead2UpFlags[4] = true;
                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);
                        #endregion
                    }

                    if (intActivePage == 0 || intActivePage == 6)
                    {
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                            {
                                #region AlarmByPass
                                // Outside a backup, num2 to num3 is the zone range and num4 the
                                // single target type; a backup reads zones 1 to 32 and all 32
                                // types.
                                if (CsConst.isBackUp)
                                {
                                    num2 = 1;
                                    num3 = 32;
                                }
                                if ((CsConst.isBackUp || !CsConst.IsOnlyReadTargets))
                                {
                                    if (!sTmp.ReadAlarmByPassParameters(temRemark, temoldmark, sTmp.AreaID, (byte)num2, (byte)num3, intDeviceType)) return;
                                    
                                }
                                // The 32 slots are created before reading, so
                                // ReadAlarmByPassParametersTargets fills the objects stored in the
                                // array.
                                for (int k = 1; k <= 32; k++ )
                                {
                                    if (sTmp.MySecurityAlarmByPassParametersTargets[k - 1] == null)
                                        sTmp.MySecurityAlarmByPassParametersTargets[k - 1] = new SecurityArea.SecurityAlarmByPassParametersTargets();
                                }

                                for (int t = 1; t <= 32; t++)
                                {
                                    if (CsConst.isBackUp || t == num4)
                                    {
                                        if (!sTmp.ReadAlarmByPassParametersTargets(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(t), intDeviceType)) return;
                                    }
                                }
                                #endregion

                                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50 + sTmp.AreaID);
                                else return;
                            }
                        }

                        MyRead2UpFlags[5] = true;
                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(60);
                        else return;
                    }

                    if (intActivePage == 0 || intActivePage == 7)
                    {
                        #region Arming
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                            {
                                sTmp.MyByPassSettingArming = new List<SecurityArea.ByPassSettingArming>();
                                // A backup reads bypass arming zones 1 to 16; other calls use num2
                                // to num3.
                                if (CsConst.isBackUp)
                                {
                                    num2 = 1;
                                    num3 = 16;
                                }
                                // This read returns nothing, so a failure here does not stop the
                                // other areas or pages.
                                sTmp.ReadByPassArmingSetting(temRemark, temoldmark, sTmp.AreaID, (byte)num2, (byte)num3, intDeviceType);

                                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(60 + sTmp.AreaID);
                            }
                        }
                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70);
                        else return;
                        MyRead2UpFlags[6] = true;
                        #endregion
                    }

                    if (intActivePage == 0 || intActivePage == 8)
                    {
                        #region advancedAttributes
                        // Four-zone devices skip the dial-out section entirely, though its
                        // completion flag is still set afterwards.
                        if (!SecurityDeviceTypeList.RENVETOSecurityDeviceFourZone.Contains(intDeviceType))
                        {
                            if (intActivePage == 0 || intActivePage == 8)
                            {
                                foreach (SecurityArea sTmp in MyArea)
                                {
                                    if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                                    {
                                        if (!sTmp.ReadEnableDelayValue(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                        if (!sTmp.ReadGPRSSubnetIDAndDeviceID(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                        if (!sTmp.ReadAutoDialOutMode(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;//注意24

                                        //发送支持8组数据
                                        sTmp.MyAutoDialOutParametersTargets = new List<UVCMD.ControlTargets>();
                                        #region Rd2.3AutoDialOutParametersTargets
                                        for (byte t = 1; t <= 8; t++)
                                        {
                                            byte[] bufTemp = new byte[2];
                                            bufTemp[0] = sTmp.AreaID;
                                            bufTemp[1] = t;
                                            #region TESTCASE3
                                            CsConst.IsCheckParam2 = true;
                                            CsConst.bytParam1 = bufTemp[0];
                                            CsConst.bytParam2 = bufTemp[1];
                                            #endregion

                                            if (CsConst.mySends.AddBufToSndList(bufTemp, 0x260, temRemark, temoldmark, false,
                                                true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                            {
                                                UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                                                Targets.ID = t;
                                                Targets.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                                Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                                Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                                Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                                Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                                Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                                Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                                sTmp.MyAutoDialOutParametersTargets.Add(Targets);
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                #region TESTCASE3
                                                CsConst.IsCheckParam2 = false;
                                                #endregion
                                                return;
                                            }
                                            #region TESTCASE3
                                            CsConst.IsCheckParam2 = false;
                                            #endregion
                                        }

                                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70 + sTmp.AreaID);
                                        #endregion
                                    }
                                }
                            }
                        }

                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80);
                        MyRead2UpFlags[7] = true;
                        #endregion
                    }

                    if (intActivePage == 0 || intActivePage == 9)
                    {
                        #region 9-10
                        if (!SecurityDeviceTypeList.RENVETOSecurityDeviceFourZone.Contains(intDeviceType))
                        {
                            
                            foreach (SecurityArea sTmp in MyArea)
                            {
                                if (CsConst.isBackUp && sTmp.AreaEnable || sTmp.AreaID == num1 + 1)
                                {
                                    if (!sTmp.Read9thAnd10thParameter(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                    // The two-slot group array is rebuilt when missing or empty;
                                    // an existing slot keeps its TypeID.
                                    if (sTmp.MyAdvcancedParametersTargets == null || sTmp.MyAdvcancedParametersTargets.Length == 0)
                                        sTmp.MyAdvcancedParametersTargets = new SecurityArea.AdvcancedParametersTargets[2];

                                    #region DownLoadMode2.4Targets
                                    for (int k = 1; k <= 2; k++)//两个数组
                                    {
                                        // Outside a backup only group num2 is read, for targets
                                        // num3 to num4.
                                        if (CsConst.isBackUp || k == num2)
                                        {
                                            if (sTmp.MyAdvcancedParametersTargets[k - 1] == null)
                                            {
                                                sTmp.MyAdvcancedParametersTargets[k - 1] = new SecurityArea.AdvcancedParametersTargets();
                                                sTmp.MyAdvcancedParametersTargets[k - 1].ArmingWarns = new List<UVCMD.ControlTargets>();//保险
                                                sTmp.MyAdvcancedParametersTargets[k - 1].TypeID = k;
                                            }

                                            // The group's target list is always replaced, so it
                                            // ends up holding only the range read here.
                                            sTmp.MyAdvcancedParametersTargets[k - 1].ArmingWarns = new List<UVCMD.ControlTargets>();//在else外保险
                                            // num3..num4 is the target range; a backup reads
                                            // targets 1..32, whatever the pages before left there.
                                            if (CsConst.isBackUp)
                                            {
                                                num3 = 1;
                                                num4 = 32;
                                            }
                                            for (byte t = (byte)num3; t <= num4; t++)//defences
                                            {
                                                byte[] bufTemp = new byte[3];
                                                bufTemp[0] = sTmp.AreaID;
                                                bufTemp[1] = (byte)k;
                                                bufTemp[2] = t;
                                                CsConst.IsCheckParam3 = true;
                                                CsConst.bytParam1 = bufTemp[0];
                                                CsConst.bytParam2 = bufTemp[1];
                                                CsConst.bytParam3 = bufTemp[2];

                                                if (CsConst.mySends.AddBufToSndList(bufTemp, 0x270, temRemark, temoldmark, false,
                                                    true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                                {
                                                    UVCMD.ControlTargets Targets = new UVCMD.ControlTargets();

                                                    Targets.ID = t;
                                                    Targets.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                                    Targets.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                                    Targets.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                                    Targets.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                                    Targets.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                                    Targets.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                                    Targets.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                                    sTmp.MyAdvcancedParametersTargets[k - 1].ArmingWarns.Add(Targets);
                                                    HDLUDP.TimeBetwnNext(20);
                                                }
                                                else
                                                {
                                                    CsConst.IsCheckParam3 = false;
                                                    return;
                                                }
                                                CsConst.IsCheckParam3 = false;
                                            }
                                        }
                                    }

                                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80 + sTmp.AreaID);
                                    #endregion
                                }
                            }
                        }

                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(90); 
                        MyRead2UpFlags[8] = true; 
                        #endregion
                    }


                    // Without a busy worker the method returns here; with one it reports 100 and
                    // leaves the switch.
                    if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
                    else return;

                    break;
                default:
                    break;
            }
            #endregion
        }

        public void UploadSecurityInfosToBuffer(string strDevName, int intDeviceType, int intActivePage, int num1, int num2, int num3)
        {
            // Parses strDevName the same way as the download: "subnet-device\name" gives the two
            // addressing bytes, plus the name after the backslash.
            string strTemp = strDevName;
            string strResult = strTemp.Split('\\')[1].Trim();
            string strTempDev = strDevName;
            string strDevOrNum = strTempDev.Split('\\')[0].Trim();
            byte temRemark = byte.Parse(strDevOrNum.Split('-')[0].ToString());
            byte temoldmark = byte.Parse(strDevOrNum.Split('-')[1].ToString());
            if (CsConst.isRestore)
            {
                // A restore first writes the device remark from the name part. If that fails,
                // nothing else is written.
                if (RENVETOSysPF.ModifyDeviceMainRemark(temRemark, temoldmark, strResult, intDeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else return;
            }
            // Page 1 sends the date bytes with 0xDA02 first and then the daylight-saving bytes
            // with 0xDA06. A failed send ends the upload.
            if (intActivePage == 0 || intActivePage == 1)
            {
                byte[] bufTemp = new byte[7];
                Array.Copy(DateSettingForTime, 0, bufTemp, 0, 7);
                if (CsConst.mySends.AddBufToSndList(bufTemp, 0xDA02, temRemark, temoldmark, false,
                    true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))//CheckMode为true，命令有效性要检查，CheckReturn为true，命令读的数据位重新赋值
                //防止数据返回时，数据少于命令中的RCVPos指出的数据位
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else return;
                // The upload continues past the date only while the background worker is busy;
                // without one it stops before the daylight-saving write.
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                else return;

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                else return;

                byte[] bufTemp1 = new byte[5];
                Array.Copy(DayLightSavingTime, 0, bufTemp1, 0, 5);
                if (CsConst.mySends.AddBufToSndList(bufTemp1, 0xDA06, temRemark, temoldmark, false,
                    true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))//CheckMode为true，命令有效性要检查，CheckReturn为true，命令读的数据位重新赋值
                //防止数据返回时，数据少于命令中的RCVPos指出的数据位
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else return;
                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
            }

            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);

            if (intActivePage == 0 || intActivePage == 2)
            {
                if (MyArea != null)
                {
                    foreach (SecurityArea sTmp in MyArea)
                    {
                        // Same selection as the download, with the restore flag: (restore and
                        // enabled) or area num1 + 1.
                        if (CsConst.isRestore && sTmp.AreaEnable || num1 + 1 == sTmp.AreaID)
                        {
                            // 写4个窗口 这里写的时候是6个参数形式发送
                            if (!sTmp.ModifyAreaNameAndAreaEnable(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;

                            if (!sTmp.ModifyAreaDelayParameters(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;

                            // num2 = 13 selects the beep tones, with num3 as the tone type,
                            // mirroring the download's numbering.
                            if (CsConst.isRestore || num2 == 13)
                            {
                                if (!sTmp.ModifyBeepTone(temRemark, temoldmark, sTmp.AreaID, intDeviceType, num3)) return;
                            }

                            // The basic settings are chosen by TypeID num2 + 1 and passed by list
                            // position, which is what ModifyControlTargets expects.
                            for (int i = 0; i < sTmp.MySecurityBasicSetting.Count; i++)
                            {
                                if (CsConst.isRestore || sTmp.MySecurityBasicSetting[i].TypeID == Convert.ToInt32(num2 + 1))
                                {
                                    if (!sTmp.ModifyControlTargets(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(i), intDeviceType)) return;
                                }
                            }

                            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 + sTmp.AreaID);
                        }
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
            }

            if (intActivePage == 0 || intActivePage == 3)
            {
                if (MyArea != null)
                {
                    foreach (SecurityArea sTmp in MyArea)
                    {
                        if (CsConst.isRestore && sTmp.AreaEnable || num1 + 1 == sTmp.AreaID)
                        {
                            // Page 3 writes the six modes first, then for each arming type its
                            // leave-trigger byte (0x266), followed by its targets.
                            if (!sTmp.ModifyModeParameters(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;

                            #region Trans include Area
                            for (int i = 1; i <= 6; i++)
                            {
                                if (CsConst.isRestore || i == num2 + 1)
                                {
                                    byte[] bufTemp = new byte[3];
                                    bufTemp[0] = sTmp.AreaID;
                                    bufTemp[1] = Convert.ToByte(i);

                                    bufTemp[2] = sTmp.Armingtriggerwhenleaving[i - 1];

                                    //发送上传数据表１--通知设置--第二部分
                                    if (CsConst.mySends.AddBufToSndList(bufTemp, 0x266, temRemark, temoldmark, false,
                                        true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                    {
                                        // This send is followed by a 50 ms value instead of the 20
                                        // used elsewhere.
                                        HDLUDP.TimeBetwnNext(50);
                                    }
                                    else return;


                                    //发送上传数据表１--通知设置--第三部分
                                    if (!sTmp.ModifyArmControlTargets(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(i), intDeviceType)) return;
                                    
                                }
                            }
                            #endregion
                        }
                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20 + sTmp.AreaID);
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);
            }

            if (intActivePage == 0 || intActivePage == 4)
            {
                if (MyArea != null)
                {
                    foreach (SecurityArea sTmp in MyArea)
                    {
                        if (CsConst.isRestore && sTmp.AreaEnable || num1 + 1 == sTmp.AreaID)
                        {
                            #region Trans include Area
                            // Alarm entries are picked by TypeID num2 + 1, or all of them on
                            // restore, and passed by list position.
                            for (int i = 0; i < sTmp.MySecurityAlarmingSetting.Count; i++)
                            {
                                if (CsConst.isRestore || sTmp.MySecurityAlarmingSetting[i].TypeID == num2 + 1)
                                {
                                    if (!sTmp.ModifyAlarmControlTargets(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(i), intDeviceType)) return;
                                }
                            }
                            #endregion
                        }
                        if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30 + sTmp.AreaID);
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);
            }

            if (intActivePage == 0 || intActivePage == 5)
            {
                #region Vacation
                if (MyArea != null)
                {
                    foreach (SecurityArea sTmp in MyArea)
                    {
                        if (CsConst.isRestore && sTmp.AreaEnable || num1 + 1 == sTmp.AreaID)
                        {
                            // The vacation writes here do not test return values, so a failure in
                            // one area does not stop the rest.
                            sTmp.ModifyVacationSetting(temRemark, temoldmark, sTmp.AreaID, intDeviceType);
                            for (int k = 1; k <= 8; k++)
                            {
                                if (CsConst.isRestore || k == num2 + 1)
                                {
                                    if (CsConst.isRestore || num3 == 0)
                                        sTmp.ModifyVacationCommands(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(k), 0, intDeviceType);
                                    if (CsConst.isRestore || num3 == 1) 
                                        sTmp.ModifyVacationCommands(temRemark, temoldmark, sTmp.AreaID, Convert.ToByte(k), 1, intDeviceType);
                                }
                            }
                        }
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);
                #endregion
            }

            if (intActivePage == 0 || intActivePage == 6)
            {
                #region AlarmByPass
                if (MyArea != null)
                {
                    if (intActivePage == 0 || intActivePage == 6)
                    {
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            if (CsConst.isRestore && sTmp.AreaEnable || num1 + 1 == sTmp.AreaID)
                            {
                                // A restore writes zones 1 to 32. Other calls write num2 to num3
                                // and must use the same range that was read, because entries are
                                // mapped by offset from num2.
                                if (CsConst.isRestore)
                                {
                                    num2 = 1;
                                    num3 = 32;
                                }
                                if (!sTmp.ModifyAlarmByPassParameters(temRemark, temoldmark, sTmp.AreaID, (byte)num2, (byte)num3, intDeviceType)) return;

                                // All flagged target slots of the area are written, in slot order,
                                // after the parameters and remarks.
                                if (!sTmp.ModifyAlarmByPassParametersTargets(temRemark, temoldmark, intDeviceType)) return;   //注意docking result
                            }
                        }
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70);
                #endregion
            }

            if (intActivePage == 0 || intActivePage == 7)
            {
                #region Arming
                if (MyArea != null)
                {
                    if (intActivePage == 0 || intActivePage == 7)
                    {
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            if (CsConst.isRestore && sTmp.AreaEnable || Convert.ToByte(num1 + 1) == sTmp.AreaID)
                            {
                                if (CsConst.isRestore)
                                {
                                    // A restore writes bypass arming zones 1 to 16, matching the
                                    // range a backup reads.
                                    num2 = 1;
                                    num3 = 16;
                                }
                                sTmp.ModifyByPassArmingSetting(temRemark, temoldmark, sTmp.AreaID, (byte)num2, (byte)num3, intDeviceType);
                            }
                        }
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80);
                #endregion
            }

            if (intActivePage == 0 || intActivePage == 8)
            {
                #region advancedAttributes
                if (MyArea != null)
                {
                    // Four-zone device types skip the dial-out writes, just as the download skips
                    // reading them.
                    if (!SecurityDeviceTypeList.RENVETOSecurityDeviceFourZone.Contains(intDeviceType))
                    {
                        if (intActivePage == 0 || intActivePage == 8)
                        {
                            foreach (SecurityArea sTmp in MyArea)
                            {
                                if (CsConst.isRestore && sTmp.AreaEnable || Convert.ToByte(num1 + 1) == sTmp.AreaID)
                                {
                                    // The order is the dial-out delay, dial modes, then GPRS host, then
                                    // the eight dial targets; each failure aborts the rest.
                                    if (!sTmp.ModifyEnableDelayValueD(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                    if (!sTmp.ModifyAutoDialOutMode(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;//注意24
                                    if (!sTmp.ModifyGPRSSubnetIDAndDeviceID(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;
                                    if (!sTmp.ModifyAutoDialOutTargets(temRemark, temoldmark, sTmp.AreaID, intDeviceType)) return;//发送支持8组数据
                                }
                            }
                        }
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(90);
                #endregion
            }

            if (intActivePage == 0 || intActivePage == 9)
            {
                // Page 9 writes the ten advanced bytes and then target group num2, without
                // checking either result, so every selected area is attempted.
                if (!SecurityDeviceTypeList.RENVETOSecurityDeviceFourZone.Contains(intDeviceType))
                {
                    if (MyArea != null)
                    {
                        #region 9-10
                        foreach (SecurityArea sTmp in MyArea)
                        {
                            if (CsConst.isRestore && sTmp.AreaEnable || num1 + 1 == sTmp.AreaID)
                            {
                                //9'
                                sTmp.Modify9thAnd10thParameter(temRemark, temoldmark, sTmp.AreaID, intDeviceType);

                                //10'
                                sTmp.ModifyAdvcancedTargets(temRemark, temoldmark, sTmp.AreaID, (byte)num2, intDeviceType);
                            }
                        }
                        #endregion
                    }
                }

                if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(95);
            }
            // Final progress report, made only while the background worker is busy.
            if ((CsConst.calculationWorker != null) && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }



    }
}
