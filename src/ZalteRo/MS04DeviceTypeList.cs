namespace ZalteRo
{
    /// <summary>
    /// Dry-contact input modules, their I/O, hotel-mix and wireless variants.
    /// </summary>
    public class MS04DeviceTypeList
    {
        /// <summary>
        /// Every dry-contact module type.
        /// </summary>
        public static int[] HDLMS04DeviceTypeList = new int[] { 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169 };

        /// <summary>
        /// Types shown as dry-contact devices (buttons of mode 5).
        /// </summary>
        public static int[] RENVETODryContactDeviceType = new int[] { 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169 };

        /// <summary>
        /// Modules that take the newer public command set.
        /// </summary>
        public static int[] MS04DryContactWithE000PublicCMD = new int[] { 152, 153, 154, 155, 156, 157, 158, 159, 163, 164, 165, 166, 167, 168, 169 };

        /// <summary>
        /// Input/output modules, which read their target types directly.
        /// </summary>
        public static int[] MS04IOModuleDeviceTypeList = new int[] { 156, 157, 158, 159 };

        /// <summary>
        /// Input modules that offer mode 11.
        /// </summary>
        public static int[] MSO4IModuleWithMode11 = new int[] { 158, 159 };

        /// <summary>
        /// Input modules with a temperature input.
        /// </summary>
        public static int[] MS04IModuleWithTemperature = new int[] { 159 };

        /// <summary>
        /// Hotel mix modules.
        /// </summary>
        public static int[] MS04HotelMixModule = new int[] { 160, 161, 162 };

        /// <summary>
        /// Hotel mix modules with areas.
        /// </summary>
        public static int[] MS04HotelMixModuleHasArea = new int[] { 161, 162 };

        /// <summary>
        /// Small wireless modules.
        /// </summary>
        public static int[] MS04WirelessSmallDevicesDeviceTypeList = new int[] { 163, 164, 165, 166, 167 };

        /// <summary>
        /// Wireless modules with two relay channels.
        /// </summary>
        public static int[] WirelessMS04WithRelayWith2Chn = new int[] { 164 };

        /// <summary>
        /// Wireless relay modules with the newer relay commands.
        /// </summary>
        public static int[] WirelessMS04WithRelayWithNewCMD = new int[] { 164, 165 };

        /// <summary>
        /// Wireless dimming modules with a dimming curve.
        /// </summary>
        public static int[] WirelessMS04WithDimmerCurve = new int[] { 166, 167 };

        /// <summary>
        /// Wireless 0-10V dimming module with its own dimmer channel.
        /// </summary>
        public static int[] Wireless010VDimmerWithDimmerChn = new int[] { 167 };

        /// <summary>
        /// Newer target types sent with the older commands.
        /// </summary>
        public static int[] MS04WithNewTargetTypeButOldCMD = new int[] { 151 };

        /// <summary>
        /// Modules with outputs as well as inputs.
        /// </summary>
        public static int[] MS04DryContactMS38DryType = new int[] { 168, 169 };

        /// <summary>
        /// Modules whose channels can be outputs or inputs.
        /// </summary>
        public static int[] MS04DryContactWithOutputInput = new int[] { 168, 169 };

        /// <summary>
        /// Modules with an output mode setting.
        /// </summary>
        public static int[] MS04DryContactWithOutputMode = new int[] { 169 };

        /// <summary>
        /// Modules limited to 49 targets per key.
        /// </summary>
        public static int[] MS04DryContactWithMax49TargetsCountDeviceType = new int[] { 154, 155 };

        /// <summary>
        /// Modules that broadcast their temperature.
        /// </summary>
        public static int[] MS04DryContactWithTemperatureBroadcast = new int[] { 155, 159 };

        /// <summary>
        /// Modules without the key doorbell setting.
        /// </summary>
        public static int[] MS04WithoutKeyDoorbellEnable = new int[] { 150, 151 };
    }
}
