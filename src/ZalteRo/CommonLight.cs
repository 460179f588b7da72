/*
 * Holds the settings of one lighting channel: load limits, a maximum level, a curve, switch and
 * protect delays, an icon byte, and raw power and temperature readings. The limits and maximum
 * level are capped at 100 rather than reset, while the curve and the delays are reset to 0 when
 * out of range. The four-byte power and temperature arrays are turned into text as
 * single-precision floats.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class CommonLight : CommonPropetie
    {
        /// <summary>
        /// Values above 100 are stored as 100, not reset to a default, and raise
        /// isSaveLoadMinLimit. Nothing here keeps LoadMinLimit at or below LoadMaxLimit. The
        /// backing field _LoadMinLimit is public, so a direct assignment skips this cap.
        /// </summary>
        public byte LoadMinLimit
        {
            get { return _LoadMinLimit; }
            set
            {
                _LoadMinLimit = value;
                if (_LoadMinLimit > 100)
                {
                    _LoadMinLimit = 100;
                    isSaveLoadMinLimit = true;
                }
            }
        }
        public Boolean ShowLoadMinLimit = false;
        public Boolean isSaveLoadMinLimit = false;

        public byte LoadMaxLimit
        {
            get { return _LoadMaxLimit; }
            set
            {
                _LoadMaxLimit = value;
                if (_LoadMaxLimit > 100)
                {
                    _LoadMaxLimit = 100;
                    isSaveLoadMaxLimit = true;
                }
            }
        }
        public Boolean ShowLoadMaxLimit = false;
        public Boolean isSaveLoadMaxLimit = false;
        
        /// <summary>
        /// Capped at 100 like the load limits, raising isSaveMaxLevel when it is.
        /// </summary>
        public byte MaxLevel
        {
            get { return _MaxLevel; }
            set
            {
                _MaxLevel = value;
                if (_MaxLevel > 100)
                {
                    _MaxLevel = 100;
                    isSaveMaxLevel = true;
                }
            }
        }
        public Boolean ShowMaxLevel = false;
        public Boolean isSaveMaxLevel = false;
        
        /// <summary>
        /// 0 to 4; 5 and above become 0 and raise isSaveCurve.
        /// </summary>
        public Byte Curve
        {
            get { return _Curve; }
            set
            {
                _Curve = value;
                if (_Curve > 4)
                {
                    _Curve = 0;
                    isSaveCurve = true;
                }
            }
        }
        public Boolean ShowCurve = false;
        public Boolean isSaveCurve = false;

        /// <summary>
        /// Text form of _SwitchDelay, built on each read by HDLPF.GetStringFromTime with ':' as
        /// separator.
        /// </summary>
        public string strSwitchDelay
        {
            get
            {
                return HDLPF.GetStringFromTime(_SwitchDelay, ":");
            }
        }
        /// <summary>
        /// Values above 3600 become 0 and raise isSaveSwitchDelay; negative values pass this check
        /// unchanged.
        /// </summary>
        public int SwitchDelay
        {
            set
            {
                _SwitchDelay = value;
                if (_SwitchDelay > 3600)
                {
                    _SwitchDelay = 0;
                    isSaveSwitchDelay = true;
                }
            }
            get
            {
                return _SwitchDelay;
            }
        }
        public Boolean ShowSwitchDelay = false;
        public Boolean isSaveSwitchDelay = false;
        /// <summary>
        /// Public backing field of ProtectDelay, so writes made straight to it bypass the 3600
        /// check below.
        /// </summary>
        public int _ProtectDelay;

        public int ProtectDelay
        {
            set
            {
                _ProtectDelay = value;
                if (_ProtectDelay > 3600)
                {
                    _ProtectDelay = 0;
                    isSaveProtectDelay = true;
                }
            }
            get
            {
                return _ProtectDelay;
            }
        }
        public Boolean ShowProtectDelay = false;
        public Boolean isSaveProtectDelay = false;

        /// <summary>
        /// Reverses the four bytes before BitConverter.ToSingle, which reads in the machine's byte
        /// order; on a little-endian machine, arayPower is therefore taken most significant byte
        /// first. Example: {0x42, 0x48, 0x00, 0x00} becomes {0x00, 0x00, 0x48, 0x42}, which reads
        /// as 50 and is shown as "50". A null array or any other length gives the fixed text "0.0",
        /// while ToString uses the current culture's decimal separator.
        /// </summary>
        public string strPowerFloat
        {
            get
            {
                if (arayPower != null && arayPower.Length == 4)
                {
                    byte[] binBuffer = new byte[4] { arayPower[3], arayPower[2], arayPower[1], arayPower[0] };
                    float floatPowerBuffer = BitConverter.ToSingle(binBuffer, 0);
                    return floatPowerBuffer.ToString();
                }
                else
                {
                    return "0.0";
                }
            }
        }
        public byte[] arayPower
        {
            get { return _arayPower; }
            set { _arayPower = value; }
        }
         public Boolean ShowPower = false;
        public Boolean isSavePower = false;

        public Boolean ShowTargetChannelPropetie = false;
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        /// <summary>
        /// Same conversion as strPowerFloat, applied to arayTemperature, with the same "0.0"
        /// fallback.
        /// </summary>
        public string strTemperature
        {
            get
            {
                if (arayTemperature != null && arayTemperature.Length == 4)
                {
                    byte[] binBuffer = new byte[4] { arayTemperature[3], arayTemperature[2], arayTemperature[1], arayTemperature[0] };
                    float floatPowerBuffer = BitConverter.ToSingle(binBuffer, 0);
                    return floatPowerBuffer.ToString();
                }
                else
                {
                    return "0.0";
                }
            }
        }
        public byte[] arayTemperature
        {
            get { return _arayTemperature; }
            set { _arayTemperature = value; }
        }
        public bool ShowTemperature = false;
        public bool isShowIconType = false;
        public bool isSaveIconType = false;
        public bool isSaveChannelPropetie;
        /// <summary>
        /// Stored as given with no range check, and assigning it raises no flag.
        /// </summary>
        public byte bytIcon
        {
            get { return _bytIcon; }
            set { _bytIcon = value; }
        }




        public byte _LoadMinLimit;
        private byte _LoadMaxLimit;
        private byte _MaxLevel;
        private byte _Curve;
        private int _SwitchDelay;
        private byte[] _arayPower;
        private byte[] _arayTemperature;
        private byte _bytIcon;




    }
}
