/*
 * Holds static lists of socket device type codes: one list with both codes, and a one-code list
 * each for the 14A and 22A variants.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The same hex strings appear in the combined list and in each single list, so changing a code
    /// means editing both places.
    /// </summary>
    class SocketDeviceTypeList
    {
        /// <summary>
        /// 插座类型
        /// </summary>
        public static int[] RENVETOSocketDeviceTypeList = { 
                                                                 HDLPF.ConvertHexToDecimal("17D6"),//14A通断插座
                                                                 HDLPF.ConvertHexToDecimal("17D8"),//22A通断插座
                                                       };

        /// <summary>
        /// 插座类型14A
        /// </summary>
        public static int[] RENVETOSockerDeviceType14A = { 
                                                                 HDLPF.ConvertHexToDecimal("17D6"),//14A通断插座
                                                       };

        /// <summary>
        /// 插座类型22A
        /// </summary>
        public static int[] RENVETOSockerDeviceType22A = { 
                                                                 HDLPF.ConvertHexToDecimal("17D8"),//22A通断插座
                                                       };
    }
}
