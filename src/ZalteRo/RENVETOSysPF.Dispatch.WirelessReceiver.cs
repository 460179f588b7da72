/*
 * Opens FrmWirelessReceiver for wireless receiver types. The model from
 * CsConst.myWirelessReceivers gets its index, its name and, if the lookup finds one, the IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the wireless receivers: FrmWirelessReceiver.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenWirelessReceiverForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // Types not in the list return with frm unchanged and no model fetched.
            if (!(WireLessReceiverTypeList.RENVETOWireLessReceiverTypeList.Contains(intDeviceType)))
                return;
            WirelessReceiver oModel = GetDeviceModel(CsConst.myWirelessReceivers, intDIndex, x => x.DIndex, () => new WirelessReceiver());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // The index goes before the type.
            frm = new FrmWirelessReceiver(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
