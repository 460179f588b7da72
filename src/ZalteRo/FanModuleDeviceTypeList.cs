namespace ZalteRo
{
    /// <summary>
    /// Fan modules.
    /// </summary>
    public class FanModuleDeviceTypeList
    {
        /// <summary>
        /// Every fan module type.
        /// </summary>
        public static int[] RENVETOFanModuleDeviceTypeLists = new int[] { 930, 931 };

        /// <summary>
        /// Fan modules with a power-restore setting.
        /// </summary>
        public static int[] RENVETOFanModuleWithPowerRestoreDeviceTypeList = new int[] { 931 };
    }
}
