namespace ZalteRo
{
    /// <summary>
    /// Four-inch touch panels.
    /// </summary>
    public class FourCunTouchPanleDeviceType
    {
        /// <summary>
        /// Every four-inch touch panel type.
        /// </summary>
        public static int[] intFourCunTouchPanleDeviceType = new int[] { 940, 941, 942, 943 };

        /// <summary>
        /// Touch panels with third-party RS232 pages.
        /// </summary>
        public static int[] intThirdPartyRS232DeviceType = new int[] { 942, 943 };

        /// <summary>
        /// Touch panel using the common protocol for every page.
        /// </summary>
        public static int[] intTheWholeCommonProtocolDeviceType = new int[] { 943 };
    }
}
