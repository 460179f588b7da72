namespace ZalteRo
{
    /// <summary>
    /// AC gateway modules.
    /// </summary>
    public class CoolMasterDeviceTypeList
    {
        /// <summary>
        /// AC gateway over RS232.
        /// </summary>
        public static int[] CLModuleNormal232 = new int[] { 985 };

        /// <summary>
        /// AC gateway with a network port.
        /// </summary>
        public static int[] CLModuleWithNet = new int[] { 986 };
    }
}
