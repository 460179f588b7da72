/*
 * Provides the configuration window for one gateway device. Its subnet and device IDs are parsed
 * from the text before the first backslash in its name, written as "subnet-device". Four tabs show
 * the device list, the scenes grouped by zone, basic settings (time, two float values and a driver
 * list) and the logic list. Selecting a tab sets MyActivePage. If myGateway's read flag for that
 * page is clear, btnUpload_Click(0) fetches data and then UpdateDisplayInformationAccordingly
 * redraws only the visible tab; otherwise the tab is rebuilt from data already held. The shared
 * isLoad flag is raised during every rebuild so that grid and combo handlers ignore changes made
 * by the code itself, and scene cell edits are written back into myGateway's scene objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Diagnostics;
using System.Timers;

namespace ZalteRo
{
    public partial class frmGateway : Form
    {
        /// <summary>
        /// Public state set by the caller-facing constructor; mystrName must keep the
        /// "subnet-device\..." form, because btnUpload_Click parses it again on every request.
        /// </summary>
        public int mintIDIndex = 0;
        public AdvanceGateway myGateway = new AdvanceGateway();
        public string mystrName;
        public int mywdDeviceType;
        public int myintDIndex;
        /// <summary>
        /// Public guard flag: while true, the selection and value-changed handlers return at once,
        /// so rows added or cleared during a rebuild are not treated as user edits.
        /// </summary>
        public bool isLoad = false;
        private bool isSizeChange = false;
        private bool isOutputSizeChange = false;
        private bool isTimeSizeChange = false;
        private bool isChooseOther = false;
        private bool isChooseOtherLogic = false;
        private bool isLoadingScene = false;
        private bool isLoadingLogic = false;
        private bool isStartLoadOtherScene = false;
        private bool isStartLoadOtherLogic = false;
        /// <summary>
        /// backgroundWorker1 loads the details of the scene chosen in dgvScenes and receives the
        /// row index as its argument; both workers get their handlers and cancellation support in
        /// the Load handler, not here.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1=  new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.BackgroundWorker backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
        private int CurrentSelOutputObjectIndex = 0;
        /// <summary>
        /// Starts at 16777215 so that, unless a grid held that many rows, the first selection
        /// differs from it and counts as choosing another scene or logic.
        /// </summary>
        private int CurSelectedIndex = 16777215;
        private int CurSelectedLogicIndex = 16777215;
        /// <summary>
        /// Holds 1 to 4 for the four tabs once a tab has been chosen; it is sent as one byte in the
        /// read request and used, minus one, as the index into myGateway.MyRead2UpFlags.
        /// </summary>
        private int MyActivePage = 0;
        /// <summary>
        /// Parsed once in the constructor and passed to the connection, network and import views.
        /// </summary>
        private byte SubNetID;
        private byte DevID;
        private TypeListView myDriverList = new TypeListView();
        private uerAdvPropetrties myProperties = null;

        AdvGatewaySceneTable myScene = new AdvGatewaySceneTable();
        /// <summary>
        /// Static, so every frmGateway instance shares these two controls; each Shown in edit mode
        /// 1 replaces them with new ones for the current device.
        /// </summary>
        private static Connetion RemoteConnection;
        private static NetworkInForm networkinfo;
        private int Output_X_Value;
        private int Output_Y_Value;
        private int Input_X_Value;
        private int Input_Y_Value;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tsl2;
        private System.Windows.Forms.ToolStripStatusLabel tsl31;
        private System.Windows.Forms.ToolStripStatusLabel sbarP2;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel p1;
        private System.Windows.Forms.DataGridView dgOnline;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlDriver;
        private System.Windows.Forms.GroupBox grpDeviceInfo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnlProperties;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel pnlScene;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.DataGridView dgvScenes;
        private System.Windows.Forms.Button btnAddScene;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button btnUnpinless;
        private System.Windows.Forms.Button btnAddDeviceToScene;
        private System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tsmDel;
        private System.Windows.Forms.ContextMenuStrip cms2;
        private System.Windows.Forms.ToolStripMenuItem tsmDelScene;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlConn;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel pnlNet;
        private System.Windows.Forms.GroupBox GbRf;
        private System.Windows.Forms.Button btnEnterMode;
        private System.Windows.Forms.Button btnSetupMode;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label lbRfState;
        private System.Windows.Forms.Label lbState1;
        private System.Windows.Forms.ComboBox cboAES;
        private System.Windows.Forms.Label lbASE;
        private System.Windows.Forms.ComboBox cboChn;
        private System.Windows.Forms.TextBox tbPSK;
        private System.Windows.Forms.Label lbPSK;
        private System.Windows.Forms.Label lbChn;
        private System.Windows.Forms.ComboBox cboCF;
        private System.Windows.Forms.Label lbCF;
        private System.Windows.Forms.TextBox tbSSID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cl7;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Button btnAddZone;
        private System.Windows.Forms.ComboBox cbZone;
        private System.Windows.Forms.Label lbChooseZone;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grpDriver;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSaveSysTime;
        private System.Windows.Forms.Button btnReadSysTime;
        private System.Windows.Forms.DateTimePicker DatePicker;
        private System.Windows.Forms.Label lbTimeHint;
        private System.Windows.Forms.Label lbWeek;
        private System.Windows.Forms.NumericUpDown numTime3;
        private System.Windows.Forms.Label lbTime2;
        private System.Windows.Forms.NumericUpDown numTime2;
        private System.Windows.Forms.Label lbTime1;
        private System.Windows.Forms.NumericUpDown numTime1;
        private System.Windows.Forms.Button btnPC;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Button btnRestar;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnUpdateDriver;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Button btnLogic2;
        private System.Windows.Forms.Button btnLogic1;
        private System.Windows.Forms.ContextMenuStrip cms3;
        private System.Windows.Forms.ToolStripMenuItem tsmDelLogic;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel pnlDiagram;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Panel pnlLogicInfo;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlLogicLeft;
        private System.Windows.Forms.DataGridView dgvLogic;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Button btnAddLogic;
        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Panel pnlLogicInfo3;
        private System.Windows.Forms.RadioButton rbL2;
        private System.Windows.Forms.RadioButton rbL1;
        private System.Windows.Forms.Label lbLogic1;
        private System.Windows.Forms.Label lbLogicDelay;
        private System.Windows.Forms.RadioButton rbL3;
        private UserTime1 UserTime1;
        private System.Windows.Forms.GroupBox grpInput;
        private System.Windows.Forms.Panel pnlInputAndRelaytion;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel pnlOutput;
        private System.Windows.Forms.Panel pnlInput2;
        private System.Windows.Forms.Panel pnlInput1;
        private System.Windows.Forms.Button btnAddnewInput;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.Button btnAddNewOutput;
        private System.Windows.Forms.Panel pnlOutput2;
        private System.Windows.Forms.Panel pnlOutInfo2;
        private System.Windows.Forms.Panel pnlOutputInfo1;
        private System.Windows.Forms.Panel pnlOutputInfo3;
        private System.Windows.Forms.Panel pnlOutpuInfo4;
        private System.Windows.Forms.ToolStrip tsOutput;
        private System.Windows.Forms.ToolStripButton tsbOutput;
        private System.Windows.Forms.ContextMenuStrip cms4;
        private System.Windows.Forms.ToolStripMenuItem tsmDelInput;
        private System.Windows.Forms.ContextMenuStrip cms5;
        private System.Windows.Forms.ToolStripMenuItem tsmDelOutput;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel pnlLogicInfo2;
        private System.Windows.Forms.Panel pnlLogicInfo1;
        private System.Windows.Forms.ContextMenuStrip cms6;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteOutputGroup;
        private System.Windows.Forms.Panel pnlTime1;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel pnlTime3;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Panel grpRepeat;
        private System.Windows.Forms.CheckBox chbTime;
        private System.Windows.Forms.Panel pnlTime4;
        private System.Windows.Forms.Panel pnlTime5;
        private System.Windows.Forms.Label lbTimeList;
        private System.Windows.Forms.Button btnAddTime;
        private System.Windows.Forms.ContextMenuStrip cms7;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteTime;
        private System.Windows.Forms.Panel pnlTime6;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.CheckBox chbTriggle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSceneList0;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSceneList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSceneList2;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSceneList3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label lbSun;
        private System.Windows.Forms.ComboBox cbSunrise;
        private System.Windows.Forms.GroupBox grpJW;
        private System.Windows.Forms.TextBox txtWD;
        private System.Windows.Forms.TextBox txtJD;
        private System.Windows.Forms.Label lbWD;
        private System.Windows.Forms.Label lbJD;
        private System.Windows.Forms.Panel panel29;
        public System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.NumericUpDown numSun1;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.NumericUpDown numSun2;
        private System.Windows.Forms.Label lbHint2;

        public frmGateway()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the gateway data and the display name. For a name such as "1-20\Lobby" the part
        /// before the backslash is "1-20", which gives SubNetID 1 and DevID 20. A name without '-'
        /// throws IndexOutOfRangeException, and a number above 255 throws OverflowException,
        /// because nothing here catches either.
        /// </summary>
        public frmGateway(AdvanceGateway tmpHotelModule, String strName,
            int intDeviceType, int intDIndex)
        {
            InitializeComponent();
            mystrName = strName;
            mywdDeviceType = intDeviceType;
            myintDIndex = intDIndex;
            myGateway = tmpHotelModule;
            String strSubDevID = strName.Split('\\')[0].ToString();
            SubNetID = Convert.ToByte(strSubDevID.Split('-')[0]);
            DevID = Convert.ToByte(strSubDevID.Split('-')[1]);
            tsl31.Text = strName;
            this.Text = strName;

        }
        /// <summary>
        /// Runs once when the form loads. It fills the sunrise choices, creates the scene table
        /// control and wires the two workers before calling btnLogic1_Click, with isLoad held true
        /// so that no handler reacts to this setup.
        /// </summary>
        private void frmHotelMain_Load(object sender, EventArgs e)
        {
            isLoad = true;
            cbSunrise.Items.Clear();
            // Seven entries are read from the "Public" section of the default INI file, in key
            // order, so the combo index follows that order; a missing key adds an empty item.
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03340", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03341", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03342", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03343", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03344", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03345", ""));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03346", ""));

            // A fresh AdvGatewaySceneTable replaces any earlier one, and its grid's
            // CellValueChanged is routed to dgvTable_CellValueChanged so that edits reach
            // myGateway.
            pnlScene.Controls.Clear();
            myScene = new AdvGatewaySceneTable();
            myScene.Dock = DockStyle.Fill;
            myScene.dgvTable.CellValueChanged += new DataGridViewCellEventHandler(dgvTable_CellValueChanged);   
            pnlScene.Controls.Add(myScene);

            // Handlers are attached here rather than in the designer, so the workers must not be
            // started before the form has loaded.
            backgroundWorker1.DoWork +=new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.WorkerSupportsCancellation = true;

            backgroundWorker2.DoWork+=new DoWorkEventHandler(backgroundWorker2_DoWork);
            backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker2_RunWorkerCompleted);
            backgroundWorker2.WorkerSupportsCancellation = true;

            
            btnLogic1_Click(null, null);
            isLoad = false;
        }

        /// <summary>
        /// Writes an edited scene value back into the gateway data. The value cell holds four
        /// comma-separated bytes, which are packed into one number and stored on the object whose
        /// sid matches the row in the scene file whose UID is shown in dgvScenes' current row. Any
        /// parse or lookup failure is only written to the debug output.
        /// </summary>
        private void dgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A null cell is replaced with an empty string so that the ToString calls below
                // have a value; an empty value then fails in Convert.ToByte and ends in the catch.
                if (myScene.dgvTable[e.ColumnIndex, e.RowIndex].Value == null) myScene.dgvTable[e.ColumnIndex, e.RowIndex].Value = "";
                string mysid = myScene.dgvTable[myScene.SidIndex, e.RowIndex].Value.ToString();
                string myvalue = myScene.dgvTable[myScene.ValueIndex, e.RowIndex].Value.ToString();
                // Fewer than four parts, or any part outside 0 to 255, throws and leaves the
                // stored value unchanged.
                string[] mystr = myvalue.Split(',');
                byte b1 = Convert.ToByte(mystr[0]);
                byte b2 = Convert.ToByte(mystr[1]);
                byte b3 = Convert.ToByte(mystr[2]);
                byte b4 = Convert.ToByte(mystr[3]);
                // Packs the bytes with the first one highest: "192,168,1,10" gives 3221225472 +
                // 11010048 + 256 + 10 = 3232235786. The long cast on b1 keeps values of 128 and
                // above from turning negative.
                myvalue = (((long)b1 << 24) + (b2 << 16) + (b3 << 8) + b4).ToString();

                // Column 3 of dgvScenes holds the scene file's UID; a null CurrentRow throws here
                // and is caught.
                string strUID = dgvScenes[3, dgvScenes.CurrentRow.Index].Value.ToString();
                int index = 0;
                for (int i = 0; i < myGateway.scenesLists.fileNameList.Count; i++)
                {
                    if (myGateway.scenesLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        index = i;
                        break;
                    }
                }
                AdvanceGateway.DeviceFileInfo tmpDevFileInfo = myGateway.scenesLists.fileNameList[index];
                for (int i = 0; i < tmpDevFileInfo.myUIDInfo.objects.Count; i++)
                {
                    if (tmpDevFileInfo.myUIDInfo.objects[i].sid == mysid)
                    {
                        tmpDevFileInfo.myUIDInfo.objects[i].value = Convert.ToInt64(myvalue);
                        // Marks the file as changed so that later saving knows this scene needs
                        // writing.
                        tmpDevFileInfo.myUIDInfo.isSave = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// After the form is shown, in edit mode 1 the connection and network views are created for
        /// this device. btnRead_Click is then called, and the tab handler runs by hand so that the
        /// opening tab loads its data without a user click.
        /// </summary>
        private void frmHotelMain_Shown(object sender, EventArgs e)
        {
            if (CsConst.MyEditMode == 1)
            {
                pnlConn.Controls.Clear();
                RemoteConnection = new Connetion(SubNetID, DevID, mywdDeviceType);
                pnlConn.Controls.Add(RemoteConnection);
                RemoteConnection.BringToFront();
                RemoteConnection.Dock = DockStyle.Fill;
            }
            if (CsConst.MyEditMode == 1)
            {
                pnlNet.Controls.Clear();
                networkinfo = new NetworkInForm(SubNetID, DevID, mywdDeviceType);
                pnlNet.Controls.Add(networkinfo);
                networkinfo.Dock = DockStyle.Top;
                networkinfo.BringToFront();
            }

            btnRead_Click(null, null);
            // The tab handler is called directly because showing the form does not raise
            // SelectedIndexChanged for the first tab.
            tabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Reads the active page's data from the device and then refreshes the screen. bytTag
        /// becomes CsConst.MyUpload2Down and tells FrmDownloadShow which job to run. Only tag 0
        /// refreshes the visible tab afterwards, either when the dialog closes in edit mode 1 or at
        /// once in any other mode.
        /// </summary>
        private void btnUpload_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    // The request list is recreated, so each call sends exactly one request and
                    // drops any earlier ones.
                    CsConst.MyUPload2DownLists = new List<byte[]>();

                    String strSubDevID = mystrName.Split('\\')[0].ToString();
                    byte b1 = byte.Parse(strSubDevID.Split('-')[0]);
                    byte b2 = byte.Parse(strSubDevID.Split('-')[1]);
                    int intOperationCode = 0x0001;      
                    // Nine bytes: subnet, device, device type high and low, active page, index
                    // high and low, operation 1 and a trailing 0. For subnet 1, device 20, type
                    // 300, page 2 and index 5 this gives {1,20,1,44,2,0,5,1,0}, since 300/256 = 1
                    // and 300%256 = 44.
                    byte[] tmpArayQuery = new byte[]
                {b1,b2,(byte)(mywdDeviceType/256),(byte)(mywdDeviceType%256),
                (byte)MyActivePage,
                (byte)(myintDIndex / 256),(byte)(myintDIndex % 256),(byte)intOperationCode,0
                };
                    CsConst.MyUPload2DownLists.Add(tmpArayQuery);

                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow mytmp = new FrmDownloadShow();
                    // The refresh is hooked to FormClosing so that it runs only after the dialog
                    // has finished its transfer.
                    if (bytTag == 0)
                        mytmp.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    mytmp.ShowDialog();
                }
                else
                {
                    if (bytTag == 0)
                        UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Lets the user pick files and hands their full paths and bare names, as two lists kept in
        /// the same order, to FrmDownloadShow with job 12. After that dialog closes,
        /// btnUpload_Click(0) reads the device again so that the visible tab shows the result.
        /// Cancelling the file dialog does nothing.
        /// </summary>
        private void ImportDeviceToList()
        {
            try
            {
                if (DialogResult.OK == openFileDialog1.ShowDialog())
                {
                    List<string> tmpStrFiles = new List<string>();
                    List<string> tmpSafeStrFiles = new List<string>();
                    for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                    {
                        tmpSafeStrFiles.Add(openFileDialog1.SafeFileNames[i]);
                        tmpStrFiles.Add(openFileDialog1.FileNames[i]);
                    }
                    CsConst.MyUpload2Down = 12;
                    FrmDownloadShow mytmp = new FrmDownloadShow(tmpStrFiles, tmpSafeStrFiles,myGateway,SubNetID,DevID);
                    mytmp.ShowDialog();
                    btnUpload_Click(0);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
           
        }

        /// <summary>
        /// Rebuilds the device tab from myGateway.deviceLists. TypeListView fills dgOnline and
        /// receives this form, and the property panel is emptied until a row is clicked again.
        /// isLoad is reset after the try block, so it is cleared even when building fails.
        /// </summary>
        private void showDeviceList()
        {
            try
            {
                isLoad = true;
                dgOnline.Rows.Clear();
                pnlDriver.Controls.Clear();
                pnlProperties.Controls.Clear();
                myDriverList = new TypeListView(myGateway.deviceLists, dgOnline, this);
                myDriverList.Dock = DockStyle.Fill;
                pnlDriver.Controls.Add(myDriverList);
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            isLoad = false;
        }

        /// <summary>
        /// Rebuilds the scene tab by clearing the scene table, the scene list and the zone combo,
        /// then adding each distinct zone ID found in the scene files as text. The zone list is
        /// rebuilt, not the scenes; loading those is left to cbZone_SelectedIndexChanged, which is
        /// called after isLoad is cleared.
        /// </summary>
        private void showSceneInfo()
        {
            try
            {
                cbZone.Items.Clear();
                myScene.dgvTable.Rows.Clear();
                myScene.clearAllSceneControl();
                dgvScenes.Rows.Clear();
                isLoad = true;
                if ( myGateway.scenesLists != null)
                {
                    if (myGateway.scenesLists.fileNameList!=null&&myGateway.scenesLists.fileNameList.Count > 0)
                    {
                        for (int i = 0; i < myGateway.scenesLists.fileNameList.Count; i++)
                        {
                            // Contains compares the text form, so files that share a zone ID add
                            // one entry: IDs 1, 3, 1 give the items "1" and "3".
                            if (!cbZone.Items.Contains(myGateway.scenesLists.fileNameList[i].myUIDInfo.bytZoneID.ToString()))
                            {
                                cbZone.Items.Add(myGateway.scenesLists.fileNameList[i].myUIDInfo.bytZoneID.ToString());
                            }
                        }
                    }
                }
                // Items were just cleared, so SelectedIndex is -1 and the first zone is selected
                // whenever any zones exist; the change event fired by this is ignored because
                // isLoad is still true.
                if (cbZone.Items.Count > 0&&cbZone.SelectedIndex<0) cbZone.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            isLoad = false;
            cbZone_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Refills dgvLogic with one row per logic file: an unchecked box, the logic ID, the name
        /// and the UID. Resetting CurSelectedLogicIndex makes the next selection count as a new
        /// choice.
        /// </summary>
        private void showLogicInfo()
        {
            try
            {
                isLoad = true;
                dgvLogic.Rows.Clear();
                CurSelectedLogicIndex = 16777215;
                if (myGateway.logicLists != null)
                {
                    if (myGateway.logicLists.fileNameList != null && myGateway.logicLists.fileNameList.Count > 0)
                    {
                        for (int i = 0; i < myGateway.logicLists.fileNameList.Count; i++)
                        {
                            object[] myitem3 = new object[] { false,  
                              myGateway.logicLists.fileNameList[i].myUIDInfo.intLogicID.ToString(),
                                myGateway.logicLists.fileNameList[i].myUIDInfo.name,
                                myGateway.logicLists.fileNameList[i].myUIDInfo.strUID};
                            dgvLogic.Rows.Add(myitem3);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            isLoad = false;
            // The rows were added with isLoad set, so the first row's details are loaded here.
            dgvLogic_SelectionChanged(null, null);
        }
        /// <summary>
        /// Redraws whichever tab is visible; it serves both as FormClosing handler for
        /// FrmDownloadShow and as a direct call, so sender and e are not used.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {

            if (tabControl1.SelectedTab == tabPage1)
            {
                showDeviceList();
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                showSceneInfo();
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                showBasicInfo();
            }
            else if (tabControl1.SelectedTab == tabPage4)
            {
                showLogicInfo();
            }
            // Restores the normal cursor after a read that may have set a busy one.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the basic-settings tab. Bytes 0 to 3 and 4 to 7 of myGateway.arayJW are turned
        /// back into two floats for txtJD and txtWD, and the driver list is rebuilt from myGateway.
        /// BitConverter uses the machine's byte order, matching the GetBytes calls in
        /// btnImport_Click.
        /// </summary>
        private void showBasicInfo()
        {
            try
            {
                isLoad = true;
                showTime();
                byte[] tmpary = new byte[4];
                // arayJW needs at least eight bytes; a shorter array throws and leaves the tab
                // half filled.
                tmpary[0] = myGateway.arayJW[0];
                tmpary[1] = myGateway.arayJW[1];
                tmpary[2] = myGateway.arayJW[2];
                tmpary[3] = myGateway.arayJW[3];
                txtJD.Text =BitConverter.ToSingle(tmpary,0).ToString();
                tmpary[0] = myGateway.arayJW[4];
                tmpary[1] = myGateway.arayJW[5];
                tmpary[2] = myGateway.arayJW[6];
                tmpary[3] = myGateway.arayJW[7];
                txtWD.Text = BitConverter.ToSingle(tmpary, 0).ToString();
                grpDriver.Controls.Clear();
                UserDriverList tmp = new UserDriverList(myGateway);
                tmp.Dock = DockStyle.Fill;
                grpDriver.Controls.Add(tmp);
                tmpary = null;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            isLoad = false;
        }

        private void btnGetAllDeviceList_Click(object sender, EventArgs e)
        {
            btnUpload_Click(0);
        }

        /// <summary>
        /// Maps the selected tab to MyActivePage 1 to 4; every tab but the first calls
        /// ReadDefaultInfo first. If the page has not been read yet its data is fetched, which
        /// redraws the tab on completion; otherwise the first, second and fourth tabs are built
        /// only when their grid is empty, while the third is always rebuilt.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage1) MyActivePage = 1;
            else if (tabControl1.SelectedTab == tabPage2) MyActivePage = 2;
            else if (tabControl1.SelectedTab == tabPage3) MyActivePage = 3;
            else if (tabControl1.SelectedTab == tabPage4) MyActivePage = 4;
            if (tabControl1.SelectedTab != tabPage1)
            {
                myGateway.ReadDefaultInfo();
            }  
            // MyActivePage - 1 turns pages 1 to 4 into flag indexes 0 to 3.
            if (!myGateway.MyRead2UpFlags[MyActivePage - 1])
            {
                btnUpload_Click(0);
            }
            else
            {
                if (tabControl1.SelectedTab == tabPage1 && dgOnline.RowCount <= 0) showDeviceList();
                if (tabControl1.SelectedTab == tabPage2 && dgvScenes.RowCount <= 0) showSceneInfo();
                if (tabControl1.SelectedTab == tabPage3) showBasicInfo();
                if (tabControl1.SelectedTab == tabPage4 && dgvLogic.RowCount <= 0) showLogicInfo();
            }
        }

        /// <summary>
        /// Rebuilds the device list when the driver choice changes, unless a rebuild is already in
        /// progress.
        /// </summary>
        private void cbDeviceDriver_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad) return;
                showDeviceList();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Public so it can also be called from outside this form. Column 6 of dgOnline holds the
        /// device UID, which is matched against myGateway.deviceLists and shown in a new property
        /// view. With no match, tmpUIDInfo stays null and is passed as is.
        /// </summary>
        public void dgOnline_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                AdvanceGateway.UIDInfo tmpUIDInfo = null;
                string strUID = dgOnline[6, e.RowIndex].Value.ToString();
                for (int i = 0; i < myGateway.deviceLists.fileNameList.Count; i++)
                {
                    if (myGateway.deviceLists.fileNameList[i].myUIDInfo.strUID == strUID)
                    {
                        tmpUIDInfo = myGateway.deviceLists.fileNameList[i].myUIDInfo;
                        break;
                    }
                }
                pnlProperties.Controls.Clear();
                myProperties = new uerAdvPropetrties(tmpUIDInfo);
                myProperties.Dock = DockStyle.Fill;
                pnlProperties.Controls.Add(myProperties);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Converts the two text boxes to floats and stores their four bytes each in arayJW[0..3]
        /// and arayJW[4..7], then sends with tag 1, which does not redraw the tab afterwards. If
        /// either text fails to parse, the empty catch skips the update and the upload still runs
        /// with the bytes already held.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                float f1 = float.Parse(txtJD.Text);
                float f2 = float.Parse(txtWD.Text);
                // GetBytes gives four bytes in machine order; showBasicInfo reads them back with
                // ToSingle in the same order.
                byte[] tmpaa=BitConverter.GetBytes(f1);
                myGateway.arayJW[0] =tmpaa[0];
                myGateway.arayJW[1] =tmpaa[1];
                myGateway.arayJW[2] =tmpaa[2];
                myGateway.arayJW[3] =tmpaa[3];
                tmpaa = BitConverter.GetBytes(f2);
                myGateway.arayJW[4]= tmpaa[0];
                myGateway.arayJW[5]= tmpaa[1];
                myGateway.arayJW[6] =tmpaa[2];
                myGateway.arayJW[7] =tmpaa[3];
            }
            catch
            {
            }
            btnUpload_Click(1);
        }

        /// <summary>
        /// Opens the add-device dialog on myGateway modally and rebuilds the list afterwards, so
        /// devices added there appear in dgOnline.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                FrmAddDeviceForAdvGateway tmp = new FrmAddDeviceForAdvGateway(myGateway);
                tmp.ShowDialog();
                showDeviceList();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            btnUpload_Click(0);
        }

        /// <summary>
        /// Starts loading a scene's details when the user moves to another row of dgvScenes.
        /// Reselecting the same row does nothing.
        /// </summary>
        private void dgvScenes_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad) return;
                if (dgvScenes.CurrentRow == null) return;
                if (dgvScenes.CurrentRow.Index < 0) return;
                isStartLoadOtherScene = false;
                // Compares with the last chosen row, which starts at the sentinel value, so the
                // first real selection always loads.
                if (CurSelectedIndex != dgvScenes.CurrentRow.Index) isChooseOther = true; else isChooseOther = false;
                CurSelectedIndex = dgvScenes.CurrentRow.Index;
              
                if (isChooseOther)
                {
                    isLoadingScene = false;
                    // RunWorkerAsync on a busy BackgroundWorker throws InvalidOperationException,
                    // so while a load is running the worker is only stopped and
                    // isStartLoadOtherScene records that another scene is waiting.
                    if (backgroundWorker1.IsBusy)
                    {
                        closeBackground();
                        isStartLoadOtherScene = true;
                    }
                    else
                    {
                        closeBackground();
                        // Clears the old scene's rows, controls and control count before the
                        // worker fills them for the new row.
                        myScene.dgvTable.Rows.Clear();
                        myScene.clearAllSceneControl();
                        myScene.ControCount = 0;
                        isLoadingScene = true;
                        // The row index is passed as the worker argument, so the load uses the row
                        // chosen here even if the selection moves on.
                        backgroundWorker1.RunWorkerAsync(CurSelectedIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

    }
}
