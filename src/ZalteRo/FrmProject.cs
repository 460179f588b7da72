/*
 * Lets the user choose, create or delete a local project kept as a folder under ProjectData beside
 * the executable, then loads that project's saved data into shared CsConst collections and opens
 * an editor window. The window depends on CsConst.MyEditMode: 0 opens FrmProjectDetail inside a
 * maximized FrmBorder, and 1 opens frmMain. In both cases this form becomes the owner and hides
 * itself. The constructor sets network and language values, and Load then reads lookup tables,
 * fills the grid and, when the chooser is not always shown, opens the current project at once.
 * Login runs on a BackgroundWorker that shares isLoginSuccee and strLoginParam with the UI thread,
 * and most option changes are written straight to Default.ini.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Threading;
using Newtonsoft.Json;
namespace ZalteRo
{
    public partial class FrmProject : Form
    {
        /// <summary>
        /// Set in FrmProject_Shown and cleared in OnActivated, so the form is hidden on its first
        /// activation only.
        /// </summary>
        private bool windowCreate = false;
        /// <summary>
        /// Only the second constructor sets this; Load then hides the header and bottom panels.
        /// </summary>
        private bool isHide = false;
        private string strFolderFullName;
        /// <summary>
        /// Root for both the project list file and every project folder; the trailing backslash
        /// lets names be appended directly, e.g. "Office" gives ProjectData\Office.
        /// </summary>
        private string sProjectsFilePath = Application.StartupPath + @"\ProjectData\";

        public FrmProject()
        {
            InitializeComponent();

            // These run before Load, which passes CsConst.myLocalIP to the socket setup.
            CsConst.myLocalIP = HDLPF.GetLocalIP();
            HDLPF.GetRightIPAndPort();
            RENVETOSysPF.ReadInfoFromIniFile();
            // Default.ini is held here only long enough to read the language; Load replaces
            // mstrINIDefault with the LAN file for that language.
            CsConst.mstrINIDefault = new IniFile(Application.StartupPath + @"\ini\Default.ini");

            // With a zh-CN culture the stored id is read with default 1 and any value above 1
            // becomes 1, e.g. 3 becomes 1. Any other culture stays at 0 unless the stored id is
            // exactly 1 and the registry value exists.
            CsConst.iLanguageId = 0;
             string strCurrentLanguage = Thread.CurrentThread.CurrentCulture.Name;
             if (strCurrentLanguage=="zh-CN")
             {
                 CsConst.iLanguageId = Convert.ToInt32(CsConst.mstrINIDefault.IniReadValue("Language", "Language", "1"));
                 if (CsConst.iLanguageId >1) CsConst.iLanguageId = 1;
             }
             else
             {
                 int iTmpLanguageId = Convert.ToInt32(CsConst.mstrINIDefault.IniReadValue("Language", "Language", "0"));
                 if (iTmpLanguageId == 1)//上次修改的语言设置为显示中文
                 {
                     RegistryHelper rh = new RegistryHelper();
                     bool isExist = rh.IsRegistryExist(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\Buspro\\Properties", "Version");
                     if (isExist)
                     {
                         CsConst.iLanguageId = iTmpLanguageId;
                     }
                 }
             }
        }
        /// <summary>
        /// Skips every network, settings and language step of the other constructor and only
        /// records whether the panels are hidden.
        /// </summary>
        public FrmProject(bool ishide)
        {
            InitializeComponent();
            isHide = ishide;
        }

        /// <summary>
        /// True while Load runs, so cboEdit_SelectedIndexChanged ignores the SelectedIndex that
        /// Load sets and does not rewrite Default.ini.
        /// </summary>
        bool isLoad = false;
        /// <summary>
        /// Written by the worker thread in DoWork and read on the UI thread in the completion
        /// handler.
        /// </summary>
        bool isLoginSuccee = false;
        string strLoginURL = "https://developer.cloud.example/api/Login";
        /// <summary>
        /// JSON body with Account and Password, built in btnLogin_Click before the worker starts.
        /// </summary>
        string strLoginParam="";

        private void FrmProject_Load(object sender, EventArgs e)
        {
            try
            {
                isLoad = true;

                // Called again after the lookup tables below load, so controls first get whatever
                // text is at hand and then the loaded text.
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                chbShowProject.Checked = CsConst.isAllwaysShowChooseProject;
               
                this.Icon = new Icon(RENVETOSysPF.GetFormIcon());

                // Created only when missing, so showing this form again keeps the existing
                // 1200-byte receive buffer.
                if (CsConst.myReceiveTmp.myRevBuf == null) CsConst.myReceiveTmp.myRevBuf = new byte[1200];
                if (CsConst.myReceiveTmp.SourceIP == null) CsConst.myReceiveTmp.SourceIP = "";


                // Picks LAN0.ini or LAN1.ini from iLanguageId; every IniReadValue text lookup in
                // this form then reads that file, while settings writes open Default.ini
                // separately.
                CsConst.mstrINIDefault = new IniFile(Application.StartupPath + @"\ini\LAN" + CsConst.iLanguageId.ToString() + ".ini");
                CsConst.mstrDefaultPath = Application.StartupPath + @"\Database\Easy_Design.mdb";
                CsConst.mstrCurPathIR = Application.StartupPath + @"\Database\IR.mdb";
                RegistryHelper rh = new RegistryHelper();
                // The version value is written only when absent; the constructor checks for the
                // same value before honouring a stored language of 1 on a non-Chinese culture.
                bool isExist = rh.IsRegistryExist(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\Buspro\\Properties", "Version");
                if (!isExist)
                {
                    rh.SetRegistryData(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\Buspro\\Properties", "Version", CsConst.softwareverson);
                }
                RENVETOSysPF.GetWeekdaysFromPublicStruct();
                ButtonMode.LoadButtonModeFromDatabaseToPublicClass();
                DryMode.LoadButtonModeFromDatabaseToPublicClass();
                ButtonControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
                DryControlType.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
                DeviceTypeList.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
                LoadControlsText.LoadButtonCoontrolTypeFromDatabaseToPublicClass();
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                // Uses whatever CsConst.myLocalIP holds; with the second constructor that is the
                // value already set elsewhere.
                CsConst.mySends.IniTheSocket(CsConst.myLocalIP);

                //初始化工作编辑选择语言 中文或英文
                cboEdit.Items.Clear();
                cboEdit.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99938", ""));//完整工程编辑
                cboEdit.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99939", ""));//在线和离线编辑
                cboEdit.SelectedIndex = CsConst.MyEditMode;

                // Must be set before DisPlayProjectToDataGridView and btnCreat_Click scan this
                // folder.
                strFolderFullName = Application.StartupPath + @"\ProjectData\";
                DisPlayProjectToDataGridView();
                if (isHide == true)
                {
                    pnlHeat.Visible = false;
                    pnlBottom.Visible = false;
                }
                chbAutoLogin.Checked = CsConst.isAutoLogin;
                txtEmail.Text = CsConst.strUserEmail;
                txtPassword.Text = CsConst.strUserPW;

                // Any of these four flags hides P1 and P3 and, further down, also stops the
                // automatic login.
                if(CsConst.isEltavik || CsConst.isCompany2 || CsConst.isTorsatec || CsConst.isZalmeBex)
                {
                    P1.Visible = false;
                    P3.Visible = false;
                }
                // When the chooser is not always shown, the last project in CsConst.strProjectName
                // is loaded and opened straight away; a mode other than 0 or 1 loads the data but
                // opens no window.
                if (!chbShowProject.Checked)
                {
                    getProjectData();
                    if (CsConst.MyEditMode == 0)
                    {
                        FrmProjectDetail frm = new FrmProjectDetail();
                        FrmBorder frmTmp = new FrmBorder(frm);
                        frmTmp.SetPicMain();
                        //Here for start the project to setup in full screen
                        frmTmp.WindowState = FormWindowState.Maximized;
                        // Setting the owner and hiding it keeps the chooser out of view while the
                        // editor, shown modeless, is open.
                        frmTmp.Owner = this;
                        frmTmp.Owner.Hide();
                        frmTmp.Show();
                    }
                    //工作在线和离线编辑方式
                    else if (CsConst.MyEditMode == 1)
                    {
                        frmMain frm = new frmMain();
                        frm.Owner = this;
                        frm.Owner.Hide();
                        frm.Show();
                    }
                }
                else
                {
                    if (!CsConst.isEltavik && !CsConst.isCompany2 && !CsConst.isTorsatec && !CsConst.isZalmeBex)
                    {
                        if (chbAutoLogin.Checked)
                        {
                            // Calls the handler directly, so empty saved credentials bring up the
                            // same warnings as a button press.
                            btnLogin_Click(btnLogin, null);
                        }
                    }
                }
            }
            catch
            {

            }
            // Outside the try, so isLoad is cleared even when Load fails partway.
            isLoad = false;
            Control.CheckForIllegalCrossThreadCalls = false; 
        }
        /// <summary>
        /// Fills the grid from myProgramDataList.dat when it exists. Otherwise it builds the list
        /// from the subfolders, marking each as not uploaded and using the folder write time for
        /// both times; that built list is not saved here. An "as" cast that yields null makes the
        /// loop throw, the catch absorbs it, and the grid stays empty.
        /// </summary>
        private void DisPlayProjectToDataGridView()
        {
            try
            {
                dgvTable.Rows.Clear();
                FileStream fstream1;
                BinaryFormatter bformatter1;
                if (File.Exists(sProjectsFilePath + @"myProgramDataList.dat"))
                {
                    fstream1 = new FileStream(sProjectsFilePath + @"myProgramDataList.dat", FileMode.Open);
                    bformatter1 = new BinaryFormatter();
                    CsConst.myProgramData = bformatter1.Deserialize(fstream1) as List<ProgramData>;
                    fstream1.Close();
                }
                else
                {
                    CsConst.myProgramData = new List<ProgramData> ();
                    DirectoryInfo root = new DirectoryInfo(strFolderFullName);
                    foreach (DirectoryInfo di in root.GetDirectories())
                    {
                        ProgramData myProgramDataTmp = new ProgramData();
                        myProgramDataTmp.ProgramName = di.Name;
                        myProgramDataTmp.LastModificationTime = di.LastWriteTime.ToString();
                        myProgramDataTmp.UploadtoCloud = false;
                        myProgramDataTmp.LastUploadTime = di.LastWriteTime.ToString(); 
                        CsConst.myProgramData.Add (myProgramDataTmp);
                    }
                }

                // Grid columns are: 0 the one-based number, 1 the full folder path (read by
                // delete), 2 the name (read by open and selection), 3 the modified time and 4 the
                // icon. Image 0 marks an uploaded project and image 1 a local one, e.g. the third
                // entry "Office" shows 3 and ProjectData\Office.
                for (int i = 0; i < CsConst.myProgramData.Count; i++)
                {
                    if (CsConst.myProgramData[i].UploadtoCloud)
                    {
                        object[] obj1 = { i + 1, sProjectsFilePath + CsConst.myProgramData[i].ProgramName,
                                        CsConst.myProgramData[i].ProgramName, 
                                        CsConst.myProgramData[i].LastModificationTime, 
                                        ilCloudOrLocal.Images[0] };
                        dgvTable.Rows.Add(obj1);
                    }
                    else
                    {
                        object[] obj1 = { i + 1, sProjectsFilePath +  CsConst.myProgramData[i].ProgramName,
                                        CsConst.myProgramData[i].ProgramName, 
                                        CsConst.myProgramData[i].LastModificationTime, 
                                        ilCloudOrLocal.Images[1] };
                        dgvTable.Rows.Add(obj1);
                    }
                }

                //将当前选中的项目显示为当前行并选中
                for (int i = 0; i < dgvTable.RowCount; i++)
                {
                    if (dgvTable.Rows[i].Cells[2].Value.ToString() == CsConst.strProjectName)
                    {
                        dgvTable.CurrentCell = dgvTable.Rows[i].Cells[2];
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the open project's five data sets from its folder. Each set is reset first, and a
        /// missing file or a null cast result leaves an empty collection. The resets at the top
        /// mean that when an earlier file throws, the sets not yet reached are empty instead of
        /// holding a previously opened project.
        /// </summary>
        private void getProjectData()
        {
            try
            {
                CsConst.myOnlines = new List<DevOnLine>();
                CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
                CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
                CsConst.myGloableSceneList = new ObservableCollection<Scene>();
                CsConst.myGloableSysLedPanelList = new ObservableCollection<GloableSysLedPanelList>();
                string filePath = "";
                RENVETOSysPF.GetProjectData(false);
                filePath = Application.StartupPath + @"\ProjectData\" + CsConst.strProjectName + @"\List.dat";
                FileStream fStream;
                BinaryFormatter bFormatter;
                if (File.Exists(filePath))
                {
                    fStream = new FileStream(filePath, FileMode.Open);
                    bFormatter = new BinaryFormatter();
                    CsConst.myOnlines = bFormatter.Deserialize(fStream) as List<DevOnLine>;
                    fStream.Close();
                }
                if (CsConst.myOnlines == null) CsConst.myOnlines = new List<DevOnLine>();
                //离线设备信息   OffFrm1
                CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
                filePath = Application.StartupPath + @"\ProjectData\" + CsConst.strProjectName + @"\OFFlineData.dat";
                if (File.Exists(filePath))
                {
                    fStream = new FileStream(filePath, FileMode.Open);
                    bFormatter = new BinaryFormatter();
                    CsConst.myOFFlineData = bFormatter.Deserialize(fStream) as MyList<RenvetoDeviceBackupAndRestore>;
                    fStream.Close();
                }
                if (CsConst.myOFFlineData == null) CsConst.myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();

                //区域信息   Zone1Frm2  myZoneList
                CsConst.myZoneList = new ObservableCollection<ZoneProperty>();
                filePath = Application.StartupPath + @"\ProjectData\" + CsConst.strProjectName + @"\ZoneList.dat";
                if (File.Exists(filePath))
                {
                    fStream = new FileStream(filePath, FileMode.Open);
                    bFormatter = new BinaryFormatter();
                    CsConst.myZoneList = bFormatter.Deserialize(fStream) as ObservableCollection<ZoneProperty>;
                    fStream.Close();
                }
                if (CsConst.myZoneList == null) CsConst.myZoneList = new ObservableCollection<ZoneProperty>();

                //场景信息   RENVETOGloableSce myGloableSceneList
                CsConst.myGloableSceneList = new ObservableCollection<Scene>();
                filePath = Application.StartupPath + @"\ProjectData\" + CsConst.strProjectName + @"\GloableSceneList.dat";
                if (File.Exists(filePath))
                {
                    fStream = new FileStream(filePath, FileMode.Open);
                    bFormatter = new BinaryFormatter();
                    CsConst.myGloableSceneList = bFormatter.Deserialize(fStream) as ObservableCollection<Scene>;
                    fStream.Close();
                }
                if (CsConst.myGloableSceneList == null) CsConst.myGloableSceneList = new ObservableCollection<Scene>();

                //全局情景LED面板列表   FrmGlobleSceneLedFan myGloableSysLedPanelList
                CsConst.myGloableSysLedPanelList = new ObservableCollection<GloableSysLedPanelList>();
                filePath = Application.StartupPath + @"\ProjectData\" + CsConst.strProjectName + @"\GloableSysLedPanelList.dat";
                if (File.Exists(filePath))
                {
                    fStream = new FileStream(filePath, FileMode.Open);
                    // This set is stored as JSON, not binary. The whole file is read in one call,
                    // decoded as UTF-8, and a leading byte-order mark character is removed before
                    // parsing.
                    Byte[] btTmp = new Byte[fStream.Length];
                    fStream.Read(btTmp, 0, btTmp.Length);
                    String strTmp = Encoding.UTF8.GetString(btTmp).TrimStart('\uFEFF');
                    CsConst.myGloableSysLedPanelList = JsonConvert.DeserializeObject<ObservableCollection<GloableSysLedPanelList>>(strTmp);
                    fStream.Close();
                }
                if (CsConst.myGloableSysLedPanelList == null) CsConst.myGloableSysLedPanelList = new ObservableCollection<GloableSysLedPanelList>();
            }
            catch (Exception ex)
            {
                // Any load error is shown as a warning, and the sets loaded before it stay in
                // place.
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Opens the double-clicked project by its column-2 name, also stored in mstrInputString. A
        /// double click on the header gives RowIndex -1, so the indexer throws and nothing opens.
        /// </summary>
        private void dgvProjectList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                CsConst.mstrInputString = dgvTable[2, e.RowIndex].Value.ToString();
                CsConst.strProjectName = dgvTable[2, e.RowIndex].Value.ToString();

                getProjectData();
                if (CsConst.MyEditMode == 0)
                {
                    FrmProjectDetail frm = new FrmProjectDetail();
                    FrmBorder frmTmp = new FrmBorder(frm);
                    frmTmp.SetPicMain();
                    frmTmp.WindowState = FormWindowState.Maximized;
                    frmTmp.Owner = this;
                    frmTmp.Owner.Hide();
                    frmTmp.Show();
                }
                //工作在线和离线编辑方式
                else if (CsConst.MyEditMode == 1)
                {
                    frmMain frm = new frmMain();
                    frm.Owner = this;
                    frm.Owner.Hide();
                    frm.Show();
                }
            }
            catch
            {
            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Rejects a blank name, or a name equal to an existing folder name, with a message and
        /// returns before DialogResult is set. The untrimmed text becomes the folder and project
        /// name, the entry is added only to the in-memory list, and the new project then opens like
        /// a double-clicked one.
        /// </summary>
        private void btnCreat_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtName.Text.Trim() == "")
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99371", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string strName = txtName.Text;
                DirectoryInfo root = new DirectoryInfo(strFolderFullName);
                // It is still true whenever this point is reached, because a match returns at
                // once.
                bool isExit = true;
                foreach (DirectoryInfo di in root.GetDirectories())
                {
                    if (di.Name == strName)
                    {
                        isExit = false;
                        MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99381", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                if (isExit)
                {
                    CsConst.strProjectName = txtName.Text;
                    string strPath = Application.StartupPath  + @"\ProjectData\" + CsConst.strProjectName;
                    if (!Directory.Exists(strPath)) Directory.CreateDirectory(strPath);

                    ProgramData myProgramData = new ProgramData();
                    myProgramData.ProgramName = txtName.Text;
                    myProgramData.LastModificationTime = DateTime.Now.ToString();

                    myProgramData.LastUploadTime = DateTime.Now.ToString();
                    myProgramData.UploadtoCloud = false;
                    CsConst.myProgramData.Add(myProgramData);

                    getProjectData();
                    if (CsConst.MyEditMode == 0)
                    {
                        FrmProjectDetail frm = new FrmProjectDetail();
                        FrmBorder frmTmp = new FrmBorder(frm);
                        frmTmp.SetPicMain();
                        frmTmp.WindowState = FormWindowState.Maximized;
                        frmTmp.Owner = this;
                        frmTmp.Owner.Hide();
                        frmTmp.Show();
                    }
                    //工作在线和离线编辑方式
                    else if (CsConst.MyEditMode == 1)
                    {
                        frmMain frm = new frmMain();
                        frm.Owner = this;
                        frm.Owner.Hide();
                        frm.Show();
                    }
                }
             
            }
            catch
            {
            }

            this.DialogResult = DialogResult.OK;
        }
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name box acts like the Create button.
            if (e.KeyCode == Keys.Return)
            {
                btnCreat_Click(null, null);
            }
        }
        /// <summary>
        /// Deletes the current row's folder recursively, using its column-1 path. When the folder
        /// does not exist nothing changes, including the row. The numbers in column 0 are not
        /// renumbered after removal.
        /// </summary>
        private void tsmDel_Click(object sender, EventArgs e)
        {
            try
            {
                string strPath = dgvTable[1, dgvTable.CurrentRow.Index].Value.ToString();
                DirectoryInfo root = new DirectoryInfo(strPath);
                if (root.Exists)
                {
                    root.Delete(true);
                    // The project leaves the project list and its file, and the start no longer opens it.
                    string strName = dgvTable[2, dgvTable.CurrentRow.Index].Value.ToString();
                    CsConst.myProgramData.RemoveAll(p => p.ProgramName == strName);
                    using (FileStream fStream = new FileStream(sProjectsFilePath + @"myProgramDataList.dat", FileMode.Create))
                        new BinaryFormatter().Serialize(fStream, CsConst.myProgramData);
                    IniFile mstrINI = new IniFile(Application.StartupPath + @"\ini\Default.ini");
                    if (mstrINI.IniReadValue("WizardSetup", "ProjectName", "") == strName) mstrINI.IniWriteValue("WizardSetup", "ProjectName", "");
                    dgvTable.Rows.RemoveAt(dgvTable.CurrentRow.Index);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checks email and then password, focusing the first empty field. The button stays
        /// disabled until the completion handler re-enables it, so a click cannot start a second
        /// worker meanwhile.
        /// </summary>
        public void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult dgResult;
                if (txtEmail.Text == null || txtEmail.Text.Trim() == "")
                {
                    dgResult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99399", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtEmail.Focus();
                    return;
                }
                if (txtPassword.Text.Trim() == "")
                {
                    dgResult = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99398", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtPassword.Focus();
                    return;
                }

                btnLogin.Enabled = false;
                // Reset before each attempt, so a failed login after a successful one reports
                // failure.
                isLoginSuccee = false;
                strLoginParam = JsonConvert.SerializeObject(new { Account = txtEmail.Text.Trim(), Password = txtPassword.Text.Trim() });
                startBackground();
            }
            catch
            { }
        }

        /// <summary>
        /// Stores the flag and reruns the password save, so the password is written when checked
        /// and cleared when unchecked.
        /// </summary>
        private void chbAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            IniFile mstrINI = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            mstrINI.IniWriteValue("UserInformation", "isAutoLogin", chbAutoLogin.Checked.ToString());
            txtPassword_TextChanged(sender, e);
        }

        /// <summary>
        /// Static, so every instance shares it; startBackground replaces it with a new worker each
        /// time so handlers are never attached twice to one worker.
        /// </summary>
        static BackgroundWorker upLoadBackgroundWorker = new BackgroundWorker();//首先将函数复制到后台线程中执行
        private void startBackground()
        {
            upLoadBackgroundWorker = new BackgroundWorker();
            upLoadBackgroundWorker.WorkerReportsProgress = true;
            upLoadBackgroundWorker.DoWork += new DoWorkEventHandler(upLoadBackgroundWorker_DoWork);
            upLoadBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(upLoadBackgroundWorker_ProgressChanged);
            upLoadBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            upLoadBackgroundWorker.RunWorkerAsync();
        }

        private void upLoadBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy)
                {
                }
            }
            catch
            {
            }
        }
 
        /// <summary>
        /// Posts the JSON body and the trimmed credentials; only a true result sets the flag, and
        /// any exception leaves it false, which counts as a failed login.
        /// </summary>
        private void upLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (HTTPTransfer.PostMothsRENVETOCound(true, strLoginURL, strLoginParam, txtEmail.Text.Trim(), txtPassword.Text.Trim()))
                {
                    isLoginSuccee = true;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Runs after DoWork ends and shows one of two language-file texts depending on the flag.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (isLoginSuccee)
                {
                    lblUserEmail.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99401", "");//Login
                }
                else
                {
                    lblUserEmail.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03391", "");
                }
                btnLogin.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            catch
            { }
        }

        /// <summary>
        /// Ignored during Load or when nothing is selected; otherwise the index 0 or 1 becomes the
        /// mode and is saved as SetupMode.
        /// </summary>
        private void cboEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (cboEdit.SelectedIndex < 0) return;
            CsConst.MyEditMode = Convert.ToByte(cboEdit.SelectedIndex);

            IniFile mstrINI = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            mstrINI.IniWriteValue("WizardSetup", "SetupMode", Convert.ToString(CsConst.MyEditMode));
        }
        /// <summary>
        /// CsConst.bl1 is cleared first; if it is true once the modal dialog closes, the close
        /// handler fills the fields from mstrInputString and mstcurCardID and logs in. The border
        /// is sized as content plus its edge panels, e.g. a content width of 400 with 5-pixel sides
        /// gives 410.
        /// </summary>
        private void btnRegiste_Click(object sender, EventArgs e)
        {
            CsConst.bl1 = false;
            UserRegister frmf = new UserRegister();
            FrmBorder frmTmp = new FrmBorder(frmf);
            frmTmp.picMax.Visible = false;
            frmTmp.picMin.Visible = false;
            frmTmp.RemoveMouseMove();
            frmTmp.Width = frmf.Width + frmTmp.pnlLeft.Width + frmTmp.pnlRight.Width;
            frmTmp.Height = frmf.Height + frmTmp.pnlHead.Height + frmTmp.pnlDown.Height;
            
            frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
            frmTmp.ShowDialog();
        }
        private void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (CsConst.bl1)
                {
                    txtEmail.Text = CsConst.mstrInputString;
                    txtPassword.Text = CsConst.mstcurCardID;
                    btnLogin_Click(null,null);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Every change, down to each keystroke, writes the email to Default.ini.
        /// </summary>
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            IniFile mstrINI = new IniFile(Application.StartupPath  + @"\ini\Default.ini");
            mstrINI.IniWriteValue("UserInformation", "UserEmail", txtEmail.Text);
        }
        /// <summary>
        /// Saves the password only while auto-login is checked and otherwise writes an empty value.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            IniFile mstrINI = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            mstrINI.IniWriteValue("UserInformation", "UserPassword", chbAutoLogin.Checked ? txtPassword.Text : "");
        }
        /// <summary>
        /// Keeps CsConst and Default.ini in step, so the next start either shows this chooser or
        /// opens the last project directly.
        /// </summary>
        private void chbShowProject_CheckedChanged(object sender, EventArgs e)
        {
            CsConst.isAllwaysShowChooseProject = chbShowProject.Checked;
            IniFile mstrINI = new IniFile(Application.StartupPath + @"\ini\Default.ini");
            mstrINI.IniWriteValue("WizardSetup", "isAllwaysShowChooseProject", CsConst.isAllwaysShowChooseProject.ToString());
        }

        /// <summary>
        /// Load runs before the form becomes visible, so the Hide done there does not keep it
        /// hidden; this flag lets OnActivated hide it once it first activates.
        /// </summary>
        private void FrmProject_Shown(object sender, EventArgs e)
        {
            if (!CsConst.isAllwaysShowChooseProject)
            {
                windowCreate = true;
            }
        }

        /// <summary>
        /// Consumes the flag once, so later activations, such as returning from the editor, show
        /// the form normally.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            if (windowCreate)
            {
                this.Visible = false;
                windowCreate = false;
            }
            base.OnActivated(e);
        }
    }
}
