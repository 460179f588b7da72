/*
 * Opens frmEnergy for energy module types, giving the model its index, name and any IP found for
 * the index.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the energy modules: frmEnergy.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenEnergyForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(EnergyModuleDeviceType.minEnergyModuleDeviceType.Contains(intDeviceType)))
                return;
            // This GetDeviceModel overload gets no CsConst list or key selector, only the index
            // and a factory.
            EnergyModule oModel = GetDeviceModel(intDIndex, () => new EnergyModule());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // frmEnergy takes the device type before the index, the reverse of several sibling
            // forms.
            frm = new frmEnergy(oModel, strName, intDeviceType, intDIndex);
        }
    }
}
