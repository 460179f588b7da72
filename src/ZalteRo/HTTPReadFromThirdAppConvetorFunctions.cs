/*
 * Converts JSON exported by a companion app, and device records loaded elsewhere, into this
 * program's grouped device objects and scene command lists. The JSON readers parse with Json.NET,
 * then pass each fragment's text to JavaScriptSerializer to fill the nested serializable classes.
 * They pick a subclass by which key words appear in that text. ReadLoadListssJson(JsonReader)
 * produces the AppLoads that ReadLoadListssJson(AppLoads) groups by subnet and device address, and
 * ReadSceneListssJson produces the scenes that ReadScenesLoadListssJson(List<AppScene>) turns into
 * ControlTargets. All public methods except ConvertJsonString catch every exception and return
 * what they had built up to that point, so a bad entry shortens the result instead of failing the
 * call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace ZalteRo
{
    /// <summary>
    /// Holds static helpers and nested data classes only, with no static fields, so calls share no
    /// state. Each call builds and returns its own new lists.
    /// </summary>
    public class HTTPReadFromThirdAppConvetorFunctions
    {
        /// <summary>
        /// Root of a load download: one services entry per device channel.
        /// ReadLoadListssJson(JsonReader) always returns one of these with a non-null services
        /// list, even when parsing fails.
        /// </summary>
        [Serializable]
        public class AppLoads
        {
            /// <summary>
            /// Filled in input order. Several entries can share one subnet and device address and
            /// differ only in the channel byte of their id.
            /// </summary>
            public List<AppTmpSetupDownloadStruct> services;
        }

        /// <summary>
        /// One services entry. The JsonReader parser here fills only information, so type keeps its
        /// default of null in the objects it returns.
        /// </summary>
        [Serializable]
        public class AppTmpSetupDownloadStruct
        {
            public string type;

            /// <summary>
            /// Declared as the base class, but it holds one of the sibling subclasses chosen by key
            /// sniffing. ReadLoadListssJson(AppLoads) branches on the runtime type with is tests,
            /// so the subclass chosen decides the device kind.
            /// </summary>
            public RenvetoDeviceAppDownload information;
        }
        
        /// <summary>
        /// Fields common to every downloaded device kind. The subclasses add only state fields, and
        /// the grouping converter reads none of them.
        /// </summary>
        [Serializable]
        public class RenvetoDeviceAppDownload
        {
            /// <summary>
            /// Packs three bytes: bits 16 and up are the subnet, bits 8 to 15 the device, and bits
            /// 0 to 7 the channel. For example, 0x010203 (66051) decodes to subnet 1, device 2,
            /// channel 3.
            /// </summary>
            public int id;
            /// <summary>
            /// Becomes the remark of the channel built from this entry. It also takes part in the
            /// key sniffing, because that tests the whole text.
            /// </summary>
            public string name;
        }
        
        /// <summary>
        /// Chosen when the information text contains "level" but not "status".
        /// </summary>
        [Serializable]
        public class RenvetoLightDeviceAppDownload : RenvetoDeviceAppDownload
        {
            /// <summary>
            /// Read from the JSON when present. The grouping converter copies only id and name into
            /// channels.
            /// </summary>
            public byte level;
        }
        
        /// <summary>
        /// Chosen when the text has "status" but none of "level", "speed", "mode" or "temperature".
        /// </summary>
        [Serializable]
        public class RenvetoIRDeviceAppDownload : RenvetoDeviceAppDownload
        {
            public string status;
        }

        /// <summary>
        /// Checked first: any text containing both "status" and "level" becomes a curtain, whatever
        /// other keys it also has.
        /// </summary>
        [Serializable]
        public class RenvetoCurtainDeviceAppDownload : RenvetoDeviceAppDownload
        {
            public string status;
            public byte level;
        }

        /// <summary>
        /// The fallback class. For example, {"status":"on","mode":"heat","temperature":22} lands
        /// here because "mode" keeps it out of the infrared test.
        /// </summary>
        [Serializable]
        public class RenvetoFHDeviceAppDownload : RenvetoDeviceAppDownload
        {
            public string status;
            public string mode;
            public byte temperature;
        }

        /// <summary>
        /// Chosen when "speed" appears without "level". With "level" present, the earlier tests
        /// claim the entry as a curtain or a light.
        /// </summary>
        [Serializable]
        public class RenvetoACDeviceAppDownload : RenvetoDeviceAppDownload
        {
            public string status;
            public string mode;
            public byte temperature;
            public string speed;
        }

        /// <summary>
        /// Loads one JSON object, takes its "services" array and builds one
        /// AppTmpSetupDownloadStruct per array element. The element's "information" object is
        /// deserialized into the subclass picked by the Contains tests below. The result feeds
        /// ReadLoadListssJson(AppLoads). A missing key, malformed JSON or a failed deserialization
        /// ends the loop, and the entries already parsed are returned.
        /// </summary>
        public static AppLoads ReadLoadListssJson(JsonReader reader)
        {
            // Created before the try so that every exit path, including the catch, returns a
            // non-null object with a non-null list.
            AppLoads m_AppLoads = new AppLoads();
            m_AppLoads.services = new List<AppTmpSetupDownloadStruct>();
            try
            {

                JObject m_AppLoadsJson = JObject.Load(reader);
                // The JObject indexer yields null for an absent "services" key, so ToString throws
                // here and the catch returns the empty list. The array is turned back into text
                // and parsed again as a JArray.
                string m_ServicesString = m_AppLoadsJson["services"].ToString();
                JArray m_ServicesJson = JArray.Parse(m_ServicesString.ToString());
                foreach (JToken jToken in m_ServicesJson)
                {
                    // This text is used both for the key tests and as the JavaScriptSerializer
                    // input. An element without "information" throws here and stops the loop,
                    // keeping earlier entries.
                    string m_InformationString = jToken["information"].ToString();

                    AppTmpSetupDownloadStruct m_AppTmpSetupDownLoad = new AppTmpSetupDownloadStruct();
                    // A new serializer is made for each entry. No serializer settings carry over
                    // between entries.
                    JavaScriptSerializer jsonStringToDeviceConverter = new JavaScriptSerializer();
                    // The order of these tests matters. Curtain text has both "status" and
                    // "level", so testing "level" first would read every curtain as a light.
                    // Contains looks at the raw JSON text, keys and values alike, so a word inside
                    // a name string counts too.
                    if (m_InformationString.ToString().Contains("status") && m_InformationString.ToString().Contains("level"))
                    {
                        m_AppTmpSetupDownLoad.information = jsonStringToDeviceConverter.Deserialize<RenvetoCurtainDeviceAppDownload>(m_InformationString.ToString());
                    }
                    else if (m_InformationString.ToString().Contains("level"))
                    {
                        // Reached only when "level" is present without "status".
                        m_AppTmpSetupDownLoad.information = jsonStringToDeviceConverter.Deserialize<RenvetoLightDeviceAppDownload>(m_InformationString.ToString());
                    }
                    else if (m_InformationString.ToString().Contains("speed"))
                    {
                        // Reached only when neither "level" nor the status-and-level pair matched.
                        // Any "speed" then makes it an AC entry, whatever else it holds.
                        m_AppTmpSetupDownLoad.information = jsonStringToDeviceConverter.Deserialize<RenvetoACDeviceAppDownload>(m_InformationString.ToString());

                    }
                    else if (m_InformationString.ToString().Contains("status") && !m_InformationString.ToString().Contains("mode") && !m_InformationString.ToString().Contains("temperature"))
                    {
                        // A bare status with no mode or temperature is read as infrared. Adding
                        // either key moves the entry to the floor heating fallback.
                        m_AppTmpSetupDownLoad.information = jsonStringToDeviceConverter.Deserialize<RenvetoIRDeviceAppDownload>(m_InformationString.ToString());
                    }
                    else
                    {
                        // Whatever matched no earlier test lands here as floor heating; a
                        // status-only entry is read as infrared above.
                        m_AppTmpSetupDownLoad.information = jsonStringToDeviceConverter.Deserialize<RenvetoFHDeviceAppDownload>(m_InformationString.ToString());
                    }
                    // Added even when the subclass deserialized with default field values, so the
                    // output keeps one entry per array element up to any failure.
                    m_AppLoads.services.Add(m_AppTmpSetupDownLoad);
                }
                return m_AppLoads;

            }
            catch
            {
                // Returns the partly filled list. Callers cannot tell a truncated parse from a
                // short input.
                return m_AppLoads;
            }
        }

        /// <summary>
        /// Groups downloaded entries into one RenvetoDevice per subnet and device address, with one
        /// channel object per entry. The kind of device is picked by the runtime type of
        /// information. A null argument, a null list or an empty list returns an empty list, and
        /// entries with null information are skipped. The first entry seen at an address creates
        /// the device, and later entries at the same address add channels to it.
        /// </summary>
        public static List<RenvetoDevice> ReadLoadListssJson(AppLoads loadListFromApp)
        {
            List<RenvetoDevice> ListToReturn = new List<RenvetoDevice>();
            if (loadListFromApp == null || loadListFromApp.services==null)
                return ListToReturn;
            if (loadListFromApp.services.Count == 0)
                return ListToReturn;
            try
            {
                foreach (AppTmpSetupDownloadStruct tmpDevice in loadListFromApp.services)
                {
                    // Skipped entries add nothing and do not affect the channel counts.
                    if (tmpDevice.information == null)
                        continue;
                    int id = tmpDevice.information.id;
                    // Convert.ToByte on the decimal string throws OverflowException for values
                    // outside 0 to 255. A negative id or one of 0x1000000 or more therefore fails
                    // here, and the catch returns the devices built so far.
                    byte SubNetID = System.Convert.ToByte((id >> 16).ToString());
                    // Masking with 0xFF00 and dividing by 256 keeps only bits 8 to 15. For
                    // example, 0x010203 gives 0x0200 / 256 = 2.
                    byte DeviceID = System.Convert.ToByte(((id & 0xFF00) / 256).ToString());
                    // For a non-negative id this is the low byte, 66051 % 256 = 3. A negative id
                    // gives a negative remainder, and ToByte throws on it.
                    byte LightChannelID = System.Convert.ToByte((id % 256).ToString());
                    string LightRemark = tmpDevice.information.name;

                    // The checks are separate if statements, not an else-if chain. The six
                    // subclasses all derive directly from the base class, so at most one is true
                    // for a given entry.
                    if (tmpDevice.information is RenvetoLightDeviceAppDownload)
                    {
                        bool NewDeviceFlag = false;
                        // The lookup matches on subnet and device only, and its result is cast to
                        // the light class. A null result means no device exists yet at this
                        // address.
                        RenvetoSimpleLights TmpLight = (RenvetoSimpleLights)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID);
                        // IndexOf(null) gives -1 for a new device. The index is used only in the
                        // else branch, where the device was found.
                        int index = ListToReturn.IndexOf(TmpLight);
                        if (TmpLight == null)
                        {
                            TmpLight = new RenvetoSimpleLights();
                            // A new light is stamped bigType 1, smallType 0. The other kinds below
                            // stamp their own fixed pairs.
                            TmpLight.bigType = 1;
                            TmpLight.smallType = 0;
                            NewDeviceFlag = true;
                            TmpLight.sumLightChns = new List<DimmerChannel>();
                        }
                        // sumChns counts added channels, but it is lifted to the channel number
                        // whenever that number is higher. For example, channels 1 then 5 give 1,
                        // then 2 lifted to 5. Channels 5 then 2 give 5, then 6.
                        TmpLight.sumChns++;
                        TmpLight.subnetID = SubNetID;
                        TmpLight.deviceID = DeviceID;
                        DimmerChannel TmpDimmerChannel = new DimmerChannel();
                        TmpDimmerChannel.id = LightChannelID;
                        TmpDimmerChannel.remark = LightRemark;
                        if (TmpLight.sumChns < TmpDimmerChannel.id)
                            TmpLight.sumChns = System.Convert.ToByte(TmpDimmerChannel.id);
                        // Channels are appended in input order without a duplicate check. The same
                        // channel id twice yields two channel objects and two increments.
                        TmpLight.sumLightChns.Add(TmpDimmerChannel);
                        // A new device is appended once. A found one is written back into its own
                        // slot, so the list order is the order in which addresses were first seen.
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpLight);
                        else
                            ListToReturn[index] = TmpLight;
                    }
                    if (tmpDevice.information is RenvetoIRDeviceAppDownload)
                    {
                        bool NewDeviceFlag = false;
                        // The infrared branch mirrors the light branch, with sumIRs as the channel
                        // list.
                        RenvetoSimpleIR TmpIR = (RenvetoSimpleIR)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID); ;
                        int index = ListToReturn.IndexOf(TmpIR);
                        if (TmpIR == null)
                        {
                            TmpIR = new RenvetoSimpleIR();
                            // Infrared devices are stamped bigType 3, smallType 2.
                            TmpIR.bigType = 3;
                            TmpIR.smallType = 2;
                            TmpIR.sumIRs = new List<BasicRenvetoSimpleIR>();
                            NewDeviceFlag = true;
                        }
                        // Same counting rule as for lights: increment, then lift to the channel
                        // number if that is larger.
                        TmpIR.sumChns++;

                        BasicRenvetoSimpleIR TmpBasicRenvetoSimpleIR = new BasicRenvetoSimpleIR();

                        TmpBasicRenvetoSimpleIR.id = LightChannelID;
                        TmpBasicRenvetoSimpleIR.remark = LightRemark;

                        TmpIR.subnetID = SubNetID;
                        TmpIR.deviceID = DeviceID;
                        if (TmpIR.sumChns < TmpBasicRenvetoSimpleIR.id)
                            TmpIR.sumChns = System.Convert.ToByte(TmpBasicRenvetoSimpleIR.id);
                        TmpIR.sumIRs.Add(TmpBasicRenvetoSimpleIR);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpIR);
                        else
                            ListToReturn[index] = TmpIR;
                    }
                    // Curtains mirror the pattern, with their channels collected in
                    // sumCurtainChns.
                    if (tmpDevice.information is RenvetoCurtainDeviceAppDownload)
                    {
                        bool NewDeviceFlag = false;
                        RenvetoSimpleCurtains TmpCurtains = (RenvetoSimpleCurtains)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID);
                        int index = ListToReturn.IndexOf(TmpCurtains);
                        if (TmpCurtains == null)
                        {
                            TmpCurtains = new RenvetoSimpleCurtains();
                            // Curtain devices from this download are stamped bigType 2, smallType
                            // 2.
                            TmpCurtains.bigType = 2;
                            TmpCurtains.smallType = 2;
                            TmpCurtains.sumCurtainChns = new List<BasicCurtain>();
                            NewDeviceFlag = true;
                        }
                        TmpCurtains.sumChns++;
                        BasicCurtain TmpBasicCutrain = new BasicCurtain();
                        TmpBasicCutrain.id = LightChannelID;
                        TmpBasicCutrain.remark = LightRemark;
                        TmpCurtains.subnetID = SubNetID;
                        TmpCurtains.deviceID = DeviceID;
                        if (TmpCurtains.sumChns < TmpBasicCutrain.id)
                            TmpCurtains.sumChns = System.Convert.ToByte(TmpBasicCutrain.id);
                        TmpCurtains.sumCurtainChns.Add(TmpBasicCutrain);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpCurtains);
                        else
                            ListToReturn[index] = TmpCurtains;
                    }
                    if (tmpDevice.information is RenvetoACDeviceAppDownload)
                    {
                        bool NewDeviceFlag = false;
                        RenvetoSimpleHVAC TmpHVAC = (RenvetoSimpleHVAC)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID);
                        int index = ListToReturn.IndexOf(TmpHVAC);
                        if (TmpHVAC == null)
                        {
                            TmpHVAC = new RenvetoSimpleHVAC();
                            // AC devices from this download are stamped bigType 7, smallType 0,
                            // and their channels go into sumACChnnels.
                            TmpHVAC.bigType = 7;
                            TmpHVAC.smallType = 0;
                            TmpHVAC.sumACChnnels = new List<ACChannel>();
                            NewDeviceFlag = true;
                        }
                        TmpHVAC.sumChns++;
                        ACChannel TmpBasicHVAC = new ACChannel();
                        TmpBasicHVAC.id = LightChannelID;
                        TmpBasicHVAC.remark = LightRemark;
                        TmpHVAC.subnetID = SubNetID;
                        TmpHVAC.deviceID = DeviceID;
                        if (TmpHVAC.sumChns < TmpBasicHVAC.id)
                            TmpHVAC.sumChns = System.Convert.ToByte(TmpBasicHVAC.id);
                        TmpHVAC.sumACChnnels.Add(TmpBasicHVAC);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpHVAC);
                        else
                            ListToReturn[index] = TmpHVAC;
                    }
                    // Floor heating sets subnetID and deviceID like the other kinds, so the
                    // lookup, which matches on those fields, finds a second channel at the
                    // same address.
                    if (tmpDevice.information is RenvetoFHDeviceAppDownload)
                    {
                        bool NewDeviceFlag = false;
                        RenvetoSimpleFloorHeating TmpFloorHeating = (RenvetoSimpleFloorHeating)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID);
                        int index = ListToReturn.IndexOf(TmpFloorHeating);
                        if (TmpFloorHeating == null)
                        {
                            TmpFloorHeating = new RenvetoSimpleFloorHeating();
                            // Floor heating devices from this download are stamped bigType 8,
                            // smallType 0.
                            TmpFloorHeating.bigType = 8;
                            TmpFloorHeating.smallType = 0;
                            TmpFloorHeating.sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();
                            NewDeviceFlag = true;
                        }
                        TmpFloorHeating.sumChns++;
                        TmpFloorHeating.subnetID = SubNetID;
                        TmpFloorHeating.deviceID = DeviceID;
                        BasicRenvetoSimpleFloorHeating TmpBasicFloorHeating = new BasicRenvetoSimpleFloorHeating();
                        TmpBasicFloorHeating.id = LightChannelID;
                        TmpBasicFloorHeating.remark = LightRemark;
                        if (TmpFloorHeating.sumChns < TmpBasicFloorHeating.id)
                            TmpFloorHeating.sumChns = System.Convert.ToByte(TmpBasicFloorHeating.id);
                        TmpFloorHeating.sumFloorHeatings.Add(TmpBasicFloorHeating);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpFloorHeating);
                        else
                            ListToReturn[index] = TmpFloorHeating;
                    }
                }
                // Reached when every entry was handled. The catch below returns the same list,
                // holding whatever was grouped before the failure.
                return ListToReturn;

            }
            catch
            {
                return ListToReturn;
            }
        }

        /// <summary>
        /// Linear scan that returns the first device whose subnetID and deviceID both match,
        /// whatever its kind. It returns null for a null or empty list, when nothing matches, or
        /// when the scan throws.
        /// </summary>
        private static RenvetoDevice IfAlreadyExistDeviceInBuffer(List<RenvetoDevice> tmpDeviceLists, byte bSubNetId, byte bDeviceId)
        {
            RenvetoDevice tmpDeviceReturn = null;
            try
            {
                if (tmpDeviceLists == null || tmpDeviceLists.Count == 0)
                    return tmpDeviceReturn;
                foreach (RenvetoDevice tmpDevice in tmpDeviceLists)
                {
                    // The first match wins. Because the calling converter adds only one device per
                    // address, at most one entry should match.
                    if (tmpDevice.subnetID == bSubNetId && tmpDevice.deviceID == bDeviceId)
                    {
                        tmpDeviceReturn = tmpDevice;
                        break;
                    }
                }
                return tmpDeviceReturn;

            }
            catch
            {
                return tmpDeviceReturn;
            }
        }

        /// <summary>
        /// Same scan, but bigType and smallType must match too. This lets a dimmer (1,0) and a
        /// switch (1,1) at the same address live as two separate devices.
        /// </summary>
        private static RenvetoDevice IfAlreadyExistDeviceInBuffer(List<RenvetoDevice> tmpDeviceLists, byte bSubNetId, byte bDeviceId, byte bigType, byte smallType)
        {
            RenvetoDevice tmpDeviceReturn = null;
            try
            {
                if (tmpDeviceLists == null || tmpDeviceLists.Count == 0)
                    return tmpDeviceReturn;
                foreach (RenvetoDevice tmpDevice in tmpDeviceLists)
                {
                    if (tmpDevice.subnetID == bSubNetId && tmpDevice.deviceID == bDeviceId && tmpDevice.bigType == bigType && tmpDevice.smallType == smallType)
                    {
                        tmpDeviceReturn = tmpDevice;
                        break;
                    }
                }
                return tmpDeviceReturn;

            }
            catch
            {
                return tmpDeviceReturn;
            }
        }

        /// <summary>
        /// One scene from the app, with its id, its name and its commands. ReadSceneListssJson
        /// always replaces services with a list it fills itself.
        /// </summary>
        [Serializable]
        public class AppScene
        {
            public int id;
            public string name;
            /// <summary>
            /// Holds base commands, or curtain commands when the command text mentioned "status".
            /// </summary>
            public List<AppSceneCommand> services;

        }

        /// <summary>
        /// One scene command. id packs subnet, device and channel the same way as load ids, type
        /// selects the ControlTargets.Type code, and level becomes Param2.
        /// </summary>
        [Serializable]
        public class AppSceneCommand
        {
            public int id;
            public string type;
            public byte level;
        }

        /// <summary>
        /// The status field is filled during parsing. ReadScenesLoadListssJson uses only id, type
        /// and level from each command.
        /// </summary>
        [Serializable]
        public class AppSceneCurtainCommand : AppSceneCommand
        { 
            public string status;
        }

        /// <summary>
        /// Turns each scene into a ControlTemplates carrying its id and name, and each command into
        /// a UVCMD.ControlTargets. A null or empty list returns an empty result. Scenes without
        /// commands are still added, with an empty GpCMD.
        /// </summary>
        public static List<ControlTemplates> ReadScenesLoadListssJson(List<AppScene> SceneListFromApp)
        {
            List<ControlTemplates> ListToReturn = new List<ControlTemplates>();
            if (SceneListFromApp == null || SceneListFromApp.Count == 0)
                return ListToReturn;
            try
            {
                foreach (AppScene tmpControlTemplates in SceneListFromApp)
                {
                    // Null scenes are dropped entirely, so the output can be shorter than the
                    // input.
                    if (tmpControlTemplates == null)
                        continue;
                    ControlTemplates TmpControlTemplate = new ControlTemplates();
                    TmpControlTemplate.ID = tmpControlTemplates.id;
                    TmpControlTemplate.Name = tmpControlTemplates.name;
                    // GpCMD is created before the empty check, so scenes without commands carry an
                    // empty list rather than null.
                    TmpControlTemplate.GpCMD = new List<UVCMD.ControlTargets>();

                    if (tmpControlTemplates.services == null || tmpControlTemplates.services.Count == 0)
                    {
                        ListToReturn.Add(TmpControlTemplate);
                        continue;
                    }
                    // Numbering restarts at 1 for each scene. A byte ++ wraps to 0 after 255 in
                    // C#'s default unchecked context.
                    byte iCount__ = 1;
                    foreach (AppSceneCommand tmpCommand in tmpControlTemplates.services)
                    {
                        int id = tmpCommand.id;
                        // Same unpacking as for loads. For example, id 0x0A0B0C (658188) gives
                        // subnet 10, device 11, channel 12. Any byte out of range throws, and the
                        // scene being built is lost.
                        byte SubNetID = System.Convert.ToByte((id >> 16).ToString());
                        byte DeviceID = System.Convert.ToByte(((id & 0xFF00) / 256).ToString());
                        byte LightChannelID = System.Convert.ToByte((id % 256).ToString());

                        UVCMD.ControlTargets TmpControlTargets = new UVCMD.ControlTargets();
                        TmpControlTargets.ID = iCount__;
                        TmpControlTargets.SubnetID = SubNetID;
                        TmpControlTargets.DeviceID = DeviceID;
                        // The channel is carried in Param1. The command's level goes into Param2
                        // below.
                        TmpControlTargets.Param1 = LightChannelID;
                        if (tmpCommand != null)
                        {
                            // The comparison is exact and case-sensitive. "infrared" gives 88,
                            // "curtain" 92 and "scene" 85. Any other value, including null or
                            // "Curtain", gives 89.
                            if (tmpCommand.type == "infrared")
                            {
                                TmpControlTargets.Type = 88;
                            }
                            else if (tmpCommand.type == "curtain")
                            {
                                TmpControlTargets.Type = 92;
                            }
                            else if (tmpCommand.type == "scene")
                            {
                                TmpControlTargets.Type = 85;
                            }
                            else
                            {
                                TmpControlTargets.Type = 89;
                            }

                            // Param2 takes the level byte for every type code, including scene
                            // commands.
                            TmpControlTargets.Param2 = tmpCommand.level;
                        }
                        // Every command produces a target, so the IDs run 1, 2, 3 and so on
                        // without gaps within a scene.
                        TmpControlTemplate.GpCMD.Add(TmpControlTargets);
                        iCount__++;
                    }
                    // A scene is added only after all its commands converted. A failure partway
                    // drops that scene, and the catch returns the earlier scenes.
                    ListToReturn.Add(TmpControlTemplate);

                }
                return ListToReturn;

            }
            catch
            {
                return ListToReturn;
            }
        }

        /// <summary>
        /// Reads a JSON object whose "scenes" array holds scene objects. Each scene is deserialized
        /// with JavaScriptSerializer, then its services list is rebuilt element by element so that
        /// curtain commands get their subclass. A missing "scenes" key makes the indexer return
        /// null and ToString throw, so an empty list comes back.
        /// </summary>
        public static List<AppScene> ReadSceneListssJson(JsonReader reader)
        {
            List<AppScene> ListToReturn = new List<AppScene>();
            try
            {
                JObject m_AppSceneJson = JObject.Load(reader);
                string m_SceneString = m_AppSceneJson["scenes"].ToString();
                JArray m_SceneJson = JArray.Parse(m_SceneString.ToString());
                foreach (JToken tmpSceneJson in m_SceneJson)
                {
                    // Also used for the commands inside this scene.
                    JavaScriptSerializer jsonStringToDeviceConverter = new JavaScriptSerializer();
                    // This first pass fills id and name, and possibly services as base commands.
                    // The next line discards that list.
                    AppScene TmpAppScene = jsonStringToDeviceConverter.Deserialize<AppScene>(tmpSceneJson.ToString());
                    TmpAppScene.services = new List<AppSceneCommand>();
                    // The test looks at the scene's text, so the word anywhere in the scene
                    // counts. Scenes whose text lacks it keep the empty list assigned just above.
                    if (tmpSceneJson.ToString().Contains("services"))
                    {
                        string m_SceneServicesString = tmpSceneJson["services"].ToString();
                        // Reassigning the variable does not disturb the outer loop. foreach took
                        // its enumerator from the original scenes array when the loop began.
                        m_SceneJson = JArray.Parse(m_SceneServicesString.ToString());
                        foreach (JToken tmpSceneServiceJson in m_SceneJson)
                        {
                            AppSceneCommand TmpAppSceneCommand = new AppSceneCommand();
                            // Any "status" text in the command selects the curtain subclass.
                            // Otherwise the base command class is used.
                            if (tmpSceneServiceJson.ToString().Contains("status"))
                            {
                                TmpAppSceneCommand = jsonStringToDeviceConverter.Deserialize<AppSceneCurtainCommand>(tmpSceneServiceJson.ToString());
                            }
                            else
                            {
                                TmpAppSceneCommand = jsonStringToDeviceConverter.Deserialize<AppSceneCommand>(tmpSceneServiceJson.ToString());
                            }
                            TmpAppScene.services.Add(TmpAppSceneCommand);
                        }
                    }
                    // The scene is added only after all its commands parsed. An exception partway
                    // drops it and returns the scenes before it.
                    ListToReturn.Add(TmpAppScene);

                }
                return ListToReturn;

            }
            catch
            {
                return ListToReturn;
            }
        }

        /// <summary>
        /// Room description read by ReadAppLoadListssJson. Its public fields are filled by name
        /// from the JSON keys.
        /// </summary>
        [Serializable]
        public class AppRoom
        {
            public string IconPath;

            public string BackGroundImage;

            public string Floor;

            /// <summary>
            /// Entries as strings, exactly as they appear in the JSON. Nothing in this file parses
            /// them.
            /// </summary>
            public string[] DeviceList;

            /// <summary>
            /// Null when the JSON has no such key. JavaScriptSerializer leaves fields it does not
            /// find at their defaults.
            /// </summary>
            public string[] DeviceFilePathList;

        }

        /// <summary>
        /// Parses sContent as a JSON object, turns it back into text and deserializes that into
        /// AppRoom. Invalid JSON or a non-object root makes JObject.Load throw. The catch then
        /// returns a new AppRoom whose fields are all null, never null itself.
        /// </summary>
        public static AppRoom ReadAppLoadListssJson(string sContent)
        {
            AppRoom m_AppRoom = new AppRoom();
            try
            {
                // JsonTextReader over a StringReader. A null sContent throws in the StringReader
                // constructor and lands in the catch.
                JsonReader m_AppRoomReader = new JsonTextReader(new StringReader(sContent));
                JObject m_AppRoomJson = JObject.Load(m_AppRoomReader);
                JavaScriptSerializer jsonStringToScenesConverter = new JavaScriptSerializer();
                // The JObject's text becomes the serializer input. Keys the class lacks are left
                // out of the result.
                m_AppRoom = jsonStringToScenesConverter.Deserialize<AppRoom>(m_AppRoomJson.ToString());
                return m_AppRoom;
            }
            catch
            {
                return m_AppRoom;
            }
        }

        /// <summary>
        /// Scene description read by ReadAppSceneListssJson. It has the same public-field layout
        /// rules as AppRoom.
        /// </summary>
        [Serializable]
        public class AppONScene
        {
            public string Name;

            public string SceneIconPath;

            public string BackgroundImagePath;

            public string[] DeviceFilePathList;

        }

        /// <summary>
        /// Same two-step parse as ReadAppLoadListssJson, producing an AppONScene. On any failure it
        /// returns a new instance with null fields.
        /// </summary>
        public static AppONScene ReadAppSceneListssJson(string sContent)
        {
            AppONScene m_AppONScene = new AppONScene();
            try
            {
                JsonReader m_AppONSceneReader = new JsonTextReader(new StringReader(sContent));
                JObject m_AppONSceneJson = JObject.Load(m_AppONSceneReader);
                JavaScriptSerializer jsonStringToScenesConverter = new JavaScriptSerializer();
                m_AppONScene = jsonStringToScenesConverter.Deserialize<AppONScene>(m_AppONSceneJson.ToString());
                return m_AppONScene;
            }
            catch
            {
                return m_AppONScene;
            }
        }
        
        /// <summary>
        /// Deserializes str without a target type, which with Json.NET yields a JToken for JSON
        /// input, and returns its text form. There is no try here, so malformed JSON throws to the
        /// caller.
        /// </summary>
        public static string ConvertJsonString(string str)
        {
            JsonSerializer serializer = new JsonSerializer();
            TextReader tr = new StringReader(str);
            JsonTextReader jtr = new JsonTextReader(tr);
            // Reading an empty string produces null, which leads to the branch that returns str
            // unchanged.
            object obj = serializer.Deserialize(jtr);
            if (obj != null)
            {
                StringWriter textWriter = new StringWriter();
                JsonTextWriter jsonWriter = new JsonTextWriter(textWriter)
                {
                    Formatting = Formatting.Indented,
                    Indentation = 4,
                    IndentChar = ' '
                };
                serializer.Serialize(jsonWriter, obj);

                // The text returned comes from obj.ToString(). For a JToken this is Json.NET's
                // default indented formatting.
                var rst = obj.ToString();
                return rst;
            }
            else
            {
                // Only reached when Deserialize produced null. The caller then gets its own input
                // back.
                return str;
            }
        }

        /// <summary>
        /// Builds grouped devices from parsed room data. The lookup key is subnet, device and a
        /// kind (the types a new device is stamped with; the record's BigClass and MinClass for
        /// infrared and IP modules), so different kinds at one address stay separate. Device types with no
        /// branch are skipped silently. An exception returns the list built so far.
        /// </summary>
        public static List<RenvetoDevice> ReadLoadListssJson(List<Shared.Common> myRoom)
        {
            // Returned from every exit. It is empty for null or empty input and partly filled
            // after an exception.
            List<RenvetoDevice> ListToReturn = new List<RenvetoDevice>();
            if (myRoom == null || myRoom.Count == 0)
                return ListToReturn;
            try
            {
                foreach (Shared.Common tmpDevice in myRoom)
                {
                    // Null records are skipped without affecting the other devices.
                    if (tmpDevice == null)
                        continue;

                    // These bytes come straight from the record. There is no packed id to decode
                    // here, and LoopID serves as the channel number.
                    byte SubNetID = tmpDevice.SubnetID;
                    byte DeviceID = tmpDevice.DeviceID;
                    byte LightChannelID = tmpDevice.LoopID;


                    // The chain is an if-else, so each record enters at most one branch.
                    if (tmpDevice.Type == Shared.DeviceType.LightDimming) //DimmerChannel
                    {
                        bool NewDeviceFlag = false;
                        // The lookup uses the fixed types a new device is stamped with (the
                        // records' BigClass and MinClass are 0, as the upload leaves them), so the
                        // channels of one device join it; a new device takes the name read.
                        RenvetoSimpleLights TmpLight = (RenvetoSimpleLights)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 1, 0);
                        int index = ListToReturn.IndexOf(TmpLight);
                        if (TmpLight == null)
                        {
                            TmpLight = new RenvetoSimpleLights();
                            // Only the first record at an address names the device. Later records
                            // name only their own channels.
                            TmpLight.remark = tmpDevice.Name;
                            TmpLight.bigType = 1;
                            TmpLight.smallType = 0;
                            NewDeviceFlag = true;
                            TmpLight.sumLightChns = new List<DimmerChannel>();
                        }
                        TmpLight.sumChns++;
                        TmpLight.subnetID = SubNetID;
                        TmpLight.deviceID = DeviceID;
                        DimmerChannel TmpDimmerChannel = new DimmerChannel();
                        TmpDimmerChannel.id = LightChannelID;
                        TmpDimmerChannel.remark = tmpDevice.Name;
                        // Every channel built in this method gets a two-byte status. The first
                        // byte is 0 and the second is 248, except for universal devices, which put
                        // LoopID in the first byte.
                        TmpDimmerChannel.curStatus = new byte[2];
                        TmpDimmerChannel.curStatus[0] = 0;
                        TmpDimmerChannel.curStatus[1] = 248;
                        // Same counting as the download converter. For example, LoopIDs 3 then 1
                        // give sumChns 3 after the first channel and 4 after the second.
                        if (TmpLight.sumChns < TmpDimmerChannel.id)
                            TmpLight.sumChns = System.Convert.ToByte(TmpDimmerChannel.id);
                        TmpLight.sumLightChns.Add(TmpDimmerChannel);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpLight);
                        else
                            ListToReturn[index] = TmpLight;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.LightSwitch) //DimmerChannel
                    {
                        bool NewDeviceFlag = false;
                        // Switches are keyed 1,1, so they never merge with dimmers at the same
                        // subnet and device.
                        RenvetoSimpleLights TmpLight = (RenvetoSimpleLights)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 1, 1);
                        int index = ListToReturn.IndexOf(TmpLight);
                        if (TmpLight == null)
                        {
                            TmpLight = new RenvetoSimpleLights();
                            TmpLight.remark = tmpDevice.Name;
                            TmpLight.bigType = 1;
                            TmpLight.smallType = 1;
                            NewDeviceFlag = true;
                            TmpLight.sumLightChns = new List<DimmerChannel>();
                        }
                        TmpLight.sumChns++;
                        TmpLight.subnetID = SubNetID;
                        TmpLight.deviceID = DeviceID;
                        DimmerChannel TmpDimmerChannel = new DimmerChannel();
                        TmpDimmerChannel.id = LightChannelID;
                        TmpDimmerChannel.remark = tmpDevice.Name;
                        TmpDimmerChannel.curStatus = new byte[2];
                        TmpDimmerChannel.curStatus[0] = 0;
                        TmpDimmerChannel.curStatus[1] = 248;
                        if (TmpLight.sumChns < TmpDimmerChannel.id)
                            TmpLight.sumChns = System.Convert.ToByte(TmpDimmerChannel.id);
                        TmpLight.sumLightChns.Add(TmpDimmerChannel);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpLight);
                        else
                            ListToReturn[index] = TmpLight;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.CurtainModel) //BasicCurtain
                    {
                        bool NewDeviceFlag = false;
                        // The curtain kinds are keyed 2,2 for CurtainModel, 2,1 for CurtainRoller
                        // and 2,0 for CurtainTrietex. Each kind is stamped with the same pair when
                        // created.
                        RenvetoSimpleCurtains TmpCurtains = (RenvetoSimpleCurtains)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 2, 2);
                        int index = ListToReturn.IndexOf(TmpCurtains);
                        if (TmpCurtains == null)
                        {
                            TmpCurtains = new RenvetoSimpleCurtains();
                            TmpCurtains.remark = tmpDevice.Name;
                            TmpCurtains.bigType = 2;
                            TmpCurtains.smallType = 2;
                            TmpCurtains.sumCurtainChns = new List<BasicCurtain>();
                            NewDeviceFlag = true;
                        }
                        TmpCurtains.sumChns++;
                        TmpCurtains.subnetID = SubNetID;
                        TmpCurtains.deviceID = DeviceID;
                        BasicCurtain TmpBasicCutrain = new BasicCurtain();
                        TmpBasicCutrain.id = LightChannelID;
                        TmpBasicCutrain.remark = tmpDevice.Name;
                        TmpBasicCutrain.curStatus = new byte[2];
                        TmpBasicCutrain.curStatus[0] = 0;
                        TmpBasicCutrain.curStatus[1] = 248;
                        if (TmpCurtains.sumChns < TmpBasicCutrain.id)
                            TmpCurtains.sumChns = System.Convert.ToByte(TmpBasicCutrain.id);
                        TmpCurtains.sumCurtainChns.Add(TmpBasicCutrain);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpCurtains);
                        else
                            ListToReturn[index] = TmpCurtains;
                    }

                    else if (tmpDevice.Type == Shared.DeviceType.CurtainRoller) //BasicCurtain
                    {
                        bool NewDeviceFlag = false;
                        // Roller curtains are stamped smallType 1. Otherwise this branch matches
                        // the CurtainModel one.
                        RenvetoSimpleCurtains TmpCurtains = (RenvetoSimpleCurtains)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 2, 1);
                        int index = ListToReturn.IndexOf(TmpCurtains);
                        if (TmpCurtains == null)
                        {
                            TmpCurtains = new RenvetoSimpleCurtains();
                            TmpCurtains.remark = tmpDevice.Name;
                            TmpCurtains.bigType = 2;
                            TmpCurtains.smallType = 1;
                            TmpCurtains.sumCurtainChns = new List<BasicCurtain>();
                            NewDeviceFlag = true;
                        }
                        TmpCurtains.sumChns++;
                        TmpCurtains.subnetID = SubNetID;
                        TmpCurtains.deviceID = DeviceID;
                        BasicCurtain TmpBasicCutrain = new BasicCurtain();
                        TmpBasicCutrain.id = LightChannelID;
                        TmpBasicCutrain.remark = tmpDevice.Name;
                        TmpBasicCutrain.curStatus = new byte[2];
                        TmpBasicCutrain.curStatus[0] = 0;
                        TmpBasicCutrain.curStatus[1] = 248;
                        if (TmpCurtains.sumChns < TmpBasicCutrain.id)
                            TmpCurtains.sumChns = System.Convert.ToByte(TmpBasicCutrain.id);
                        TmpCurtains.sumCurtainChns.Add(TmpBasicCutrain);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpCurtains);
                        else
                            ListToReturn[index] = TmpCurtains;
                    }

                    else if (tmpDevice.Type == Shared.DeviceType.CurtainTrietex) //BasicCurtain
                    {
                        bool NewDeviceFlag = false;
                        // Trietex curtains are stamped smallType 0. Otherwise this branch matches
                        // the CurtainModel one.
                        RenvetoSimpleCurtains TmpCurtains = (RenvetoSimpleCurtains)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 2, 0);
                        int index = ListToReturn.IndexOf(TmpCurtains);
                        if (TmpCurtains == null)
                        {
                            TmpCurtains = new RenvetoSimpleCurtains();
                            TmpCurtains.remark = tmpDevice.Name;
                            TmpCurtains.bigType = 2;
                            TmpCurtains.smallType = 0;
                            TmpCurtains.sumCurtainChns = new List<BasicCurtain>();
                            NewDeviceFlag = true;
                        }
                        TmpCurtains.sumChns++;
                        TmpCurtains.subnetID = SubNetID;
                        TmpCurtains.deviceID = DeviceID;
                        BasicCurtain TmpBasicCutrain = new BasicCurtain();
                        TmpBasicCutrain.id = LightChannelID;
                        TmpBasicCutrain.remark = tmpDevice.Name;
                        TmpBasicCutrain.curStatus = new byte[2];
                        TmpBasicCutrain.curStatus[0] = 0;
                        TmpBasicCutrain.curStatus[1] = 248;
                        if (TmpCurtains.sumChns < TmpBasicCutrain.id)
                            TmpCurtains.sumChns = System.Convert.ToByte(TmpBasicCutrain.id);
                        TmpCurtains.sumCurtainChns.Add(TmpBasicCutrain);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpCurtains);
                        else
                            ListToReturn[index] = TmpCurtains;
                    }

                    else if (tmpDevice.Type == Shared.DeviceType.InfraredMode)
                    {
                        bool NewDeviceFlag = false;
                        RenvetoSimpleIPModel TmpLight = (RenvetoSimpleIPModel)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, tmpDevice.BigClass, tmpDevice.MinClass);
                        // The index stays 0 for a new device. IndexOf is consulted only when a
                        // device was found.
                        int index = 0;
                        if (TmpLight == null)
                        {
                            NewDeviceFlag = true;
                        }
                        else
                        {
                            index = ListToReturn.IndexOf(TmpLight);
                        }
                        // A record whose Type is InfraredMode but whose object is not a
                        // Shared.InfraredMode adds nothing.
                        if ((tmpDevice as Shared.InfraredMode) != null)
                        {

                            // Only set-top-box entries produce output. Other InfraredType values
                            // pass through without adding anything.
                            if ((tmpDevice as Shared.InfraredMode).InfraredType == Shared.InfraredType.STB)
                            {
                                // An STB entry becomes its own RenvetoSimpleSTBDevice holding a
                                // fresh InfraredMode copy of the address and name. It is not added
                                // as a channel of a grouped device.
                                RenvetoSimpleSTBDevice TmpSimpleSTBDevicel = new RenvetoSimpleSTBDevice();
                                TmpSimpleSTBDevicel.sumDevice = new Shared.InfraredMode();
                                TmpSimpleSTBDevicel.sumDevice.InfraredType = Shared.InfraredType.STB;
                                TmpSimpleSTBDevicel.sumDevice.SubnetID = tmpDevice.SubnetID;
                                TmpSimpleSTBDevicel.sumDevice.DeviceID = tmpDevice.DeviceID;
                                TmpSimpleSTBDevicel.sumDevice.LoopID = tmpDevice.DeviceID;
                                TmpSimpleSTBDevicel.sumDevice.Name = tmpDevice.Name;
                                TmpSimpleSTBDevicel.curStatus = new byte[2];
                                // The first status byte keeps the zero that new byte arrays start
                                // with.
                                TmpSimpleSTBDevicel.curStatus[1] = 248;

                                if (NewDeviceFlag)
                                    ListToReturn.Add(TmpSimpleSTBDevicel);
                                else
                                    ListToReturn[index] = TmpLight;
                            }
                        }
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.HVAC) //ACChannel
                    {
                        bool NewDeviceFlag = false;
                        // The HVAC kinds are keyed 7,0 for HVAC, 7,3 for ACPanel and 7,2 for
                        // ACInfrared. They are stamped with the same pairs, so each kind groups
                        // only with itself.
                        RenvetoSimpleHVAC TmpHVAC = (RenvetoSimpleHVAC)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 7, 0);
                        int index = ListToReturn.IndexOf(TmpHVAC);
                        if (TmpHVAC == null)
                        {
                            TmpHVAC = new RenvetoSimpleHVAC();
                            TmpHVAC.remark = tmpDevice.Name;
                            TmpHVAC.bigType = 7;
                            TmpHVAC.smallType = 0;
                            TmpHVAC.sumACChnnels = new List<ACChannel>();
                            NewDeviceFlag = true;
                        }
                        TmpHVAC.sumChns++;
                        TmpHVAC.subnetID = SubNetID;
                        TmpHVAC.deviceID = DeviceID;
                        ACChannel TmpACChannel = new ACChannel();
                        TmpACChannel.id = LightChannelID;
                        TmpACChannel.remark = tmpDevice.Name;
                        TmpACChannel.curStatus = new byte[2];
                        TmpACChannel.curStatus[0] = 0;
                        TmpACChannel.curStatus[1] = 248;
                        if (TmpHVAC.sumChns < TmpACChannel.id)
                            TmpHVAC.sumChns = System.Convert.ToByte(TmpACChannel.id);
                        TmpHVAC.sumACChnnels.Add(TmpACChannel);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpHVAC);
                        else
                            ListToReturn[index] = TmpHVAC;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.ACPanel) //ACChannel
                    {
                        bool NewDeviceFlag = false;
                        // ACPanel channels group under 7,3. Otherwise this branch matches the HVAC
                        // one.
                        RenvetoSimpleHVAC TmpHVAC = (RenvetoSimpleHVAC)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 7, 3);
                        int index = ListToReturn.IndexOf(TmpHVAC);
                        if (TmpHVAC == null)
                        {
                            TmpHVAC = new RenvetoSimpleHVAC();
                            TmpHVAC.remark = tmpDevice.Name;
                            TmpHVAC.bigType = 7;
                            TmpHVAC.smallType = 3;
                            TmpHVAC.sumACChnnels = new List<ACChannel>();
                            NewDeviceFlag = true;
                        }
                        TmpHVAC.sumChns++;
                        TmpHVAC.subnetID = SubNetID;
                        TmpHVAC.deviceID = DeviceID;
                        ACChannel TmpACChannel = new ACChannel();
                        TmpACChannel.id = LightChannelID;
                        TmpACChannel.remark = tmpDevice.Name;
                        TmpACChannel.curStatus = new byte[2];
                        TmpACChannel.curStatus[0] = 0;
                        TmpACChannel.curStatus[1] = 248;
                        if (TmpHVAC.sumChns < TmpACChannel.id)
                            TmpHVAC.sumChns = System.Convert.ToByte(TmpACChannel.id);
                        TmpHVAC.sumACChnnels.Add(TmpACChannel);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpHVAC);
                        else
                            ListToReturn[index] = TmpHVAC;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.ACInfrared) //ACChannel
                    {
                        bool NewDeviceFlag = false;
                        // ACInfrared channels group under 7,2. Otherwise this branch matches the
                        // HVAC one.
                        RenvetoSimpleHVAC TmpHVAC = (RenvetoSimpleHVAC)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 7, 2);
                        int index = ListToReturn.IndexOf(TmpHVAC);
                        if (TmpHVAC == null)
                        {
                            TmpHVAC = new RenvetoSimpleHVAC();
                            TmpHVAC.remark = tmpDevice.Name;
                            TmpHVAC.bigType = 7;
                            TmpHVAC.smallType = 2;
                            TmpHVAC.sumACChnnels = new List<ACChannel>();
                            NewDeviceFlag = true;
                        }
                        TmpHVAC.sumChns++;
                        TmpHVAC.subnetID = SubNetID;
                        TmpHVAC.deviceID = DeviceID;
                        ACChannel TmpACChannel = new ACChannel();
                        TmpACChannel.id = LightChannelID;
                        TmpACChannel.remark = tmpDevice.Name;
                        TmpACChannel.curStatus = new byte[2];
                        TmpACChannel.curStatus[0] = 0;
                        TmpACChannel.curStatus[1] = 248;
                        if (TmpHVAC.sumChns < TmpACChannel.id)
                            TmpHVAC.sumChns = System.Convert.ToByte(TmpACChannel.id);
                        TmpHVAC.sumACChnnels.Add(TmpACChannel);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpHVAC);
                        else
                            ListToReturn[index] = TmpHVAC;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.FoolHeat) //BasicRenvetoSimpleFloorHeating
                    {
                        bool NewDeviceFlag = false;
                        // FoolHeat devices are keyed and stamped 8,0, per subnet and device like
                        // the other kinds.
                        RenvetoSimpleFloorHeating TmpFoolHeating = (RenvetoSimpleFloorHeating)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 8, 0);
                        int index = ListToReturn.IndexOf(TmpFoolHeating);
                        if (TmpFoolHeating == null)
                        {
                            TmpFoolHeating = new RenvetoSimpleFloorHeating();
                            TmpFoolHeating.remark = tmpDevice.Name;
                            TmpFoolHeating.bigType = 8;
                            TmpFoolHeating.smallType = 0;
                            TmpFoolHeating.sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();
                            NewDeviceFlag = true;
                        }
                        TmpFoolHeating.sumChns++;
                        TmpFoolHeating.subnetID = SubNetID;
                        TmpFoolHeating.deviceID = DeviceID;
                        BasicRenvetoSimpleFloorHeating TmpFloorHeatings = new BasicRenvetoSimpleFloorHeating();
                        TmpFloorHeatings.id = LightChannelID;
                        TmpFloorHeatings.remark = tmpDevice.Name;
                        TmpFloorHeatings.curStatus = new byte[2];
                        TmpFloorHeatings.curStatus[0] = 0;
                        TmpFloorHeatings.curStatus[1] = 248;

                        if (TmpFoolHeating.sumChns < TmpFloorHeatings.id)
                            TmpFoolHeating.sumChns = System.Convert.ToByte(TmpFloorHeatings.id);
                        TmpFoolHeating.sumFloorHeatings.Add(TmpFloorHeatings);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpFoolHeating);
                        else
                            ListToReturn[index] = TmpFoolHeating;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.FoolHeatPanel) //BasicRenvetoSimpleFloorHeating
                    {
                        // The panel branch ignores the address. It takes the first floor heating
                        // device anywhere in the list, including one built by the FoolHeat branch,
                        // or makes one when none exists. For example, panels at 1/5 and 2/9 become
                        // two channels of one device.
                        RenvetoSimpleFloorHeating TmpFoolHeating = null;
                        bool bigflag = true;
                        for (int iIndex = 0; iIndex < ListToReturn.Count; iIndex++)
                        {
                            if (ListToReturn[iIndex] is RenvetoSimpleFloorHeating)
                            {
                                bigflag = false;
                                TmpFoolHeating = (RenvetoSimpleFloorHeating)ListToReturn[iIndex];
                                break;
                            }
                        }
                        // A new container is stamped 8,1 and named after the first panel. Its
                        // subnetID and deviceID are not assigned here, and each channel stores its
                        // own address.
                        if (bigflag)
                        {
                            TmpFoolHeating = new RenvetoSimpleFloorHeating();
                            TmpFoolHeating.remark = tmpDevice.Name;
                            TmpFoolHeating.bigType = 8;
                            TmpFoolHeating.smallType = 1;
                            TmpFoolHeating.sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();
                        }

                        // This always holds here, because the container was either found or just
                        // created.
                        if (TmpFoolHeating != null)
                        {
                            BasicRenvetoSimpleFloorHeating TmpFloorHeating = new BasicRenvetoSimpleFloorHeating();
                            TmpFloorHeating.id = LightChannelID;
                            TmpFloorHeating.subnetID = SubNetID;
                            TmpFloorHeating.deviceID = DeviceID;
                            TmpFloorHeating.curStatus = new byte[2];
                            TmpFloorHeating.curStatus[0] = 0;
                            TmpFloorHeating.curStatus[1] = 248;
                            TmpFloorHeating.remark = tmpDevice.Name;
                            TmpFoolHeating.sumFloorHeatings.Add(TmpFloorHeating);
                            // Here sumChns is the list length, not the increment-and-lift rule. A
                            // third panel gives 3, and ToByte throws once the count passes 255.
                            TmpFoolHeating.sumChns = System.Convert.ToByte(TmpFoolHeating.sumFloorHeatings.Count);
                        }
                        // Only a newly created container is appended. A found one was changed in
                        // place through its reference.
                        if (bigflag)
                        {
                            ListToReturn.Add(TmpFoolHeating);
                        }
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.MusicModel || tmpDevice.Type == Shared.DeviceType.MusicPanel
                       || tmpDevice.Type == Shared.DeviceType.A31MusicModel)
                    {
                        bool NewDeviceFlag = false;
                        // The smallType key is computed as 0 for MusicModel, 1 for A31MusicModel
                        // and 2 for MusicPanel, matching what a new device is stamped with below.
                        RenvetoSimpleMusicModel TmpMusic = (RenvetoSimpleMusicModel)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 9,
                            (byte)(tmpDevice.Type == Shared.DeviceType.MusicModel ? 0 : tmpDevice.Type == Shared.DeviceType.A31MusicModel ? 1 : 2));
                        int index = ListToReturn.IndexOf(TmpMusic);
                        if (TmpMusic == null)
                        {
                            TmpMusic = new RenvetoSimpleMusicModel();
                            TmpMusic.remark = tmpDevice.Name;
                            TmpMusic.bigType = 9;
                            if (tmpDevice.Type == Shared.DeviceType.MusicModel) TmpMusic.smallType = 0;
                            else if (tmpDevice.Type == Shared.DeviceType.A31MusicModel) TmpMusic.smallType = 1;
                            else if (tmpDevice.Type == Shared.DeviceType.MusicPanel) TmpMusic.smallType = 2;
                            TmpMusic.sumMusicModels = new List<BasicRenvetoSimpleMusicModel>();
                            NewDeviceFlag = true;
                        }
                        TmpMusic.sumChns++;
                        TmpMusic.subnetID = SubNetID;
                        TmpMusic.deviceID = DeviceID;
                        BasicRenvetoSimpleMusicModel TmpMusicModels = new BasicRenvetoSimpleMusicModel();
                        TmpMusicModels.id = LightChannelID;
                        TmpMusicModels.remark = tmpDevice.Name;
                        TmpMusicModels.curStatus = new byte[2];
                        // The first status byte stays 0 from the array's creation.
                        TmpMusicModels.curStatus[1] = 248;

                        if (TmpMusic.sumChns < TmpMusicModels.id)
                            TmpMusic.sumChns = System.Convert.ToByte(TmpMusicModels.id);
                        TmpMusic.sumMusicModels.Add(TmpMusicModels);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpMusic);
                        else
                            ListToReturn[index] = TmpMusic;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.UniversalDevice)
                    {
                        // One shared container holds every universal device in the room, whatever
                        // its address. It is found by type with a linear scan.
                        RenvetoSimpleUniversalDevice TmpUniversalDevice = null;
                        bool bigflag = true; int iIndex = 0;
                        for (; iIndex < ListToReturn.Count; iIndex++)
                        {
                            if (ListToReturn[iIndex] is RenvetoSimpleUniversalDevice)
                            {
                                bigflag = false;
                                TmpUniversalDevice = (RenvetoSimpleUniversalDevice)ListToReturn[iIndex];
                                break;
                            }
                        }
                        if (bigflag)
                        {
                            TmpUniversalDevice = new RenvetoSimpleUniversalDevice();
                            TmpUniversalDevice.sumUniversalDevice = new List<BasicRenvetoSimpleUniversal>();
                        }

                        if (TmpUniversalDevice != null)
                        {
                            BasicRenvetoSimpleUniversal TmpSwitch = new BasicRenvetoSimpleUniversal();
                            // Ids are positions in the container, starting at 1: the first
                            // universal device is 1, the next 2. LoopID does not affect them.
                            TmpSwitch.id = TmpUniversalDevice.sumUniversalDevice.Count + 1;
                            // The cast throws InvalidCastException if the record is not a
                            // Shared.UniversalDevice. The catch then returns the devices grouped
                            // so far.
                            TmpSwitch.myUniversalDevice = (Shared.UniversalDevice)tmpDevice;
                            TmpSwitch.curStatus = new byte[2];
                            // Unlike the other kinds, the first status byte carries the record's
                            // LoopID.
                            TmpSwitch.curStatus[0] = TmpSwitch.myUniversalDevice.LoopID;
                            TmpSwitch.curStatus[1] = 248;
                            TmpUniversalDevice.sumUniversalDevice.Add(TmpSwitch);
                            // The count is recomputed from the list. More than 255 devices make
                            // ToByte throw.
                            TmpUniversalDevice.sumChns = System.Convert.ToByte(TmpUniversalDevice.sumUniversalDevice.Count);
                        }
                        // The container is appended only once, when it was created by this record.
                        if (bigflag)
                        {
                            ListToReturn.Add(TmpUniversalDevice);
                        }
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.OnePortWirelessFR ||
                        tmpDevice.Type == Shared.DeviceType.OnePortBus) //Simple IP Moudule
                    {
                        bool NewDeviceFlag = false;
                        // New IP modules are stamped 1,0, the same pair as a new dimmer. The
                        // lookup, however, uses the record's own class bytes.
                        RenvetoSimpleIPModel TmpIPModel = (RenvetoSimpleIPModel)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, tmpDevice.BigClass, tmpDevice.MinClass);
                        int index = ListToReturn.IndexOf(TmpIPModel);
                        if (TmpIPModel == null)
                        {
                            TmpIPModel = new RenvetoSimpleIPModel();
                            TmpIPModel.bigType = 1;
                            TmpIPModel.smallType = 0;
                            NewDeviceFlag = true;
                            TmpIPModel.sumIPModels = new List<BasicRenvetoSimpleIPModel>();
                        }
                        TmpIPModel.sumChns++;
                        TmpIPModel.subnetID = SubNetID;
                        TmpIPModel.deviceID = DeviceID;
                        BasicRenvetoSimpleIPModel TmpBasicRenvetoIPModel = new BasicRenvetoSimpleIPModel();
                        TmpBasicRenvetoIPModel.id = LightChannelID;
                        TmpBasicRenvetoIPModel.remark = tmpDevice.Name;
                        TmpBasicRenvetoIPModel.curStatus = new byte[2];
                        TmpBasicRenvetoIPModel.curStatus[1] = 248;
                        if (TmpIPModel.sumChns < TmpBasicRenvetoIPModel.id)
                            TmpIPModel.sumChns = System.Convert.ToByte(TmpBasicRenvetoIPModel.id);
                        TmpIPModel.sumIPModels.Add(TmpBasicRenvetoIPModel);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpIPModel);
                        else
                            ListToReturn[index] = TmpIPModel;
                    }
                    else if (tmpDevice.Type == Shared.DeviceType.ButtonPanel ||
                        tmpDevice.Type == Shared.DeviceType.DryContact)
                    {
                        bool NewDeviceFlag = false;
                        // Buttons are keyed 4,0 for DryContact and 4,1 for ButtonPanel. The same
                        // expression decides the stamp below.
                        RenvetoSimpleButtons TmpButton = (RenvetoSimpleButtons)IfAlreadyExistDeviceInBuffer(ListToReturn, SubNetID, DeviceID, 4, (byte)(tmpDevice.Type == Shared.DeviceType.DryContact ? 0 : 1));
                        int index = ListToReturn.IndexOf(TmpButton);
                        if (TmpButton == null)
                        {
                            TmpButton = new RenvetoSimpleButtons();
                            TmpButton.remark = tmpDevice.Name;
                            TmpButton.bigType = 4;
                            if (tmpDevice.Type == Shared.DeviceType.DryContact) TmpButton.smallType = 0;
                            else if (tmpDevice.Type == Shared.DeviceType.ButtonPanel) TmpButton.smallType = 1;
                            NewDeviceFlag = true;
                            TmpButton.sumButtonDrys = new List<RENVETOButton>();
                        }
                        TmpButton.sumChns++;
                        TmpButton.subnetID = SubNetID;
                        TmpButton.deviceID = DeviceID;
                        RENVETOButton TmpRENVETOButton = new RENVETOButton();
                        TmpRENVETOButton.ID = LightChannelID;
                        TmpRENVETOButton.Remark = tmpDevice.Name;
                        TmpRENVETOButton.curStatus = new byte[2];
                        TmpRENVETOButton.curStatus[1] = 248;
                        // RENVETOButton.ID is assigned directly without Convert.ToByte, unlike
                        // the other kinds.
                        if (TmpButton.sumChns < TmpRENVETOButton.ID)
                            TmpButton.sumChns = TmpRENVETOButton.ID;
                        TmpButton.sumButtonDrys.Add(TmpRENVETOButton);
                        if (NewDeviceFlag)
                            ListToReturn.Add(TmpButton);
                        else
                            ListToReturn[index] = TmpButton;
                    }
                }
                // Normal exit after every record has been handled.
                return ListToReturn;
            }
            catch
            {
                // An exception leaves the list as it stood after the last completed record. A
                // device changed in place before the failure keeps those changes.
                return ListToReturn;
            }
        }

        /// <summary>
        /// Builds one unnamed ControlTemplates from '_'-separated strings. Part 1 is a
        /// Shared.DeviceType name, and parts 2, 3 and 4 are subnet, device and channel. Each
        /// non-null string becomes one ControlTargets with ids counting from 1 across the whole
        /// array.
        /// </summary>
        public static ControlTemplates ReadScenesLoadListssJson(string[] SceneListFromApp)
        {
            ControlTemplates ListToReturn = new ControlTemplates();
            ListToReturn.Name = CsConst.MyUnnamed;
            ListToReturn.GpCMD = new List<UVCMD.ControlTargets>();
            // The template is returned with its name set and an empty GpCMD when nothing was
            // passed.
            if (SceneListFromApp == null || SceneListFromApp.Length == 0)
                return ListToReturn;
            try
            {
                // One counter covers the whole array, so ids stay unique within the single
                // template. Null strings do not consume a number.
                byte iCount__ = 1;
                foreach (string tmpControlTemplates in SceneListFromApp.ToList())
                {
                    if (tmpControlTemplates == null)
                        continue;
                    // For example, "x_LightDimming_1_2_3" splits into five parts, giving subnet 1,
                    // device 2 and channel 3.
                    string[] tmpStrings = tmpControlTemplates.Split('_');
                    // Fewer than five parts throws IndexOutOfRangeException. A non-numeric part
                    // throws FormatException and a value above 255 throws OverflowException. Each
                    // of these returns the template with the targets added before.
                    byte SubNetID = System.Convert.ToByte(tmpStrings[2].ToString());
                    byte DeviceID = System.Convert.ToByte(tmpStrings[3].ToString());
                    byte LightChannelID = System.Convert.ToByte(tmpStrings[4].ToString());

                    UVCMD.ControlTargets TmpControlTargets = new UVCMD.ControlTargets();
                    TmpControlTargets.ID = iCount__;
                    TmpControlTargets.SubnetID = SubNetID;
                    TmpControlTargets.DeviceID = DeviceID;
                    TmpControlTargets.Param1 = LightChannelID;
                    // Part 1 is compared with the enum names, case-sensitive. Both light kinds
                    // give Type 89 with Param2 100.
                    if (tmpStrings[1].Equals(Shared.DeviceType.LightDimming.ToString()) || tmpStrings[1].Equals(Shared.DeviceType.LightSwitch.ToString()))
                    {
                        TmpControlTargets.Type = 89;
                        TmpControlTargets.Param2 = 100;
                    }
                    else if (tmpStrings[1].Equals(Shared.DeviceType.CurtainModel.ToString()) || tmpStrings[1].Equals(Shared.DeviceType.CurtainTrietex.ToString()) 
                        || tmpStrings[1].Equals(Shared.DeviceType.CurtainRoller.ToString()))
                    {
                        // All three curtain kinds give Type 92 with Param2 1.
                        TmpControlTargets.Type = 92;
                        TmpControlTargets.Param2 = 1;
                    }
                    // Strings naming any other device type still add a target, with Type and
                    // Param2 left unset by this method.
                    ListToReturn.GpCMD.Add(TmpControlTargets);
                    iCount__++;
                }
                return ListToReturn;

            }
            catch
            {
                // Returns the template with the targets added before the failing string. Its name
                // is already set.
                return ListToReturn;
            }
        }
    }
}
