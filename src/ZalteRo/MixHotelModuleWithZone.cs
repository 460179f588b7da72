using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Hotel mix dry-contact module with zones: an MS04 whose 12 channels are grouped in zones
    /// with scenes (the scenes are Dimmer.Scene). Zone and scene traffic goes through
    /// ZoneSceneCommands.
    /// </summary>
    [Serializable]
    public class MixHotelModuleWithZone : MS04
    {
        [Serializable]
        public class Area : ZoneArea<Dimmer.Scene>
        {
        }

        public byte[] arayZoneChnInfo;

        /// <summary>
        /// Reads the zone table and rebuilds Areas: one area per zone used by a channel, each
        /// starting with no scenes. Scenes already read for a zone that still exists are kept.
        /// </summary>
        public bool ReadZone(byte SubnetID, byte DeviceID, int DeviceType)
        {
            return ZoneSceneCommands.ReadZone<Area, Dimmer.Scene>(SubnetID, DeviceID, DeviceType, DevicestrIP, ref arayZoneChnInfo, ref Areas);
        }

        /// <summary>
        /// Reads one scene of a zone (levels and run time) into the zone's scene list, adding the
        /// scene when it is missing. False when the zone is unknown or the device does not answer.
        /// </summary>
        public bool ReadOneSceneInfo(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID)
        {
            return ZoneSceneCommands.ReadScene<Area, Dimmer.Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID);
        }

        /// <summary>
        /// Writes a scene's levels and its run time, then stores them in the zone's scene list.
        /// </summary>
        public bool SysrunTime(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID, List<byte> LevelList, int Time)
        {
            return ZoneSceneCommands.SaveScene<Area, Dimmer.Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID, LevelList, Time, false, 0);
        }

        /// <summary>Writes a scene's remark and keeps it in the zone's scene list.</summary>
        public bool SysSceneRemark(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID, string Remark)
        {
            return ZoneSceneCommands.SaveSceneRemark<Area, Dimmer.Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, Remark);
        }

    }
}
