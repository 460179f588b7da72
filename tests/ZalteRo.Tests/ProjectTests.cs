/*
 * Drives the project chooser (FrmProject), the project page (FrmProjectDetail) and its wizard
 * (FrmNewProject) through their private handlers, found and run by reflection, then checks what
 * they leave in CsConst's shared lists, on disk and in ini\Default.ini. Most tests start from
 * MakeProject or NewChooser, which reset the globals the windows read. They act on controls the
 * way a click or an edit would, then run saveProjectAllData and the chooser's getProjectData
 * through SaveAndReopen, so the asserts read data that went through the files. Modal dialogs are
 * answered by Answering, whose timer ticks inside the dialog's own message loop. Work mode,
 * Default.ini, project folders and global lists are given back in Dispose, KeepingDefaultIni and
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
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
    [Collection("Bus")]
    public class ProjectTests : IDisposable
    {
        // The work mode these tests choose is given back after each test, for the classes run later.
        private readonly int editMode = CsConst.MyEditMode;
        private readonly BusStandIn bus;

        /// <summary>
        /// xUnit builds a new ProjectTests for every test and hands in the one BusStandIn of the
        /// "Bus" collection. Tests in one collection run one at a time, which these need because
        /// they share CsConst's static lists, Default.ini and the ProjectData folders.
        /// </summary>
        public ProjectTests(BusStandIn fixture) { bus = fixture; }

        /// <summary>
        /// Runs after every test, failed ones included, so mode 2 set by NewChooser or 0/1 set
        /// through the combo box does not leak. The value restored is the one read when this
        /// instance was built, before the test ran.
        /// </summary>
        public void Dispose() { CsConst.MyEditMode = editMode; }

        /// <summary>
        /// The program's own project folder, joined with backslashes and ending in one, so a
        /// project name appends directly: "T3fa91c07" gives StartupPath\ProjectData\T3fa91c07.
        /// </summary>
        private static readonly string ProjectRoot = Application.StartupPath + @"\ProjectData\";
        /// <summary>
        /// The folder the chooser's grid is pointed at by default. The trailing separator lets a
        /// project name or "myProgramDataList.dat" be appended with a plain +.
        /// </summary>
        private static readonly string ListRoot = Path.Combine(BusStandIn.TestFolder, "ProjectData") + Path.DirectorySeparatorChar;

        private static object Call(object target, string name, params object[] args)
        {
            // GetMethod searches the runtime type for a public or non-public instance method by
            // name. A name with overloads throws AmbiguousMatchException, and a missing name
            // leaves m null, so Invoke fails.
            MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // The argument count must match the method's parameters, or Invoke throws
            // TargetParameterCountException. An exception thrown inside the handler arrives
            // wrapped in TargetInvocationException. For a void handler the result is null.
            return m.Invoke(target, args);
        }

        private static FrmProject NewChooser(string root = null)
        {
            // Both folders are made first. File.Delete on the list file later throws
            // DirectoryNotFoundException when ListRoot is missing, while a missing file inside an
            // existing folder is simply passed over.
            Directory.CreateDirectory(ProjectRoot);
            Directory.CreateDirectory(ListRoot);
            // The chooser takes its settings from LAN0.ini in the test folder instead of the
            // program's own ini.
            CsConst.mstrINIDefault = new IniFile(Path.Combine(BusStandIn.TestFolder, "ini", "LAN0.ini"));
            CsConst.MyEditMode = 2;
            // The instance is never shown; tests run its handlers on it directly.
            FrmProject frm = new FrmProject(true);
            // The private folder fields are overwritten after construction, whatever the
            // constructor put in them. Listing and deleting then work on root: ListRoot by
            // default, ProjectRoot when a test needs the program's saved projects. Both fields
            // take the same path.
            typeof(FrmProject).GetField("strFolderFullName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, root ?? ListRoot);
            typeof(FrmProject).GetField("sProjectsFilePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(frm, root ?? ListRoot);
            return frm;
        }

        private static TextBox Field(FrmProject frm, string name)
        {
            // Reads a private TextBox field by its declared name. The cast throws
            // InvalidCastException when the field holds another control type.
            return (TextBox)typeof(FrmProject).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        private static DataGridView Table(FrmProject frm)
        {
            // The chooser's project grid; RowOf reads it by column position.
            return (DataGridView)typeof(FrmProject).GetField("dgvTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        private static int RowOf(FrmProject frm, string name)
        {
            DataGridView dgv = Table(frm);
            // Compares the text of column 2 of each row with the name and returns the first
            // matching row index. Every row is expected to hold a value in that cell. The -1 for
            // no match is what the tests assert after a delete.
            for (int i = 0; i < dgv.Rows.Count; i++) if (dgv.Rows[i].Cells[2].Value.ToString() == name) return i;
            return -1;
        }

        private static void Remove(string path)
        {
            // Deletes the folder with all its content. A missing folder is skipped, so a finally
            // block may call this after a handler has already removed the project.
            if (Directory.Exists(path)) Directory.Delete(path, true);
        }

        /// <summary>
        /// A GUID in "N" format is 32 hex digits with no hyphens. The first 8 after a "T" give a
        /// 9-character name such as "T3fa91c07", new on every run, so folders left by a failed run
        /// cannot collide.
        /// </summary>
        private static string UniqueName() { return "T" + Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void CreateProjectMakesItsFolder()
        {
            FrmProject frm = NewChooser();
            // The grid is filled before the name is typed, the order a user meets the chooser in.
            Call(frm, "DisPlayProjectToDataGridView");
            string name = UniqueName();
            Field(frm, "txtName").Text = name;
            // The create handler makes the folder under the program's path, not under the ListRoot
            // the chooser lists, which is why the checks below use ProjectRoot.
            Call(frm, "btnCreat_Click", null, EventArgs.Empty);
            Assert.True(Directory.Exists(ProjectRoot + name));
            // Besides the folder, the create makes the project current and adds it to
            // myProgramData.
            Assert.Equal(name, CsConst.strProjectName);
            Assert.Contains(CsConst.myProgramData, p => p.ProgramName == name);
            // Reached only when every assert passed; a failed run leaves a uniquely named folder
            // behind.
            Remove(ProjectRoot + name);
        }

        [Fact]
        public void ProjectListShowsTheFolders()
        {
            FrmProject frm = NewChooser();
            string name = UniqueName();
            Directory.CreateDirectory(ListRoot + name);
            // With the list file gone, the only place the new row can come from is the folder
            // itself. NewChooser already made ListRoot, so this delete never meets a missing
            // directory.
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
            // tsmDel_Click works on the grid's current cell, so the cell is put on the name column
            // of the project's row first.
            dgv.CurrentCell = dgv.Rows[RowOf(frm, name)].Cells[2];
            Call(frm, "tsmDel_Click", null, EventArgs.Empty);
            // Both effects are checked: the folder is gone and the row left the grid. No Remove is
            // needed, since the handler deleted the folder.
            Assert.False(Directory.Exists(ListRoot + name));
            Assert.Equal(-1, RowOf(frm, name));
        }

        [Fact]
        public void DeletedProjectIsNeitherListedNorOpenedAfterARestart()
        {
            // The folder is made under ProjectRoot, and the project becomes current with empty
            // lists.
            string name = MakeProject();
            KeepingDefaultIni(() =>
            {
                // Closing its page saved it: the project list file and the ini name the start opens.
                RENVETOSysPF.saveProjectAllData();
                // This chooser is pointed at ProjectRoot, where the save wrote the list file, so
                // the delete works on the same list the program's start reads.
                FrmProject frm = NewChooser(ProjectRoot);
                Call(frm, "DisPlayProjectToDataGridView");
                DataGridView dgv = Table(frm);
                dgv.CurrentCell = dgv.Rows[RowOf(frm, name)].Cells[2];
                Call(frm, "tsmDel_Click", null, EventArgs.Empty);
                Assert.False(Directory.Exists(ProjectRoot + name));

                // A new chooser rereads the list from disk. A row or myProgramData entry found
                // here would mean the delete left the project in the saved list.
                FrmProject restarted = NewChooser(ProjectRoot);
                Call(restarted, "DisPlayProjectToDataGridView");
                Assert.Equal(-1, RowOf(restarted, name));
                Assert.DoesNotContain(CsConst.myProgramData, p => p.ProgramName == name);
                // An empty ProjectName under WizardSetup means the next start finds no project to
                // reopen.
                Assert.Equal("", new IniFile(Application.StartupPath + @"\ini\Default.ini").IniReadValue("WizardSetup", "ProjectName", ""));
            });
        }

        [Fact]
        public void ZoneFloorRoomAndDeviceNameSurviveSaveAndOpen()
        {
            // The project is built by hand, one object per level, and saved inside
            // KeepingDefaultIni so the program's Default.ini comes back unchanged.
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
            KeepingDefaultIni(RENVETOSysPF.saveProjectAllData);

            // Zones and name are cleared before the open, so the asserts can only pass if the
            // double-click loaded them from the saved files.
            CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
            string name = CsConst.strProjectName;
            CsConst.strProjectName = "";
            FrmProject frm = NewChooser();
            // The grid lists ListRoot, but the saved data lies under ProjectRoot. A folder with
            // the same name in ListRoot gives the grid a row to double-click; the open then reads
            // from the program's path.
            Directory.CreateDirectory(ListRoot + name);
            File.Delete(ListRoot + "myProgramDataList.dat");
            Call(frm, "DisPlayProjectToDataGridView");
            // Arguments are column 2, the project's row, local point 0,0, and a left-button mouse
            // event with 2 clicks: a double-click on the name cell.
            Call(frm, "dgvProjectList_CellMouseDoubleClick", null, new DataGridViewCellMouseEventArgs(2, RowOf(frm, name), 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(name, CsConst.strProjectName);
            // The folders are removed before the zone asserts, so a failing assert does not leave
            // them. The loaded zones are already in memory.
            Remove(ListRoot + name);
            Remove(ProjectRoot + name);
            Assert.Single(CsConst.myZoneList);
            Assert.Equal("Zone A", CsConst.myZoneList[0].strZoneName);
            Assert.Equal("Floor 1", CsConst.myZoneList[0].FloorList[0].strFloorName);
            Assert.Equal("Room 101", CsConst.myZoneList[0].FloorList[0].RoomList[0].strRoomName);
            Assert.Equal("Ceiling light", CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList[0].strName);
        }

        [Fact]
        public void WorkModeAndAlwaysShowGoToDefaultIni()
        {
            string path = Path.Combine(Application.StartupPath, "ini", "Default.ini");
            // The same keep-and-give-back as KeepingDefaultIni, written out: the text is kept and
            // rewritten afterwards, or the file is deleted if there was none before.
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
            // Clearing the items resets SelectedIndex to -1, so setting 1 is always a change and
            // raises the combo's handler. That handler both sets CsConst.MyEditMode and writes
            // SetupMode to Default.ini.
            cbo.Items.Clear();
            cbo.Items.Add("0");
            cbo.Items.Add("1");
            cbo.SelectedIndex = 1;
            Assert.Equal(1, CsConst.MyEditMode);
            IniFile ini = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            Assert.Equal("1", ini.IniReadValue("WizardSetup", "SetupMode", ""));
            // Going from 1 back to 0 is a second change. The test expects the same IniFile object
            // to read "0" now, so each read must see the latest write.
            cbo.SelectedIndex = 0;
            Assert.Equal("0", ini.IniReadValue("WizardSetup", "SetupMode", ""));

            CheckBox chb = (CheckBox)typeof(FrmProject).GetField("chbShowProject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            // Checked is set to false first. Setting Checked to the value it already has raises no
            // CheckedChanged, so a box that starts checked would never run the handler.
            chb.Checked = false;
            chb.Checked = true;
            Assert.True(CsConst.isAllwaysShowChooseProject);
            // The flag is stored as the text "True".
            Assert.Equal("True", ini.IniReadValue("WizardSetup", "isAllwaysShowChooseProject", ""));
        }
    
        // ---- The project page (FrmProjectDetail) as FrmProject opens it, in work mode 0 ----

        private static object Get(object target, string name)
        {
            // Looks up a field by name on the runtime type. A private field declared on a base
            // class is not returned this way, so only fields the type declares itself, or public
            // ones, can be read.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>A project of the given zones made current, as opening it from the chooser leaves it.</summary>
        private static string MakeProject(params ZoneProperty[] zones)
        {
            // The new name becomes current, and its folder under ProjectRoot exists before
            // anything saves into it.
            CsConst.strProjectName = UniqueName();
            Directory.CreateDirectory(ProjectRoot + CsConst.strProjectName);
            // The collection constructor copies the zones into a new list, but the zone objects
            // are the caller's own. References a test keeps therefore point at the objects the
            // page edits.
            CsConst.myZoneList = new ObservableCollection<ZoneProperty>(zones);
            // Every other global list the page and the save read is emptied, so nothing from an
            // earlier test appears on the page or in the saved files.
            CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
            CsConst.myOnlines = new List<DevOnLine>();
            CsConst.myGloableSceneList = new ObservableCollection<Scene>();
            CsConst.myGloableSysLedPanelList = new ObservableCollection<GloableSysLedPanelList>();
            // The same LAN0.ini settings NewChooser uses.
            CsConst.mstrINIDefault = new IniFile(Path.Combine(BusStandIn.TestFolder, "ini", "LAN0.ini"));
            return CsConst.strProjectName;
        }

        private static ZoneProperty Zone(string name, params FloorInfo[] floors)
        {
            ZoneProperty zone = new ZoneProperty();
            zone.strZoneName = name;
            // Floors keep their argument order, so FloorList[0] in an assert is the first floor
            // passed.
            zone.FloorList.AddRange(floors);
            return zone;
        }

        private static FloorInfo Floor(string name, params RoomInfo[] rooms)
        {
            FloorInfo floor = new FloorInfo();
            floor.strFloorName = name;
            // Rooms keep their argument order; RoomList[1] is the second room passed, for example
            // Room 102.
            floor.RoomList.AddRange(rooms);
            return floor;
        }

        private static RoomInfo Room(string name, params DeviceForProject[] devices)
        {
            RoomInfo room = new RoomInfo();
            room.strRoomName = name;
            // Devices keep their argument order; myDeviceList[1] is the second device passed.
            room.myDeviceList.AddRange(devices);
            return room;
        }

        /// <summary>What closing the page does (saveProjectAllData), then the chooser's load of the project.</summary>
        private static void SaveAndReopen(string name)
        {
            // The save notes the project in ini\Default.ini beside the program (shared by every run).
            KeepingDefaultIni(RENVETOSysPF.saveProjectAllData);
            // Only zones and scenes are emptied before the load, so asserts on those lists can
            // pass only if getProjectData restored them from the files.
            CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
            CsConst.myGloableSceneList = new ObservableCollection<Scene>();
            // The name is set back before getProjectData runs, so the load finds the project just
            // saved.
            CsConst.strProjectName = name;
            // A new chooser is built only to run its private load and is never shown.
            Call(new FrmProject(true), "getProjectData");
        }

        /// <summary>
        /// FrmProjectDetail in its border as FrmProject shows it. Its close handler ends the process
        /// after saving; the tests take it off so closing the page leaves the test host running.
        /// </summary>
        private static FrmProjectDetail OpenPage()
        {
            FrmProjectDetail frm = new FrmProjectDetail();
            // Delegate.CreateDelegate binds the page's private FrmProjectDetail_FormClosed to this
            // instance. Delegates with the same target and method compare equal, so -= removes the
            // handler the page attached.
            frm.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), frm, "FrmProjectDetail_FormClosed");
            FrmBorder border = new FrmBorder(frm);
            border.SetPicMain();
            border.Show();
            // DoEvents lets the new window's load and layout messages run before the test looks
            // for its controls.
            Application.DoEvents();
            return frm;
        }

        private static void ClosePage(FrmProjectDetail frm)
        {
            // The page sits two parents deep inside its border. The border is looked up before
            // Close, and is null when the page has no such parent.
            Form border = frm.Parent == null ? null : frm.Parent.Parent as Form;
            frm.Close();
            // Closing the page alone would leave its border window open, so the border is closed
            // and disposed as well.
            if (border != null) { border.Close(); border.Dispose(); }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs a handler that shows modal dialogs; each new dialog is given to answer from the
        /// dialog's own message loop. Returns the type names of the dialogs seen.
        /// </summary>
        private static List<string> Answering(Action act, Action<Form> answer)
        {
            // The forms already open are marked known, so only dialogs opened by act get answered.
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<string> seen = new List<string>();
            // This is the Windows Forms timer. Its Tick runs on the UI thread, and only while a
            // message loop pumps. A modal dialog's own loop does that while act is blocked inside
            // ShowDialog.
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += (o, e) =>
            {
                // OpenForms is copied first because answer may close forms, which changes the
                // collection mid-loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A hidden form is skipped before known.Add runs, so it stays unmarked and is
                    // answered on a later tick once it becomes visible. known.Add returning false
                    // gives each dialog only one answer.
                    if (!f.Visible || !known.Add(f)) continue;
                    seen.Add(f.GetType().Name);
                    answer(f);
                }
            };
            timer.Start();
            // The timer stops in finally, so a throwing act leaves no ticks running into the next
            // test.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            // Empty when act opened no visible dialog.
            return seen;
        }

        /// <summary>Types a name into FrmInputCardNum and presses its OK button.</summary>
        private static void TypeName(Form f, string text)
        {
            // Any other dialog is closed unanswered, so it does not block act.
            if (!(f is FrmInputCardNum)) { f.Close(); return; }
            ((TextBox)Get(f, "txtInput")).Text = text;
            // OK runs through its own handler, which takes the typed text as the new name.
            Call(f, "btnOK_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Item_Click runs with the item itself as sender, as a click on it would give it.
        /// </summary>
        private static void Click(UserZoneItem item) { Call(item, "Item_Click", item, EventArgs.Empty); }

        private static UserZoneItem ZoneItem(FrmProjectDetail frm, string name)
        {
            UserZone zone = (UserZone)Get(frm, "ZoneTmp");
            // Zone items sit in P3 of the page's private UserZone. Single throws when no item or
            // more than one item has the name, so tests use distinct zone names.
            return zone.P3.Controls.OfType<UserZoneItem>().Single(z => z.lbName.Text == name);
        }

        private static UserFloor FloorOf(FrmProjectDetail frm, string name)
        {
            // Finds a floor by the label of its header item; Single throws on no match or a
            // repeated name.
            return frm.pnlFloor2.Controls.OfType<UserFloor>().Single(f => f.FloorTmp.lbName.Text == name);
        }

        private static UserZoneItem RoomOf(UserFloor floor, string name)
        {
            // Finds a room inside the floor's room panel by its label, with the same single-match
            // rule.
            return floor.pnlRoom2.Controls.OfType<UserZoneItem>().Single(r => r.lbName.Text == name);
        }

        private static List<string> Names(UserProjectTable table)
        {
            // Convert.ToString turns a null cell into "", so an empty name shows as "" rather than
            // throwing.
            return table.dgvTable.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[table.NameIndex].Value)).ToList();
        }

        private static DeviceForProject Device(string name, string controlType)
        {
            DeviceForProject device = new DeviceForProject();
            device.strName = name;
            device.strControlType = controlType;
            return device;
        }

        [Fact]
        public void BrowsingZoneFloorAndRoomShowsTheRoomsDevices()
        {
            string name = MakeProject(
                Zone("Zone A", Floor("Floor 1", Room("Room 101", Device("Lamp", "Dimmer")))),
                Zone("Zone B", Floor("Floor 2", Room("Room 201", Device("Fan coil", "Fan")), Room("Room 202", Device("Blind", "Curtain")))));
            FrmProjectDetail frm = OpenPage();
            try
            {
                // Zone B's Floor 2 holds two rooms. Choosing zone, floor and then Room 202 must
                // leave only Blind in the table, not Room 201's Fan coil.
                Click(ZoneItem(frm, "Zone B"));
                UserFloor floor = FloorOf(frm, "Floor 2");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 202"));
                Assert.Equal(new[] { "Blind" }, Names(frm.UserProjectTableTmp));
            }
            finally { ClosePage(frm); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void FloorAndRoomAddedOnThePageAreSavedWithTheProject()
        {
            string name = MakeProject(Zone("Zone A"));
            FrmProjectDetail frm = OpenPage();
            try
            {
                Click(ZoneItem(frm, "Zone A"));
                // The floor goes into the zone chosen just before. The input dialog is answered
                // with "Floor 9".
                Answering(() => Call(frm, "btnAddFloor_Click", null, EventArgs.Empty), f => TypeName(f, "Floor 9"));
                // The new floor is chosen so that the room added next goes into it.
                Click(FloorOf(frm, "Floor 9").FloorTmp);
                Answering(() => Call(frm, "btnAddRoom_Click", null, EventArgs.Empty), f => TypeName(f, "Room 901"));
                Assert.NotNull(RoomOf(FloorOf(frm, "Floor 9"), "Room 901"));
                SaveAndReopen(name);
                // Floor 9 being the only floor after the reload shows the page put it into Zone
                // A's FloorList, not only on screen.
                Assert.Equal("Floor 9", CsConst.myZoneList[0].FloorList.Single().strFloorName);
                Assert.Equal("Room 901", CsConst.myZoneList[0].FloorList[0].RoomList.Single().strRoomName);
            }
            finally { ClosePage(frm); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void DuplicateRoomNameIsRefusedAsExisting()
        {
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101"))));
            FrmProjectDetail frm = OpenPage();
            try
            {
                Click(ZoneItem(frm, "Zone A"));
                Click(FloorOf(frm, "Floor 1").FloorTmp);
                string told = null;
                Answering(() => Call(frm, "btnAddRoom_Click", null, EventArgs.Empty), f =>
                {
                    // BeginInvoke queues the answer on the dialog's loop and returns, so the tick
                    // ends before OK runs. OK with a name already present shows a modal message
                    // box, which a later tick of the same timer picks up.
                    if (f is FrmInputCardNum)
                        f.BeginInvoke((Action)(() =>
                        {
                            ((TextBox)Get(f, "txtInput")).Text = "Room 101";
                            Call(f, "btnOK_Click", null, EventArgs.Empty);
                            // The input dialog is closed once OK returns, whether or not the
                            // refusal left it open.
                            f.Close();
                        }));
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The box's text is read from its field before the box is closed through
                        // its own queue.
                        told = (string)Get(f, "msgbox_text");
                        f.BeginInvoke((Action)f.Close);
                    }
                });
                Assert.Equal("Room 101 already exists.", told);
                // The refused name added nothing: Floor 1 still has only Room 101.
                Assert.Single(CsConst.myZoneList[0].FloorList[0].RoomList);
            }
            finally { ClosePage(frm); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void RoomFloorAndZoneDeletedOnThePageStayDeleted()
        {
            string name = MakeProject(
                Zone("Zone A", Floor("Floor 1", Room("Room 101"), Room("Room 102")), Floor("Floor 2")),
                Zone("Zone B"));
            FrmProjectDetail frm = OpenPage();
            try
            {
                Click(ZoneItem(frm, "Zone A"));
                UserFloor floor = FloorOf(frm, "Floor 1");
                // Their X buttons, as the user clicks them (a hidden button takes no click).
                RoomOf(floor, "Room 101").btnDelete.PerformClick();
                FloorOf(frm, "Floor 2").FloorTmp.btnDelete.PerformClick();
                Click(ZoneItem(frm, "Zone B"));
                // Zone B is chosen first, so the context-menu delete removes it and not Zone A.
                Call(Get(frm, "ZoneTmp"), "deleteSelectedZoneToolStripMenuItem_Click", null, EventArgs.Empty);
                SaveAndReopen(name);
                // After the reload the data must be exactly one zone with one floor and one room:
                // Room 102, the one not deleted.
                ZoneProperty zone = CsConst.myZoneList.Single();
                Assert.Equal("Zone A", zone.strZoneName);
                Assert.Equal("Floor 1", zone.FloorList.Single().strFloorName);
                Assert.Equal("Room 102", zone.FloorList[0].RoomList.Single().strRoomName);
            }
            finally { ClosePage(frm); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void ShownZoneDeletedOnThePageTakesItsFloorsAndTableAlong()
        {
            string name = MakeProject(
                Zone("Zone A", Floor("Floor 1", Room("Room 101", Device("Lamp", "Dimmer")))),
                Zone("Zone B", Floor("Floor 2")));
            FrmProjectDetail frm = OpenPage();
            try
            {
                Click(ZoneItem(frm, "Zone A"));
                UserFloor floor = FloorOf(frm, "Floor 1");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 101"));
                // The table holds Lamp first, so its emptying afterwards comes from the zone
                // delete.
                Assert.Equal(new[] { "Lamp" }, Names(frm.UserProjectTableTmp));
                Call(Get(frm, "ZoneTmp"), "deleteSelectedZoneToolStripMenuItem_Click", null, EventArgs.Empty);
                // Deleting the shown zone clears both the floor panel and the device table.
                Assert.Empty(frm.pnlFloor2.Controls.OfType<UserFloor>());
                Assert.Empty(Names(frm.UserProjectTableTmp));
                Click(ZoneItem(frm, "Zone B"));
                // Zone B's floor still appears when that zone is chosen.
                Assert.NotNull(FloorOf(frm, "Floor 2"));
            }
            finally { ClosePage(frm); Remove(ProjectRoot + name); }
        }

        /// <summary>
        /// A room and a floor before the shown room deleted on the page: a rename in the table goes
        /// to the shown room's device; the shown room deleted: its table goes with it.
        /// </summary>
        [Fact]
        public void RoomAndFloorDeletedOnThePageLeaveTheTableToItsRoom()
        {
            string name = MakeProject(Zone("Zone A",
                Floor("Floor 0", Room("R0", Device("Spare", "Dimmer"))),
                Floor("Floor 1", Room("R1", Device("Hall light", "Dimmer")), Room("R2", Device("Curtain1", "Curtain")))));
            FrmProjectDetail page = OpenPage();
            try
            {
                Click(ZoneItem(page, "Zone A"));
                UserFloor floor = FloorOf(page, "Floor 1");
                Click(floor.FloorTmp);
                // R2 is shown before the deletes, so the deleted R1 and Floor 0 both come before
                // the shown room in their lists.
                Click(RoomOf(floor, "R2"));
                RoomOf(floor, "R1").btnDelete.PerformClick();
                FloorOf(page, "Floor 0").FloorTmp.btnDelete.PerformClick();
                DataGridView rows = page.UserProjectTableTmp.dgvTable;
                // Row 0 is selected before its name cell is set. After the deletes, row 0 is R2's
                // Curtain1.
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                rows[page.UserProjectTableTmp.NameIndex, 0].Value = "Drape";
                // Single floor and single room confirm the deletes. The rename reached R2's first
                // device, Curtain1, not the Hall light of the deleted R1.
                Assert.Equal("Drape", CsConst.myZoneList[0].FloorList.Single().RoomList.Single().myDeviceList[0].strName);
                RoomOf(floor, "R2").btnDelete.PerformClick();
                Assert.Empty(Names(page.UserProjectTableTmp));
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }
    
        /// <summary>Runs a job that writes ini\Default.ini beside the program and gives the file back afterwards.</summary>
        private static void KeepingDefaultIni(Action job)
        {
            string path = Path.Combine(Application.StartupPath, "ini", "Default.ini");
            // The text is kept before the job runs and rewritten in finally, or the file is
            // deleted when there was none, so even a failing job leaves Default.ini as it was.
            string saved = File.Exists(path) ? File.ReadAllText(path) : null;
            try { job(); }
            finally { if (saved != null) File.WriteAllText(path, saved); else File.Delete(path); }
        }

        [Fact]
        public void RegisteredAccountIsTakenForTheLogIn()
        {
            KeepingDefaultIni(() =>
            {
                FrmProject frm = NewChooser();
                // The register window opens inside a border. The answer finds UserRegister in it
                // by Name, fills the e-mail and two matching password boxes, and runs OK.
                List<string> seen = Answering(() => Call(frm, "btnRegiste_Click", null, EventArgs.Empty), f =>
                {
                    UserRegister reg = f.Controls.Find("UserRegister", true).OfType<UserRegister>().FirstOrDefault();
                    // Any window without the register control is closed unanswered.
                    if (reg == null) { f.Close(); return; }
                    ((TextBox)Get(reg, "txtEmail")).Text = "new@example.com";
                    ((TextBox)Get(reg, "txtPassword")).Text = "secret";
                    ((TextBox)Get(reg, "txtPassword2")).Text = "secret";
                    Call(reg, "btnOK_Click", null, EventArgs.Empty);
                });
                // The log-in it starts runs in the background (no cloud here: it tells so in a message
                // box, closed here); its end turns the button on again.
                HashSet<Form> closed = new HashSet<Form>();
                // Waits up to 30 seconds, polling every 50 ms. DoEvents lets the end of the
                // background log-in reach the UI thread and turn the button on.
                DateTime until = DateTime.Now.AddSeconds(30);
                while (!frm.btnLogin.Enabled && DateTime.Now < until)
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm" && closed.Add(f)) f.BeginInvoke((Action)f.Close);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // The button being on means the log-in ended within the wait.
                Assert.True(frm.btnLogin.Enabled);
                Assert.Contains("FrmBorder", seen);
                IniFile ini = new IniFile(Application.StartupPath + @"\ini\Default.ini");
                // The e-mail typed at registration is stored under UserInformation.
                Assert.Equal("new@example.com", ini.IniReadValue("UserInformation", "UserEmail", ""));
                // The password is kept beside the program only for Auto Login, whose start logs in with it.
                Assert.Equal("", ini.IniReadValue("UserInformation", "UserPassword", ""));
                ((CheckBox)Get(frm, "chbAutoLogin")).Checked = true;
                Assert.Equal("secret", ini.IniReadValue("UserInformation", "UserPassword", ""));
            });
        }

        [Fact]
        public void StartOpensTheLastProjectWhenTheChooserIsNotAlwaysShown()
        {
            // The network settings are kept before the start so the finally block can give them
            // back to the tests that follow.
            string localIP = CsConst.myLocalIP, busIP = HDLUDP.BroadcastIP;
            int busPort = HDLUDP.BusUDPPort;
            string name = MakeProject(Zone("Zone S", Floor("Floor S")));
            KeepingDefaultIni(() =>
            {
                try
                {
                    IniFile ini = new IniFile(Application.StartupPath + @"\ini\Default.ini");
                    // SetupMode "0" makes the start run in work mode 0.
                    ini.IniWriteValue("WizardSetup", "SetupMode", "0");
                    ini.IniWriteValue("WizardSetup", "isAllwaysShowChooseProject", "True");
                    // The project was last opened and saved on closing its page (always show still on).
                    RENVETOSysPF.saveProjectAllData();
                    // Always-show is switched off only after the save, so the project just saved
                    // is the one the start opens without showing the chooser.
                    ini.IniWriteValue("WizardSetup", "isAllwaysShowChooseProject", "False");
                    // Zones and name are cleared so the asserts can pass only if the start loaded
                    // them.
                    CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
                    CsConst.strProjectName = "";

                    // The parameterless constructor is the program's start. Showing it and pumping
                    // its messages lets it open the project page.
                    using (FrmProject start = new FrmProject())
                    {
                        start.Show();
                        Application.DoEvents();
                        // Controls.Find with searchAllChildren matches the Name property at any
                        // depth, so the page is found only if its Name is "FrmProjectDetail".
                        FrmProjectDetail page = Application.OpenForms.OfType<FrmBorder>()
                            .SelectMany(b => b.Controls.Find("FrmProjectDetail", true)).OfType<FrmProjectDetail>().FirstOrDefault();
                        // The closing handler is removed before the asserts, so a failing assert
                        // still closes the page without ending the process.
                        if (page != null) page.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), page, "FrmProjectDetail_FormClosed");
                        try
                        {
                            Assert.NotNull(page);
                            Assert.Equal(name, CsConst.strProjectName);
                            Assert.Equal("Floor S", CsConst.myZoneList.Single().FloorList.Single().strFloorName);
                        }
                        finally { if (page != null) ClosePage(page); }
                    }
                }
                finally
                {
                    CsConst.myLocalIP = localIP;
                    HDLUDP.BroadcastIP = busIP;
                    HDLUDP.BusUDPPort = busPort;
                    // The program files are set up again, and the socket is opened again on the
                    // kept local IP; with no kept IP, no socket is opened.
                    BusStandIn.UseProgramFiles();
                    if (localIP != null) CsConst.mySends.IniTheSocket(localIP);
                    Remove(ProjectRoot + name);
                }
            });
        }
    
        /// <summary>The wizard (FrmNewProject) the page's back button shows; null when none opened.</summary>
        private static FrmNewProject OpenWizard(FrmProjectDetail page)
        {
            // The back button opens the wizard inside a border. DoEvents lets that window show
            // before the search.
            Call(page, "btnBack_Click", null, EventArgs.Empty);
            Application.DoEvents();
            return Application.OpenForms.OfType<FrmBorder>()
                .SelectMany(b => b.Controls.Find("FrmNewProject", true)).OfType<FrmNewProject>().FirstOrDefault();
        }

        private static void CloseWizard(FrmNewProject wizard)
        {
            // The wizard sits two parents deep in its border. Closing the border takes the wizard
            // with it; a wizard without one is closed itself.
            Form border = wizard.Parent == null ? null : wizard.Parent.Parent as Form;
            if (border != null) border.Close(); else wizard.Close();
            Application.DoEvents();
        }

        /// <summary>The wizard with its first zone, the floor and the room chosen as a user clicks them.</summary>
        private static void ChooseRoom(FrmNewProject wizard, string zone, string floor, string room)
        {
            // Each step uses Single, so a missing or repeated zone, floor or room name throws.
            Click(wizard.ZoneTmp.P3.Controls.OfType<UserZoneItem>().Single(z => z.lbName.Text == zone));
            UserFloor f = wizard.pnlFloor2.Controls.OfType<UserFloor>().Single(x => x.FloorTmp.lbName.Text == floor);
            Click(f.FloorTmp);
            Click(RoomOf(f, room));
        }

        [Fact]
        public void ZoneAddedInTheWizardShowsOnThePageAndIsSaved()
        {
            string name = MakeProject(Zone("Zone A"));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                Assert.NotNull(wizard);
                // The zone is added through the wizard's own UserZone handler, and the input
                // dialog gets "Zone W".
                Answering(() => Call(wizard.ZoneTmp, "btnAdd_Click", null, EventArgs.Empty), f => TypeName(f, "Zone W"));
                CloseWizard(wizard);
                // The new zone is on the page as soon as the wizard closes, without reopening the
                // page.
                Assert.NotNull(ZoneItem(page, "Zone W"));
                SaveAndReopen(name);
                // After the reload the zones come back in order: the old one first, then the one
                // added.
                Assert.Equal(new[] { "Zone A", "Zone W" }, CsConst.myZoneList.Select(z => z.strZoneName));
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void WizardCountsFollowAZoneAddedAndDeleted()
        {
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", Device("Lamp", "Dimmer")))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                Label counts = (Label)Get(wizard, "lbCount");
                Answering(() => Call(wizard.ZoneTmp, "btnAdd_Click", null, EventArgs.Empty), f => TypeName(f, "Zone W"));
                // Adding Zone W moves only the first number, from 1 to 2.
                Assert.Equal("2 / 1 / 1 / 1", counts.Text);
                Click(wizard.ZoneTmp.P3.Controls.OfType<UserZoneItem>().Single(z => z.lbName.Text == "Zone W"));
                Call(wizard.ZoneTmp, "deleteSelectedZoneToolStripMenuItem_Click", null, EventArgs.Empty);
                // Deleting the chosen Zone W takes the first number back to 1.
                Assert.Equal("1 / 1 / 1 / 1", counts.Text);
                Click(wizard.ZoneTmp.P3.Controls.OfType<UserZoneItem>().Single(z => z.lbName.Text == "Zone A"));
                // Zone A has one floor, so Single finds it.
                RoomOf(wizard.pnlFloor2.Controls.OfType<UserFloor>().Single(), "Room 101").btnDelete.PerformClick();
                // Deleting Room 101, which held the only device, takes the last two numbers from 1
                // to 0.
                Assert.Equal("1 / 1 / 0 / 0", counts.Text);
                CloseWizard(wizard);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        /// <summary>
        /// In the wizard, a room before the shown one deleted: a rename in the table goes to the
        /// shown room's device; the shown room deleted: its table goes with it.
        /// </summary>
        [Fact]
        public void RoomDeletedInTheWizardLeavesTheTableToItsRoom()
        {
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("R1", Device("Hall light", "Dimmer")), Room("R2", Device("Curtain1", "Curtain")))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                // R2 is shown, so the R1 deleted next lies before the shown room.
                ChooseRoom(wizard, "Zone A", "Floor 1", "R2");
                UserFloor floor = wizard.pnlFloor2.Controls.OfType<UserFloor>().Single();
                RoomOf(floor, "R1").btnDelete.PerformClick();
                UserProjectTable table = wizard.UserProjectTableTmp;
                // Row 0 is R2's Curtain1 once R1 is gone. Its name cell is set directly.
                table.dgvTable[table.NameIndex, 0].Value = "Drape";
                // R1 is gone, so the single room left must carry the rename.
                Assert.Equal("Drape", CsConst.myZoneList[0].FloorList[0].RoomList.Single().myDeviceList[0].strName);
                RoomOf(floor, "R2").btnDelete.PerformClick();
                Assert.Empty(Names(table));
                CloseWizard(wizard);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        /// <summary>
        /// In the wizard, the button count typed into the box of a panel's row goes to that panel,
        /// when Enter has moved the table on to the next row before the box gives its value.
        /// </summary>
        [Fact]
        public void ButtonCountTypedInTheWizardGoesToItsPanel()
        {
            // Both devices start with an empty control type; the loop below types Panel and
            // Curtain in.
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("R1", Device("Panel1", ""), Device("Curtain1", "")))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                ChooseRoom(wizard, "Zone A", "Floor 1", "R1");
                UserProjectTable table = wizard.UserProjectTableTmp;
                DataGridView dgv = table.dgvTable;
                int count = table.intButtonCountIndex;
                foreach (var type in new[] { Tuple.Create(0, "Panel"), Tuple.Create(1, "Curtain") })
                {
                    // Each type is typed through the grid's editing control, between BeginEdit and
                    // EndEdit, the way a user edits the cell.
                    dgv.CurrentCell = dgv[table.OFFlineControlTypeIndex, type.Item1];
                    dgv.BeginEdit(true);
                    dgv.EditingControl.Text = type.Item2;
                    dgv.EndEdit();
                }
                dgv.CurrentCell = dgv[count, 0];
                // A click on the count column of the panel row shows the NumericUpDown box over
                // it.
                Call(table, "dgvTable_CellClick", dgv, new DataGridViewCellEventArgs(count, 0));
                NumericUpDown box = (NumericUpDown)Get(table, "numButtonCount");
                Assert.True(box.Visible);
                dgv.CurrentCell = dgv[count, 1];     // Enter
                box.Value = 4;                       // given when the box is left
                // Even though the current cell has already moved to row 1, the 4 lands in the
                // panel's row 0, and the curtain row shows "N/A".
                Assert.Equal(new[] { "4", "N/A" }, new[] { dgv[count, 0].Value, dgv[count, 1].Value });
                CloseWizard(wizard);
                SaveAndReopen(name);
                // Saved counts are 4 for the panel and 0 for the curtain, the row that showed
                // "N/A".
                Assert.Equal(new byte[] { 4, 0 }, CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList.Select(d => d.bytPanelKeyCount));
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void DeviceRowsPastedNamedTypedAndDeletedInTheWizardAreSaved()
        {
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101"))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                ChooseRoom(wizard, "Zone A", "Floor 1", "Room 101");
                UserProjectTable table = wizard.UserProjectTableTmp;
                // Three lines, each ending in CRLF. The assert below shows they give three rows,
                // with no empty fourth row. Clipboard calls need an STA thread.
                Clipboard.SetText("Lamp\r\nFan\r\nSpare\r\n");
                Call(table, "improtFromToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Lamp", "Fan", "Spare" }, Names(table));

                DataGridView dgv = table.dgvTable;
                dgv.ClearSelection();
                dgv.Rows[0].Selected = true;
                // Row 0 is selected before its name and control type are set.
                dgv[table.NameIndex, 0].Value = "Hall lamp";
                dgv[table.OFFlineControlTypeIndex, 0].Value = "Dimmer";
                dgv.ClearSelection();
                // Row 2, "Spare", is selected and deleted through the table's menu handler.
                dgv.Rows[2].Selected = true;
                Call(table, "deleteSelectedToolStripMenuItem_Click", null, EventArgs.Empty);
                CloseWizard(wizard);

                SaveAndReopen(name);
                List<DeviceForProject> devices = CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList;
                // After the reload, the rename and the delete both show: "Hall lamp" and "Fan", in
                // that order.
                Assert.Equal(new[] { "Hall lamp", "Fan" }, devices.Select(d => d.strName));
                Assert.Equal("Dimmer", devices[0].strControlType);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void RowRenamedInTheWizardAfterAPasteOfNothingIsSaved()
        {
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", Device("Lamp", "")))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                ChooseRoom(wizard, "Zone A", "Floor 1", "Room 101");
                UserProjectTable table = wizard.UserProjectTableTmp;
                // The paste runs on an empty clipboard. Row 0 still holds Lamp, and its rename
                // afterwards must still be saved.
                Clipboard.Clear();
                Call(table, "improtFromToolStripMenuItem_Click", null, EventArgs.Empty);
                DataGridView dgv = table.dgvTable;
                dgv.ClearSelection();
                dgv.Rows[0].Selected = true;
                dgv[table.NameIndex, 0].Value = "Hall lamp";
                CloseWizard(wizard);

                SaveAndReopen(name);
                Assert.Equal(new[] { "Hall lamp" }, CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList.Select(d => d.strName));
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void DeviceChosenForARowGivesItsTypeToTheRow()
        {
            DeviceForProject placed = Device("Dimmer 1", "");
            // The device already placed in Room 102 gets the first dimmer type in the list.
            placed.DeviceType = DimmerDeviceTypeList.RENVETODimmerDeviceTypeList[0];
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", Device("New light", "")), Room("Room 102", placed))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                ChooseRoom(wizard, "Zone A", "Floor 1", "Room 101");
                UserProjectTable table = wizard.UserProjectTableTmp;
                // A content click in the ChooseDeviceIndex column of row 0 opens the device
                // chooser inside a border.
                Answering(() => Call(table, "dgvTable_CellContentClick", table.dgvTable, new DataGridViewCellEventArgs(table.ChooseDeviceIndex, 0)), f =>
                {
                    UserChooseDevice choose = f.Controls.Find("UserChooseDevice", true).OfType<UserChooseDevice>().FirstOrDefault();
                    if (choose == null) { f.Close(); return; }
                    // In the chooser: Room 102, then its single device through
                    // tmp_UserControlClick with the device as sender, then OK.
                    UserFloor floor = choose.pnlPro2.Controls.OfType<UserFloor>().Single();
                    Click(RoomOf(floor, "Room 102"));
                    Call(floor, "tmp_UserControlClick", choose.pnlPro3.Controls.OfType<UserDevice>().Single(), EventArgs.Empty);
                    Call(choose, "btnOK_Click", null, EventArgs.Empty);
                });
                // Row 0 now shows the chosen device's type. Both sides are compared as text.
                Assert.Equal(placed.DeviceType.ToString(), table.dgvTable[table.DeviceTypeIndex, 0].Value.ToString());
                CloseWizard(wizard);
                SaveAndReopen(name);
                // The reload keeps the type on Room 101's device.
                Assert.Equal(placed.DeviceType, CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList[0].DeviceType);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }
    
        [Fact]
        public void DeviceGivenAControlTypeInTheWizardShowsOnThePage()
        {
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101"))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                ChooseRoom(wizard, "Zone A", "Floor 1", "Room 101");
                UserProjectTable table = wizard.UserProjectTableTmp;
                // Two rows are pasted, and only the first, Lamp, gets a control type.
                Clipboard.SetText("Lamp\r\nFan\r\n");
                Call(table, "improtFromToolStripMenuItem_Click", null, EventArgs.Empty);
                // The user types the lamp's control type into its cell.
                DataGridView dgv = table.dgvTable;
                dgv.CurrentCell = dgv[table.OFFlineControlTypeIndex, 0];
                dgv.BeginEdit(true);
                Assert.NotNull(dgv.EditingControl);
                dgv.EditingControl.Text = "Dimmer";
                dgv.EndEdit();
                CloseWizard(wizard);

                Click(ZoneItem(page, "Zone A"));
                UserFloor floor = FloorOf(page, "Floor 1");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 101"));
                // Only Lamp appears on the page, not the Fan pasted beside it without a type.
                Assert.Equal(new[] { "Lamp" }, Names(page.UserProjectTableTmp));
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void DeviceRenamedOnThePageIsTheRowsDevice()
        {
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", Device("Lamp", "Dimmer"), Device("Fan", "Relay")))));
            FrmProjectDetail page = OpenPage();
            try
            {
                Click(ZoneItem(page, "Zone A"));
                UserFloor floor = FloorOf(page, "Floor 1");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 101"));
                // The fan's row clicked and its name cell edited.
                DataGridView rows = page.UserProjectTableTmp.dgvTable;
                rows.ClearSelection();
                // Row 1, the fan, is selected before its name cell is set.
                rows.Rows[1].Selected = true;
                rows[page.UserProjectTableTmp.NameIndex, 1].Value = "Ceiling fan";
                SaveAndReopen(name);
                // The lamp keeps its name; only the second device was renamed.
                Assert.Equal(new[] { "Lamp", "Ceiling fan" }, CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList.Select(d => d.strName));
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void ChannelOfTheChosenDeviceGivenToARoomInTheWizardShowsOnThePage()
        {
            // The first dimmer type whose GetMaxValueFromPublicModeGroup is above 1, so a channel
            // 2 exists for it. First throws if no type qualifies.
            int dimmer = DimmerDeviceTypeList.RENVETODimmerDeviceTypeList.First(t => DeviceTypeList.GetMaxValueFromPublicModeGroup(t) > 1);
            DeviceForProject placed = Device("Dimmer 1", "");
            placed.DeviceType = dimmer;
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", Device("Hall lamp", "")), Room("Room 102", placed))));
            FrmProjectDetail page = OpenPage();
            try
            {
                FrmNewProject wizard = OpenWizard(page);
                ChooseRoom(wizard, "Zone A", "Floor 1", "Room 101");
                UserProjectTable table = wizard.UserProjectTableTmp;
                // Two dialogs come in turn: the device chooser, then FrmallocateChannel for the
                // lamp's channels.
                List<string> seen = Answering(() => Call(table, "dgvTable_CellContentClick", table.dgvTable, new DataGridViewCellEventArgs(table.ChooseDeviceIndex, 0)), f =>
                {
                    UserChooseDevice choose = f.Controls.Find("UserChooseDevice", true).OfType<UserChooseDevice>().FirstOrDefault();
                    if (choose != null)
                    {
                        UserFloor chooseFloor = choose.pnlPro2.Controls.OfType<UserFloor>().Single();
                        Click(RoomOf(chooseFloor, "Room 102"));
                        Call(chooseFloor, "tmp_UserControlClick", choose.pnlPro3.Controls.OfType<UserDevice>().Single(), EventArgs.Empty);
                        Call(choose, "btnOK_Click", null, EventArgs.Empty);
                        return;
                    }
                    // The lamp's device: its channel 2 dropped into Room 102.
                    FrmallocateChannel allocate = f as FrmallocateChannel;
                    if (allocate == null) { f.Close(); return; }
                    // In the allocation window, Room 102 is chosen as the room that receives the
                    // channel.
                    Click(RoomOf(allocate.pnlFloor2.Controls.OfType<UserFloor>().Single(), "Room 102"));
                    Control free = (Control)Get(allocate, "P4"), room = (Control)Get(allocate, "P3");
                    // P4 holds the free channels as labels tagged with their number. The label
                    // tagged 2 is taken.
                    Label channel = free.Controls.OfType<Label>().Single(l => (int)l.Tag == 2);
                    // The drop handler is called on P3 with the channel's label as drag data, as a
                    // drag from P4 would end.
                    Call(allocate, "P3_DragDrop", room, new DragEventArgs(new DataObject(channel), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    allocate.Close();
                });
                Assert.Contains("FrmallocateChannel", seen);
                CloseWizard(wizard);

                Click(ZoneItem(page, "Zone A"));
                UserFloor floor = FloorOf(page, "Floor 1");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 102"));
                // Room 102 now lists the placed dimmer and a new row named after the lamp plus its
                // channel number: "Hall lamp 2".
                Assert.Equal(new[] { "Dimmer 1", "Hall lamp 2" }, Names(page.UserProjectTableTmp));
                SaveAndReopen(name);
                // RoomList[1] is Room 102, and myDeviceList[1] is the row the drop added. It
                // carries channel 2 and the dimmer's type.
                DeviceForProject given = CsConst.myZoneList[0].FloorList[0].RoomList[1].myDeviceList[1];
                Assert.Equal(2, given.Channel);
                Assert.Equal(dimmer, given.DeviceType);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        /// <summary>A drop at the middle of a grid row, as the drag of another grid ends there.</summary>
        private static DragEventArgs DropOn(DataGridView from, DataGridView target, int row, int column)
        {
            // The cell's rectangle in the target's client coordinates. It is Rectangle.Empty when
            // the cell is not displayed, which puts the point at the grid's top-left corner.
            // Example: a cell at 40,22 sized 100 by 22 gives the client point 90,33.
            Rectangle cell = target.GetCellDisplayRectangle(column, row, false);
            Point at = target.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            // DragEventArgs takes X and Y in screen coordinates. The data is the source grid, the
            // key state is 0, and the allowed effect and the effect are both Copy.
            return new DragEventArgs(new DataObject(from), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        [Fact]
        public void ModuleDroppedOnARoomDeviceIsBoundToIt()
        {
            DeviceForProject lamp = Device("Lamp", "Dimmer");
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", lamp))));
            int dimmer = DimmerDeviceTypeList.RENVETODimmerDeviceTypeList[0];
            // Found on the hub (FrmAddDeviceByPressButton gives it to the project this way).
            RENVETOSysPF.AddItsDefaultSettings(dimmer, 5, "1-10\\DIM", "", "");
            FrmProjectDetail page = OpenPage();
            try
            {
                Click(ZoneItem(page, "Zone A"));
                UserFloor floor = FloorOf(page, "Floor 1");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 101"));
                // The binding view fills the module table. DoEvents lets it show, so DropOn can
                // find a displayed cell.
                Call(page, "btnBinded_Click", null, EventArgs.Empty);
                Application.DoEvents();
                DataGridView rows = page.UserProjectTableTmp.dgvTable, modules = page.UserDeviceTableTmp.dgvTable;
                // Only the one module added above is listed.
                Assert.Equal(1, modules.RowCount);
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                // Project row 0 is selected and dropped on module row 0 in the name column. The
                // module grid is the sender.
                Call(page, "DeviceType_DragDrop", modules, DropOn(rows, modules, 0, page.UserDeviceTableTmp.NameIndex));
                // The lamp's row now shows the module's device ID.
                Assert.Equal("10", rows[page.UserProjectTableTmp.DeviceIDIndex, 0].Value.ToString());
                SaveAndReopen(name);
                DeviceForProject bound = CsConst.myZoneList[0].FloorList[0].RoomList[0].myDeviceList[0];
                // The saved lamp keeps the module's data index 5, its dimmer type and device ID
                // 10.
                Assert.Equal(5, bound.DeviceDataIndex);
                Assert.Equal(dimmer, bound.DeviceType);
                Assert.Equal(10, bound.DeviceID);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); CsConst.myDimmers = new List<Dimmer>(); }
        }

        [Fact]
        public void SceneAddedAndNamedInSceneInfoIsSaved()
        {
            string name = MakeProject(Zone("Zone A"));
            FrmProjectDetail page = OpenPage();
            try
            {
                // The sender is the page's own btnTarget, read from its field.
                List<string> seen = Answering(() => Call(page, "btnTarget_Click", Get(page, "btnTarget"), EventArgs.Empty), f =>
                {
                    FrmSetSceneInfo scenes = f.Controls.Find("FrmSetSceneInfo", true).OfType<FrmSetSceneInfo>().FirstOrDefault();
                    if (scenes != null)
                    {
                        Call(scenes, "btnAdd_Click", null, EventArgs.Empty);
                        DataGridView dgv = (DataGridView)Get(scenes, "dgvScene");
                        // Column 1 of the new row takes the remark and column 2 the time, typed as
                        // "30".
                        dgv[1, 0].Value = "Welcome";
                        dgv[2, 0].Value = "30";
                    }
                    f.Close();
                });
                Assert.Contains("FrmBorder", seen);
                SaveAndReopen(name);
                Assert.Equal("Welcome", CsConst.myGloableSceneList.Single().Remark);
                // The saved time comes back as the number 30.
                Assert.Equal(30, CsConst.myGloableSceneList[0].time);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }

        [Fact]
        public void KeyRemarkEditedInCommonButtonsIsSaved()
        {
            string name = MakeProject(Zone("Zone A"));
            Panel panel = new Panel { DeviceName = "Hall panel" };
            // Two keys, both in mode 1 with empty remarks.
            panel.PanelKey.Add(new RENVETOButton { ID = 1, Mode = 1, Remark = "" });
            panel.PanelKey.Add(new RENVETOButton { ID = 2, Mode = 1, Remark = "" });
            CsConst.myPanels = new List<Panel> { panel };
            FrmProjectDetail page = OpenPage();
            try
            {
                Answering(() => Call(page, "btnLED_Click", Get(page, "btnLED"), EventArgs.Empty), f =>
                {
                    UserButtonCommon keys = f.Controls.Find("UserButtonCommon", true).OfType<UserButtonCommon>().FirstOrDefault();
                    // Column 3 of row 1 is the second key's remark.
                    if (keys != null) ((DataGridView)Get(keys, "dgvKeys"))[3, 1].Value = "Curtain open";
                    f.Close();
                });
                SaveAndReopen(name);
                // Only the second key's remark changed; the first stays empty.
                Assert.Equal(new[] { "", "Curtain open" }, CsConst.myPanels.Single().PanelKey.Select(k => k.Remark));
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); CsConst.myPanels = new List<Panel>(); }
        }

        [Fact]
        public void DeviceViewOpensTheHubInPlaceOfThePage()
        {
            string name = MakeProject(Zone("Zone A"));
            FrmProjectDetail page = OpenPage();
            // The border is taken before the click, since the assert checks that it is hidden.
            Form border = (Form)page.Parent.Parent;
            // The open forms are noted so the hub can be picked out as new.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            try
            {
                Call(page, "btnDevice_Click", null, EventArgs.Empty);
                Application.DoEvents();
                // Except drops forms open before the click. SingleOrDefault gives null when no hub
                // opened.
                frmMain hub = Application.OpenForms.OfType<frmMain>().Except(before.OfType<frmMain>()).SingleOrDefault();
                if (hub != null)
                {
                    // The hub's closing handler is removed before it is closed and disposed. The
                    // asserts come after, so the hub is closed even when they fail.
                    hub.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), hub, "frmMain_FormClosed");
                    hub.Close();
                    hub.Dispose();
                }
                Assert.NotNull(hub);
                Assert.False(border.Visible);
            }
            finally { ClosePage(page); Remove(ProjectRoot + name); }
        }
    
        [Fact]
        public void TargetDroppedOnADryContactKeyBecomesItsTarget()
        {
            int dry = MS04DeviceTypeList.HDLMS04DeviceTypeList[0];
            DeviceForProject keys = Device("Key board", "Dry contact");
            // Data index 5 matches the offline entry's intOFFlineDeviceIndex and the MS04's
            // DIndex. Channel 2 picks the second key, the one with ID 2.
            keys.DeviceType = dry;
            keys.DeviceDataIndex = 5;
            keys.CurDIndex = 7;
            keys.Channel = 2;
            DeviceForProject lamp = Device("Lamp", "Dimmer");
            lamp.SubnetID = 1;
            lamp.DeviceID = 20;
            lamp.Channel = 3;
            lamp.bytState = 80;
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", keys, lamp))));
            CsConst.myOFFlineData.Add(new RenvetoDeviceBackupAndRestore { bytSubnetID = 1, bytDeviceID = 30, intDeviceType = dry, intOFFlineDeviceIndex = 5, myDeviceName = "1-30\\Keys", strRemark = "Keys" });
            MS04 module = new MS04 { DIndex = 5, MSKeys = new List<MS04Key> { new MS04Key { ID = 1 }, new MS04Key { ID = 2 } } };
            CsConst.myDrys = new List<MS04> { module };
            FrmProjectDetail page = OpenPage();
            try
            {
                Click(ZoneItem(page, "Zone A"));
                UserFloor floor = FloorOf(page, "Floor 1");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 101"));
                // The target list fills UserTableTmp. DoEvents lets it show before DropOn reads
                // its cells.
                Call(page, "btnList_Click", null, EventArgs.Empty);
                Application.DoEvents();
                DataGridView targets = page.UserTableTmp.dgvTable, rows = page.UserProjectTableTmp.dgvTable;
                // The control-type tiles of the project's devices; the user picks the dimmers.
                UserTitle tiles = (UserTitle)Get(page, "UserTitltmp");
                // The tile tagged "Dimmer" filters the target table to the dimmers.
                Label dimmers = ((Control)Get(tiles, "pnlView")).Controls.OfType<Label>().Single(l => (string)l.Tag == "Dimmer");
                Call(tiles, "temp_Click", dimmers, EventArgs.Empty);
                // Only Lamp is a dimmer, so it is the single target row.
                Assert.Equal(new[] { "Lamp" }, Names(page.UserTableTmp));
                targets.Rows[0].Selected = true;
                // The drop row is found by name, not by position.
                int keyRow = Names(page.UserProjectTableTmp).IndexOf("Key board");
                // Dropping the lamp on the key board row gives its key a target.
                Call(page, "dgvTable_DragDrop", rows, DropOn(targets, rows, keyRow, page.UserProjectTableTmp.NameIndex));
                SaveAndReopen(name);
                // The second key (index 1) gets the target: subnet 1, device 20, Param1 the lamp's
                // channel 3 and Param2 its state 80.
                UVCMD.ControlTargets target = CsConst.myDrys.Single().MSKeys[1].KeyTargets.Single();
                Assert.Equal(new byte[] { 1, 20, 3, 80 }, new[] { target.SubnetID, target.DeviceID, target.Param1, target.Param2 });
                // The first key has no targets. Its list may be null, so ?? turns that into an
                // empty list.
                Assert.Empty(CsConst.myDrys[0].MSKeys[0].KeyTargets ?? new List<UVCMD.ControlTargets>());
            }
            finally
            {
                ClosePage(page);
                // Any frmMS04 windows still open are disposed.
                foreach (Form f in Application.OpenForms.OfType<frmMS04>().ToList()) f.Dispose();
                Remove(ProjectRoot + name);
                CsConst.myDrys = new List<MS04>();
            }
        }

        [Fact]
        public void KeyTargetOnAPanelWithNoKeysGoesToAKeyReadFromThePanel()
        {
            int panelType = 252;   // the button panel 1-52 of the stand-in
            DeviceForProject keys = Device("Wall panel", "Panel");
            DeviceForProject lamp = Device("Lamp", "Dimmer");
            lamp.SubnetID = 1;
            lamp.DeviceID = 11;
            lamp.Channel = 2;
            lamp.bytState = 60;
            string name = MakeProject(Zone("Zone A", Floor("Floor 1", Room("Room 101", keys, lamp))));
            // Found on the hub: its model has an empty key list (nothing read from it yet).
            CsConst.myPanels = new List<Panel>();
            // The panel is added with data index 6 and, so far, an empty key list.
            RENVETOSysPF.AddItsDefaultSettings(panelType, 6, "1-52\\Wall panel", "", "");
            FrmProjectDetail page = OpenPage();
            try
            {
                Click(ZoneItem(page, "Zone A"));
                UserFloor floor = FloorOf(page, "Floor 1");
                Click(floor.FloorTmp);
                Click(RoomOf(floor, "Room 101"));
                // The panel row bound to the panel's module, then the key targets built.
                DataGridView rows = page.UserProjectTableTmp.dgvTable;
                Call(page, "btnBinded_Click", null, EventArgs.Empty);
                Application.DoEvents();
                rows.ClearSelection();
                rows.Rows[0].Selected = true;
                // The drop on the module row's SubnetIDIndex column binds the wall panel row,
                // which is selected as row 0, to the panel's module.
                Call(page, "DeviceType_DragDrop", page.UserDeviceTableTmp.dgvTable, DropOn(rows, page.UserDeviceTableTmp.dgvTable, 0, page.UserDeviceTableTmp.SubnetIDIndex));
                Call(page, "btnList_Click", null, EventArgs.Empty);
                Application.DoEvents();
                DataGridView targets = page.UserTableTmp.dgvTable;
                UserTitle tiles = (UserTitle)Get(page, "UserTitltmp");
                // The dimmer tile is picked, so the lamp is the only target row.
                Call(tiles, "temp_Click", ((Control)Get(tiles, "pnlView")).Controls.OfType<Label>().Single(l => (string)l.Tag == "Dimmer"), EventArgs.Empty);
                targets.Rows[0].Selected = true;
                List<string> offered = null;
                // Dropping the lamp on the wall panel row opens FrmChooseButton, answered below.
                Answering(() => Call(page, "dgvTable_DragDrop", rows, DropOn(targets, rows, Names(page.UserProjectTableTmp).IndexOf("Wall panel"), page.UserProjectTableTmp.NameIndex)), f =>
                {
                    FrmChooseButton chooser = f.Controls.Find("FrmChooseButton", true).OfType<FrmChooseButton>().FirstOrDefault();
                    if (chooser == null) { f.Close(); return; }
                    // The key buttons in pnlKeys are collected with their texts before the second
                    // one is pressed.
                    List<Button> buttons = ((Control)Get(chooser, "pnlKeys")).Controls.OfType<Button>().ToList();
                    offered = buttons.Select(b => b.Text).ToList();
                    buttons[1].PerformClick();
                    f.Close();
                });
                // Three keys are offered even though the panel's key list started empty.
                Assert.Equal(new[] { "1", "2", "3" }, offered);
                SaveAndReopen(name);
                UVCMD.ControlTargets target = CsConst.myPanels.Single().PanelKey[1].KeyTargets.Single();
                // The second key (index 1) gets the target: subnet 1, device 11, channel 2, state
                // 60.
                Assert.Equal(new byte[] { 1, 11, 2, 60 }, new[] { target.SubnetID, target.DeviceID, target.Param1, target.Param2 });
            }
            finally
            {
                ClosePage(page);
                Remove(ProjectRoot + name);
                CsConst.myPanels = new List<Panel>();
            }
        }
    }
}
