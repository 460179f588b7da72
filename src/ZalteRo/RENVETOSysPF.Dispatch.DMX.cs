/*
 * Builds the DMX form when the device type is in HDLDMXDeviceTypeList, preparing the shared model
 * from CsConst.myDmxs first.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the DMX modules: frmDMX.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenDMXForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // Any other type returns at once, so the ref frm keeps whatever the caller passed in.
            if (!(DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(intDeviceType)))
                return;
            DMX oModel = GetDeviceModel(CsConst.myDmxs, intDIndex, x => x.DIndex, () => new DMX());
            oModel.DIndex = intDIndex;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmDMX(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
