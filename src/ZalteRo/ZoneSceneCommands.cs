using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Bus traffic shared by the modules that keep channels in zones with scenes (Dimmer, Relay,
    /// DMX, MHRCU, MixHotelModuleWithZone). Every request goes through CsConst.mySends and blocks
    /// until the reply (opcode + 1) is in CsConst.myReceiveTmp.myRevBuf, payload from byte 25.
    ///
    /// Opcodes and layouts:
    ///   channel remark  read 0xF00E [chn] -> [chn, 20 bytes]; write 0xF010 [chn, 20 bytes]
    ///                   (as MS04GenerationOneD reads and writes its channel names)
    ///   zone table      read 0xF012 [] -> one zone number per channel, channel 1 first;
    ///                   write 0xF014 [the same] (a DMX reads and writes its own in blocks: DMX.ReadZone, WriteZone)
    ///   scene levels    read 0xF072 [zone, scene] -> [zone, scene, levels]; write 0xF074
    ///                   [zone, scene, levels] (the layout FrmGloableScene sends); the levels are
    ///                   those of the zone's channels in device channel order. 512-channel DMX
    ///                   types use 0x111E / 0x1120 with a two-byte scene number, high byte first.
    ///   scene run time  read 0xF078 [zone, scene] -> [zone, scene, timeH, timeL(, DALI time)];
    ///                   write 0xF07A [zone, scene, timeH, timeL(, DALI time)]
    ///   scene remark    read 0xF024 [zone, scene] -> [zone, scene, 20 bytes]; write 0xF026
    ///                   [zone, scene, 20 bytes] (the layout GloableScen sends)
    /// </summary>
    internal static class ZoneSceneCommands
    {
        internal const int ReadChannelRemarkCmd = 0xF00E;
        internal const int WriteChannelRemarkCmd = 0xF010;
        internal const int ReadZoneCmd = 0xF012;
        internal const int WriteZoneCmd = 0xF014;
        internal const int ReadSceneCmd = 0xF072;
        internal const int WriteSceneCmd = 0xF074;
        internal const int ReadSceneTimeCmd = 0xF078;
        internal const int WriteSceneTimeCmd = 0xF07A;
        internal const int ReadSceneRemarkCmd = 0xF024;
        internal const int WriteSceneRemarkCmd = 0xF026;
        internal const int ReadScene512Cmd = 0x111E;
        internal const int WriteScene512Cmd = 0x1120;

        internal static bool IsWireless(int deviceType)
        {
            return CsConst.minAllWirelessDeviceType.Contains(deviceType);
        }

        internal static bool Is512(int deviceType)
        {
            return DMXDeviceTypeList.DMXWith512DeviceType.Contains(deviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(deviceType);
        }

        /// <summary>
        /// Channel count of the zone table: 12 for hotel mix modules with areas, 22 (20 for the
        /// MxRCU types) for room controllers, otherwise the device type's channel count.
        /// </summary>
        internal static int ZoneChannelCount(int deviceType)
        {
            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(deviceType)) return 12;
            if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(deviceType))
            {
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(deviceType)) return 20;
                return 22;
            }
            return DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
        }

        /// <summary>
        /// Reads the zone number of every channel. Returns null when the device does not answer.
        /// </summary>
        internal static byte[] ReadZoneTable(byte subnetID, byte deviceID, int deviceType, string devIP)
        {
            int count = ZoneChannelCount(deviceType);
            if (CsConst.mySends.AddBufToSndList(null, ReadZoneCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP))
            {
                byte[] zones = new byte[count];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, zones, 0, count);
                HDLUDP.TimeBetwnNext(20);
                return zones;
            }
            return null;
        }

        /// <summary>Writes the zone number of every channel; false when the device does not answer.</summary>
        internal static bool WriteZoneTable(byte subnetID, byte deviceID, int deviceType, string devIP, byte[] zones)
        {
            bool ok = CsConst.mySends.AddBufToSndList(zones, WriteZoneCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP);
            HDLUDP.TimeBetwnNext(20);
            return ok;
        }

        /// <summary>
        /// The distinct zones of a zone table, in ascending order; 0 and 255 mean "no zone".
        /// </summary>
        internal static List<byte> ZonesOf(byte[] zoneTable)
        {
            return zoneTable.Where(z => z != 0 && z != 255).Distinct().OrderBy(z => z).ToList();
        }

        /// <summary>
        /// Indexes (0-based device channel numbers) of the channels that belong to a zone.
        /// </summary>
        internal static List<int> ChannelsOfZone(byte[] zoneTable, byte zoneID)
        {
            List<int> result = new List<int>();
            if (zoneTable == null) return result;
            for (int i = 0; i < zoneTable.Length; i++)
                if (zoneTable[i] == zoneID) result.Add(i);
            return result;
        }

        private static byte[] SceneHeader(int deviceType, byte zoneID, int sceneID, int extra)
        {
            byte[] buf;
            if (Is512(deviceType))
            {
                buf = new byte[3 + extra];
                buf[0] = zoneID;
                buf[1] = Convert.ToByte(sceneID / 256);
                buf[2] = Convert.ToByte(sceneID % 256);
            }
            else
            {
                buf = new byte[2 + extra];
                buf[0] = zoneID;
                buf[1] = (byte)sceneID;
            }
            return buf;
        }

        /// <summary>
        /// Reads the levels of one scene into a list with one entry per device channel; channels
        /// outside the zone stay 0. Returns null when the device does not answer.
        /// </summary>
        internal static List<byte> ReadSceneLevels(byte subnetID, byte deviceID, int deviceType, string devIP, byte[] zoneTable, byte zoneID, int sceneID)
        {
            byte[] buf = SceneHeader(deviceType, zoneID, sceneID, 0);
            int cmd = Is512(deviceType) ? ReadScene512Cmd : ReadSceneCmd;
            if (!CsConst.mySends.AddBufToSndList(buf, cmd, subnetID, deviceID, Is512(deviceType), true, true, IsWireless(deviceType), devIP))
                return null;
            byte[] levels = new byte[zoneTable == null ? 0 : zoneTable.Length];
            List<int> chns = ChannelsOfZone(zoneTable, zoneID);
            for (int i = 0; i < chns.Count; i++)
                levels[chns[i]] = CsConst.myReceiveTmp.myRevBuf[25 + buf.Length + i];
            HDLUDP.TimeBetwnNext(20);
            return levels.ToList();
        }

        /// <summary>
        /// Writes the levels of one scene; levels is indexed by device channel.
        /// </summary>
        internal static bool WriteSceneLevels(byte subnetID, byte deviceID, int deviceType, string devIP, byte[] zoneTable, byte zoneID, int sceneID, List<byte> levels)
        {
            List<int> chns = ChannelsOfZone(zoneTable, zoneID);
            byte[] buf = SceneHeader(deviceType, zoneID, sceneID, chns.Count);
            int start = buf.Length - chns.Count;
            for (int i = 0; i < chns.Count; i++)
                buf[start + i] = (levels != null && chns[i] < levels.Count) ? levels[chns[i]] : (byte)0;
            int cmd = Is512(deviceType) ? WriteScene512Cmd : WriteSceneCmd;
            if (!CsConst.mySends.AddBufToSndList(buf, cmd, subnetID, deviceID, Is512(deviceType), true, true, IsWireless(deviceType), devIP))
                return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// Reads a scene's run time; dali receives the DALI fade byte when the reply has one.
        /// Returns -1 when the device does not answer.
        /// </summary>
        internal static int ReadSceneTime(byte subnetID, byte deviceID, int deviceType, string devIP, byte zoneID, int sceneID, out int dali)
        {
            dali = 0;
            byte[] buf = SceneHeader(deviceType, zoneID, sceneID, 0);
            if (!CsConst.mySends.AddBufToSndList(buf, ReadSceneTimeCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP))
                return -1;
            int pos = 25 + buf.Length;
            int time = CsConst.myReceiveTmp.myRevBuf[pos] * 256 + CsConst.myReceiveTmp.myRevBuf[pos + 1];
            dali = CsConst.myReceiveTmp.myRevBuf[pos + 2];
            HDLUDP.TimeBetwnNext(20);
            return time;
        }

        /// <summary>
        /// Writes a scene's run time, followed by the DALI fade byte when withDali is set.
        /// </summary>
        internal static bool WriteSceneTime(byte subnetID, byte deviceID, int deviceType, string devIP, byte zoneID, int sceneID, int time, bool withDali, int dali)
        {
            byte[] buf = SceneHeader(deviceType, zoneID, sceneID, withDali ? 3 : 2);
            int pos = buf.Length - (withDali ? 3 : 2);
            buf[pos] = (byte)((time / 256) & 0xFF);
            buf[pos + 1] = (byte)(time % 256);
            if (withDali) buf[pos + 2] = (byte)dali;
            if (!CsConst.mySends.AddBufToSndList(buf, WriteSceneTimeCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP))
                return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// Reads a scene's remark; null when the device does not answer.
        /// </summary>
        internal static string ReadSceneRemark(byte subnetID, byte deviceID, int deviceType, string devIP, byte zoneID, int sceneID)
        {
            byte[] buf = SceneHeader(deviceType, zoneID, sceneID, 0);
            if (!CsConst.mySends.AddBufToSndList(buf, ReadSceneRemarkCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP))
                return null;
            byte[] remark = new byte[20];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + buf.Length, remark, 0, 20);
            HDLUDP.TimeBetwnNext(20);
            return HDLPF.Byte2String(remark);
        }

        /// <summary>
        /// Writes a scene's remark, cut to 20 bytes.
        /// </summary>
        internal static bool WriteSceneRemark(byte subnetID, byte deviceID, int deviceType, string devIP, byte zoneID, int sceneID, string remark)
        {
            byte[] buf = SceneHeader(deviceType, zoneID, sceneID, 20);
            byte[] text = HDLUDP.StringToByte(remark ?? "");
            Array.Copy(text, 0, buf, buf.Length - 20, Math.Min(20, text.Length));
            if (!CsConst.mySends.AddBufToSndList(buf, WriteSceneRemarkCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP))
                return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// Reads one channel's remark; null when the device does not answer.
        /// </summary>
        internal static string ReadChannelRemark(byte subnetID, byte deviceID, int deviceType, string devIP, int channelID)
        {
            byte[] buf = new byte[] { (byte)channelID };
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = buf[0];
            bool ok = CsConst.mySends.AddBufToSndList(buf, ReadChannelRemarkCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP);
            CsConst.IsCheckParam1 = false;
            if (!ok) return null;
            byte[] remark = new byte[20];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, remark, 0, 20);
            HDLUDP.TimeBetwnNext(20);
            return HDLPF.Byte2String(remark);
        }

        /// <summary>
        /// Writes one channel's remark, cut to 20 bytes.
        /// </summary>
        internal static bool WriteChannelRemark(byte subnetID, byte deviceID, int deviceType, string devIP, int channelID, string remark)
        {
            byte[] buf = new byte[21];
            buf[0] = (byte)channelID;
            byte[] text = HDLUDP.StringToByte(remark ?? "");
            Array.Copy(text, 0, buf, 1, Math.Min(20, text.Length));
            if (!CsConst.mySends.AddBufToSndList(buf, WriteChannelRemarkCmd, subnetID, deviceID, false, true, true, IsWireless(deviceType), devIP))
                return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// The areas of a zone table: one per zone used by a channel, each starting with no scenes;
        /// an area of old whose zone is still used is kept with its scenes.
        /// </summary>
        internal static List<TArea> AreasOfZones<TArea, TScene>(byte[] zoneTable, List<TArea> old)
            where TArea : ZoneArea<TScene>, new() where TScene : ZoneScene, new()
        {
            List<TArea> areas = new List<TArea>();
            foreach (byte z in ZonesOf(zoneTable))
            {
                TArea a = old == null ? null : old.Where(p => p.ID == z).FirstOrDefault();
                if (a == null) a = new TArea { ID = z, Scen = new List<TScene>() };
                if (a.Scen == null) a.Scen = new List<TScene>();
                areas.Add(a);
            }
            return areas;
        }

        /// <summary>
        /// Reads the zone table into zoneTable and rebuilds areas from it (AreasOfZones); false
        /// when the device does not answer, and then both stay as they are.
        /// </summary>
        internal static bool ReadZone<TArea, TScene>(byte subnetID, byte deviceID, int deviceType, string devIP, ref byte[] zoneTable, ref List<TArea> areas)
            where TArea : ZoneArea<TScene>, new() where TScene : ZoneScene, new()
        {
            byte[] zones = ReadZoneTable(subnetID, deviceID, deviceType, devIP);
            if (zones == null) return false;
            zoneTable = zones;
            areas = AreasOfZones<TArea, TScene>(zones, areas);
            return true;
        }

        private static TArea AreaOf<TArea, TScene>(List<TArea> areas, byte zoneID)
            where TArea : ZoneArea<TScene>, new() where TScene : ZoneScene, new()
        {
            return areas == null ? null : areas.Where(p => p.ID == zoneID).FirstOrDefault();
        }

        /// <summary>
        /// Reads one scene of a zone (levels and run time) into the zone's scene list, adding the
        /// scene when it is missing. False when the zone is unknown or the device does not answer.
        /// </summary>
        internal static bool ReadScene<TArea, TScene>(List<TArea> areas, byte subnetID, byte deviceID, int deviceType, string devIP, byte[] zoneTable, byte zoneID, int sceneID)
            where TArea : ZoneArea<TScene>, new() where TScene : ZoneScene, new()
        {
            TArea area = AreaOf<TArea, TScene>(areas, zoneID);
            if (area == null) return false;
            List<byte> levels = ReadSceneLevels(subnetID, deviceID, deviceType, devIP, zoneTable, zoneID, sceneID);
            if (levels == null) return false;
            int dali;
            int time = ReadSceneTime(subnetID, deviceID, deviceType, devIP, zoneID, sceneID, out dali);
            if (time < 0) return false;
            TScene scene = area.SceneOf(sceneID);
            scene.light = levels;
            scene.Time = time;
            return true;
        }

        /// <summary>
        /// Writes a scene's levels and its run time (with the DALI fade time when withDali is set),
        /// then stores them in the zone's scene list.
        /// </summary>
        internal static bool SaveScene<TArea, TScene>(List<TArea> areas, byte subnetID, byte deviceID, int deviceType, string devIP, byte[] zoneTable, byte zoneID, int sceneID, List<byte> levels, int time, bool withDali, int dali)
            where TArea : ZoneArea<TScene>, new() where TScene : ZoneScene, new()
        {
            if (!WriteSceneLevels(subnetID, deviceID, deviceType, devIP, zoneTable, zoneID, sceneID, levels)) return false;
            if (!WriteSceneTime(subnetID, deviceID, deviceType, devIP, zoneID, sceneID, time, withDali, dali)) return false;
            TArea area = AreaOf<TArea, TScene>(areas, zoneID);
            if (area != null)
            {
                TScene scene = area.SceneOf(sceneID);
                scene.light = levels == null ? null : levels.ToList();
                scene.Time = time;
            }
            return true;
        }

        /// <summary>Writes a scene's remark and keeps it in the zone's scene list.</summary>
        internal static bool SaveSceneRemark<TArea, TScene>(List<TArea> areas, byte subnetID, byte deviceID, int deviceType, string devIP, byte zoneID, int sceneID, string remark)
            where TArea : ZoneArea<TScene>, new() where TScene : ZoneScene, new()
        {
            if (!WriteSceneRemark(subnetID, deviceID, deviceType, devIP, zoneID, sceneID, remark)) return false;
            TArea area = AreaOf<TArea, TScene>(areas, zoneID);
            TScene scene = (area == null || area.Scen == null) ? null : area.Scen.Where(p => p.ID == sceneID).FirstOrDefault();
            if (scene != null) scene.Remark = remark;
            return true;
        }

        /// <summary>
        /// Reads one channel's remark from the device found online by its index; null when it is
        /// not online or does not answer.
        /// </summary>
        internal static string ReadOnlineChannelRemark(int dIndex, string devIP, int channelID)
        {
            byte sub, dev; int type;
            if (!FindOnline(dIndex, out sub, out dev, out type)) return null;
            return ReadChannelRemark(sub, dev, type, devIP, channelID);
        }

        /// <summary>
        /// Finds the subnet, device and type of an online device by its index; false when it is not
        /// online.
        /// </summary>
        internal static bool FindOnline(int dIndex, out byte subnetID, out byte deviceID, out int deviceType)
        {
            subnetID = 0; deviceID = 0; deviceType = 0;
            DevOnLine dev = CsConst.myOnlines == null ? null : CsConst.myOnlines.Where(p => p.intDIndex == dIndex).FirstOrDefault();
            if (dev == null) return false;
            subnetID = dev.bytSub;
            deviceID = dev.bytDev;
            deviceType = dev.DeviceType;
            return true;
        }
    }
}
