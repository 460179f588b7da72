/*
 * Opens frmSixPortGateway for six-port gateway types, preparing the model with its index, name and
 * any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the six-port gateways: frmSixPortGateway.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenSixPortGatewayForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(SixPortGatewayDeviceType.RENVETOSixPortGatewayDeviceTypeDeviceTypeList.Contains(intDeviceType)))
                return;
            // No CsConst list is passed here; the index-only overload gets the index and a factory
            // for a new SixPortGateway.
            SixPortGateway oModel = GetDeviceModel(intDIndex, () => new SixPortGateway());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmSixPortGateway(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
