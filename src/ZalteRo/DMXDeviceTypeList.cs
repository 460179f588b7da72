/*
 * Groups numeric device type codes into overlapping categories, each a static integer array; the
 * class holds only these lists and no methods.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public class DMXDeviceTypeList
    {
        public static int[] HDLDMXDeviceTypeList = new int[] { 10, 16, 18, 21, 24, 31, 32, 39, 47, 850, 851, 852, 853, 854, 1600, 5800, 623, 11600 };
        /// <summary>
        /// Subset of HDLDMXDeviceTypeList.
        /// </summary>
        public static  int[] HDLDMXDeviceTypeWithLogicChannel = new int[] { 854, 1600, 5800, 623, 11600};
        public static  int[] DMXWith512DeviceType = new int[] { 21, 24 };
        /// <summary>
        /// Keeps only 21 of the two 512 codes.
        /// </summary>
        public static  int[] DMXWith512NormalDeviceType = new int[] { 21 };
        /// <summary>
        /// HDLDMXDeviceTypeList without 623 and 5800; the next list holds the same codes.
        /// </summary>
        public static int[] DMXDeviceType = new int[] { 10, 16, 18, 21, 24, 31, 32, 39, 47, 850, 851, 852, 853, 854, 1600, 11600 };
        public static int[] DMXHas99SerialDeviceTypeLists = new int[] { 10, 16, 18, 21, 24, 31, 32, 39, 47, 850, 851, 852, 853, 854, 1600, 11600 };
        public static int[] old48DMXDeviceTypeLists = new int[] { 31, 32 };
        /// <summary>
        /// DMXDeviceType without 21, 24, 31 and 32.
        /// </summary>
        public static int[] DMXHasDimmingProfileDeviceTypeList = new int[] { 10, 16, 18, 39, 47, 850, 851, 852, 853, 854, 1600, 11600 };
        public static int[] DMXWithMaxZoneCount16DeviceTyplists = new int[] { 10, 21 };
        /// <summary>
        /// Exactly the two codes left out of DMXDeviceType.
        /// </summary>
        public static int[] DMXEveryAreaHasSequenceDeviceTypeLists = new int[] { 623, 5800 };
        public static int[] DMXSpecialDeviceType5800 = new int[] { 5800 };
    }
}
