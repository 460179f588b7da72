/*
 * Holds the per-channel settings of an energy module as plain objects, with some fields packed as
 * bits inside byte arrays. ChannelEnable reads and writes channel flags 16 to 32 as single bits of
 * arayEnable[6] to arayEnable[8]. AlarmTargetEnable reads and writes target flags 1 to 20 as bits
 * of arayAlarmEnable[0] to arayAlarmEnable[2]. ChannelInfo groups a ModBusParam, four
 * AlarmTargetEnable masks each paired with a list of AlarmTarget, an AlarmPreset and an
 * EnergyValue, and four wrapper classes each own a separate ChannelInfo. Bit getters return false
 * while their array is null or empty, but bit setters need the array allocated first. Bit setters
 * and the alarm-type setter raise a save flag.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {
        public partial class ChannelEnable
        {
            /// <summary>
            /// Channel 16 is the top bit of arayEnable[6], and each later channel moves up one bit.
            /// Channel n sits at flat bit n + 39, which is byte (n + 39) / 8 and bit (n + 39) % 8.
            /// For this property, 16 + 39 = 55 gives byte 6, bit 7.
            /// </summary>
            public bool bitM_BusChannel16
            {
                get
                {
                    // Starts false, so a null or empty array reads as a cleared flag instead of
                    // throwing.
                    bool bitM_BusChannel16 = false;
                    // The guard rejects only null and zero length. The read below uses index 6, so
                    // this property needs at least seven bytes.
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        // A GetBit result of exactly 1 maps to true. Any other return value maps
                        // to false.
                        bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayEnable[6], 7) == 1) ? true : false);
                    }
                    return bitM_BusChannel16;
                }
                // The setter skips the getter's null check. arayEnable must already hold at least
                // seven bytes, or the indexed write throws.
                set
                {
                    // The helper's return value replaces the whole of arayEnable[6], so each write
                    // is a read-modify-write of that byte, and value chooses SetBit or ClearBit
                    // for bit 7.
                    if (value)
                        arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 7);
                    else
                        arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 7);
                    // Raised on every write, even one that stores the bit value already present.
                    // The flag therefore records that a write happened, not that the byte changed.
                    // No code here resets it.
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 17: 17 + 39 = 56 gives byte 7, bit 0. After channel 16 took the last bit of
            /// byte 6, numbering carries into the next byte.
            /// </summary>
            public bool bitM_BusChannel17
            {
                get
                {
                    bool bitM_BusChannel17 = false;
                    // Same null-or-empty guard as the other channels, but this read indexes
                    // arayEnable[7], so eight bytes are needed from here on.
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel17 = ((RENVETOSysPF.GetBit(arayEnable[7], 0) == 1) ? true : false);
                    }
                    return bitM_BusChannel17;
                }
                set
                {
                    // Writes into arayEnable[7], so the array must be allocated with at least
                    // eight bytes before this setter runs.
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 0);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 0);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 18: 18 + 39 = 57 gives byte 7, bit 1.
            /// </summary>
            public bool bitM_BusChannel18
            {
                get
                {
                    bool bitM_BusChannel18 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        // Reads bit 1 of the same byte that channels 17 to 24 share, so writing
                        // any of those channels rewrites this byte too.
                        bitM_BusChannel18 = ((RENVETOSysPF.GetBit(arayEnable[7], 1) == 1) ? true : false);
                    }
                    return bitM_BusChannel18;
                }
                set
                {
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 1);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 1);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 19: 19 + 39 = 58 gives byte 7, bit 2.
            /// </summary>
            public bool bitM_BusChannel19
            {
                get
                {
                    bool bitM_BusChannel19 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel19 = ((RENVETOSysPF.GetBit(arayEnable[7], 2) == 1) ? true : false);
                    }
                    return bitM_BusChannel19;
                }
                set
                {
                    // Only bit 2 is targeted, and the rest of arayEnable[7] goes through the
                    // helper along with it.
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 2);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 2);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 20: 20 + 39 = 59 gives byte 7, bit 3.
            /// </summary>
            public bool bitM_BusChannel20
            {
                get
                {
                    bool bitM_BusChannel20 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel20 = ((RENVETOSysPF.GetBit(arayEnable[7], 3) == 1) ? true : false);
                    }
                    return bitM_BusChannel20;
                }
                set
                {
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 3);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 3);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 21: 21 + 39 = 60 gives byte 7, bit 4.
            /// </summary>
            public bool bitM_BusChannel21
            {
                get
                {
                    bool bitM_BusChannel21 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel21 = ((RENVETOSysPF.GetBit(arayEnable[7], 4) == 1) ? true : false);
                    }
                    return bitM_BusChannel21;
                }
                set
                {
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 4);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 4);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 22: 22 + 39 = 61 gives byte 7, bit 5.
            /// </summary>
            public bool bitM_BusChannel22
            {
                get
                {
                    bool bitM_BusChannel22 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel22 = ((RENVETOSysPF.GetBit(arayEnable[7], 5) == 1) ? true : false);
                    }
                    return bitM_BusChannel22;
                }
                set
                {
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 5);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 5);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 23: 23 + 39 = 62 gives byte 7, bit 6.
            /// </summary>
            public bool bitM_BusChannel23
            {
                get
                {
                    bool bitM_BusChannel23 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel23 = ((RENVETOSysPF.GetBit(arayEnable[7], 6) == 1) ? true : false);
                    }
                    return bitM_BusChannel23;
                }
                set
                {
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 6);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 6);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 24: 24 + 39 = 63 gives byte 7, bit 7, the last bit of arayEnable[7].
            /// </summary>
            public bool bitM_BusChannel24
            {
                get
                {
                    bool bitM_BusChannel24 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel24 = ((RENVETOSysPF.GetBit(arayEnable[7], 7) == 1) ? true : false);
                    }
                    return bitM_BusChannel24;
                }
                set
                {
                    if (value)
                        arayEnable[7] = RENVETOSysPF.SetBit(arayEnable[7], 7);
                    else
                        arayEnable[7] = RENVETOSysPF.ClearBit(arayEnable[7], 7);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 25: 25 + 39 = 64 gives byte 8, bit 0, so numbering carries into the next
            /// byte again.
            /// </summary>
            public bool bitM_BusChannel25
            {
                get
                {
                    bool bitM_BusChannel25 = false;
                    // This read indexes arayEnable[8], so channels 25 to 32 need at least nine
                    // bytes even though the guard only checks for a non-empty array.
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel25 = ((RENVETOSysPF.GetBit(arayEnable[8], 0) == 1) ? true : false);
                    }
                    return bitM_BusChannel25;
                }
                set
                {
                    // Writes into arayEnable[8], so the array must hold nine bytes before this
                    // setter is called.
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 0);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 0);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 26: 26 + 39 = 65 gives byte 8, bit 1.
            /// </summary>
            public bool bitM_BusChannel26
            {
                get
                {
                    bool bitM_BusChannel26 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel26 = ((RENVETOSysPF.GetBit(arayEnable[8], 1) == 1) ? true : false);
                    }
                    return bitM_BusChannel26;
                }
                set
                {
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 1);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 1);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 27: 27 + 39 = 66 gives byte 8, bit 2.
            /// </summary>
            public bool bitM_BusChannel27
            {
                get
                {
                    bool bitM_BusChannel27 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel27 = ((RENVETOSysPF.GetBit(arayEnable[8], 2) == 1) ? true : false);
                    }
                    return bitM_BusChannel27;
                }
                set
                {
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 2);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 2);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 28: 28 + 39 = 67 gives byte 8, bit 3.
            /// </summary>
            public bool bitM_BusChannel28
            {
                get
                {
                    bool bitM_BusChannel28 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel28 = ((RENVETOSysPF.GetBit(arayEnable[8], 3) == 1) ? true : false);
                    }
                    return bitM_BusChannel28;
                }
                set
                {
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 3);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 3);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 29: 29 + 39 = 68 gives byte 8, bit 4.
            /// </summary>
            public bool bitM_BusChannel29
            {
                get
                {
                    bool bitM_BusChannel29 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel29 = ((RENVETOSysPF.GetBit(arayEnable[8], 4) == 1) ? true : false);
                    }
                    return bitM_BusChannel29;
                }
                set
                {
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 4);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 4);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 30: 30 + 39 = 69 gives byte 8, bit 5.
            /// </summary>
            public bool bitM_BusChannel30
            {
                get
                {
                    bool bitM_BusChannel30 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel30 = ((RENVETOSysPF.GetBit(arayEnable[8], 5) == 1) ? true : false);
                    }
                    return bitM_BusChannel30;
                }
                set
                {
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 5);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 5);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 31: 31 + 39 = 70 gives byte 8, bit 6.
            /// </summary>
            public bool bitM_BusChannel31
            {
                get
                {
                    bool bitM_BusChannel31 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel31 = ((RENVETOSysPF.GetBit(arayEnable[8], 6) == 1) ? true : false);
                    }
                    return bitM_BusChannel31;
                }
                set
                {
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 6);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 6);
                    isSaveEnable = true;
                }
            }
            /// <summary>
            /// Channel 32: 32 + 39 = 71 gives byte 8, bit 7. It is the last channel flag here and
            /// fills arayEnable[8] completely.
            /// </summary>
            public bool bitM_BusChannel32
            {
                get
                {
                    bool bitM_BusChannel32 = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        bitM_BusChannel32 = ((RENVETOSysPF.GetBit(arayEnable[8], 7) == 1) ? true : false);
                    }
                    return bitM_BusChannel32;
                }
                set
                {
                    if (value)
                        arayEnable[8] = RENVETOSysPF.SetBit(arayEnable[8], 7);
                    else
                        arayEnable[8] = RENVETOSysPF.ClearBit(arayEnable[8], 7);
                    // As with every channel property, the save flag is set after the byte is
                    // replaced. A write that throws on a missing array leaves the flag unchanged.
                    isSaveEnable = true;
                }
            }
        }
        /// <summary>
        /// LocalEnergy, ModbusEnergy, M_BusEnergy and ImpulseEnergy have the same shape: one
        /// ChannelInfo each, created with the object. Changing one wrapper's settings does not
        /// touch the others.
        /// </summary>
        [System.Serializable]
        public class LocalEnergy
        {
            /// <summary>
            /// Created at construction, so channelInfo is non-null on a new wrapper unless
            /// something assigns null later.
            /// </summary>
            public ChannelInfo channelInfo = new ChannelInfo();
        }
        [System.Serializable]
        public class ModbusEnergy
        {
            public ChannelInfo channelInfo = new ChannelInfo();
        }
        [System.Serializable]
        public class M_BusEnergy
        {
            public ChannelInfo channelInfo = new ChannelInfo();
        }
        [System.Serializable]
        public class ImpulseEnergy
        {
            public ChannelInfo channelInfo = new ChannelInfo();
        }

        /// <summary>
        /// Collects one channel's settings: ModBus parameters, four alarm enable masks, four lists
        /// of alarm targets, the alarm preset values and an EnergyValue record. Every member is
        /// created at construction, so a new ChannelInfo has no null sub-objects and its four
        /// target lists are empty.
        /// </summary>
        [System.Serializable]
        public class ChannelInfo
        {
            [System.Serializable]
            public class ModBusParam
            {
                /// <summary>
                /// Backing field for bytSmallType. It starts at 0, which is also the value the
                /// setter falls back to.
                /// </summary>
                private byte _bytSmallType = 0;
                public byte bytSmallType
                {
                    get { return _bytSmallType; }
                    // Stores the value first and then replaces anything above 4 with 0. For
                    // example, 3 is kept and 7 becomes 0, so the property always reads 0 to 4.
                    set
                    {
                        _bytSmallType = value;
                        if (_bytSmallType > 4 || _bytSmallType < 0)
                        {
                            _bytSmallType = 0;
                        }
                    }
                }
                /// <summary>
                /// No initializer, so a new ModBusParam reads 0 here even though the setter never
                /// stores 0. The 1 to 72 range holds only after the first assignment.
                /// </summary>
                private byte _bytLogicChannelNo;
                public byte bytLogicChannelNo
                {
                    get { return _bytLogicChannelNo; }
                    // Values outside 1 to 72 become 1. For example, 0 becomes 1, 73 becomes 1 and
                    // 72 is kept.
                    set
                    {
                        _bytLogicChannelNo = value;
                        if (_bytLogicChannelNo > 72 || _bytLogicChannelNo < 1)
                        {
                            _bytLogicChannelNo = 1;
                        }
                    }
                }

                /// <summary>
                /// None of the ModBusParam setters raise this flag, so the code that changes these
                /// values must set it.
                /// </summary>
                public bool isSaveModBusParam = false;

                /// <summary>
                /// bytParam1 and iParam2 are stored exactly as given, with no range check.
                /// </summary>
                private byte _bytParam1 = 0;
                public byte bytParam1
                {
                    get { return _bytParam1; }
                    set { _bytParam1 = value; }
                }

                private int _iParam2 = 0;
                public int iParam2
                {
                    get { return _iParam2; }
                    set { _iParam2 = value; }
                }


                /// <summary>
                /// Fixed at 20 bytes on creation. Code that fills it has to respect that length or
                /// replace the array.
                /// </summary>
                public byte[] aryRemark = new byte[20];
            }
            /// <summary>
            /// Holds one alarm kind's target flags as bits of arayAlarmEnable plus an alarm type
            /// value. Target k sits at byte (k - 1) / 8, bit (k - 1) % 8.
            /// </summary>
            [System.Serializable]
            public class AlarmTargetEnable
            {
                /// <summary>
                /// Set by bytAlarmType and by every bitTarget setter. No code here clears it.
                /// </summary>
                public bool isSaveAlarmChannel = false;

                private byte _bytAlarmType = 0;
                public byte bytAlarmType
                {
                    get
                    {
                        return _bytAlarmType;
                    }
                    // Values above 3 become 0. For example, 2 is kept and 5 becomes 0, so the
                    // stored type is always 0 to 3.
                    set
                    {
                        _bytAlarmType = value;
                        if (_bytAlarmType > 3 || _bytAlarmType < 0)
                        {
                            _bytAlarmType = 0;
                        }
                        // Raised even when the value was clamped or matches the current one.
                        isSaveAlarmChannel = true;
                    }
                }

                /// <summary>
                /// Has no initializer, so it stays null until a caller assigns an array. bitTarget
                /// getters read false while it is null, and bitTarget setters throw until it is
                /// set.
                /// </summary>
                private byte[] _arayAlarmEnable;
                public byte[] arayAlarmEnable
                {
                    get { return _arayAlarmEnable; }
                    set
                    {
                        // Stores the caller's array reference itself, so bit writes through
                        // bitTargetN change that array and are visible to whoever supplied it.
                        _arayAlarmEnable = value;
                    }
                }
                /// <summary>
                /// Target 1: (1 - 1) / 8 = 0 and (1 - 1) % 8 = 0, giving byte 0, bit 0.
                /// </summary>
                public bool bitTarget1
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        // Returns false for a null or empty array. Targets 1 to 8 read only index
                        // 0, so one byte is enough for them.
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 0) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        // The value chooses SetBit or ClearBit on bit 0, and the result replaces
                        // all of arayAlarmEnable[0].
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 0);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 0);
                        // The flag is set after the byte is replaced, so a write that throws on a
                        // null array leaves the flag unchanged.
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 2: byte 0, bit 1.
                /// </summary>
                public bool bitTarget2
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 1) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 1);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 1);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 3: byte 0, bit 2.
                /// </summary>
                public bool bitTarget3
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 2) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 2);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 2);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 4: byte 0, bit 3.
                /// </summary>
                public bool bitTarget4
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 3) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 3);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 3);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 5: byte 0, bit 4.
                /// </summary>
                public bool bitTarget5
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 4) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 4);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 4);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 6: byte 0, bit 5.
                /// </summary>
                public bool bitTarget6
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 5) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 5);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 5);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 7: byte 0, bit 6.
                /// </summary>
                public bool bitTarget7
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 6) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 6);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 6);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 8: byte 0, bit 7, the last bit of arayAlarmEnable[0].
                /// </summary>
                public bool bitTarget8
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[0], 7) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[0] = RENVETOSysPF.SetBit(arayAlarmEnable[0], 7);
                        else
                            arayAlarmEnable[0] = RENVETOSysPF.ClearBit(arayAlarmEnable[0], 7);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 9: (9 - 1) / 8 = 1 and (9 - 1) % 8 = 0, giving byte 1, bit 0.
                /// </summary>
                public bool bitTarget9
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        // This read indexes arayAlarmEnable[1], so targets 9 to 16 need at least
                        // two bytes. The guard here checks only for a non-empty array.
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 0) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        // Writing targets 9 to 16 needs an array of at least two bytes.
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 0);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 0);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 10: byte 1, bit 1.
                /// </summary>
                public bool bitTarget10
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 1) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 1);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 1);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 11: byte 1, bit 2.
                /// </summary>
                public bool bitTarget11
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 2) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 2);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 2);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 12: byte 1, bit 3.
                /// </summary>
                public bool bitTarget12
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 3) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 3);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 3);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 13: byte 1, bit 4.
                /// </summary>
                public bool bitTarget13
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 4) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 4);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 4);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 14: byte 1, bit 5.
                /// </summary>
                public bool bitTarget14
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 5) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 5);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 5);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 15: byte 1, bit 6.
                /// </summary>
                public bool bitTarget15
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 6) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 6);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 6);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 16: byte 1, bit 7, the last bit of arayAlarmEnable[1].
                /// </summary>
                public bool bitTarget16
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[1], 7) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[1] = RENVETOSysPF.SetBit(arayAlarmEnable[1], 7);
                        else
                            arayAlarmEnable[1] = RENVETOSysPF.ClearBit(arayAlarmEnable[1], 7);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 17: (17 - 1) / 8 = 2 and (17 - 1) % 8 = 0, giving byte 2, bit 0. Targets
                /// 17 to 20 need at least three bytes to read or write.
                /// </summary>
                public bool bitTarget17
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[2], 0) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[2] = RENVETOSysPF.SetBit(arayAlarmEnable[2], 0);
                        else
                            arayAlarmEnable[2] = RENVETOSysPF.ClearBit(arayAlarmEnable[2], 0);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 18: byte 2, bit 1.
                /// </summary>
                public bool bitTarget18
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[2], 1) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[2] = RENVETOSysPF.SetBit(arayAlarmEnable[2], 1);
                        else
                            arayAlarmEnable[2] = RENVETOSysPF.ClearBit(arayAlarmEnable[2], 1);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 19: byte 2, bit 2.
                /// </summary>
                public bool bitTarget19
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[2], 2) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[2] = RENVETOSysPF.SetBit(arayAlarmEnable[2], 2);
                        else
                            arayAlarmEnable[2] = RENVETOSysPF.ClearBit(arayAlarmEnable[2], 2);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// Target 20: (20 - 1) / 8 = 2 and (20 - 1) % 8 = 3, giving byte 2, bit 3. It is
                /// the last target property, so bits 4 to 7 of byte 2 have no property here.
                /// </summary>
                public bool bitTarget20
                {
                    get
                    {
                        bool bitM_BusChannel16 = false;
                        if (arayAlarmEnable != null && arayAlarmEnable.Length > 0)
                        {
                            bitM_BusChannel16 = ((RENVETOSysPF.GetBit(arayAlarmEnable[2], 3) == 1) ? true : false);
                        }
                        return bitM_BusChannel16;
                    }
                    set
                    {
                        if (value)
                            arayAlarmEnable[2] = RENVETOSysPF.SetBit(arayAlarmEnable[2], 3);
                        else
                            arayAlarmEnable[2] = RENVETOSysPF.ClearBit(arayAlarmEnable[2], 3);
                        isSaveAlarmChannel = true;
                    }
                }
                /// <summary>
                /// A separate array of 20 flags, allocated on creation. No bitTarget property reads
                /// or writes it, so it does not follow arayAlarmEnable.
                /// </summary>
                public bool[] bitTarget = new bool[20];
            }
            /// <summary>
            /// Holds up to four alarm slots, each with a type, a threshold value and an enable
            /// flag, plus a count. None of its setters raise isSaveAlarmPreset, so the caller must
            /// set that flag when it changes values.
            /// </summary>
            [System.Serializable]
            public class AlarmPreset
            {
                public bool isSaveAlarmPreset = false;

                private byte _bytSumCount = 0;
                public byte bytSumCount
                {
                    get
                    {
                        return _bytSumCount;
                    }
                    // Values above 4 become 0. For example, 4 is kept and 6 becomes 0, so the
                    // count reads 0 to 4.
                    set
                    {
                        _bytSumCount = value;
                        if (_bytSumCount > 4 || _bytSumCount < 0)
                            _bytSumCount = 0;
                    }
                }
                /// <summary>
                /// Each of the four alarm values maps exactly 0xFFFF to 0 and stores anything else
                /// as given. Only that one value is changed, so 65535 becomes 0 while 65534 and
                /// 65536 are kept.
                /// </summary>
                private int _iAlarmValue1 = 0;
                public int iAlarmValue1
                {
                    get { return _iAlarmValue1; }
                    set
                    {
                        _iAlarmValue1 = value;
                        if (_iAlarmValue1 == 0xffff) _iAlarmValue1 = 0;
                    }
                }

                /// <summary>
                /// The alarm type and enable fields of each slot are stored as given, with no range
                /// check and no link to the matching value property.
                /// </summary>
                private byte _bytAlarmType1;
                public byte bytAlarmType1
                {
                    get { return _bytAlarmType1; }
                    set { _bytAlarmType1 = value; }
                }
                private bool _isAlarmEnable1 = false;
                public bool isAlarmEnable1
                {
                    get { return _isAlarmEnable1; }
                    set { _isAlarmEnable1 = value; }
                }

                private byte _bytAlarmType2;
                public byte bytAlarmType2
                {
                    get { return _bytAlarmType2; }
                    set { _bytAlarmType2 = value; }
                }
                /// <summary>
                /// Same rule as slot 1: exactly 0xFFFF is stored as 0.
                /// </summary>
                private int _iAlarmValue2 = 0;
                public int iAlarmValue2
                {
                    get { return _iAlarmValue2; }
                    set
                    {
                        _iAlarmValue2 = value;
                        if (_iAlarmValue2 == 0xffff) _iAlarmValue2 = 0;
                    }
                }
                private bool _isAlarmEnable2 = false;
                public bool isAlarmEnable2
                {
                    get { return _isAlarmEnable2; }
                    set { _isAlarmEnable2 = value; }
                }

                private byte _bytAlarmType3 = 0;
                public byte bytAlarmType3
                {
                    get { return _bytAlarmType3; }
                    set { _bytAlarmType3 = value; }
                }
                /// <summary>
                /// Same rule as slot 1: exactly 0xFFFF is stored as 0.
                /// </summary>
                private int _iAlarmValue3 = 0;
                public int iAlarmValue3
                {
                    get { return _iAlarmValue3; }
                    set
                    {
                        _iAlarmValue3 = value;
                        if (_iAlarmValue3 == 0xffff) _iAlarmValue3 = 0;
                    }
                }
                private bool _isAlarmEnable3 = false;
                public bool isAlarmEnable3
                {
                    get { return _isAlarmEnable3; }
                    set { _isAlarmEnable3 = value; }
                }
                private byte _bytAlarmType4 = 0;
                public byte bytAlarmType4
                {
                    get { return _bytAlarmType4; }
                    set { _bytAlarmType4 = value; }
                }
                /// <summary>
                /// Same rule as slot 1: exactly 0xFFFF is stored as 0.
                /// </summary>
                private int _iAlarmValue4 = 0;
                public int iAlarmValue4
                {
                    get { return _iAlarmValue4; }
                    set
                    {
                        _iAlarmValue4 = value;
                        if (_iAlarmValue4 == 0xffff) _iAlarmValue4 = 0;
                    }
                }
                private bool _isAlarmEnable4 = false;
                public bool isAlarmEnable4
                {
                    get { return _isAlarmEnable4; }
                    set { _isAlarmEnable4 = value; }
                }
            }
            /// <summary>
            /// One entry in a ChannelInfo target list: an alarm type, a target number and a command
            /// target. Both byte properties are stored as given, so nothing here checks them
            /// against AlarmTargetEnable or its 20 target bits.
            /// </summary>
            [System.Serializable]
            public class AlarmTarget
            {
                /// <summary>
                /// No setter in this class raises it, so code that edits a target must set it.
                /// </summary>
                public bool isSaveAlarmTarget = false;

                private byte _bytAlarmType;

                public byte bytAlarmType
                {
                    get { return _bytAlarmType; }
                    set { _bytAlarmType = value; }
                }
                private byte _bytTargetNo;

                public byte bytTargetNo
                {
                    get { return _bytTargetNo; }
                    set { _bytTargetNo = value; }
                }
                /// <summary>
                /// Each AlarmTarget gets its own ControlTargets instance at construction, so
                /// entries in a list never share one.
                /// </summary>
                public UVCMD.ControlTargets cmdTarget = new UVCMD.ControlTargets();
            }

            /// <summary>
            /// One ModBusParam per channel. Its bytLogicChannelNo reads 0 until first assigned.
            /// </summary>
            public ModBusParam modBusParam = new ModBusParam();

            /// <summary>
            /// The four enable masks are separate objects, each with its own arayAlarmEnable left
            /// null until assigned. Calling a bitTarget setter on any of them before that array is
            /// assigned throws.
            /// </summary>
            public AlarmTargetEnable OverCurrentTargetEnable = new AlarmTargetEnable();

            public AlarmTargetEnable OverLoadTargetEnable = new AlarmTargetEnable();

            public AlarmTargetEnable OverVTargetEnable = new AlarmTargetEnable();

            public AlarmTargetEnable LowVTargetEnable = new AlarmTargetEnable();

            /// <summary>
            /// Created with the channel, so energyValue starts with every byte field at 0.
            /// </summary>
            public EnergyValue energyValue = new EnergyValue();

            public AlarmPreset alarmPreset = new AlarmPreset();

            /// <summary>
            /// The four target lists start empty. Each pairs by name with the enable mask of the
            /// same alarm kind, but the two are kept separately and nothing here syncs them.
            /// </summary>
            public List<AlarmTarget> OverCurrentTarget = new List<AlarmTarget>();

            public List<AlarmTarget> OverLoadTarget = new List<AlarmTarget>();

            public List<AlarmTarget> OverVTarget = new List<AlarmTarget>();

            public List<AlarmTarget> LowVTarget = new List<AlarmTarget>();
        }
        [System.Serializable]
        public partial class EnergyValue
        {
            /// <summary>
            /// Every EnergyValue property below is a plain byte stored and returned unchanged, with
            /// no range check. A value outside a field's expected range, such as a month of 13, is
            /// kept as given.
            /// </summary>
            private byte _bytLargeType;

            public byte bytLargeType
            {
                get { return _bytLargeType; }
                set { _bytLargeType = value; }
            }
            private byte _bytSmallType;

            public byte bytSmallType
            {
                get { return _bytSmallType; }
                set { _bytSmallType = value; }
            }
            private byte _bytChannel;

            public byte bytChannel
            {
                get { return _bytChannel; }
                set { _bytChannel = value; }
            }
            private byte _bytNum;

            public byte bytNum
            {
                get { return _bytNum; }
                set { _bytNum = value; }
            }
            private byte _bytYear;

            public byte bytYear
            {
                get { return _bytYear; }
                set { _bytYear = value; }
            }
            private byte _bytMonth;

            public byte bytMonth
            {
                get { return _bytMonth; }
                set { _bytMonth = value; }
            }
            private byte _bytDay;

            public byte bytDay
            {
                get { return _bytDay; }
                set { _bytDay = value; }
            }
            private byte _bytHour;

            public byte bytHour
            {
                get { return _bytHour; }
                set { _bytHour = value; }
            }
            private byte _bytMinute;

            public byte bytMinute
            {
                get { return _bytMinute; }
                set { _bytMinute = value; }
            }
            private byte _bytReserved1;
            private byte _bytReserved2;
            private byte[] _arayErgyValue;
        }
    }
}
