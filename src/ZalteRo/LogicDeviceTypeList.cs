namespace ZalteRo
{
    /// <summary>
    /// Logic modules.
    /// </summary>
    public class LogicDeviceTypeList
    {
        /// <summary>
        /// Every logic module type.
        /// </summary>
        public static int[] LogicDeviceType = new int[] { 950, 951 };
    }
}
