/*
 * Curtain record with the same progress, rotation, speed and status fields as CurtainRoller, plus
 * a 32-bit rod length. The constructor sets the CurtainTrietex type and the shared curtain text
 * ID.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable]
    public class CurtainTrietex : Common
    {
        public CurtainTrietex()
            : base()
        {
            Type = DeviceType.CurtainTrietex;
            // The text ID matches the other curtain classes, so Type is the distinguishing value.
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
        /// 重卡杆长度
        /// </summary>
        public Int32 CurtainLength;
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
