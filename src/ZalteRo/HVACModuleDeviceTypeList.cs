/*
 * Holds fixed tables of integer device type codes as public static arrays: one general list and
 * many smaller groups. The class has no methods, so what each group controls is decided by the
 * code that reads these arrays.
 */
namespace ZalteRo
{
    class HVACModuleDeviceTypeList
    {
        /// <summary>
        /// These fields are plain arrays, not readonly, so a change to an element at run time is
        /// seen by every reader of that field.
        /// </summary>
        public static int[] HDLHVACModuleDeviceTypeLists =
        {
            106, 107, 111, 112, 722, 723, 724, 725, 726, 727, 728, 730, 731, 732, 733, 734,
            735, 736, 737, 739, 3800, 3801, 3803, 3804, 3805, 3806, 3807, 3808,3809, 10723,
        };

        public static int[] HDLHVACModuleSpecialDeviceType723 = { 723, 3804, 10723,3808 };
        /// <summary>
        /// Contains every code of the 723 group plus 726, so a code such as 3804 matches both
        /// groups.
        /// </summary>
        public static int[] HDLHVACModuleSpecialDeviceType726 = { 723, 726, 3804, 10723,3808 };
        /// <summary>
        /// Shares 3801, 3803 and 3809 with the 3801 group and adds 727.
        /// </summary>
        public static int[] HDLHVACModuleSpecialDeviceType727 = { 727, 3801, 3803,3809 };
        public static int[] HDLHVACModuleSpecialDeviceType728 = {728};
        public static int[] HDLHVACModuleSpecialDeviceType732 = { 732 };
        public static int[] HDLHVACModuleSpecialDeviceType733 = { 733 };
        public static int[] HDLHVACModuleSpecialDeviceType734 = { 734 };
        public static int[] HDLHVACModuleSpecialDeviceType735 = { 735 };
        public static int[] HDLHVACModuleSpecialDeviceType736 = { 736 };
        public static int[] HDLHVACModuleSpecialDeviceType737 = { 737 };
        public static int[] HDLHVACModuleSpecialDeviceType739 = { 739 };
        public static int[] HDLHVACModuleSpecialDeviceType722 = { 722, 3806 };
        public static int[] HDLHVACModuleSpecialDeviceType3800 = { 3800 };
        public static int[] HDLHVACModuleSpecialDeviceType3801 = {3801,3803,3809};
        public static int[] HDLHVACModuleSpecialDeviceType3802 = { 3802 };
        public static int[] HDLHVACModuleSpecialDeviceType3803 = { 3803 };
        public static int[] HDLHVACModuleSpecialDeviceType3804 = { 3804 };
        public static int[] HDLHVACModuleSpecialDeviceType3805 = { 3805 };
        public static int[] HDLHVACModuleSpecialDeviceType3806 = { 3806 };
        public static int[] HDLHVACModuleSpecialDeviceType3807 = { 3807 };
        public static int[] HDLHVACModuleSpecialDeviceType3808 = { 3808 };

        /// <summary>
        /// Every code in these three lists is also in the general list, and 3800 appears in all
        /// three.
        /// </summary>
        public static int[] HDLHVACModuleDeviceTypeNeedRemovetabSecondACsetup = { 733, 737, 3800, 3805 };
        public static int[] HDLHVACModuleDeviceTypeNeedRemovetabOperConfiguration = { 106, 107, 111, 112, 724, 725, 730, 731, 733, 736, 737, 3800, 3805 };
        public static int[] HDLHVACModuleDeviceTypeNeedRemoveBasicPage = { 3800 };
    }
}
