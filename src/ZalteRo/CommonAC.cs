/*
 * Holds the settings of one air-conditioning channel for editing, on top of the shared fields of
 * CommonPropetie. The operating modes and the fan speeds are packed as flags into the first byte
 * of arayMode and of arayFan. Bool properties read and write single positions of those bytes
 * through RENVETOSysPF, and every write raises isSaveMode or isSaveFan. Scalar settings go through
 * setters that keep each value in a fixed range: an out-of-range value is replaced with a default,
 * and that setting's isSave flag is raised. Each setting has an isShow and an isSave flag, which
 * this class raises but never clears.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    //////////////////////////////////////////////////-AC Begin
    [Serializable()]
    public class CommonAC : CommonPropetie
    {
        /// <summary>
        /// Position 0 of arayMode[0]. The getter returns false when arayMode is null or empty. The
        /// setter indexes arayMode[0] directly, so arayMode must hold at least one byte before any
        /// mode flag is assigned. Every assignment raises isSaveMode, even when the flag already
        /// had that value. Nothing in this class makes the five modes exclusive of each other.
        /// </summary>
        public bool bitCool
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayMode[0], 0) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 0);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 0);
                isSaveMode = true;
            }
        }
        /// <summary>
        /// Position 1 of arayMode[0], with the same read guard and the same write precondition as
        /// bitCool.
        /// </summary>
        public bool bitHeat
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayMode[0], 1) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 1);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 1);
                isSaveMode = true;
            }
        }
        /// <summary>
        /// Position 2 of arayMode[0]; it works like bitCool.
        /// </summary>
        public bool bitFan
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayMode[0], 2) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 2);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 2);
                isSaveMode = true;
            }
        }
        /// <summary>
        /// Position 3 of arayMode[0]; it works like bitCool.
        /// </summary>
        public bool bitAuto
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayMode[0], 3) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 3);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 3);
                isSaveMode = true;
            }
        }
        /// <summary>
        /// Position 4 of arayMode[0], the last mode position this class reads; positions 5 to 7 of
        /// the byte are untouched here.
        /// </summary>
        public bool bitDry
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayMode[0], 4) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 4);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 4);
                isSaveMode = true;
            }
        }
        /// <summary>
        /// isSaveMode is raised by every write through the five mode properties above and is never
        /// reset in this class.
        /// </summary>
        public Boolean isShowMode = false;
        public Boolean isSaveMode = false;
        /// <summary>
        /// Fan speeds live in arayFan[0], separate from arayMode, and use the same pattern: auto at
        /// position 0, then high, medium and low at 1 to 3. The getter tolerates a null or empty
        /// arayFan. The setter needs arayFan[0] to exist. Each write raises isSaveFan.
        /// </summary>
        public bool bitFanAuto
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayFan[0], 0) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 0);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 0);
                isSaveFan = true;
            }
        }
        public bool bitFanHigh
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayFan[0], 1) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 1);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 1);
                isSaveFan = true;
            }
        }
        public bool bitFanMedium
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayFan[0], 2) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 2);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 2);
                isSaveFan = true;
            }
        }
        /// <summary>
        /// Position 3 of arayFan[0], the last fan position this class uses.
        /// </summary>
        public bool bitFanLow
        {
            get
            {
                bool bitCheckBuffer = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    bitCheckBuffer = RENVETOSysPF.GetBit(arayFan[0], 3) == 1;
                }

                return bitCheckBuffer;
            }
            set
            {
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 3);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 3);
                isSaveFan = true;
            }
        }
        public Boolean isShowFan = false;
        public Boolean isSaveFan = false;
        /// <summary>
        /// Accepts 0 or 1. A larger value is stored as 0 and raises isSaveTemperatureType. For
        /// example, assigning 5 leaves 0 and marks the value for saving, while assigning 1 stores 1
        /// and leaves the flag as it was. Only a correction raises the flag, not a valid write.
        /// </summary>
        public byte bytTemperatureType
        {
            get { return _bytTemperatureType; }
            set
            {
                _bytTemperatureType = value;
                if (_bytTemperatureType > 1)
                {
                    _bytTemperatureType = 0;
                    isSaveTemperatureType = true;
                }
            }
        }
        public Boolean isShowTemperatureType = false;
        public Boolean isSaveTemperatureType = false;
        /// <summary>
        /// Returns the stored array itself, so a caller that changes its elements alters this
        /// object directly without raising isSaveLimit. No length or range is checked.
        /// </summary>
        public byte[] araLimit
        {
            get { return _araLimit; }
            set { _araLimit = value; }
        }
        public Boolean isShowLimit = false;
        public Boolean isSaveLimit = false;
        public byte[] arayTemperatureSource
        {
            get { return _arayTemperatureSource; }
            set { _arayTemperatureSource = value; }
        }
        public Boolean isShowTemperatureSource = false;
        public Boolean isSaveTemperatureSource = false;
        /// <summary>
        /// Kept within 92 to 108 inclusive; anything outside becomes 100 and raises
        /// isSaveCompensate. Example: 110 is stored as 100 with the flag set, while 92 is kept as
        /// given.
        /// </summary>
        public byte bytCompensate
        {
            get { return _bytCompensate; }
            set
            {
                _bytCompensate = value;
                if (_bytCompensate > 108 || _bytCompensate < 92)
                {
                    _bytCompensate = 100;
                    isSaveCompensate = true;
                }
            }
        }
        public Boolean isSaveCompensate = false;
        public Boolean isShowCompensate = false;
        /// <summary>
        /// 0 or 1, corrected to 0 like bytTemperatureType. Its visibility flag is
        /// isShwoSwingingWind.
        /// </summary>
        public byte bytSwingingWind
        {
            get { return _bytSwingingWind; }
            set
            {
                _bytSwingingWind = value;
                if (_bytSwingingWind > 1)
                {
                    _bytSwingingWind = 0;
                    isSaveSwingingWind = true;
                }
            }
        }
        public Boolean isSaveSwingingWind = false;
        public Boolean isShwoSwingingWind = false;
        /// <summary>
        /// bytOperationType and bytEnenergy below follow the same 0-or-1 rule, each with its own
        /// save flag.
        /// </summary>
        public byte bytOperationType
        {
            get { return _bytOperationType; }
            set
            {
                _bytOperationType = value;
                if (_bytOperationType > 1)
                {
                    _bytOperationType = 0;
                    isSaveOperationType = true;
                }
            }
        }
        public Boolean isShowOperationType = false;
        public Boolean isSaveOperationType = false;

        /// <summary>
        /// The backing field _bytEnenergy is public, so code that assigns it directly skips this
        /// range check and leaves isSaveEnenergy alone.
        /// </summary>
        public byte bytEnenergy
        {
            get { return _bytEnenergy; }
            set
            {
                _bytEnenergy = value;
                if (_bytEnenergy > 1)
                {
                    _bytEnenergy = 0;
                    isSaveEnenergy = true;
                }
            }
        }
        public Boolean isShowEnenergy = false;
        public Boolean isSaveEnenergy = false;
        /// <summary>
        /// Each instance gets its own CommonChannelPropetie, paired with isShowPropetie and
        /// isSavepropetie; nothing in this class raises those two flags.
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        public Boolean isShowPropetie = false;
        public Boolean isSavepropetie = false;
        public Byte bytShowTemperature
        {
            get { return _bytShowTemperature; }
            set
            {
                _bytShowTemperature = value;
                if (_bytShowTemperature > 1)
                {
                    _bytShowTemperature = 0;
                    isSaveShowTemperature = true;
                }
            }
        }
        public bool isSaveShowTemperature = false;
        public bool isShowTemperature = false;

        /// <summary>
        /// Backing store for the five mode flags, so replacing the array changes what they read.
        /// Neither this setter nor the one for arayFan raises a save flag.
        /// </summary>
        public byte[] arayMode
        {
            get { return _arayMode; }
            set { _arayMode = value; }
        }
        public byte[] arayFan
        {
            get { return _arayFan; }
            set { _arayFan = value; }
        }
        public byte _bytEnenergy;


        /// <summary>
        /// With no constructor, the bytes start at 0 and the arrays start null. Until arayMode and
        /// arayFan are assigned, the mode and fan flags read false and their setters cannot be
        /// used.
        /// </summary>
        byte _bytTemperatureType;
        byte _bytCompensate;
        byte _bytSwingingWind;
        byte _bytOperationType;
        byte _bytShowTemperature;
        private byte[] _arayMode;
        private byte[] _arayFan;
        private byte[] _araLimit;
        private byte[] _arayTemperatureSource;


    }
}
