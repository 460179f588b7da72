/*
 * Marks a device as a fan module: the constructor sets its Type to FanModule and its display text
 * to the electrical-control name.
 */
using System;

namespace Shared
{
    /// <summary>
    /// 风扇模块
    /// </summary>
    [Serializable]
    public class FanModule : Common
    {
        public FanModule()
            : base()
        {
            Type = DeviceType.FanModule;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.ElectricalControl;
        }
    }
}
