using System;

namespace ZalteRo
{
    /// <summary>
    /// Air-conditioner settings of a panel with AC control: the HVAC it drives, its type and number,
    /// the control bytes (power-on state and set temperatures), the wind and mode lists offered,
    /// the temperature sensors, areas and broadcast of the room temperature.
    /// </summary>
    [Serializable]
    public class ACSetting
    {
        public bool IsEnable;
        public DeviceInfo MyHVAC;
        public byte ACType;
        public byte ACNo;
        public byte AdjustValue;
        public byte bytAutoControl;
        public byte bytSendIR;
        public byte bytRunMode;
        public byte bytSavePower;
        public byte bytWind;
        public byte bytTempSensor;
        public byte[] arayControl = new byte[10];
        public byte[] bytAryWind;
        public byte[] bytAryMode;
        public byte[] bytTempArea;
        public byte[] TempSensors;
        public bool IsBrdTemp;
        public DeviceInfo BrdDev;
    }
}
