using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the DLP and Enviro DLP panels, whose pages the picture editor serves:
    /// FrmEditPanlePicture opened for the one device (its device list holds that panel only).
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenPanelPictureForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!(DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType)
                || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(intDeviceType)))
                return;
            frm = new FrmEditPanlePicture(intDIndex, intDeviceType);
            frm.Text = strName;
        }
    }
}
