/*
 * Holds a device's basic display and interface settings as single-byte values and raw byte arrays.
 * Some arrays (page enables, date/time display, environment switches) are also exposed as boolean
 * properties. Each of those properties reads or writes one bit of element 0 of its array through
 * the RENVETOSysPF bit helpers. Some setters clamp out-of-range bytes to 0 and raise the matching
 * isSave flag, and the boolean setters raise their group's isSave flag on every assignment. This
 * class never sets any flag back to false and never sets an isShow flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ZalteRo
{
    /// <summary>
    /// Marked serializable so an instance can be written and restored by the .NET serializers,
    /// including the private backing fields and the public isSave/isShow flags. The base
    /// CommonPropetie must also be serializable for that to succeed.
    /// </summary>
    [Serializable]
    public class CommonBasicInfo : CommonPropetie
    {
        /// <summary>
        /// 屏幕亮度
        /// </summary>
        private byte _bytBacklight;
        /// <summary>
        /// Values 0 to 100 are stored as given. Anything above 100 is replaced by 0 and raises
        /// isSaveBacklight. For example, 150 reads back as 0 with the flag true, while 100 stays
        /// 100 and leaves the flag as it was.
        /// </summary>
        public byte bytBacklight
        {
            get
            {
                return _bytBacklight;
            }
            set
            {
                _bytBacklight = value;
                // The check runs after the field is assigned, so the getter never returns a value
                // above 100 once the setter has been used.
                if (_bytBacklight > 100)
                {
                    _bytBacklight = 0;
                    isSaveBacklight = true;
                }
            }
        }

        /// <summary>
        /// 温度广播
        /// </summary>
        private byte[] tf;
        /// <summary>
        /// Stores and returns the same array instance with no copy, so a caller editing the array
        /// it passed in also changes what this property returns. Any length, or null, is accepted,
        /// and assigning raises no isSave flag.
        /// </summary>
        public byte[] arayTemperatureBroadcast
        {
            get { return tf; }
            set { tf = value; }
        }

        /// <summary>
        /// 常用
        /// </summary>
        private byte[] tg;
        /// <summary>
        /// Same plain holder as arayTemperatureBroadcast: no length check, no copy, and no flag
        /// raised on assignment.
        /// </summary>
        public byte[] arayShortCut
        {
            get { return tg; }
            set { tg = value; }
        }

        /// <summary>
        /// 联动页面
        /// </summary>
        private byte[] th;
        /// <summary>
        /// Plain holder like the two arrays above; nothing in this class reads its contents.
        /// </summary>
        public byte[] arayLinkPage
        {
            get { return th; }
            set { th = value; }
        }


        /// <summary>
        /// 待机时间(s)
        /// </summary>
        private int _StandbyTime;
        /// <summary>
        /// Takes any int, including zero and negatives, with no range check. Unlike bytBacklight,
        /// it never raises isSaveStandbyTime.
        /// </summary>
        public int StandbyTime
        {
            get
            {
                return _StandbyTime;
            }
            set
            {
                _StandbyTime = value;
            }
        }

        /// <summary>
        /// 屏幕时间(s)
        /// </summary>
        private int _ScreenTime;
        /// <summary>
        /// Stored unchanged like StandbyTime; isSaveScreenTime is not touched here.
        /// </summary>
        public int ScreenTime
        {
            get
            {
                return _ScreenTime;
            }
            set
            {
                _ScreenTime = value;
            }
        }

        /// <summary>
        /// 0引用风格4.0 1引用风格5.0
        /// </summary>
        private byte _UIStyle;
        /// <summary>
        /// The clamp only applies when DeviceType, which comes from the base type, is in
        /// FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType. For those devices any value
        /// above 1 becomes 0 and raises isSaveUIStyle, so 3 reads back as 0. For any other device
        /// type every byte value is kept.
        /// </summary>
        public byte UIStyle
        {
            get
            {
                return _UIStyle;
            }
            set
            {
                _UIStyle = value;
                // The membership test uses DeviceType as it is at the moment of assignment. If
                // DeviceType changes afterwards, the stored value is not checked again, so
                // DeviceType should be set before UIStyle.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    // Only 0 and 1 pass for listed devices; 2 through 255 all collapse to 0.
                    if (_UIStyle > 1)
                    {
                        _UIStyle = 0;
                        isSaveUIStyle = true;
                    }
                }
            }
        }

        /// <summary>
        /// 0中文 1英文
        /// </summary>
        private byte _Language;
        /// <summary>
        /// Uses the same device-type gate as UIStyle, but the accepted range is 0 to 3. For a
        /// listed device, 4 becomes 0 and raises isSaveLanguage, while 3 is kept. Unlisted devices
        /// keep any value.
        /// </summary>
        public byte Language
        {
            get
            {
                return _Language;
            }
            set
            {
                _Language = value;
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    if (_Language > 3)
                    {
                        _Language = 0;
                        isSaveLanguage = true;
                    }
                }
            }
        }


        /// <summary>
        /// 第一页
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        public bool bitPage1
        {
            // Returns false when arayPageEnable is null or empty. Otherwise it passes element 0
            // and bit index 0 to RENVETOSysPF.GetBit and treats only a result of exactly 1 as
            // enabled.
            get
            {
                bool bitReturn = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    bitReturn = RENVETOSysPF.GetBit(arayPageEnable[0], 0) == 1;
                }
                return bitReturn;
            }
            // Setting requires arayPageEnable to hold at least one byte, because element 0 is read
            // and written without the null and length checks the getter makes. With no array, this
            // throws instead of returning.
            set
            {
                // The helper's return value replaces element 0. The page properties never read or
                // write any later byte of the array.
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 0);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 0);
                // Raised on every assignment, even when the bit already had the requested state.
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// 第二页
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        public bool bitPage2
        {
            get
            {
                bool bitReturn = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    // Page 2 maps to bit index 1. Throughout bitPage1 to bitPage7, the index is
                    // the page number minus one.
                    bitReturn = RENVETOSysPF.GetBit(arayPageEnable[0], 1) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Like bitPage1, this writes element 0 directly, so the array must already be
                // assigned.
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 1);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 1);
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// 第三页
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        public bool bitPage3
        {
            get
            {
                bool bitReturn = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    // Bit index 2 of element 0.
                    bitReturn = RENVETOSysPF.GetBit(arayPageEnable[0], 2) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 2);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 2);
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// 第四页
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        public bool bitPage4
        {
            get
            {
                bool bitReturn = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    // Bit index 3 of element 0.
                    bitReturn = RENVETOSysPF.GetBit(arayPageEnable[0], 3) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 3);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 3);
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// 第五页
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        public bool bitPage5
        {
            get
            {
                bool bitReturn = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    // Bit index 4 of element 0.
                    bitReturn = RENVETOSysPF.GetBit(arayPageEnable[0], 4) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 4);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 4);
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// 第六页
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        public bool bitPage6
        {
            get
            {
                bool bitReturn = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    // Bit index 5 of element 0.
                    bitReturn = RENVETOSysPF.GetBit(arayPageEnable[0], 5) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 5);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 5);
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// 第七页
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        public bool bitPage7
        {
            get
            {
                bool bitReturn = false;
                if (arayPageEnable != null && arayPageEnable.Length > 0)
                {
                    // Bit index 6 is the highest used by the page properties. Bit 7 of element 0
                    // and any further bytes are reachable only through arayPageEnable itself.
                    bitReturn = RENVETOSysPF.GetBit(arayPageEnable[0], 6) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayPageEnable[0] = RENVETOSysPF.SetBit(arayPageEnable[0], 6);
                else
                    arayPageEnable[0] = RENVETOSysPF.ClearBit(arayPageEnable[0], 6);
                isSavePageEnable = true;
            }
        }

        /// <summary>
        /// 页面菜单分布使能
        /// 按照顺序
        /// 0灯 1地暖 2风机盘管 3窗帘 4继电器 5背景音乐 6安防 7新风 8摄像头 9自定义1=0x800000000000000 一得到总的是小端模式
        /// </summary>
        private byte[] ti;
        /// <summary>
        /// Backing array for bitPage1 to bitPage7. Replacing the whole array does not raise
        /// isSavePageEnable; only the bit setters do.
        /// </summary>
        public byte[] arayPageEnable
        {
            get { return ti; }
            set { ti = value; }
        }



        /// <summary>
        /// 星期
        /// </summary>
        public bool bitWeek
        {
            get
            {
                bool bitReturn = false;
                if (arayDateAndTime != null && arayDateAndTime.Length > 0)
                {
                    // Reads bit index 0 of arayDateAndTime[0]; a null or empty array reads as
                    // false.
                    bitReturn = RENVETOSysPF.GetBit(arayDateAndTime[0], 0) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Needs a non-empty arayDateAndTime, because element 0 is written unchecked.
                if (value)
                    arayDateAndTime[0] = RENVETOSysPF.SetBit(arayDateAndTime[0], 0);
                else
                    arayDateAndTime[0] = RENVETOSysPF.ClearBit(arayDateAndTime[0], 0);
                // isSaveDateAndTime is shared by bitWeek, bitTime and bitDate, so any one of them
                // marks the whole array for saving.
                isSaveDateAndTime = true;
            }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public bool bitTime
        {
            get
            {
                bool bitReturn = false;
                if (arayDateAndTime != null && arayDateAndTime.Length > 0)
                {
                    // Bit index 1 of element 0.
                    bitReturn = RENVETOSysPF.GetBit(arayDateAndTime[0], 1) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayDateAndTime[0] = RENVETOSysPF.SetBit(arayDateAndTime[0], 1);
                else
                    arayDateAndTime[0] = RENVETOSysPF.ClearBit(arayDateAndTime[0], 1);
                isSaveDateAndTime = true;
            }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public bool bitDate
        {
            get
            {
                bool bitReturn = false;
                if (arayDateAndTime != null && arayDateAndTime.Length > 0)
                {
                    // Bit index 2 of element 0, the last of the three date/time flags.
                    bitReturn = RENVETOSysPF.GetBit(arayDateAndTime[0], 2) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayDateAndTime[0] = RENVETOSysPF.SetBit(arayDateAndTime[0], 2);
                else
                    arayDateAndTime[0] = RENVETOSysPF.ClearBit(arayDateAndTime[0], 2);
                isSaveDateAndTime = true;
            }
        }
        /// <summary>
        /// 日期时间显示
        /// 按照顺序
        /// 0星期 1时间 2日期
        /// </summary>
        private byte[] tj;
        /// <summary>
        /// Backing array for bitWeek, bitTime and bitDate, which use bit indices 0, 1 and 2 of
        /// element 0. Assigning the array itself raises no flag.
        /// </summary>
        public byte[] arayDateAndTime
        {
            get { return tj; }
            set { tj = value; }
        }


        /// <summary>
        /// 环境开关1
        /// </summary>
        public bool bitEnviro1
        {
            get
            {
                bool bitReturn = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    // bitEnviro1 to bitEnviro6 map to bit indices 0 to 5 of arayEnviroment[0],
                    // each returning false for a null or empty array.
                    bitReturn = RENVETOSysPF.GetBit(arayEnviroment[0], 0) == 1;
                }
                return bitReturn;
            }
            set
            {
                // Writes element 0 without checking the array, so it must hold at least one byte
                // before any environment switch is set.
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 0);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 0);
                // Raised whether or not the bit actually changed.
                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// 环境开关2
        /// </summary>
        public bool bitEnviro2
        {
            get
            {
                bool bitReturn = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    // Bit index 1.
                    bitReturn = RENVETOSysPF.GetBit(arayEnviroment[0], 1) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 1);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 1);
                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// 环境开关3
        /// </summary>
        public bool bitEnviro3
        {
            get
            {
                bool bitReturn = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    // Bit index 2.
                    bitReturn = RENVETOSysPF.GetBit(arayEnviroment[0], 2) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 2);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 2);
                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// 环境开关4
        /// </summary>
        public bool bitEnviro4
        {
            get
            {
                bool bitReturn = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    // Bit index 3.
                    bitReturn = RENVETOSysPF.GetBit(arayEnviroment[0], 3) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 3);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 3);
                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// 环境开关5
        /// </summary>
        public bool bitEnviro5
        {
            get
            {
                bool bitReturn = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    // Bit index 4.
                    bitReturn = RENVETOSysPF.GetBit(arayEnviroment[0], 4) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 4);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 4);
                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// 环境开关6
        /// </summary>
        public bool bitEnviro6
        {
            get
            {
                bool bitReturn = false;
                if (arayEnviroment != null && arayEnviroment.Length > 0)
                {
                    // Bit index 5, the highest used by the environment switches.
                    bitReturn = RENVETOSysPF.GetBit(arayEnviroment[0], 5) == 1;
                }
                return bitReturn;
            }
            set
            {
                if (value)
                    arayEnviroment[0] = RENVETOSysPF.SetBit(arayEnviroment[0], 5);
                else
                    arayEnviroment[0] = RENVETOSysPF.ClearBit(arayEnviroment[0], 5);
                isSaveEnviroment = true;
            }
        }

        /// <summary>
        /// 环境开关
        /// </summary>
        private byte[] tk;
        /// <summary>
        /// Backing array for the six environment switches. Bits 6 and 7 of element 0 have no
        /// property here.
        /// </summary>
        public byte[] arayEnviroment
        {
            get { return tk; }
            set { tk = value; }
        }


        /// <summary>
        /// 模拟量广播
        /// 0室内  1室外
        /// </summary>
        private byte[] tl;
        /// <summary>
        /// Stored and returned unchanged with no length check. No property decodes it, and
        /// assigning it raises no flag.
        /// </summary>
        public byte[] arayAnalogBroadcastInfo
        {
            get { return tl; }
            set { tl = value; }
        }

        /// <summary>
        /// 睡眠模式 
        /// </summary>
        public bool SleepModeEnable
        {
            get
            {
                // True only when element 0 is exactly 0x01. A null or empty array, 0x00, or any
                // other value such as 0x02 reads as false.
                return araySleepMode != null && araySleepMode.Length > 0 && araySleepMode[0] == 0x01;
            }
            // Overwrites the whole of element 0 with 0x01 or 0x00 rather than a single bit, and
            // changes no isSave flag. The array must already hold at least one byte.
            set
            {
                if (value)
                    araySleepMode[0] = 0x01;
                else
                    araySleepMode[0] = 0x00;
            }
        }

        /// <summary>
        /// 睡眠模式 
        /// 第0位   睡眠模式
        /// </summary>
        private byte[] tm;
        /// <summary>
        /// Backing store for SleepModeEnable; only element 0 is interpreted by this class.
        /// </summary>
        public byte[] araySleepMode
        {
            get { return tm; }
            set { tm = value; }
        }

        /// <summary>
        /// 标志是否保存屏幕亮度
        /// </summary>
        public bool isSaveBacklight = false;
        /// <summary>
        /// 标志是否读取屏幕亮度
        /// </summary>
        public bool isShowBacklight = false;
        /// <summary>
        /// 标志是否保存温度广播
        /// </summary>
        public bool isSaveTemperatureBroadcast = false;
        /// <summary>
        /// 标志是否读取温度广播
        /// </summary>
        public bool isShowTemperatureBroadcast = false;
        /// <summary>
        /// 标志是否读取过常用
        /// </summary>
        public bool isShowShortCut = false;
        /// <summary>
        /// 标志是否保存过常用
        /// </summary>
        public bool isSaveShortCut = false;
        /// <summary>
        /// 标志是否读取过联动页面
        /// </summary>
        public bool isShowLinkPage = false;
        /// <summary>
        /// 标志是否保存过联动页面
        /// </summary>
        public bool isSaveLinkPage = false;
        /// <summary>
        /// 标志是否保存过待机时间(s)
        /// </summary>
        public bool isSaveStandbyTime = false;
        /// <summary>
        /// 标志是否读取过待机时间(s)
        /// </summary>
        public bool isShowStandbyTime = false;
        /// <summary>
        /// 标志是否保存过屏幕时间(s)
        /// </summary>
        public bool isSaveScreenTime = false;
        /// <summary>
        /// 标志是否读取过屏幕时间(s)
        /// </summary>
        public bool isShowScreenTime = false;
        /// <summary>
        /// 标志是否保存过UI风格
        /// </summary>
        public bool isSaveUIStyle = false;
        /// <summary>
        /// 标志是否读取过UI风格
        /// </summary>
        public bool isShowUIStyle = false;
        /// <summary>
        /// 标志是否保存过语言
        /// </summary>
        public bool isSaveLanguage = false;
        /// <summary>
        /// 标志是否读取过语言
        /// </summary>
        public bool isShowLanguage = false;
        /// <summary>
        /// 标志是否读取过页面菜单分布使能
        /// </summary>
        public bool isShowPageEnable = false;
        /// <summary>
        /// 标志是否保存过页面菜单分布使能
        /// </summary>
        public bool isSavePageEnable = false;
        /// <summary>
        /// 标志日期时间显示是否已加载
        /// </summary>
        public bool isShowDateAndTime = false;
        /// <summary>
        /// 标志日期时间显示是否保存
        /// </summary>
        public bool isSaveDateAndTime = false;
        /// <summary>
        /// 标志是否读取过环境开关
        /// </summary>
        public bool isShowEnviroment = false;
        /// <summary>
        /// 标志是否保存过环境开关
        /// </summary>
        public bool isSaveEnviroment = false;
        /// <summary>
        /// 标志是否保存过模拟量广播
        /// </summary>
        public bool isSaveAnalogBroadcastInfo = false;
        /// <summary>
        /// 标志是否读取过模拟量广播
        /// </summary>
        public bool isShowAnalogBroadcastInfo = false;
        /// <summary>
        /// 标志是否保存过睡眠模式
        /// </summary>
        public bool isSaveSleepMode = false;
        /// <summary>
        /// 标志是否读取过睡眠模式
        /// </summary>
        public bool isShowSleepMode = false;

        /// <summary>
        /// Leaves every array null, every number 0 and every flag false. Boolean getters therefore
        /// read false until their array is assigned, and every boolean setter needs its array
        /// assigned first.
        /// </summary>
        public CommonBasicInfo() { }
    }
}
