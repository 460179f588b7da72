namespace ZalteRo
{
    /// <summary>
    /// Advanced gateways.
    /// </summary>
    public class AdvanceGatewayDeviceTypeList
    {
        /// <summary>
        /// Every advanced gateway type.
        /// </summary>
        public static int[] GatewayDeviceTypeList = new int[] { 960, 961 };
    }
}
