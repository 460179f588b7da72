/*
 * Plain Common record tagged with the LightDimming type, without dimming fields or the MinClass
 * override.
 */
using System;

namespace Shared
{
    public class LightDimmingDevice:Common
    {
        public LightDimmingDevice()
        {
            Type = DeviceType.LightDimming;
        }

    }
}
