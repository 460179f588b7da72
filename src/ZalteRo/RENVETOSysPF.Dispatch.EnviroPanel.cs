using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the Enviro (colour scene) panels: FrmEnviroPanel over their EnviroPanel
    /// model, whose buttons open the style, new picture and picture download forms.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenEnviroPanelForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intDeviceType))
                return;
            EnviroPanel oModel = GetDeviceModel(CsConst.myEnviroPanels, intDIndex, x => x.DIndex, () => new EnviroPanel());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            ChannelGridForm.Address(strName, out oModel.bytSubnetID, out oModel.bytDeviceID);
            oModel.intDeviceType = intDeviceType;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmEnviroPanel(oModel, strName, intDeviceType);
        }
    }
}
