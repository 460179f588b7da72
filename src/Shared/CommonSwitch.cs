using System;
using System.Xml.Serialization;

namespace Shared
{
    /// <summary>
    /// 通用开关(线控开关)
    /// </summary>
    [Serializable]
    public class CommonSwitch : Common
    {
        /// <summary>
        /// Both switch fields stay 0 until assigned.
        /// </summary>
        public CommonSwitch()
        {
            Type = DeviceType.CommonSwitch;
        }

        /// <summary>
        /// 开关号
        /// </summary>
        public byte SwitchNumber;

        /// <summary>
        /// 开关状态
        /// </summary>
        public byte SwitchStatus;
    }
}
