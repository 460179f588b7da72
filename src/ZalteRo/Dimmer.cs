using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Dimmer module: dimmer channels grouped in zones, each zone with its scenes, plus the dry
    /// inputs (MSKeys) and panel lights of the types that have them. Zone, scene and channel
    /// traffic goes through ZoneSceneCommands.
    /// </summary>
    [Serializable]
    public class Dimmer : RenvetoDeviceBackupAndRestore
    {
        [Serializable]
        public class Channel
        {
            public int ID;
            public string Remark;
            public bool Bln_IsRead;
            public int ChanType;
            /// <summary>The app area (virtual room) the channel was put in, 0 while in none, as RelayChannel keeps it.</summary>
            public int intBelongs;
            public int ChannelID { get { return ID; } set { ID = value; } }
            public byte bytChanID { get { return (byte)ID; } set { ID = value; } }
            public byte chn { get { return (byte)ID; } set { ID = value; } }
        }

        [Serializable]
        public class Scene : ZoneScene
        {
        }

        [Serializable]
        public class Area : ZoneArea<Scene>
        {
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
        public List<MS04Key> MSKeys;
        public OtherInfo otherInfo;
        public byte Backlight;
        public byte Ledlight;
        public byte[] araySleep = new byte[8];
        public byte dimmerLow;
        public byte bLedOutputMode;

        /// <summary>
        /// Reads the zone table and rebuilds Areas: one area per zone used by a channel, each
        /// starting with no scenes. Scenes already read for a zone that still exists are kept.
        /// </summary>
        public bool ReadZone(byte SubnetID, byte DeviceID, int DeviceType)
        {
            return ZoneSceneCommands.ReadZone<Area, Scene>(SubnetID, DeviceID, DeviceType, DevicestrIP, ref arayZoneChnInfo, ref Areas);
        }

        /// <summary>
        /// Reads one scene of a zone (levels and run time) into the zone's scene list, adding the
        /// scene when it is missing. False when the zone is unknown or the device does not answer.
        /// </summary>
        public bool ReadOneSceneInfo(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID)
        {
            return ZoneSceneCommands.ReadScene<Area, Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID);
        }

        /// <summary>
        /// Writes a scene's levels and its run time with the DALI fade time, then stores them in
        /// the zone's scene list.
        /// </summary>
        public bool SysrunTime(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID, List<byte> LevelList, int Time, int DALITime)
        {
            return ZoneSceneCommands.SaveScene<Area, Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID, LevelList, Time, true, DALITime);
        }

        /// <summary>Writes a scene's remark and keeps it in the zone's scene list.</summary>
        public bool SysSceneRemark(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, byte SceneID, string Remark)
        {
            return ZoneSceneCommands.SaveSceneRemark<Area, Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, ZoneID, SceneID, Remark);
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
                string remark = ZoneSceneCommands.ReadOnlineChannelRemark(DIndex, DevicestrIP, ChannelID);
                if (remark == null) return false;
                ch.Remark = remark;
                ch.Bln_IsRead = true;
            }
            if (SortChannels) Chans = Chans.OrderBy(p => p.ID).ToList();
            return true;
        }
    }
}
