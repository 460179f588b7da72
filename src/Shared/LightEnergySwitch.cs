/*
 * Switch channel that extends LightSwitch with voltage, current, power and energy readings. Each
 * reading is a single byte starting at 0x00, and the class uses the electrical-control text ID
 * instead of the lights one.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable]
    public class LightEnergySwitch : LightSwitch
    {
    
        public LightEnergySwitch() : base()
        {
            Type = DeviceType.LightEnergySwitch;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.ElectricalControl;
        }

        public byte Voltage = 0x00;
        public byte ElectricCurrent = 0x00;
        public byte Power = 0x00;
        public byte ElectricEnergy = 0x00;
    }
}
