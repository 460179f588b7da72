/*
 * Central air-conditioning host record whose constructor tags it with HVAC, the same type the HVAC
 * thermostat class uses.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    /// <summary>
    /// 中央空调主机
    /// </summary>
    public class ACHostDevice : Common
    {
        public ACHostDevice()
        {
          Type = DeviceType.HVAC;
        }
    }
}
