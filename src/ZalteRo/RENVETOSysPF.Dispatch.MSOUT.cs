using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the outdoor sensors: frmMSOUT.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenMSOUTForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(intDeviceType)))
                return;
            MSOUT oModel = GetDeviceModel(CsConst.myOutdoorSensors, intDIndex, x => x.DIndex, () => new MSOUT());
            oModel.DIndex = intDIndex;
            oModel.Devname = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmMSOUT(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
