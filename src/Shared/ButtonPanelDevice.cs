/*
 * Plain Common record tagged with the ButtonPanel type, without the DryContact fields.
 */
using System;

namespace Shared
{
    public class ButtonPanelDevice:Common
    {
        public ButtonPanelDevice()
        {
            Type = DeviceType.ButtonPanel;
        }

    }
}
