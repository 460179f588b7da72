/*
 * Switch or socket channel record with brightness and delay bytes, serving as the base for the
 * energy and mix switch classes. CommonLoopID gives an unpadded subnet_device_loop key.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    /// <summary>
    /// 智能插座
    /// </summary>
    [Serializable]
    public class LightSwitch : Common
    {
        /// <summary>
        /// 是否是插座
        /// </summary>
        public Boolean IsSocket;

        /// <summary>
        /// Starts at 0x00, as do both delay bytes below.
        /// </summary>
        public Byte CurrentBrightness = 0x00;
        /// <summary>
        /// LED的高低时间  前台最小值是1
        /// </summary>
        public Byte DelayTimeHeight = 0x00;
        public Byte DelayTimeLow = 0x00;
      


        public LightSwitch()
            : base()
        {
            Type = DeviceType.LightSwitch;
             DeviceTextID = SimpleControl.R.MyInternationalizationString.Lights;
        }

        /// <summary>
        /// Subnet 1, device 5, loop 12 give 1_5_12; the underscores keep distinct triples from
        /// producing the same key.
        /// </summary>
        public string CommonLoopID
        {
            get
            {
                return SubnetID.ToString() + "_" + DeviceID.ToString() + "_" + LoopID.ToString();
            }
        }
    }
}
