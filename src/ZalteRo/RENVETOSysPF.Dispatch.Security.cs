/*
 * Opens FrmSecurity for security module types, with the model from CsConst.mySecurities given its
 * index, name and any IP found for it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the security modules: FrmSecurity.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenSecurityForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // Unmatched types return before GetDeviceModel is called, so CsConst.mySecurities is
            // not touched for them.
            if (!(SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(intDeviceType)))
                return;
            Security oModel = GetDeviceModel(CsConst.mySecurities, intDIndex, x => x.DIndex, () => new Security());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmSecurity(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
