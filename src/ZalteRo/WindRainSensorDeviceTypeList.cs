/*
 * Static constants: a logic count of 24 and a one-entry device type list.
 */
namespace ZalteRo
{
    public class WindRainSensorDeviceTypeList
    {
        public WindRainSensorDeviceTypeList()
        {

        }
        public static byte TotalLogic = 24;
        public static int[] RENVETOWindRainSensorDeviceType = {0x014B};
    }
}
