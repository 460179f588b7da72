using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using ZalteRo.offlinemode;
using Xunit;

namespace ZalteRo.Tests
{
    /// <summary>
    /// The app jobs against stubs/AppServers (AppServersStandIn): the cloud account (log-in, and
    /// a home with its gateway and device read back), the app project's .dat, the gateway's HTTP
    /// upload and download, the offline-mode JSON and the firmware-list check. Each goes through
    /// the program's own code the way its form calls it; what a test writes beside
    /// Application.StartupPath (the test host's folder) it removes again.
    /// </summary>
    [Collection("AppServers")]
    public class AppTests : IDisposable
    {
        const string Account = "user@example.com", Password = "123456";
        readonly AppServersStandIn servers;
        readonly System.Threading.Timer closer;

        public AppTests(AppServersStandIn servers)
        {
            this.servers = servers;
            servers.PointCloudHere();
            CsConst.mstrINIDefault = new IniFile(BusStandIn.ProgramFile(@"ini\LAN0.ini"));
            // A failed request shows a message box on the thread that made it (the test's own for
            // most calls): it is closed so that the test fails instead of waiting for a click.
            closer = new System.Threading.Timer(o => CloseMessageBoxes(), null, 200, 200);
        }

        public void Dispose() { closer.Dispose(); }

        static readonly HashSet<Form> closedBoxes = new HashSet<Form>();

        static object Member(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Closes the message boxes the program shows (from any thread); returns how many have been closed so far.</summary>
        static int CloseMessageBoxes()
        {
            List<Form> forms;
            try { forms = Application.OpenForms.Cast<Form>().ToList(); } catch { forms = new List<Form>(); }
            lock (closedBoxes)
            {
                foreach (Form f in forms)
                {
                    if (f.GetType().Name != "MessageBoxForm" || !closedBoxes.Add(f)) continue;
                    try { f.BeginInvoke((Action)f.Close); } catch { }
                }
                return closedBoxes.Count;
            }
        }

        /// <summary>FrmProject's log-in button with the account typed in; true when it reports success.</summary>
        static bool LogIn(FrmProject start, string email, string password, out int messages)
        {
            ((TextBox)Member(start, "txtEmail")).Text = email;
            ((TextBox)Member(start, "txtPassword")).Text = password;
            int before = CloseMessageBoxes();
            start.btnLogin_Click(start.btnLogin, EventArgs.Empty);
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!start.btnLogin.Enabled && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            messages = CloseMessageBoxes() - before;
            Assert.True(start.btnLogin.Enabled, "the log-in did not finish");
            return (bool)Member(start, "isLoginSuccee");
        }

        /// <summary>Logs the account in through HTTPTransfer the way FrmProject does and returns its CloudInfo.</summary>
        static ElriTia.CloudInfo LoggedIn()
        {
            // As at the program's start: a stored entry of the account (another test's) would be
            // reused with its own password for the home list that the log-in fetches.
            CsConst.myCloundInfo = new List<ElriTia.CloudInfo>();
            string url;
            using (FrmProject start = new FrmProject(true)) url = (string)Member(start, "strLoginURL");
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(true, url, JsonConvert.SerializeObject(new { Account = Account, Password = Password }), Account, Password), "log-in at " + CsConst.CloudUrl(url));
            return CsConst.myCloundInfo.Single(c => c.strEmail == Account);
        }

        [Fact]
        public void CloudLogInRefusesAWrongPasswordAndKeepsTheAccount()
        {
            CsConst.myCloundInfo = new List<ElriTia.CloudInfo>();
            using (FrmProject start = new FrmProject(true))
            {
                int messages;
                Assert.False(LogIn(start, Account, "wrong", out messages));
                Assert.Equal(1, messages);
                Assert.Empty(CsConst.myCloundInfo);

                Assert.True(LogIn(start, Account, Password, out messages));
                Assert.Equal(0, messages);
                ElriTia.CloudInfo info = Assert.Single(CsConst.myCloundInfo);
                Assert.True(info.isLogin);
                Assert.Equal(Account, info.strEmail);
                Assert.Equal(Account, info.LoginInfo.Account);
                Assert.False(string.IsNullOrEmpty(info.LoginInfo.Token));
                Assert.NotNull(info.myZoneInfo);
            }
        }

        [Fact]
        public void CloudHomeGatewayAndDeviceComeBack()
        {
            int before = CloseMessageBoxes();
            ElriTia.CloudInfo info = LoggedIn();
            using (FrmRENVETOClound cloud = new FrmRENVETOClound(Account, RENVETOSysPF.UserMd5(Password), info))
            {
                string home = "Home" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Assert.True(HTTPTransfer.PostMothsRENVETOCound(cloud.strAddZoneUrl, JsonConvert.SerializeObject(new { Name = home }), true, info));
                Assert.True(HTTPTransfer.PostMothsRENVETOCound((string)Member(cloud, "strGetHomeListURL"), info, true));
                int zone = info.myZoneInfo.FindIndex(z => z.RegionName == home);
                Assert.True(zone >= 0);
                int region = info.myZoneInfo[zone].RegionID;

                ElriTia.Devices gateway = new ElriTia.Devices { Gateway = new ElriTia.Gateway { MAC = "12.34.56.78", Password = "gw", ProjectName = home, RegionID = region, UserName = "admin" } };
                Assert.True(HTTPTransfer.PostMothsRENVETOCound(cloud.strUploadDeviceUrl, gateway, info));
                ElriTia.Devices device = new ElriTia.Devices { Device = new ElriTia.Device { DeviceName = "Lamp", DeviceType = "Light", LoopID = 3, MAC = "1,2", RegionID = region, isNewAdd = true } };
                Assert.True(HTTPTransfer.PostMothsRENVETOCound(cloud.strUploadDeviceUrl, device, info));

                Assert.True(HTTPTransfer.PostMothsRENVETOCound(cloud.strGetGateWayUrl, info, true, false, false, false, false, zone, 0));
                ElriTia.Gateway g = Assert.Single(info.myZoneInfo[zone].myGatewayList);
                Assert.Equal("12345678", g.MAC);
                Assert.Equal("gw", g.Password);
                Assert.Equal(region, g.RegionID);

                Assert.True(HTTPTransfer.PostMothsRENVETOCound(cloud.strGetDeviceListUrl, info, false, true, false, false, false, zone, 0));
                ElriTia.Device d = Assert.Single(info.myZoneInfo[zone].myDeviceList);
                Assert.Equal("Lamp", d.DeviceName);
                Assert.Equal(3, d.LoopID);
                Assert.Equal("12", d.MAC);
                Assert.False(d.isNewAdd);
            }
            Assert.Equal(before, CloseMessageBoxes());
        }

        /// <summary>The cloud call of FrmRENVETOClound named by its field.</summary>
        static string CloudCall(string field)
        {
            using (FrmRENVETOClound urls = new FrmRENVETOClound()) return (string)Member(urls, field);
        }

        /// <summary>A new home of the account (through HTTPTransfer, as the form adds one); its index in the account's homes.</summary>
        static int NewHome(ElriTia.CloudInfo info)
        {
            string home = "Home" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strAddZoneUrl"), JsonConvert.SerializeObject(new { Name = home }), true, info));
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strGetHomeListURL"), info, true));
            return info.myZoneInfo.FindIndex(z => z.RegionName == home);
        }

        /// <summary>FrmRENVETOClound as the tools menu opens it, then the tab and the home chosen (each choice reads the home's page).</summary>
        static FrmRENVETOClound OpenCloud(ElriTia.CloudInfo info, int zone, string tab)
        {
            FrmRENVETOClound cloud = new FrmRENVETOClound(Account, RENVETOSysPF.UserMd5(Password), info);
            cloud.LoaAllAccount(true);
            cloud.Show();
            Application.DoEvents();
            ((TabControl)Member(cloud, "tabControl1")).SelectedTab = (TabPage)Member(cloud, tab);
            ((ComboBox)Member(cloud, "cbAccount")).SelectedIndex = zone;
            return cloud;
        }

