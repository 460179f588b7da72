/*
 * LightSwitch variant with its own device type and a physical loop number kept alongside the
 * inherited LoopID.
 */
using System;

namespace Shared
{
    [Serializable]
    public class LightMixSwitch : LightSwitch
    {
        public LightMixSwitch()
            : base()
        {
            Type = DeviceType.LightMixSwitch;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Lights;
        }

        /// <summary>
        /// 物理回路号
        /// </summary>
        public byte PhysicsLoopID;
    }
}
