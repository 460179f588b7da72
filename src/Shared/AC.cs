using System;

namespace Shared
{
    /// <summary>
    /// Base of the air-conditioning devices (HVAC, AC panel, infrared AC).
    /// </summary>
    [Serializable]
    public class AC : Common
    {
        public AC()
            : base()
        {
            Type = DeviceType.HVAC;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.AC;
        }
    }
}
