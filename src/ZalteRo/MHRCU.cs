using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Hotel room controller with mixed outputs: 22 output channels (20 on the MxRCU types) in
    /// zones with scenes (Dimmer.Scene), its dry inputs (MSKeys) and its logic block
    /// (myNewLogic). Zone, scene and channel traffic goes through ZoneSceneCommands; key modes
    /// are read with 0xE008 like MS04.
    /// </summary>
    [Serializable]
    public partial class MHRCU : RenvetoDeviceBackupAndRestore
    {
        /// <summary>One output channel; its number is ID (also ChannelID, bytChanID, chn).</summary>
        [Serializable]
        public class Channel
        {
            public int ID;
            public string Remark;
            public bool Bln_Read;
            public int ChannelID { get { return ID; } set { ID = value; } }
            public byte bytChanID { get { return (byte)ID; } set { ID = value; } }
            public byte chn { get { return (byte)ID; } set { ID = value; } }
        }

        [Serializable]
        public class Area
        {
            public byte ID;
            public string Remark;
            public List<Dimmer.Scene> Scen;
            public byte AreaID { get { return ID; } set { ID = value; } }
            public int intAreaIndex { get { return ID; } set { ID = (byte)value; } }
        }

        public int DIndex;
        public int intDIndex { get { return DIndex; } set { DIndex = value; } }
        public int viewDIndex { get { return DIndex; } set { DIndex = value; } }
        public int intMyDeviceID { get { return DIndex; } set { DIndex = value; } }
        public int DeviceType { get { return intDeviceType; } set { intDeviceType = value; } }

        public List<MS04Key> MSKeys;
        public List<Channel> ChnList;
        public List<Area> Areas;
        public byte[] arayZoneChnInfo;
        public Logic myNewLogic;
        public byte dimmerLow;

        /// <summary>Reads the key modes of the device found online by DIndex into MSKeys.</summary>
        public bool readButtonMode()
        {
            byte sub, dev; int type;
            if (!ZoneSceneCommands.FindOnline(DIndex, out sub, out dev, out type)) return false;
            if (!CsConst.mySends.AddBufToSndList(null, 0xE008, sub, dev, false, true, true, ZoneSceneCommands.IsWireless(type), DevicestrIP))
                return false;
            if (MSKeys == null)
            {
                MSKeys = new List<MS04Key>();
                int count = DeviceTypeList.GetMaxValueFromPublicModeGroup(type);
                for (int i = 1; i <= count; i++) MSKeys.Add(new MS04Key { ID = (byte)i, Remark = "", KeyTargets = new List<UVCMD.ControlTargets>() });
            }
            foreach (MS04Key key in MSKeys)
                if (key.ID > 0) key.Mode = CsConst.myReceiveTmp.myRevBuf[25 + key.ID - 1];
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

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

        /// <summary>
        /// Makes sure ChnList holds the channel; with ReadFromDevice its remark is read from the
        /// device found online by DIndex.
        /// </summary>
        public bool readChannelRemark(bool ReadFromDevice, int ChannelID)
        {
            if (ChnList == null) ChnList = new List<Channel>();
            Channel ch = ChnList.Where(p => p.ID == ChannelID).FirstOrDefault();
            if (ch == null)
            {
                ch = new Channel { ID = ChannelID, Remark = "" };
                ChnList.Add(ch);
            }
            if (ReadFromDevice)
            {
                byte sub, dev; int type;
                if (!ZoneSceneCommands.FindOnline(DIndex, out sub, out dev, out type)) return false;
                string remark = ZoneSceneCommands.ReadChannelRemark(sub, dev, type, DevicestrIP, ChannelID);
                if (remark == null) return false;
                ch.Remark = remark;
                ch.Bln_Read = true;
            }
            ChnList = ChnList.OrderBy(p => p.ID).ToList();
            return true;
        }
    }
}
