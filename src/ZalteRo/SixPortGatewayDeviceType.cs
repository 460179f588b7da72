/*
 * Lists the device type codes treated as six-port gateways; they are written as hexadecimal
 * strings and converted once when the static array is initialized.
 */
using System.Windows.Forms;

namespace ZalteRo
{
    public class SixPortGatewayDeviceType : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// 六端口网关类型
        /// </summary>
        public static int[] RENVETOSixPortGatewayDeviceTypeDeviceTypeList ={ 
                                                                 HDLPF.ConvertHexToDecimal("1194"),
                                                                 HDLPF.ConvertHexToDecimal("38A4"),
                                                       };
    }
}
