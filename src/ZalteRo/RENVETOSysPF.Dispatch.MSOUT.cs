using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the outdoor sensors and of the sensors that speak the same 0x16xx
    /// protocol (sensor/LED/simulation pages, 24 logic blocks with UV switches and 20 targets,
    /// SEU security): frmMSOUT with an MSOUT model. The seven-in-one sensors are this form's own
    /// (it sets the sensitivity range of 0x148, a seven-in-one type); the multi-sensors of
    /// MSPUSenserDeviceTypeList (model MSPU) and the mini sensors of MiniSenserDeviceTypeList
    /// (model MiniSensor) have no form of their own and read and write the same opcodes.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>Device types frmMSOUT opens for; FrmDownloadShow finds their MSOUT model by it.</summary>
        public static bool IsMSOUTFormDeviceType(int intDeviceType)
        {
            return MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(intDeviceType)
                || Sevenin1DeviceTypeList.RENVETO7in1DeviceType.Contains(intDeviceType)
                || MSPUSenserDeviceTypeList.SensorsDeviceTypeList.Contains(intDeviceType)
                || MiniSenserDeviceTypeList.SensorsDeviceTypeList.Contains(intDeviceType);
        }

        static partial void OpenMSOUTForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!IsMSOUTFormDeviceType(intDeviceType))
                return;
            MSOUT oModel = GetDeviceModel(CsConst.myOutdoorSensors, intDIndex, x => x.DIndex, () => new MSOUT());
            oModel.DIndex = intDIndex;
            oModel.Devname = strName;
            string strIP = GetDeviceIPByDIndex(intDIndex);
            if (strIP != "") oModel.DevicestrIP = strIP;
            frm = new frmMSOUT(oModel, strName, intDIndex, intDeviceType);
        }
    }
}
