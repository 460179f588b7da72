/*
 * Device record with no fields of its own, tagged with the DMX48 type on construction.
 */
using System;

namespace Shared
{
    [Serializable]
    public class DMX48 : Common
    {

        public DMX48()
        {
            Type = DeviceType.DMX48;
        }
    }
}
