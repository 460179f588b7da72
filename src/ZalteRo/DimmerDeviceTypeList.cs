namespace ZalteRo
{
    /// <summary>
    /// Dimmer modules.
    /// </summary>
    public class DimmerDeviceTypeList
    {
        /// <summary>
        /// Every dimmer type.
        /// </summary>
        public static int[] RENVETODimmerDeviceTypeList = new int[] { 600, 601, 602, 603, 604, 605, 606, 607 };

        /// <summary>
        /// Dimmers with zones and scenes.
        /// </summary>
        public static int[] DimmerWithZoneAndSceneDeviceType = new int[] { 600, 601, 602, 603, 604, 605 };

        /// <summary>
        /// DALI dimmers.
        /// </summary>
        public static int[] DALIDimmerDeviceTypeLists = new int[] { 606, 607 };

        /// <summary>
        /// Dimmers that report their temperature.
        /// </summary>
        public static int[] DimmerModuleHasTemperatureDeviceTypeList = new int[] { 604, 605 };
    }
}
