using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the bus room control units: FrmNewBusRCU.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenNewBusRCUForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(NewBusRCUDeviceType.RenvetoNewBusRCUDeviceType.Contains(intDeviceType)))
                return;
            NewBusRCU oModel = GetDeviceModel(intDIndex, () => new NewBusRCU());
            oModel.DIndex = intDIndex;
            oModel.Devname = strName;
            oModel.intDeviceType = intDeviceType;   // the model reads its key count by it
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmNewBusRCU(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
