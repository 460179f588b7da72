/*
 * Fields shared by CommonAC, CommonButton and the other settings classes derived from it: an ID,
 * two type bytes, a remark byte array, a device type and a global temperature type, each with
 * isShow and isSave flags where relevant.
 */
using System;

namespace ZalteRo
{
    ////通用的基本属性
    [Serializable]
    public class CommonPropetie
    {
        public Byte ID;
        public Byte bytLargeType;
        public Byte byteSmalType;
        public Byte[] aryRemark
        {
            get { return _aryRemark; }
            set { _aryRemark = value; }
        }
        public Boolean ShowRemark = false;
        public Boolean isSaveRemark = false;
        /// <summary>
        /// 0 or 1. Larger values are stored as 0 and raise isSaveGlobalTemperatureType, the same
        /// correction the derived classes use.
        /// </summary>
        public Byte GlobalTemperatureType
        {
            get { return _GlobalTemperatureType; }
            set
            {
                _GlobalTemperatureType = value;
                if (_GlobalTemperatureType > 1)
                {
                    _GlobalTemperatureType = 0;
                    isSaveGlobalTemperatureType = true;
                }
            }
        }
        public Boolean isShowGlobalTemperatureType = false;
        public Boolean isSaveGlobalTemperatureType = false;
        public int DeviceType;
        byte _GlobalTemperatureType;
        byte[] _aryRemark;

    }
}
