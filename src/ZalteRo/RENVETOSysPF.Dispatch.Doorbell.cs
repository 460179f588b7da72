/*
 * Chooses between two forms for one device index. Card reader types get an MHIC model and FrmMHIC,
 * and doorbell types get an MHBRF model and FrmMHBRF; each model comes from its own CsConst list
 * and is given the index, name and any known IP first.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher cases of the doorbells (FrmMHBRF) and of the card readers (FrmMHIC).
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenDoorbellForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // This list is checked before the doorbell list and ends with return, so a type in
            // both lists always opens FrmMHIC.
            if (MHICDeviceTypeList.RENVETOCardReaderDeviceType.Contains(intDeviceType))
            {
                MHIC oReader = GetDeviceModel(CsConst.myCardReader, intDIndex, x => x.DIndex, () => new MHIC());
                oReader.DIndex = intDIndex;
                oReader.DeviceName = strName;
                string strReaderIP = GetDeviceIPByDIndex(intDIndex);
                if (strReaderIP != "") oReader.DevicestrIP = strReaderIP;
                frm = new FrmMHIC(oReader, strName, intDIndex, intDeviceType);
                return;
            }
            // Types in neither list leave frm unchanged.
            if (!(DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(intDeviceType)))
                return;
            MHBRF oModel = GetDeviceModel(CsConst.myDoorbells, intDIndex, x => x.DIndex, () => new MHBRF());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmMHBRF(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
