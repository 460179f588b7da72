namespace ZalteRo
{
    /// <summary>
    /// Audio devices.
    /// </summary>
    public class AudioDeviceTypeList
    {
        /// <summary>
        /// Audio boxes.
        /// </summary>
        public static int[] AudioBoxDeviceTypeList = new int[] { 910, 911, 912, 913 };
    }
}
