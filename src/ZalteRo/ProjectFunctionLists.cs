/*
 * Keeps the open project in the shared static CsConst.myActiveProject and saves and loads it as a
 * binary .dat file named after CsConst.strProjectName. The project is a list of buildings, each
 * with rooms, and each room has devices and twelve named light scenes. Loading passes every type
 * in the stream through a SerializationBinder that limits what can be rebuilt. Other methods fill
 * TreeViews and a DataGridView from the structure, add buildings, rooms and per-channel device
 * entries by list position, and copy each entry's scene levels and area id into the Dimmer or
 * Relay object it belongs to. That lookup goes from the entry's iDeviceTextID to
 * CsConst.myOnlines, then by intDIndex to CsConst.myDimmers or CsConst.myRelays. Most methods
 * catch every exception and return quietly, so a bad index or a null list just ends the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;

namespace ZalteRo
{
    /// <summary>
    /// Has no instance state; every method is static and works on the CsConst collections.
    /// </summary>
    class ProjectFunctionLists
    {
        /// <summary>
        /// Writes the whole list of buildings in one BinaryFormatter call and does nothing while
        /// the project is null. Errors are shown in a message box instead of being thrown, so
        /// callers cannot tell whether the save worked.
        /// </summary>
        public static void SaveWholeStructToXmlFiles()
        {
            FileStream fs=null  ;
            try
            {
                if (CsConst.myActiveProject != null)
                {               
                    // Saves to ProjectData\<project name>.dat beside the executable. The project is
                    // written to a .new file beside it first; only a whole save replaces the old
                    // file, so a failed save leaves the last saved project as it was.
                    string path = System.Windows.Forms.Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName+ ".dat";
                    // FileMode.Create truncates any .new file left behind by an earlier failed
                    // save.
                    fs = new FileStream(path + ".new", FileMode.Create);//创建文件和文件流fs

                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter b = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    b.Serialize(fs, CsConst.myActiveProject);
                    // The stream must be closed before File.Move can rename the file. Setting it
                    // to null stops the close after the catch from running again.
                    fs.Close();
                    fs = null;
                    // File.Move throws when the target already exists, so the old file is deleted
                    // first. Between the delete and the move, only the .new file holds the
                    // project.
                    if (File.Exists(path))
                    {          //如果存在该文件 则删除该文件
                        File.Delete(path);
                    }
                    File.Move(path + ".new", path);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Closing after the catch releases the .new file when serialization fails.
            if(fs != null)fs.Close();
        }

        /// <summary>
        /// Starts by replacing the project with an empty list, so a missing file gives an empty
        /// project, not a null one. If the file holds something other than
        /// List&lt;ProjectInformation&gt;, the as cast gives null, the loop below throws, and the
        /// silent catch leaves CsConst.myActiveProject null.
        /// </summary>
        public static void LoadControlsTextIdListFromXML()
        {
            try
            {
                CsConst.myActiveProject = new List<ProjectInformation>();
                string path = System.Windows.Forms.Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + ".dat";
                if (File.Exists(path))
                {

                    FileStream fs = new FileStream(path, FileMode.Open);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter b = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder must be set before Deserialize so that every type named in the
                    // stream passes through BindToType.
                    b.Binder = new ProjectDataBinder();
                    CsConst.myActiveProject = b.Deserialize(fs) as List<ProjectInformation>;
                    fs.Close();
                }
                // Null buildings in the loaded list are replaced with empty ones that have empty
                // room and scene lists, so later loops can walk them. For example, a stored list
                // [b0, null] becomes [b0, new building].
                for (int i = 0; i < CsConst.myActiveProject.Count; i++)
                {
                    if (CsConst.myActiveProject[i] == null)
                    {
                        CsConst.myActiveProject[i] = new ProjectInformation();
                        CsConst.myActiveProject[i].RoomsList = new List<RoomInformation>();
                        CsConst.myActiveProject[i].ScenesList = new List<ControlTemplates>();
                    }
                }
            }
            catch
            { }
        }

        //只允许反序列化项目数据中使用的类型
        internal sealed class ProjectDataBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the assembly-qualified name with throwOnError false. An unknown or
            /// disallowed type then throws SerializationException, which stops the whole
            /// Deserialize call.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type tmpType = Type.GetType(typeName + ", " + assemblyName, false);
                if (tmpType == null || !IsAllowedType(tmpType))
                {
                    throw new SerializationException("Type not allowed in project data: " + typeName);
                }
                return tmpType;
            }

            /// <summary>
            /// Checks arrays by their element type, and generic types by each type argument and
            /// then by their open definition. For example, List&lt;RoomInformation&gt; passes
            /// because RoomInformation is in this assembly and List&lt;&gt; is a core-library type
            /// in System.Collections.Generic. Dictionary&lt;string, Delegate&gt; fails because
            /// Delegate is a non-value type in System.
            /// </summary>
            private static bool IsAllowedType(Type tmpType)
            {
                if (tmpType.IsArray) return IsAllowedType(tmpType.GetElementType());
                if (tmpType.IsGenericType)
                {
                    foreach (Type tmpArg in tmpType.GetGenericArguments())
                    {
                        if (!IsAllowedType(tmpArg)) return false;
                    }
                    tmpType = tmpType.GetGenericTypeDefinition();
                }
                // Any type from this program's own assembly is accepted, including the project
                // classes.
                if (tmpType.Assembly == typeof(ProjectFunctionLists).Assembly) return true;
                // Apart from the program's own types, only types from the core library that
                // defines object are considered.
                if (tmpType.Assembly != typeof(object).Assembly) return false;
                if (tmpType == typeof(string) || tmpType.IsPrimitive || tmpType.IsEnum) return true;
                // Value types in the System namespace, such as DateTime, Decimal or Guid, are
                // accepted.
                if (tmpType.IsValueType && tmpType.Namespace == "System") return true;
                // Both collection namespaces pass, so non-generic types such as ArrayList or
                // Hashtable are accepted too.
                return tmpType.Namespace == "System.Collections.Generic" || tmpType.Namespace == "System.Collections";
            }
        }


        //bAddDeviceOrScene ---- 0  添加设备     1 添加场景
        public static void ShowWholeProjectInformationToTreeview(TreeView oTv, byte bAddDeviceOrScene)
        {
            // Adds one node per building and one child per room. It appends to the nodes oTv
            // already has and does not clear them first. A bAddDeviceOrScene value other than 0 or
            // 1 leaves the room nodes empty. A building with a null RoomsList throws, and the
            // catch stops filling the rest of the tree.
            try
            {
                if (CsConst.myActiveProject == null) return;
                if (CsConst.myActiveProject.Count == 0) return;

                foreach (ProjectInformation tmpBuilding in CsConst.myActiveProject)
                {
                    TreeNode node1 = oTv.Nodes.Add(tmpBuilding.sProjectName);
                    foreach(RoomInformation tmpRoom in tmpBuilding.RoomsList)
                    {
                        TreeNode node2 = node1.Nodes.Add(tmpRoom.sRoomName);
                        if (bAddDeviceOrScene == 0)
                        {
                            ShowDevicesInformationUnderRoomToTreeview(tmpRoom, node2);
                        }
                        else if (bAddDeviceOrScene == 1)
                        {
                            ShowScenesInformationUnderRoomToTreeview(tmpRoom, node2);
                        }
                    }
                }
            }
            catch
            { }
        }


        public static void ShowDevicesInformationUnderRoomToTreeview(RoomInformation tmpRoom, TreeNode oNode)
        {
            try
            {
                // A null or empty device list adds no child nodes.
                if (tmpRoom.DevicesList == null) return;
                if (tmpRoom.DevicesList.Count == 0) return;

                foreach (RenvetoDevice tmpDevice in tmpRoom.DevicesList)
                {
                    oNode.Nodes.Add(tmpDevice.remark);
                }
            }
            catch
            { }
        }


        public static void ShowScenesInformationUnderRoomToTreeview(RoomInformation tmpRoom, TreeNode oNode)
        {
            try
            {
                // A missing name array gets twelve slots, one per scene used elsewhere in this
                // class.
                if (tmpRoom.lightSceneName == null) tmpRoom.lightSceneName = new string[12];
                int i = 0;
                // Names are written by index while foreach runs over the same array. Arrays allow
                // this without an enumeration error. Each empty slot gets its default name stored
                // back into the room, so that name is kept and saved on the next save. For
                // example, an empty slot at index 2 gets the default text followed by 3.
                foreach(string tmpSceneName in tmpRoom.lightSceneName)
                {
                    if (tmpRoom.lightSceneName[i] == "" || tmpRoom.lightSceneName[i] == null)
                    {
                        tmpRoom.lightSceneName[i] = "未命名场景" + (i + 1).ToString();    //未设置时默认值为“未命名场景i”
                    }
                    oNode.Nodes.Add(tmpRoom.lightSceneName[i]);
                    i++;
                }
            }
            catch
            { }
        }

        public static void ShowScenesLevelInformationUnderRoomToTreeview(RoomInformation tmpRoom, int iSceneId, DataGridView oDg)
        {
            try
            {
                // Adds one row per device whose bigType is 1, in this column order: scene name,
                // channel ID, remark, level for this scene, the device's position in DevicesList,
                // and the scene id.
                if (tmpRoom.lightSceneName == null) return;

                    int i = 0;
                    foreach (RenvetoDevice tmpDevice in tmpRoom.DevicesList)
                    {
                        if (tmpDevice.bigType == 1)
                        {
                            object[] tmpRow = new object[] { tmpRoom.lightSceneName[iSceneId], tmpDevice.ID, tmpDevice.remark, tmpDevice.lightSceneLevel[iSceneId], i, iSceneId };
                            oDg.Rows.Add(tmpRow);
                        }
                        // The counter goes up for every device, including skipped ones, so the
                        // fifth column stays a valid DevicesList index for
                        // updateLightSceneLevelAndAreaIdToDevices. For example, with devices
                        // [bigType 2, bigType 1], the only row carries index 1.
                        i++;
                    }

            }
            catch
            { }
        }

        //相关属性，详情见类InformationStructs中的 RenvetoDevice 类
        public static void ShowDevicesInformationInRoomToTreeview(TreeView oTv, int iBuildingId, int iRoomId)
        {
            try
            {
                // Builds the full building, room and device tree with no filtering. A room whose
                // DevicesList is null throws, and the catch stops filling the tree at that point.
                if (CsConst.myActiveProject == null) return;
                if (CsConst.myActiveProject.Count == 0) return;
                foreach (ProjectInformation tmpBuilding in CsConst.myActiveProject)
                {
                    TreeNode node1 = oTv.Nodes.Add(tmpBuilding.sProjectName);
                    foreach (RoomInformation tmpRoom in tmpBuilding.RoomsList)
                    {
                        TreeNode node2 = node1.Nodes.Add(tmpRoom.sRoomName);
                        foreach (RenvetoDevice tmpDevice in tmpRoom.DevicesList)
                        {
                            node2.Nodes.Add(tmpDevice.remark);
                        }
                    }
                }
            }
            catch
            { }
        }


        /// <summary>
        /// The new building is appended last, so its index, Count minus one, is the BuildingId the
        /// other methods expect.
        /// </summary>
        public static void AddNewBuildingToProjectInformation(string sBuildingName)
        {
            try
            {
                ProjectInformation tmpBuilding = new ProjectInformation();
                // When the project is null or empty, a new list replaces it before the building is
                // added.
                if (CsConst.myActiveProject == null || CsConst.myActiveProject.Count == 0)
                {
                    CsConst.myActiveProject = new List<ProjectInformation>();
                    tmpBuilding = new ProjectInformation();
                }
                tmpBuilding.sProjectName = sBuildingName;
                if (tmpBuilding.RoomsList == null) tmpBuilding.RoomsList = new List<RoomInformation>();
                if (tmpBuilding.ScenesList == null) tmpBuilding.ScenesList = new List<ControlTemplates>();

                CsConst.myActiveProject.Add(tmpBuilding);
            }
            catch
            { }
        }

        /// <summary>
        /// BuildingId is a position in CsConst.myActiveProject. An out-of-range value throws inside
        /// the try and nothing is added. The new room's position in RoomsList becomes the RoomId
        /// used by later calls.
        /// </summary>
        public static void AddNewRoomToProjectInformation(int BuildingId, string sRoomName)
        {
            if (CsConst.myActiveProject == null) return;
            if (CsConst.myActiveProject.Count == 0) return;

            try
            {
                ProjectInformation tmpBuilding = CsConst.myActiveProject[BuildingId];

                if (tmpBuilding.RoomsList == null) tmpBuilding.RoomsList = new List<RoomInformation>();
                RoomInformation tmpRoom = new RoomInformation();
                tmpRoom.sRoomName = sRoomName;

                tmpBuilding.RoomsList.Add(tmpRoom);
            }
            catch
            { }
        }

        /// <summary>
        /// Adds one entry for a single device channel. chnId is stored as a 1-based byte, and later
        /// code uses ID - 1 as the channel index. iDeviceIndex is kept as iDeviceTextID, the index
        /// into CsConst.myOnlines.
        /// </summary>
        public static void AddNewDeviceToProjectInformation(int BuildingId, int RoomId, string sDeviceName,
            byte bigType,byte smallType, int chnId, int iDeviceIndex)
        {
            if (CsConst.myActiveProject == null) return;
            if (CsConst.myActiveProject.Count == 0) return;

            try
            {
                ProjectInformation tmpBuilding = CsConst.myActiveProject[BuildingId];
                if (tmpBuilding.RoomsList == null) return;
                RoomInformation tmpRoom = tmpBuilding.RoomsList[RoomId];
                RenvetoDevice tmpDevice = new RenvetoDevice();
                tmpDevice.remark = sDeviceName;
                tmpDevice.bigType = bigType;
                tmpDevice.smallType = smallType;
                tmpDevice.ID = (byte)chnId;
                tmpDevice.iDeviceTextID = iDeviceIndex;
                // The room's 0-based index is stored as the starting area id. A RoomId of 256
                // would wrap to 0 in the byte cast.
                tmpDevice.bvirtualAreaId = (byte)RoomId;

                if (tmpRoom.DevicesList == null) tmpRoom.DevicesList = new List<RenvetoDevice>();
                tmpRoom.DevicesList.Add(tmpDevice);
            }
            catch
            { }
        }


        /// <summary>
        /// Expands one entry of CsConst.myOnlines into one project entry per channel, numbered 1 up
        /// to the count for its type and named with the device name, " #" and the channel number.
        /// Dimmers get smallType 0 and relays get smallType 1, both with bigType 1. Any other
        /// device type adds nothing. For example, a four-channel dimmer named Hall adds Hall #1 to
        /// Hall #4 with IDs 1 to 4. No check is made for channels already added, so a second call
        /// adds them again.
        /// </summary>
        public static void AddNewDeviceToProjectInformation(int BuildingId, int RoomId, int iDeviceIndex)
        {
            if (CsConst.myActiveProject == null) return;
            if (CsConst.myActiveProject.Count == 0) return;

            try
            {
                ProjectInformation tmpBuilding = CsConst.myActiveProject[BuildingId];
                if (tmpBuilding.RoomsList == null) return;
                RoomInformation tmpRoom = tmpBuilding.RoomsList[RoomId];

                // An iDeviceIndex outside CsConst.myOnlines throws and is caught, so nothing is
                // added.
                DevOnLine devTmp = CsConst.myOnlines[iDeviceIndex];

                if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(devTmp.DeviceType))
                {
                    int MaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(devTmp.DeviceType); ;
                    for (int i = 1; i <= MaxValue; i++)
                    {
                        AddNewDeviceToProjectInformation(BuildingId, RoomId, devTmp.DevName + " #" + i.ToString(),
                            1,0,  i, iDeviceIndex);
                    }
                }
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(devTmp.DeviceType))
                {
                    int MaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(devTmp.DeviceType);
                    for (int i = 1; i <= MaxValue; i++)
                    {
                        AddNewDeviceToProjectInformation(BuildingId, RoomId, devTmp.DevName + " #" + i.ToString(),
                            1, 1,i, iDeviceIndex);
                    }

                }
            }
            catch
            { }
        }

        //修改场景子项
        public static void updateLightSceneLevelAndAreaIdToDevices(int BuildingId, int RoomId, int iSceneId, int iDeviceIndex)
        {
            // Copies one scene level of one device entry into its Dimmer or Relay object. The path
            // goes from the entry's iDeviceTextID to the CsConst.myOnlines entry, then by its
            // intDIndex to the object with a matching DIndex. The device type of the online entry,
            // not the entry's own small type, picks the branch. An index outside any list, or a
            // scene slot missing from lightSceneName or lightSceneLevel, throws and the call does
            // nothing.
            if (CsConst.myActiveProject == null) return;
            if (CsConst.myActiveProject.Count == 0) return;

            try
            {
                ProjectInformation tmpBuilding = CsConst.myActiveProject[BuildingId];
                if (tmpBuilding.RoomsList == null) return;
                int ireadonlyDeviceId = tmpBuilding.RoomsList[RoomId].DevicesList[iDeviceIndex].iDeviceTextID;
                RenvetoDevice tmpRenvetoDevices = CsConst.myActiveProject[BuildingId].RoomsList[RoomId].DevicesList[iDeviceIndex];

                string sSceneName = CsConst.myActiveProject[BuildingId].RoomsList[RoomId].lightSceneName[iSceneId];
                if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(CsConst.myOnlines[ireadonlyDeviceId].DeviceType))
                {
                    //读取tmpRenvetoDevices中的属性，插入场景，并且更新dimmer中的属性
                    Dimmer oTmpDimmer = FindDeviceAccordingItsIndex(CsConst.myOnlines[ireadonlyDeviceId].intDIndex);
                    // When no Dimmer matches, oTmpDimmer is null, this line throws into the catch,
                    // and nothing is updated.
                    if (oTmpDimmer.Chans == null) return;

                    byte bBelong = tmpRenvetoDevices.bvirtualAreaId;
                    // An intBelongs of 0 means the channel has no area yet. It then gets the room
                    // index plus one. Trace: an entry for RoomId 2 starts with bvirtualAreaId 2,
                    // the channel becomes 3, 2 differs from 3 so the entry takes 3, and later
                    // calls find 3 equal to 3 and change nothing. A channel that already has an
                    // area keeps it, and the entry follows the channel.
                    if (oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs == 0)
                        oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs = bBelong + 1;
                    if (bBelong != oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs) 
                    {
                        tmpRenvetoDevices.bvirtualAreaId = (byte)oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs;
                    }
                    // The same area id is also written to the dimmer's per-channel zone table.
                    oTmpDimmer.arayZoneChnInfo[tmpRenvetoDevices.ID - 1] = tmpRenvetoDevices.bvirtualAreaId;
                    // The area id is 1-based here, while the scene id and the channel index are
                    // 0-based.
                    UpdateSceneLevelToDimmer(oTmpDimmer, 
                        tmpRenvetoDevices.bvirtualAreaId, (byte)iSceneId, (byte)(tmpRenvetoDevices.ID - 1), 
                        tmpRenvetoDevices.lightSceneLevel[iSceneId], sSceneName,
                        CsConst.myActiveProject[BuildingId].RoomsList[RoomId].sRoomName);
                }
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(CsConst.myOnlines[ireadonlyDeviceId].DeviceType))
                {
                    // Repeats the dimmer steps for a relay found in CsConst.myRelays.
                    Relay oTmpDimmer = FindDeviceRelayAccordingItsIndex(CsConst.myOnlines[ireadonlyDeviceId].intDIndex);
                    if (oTmpDimmer.Chans == null) return;

                    byte bBelong = tmpRenvetoDevices.bvirtualAreaId;
                    if (oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs == 0)
                        oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs = bBelong + 1;
                    if (bBelong != oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs)
                    {
                        tmpRenvetoDevices.bvirtualAreaId = (byte)oTmpDimmer.Chans[tmpRenvetoDevices.ID - 1].intBelongs;
                    }
                    oTmpDimmer.arayZoneChnInfo[tmpRenvetoDevices.ID - 1] = tmpRenvetoDevices.bvirtualAreaId;
                    UpdateSceneLevelToRelay(oTmpDimmer,
                        tmpRenvetoDevices.bvirtualAreaId, (byte)iSceneId, (byte)(tmpRenvetoDevices.ID - 1),
                        tmpRenvetoDevices.lightSceneLevel[iSceneId], sSceneName,
                        CsConst.myActiveProject[BuildingId].RoomsList[RoomId].sRoomName);
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Runs the single-entry update for every building, room, scene slot 0 to 11 and device
        /// entry. That makes rooms × 12 × devices calls. Entries that are not bigType 1 with
        /// smallType 0 or 1 are skipped. Failures inside each call are caught there, so one bad
        /// entry does not stop the loop.
        /// </summary>
        public static void updateAllLightSceneLevelAndAreaIdToDevices()
        {
            if (CsConst.myActiveProject == null) return;
            if (CsConst.myActiveProject.Count == 0) return;

            try
            {
                for (int c = 0; c < CsConst.myActiveProject.Count; c++)
                {
                    ProjectInformation tmpBuilding = CsConst.myActiveProject[c];
                    // Buildings and rooms with null lists are skipped.
                    if (tmpBuilding.RoomsList == null) continue;

                    for (int r = 0; r < tmpBuilding.RoomsList.Count; r++)
                    {
                        if (tmpBuilding.RoomsList[r].DevicesList == null) continue;
                        // Twelve scene slots per room, matching the twelve scenes created for each
                        // area in the dimmer and relay objects.
                        for (int i = 0; i < 12; i++)     //i ---- iSceneId
                        {
                            for (int j = 0; j < tmpBuilding.RoomsList[r].DevicesList.Count; j++)    //j  ------ iDeviceIndex
                            {
                                RenvetoDevice tmpDevice = tmpBuilding.RoomsList[r].DevicesList[j];
                                //如果是Dimmer读取 Dimmer场景，如果是Relay读取 Relay场景
                                if (tmpDevice.bigType == 1
                                    && tmpDevice.smallType == 0)
                                {
                                    updateLightSceneLevelAndAreaIdToDevices(c, r, i, j);
                                }
                                else if (tmpDevice.bigType == 1
                                    && tmpDevice.smallType == 1)
                                {
                                    updateLightSceneLevelAndAreaIdToDevices(c,r,i,j);
                                }
                            }
                        }
                    }

                }
            }
            catch
            { }
        }


        //根据设备索引在 myDimmers 中查找 Dimmer
        private static Dimmer FindDeviceAccordingItsIndex(int iDeviceId)
        {
            // Searches linearly and returns the first Dimmer whose DIndex matches. It returns null
            // for a null or empty list or when nothing matches.
            Dimmer oTmpDevice=null;
            if (CsConst.myDimmers == null) return null;
            if (CsConst.myDimmers.Count == 0) return null;

            try
            {
                if (CsConst.myDimmers != null)
                {

                    foreach (Dimmer tmpDevice in CsConst.myDimmers)
                    {
                        if (tmpDevice.DIndex == iDeviceId)
                        {
                            oTmpDevice = tmpDevice;
                            break;
                        }
                    }
                }
                return oTmpDevice;
            }
            catch
            {
                return oTmpDevice;
            }
        }

        //根据设备索引在 myRelays 中查找 Relay
        private static Relay FindDeviceRelayAccordingItsIndex(int iDeviceId)
        {
            // Searches linearly and returns the first Relay whose DIndex matches. It returns null
            // for a null or empty list or when nothing matches.
            Relay oTmpDevice=null;
            if (CsConst.myRelays == null) return null;
            if (CsConst.myRelays.Count == 0) return null;
            try
            {
                if (CsConst.myRelays != null)
                {

                    foreach (Relay tmpDevice in CsConst.myRelays)
                    {
                        if (tmpDevice.DIndex == iDeviceId)
                        {
                            oTmpDevice = tmpDevice;
                            break;
                        }

                    }
                }
                return oTmpDevice;
            }
            catch
            {
                return oTmpDevice;
            }
        }


        //为智能面板加入场景
        private static void UpdateSceneLevelToDimmer(Dimmer tmpDimmer, byte bAreaId, byte bSceneId, byte bChnId, byte bLevel, string sSceneName,string sAreaName="")
        {
            // Makes sure Areas has at least bAreaId entries, then sets the name of scene slot
            // bSceneId and that channel's level. For example, with Areas null and bAreaId 3, areas
            // with IDs 1 to 3 are created, all named after the current room, and
            // Areas[2].Scen[bSceneId].light[bChnId] is set. Existing areas keep their names. A
            // bAreaId of 0 gives index -1, which throws and is caught.
            if (tmpDimmer == null) return;
            try
            {
                if (tmpDimmer.Areas == null)
                {
                    tmpDimmer.Areas = new List<Dimmer.Area>();
                    for (int i = 0; i < bAreaId; i++)
                    {
                        Dimmer.Area tmpArea = new Dimmer.Area();
                        tmpArea.ID = Convert.ToByte((i + 1).ToString());
                        tmpArea.Remark = sAreaName;
                        tmpArea.Scen = new List<Dimmer.Scene>();
                        // There is one zero byte per channel. ToList makes a separate list for
                        // each scene, so scenes never share level values.
                        byte[] Temp = new byte[tmpDimmer.Chans.Count];
                        for (int j = 0; j < 12; j++)
                        {
                            Dimmer.Scene tmpScene = new Dimmer.Scene();
                            // Scene IDs run from 1 to 12, so Scen[bSceneId] holds the scene with
                            // ID bSceneId + 1.
                            tmpScene.ID = (byte)(j + 1);
                            tmpScene.light = Temp.ToList<byte>();
                            tmpArea.Scen.Add(tmpScene);
                        }
                        tmpDimmer.Areas.Add(tmpArea);
                    }
                }
                else if (tmpDimmer.Areas.Count < bAreaId)
                {
                    for (int i = tmpDimmer.Areas.Count; i < bAreaId; i++)
                    {
                        Dimmer.Area tmpArea = new Dimmer.Area();
                        tmpArea.ID = Convert.ToByte((i + 1).ToString());
                        tmpArea.Remark = sAreaName;
                        tmpArea.Scen = new List<Dimmer.Scene>();
                        byte[] Temp = new byte[tmpDimmer.Chans.Count];
                        for (int j = 0; j < 12; j++)
                        {
                            Dimmer.Scene tmpScene = new Dimmer.Scene();
                            tmpScene.ID = (byte)(j + 1);
                            tmpScene.light = Temp.ToList<byte>();
                            tmpArea.Scen.Add(tmpScene);
                        }
                        tmpDimmer.Areas.Add(tmpArea);
                    }
                }

                tmpDimmer.Areas[bAreaId - 1].Scen[bSceneId].Remark = sSceneName;
                tmpDimmer.Areas[bAreaId - 1].Scen[bSceneId].light[bChnId] = bLevel;

            }
            catch
            { }
        }


        /// <summary>
        /// Same growth and write as the dimmer version, applied to Relay.Area and Relay.Scene. The
        /// level byte is stored exactly as given.
        /// </summary>
        private static void UpdateSceneLevelToRelay(Relay tmpDimmer, byte bAreaId, byte bSceneId, byte bChnId, byte bLevel,string sSceneName, string sAreaName="")
        {
            if (tmpDimmer == null) return;
            try
            {
                if (tmpDimmer.Areas == null)
                {
                    tmpDimmer.Areas = new List<Relay.Area>();
                    for (int i = 0; i < bAreaId; i++)
                    {
                        Relay.Area tmpArea = new Relay.Area();
                        tmpArea.ID = Convert.ToByte((i + 1).ToString());
                        tmpArea.Remark = sAreaName;
                        tmpArea.Scen = new List<Relay.Scene>();
                        byte[] Temp = new byte[tmpDimmer.Chans.Count];
                        for (int j = 0; j < 12; j++)
                        {
                            Relay.Scene tmpScene = new Relay.Scene();
                            tmpScene.ID = (byte)(j + 1);
                            tmpScene.light = Temp.ToList<byte>();
                            tmpArea.Scen.Add(tmpScene);
                        }
                        tmpDimmer.Areas.Add(tmpArea);
                    }
                }
                else if (tmpDimmer.Areas.Count < bAreaId)
                {
                    for (int i = tmpDimmer.Areas.Count; i < bAreaId; i++)
                    {
                        Relay.Area tmpArea = new Relay.Area();
                        tmpArea.ID = Convert.ToByte((i + 1).ToString());
                        tmpArea.Remark = sAreaName;
                        tmpArea.Scen = new List<Relay.Scene>();
                        byte[] Temp = new byte[tmpDimmer.Chans.Count];
                        for (int j = 0; j < 12; j++)
                        {
                            Relay.Scene tmpScene = new Relay.Scene();
                            tmpScene.ID = (byte)(j + 1);
                            tmpScene.light = Temp.ToList<byte>();
                            tmpArea.Scen.Add(tmpScene);
                        }
                        tmpDimmer.Areas.Add(tmpArea);
                    }
                }

                tmpDimmer.Areas[bAreaId - 1].Scen[bSceneId].Remark = sSceneName;
                tmpDimmer.Areas[bAreaId - 1].Scen[bSceneId].light[bChnId] = bLevel;

            }
            catch
            { }
        }
    }
}
