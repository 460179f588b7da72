/*
 * Keeps each room's saved settings plus its live device list, and a static registry of the rooms
 * in memory. The registry file holds a JSON list of room file paths. InitAllRoom reads that list,
 * makes sure the favourites room exists, and loads each path through GetRoomByFilePath. That
 * method reads the room JSON and rebuilds DeviceList from the room's device files, choosing the
 * device class from the second underscore-separated segment of each path in one of the addDevice
 * overloads. Save writes the room with DeviceList swapped out, so only file paths are stored. Add
 * and Remove keep the registry file, the room files and Lists in step.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;


using ZalteRo; 
using Shared.SimpleControl;

namespace Shared
{
    /// <summary>
    /// 房间信息
    /// </summary>
    [Serializable]
    public class Room
    {
        //房间路径列表
        public static string FavoriteRoom = "FavoriteRoom";
        /// <summary>
        /// Path of the registry file, a JSON array of room file paths. Add, Remove, FilePathList
        /// and InitAllRoom all read and rewrite the whole array.
        /// </summary>
        static string roomListFilePath = "RoomList";
        /// <summary>
        /// Rooms currently in memory. InitAllRoom fills it; GetRoomByFilePath searches it by Name
        /// so a reload updates an existing instance instead of creating a second one.
        /// </summary>
        public static List<Room> Lists = new List<Room>();

        //设备延时开启关闭时间
        public Dictionary<string, byte> DelayTime = new Dictionary<string, byte>();

        public static Room CurrentRoom;    //这个是当前房间信息
        string name;

        /// <summary>
        /// Name is the identity GetRoomByFilePath uses to decide whether a room file belongs to a
        /// room already in Lists, so two rooms with the same name are treated as one.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string IconPath = "DefaultRoomIcon.png";                    //图标路径
        public string BackGroundImage = "Room/r1.png";              //背景图片(名字)

        string unSelectedBackgroundImage;
        string selectedBackgroundImage;

        string unSelectedListBackgroundImage;
        string selectedListBackgroundImage;

        public string UnSelectedBackgroundImage
        {
            get { return (unSelectedBackgroundImage); }
            set { unSelectedBackgroundImage = value; }
        }
        public string SelectedBackgroundImage
        {
            get { return (selectedBackgroundImage); }
            set { selectedBackgroundImage = value; }
        }

        public string UnSelectedListBackgroundImage
        {
            get { return (unSelectedListBackgroundImage); }
            set { unSelectedListBackgroundImage = value; }
        }
        public string SelectedListBackgroundImage
        {
            get { return (selectedListBackgroundImage); }
            set { selectedListBackgroundImage = value; }
        }
        /// <summary>
        /// Defaults to "ALL ROOMS" when the room JSON has no floor value.
        /// </summary>
        public string Floor = "ALL ROOMS";     //楼层

        /// <summary>
        /// The result of GetRoomByFilePath is thrown away. This only has an effect when a room with
        /// the same Name is already in Lists, because that instance is refreshed in place; a room
        /// not yet listed is built and then dropped.
        /// </summary>
        public static void UpdateMemorry(string roomFilePath)
        {
            //获取房间信息
            GetRoomByFilePath(roomFilePath);
        }
        /// <summary>
        /// 获取房间 注意这个接口是更新设备信息
        /// </summary>
        /// <param name="roomFilePath"></param>
        /// <returns></returns>
        public static Room GetRoomByFilePath(string roomFilePath)
        {
            // Reads the room JSON from the file. If a room with that Name is loaded, it reuses
            // that object and keeps its device objects where possible; otherwise it returns a
            // freshly built room. Any exception, including ones thrown from addDevice, makes the
            // method return null.
            try {
                Room nowRoom = JsonConvert.DeserializeObject<Room>(System.Text.Encoding.UTF8.GetString(FileUtils.ReadFile(roomFilePath)));
                // Json.NET returns null for empty or "null" content, so a blank room file lands
                // here rather than in the catch.
                if (null == nowRoom) {
                    Console.WriteLine("房间文件路径不对，文件路径为：" + roomFilePath);
                    return null;
                }
                // Find returns the first room whose Name matches, so with duplicate names only
                // that one is refreshed.
                Room room = Lists.Find(obj => obj.Name == nowRoom.Name);
                if (room != null) {
                    // Keeps a copy of the current device objects before clearing, so their runtime
                    // state can be carried across the reload.
                    List<Common> oldDeviceList = new List<Common>();
                    oldDeviceList.AddRange(room.DeviceList);
                    room.DeviceList.Clear();
                    // Walks the in-memory room's own DeviceFilePathList, not the list just read
                    // from disk, so device paths edited only in the file are not picked up on this
                    // path.
                    foreach (string deviceFilePath in room.DeviceFilePathList) {
                        string filePath = deviceFilePath;
                        byte[] txtBytes = FileUtils.ReadFile(filePath);
                        string output = CommonPage.MyEncodingUTF8.GetString(txtBytes);
                        Common tempCommon = JsonConvert.DeserializeObject<Common>(output);
                        if (tempCommon != null) {
                            // A device counts as the same when both Type and CommonLoopID match.
                            // The old object is kept and the values in the file are ignored.
                            Common temp = oldDeviceList.Find(obj => { return obj.Type == tempCommon.Type && obj.CommonLoopID == tempCommon.CommonLoopID; });
                            if (temp != null) {
                                room.DeviceList.Add(temp);
                            } else {
                                // No matching old device, so the static addDevice reads the file
                                // again and builds the right subclass.
                                addDevice(room, filePath);
                            }
                        }
                    }
                    // Scene paths are always replaced with the list from the file, unlike device
                    // paths.
                    room.SceneFilePathList.Clear();
                    foreach (string ScenefilePath in nowRoom.SceneFilePathList) {
                        string filePath = ScenefilePath;
                        room.SceneFilePathList.Add(filePath);
                    }
                    return room;
                } else {
                    // A room not yet in memory has its device list rebuilt from scratch from the
                    // paths stored in its own file.
                    nowRoom.DeviceList.Clear();
                    foreach (string deviceFilePath in nowRoom.DeviceFilePathList) {
                        addDevice(nowRoom, deviceFilePath);
                    }
                    return nowRoom;
                }
            }
            catch {
                // Any read, parse or lookup failure makes the whole room load as null; InitAllRoom
                // skips such rooms.
                return null;                
            }
        }

        
        /// <summary>
        /// 增加设备
        /// </summary>
        /// <param name="room"></param>
        /// <param name="deviceFilePath"></param>
        public static void addDevice(Room room, string deviceFilePath)
        {
            string filePath = deviceFilePath;
            // The device type is taken from the second underscore-separated segment, so a path
            // without an underscore is ignored.
            if (filePath.Split('_').Length < 2) {
                return;
            }

            string readStr = CommonPage.MyEncodingUTF8.GetString(FileUtils.ReadFile(deviceFilePath));
            // The content is first parsed as the base Common type. A file that parses to null is
            // dropped before any type-specific parse.
            if (null == JsonConvert.DeserializeObject<Common>(readStr)) {
                return ;
            }
            // For a path such as "X_LightDimming_1_2_3", Split('_') gives five parts and type is
            // "LightDimming". This is compared with DeviceType enum names as strings.
            string type = deviceFilePath.Split('_')[1];

            // Both the dimming type and the mixed-dimming type are read as LightDimming here, so
            // they get the brightness reset and delay lookup below.
            if (type == DeviceType.LightDimming.ToString() || type == DeviceType.LightMixDimming.ToString()) {
                LightDimming output = JsonConvert.DeserializeObject<LightDimming>(readStr);
                // Loaded dimmers always start at zero brightness, whatever brightness was saved in
                // the file.
                output.CurrentBrightness = 0;

                #region 延时
                // Delay entries for dimmers are keyed by the device's CommonLoopID with "Open" or
                // "Close" appended.
                string loopID = output.CommonLoopID;
                
                // Only the "Open" key is checked; the "Close" key is then read directly, so the
                // two entries must be stored together in DelayTime. Devices with no entry get zero
                // delays.
                if (room.DelayTime.ContainsKey(loopID + "Open")) {
                    output.CustomDelayTimeOpen = room.DelayTime[loopID + "Open"];
                    output.CustomDelayTimeClose = room.DelayTime[loopID + "Close"];
                } else {
                    output.CustomDelayTimeOpen = 0;
                    output.CustomDelayTimeClose = 0;
                }
                #endregion

                room.DeviceList.Add(output);
            } else if (type == DeviceType.LightMixDimming.ToString()) {
                LightMixDimming output = JsonConvert.DeserializeObject<LightMixDimming>(readStr);
                output.CurrentBrightness = 0;

                #region 延时
                string loopID = output.CommonLoopID;
                if (room.DelayTime.ContainsKey(loopID + "Open")) {
                    output.CustomDelayTimeOpen = room.DelayTime[loopID + "Open"];
                    output.CustomDelayTimeClose = room.DelayTime[loopID + "Close"];
                } else {
                    output.CustomDelayTimeOpen = 0;
                    output.CustomDelayTimeClose = 0;
                }
                #endregion

                room.DeviceList.Add(output);
            } else if (type == DeviceType.LightRGB.ToString()) {
                LightLogic output = JsonConvert.DeserializeObject<LightLogic>(readStr);
                output.CurrentBrightness = 0;

                #region 延时
                // RGB devices build the key from their own address parts. SubnetID 1, DeviceID 2
                // and LoopID 3 give "1_2_3", so the looked-up keys are "1_2_3Open" and
                // "1_2_3Close".
                string loopID = output.SubnetID.ToString() + "_" + output.DeviceID.ToString() + "_" + output.LoopID.ToString();
                
                if (room.DelayTime.ContainsKey(loopID + "Open")) {
                    output.CustomDelayTimeOpen = room.DelayTime[loopID + "Open"];
                    output.CustomDelayTimeClose = room.DelayTime[loopID + "Close"];
                } else {
                    output.CustomDelayTimeOpen = 0;
                    output.CustomDelayTimeClose = 0;
                }
                #endregion

                room.DeviceList.Add(output);
            } else if ((type == DeviceType.LightSwitch.ToString() || type == DeviceType.LightMixSwitch.ToString() || type == DeviceType.LightEnergySwitch.ToString())) {
                LightSwitch output = JsonConvert.DeserializeObject<LightSwitch>(readStr);
                room.DeviceList.Add(output);
            } else if (type == DeviceType.CurtainModel.ToString()) {
                // These remaining types are deserialized straight into their classes with the
                // saved state as is.
                room.DeviceList.Add(JsonConvert.DeserializeObject<CurtainModel>(readStr));
            } else if (type == DeviceType.CurtainTrietex.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<CurtainTrietex>(readStr));
            } else if (type == DeviceType.CurtainRoller.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<CurtainRoller>(readStr));
            } else if (type == DeviceType.MusicModel.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<MusicModel>(readStr));
            } else if (type == DeviceType.HVAC.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<HVAC>(readStr));
            } else if (type == DeviceType.ACPanel.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<ACPanel>(readStr));
            } else if (type == DeviceType.ACInfrared.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<ACInfrared>(readStr));
            } else if (type == DeviceType.FoolHeat.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<FoolHeat>(readStr));
            } else if (type == DeviceType.FoolHeatPanel.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<FoolHeatPanel>(readStr));
            } else if (type == DeviceType.DryContact.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<DryContact>(readStr));
            } else if (type == DeviceType.Scene.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<Scene>(readStr));
            } else if (type == DeviceType.InfraredMode.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<InfraredMode>(readStr));
            } else if (type == DeviceType.FanModule.ToString()) {
                room.DeviceList.Add(JsonConvert.DeserializeObject<FanModule>(readStr));
            } else if (type == DeviceType.UniversalDevice.ToString()) {
                // A type segment that matches none of these names adds nothing, and no error is
                // raised.
                room.DeviceList.Add(JsonConvert.DeserializeObject<UniversalDevice>(readStr));
            }
        }

        /// <summary>
        /// 增加设备
        /// </summary>
        public void addDevice()
        {
            // Builds placeholder devices from the path segments alone, with no file read: type,
            // subnet, device and loop numbers come from the underscore-separated parts, and names
            // come from defaults.
            try {
                for (int i = 0; i < DeviceFilePathList.Count; i++) {
                    string deviceFilePath = DeviceFilePathList[i];
                    // A path with too few segments returns from the method, so the paths after it
                    // in the list are not processed either.
                    if (deviceFilePath.Split('_').Length < 4) {
                        return;
                    }
                    string type = deviceFilePath.Split('_')[1];
                    // Convert.ToByte throws for non-numeric text or values above 255. The empty
                    // catch below then ends the loop, keeping only the devices added so far.
                    var subnetid = Convert.ToByte(deviceFilePath.Split('_')[2]);
                    var deviceid = Convert.ToByte(deviceFilePath.Split('_')[3]);
                    var loopid = Convert.ToByte(deviceFilePath.Split('_')[4]);
                    if (type == DeviceType.LightDimming.ToString()
                        ||
                        type == DeviceType.LightMixDimming.ToString()) {
                        // Default names are read from the "public" section of the INI default file
                        // with the given keys, falling back to an empty string.
                        LightDimming lightDimming = new LightDimming { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "99598", ""), LoopID = loopid };
                        DeviceList.Add(lightDimming);
                    } else if (type == DeviceType.LightRGB.ToString()) {
                        LightLogic lightLogic = new LightLogic { SubnetID = subnetid, DeviceID = deviceid, Name = "RGB", LoopID = loopid };
                        DeviceList.Add(lightLogic);
                    } else if (type == DeviceType.LightSwitch.ToString() || type == DeviceType.LightMixSwitch.ToString() || type == DeviceType.LightEnergySwitch.ToString()) {
                        LightSwitch lightSwitch = new LightSwitch { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "99597", ""), LoopID = loopid };
                        DeviceList.Add(lightSwitch);
                    } else if (type == DeviceType.CurtainModel.ToString()) {
                        CurtainModel curtainModel = new CurtainModel { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01592", ""), LoopID = loopid };
                        DeviceList.Add(curtainModel);
                    } else if (type == DeviceType.CurtainTrietex.ToString()) {
                        CurtainTrietex curtainTrietex = new CurtainTrietex { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01590", ""), LoopID = loopid };
                        DeviceList.Add(curtainTrietex);
                    } else if (type == DeviceType.CurtainRoller.ToString()) {
                        CurtainRoller curtainRoller = new CurtainRoller { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01591", ""), LoopID = loopid };
                        DeviceList.Add(curtainRoller);
                    } else if (type == DeviceType.MusicModel.ToString()) {
                        MusicModel musicModel = new MusicModel { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01427", ""), LoopID = loopid };
                        DeviceList.Add(musicModel);
                    } else if (type == DeviceType.HVAC.ToString() || type == ("ACHVAC")) {
                        HVAC hvac = new HVAC { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01600", ""), LoopID = loopid };
                        DeviceList.Add(hvac);
                    } else if (type == DeviceType.ACPanel.ToString()) {
                        ACPanel acPanel = new ACPanel { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01603", ""), LoopID = loopid };
                        DeviceList.Add(acPanel);
                    } else if (type == DeviceType.ACInfrared.ToString()) {
                        ACInfrared acinfrared = new ACInfrared { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01602", ""), LoopID = loopid };
                        DeviceList.Add(acinfrared);
                    } else if (type == DeviceType.FoolHeat.ToString()) {
                        FoolHeat foolheat = new FoolHeat { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01428", "") + CsConst.mstrINIDefault.IniReadValue("public", "99416", ""), LoopID = loopid };
                        DeviceList.Add(foolheat);
                    } else if (type == DeviceType.FoolHeatPanel.ToString()) {
                        FoolHeatPanel foolHeatPanel = new FoolHeatPanel { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01428", "") + CsConst.mstrINIDefault.IniReadValue("public", "99416", ""), LoopID = loopid };
                        DeviceList.Add(foolHeatPanel);
                    } else if (type == DeviceType.DryContact.ToString()) {
                        // Dry contacts, scenes, fans and universal devices get empty names here.
                        DryContact drycontact = new DryContact { SubnetID = subnetid, DeviceID = deviceid, Name = "", LoopID = loopid };
                        DeviceList.Add(drycontact);
                    } else if (type == DeviceType.Scene.ToString()) {
                        Scene scene = new Scene { SubnetID = subnetid, DeviceID = deviceid, Name = "", LoopID = loopid };
                        DeviceList.Add(scene);
                    } else if (type == DeviceType.InfraredMode.ToString()) {
                        InfraredMode infraredmode = new InfraredMode { SubnetID = subnetid, DeviceID = deviceid, Name = CsConst.mstrINIDefault.IniReadValue("public", "01610", ""), LoopID = loopid };
                        DeviceList.Add(infraredmode);
                    } else if (type == DeviceType.FanModule.ToString()) {
                        FanModule fanModule = new FanModule { SubnetID = subnetid, DeviceID = deviceid, Name = "", LoopID = loopid };
                        DeviceList.Add(fanModule);
                    } else if (type == DeviceType.UniversalDevice.ToString()) {
                        UniversalDevice universalDevice = new UniversalDevice { SubnetID = subnetid, DeviceID = deviceid, Name = "", LoopID = loopid };
                        DeviceList.Add(universalDevice);
                    }
                }
            } catch {
            }
        }

        /// <summary>
        /// 增加设备
        /// </summary>
        /// <param name="deviceFilePath"></param>
        public void addDevice(string deviceFilePath, string IP)
        {
            // Same type dispatch as the static addDevice, but the device JSON is fetched over HTTP
            // from the host at IP, and the device is added to this room's own DeviceList using
            // this room's DelayTime.
            try {
                string filePath = deviceFilePath;
                if (filePath.Split('_').Length < 2) {
                    return;
                }

                // The device path is placed straight after "Get" in the query string, so the
                // remote side locates the device by that same path.
                string Url = string.Format("http://{0}:6001/?Command=Get{1}", IP, deviceFilePath);
                string result = HTTPTransfer.PostMoths(Url, null);

                // Rewrites "_ACHVAC_" to "_HVAC_" in the response text before parsing, so that
                // older type text in the JSON becomes the HVAC form.
                if (result.Contains("_ACHVAC_")) {
                    result = result.Replace("_ACHVAC_", "_HVAC_");
                }
                // This overload parses with JavaScriptSerializer instead of Json.NET, so member
                // names and types must suit that serializer.
                System.Web.Script.Serialization.JavaScriptSerializer jsonSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                if (null == jsonSerializer.Deserialize<Common>(result)) {
                    return;
                }
                // The type still comes from the requested path, not from the response, which is
                // why "ACHVAC" is also matched in the HVAC branch.
                string type = deviceFilePath.Split('_')[1];

                if (type == DeviceType.LightDimming.ToString() || type == DeviceType.LightMixDimming.ToString()) {
                    LightDimming output = jsonSerializer.Deserialize<LightDimming>(result);
                    output.CurrentBrightness = 0;

                    #region 延时
                    string loopID = output.CommonLoopID;

                    // Same delay-key rule as the static overload, with this instance's DelayTime:
                    // "Open" is checked and "Close" is read with it.
                    if (DelayTime.ContainsKey(loopID + "Open")) {
                        output.CustomDelayTimeOpen = DelayTime[loopID + "Open"];
                        output.CustomDelayTimeClose = DelayTime[loopID + "Close"];
                    } else {
                        output.CustomDelayTimeOpen = 0;
                        output.CustomDelayTimeClose = 0;
                    }
                    #endregion

                    DeviceList.Add(output);
                } else if (type == DeviceType.LightMixDimming.ToString()) {
                    LightMixDimming output = jsonSerializer.Deserialize<LightMixDimming>(result);
                    output.CurrentBrightness = 0;

                    #region 延时
                    string loopID = output.CommonLoopID;
                    if (DelayTime.ContainsKey(loopID + "Open")) {
                        output.CustomDelayTimeOpen = DelayTime[loopID + "Open"];
                        output.CustomDelayTimeClose = DelayTime[loopID + "Close"];
                    } else {
                        output.CustomDelayTimeOpen = 0;
                        output.CustomDelayTimeClose = 0;
                    }
                    #endregion

                    DeviceList.Add(output);
                } else if (type == DeviceType.LightRGB.ToString()) {
                    LightLogic output = jsonSerializer.Deserialize<LightLogic>(result);
                    output.CurrentBrightness = 0;

                    #region 延时
                    string loopID = output.SubnetID.ToString() + "_" + output.DeviceID.ToString() + "_" + output.LoopID.ToString();
                    
                    if (DelayTime.ContainsKey(loopID + "Open")) {
                        output.CustomDelayTimeOpen = DelayTime[loopID + "Open"];
                        output.CustomDelayTimeClose = DelayTime[loopID + "Close"];
                    } else {
                        output.CustomDelayTimeOpen = 0;
                        output.CustomDelayTimeClose = 0;
                    }
                    #endregion

                    DeviceList.Add(output);
                } else if ((type == DeviceType.LightSwitch.ToString() || type == DeviceType.LightMixSwitch.ToString() || type == DeviceType.LightEnergySwitch.ToString())) {
                    LightSwitch output = jsonSerializer.Deserialize<LightSwitch>(result);
                    DeviceList.Add(output);
                } else if (type == DeviceType.CurtainModel.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<CurtainModel>(result));
                } else if (type == DeviceType.CurtainTrietex.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<CurtainTrietex>(result));
                } else if (type == DeviceType.CurtainRoller.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<CurtainRoller>(result));
                } else if (type == DeviceType.MusicModel.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<MusicModel>(result));
                } else if (type == DeviceType.HVAC.ToString() || type == ("ACHVAC")) {
                    DeviceList.Add(jsonSerializer.Deserialize<HVAC>(result));
                } else if (type == DeviceType.ACPanel.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<ACPanel>(result));
                } else if (type == DeviceType.ACInfrared.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<ACInfrared>(result));
                } else if (type == DeviceType.FoolHeat.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<FoolHeat>(result));
                } else if (type == DeviceType.FoolHeatPanel.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<FoolHeatPanel>(result));
                } else if (type == DeviceType.DryContact.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<DryContact>(result));
                } else if (type == DeviceType.Scene.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<Scene>(result));
                } else if (type == DeviceType.InfraredMode.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<InfraredMode>(result));
                } else if (type == DeviceType.FanModule.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<FanModule>(result));
                } else if (type == DeviceType.UniversalDevice.ToString()) {
                    DeviceList.Add(jsonSerializer.Deserialize<UniversalDevice>(result));
                }
            } catch (Exception e) {
                // Network or parse failures are written to debug output only, and the device is
                // not added.
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 移除房间
        /// </summary>
        /// <param name="roomFilePath"></param>
        public static void Remove(string roomFilePath)
        {
            // The room is loaded first. For a room already in Lists this returns that same
            // instance, which the Remove call at the end needs because List.Remove matches by
            // reference.
            Room room = GetRoomByFilePath(roomFilePath);
            if (null == room) {
                return;
            }
            // Reads the registry, drops this path and writes the whole list back before deleting
            // any files.
            List<string> oldFilePathList = JsonConvert.DeserializeObject<List<string>>(System.Text.Encoding.UTF8.GetString(FileUtils.ReadFile(roomListFilePath)));
            oldFilePathList.Remove(roomFilePath);
            FileUtils.WriteFileByBytes(roomListFilePath, System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(oldFilePathList)));
            // Deletes the room file and every scene file it lists. Device files named in
            // DeviceFilePathList are left in place.
            FileUtils.DeleteFile(roomFilePath);
            foreach (string filePath in room.SceneFilePathList) {
                FileUtils.DeleteFile(filePath);
            }
            // If the room was not already in Lists, the object loaded above is new and this
            // removes nothing.
            Lists.Remove(room);
        }

        /// <summary>
        /// 增加房间
        /// </summary>
        /// <param name="roomFilePath"></param>
        public void Add(string roomFilePath)
        {
            //要判断房间重名
            if (string.IsNullOrEmpty(roomFilePath) || FileUtils.Exists(roomFilePath)) {
                // An empty path, or a path whose file already exists, makes Add do nothing. The
                // existing-file test is what stops a path being registered twice.
                return;
            }

            // The path is appended to the registry before the room file is written, so a failure
            // in Save leaves a registry entry with no file.
            List<string> oldFilePathList = JsonConvert.DeserializeObject<List<string>>(System.Text.Encoding.UTF8.GetString(FileUtils.ReadFile(roomListFilePath)));
            oldFilePathList.Add(roomFilePath);
            FileUtils.WriteFileByBytes(roomListFilePath, System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(oldFilePathList)));
            Save(roomFilePath);
        }

        /// <summary>
        /// Runtime device objects rebuilt from DeviceFilePathList on each load. Save keeps them out
        /// of the room file.
        /// </summary>
        [NonSerialized]
        public List<Common> DeviceList = new List<Common>();
        /// <summary>
        /// Persisted paths of the device files. Their second underscore segment selects the device
        /// class in addDevice.
        /// </summary>
        public List<string> DeviceFilePathList = new List<string>();
        public List<string> SceneFilePathList = new List<string>();                  //场景信息
        /// <summary>
        /// Paths of saved light scenes; the comment's limit of 30 is not checked in this class.
        /// </summary>
        public List<string> LightScenePathList = new List<string>();                  //灯光场景信息 最多只有30个

        public void Save(string roomFilePath)
        {
            if (string.IsNullOrEmpty(roomFilePath)) {
                return;
            }
            // Swaps in an empty list so the device objects are not written into the room JSON,
            // then puts the original list back. If the write throws, the instance keeps the empty
            // list.
            List<Common> deviceList = DeviceList;
            DeviceList = new List<Common>();
            FileUtils.WriteFileByBytes(roomFilePath, System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
            DeviceList = deviceList;
        }

        public static List<string> FilePathList
        {
            get
            {
                // Rereads and parses the registry file on every access; nothing is cached.
                return JsonConvert.DeserializeObject<List<string>>(System.Text.Encoding.UTF8.GetString(FileUtils.ReadFile(roomListFilePath)));
            }
        }

        public static void InitAllRoom()
        {
            // Clearing Lists first means GetRoomByFilePath finds no earlier instance, so each room
            // is built fresh. Device objects held from before are not reused.
            Lists.Clear();
            // A missing or blank registry parses to null, and is replaced by an empty JSON array
            // so the reads below get a list.
            if (null == JsonConvert.DeserializeObject<List<string>>(System.Text.Encoding.UTF8.GetString(FileUtils.ReadFile(roomListFilePath)))) {
                FileUtils.WriteFileByBytes(roomListFilePath, System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new List<string>())));
            }
            List<string> oldFilePathList = JsonConvert.DeserializeObject<List<string>>(System.Text.Encoding.UTF8.GetString(FileUtils.ReadFile(roomListFilePath)));
            // Makes sure the favourites entry exists. It is registered and saved as a room file
            // with an empty Name the first time.
            if (!oldFilePathList.Contains(Room.FavoriteRoom)) {
                oldFilePathList.Add(Room.FavoriteRoom);
                Room Room1 = new Room { Name = "" };
                Room1.Save(Room.FavoriteRoom);
                FileUtils.WriteFileByBytes(roomListFilePath, System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(oldFilePathList)));
            }
            // Rooms that fail to load are skipped but stay in the registry. Two files with the
            // same Name both yield the first instance, which then appears twice in Lists.
            foreach (string filePath in oldFilePathList) {

                Room room = GetRoomByFilePath(filePath);
                if (null == room) {
                    continue;
                }
                Lists.Add(room);
            }
        }
        public void SaveLightScene(string roomFilePath,string SceneRemark,Scene scene)
        {
            // Each scene is stored in its own file, named by appending "_" and the remark to the
            // room path, for example "Room1" and "Evening" give "Room1_Evening".
            FileUtils.WriteFileByBytes(roomFilePath + "_" + SceneRemark, System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(scene)));
            // The room is then rewritten directly, without the DeviceList swap that Save performs.
            FileUtils.WriteFileByBytes(roomFilePath, System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
        }
    }
}
