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
        public class Area : ZoneArea<Dimmer.Scene>
        {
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

        /// <summary>
        /// Makes sure ChnList holds the channel; with ReadFromDevice its remark is read from the
        /// device found online by DIndex.
        /// </summary>
        public bool readChannelRemark(bool ReadFromDevice, int ChannelID)
        {
            return ReadChannelRemark(ref ChnList, DIndex, DevicestrIP, ReadFromDevice, ChannelID);
        }

        /// <summary>
        /// readChannelRemark of MHRCU and MS04, which keep their channels in the same list type:
        /// makes sure chnList holds the channel, reads its remark from the device found online by
        /// dIndex when ReadFromDevice is set, and keeps chnList in channel order.
        /// </summary>
        internal static bool ReadChannelRemark(ref List<Channel> chnList, int dIndex, string devIP, bool ReadFromDevice, int ChannelID)
        {
            if (chnList == null) chnList = new List<Channel>();
            Channel ch = chnList.Where(p => p.ID == ChannelID).FirstOrDefault();
            if (ch == null)
            {
                ch = new Channel { ID = ChannelID, Remark = "" };
                chnList.Add(ch);
            }
            if (ReadFromDevice)
            {
                string remark = ZoneSceneCommands.ReadOnlineChannelRemark(dIndex, devIP, ChannelID);
                if (remark == null) return false;
                ch.Remark = remark;
                ch.Bln_Read = true;
            }
            chnList = chnList.OrderBy(p => p.ID).ToList();
            return true;
        }
    }
}
