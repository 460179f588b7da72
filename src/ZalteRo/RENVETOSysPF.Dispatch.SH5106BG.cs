using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the SH5106BG modules: FrmSH5106BG.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenSH5106BGForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(SH5106BGDeviceType.AllSH5106BGDeviceType.Contains(intDeviceType)))
                return;
            SH5106BG oModel = GetDeviceModel(CsConst.mySH5106BGs, intDIndex, x => x.DIndex, () => new SH5106BG());
            oModel.DIndex = intDIndex;
            oModel.strName = strName;
            oModel.intDeviceType = intDeviceType;   // its saves pick the pages of its type by it
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new FrmSH5106BG(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
