using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The start and the project files, through FrmProject's own handlers (run privately by
    /// name) and the project load/save of RENVETOSysPF. Work mode 2 keeps the handlers from
    /// opening the project windows. The chooser lists ProjectData/ beside the test assembly;
    /// creating, opening and saving use the program's own paths (Application.StartupPath, the
    /// test host's folder), and each test removes what it made there.
    /// </summary>
    [Collection("CsConst")]
    public class ProjectTests : IDisposable
    {
        // The work mode these tests choose is given back after each test, for the classes run later.
        private readonly int editMode = CsConst.MyEditMode;

        public void Dispose() { CsConst.MyEditMode = editMode; }

        private static readonly string ProjectRoot = Application.StartupPath + @"\ProjectData\";
        private static readonly string ListRoot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProjectData") + Path.DirectorySeparatorChar;

        private static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return m.Invoke(target, args);
        }

        private static FrmProject NewChooser()
        {
            Directory.CreateDirectory(ProjectRoot);
            Directory.CreateDirectory(ListRoot);
            CsConst.mstrINIDefault = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ini", "LAN0.ini"));
            CsConst.MyEditMode = 2;
            FrmProject frm = new FrmProject(true);
            typeof(FrmProject).GetField("strFolderFullName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, ListRoot);
            typeof(FrmProject).GetField("sProjectsFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, ListRoot);
            return frm;
        }

        private static TextBox Field(FrmProject frm, string name)
        {
            return (TextBox)typeof(FrmProject).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        private static DataGridView Table(FrmProject frm)
        {
            return (DataGridView)typeof(FrmProject).GetField("dgvTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        private static int RowOf(FrmProject frm, string name)
        {
            DataGridView dgv = Table(frm);
            for (int i = 0; i < dgv.Rows.Count; i++) if (dgv.Rows[i].Cells[2].Value.ToString() == name) return i;
            return -1;
        }

        private static void Remove(string path)
        {
            if (Directory.Exists(path)) Directory.Delete(path, true);
        }

        private static string UniqueName() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void CreateProjectMakesItsFolder()
        {
            FrmProject frm = NewChooser();
            Call(frm, "DisPlayProjectToDataGridView");
            string name = UniqueName();
            Field(frm, "txtName").Text = name;
            Call(frm, "btnCreat_Click", null, EventArgs.Empty);
            Assert.True(Directory.Exists(ProjectRoot + name));
            Assert.Equal(name, CsConst.strProjectName);
            Assert.Contains(CsConst.myProgramData, p => p.ProgramName == name);
            Remove(ProjectRoot + name);
        }

        [Fact]
        public void ProjectListShowsTheFolders()
        {
            FrmProject frm = NewChooser();
            string name = UniqueName();
            Directory.CreateDirectory(ListRoot + name);
            File.Delete(ListRoot + "myProgramDataList.dat");
            Call(frm, "DisPlayProjectToDataGridView");
            Assert.True(RowOf(frm, name) >= 0);
            Remove(ListRoot + name);
        }

        [Fact]
        public void DeleteFromTheContextMenuRemovesTheProject()
        {
            FrmProject frm = NewChooser();
            string name = UniqueName();
            Directory.CreateDirectory(ListRoot + name);
            File.Delete(ListRoot + "myProgramDataList.dat");
            Call(frm, "DisPlayProjectToDataGridView");
            DataGridView dgv = Table(frm);
            dgv.CurrentCell = dgv.Rows[RowOf(frm, name)].Cells[2];
            Call(frm, "tsmDel_Click", null, EventArgs.Empty);
            Assert.False(Directory.Exists(ListRoot + name));
            Assert.Equal(-1, RowOf(frm, name));
        }

        [Fact]
        public void ZoneFloorRoomAndDeviceNameSurviveSaveAndOpen()
        {
            CsConst.strProjectName = UniqueName();
            Directory.CreateDirectory(ProjectRoot + CsConst.strProjectName);
            CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
            ZoneProperty zone = new ZoneProperty();
            zone.strZoneName = "Zone A";
            FloorInfo floor = new FloorInfo();
            floor.strFloorName = "Floor 1";
            RoomInfo room = new RoomInfo();
            room.strRoomName = "Room 101";
            DeviceForProject device = new DeviceForProject();
            device.strName = "Ceiling light";
            room.myDeviceList.Add(device);
            floor.RoomList.Add(room);
            zone.FloorList.Add(floor);
            CsConst.myZoneList.Add(zone);
            RENVETOSysPF.saveProjectAllData();

            CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
            string name = CsConst.strProjectName;
            CsConst.strProjectName = "";
            FrmProject frm = NewChooser();
            Directory.CreateDirectory(ListRoot + name);
            File.Delete(ListRoot + "myProgramDataList.dat");
            Call(frm, "DisPlayProjectToDataGridView");
            Call(frm, "dgvProjectList_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(2, RowOf(frm, name), 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(name, CsConst.strProjectName);
            Remove(ListRoot + name);
            Remove(ProjectRoot + name);
            Assert.Single(CsConst.myZoneList);
            Assert.Equal("Zone A", CsConst.myZoneList[0].strZoneName);
            Assert.Equal("Floor 1", CsConst.myZoneList[0].FloorList[0].strFloorName);
            Assert.Equal("Room 101", CsConst.myZoneList[0].FloorList[0].RoomList[0].strRoomName);
            Assert.Equal("Ceiling light", CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList[0].strName);
        }

        [Fact]
        public void ZoneNameChangeIsTold()
        {
            ZoneProperty zone = new ZoneProperty();
            string told = null;
            zone.PropertyChanged += (s, e) => told = e.PropertyName;
            zone.strZoneName = "Lobby";
            Assert.Equal("strZoneName", told);
        }

        [Fact]
        public void WorkModeAndAlwaysShowGoToDefaultIni()
        {
            string path = Path.Combine(Application.StartupPath, "ini", "Default.ini");
            string saved = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                ChooseWorkMode();
            }
            finally
            {
                if (saved != null) File.WriteAllText(path, saved); else File.Delete(path);
            }
        }

        private static void ChooseWorkMode()
        {
            FrmProject frm = NewChooser();
            ComboBox cbo = (ComboBox)typeof(FrmProject).GetField("cboEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            cbo.Items.Clear();
            cbo.Items.Add("0");
            cbo.Items.Add("1");
            cbo.SelectedIndex = 1;
            Assert.Equal(1, CsConst.MyEditMode);
            IniFile ini = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            Assert.Equal("1", ini.IniReadValue("WizardSetup", "SetupMode", ""));
            cbo.SelectedIndex = 0;
            Assert.Equal("0", ini.IniReadValue("WizardSetup", "SetupMode", ""));

            CheckBox chb = (CheckBox)typeof(FrmProject).GetField("chbShowProject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            chb.Checked = false;
            chb.Checked = true;
            Assert.True(CsConst.isAllwaysShowChooseProject);
            Assert.Equal("True", ini.IniReadValue("WizardSetup", "isAllwaysShowChooseProject", ""));
        }
    }
}
