namespace ZalteRo
{
    /// <summary>
    /// Infrared emitter modules.
    /// </summary>
    public class IrModuleDeviceTypeList
    {
        /// <summary>
        /// IR modules of the newer generation.
        /// </summary>
        public static int[] HDNewIrModuleDeviceTypeLists = new int[] { 970, 971 };

        /// <summary>
        /// IR module of the older generation.
        /// </summary>
        public static int[] HDOldIrModuleDeviceTypeLists = new int[] { 972 };
    }
}
