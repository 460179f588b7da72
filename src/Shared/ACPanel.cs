/*
 * Thermostat panel built on AC; after the base constructor runs, it replaces the device type with
 * ACPanel and uses the AC text ID.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    /// <summary>
    /// 温控面板
    /// </summary>
    [Serializable]
    public class ACPanel:AC
    {
        public ACPanel()
            : base()
        {
            Type = DeviceType.ACPanel;
            DeviceTextID =  SimpleControl.R.MyInternationalizationString.AC;
        }
    }
}
