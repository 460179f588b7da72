using System;

namespace Shared
{
    /// <summary>
    /// A logic module grouping up to seven AC units; saved after the units, with the file names of
    /// the units in BridaTorDevicePaths.
    /// </summary>
    [Serializable]
    public class BridaTorModule : Common
    {
        public BridaTorAC[] BridaTorACs;
        public string[] BridaTorDevicePaths;

        public BridaTorModule()
            : base()
        {
            Type = DeviceType.LogicModule;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.AC;
        }
    }
}
