/*
 * Static arrays group integer device type codes by meter kind; every code in the smaller arrays
 * also appears in the first, full list.
 */
namespace ZalteRo
{
    class DigitalElectricMeterDeviceTypeList
    {
        public static int[] RENVETODigitalElectricMeterDeviceTypeLists = new int[] { 894, 895, 896, 897,898,899,900};
        public static int[] ThreePhaseFourWireDigitalElectricMeter = new int[] { 896, 897 };
        public static int[] SixChannelsNetworkSmartDigitalMeter = new int[] { 894 };
        public static int[] SinglePhaseDigitalElectricMeter = new int[] { 895, 898 };

        /// <summary>
        /// Holds both single-phase codes and both three-phase four-wire codes, but not 894, 899 or
        /// 900.
        /// </summary>
        public static int[] DigitalElectricMeterWithLogic = new int[] { 895, 896, 897,898 };
    }
}
