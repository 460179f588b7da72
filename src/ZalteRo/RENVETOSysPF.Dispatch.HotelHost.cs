/*
 * Opens frmHotelMain for hotel host module types, with the model from CsConst.myHostLists updated
 * with its index, name and any IP found.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the hotel host modules: frmHotelMain.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenHotelHostForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(intDeviceType)))
                return;
            HotelModule oModel = GetDeviceModel(CsConst.myHostLists, intDIndex, x => x.DIndex, () => new HotelModule());
            oModel.DIndex = intDIndex;
            oModel.Devname = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            // An empty lookup result keeps the model's previous IP.
            if (strIP != "") oModel.DevicestrIP = strIP;
            // frmHotelMain takes the type before the index, unlike frmDMX and FrmMHIC.
            frm = new frmHotelMain(oModel, strName, intDeviceType, intDIndex);
        }
    }
}
