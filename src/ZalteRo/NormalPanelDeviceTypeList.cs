namespace ZalteRo
{
    /// <summary>
    /// Button panels, hotel AC panels and OLED panels.
    /// </summary>
    public class NormalPanelDeviceTypeList
    {
        /// <summary>
        /// Every button panel type.
        /// </summary>
        public static int[] RENVETONormalPanelDeviceTypeList = new int[] { 250, 251, 252, 253, 254, 255, 256, 257, 258, 259, 260, 261, 262, 263, 264, 265, 266, 267, 268, 269, 270, 271 };

        /// <summary>
        /// Hotel AC panels.
        /// </summary>
        public static int[] mintHotelNewACDeviceType = new int[] { 260, 261, 262, 263, 264, 265 };

        /// <summary>
        /// Hotel AC panels of the second layout.
        /// </summary>
        public static int[] mintHotelNewACDeviceType2 = new int[] { 262, 263 };

        /// <summary>
        /// Hotel AC panels of the third layout.
        /// </summary>
        public static int[] mintHotelNewACDeviceType3 = new int[] { 264, 265 };

        /// <summary>
        /// Hotel AC panels that have keys.
        /// </summary>
        public static int[] mintHotelACPanelWithKey = new int[] { 261, 263, 265 };

        /// <summary>
        /// Hotel AC panels with colour settings.
        /// </summary>
        public static int[] mintHotelACDeviceTypeWithColor = new int[] { 264, 265 };

        /// <summary>
        /// OLED panels.
        /// </summary>
        public static int[] minNewOLEDDeviceType = new int[] { 266, 267, 268, 269 };

        /// <summary>
        /// OLED panels with the second AC page.
        /// </summary>
        public static int[] minNewOLEDWithAC2DeviceType = new int[] { 268, 269 };

        /// <summary>
        /// OLED panels with a floor-heating picture.
        /// </summary>
        public static int[] mintNewOLEDWithFHPictureDeviceType = new int[] { 267, 269 };

        /// <summary>
        /// Wireless OLED panels.
        /// </summary>
        public static int[] minWirelessOLEDDeviceType = new int[] { 270, 271 };

        /// <summary>
        /// Wireless panels with simple floor heating.
        /// </summary>
        public static int[] WirelessSimpleFloorHeatingDeviceTypeList = new int[] { 271 };
    }
}
