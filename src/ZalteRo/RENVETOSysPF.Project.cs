using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZalteRo
{
    /// <summary>
    /// The open project: loading and saving its files in ProjectData\&lt;name&gt;\, and the
    /// device-family buttons of the module lists.
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>ProjectData\&lt;current project&gt;\</summary>
        private static string ProjectFolder()
        {
            return Application.StartupPath + @"\ProjectData\" + CsConst.strProjectName + @"\";
        }

        private static T LoadProjectFile<T>(string strFile) where T : class
        {
            string filePath = ProjectFolder() + strFile;
            if (!File.Exists(filePath)) return null;
            try
            {
                using (FileStream fStream = new FileStream(filePath, FileMode.Open))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    return bFormatter.Deserialize(fStream) as T;
                }
            }
            catch
            {
                return null;
            }
        }

        private static void SaveProjectFile(string strFile, object obj)
        {
            if (obj == null) return;
            try
            {
                using (FileStream fStream = new FileStream(ProjectFolder() + strFile, FileMode.Create))
                {
                    BinaryFormatter bFormatter = new BinaryFormatter();
                    bFormatter.Serialize(fStream, obj);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 读取工程数据: the configured devices of each family (Dimmers.dat, Relays.dat ...) of the
        /// current project. With blWithLists the project lists (List.dat, OFFlineData.dat,
        /// ZoneList.dat, GloableSceneList.dat, GloableSysLedPanelList.dat) are read as well.
        /// A missing file gives an empty list.
        /// </summary>
        public static void GetProjectData(bool blWithLists)
        {
            CsConst.myDimmers = LoadProjectFile<List<Dimmer>>("Dimmers.dat") ?? new List<Dimmer>();
            CsConst.myRelays = LoadProjectFile<List<Relay>>("Relays.dat") ?? new List<Relay>();
            CsConst.myDmxs = LoadProjectFile<List<DMX>>("Dmxs.dat") ?? new List<DMX>();
            CsConst.myDrys = LoadProjectFile<List<MS04>>("Drys.dat") ?? new List<MS04>();
            CsConst.myPanels = LoadProjectFile<List<Panel>>("Panels.dat") ?? new List<Panel>();
            CsConst.myEnviroPanels = LoadProjectFile<List<EnviroPanel>>("EnviroPanels.dat") ?? new List<EnviroPanel>();
            CsConst.myFans = LoadProjectFile<List<FANController>>("Fans.dat") ?? new List<FANController>();
            CsConst.mySecurities = LoadProjectFile<List<Security>>("Securities.dat") ?? new List<Security>();

            if (!blWithLists) return;

            CsConst.myOnlines = LoadProjectFile<List<DevOnLine>>("List.dat") ?? new List<DevOnLine>();
            CsConst.myOFFlineData = LoadProjectFile<MyList<RenvetoDeviceBackupAndRestore>>("OFFlineData.dat") ?? new MyList<RenvetoDeviceBackupAndRestore>();
            CsConst.myZoneList = LoadProjectFile<ObservableCollection<ZoneProperty>>("ZoneList.dat") ?? new ObservableCollection<ZoneProperty>();
            CsConst.myGloableSceneList = LoadProjectFile<ObservableCollection<Scene>>("GloableSceneList.dat") ?? new ObservableCollection<Scene>();
            CsConst.myGloableSysLedPanelList = null;
            string filePath = ProjectFolder() + "GloableSysLedPanelList.dat";
            if (File.Exists(filePath))
            {
                try
                {
                    string strTmp = File.ReadAllText(filePath, Encoding.UTF8);
                    CsConst.myGloableSysLedPanelList = JsonConvert.DeserializeObject<ObservableCollection<GloableSysLedPanelList>>(strTmp);
                }
                catch
                {
                }
            }
            if (CsConst.myGloableSysLedPanelList == null) CsConst.myGloableSysLedPanelList = new ObservableCollection<GloableSysLedPanelList>();
        }

        /// <summary>
        /// 保存工程所有数据: writes the whole current project into ProjectData\&lt;name&gt;\, the files
        /// that FrmProject reads when the project is opened and the device families that
        /// GetProjectData reads, and notes the save time in myProgramDataList.dat. The project is
        /// noted in ini\Default.ini ([WizardSetup] ProjectName) as the one the next start opens when
        /// the chooser is not always shown (ReadInfoFromIniFile).
        /// </summary>
        public static void saveProjectAllData()
        {
            if (CsConst.strProjectName == null || CsConst.strProjectName.Trim() == "") return;
            if (!Directory.Exists(ProjectFolder())) Directory.CreateDirectory(ProjectFolder());
            new IniFile(Application.StartupPath + @"\ini\Default.ini").IniWriteValue("WizardSetup", "ProjectName", CsConst.strProjectName);

            SaveProjectFile("List.dat", CsConst.myOnlines);
            SaveProjectFile("OFFlineData.dat", CsConst.myOFFlineData);
            SaveProjectFile("ZoneList.dat", CsConst.myZoneList);
            SaveProjectFile("GloableSceneList.dat", CsConst.myGloableSceneList);
            if (CsConst.myGloableSysLedPanelList != null)
            {
                try
                {
                    File.WriteAllText(ProjectFolder() + "GloableSysLedPanelList.dat", JsonConvert.SerializeObject(CsConst.myGloableSysLedPanelList), Encoding.UTF8);
                }
                catch
                {
                }
            }

            SaveProjectFile("Dimmers.dat", CsConst.myDimmers);
            SaveProjectFile("Relays.dat", CsConst.myRelays);
            SaveProjectFile("Dmxs.dat", CsConst.myDmxs);
            SaveProjectFile("Drys.dat", CsConst.myDrys);
            SaveProjectFile("Panels.dat", CsConst.myPanels);
            SaveProjectFile("EnviroPanels.dat", CsConst.myEnviroPanels);
            SaveProjectFile("Fans.dat", CsConst.myFans);
            SaveProjectFile("Securities.dat", CsConst.mySecurities);

            // The project list beside the projects keeps each project's last change.
            if (CsConst.myProgramData != null)
            {
                bool isFound = false;
                foreach (ProgramData tmp in CsConst.myProgramData)
                {
                    if (tmp.ProgramName == CsConst.strProjectName)
                    {
                        tmp.LastModificationTime = DateTime.Now.ToString();
                        isFound = true;
                    }
                }
                if (!isFound)
                {
                    ProgramData tmp = new ProgramData();
                    tmp.ProgramName = CsConst.strProjectName;
                    tmp.LastModificationTime = DateTime.Now.ToString();
                    tmp.LastUploadTime = DateTime.Now.ToString();
                    tmp.UploadtoCloud = false;
                    CsConst.myProgramData.Add(tmp);
                }
                try
                {
                    using (FileStream fStream = new FileStream(Application.StartupPath + @"\ProjectData\myProgramDataList.dat", FileMode.Create))
                    {
                        new BinaryFormatter().Serialize(fStream, CsConst.myProgramData);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Device family of a device type, as the module lists group them (the Tag of the family
        /// buttons): 0 dimmer, 1 relay, 2 DMX, 3 audio, 4 curtain, 5 dry contact, 6 panel, 7 HVAC,
        /// 8 floor heating, 19 all others (gateways are left out: -1).
        /// </summary>
        private static int GetDeviceFamily(int intDeviceType)
        {
            if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(intDeviceType) || DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(intDeviceType)) return 0;
            if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(intDeviceType)) return 1;
            if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(intDeviceType)) return 2;
            if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(intDeviceType)) return 3;
            if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(intDeviceType)) return 4;
            if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(intDeviceType)) return 5;
            if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intDeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intDeviceType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intDeviceType)) return 6;
            if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(intDeviceType)) return 7;
            if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(intDeviceType)) return 8;
            if (AdvanceGatewayDeviceTypeList.GatewayDeviceTypeList.Contains(intDeviceType)) return -1;
            return 19;
        }

        /// <summary>
        /// One text button per device family present among the given device types, in the order
        /// of first appearance; the Tag holds the family number, the text comes from
        /// [AdvGatewayDeviceType] 000NN.
        /// </summary>
        private static void AddFamilyButtons(ToolStrip tsp, IEnumerable<int> deviceTypes)
        {
            tsp.Items.Clear();
            bool[] bl = new bool[20];
            foreach (int intDeviceType in deviceTypes)
            {
                int group = GetDeviceFamily(intDeviceType);
                if (group < 0 || bl[group]) continue;
                bl[group] = true;
                tsButton newTsItem = new tsButton();
                newTsItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                newTsItem.Name = "tsb" + (tsp.Items.Count + 1).ToString();
                newTsItem.AutoSize = true;
                newTsItem.Text = CsConst.mstrINIDefault.IniReadValue("AdvGatewayDeviceType", "000" + group.ToString("D2"), group.ToString());
                newTsItem.Tag = group;
                tsp.Items.Add(newTsItem);
            }
        }

        /// <summary>离线设备: family buttons for the offline (planned) devices of the project.</summary>
        public static void getOfflineDevice(ToolStrip tsp)
        {
            List<int> types = new List<int>();
            if (CsConst.myOFFlineData != null)
            {
                foreach (RenvetoDeviceBackupAndRestore tmp in CsConst.myOFFlineData) types.Add(tmp.intDeviceType);
            }
            AddFamilyButtons(tsp, types);
        }

        /// <summary>在线设备: family buttons for the devices found on the bus (CsConst.myOnlines).</summary>
        public static void getOnlineDevice(ToolStrip tsp)
        {
            List<int> types = new List<int>();
            if (CsConst.myOnlines != null)
            {
                foreach (DevOnLine tmp in CsConst.myOnlines) types.Add(tmp.DeviceType);
            }
            AddFamilyButtons(tsp, types);
        }

        /// <summary>
        /// Buttons by function (the view mode's grouping, Tag): 0 lights, 1 bound channels, 2 DMX,
        /// 3 music, 4 curtains, 5 dry contacts, 6 panels, 7 HVAC, 8 floor heating, 9 security,
        /// 10 air conditioning, 11 fans; one for each function some device in myDevices has. The
        /// buttons take their texts from [AppControlType] 000NN and their picture from
        /// ilIcons (image NN) when given; strTitle heads the strip. With blClickFirst the first
        /// button is clicked, so its list shows at once.
        /// </summary>
        public static void getOnlineDevice(ToolStrip tsp, ImageList ilIcons, string strTitle, List<DevOnLine> myDevices, bool blClickFirst)
        {
            tsp.Items.Clear();
            if (strTitle != null && strTitle != "")
            {
                tsp.Items.Add(new ToolStripLabel(strTitle));
            }
            bool[] bl = new bool[12];
            if (myDevices != null)
            {
                foreach (DevOnLine myDevice in myDevices)
                {
                    int intType = myDevice.DeviceType;
                    if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(intType)) bl[0] = true;
                    else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(intType)) bl[1] = true;
                    else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(intType)) bl[2] = true;
                    else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(intType)) bl[3] = true;
                    else if (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(intType)) bl[4] = true;
                    else if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(intType)) bl[5] = true;
                    else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(intType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intType)) bl[6] = true;
                    else if (HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists.Contains(intType)) bl[7] = true;
                    else if (FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(intType)) bl[8] = true;
                    else if (SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(intType)) bl[9] = true;
                    else if (FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(intType)) bl[11] = true;
                    // Panels with an air-conditioning page also serve function 10.
                    if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(intType) || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(intType)) bl[10] = true;
                }
            }
            tsButton first = null;
            for (int group = 0; group < bl.Length; group++)
            {
                if (!bl[group]) continue;
                tsButton newTsItem = new tsButton();
                newTsItem.Name = "tsb" + (tsp.Items.Count + 1).ToString();
                newTsItem.AutoSize = true;
                newTsItem.Text = CsConst.mstrINIDefault.IniReadValue("AppControlType", "000" + group.ToString("D2"), group.ToString());
                newTsItem.Tag = group;
                if (ilIcons != null && group < ilIcons.Images.Count)
                {
                    newTsItem.Image = ilIcons.Images[group];
                    newTsItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    newTsItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }
                tsp.Items.Add(newTsItem);
                if (first == null) first = newTsItem;
            }
            if (blClickFirst && first != null) first.PerformClick();
        }

        /// <summary>
        /// 离线默认设备类型: one entry for each offline control type ([OFFlineControlType] 00000,
        /// 00001 ... up to the first missing key), in that order, holding the device type that
        /// plans it: the first device type of the module families whose control type
        /// (GetControlTypeByDeviceType) is that control type, or 0 when none has it.
        /// CsConst.mySupportOfflineList gets the device types of these families, the tiles of
        /// the offline form: family N (from 1) under tab N, the Nth text of [OfflineDeviceType],
        /// with the type's description as its function type (the tabs that group their tiles).
        /// </summary>
        public static void getOfflineDefaultDeviceTypeList()
        {
            CsConst.myOFFlineDefaultDeviceType = new List<DeviceForProject>();
            List<IEnumerable<int>> families = new List<IEnumerable<int>>
            {
                DimmerDeviceTypeList.RENVETODimmerDeviceTypeList,
                RelayDeviceTypeList.RENVETORelayDeviceTypeList,
                DMXDeviceTypeList.HDLDMXDeviceTypeList,
                CurtainDeviceType.NormalCurtainG1DeviceType,
                FloorheatingDeviceTypeList.RENVETOFloorHeatingDeviceType,
                MS04DeviceTypeList.HDLMS04DeviceTypeList,
                FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists,
                SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList,
                NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList,
                DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList,
                HVACModuleDeviceTypeList.HDLHVACModuleDeviceTypeLists,
                AudioDeviceTypeList.AudioBoxDeviceTypeList,
            };
            CsConst.mySupportOfflineList = new List<DeviceForProject>();
            for (int f = 0; f < families.Count; f++)
                foreach (int intType in families[f])
                    CsConst.mySupportOfflineList.Add(new DeviceForProject { DeviceType = intType, FunctionType = f + 1, strFunctionType = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(intType)[1] });
            for (int j = 0; ; j++)
            {
                string strControlType = CsConst.mstrINIDefault.IniReadValue("OFFlineControlType", j.ToString("D5"), "");
                if (strControlType == null || strControlType == "") break;
                int intDefaultType = 0;
                foreach (IEnumerable<int> family in families)
                {
                    foreach (int intType in family)
                    {
                        if (GetControlTypeByDeviceType(intType) == strControlType)
                        {
                            intDefaultType = intType;
                            break;
                        }
                    }
                    if (intDefaultType != 0) break;
                }
                DeviceForProject tmp = new DeviceForProject();
                tmp.strControlType = strControlType;
                tmp.DeviceType = intDefaultType;
                CsConst.myOFFlineDefaultDeviceType.Add(tmp);
            }
        }
    }
}
