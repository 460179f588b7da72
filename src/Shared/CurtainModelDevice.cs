/*
 * Plain Common record tagged with the CurtainModel type, without run time or status.
 */
using System;

namespace Shared
{
    public class CurtainModelDevice:Common
    {
        public CurtainModelDevice()
        {
            Type = DeviceType.CurtainModel;
        }



    }
}
