using System;

namespace Shared
{
    /// <summary>
    /// One AC unit of a logic-module (BridaTor) group.
    /// </summary>
    [Serializable]
    public class BridaTorAC : Common
    {
        /// <summary>
        /// Position of the unit in its module, 0 to 6.
        /// </summary>
        public int BridaTorDeviceType;

        public BridaTorAC()
            : base()
        {
            Type = DeviceType.HVAC;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.AC;
        }
    }
}
