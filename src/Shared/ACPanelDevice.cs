/*
 * Plain Common record tagged with the ACPanel type, without any AC fields.
 */
using System;

namespace Shared
{
    public class ACPanelDevice:Common
    {
        public ACPanelDevice()
        {
           Type = DeviceType.ACPanel;
        }



    }
}
