using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the doorbells: FrmMHBRF.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenDoorbellForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(intDeviceType)))
                return;
            MHBRF oModel = GetDeviceModel(CsConst.myDoorbells, intDIndex, x => x.DIndex, () => new MHBRF());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmMHBRF(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
