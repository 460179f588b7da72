/*
 * Turns the simple device list and the scene list into the JSON strings handed to the third-party
 * host. Each device channel or scene target is named by one integer that packs the subnet, device
 * and channel, built the same way in both converters. Devices are matched by their concrete type
 * and given a fixed service type. Most state fields are fixed defaults; only the light level and
 * the air-conditioner on/off come from the channel's first status byte.
 */
namespace ZalteRo
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    public static partial class RENVETOSysPF
    {
        #region 第三方JSON
        /// <summary>
        /// The simple device list (CsConst.oTmpXiaoBaiDeviceList) as the services document the
        /// third-party host takes and gives back ({"services":[{"type", "information":{id, name,
        /// ...}}]}, read by HTTPReadFromThirdAppConvetorFunctions.ReadLoadListssJson): one entry
        /// per channel, id = subnet*65536 + device*256 + channel. "" when the list is empty.
        /// </summary>
        public static string SimpleListConvertToJsonString()
        {
            // An empty or missing list gives "" instead of a document with an empty services
            // array.
            if (CsConst.oTmpXiaoBaiDeviceList == null || CsConst.oTmpXiaoBaiDeviceList.Count == 0) return "";
            HTTPReadFromThirdAppConvetorFunctions.AppLoads loads = new HTTPReadFromThirdAppConvetorFunctions.AppLoads();
            loads.services = new List<HTTPReadFromThirdAppConvetorFunctions.AppTmpSetupDownloadStruct>();
            foreach (RenvetoDevice dev in CsConst.oTmpXiaoBaiDeviceList)
            {
                // Null entries are skipped, and a device is only expanded when its channel list is
                // not null.
                if (dev == null) continue;
                if (dev is RenvetoSimpleLights && ((RenvetoSimpleLights)dev).sumLightChns != null)
                    foreach (DimmerChannel ch in ((RenvetoSimpleLights)dev).sumLightChns)
                        AddService(loads, "light", new HTTPReadFromThirdAppConvetorFunctions.RenvetoLightDeviceAppDownload { level = StatusByte(ch.curStatus, 0) }, dev, ch.id, ch.remark);
                else if (dev is RenvetoSimpleCurtains && ((RenvetoSimpleCurtains)dev).sumCurtainChns != null)
                    foreach (BasicCurtain ch in ((RenvetoSimpleCurtains)dev).sumCurtainChns)
                        AddService(loads, "curtain", new HTTPReadFromThirdAppConvetorFunctions.RenvetoCurtainDeviceAppDownload { status = "stop", level = 0 }, dev, ch.id, ch.remark);
                else if (dev is RenvetoSimpleHVAC && ((RenvetoSimpleHVAC)dev).sumACChnnels != null)
                    foreach (ACChannel ch in ((RenvetoSimpleHVAC)dev).sumACChnnels)
                        AddService(loads, "ac", new HTTPReadFromThirdAppConvetorFunctions.RenvetoACDeviceAppDownload
                        {
                            status = StatusByte(ch.curStatus, 0) > 0 ? "on" : "off", mode = "cool", temperature = 24, speed = "auto"
                        }, dev, ch.id, ch.remark);
                else if (dev is RenvetoSimpleFloorHeating && ((RenvetoSimpleFloorHeating)dev).sumFloorHeatings != null)
                    foreach (BasicRenvetoSimpleFloorHeating ch in ((RenvetoSimpleFloorHeating)dev).sumFloorHeatings)
                        AddService(loads, "floorheating", new HTTPReadFromThirdAppConvetorFunctions.RenvetoFHDeviceAppDownload
                        {
                            status = "off", mode = "normal", temperature = 20
                        }, dev, ch.id, ch.remark);
                else if (dev is RenvetoSimpleIR && ((RenvetoSimpleIR)dev).sumIRs != null)
                    foreach (BasicRenvetoSimpleIR ch in ((RenvetoSimpleIR)dev).sumIRs)
                        AddService(loads, "infrared", new HTTPReadFromThirdAppConvetorFunctions.RenvetoIRDeviceAppDownload { status = "off" }, dev, ch.id, ch.remark);
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(loads);
        }

        /// <summary>
        /// Fills in the id and name that every service type shares and adds the entry under the
        /// given type string; a null remark becomes an empty name.
        /// </summary>
        static void AddService(HTTPReadFromThirdAppConvetorFunctions.AppLoads loads, string type,
            HTTPReadFromThirdAppConvetorFunctions.RenvetoDeviceAppDownload info, RenvetoDevice dev, int channel, string remark)
        {
            // E.g. subnet 1, device 20, channel 3 gives 65536 + 5120 + 3 = 70659; only the
            // channel's low byte is kept, so channel 259 gives the same id.
            info.id = dev.subnetID * 65536 + dev.deviceID * 256 + (channel & 0xFF);
            info.name = remark ?? "";
            loads.services.Add(new HTTPReadFromThirdAppConvetorFunctions.AppTmpSetupDownloadStruct { type = type, information = info });
        }

        static byte StatusByte(byte[] status, int index)
        {
            // A null or too short status array reads as 0, so a channel with no status reports
            // level 0 or off.
            return (status != null && index < status.Length) ? status[index] : (byte)0;
        }

        /// <summary>
        /// The scene list (CsConst.oTmpXiaoBaiSceneList) as the scenes document the third-party
        /// host takes ({"scenes":[{"id","name","services":[{"id","type","level"(,"status")}]}]},
        /// read by ReadSceneListssJson / ReadScenesLoadListssJson): each target becomes a command
        /// with id = subnet*65536 + device*256 + Param1 and level = Param2; type 88 is "infrared",
        /// 92 "curtain" (with its status), 85 "scene", the rest "light".
        /// </summary>
        public static string GlobleSceneConvertToJsonString()
        {
            List<HTTPReadFromThirdAppConvetorFunctions.AppScene> scenes = new List<HTTPReadFromThirdAppConvetorFunctions.AppScene>();
            // A missing scene list still gives {"scenes":[]}, never "", unlike the device
            // converter.
            if (CsConst.oTmpXiaoBaiSceneList != null)
            {
                foreach (ControlTemplates tmp in CsConst.oTmpXiaoBaiSceneList)
                {
                    if (tmp == null) continue;
                    HTTPReadFromThirdAppConvetorFunctions.AppScene scene = new HTTPReadFromThirdAppConvetorFunctions.AppScene();
                    scene.id = tmp.ID;
                    scene.name = tmp.Name ?? "";
                    scene.services = new List<HTTPReadFromThirdAppConvetorFunctions.AppSceneCommand>();
                    // A scene with no commands is kept, with an empty services list.
                    if (tmp.GpCMD != null)
                    {
                        foreach (UVCMD.ControlTargets t in tmp.GpCMD)
                        {
                            HTTPReadFromThirdAppConvetorFunctions.AppSceneCommand cmd;
                            // The curtain status uses Param2 as an index into
                            // CsConst.CurtainModes, lowercased; when Param2 is out of range it
                            // falls back to "stop".
                            if (t.Type == 92)
                                cmd = new HTTPReadFromThirdAppConvetorFunctions.AppSceneCurtainCommand
                                {
                                    type = "curtain",
                                    status = t.Param2 < CsConst.CurtainModes.Length ? CsConst.CurtainModes[t.Param2].ToLower() : "stop"
                                };
                            else
                                cmd = new HTTPReadFromThirdAppConvetorFunctions.AppSceneCommand
                                {
                                    type = t.Type == 88 ? "infrared" : t.Type == 85 ? "scene" : "light"
                                };
                            // Same packing as AddService, but Param1 is added without a mask; e.g.
                            // subnet 2, device 5, Param1 7 gives 131072 + 1280 + 7 = 132359.
                            cmd.id = t.SubnetID * 65536 + t.DeviceID * 256 + t.Param1;
                            // Every type takes Param2 as its level, so a curtain command carries
                            // its mode index both here and through status.
                            cmd.level = t.Param2;
                            scene.services.Add(cmd);
                        }
                    }
                    scenes.Add(scene);
                }
            }
            // The anonymous wrapper supplies the top-level "scenes" property name.
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { scenes = scenes });
        }
        #endregion
    }
}
