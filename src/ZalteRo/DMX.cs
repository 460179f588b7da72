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
        public class Scene : ZoneScene
        {
            public bool isSaveLightValue;
            public bool isSaveRemark;
        }

        [Serializable]
        public class Area : ZoneArea<Scene>
        {
            public List<Sequence> Seq;
            /// <summary>Scene restored at power-on when PowerOnRestoreFlag is 1.</summary>
            public int bytDefaultSce;
            public byte PowerOnRestoreFlag;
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
            if (Chans == null || Chans.Count == 0)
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

        // The pages of frmDMX (see frmDMX.setActivePage) and what each reads and saves, beside the
        // scene traffic of ZoneSceneCommands. Channel tables go in blocks of TableBlock channels:
        // request [prefix, block, n], reply and write [prefix, block, n, n values].
        //   1 channels   remark 0xF00E/0xF010 (per channel); load type 0x3366/0x3364; min and
        //                max 0xF016/0xF018 with prefix 0 (min) or 1 (max); max level
        //                0xF020/0xF022 (the opcodes MS04GenerationOneD reads and writes these
        //                with); change attribute 0xF0E0/0xF0E2
        //   2 zones      zone table 0xF012/0xF014 (zone number of each channel); zone remark
        //                0xF0A0 [zone] -> [zone, 20 bytes] / 0xF0A2
        //   3 scenes     levels, run time, remark of the scenes of a zone (ZoneSceneCommands);
        //                power-on restore 0xF0A8 [zone] -> [zone, flag, sceneH, sceneL] / 0xF0AA
        //   0xFE         the levels of the scenes of a zone only
        //   4 sequences  list 0xF0B0 [zone] -> [zone, n, IDs] / 0xF0B2; remark 0xF0B8
        //                [zone, seq] -> [zone, seq, 20 bytes] / 0xF0BA; setup 0xF0C0
        //                [zone, seq] -> [zone, seq, mode, times, steps, stop at end] / 0xF0C2;
        //                steps 0xF0C8 [zone, seq] -> [zone, seq, steps x (sceneH, sceneL,
        //                timeH, timeL)] / 0xF0CA
        //   5 logic      slot table 0x3017 [] -> [size code, count, slots] / 0x3019 (the layout
        //                frmDMX sends when it adds a logic light); remark 0xF0D0 [id] ->
        //                [id, 20 bytes] / 0xF0D2; colours 0xF0D8 [id] -> [id, 4 x Param1..5]
        //                / 0xF0DA
        //   7 curve      dimming profile p: 0x336A [p, half] -> [p, half, points] / 0x3368,
        //                half 0 holds points 0..49, half 1 points 50..100 (as MS04GenerationOneD)
        internal const int TableBlock = 64;
        internal const int ReadLoadTypeCmd = 0x3366, WriteLoadTypeCmd = 0x3364;
        internal const int ReadLimitCmd = 0xF016, WriteLimitCmd = 0xF018;
        internal const int ReadMaxLevelCmd = 0xF020, WriteMaxLevelCmd = 0xF022;
        internal const int ReadChangeAttriduCmd = 0xF0E0, WriteChangeAttriduCmd = 0xF0E2;
        internal const int ReadZoneTableCmd = 0xF012, WriteZoneTableCmd = 0xF014;
        internal const int ReadZoneRemarkCmd = 0xF0A0, WriteZoneRemarkCmd = 0xF0A2;
        internal const int ReadPowerOnCmd = 0xF0A8, WritePowerOnCmd = 0xF0AA;
        internal const int ReadSeqListCmd = 0xF0B0, WriteSeqListCmd = 0xF0B2;
        internal const int ReadSeqRemarkCmd = 0xF0B8, WriteSeqRemarkCmd = 0xF0BA;
        internal const int ReadSeqSetupCmd = 0xF0C0, WriteSeqSetupCmd = 0xF0C2;
        internal const int ReadSeqStepsCmd = 0xF0C8, WriteSeqStepsCmd = 0xF0CA;
        internal const int ReadLogicTypeCmd = 0x3017, WriteLogicTypeCmd = 0x3019;
        internal const int ReadLogicRemarkCmd = 0xF0D0, WriteLogicRemarkCmd = 0xF0D2;
        internal const int ReadLogicInfoCmd = 0xF0D8, WriteLogicInfoCmd = 0xF0DA;
        internal const int ReadCurveCmd = 0x336A, WriteCurveCmd = 0x3368;

        /// <summary>
        /// Reads one page of the device (see the page list above) into the model.
        /// strDevName is "subnet-device\remark"; arayRequest holds the bytes of the request after
        /// the DIndex: zone (page 3, 0xFE and 4: the zone's position in Areas; page 7: the
        /// profile, 1-4) and the scene range (page 3 and 0xFE: from and to, one byte each, or two
        /// bytes each, high byte first, on 512-channel types). False when the device does not
        /// answer.
        /// </summary>
        public bool DownLoadDMXInfoFrmDevice(string strDevName, int intDeviceType, int intActivePage, byte[] arayRequest)
        {
            if (!SetAddress(strDevName, intDeviceType)) return false;
            if (Chans == null || Areas == null || DimProFile1 == null) ReadDefaultInfo();
            // the scene and sequence pages are per zone: with no zone known yet they are read first
            if ((intActivePage == 3 || intActivePage == 0xFE || intActivePage == 4) && Areas.Count == 0)
            {
                if (!ReadZonePage()) return false;
                MyRead2UpFlags[1] = true;
            }
            bool ok;
            switch (intActivePage)
            {
                case 1: ok = ReadChannels(); break;
                case 2: ok = ReadZonePage(); break;
                case 3: ok = ReadScenes(arayRequest, false); break;
                case 0xFE: ok = ReadScenes(arayRequest, true); break;
                case 4: ok = ReadSequences(RequestByte(arayRequest, 0)); break;
                case 5: ok = ReadLogicLights(); break;
                case 7: ok = ReadCurve(Math.Max(1, (int)RequestByte(arayRequest, 0))); break;
                default: ok = false; break;
            }
            if (ok && intActivePage >= 1 && intActivePage <= MyRead2UpFlags.Length) MyRead2UpFlags[intActivePage - 1] = true;
            return ok;
        }

        /// <summary>
        /// Writes one page of the model to the device; the arguments are those of
        /// DownLoadDMXInfoFrmDevice. False when the device does not answer.
        /// </summary>
        public bool UploadDMXInfosToDevice(string strDevName, int intDeviceType, int intActivePage, byte[] arayRequest)
        {
            if (!SetAddress(strDevName, intDeviceType)) return false;
            if (Chans == null || Areas == null || DimProFile1 == null) ReadDefaultInfo();
            switch (intActivePage)
            {
                case 1: return WriteChannels();
                case 2: return WriteZonePage();
                case 3: return WriteScenes(arayRequest);
                case 4: return WriteSequences(RequestByte(arayRequest, 0));
                case 5: return WriteLogicLights();
                case 7: return WriteCurve(Math.Max(1, (int)RequestByte(arayRequest, 0)));
            }
            return false;
        }

        private static byte RequestByte(byte[] arayRequest, int index)
        {
            return (arayRequest != null && index < arayRequest.Length) ? arayRequest[index] : (byte)0;
        }

        private bool SetAddress(string strDevName, int intDeviceType)
        {
            try
            {
                string strIDs = strDevName.Split('\\')[0];
                SubnetID = byte.Parse(strIDs.Split('-')[0]);
                DeviceID = byte.Parse(strIDs.Split('-')[1]);
            }
            catch (FormatException) { return false; }
            catch (IndexOutOfRangeException) { return false; }
            DeviceType = intDeviceType;
            return true;
        }

        private bool Send(byte[] buf, int cmd)
        {
            bool big = buf != null && buf.Length > 64;
            if (!CsConst.mySends.AddBufToSndList(buf, cmd, SubnetID, DeviceID, big, true, true, ZoneSceneCommands.IsWireless(DeviceType), DevicestrIP))
                return false;
            return true;
        }

        private int ChannelCount()
        {
            int count = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
            return count > 0 ? count : (Chans == null ? 0 : Chans.Count);
        }

        /// <summary>Reads a channel table (one byte per channel) in blocks; null when the device does not answer.</summary>
        private byte[] ReadTable(int cmd, byte[] prefix, int count)
        {
            byte[] table = new byte[count];
            for (int start = 0; start < count; start += TableBlock)
            {
                int n = Math.Min(TableBlock, count - start);
                byte[] buf = new byte[prefix.Length + 2];
                Array.Copy(prefix, buf, prefix.Length);
                buf[prefix.Length] = (byte)(start / TableBlock);
                buf[prefix.Length + 1] = (byte)n;
                if (!Send(buf, cmd)) return null;
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + buf.Length, table, start, n);
                HDLUDP.TimeBetwnNext(20);
            }
            return table;
        }

        /// <summary>Writes a channel table in blocks.</summary>
        private bool WriteTable(int cmd, byte[] prefix, byte[] table)
        {
            for (int start = 0; start < table.Length; start += TableBlock)
            {
                int n = Math.Min(TableBlock, table.Length - start);
                byte[] buf = new byte[prefix.Length + 2 + n];
                Array.Copy(prefix, buf, prefix.Length);
                buf[prefix.Length] = (byte)(start / TableBlock);
                buf[prefix.Length + 1] = (byte)n;
                Array.Copy(table, start, buf, prefix.Length + 2, n);
                if (!Send(buf, cmd)) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        private byte[] ChannelTable(int count, Func<Channel, int> value)
        {
            byte[] table = new byte[count];
            foreach (Channel ch in Chans)
                if (ch.ID >= 1 && ch.ID <= count) table[ch.ID - 1] = (byte)Math.Max(0, Math.Min(255, value(ch)));
            return table;
        }

        private bool ReadChannels()
        {
            int count = ChannelCount();
            for (int i = 1; i <= count; i++)
            {
                string remark = ZoneSceneCommands.ReadChannelRemark(SubnetID, DeviceID, DeviceType, DevicestrIP, i);
                if (remark == null) return false;
                readChannelRemark(false, false, i);
                Channel ch = Chans.First(p => p.ID == i);
                ch.Remark = remark;
                ch.Bln_IsRead = true;
            }
            Chans = Chans.OrderBy(p => p.ID).ToList();
            byte[] loadType = ReadTable(ReadLoadTypeCmd, new byte[0], count);
            byte[] minValue = loadType == null ? null : ReadTable(ReadLimitCmd, new byte[] { 0 }, count);
            byte[] maxValue = minValue == null ? null : ReadTable(ReadLimitCmd, new byte[] { 1 }, count);
            byte[] maxLevel = maxValue == null ? null : ReadTable(ReadMaxLevelCmd, new byte[0], count);
            byte[] change = maxLevel == null ? null : ReadTable(ReadChangeAttriduCmd, new byte[0], count);
            if (change == null) return false;
            foreach (Channel ch in Chans)
            {
                if (ch.ID < 1 || ch.ID > count) continue;
                ch.LoadType = loadType[ch.ID - 1];
                ch.MinValue = minValue[ch.ID - 1];
                ch.MaxValue = maxValue[ch.ID - 1];
                ch.MaxLevel = maxLevel[ch.ID - 1];
            }
            arayChangeAttridu = change;
            return true;
        }

        private bool WriteChannels()
        {
            int count = ChannelCount();
            foreach (Channel ch in Chans)
            {
                if (ch.ID < 1 || ch.ID > count) continue;
                if (!ZoneSceneCommands.WriteChannelRemark(SubnetID, DeviceID, DeviceType, DevicestrIP, ch.ID, ch.Remark)) return false;
            }
            byte[] change = new byte[count];
            if (arayChangeAttridu != null) Array.Copy(arayChangeAttridu, change, Math.Min(count, arayChangeAttridu.Length));
            return WriteTable(WriteLoadTypeCmd, new byte[0], ChannelTable(count, p => p.LoadType))
                && WriteTable(WriteLimitCmd, new byte[] { 0 }, ChannelTable(count, p => p.MinValue))
                && WriteTable(WriteLimitCmd, new byte[] { 1 }, ChannelTable(count, p => p.MaxValue))
                && WriteTable(WriteMaxLevelCmd, new byte[0], ChannelTable(count, p => p.MaxLevel))
                && WriteTable(WriteChangeAttriduCmd, new byte[0], change);
        }

        /// <summary>
        /// Reads the zone table and the zone remarks and rebuilds Areas as ReadZone does.
        /// </summary>
        private bool ReadZonePage()
        {
            if (!ReadZone(SubnetID, DeviceID, DeviceType)) return false;
            foreach (Area area in Areas)
            {
                if (!Send(new byte[] { area.ID }, ReadZoneRemarkCmd)) return false;
                byte[] remark = new byte[20];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, remark, 0, 20);
                area.Remark = HDLPF.Byte2String(remark);
                if (area.Seq == null) setSceneSeqInfo(DeviceType, area);
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        private bool WriteZonePage()
        {
            int count = ChannelCount();
            byte[] zones = new byte[count];
            if (arayZoneChnInfo != null) Array.Copy(arayZoneChnInfo, zones, Math.Min(count, arayZoneChnInfo.Length));
            if (!WriteTable(WriteZoneTableCmd, new byte[0], zones)) return false;
            foreach (Area area in Areas)
            {
                byte[] buf = new byte[21];
                buf[0] = area.ID;
                byte[] text = HDLUDP.StringToByte(area.Remark ?? "");
                Array.Copy(text, 0, buf, 1, Math.Min(20, text.Length));
                if (!Send(buf, WriteZoneRemarkCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>The scene range of a page 3 request: one byte each, two on 512-channel types.</summary>
        private void SceneRange(byte[] arayRequest, out int from, out int to)
        {
            if (ZoneSceneCommands.Is512(DeviceType))
            {
                from = RequestByte(arayRequest, 1) * 256 + RequestByte(arayRequest, 2);
                to = RequestByte(arayRequest, 3) * 256 + RequestByte(arayRequest, 4);
            }
            else
            {
                from = RequestByte(arayRequest, 1);
                to = RequestByte(arayRequest, 2);
            }
        }

        private Area AreaAt(int index)
        {
            return (Areas != null && index >= 0 && index < Areas.Count) ? Areas[index] : null;
        }

        /// <summary>
        /// Reads the scenes from..to of the zone at the request's position: levels and run time,
        /// with the remarks and the power-on restore unless onlyLevels.
        /// </summary>
        private bool ReadScenes(byte[] arayRequest, bool onlyLevels)
        {
            Area area = AreaAt(RequestByte(arayRequest, 0));
            if (area == null) return false;
            int from, to;
            SceneRange(arayRequest, out from, out to);
            if (area.Scen == null) area.Scen = new List<Scene>();
            for (int s = from; s <= to; s++)
            {
                if (!ReadOneSceneInfo(SubnetID, DeviceID, DeviceType, area.ID, s)) return false;
                Scene scene = area.Scen.First(p => p.ID == (byte)s);
                scene.isSaveLightValue = false;
                if (onlyLevels) continue;
                string remark = ZoneSceneCommands.ReadSceneRemark(SubnetID, DeviceID, DeviceType, DevicestrIP, area.ID, s);
                if (remark == null) return false;
                scene.Remark = remark;
                scene.isSaveRemark = false;
            }
            area.Scen = area.Scen.OrderBy(p => p.ID).ToList();
            if (onlyLevels) return true;
            if (!Send(new byte[] { area.ID }, ReadPowerOnCmd)) return false;
            area.PowerOnRestoreFlag = CsConst.myReceiveTmp.myRevBuf[26];
            area.bytDefaultSce = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// Writes the changed scenes from..to of the zone at the request's position (levels and
        /// run time, remark) and its power-on restore when it was changed.
        /// </summary>
        private bool WriteScenes(byte[] arayRequest)
        {
            Area area = AreaAt(RequestByte(arayRequest, 0));
            if (area == null) return false;
            int from, to;
            SceneRange(arayRequest, out from, out to);
            if (area.Scen != null)
            {
                foreach (Scene scene in area.Scen.Where(p => p.ID >= from && p.ID <= to).ToList())
                {
                    if (scene.isSaveLightValue)
                    {
                        if (!SysrunTime(SubnetID, DeviceID, DeviceType, area.ID, scene.ID, scene.light, scene.Time)) return false;
                        scene.isSaveLightValue = false;
                    }
                    if (scene.isSaveRemark)
                    {
                        if (!SysSceneRemark(SubnetID, DeviceID, DeviceType, area.ID, scene.ID, scene.Remark)) return false;
                        scene.isSaveRemark = false;
                    }
                }
            }
            if (isSavePowerOnRestoreFlag || isSavebytDefaultSce)
            {
                byte[] buf = new byte[] { area.ID, area.PowerOnRestoreFlag, (byte)((area.bytDefaultSce / 256) & 0xFF), (byte)(area.bytDefaultSce % 256) };
                if (!Send(buf, WritePowerOnCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
                isSavePowerOnRestoreFlag = false;
                isSavebytDefaultSce = false;
            }
            return true;
        }

        /// <summary>Reads the sequences of the zone at the given position in Areas.</summary>
        private bool ReadSequences(int intZoneIndex)
        {
            Area area = AreaAt(intZoneIndex);
            if (area == null) return false;
            if (!Send(new byte[] { area.ID }, ReadSeqListCmd)) return false;
            byte[] reply = CsConst.myReceiveTmp.myRevBuf;
            int n = reply[26];
            List<byte> ids = new List<byte>();
            for (int i = 0; i < n; i++) ids.Add(reply[27 + i]);
            HDLUDP.TimeBetwnNext(20);
            List<Sequence> seqs = new List<Sequence>();
            for (int i = 0; i < ids.Count; i++)
            {
                Sequence seq = new Sequence { ID = ids[i] };
                byte[] head = new byte[] { area.ID, seq.ID };
                if (!Send(head, ReadSeqRemarkCmd)) return false;
                byte[] remark = new byte[20];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, remark, 0, 20);
                seq.Remark = HDLPF.Byte2String(remark);
                HDLUDP.TimeBetwnNext(20);
                if (!Send(head, ReadSeqSetupCmd)) return false;
                reply = CsConst.myReceiveTmp.myRevBuf;
                seq.Mode = reply[27];
                seq.Times = reply[28];
                seq.Steps = reply[29];
                byte stop = reply[30];
                HDLUDP.TimeBetwnNext(20);
                if (araySeriesStopAt != null && intZoneIndex * 2 + i < araySeriesStopAt.Length && i < 2)
                    araySeriesStopAt[intZoneIndex * 2 + i] = stop;
                if (!Send(head, ReadSeqStepsCmd)) return false;
                reply = CsConst.myReceiveTmp.myRevBuf;
                for (int k = 0; k < seq.Steps; k++)
                {
                    int pos = 27 + k * 4;
                    if (pos + 3 >= reply.Length) break;
                    seq.SceneIDs.Add(reply[pos] * 256 + reply[pos + 1]);
                    seq.RunTimeH.Add(reply[pos + 2]);
                    seq.RunTimeL.Add(reply[pos + 3]);
                    seq.isSaveStepList.Add(false);
                }
                HDLUDP.TimeBetwnNext(20);
                seqs.Add(seq);
            }
            area.Seq = seqs;
            blIsHasSequenceExit = DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType);
            return true;
        }

        /// <summary>Writes the sequence list of the zone at the given position and each of its sequences.</summary>
        private bool WriteSequences(int intZoneIndex)
        {
            Area area = AreaAt(intZoneIndex);
            if (area == null) return false;
            if (area.Seq == null) area.Seq = new List<Sequence>();
            byte[] list = new byte[2 + area.Seq.Count];
            list[0] = area.ID;
            list[1] = (byte)area.Seq.Count;
            for (int i = 0; i < area.Seq.Count; i++) list[2 + i] = area.Seq[i].ID;
            if (!Send(list, WriteSeqListCmd)) return false;
            HDLUDP.TimeBetwnNext(20);
            for (int i = 0; i < area.Seq.Count; i++)
            {
                Sequence seq = area.Seq[i];
                byte[] buf = new byte[22];
                buf[0] = area.ID;
                buf[1] = seq.ID;
                byte[] text = HDLUDP.StringToByte(seq.Remark ?? "");
                Array.Copy(text, 0, buf, 2, Math.Min(20, text.Length));
                if (!Send(buf, WriteSeqRemarkCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
                byte stop = 0;
                if (araySeriesStopAt != null && i < 2 && intZoneIndex * 2 + i < araySeriesStopAt.Length)
                    stop = araySeriesStopAt[intZoneIndex * 2 + i];
                int steps = Math.Min(seq.Steps, Math.Min(seq.SceneIDs.Count, Math.Min(seq.RunTimeH.Count, seq.RunTimeL.Count)));
                if (!Send(new byte[] { area.ID, seq.ID, seq.Mode, seq.Times, (byte)steps, stop }, WriteSeqSetupCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
                buf = new byte[2 + steps * 4];
                buf[0] = area.ID;
                buf[1] = seq.ID;
                for (int k = 0; k < steps; k++)
                {
                    buf[2 + k * 4] = (byte)((seq.SceneIDs[k] / 256) & 0xFF);
                    buf[3 + k * 4] = (byte)(seq.SceneIDs[k] % 256);
                    buf[4 + k * 4] = seq.RunTimeH[k];
                    buf[5 + k * 4] = seq.RunTimeL[k];
                }
                if (!Send(buf, WriteSeqStepsCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
                seq.isSaveRemark = false;
                seq.isSaveSetup = false;
                for (int k = 0; k < seq.isSaveStepList.Count; k++) seq.isSaveStepList[k] = false;
            }
            return true;
        }

        /// <summary>Slot count of the logic-light table: 4 on the types with sequences per zone, else 48.</summary>
        private int LogicSlots()
        {
            return DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(DeviceType) ? 4 : 48;
        }

        private bool ReadLogicLights()
        {
            int slots = LogicSlots();
            if (!Send(null, ReadLogicTypeCmd)) return false;
            byte[] reply = CsConst.myReceiveTmp.myRevBuf;
            int groups = reply[26];
            List<int> types = new List<int>();
            for (int j = 1; j <= groups; j++)
            {
                int n = 0;
                for (int c = 0; c < slots; c++) if (reply[27 + c] == j) n++;
                types.Add(n);
            }
            HDLUDP.TimeBetwnNext(20);
            List<LogicLight> lights = new List<LogicLight>();
            for (int j = 1; j <= types.Count; j++)
            {
                LogicLight light = new LogicLight { ID = (byte)j, logicLightInfo = new List<LogicLightInfo>() };
                if (!Send(new byte[] { light.ID }, ReadLogicRemarkCmd)) return false;
                byte[] remark = new byte[20];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, remark, 0, 20);
                light.Remark = HDLPF.Byte2String(remark);
                HDLUDP.TimeBetwnNext(20);
                if (!Send(new byte[] { light.ID }, ReadLogicInfoCmd)) return false;
                reply = CsConst.myReceiveTmp.myRevBuf;
                for (int i = 0; i < 4; i++)
                {
                    int pos = 26 + i * 5;
                    light.logicLightInfo.Add(new LogicLightInfo { ID = (byte)(i + 1), Param1 = reply[pos], Param2 = reply[pos + 1], Param3 = reply[pos + 2], Param4 = reply[pos + 3], Param5 = reply[pos + 4] });
                }
                HDLUDP.TimeBetwnNext(20);
                lights.Add(light);
            }
            LogicType = types;
            LogicLights = lights;
            return true;
        }

        private bool WriteLogicLights()
        {
            int slots = LogicSlots();
            byte[] table = new byte[2 + slots];
            table[0] = (byte)(slots == 4 ? 4 : 30);
            table[1] = (byte)LogicType.Count;
            int used = 0;
            for (int j = 0; j < LogicType.Count; j++)
                for (int c = 0; c < LogicType[j] && used < slots; c++)
                    table[2 + used++] = (byte)(j + 1);
            if (!Send(table, WriteLogicTypeCmd)) return false;
            HDLUDP.TimeBetwnNext(20);
            for (int j = 0; j < LogicLights.Count; j++)
            {
                LogicLight light = LogicLights[j];
                byte[] buf = new byte[21];
                buf[0] = (byte)(j + 1);
                byte[] text = HDLUDP.StringToByte(light.Remark ?? "");
                Array.Copy(text, 0, buf, 1, Math.Min(20, text.Length));
                if (!Send(buf, WriteLogicRemarkCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
                buf = new byte[21];
                buf[0] = (byte)(j + 1);
                for (int i = 0; i < 4 && light.logicLightInfo != null && i < light.logicLightInfo.Count; i++)
                {
                    LogicLightInfo info = light.logicLightInfo[i];
                    buf[1 + i * 5] = info.Param1;
                    buf[2 + i * 5] = info.Param2;
                    buf[3 + i * 5] = info.Param3;
                    buf[4 + i * 5] = info.Param4;
                    buf[5 + i * 5] = info.Param5;
                }
                if (!Send(buf, WriteLogicInfoCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        private byte[] Profile(int intProfile)
        {
            switch (intProfile)
            {
                case 2: return DimProFile2;
                case 3: return DimProFile3;
                case 4: return DimProFile4;
                default: return DimProFile1;
            }
        }

        private bool ReadCurve(int intProfile)
        {
            byte[] curve = new byte[101];
            for (int half = 0; half < 2; half++)
            {
                if (!Send(new byte[] { (byte)intProfile, (byte)half }, ReadCurveCmd)) return false;
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, curve, half * 50, half == 0 ? 50 : 51);
                HDLUDP.TimeBetwnNext(20);
            }
            switch (intProfile)
            {
                case 2: DimProFile2 = curve; break;
                case 3: DimProFile3 = curve; break;
                case 4: DimProFile4 = curve; break;
                default: DimProFile1 = curve; break;
            }
            return true;
        }

        private bool WriteCurve(int intProfile)
        {
            byte[] curve = Profile(intProfile);
            for (int half = 0; half < 2; half++)
            {
                int n = half == 0 ? 50 : 51;
                byte[] buf = new byte[2 + n];
                buf[0] = (byte)intProfile;
                buf[1] = (byte)half;
                Array.Copy(curve, half * 50, buf, 2, Math.Min(n, Math.Max(0, curve.Length - half * 50)));
                if (!Send(buf, WriteCurveCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>
        /// Reads the zone table (in blocks, see the page list) and rebuilds Areas: one area per zone used by a channel, each
        /// starting with no scenes. Scenes already read for a zone that still exists are kept.
        /// </summary>
        public bool ReadZone(byte SubnetID, byte DeviceID, int DeviceType)
        {
            this.SubnetID = SubnetID;
            this.DeviceID = DeviceID;
            this.DeviceType = DeviceType;
            byte[] zones = ReadTable(ReadZoneTableCmd, new byte[0], ChannelCount());
            if (zones == null) return false;
            arayZoneChnInfo = zones;
            Areas = ZoneSceneCommands.AreasOfZones<Area, Scene>(zones, Areas);
            return true;
        }

        /// <summary>Writes the zone table in blocks, as ReadZone reads it.</summary>
        public bool WriteZone(byte SubnetID, byte DeviceID, int DeviceType, byte[] zones)
        {
            this.SubnetID = SubnetID;
            this.DeviceID = DeviceID;
            this.DeviceType = DeviceType;
            return WriteTable(WriteZoneTableCmd, new byte[0], zones);
        }

        /// <summary>
        /// Reads one scene of a zone (levels and run time) into the zone's scene list, adding the
        /// scene when it is missing. False when the zone is unknown or the device does not answer.
        /// </summary>
        public bool ReadOneSceneInfo(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, int SceneID)
        {
            return ZoneSceneCommands.ReadScene<Area, Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID);
        }

        /// <summary>
        /// Writes a scene's levels and its run time, then stores them in the zone's scene list.
        /// </summary>
        public bool SysrunTime(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, int SceneID, List<byte> LevelList, int Time)
        {
            return ZoneSceneCommands.SaveScene<Area, Scene>(Areas, SubnetID, DeviceID, DeviceType, DevicestrIP, arayZoneChnInfo, ZoneID, SceneID, LevelList, Time, false, 0);
        }

        /// <summary>Writes a scene's remark and keeps it in the zone's scene list.</summary>
        public bool SysSceneRemark(byte SubnetID, byte DeviceID, int DeviceType, byte ZoneID, int SceneID, string Remark)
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
