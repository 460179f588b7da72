namespace ZalteRo
{
    /// <summary>
    /// IP modules.
    /// </summary>
    public class IPmoduleDeviceTypeList
    {
        /// <summary>
        /// IP module with a wireless port.
        /// </summary>
        public static int[] RFIpModuleDeviceType = new int[] { 990 };
    }
}
