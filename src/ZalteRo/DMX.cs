using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// DMX module: DMX channels grouped in zones, each zone with its scenes and sequences, the
    /// logic lights, and four dimming curves. Zone, scene and channel traffic goes through
    /// ZoneSceneCommands; 512-channel types take two-byte scene numbers.
    /// </summary>
    [Serializable]
    public class DMX : RenvetoDeviceBackupAndRestore
    {
        [Serializable]
        public class Channel
        {
            public int ID;
            public string Remark;
            public bool Bln_IsRead;
            public int LoadType;
            public int MinValue;
            public int MaxValue = 100;
            public int MaxLevel = 100;
            public int ChannelID { get { return ID; } set { ID = value; } }
            public byte bytChanID { get { return (byte)ID; } set { ID = value; } }
            public byte chn { get { return (byte)ID; } set { ID = value; } }
        }

        [Serializable]
        public class Scene
        {
            public byte ID;
            public string Remark;
            public int Time;
            public int Sindex;
            public List<byte> light;
            public bool isSaveLightValue;
            public bool isSaveRemark;
            public byte SceneID { get { return ID; } set { ID = value; } }
        }

        [Serializable]
        public class Area
        {
            public byte ID;
            public string Remark;
            public List<Scene> Scen;
            public List<Sequence> Seq;
            /// <summary>Scene restored at power-on when PowerOnRestoreFlag is 1.</summary>
            public int bytDefaultSce;
            public byte PowerOnRestoreFlag;
            public byte AreaID { get { return ID; } set { ID = value; } }
            public int intAreaIndex { get { return ID; } set { ID = (byte)value; } }
        }

        /// <summary>A sequence of a zone: Steps entries of scene and run time.</summary>
        [Serializable]
        public class Sequence
        {
            public byte ID;
            public string Remark;
            public byte Mode;
            public byte Times;
            public byte Steps;
            public List<int> SceneIDs = new List<int>();
            public List<byte> RunTimeH = new List<byte>();
            public List<byte> RunTimeL = new List<byte>();
            public bool isSaveRemark;
            public bool isSaveSetup;
            public List<bool> isSaveStepList = new List<bool>();
        }

        [Serializable]
        public class LogicLightInfo
        {
            public byte ID;
            public byte Param1;
            public byte Param2;
            public byte Param3;
            public byte Param4;
            public byte Param5;
        }

        [Serializable]
        public class LogicLight
        {
            public byte ID;
            public string Remark;
            public List<LogicLightInfo> logicLightInfo;
        }

        public int DIndex;
        public int intDIndex { get { return DIndex; } set { DIndex = value; } }
        public string DeviceName;
        public int DeviceType { get { return intDeviceType; } set { intDeviceType = value; } }
        public byte SubnetID { get { return bytSubnetID; } set { bytSubnetID = value; } }
        public byte DeviceID { get { return bytDeviceID; } set { bytDeviceID = value; } }
        public byte bytSubnet { get { return bytSubnetID; } set { bytSubnetID = value; } }
        public byte bytDevice { get { return bytDeviceID; } set { bytDeviceID = value; } }

        public List<Channel> Chans;
        public List<Area> Areas;
        /// <summary>Zone number of each channel, channel 1 first; 0 or 255 means none.</summary>
        public byte[] arayZoneChnInfo;
        /// <summary>Channel count of each logic light, in logic light order.</summary>
        public List<int> LogicType;
        public List<LogicLight> LogicLights;
        /// <summary>Two entries per zone, one per sequence: 1 stops the sequence at its end.</summary>
        public byte[] araySeriesStopAt;
        /// <summary>Change attribute of each channel, indexed by channel ID - 1.</summary>
        public byte[] arayChangeAttridu;
        public byte[] DimProFile1;
        public byte[] DimProFile2;
        public byte[] DimProFile3;
        public byte[] DimProFile4;
        public bool[] MyRead2UpFlags = new bool[8];
        public bool blIsHasSequenceExit;
        public bool isSavePowerOnRestoreFlag;
        public bool isSavebytDefaultSce;

        /// <summary>
        /// Fills what is missing with defaults for offline editing: one channel per DMX channel of
        /// the device type, no zones, no logic lights, linear curves.
        /// </summary>
        public void ReadDefaultInfo()
        {
            int count = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
            if (Chans == null)
            {
                Chans = new List<Channel>();
                for (int i = 1; i <= count; i++)
                    Chans.Add(new Channel { ID = i, Remark = "" });
            }
            if (Areas == null) Areas = new List<Area>();
            if (arayZoneChnInfo == null) arayZoneChnInfo = new byte[count];
            if (arayChangeAttridu == null) arayChangeAttridu = new byte[count];
            if (araySeriesStopAt == null) araySeriesStopAt = new byte[count * 2];
            if (LogicType == null) LogicType = new List<int>();
            if (LogicLights == null) LogicLights = new List<LogicLight>();
            if (DimProFile1 == null) DimProFile1 = LinearCurve();
            if (DimProFile2 == null) DimProFile2 = LinearCurve();
            if (DimProFile3 == null) DimProFile3 = LinearCurve();
            if (DimProFile4 == null) DimProFile4 = LinearCurve();
        }

        private static byte[] LinearCurve()
        {
            byte[] curve = new byte[101];
            for (int i = 0; i < curve.Length; i++) curve[i] = (byte)i;
            return curve;
        }

        /// <summary>
        /// Gives a zone created offline its two sequences, each empty and named by number.
        /// </summary>
        public void setSceneSeqInfo(int DeviceType, Area area)
        {
            if (area == null) return;
            area.Seq = new List<Sequence>();
            for (int i = 1; i <= 2; i++)
                area.Seq.Add(new Sequence { ID = (byte)i, Remark = "Sequence" + i.ToString() });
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
                if (a == null) a = new Area { ID = z, Scen = new List<Scene>() };
                if (a.Scen == null) a.Scen = new List<Scene>();
                Areas.Add(a);
            }
            return true;
        }

        /// <summary>
        /// Reads one scene of a zone (levels and run time) into the zone's scene list, adding the
        /// scene when it is missing. False when the zone is unknown or the device does not answer.
        /// </summary>
        public bool ReadOneSceneInfo(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, int SceneID)
        {
            Area area = Areas == null ? null : Areas.Where(p => p.ID == ZoneID).FirstOrDefault();
            if (area == null) return false;
            List<byte> levels = ZoneSceneCommands.ReadSceneLevels(SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID);
            if (levels == null) return false;
            int dali;
            int time = ZoneSceneCommands.ReadSceneTime(SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, out dali);
            if (time < 0) return false;
            if (area.Scen == null) area.Scen = new List<Scene>();
            Scene scene = area.Scen.Where(p => p.ID == SceneID).FirstOrDefault();
            if (scene == null)
            {
                scene = new Scene { ID = (byte)SceneID, Sindex = SceneID };
                area.Scen.Add(scene);
            }
            scene.light = levels;
            scene.Time = time;
            return true;
        }

        /// <summary>
        /// Writes a scene's levels and its run time, then stores them in the zone's scene list.
        /// </summary>
        public bool SysrunTime(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, int SceneID, List<byte> LevelList, int Time)
        {
            if (!ZoneSceneCommands.WriteSceneLevels(SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID, LevelList)) return false;
            if (!ZoneSceneCommands.WriteSceneTime(SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, Time, false, 0)) return false;
            Area area = Areas == null ? null : Areas.Where(p => p.ID == ZoneID).FirstOrDefault();
            if (area != null)
            {
                if (area.Scen == null) area.Scen = new List<Scene>();
                Scene scene = area.Scen.Where(p => p.ID == SceneID).FirstOrDefault();
                if (scene == null)
                {
                    scene = new Scene { ID = (byte)SceneID, Sindex = SceneID };
                    area.Scen.Add(scene);
                }
                scene.light = LevelList == null ? null : LevelList.ToList();
                scene.Time = Time;
            }
            return true;
        }

        /// <summary>Writes a scene's remark and keeps it in the zone's scene list.</summary>
        public bool SysSceneRemark(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, int SceneID, string Remark)
        {
            if (!ZoneSceneCommands.WriteSceneRemark(SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, Remark)) return false;
            Area area = Areas == null ? null : Areas.Where(p => p.ID == ZoneID).FirstOrDefault();
            Scene scene = (area == null || area.Scen == null) ? null : area.Scen.Where(p => p.ID == SceneID).FirstOrDefault();
            if (scene != null) scene.Remark = Remark;
            return true;
        }

        /// <summary>
        /// Makes sure Chans holds the channel. With ReadFromDevice the remark is read from the
        /// device found online by DIndex; SortChannels keeps Chans in channel order.
        /// </summary>
        public bool readChannelRemark(bool ReadFromDevice, bool SortChannels, int ChannelID)
        {
            if (Chans == null) Chans = new List<Channel>();
            Channel ch = Chans.Where(p => p.ID == ChannelID).FirstOrDefault();
            if (ch == null)
            {
                ch = new Channel { ID = ChannelID, Remark = "" };
                Chans.Add(ch);
            }
            if (ReadFromDevice)
            {
                byte sub, dev; int type;
                if (!ZoneSceneCommands.FindOnline(DIndex, out sub, out dev, out type)) return false;
                string remark = ZoneSceneCommands.ReadChannelRemark(sub, dev, type, DevicestrIP, ChannelID);
                if (remark == null) return false;
                ch.Remark = remark;
                ch.Bln_IsRead = true;
            }
            if (SortChannels) Chans = Chans.OrderBy(p => p.ID).ToList();
            return true;
        }
    }
}
