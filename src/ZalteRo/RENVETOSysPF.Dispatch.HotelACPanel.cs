/*
 * Opens FrmHotelACPanel for hotel AC panel types, using the shared CsConst.myHotelACPanle list for
 * the model and stamping it with the index, name and any known IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the hotel AC panels: FrmHotelACPanel.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenHotelACPanelForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            // A type that matches any one of the four lists passes; only a type in none of them
            // returns, leaving frm as it was passed.
            if (!(NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(intDeviceType)
                || NormalPanelDeviceTypeList.mintHotelNewACDeviceType2.Contains(intDeviceType)
                || NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(intDeviceType)
                || NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(intDeviceType)))
                return;
            HotelACPanel oModel = GetDeviceModel(CsConst.myHotelACPanle, intDIndex, x => x.DIndex, () => new HotelACPanel());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            // Here the type comes before the index.
            frm = new FrmHotelACPanel(oModel, strName, intDeviceType, intDIndex);
        }
    }
}
