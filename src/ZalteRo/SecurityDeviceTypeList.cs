namespace ZalteRo
{
    /// <summary>
    /// Security modules.
    /// </summary>
    public class SecurityDeviceTypeList
    {
        /// <summary>
        /// Every security module type.
        /// </summary>
        public static int[] RENVETOSecurityDeviceTypeList = new int[] { 920, 921, 922 };

        /// <summary>
        /// Security modules with four zones.
        /// </summary>
        public static int[] RENVETOSecurityDeviceFourZone = new int[] { 920, 921 };

        /// <summary>
        /// Security module with eight zones.
        /// </summary>
        public static int[] RENVETOSecurityDeviceEightZone = new int[] { 922 };
    }
}
