/*
 * Roller curtain record that sets its type and the curtain text ID on construction. It holds
 * progress, motor rotation and speed values, plus a status that starts at Stop.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable()]
    public class CurtainRoller : Common
    {
     
        public CurtainRoller()
            : base()
        {
            Type = DeviceType.CurtainRoller;
            // All three curtain classes share this text ID, so only Type tells them apart.
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Curtain;
        }

        #region 属性
        /// <summary>
        /// 窗帘进度(0--总时间)
        /// </summary>
        public Byte CurtainProress;
        /// <summary>
        /// 电机转动时间
        /// </summary>
        public Byte MotorRotation;
        /// <summary>
        /// 运行时速度
        /// </summary>
        public Double Speed;
        #endregion

        #region enum
        
        /// <summary>
        /// 窗帘状态
        /// </summary>
        public CurtainStatus Status =  CurtainStatus.Stop;
        #endregion

    }
}
