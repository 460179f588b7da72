/*
 * Holds the settings of one curtain channel: a run time and a job time, each with a read-only text
 * form built by HDLPF.GetStringFromTime, plus a motor setting, an icon byte and a target channel's
 * properties. Only intRunTime and motor are range-checked.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable()]
    public class CommonCurtain : CommonPropetie
    {
        public bool isShowRunTime;

        /// <summary>
        /// Computed on each read from _intRunTime with ':' as separator, so it always matches
        /// intRunTime.
        /// </summary>
        public string strRunTime
        {
            get
            {
                return HDLPF.GetStringFromTime(_intRunTime, ":");
            }
        }
        public int intRunTime
        {
            get
            {
                return _intRunTime;
            }
            // Values above 3600 become 0 and raise isSaveRunTime; negative values pass this check
            // unchanged.
            set
            {
                _intRunTime = value;
                if (_intRunTime > 3600)
                {
                    _intRunTime = 0;
                    isSaveRunTime = true;
                }
            }
        }
        public Boolean isSaveRunTime = false;
        int _intRunTime;
        public bool isShowMotor;
        public byte motor
        {
            get
            {
                return _motor;
            }
            set
            {
                _motor = value;
                if (_motor > 1)
                {
                    _motor = 0;
                    isSaveMotor = true;
                }
            }
        }
        public Boolean isSaveMotor = false;
        byte _motor;
        public bool isShowJobTime;
        /// <summary>
        /// Uses '.' as separator, unlike strRunTime, and formats the byte bytJobTime. Assigning
        /// bytJobTime raises no flag.
        /// </summary>
        public string strJobTime
        {
            get
            {
                return HDLPF.GetStringFromTime(bytJobTime, "."); 
            }
        }
        public byte bytJobTime
        {
            get { return _bytJobTime; }
            set { _bytJobTime = value; }
        }
        public Boolean isSaveJobTime = false;
        public byte bytIcon
        {
            get { return _bytIcon; }
            set { _bytIcon = value; }
        }
        public bool isShowIconType = false;
        public bool isSaveIconType = false;
        public bool ShowTargetChannelPropetie = false;
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();

        public bool isSaveChannelPropetie;

        private byte _bytJobTime;
        private byte _bytIcon;



    }
}
