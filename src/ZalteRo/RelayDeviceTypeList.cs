namespace ZalteRo
{
    /// <summary>
    /// Relay modules.
    /// </summary>
    public class RelayDeviceTypeList
    {
        /// <summary>
        /// Every relay type.
        /// </summary>
        public static int[] RENVETORelayDeviceTypeList = new int[] { 400, 401, 402, 403, 404, 405, 406, 407, 485 };

        /// <summary>
        /// Relays with zones and scenes.
        /// </summary>
        public static int[] RelayWithZoneAndSceneDeviceType = new int[] { 400, 401, 402, 403, 404, 405 };
    }
}
