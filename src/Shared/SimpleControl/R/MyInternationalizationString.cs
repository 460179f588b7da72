/*
 * Plain string constants, one per device kind. A device's constructor copies one into
 * DeviceTextID, as FanModule does with ElectricalControl.
 */
namespace Shared.SimpleControl.R
{
    /// <summary>
    /// Display names of the device kinds, kept in Common.DeviceTextID.
    /// </summary>
    public static class MyInternationalizationString
    {
        public const string Lights = "Lights";
        public const string AC = "Air conditioning";
        public const string Curtain = "Curtains";
        public const string FoolHeat = "Floor heating";
        public const string Music = "Music";
        /// <summary>
        /// FanModule uses this constant too, so fan modules are shown under the electrical-control
        /// name.
        /// </summary>
        public const string ElectricalControl = "Electrical control";
        public const string Scenes = "Scenes";
        public const string Security = "Security";
        public const string UniversalDevice = "Universal device";
    }
}
