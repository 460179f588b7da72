/*
 * Names ten device kinds with explicit codes 0x01 to 0x0A, so zero matches no member.
 */
using System;

namespace ElriTia
{
    [Serializable]
    public enum DeviceType
    {
        LightDimming = 0x01,
        ACPanel = 0x02,
        CurtainModule = 0x03,
        LightRGB = 0x04,
        UVSwitch = 0x05,
        LightSwitch = 0x06,
        SceneControl = 0x07,
        CurtainRoller = 0x08,
        CurtainTrietex = 0x09,
        HVAC = 0x0A,
    }
}
