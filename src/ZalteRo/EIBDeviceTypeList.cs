/*
 * Static integer arrays of device-type codes: one full list, and two smaller subsets whose every
 * code also appears in the full list.
 */
namespace ZalteRo
{
    public class EIBDeviceTypeList
    {
        //HDLEIB全部设备类型
        public static int[] HDLEIBDeviceTypeList ={ 1001,1011,1012,1047,1050,1051};

        //有面板模板的HDLEIB设备类型
        public static int[] HDLEIBDeviceTypeHasPanleAC ={1047 };

        //有响应逻辑的HDLEIB设备类型
        public static int[] HDLEIBDeviceTypeHasRespon ={1047,1051 };
    }
}
