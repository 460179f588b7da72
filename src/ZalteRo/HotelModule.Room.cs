using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// The guest-room settings of the room host that the module reads and writes part by part:
    /// scenes (enable, commands, AC parameters, panel keys, remark), the delay before the scene
    /// goes off when the guest leaves, the outputs restored when the guest comes back, door alarm,
    /// card reader, doorbell, fan and curtain delays and the AC type.
    /// </summary>
    public partial class HotelModule
    {
        #region guest room (room host) settings

        // Opcodes of the room host's settings, in the host's 0x20xx series (read N, write N + 2;
        // 0x2088 is the curtain delay read of HotelModule.ReadCurtainDelay).
        private const int HotelSceneCommandsRead = 0x2090;
        private const int HotelSceneCommandsWrite = 0x2092;
        private const int HotelSceneRemarkRead = 0x2094;
        private const int HotelSceneRemarkWrite = 0x2096;
        private const int HotelLeaveDelayRead = 0x2098;
        private const int HotelLeaveDelayWrite = 0x209A;
        private const int HotelRestoreWhenBackRead = 0x209C;
        private const int HotelRestoreWhenBackWrite = 0x209E;
        private const int HotelDoorAlarmRead = 0x20A4;
        private const int HotelDoorAlarmWrite = 0x20A6;
        private const int HotelCardReaderRead = 0x20A8;
        private const int HotelCardReaderWrite = 0x20AA;
        private const int HotelDoorbellRead = 0x20AC;
        private const int HotelDoorbellWrite = 0x20AE;
        private const int HotelFanDelayRead = 0x20B0;
        private const int HotelFanDelayWrite = 0x20B2;
        private const int HotelCurtainDelayWrite = 0x208A;
        private const int HotelACTypeRead = 0x20B4;
        private const int HotelACTypeWrite = 0x20B6;

        private const int HotelSceneCount = 50;
        private const int HotelSceneCommandCount = 65;
        private const int HotelLeaveDelayLength = 2;
        private const int HotelRestoreListLength = 60;
        private const int HotelDoorAlarmLength = 9;
        private const int HotelCardReaderLength = 5;
        private const int HotelDoorbellLength = 3;
        private const int HotelFanCount = 4;

        private bool IsWireless(HotelModule host)
        {
            return CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
        }

        /// <summary>Sends one request to the room host; true when its reply came.</summary>
        private bool SendToRoomHost(HotelModule host, byte[] data, int opcode, bool bigPacket)
        {
            return CsConst.mySends.AddBufToSndList(data, opcode, host.bSubNetId, host.bDeviceId, bigPacket, true, true, IsWireless(host), DevicestrIP);
        }

        /// <summary>Writes one block to the room host, pausing after a success.</summary>
        private bool WriteToRoomHost(HotelModule host, byte[] data, int opcode)
        {
            if (SendToRoomHost(host, data, opcode, data != null && data.Length > 64))
            {
                HDLUDP.TimeBetwnNext(20);
                return true;
            }
            return false;
        }

        /// <summary>Reads length bytes of the reply, starting at payload offset 25 + skip.</summary>
        private static byte[] ReplyBytes(int skip, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + skip, result, 0, length);
            return result;
        }

        private sceneInHost RoomScene(HotelModule host, byte sceneID)
        {
            if (host.sceneLists == null || host.sceneLists.Length < HotelSceneCount)
            {
                sceneInHost[] scenes = new sceneInHost[HotelSceneCount];
                if (host.sceneLists != null) Array.Copy(host.sceneLists, scenes, host.sceneLists.Length);
                host.sceneLists = scenes;
            }
            if (host.sceneLists[sceneID] == null) host.sceneLists[sceneID] = new sceneInHost();
            sceneInHost scene = host.sceneLists[sceneID];
            if (scene.commandsGroup == null) scene.commandsGroup = new List<UVCMD.ControlTargets>();
            while (scene.commandsGroup.Count < HotelSceneCommandCount)
            {
                UVCMD.ControlTargets cmd = new UVCMD.ControlTargets();
                cmd.ID = (byte)(scene.commandsGroup.Count + 1);
                scene.commandsGroup.Add(cmd);
            }
            return scene;
        }

        /// <summary>
        /// First command and count of the command parts of a room scene: part 2 the lights 1-24,
        /// part 3 the lights 25-48, part 4 AC, curtains, LED, shield and the rest (49-65).
        /// </summary>
        private static bool SceneCommandRange(byte part, out int first, out int count)
        {
            first = 0; count = 0;
            switch (part)
            {
                case 0x02: first = 0; count = 24; return true;
                case 0x03: first = 24; count = 24; return true;
                case 0x04: first = 48; count = HotelSceneCommandCount - 48; return true;
            }
            return false;
        }

        /// <summary>
        /// Reads one part of a room scene: 0x06 its enable state, 0x02-0x04 its commands (seven
        /// bytes each: type, subnet, device, four parameters), 0x05 the 40 AC parameter bytes, 0x07
        /// the 32-byte panel key list. The reply echoes scene and part in its first two bytes.
        /// </summary>
        public bool ReadSceneCommands(byte SceneID, byte PartID)
        {
            HotelModule host = this;
            if (host == null || SceneID >= HotelSceneCount) return false;
            sceneInHost scene = RoomScene(host, SceneID);
            CsConst.IsCheckParam2 = true; CsConst.bytParam1 = SceneID; CsConst.bytParam2 = PartID;
            bool ok = SendToRoomHost(host, new byte[] { SceneID, PartID }, HotelSceneCommandsRead, false);
            CsConst.IsCheckParam2 = false;
            if (!ok) return false;
            int first, count;
            if (PartID == 0x06)
                scene.enable = CsConst.myReceiveTmp.myRevBuf[27] == 1;
            else if (PartID == 0x05)
                scene.AcParams = ReplyBytes(2, scene.AcParams.Length);
            else if (PartID == 0x07)
                scene.arayButtonList = ReplyBytes(2, scene.arayButtonList.Length);
            else if (SceneCommandRange(PartID, out first, out count))
            {
                for (int i = 0; i < count; i++)
                {
                    byte[] b = ReplyBytes(2 + i * 7, 7);
                    UVCMD.ControlTargets cmd = scene.commandsGroup[first + i];
                    cmd.Type = b[0]; cmd.SubnetID = b[1]; cmd.DeviceID = b[2];
                    cmd.Param1 = b[3]; cmd.Param2 = b[4]; cmd.Param3 = b[5]; cmd.Param4 = b[6];
                }
            }
            else return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Writes one part of a room scene, in the layout ReadSceneCommands reads.</summary>
        public bool ModifySceneCommands(byte SceneID, byte PartID)
        {
            HotelModule host = this;
            if (host == null || SceneID >= HotelSceneCount) return false;
            sceneInHost scene = RoomScene(host, SceneID);
            List<byte> data = new List<byte> { SceneID, PartID };
            int first, count;
            if (PartID == 0x06)
                data.Add((byte)(scene.enable ? 1 : 0));
            else if (PartID == 0x05)
                data.AddRange(scene.AcParams);
            else if (PartID == 0x07)
                data.AddRange(scene.arayButtonList);
            else if (SceneCommandRange(PartID, out first, out count))
            {
                for (int i = 0; i < count; i++)
                {
                    UVCMD.ControlTargets cmd = scene.commandsGroup[first + i];
                    data.AddRange(new byte[] { cmd.Type, cmd.SubnetID, cmd.DeviceID, cmd.Param1, cmd.Param2, cmd.Param3, cmd.Param4 });
                }
            }
            else return false;
            return WriteToRoomHost(host, data.ToArray(), HotelSceneCommandsWrite);
        }

        /// <summary>Reads the 20-byte remark of a room scene (the reply echoes the scene number).</summary>
        public bool ReadSceneRemark(byte SceneID)
        {
            HotelModule host = this;
            if (host == null || SceneID >= HotelSceneCount) return false;
            sceneInHost scene = RoomScene(host, SceneID);
            CsConst.IsCheckParam1 = true; CsConst.bytParam1 = SceneID;
            bool ok = SendToRoomHost(host, new byte[] { SceneID }, HotelSceneRemarkRead, false);
            CsConst.IsCheckParam1 = false;
            if (!ok) return false;
            scene.Remark = HDLPF.Byte2String(ReplyBytes(1, 20));
            scene.isSaveRemark = false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Writes the remark of a room scene: scene number, then 20 bytes of text.</summary>
        public bool ModifySceneRemark(byte SceneID)
        {
            HotelModule host = this;
            if (host == null || SceneID >= HotelSceneCount) return false;
            sceneInHost scene = RoomScene(host, SceneID);
            byte[] data = new byte[21];
            data[0] = SceneID;
            byte[] text = HDLUDP.StringToByte(scene.Remark ?? "");
            Array.Copy(text, 0, data, 1, Math.Min(20, text.Length));
            if (!WriteToRoomHost(host, data, HotelSceneRemarkWrite)) return false;
            scene.isSaveRemark = false;
            return true;
        }

        private bool ReadRoomBlock(int opcode, int length, Action<HotelModule, byte[]> store)
        {
            HotelModule host = this;
            if (host == null) return false;
            if (!SendToRoomHost(host, null, opcode, length > 64)) return false;
            store(host, ReplyBytes(0, length));
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        private bool WriteRoomBlock(int opcode, byte[] block, int length)
        {
            HotelModule host = this;
            if (host == null || block == null) return false;
            byte[] data = new byte[length];
            Array.Copy(block, data, Math.Min(length, block.Length));
            return WriteToRoomHost(host, data, opcode);
        }

        /// <summary>Reads the delay (two bytes) before the scene goes off when the guest leaves.</summary>
        public bool ReadWhenGuestLeaveRoomOffSceneDelay()
        {
            return ReadRoomBlock(HotelLeaveDelayRead, HotelLeaveDelayLength, (h, b) => h.leaveDelay = b);
        }

        public bool ModifyWhenGuestLeaveRoomOffSceneDelay()
        {
            HotelModule host = this;
            return host != null && WriteRoomBlock(HotelLeaveDelayWrite, host.leaveDelay, HotelLeaveDelayLength);
        }

        /// <summary>Reads which of the 60 outputs come back when the guest returns.</summary>
        public bool ReadIfRestoreSceneWhenGuestBackAgain()
        {
            return ReadRoomBlock(HotelRestoreWhenBackRead, HotelRestoreListLength, (h, b) => h.RestoreListWhenBackAgain = b);
        }

        public bool ModifyIfRestoreSceneWhenGuestBackAgain()
        {
            HotelModule host = this;
            return host != null && WriteRoomBlock(HotelRestoreWhenBackWrite, host.RestoreListWhenBackAgain, HotelRestoreListLength);
        }

        /// <summary>Reads the door alarm settings (alarm when the door stays open, door contact).</summary>
        public bool ReadIfAlarmIfDoorKeepOpenedForLongTime()
        {
            return ReadRoomBlock(HotelDoorAlarmRead, HotelDoorAlarmLength, (h, b) => h.DoorAlarmInformation = b);
        }

        public bool ModifyIfAlarmIfDoorKeepOpenedForLongTime()
        {
            HotelModule host = this;
            return host != null && WriteRoomBlock(HotelDoorAlarmWrite, host.DoorAlarmInformation, HotelDoorAlarmLength);
        }

        /// <summary>Reads the card reader settings (actions with and without card).</summary>
        public bool ReadCardReaderInformation()
        {
            return ReadRoomBlock(HotelCardReaderRead, HotelCardReaderLength, (h, b) => h.CardReader = b);
        }

        public bool ModifyCardReaderInformation()
        {
            HotelModule host = this;
            return host != null && WriteRoomBlock(HotelCardReaderWrite, host.CardReader, HotelCardReaderLength);
        }

        /// <summary>Reads the doorbell: its subnet, device and enable byte (0 = enabled).</summary>
        public bool ReadDoorbellInformation()
        {
            return ReadRoomBlock(HotelDoorbellRead, HotelDoorbellLength, (h, b) => h.DoorbellInformation = b);
        }

        public bool ModifyDoorbellInformation()
        {
            HotelModule host = this;
            return host != null && WriteRoomBlock(HotelDoorbellWrite, host.DoorbellInformation, HotelDoorbellLength);
        }

        /// <summary>Reads the two delay bytes of each of the four fans, in fan ID order.</summary>
        public bool ReadFanWindDelay()
        {
            HotelModule host = this;
            if (host == null || host.FanList == null) return false;
            return ReadRoomBlock(HotelFanDelayRead, HotelFanCount * 2, (h, b) =>
            {
                foreach (Fan fan in h.FanList)
                {
                    if (fan.ID >= HotelFanCount) continue;
                    fan.FanDelay = new byte[2];
                    Array.Copy(b, fan.ID * 2, fan.FanDelay, 0, 2);
                }
            });
        }

        public bool ModifyFanWindDelay()
        {
            HotelModule host = this;
            if (host == null || host.FanList == null) return false;
            byte[] data = new byte[HotelFanCount * 2];
            foreach (Fan fan in host.FanList)
            {
                if (fan.ID >= HotelFanCount || fan.FanDelay == null) continue;
                Array.Copy(fan.FanDelay, 0, data, fan.ID * 2, Math.Min(2, fan.FanDelay.Length));
            }
            return WriteToRoomHost(host, data, HotelFanDelayWrite);
        }

        /// <summary>
        /// Writes the on and off delays of every curtain: curtain ID, six on-delay bytes, six
        /// off-delay bytes, the layout ReadCurtainDelay reads.
        /// </summary>
        public bool ModifyCurtainDelay()
        {
            HotelModule host = this;
            if (host == null || host.ExistedCurtains == null) return false;
            foreach (Curtain curtain in host.ExistedCurtains)
            {
                byte[] data = new byte[13];
                data[0] = (byte)curtain.ID;
                if (curtain.OnDelay != null) Array.Copy(curtain.OnDelay, 0, data, 1, Math.Min(6, curtain.OnDelay.Length));
                if (curtain.OffDelay != null) Array.Copy(curtain.OffDelay, 0, data, 7, Math.Min(6, curtain.OffDelay.Length));
                if (!WriteToRoomHost(host, data, HotelCurtainDelayWrite)) return false;
            }
            return true;
        }

        /// <summary>Reads the type and control channel of one AC of the room host.</summary>
        public bool readACType(AC ac)
        {
            HotelModule host = this;
            if (host == null || ac == null) return false;
            CsConst.IsCheckParam1 = true; CsConst.bytParam1 = ac.ID;
            bool ok = SendToRoomHost(host, new byte[] { ac.ID }, HotelACTypeRead, false);
            CsConst.IsCheckParam1 = false;
            if (!ok) return false;
            ac.bytACType = CsConst.myReceiveTmp.myRevBuf[26];
            ac.bytControlACNum = CsConst.myReceiveTmp.myRevBuf[27];
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Writes the type and control channel of one AC: its ID, type and count.</summary>
        public bool ModifyACType(AC ac)
        {
            HotelModule host = this;
            if (host == null || ac == null) return false;
            return WriteToRoomHost(host, new byte[] { ac.ID, ac.bytACType, ac.bytControlACNum }, HotelACTypeWrite);
        }

        #endregion
    }
}
