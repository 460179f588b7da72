/*
 * Opens FrmRelayElectricity for types in RENVETORelayDeviceTypeList, preparing a Relay model from
 * CsConst.myRelays with its index, name and any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the relay modules: FrmRelayElectricity, the relay form of the build.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenRelayForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(intDeviceType)))
                return;
            // The zone-and-scene relay case in the lighting dispatcher draws from this same
            // CsConst.myRelays list.
            Relay oModel = GetDeviceModel(CsConst.myRelays, intDIndex, x => x.DIndex, () => new Relay());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // The index comes before the type in this constructor.
            frm = new FrmRelayElectricity(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
