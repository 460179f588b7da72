/*
 * Floor-heating thermostat panel that inherits FoolHeat's fields and frame handling, changing only
 * the device type after the FoolHeat constructor runs.
 */
using System;

namespace Shared
{
    /// <summary>
    /// 地暖温控
    /// </summary>
    [Serializable]
   public class FoolHeatPanel:FoolHeat
    {


        public FoolHeatPanel() {

            Type = DeviceType.FoolHeatPanel;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.FoolHeat;
        }

    }
}
