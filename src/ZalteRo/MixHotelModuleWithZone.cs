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
        public class Area
        {
            public byte ID;
            public string Remark;
            public List<Dimmer.Scene> Scen;
            public byte AreaID { get { return ID; } set { ID = value; } }
            public int intAreaIndex { get { return ID; } set { ID = (byte)value; } }
        }

        public byte[] arayZoneChnInfo;

        /// <summary>
        /// Reads the zone table and rebuilds Areas: one area per zone used by a channel, each
        /// starting with no scenes. Scenes already read for a zone that still exists are kept.
        /// </summary>
        public bool ReadZone(byte SubnetID, byte DeviceID, int DeviceType)
        {
            byte[] zones = ZoneSceneCommands.ReadZoneTable(SubnetID, DeviceID, DeviceType, DevicestrIP);
            if (zones == null) return false;
            arayZoneChnInfo = zones;
            List<Area> old = Areas;
            Areas = new List<Area>();
            foreach (byte z in ZoneSceneCommands.ZonesOf(zones))
            {
                Area a = old == null ? null : old.Where(p => p.ID == z).FirstOrDefault();
                if (a == null) a = new Area { ID = z, Scen = new List<Dimmer.Scene>() };
                if (a.Scen == null) a.Scen = new List<Dimmer.Scene>();
                Areas.Add(a);
            }
            return true;
        }

        /// <summary>
        /// Reads one scene of a zone (levels and run time) into the zone's scene list, adding the
        /// scene when it is missing. False when the zone is unknown or the device does not answer.
        /// </summary>
        public bool ReadOneSceneInfo(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID)
        {
            Area area = Areas == null ? null : Areas.Where(p => p.ID == ZoneID).FirstOrDefault();
            if (area == null) return false;
            List<byte> levels = ZoneSceneCommands.ReadSceneLevels(SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID);
            if (levels == null) return false;
            int dali;
            int time = ZoneSceneCommands.ReadSceneTime(SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, out dali);
            if (time < 0) return false;
            if (area.Scen == null) area.Scen = new List<Dimmer.Scene>();
            Dimmer.Scene scene = area.Scen.Where(p => p.ID == SceneID).FirstOrDefault();
            if (scene == null)
            {
                scene = new Dimmer.Scene { ID = SceneID, Sindex = SceneID };
                area.Scen.Add(scene);
            }
            scene.light = levels;
            scene.Time = time;
            return true;
        }

        /// <summary>
        /// Writes a scene's levels and its run time, then stores them in the zone's scene list.
        /// </summary>
        public bool SysrunTime(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID, List<byte> LevelList, int Time)
        {
            if (!ZoneSceneCommands.WriteSceneLevels(SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID, LevelList)) return false;
            if (!ZoneSceneCommands.WriteSceneTime(SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, Time, false, 0)) return false;
            Area area = Areas == null ? null : Areas.Where(p => p.ID == ZoneID).FirstOrDefault();
            if (area != null)
            {
                if (area.Scen == null) area.Scen = new List<Dimmer.Scene>();
                Dimmer.Scene scene = area.Scen.Where(p => p.ID == SceneID).FirstOrDefault();
                if (scene == null)
                {
                    scene = new Dimmer.Scene { ID = SceneID, Sindex = SceneID };
                    area.Scen.Add(scene);
                }
                scene.light = LevelList == null ? null : LevelList.ToList();
                scene.Time = Time;
            }
            return true;
        }

        /// <summary>Writes a scene's remark and keeps it in the zone's scene list.</summary>
        public bool SysSceneRemark(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID, string Remark)
        {
            if (!ZoneSceneCommands.WriteSceneRemark(SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, Remark)) return false;
            Area area = Areas == null ? null : Areas.Where(p => p.ID == ZoneID).FirstOrDefault();
            Dimmer.Scene scene = (area == null || area.Scen == null) ? null : area.Scen.Where(p => p.ID == SceneID).FirstOrDefault();
            if (scene != null) scene.Remark = Remark;
            return true;
        }

    }
}
