/*
 * Holds the settings of one heating channel for editing. Five heating modes are packed into
 * arayMode[0] and read and written through RENVETOSysPF, as in CommonAC, and every write raises
 * isSaveMode. Byte settings such as control type, cycle, PWM levels, speed and FH mode are
 * range-checked in their setters; a bad value is replaced with a default and a save flag is
 * raised. Arrays for limits, temperature source, times and mode temperatures are stored as given.
 * Flags are raised here but never cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    //////////////////////////////////////////////////-Heat Begin
    [Serializable()]
    public class CommonHeat : CommonPropetie
    {
        /// <summary>
        /// Position 0 of arayMode[0], followed by day, night, away and auto at positions 1 to 4.
        /// The getter returns false for a null or empty arayMode. The setter indexes arayMode[0]
        /// and so requires at least one byte. Each assignment raises isSaveMode, even if the flag
        /// already had that state.
        /// </summary>
        public bool bitNormal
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
        public bool bitDay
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
        public bool bitNight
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
        public bool bitAway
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
        /// Auto is position 4 here, whereas CommonAC puts auto at 3 and dry at 4, so the mode bytes
        /// of the two classes do not share a layout.
        /// </summary>
        public bool bitAuto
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
        public Boolean isShowMode = false;
        public Boolean isSaveMode = false;

        /// <summary>
        /// 0 or 1. Larger values become 0 and raise isSaveTemperatureType; a valid write leaves the
        /// flag as it was.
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
        /// Returned by reference with no checks, so a caller's changes to its elements do not raise
        /// isSaveLimit.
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
        /// Same window as in CommonAC: 92 to 108 is kept, and anything else becomes 100 and raises
        /// isSaveCompensate. Example: 91 is stored as 100.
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
        /// 0 or 1; a correction raises isSavebytControlType.
        /// </summary>
        public byte bytControlType
        {
            get { return _bytControlType; }
            set
            {
                _bytControlType = value;
                if (_bytControlType > 1)
                {
                    _bytControlType = 0;
                    isSavebytControlType = true;
                }
            }
        }
        public Boolean isSavebytControlType = false;
        public Boolean isShowControlType = false;
        /// <summary>
        /// Accepts 1 to 7. Both 0 and 8 become 1 and raise isSavebytCycle. The field starts at 0,
        /// so a new object reports 0 until a value is assigned.
        /// </summary>
        public byte bytCycle
        {
            get { return _bytCycle; }
            set
            {
                _bytCycle = value;
                if (_bytCycle > 7 || _bytCycle < 1)
                {
                    _bytCycle = 1;
                    isSavebytCycle = true;
                }
            }
        }
        public Boolean isSavebytCycle = false;
        public Boolean isShowbytCycle = false;
        /// <summary>
        /// 0 to 100; larger values become 0. bytPMW1 and bytPMW2 share isSavebytPMW, so a raised
        /// flag does not tell which of the two was corrected.
        /// </summary>
        public byte bytPMW1
        {
            get { return _bytPMW1; }
            set
            {
                _bytPMW1 = value;
                if (_bytPMW1 > 100)
                {
                    _bytPMW1 = 0;
                    isSavebytPMW = true;
                }
            }
        }
        public byte bytPMW2
        {
            get { return _bytPMW2; }
            set
            {
                _bytPMW2 = value;
                if (_bytPMW2 > 100)
                {
                    _bytPMW2 = 0;
                    isSavebytPMW = true;
                }
            }
        }

        public Boolean isSavebytPMW = false;
        public Boolean isShowbytPMW = false;
        /// <summary>
        /// 0 to 4; 5 and above become 0 and raise isSavebytSpeed.
        /// </summary>
        public byte bytSpeed
        {
            get { return _bytSpeed; }
            set
            {
                _bytSpeed = value;
                if (_bytSpeed > 4)
                {
                    _bytSpeed = 0;
                    isSavebytSpeed = true;
                }
            }
        }
        public Boolean isSavebytSpeed = false;
        public Boolean isShowbytSpeed = false;

        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        public Boolean isShowPropetie = false;
        public Boolean isSavepropetie = false;

        /// <summary>
        /// Only 1 and 2 are valid; 0 and values of 3 and above become 1 and raise isSaveFHMode. As
        /// with bytCycle, the field reads 0 until it is set.
        /// </summary>
        public byte bytFHMode
        {
            get { return _bytFHMode; }
            set
            {
                _bytFHMode = value;
                if (_bytFHMode < 1 || _bytFHMode > 2)
                {
                    _bytFHMode = 1;
                    isSaveFHMode = true;
                }
            }
        }
        public Boolean isSaveFHMode = false;
        public Boolean isShowFHMode = false;
        /// <summary>
        /// Stored as given. Nothing checks its length, and assigning it does not raise
        /// isSaveArayTime.
        /// </summary>
        public byte[] arayTime
        {
            get { return _arayTime; }
            set { _arayTime = value; }
        }
        public bool isSaveArayTime = false;
        public bool isShowArayTime = false;

        /// <summary>
        /// Created empty for each instance; changes to the list do not raise isSaveRelayChannel.
        /// </summary>
        public List<FHRelayChannelPropertie> myRelayChannelPropertie = new List<FHRelayChannelPropertie>();
        public bool isSaveRelayChannel = false;
        public bool isShowRelayChannel = false;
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
        /// Plain array store with no checks; its save flag is spelt isSaveModeTemprature.
        /// </summary>
        public byte[] arayModeTemperature
        {
            get { return _arayModeTemperature; }
            set { _arayModeTemperature = value; }
        }
        public bool isShowModeTemperature = false;
        public bool isSaveModeTemprature = false;



        public byte[] arayMode
        {
            get { return _arayMode; }
            set { _arayMode = value; }
        }

        /// <summary>
        /// Bytes default to 0 and arrays to null. The mode flags read false and cannot be written
        /// until arayMode is assigned.
        /// </summary>
        byte _bytTemperatureType;
        byte _bytCompensate;
        byte _bytControlType;
        byte _bytCycle;
        byte _bytPMW1;
        byte _bytPMW2;
        byte _bytSpeed;
        byte _bytFHMode;
        byte _bytShowTemperature;
        private byte[] _arayMode;
        private byte[] _araLimit;
        private byte[] _arayTemperatureSource;
        private byte[] _arayTime;
        private byte[] _arayModeTemperature;
    }
}
