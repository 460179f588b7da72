/*
 * Plain Common record tagged with the LightSwitch type, without brightness or socket fields.
 */
using System;

namespace Shared
{
    public class LightSwitchDevice:Common
    {
        public LightSwitchDevice()
        {
            Type = DeviceType.LightSwitch;
        }

    }
}
