/*
 * Curtain module record: after base construction it sets the CurtainModel type and the curtain
 * text ID. It holds a total run time and a curtain status that starts at Stop.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable]
    public class CurtainModel : Common
    {
       
        public CurtainModel()
            : base()
        {
            Type = DeviceType.CurtainModel;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Curtain;
        }

        #region 属性
        /// <summary>
        /// 窗帘总工作时间
        /// </summary>
        public Int32 RunTime;
        #endregion

        #region Enum
        /// <summary>
        /// 窗帘状态
        /// </summary>
        public CurtainStatus Status =  CurtainStatus.Stop;
        #endregion
    }
}
