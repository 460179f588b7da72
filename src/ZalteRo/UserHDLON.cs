/*
 * Lists, in visual mode, the online devices as toolbar buttons; a click on one fills a channel
 * table with every matching channel found across all online devices. Load builds two
 * UserProjectTable grids and restores the project's common, room and scene lists from .dat files
 * through a type-restricting binder. It then opens the device-list view. The three menu buttons
 * switch which tab control and which floor panel are shown, and ClickStatus highlights the pressed
 * one. State is shared through static CsConst fields: edit mode, online devices, cached panels and
 * project lists.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.XPath;

namespace ZalteRo
{
    public partial class UserHDLON : UserControl
    {
        /// <summary>
        /// Null until UserHDLON_Load creates it. It is docked into P5 and refilled by
        /// UserHDLON_Click with the channels of the clicked strip button's kind.
        /// </summary>
        public UserProjectTable UserProjectTableTmp;//绑定设备
        /// <summary>
        /// Also created in Load and placed on tabPage1. showDeviceInfo fills it from
        /// CsConst.APPCommonList with every entry that is not a scene.
        /// </summary>
        public UserProjectTable UserProjectTableTmp2;//群组/场景列表

        /// <summary>
        /// Attached to each BinaryFormatter in Load, so every type named in a .dat stream must pass
        /// IsAllowed before it is created. A new instance is made per file, and it holds no state.
        /// </summary>
        private sealed class ProjectDataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The stream gives the assembly and type names separately; joining them as "type,
                // assembly" forms an assembly-qualified name for Type.GetType. Type.GetType
                // returns null, rather than throwing, when the type cannot be resolved.
                Type t = Type.GetType(typeName + ", " + assemblyName);
                // An unresolved type and a rejected type both end the whole Deserialize call with
                // SerializationException. Nothing inside Load catches it.
                if (t == null || !IsAllowed(t)) throw new SerializationException("Type not allowed: " + typeName);
                return t;
            }

            /// <summary>
            /// Recursive test over the type's shape. Composite types pass only when every part they
            /// name passes too.
            /// </summary>
            private static bool IsAllowed(Type t)
            {
                // An array is judged by its element type, so Shared.Room[] passes because Room
                // does. Jagged arrays recurse once per level.
                if (t.IsArray) return IsAllowed(t.GetElementType());
                // Built-in value types, enums and string pass straight away, whichever assembly
                // declares them.
                if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid) || t == typeof(TimeSpan)) return true;
                if (t.IsGenericType)
                {
                    Type def = t.GetGenericTypeDefinition();
                    // Only these generic definitions are accepted. The three comparer types are
                    // matched by full name because they are internal and cannot be written with
                    // typeof; a serialized Dictionary stores its equality comparer alongside its
                    // entries.
                    if (def != typeof(List<>) && def != typeof(Dictionary<,>) && def != typeof(KeyValuePair<,>) && def != typeof(Nullable<>)
                        && def.FullName != "System.Collections.Generic.GenericEqualityComparer`1"
                        && def.FullName != "System.Collections.Generic.ObjectEqualityComparer`1"
                        && def.FullName != "System.Collections.Generic.EnumEqualityComparer`1") return false;
                    // Each type argument must pass as well. List<Shared.Scene> passes, while
                    // Dictionary<string, object> fails because object is neither a listed type nor
                    // from the Shared.Common assembly.
                    return t.GetGenericArguments().All(IsAllowed);
                }
                // Any other non-generic type is accepted only when it comes from the same assembly
                // as Shared.Common. This covers the project's Room, Scene and Common classes and
                // everything they reference there.
                return t.Assembly == typeof(Shared.Common).Assembly;
            }
        }

        public UserHDLON()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refreshes the binded-device view. Both grids are cleared, P4 (the light strip) and P5
        /// (the channel table) are shown, and the strip is rebuilt from the online device list.
        /// btn4_Click also calls this with null arguments, which works because sender and e are
        /// never read. Any exception, including a null grid before Load has run, is swallowed and
        /// leaves the view half refreshed.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tabPage1)
                {
                    // Old rows are removed first, so every refresh starts from empty tables and
                    // earlier channel listings do not stay in the grid.
                    UserProjectTableTmp.dgvTable.Rows.Clear();
                    UserProjectTableTmp2.dgvTable.Rows.Clear();
                    P4.Visible = true;
                    P5.Visible = true;

                    // Column 0 and the choose-device column stay hidden in both modes; the rest of
                    // the column layout is set only for visual mode below.
                    UserProjectTableTmp.dgvTable.Columns[0].Visible = false;
                    UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.ChooseDeviceIndex].Visible = false;
                    // Mode 0 calls the short overload with only the strip. Mode 1 also passes an
                    // INI text, the online device list and true, so the strip is built from
                    // CsConst.myOnlines. Any other mode value leaves the strip untouched.
                    if (CsConst.MyEditMode==0/*当前为编辑模式*/)
                    { RENVETOSysPF.getOnlineDevice(tspLight1); }
                    else if (CsConst.MyEditMode == 1/*当前为可视化模式*/ )
                    {
                        // Hides type and description, and shows the address, name, channel, model,
                        // device description and app control type columns that UserHDLON_Click
                        // fills.
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.TypeIndex].Visible = false;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DescriptionIndex].Visible = false;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.SubnetIDIndex].Visible = true;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceIDIndex].Visible = true;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.NameIndex].Visible = true;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.ChannelIndex].Visible = true;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceModelIndex].Visible = true;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.DeviceDescripIndex].Visible = true;
                        UserProjectTableTmp.dgvTable.Columns[UserProjectTableTmp.AppControlTypeIndex].Visible = true;
                        // Buttons that this call adds to tspLight1 raise ItemAdded, and
                        // tspLight_ItemAdded wires each one to UserHDLON_Click.
                        RENVETOSysPF.getOnlineDevice(tspLight1,null,CsConst.mstrINIDefault.IniReadValue("public","99314",""),CsConst.myOnlines, true);//触发事件
                    }

                    // Runs in both modes, so the tabPage1 grid always shows the project's current
                    // non-scene entries after a refresh.
                    showDeviceInfo();
                }
                else if (tabControl1.SelectedTab == tabPage2 || tabControl1.SelectedTab == tabPage3)
                {
                    // The other tabs hide the strip and the channel table, leaving the tab content
                    // the full width of P10.
                    P4.Visible = false;
                    P5.Visible = false;
                }
            }
            catch { }

        }

        /// <summary>
        /// Runs once when the control is first shown. The order matters here: the grids are created
        /// first, because the tab handler called through btn4_Click reads them, and the project
        /// lists are loaded before showDeviceInfo reads APPCommonList.
        /// </summary>
        private void UserHDLON_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // Removes the designer's P6 from P5, so P5 holds only the channel grid. The
            // btnBack_Click handler still toggles P6, but it is no longer on screen.
            P5.Controls.Clear();
            // The channel grid is display only: read-only, single selection and no context menu.
            // It is docked to fill P5, beside the strip in P4.
            UserProjectTableTmp = new UserProjectTable();
            UserProjectTableTmp.dgvTable.ReadOnly = true;
            UserProjectTableTmp.dgvTable.MultiSelect = false;
            UserProjectTableTmp.Dock = System.Windows.Forms.DockStyle.Fill;
            UserProjectTableTmp.dgvTable.ContextMenuStrip = null;
            P5.Controls.Add(UserProjectTableTmp);

            UserProjectTableTmp2 = new UserProjectTable();
            UserProjectTableTmp2.Dock = System.Windows.Forms.DockStyle.Fill;
            // The column indices are read from UserProjectTableTmp, which works because both grids
            // are the same UserProjectTable type created with the same column set.
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.ChooseDeviceIndex].Visible = false;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.TypeIndex].Visible = false;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.DescriptionIndex].Visible = false;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.SubnetIDIndex].Visible = true;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.DeviceIDIndex].Visible = true;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.NameIndex].Visible = true;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.ChannelIndex].Visible = true;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.DeviceModelIndex].Visible = false;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.DeviceDescripIndex].Visible = false;
            UserProjectTableTmp2.dgvTable.Columns[UserProjectTableTmp.AppControlTypeIndex].Visible = true;
            // Docked into tabPage1, which is otherwise empty, so this grid becomes that tab's
            // entire content.
            tabPage1.Controls.Add(UserProjectTableTmp2);

            #region 加载 群组，场景，楼层，房间信息，从保存路径的文件 遍历读取
            // A file is read only when the in-memory list is null or empty. Lists already filled
            // by an earlier load are kept, so reopening the control does not reread or overwrite
            // them.
            if (CsConst.APPCommonList == null || CsConst.APPCommonList.Count == 0)//设备文件【列表数据】
            {
                CsConst.APPCommonList = new List<Shared.Common>() { };
                // The file lives in a folder named after the current project under the program's
                // start folder. A missing file leaves the new empty list in place.
                string path = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\APPCommonList.dat";
                if (File.Exists(path))
                {
                    // The stream is closed only after Deserialize returns normally. The file is
                    // opened with FileMode.Open, so it must already exist; this is checked just
                    // above.
                    FileStream fs = new FileStream(path, FileMode.Open);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder runs on every type in the stream before it is created; see
                    // ProjectDataBinder.
                    bf.Binder = new ProjectDataBinder();
                    // The as cast yields null when the file holds a different root type.
                    // CsConst.APPCommonList is then null, and showDeviceInfo's loop throws inside
                    // its own catch, leaving an empty grid.
                    CsConst.APPCommonList = bf.Deserialize(fs) as List<Shared.Common>;
                    fs.Close();
                }
            }
            if (CsConst.APPRoomList == null || CsConst.APPRoomList.Count == 0)//房间数据
            {
                CsConst.APPRoomList = new List<Shared.Room>() { };
                string path = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\APPRoomList.dat";
                if (File.Exists(path))
                {
                    FileStream fs = new FileStream(path, FileMode.Open);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Binder = new ProjectDataBinder();
                    CsConst.APPRoomList = bf.Deserialize(fs) as List<Shared.Room>;
                    fs.Close();
                }
            }
            if (CsConst.APPSceneList == null || CsConst.APPSceneList.Count == 0)//场景数据
            {
                CsConst.APPSceneList = new List<Shared.Scene>();
                string path = Application.StartupPath + "\\ProjectData\\" + CsConst.strProjectName + "\\APPSceneList.dat";
                if (File.Exists(path))
                {
                    FileStream fs = new FileStream(path, FileMode.Open);
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Binder = new ProjectDataBinder();
                    CsConst.APPSceneList = bf.Deserialize(fs) as List<Shared.Scene>;
                    fs.Close();
                }
            }
            #endregion
           
            // Visual mode only: the user is asked, with an INI text, whether to download first. OK
            // runs the download flow, and Cancel goes straight to the device list.
            if (CsConst.MyEditMode == 1)
            {
                if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99307", ""), "", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.OK)
                {
                    btn1_Click(null, null);
                }
            }
                // Runs in every mode and passes btn4 as sender, so ClickStatus highlights the
                // Device list button and the binded-device tab is refreshed.
                btn4_Click(btn4,null);

        }

        /// <summary>
        /// Hides the panel that holds the channel grid and the designer's P6. Errors are ignored.
        /// </summary>
        private void dgvTable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                P5.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Every item added to tspLight1 passes through here. Only tsButton items are wired, so
        /// other item kinds on the strip do nothing when clicked.
        /// </summary>
        private void tspLight_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            try
            {
                // Attaching on each add means an item added more than once runs UserHDLON_Click
                // several times per click. Each run clears the grid first, so the final rows are
                // the same.
                if (e.Item is tsButton)
                {
                    (e.Item as tsButton).Click += new System.EventHandler(this.UserHDLON_Click);
                }
            }
            catch { }
        }

    #region 点击绑定设备列表 对应设备的所有按键
        /// <summary>
        /// Lists every channel, key or sensor value of the clicked button's kind on all online
        /// devices. Each row is a 19-value array in the grid's column order, holding model,
        /// description, subnet and device bytes, a channel number, a remark, device type, device
        /// index and two class bytes. Outside visual mode the grid is only cleared.
        /// </summary>
        private void UserHDLON_Click(object sender, EventArgs e)
        {
            try
            {
                UserProjectTableTmp.dgvTable.Rows.Clear();
                // Raised for the bulk Rows.Add calls and lowered after the try block, so it is
                // reset even when an exception stops the listing part way.
                UserProjectTableTmp.isAddRows = true;
                if (CsConst.MyEditMode == 1/*当前为可视化模式*/ )
                {
                    // The button's Tag picks the kind. Values 3 to 11 are matched below against
                    // device class bytes, for example 4 for curtains, 5 for dry contacts, 6 for
                    // panel keys and 10 for sensors.
                    int myButtonType = Convert.ToInt32((sender as ToolStripButton).Tag);//0 单回路灯光，1 绑定的回路   2 双通道DMX512
                    for (int i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        DevOnLine myDevice = CsConst.myOnlines[i];
                        string[] myDisplayInfo = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myDevice.DeviceType);
                        string strModel = myDisplayInfo[0];
                        string strDescription = myDisplayInfo[1];
                        byte bytSubID = myDevice.bytSub;
                        byte bytDevID = myDevice.bytDev;
                        int intDIndex = myDevice.intDIndex;
                        bool isNoneAdded = true;

                        // Devices with a simple design carry their channel layout in
                        // bytSimpleParam. A match there takes priority over the type-list fallback
                        // further down.
                        if (myDevice.isHasSimpleDesign)
                        {
                            // Enviro panels, and DMX devices that are also in the per-area
                            // sequence list, skip the simple table even when they have one. They
                            // are always listed through the isNoneAdded path.
                            bool isSkipSimpleParam = EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(myDevice.DeviceType)
                                || (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(myDevice.DeviceType)
                                    && DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(myDevice.DeviceType));
                            if (!isSkipSimpleParam)
                            {
                                // bytSimpleParam is read as triples of big class, small class and
                                // channel count. The integer division drops a trailing partial
                                // triple, so 7 bytes give 2 triples and the last byte is never
                                // read.
                                for (int p = 0; p < myDevice.bytSimpleParam.Length / 3; p++)
                                {
                                    byte bytBigType = myDevice.bytSimpleParam[p * 3];
                                    byte bytMinType = myDevice.bytSimpleParam[1 + p * 3];
                                    // For example, with triples {1,0,4} and {2,0,1}: with button
                                    // type 0 the first triple adds channels 1 to 4, and with
                                    // button type 4 the second adds channel 1. The curtain and fan
                                    // matches ignore the small class.
                                    if ((bytBigType == 1 && bytMinType == 0 && myButtonType == 0)
                                        || (bytBigType == 1 && bytMinType == 1 && myButtonType == 1)
                                        || (bytBigType == 2 && myButtonType == 4)
                                        || (bytBigType == 4 && bytMinType == 0 && myButtonType == 5)
                                        || (bytBigType == 4 && bytMinType == 1 && myButtonType == 6)
                                        || (bytBigType == 16 && myButtonType == 11))
                                    {
                                        // A matching triple whose count is 0 adds nothing and
                                        // leaves isNoneAdded true, so the device still reaches the
                                        // fallback lists.
                                        int intChannels = myDevice.bytSimpleParam[2 + p * 3];
                                        if (intChannels > 0)
                                        {
                                            isNoneAdded = false;
                                            for (int j = 1; j <= intChannels; j++)
                                            {
                                                string strRemark = "";
                                                RENVETOSysPF.GetChannelRemark(myDevice.DeviceType, myDevice.intDIndex, true, ref strRemark, j);
                                                // The class bytes come from the triple itself, so
                                                // the row records the device's own classification
                                                // rather than a value derived from the button type.
                                                object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), j.ToString(), strRemark, myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", bytBigType.ToString(), bytMinType.ToString(), "" };
                                                UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                            }
                                        }
                                    }
                                    else if ((bytBigType == 9 && myButtonType == 3)
                                        || (bytBigType == 7 && myButtonType == 7)
                                        || (bytBigType == 8 && myButtonType == 8)
                                        || (bytBigType == 8 && myButtonType == 10))
                                    {
                                        // These kinds get one row per matching triple, numbered 1.
                                        // Button types 8 and 10 both accept big class 8.
                                        isNoneAdded = false;
                                        // The name column takes the text after the first backslash
                                        // of DevName. A name without a backslash throws here, and
                                        // the outer catch ends the listing for all remaining
                                        // devices.
                                        object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), 1, myDevice.DevName.Split('\\')[1], myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", bytBigType.ToString(), bytMinType.ToString(), "" };
                                        UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                    }
                                }
                            }
                        }

                        // Reached when the simple table was skipped, absent or had no usable
                        // match. Note that the panel block and the type-list checks below are
                        // separate ifs, so one device can contribute rows from both.
                        if (isNoneAdded)
                        {
                            if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(myDevice.DeviceType))
                            {
                                #region 情景面板
                                // Panel data is cached in CsConst.myEnviroPanels by device index.
                                // It is read from the device only the first time, or again when
                                // the cached panel has no icons.
                                EnviroPanel myEnviroPanel = null;
                                if (CsConst.myEnviroPanels != null)
                                {
                                    myEnviroPanel = CsConst.myEnviroPanels.FirstOrDefault(o => o.DIndex == intDIndex);
                                }
                                // A new panel is added to the cache before its pages are read, so
                                // a failed read still leaves the entry in the list.
                                if (myEnviroPanel == null)
                                {
                                    myEnviroPanel = new EnviroPanel();
                                    myEnviroPanel.DIndex = myDevice.intDIndex;
                                    myEnviroPanel.DeviceName = myDevice.DevName;
                                    if (CsConst.myEnviroPanels == null) CsConst.myEnviroPanels = new List<EnviroPanel>();
                                    CsConst.myEnviroPanels.Add(myEnviroPanel);
                                    myEnviroPanel.ReadColorPagesInformation(bytSubID, bytDevID, myDevice.DeviceType, false, true, false);
                                }
                                else if (myEnviroPanel.IconsInPage == null || myEnviroPanel.IconsInPage.Count == 0)
                                {
                                    myEnviroPanel.ReadColorPagesInformation(bytSubID, bytDevID, myDevice.DeviceType, false, true, false);
                                }

                                // IconID ranges for an ordinary panel: keys 3 to 38, then three
                                // blocks of nine for type 7, lights and scenes. An icon is
                                // numbered by its offset in its range plus 1, so IconID 59 becomes
                                // scene 3.
                                byte bytKeyStart = 3;
                                byte bytKeyEnd = 38;
                                byte bytType7Start = 39;
                                byte bytType7End = 47;
                                byte bytLightStart = 48;
                                byte bytLightEnd = 56;
                                byte bytSceneStart = 57;
                                byte bytSceneEnd = 65;
                                // Panels with 60 buttons widen the key range to 3 to 62 and shift
                                // the other blocks by 24. IconID 59 is then key 57 instead of a
                                // scene.
                                if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(myDevice.DeviceType))
                                {
                                    bytKeyStart = 3;
                                    bytKeyEnd = 62;
                                    bytType7Start = 63;
                                    bytType7End = 71;
                                    bytLightStart = 72;
                                    bytLightEnd = 80;
                                    bytSceneStart = 81;
                                    bytSceneEnd = 89;
                                }

                                // Only icons placed on the panel's pages produce rows, so unused
                                // numbers are missing from the list. The class bytes are fixed per
                                // kind: 9/2 for scenes, 4/1 for keys, 7/3 for type 7 and 8/1 for
                                // lights.
                                if (myButtonType == 3)
                                {
                                    for (int j = 0; j < myEnviroPanel.IconsInPage.Count; j++)
                                    {
                                        int intIconID = myEnviroPanel.IconsInPage[j].IconID;
                                        if (intIconID >= bytSceneStart && intIconID <= bytSceneEnd)
                                        {
                                            int intNo = intIconID - bytSceneStart + 1;
                                            // The remark joins an INI label with the number, for
                                            // example "label-3".
                                            object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), intNo.ToString(), CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00902", "") + "-" + intNo.ToString(), myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", 9, 2, "" };
                                            UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                        }
                                    }
                                }
                                else if (myButtonType == 6)
                                {
                                    for (int j = 0; j < myEnviroPanel.IconsInPage.Count; j++)
                                    {
                                        int intIconID = myEnviroPanel.IconsInPage[j].IconID;
                                        if (intIconID >= bytKeyStart && intIconID <= bytKeyEnd)
                                        {
                                            string strRemark = "";
                                            RENVETOSysPF.GetChannelRemark(myDevice.DeviceType, myDevice.intDIndex, true, ref strRemark, j);
                                            // The remark above is looked up with the loop position
                                            // j, while the row number uses the icon offset. The
                                            // two differ whenever icons are not stored in ID
                                            // order.
                                            int intNo = intIconID - bytKeyStart + 1;
                                            object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), intNo.ToString(), strRemark, myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", 4, 1, "" };
                                            UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                        }
                                    }
                                }
                                else if (myButtonType == 7)
                                {
                                    for (int j = 0; j < myEnviroPanel.IconsInPage.Count; j++)
                                    {
                                        int intIconID = myEnviroPanel.IconsInPage[j].IconID;
                                        if (intIconID >= bytType7Start && intIconID <= bytType7End)
                                        {
                                            int intNo = intIconID - bytType7Start + 1;
                                            object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), intNo.ToString(), CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00703", "") + "-" + intNo.ToString(), myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", 7, 3, "" };
                                            UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                        }
                                    }
                                }
                                else if (myButtonType == 8)
                                {
                                    for (int j = 0; j < myEnviroPanel.IconsInPage.Count; j++)
                                    {
                                        int intIconID = myEnviroPanel.IconsInPage[j].IconID;
                                        if (intIconID >= bytLightStart && intIconID <= bytLightEnd)
                                        {
                                            int intNo = intIconID - bytLightStart + 1;
                                            object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), intNo.ToString(), CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00801", "") + "-" + intNo.ToString(), myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", 8, 1, "" };
                                            UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                        }
                                    }
                                }
                                #endregion
                            }

                            #region 获取需求解析类型成功获取数量和名称
                            // Each button type has its own device-type lists here. Devices with no
                            // simple design, or with no match in it, therefore still list
                            // channels, with a count derived from the device type.
                            if ((DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myDevice.DeviceType) && myButtonType == 0) ||
                                (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(myDevice.DeviceType) && myButtonType == 1) ||
                                (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(myDevice.DeviceType) && myButtonType == 2) ||
                                (CurtainDeviceType.RENVETOCurtainModuleDeviceType.Contains(myDevice.DeviceType) && myButtonType == 4) ||
                                (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(myDevice.DeviceType) && myButtonType == 5) ||
                                ((NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(myDevice.DeviceType)
                                  || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDevice.DeviceType)) && myButtonType == 6) ||
                                (SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(myDevice.DeviceType) && myButtonType == 9) ||
                                (FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(myDevice.DeviceType) && myButtonType == 11))
                            {
                                // The first list that contains the type sets the class bytes, in
                                // this order. A device found in several lists takes the earliest
                                // match, and one found in none keeps 0/0.
                                byte bytMinType = 0;
                                byte bytBigType = 0;
                                if (DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 1;
                                    bytMinType = 0;
                                }
                                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 1;
                                    bytMinType = 1;
                                }
                                else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 1;
                                    bytMinType = 8;
                                }
                                else if (CurtainDeviceType.NormalMotorCurtainDeviceType.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 2;
                                    bytMinType = 0;
                                }
                                else if (CurtainDeviceType.RollerCurtainDeviceType.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 2;
                                    bytMinType = 1;
                                }
                                else if (CurtainDeviceType.NormalCurtainG1DeviceType.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 2;
                                    bytMinType = 2;
                                }
                                else if (MS04DeviceTypeList.RENVETODryContactDeviceType.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 4;
                                    bytMinType = 0;
                                }
                                else if (SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 10;
                                    bytMinType = 0;
                                }
                                else if (FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 16;
                                    bytMinType = 0;
                                }
                                else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(myDevice.DeviceType)
                                      || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    bytBigType = 4;
                                    bytMinType = 1;
                                }

                                // Counts start from the device type's maximum value. A result of 0
                                // or less adds no rows.
                                int myBinTotalnumTmp = DeviceTypeList.GetMaxValueFromPublicModeGroup(myDevice.DeviceType);//记录当前设备对应的类型，有多少个按键数
                                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    // DLP panels count four entries per value, and the
                                    // small-colour variants six times that again, so a base of 4
                                    // gives 16 and then 96 rows.
                                    myBinTotalnumTmp = myBinTotalnumTmp * 4;
                                    if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(myDevice.DeviceType))
                                    {
                                        myBinTotalnumTmp = myBinTotalnumTmp * 6;
                                    }
                                }
                                for (int j = 1; j <= myBinTotalnumTmp; j++)
                                {
                                    string ff = "";
                                    RENVETOSysPF.GetChannelRemark(myDevice.DeviceType, myDevice.intDIndex, true, ref ff, j);
                                    // Here the class bytes go into the row as byte values, whereas
                                    // the simple-table rows store them as strings.
                                    object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), j.ToString(), ff, myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", bytBigType, bytMinType, "" };
                                    UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                }
                            }
                            #endregion
                            else if ((Twelvein1DeviceTypeList.RENVETO12in1DeviceType.Contains(myDevice.DeviceType)
                                || Sevenin1DeviceTypeList.RENVETO7in1DeviceType.Contains(myDevice.DeviceType)
                                || Eightin1DeviceTypeList.RENVETO8in1DeviceType.Contains(myDevice.DeviceType)
                                || MiniSenserDeviceTypeList.SensorsDeviceTypeList.Contains(myDevice.DeviceType)
                                || MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(myDevice.DeviceType)
                                || MSPUSenserDeviceTypeList.SensorsDeviceTypeList.Contains(myDevice.DeviceType)
                                || MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList.Contains(myDevice.DeviceType)
                                || WindRainSensorDeviceTypeList.RENVETOWindRainSensorDeviceType.Contains(myDevice.DeviceType))//传感器
                                && myButtonType == 10)
                            {
                                // Positions stand for the small-class values 0 to 5 written to the
                                // rows; the shown code names only 2 (temperature) and 3
                                // (humidity). Each sensor family switches on the values it
                                // reports.
                                bool[] keynameIndex = { false, false, false, false, false, false };

                                if (Twelvein1DeviceTypeList.RENVETO12in1DeviceType.Contains(myDevice.DeviceType))
                                {
                                    keynameIndex[0] = true;
                                    keynameIndex[1] = true;
                                    keynameIndex[2] = true;
                                    keynameIndex[4] = true;
                                }
                                else if (Sevenin1DeviceTypeList.RENVETO7in1DeviceType.Contains(myDevice.DeviceType))
                                {
                                    keynameIndex[0] = true;
                                    keynameIndex[1] = true;
                                    keynameIndex[2] = true;
                                    keynameIndex[4] = true;
                                }
                                else if (Eightin1DeviceTypeList.RENVETO8in1DeviceType.Contains(myDevice.DeviceType))
                                {
                                    keynameIndex[0] = true;
                                    keynameIndex[1] = true;
                                    keynameIndex[2] = true;
                                    keynameIndex[4] = true;
                                }
                                else if (MiniSenserDeviceTypeList.SensorsDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    // The sub-lists are checked in order, so a sensor in both the
                                    // ultrasonic and microwave lists gets only the ultrasonic set.
                                    if (MiniSenserDeviceTypeList.SensorsHasULtrasonicDeviceTypeList.Contains(myDevice.DeviceType))
                                    {
                                        keynameIndex[1] = true;
                                        if (MiniSenserDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(myDevice.DeviceType))
                                        {
                                            keynameIndex[2] = true;//温度
                                        }
                                        keynameIndex[4] = true;
                                    }
                                    else if (MiniSenserDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(myDevice.DeviceType))
                                    {
                                        keynameIndex[1] = true;
                                        keynameIndex[0] = true;
                                        keynameIndex[2] = true;
                                        keynameIndex[4] = true;
                                    }
                                    else if (MiniSenserDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(myDevice.DeviceType))
                                    {
                                        keynameIndex[0] = true;
                                        keynameIndex[2] = true;
                                        keynameIndex[3] = true;//湿度
                                        keynameIndex[4] = true;
                                    }
                                    else if (MiniSenserDeviceTypeList.SensorMASLADeviceTypeList.Contains(myDevice.DeviceType))
                                    {
                                        keynameIndex[0] = true;
                                        keynameIndex[4] = true;
                                        keynameIndex[5] = true;
                                    }
                                    else
                                    {
                                        keynameIndex[1] = true;
                                        if (MiniSenserDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(myDevice.DeviceType))
                                        {
                                            keynameIndex[2] = true;//温度
                                        }
                                        keynameIndex[4] = true;
                                    }
                                }
                                else if (MSPUSenserDeviceTypeList.SensorsDeviceTypeList.Contains(myDevice.DeviceType))
                                {
                                    keynameIndex[0] = true;
                                    keynameIndex[1] = true;
                                    // Wireless members of this family drop the temperature value
                                    // and keep 0, 1 and 4.
                                    if (!MSPUSenserDeviceTypeList.SensorsWirelessDeviceTypeList.Contains(myDevice.DeviceType))
                                    {
                                        keynameIndex[2] = true;
                                    }
                                    keynameIndex[4] = true;
                                }
                                else if (MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList.Contains(myDevice.DeviceType))//无线传感器
                                {
                                    keynameIndex[1] = true;
                                    keynameIndex[2] = true;
                                    keynameIndex[4] = true;
                                }
                                else if (MSOUTDeviceTypeList.HDLMSOUTDeviceType.Contains(myDevice.DeviceType))
                                {
                                    keynameIndex[0] = true;
                                    keynameIndex[1] = true;
                                    keynameIndex[2] = true;
                                    keynameIndex[3] = true;
                                    keynameIndex[4] = true;
                                }
                                else if (WindRainSensorDeviceTypeList.RENVETOWindRainSensorDeviceType.Contains(myDevice.DeviceType))
                                {
                                    keynameIndex[2] = true;
                                    keynameIndex[4] = true;
                                }

                                // Each true position adds rows with big class 5 and small class
                                // equal to the position. For a 12in1 device, positions 0, 1, 2 and
                                // 4 give 2+1+1+1 = 5 rows.
                                for (int k = 0; k < keynameIndex.Length; k++)
                                {
                                    if (keynameIndex[k])
                                    {
                                        // Position 0 is the only one that lists two entries,
                                        // numbered 1 and 2. Every other position lists one.
                                        int MyAPPControlDeviceTypeIndex = 1;
                                        if (k == 0)
                                        {
                                            MyAPPControlDeviceTypeIndex = 2;
                                        }
                                        for (int q = 1; q <= MyAPPControlDeviceTypeIndex; q++)
                                        {
                                            object[] temp = { "", "", "", "", "", strModel, strDescription, myDevice.bytSub.ToString(), myDevice.bytDev.ToString(), q.ToString(), myDevice.DevName.Split('\\')[1], myDevice.DeviceType.ToString(), myDevice.intDIndex.ToString(), strModel, strDescription, "", 5, k.ToString(), "" };
                                            UserProjectTableTmp.dgvTable.Rows.Add(temp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            // Always reached, because this line sits after the try/catch rather than inside it.
            UserProjectTableTmp.isAddRows = false;
        }
    #endregion
        /// <summary>
        /// Hides P6. Since Load removed P6 from P5, this changes nothing visible.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            P6.Visible = false;
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl2.SelectedTab == tabPage3)
                {
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the tabPage1 grid from CsConst.APPCommonList. Each non-scene entry gives one
        /// row with its subnet, device ID, name and class bytes. The channel column is fixed at 1,
        /// and device type and index at "0". A null list or entry throws inside the try and leaves
        /// the grid empty or partly filled.
        /// </summary>
        private void showDeviceInfo()
        {
            try
            {
                UserProjectTableTmp2.dgvTable.Rows.Clear();
                for (int i = 0; i < CsConst.APPCommonList.Count; i++)
                {
                    Shared.Common mycommon = CsConst.APPCommonList[i];
                    // Compared as enum names, so an entry is treated as a scene exactly when its
                    // Type prints the same text as Shared.DeviceType.Scene.
                    if (mycommon.Type.ToString() != Shared.DeviceType.Scene.ToString())//将场景排除在外
                    {
                        object[] temp = { "", "", "", "", "", "", "", mycommon.SubnetID.ToString(), mycommon.DeviceID.ToString(), 1,mycommon.Name.ToString(),"0","0","","","",mycommon.BigClass.ToString(),mycommon.MinClass.ToString(), "" };
                        UserProjectTableTmp2.dgvTable.Rows.Add(temp);
                    }
                }
            }
            catch { }
        }

        private void showGloableSceneInfo()
        { 
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            try
            {
                // The download window opens only when the choice dialog returns OK. Cancel leaves
                // CsConst.MyUpload2Down as it was.
                FrmChooseAPPDownloadWays frm = new FrmChooseAPPDownloadWays();
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    CsConst.MyUpload2Down = 16;//表示下载文件
                    FrmDownloadShow frmDown = new FrmDownloadShow();
                    // The handler is attached before the modal ShowDialog call, so it runs when
                    // the download window closes and before this method returns.
                    frmDown.FormClosed += new FormClosedEventHandler(frmDown_FormClosed);
                    frmDown.ShowDialog();
                }
            }
            catch { }
        }

        private void frmDown_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (tabControl1.Visible)
                {
                    if (tabControl1.SelectedTab == tabPage1)
                    {
                    }
                    else if (tabControl1.SelectedTab == tabPage2)
                    {
                    }
                }
                else if (tabControl2.Visible)
                {
                    if (tabControl1.SelectedTab == tabPage3)
                    {
                    }
                    else if (tabControl1.SelectedTab == tabPage4)
                    {
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            try
            { 
            
            }
            catch { }
        }

        /// <summary>
        /// Global scene view: the floor/room panel and tabControl1 are hidden, and tabControl2
        /// takes P10.
        /// </summary>
        private void btn3_Click(object sender, EventArgs e)
        {
            try
            {
                ClickStatus(sender);
                // With P9 hidden, P10 (Dock Fill) grows over the left area freed by P9.
                P9.Visible = false;
                tabControl2.Visible = true;
                tabControl1.Visible = false;
            }
            catch { }
        }

        /// <summary>
        /// Room list view: the floor/room panel is shown next to tabControl1, and the scene list
        /// tab is restored.
        /// </summary>
        private void btn5_Click(object sender, EventArgs e)
        {
            try
            {
                ClickStatus(sender);
                P9.Visible = true;
                tabControl1.Visible = true;
                tabControl2.Visible = false;
                // Adds the tab back only when btn4 has removed it, so repeated clicks never add it
                // twice. A restored tab goes to the end of the tab row.
                if (!tabControl1.TabPages.Contains(tabPage2)) tabControl1.TabPages.Add(tabPage2);
            }
            catch { }
        }

        /// <summary>
        /// Device list view: the floor/room panel and the scene list tab are hidden, then the
        /// binded-device tab is refreshed.
        /// </summary>
        private void btn4_Click(object sender, EventArgs e)
        {
            try
            {
                ClickStatus(sender);
                P9.Visible = false;
                tabControl1.Visible = true;
                tabControl2.Visible = false;
                if (tabControl1.TabPages.Contains(tabPage2)) tabControl1.TabPages.Remove(tabPage2);
                // Called directly because removing tabPage2 while tabPage1 is already selected
                // changes no selection, and so raises no SelectedIndexChanged. Without this call
                // the strip and grids would not refresh.
                tabControl1_SelectedIndexChanged(null,null);
            }
            catch { }
        }

        #region 切换tabControl1中标签页后，tabControl1，tabControl2的可视化效果设置
        //切换tabControl1后，设置可视化
        private void tabControl2_VisibleChanged(object sender, EventArgs e)
        {
            // The designer anchors tabControl2 below tabControl1 at a fixed size. Docking on first
            // show lets it fill P10 in place of tabControl1, which is hidden whenever this one is
            // shown.
            if (tabControl2.Visible) tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        //切换tabControl2后，设置可视化
        private void tabControl1_VisibleChanged(object sender, EventArgs e)
        {
            // Same idea for tabControl1: once shown, it fills P10 instead of keeping its anchored
            // area.
            if (tabControl1.Visible) tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        }
        #endregion

        private void btnAddFloor_Click(object sender, EventArgs e)
        {

        }

        private void btnAddRoom_Click(object sender, EventArgs e)
        {
        }

        //设置菜单栏按钮被点击时的颜色
        private void ClickStatus(object sender)
        {
            // Only the three view buttons are reset to grey, so the highlight always marks the
            // current view. Download and Upload never change colour.
            try
            {
                btn3.BackColor = Color.Gainsboro;
                btn4.BackColor = Color.Gainsboro;
                btn5.BackColor = Color.Gainsboro;
                // A sender that is not a Button, such as null, leaves all three buttons grey.
                if (sender is Button)
                {
                    (sender as Button).BackColor = Color.Yellow;
                }
            }
            catch { }
        }

        private void tspLight1_VisibleChanged(object sender, EventArgs e)
        {
            // Once shown, the strip fills P4 instead of keeping its fixed spot at (16, 17). Its
            // vertical stack layout then has the whole panel height before items overflow.
            if (tspLight1.Visible) tspLight1.Dock = DockStyle.Fill;
        }
    }
}
