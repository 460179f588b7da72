/*
 * Opens frmIRACC for the two IR air-conditioner type lists, giving the model only an IP, when one
 * is found.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the IR air-conditioner converters: frmIRACC.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenIRACCForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(IraccDeviceTypeList.HDLIRAccDeviceType2.Contains(intDeviceType)
                || IraccDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(intDeviceType)))
                return;
            // Unlike most cases here, neither DIndex nor the name is written to the model; the
            // form gets both as arguments.
            IRACC oModel = GetDeviceModel(intDIndex, () => new IRACC());
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmIRACC(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
