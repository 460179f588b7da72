/*
 * Lets the user pick items that are not yet bound and add them to one scene, to one logic's input
 * list, or to one output object of a logic, all held in an AdvanceGateway's lists. The left grid
 * lists devices or scene zones, and choosing a row starts a background worker that fills a table
 * with that device's unbound functions or that zone's unbound scenes; the logic tab lists the
 * other logics. Each background loop passes its rows to the UI thread through Invoke and stops
 * early when the shared isStop flag is set. Binding reads the ticked rows, checks the optional
 * count limit, appends entries to the gateway's lists, marks them for saving and removes the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

namespace ZalteRo
{
    public partial class FrmBindGatewayDevice : Form
    {
        #region Form

        /// <summary>
        /// Leaves the gateway null, both logic modes off and every index at zero; the other
        /// constructors set these before Load reads them.
        /// </summary>
        public FrmBindGatewayDevice()
        {
            InitializeComponent();
        }

        #endregion

        #region Objects

        /// <summary>
        /// Worker 2 runs getLogic for the logic tab, worker 3 runs getSceneList for the zone picked
        /// on the scene tab, and worker 4 fills the left grid with devices. Their handlers are
        /// attached in Load, not here.
        /// </summary>
        private BackgroundWorker BackgroundWorker2 = new BackgroundWorker();
        private BackgroundWorker BackgroundWorker3 = new BackgroundWorker();
        private BackgroundWorker BackgroundWorker4 = new BackgroundWorker();

        /// <summary>
        /// At most one of the two mode flags is set, by the logic constructor; with both false the
        /// form works in scene mode.
        /// </summary>
        private bool isLogicInput = false;
        private bool isLogicOutput = false;
        /// <summary>
        /// Stop signal shared by the loading loops in GetDevice, getSceneList and getLogic. Setting
        /// it ends whichever loop is running, and each new load clears it just before it starts.
        /// </summary>
        private bool isStop = false;

        /// <summary>
        /// bytCurSceneIndex indexes scenesLists.fileNameList in scene mode. bytCurLogicIndex
        /// indexes logicLists.fileNameList in the logic modes, and OutputObjectIndex picks the
        /// entry of that logic's output list that output binding appends to.
        /// </summary>
        private int bytCurSceneIndex = 0;
        private int bytCurLogicIndex = 0;
        private int OutputObjectIndex = 0;

        /// <summary>
        /// myScene holds the device functions table in every mode; Load replaces these three
        /// default instances with the tables it places on the form.
        /// </summary>
        private AdvGatewaySceneTable myScene = new AdvGatewaySceneTable();
        //for logic input
        private AdvGatewaySceneTable myScene2 = new AdvGatewaySceneTable();
        //for logic output
        private AdvGatewaySceneTable myScene3 = new AdvGatewaySceneTable();
        /// <summary>
        /// Supplies every list the form reads and writes. Binding changes its lists in place, so
        /// the caller sees the new entries once the form closes.
        /// </summary>
        private AdvanceGateway oAdvanceGateway = null;
        /// <summary>
        /// Becomes true once getLogic has run, so returning to the logic tab does not rebuild its
        /// table.
        /// </summary>
        private bool isHaveLoadLogic = false;
        /// <summary>
        /// While true, dgOnline_SelectionChanged ignores selection events, which the grid raises as
        /// rows are added or cleared.
        /// </summary>
        private bool isLoad = false;
        /// <summary>
        /// Set when a new row is picked while the device worker is still busy; the worker's
        /// completed handler then clears the table and loads the row that is now current. The
        /// second flag does the same for worker 3 and the scene table.
        /// </summary>
        private bool isStartLoadOtherScene = false;
        private bool isStartLoadOtherScene2 = false;

        /// <summary>
        /// Each limit flag pairs with a maximum and a running count for its mode. The counts grow
        /// as rows are bound, so later clicks in the same session see the new totals.
        /// </summary>
        private bool isSetMaxCount = false;
        private bool isSetInputMaxCount = false;
        private bool isSetOutputMaxCount = false;
        private int MaxCount = 0;
        private int CurrentCount = 0;
        private int InputMaxCount = 0;
        private int InputCurrentCount = 0;
        private int OutputMaxCount = 0;
        private int OutputCurrentCount = 0;
        #endregion

        #region Open From
        /// <summary>
        /// Scene mode: bytscene indexes the scene to bind into, and maxcount and currentcount feed
        /// the limit check when setmaxcount is true.
        /// </summary>
        public FrmBindGatewayDevice(int bytscene, AdvanceGateway gateway,bool setmaxcount,int maxcount,int currentcount)
        {
            // Only the scene fields are set; both logic flags keep false, so Load takes the scene
            // path.
            InitializeComponent();
            bytCurSceneIndex = bytscene;
            oAdvanceGateway = gateway;
            isSetMaxCount = setmaxcount;
            MaxCount = maxcount;
            CurrentCount = currentcount;
        }
        /// <summary>
        /// Logic mode: bytType 0 binds into the logic's input list and 1 binds into
        /// output[outObjectIndex]. Any other bytType sets neither flag, so the form then runs its
        /// scene path with scene index 0.
        /// </summary>
        public FrmBindGatewayDevice(int bytlogic, AdvanceGateway gateway,int bytType,int outObjectIndex, bool setmaxcount, int maxcount, int currentcount)
        {
            InitializeComponent();
            bytCurLogicIndex = bytlogic;
            oAdvanceGateway = gateway;
            OutputObjectIndex = outObjectIndex;
            if (bytType == 0)
            {
                isLogicInput = true;
                isSetInputMaxCount = setmaxcount;
                InputMaxCount = maxcount;
                InputCurrentCount = currentcount;
            }
            else if (bytType == 1)
            {
                isLogicOutput = true;
                isSetOutputMaxCount = setmaxcount;
                OutputMaxCount = maxcount;
                OutputCurrentCount = currentcount;
            }
        }
        #endregion

        #region Load
        /// <summary>
        /// Builds the tables for the mode, shows the name of the target scene or logic, attaches
        /// the extra workers' handlers and starts worker 4 to fill the device list. isLoad is set
        /// first so the device rows added by worker 4 do not start loads; its completed handler
        /// clears the flag and selects the first row.
        /// </summary>
        private void FrmBindGatewayDevice_Load(object sender, EventArgs e)
        {
            try
            {
                isLoad = true;
                RENVETOSysPF.AutoScale(this);
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                // Input mode keeps the device and logic tabs and drops the scene tab; tabPage1
                // gets the device functions table.
                if (isLogicInput)
                {
                    tabControl1.Visible = true;
                    tabControl1.TabPages.Remove(tabPage3);
                    tabPage1.Controls.Clear();
                    myScene = new AdvGatewaySceneTable(isLogicInput, oAdvanceGateway);
                    myScene.Dock = DockStyle.Fill;
                    tabPage1.Controls.Add(myScene);

                    tabPage2.Controls.Clear();
                    // In the logic table the subnet, device, target type and property columns are
                    // hidden, because each row stands for a whole logic rather than a device
                    // function.
                    myScene2 = new AdvGatewaySceneTable(isLogicInput, oAdvanceGateway);
                    myScene2.dgvTable.Columns[myScene2.SubnetIDIndex].Visible = false;
                    myScene2.dgvTable.Columns[myScene2.DeviceIDIndex].Visible = false;
                    myScene2.dgvTable.Columns[myScene2.intTargetTypeIndex].Visible = false;
                    myScene2.dgvTable.Columns[myScene2.intPropertieIndex].Visible = false;
                    myScene2.Dock = DockStyle.Fill;
                    tabPage2.Controls.Add(myScene2);
                }
                else if (isLogicOutput)
                {
                    // Output mode keeps the device and scene tabs and drops the logic tab, so the
                    // logic tab cannot be selected and getLogic is not started from it.
                    tabControl1.Visible = true;
                    tabPage1.Controls.Clear();
                    myScene = new AdvGatewaySceneTable();
                    myScene.Dock = DockStyle.Fill;
                    tabPage1.Controls.Add(myScene);

                    tabControl1.TabPages.Remove(tabPage2);
                    tabPage3.Controls.Clear();
                    // isLogicInput is false on this branch. The subnet and device headers are
                    // relabelled from INI text because getSceneList puts the zone ID and the scene
                    // ID in those two columns.
                    myScene3 = new AdvGatewaySceneTable(isLogicInput, oAdvanceGateway);
                    myScene3.dgvTable.Columns[myScene3.SubnetIDIndex].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "99840", "");
                    myScene3.dgvTable.Columns[myScene3.DeviceIDIndex].HeaderText = CsConst.mstrINIDefault.IniReadValue("Public", "00008", "");
                    myScene3.dgvTable.Columns[myScene3.Param1Index].Visible = false;
                    myScene3.dgvTable.Columns[myScene3.intTargetTypeIndex].Visible = false;
                    myScene3.dgvTable.Columns[myScene3.intPropertieIndex].Visible = false;
                    myScene3.Dock = DockStyle.Fill;
                    tabPage3.Controls.Add(myScene3);
                }
                else
                {
                    // Scene mode shows no tabs; the table sits straight in the right panel, and
                    // only device functions can be bound.
                    tabControl1.Visible = false;
                    pnlScene2.Controls.Clear();
                    myScene = new AdvGatewaySceneTable();
                    myScene.Dock = DockStyle.Fill;
                    pnlScene2.Controls.Add(myScene);
                }
                if (isLogicInput || isLogicOutput)
                {
                    lbS1.Text = CsConst.mstrINIDefault.IniReadValue("Public", "03082", ""); ;
                    this.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99343", ""); ;
                    // lbSceneValue shows the name of the logic at bytCurLogicIndex here and the
                    // scene name in scene mode.
                    lbSceneValue.Text = oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.name.ToString();
                }
                else
                {
                    // An index outside the list throws here, before the workers are attached, so
                    // the catch below leaves the device list empty.
                    lbSceneValue.Text = oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.name.ToString();//场景名称
                }
                // Load runs once per form, so each worker gets one set of handlers.
                BackgroundWorker2.DoWork += new DoWorkEventHandler(BackgroundWorker2_DoWork);
                BackgroundWorker3.DoWork += new DoWorkEventHandler(BackgroundWorker3_DoWork);
                BackgroundWorker3.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker3_RunWorkerCompleted);
                BackgroundWorker4.DoWork += new DoWorkEventHandler(BackgroundWorker4_DoWork);
                BackgroundWorker4.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker4_RunWorkerCompleted);
                // Starts filling dgOnline right away; in the logic modes it adds rows only while
                // tabPage1 is the selected tab.
                BackgroundWorker4.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs when a scene load ends, whether it finished or stopped on isStop. If another zone
        /// was picked meanwhile, it clears the scene table and restarts worker 3 with the zone ID
        /// in column 3 of the current left-grid row.
        /// </summary>
        private void BackgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if(isStartLoadOtherScene2)
                {
                    isStartLoadOtherScene2 = false;
                    // The table's rows and its own controls are cleared first so rows of the old
                    // zone do not mix with the new one.
                    myScene3.dgvTable.Rows.Clear();
                    myScene3.clearAllSceneControl();
                    myScene3.ControCount = 0;
                    isStop = false;
                    // isStop is cleared just before the restart, because the selection handler set
                    // it to end the previous load.
                    BackgroundWorker3.RunWorkerAsync(dgOnline[3, dgOnline.CurrentRow.Index].Value.ToString());
                }
            }
            catch { }
        }
        /// <summary>
        /// Ends the isLoad guard, then selects the first device and calls the selection handler
        /// directly so its functions load without a click. Column 0 is used because cl1 is visible
        /// on the device list, and the grid refuses a hidden cell as current.
        /// </summary>
        private void BackgroundWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            isLoad = false;
            if (dgOnline.RowCount > 0)
            {
                dgOnline.CurrentCell = dgOnline.Rows[0].Cells[0];
                dgOnline_SelectionChanged(dgOnline, null);
            }
        }

        /// <summary>
        /// Adds one left-grid row per device in deviceLists, in list order. The columns are subnet,
        /// device, name, a zone placeholder and the UID that later selects the device.
        /// </summary>
        private void BackgroundWorker4_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool isNeedToLoad = false;
                // In the logic modes the device list belongs to tabPage1, so nothing is added
                // while another tab is shown.
                if (isLogicInput || isLogicOutput)
                {
                    if (tabControl1.SelectedTab == tabPage1)
                    {
                        isNeedToLoad = true;
                    }
                }
                else
                {
                    isNeedToLoad = true;
                }
                if (isNeedToLoad)
                {
                    for (int y = 0; y < oAdvanceGateway.deviceLists.fileNameList.Count; y++)
                    {
                        AdvanceGateway.DeviceFileInfo oDeviceInfo = oAdvanceGateway.deviceLists.fileNameList[y];
                        // The zone column gets "0" here; real zone rows are built only when the
                        // scene tab is chosen.
                        object[] obj = { oDeviceInfo.myUIDInfo.bytSubnetID, oDeviceInfo.myUIDInfo.bytDeviceID, oDeviceInfo.myUIDInfo.name, "0", oDeviceInfo.myUIDInfo.strUID };
                        FlushClient fc4 = new FlushClient(ThreadFunction4);
                        // Invoke blocks the worker until the UI thread has added the row.
                        dgOnline.Invoke(fc4, new object[] { obj });
                    }
                }
            }
            catch { }
        }
        private void BackgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                getLogic();
            }
            catch { }
        }
        /// <summary>
        /// The argument is the zone ID text taken from column 3 of the left grid.
        /// </summary>
        private void BackgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                getSceneList(e.Argument.ToString());
            }
            catch { }
        }
        /// <summary>
        /// Adds to myScene one row for each function of the device whose UID equals strUID,
        /// skipping functions already in the target list. A function counts as bound when its sid
        /// equals an entry's sid, so a device with two objects of three functions each, one of them
        /// already in the scene, yields five rows.
        /// </summary>
        private void GetDevice(string strUID)
        {
            try
            {
                int n = 0;
                myScene.ControCount = 0;
                for (int y = 0; y < oAdvanceGateway.deviceLists.fileNameList.Count; y++)
                {
                    
                    // isStop is checked at each of the three loop levels, so a new selection or
                    // closing the form ends the load within one function.
                    if (isStop)
                    {
                        break;
                    }
                    AdvanceGateway.DeviceFileInfo oDeviceInfo = oAdvanceGateway.deviceLists.fileNameList[y];
                    if (oDeviceInfo.myUIDInfo.strUID == strUID)
                    {
                        for (int oo = 0; oo < oDeviceInfo.myUIDInfo.objects.Count; oo++)
                        {
                            if (isStop)
                            {
                                break;
                            }
                            for (int o = 0; o < oDeviceInfo.myUIDInfo.objects[oo].function.Count; o++)
                            {
                                
                                if (isStop)
                                {
                                    break;
                                }
                                // Which list is searched depends on the mode: the logic's input
                                // list, the entries of output[OutputObjectIndex], or the scene's
                                // objects.
                                bool isNoBind = true;
                                if (isLogicInput)
                                {
                                    for (int j = 0; j < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Count; j++)
                                    {
                                        // Matching is by sid text only; the compare sign and value
                                        // of a bound entry play no part.
                                        if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input[j].sid == oDeviceInfo.myUIDInfo.objects[oo].function[o].sid)
                                        {
                                            isNoBind = false;
                                            break;
                                        }
                                    }
                                }
                                else if (isLogicOutput)
                                {
                                    for (int j = 0; j < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Count; j++)
                                    {
                                        if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects[j].sid == oDeviceInfo.myUIDInfo.objects[oo].function[o].sid)
                                        {
                                            isNoBind = false;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.objects.Count; j++)
                                    {
                                        if (oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.objects[j].sid == oDeviceInfo.myUIDInfo.objects[oo].function[o].sid)
                                        {
                                            isNoBind = false;
                                            break;
                                        }
                                    }
                                }


                                if (isNoBind)
                                {
                                    AdvanceGateway.FunctionInfo oFunctionInfo = oDeviceInfo.myUIDInfo.objects[oo].function[o];
                                    // The object ID column shows intObjectID followed by this hint
                                    // in brackets.
                                    string strID = AdvanceGateway.getObjectIDStrHint(oFunctionInfo.bytObjectType, oFunctionInfo.bytObjectPropertie);

                                    string strMinvale = "";
                                    string strvalueName = oDeviceInfo.myUIDInfo.objects[oo].name;
                                    // minValue is split into four bytes, top byte first, and
                                    // joined with commas, so a minValue of 0x01020304 gives
                                    // "1,2,3,4". btnBind later turns text of this form back into
                                    // one number in the same byte order.
                                    byte r = Convert.ToByte((oFunctionInfo.attr.minValue & 0xff000000L) >> 24);
                                    byte g = Convert.ToByte((oFunctionInfo.attr.minValue & 0xff0000L) >> 16);
                                    byte b = Convert.ToByte((oFunctionInfo.attr.minValue & 0xff00L) >> 8);
                                    byte a = Convert.ToByte((oFunctionInfo.attr.minValue & 0xffL));
                                    strMinvale = r.ToString() + "," + g.ToString() + "," + b.ToString() + "," + a.ToString();

                                    // Outside input mode a read-only function shows the INI text
                                    // as both minimum and value; btnBind reads that text as value
                                    // 0 for the device table.
                                    if (oFunctionInfo.attr != null && oFunctionInfo.attr.readOnly)
                                    {
                                        if(!isLogicInput)
                                            strMinvale = CsConst.mstrINIDefault.IniReadValue("Public", "99351", "");
                                    }

                                    string strValue = "";

                                    string strCompare = "=";
                                    if (oFunctionInfo.attr != null && oFunctionInfo.attr.readOnly)
                                    {
                                        if(!isLogicInput)
                                            strValue = CsConst.mstrINIDefault.IniReadValue("Public", "99351", "");
                                    }
                                        
                                    // The target type and property texts come from the function's
                                    // numeric type and property, and the numbers also go into the
                                    // row for btnBind.
                                    string strtragetType = AdvanceGateway.getTargetString(oFunctionInfo.bytObjectType);
                                    string strtragetPropertie = AdvanceGateway.getPropertieString(oFunctionInfo.bytObjectType, oFunctionInfo.bytObjectPropertie);
                                    // Row layout: an unticked box, subnet, device, object name,
                                    // object ID with hint, target type text, property text,
                                    // compare sign, value, sid, numeric type, numeric property and
                                    // the min value text. btnBind reads the cells back through the
                                    // table's index properties, so this order has to match them.
                                    object[] obj2 = { false, oDeviceInfo.myUIDInfo.bytSubnetID.ToString(), oDeviceInfo.myUIDInfo.bytDeviceID.ToString(), strvalueName, oFunctionInfo.intObjectID.ToString() + "(" + strID + ")", strtragetType, strtragetPropertie, strCompare, strValue, oFunctionInfo.sid, oFunctionInfo.bytObjectType.ToString(), oFunctionInfo.bytObjectPropertie.ToString(), strMinvale };

                                    // Called from a worker, the row reaches the UI thread through
                                    // Invoke; called on the UI thread, it is added directly.
                                    if (myScene.dgvTable.InvokeRequired)
                                    {
                                        FlushClient fc = new FlushClient(ThreadFunction);
                                        myScene.dgvTable.Invoke(fc, new object[] { obj2 });
                                    }
                                    else
                                    {
                                        myScene.dgvTable.Rows.Add(obj2);
                                    }
                                    n++;
                                }
                               
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        //重要，获取场景
        private void getSceneList(string strZoneID)
        {
            try
            {
                // Adds to myScene3 one row for each scene whose zone ID, as text, equals strZoneID
                // and whose sid is not yet among the chosen output object's entries.
                int n = 0;
                myScene3.ControCount = 0;
                for (int y = 0; y < oAdvanceGateway.scenesLists.fileNameList.Count; y++)
                {
                    
                    if (isStop)
                    {
                        break;
                    }
                    AdvanceGateway.DeviceFileInfo oSceneInfo = oAdvanceGateway.scenesLists.fileNameList[y];
                    // Zone IDs are compared as text, the same form the zone grid shows in column
                    // 3.
                    if (oSceneInfo.myUIDInfo.bytZoneID.ToString() == strZoneID)
                    {
                        // A scene's sid is its UID with eight zeros appended, so it is eight
                        // characters longer than the UID. The same string is used to find the
                        // scene among bound entries and is stored when it is bound.
                        string strSID = oSceneInfo.myUIDInfo.strUID + "00000000";
                        bool isNoBind = true;
                        for (int o = 0; o < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Count; o++)
                        {
                            if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects[o].sid == strSID)
                            {
                                isNoBind = false;
                                break;
                            }
                        }
                        if (isNoBind)
                        {
                            
                            // Scene rows use target type 0, property 0 and value 0, so their min
                            // column reads "0,0,0,0".
                            byte bytTargetType = 0;
                            byte bytProperties = 0;
                            int value = 0;
                            string bytSceneNumber = CsConst.mstrINIDefault.IniReadValue("Public", "00008", "");
                            string strMinvale = "";
                            string strvalueName = oSceneInfo.myUIDInfo.name;
                            byte r = Convert.ToByte((value & 0x7f000000) >> 24);
                            byte g = Convert.ToByte((value & 0x7f0000) >> 16);
                            byte b = Convert.ToByte((value & 0x7f00) >> 8);
                            byte a = Convert.ToByte((value & 0x7f));
                            strMinvale = r.ToString() + "," + g.ToString() + "," + b.ToString() + "," + a.ToString();
                            string strValue = "";
                            string strCompare = "=";

                            string strTargetType = AdvanceGateway.getTargetString(bytTargetType);
                            string strPropertie = AdvanceGateway.getPropertieString(bytTargetType, bytProperties);
                            // The subnet and device columns carry the zone ID and the scene ID
                            // here, the object ID column shows the scene ID with the INI label in
                            // brackets, and the value cell starts empty.
                            object[] obj2 = { false, oSceneInfo.myUIDInfo.bytZoneID.ToString(), oSceneInfo.myUIDInfo.bytScenID.ToString(), strvalueName, oSceneInfo.myUIDInfo.bytScenID.ToString() + "(" + bytSceneNumber + ")", strTargetType, strPropertie, strCompare, strValue, strSID, bytTargetType.ToString(), bytProperties.ToString(), strMinvale };
                            if (myScene3.dgvTable.InvokeRequired)
                            {
                                FlushClient fc = new FlushClient(ThreadFunction3);
                                myScene3.dgvTable.Invoke(fc, new object[] { obj2 });
                            }
                            else
                            {
                                myScene3.dgvTable.Rows.Add(obj2);
                            }
                            n++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        private void getLogic()
        {
            // Fills myScene2 with every logic other than the current one whose sid is not yet in
            // the current logic's input list, or in the chosen output object in output mode.
            // Skipping bytCurLogicIndex keeps a logic from being offered to itself.
            try
            {
                int n = 0;
                myScene2.ControCount = 0;
                for (int y = 0; y < oAdvanceGateway.logicLists.fileNameList.Count; y++)
                {
                    
                    if (isStop)
                    {
                        break;
                    }
                    if (y != bytCurLogicIndex)
                    {
                        AdvanceGateway.DeviceFileInfo oLogicInfo = oAdvanceGateway.logicLists.fileNameList[y];
                        // Like scenes, a logic's sid is its UID followed by eight zeros.
                        string strSID = oLogicInfo.myUIDInfo.strUID + "00000000";
                        bool isNoBind = true;
                        if (isLogicInput)
                        {
                            for (int o = 0; o < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Count; o++)
                            {
                                if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input[o].sid == strSID)
                                {
                                    isNoBind = false;
                                    break;
                                }
                            }
                        }
                        else if (isLogicOutput)
                        {
                            for (int o = 0; o < oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Count; o++)
                            {
                                if (oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects[o].sid == strSID)
                                {
                                    isNoBind = false;
                                    break;
                                }
                            }
                        }
                        
                        if (isNoBind)
                        {
                            // Logic rows use target type 1 and property 0.
                            byte bytTargetType = 1;
                            byte bytProperties = 0;
                            int value = 0;
                            string bytLogicID = CsConst.mstrINIDefault.IniReadValue("Public", "99342", "");
                            string strMinvale = "";
                            string strvalueName = oLogicInfo.myUIDInfo.name;
                            byte r = Convert.ToByte((value & 0x7f000000) >> 24);
                            byte g = Convert.ToByte((value & 0x7f0000) >> 16);
                            byte b = Convert.ToByte((value & 0x7f00) >> 8);
                            byte a = Convert.ToByte((value & 0x7f));
                            strMinvale = r.ToString() + "," + g.ToString() + "," + b.ToString() + "," + a.ToString();
                            string strValue = "";
                            // In output mode the value cell holds the INI text, which btnBind
                            // turns into value 1 for rows of the logic table.
                            if (isLogicOutput)
                            {
                                strValue = CsConst.mstrINIDefault.IniReadValue("Public", "99351", "");
                            }
                            string strCompare = "=";

                            string strTargetType = AdvanceGateway.getTargetString(bytTargetType);
                            string strPropertie = AdvanceGateway.getPropertieString(bytTargetType, bytProperties);
                            // Subnet and device come from the logic's own record, and the object
                            // ID column shows intLogicID with the INI label in brackets.
                            object[] obj2 = { false, oLogicInfo.myUIDInfo.bytSubnetID.ToString(), oLogicInfo.myUIDInfo.bytDeviceID.ToString(), strvalueName, oLogicInfo.myUIDInfo.intLogicID.ToString() + "(" + bytLogicID + ")", strTargetType, strPropertie, strCompare, strValue, strSID, bytTargetType.ToString(), bytProperties.ToString(), strMinvale };
                            if (myScene2.dgvTable.InvokeRequired)
                            {
                                FlushClient fc = new FlushClient(ThreadFunction2);
                                myScene2.dgvTable.Invoke(fc, new object[] { obj2 });
                            }
                            else
                            {
                                myScene2.dgvTable.Rows.Add(obj2);
                            }
                            n++;
                        }
                    }
                }
                // Set once the loop ends, so later visits to the logic tab keep the table as it
                // is.
                isHaveLoadLogic = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Each ThreadFunction adds one row to one grid; the workers pass them to Invoke so the row
        /// is added on the UI thread that owns the grid.
        /// </summary>
        private delegate void FlushClient(object[] tmp);
        private void ThreadFunction4(object[] obj)
        {
            dgOnline.Rows.Add(obj);
        }
        private void ThreadFunction(object[] obj)
        {
            myScene.dgvTable.Rows.Add(obj);
        }
        private void ThreadFunction2(object[] obj)
        {
            myScene2.dgvTable.Rows.Add(obj);
        }
        private void ThreadFunction3(object[] obj)
        {
            myScene3.dgvTable.Rows.Add(obj);
        }
        #endregion

        #region Bind
        /// <summary>
        /// Checks the limit for the mode, stops any running load, then moves each ticked row of the
        /// device table, and in the logic modes of the logic and scene tables, into the gateway's
        /// lists. Each bound row leaves its table and raises the mode's count, and the logic's list
        /// is then sorted by sid.
        /// </summary>
        private void btnBind_Click(object sender, EventArgs e)
        {
            try
            {
                #region compare to max count

                // The limit check fires when selected plus already bound exceeds the maximum, so
                // with MaxCount 10 and CurrentCount 7, ticking 4 rows is refused. The largest
                // accepted selection is therefore the remaining room.
                if (isSetMaxCount)
                {
                    // In scene mode only the device table is counted, as it is the only table
                    // shown.
                    int iSelect = 0;
                    for (int x = myScene.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        // The tick box value is compared as lowercase text, so a ticked cell
                        // counts whether it reads true or True.
                        if (myScene.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            iSelect++;
                        }
                    }
                    if (iSelect + CurrentCount > MaxCount)
                    {
                        string information = CsConst.mstrINIDefault.IniReadValue("Public", "99283", "");
                        // The INI format text is filled with the scene name, the maximum, the
                        // bound count and the ticked count.
                        MessageBox.Show(string.Format(information, oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.name.ToString(), MaxCount.ToString(), CurrentCount.ToString(), iSelect.ToString()), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                }
                else if (isSetInputMaxCount)
                {
                    int iSelect = 0;
                    for (int x = myScene.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        if (myScene.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            iSelect++;
                        }
                    }
                    for (int x = myScene2.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        if (myScene2.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            iSelect++;
                        }
                    }
                    // Input limit counts ticked rows in both the device table and the logic table,
                    // since both bind into the same input list. For example, InputMaxCount 8 and
                    // InputCurrentCount 5 accept at most 3 ticked rows in total.
                    if (iSelect + InputCurrentCount > InputMaxCount)
                    {
                        string information = CsConst.mstrINIDefault.IniReadValue("Public", "99283", "");
                        MessageBox.Show(string.Format(information, CsConst.mstrINIDefault.IniReadValue("Public", "99282", ""), InputMaxCount.ToString(), InputCurrentCount.ToString(), iSelect.ToString()), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    
                }
                else if (isSetOutputMaxCount)
                {
                    // The output limit counts ticked rows of the device, logic and scene tables
                    // together.
                    int iSelect = 0;
                    for (int x = myScene.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        if (myScene.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            iSelect++;
                        }
                    }
                    for (int x = myScene2.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        if (myScene2.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            iSelect++;
                        }
                    }
                    for (int x = myScene3.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        if (myScene3.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            iSelect++;
                        }
                    }
                    if (iSelect + OutputCurrentCount > OutputMaxCount)
                    {
                        string information = CsConst.mstrINIDefault.IniReadValue("Public", "99283", "");
                        MessageBox.Show(string.Format(information, CsConst.mstrINIDefault.IniReadValue("Public", "99281", ""), OutputMaxCount.ToString(), OutputCurrentCount.ToString(), iSelect.ToString()), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                }


                #endregion



                // Stops any running load before rows are removed, so no worker keeps adding rows
                // to a table while it changes.
                isStop = true;
                Cursor.Current = Cursors.WaitCursor;

                #region To Scene
                // Rows are walked from last to first so RemoveAt does not shift rows not yet
                // visited: with rows 1 and 3 ticked out of 0 to 4, row 3 goes first and row 1
                // keeps its index.
                for (int x = myScene.dgvTable.RowCount - 1; x >= 0; x--)
                {
                    if (myScene.dgvTable[0, x].Value.ToString().ToLower() == "true")
                    {
                        // Every cell is read through the table's index properties, in the row
                        // layout the loaders built.
                        string bytCompare = myScene.dgvTable[myScene.CompareIndex, x].Value.ToString();
                        string strsid = myScene.dgvTable[myScene.SidIndex, x].Value.ToString();
                        int bytTargetType = Convert.ToInt32(myScene.dgvTable[myScene.intTargetTypeIndex, x].Value.ToString());
                        int bytPropertie = Convert.ToInt32(myScene.dgvTable[myScene.intPropertieIndex, x].Value.ToString());
                        int bytControID = AdvanceGateway.getControlID(bytTargetType, bytPropertie);

                        string strvalue = myScene.dgvTable[myScene.ValueIndex, x].Value.ToString();
                        byte a = 0;
                        byte r = 0;
                        byte g = 0;
                        byte b = 0;
                        // The INI text set for read-only functions stands for value 0 here. Any
                        // other text must split on commas into four parts of 0 to 255; anything
                        // else throws, the catch below shows the message, and rows bound before it
                        // stay bound.
                        if (strvalue != CsConst.mstrINIDefault.IniReadValue("Public", "99351", ""))
                        {
                            string[] strColor = strvalue.Split(',');
                            a = Convert.ToByte(strColor[0]);
                            r = Convert.ToByte(strColor[1]);
                            g = Convert.ToByte(strColor[2]);
                            b = Convert.ToByte(strColor[3]);
                            // The first part is widened to long before the shift, so a first part
                            // of 128 or more still gives the unsigned 32-bit value.
                            strvalue = (((long)a << 24) + (r << 16) + (g << 8) + b).ToString();
                        }
                        else
                        {
                            strvalue = "0";
                        }
                        // Input entries take the compare sign from the row and start with
                        // continueX 0.
                        if (isLogicInput)
                        {
                            AdvanceGateway.myinput myout = new AdvanceGateway.myinput();
                            myout.sid = strsid;
                            myout.value = Convert.ToInt64(strvalue);
                            myout.compare = bytCompare;
                            myout.continueX = 0;
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Add(myout);
                            // isSave is set on each logic or scene whose list gained an entry.
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                            InputCurrentCount++;
                        }
                        else if (isLogicOutput)
                        {
                            // Output entries take the parsed value and start with delay 0.
                            AdvanceGateway.outputObject myout = new AdvanceGateway.outputObject();
                            myout.sid = strsid;
                            myout.value = Convert.ToInt64(strvalue);
                            myout.delay = 0;
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Add(myout);
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                            OutputCurrentCount++;
                        }
                        else
                        {
                            // A scene entry gets an empty function list, the row's sid and the
                            // parsed value.
                            AdvanceGateway.UIDObjectInfo myobject = new AdvanceGateway.UIDObjectInfo();
                            myobject.function = new List<AdvanceGateway.FunctionInfo>();
                            myobject.sid = strsid;
                            myobject.value = Convert.ToInt64(strvalue);
                            oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.objects.Add(myobject);                           
                            oAdvanceGateway.scenesLists.fileNameList[bytCurSceneIndex].myUIDInfo.isSave = true;
                            // Raising the count keeps the limit check in step for later clicks in
                            // this session.
                            CurrentCount++;
                        }
                        // Removing the row keeps a second click from binding it twice.
                        myScene.dgvTable.Rows.RemoveAt(x);
                    }
                }


                #endregion


                #region To Logic
                // Rows of the logic table go to the same input list or output object as device
                // rows.
                if (isLogicInput || isLogicOutput)
                {
                    for (int x = myScene2.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        if (myScene2.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            string bytCompare = myScene2.dgvTable[myScene2.CompareIndex, x].Value.ToString();
                            string strsid = myScene2.dgvTable[myScene2.SidIndex, x].Value.ToString();
                            int bytTargetType = Convert.ToInt32(myScene2.dgvTable[myScene2.intTargetTypeIndex, x].Value.ToString());
                            int bytPropertie = Convert.ToInt32(myScene2.dgvTable[myScene2.intPropertieIndex, x].Value.ToString());
                            int bytControID = AdvanceGateway.getControlID(bytTargetType, bytPropertie);

                            string strvalue = myScene2.dgvTable[myScene2.ValueIndex, x].Value.ToString();
                            byte a = 0;
                            byte r = 0;
                            byte g = 0;
                            byte b = 0;
                            if (strvalue != CsConst.mstrINIDefault.IniReadValue("Public", "99351", ""))
                            {
                                string[] strColor = strvalue.Split(',');
                                a = Convert.ToByte(strColor[0]);
                                r = Convert.ToByte(strColor[1]);
                                g = Convert.ToByte(strColor[2]);
                                b = Convert.ToByte(strColor[3]);
                                // Same packing as for the device table: "1,2,3,4" gives 16777216 +
                                // 131072 + 768 + 4 = 16909060.
                                strvalue = (((long)a << 24) + (r << 16) + (g << 8) + b).ToString();
                            }
                            else
                            {
                                // In the logic table the INI text means value 1, not 0 as in the
                                // device and scene tables.
                                strvalue = "1";
                            }

                            if (isLogicInput)
                            {
                                AdvanceGateway.myinput myout = new AdvanceGateway.myinput();
                                myout.sid = strsid;
                                myout.value = Convert.ToInt64(strvalue);
                                myout.compare = bytCompare;
                                myout.continueX = 0;
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Add(myout);
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                                InputCurrentCount++;
                            }
                            else if (isLogicOutput)
                            {
                                AdvanceGateway.outputObject myout = new AdvanceGateway.outputObject();
                                myout.sid = strsid;
                                myout.value = Convert.ToInt64(strvalue);
                                myout.delay = 0;
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Add(myout);
                                oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                                OutputCurrentCount++;
                            }
                            myScene2.dgvTable.Rows.RemoveAt(x);
                        }
                    }
                }
                // Scene rows exist only in output mode and go to output[OutputObjectIndex].
                if (isLogicOutput)
                {
                    for (int x = myScene3.dgvTable.RowCount - 1; x >= 0; x--)
                    {
                        if (myScene3.dgvTable[0, x].Value.ToString().ToLower() == "true")
                        {
                            string bytCompare = myScene3.dgvTable[myScene3.CompareIndex, x].Value.ToString();
                            string strsid = myScene3.dgvTable[myScene3.SidIndex, x].Value.ToString();
                            int bytTargetType = Convert.ToInt32(myScene3.dgvTable[myScene3.intTargetTypeIndex, x].Value.ToString());
                            int bytPropertie = Convert.ToInt32(myScene3.dgvTable[myScene3.intPropertieIndex, x].Value.ToString());
                            int bytControID = AdvanceGateway.getControlID(bytTargetType, bytPropertie);

                            string strvalue = myScene3.dgvTable[myScene3.ValueIndex, x].Value.ToString();
                            byte a = 0;
                            byte r = 0;
                            byte g = 0;
                            byte b = 0;
                            if (strvalue != CsConst.mstrINIDefault.IniReadValue("Public", "99351", ""))
                            {
                                string[] strColor = strvalue.Split(',');
                                a = Convert.ToByte(strColor[0]);
                                r = Convert.ToByte(strColor[1]);
                                g = Convert.ToByte(strColor[2]);
                                b = Convert.ToByte(strColor[3]);
                                strvalue = (((long)a << 24) + (r << 16) + (g << 8) + b).ToString();
                            }
                            else
                            {
                                strvalue = "0";
                            }
                            // Scene rows become output entries with the parsed value and delay 0.
                            AdvanceGateway.outputObject myout = new AdvanceGateway.outputObject();
                            myout.sid = strsid;
                            myout.value = Convert.ToInt64(strvalue);
                            myout.delay = 0;
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Add(myout);
                            oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.isSave = true;
                            myScene3.dgvTable.Rows.RemoveAt(x);

                            // Scene rows count toward the output count like device and logic rows.
                            OutputCurrentCount++;
                        }
                    }
                }
                // After binding, the list is kept ordered by sid read as a hexadecimal unsigned
                // number. A sid that is not valid hex throws here, and the catch below drops the
                // sort and shows the error.
                if (isLogicInput)
                {
                    oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.input.Sort(delegate(AdvanceGateway.myinput p1, AdvanceGateway.myinput p2)
                    {
                        int r = 0;
                        if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) < 0)
                            r = -1;
                        else if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) > 0)
                            r = 1;
                        else r = 0;
                        return r;
                    });
                }
                else if (isLogicOutput)
                {
                    oAdvanceGateway.logicLists.fileNameList[bytCurLogicIndex].myUIDInfo.output[OutputObjectIndex].objects.Sort(delegate(AdvanceGateway.outputObject p1, AdvanceGateway.outputObject p2)
                    {
                        int r = 0;
                        if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) < 0)
                            r = -1;
                        else if (Convert.ToUInt64(p1.sid, 16).CompareTo(Convert.ToUInt64(p2.sid, 16)) > 0)
                            r = 1;
                        else r = 0;
                        return r;
                    });
                }
            }
                #endregion
                catch (Exception ex)
            {
                // A failure anywhere in binding, such as bad value text or a sid that is not hex,
                // is written to debug output and shown in a message box; entries already added
                // stay in the lists.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Closing raises FormClosed, which sets isStop for any running load.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region backgroundWorker
        /// <summary>
        /// Runs GetDevice for the UID passed by the selection handler or by the completed handler
        /// below.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                isStop = false;
                GetDevice(e.Argument.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Ends any loading loop still running once the form has closed.
        /// </summary>
        private void FrmBindGatewayDevice_FormClosed(object sender, FormClosedEventArgs e)
        {

            isStop = true;
        }
        #endregion

        /// <summary>
        /// Same restart pattern as worker 3: if another device row was picked while the load ran,
        /// it clears the device table and loads the UID in column 4 of the current row.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if(isStartLoadOtherScene)
                {
                    isStartLoadOtherScene = false;
                    myScene.dgvTable.Rows.Clear();
                    myScene.clearAllSceneControl();
                    myScene.ControCount = 0;
                    isStop = false;
                    backgroundWorker1.RunWorkerAsync(dgOnline[4, dgOnline.CurrentRow.Index].Value.ToString());
                }
            }
            catch { }
        }

        #region Load Logic

        /// <summary>
        /// Switching tabs reloads the left grid for the new tab: zones for the scene tab, devices
        /// for the device tab. The logic tab needs no picker, so pnlTitle is hidden there.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlTitle.Visible = (tabControl1.SelectedTab != tabPage2);
            if (tabControl1.SelectedTab == tabPage2)
            {
                // The logic table is built on the first visit only.
                if (!isHaveLoadLogic)
                {
                    isStop = false;
                    myScene2.clearAllSceneControl();
                    myScene2.ControCount = 0;
                    myScene2.dgvTable.Rows.Clear();
                    BackgroundWorker2.RunWorkerAsync();
                }
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                // isLoad keeps the selection handler quiet while rows are cleared and added, and
                // the column changes turn the grid into a zone list.
                isLoad = true;
                cl1.Visible = false;
                cl2.Visible = false;
                cl3.Visible = false;
                cl4.Visible = true;
                dgOnline.Rows.Clear();
                // Collects distinct zone IDs in order of first appearance; scenes in zones 2, 2, 5
                // and 3 give rows 2, 5 and 3.
                List<byte> oList=new List<byte>();
                // Null or empty scene lists leave the zone grid empty, so nothing is selected and
                // no scene load starts.
                if (oAdvanceGateway.scenesLists != null)
                {
                    if (oAdvanceGateway.scenesLists.fileNameList != null && oAdvanceGateway.scenesLists.fileNameList.Count > 0)
                    {
                        for (int y = 0; y < oAdvanceGateway.scenesLists.fileNameList.Count; y++)
                        {
                            if (!oList.Contains(oAdvanceGateway.scenesLists.fileNameList[y].myUIDInfo.bytZoneID))
                            {
                                oList.Add(oAdvanceGateway.scenesLists.fileNameList[y].myUIDInfo.bytZoneID);
                            }
                        }
                    }
                }
                for (int y = 0; y < oList.Count; y++)
                {
                    // Only column 3 carries meaning in a zone row; the selection handler reads the
                    // zone ID from it.
                    object[] obj = { "0", "0", "", oList[y].ToString(),""};
                    dgOnline.Rows.Add(obj);
                }
                isLoad = false;
                if (dgOnline.RowCount > 0)
                {
                    // Column 3 is the only visible column here, and the grid refuses a hidden cell
                    // as current.
                    dgOnline.CurrentCell = dgOnline.Rows[0].Cells[3];
                    dgOnline_SelectionChanged(dgOnline, null);
                }
            }
            else if (tabControl1.SelectedTab == tabPage1)
            {
                // The device grid is refilled by worker 4, whose completed handler selects the
                // first row.
                dgOnline.Rows.Clear();
                cl1.Visible = true;
                cl2.Visible = true;
                cl3.Visible = true;
                cl4.Visible = false;
                BackgroundWorker4.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Starts loading the table that matches the picked row: scenes of a zone on the scene tab
        /// in output mode, otherwise the functions of a device. If the worker is busy, isStop ends
        /// its loop and a flag tells its completed handler to restart with the current row.
        /// </summary>
        private void dgOnline_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns while the grid is being filled or when no row is current, so no load
                // starts on a half-built grid.
                if (isLoad ||dgOnline.RowCount<=0 || dgOnline.CurrentRow==null|| dgOnline.CurrentRow.Index<0)
                    return;
                // Set before the branch so a running loop stops as soon as it next checks the
                // flag.
                isStop = true;
                if (isLogicOutput && tabControl1.SelectedTab == tabPage3)
                {
                    if (this.BackgroundWorker3 != null)
                    {
                        if (BackgroundWorker3.IsBusy)
                            isStartLoadOtherScene2 = true;
                        else
                        {
                            myScene3.dgvTable.Rows.Clear();
                            myScene3.clearAllSceneControl();
                            myScene3.ControCount = 0;
                            isStop = false;
                            // The zone ID in column 3 is the filter for getSceneList.
                            BackgroundWorker3.RunWorkerAsync(dgOnline[3, dgOnline.CurrentRow.Index].Value.ToString());
                        }
                    }
                }
                else
                {
                    if (this.backgroundWorker1 != null)
                    {
                        if (backgroundWorker1.IsBusy)
                            isStartLoadOtherScene = true;
                        else
                        {
                            myScene.dgvTable.Rows.Clear();
                            myScene.clearAllSceneControl();
                            myScene.ControCount = 0;
                            isStop = false;
                            // Column 4 holds the device UID that GetDevice matches.
                            backgroundWorker1.RunWorkerAsync(dgOnline[4, dgOnline.CurrentRow.Index].Value.ToString());
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
    }
}
