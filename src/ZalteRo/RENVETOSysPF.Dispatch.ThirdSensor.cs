/*
 * Opens FrmThirdSensor for third-party sensor types, filling the model from CsConst.myThirdSensors
 * with its index, its name in Devname and any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the third-party wireless temperature sensors: FrmThirdSensor.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenThirdSensorForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(ThirdSensorDeviceType.ThirdSensorDeviceTypeList.Contains(intDeviceType)))
                return;
            ThirdSensor oModel = GetDeviceModel(CsConst.myThirdSensors, intDIndex, x => x.DIndex, () => new ThirdSensor());
            oModel.DIndex = intDIndex;
            oModel.Devname = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            // An empty lookup leaves the earlier IP on the model.
            if (strIP != "") oModel.DevicestrIP = strIP;
            // This form takes the device type before the index.
            frm = new FrmThirdSensor(oModel, strName, intDeviceType, intDIndex);
        }
    }
}
