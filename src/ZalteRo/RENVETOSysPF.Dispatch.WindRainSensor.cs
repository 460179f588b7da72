/*
 * Opens FrmMSW for wind and rain sensor types, with an MSW model from CsConst.myWindRainSensors
 * given its index, name and any IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the wind and rain sensors: FrmMSW.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenWindRainSensorForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(WindRainSensorDeviceTypeList.RENVETOWindRainSensorDeviceType.Contains(intDeviceType)))
                return;
            MSW oModel = GetDeviceModel(CsConst.myWindRainSensors, intDIndex, x => x.DIndex, () => new MSW());
            oModel.DIndex = intDIndex;
            // MSW stores the name in Devname rather than DeviceName.
            oModel.Devname = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            // An empty IP result keeps the model's earlier DevicestrIP.
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmMSW(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
