/*
 * Two internal static code lists: general sensor types, and the wireless subset, which holds only
 * 1500.
 */
namespace ZalteRo
{
    class MSPUSenserDeviceTypeList
    {
        /// <summary>
        /// 传感器列表
        /// </summary>
        public static int[] SensorsDeviceTypeList = new int[] { 317, 1500};
        /// <summary>
        /// 无线传感器
        /// </summary>
        public static int[] SensorsWirelessDeviceTypeList = new int[] { 1500 };
    }
}