        /// <summary>Answers the next dialog of type T from the message loop of the one that opens it.</summary>
        static void Answer<T>(Action<T> answer, string typeName = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        static string[] Names(DataGridView grid) { return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray(); }

        [Fact]
        public void CloudSceneAndRoomAddedComeBack()
        {
            ElriTia.CloudInfo info = LoggedIn();
            int zone = NewHome(info);
            FrmRENVETOClound cloud = OpenCloud(info, zone, "tabPage3");
            try
            {
                Answer<FrmInputCardNum>(d => { ((TextBox)Member(d, "txtInput")).Text = "Evening"; Call(d, "btnOK_Click", null, EventArgs.Empty); });
                Call(cloud, "button1_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Evening" }, Names((DataGridView)Member(cloud, "dgvScene")));

                ((TabControl)Member(cloud, "tabControl1")).SelectedTab = (TabPage)Member(cloud, "tabPage4");
                Answer<FrmInputCardNum>(d => { ((TextBox)Member(d, "txtInput")).Text = "Kitchen"; Call(d, "btnOK_Click", null, EventArgs.Empty); });
                Call(cloud, "btnAddNewRoom_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Kitchen" }, Names((DataGridView)Member(cloud, "dgvRoom")));
            }
            finally { cloud.Close(); cloud.Dispose(); }
            // What the cloud holds for the home.
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("setGetSceneURL"), info, false, false, true, false, false, zone, 0));
            Assert.Equal("Evening", Assert.Single(info.myZoneInfo[zone].mySceneList).SceneMark);
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strRoomByRegionListURL"), info, false, false, false, false, true, zone, 0));
            Assert.Equal("Kitchen", Assert.Single(info.myZoneInfo[zone].myRoomList).RoomName);
        }

        [Fact]
        public void CloudGatewayPasswordChangedComesBack()
        {
            ElriTia.CloudInfo info = LoggedIn();
            int zone = NewHome(info);
            ElriTia.Devices gateway = new ElriTia.Devices { Gateway = new ElriTia.Gateway { MAC = "01.02.03.04.05.06.07.08", Password = "old", ProjectName = "GW", RegionID = info.myZoneInfo[zone].RegionID, UserName = "admin" } };
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strUploadDeviceUrl"), gateway, info));
            FrmRENVETOClound cloud = OpenCloud(info, zone, "tabPage1");
            try
            {
                Assert.Equal(1, ((DataGridView)Member(cloud, "dgvGateway")).RowCount);
                Answer<FrmRENVETOCloundInputGatewayInfo>(d => { ((TextBox)Member(d, "txtPassword")).Text = "new"; Call(d, "btnOK_Click", null, EventArgs.Empty); });
                Call(cloud, "btnModifyPassword_Click", null, EventArgs.Empty);
                // Read again through the form's download button.
                info.myZoneInfo[zone].myGatewayList[0].Password = "";
                Call(cloud, "btnDownload_Click", null, EventArgs.Empty);
                Assert.Equal("new", Assert.Single(info.myZoneInfo[zone].myGatewayList).Password);
            }
            finally { cloud.Close(); cloud.Dispose(); }
        }

        /// <summary>
        /// On a home holding a dimmer and a scene: the scene tab, then the add-device dialog
        /// (FrmAddBindDevice) with the dimmer ticked and bound (FrmDownloadShow mode 11), then the
        /// dimmer ticked in the scene and unbound. Each time the scene's objects are read back
        /// from the cloud by clicking the scene.
        /// </summary>
        [Fact]
        public void CloudSceneBindAndUnbindComeBack()
        {
            ElriTia.CloudInfo info = LoggedIn();
            int zone = NewHome(info);
            int region = info.myZoneInfo[zone].RegionID;
            ElriTia.Devices device = new ElriTia.Devices { Device = new ElriTia.Device { DeviceName = "Lamp", DeviceType = ElriTia.DeviceType.LightDimming.ToString(), LoopID = 3, MAC = "1,30", RegionID = region, isNewAdd = true } };
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strUploadDeviceUrl"), device, info));
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strAddSceneURL"), JsonConvert.SerializeObject(new ElriTia.Scenes { RegionID = region, SceneMark = "Evening" }), true, info));
            FrmRENVETOClound cloud = OpenCloud(info, zone, "tabPage3");
            try
            {
                DataGridView scenes = (DataGridView)Member(cloud, "dgvScene");
                Assert.Equal(new[] { "Evening" }, Names(scenes));
                Assert.Empty(info.myZoneInfo[zone].mySceneList[0].myObjectList);

                // The add-device dialog: the dimmer ticked, bound, the dialog closed.
                bool bound = false;
                Answer<FrmAddBindDevice>(add =>
                {
                    bound = true;
                    DataGridView rows = ((UserTable)Member(add, "table")).dgvTable;
                    int row = Enumerable.Range(0, rows.RowCount).Single(i => (string)rows[1, i].Value == "Lamp");
                    rows[0, row].Value = true;
                    Call(add, "btnBind_Click", null, EventArgs.Empty);
                    Call(add, "btnModifyScene_Click", null, EventArgs.Empty);
                });
                Call(cloud, "btnAddDeviceToScene_Click", null, EventArgs.Empty);
                Assert.True(bound);
                ElriTia.SceneObjectiveRes lamp = Assert.Single(info.myZoneInfo[zone].mySceneList[0].myObjectList);
                Assert.Equal("Lamp", lamp.DeviceName);
                Assert.Equal(0x31, lamp.Command);
                Assert.Equal("100", lamp.DataString);
                DataGridView objects = ((UserTable)Member(cloud, "table")).dgvTable;
                Assert.Equal("Lamp", Assert.Single(objects.Rows.Cast<DataGridViewRow>()).Cells[1].Value);

                // Unbound: ticked in the scene, the question answered OK, the scene read again.
                closer.Change(Timeout.Infinite, Timeout.Infinite);
                Answer<Form>(box => box.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Cancel).PerformClick(), "MessageBoxForm");
                objects[0, 0].Value = true;
                Call(cloud, "btnUnpinless_Click", null, EventArgs.Empty);
                closer.Change(200, 200);
                Call(cloud, "dgvScene_CellClick", scenes, new DataGridViewCellEventArgs(0, 0));
                Assert.Empty(info.myZoneInfo[zone].mySceneList[0].myObjectList);
                Assert.Equal(0, objects.RowCount);
            }
            finally { cloud.Close(); cloud.Dispose(); }
        }

        /// <summary>
        /// A dimmer (or an AC panel, whose Data is function and value) bound to the first of two
        /// scenes, its Data edited there, then the second scene clicked: the question about the
        /// unsaved scene is answered OK, and the cloud then holds the first scene's new Data.
        /// </summary>
        [Theory]
        [InlineData(ElriTia.DeviceType.LightDimming, "60")]
        [InlineData(ElriTia.DeviceType.ACPanel, "3,1")]
        public void CloudSceneEditedIsSavedWhenAnotherSceneIsChosen(ElriTia.DeviceType type, string edited)
        {
            ElriTia.CloudInfo info = LoggedIn();
            int zone = NewHome(info);
            int region = info.myZoneInfo[zone].RegionID;
            ElriTia.Devices device = new ElriTia.Devices { Device = new ElriTia.Device { DeviceName = "Lamp", DeviceType = type.ToString(), LoopID = 3, MAC = "1,30", RegionID = region, isNewAdd = true } };
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strUploadDeviceUrl"), device, info));
            foreach (string name in new[] { "Evening", "Morning" })
                Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strAddSceneURL"), JsonConvert.SerializeObject(new ElriTia.Scenes { RegionID = region, SceneMark = name }), true, info));
            FrmRENVETOClound cloud = OpenCloud(info, zone, "tabPage3");
            try
            {
                DataGridView scenes = (DataGridView)Member(cloud, "dgvScene");
                Assert.Equal(new[] { "Evening", "Morning" }, Names(scenes));
                Answer<FrmAddBindDevice>(add =>
                {
                    DataGridView rows = ((UserTable)Member(add, "table")).dgvTable;
                    rows[0, 0].Value = true;
                    Call(add, "btnBind_Click", null, EventArgs.Empty);
                    Call(add, "btnModifyScene_Click", null, EventArgs.Empty);
                });
                Call(cloud, "btnAddDeviceToScene_Click", null, EventArgs.Empty);
                DataGridView objects = ((UserTable)Member(cloud, "table")).dgvTable;
                objects[7, 0].Value = edited;

                // The question answered OK from its own message loop; no question leaves no answerer behind.
                closer.Change(Timeout.Infinite, Timeout.Infinite);
                bool asked = false;
                using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    answer.Tick += (o, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                        if (box == null) return;
                        answer.Stop();
                        asked = true;
                        box.Controls.OfType<Button>().First(b => b.DialogResult != DialogResult.Cancel).PerformClick();
                    };
                    answer.Start();
                    scenes.CurrentCell = scenes[0, 1];
                    Call(cloud, "dgvScene_CellClick", scenes, new DataGridViewCellEventArgs(0, 1));
                }
                closer.Change(200, 200);
                Assert.True(asked);
            }
            finally { cloud.Close(); cloud.Dispose(); }
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strGetCurrentSceneInfoURL"), info, false, false, false, true, false, zone, 0));
            Assert.Equal(edited, Assert.Single(info.myZoneInfo[zone].mySceneList[0].myObjectList).DataString);
        }

        /// <summary>
        /// The add-device dialog on a home holding a dimmer and an RGB light: each row gets its
        /// own Data typed in, both are ticked and bound; the scene read back from the cloud holds
        /// each device with its own Data (the dimmer's level, the RGB light's level and colour).
        /// </summary>
        [Fact]
        public void CloudSceneBindsEachDeviceWithItsOwnData()
        {
            ElriTia.CloudInfo info = LoggedIn();
            int zone = NewHome(info);
            int region = info.myZoneInfo[zone].RegionID;
            foreach (ElriTia.Device device in new[] {
                new ElriTia.Device { DeviceName = "Lamp", DeviceType = ElriTia.DeviceType.LightDimming.ToString(), LoopID = 3, MAC = "1,30", RegionID = region, isNewAdd = true },
                new ElriTia.Device { DeviceName = "Strip", DeviceType = ElriTia.DeviceType.LightRGB.ToString(), LoopID = 1, MAC = "1,31", RegionID = region, isNewAdd = true } })
                Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strUploadDeviceUrl"), new ElriTia.Devices { Device = device }, info));
            Assert.True(HTTPTransfer.PostMothsRENVETOCound(CloudCall("strAddSceneURL"), JsonConvert.SerializeObject(new ElriTia.Scenes { RegionID = region, SceneMark = "Evening" }), true, info));
            FrmRENVETOClound cloud = OpenCloud(info, zone, "tabPage3");
            try
            {
                Dictionary<string, string> data = new Dictionary<string, string> { { "Lamp", "40" }, { "Strip", "50,10,20,30" } };
                Answer<FrmAddBindDevice>(add =>
                {
                    DataGridView rows = ((UserTable)Member(add, "table")).dgvTable;
                    for (int row = 0; row < rows.RowCount; row++)
                    {
                        rows[7, row].Value = data[(string)rows[1, row].Value];
                        rows[0, row].Value = true;
                    }
                    Call(add, "btnBind_Click", null, EventArgs.Empty);
                    Call(add, "btnModifyScene_Click", null, EventArgs.Empty);
                });
                Call(cloud, "btnAddDeviceToScene_Click", null, EventArgs.Empty);
                List<ElriTia.SceneObjectiveRes> bound = info.myZoneInfo[zone].mySceneList[0].myObjectList;
                Assert.Equal(2, bound.Count);
                Assert.Equal("40", bound.Single(o => o.DeviceName == "Lamp").DataString);
                Assert.Equal("50,10,20,30", bound.Single(o => o.DeviceName == "Strip").DataString);
                // The scene's grid names what the Data of each sets.
                DataGridViewRow lamp = ((UserTable)Member(cloud, "table")).dgvTable.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "Lamp");
                Assert.Equal("Level (0-100)", lamp.Cells[4].Value);
            }
            finally { cloud.Close(); cloud.Dispose(); }
        }

        /// <summary>
        /// The scene page's add-device dialog (FrmAddBindDevice) shows the captions of its two
        /// text buttons, Bind selected and Close, as the dialog draws them.
        /// </summary>
        [Fact]
        public void CloudAddDeviceDialogShowsItsButtonTexts()
        {
            ElriTia.CloudInfo info = LoggedIn();
            FrmRENVETOClound cloud = OpenCloud(info, NewHome(info), "tabPage3");
            try
            {
                Dictionary<string, int> inked = new Dictionary<string, int>();
                Answer<FrmAddBindDevice>(add =>
                {
                    foreach (Button button in new[] { (Button)Member(add, "btnBind"), (Button)Member(add, "btnClose") })
                        using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(button.Width, button.Height))
                        {
                            button.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, button.Width, button.Height));
                            // The caption's pixels: dark ones inside the border, on the light face.
                            int dark = 0;
                            for (int x = 4; x < shot.Width - 4; x++)
                                for (int y = 4; y < shot.Height - 4; y++)
                                    if (shot.GetPixel(x, y).GetBrightness() < 0.4f) dark++;
                            inked[button.Text] = dark;
                        }
                    Call(add, "btnModifyScene_Click", null, EventArgs.Empty);
                });
                Call(cloud, "btnAddDeviceToScene_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Bind selected", "Close" }, inked.Keys);
                Assert.All(inked, caption => Assert.True(caption.Value > 20, caption.Key + " is drawn blank"));
            }
            finally { cloud.Close(); cloud.Dispose(); }
        }

        /// <summary>The house renamed with the cloud form's button: the form and the account's home list name it anew.</summary>
        [Fact]
        public void CloudHomeRenamedComesBack()
        {
            ElriTia.CloudInfo info = LoggedIn();
            int zone = NewHome(info);
            int region = info.myZoneInfo[zone].RegionID;
            string name = "Home" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int before = CloseMessageBoxes();
            FrmRENVETOClound cloud = OpenCloud(info, zone, "tabPage1");
            try
            {
                Answer<FrmInputCardNum>(d => { ((TextBox)Member(d, "txtInput")).Text = name; Call(d, "btnOK_Click", null, EventArgs.Empty); });
                Call(cloud, "btnClear_Click", null, EventArgs.Empty);
                Assert.Equal(name, ((ComboBox)Member(cloud, "cbAccount")).Text);
            }
            finally { cloud.Close(); cloud.Dispose(); }
            Assert.Equal(before, CloseMessageBoxes());
            Assert.Equal(name, LoggedIn().myZoneInfo.Single(z => z.RegionID == region).RegionName);
        }

        /// <summary>
        /// A new app project made from ProjectList, as a user makes one: its frmThirdApp with the
        /// given number of rooms, for job (given the project's name); the window is closed and the
        /// project's file removed afterwards. The program's pictures are put beside the test host
        /// first, as the bus tests do: the app's device grid loads them and stays empty without them.
        /// </summary>
        static void WithNewAppProject(int rooms, Action<string, frmThirdApp> job)
        {
            BusStandIn.CopyProgramPictures();
            string folder = Path.Combine(Application.StartupPath, "iLifeData");
            bool madeFolder = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            string name = "AppTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string dat = Path.Combine(folder, name + ".dat");
            frmThirdApp app = null;
            try
            {
                using (ProjectList list = new ProjectList(0))
                {
                    ((TextBox)Member(list, "txtNewProjectName")).Text = name;
                    Call(list, "txtNewProjectName_Leave", null, EventArgs.Empty);
                    Call(list, "btnCreateNewProject_Click", null, EventArgs.Empty);
                }
                app = Application.OpenForms.OfType<frmThirdApp>().Single(f => (string)Member(f, "strProjectName") == name);
                for (int i = 0; i < rooms; i++) Call(app, "btnAddRoom_Click", null, EventArgs.Empty);
                job(name, app);
            }
            finally
            {
                if (app != null && !app.IsDisposed) { app.Close(); app.Dispose(); }
                if (File.Exists(dat)) File.Delete(dat);
                if (madeFolder && Directory.GetFileSystemEntries(folder).Length == 0) Directory.Delete(folder);
            }
        }

        [Fact]
        public void AppProjectIsSavedAndReloaded()
        {
            // A new project with two rooms and a two-channel dimmer from the device menu in the
            // first; closing the window saves the project.
            WithNewAppProject(2, (name, app) =>
            {
                TreeView tree = (TreeView)Member(app, "tvAll");
                tree.SelectedNode = tree.Nodes[0];
                Call(app, "dimmerToolStripMenuItem_Click", Member(app, "dimmerToolStripMenuItem2"), EventArgs.Empty);
                app.Close();
                app.Dispose();
                Assert.True(File.Exists(Path.Combine(Application.StartupPath, "iLifeData", name + ".dat")));

                // ProjectList lists it and opens it again with its rooms.
                using (ProjectList list = new ProjectList(0))
                {
                    Call(list, "DisPlayProjectToDataGridView");
                    DataGridView rows = (DataGridView)Member(list, "dgvProjectList");
                    int row = Enumerable.Range(0, rows.RowCount).Single(i => rows[2, i].Value.ToString() == name);
                    rows.CurrentCell = rows[2, row];
                    Call(list, "runProjectToolStripMenuItem_Click", null, EventArgs.Empty);
                }
                app = Application.OpenForms.OfType<frmThirdApp>().Single(f => (string)Member(f, "strProjectName") == name);
                try
                {
                    List<ProjectInformation> projects = (List<ProjectInformation>)Member(app, "myProjectList");
                    Assert.Equal(new[] { "Room1", "Room2" }, Assert.Single(projects).RoomsList.Select(r => r.sRoomName));
                    RenvetoSimpleLights dimmer = (RenvetoSimpleLights)Assert.Single(projects[0].RoomsList[0].DevicesList);
                    Assert.Equal(new[] { 1, 2 }, dimmer.sumLightChns.Select(c => (int)c.id));
                    Assert.Equal("2 Channel dimmer", Assert.Single(((TreeView)Member(app, "tvAll")).Nodes[0].Nodes.Cast<TreeNode>()).Text);
                }
                finally { app.Close(); app.Dispose(); }
            });
        }

        /// <summary>
        /// An app project edited and reopened: its dimmer picked in the tree lists its channels,
        /// a subnet typed into a row becomes the device's (every row shows it); the window closed
        /// saves it, and a double-click on its row in the project list opens it again.
        /// </summary>
        [Fact]
        public void AppProjectEditedIsReopenedByDoubleClick()
        {
            WithNewAppProject(1, (name, app) =>
            {
                TreeView tree = (TreeView)Member(app, "tvAll");
                tree.SelectedNode = tree.Nodes[0];
                Call(app, "dimmerToolStripMenuItem_Click", Member(app, "dimmerToolStripMenuItem2"), EventArgs.Empty);
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                DataGridView grid = (DataGridView)Member(app, "dgvCMD");
                Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value.ToString()));
                grid[2, 0].Value = "5";
                Assert.Equal(new[] { "5", "5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));
                app.Close();
                app.Dispose();

                // The project list as the program shows it; its row double-clicked.
                ProjectList shown = new ProjectList(0);
                shown.Show();
                Application.DoEvents();
                DataGridView rows = (DataGridView)Member(shown, "dgvProjectList");
                rows.CurrentCell = rows[2, Enumerable.Range(0, rows.RowCount).Single(i => rows[2, i].Value.ToString() == name)];
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rows, new object[] { EventArgs.Empty });
                for (int i = 0; i < 20 && !shown.IsDisposed; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Assert.True(shown.IsDisposed);
                app = Application.OpenForms.OfType<frmThirdApp>().Single(f => (string)Member(f, "strProjectName") == name);
                try
                {
                    RenvetoDevice dimmer = Assert.Single(Assert.Single((List<ProjectInformation>)Member(app, "myProjectList")).RoomsList[0].DevicesList);
                    Assert.Equal(5, dimmer.subnetID);
                }
                finally { app.Close(); app.Dispose(); }
            });
        }

        /// <summary>
        /// Rename project on a project's row of the list: a name another project has, typed in
        /// the input dialog, is refused with a message; a new one renames the project's file and
        /// row, and the row opens the project with its rooms under the new name.
        /// </summary>
        [Fact]
        public void AppProjectRenamedInTheListOpensUnderItsNewName()
        {
            WithNewAppProject(0, (taken, other) =>
            {
                other.Close();
                other.Dispose();
                WithNewAppProject(2, (name, app) =>
                {
                    app.Close();
                    app.Dispose();
                    string folder = Path.Combine(Application.StartupPath, "iLifeData");
                    string renamed = name + "R";
                    ProjectList list = new ProjectList(0);
                    try
                    {
                        list.Show();
                        Application.DoEvents();
                        DataGridView rows = (DataGridView)Member(list, "dgvProjectList");
                        rows.CurrentCell = rows[2, Enumerable.Range(0, rows.RowCount).Single(i => rows[2, i].Value.ToString() == name)];
                        int before = CloseMessageBoxes();
                        Answer<FrmInputCardNum>(d => { ((TextBox)Member(d, "txtInput")).Text = taken; Call(d, "btnOK_Click", null, EventArgs.Empty); });
                        Call(list, "renameProjectToolStripMenuItem_Click", null, EventArgs.Empty);
                        Assert.Equal(1, CloseMessageBoxes() - before);
                        Assert.Equal(name, rows.CurrentCell.Value);

                        Answer<FrmInputCardNum>(d => { ((TextBox)Member(d, "txtInput")).Text = renamed; Call(d, "btnOK_Click", null, EventArgs.Empty); });
                        Call(list, "renameProjectToolStripMenuItem_Click", null, EventArgs.Empty);
                        Assert.Equal(renamed, rows.CurrentCell.Value);
                        Assert.True(File.Exists(Path.Combine(folder, renamed + ".dat")));
                        Assert.False(File.Exists(Path.Combine(folder, name + ".dat")));
                        Call(list, "runProjectToolStripMenuItem_Click", null, EventArgs.Empty);
                        app = Application.OpenForms.OfType<frmThirdApp>().Single(f => (string)Member(f, "strProjectName") == renamed);
                        Assert.Equal(2, Assert.Single((List<ProjectInformation>)Member(app, "myProjectList")).RoomsList.Count);
                    }
                    finally
                    {
                        if (!list.IsDisposed) list.Close();
                        if (!app.IsDisposed) { app.Close(); app.Dispose(); }
                        File.Delete(Path.Combine(folder, renamed + ".dat"));
                    }
                });
            });
        }

        [Fact]
        public void GatewayUploadComesBackOnDownload()
        {
            AdTouchPanle up = new AdTouchPanle { DevicestrIP = servers.IP };
            up.rcuinfo.subnetid = 1;
            up.rcuinfo.deviceid = 20;
            up.rcuinfo.remark = "Hall";
            AdTouchPanle.ParamObject page = new AdTouchPanle.ParamObject();
            page.light.Add(new AdTouchPanle.DeviceParam(1, 30, 2, "Lamp"));
            up.objects.Add(page);
            Assert.True(up.saveAdTouchPanleInfo());

            AdTouchPanle down = new AdTouchPanle { DevicestrIP = servers.IP };
            Assert.True(down.readAdTouchPanleInfo());
            Assert.Equal(20, down.rcuinfo.deviceid);
            Assert.Equal("Hall", down.rcuinfo.remark);
            AdTouchPanle.DeviceParam lamp = Assert.Single(Assert.Single(down.objects).light);
            Assert.Equal(30, lamp.deviceid);
            Assert.Equal(2, lamp.channel);
            Assert.Equal("Lamp", lamp.remark);
        }

        /// <summary>
        /// frmThirdApp's third-party button with a new app project (from ProjectList) holding a
        /// light channel and a scene: frmTirdPart, opened by it as a dialog, is pointed at the
        /// stand-in with the target chosen (index 0 the third-party host's goform services on
        /// port 8290, 1 the app gateway on 6001), uploads, then downloads; the project the app
        /// shows afterwards is what came back. Other devices given join the dimmer in the room;
        /// beforeDownload runs between the upload and the download, shown (given the app) once
        /// the dialog has closed.
        /// </summary>
        ProjectInformation ThirdPartyRoundTrip(int target, out int messages, DimmerChannel second = null, Action beforeDownload = null, Action<frmThirdApp> shown = null, params RenvetoDevice[] others)
        {
            int count = 0;
            ProjectInformation result = null;
            WithNewAppProject(1, (name, app) =>
            {
                ProjectInformation project = Assert.Single((List<ProjectInformation>)Member(app, "myProjectList"));
                RenvetoSimpleLights dimmer = new RenvetoSimpleLights { bigType = 1, subnetID = 1, deviceID = 30, remark = "Dimmer" };
                // The channel is marked for the app (its second status byte 0xF8, as the app page leaves it).
                dimmer.sumLightChns.Add(new DimmerChannel { id = 2, remark = "Lamp", curStatus = new byte[] { 0, 0xF8 } });
                if (second != null) dimmer.sumLightChns.Add(second);
                project.RoomsList[0].DevicesList = new List<RenvetoDevice> { dimmer };
                project.RoomsList[0].DevicesList.AddRange(others);
                ControlTemplates evening = new ControlTemplates { ID = 1, Name = "Evening" };
                evening.GpCMD.Add(new UVCMD.ControlTargets { ID = 1, Type = 89, SubnetID = 1, DeviceID = 30, Param1 = 2, Param2 = 60 });
                project.ScenesList = new List<ControlTemplates> { evening };

                int before = CloseMessageBoxes();
                // Drives the dialog from its own message loop, one step a tick (its buttons come
                // back when an upload or download has ended), until it has closed.
                System.Windows.Forms.Timer drive = new System.Windows.Forms.Timer { Interval = 100 };
                int step = 0;
                drive.Tick += (o, e) =>
                {
                    frmTirdPart tp = Application.OpenForms.OfType<frmTirdPart>().FirstOrDefault();
                    if (tp == null || !tp.Visible) return;
                    if (step == 0)
                    {
                        step++;
                        ((ComboBox)Member(tp, "cboSelect")).SelectedIndex = target;
                        ((IPAddressNew)Member(tp, "txtIP")).UserControlText = servers.IP;
                        Call(tp, "btnOK_Click", null, EventArgs.Empty);
                        // The SolbeVio upload has no download: the dialog is left with its exit button.
                        if (target == 2) Call(tp, "btnExit_Click", null, EventArgs.Empty);
                    }
                    else if (step == 1 && ((Button)Member(tp, "btnOK")).Enabled)
                    {
                        step++;
                        if (beforeDownload != null) beforeDownload();
                        Call(tp, "btnDownload_Click", null, EventArgs.Empty);
                    }
                    // A download that failed leaves the dialog open: it is left with its exit button.
                    else if (step == 2 && ((Button)Member(tp, "btnDownload")).Enabled) Call(tp, "btnExit_Click", null, EventArgs.Empty);
                };
                // The SolbeVio target asks for its device list in a dialog of its own first: OK.
                System.Threading.Timer okSolbeVio = new System.Threading.Timer(o =>
                {
                    frmSolbeVio sv;
                    try { sv = Application.OpenForms.OfType<frmSolbeVio>().FirstOrDefault(); } catch { return; }
                    if (sv != null) try { sv.BeginInvoke((Action)(() => { if (sv.Visible) ((Button)Member(sv, "btnOK")).PerformClick(); })); } catch { }
                }, null, 300, 300);
                drive.Start();
                Call(app, "toolStripButtonXiaobai_Click", null, EventArgs.Empty);
                drive.Dispose();
                okSolbeVio.Dispose();
                count = CloseMessageBoxes() - before;

                ProjectInformation back = Assert.Single((List<ProjectInformation>)Member(app, "myProjectList"));
                Assert.Equal(target == 2, ReferenceEquals(project, back));
                if (shown != null) shown(app);
                result = back;
            });
            messages = count;
            return result;
        }

        static void AssertLampAndEvening(ProjectInformation back)
        {
            RenvetoSimpleLights light = (RenvetoSimpleLights)Assert.Single(back.RoomsList.Where(r => !r.isSecurity).SelectMany(r => r.DevicesList));
            Assert.Equal(30, light.deviceID);
            DimmerChannel lamp = Assert.Single(light.sumLightChns);
            Assert.Equal(2, lamp.id);
            Assert.Equal("Lamp", lamp.remark);
            ControlTemplates scene = Assert.Single(back.ScenesList);
            Assert.Equal("Evening", scene.Name);
            UVCMD.ControlTargets target = Assert.Single(scene.GpCMD);
            Assert.Equal(new byte[] { 1, 30, 2, 60 }, new[] { target.SubnetID, target.DeviceID, target.Param1, target.Param2 });
        }

        [Fact]
        public void ThirdPartyHostGivesBackTheUploadedProject()
        {
            int messages;
            AssertLampAndEvening(ThirdPartyRoundTrip(0, out messages));
            Assert.Equal(1, messages);
        }

        /// <summary>
        /// A two-channel floor-heating module and an infrared device of the app project come back
        /// from the third-party host each as one device at its own address holding its channels.
        /// </summary>
        [Fact]
        public void ThirdPartyHostGivesBackFloorHeatingAndInfraredWhole()
        {
            RenvetoSimpleFloorHeating heating = new RenvetoSimpleFloorHeating { bigType = 8, smallType = 0, subnetID = 1, deviceID = 60, remark = "Heating" };
            heating.sumFloorHeatings.Add(new BasicRenvetoSimpleFloorHeating { id = 1, remark = "Hall FH" });
            heating.sumFloorHeatings.Add(new BasicRenvetoSimpleFloorHeating { id = 2, remark = "Bed FH" });
            RenvetoSimpleIR infrared = new RenvetoSimpleIR { bigType = 3, smallType = 2, subnetID = 1, deviceID = 80, remark = "IR" };
            infrared.sumIRs.Add(new BasicRenvetoSimpleIR { id = 1, remark = "TV" });
            int messages;
            List<RenvetoDevice> back = ThirdPartyRoundTrip(0, out messages, null, null, null, heating, infrared).RoomsList.SelectMany(r => r.DevicesList).ToList();
            RenvetoSimpleFloorHeating fh = Assert.Single(back.OfType<RenvetoSimpleFloorHeating>());
            Assert.Equal(new byte[] { 1, 60 }, new[] { fh.subnetID, fh.deviceID });
            Assert.Equal(new[] { "Hall FH", "Bed FH" }, fh.sumFloorHeatings.Select(c => c.remark));
            RenvetoSimpleIR ir = Assert.Single(back.OfType<RenvetoSimpleIR>());
            Assert.Equal(new byte[] { 1, 80 }, new[] { ir.subnetID, ir.deviceID });
            Assert.Equal("TV", Assert.Single(ir.sumIRs).remark);
        }

        [Fact]
        public void AppGatewayGivesBackTheUploadedProject()
        {
            int messages;
            AssertLampAndEvening(ThirdPartyRoundTrip(1, out messages));
            Assert.Equal(0, messages);
        }

        /// <summary>
        /// A dimmer with two channels marked for the app comes back from the app gateway as one
        /// device holding both channels with their names.
        /// </summary>
        [Fact]
        public void AppGatewayGivesBackATwoChannelDimmerWhole()
        {
            int messages;
            ProjectInformation back = ThirdPartyRoundTrip(1, out messages, new DimmerChannel { id = 3, remark = "Spot", curStatus = new byte[] { 0, 0xF8 } });
            RenvetoSimpleLights light = (RenvetoSimpleLights)Assert.Single(back.RoomsList.Where(r => !r.isSecurity).SelectMany(r => r.DevicesList));
            Assert.Equal(new[] { 2, 3 }, light.sumLightChns.Select(c => (int)c.id));
            Assert.Equal(new[] { "Lamp", "Spot" }, light.sumLightChns.Select(c => c.remark));
            // The device is named, as its tree node shows it.
            Assert.Equal("Lamp", light.remark);
        }

        /// <summary>
        /// A two-channel HVAC, a roller curtain, a music device and a floor-heating module of the
        /// app project, and a two-channel dry contact the gateway holds beside them in the room
        /// (as the phone app adds one; the program's upload sends no buttons), come back from the
        /// app gateway each as one device holding its channels, named by its first channel.
        /// Picked in the tree, the HVAC, the floor heating and the dry contact show that name on
        /// their node and list their channels in the grid with the device's subnet, their names
        /// and Display ticked.
        /// </summary>
        [Fact]
        public void AppGatewayGivesBackHVACCurtainMusicAndDryContactWhole()
        {
            RenvetoSimpleHVAC hvac = new RenvetoSimpleHVAC { bigType = 7, smallType = 0, subnetID = 1, deviceID = 40, remark = "HVAC" };
            hvac.sumACChnnels.Add(new ACChannel { id = 1, remark = "Hall AC", curStatus = new byte[] { 0, 0xF8 } });
            hvac.sumACChnnels.Add(new ACChannel { id = 2, remark = "Bed AC", curStatus = new byte[] { 0, 0xF8 } });
            RenvetoSimpleCurtains roller = new RenvetoSimpleCurtains { bigType = 2, smallType = 1, subnetID = 1, deviceID = 20, remark = "Roller" };
            roller.sumCurtainChns.Add(new BasicCurtain { id = 1, remark = "Blind", curStatus = new byte[] { 0, 0xF8 } });
            RenvetoSimpleMusicModel music = new RenvetoSimpleMusicModel { bigType = 9, smallType = 0, subnetID = 1, deviceID = 30, remark = "Music" };
            music.sumMusicModels.Add(new BasicRenvetoSimpleMusicModel { id = 1, remark = "Radio", curStatus = new byte[] { 0, 0xF8 } });
            RenvetoSimpleFloorHeating heating = new RenvetoSimpleFloorHeating { bigType = 8, smallType = 0, subnetID = 1, deviceID = 60, remark = "Heating" };
            heating.sumFloorHeatings.Add(new BasicRenvetoSimpleFloorHeating { id = 1, remark = "Hall FH", curStatus = new byte[] { 0, 0xF8 } });
            Action dryContact = () =>
            {
                string gateway = "http://" + servers.IP + ":6001/?Command=";
                using (System.Net.WebClient web = new System.Net.WebClient())
                {
                    Newtonsoft.Json.Linq.JObject room = Newtonsoft.Json.Linq.JObject.Parse(web.DownloadString(gateway + "GetRoom_Room1"));
                    for (byte loop = 1; loop <= 2; loop++)
                    {
                        Assert.True(Shared.FileUtils.SendJsonString(new Shared.DryContact { SubnetID = 1, DeviceID = 50, LoopID = loop, Name = "Door" + loop }, servers.IP));
                        ((Newtonsoft.Json.Linq.JArray)room["DeviceFilePathList"]).Add("Equipment_DryContact_1_50_0" + loop);
                    }
                    web.UploadString(gateway + "UploadRoom_Room1", room.ToString());
                }
            };
            Dictionary<Type, string[]> grid = new Dictionary<Type, string[]>();
            Action<frmThirdApp> pick = app =>
            {
                TreeView tree = (TreeView)Member(app, "tvAll");
                // The room's device nodes are in the order of its device list.
                List<RenvetoDevice> devices = Assert.Single((List<ProjectInformation>)Member(app, "myProjectList")).RoomsList[0].DevicesList;
                foreach (Type device in new[] { typeof(RenvetoSimpleHVAC), typeof(RenvetoSimpleFloorHeating), typeof(RenvetoSimpleButtons) })
                {
                    tree.SelectedNode = tree.Nodes[0].Nodes[devices.FindIndex(d => d.GetType() == device)];
                    grid[device] = new[] { tree.SelectedNode.Text }.Concat(((DataGridView)Member(app, "dgvCMD")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[4].Value + " " + r.Cells[6].Value + " " + r.Cells[7].Value)).ToArray();
                }
            };
            int messages;
            List<RenvetoDevice> back = ThirdPartyRoundTrip(1, out messages, null, dryContact, pick, hvac, roller, music, heating).RoomsList.SelectMany(r => r.DevicesList).ToList();
            RenvetoSimpleHVAC ac = Assert.Single(back.OfType<RenvetoSimpleHVAC>());
            Assert.Equal(new[] { "Hall AC", "Bed AC" }, ac.sumACChnnels.Select(c => c.remark));
            Assert.Equal("Hall AC", ac.remark);
            Assert.Equal("Blind", Assert.Single(back.OfType<RenvetoSimpleCurtains>()).remark);
            Assert.Equal("Radio", Assert.Single(back.OfType<RenvetoSimpleMusicModel>()).remark);
            RenvetoSimpleButtons door = Assert.Single(back.OfType<RenvetoSimpleButtons>());
            Assert.Equal(new[] { "Door1", "Door2" }, door.sumButtonDrys.Select(b => b.Remark));
            Assert.Equal("Door1", door.remark);
            Assert.Equal(new[] { "Hall AC", "1 1 Hall AC True", "1 2 Bed AC True" }, grid[typeof(RenvetoSimpleHVAC)]);
            Assert.Equal(new[] { "Hall FH", "1 1 Hall FH True" }, grid[typeof(RenvetoSimpleFloorHeating)]);
            Assert.Equal(new[] { "Door1", "1 1 Door1 True", "1 2 Door2 True" }, grid[typeof(RenvetoSimpleButtons)]);
        }

        /// <summary>
        /// A security module of the app project, whose area holds two dry contacts of sensor types
        /// 2 and 3 (list positions 1 and 2), comes back from the app gateway with that area and
        /// those types. (The gateway keeps its files, so later downloads of this run bring back the
        /// security room too: the other gateway tests look at the ordinary rooms.)
        /// </summary>
        [Fact]
        public void AppGatewayGivesBackTheSecurityModuleArea()
        {
            RenvetoSimpleSecurityModel security = new RenvetoSimpleSecurityModel { bigType = 10, smallType = 0, subnetID = 1, deviceID = 70, remark = "Alarm" };
            BasicRenvetoSimpleSecurityModel area = new BasicRenvetoSimpleSecurityModel { id = 1, remark = "Hall", curStatus = new byte[] { 0, 0xF8 } };
            foreach (byte type in new byte[] { 1, 2 })
                area.DryContact.Add(new BasicRenvetoSimpleSecurityModelDrycontact { myDryContact = new Shared.ScurityDryContact { SensorType = type } });
            security.sumSecurityModels.Add(area);
            int messages;
            ProjectInformation back = ThirdPartyRoundTrip(1, out messages, null, null, null, security);
            RenvetoSimpleSecurityModel module = Assert.Single(back.RoomsList.SelectMany(r => r.DevicesList).OfType<RenvetoSimpleSecurityModel>());
            Assert.Equal(new byte[] { 1, 70 }, new[] { module.subnetID, module.deviceID });
            BasicRenvetoSimpleSecurityModel hall = Assert.Single(module.sumSecurityModels);
            Assert.Equal(1, hall.id);
            Assert.Equal(new byte[] { 1, 2 }, hall.DryContact.Select(d => d.myDryContact.SensorType));
        }

        /// <summary>
        /// A logic module of the app project with two AC units comes back from the app gateway as
        /// a room of its own holding both units, with ids 1 and 2 as the app page gives them, and
        /// is uploaded again. Its file on the gateway is emptied afterwards, so that the other
        /// downloads of this run do not bring it back.
        /// </summary>
        [Fact]
        public void AppGatewayGivesBackTheLogicModule()
        {
            BridatorSpecial logic = new BridatorSpecial { subnetID = 0xFF, deviceID = 0xFF, sumChns = 7, remark = "Logic" };
            foreach (byte i in new byte[] { 1, 2 })
                logic.Bridator.Add(new BasicRenvetoSimpleSpecialBridator { id = i, myBridator = new Shared.BridaTorAC { SubnetID = 1, DeviceID = i, LoopID = i, Name = "AC" + i } });
            int messages;
            try
            {
                ProjectInformation back = ThirdPartyRoundTrip(1, out messages, null, null, null, logic);
                RoomInformation room = Assert.Single(back.RoomsList.Where(r => r.isBridator));
                Assert.Equal("Logic", room.sRoomName);
                BridatorSpecial module = (BridatorSpecial)Assert.Single(room.DevicesList);
                Assert.Equal(new[] { "AC1", "AC2" }, module.Bridator.Select(b => b.myBridator.Name));
                Assert.Equal(new[] { 1, 2 }, module.Bridator.Select(b => b.id));
                using (frmTirdPart again = new frmTirdPart(back)) Assert.True(again.UploadSimpleListConvertToJsonString());
            }
            finally { new System.Net.WebClient().UploadString("http://" + servers.IP + ":6001/?Command=UploadEquipment_LogicModule_255_255", ""); }
        }

        /// <summary>
        /// The SolbeVio host takes each marked channel with the type its row in the device list
        /// shows: the lamp's own, not the music device's listed after it (a kind picked for it
        /// in an earlier upload, which the project keeps); the music device its own, not that
        /// of the roller curtain listed before it (whose row the upload passes over).
        /// </summary>
        [Fact]
        public void SolbeVioHostTakesTheMarkedChannels()
        {
            RenvetoSimpleMusicModel music = new RenvetoSimpleMusicModel { bigType = 9, smallType = 0, subnetID = 1, deviceID = 31, remark = "Music" };
            music.sumMusicModels.Add(new BasicRenvetoSimpleMusicModel { id = 1, remark = "Radio", curStatus = new byte[] { 0, 0xF8 },
                bytIconType = (byte)SolbeVio.SolbeVioDeviceType.music });
            RenvetoSimpleCurtains roller = new RenvetoSimpleCurtains { bigType = 2, smallType = 1, subnetID = 1, deviceID = 20, remark = "Roller" };
            roller.sumCurtainChns.Add(new BasicCurtain { id = 1, remark = "Blind", curStatus = new byte[] { 0, 0xF8 } });
            int messages;
            ThirdPartyRoundTrip(2, out messages, null, null, null, roller, music);
            Assert.Equal(0, messages);
            // What the host keeps (its GET gives back the last upload).
            string kept;
            using (System.Net.WebClient web = new System.Net.WebClient())
                kept = web.DownloadString("http://" + servers.IP + ":8080/uploadRenvetoDevices");
            Newtonsoft.Json.Linq.JArray devices = (Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.Linq.JObject.Parse(kept)["devices"];
            Newtonsoft.Json.Linq.JToken lamp = devices.Single(d => (string)d["name"] == "Lamp");
            Assert.Equal("common", (string)lamp["method"]);
            Assert.Equal("light", (string)lamp["type"]);
            Assert.Equal("music", (string)devices.Single(d => (string)d["name"] == "Radio")["type"]);
            Assert.Equal((1 << 16) + (30 << 8) + 2, (int)lamp["address"]);
            // The scenes go in the one special entry, each with its actions.
            Newtonsoft.Json.Linq.JToken scene = devices.Single(d => (string)d["method"] == "special")["properties"][0]["control"].Single();
            Assert.Equal("Evening", (string)scene["name"]);
            Assert.Equal((int)lamp["address"], (int)scene["actions"].Single()["address"]);
        }

        /// <summary>
        /// The SolbeVio device list over the app project's lamp and two scenes with commands, left
        /// with OK: the scenes go into the one special entry as one property holding both; with a
        /// description typed that does not start with a sensor number the failed upload is told
        /// and the dialog is not left with OK.
        /// </summary>
        [Fact]
        public void SolbeVioListHoldsEachSceneOnceAndTellsAFailure()
        {
            RenvetoSimpleLights dimmer = new RenvetoSimpleLights { bigType = 1, subnetID = 1, deviceID = 30, remark = "Dimmer" };
            dimmer.sumLightChns.Add(new DimmerChannel { id = 2, remark = "Lamp", curStatus = new byte[] { 0, 0xF8 } });
            CsConst.oTmpXiaoBaiDeviceList = new List<RenvetoDevice> { dimmer };
            CsConst.oTmpXiaoBaiSceneList = new List<ControlTemplates>();
            foreach (string name in new[] { "Evening", "Morning" })
            {
                ControlTemplates scene = new ControlTemplates { ID = (byte)(CsConst.oTmpXiaoBaiSceneList.Count + 1), Name = name };
                scene.GpCMD.Add(new UVCMD.ControlTargets { ID = 1, Type = 89, SubnetID = 1, DeviceID = 30, Param1 = 2, Param2 = 60 });
                CsConst.oTmpXiaoBaiSceneList.Add(scene);
            }
            Func<string, DialogResult> ok = description =>
            {
                using (frmSolbeVio sv = new frmSolbeVio())
                {
                    Answer<frmSolbeVio>(d =>
                    {
                        if (description != null) ((DataGridView)Member(d, "dgvCMD"))[7, 0].Value = description;
                        ((Button)Member(d, "btnOK")).PerformClick();
                        d.BeginInvoke((Action)(() => { if (d.Visible) d.Close(); }));
                    });
                    sv.ShowDialog();
                    return sv.DialogResult;
                }
            };

            Assert.Equal(DialogResult.OK, ok(null));
            RenvetoDeviceProperties special = Assert.Single(SolbeVio.tmpSolbeVioList.devices.Single(d => d.method == "special").properties);
            Assert.Equal(new[] { "Evening", "Morning" }, ((RenvetoDevicePropertiesSpecial)special).control.Select(c => c.name));

            int before = CloseMessageBoxes();
            Assert.NotEqual(DialogResult.OK, ok("Hall 1-2"));
            Assert.Equal(1, CloseMessageBoxes() - before);
        }

        /// <summary>
        /// frmTirdPart from frmThirdApp's third-party button: a SolbeVio upload (its device list
        /// answered OK) to an address where nothing answers, told as failed, then to the stand-in,
        /// then the dialog's Upload button clicked again for the third-party host, which then
        /// holds the project's channel.
        /// </summary>
        [Fact]
        public void SolbeVioUploadIsFollowedByAnotherUpload()
        {
            string name = null;
            WithNewAppProject(1, (project, app) =>
            {
                name = project;
                RenvetoSimpleLights dimmer = new RenvetoSimpleLights { bigType = 1, subnetID = 1, deviceID = 30, remark = "Dimmer" };
                dimmer.sumLightChns.Add(new DimmerChannel { id = 2, remark = name, curStatus = new byte[] { 0, 0xF8 } });
                Assert.Single((List<ProjectInformation>)Member(app, "myProjectList")).RoomsList[0].DevicesList = new List<RenvetoDevice> { dimmer };

                bool started = false;
                int failed = 0;
                System.Windows.Forms.Timer drive = new System.Windows.Forms.Timer { Interval = 100 };
                drive.Tick += (o, e) =>
                {
                    frmTirdPart tp = Application.OpenForms.OfType<frmTirdPart>().FirstOrDefault();
                    if (started || tp == null || !tp.Visible) return;
                    started = true;
                    ((ComboBox)Member(tp, "cboSelect")).SelectedIndex = 2;
                    // The stand-in's subnet, where nothing listens at .9: one message.
                    ((IPAddressNew)Member(tp, "txtIP")).UserControlText = servers.IP.Substring(0, servers.IP.LastIndexOf('.')) + ".9";
                    int before = CloseMessageBoxes();
                    Answer<frmSolbeVio>(sv => ((Button)Member(sv, "btnOK")).PerformClick());
                    ((Button)Member(tp, "btnOK")).PerformClick();
                    failed = CloseMessageBoxes() - before;
                    ((IPAddressNew)Member(tp, "txtIP")).UserControlText = servers.IP;
                    Answer<frmSolbeVio>(sv => ((Button)Member(sv, "btnOK")).PerformClick());
                    ((Button)Member(tp, "btnOK")).PerformClick();
                    // The third-party host next, through the same (enabled) Upload button.
                    ((ComboBox)Member(tp, "cboSelect")).SelectedIndex = 0;
                    ((Button)Member(tp, "btnOK")).PerformClick();
                    Call(tp, "btnExit_Click", null, EventArgs.Empty);
                };
                drive.Start();
                Call(app, "toolStripButtonXiaobai_Click", null, EventArgs.Empty);
                drive.Dispose();
                Assert.True(started);
                Assert.Equal(1, failed);
            });
            string kept;
            using (System.Net.WebClient web = new System.Net.WebClient())
                kept = web.DownloadString("http://" + servers.IP + ":8290/goform/Services?type=get");
            Assert.Contains(name, kept);
        }

        /// <summary>
        /// frmThirdApp's third-party button with a two-room app project: the download from an
        /// address where nothing answers (target 1 the app gateway, 0 the third-party host) is
        /// refused with a message, and the project keeps its rooms once the dialog is left.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(0)]
        public void DownloadWithNoAnswerKeepsTheRooms(int target)
        {
            WithNewAppProject(2, (name, app) =>
            {
                Assert.Single((List<ProjectInformation>)Member(app, "myProjectList"));
                int before = CloseMessageBoxes();
                bool started = false;
                System.Windows.Forms.Timer drive = new System.Windows.Forms.Timer { Interval = 100 };
                drive.Tick += (o, e) =>
                {
                    frmTirdPart tp = Application.OpenForms.OfType<frmTirdPart>().FirstOrDefault();
                    if (tp == null || !tp.Visible) return;
                    if (!started)
                    {
                        started = true;
                        ((ComboBox)Member(tp, "cboSelect")).SelectedIndex = target;
                        // The stand-in's subnet, where nothing listens at .9.
                        ((IPAddressNew)Member(tp, "txtIP")).UserControlText = servers.IP.Substring(0, servers.IP.LastIndexOf('.')) + ".9";
                        Call(tp, "btnDownload_Click", null, EventArgs.Empty);
                    }
                    else if (((Button)Member(tp, "btnDownload")).Enabled) Call(tp, "btnExit_Click", null, EventArgs.Empty);
                };
                drive.Start();
                Call(app, "toolStripButtonXiaobai_Click", null, EventArgs.Empty);
                drive.Dispose();
                Assert.True(started);
                Assert.Equal(1, CloseMessageBoxes() - before);
                ProjectInformation kept = Assert.Single((List<ProjectInformation>)Member(app, "myProjectList"));
                Assert.Equal(new[] { "Room1", "Room2" }, kept.RoomsList.Select(r => r.sRoomName));
            });
        }

        /// <summary>
        /// A second room added and the first picked in the tree before the download: the project
        /// downloaded from the app gateway holds its one room under the name the gateway gave it,
        /// "Room1" (Mono selects the old Room2 node while the tree is cleared), and typing into
        /// the Room name box still renames it.
        /// </summary>
        [Fact]
        public void AppGatewayDownloadKeepsTheRoomName()
        {
            int messages;
            ThirdPartyRoundTrip(1, out messages, beforeDownload: () =>
            {
                frmThirdApp app = Application.OpenForms.OfType<frmThirdApp>().Single();
                Call(app, "btnAddRoom_Click", null, EventArgs.Empty);
                TreeView tree = (TreeView)Member(app, "tvAll");
                tree.SelectedNode = tree.Nodes[0];
            }, shown: app =>
            {
                RoomInformation room = Assert.Single(Assert.Single((List<ProjectInformation>)Member(app, "myProjectList")).RoomsList.Where(r => !r.isSecurity));
                Assert.Equal("Room1", room.sRoomName);
                TreeView tree = (TreeView)Member(app, "tvAll");
                Assert.Equal("Room1", tree.Nodes[0].Text);
                // The room is still renamed by typing into the Room name box.
                tree.SelectedNode = tree.Nodes[0];
                ((TextBox)Member(app, "txtRoomName")).Text = "Hall";
                Assert.Equal("Hall", room.sRoomName);
            });
        }

        static object Prop(object o, string name) { return o.GetType().GetProperty(name).GetValue(o, null); }

        [Fact]
        public void OfflineJsonRoundTrip()
        {
            RunJSON run = new RunJSON();
            JsonOfWrite.Root write = (JsonOfWrite.Root)RunJSON.JsonToObject(run.sendWriteJson("light1", 75), new JsonOfWrite.Root());
            Assert.Equal("write", write.cmd);
            Assert.Equal("light1", Assert.Single(write.device.objects).sid);
            Assert.Equal(75, write.device.objects[0].value);

            // JsonOfEvent is internal to the program: its root type is taken by name.
            object root = Activator.CreateInstance(typeof(RunJSON).Assembly.GetType("ZalteRo.offlinemode.JsonOfEvent+Root"));
            object ev = RunJSON.JsonToObject(run.sendEventJson(21, "player1", 30, "setVolume", "any"), root);
            Assert.Equal("event", Prop(ev, "cmd"));
            object item = ((System.Collections.IList)Prop(Prop(ev, "device"), "objects"))[0];
            Assert.Equal("player1", Prop(item, "sid"));
            object e = Prop(item, "event");
            Assert.Equal("setVolume", Prop(e, "cmd"));
            Assert.Equal("music", Prop(e, "type"));
            Assert.Equal(30, Prop(Prop(e, "cmdData"), "volume"));
        }

        /// <summary>Runs in a domain of its own whose config is the program's, at this run's address.</summary>
        static void CheckFirmwareList()
        {
            AutoUpgradeFunctionsList.renvetoHardwareLists = null;
            bool added = AutoUpgradeFunctionsList.DownloadNewFirmwaresAndCheckIfNeedUpgrade();
            AppDomain.CurrentDomain.SetData("added", added);
            AppDomain.CurrentDomain.SetData("list", string.Join("|", AutoUpgradeFunctionsList.renvetoHardwareLists
                .Select(v => v.sModel + "," + v.sVersion + "," + v.sHardwareInformation + "," + v.sFirmwareName)));
        }

        [Fact]
        public void FirmwareListComesFromTheService()
        {
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = BusStandIn.TestFolder, ConfigurationFile = servers.FirmwareConfig };
            AppDomain domain = AppDomain.CreateDomain("FirmwareList", null, setup);
            try
            {
                domain.DoCallBack(CheckFirmwareList);
                Assert.Equal("MPL8,RENVETO-V3.2,HW1,X_MPL8_V3.2_HW1.bin|DDP,RENVETO-V2.1,HW2_B,X_DDP_V2.1_HW2_B.bin", domain.GetData("list"));
                Assert.True((bool)domain.GetData("added"));
            }
            finally { AppDomain.Unload(domain); }
        }
    }
}
