using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Dispatcher case of the digital electric meters: FrmDigitalElectricMeter (the form keeps
    /// the meter's data itself).
    /// </summary>
    public static partial class RENVETOSysPF
    {
        static partial void OpenDigitalElectricMeterForm(string strName, int intDeviceType, int intDIndex, ref Form frm)
        {
            if (!DigitalElectricMeterDeviceTypeList.RENVETODigitalElectricMeterDeviceTypeLists.Contains(intDeviceType))
                return;
            frm = new FrmDigitalElectricMeter(strName, intDIndex, intDeviceType);
        }
    }
}
