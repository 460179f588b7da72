namespace ZalteRo
{
    /// <summary>
    /// Infrared AC control modules.
    /// </summary>
    public class IraccDeviceTypeList
    {
        /// <summary>
        /// IR AC module of the second generation.
        /// </summary>
        public static int[] HDLIRAccDeviceType2 = new int[] { 980 };

        /// <summary>
        /// IR AC module for the central AC protocol.
        /// </summary>
        public static int[] HDLIRAccDeviceTypeZhongHong = new int[] { 981 };
    }
}
