/*
 * Opens FrmMSPUBRF for the normal wireless sensor types, preparing an MSPUBRF model from
 * CsConst.myWirelessSensors with its index, name and any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the wireless light and motion sensors: FrmMSPUBRF.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenWirelessSensorForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList.Contains(intDeviceType)))
                return;
            MSPUBRF oModel = GetDeviceModel(CsConst.myWirelessSensors, intDIndex, x => x.DIndex, () => new MSPUBRF());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // Unlike the receiver case, this form takes the type before the index.
            frm = new FrmMSPUBRF(oModel, strName, intDeviceType, intDIndex);
        }
    }
}
