/*
 * LightDimming variant with its own device type and a physical loop number kept alongside the
 * inherited LoopID.
 */
using System;

namespace Shared
{
    [Serializable]
    public class LightMixDimming : LightDimming
    {
        public LightMixDimming()
            : base()
        {
            Type = DeviceType.LightMixDimming;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Lights;
        }

        /// <summary>
        /// 物理回路号
        /// </summary>
        public byte PhysicsLoopID;
    }
}
