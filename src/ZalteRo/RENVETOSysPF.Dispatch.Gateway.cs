/*
 * Opens frmGateway for the types in GatewayDeviceTypeList, preparing an AdvanceGateway model with
 * its index, name and any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the advanced gateways: frmGateway.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenGatewayForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList.Contains(intDeviceType)))
                return;
            // The index-only GetDeviceModel overload is used here, with a factory for a new
            // AdvanceGateway.
            AdvanceGateway oModel = GetDeviceModel(intDIndex, () => new AdvanceGateway());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // The form receives the device type before the index.
            frm = new frmGateway(oModel, strName, intDeviceType, intDIndex);
        }
    }
}
