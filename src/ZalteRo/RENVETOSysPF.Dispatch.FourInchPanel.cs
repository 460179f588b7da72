/*
 * Opens FrmFourInchPanel for four-inch panel types. The model is a CommonConfig that, unlike most
 * models here, also has the device type stored on it along with the index, name and IP.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the four-inch touch panels: FrmFourInchPanel over their CommonConfig.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenFourInchPanelForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(intDeviceType)))
                return;
            CommonConfig oModel = GetDeviceModel(intDIndex, () => new CommonConfig());
            oModel.DIndex = intDIndex;
            oModel.DeviceName = strName;
            // The type goes on the model as well as into the form constructor.
            oModel.intDeviceType = intDeviceType;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmFourInchPanel(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
