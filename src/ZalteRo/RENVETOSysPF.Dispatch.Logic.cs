using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the logic modules: FrmLogicModule (their tables) over the Logic model of
    /// CsConst.myLogics, the one Global Scenes' logic view finds by the device's address.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenLogicForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!LogicDeviceTypeList.LogicDeviceType.Contains(intDeviceType))
                return;
            Logic oModel = GetDeviceModel(CsConst.myLogics, intDIndex, x => x.intOFFlineDeviceIndex, () => new Logic { intOFFlineDeviceIndex = intDIndex });
            ChannelGridForm.Address(strName, out oModel.bytSubnetID, out oModel.bytDeviceID);
            oModel.intDeviceType = intDeviceType;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmLogicModule(oModel, strName, intDeviceType);
        }
    }
}
