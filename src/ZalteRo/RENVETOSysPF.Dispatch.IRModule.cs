/*
 * Opens FrmIRCurrent for new and old IR module types. The SendIR model gets any known IP, and the
 * form's bus address comes from the display name.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the IR modules (IrModuleDeviceTypeList): FrmIRCurrent, their current
    /// calibration, over the device's SendIR.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenIRModuleForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(IrModuleDeviceTypeList.HDNewIrModuleDeviceTypeLists.Contains(intDeviceType)
                || IrModuleDeviceTypeList.HDOldIrModuleDeviceTypeLists.Contains(intDeviceType)))
                return;
            SendIR oModel = GetDeviceModel(intDIndex, () => new SendIR());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            byte bytSub, bytDev;
            // The subnet and device bytes are derived from strName, not from intDIndex.
            ChannelGridForm.Address(strName, out bytSub, out bytDev);
            frm = new FrmIRCurrent(bytSub, bytDev, oModel);
            // The form constructor takes no name, so the title is set afterwards.
            frm.Text = strName;
        }
    }
}
