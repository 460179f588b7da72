/*
 * Writes settings to devices on the bus through each model's own write methods, or through a raw
 * AddBufToSndList write where the model only reads, then builds a fresh model and reads them back,
 * so every assertion sees only what the device returned. Each test addresses its own device on
 * subnet 4 (devices 1, 4, 5, 6 and 7), so the settings of one test never overlap another's. The
 * models reach the bus through CsConst.mySends and, where a call is given no address, through
 * CsConst.myOnlines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The zone/scene, dry-contact, logic and temperature models over the bus stand-in (the devices
    /// on subnet 4 of its devices file): what a model writes is read back through the model. Where
    /// a model only reads (the zone table, the logic module's remarks), the test puts the setting
    /// on the device with the write beside the model's read.
    /// </summary>
    [Collection("Bus")]
    public class ModelsATests
    {
        /// <summary>
        /// The shared fixture is accepted but not kept; every call here reaches the bus through the
        /// CsConst globals.
        /// </summary>
        public ModelsATests(BusStandIn fixture) { }

        const byte Sub = 4;

        /// <summary>Puts a zone table on the device: channels 1 and 2 in zone 1, 3 in zone 2.</summary>
        static byte[] WriteZones(byte dev, int count)
        {
            // The array must hold at least three entries or the write to index 2 throws; entries
            // past the third stay 0.
            byte[] zones = new byte[count];
            zones[0] = 1; zones[1] = 1; zones[2] = 2;
            // The returned array is the value arayZoneChnInfo is expected to read back unchanged.
            Assert.True(CsConst.mySends.AddBufToSndList(zones, 0xF014, Sub, dev, false, true, true, false, ""));
            return zones;
        }

        static void Online(byte dev, int type, int dIndex)
        {
            // Replaces the whole global online list with one entry, dropping any left by earlier
            // tests; its intDIndex is given the model's DIndex (41 below) so a call with no subnet
            // or device can be matched to this address.
            CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { bytSub = Sub, bytDev = dev, DeviceType = type, intDIndex = dIndex, strIP = "" } };
        }

        [Fact]
        public void DimmerZoneSceneAndChannelRemarkRoundTrip()
        {
            const byte dev = 1; const int type = 600;
            // The channel count follows the device type, so the zone table and the scene level
            // list below both have the length type 600 gives.
            int count = ZoneSceneCommands.ZoneChannelCount(type);
            byte[] zones = WriteZones(dev, count);

            Dimmer dimmer = new Dimmer { DIndex = 41, DevicestrIP = "" };
            Assert.True(dimmer.ReadZone(Sub, dev, type));
            Assert.Equal(zones, dimmer.arayZoneChnInfo);
            // Areas are expected to hold one entry per distinct nonzero zone: channels set to 1,
            // 1, 2 give zones 1 and 2, and channels left at 0 add none.
            Assert.Equal(new byte[] { 1, 2 }, dimmer.Areas.Select(a => a.ID).ToArray());
            // Levels for area 1, scene 3: channel 1 at 70, channel 2 at 20, the rest 0; the 12
            // passed with them comes back as the scene's Time.
            List<byte> levels = new byte[count].ToList();
            levels[0] = 70; levels[1] = 20;
            Assert.True(dimmer.SysrunTime(Sub, dev, type, 1, 3, levels, 12, 4));
            Assert.True(dimmer.SysSceneRemark(Sub, dev, type, 1, 3, "Evening"));
            Assert.True(ZoneSceneCommands.WriteChannelRemark(Sub, dev, type, "", 2, "Wall lights"));

            // A second model, so the scene, remark and time checks read only what the device
            // returned and not what the writer held.
            Dimmer read = new Dimmer { DIndex = 41, DevicestrIP = "" };
            Assert.True(read.ReadZone(Sub, dev, type));
            Assert.True(read.ReadOneSceneInfo(Sub, dev, type, 1, 3));
            Dimmer.Scene scene = read.Areas.Single(a => a.ID == 1).Scen.Single(s => s.ID == 3);
            Assert.Equal((byte)70, scene.light[0]);
            Assert.Equal((byte)20, scene.light[1]);
            Assert.Equal(12, scene.Time);
            Assert.Equal("Evening", ZoneSceneCommands.ReadSceneRemark(Sub, dev, type, "", 1, 3));
            // readChannelRemark is given no subnet or device, so the online entry for DIndex 41 is
            // set just before it.
            Online(dev, type, 41);
            Assert.True(read.readChannelRemark(true, true, 2));
            Assert.Equal("Wall lights", read.Chans.Single(c => c.ID == 2).Remark);
        }

        [Fact]
        public void MS04KeysAndLedOutputModeRoundTrip()
        {
            const byte dev = 4; const int type = 150;
            MS04 ms04 = new MS04 { DeviceType = type, DevicestrIP = "" };
            ms04.ReadDefaultInfo();
            Assert.True(ms04.MSKeys.Count >= 2);
            ms04.MSKeys[0].Remark = "Door"; ms04.MSKeys[0].Mode = 2;
            ms04.MSKeys[1].Remark = "Window"; ms04.MSKeys[1].Mode = 5;
            // The name's leading 4-4 matches Sub and dev; the remark and mode changes made to the
            // two keys above go to the device with this upload.
            Assert.True(ms04.UploadMS04ToDevice("4-4\\Dry contact", type, 0, 0, 0));
            // The LED mode array is sized to the key count, with only the second key set to 3.
            ms04.arayLEDOutputMode = new byte[ms04.MSKeys.Count];
            ms04.arayLEDOutputMode[1] = 3;
            Assert.True(ms04.SaveLedOutputMode(Sub, dev, type));

            MS04 read = new MS04 { DeviceType = type, DevicestrIP = "" };
            Assert.True(read.DownLoadInformationFrmDevice("4-4\\Dry contact", type, 0, 0, 0));
            Assert.Equal("Door", read.MSKeys[0].Remark);
            Assert.Equal("Window", read.MSKeys[1].Remark);
            Assert.Equal(2, read.MSKeys[0].Mode);
            Assert.Equal(5, read.MSKeys[1].Mode);
            Assert.True(read.ReadLedOutputMode(Sub, dev, type));
            Assert.Equal((byte)3, read.arayLEDOutputMode[1]);
        }

        [Fact]
        public void LogicRemarksAndTableIDsReadBack()
        {
            const byte dev = 5; const int type = 950;
            // The device's settings, written with the write beside each of the model's reads.
            byte[] table = new byte[22];
            // A 22-byte remark record with the text from offset 2; the read is expected to put it
            // at Remarks[2] for table 3 and leave the other remarks empty.
            table[0] = 2; table[1] = 3;
            HDLUDP.StringToByte("Away").CopyTo(table, 2);
            Assert.True(CsConst.mySends.AddBufToSndList(table, 0xDA16, Sub, dev, false, true, true, false, ""));
            // One leading byte plus one byte per table; the nonzero entries at positions 1 and 3
            // are expected back as table IDs 1 and 3.
            byte[] ids = new byte[1 + Logic.TableCount];
            ids[0] = 2; ids[1] = 1; ids[3] = 1;
            Assert.True(CsConst.mySends.AddBufToSndList(ids, 0xDA0E, Sub, dev, false, true, true, false, ""));

            Logic logic = new Logic { DevicestrIP = "" };
            Assert.True(logic.readTableRemark(Sub, dev, 1, type));
            Assert.True(logic.readDesignTableIDs(Sub, dev, 1, type));
            Assert.Equal("Away", logic.MyDesign[1].Remarks[2]);
            Assert.Equal("", logic.MyDesign[1].Remarks[0]);
            Assert.Equal(new byte[] { 1, 3 }, logic.MyDesign[1].TableIDs.ToArray());
        }

        [Fact]
        public void SensorLogicTrueAndFalseCommandsRoundTrip()
        {
            const byte dev = 6; const int type = 334;
            // The read model below is given the same ID 3, the only value besides the address that
            // both sides share.
            SensorLogic logic = new SensorLogic { ID = 3 };
            logic.SetUp = new List<UVCMD.ControlTargets>
            {
                new UVCMD.ControlTargets { ID = 1, Type = 0x59, SubnetID = 1, DeviceID = 11, Param1 = 1, Param2 = 2 },
                new UVCMD.ControlTargets { ID = 2, Type = 0x5C, SubnetID = 1, DeviceID = 12, Param1 = 4, Param2 = 100, Param3 = 0, Param4 = 5 },
            };
            logic.NoSetUp = new List<UVCMD.ControlTargets>
            {
                new UVCMD.ControlTargets { ID = 1, Type = 0x5C, SubnetID = 2, DeviceID = 13, Param1 = 4, Param2 = 0 },
            };
            // The true and false lists go with separate calls and come back the same way; the
            // second SetUp target carries all four parameters so Param4 is checked too.
            Assert.True(logic.ModifyLogicTrueCommandsFromDevice(Sub, dev, type, ""));
            Assert.True(logic.ModifyLogicFalseCommandsFromDevice(Sub, dev, type, ""));

            SensorLogic read = new SensorLogic { ID = 3 };
            Assert.True(read.DownloadLogicTrueCommandsFromDevice(Sub, dev, type, ""));
            Assert.True(read.DownloadLogicFalseCommandsFromDevice(Sub, dev, type, ""));
            Assert.Equal(2, read.SetUp.Count);
            Assert.Equal(0x5C, read.SetUp[1].Type);
            Assert.Equal(12, read.SetUp[1].DeviceID);
            Assert.Equal(100, read.SetUp[1].Param2);
            Assert.Equal(5, read.SetUp[1].Param4);
            Assert.Single(read.NoSetUp);
            Assert.Equal(13, read.NoSetUp[0].DeviceID);
        }

        [Fact]
        public void TemperatureSourceRoundTrip()
        {
            const byte dev = 7; const int type = 163;
            // The negative adjust and alarm values check that signs survive the round trip;
            // channelID 2 is the only field the read model is given.
            TemperatureSource source = new TemperatureSource { channelID = 2, enable = 1, sensorType = 3, adjustValue = -5, alarmEnable = 1, alarmLow = -10, alarmHigh = 35 };
            Assert.True(source.ModifyTemperatureSensorSettingInformation(Sub, dev, type, ""));
            Assert.True(source.ModifyAlarmTemperatureFromOutsideTemperatureSensors(Sub, dev, type, ""));

            TemperatureSource read = new TemperatureSource { channelID = 2 };
            Assert.True(read.ReadTemperatureSensorSettingInformation(Sub, dev, type, ""));
            Assert.True(read.ReadAlarmTemperatureFromOutsideTemperatureSensors(Sub, dev, type, ""));
            Assert.Equal(1, read.enable);
            Assert.Equal(3, read.sensorType);
            Assert.Equal(-5, read.adjustValue);
            Assert.Equal(1, read.alarmEnable);
            Assert.Equal(-10, read.alarmLow);
            Assert.Equal(35, read.alarmHigh);
        }
    }
}
