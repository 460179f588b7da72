namespace ZalteRo
{
    /// <summary>
    /// Enviro DLP panels.
    /// </summary>
    public class EnviroDLPPanelDeviceTypeList
    {
        /// <summary>
        /// Every Enviro DLP panel type.
        /// </summary>
        public static int[] RENVETOEnviroDLPPanelDeviceTypeList = new int[] { 170, 171, 172, 173 };
    }
}
