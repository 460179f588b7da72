/*
 * Thermostat variant of AC that sets the HVAC device type, also used by ACHostDevice, and the AC
 * text ID.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{   
    /// <summary>
    /// 温控器设备
    /// </summary>
    [Serializable]
    public class HVAC:AC
    {
         public HVAC()
            : base()
        {
            Type = DeviceType.HVAC;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.AC;
        }



    }
}
