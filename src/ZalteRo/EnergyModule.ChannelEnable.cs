/*
 * Keeps an energy module's channel enable flags and its two sets of serial settings, and reads one
 * energy value from the device. The EnergyModule partial class holds lists of channel entries for
 * four source kinds, load-progress flags, meter counts and a selected channel index. ChannelEnable
 * packs its on/off flags into one byte array: each boolean property reads or writes a single bit,
 * and every write raises isSaveEnable. CommonInfo stores baud rate, parity and polling time; an
 * out-of-range value is replaced with 0 and a save flag is raised. GetEnergyValueFromModule sends
 * a request and, if the send succeeds, copies the reply's fields from the shared receive buffer
 * into oEnergyValue.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.Net.Sockets;

using System.Windows.Forms;


namespace ZalteRo
{
    public partial class EnergyModule : RenvetoDeviceBackupAndRestore
    {

        /// <summary>
        /// General load-complete flag. It starts false and nothing in this part sets it, so it only
        /// changes when other code assigns it.
        /// </summary>
        public bool isLoadFinshed = false;
        /// <summary>
        /// Enable mask for every channel kind. It is created with a null byte array, so a getter
        /// returns false and a setter cannot be used until arayEnable is assigned.
        /// </summary>
        public ChannelEnable channelEnable = new ChannelEnable();
        /// <summary>
        /// Serial settings for the Modbus side. It is a separate CommonInfo instance from the M-Bus
        /// one, so clamping or save flags on one never affect the other.
        /// </summary>
        public CommonInfo oModbusCommonInfo = new CommonInfo();
        /// <summary>
        /// Serial settings for the M-Bus side, with the same clamping rules as the Modbus instance
        /// but its own fields and flags.
        /// </summary>
        public CommonInfo oM_BusCommonInfo = new CommonInfo();

        /// <summary>
        /// Per-channel entries, one list per source kind: local, Modbus, M-Bus and impulse. Each
        /// list starts empty and is filled elsewhere.
        /// </summary>
        public List<LocalEnergy> oLocal = new List<LocalEnergy>();                
        public List<ModbusEnergy> oModbus = new List<ModbusEnergy>();
        public List<M_BusEnergy> oM_Bus = new List<M_BusEnergy>();
        public List<ImpulseEnergy> oImpulse = new List<ImpulseEnergy>();
        /// <summary>
        /// Holds the last energy reading. GetEnergyValueFromModule fills it only on a successful
        /// send, so after a failed call it still holds the previous reading's fields.
        /// </summary>
        public EnergyValue oEnergyValue = new EnergyValue();

        /// <summary>
        /// Meter counts for electric, water and gas. Each starts at 1, not 0.
        /// </summary>
        public int iElectricMeterCount = 1;
        public int iWaterMeterCount = 1;
        public int iGasMeterCount = 1;

        /// <summary>
        /// One load-complete flag per source kind, matching the four lists above. Each starts false
        /// and is set independently of the others.
        /// </summary>
        public bool isLoadLocalFinished = false;
        public bool isLoadModbusFinished = false;
        public bool isLoadM_BusFinished = false;
        public bool isLoadImpulseFinished = false;

        /// <summary>
        /// Index of the channel currently selected. It starts at 0, and nothing in this part
        /// changes it.
        /// </summary>
        public int iChannelNoNowSelected = 0;

        /// <summary>
        /// With [Serializable], the private backing fields and the public save flags are included
        /// when an instance is serialized, so a saved copy keeps both the values and their
        /// pending-save state.
        /// </summary>
        [Serializable]
        public class CommonInfo
        {
            /// <summary>
            /// Baud rate is stored as a small code, not a rate in bits per second. Codes 0 to 8 are
            /// kept as given.
            /// </summary>
            public byte bytBaudRate
            {
                get { return _bytBaudRate; }
                // The value is stored first and then checked. A code above 8 is overwritten, so
                // the getter never returns more than 8. For example, assigning 9 stores 0 and sets
                // isSaveBaudRate to true.
                set
                {
                    _bytBaudRate = value;
                    if (_bytBaudRate > 8)
                    {
                        _bytBaudRate = 0;
                        // Raising the flag marks the replaced value as needing to be written back.
                        // A valid assignment later does not clear the flag, so it stays true until
                        // something assigns false.
                        isSaveBaudRate = true;
                    }
                }
            }

            /// <summary>
            /// Parity is also a code. Values above 6 are replaced with 0; for example, 7 becomes 0.
            /// </summary>
            public byte bytParityBit
            {
                get { return _bytParityBit; }
                set
                {
                    _bytParityBit = value;
                    if (_bytParityBit > 6 || _bytParityBit < 0)
                    {
                        _bytParityBit = 0;
                        // An out-of-range parity raises isSaveBaudRate, the same flag the baud
                        // rate uses. There is no separate parity save flag, so that flag stands
                        // for both settings.
                        isSaveBaudRate = true;
                    }
                }
            }

            /// <summary>
            /// The baud-rate type is stored exactly as given, with no range check and no save flag.
            /// </summary>
            public byte bytBaudRateType
            {
                get { return _bytBaudRateType; }
                set { _bytBaudRateType = value; }
            }

            /// <summary>
            /// Shared save flag for the baud rate and the parity. It is set to true by either
            /// setter's clamping and is never cleared inside this class.
            /// </summary>
            public bool isSaveBaudRate
            {
                get { return _isSaveBaudRate; }
                set { _isSaveBaudRate = value; }
            }

            /// <summary>
            /// Polling time is an int with an upper limit of 60. Values up to 60 are kept as given.
            /// </summary>
            public int iPollingTime
            {
                get { return _iPollingTime; }
                set
                {
                    _iPollingTime = value;
                    // Anything above 60 is replaced with 0 and isSavePollingTime is raised. For
                    // example, 75 becomes 0 and the flag becomes true, while 60 stays 60 and the
                    // flag is left as it was.
                    if (_iPollingTime > 60)
                    {
                        _iPollingTime = 0;
                        isSavePollingTime = true;
                    }
                }
            }
            /// <summary>
            /// Unlike the baud-rate flag, this one is a public field, not a property. Callers can
            /// clear it directly after the corrected polling time has been saved.
            /// </summary>
            public bool isSavePollingTime = false;

            /// <summary>
            /// Defaults for the three range-checked settings. Because they are assigned here rather
            /// than through the setters, a new instance starts with every save flag false.
            /// </summary>
            private byte _bytBaudRate = 0;
            private byte _bytParityBit = 0;
            private int _iPollingTime = 0;


            private byte _bytBaudRateType = 0;
            private bool _isSaveBaudRate = false;
        }

        [Serializable]
        public partial class ChannelEnable
        {
            /// <summary>
            /// Raw enable mask; the bit properties below read and write it in place. Byte 0: bits
            /// 0-3 are local energy channels 1-4, and bits 4-7 are the pulse type of channels 1-4.
            /// Bytes 1-4: Modbus channels 1-32. Bytes 5-6: M-Bus channels 1-15. Assigning a new
            /// array replaces the reference and does not raise isSaveEnable.
            /// </summary>
            public byte[] arayEnable
            {
                get { return _arayEnable; }
                set { _arayEnable = value; }
            }


            /// <summary>
            /// Bit 0 of byte 0. Every flag property below follows this pattern, with only the byte
            /// index and bit number changing.
            /// </summary>
            public bool bitLocalEnergyChannel1
            {
                get
                {
                    bool tmp = false;
                    // The null and empty check lets the getter be used before the mask is loaded:
                    // it then returns false instead of throwing.
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        // A flag counts as enabled only when RENVETOSysPF.GetBit returns exactly 1
                        // for the given byte and bit position.
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 0) == 1);
                    }
                    return tmp;
                }
                set
                {
                    // The helper's result is written back into the array element, so the byte is
                    // updated in place. The other seven bits of that byte keep their state. There
                    // is no null check here, so arayEnable must be assigned before any setter is
                    // called.
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 0);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 0);
                    // Every assignment marks the mask as changed, even if the bit already had the
                    // requested value. Assigning false to a bit that is already clear still sets
                    // isSaveEnable.
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Local energy channel 2 is bit 1 of byte 0, following channel 1 in bit order.
            /// </summary>
            public bool bitLocalEnergyChannel2
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 1) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 1);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 1);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Local energy channel 3 is bit 2 of byte 0.
            /// </summary>
            public bool bitLocalEnergyChannel3
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 2) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 2);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 2);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Local energy channel 4 is bit 3 of byte 0, the last local channel. The upper half of
            /// the byte holds the pulse-type flags.
            /// </summary>
            public bool bitLocalEnergyChannel4
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 3) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 3);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 3);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Pulse type for channel 1 is bit 4 of byte 0. It shares a byte with the local enable
            /// flags, so writing it rewrites byte 0 but leaves bits 0-3 as they were.
            /// </summary>
            public bool bitPulseTypeChannel1
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 4) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 4);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 4);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Pulse type for channel 2 is bit 5 of byte 0.
            /// </summary>
            public bool bitPulseTypeChannel2
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 5) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 5);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 5);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Pulse type for channel 3 is bit 6 of byte 0.
            /// </summary>
            public bool bitPulseTypeChannel3
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 6) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 6);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 6);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Pulse type for channel 4 is bit 7 of byte 0, the highest bit of the first byte.
            /// </summary>
            public bool bitPulseTypeChannel4
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[0], 7) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[0] = RENVETOSysPF.SetBit(arayEnable[0], 7);
                    else arayEnable[0] = RENVETOSysPF.ClearBit(arayEnable[0], 7);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channels start at byte 1. Channel n uses byte 1 + (n-1)/8 with integer
            /// division, and bit (n-1) % 8. Channel 1 gives byte 1, bit 0.
            /// </summary>
            public bool bitModbusChannel1
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        // The getter's guard still only checks that the array has at least one
                        // element, because it is copied unchanged from the byte-0 properties.
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 0) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 0);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 0);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel2
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 1) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 1);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 1);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channel 3 uses byte 1, bit 2, since (3-1)/8 = 0 and (3-1)%8 = 2.
            /// </summary>
            public bool bitModbusChannel3
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 2) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 2);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 2);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel4
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 3) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 3);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 3);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel5
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 4) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 4);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 4);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel6
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 5) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 5);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 5);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel7
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 6) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 6);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 6);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channel 8 is the last bit of byte 1: (8-1)/8 = 0 gives byte 1, and (8-1)%8 =
            /// 7 gives bit 7.
            /// </summary>
            public bool bitModbusChannel8
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[1], 7) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[1] = RENVETOSysPF.SetBit(arayEnable[1], 7);
                    else arayEnable[1] = RENVETOSysPF.ClearBit(arayEnable[1], 7);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channel 9 starts byte 2: (9-1)/8 = 1 gives byte 2, and (9-1)%8 = 0 gives bit
            /// 0.
            /// </summary>
            public bool bitModbusChannel9
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 0) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 0);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 0);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel10
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 1) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 1);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 1);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel11
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 2) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 2);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 2);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channel 12 gives (12-1)/8 = 1 and (12-1)%8 = 3, so it uses byte 2, bit 3.
            /// </summary>
            public bool bitModbusChannel12
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 3) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 3);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 3);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel13
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 4) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 4);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 4);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel14
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 5) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 5);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 5);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel15
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 6) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 6);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 6);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel16
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[2], 7) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[2] = RENVETOSysPF.SetBit(arayEnable[2], 7);
                    else arayEnable[2] = RENVETOSysPF.ClearBit(arayEnable[2], 7);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channel 17 starts byte 3: (17-1)/8 = 2 gives byte 3, and bit 0.
            /// </summary>
            public bool bitModbusChannel17
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 0) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 0);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 0);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel18
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 1) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 1);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 1);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Worked example: Modbus channel 19 gives (19-1)/8 = 2 and (19-1)%8 = 2, so it uses
            /// byte 3, bit 2.
            /// </summary>
            public bool bitModbusChannel19
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 2) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 2);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 2);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel20
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 3) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 3);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 3);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel21
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 4) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 4);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 4);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel22
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 5) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 5);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 5);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel23
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 6) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 6);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 6);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel24
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[3], 7) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[3] = RENVETOSysPF.SetBit(arayEnable[3], 7);
                    else arayEnable[3] = RENVETOSysPF.ClearBit(arayEnable[3], 7);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channel 25 starts byte 4, the last Modbus byte: (25-1)/8 = 3 gives byte 4,
            /// and bit 0.
            /// </summary>
            public bool bitModbusChannel25
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 0) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 0);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 0);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel26
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 1) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 1);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 1);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel27
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 2) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 2);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 2);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel28
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 3) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 3);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 3);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel29
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 4) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 4);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 4);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel30
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 5) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 5);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 5);
                    isSaveEnable = true;
                }
            }

            public bool bitModbusChannel31
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 6) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 6);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 6);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// Modbus channel 32 is byte 4, bit 7, the last Modbus flag. Bytes 1 to 4 hold exactly
            /// 32 Modbus bits.
            /// </summary>
            public bool bitModbusChannel32
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[4], 7) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[4] = RENVETOSysPF.SetBit(arayEnable[4], 7);
                    else arayEnable[4] = RENVETOSysPF.ClearBit(arayEnable[4], 7);
                    isSaveEnable = true;
                }
            }
            
            /// <summary>
            /// M-Bus channels start at byte 5. Channel n uses byte 5 + (n-1)/8 and bit (n-1) % 8,
            /// so channel 1 is byte 5, bit 0.
            /// </summary>
            public bool bitM_BusChannel1
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 0) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 0);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 0);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel2
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 1) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 1);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 1);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel3
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 2) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 2);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 2);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel4
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 3) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 3);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 3);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// M-Bus channel 5 gives (5-1)/8 = 0 and (5-1)%8 = 4, so it uses byte 5, bit 4.
            /// </summary>
            public bool bitM_BusChannel5
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 4) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 4);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 4);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel6
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 5) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 5);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 5);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel7
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 6) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 6);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 6);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// M-Bus channel 8 is byte 5, bit 7, the last bit of the first M-Bus byte.
            /// </summary>
            public bool bitM_BusChannel8
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[5], 7) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[5] = RENVETOSysPF.SetBit(arayEnable[5], 7);
                    else arayEnable[5] = RENVETOSysPF.ClearBit(arayEnable[5], 7);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// M-Bus channel 9 moves to byte 6: (9-1)/8 = 1 gives byte 6, and bit 0.
            /// </summary>
            public bool bitM_BusChannel9
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[6], 0) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 0);
                    else arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 0);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel10
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[6], 1) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 1);
                    else arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 1);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel11
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[6], 2) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 2);
                    else arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 2);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel12
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[6], 3) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 3);
                    else arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 3);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel13
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[6], 4) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 4);
                    else arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 4);
                    isSaveEnable = true;
                }
            }

            public bool bitM_BusChannel14
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[6], 5) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 5);
                    else arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 5);
                    isSaveEnable = true;
                }
            }

            /// <summary>
            /// M-Bus channel 15 is byte 6, bit 6, the highest M-Bus flag defined. No property reads
            /// or writes bit 7 of byte 6, so that bit keeps whatever value the loaded array had.
            /// </summary>
            public bool bitM_BusChannel15
            {
                get
                {
                    bool tmp = false;
                    if (arayEnable != null && arayEnable.Length > 0)
                    {
                        tmp = (RENVETOSysPF.GetBit(arayEnable[6], 6) == 1);
                    }
                    return tmp;
                }
                set
                {
                    if (value) arayEnable[6] = RENVETOSysPF.SetBit(arayEnable[6], 6);
                    else arayEnable[6] = RENVETOSysPF.ClearBit(arayEnable[6], 6);
                    isSaveEnable = true;
                }
            }



            
            /// <summary>
            /// Set by every flag setter and never cleared inside this class. Code that saves the
            /// mask has to reset it itself to notice later edits.
            /// </summary>
            public bool isSaveEnable = false;
            /// <summary>
            /// Starts null, which the getters treat as all flags off. The setters require it to be
            /// assigned first.
            /// </summary>
            private byte[] _arayEnable = null;
        }

        #region 提取电量

        /// <summary>
        /// Sends one request to the module and, on success, decodes the reply into oEnergyValue. It
        /// returns the send result, so true means the fields were refreshed and false means they
        /// were left unchanged.
        /// </summary>
        public bool GetEnergyValueFromModule(byte[] aryTmp, byte bytSubID, byte bytDevID, byte bytAlarmChannelNo, byte bytType)
        {
            // The caller-built payload is sent with command code 0x359D to the given subnet and
            // device ID at this module's IP address. The reply is not returned by this call; on
            // success it is read from the shared buffer CsConst.myReceiveTmp.myRevBuf, so decoding
            // must happen right after the call.
            if (CsConst.mySends.AddBufToSndList(aryTmp, 0x359D, bytSubID, bytDevID, false, true, true, false, this.DevicestrIP))
            {
                // The reply fields start at buffer offset 27: byte 27 is the large type and byte
                // 28 the small type.
                oEnergyValue.bytLargeType = CsConst.myReceiveTmp.myRevBuf[27];
                oEnergyValue.bytSmallType = CsConst.myReceiveTmp.myRevBuf[28];
                oEnergyValue.bytChannel = CsConst.myReceiveTmp.myRevBuf[28];
                // Byte 29 is stored as the count; the timestamp follows in bytes 30 to 35.
                oEnergyValue.bytNum = CsConst.myReceiveTmp.myRevBuf[29];
                // Year, month, day, hour, minute and second each take one raw byte, offsets 30 to
                // 35 in that order, and are copied without conversion or range checks.
                oEnergyValue.bytYear = CsConst.myReceiveTmp.myRevBuf[30];
                oEnergyValue.bytMonth = CsConst.myReceiveTmp.myRevBuf[31];
                oEnergyValue.bytDay = CsConst.myReceiveTmp.myRevBuf[32];
                oEnergyValue.bytHour = CsConst.myReceiveTmp.myRevBuf[33];
                oEnergyValue.bytMinute = CsConst.myReceiveTmp.myRevBuf[34];
                oEnergyValue.bytSecond = CsConst.myReceiveTmp.myRevBuf[35];
                // Byte 36 is the unit code, copied as-is; its meaning is left to whoever reads
                // oEnergyValue.
                oEnergyValue.bytUnit = CsConst.myReceiveTmp.myRevBuf[36];
                // A new 4-byte array is allocated on each successful call, so a reference to an
                // earlier reading's bytes is not overwritten.
                oEnergyValue.arayEnergy = new byte[4];
                // Copies buffer bytes 37 to 40 exactly as received. No byte-order conversion or
                // numeric decoding is done here, so readers of arayEnergy must combine the four
                // bytes themselves.
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 37, oEnergyValue.arayEnergy, 0, 4);
                // Success is reported only after every field has been copied, so a true result
                // means the whole reading, offsets 27 to 40, was taken from the same reply.
                return true;
            }
            // If the send fails, no field of oEnergyValue is touched, so it still holds the
            // previous reading.
            return false;
        }
        #endregion
    }
}
