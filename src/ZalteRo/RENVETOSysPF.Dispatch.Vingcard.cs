/*
 * Opens FrmVingcard for the types in mintVindcardDviceType, using a model from CsConst.myVingcard
 * stamped with its index, name and any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the Vingcard lock interfaces: FrmVingcard.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenVingcardForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // Other types return at once, leaving frm as the caller passed it.
            if (!(VingcardDeviceTypeList.mintVindcardDviceType.Contains(intDeviceType)))
                return;
            Vingcard oModel = GetDeviceModel(CsConst.myVingcard, intDIndex, x => x.DIndex, () => new Vingcard());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // The index precedes the type in this constructor.
            frm = new FrmVingcard(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
