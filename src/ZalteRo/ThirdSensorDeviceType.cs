/*
 * Lists the device types handled as third-party sensors; the array holds one type code.
 */
namespace ZalteRo
{
    class ThirdSensorDeviceType
    {
        #region 参数
        /// <summary>
        /// 第三方支持的设备类型
        /// </summary>
        public static int[] ThirdSensorDeviceTypeList = { 0xe295 };//是第三方4路无线温度传感器
        #endregion
    }
}
