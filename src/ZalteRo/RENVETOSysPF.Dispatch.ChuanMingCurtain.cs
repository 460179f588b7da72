/*
 * Builds the ChuangMing curtain form only when the device type is in one of the two ChuangMing
 * curtain sets; for any other type it returns without touching frm.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the ChuangMing curtains: FrmChuanMingCurtain.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenChuanMingCurtainForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(intDeviceType)
                || CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(intDeviceType)))
                return;
            Curtain oModel = GetDeviceModel(intDIndex, () => new Curtain());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            // An empty IP lookup leaves the model's current DevicestrIP as it is.
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmChuanMingCurtain(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
