using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the button panels: FrmPanelKeys over their Panel model (the hotel AC
    /// panels are taken before, by FrmHotelACPanel).
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenPanelKeysForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intDeviceType))
                return;
            Panel oModel = GetDeviceModel(CsConst.myPanels, intDIndex, x => x.DIndex, () => new Panel());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            oModel.intDeviceType = intDeviceType;
            oModel.ReadDefaultInfo();
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmPanelKeys(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
