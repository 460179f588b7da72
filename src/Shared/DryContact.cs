using System;

namespace Shared
{
    /// <summary>
    /// The Parameter and target fields are stored as raw bytes; nothing here checks their range
    /// against FunctionID.
    /// </summary>
    [Serializable]
    public class DryContact : Common
    {
        public DryContact()
        {
          Type = DeviceType.DryContact; 
        }

          public byte Status = 0;

        public byte Mode;


        /// <summary>
        /// 功能id 1是开关/调光 2是窗帘 3是关联  4是背景音乐 5是情景面板
        /// </summary>
        public Byte FunctionID;
        /// <summary>
        /// 目标场景号，下面两个设备号检测也要用
        /// </summary>
        public Byte GoalSunbetID;
	    /// <summary>
        ///目标设备号
        /// </summary>
        public Byte GoalDeviceID;

	    /// <summary>
        /// 16进制转10进制   PDID=6：  目标开关号   PDID=7：  目标调光器号  PDID=8窗 帘序号   PDID=9   场景号
        /// </summary>
        public byte ButtonKeyType;

        /// <summary>
        /// 关联设备的选择  开 关 暂停  1128
        /// </summary>
        public Byte Parameter1;

        /// <summary>
        /// 目标值   1129
        /// </summary>
        public Byte Parameter2;

        /// <summary>
        /// 0x1123速度
        /// </summary>
        public Byte Parameter3;

        /// <summary>
        /// 0x1127方向
        /// </summary>
        public Byte Parameter4;
    }
}
