/*
 * Holds settings for an air unit: control modes, fan speeds and display enables are kept as bit
 * fields in element 0 of byte arrays and exposed as boolean properties through the RENVETOSysPF
 * helpers. Temperature type and compensation are single bytes whose setters replace out-of-range
 * input with a default and raise the matching isSave flag. Bit setters raise their group's isSave
 * flag on every assignment and need their array to hold a byte already. A target channel object is
 * created with each instance.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ZalteRo
{
    /// <summary>
    /// Serializable like the other setting holders. The myTargetChannelPropetie field is serialized
    /// with the instance, so CommonChannelPropetie must be serializable as well.
    /// </summary>
    [Serializable]
    public class CommonFreshAir : CommonPropetie
    {
        /// <summary>
        /// 智能模式 
        /// </summary>
        public bool bitIntelligence
        {
            get
            {
                bool bitReturn = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    // Mode bits run in reverse of declaration order in arayMode[0]: bitAuto is
                    // index 0, bitManual 1, bitTimmer 2 and bitIntelligence 3.
                    bitReturn = RENVETOSysPF.GetBit(arayMode[0], 3) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Each mode setter passes only its own index. Nothing here makes the modes
                // exclusive, so keeping one mode set is left to callers.
                if (value)
                    arayMode[0] = RENVETOSysPF.SetBit(arayMode[0], 3);
                else
                    arayMode[0] = RENVETOSysPF.ClearBit(arayMode[0], 3);
                // Shared by all four mode properties and raised on every assignment.
                isSaveMode = true;
            }
        }

        /// <summary>
        /// 定时模式 
        /// </summary>
        public bool bitTimmer
        {
            get
            {
                bool bitReturn = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    // Bit index 2.
                    bitReturn = RENVETOSysPF.GetBit(arayMode[0], 2) == 1;
                }
                return bitReturn;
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
        /// 手动模式 
        /// </summary>
        public bool bitManual
        {
            get
            {
                bool bitReturn = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    // Bit index 1.
                    bitReturn = RENVETOSysPF.GetBit(arayMode[0], 1) == 1;
                }
                return bitReturn;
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
        /// 自动模式 
        /// </summary>
        public bool bitAuto
        {
            get
            {
                bool bitReturn = false;
                if (arayMode != null && arayMode.Length > 0)
                {
                    // Bit index 0.
                    bitReturn = RENVETOSysPF.GetBit(arayMode[0], 0) == 1;
                }
                return bitReturn;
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
        /// 控制模式
        /// </summary>
        private byte[] ta;
        /// <summary>
        /// Backing array for the four mode flags. Bits 4 to 7 of element 0 have no property, and
        /// assigning the array raises no flag.
        /// </summary>
        public byte[] arayMode
        {
            get { return ta; }
            set { ta = value; }
        }


        /// <summary>
        /// 低风速
        /// </summary>
        public bool bitFanLow
        {
            get
            {
                bool bitReturn = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    // Fan bits in arayFan[0] are low 0, medium 1, high 2 and auto 3. Each getter
                    // returns false for a null or empty array.
                    bitReturn = RENVETOSysPF.GetBit(arayFan[0], 0) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Element 0 is written without a check, so arayFan must already be assigned and
                // non-empty.
                if (value)
                    arayFan[0] = RENVETOSysPF.SetBit(arayFan[0], 0);
                else
                    arayFan[0] = RENVETOSysPF.ClearBit(arayFan[0], 0);
                // isSaveFan is shared by all four fan properties.
                isSaveFan = true;
            }
        }

        /// <summary>
        /// 中风速
        /// </summary>
        public bool bitFanMedium
        {
            get
            {
                bool bitReturn = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    // Bit index 1.
                    bitReturn = RENVETOSysPF.GetBit(arayFan[0], 1) == 1;
                }
                return bitReturn;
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

        /// <summary>
        /// 高风速
        /// </summary>
        public bool bitFanHigh
        {
            get
            {
                bool bitReturn = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    // Bit index 2.
                    bitReturn = RENVETOSysPF.GetBit(arayFan[0], 2) == 1;
                }
                return bitReturn;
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
        /// 自动风速
        /// </summary>
        public bool bitFanAuto
        {
            get
            {
                bool bitReturn = false;
                if (arayFan != null && arayFan.Length > 0)
                {
                    // Bit index 3, the last fan bit.
                    bitReturn = RENVETOSysPF.GetBit(arayFan[0], 3) == 1;
                }
                return bitReturn;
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

        /// <summary>
        /// 风速设置
        /// </summary>
        private byte[] tb;
        /// <summary>
        /// Backing array for the fan flags; bits 4 to 7 of element 0 are unmapped here.
        /// </summary>
        public byte[] arayFan
        {
            get { return tb; }
            set { tb = value; }
        }

        /// <summary>
        /// 温度类型
        /// 0为摄氏度  1为华氏度
        /// </summary>
        private byte _bytTemperatureType;
        /// <summary>
        /// Only 0 and 1 survive. Any larger byte is replaced by 0 and raises isSaveTemperatureType,
        /// so 2 reads back as 0. Valid input leaves the flag as it was.
        /// </summary>
        public byte bytTemperatureType
        {
            get
            {
                return _bytTemperatureType;
            }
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


        /// <summary>
        /// 温度限制和二氧化碳
        /// </summary>
        private byte[] tc;
        /// <summary>
        /// Stored as given with no length or range check. No property decodes it and assigning
        /// raises no flag.
        /// </summary>
        public byte[] araLimit
        {
            get { return tc; }
            set { tc = value; }
        }


        /// <summary>
        ///温度补偿
        /// </summary>
        private byte _bytCompensate;
        /// <summary>
        /// Accepts 92 to 108 inclusive. Anything outside becomes 100 and raises isSaveCompensate,
        /// so 91 or 109 give 100 with the flag set, while 92 and 108 are kept. The field starts at
        /// 0, so reading before any assignment returns a value the setter itself would never store.
        /// </summary>
        public byte bytCompensate
        {
            get
            {
                return _bytCompensate;
            }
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

        /// <summary>
        /// 温度来源
        /// </summary>
        private byte[] td;
        /// <summary>
        /// Plain holder with no checks; assigning it does not raise isSaveTemperatureSource.
        /// </summary>
        public byte[] arayTemperatureSource
        {
            get { return td; }
            set { td = value; }
        }

        /// <summary>
        /// 二氧化碳
        /// </summary>
        public bool bitCO2
        {
            get
            {
                bool bitReturn = false;
                if (arayDisplayEnable != null && arayDisplayEnable.Length > 0)
                {
                    // Display bits in arayDisplayEnable[0]: bitCO2 0, bitPM25 1, bitTVOC 2,
                    // bitIndoorTemperature 3, bitOutdoorTemperature 4.
                    bitReturn = RENVETOSysPF.GetBit(arayDisplayEnable[0], 0) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Requires a non-empty arayDisplayEnable, since element 0 is written unchecked.
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 0);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 0);
                // Raised on every assignment and shared by all five display properties.
                isSaveDisplayEnable = true;
            }
        }

        /// <summary>
        /// PM25
        /// </summary>
        public bool bitPM25
        {
            get
            {
                bool bitReturn = false;
                if (arayDisplayEnable != null && arayDisplayEnable.Length > 0)
                {
                    // Bit index 1.
                    bitReturn = RENVETOSysPF.GetBit(arayDisplayEnable[0], 1) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 1);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 1);
                isSaveDisplayEnable = true;
            }
        }

        /// <summary>
        /// TVOC
        /// </summary>
        public bool bitTVOC
        {
            get
            {
                bool bitReturn = false;
                if (arayDisplayEnable != null && arayDisplayEnable.Length > 0)
                {
                    // Bit index 2.
                    bitReturn = RENVETOSysPF.GetBit(arayDisplayEnable[0], 2) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 2);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 2);
                isSaveDisplayEnable = true;
            }
        }
        /// <summary>
        /// 温度-室内
        /// </summary>
        public bool bitIndoorTemperature
        {
            get
            {
                bool bitReturn = false;
                if (arayDisplayEnable != null && arayDisplayEnable.Length > 0)
                {
                    // Bit index 3.
                    bitReturn = RENVETOSysPF.GetBit(arayDisplayEnable[0], 3) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 3);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 3);
                isSaveDisplayEnable = true;
            }
        }
        /// <summary>
        /// 温度-室外
        /// </summary>
        public bool bitOutdoorTemperature
        {
            get
            {
                bool bitReturn = false;
                if (arayDisplayEnable != null && arayDisplayEnable.Length > 0)
                {
                    // Bit index 4, the last display bit.
                    bitReturn = RENVETOSysPF.GetBit(arayDisplayEnable[0], 4) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayDisplayEnable[0] = RENVETOSysPF.SetBit(arayDisplayEnable[0], 4);
                else
                    arayDisplayEnable[0] = RENVETOSysPF.ClearBit(arayDisplayEnable[0], 4);
                isSaveDisplayEnable = true;
            }
        }

        /// <summary>
        /// 显示使能
        /// </summary>
        private byte[] te;
        /// <summary>
        /// Backing array for the five display flags. Bits 5 to 7 of element 0 have no property.
        /// </summary>
        public byte[] arayDisplayEnable
        {
            get { return te; }
            set { te = value; }
        }


        /// <summary>
        /// 标志是否读取过控制模式
        /// </summary>
        public bool isShowMode = false;
        /// <summary>
        /// 标志是否保存过控制模式
        /// </summary>
        public bool isSaveMode = false;
        /// <summary>
        /// 标志是否读取过风速设置
        /// </summary>
        public bool isShowFan = false;
        /// <summary>
        /// 标志是否保存过风速设置
        /// </summary>
        public bool isSaveFan = false;
        /// <summary>
        /// 标志是否读取过温度类型
        /// </summary>
        public bool isShowTemperatureType = false;
        /// <summary>
        /// 标志是否保存过温度类型
        /// </summary>
        public bool isSaveTemperatureType = false;
        /// <summary>
        /// 标志是否读取过温度限制和二氧化碳
        /// </summary>
        public bool isShowLimit = false;
        /// <summary>
        /// 标志是否保存过温度限制和二氧化碳
        /// </summary>
        public bool isSaveLimit = false;
        /// <summary>
        /// 标志是否保存过温度补偿
        /// </summary>
        public bool isSaveCompensate = false;
        /// <summary>
        /// 标志是否读取过温度补偿
        /// </summary>
        public bool isShowCompensate = false;
        /// <summary>
        /// 标志是否读取过温度来源
        /// </summary>
        public bool isShowTemperatureSource = false;
        /// <summary>
        /// 标志是否保存过温度来源
        /// </summary>
        public bool isSaveTemperatureSource = false;    
        /// <summary>
        /// 目标子网ID和设备ID 和 通道(继电器通道、调光通道、场景按钮通道等等)
        /// </summary>
        public CommonChannelPropetie myTargetChannelPropetie = new CommonChannelPropetie();
        /// <summary>
        /// 标志是否读取过属性设置
        /// </summary>
        public bool isShowPropetie = false;
        /// <summary>
        /// 标志是否保存过属性设置
        /// </summary>
        public bool isSavepropetie = false;
        /// <summary>
        /// 标志是否读取过显示使能
        /// </summary>
        public bool isShowDisplayEnable = false;
        /// <summary>
        /// 标志是否保存过显示使能
        /// </summary>
        public bool isSaveDisplayEnable = false;

        /// <summary>
        /// Field initializers run before this empty body. All arrays start null and both clamped
        /// bytes start 0, and only myTargetChannelPropetie is created eagerly, so it is non-null
        /// right after construction.
        /// </summary>
        public CommonFreshAir() { }
    }
}
