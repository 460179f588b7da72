using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// The open project's sensors of the forms FrmMSPUBRF, FrmMSW, frmMSOUT, FrmThirdSensor,
    /// FrmSH5106BG and frm4Temp, one model per device index; the dispatcher gives a form its model
    /// from here and FrmDownloadShow finds it here by DIndex to read or save it.
    /// </summary>
    public static partial class CsConst
    {
        public static List<MSPUBRF> myWirelessSensors = new List<MSPUBRF>();
        public static List<MSW> myWindRainSensors = new List<MSW>();
        public static List<MSOUT> myOutdoorSensors = new List<MSOUT>();
        public static List<ThirdSensor> myThirdSensors = new List<ThirdSensor>();
        public static List<SH5106BG> mySH5106BGs = new List<SH5106BG>();
        /// <summary>TempSensor has no DIndex of its own, so its models are kept by DIndex.</summary>
        public static Dictionary<int, TempSensor> myTempSensors = new Dictionary<int, TempSensor>();
    }
}
