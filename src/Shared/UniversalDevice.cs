/*
 * Serializable Common subclass describing a generic device: bytes to send, type codes and on/off
 * labels.
 */
using System;
using System.Collections.Generic;
using ZalteRo;
namespace Shared
{
    [Serializable]
    public class UniversalDevice : Common
    {
        public List<byte> SendBytes = new List<byte>();
        public int UniversalType = 0xE00C;
        public byte TargetType = 0x00;
        public byte ActionType = 0x00;
        /// <summary>
        /// Field initializers run on every construction, so each instance reads these labels from
        /// the default INI file, falling back to empty strings.
        /// </summary>
        public String ON_Text = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
        public String OFF_Text = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
        public float CustomTextSize = 0f;
        public UniversalDevice()
        {
            // FileUtils names this device's saved files Equipment_UniversalDevice_...
            Type = DeviceType.UniversalDevice;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.UniversalDevice;
        }
    }
}
