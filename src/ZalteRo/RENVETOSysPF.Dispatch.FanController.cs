/*
 * Opens FrmFanController for fan module types after filling the model from CsConst.myFans with its
 * index, name and any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the fan controllers: FrmFanController.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenFanControllerForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(intDeviceType))
                return;
            FANController oModel = GetDeviceModel(CsConst.myFans, intDIndex, x => x.DIndex, () => new FANController());
            oModel.DIndex = intDIndex;
            // This model stores the name in Devname, not DeviceName as most others here do.
            oModel.Devname = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            // An empty IP from the lookup leaves the model's existing DevicestrIP untouched.
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmFanController(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
