/*
 * Exchanges per-key dimmer flags and dry-contact command groups with a hotel host device, and
 * defines the serializable records the module keeps for scenes, channels, curtains, AC, fans,
 * logic, sleep and ECO settings. Each exchange goes through CsConst.mySends.AddBufToSndList, and
 * reply bytes are read from the shared CsConst.myReceiveTmp.myRevBuf right after a successful
 * call, before the next request overwrites it. The shared CsConst.IsCheckParam1/IsCheckParam3
 * flags and CsConst.bytParam1-3 are set around requests and reset afterwards, so every exit path
 * clears them. Reads fill caller arrays or MSKeys entries, and writes take their bytes from
 * MSKeys, so MSKeys must already hold enough keys. Most data-class setters replace an out-of-range
 * value with a default and raise an isSave-style flag that records the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ZalteRo
{
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    {
        #region For Dimmer without card and Dry Output
        //51413,51415
        //HA panel 51413 84 keys, setup 51415 120 keys, 59906 88 keys
        #region save button dimmer and no dimmer
        public bool ReadButtonDimFlagFrmDeviceToBuf(byte bytSubID, byte bytDevID, ref byte[] arayKeyDim, ref byte[] arayKeyDim2, int DeviceType)
        {
            // Both buffers are sized to MSKeys.Count. In the 120-channel branch the second pages
            // are copied to offsets 60 to 119, so that branch needs MSKeys.Count of at least 120,
            // or Array.Copy throws.
            arayKeyDim = new byte[MSKeys.Count];
            arayKeyDim2 = new byte[MSKeys.Count];

            // The device type picks the protocol: 120-channel hosts are read in two pages of 60
            // per command, and other types in a single reply per command.
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                // A first request with command 0xE134 and no payload; on success, the 60 flags
                // start at reply offset 25 and fill arayKeyDim[0..59].
                if (CsConst.mySends.AddBufToSndList(null, 0xE134, bytSubID, bytDevID, false, true, true, true, this.DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayKeyDim, 0, 60);
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    // The shared check flag is reset before every early return as well as after
                    // each success, so no later request inherits it.
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
                if (CsConst.mySends.AddBufToSndList(null, 0xD230, bytSubID, bytDevID, false, true, true, true, this.DevicestrIP))
                {
                    // The 0xD230 reply carries its flags one byte later than 0xE134, at offset 26,
                    // and they fill arayKeyDim2[0..59].
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayKeyDim2, 0, 60);
                    HDLUDP.TimeBetwnNext(50);

                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;

                // The page-two requests send the single byte 0xF1 as payload and copy it into
                // CsConst.bytParam1 before sending; the reply fills positions 60 to 119.
                byte[] bytSends = new byte[1] { 0xf1 };
                CsConst.bytParam1 = bytSends[0];
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xE134, bytSubID, bytDevID, false, true, true, true, this.DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayKeyDim, 60, 60);
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
                bytSends = new byte[1] { 0xf1 };
                CsConst.bytParam1 = bytSends[0];
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xD230, bytSubID, bytDevID, false, true, true, true, this.DevicestrIP))
                {
                    // The second 0xD230 page is read from offset 27, one byte beyond the first
                    // page's offset 26, and lands at arayKeyDim2[60..119].
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, arayKeyDim2, 60, 60);
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            else
            {
                // Other device types take one 0xE134 reply and copy MSKeys.Count bytes from offset
                // 25 one at a time. This branch does not touch IsCheckParam1.
                if (CsConst.mySends.AddBufToSndList(null, 0xE134, bytSubID, bytDevID, false, true, true, true, this.DevicestrIP))
                {
                    for (int i = 0; i < this.MSKeys.Count; i++)
                    {
                        arayKeyDim[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                    return false;

                // Same pattern for 0xD230, starting at offset 26; a failure here returns false
                // with arayKeyDim already filled.
                if (CsConst.mySends.AddBufToSndList(null, 0xD230, bytSubID, bytDevID, false, true, true, true, this.DevicestrIP))
                {
                    for (int i = 0; i < this.MSKeys.Count; i++)
                    {
                        arayKeyDim2[i] = CsConst.myReceiveTmp.myRevBuf[26 + i];
                    }
                    HDLUDP.TimeBetwnNext(50);

                }
                else
                    return false;
            }
            // True only when every request in the chosen branch was answered. The first unanswered
            // one returns false and leaves the buffers partly filled.
            return true;
        }
        /// <summary>
        /// Writes each key's SaveDimmer byte with command 0xE136 and its IsDimmer byte with 0xD232,
        /// taken from MSKeys in order. 120-channel hosts get four sends: keys 0-59 for each
        /// command, then keys 60-119 behind a 0xF1 lead byte.
        /// </summary>
        public bool SaveButtonDimFlagToDeviceFrmBuf(byte bytSubID, byte bytDevID, int DeviceType)
        {
            // bReturn is never changed, so the result is true only when no send fails, since each
            // failure returns false at once.
            bool bReturn = true;
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                byte[] bytSends = new byte[60];
                for (byte b = 0; b < 60; b++)
                {
                    RENVETOButton HBS = MSKeys[b];
                    bytSends[b] = HBS.SaveDimmer;
                }
                // The last flag argument is true only when DeviceType is in
                // CsConst.minAllWirelessDeviceType; the reads above always pass true there.
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xE136, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                    HDLUDP.TimeBetwnNext(50);
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;

                // The second page-one payload: 60 IsDimmer bytes for keys 0 to 59.
                bytSends = new byte[60];
                for (byte b = 0; b < 60; b++)
                {
                    RENVETOButton HBS = MSKeys[b];
                    bytSends[b] = HBS.IsDimmer;
                }
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xD232, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                    HDLUDP.TimeBetwnNext(50);
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;

                // 61-byte payload: byte 0 is the 0xF1 marker and bytes 1-60 carry keys 60-119.
                // Index b+59 maps b=1 to MSKeys[60] and b=60 to MSKeys[119].
                bytSends = new byte[61];
                bytSends[0] = 0xf1;
                for (byte b = 1; b <= 60; b++)
                {
                    RENVETOButton HBS = MSKeys[b + 59];
                    bytSends[b] = HBS.SaveDimmer;
                }
                // The marker byte is also copied into CsConst.bytParam1 before each page-two send,
                // as in the read method.
                CsConst.bytParam1 = bytSends[0];
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xE136, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                    HDLUDP.TimeBetwnNext(50);
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;

                bytSends = new byte[61];
                bytSends[0] = 0xf1;
                for (byte b = 1; b <= 60; b++)
                {
                    RENVETOButton HBS = MSKeys[b + 59];
                    bytSends[b] = HBS.IsDimmer;
                }
                CsConst.bytParam1 = bytSends[0];
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xD232, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                    HDLUDP.TimeBetwnNext(50);
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
            }
            else
            {
                // Other types send one payload per command with an entry for every key in MSKeys,
                // in list order.
                byte[] bytSends = new byte[this.MSKeys.Count];
                for (byte b = 0; b < this.MSKeys.Count; b++)
                {
                    RENVETOButton HBS = MSKeys[b];
                    bytSends[b] = HBS.SaveDimmer;
                }
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xE136, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                    HDLUDP.TimeBetwnNext(50);
                else
                    return false;

                bytSends = new byte[this.MSKeys.Count];
                for (byte b = 0; b < this.MSKeys.Count; b++)
                {
                    RENVETOButton HBS = MSKeys[b];
                    bytSends[b] = HBS.IsDimmer;
                }
                if (CsConst.mySends.AddBufToSndList(bytSends, 0xD232, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                    HDLUDP.TimeBetwnNext(50);
                else
                    return false;
            }
            return bReturn;
        }
        #endregion save button dimmer and no dimmer

        #endregion For Dimmer without card and Dry Output

        #region Dry command in module
        /// <summary>
        /// Reloads the five stored targets of one dry input for one state. Each slot is requested
        /// with command 0xD21C and a 3-byte payload of dry index, state and slot. The answered
        /// slots replace the target list of MSKeys[DryId].
        /// </summary>
        public bool ReadDryCommandsGroupFrmDeviceToBuf(byte bytSubID, byte bytDevID, int DeviceType, byte DryId, byte DryOnOrOffStatus)
        {

            try
            {
                byte[] bytSends = new byte[] { (byte)(DryId + 1) };
                // Payload layout: [0] dry index (also the MSKeys index), [1] state, [2] slot 0-4,
                // filled inside the loop.
                bytSends = new byte[3];
                bytSends[0] = DryId;
                bytSends[1] = DryOnOrOffStatus;
                // State 0 selects KeyOffTargets and any other value selects KeyTargets. The chosen
                // list is replaced with an empty one before reading, so earlier contents are lost
                // even if the read fails.
                if (DryOnOrOffStatus == 0)
                {
                    this.MSKeys[DryId].KeyOffTargets = new List<UVCMD.ControlTargets>();
                }
                else
                {
                    this.MSKeys[DryId].KeyTargets = new List<UVCMD.ControlTargets>();
                }
                // Five slots per state. Slot i is stored with 1-based ID i+1, so slot 0 becomes ID
                // 1 and slot 4 becomes ID 5.
                for (byte i = 0; i < 5; i++)
                {
                    bool bReturn = true;
                    bytSends[2] = i;
                    UVCMD.ControlTargets TargetsTmp = new UVCMD.ControlTargets();
                    TargetsTmp.ID = (byte)(i + 1);
                    TargetsTmp.Type = 0x03;
                    if (bReturn)
                    {
                        // IsCheckParam3 is raised and the three payload bytes are mirrored in
                        // bytParam1-3 for the duration of each request; it is lowered again on
                        // both success and failure.
                        CsConst.IsCheckParam3 = true;
                        CsConst.bytParam1 = bytSends[0];
                        CsConst.bytParam2 = bytSends[1];
                        CsConst.bytParam3 = bytSends[2];
                        if (CsConst.mySends.AddBufToSndList(bytSends, 0xD21C, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                        {
                            TargetsTmp = new UVCMD.ControlTargets();
                            TargetsTmp.ID = (byte)(i + 1);
                            // Reply bytes 29 to 35 map in order to Type, SubnetID, DeviceID and
                            // Param1 to Param4.
                            TargetsTmp.Type = CsConst.myReceiveTmp.myRevBuf[29];
                            TargetsTmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[30];
                            TargetsTmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[31];
                            TargetsTmp.Param1 = CsConst.myReceiveTmp.myRevBuf[32];
                            TargetsTmp.Param2 = CsConst.myReceiveTmp.myRevBuf[33];
                            TargetsTmp.Param3 = CsConst.myReceiveTmp.myRevBuf[34];
                            TargetsTmp.Param4 = CsConst.myReceiveTmp.myRevBuf[35];
                            HDLUDP.TimeBetwnNext(10);
                            CsConst.IsCheckParam3 = false;
                        }
                        else
                        {
                            CsConst.IsCheckParam3 = false;
                            // The first unanswered slot ends the read with false; slots already
                            // read stay in the list, so it can hold fewer than five entries.
                            return false;
                        }
                    }
                    if (DryOnOrOffStatus == 0)
                    {
                        // Targets are appended in slot order, so list position matches ID-1 after
                        // a full read.
                        this.MSKeys[DryId].KeyOffTargets.Add(TargetsTmp);
                    }
                    else
                    {
                        this.MSKeys[DryId].KeyTargets.Add(TargetsTmp);
                    }
                }
            }
            catch
            {
            }
            // Any exception, such as DryId outside MSKeys, is swallowed by the empty catch and the
            // method still returns true after resetting the flag.
            CsConst.IsCheckParam3 = false;
            return true;
        }
        /// <summary>
        /// Sends every stored target of one dry input and state to the device with command 0xD21E,
        /// one 10-byte payload per target. State 0 uses KeyOffTargets and any other value uses
        /// KeyTargets.
        /// </summary>
        public bool ModifyDryCommandsGroupFrmDeviceToBuf(byte bytSubID, byte bytDevID, int DeviceType, byte DryId, byte DryOnOrOffStatus)
        {
            List<UVCMD.ControlTargets> _Targets = new List<UVCMD.ControlTargets>();

            try
            {

                if (DryOnOrOffStatus == 0)
                {
                    _Targets = this.MSKeys[DryId].KeyOffTargets;
                }
                else
                {
                    _Targets = this.MSKeys[DryId].KeyTargets;
                }
                // A null list sends nothing and returns true; an empty list also returns true
                // without any send.
                if (_Targets != null)
                {
                    foreach (UVCMD.ControlTargets bcs in _Targets)
                    {
                        byte[] bytSends = new byte[10];
                        bytSends[0] = Convert.ToByte(DryId);
                        bytSends[1] = DryOnOrOffStatus;
                        // The stored 1-based ID is turned back into the device's 0-based slot,
                        // e.g. ID 3 is slot 2. ID 0 makes Convert.ToByte(-1) throw, which the
                        // catch turns into a true result with later targets unsent.
                        bytSends[2] = Convert.ToByte(bcs.ID - 1);
                        // Bytes 3 to 9 carry the target in the same order the read method takes
                        // them from reply offsets 29 to 35.
                        bytSends[3] = bcs.Type;
                        bytSends[4] = bcs.SubnetID;
                        bytSends[5] = bcs.DeviceID;
                        bytSends[6] = bcs.Param1;
                        bytSends[7] = bcs.Param2;
                        bytSends[8] = bcs.Param3;
                        bytSends[9] = bcs.Param4;
                        CsConst.IsCheckParam3 = true;
                        CsConst.bytParam1 = bytSends[0];
                        CsConst.bytParam2 = bytSends[1];
                        CsConst.bytParam3 = bytSends[2];
                        if (CsConst.mySends.AddBufToSndList(bytSends, 0xD21E, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                            CsConst.IsCheckParam3 = false;
                        }
                        else
                        {
                            CsConst.IsCheckParam3 = false;
                            // Stops at the first failed send; targets before it were already
                            // written.
                            return false;
                        }
                        CsConst.IsCheckParam3 = false;
                    }
                }
            }
            catch
            {
            }
            CsConst.IsCheckParam3 = false;
            return true;
        }
        #endregion Dry command in module

        /// <summary>
        /// True when any of the five conditions is both enabled and of type 5. &amp;&amp; binds
        /// tighter than ||, so each pair is tested on its own: with condition 2 enabled and type 5,
        /// the result is true whatever conditions 1 and 3-5 hold.
        /// </summary>
        private static bool HasConditionType5(HotelLogic P)
        {

            return P.LogicCondition1Enable && P.bytLogicCondition1Type == 5 || P.LogicCondition2Enable && P.bytLogicCondition2Type == 5
                    || P.LogicCondition3Enable && P.bytLogicCondition3Type == 5 || P.LogicCondition4Enable && P.bytLogicCondition4Type == 5
                    || P.LogicCondition5Enable && P.bytLogicCondition5Type == 5;
        }

        #region Scene in HH,4S,5S,4BS,AHCS6

        /// <summary>
        /// Scene record: a 40-byte AcParams block, a remark, an enable flag, a 32-byte button list
        /// and an optional command list. The command list is null until assigned, while the arrays
        /// start zero-filled.
        /// </summary>
        [Serializable()]
        internal class sceneInHost
        {
            public byte[] AcParams = new byte[40];
            public string Remark;
            /// <summary>
            /// no used
            /// </summary>
            public bool isSaveRemark = false;
            //4s/4cs/5s/4bs default Off //5S MS0608 bit 6外,7四个
            //AHCS6 default on  //AHCS6 MS0608 bit 1外,2四个
            public bool enable = false;
            public byte[] arayButtonList = new byte[32];
            //from DeskTop
            public List<UVCMD.ControlTargets> commandsGroup;
        }

        #endregion Scene in HH,4S,5S,4BS,AHCS6

        #region channel

        /// <summary>
        /// Per-channel load settings held as plain fields with no range checks; isSaveRemark starts
        /// false.
        /// </summary>
        [Serializable()]
        internal class Channel
        {
            public int ID;
            public string Remark;
            public int LoadType;
            public int MinValue;
            public int MaxValue;
            public int MaxLevel;
            public int PowerOnDelay;
            public byte ProtectDealy;
            public bool isSaveRemark = false;
        }

        #endregion channel

        #region Curtain

        /// <summary>
        /// Curtain record with a 2-byte FardwardAndBackWard block and 6-byte OnDelay and OffDelay
        /// blocks, each zero-filled at construction.
        /// </summary>
        [Serializable()]
        internal class Curtain
        {
            public int ID;
            public bool Enable;
            public byte[] FardwardAndBackWard = new byte[2];
            public byte[] OnDelay = new byte[6];
            public byte[] OffDelay = new byte[6];
            public string Remark;
            public bool isSaveRemark = false;
        }

        #endregion Curtain

        #region AC

        /// <summary>
        /// AC record with fixed-size byte blocks of 5, 6 and 9 bytes. Only bytACType checks its
        /// value.
        /// </summary>
        [Serializable()]
        public class AC
        {
            public byte ID;
            public bool Enable;
            public byte[] ModesAndFan = new byte[5];
            public byte[] ModesDelay = new byte[6];
            public byte[] acPanelList = new byte[9];
            public bool isEnableCentreAir = false;

            private byte _bytACType;
            public byte bytACType
            {
                get { return _bytACType; }
                set
                {
                    // Values 0 to 2 are kept; anything higher is stored as 0 and isSaveACType is
                    // set. For example, 5 becomes 0 with the flag raised.
                    _bytACType = value;
                    if (_bytACType > 2)
                    {
                        _bytACType = 0;
                        isSaveACType = true;
                    }
                }
            }
            //控制通道
            private byte _bytControlACNum;
            /// <summary>
            /// Stores any byte unchanged, with no range check.
            /// </summary>
            public byte bytControlACNum
            {
                get { return _bytControlACNum; }
                set
                {
                    _bytControlACNum = value;
                }

            }
            public string Remark;
            public bool isSaveRemark = false;
            /// <summary>
            /// Set only by the bytACType setter here; nothing in this file clears it.
            /// </summary>
            public bool isSaveACType = false;
        }

        #endregion AC

        #region Doorbell

        /// <summary>
        /// Holds one enable flag only.
        /// </summary>
        [Serializable()]
        internal class Doorbell
        {
            public bool Enable;
        }

        #endregion Doorbell

        #region Fan

        /// <summary>
        /// Fan record with a 1-byte FanRelay and a 2-byte FanDelay block.
        /// </summary>
        [Serializable()]
        internal class Fan
        {
            public byte ID;
            public bool Enable;
            public byte[] FanRelay = new byte[1];
            public byte[] FanDelay = new byte[2];
            public string Remark;
            public bool isSaveRemark = false;
        }

        #endregion Fan

        #region Panels in Room

        [Serializable()]
        internal class PanelsInRoom
        {
            /// <summary>
            /// Unlike the arrays in the other records, BitEnable has no initializer and is null
            /// until assigned.
            /// </summary>
            public byte[] BitEnable;
        }

        #endregion Panels in Room

        #region Hotel Json

        /// <summary>
        /// Logic block: an enable byte, remark, relationship, true and false delays, up to five
        /// conditions and two target lists. Setters that check a range replace a bad value with 0
        /// and set isSaveLogic, so a loaded record can show it was altered.
        /// </summary>
        [Serializable]
        public class HotelLogic
        {
            public bool isSaveLogic = false;
            public bool isSaveRemark = false;

            public byte LogicID;
            private byte _bytEnable;
            /// <summary>
            /// bytEnable and LogicRemark store any value without checks.
            /// </summary>
            public byte bytEnable
            {
                get { return _bytEnable; }
                set
                {
                    _bytEnable = value;
                }
            }
            private string _LogicRemark;
            public string LogicRemark
            {
                get { return _LogicRemark; }
                set
                {
                    _LogicRemark = value;
                }
            }
            private byte _LogicRelationship;
            public byte LogicRelationship
            {
                get { return _LogicRelationship; }
                set
                {
                    _LogicRelationship = value;
                    // Only 0 and 1 are kept; 2 or more becomes 0 with isSaveLogic set.
                    if (_LogicRelationship > 1)
                    {
                        _LogicRelationship = 0;
                        isSaveLogic = true;
                    }
                }
            }
            private int _TrueDelay;
            public int TrueDelay
            {
                get { return _TrueDelay; }
                set
                {
                    _TrueDelay = value;
                    // Values above 36000 become 0 and set isSaveLogic, e.g. 40000 becomes 0.
                    // Negative values are stored unchanged.
                    if (_TrueDelay > 36000)
                    {
                        _TrueDelay = 0;
                        isSaveLogic = true;
                    }
                }
            }
            private int _FalseDelay;
            public int FalseDelay
            {
                get { return _FalseDelay; }
                set
                {
                    _FalseDelay = value;
                    // Same bound as TrueDelay: above 36000 resets to 0 and sets the flag.
                    if (_FalseDelay > 36000)
                    {
                        _FalseDelay = 0;
                        isSaveLogic = true;
                    }
                }
            }

            private byte _bytLogicConditionEnable;
            /// <summary>
            /// The five LogicConditionNEnable properties are read-only views of this one byte, so
            /// conditions are switched on or off only by assigning it.
            /// </summary>
            public byte bytLogicConditionEnable
            {
                get { return _bytLogicConditionEnable; }
                set
                {
                    _bytLogicConditionEnable = value;
                }
            }
            public bool LogicCondition1Enable
            {
                get
                {
                    // True when RENVETOSysPF.GetBit returns 1 for index 0 of
                    // bytLogicConditionEnable. Conditions 2 to 5 use indexes 1 to 4 in the same
                    // way.
                    return RENVETOSysPF.GetBit(_bytLogicConditionEnable, 0) == 1 ? true : false;
                }
            }
            private byte _bytLogicCondition1Type;
            public byte bytLogicCondition1Type
            {
                get { return _bytLogicCondition1Type; }
                set
                {
                    _bytLogicCondition1Type = value;
                    //7,12触发时间
                    if (_bytLogicCondition1Type > 12)
                    {
                        _bytLogicCondition1Type = 0;
                        isSaveLogic = true;
                    }
                }
            }
            /// <summary>
            /// Each condition has its own four zero-filled value bytes beside its type.
            /// </summary>
            public byte[] bytCondition1Value = new byte[4];
            public bool LogicCondition2Enable
            {
                get
                {
                    return RENVETOSysPF.GetBit(_bytLogicConditionEnable, 1) == 1 ? true : false;
                }
            }
            private byte _bytLogicCondition2Type;
            public byte bytLogicCondition2Type
            {
                get { return _bytLogicCondition2Type; }
                set
                {
                    _bytLogicCondition2Type = value;
                    //7,12触发时间
                    if (_bytLogicCondition2Type > 12)
                    {
                        _bytLogicCondition2Type = 0;
                        isSaveLogic = true;
                    }
                }
            }
            public byte[] bytCondition2Value = new byte[4];
            public bool LogicCondition3Enable
            {
                get
                {
                    return RENVETOSysPF.GetBit(_bytLogicConditionEnable, 2) == 1 ? true : false;
                }
            }
            private byte _bytLogicCondition3Type;
            public byte bytLogicCondition3Type
            {
                get { return _bytLogicCondition3Type; }
                set
                {
                    _bytLogicCondition3Type = value;
                    //7,12触发时间
                    if (_bytLogicCondition3Type > 12)
                    {
                        _bytLogicCondition3Type = 0;
                        isSaveLogic = true;
                    }
                }
            }
            public byte[] bytCondition3Value = new byte[4];
            public bool LogicCondition4Enable
            {
                get
                {
                    return RENVETOSysPF.GetBit(_bytLogicConditionEnable, 3) == 1 ? true : false;
                }
            }
            private byte _bytLogicCondition4Type;
            public byte bytLogicCondition4Type
            {
                get { return _bytLogicCondition4Type; }
                set
                {
                    _bytLogicCondition4Type = value;
                    //7,12触发时间
                    if (_bytLogicCondition4Type > 12)
                    {
                        _bytLogicCondition4Type = 0;
                        isSaveLogic = true;
                    }
                }
            }
            public byte[] bytCondition4Value = new byte[4];
            public bool LogicCondition5Enable
            {
                get
                {
                    return RENVETOSysPF.GetBit(_bytLogicConditionEnable, 4) == 1 ? true : false;
                }
            }
            private byte _bytLogicCondition5Type;
            public byte bytLogicCondition5Type
            {
                get { return _bytLogicCondition5Type; }
                set
                {
                    _bytLogicCondition5Type = value;
                    //7,12触发时间 
                    if (_bytLogicCondition5Type > 12)
                    {
                        _bytLogicCondition5Type = 0;
                        isSaveLogic = true;
                    }
                }
            }
            public byte[] bytCondition5Value = new byte[4];
            /// <summary>
            /// Both target lists start empty rather than null, so callers can add to them straight
            /// away.
            /// </summary>
            public List<UVCMD.ControlTargets> TrueTargets = new List<UVCMD.ControlTargets>();
            public List<UVCMD.ControlTargets> FalseTargets = new List<UVCMD.ControlTargets>();
        }

        /// <summary>
        /// UV switch settings as plain fields, with no checks in any setter.
        /// </summary>
        [Serializable]
        public class UVSet
        {
            public byte UvNum;
            public string UvRemark;
            public byte UVCondition;

            public bool AutoOff;
            public int OffTime;
            public bool isSave = false;
        }

        [Serializable()]
        public class RestoreMode
        {
            public byte ID;
            /// <summary>
            /// bytData has no initializer and stays null until assigned; isSave starts false.
            /// </summary>
            public byte[] bytData;
            public bool isSave = false;
        }
        /// <summary>
        /// Settings for getting power without a card. Setters replace out-of-range values with
        /// defaults and mostly set isSave.
        /// </summary>
        [Serializable()]
        public class GetElectriWithoutCard
        {

            private byte _bytEnable;
            public byte bytEnable
            {
                get { return _bytEnable; }
                set
                {
                    _bytEnable = value;

                    //0、1
                    if (_bytEnable > (byte)1)
                    {
                        _bytEnable = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytSensorType;
            public byte bytSensorType
            {
                get { return _bytSensorType; }
                set
                {
                    _bytSensorType = value;

                    //0、1
                    if (_bytSensorType > (byte)1)
                    {
                        _bytSensorType = 0;
                        isSave = true;
                    }
                }
            }


            private byte _bytKey1;
            public byte bytKey1
            {
                get { return _bytKey1; }
                set
                {
                    _bytKey1 = value;
                    //1-120
                    if (_bytKey1 > (byte)120 || _bytKey1 < 1)
                    {
                        _bytKey1 = 1;
                        isSave = true;
                    }
                }
            }

            private byte _bytKey2;
            public byte bytKey2
            {
                get { return _bytKey2; }
                set
                {
                    _bytKey2 = value;
                    //1-120
                    if (_bytKey2 > (byte)120 || _bytKey2 < 1)
                    {
                        _bytKey2 = 1;
                        isSave = true;
                    }
                }
            }

            private byte _bytDelayTime;
            public byte bytDelayTime
            {
                get { return _bytDelayTime; }
                set
                {
                    _bytDelayTime = value;
                    //1-255
                    if (_bytDelayTime < (byte)1)
                    {
                        _bytDelayTime = 1;
                        isSave = true;
                    }
                }
            }

            private byte _bytCallScene;
            public byte bytCallScene
            {
                get { return _bytCallScene; }
                set
                {
                    _bytCallScene = value;
                    //0-99
                    if (_bytCallScene > (byte)99)
                    {
                        _bytCallScene = 0;
                    }
                }
            }

            private byte _bytCallSceneDelay;
            public byte bytCallSceneDelay
            {
                get { return _bytCallSceneDelay; }
                set
                {
                    _bytCallSceneDelay = value;
                    //1-255
                    if (_bytCallSceneDelay < (byte)1)
                    {
                        _bytCallSceneDelay = 1;
                        isSave = true;
                    }
                }
            }

            /// <summary>
            /// Five zero-filled bytes with no range check.
            /// </summary>
            public byte[] shaidButtonList = new byte[5];
            public bool isSave = false;
        }
        /// <summary>
        /// Sleep-mode settings. Setters reset out-of-range values, mostly to 0, and set isSave. The
        /// backlight-close-type setter also clears the arayClosePanleKey list.
        /// </summary>
        [Serializable()]
        public class HotelSleepMode
        {

            private byte _bytEnable;
            public byte bytEnable
            {
                get { return _bytEnable; }
                set
                {
                    _bytEnable = value;

                    //0、1
                    if (_bytEnable > (byte)1)
                    {
                        _bytEnable = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytPanelType;
            public byte bytPanelType
            {
                get { return _bytPanelType; }
                set
                {
                    _bytPanelType = value;
                    //1,0
                    if (_bytPanelType > (byte)1)
                    {
                        _bytPanelType = 0;
                        isSave = true;
                    }
                }
            }
            private byte _bytSleepMode;
            public byte bytSleepMode
            {
                get { return _bytSleepMode; }
                set
                {
                    _bytSleepMode = value;
                    //0、1、2
                    if (_bytSleepMode > (byte)2)
                    {
                        _bytSleepMode = 0;
                        isSave = true;
                    }
                }
            }

            private int _bytEnterSleepDelay;
            public int bytEnterSleepDelay
            {
                get { return _bytEnterSleepDelay; }
                set
                {
                    _bytEnterSleepDelay = value;
                    //3600s(60M)
                    if (_bytEnterSleepDelay > 3600)
                    {
                        _bytEnterSleepDelay = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytCallSceneNumALL;
            public byte bytCallSceneNumAll
            {
                get { return _bytCallSceneNumALL; }
                set
                {
                    _bytCallSceneNumALL = value;
                    //0-99
                    if (_bytCallSceneNumALL > 99)
                    {
                        _bytCallSceneNumALL = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytCallSceneNumSleep;
            public byte bytCallSceneNumSleep
            {
                get { return _bytCallSceneNumSleep; }
                set
                {
                    _bytCallSceneNumSleep = value;
                    //0-99
                    if (_bytCallSceneNumSleep > 99)
                    {
                        _bytCallSceneNumSleep = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytCallSceneNumWakeup;
            public byte bytCallSceneNumWakeup
            {
                get { return _bytCallSceneNumWakeup; }
                set
                {
                    _bytCallSceneNumWakeup = value;
                    //0-99
                    if (_bytCallSceneNumWakeup > 99)
                    {
                        _bytCallSceneNumWakeup = 0;
                        isSave = true;
                    }
                }
            }


            private byte _bytKeyAll1;
            public byte bytKeyAll1
            {
                get { return _bytKeyAll1; }
                set
                {
                    _bytKeyAll1 = value;
                    //1-120
                    if (_bytKeyAll1 > (byte)120)
                    {
                        _bytKeyAll1 = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytKeyAll2;
            public byte bytKeyAll2
            {
                get { return _bytKeyAll2; }
                set
                {
                    _bytKeyAll2 = value;
                    //1-120
                    if (_bytKeyAll2 > (byte)120)
                    {
                        _bytKeyAll2 = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytKeyAll3;
            public byte bytKeyAll3
            {
                get { return _bytKeyAll3; }
                set
                {
                    _bytKeyAll3 = value;
                    //1-120
                    if (_bytKeyAll3 > (byte)120)
                    {
                        _bytKeyAll3 = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytKeyAll4;
            public byte bytKeyAll4
            {
                get { return _bytKeyAll4; }
                set
                {
                    _bytKeyAll4 = value;
                    //1-120
                    if (_bytKeyAll4 > (byte)120)
                    {
                        _bytKeyAll4 = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytKeyNight1;
            public byte bytKeyNight1
            {
                get { return _bytKeyNight1; }
                set
                {
                    _bytKeyNight1 = value;
                    //1-120
                    if (_bytKeyNight1 > (byte)120)
                    {
                        _bytKeyNight1 = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytKeyNight2;
            public byte bytKeyNight2
            {
                get { return _bytKeyNight2; }
                set
                {
                    _bytKeyNight2 = value;
                    //1-120
                    if (_bytKeyNight2 > (byte)120)
                    {
                        _bytKeyNight2 = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytKeyNight3;
            public byte bytKeyNight3
            {
                get { return _bytKeyNight3; }
                set
                {
                    _bytKeyNight3 = value;
                    //1-120
                    if (_bytKeyNight3 > (byte)120)
                    {
                        _bytKeyNight3 = 0;
                        isSave = true;
                    }
                }
            }

            private byte _bytKeyNight4;
            public byte bytKeyNight4
            {
                get { return _bytKeyNight4; }
                set
                {
                    _bytKeyNight4 = value;
                    //1-120
                    if (_bytKeyNight4 > (byte)120)
                    {
                        _bytKeyNight4 = 0;
                        isSave = true;
                    }
                }
            }


            private byte _bytPanleBackLightCloseType;
            public byte bytPanleBackLightCloseType
            {
                get { return _bytPanleBackLightCloseType; }
                set
                {
                    _bytPanleBackLightCloseType = value;
                    // Types above 2 become 0 and set isSave without touching the key array. For
                    // types 0 and 2 the key array is replaced, and only type 1 leaves it as it is.
                    if (_bytPanleBackLightCloseType > 2)
                    {
                        _bytPanleBackLightCloseType = 0;
                        isSave = true;
                    }
                    else
                    {
                        // isSave is raised only if the old array had a nonzero entry. Because the
                        // array is wiped here, code that sets both members must assign this
                        // property before arayClosePanleKey, or the keys are lost.
                        if (_bytPanleBackLightCloseType == 0 || _bytPanleBackLightCloseType == 2)
                        {
                            if (arayClosePanleKey != null && arayClosePanleKey.Length > 0)
                            {
                                if (arayClosePanleKey.Where(p => p != 0).ToList() != null && arayClosePanleKey.Where(p => p != 0).ToList().Count > 0)
                                {
                                    isSave = true;
                                }
                            }
                            // Replaced with a new zero-filled 20-byte array, also when the old one
                            // was null.
                            arayClosePanleKey = new byte[20];
                        }
                    }
                }
            }

            private byte _bytBusSleepGroup;
            public byte bytBusSleepGroup
            {
                get { return _bytBusSleepGroup; }
                set
                {

                    _bytBusSleepGroup = value;
                    //1-10
                    if (_bytBusSleepGroup > (byte)10 || _bytBusSleepGroup < 1)
                    {
                        _bytBusSleepGroup = 1;
                        isSave = true;
                    }
                }
            }


            /// <summary>
            /// Twenty zero-filled key bytes, replaced whenever bytPanleBackLightCloseType is set to
            /// 0 or 2.
            /// </summary>
            public byte[] arayClosePanleKey = new byte[20];
            public bool isSave = false;
        }
        [Serializable()]
        public class ACSleepECOMode
        {
            /// <summary>
            /// Raised by the setters in this class when they correct a value; the two
            /// temperature-limit setters set it to false instead.
            /// </summary>
            public bool isSaveECO = false;

            private byte _bytACECOEnable;
            public byte bytACECOEnable
            {
                get { return _bytACECOEnable; }
                set
                {
                    _bytACECOEnable = value;
                    //0、1
                    if (_bytACECOEnable > (byte)1)
                    {
                        _bytACECOEnable = 0;
                        isSaveECO = true;
                    }
                }
            }



            private byte _bytStartH;
            public byte bytStartH
            {
                get { return _bytStartH; }
                set
                {
                    _bytStartH = value;
                    //0-23
                    if (_bytStartH > (byte)23)
                    {
                        _bytStartH = 0;
                        isSaveECO = true;
                    }
                }
            }

            private byte _bytStartM;
            public byte bytStartM
            {
                get { return _bytStartM; }
                set
                {
                    _bytStartM = value;
                    //0-59
                    if (_bytStartM > (byte)59)
                    {
                        _bytStartM = 0;
                        isSaveECO = true;
                    }
                }
            }

            private byte _bytEndH;
            public byte bytEndH
            {
                get { return _bytEndH; }
                set
                {
                    _bytEndH = value;
                    //0-23
                    if (_bytEndH > (byte)23)
                    {
                        _bytEndH = 0;
                        isSaveECO = true;
                    }
                }
            }

            private byte _bytEndM;
            public byte bytEndM
            {
                get { return _bytEndM; }
                set
                {
                    _bytEndM = value;
                    //0-59
                    if (_bytEndM > (byte)59)
                    {
                        _bytEndM = 0;
                        isSaveECO = true;
                    }
                }
            }

            private byte _CoolRiseTemp;
            public byte CoolRiseTemp
            {
                get { return _CoolRiseTemp; }
                set
                {
                    _CoolRiseTemp = value;
                    //1-10
                    if (_CoolRiseTemp > (byte)10 || _CoolRiseTemp < 1)
                    {
                        _CoolRiseTemp = 1;
                        isSaveECO = true;
                    }
                }
            }

            private byte _bytMaxCool;
            public byte bytMaxCool
            {
                get { return _bytMaxCool; }
                set
                {
                    _bytMaxCool = value;
                    //16-30
                    if (_bytMaxCool > (byte)30 || _bytMaxCool < 16)
                    {
                        _bytMaxCool = 25;
                        isSaveECO = false;
                    }
                }
            }

            private byte _HeatReduceTemp;
            public byte HeatReduceTemp
            {
                get { return _HeatReduceTemp; }
                set
                {
                    _HeatReduceTemp = value;
                    //1-10
                    if (_HeatReduceTemp > (byte)10 || _HeatReduceTemp < 1)
                    {
                        _HeatReduceTemp = 1;
                        isSaveECO = true;
                    }
                }
            }

            private byte _bytMinHeat;
            public byte bytMinHeat
            {
                get { return _bytMinHeat; }
                set
                {
                    _bytMinHeat = value;
                    //16-30
                    if (_bytMinHeat > (byte)30 || _bytMinHeat < 16)
                    {
                        _bytMinHeat = 25;
                        isSaveECO = false;
                    }
                }
            }

        }
        [Serializable()]
        public partial class HotelCycleMode
        {
            /// <summary>
            /// ID is the only public member in this part; _Enable and the five scene bytes are
            /// private and nothing shown here reads or writes them.
            /// </summary>
            public byte ID;
            private byte _Enable;
            private byte _bytCallScene1;
            private byte _bytCallScene2;
            private byte _bytCallScene3;
            private byte _bytCallScene4;
            private byte _bytCallScene5;
        }
        #endregion Hotel Json
    }




}
