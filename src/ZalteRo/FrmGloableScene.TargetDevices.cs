/*
 * Lets the user pick a device and shows an editor for its buttons and targets in pnlTarget4, after
 * loading any missing key data from the device. Each entry point looks up the device object in one
 * of the CsConst lists and stores it in RenvetoDeviceBackupAndRestoreTmp. The TaskEvent4 callbacks
 * and TargetBackgroundWorker_DoWork read that field, so it has to be set before the download
 * dialog or the worker starts. The combo box and the two button handlers build the
 * UserControlDeviceControl on the UI thread once the modal download dialog has closed.
 * StartTargetBackground builds it from a BackgroundWorker instead and hands it to ThreadFunction
 * through Invoke. Every handler catches its own exceptions, and a failed lookup or read only ends
 * that handler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        #region Overrides

        /// <summary>
        /// Adds one extended window style bit to the parameters from the base class each time they
        /// are read, so any window handle the form creates carries that bit along with the styles
        /// WinForms sets itself.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        #endregion

        /// <summary>
        /// Handles a new choice in cbChooseDevice2. It parses the subnet and device IDs from the
        /// item text and finds the online entry and the matching device object. It decides whether
        /// key data must be downloaded first, then shows a fresh UserControlDeviceControl for that
        /// device in pnlTarget4.
        /// </summary>
        private void cbChooseDevice2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lbCount.Text = ""; 
                // An empty selection, or a set isLoad flag, stops the handler here, after lbCount
                // has already been cleared.
                if (cbChooseDevice2.SelectedIndex < 0) return;
                if (isLoad) return;
                #region 初始化
                // The old state is cleared before any parsing can fail: pnlTarget1 is hidden, the
                // flag that TargetBackgroundWorker_RunWorkerCompleted checks is reset, and both
                // host panels go to RENVETOSysPF.DisposePanel.
                pnlTarget1.Visible = false;
                isChooseOtherDeviceTarget = false;
                bool isNeedToDownloadKeyButtons = false;
                RENVETOSysPF.DisposePanel(pnlTargetScene);
                RENVETOSysPF.DisposePanel(pnlTarget4);
                #endregion
                string strAddressTmp = cbChooseDevice2.Text;
                // The address is the text before the first backslash, split on '-'. For example
                // "1-23\Kitchen" gives subnet 1 and device 23. A missing '-' or a value above 255
                // throws, and the catch at the end only logs it.
                byte byteSubnetID = Convert.ToByte(strAddressTmp.Split('\\')[0].ToString().Split('-')[0].ToString());
                byte byteDeviceID = Convert.ToByte(strAddressTmp.Split('\\')[0].ToString().Split('-')[1].ToString());
                // FirstOrDefault gives null when no online entry matches, and the next line then
                // throws into the logging catch.
                DevOnLine myOnline = CsConst.myOnlines.Where(crt => crt.bytSub == byteSubnetID && crt.bytDev == byteDeviceID).FirstOrDefault();
                lbModel.Text = myOnline.strDescription;
                int myDevDType = myOnline.DeviceType;
                string destIP = myOnline.strIP;
                // DesignKeyCount is the key count expected for this type. It is only compared
                // against the stored key lists, to decide whether they are complete.
                int DesignKeyCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(myDevDType);//选中设备按键或DI个数
                int DIndex = myOnline.intDIndex;//配置工具中选中设备在设备列表中的位置 全部离线版本使用 可能存在重复设备 但是不同设备位置肯定不一样 全部离线不拿软件设备列表
                // Branches are tried in this order, and the first list containing the type wins.
                // The Panel and MS04 branches check key counts, the logic branch checks MyDesign
                // entries, and the Enviro and RCU branches only store the device object.
                if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(myDevDType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDevDType))
                {
                    if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(myDevDType))
                    {
                        // DLP types expect four entries per key, and colour DLP types six times
                        // that again. A base of 4 becomes 16, and then 96 for a colour DLP.
                        DesignKeyCount *= 4;
                        if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(myDevDType))
                            DesignKeyCount *= 6;//彩屏DLP  一键控制四个场景
                    }
                    // The device object is stored in the shared field before any download, because
                    // the callbacks and the control built below work on that same object.
                    Panel TmpPanel = CsConst.myPanels.Where(P => P.bytSubnetID == byteSubnetID && P.bytDeviceID == byteDeviceID).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = TmpPanel;
                    // Keys are sorted by ID first so the control lists them in order. Null, or a
                    // count different from DesignKeyCount, means the stored list is incomplete and
                    // must be read again.
                    if (TmpPanel.PanelKey != null)
                        TmpPanel.PanelKey = TmpPanel.PanelKey.OrderBy(P => P.ID).ToList();
                    if (TmpPanel.PanelKey == null || TmpPanel.PanelKey.Count != DesignKeyCount)
                    {
                        isNeedToDownloadKeyButtons = true;
                    }

                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(myDevDType))
                {
                    EnviroPanel EnviroPanle = CsConst.myEnviroPanels.Where(P => P.bytSubnetID == byteSubnetID && P.bytDeviceID == byteDeviceID).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = EnviroPanle;
                }
                else if (MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(myDevDType))
                {

                    MS04 TmpDry = CsConst.myDrys.Where(P => P.bytSubnetID == byteSubnetID && P.bytDeviceID == byteDeviceID).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = TmpDry;
                    if (TmpDry.MSKeys != null)
                        TmpDry.MSKeys = TmpDry.MSKeys.OrderBy(P => P.ID).ToList();
                    if (TmpDry.MSKeys == null || TmpDry.MSKeys.Count != DesignKeyCount)
                    {
                        isNeedToDownloadKeyButtons = true;
                    }
                }
                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(myDevDType))
                {

                    MHRCU DevMSTriby = CsConst.myRcuMixModules.Where(P => P.bytSubnetID == byteSubnetID && P.bytDeviceID == byteDeviceID).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = DevMSTriby;
                }
                else if (LogicDeviceTypeList.LogicDeviceType.Contains(myDevDType))
                {
                    // The count set here is not used by the later steps. The download decision
                    // rests on the first 12 MyDesign entries only, and a single null entry among
                    // them is enough to trigger it.
                    DesignKeyCount = 20;
                    Logic TmpLogic = CsConst.myLogics.Where(P => P.bytSubnetID == byteSubnetID && P.bytDeviceID == byteDeviceID).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = TmpLogic;//当前修改时所使用配置工具中的逻辑模块
                    for (byte i = 0; i < 12; i++)
                    {
                        if (TmpLogic.MyDesign[i] == null)
                        {
                            isNeedToDownloadKeyButtons = true;
                            break;
                        }
                    }

                }
                // ShowDialog blocks this handler until the download dialog closes, so the control
                // built below sees whatever frmTargetTmp_TaskEvent loaded.
                if (isNeedToDownloadKeyButtons)
                {
                    #region 异步读取设备开关按键信息
                    FrmDownloadShow frmTarget = new FrmDownloadShow();
                    frmTarget.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmTargetTmp_TaskEvent);
                    frmTarget.ShowDialog();
                    #endregion
                }
                // The control is built from RenvetoDeviceBackupAndRestoreTmp. If the type matched
                // none of the branches above, the field still holds the object from the previous
                // selection.
                UserControlDeviceControl tmp = new UserControlDeviceControl(RenvetoDeviceBackupAndRestoreTmp, byteSubnetID, byteDeviceID, myDevDType, destIP);
                tmp.ShowTargetEvent += new UserControlDeviceControl.ShowTargetDelegate(tmp_ShowTargetEvent);
                tmp.Dock = DockStyle.Fill;
                pnlTarget4.Controls.Add(tmp);
                // Calling the selection handler directly with a null event argument fills the
                // target side for the first row. Selecting a row programmatically would not do
                // this.
                if (tmp.dgvButton.RowCount > 0)
                {
                    tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }

        #region 酒店MAXHUB
        /// <summary>
        /// Handles a click on an RCU page button. The button's Tag must read
        /// "subnet-device-page-type-index", five '-' separated numbers. A Tag like "1-20-2-5000-3"
        /// gives page 2 and index 3, and fewer fields throw into the logging catch.
        /// </summary>
        private void RcuTypeTmp_Click(object sender, EventArgs e)
        {
            try
            {
                string TcpIp = (sender as Button).Tag.ToString();
                byte bytSubnetID = Convert.ToByte(TcpIp.Split('-')[0].ToString());
                byte bytDeviceID = Convert.ToByte(TcpIp.Split('-')[1].ToString());
                byte bytPageID = Convert.ToByte(TcpIp.Split('-')[2].ToString());
                int DeviceType = Convert.ToInt32(TcpIp.Split('-')[3].ToString());
                int DIndex = Convert.ToInt32(TcpIp.Split('-')[4].ToString());

                // bytSelectedRcuType is compared with, and then set to, the first Tag field.
                // Clicking the button that is already selected does nothing, and
                // TargetBackgroundWorker_DoWork later branches on this same value.
                if (bytSelectedRcuType == bytSubnetID) return;

                RENVETOSysPF.DisposePanel(pnlTarget4);
                RENVETOSysPF.DisposePanel(pnlTargetScene);
                bytSelectedRcuType = bytSubnetID;
                // Every sibling button takes the parent's background colour, and then only the
                // clicked one is highlighted, so a single button shows as selected.
                for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
                {
                    if ((sender as Button).Parent.Controls[i] is Button)
                    {
                        ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                    }
                }
                (sender as Button).BackColor = SystemColors.Highlight;

                // The module is found by its viewDIndex from the Tag, not by subnet and device. A
                // missing match throws on the next line.
                MHRCU temp = CsConst.myRcuMixModules.Where(P => P.viewDIndex == DIndex).FirstOrDefault();
                string ip = temp.DevicestrIP;
                RenvetoDeviceBackupAndRestoreTmp = temp;
                // The modal dialog raises TaskEvent4 with the four Tag values, and
                // frmMHRCU_TaskEvent4 then loads the page's data into the module stored just
                // above.
                FrmDownloadShow frm = new FrmDownloadShow(bytSubnetID, bytDeviceID, bytPageID, DeviceType);
                frm.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmMHRCU_TaskEvent4);
                frm.ShowDialog();

                UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, ip);
                tmp.ShowTargetEvent += new UserControlDeviceControl.ShowTargetDelegate(tmp_ShowTargetEvent);
                tmp.Dock = DockStyle.Fill;
                pnlTarget4.Controls.Add(tmp);
                if (tmp.dgvButton.RowCount > 0)
                {
                    tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }

        /// <summary>
        /// Loads the data for one RCU page into the module in RenvetoDeviceBackupAndRestoreTmp.
        /// Page 1 reloads the button modes when they are incomplete, page 2 reads logic block 0,
        /// and any other page loads nothing. The first failed read ends the callback, and
        /// exceptions are swallowed without logging.
        /// </summary>
        void frmMHRCU_TaskEvent4(byte SubnetID, byte DeviceID, byte bytPageID, int DeviceType)//获取第一个场景面板按键
        {
            try
            {

                // The expected key count is 24, or 20 for the types in RENVETOMxRCUDevieTypeLists.
                int count = 24;
                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType))
                    count = 20;
                if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
                {
                    MHRCU temp = (RenvetoDeviceBackupAndRestoreTmp) as MHRCU;
                    if (bytPageID == 1)
                    {
                        // Same rule as the panel branch: the keys are sorted by ID, and a null
                        // list or a count other than the expected one triggers readButtonMode.
                        if (temp.MSKeys != null)
                            temp.MSKeys = temp.MSKeys.OrderBy(P => P.ID).ToList();
                        if (temp.MSKeys == null || temp.MSKeys.Count != count)
                        {
                            if (!temp.readButtonMode()) return;
                        }
                    }
                    else if (bytPageID == 2)
                    {
                        // Creates the logic object, a one-element MyDesign array and its block 0
                        // only when each is missing, so data already there is kept.
                        if (temp.myNewLogic == null)
                            temp.myNewLogic = new Logic();//逻辑块按键
                        if (temp.myNewLogic.MyDesign == null)
                            temp.myNewLogic.MyDesign = new Logic.LogicBlock[1];
                        if (temp.myNewLogic.MyDesign[0] == null)
                        {
                            temp.myNewLogic.MyDesign[0] = new Logic.LogicBlock();
                        }
                        // Block 0's table IDs are read before its remarks, and a false return from
                        // either stops the callback with no further reads.
                        if (!temp.myNewLogic.readDesignTableIDs(SubnetID, DeviceID, 0, DeviceType)) return;
                        if (!temp.myNewLogic.readTableRemark(SubnetID, DeviceID, 0, DeviceType)) return;
                    }
                }
            }
            catch { }

        }
        #endregion
        #region 室内面板
        /// <summary>
        /// Handles a click on an indoor panel page button. It uses the same five-field Tag format
        /// and the same highlight steps as RcuTypeTmp_Click, with bytSelectedPageID as the guard.
        /// It works on the EnviroPanel whose viewDIndex matches.
        /// </summary>
        void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {
                string TcpIp = (sender as Button).Tag.ToString();
                byte bytSubnetID = Convert.ToByte(TcpIp.Split('-')[0].ToString());
                byte bytDeviceID = Convert.ToByte(TcpIp.Split('-')[1].ToString());
                byte bytPageID = Convert.ToByte(TcpIp.Split('-')[2].ToString());
                int DeviceType = Convert.ToInt32(TcpIp.Split('-')[3].ToString());
                int DIndex = Convert.ToInt32(TcpIp.Split('-')[4].ToString());
                // Like the RCU handler, this compares the stored page value with the first Tag
                // field, so clicking the button already selected returns at once.
                if (bytSelectedPageID == bytSubnetID) return;
                RENVETOSysPF.DisposePanel(pnlTarget4);
                RENVETOSysPF.DisposePanel(pnlTargetScene);
                bytSelectedPageID = bytSubnetID;
                for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
                {
                    if ((sender as Button).Parent.Controls[i] is Button)
                    {
                        (((sender as Button).Parent.Controls[i] as Button)).BackColor = (sender as Button).Parent.BackColor;
                    }
                }
                (sender as Button).BackColor = SystemColors.Highlight;

                EnviroPanel temp = CsConst.myEnviroPanels.Where(P => P.viewDIndex == DIndex).FirstOrDefault();
                string ip = temp.DevicestrIP;
                RenvetoDeviceBackupAndRestoreTmp = temp;
                // The dialog's TaskEvent4 goes to frmEnviroPanle_TaskEvent4, which fills the panel
                // before the control below is built from it.
                FrmDownloadShow frm = new FrmDownloadShow(bytSubnetID, bytDeviceID, bytPageID, DeviceType);
                frm.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmEnviroPanle_TaskEvent4);
                frm.ShowDialog();

                UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, ip);
                tmp.ShowTargetEvent += new UserControlDeviceControl.ShowTargetDelegate(tmp_ShowTargetEvent);
                tmp.Dock = DockStyle.Fill;
                pnlTarget4.Controls.Add(tmp);
                if (tmp.dgvButton.RowCount > 0)
                {
                    tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }

        /// <summary>
        /// Reads an indoor panel's button modes and one page of icons. It then reads a button
        /// remark for each in-range icon on that page whose scene has no key yet. The first failed
        /// read stops it, and exceptions are swallowed.
        /// </summary>
        void frmEnviroPanle_TaskEvent4(byte SubnetID, byte DeviceID, byte PageID, int DeviceType)
        {
            try
            {
                if (RenvetoDeviceBackupAndRestoreTmp is EnviroPanel)
                {
                    EnviroPanel temp = RenvetoDeviceBackupAndRestoreTmp as EnviroPanel;
                    // Only icons 3 to 38 count as target scenes, or 3 to 62 for types in
                    // EnviroPanelHas60Buttons.
                    byte bytTargetIconMin = 3;
                    byte bytTargetIconMax = 38;//目标场景图标范围值 默认为前五页
                    if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                    {
                        bytTargetIconMin = 3;
                        bytTargetIconMax = 62;//DLP室内面板 10寸 目标场景图标范围值
                    }
                    // The button modes and the page info are read first, because the loop below
                    // filters IconsInPage and MyKeys.
                    if (!temp.readButtonModeFromDevice()) return;
                    if (!temp.ReadOnePageInfo(PageID)) return;

                    // The scene ID is the icon ID minus 2, so icon 3 gives scene 1, 38 gives 36
                    // and 62 gives 60. A remark is read only when no key in MyKeys has that scene
                    // ID yet, so scenes already loaded are skipped.
                    for (int i = 0; i < (temp.IconsInPage.Count); i++)//只读取默认范围内的目标场景
                    {
                        if (temp.IconsInPage[i].PageID == PageID && bytTargetIconMin <= temp.IconsInPage[i].IconID && temp.IconsInPage[i].IconID <= bytTargetIconMax)
                            if (temp.MyKeys.Where(P => P.bytSceneID == Convert.ToByte(temp.IconsInPage[i].IconID - 2)).Count() <= 0)
                                if (!temp.readButtonRemark(true, true, Convert.ToByte(temp.IconsInPage[i].IconID - 2))) return;
                    }
                }
            }
            catch { }
        }

        #endregion
        #region 普通面板，Mix模块，逻辑模块
        /// <summary>
        /// Clears pnlTarget4 and starts a new BackgroundWorker, replacing the one in
        /// TargetBackgroundWorker, to rebuild the control from RenvetoDeviceBackupAndRestoreTmp.
        /// </summary>
        void StartTargetBackground()
        {
            RENVETOSysPF.DisposePanel(pnlTarget4);
            TargetBackgroundWorker = new BackgroundWorker();
            TargetBackgroundWorker.DoWork += new DoWorkEventHandler(TargetBackgroundWorker_DoWork);
            TargetBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TargetBackgroundWorker_RunWorkerCompleted);
            TargetBackgroundWorker.WorkerSupportsCancellation = true;
            TargetBackgroundWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Runs off the UI thread. The control is added to the panel through Invoke; for a Panel the
        /// control is also built and its row selected on the UI thread, other types still make the
        /// row selection call on the worker thread.
        /// </summary>
        private void TargetBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                byte bytSubnetID = 0;
                byte bytDeviceID = 0;
                int DeviceType = 0;
                // destIp stays empty, so every control built by the worker gets an empty IP,
                // unlike the UI-thread handlers, which pass the device's IP.
                string destIp = "";
                
                if (RenvetoDeviceBackupAndRestoreTmp is Panel)
                {
                    Panel temp = (RenvetoDeviceBackupAndRestoreTmp as Panel);
                    // The subnet, device and type come from the online list matched by the device
                    // IP and address; no match throws and is only logged.
                    bytSubnetID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytSub;//si + cl >> online >> sub,dev >> DeviceType,ip
                    bytDeviceID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytDev;
                    DeviceType = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().DeviceType;
                    // The Panel branch builds the control and selects the first row inside this
                    // outer Invoke, so all of it runs on the UI thread.
                    this.pnlTarget4.Invoke((MethodInvoker)delegate
                    {
                        UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, destIp);//subnet,devid,type;ip;sw=0
                        tmp.Dock = DockStyle.Fill;
                        FlushClient fc = new FlushClient(ThreadFunction);
                        // This inner Invoke is already on the UI thread, so ThreadFunction runs
                        // inline before the row selection below.
                        this.pnlTarget4.Invoke(fc, new object[] { tmp });

                        if (tmp.dgvButton.RowCount > 0)
                        {
                            tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                        }
                    });
                   
                }

                else if (RenvetoDeviceBackupAndRestoreTmp is EnviroPanel)
                {
                    EnviroPanel temp = (RenvetoDeviceBackupAndRestoreTmp as EnviroPanel);
                    bytSubnetID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytSub;//si + cl >> online >> sub,dev >> DeviceType,ip
                    bytDeviceID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytDev;
                    DeviceType = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().DeviceType;
                    // Here the control is constructed on the worker thread, and only adding it to
                    // the panel goes through Invoke. The row selection after that also runs on the
                    // worker thread.
                    UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, destIp);//subnet,devid,type;ip;sw=0
                    tmp.Dock = DockStyle.Fill;
                    FlushClient fc = new FlushClient(ThreadFunction);
                    this.pnlTarget4.Invoke(fc, new object[] { tmp });

                    if (tmp.dgvButton.RowCount > 0)
                    {
                        tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                    }
                    
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is MS04)
                {
                    MS04 temp = (RenvetoDeviceBackupAndRestoreTmp as MS04);
                    bytSubnetID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytSub;//si + cl >> online >> sub,dev >> DeviceType,ip
                    bytDeviceID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytDev;
                    DeviceType = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().DeviceType;
                    UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, destIp);//subnet,devid,type;ip;sw=0
                    tmp.Dock = DockStyle.Fill;
                    FlushClient fc = new FlushClient(ThreadFunction);
                    this.pnlTarget4.Invoke(fc, new object[] { tmp });

                    if (tmp.dgvButton.RowCount > 0)
                    {
                        tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                    }
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
                {
                    MHRCU temp = (RenvetoDeviceBackupAndRestoreTmp as MHRCU);
                    bytSubnetID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytSub;//si + cl >> online >> sub,dev >> DeviceType,ip
                    bytDeviceID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytDev;
                    DeviceType = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().DeviceType;
                    // The control is built only when bytSelectedRcuType is 1 or 2, and both cases
                    // build it the same way. Any other value leaves pnlTarget4 empty.
                    if (bytSelectedRcuType == 1)
                    {
                        UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, destIp);//subnet,devid,type;ip;sw=0
                        tmp.Dock = DockStyle.Fill;
                        FlushClient fc = new FlushClient(ThreadFunction);
                        this.pnlTarget4.Invoke(fc, new object[] { tmp });
                        if (tmp.dgvButton.RowCount > 0)
                        {
                            tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                        }
                        
                    }
                    else if (bytSelectedRcuType == 2)
                    {
                        UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, destIp);//subnet,devid,type;ip;sw=0
                        tmp.Dock = DockStyle.Fill;
                        FlushClient fc = new FlushClient(ThreadFunction);
                        this.pnlTarget4.Invoke(fc, new object[] { tmp });

                        if (tmp.dgvButton.RowCount > 0)
                        {
                            tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                        }
                        
                    }
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is Logic)
                {
                    Logic temp = (RenvetoDeviceBackupAndRestoreTmp as Logic);
                    bytSubnetID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytSub;//si + cl >> online >> sub,dev >> DeviceType,ip
                    bytDeviceID = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().bytDev;
                    DeviceType = CsConst.myOnlines.Where(P => P.strIP == temp.DevicestrIP && P.bytSub == temp.bytSubnetID && P.bytDev == temp.bytDeviceID).FirstOrDefault().DeviceType;
                    UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSubnetID, bytDeviceID, DeviceType, destIp);//subnet,devid,type;ip;sw=0
                    tmp.Dock = DockStyle.Fill;
                    FlushClient fc = new FlushClient(ThreadFunction);
                    this.pnlTarget4.Invoke(fc, new object[] { tmp });

                    if (tmp.dgvButton.RowCount > 0)
                    {
                        tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
                    }

                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }

        }

        /// <summary>
        /// When isChooseOtherDeviceTarget is set by the time a run ends, the flag is cleared and
        /// one more run starts. Several requests made during a run therefore give only one further
        /// run.
        /// </summary>
        private void TargetBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (isChooseOtherDeviceTarget)
                {
                    isChooseOtherDeviceTarget = false;
                    StartTargetBackground();
                    return;
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }

        /// <summary>
        /// Starts a copy drag of the grid itself, but only when the grid sits directly in a
        /// TargetsView whose isShowControls is false. DoDragDrop does not return until the drag
        /// ends.
        /// </summary>
        private void dgvTarget_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if ((sender as Control).Parent is TargetsView)
                {
                    if (!((sender as Control).Parent as TargetsView).isShowControls)
                    {
                        DataGridView dgv = (DataGridView)sender;
                        if (dgv == null) return;
                        ((DataGridView)sender).DoDragDrop(dgv, DragDropEffects.Copy);
                    }
                }
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Runs on the UI thread through Invoke from the worker. It subscribes the form to the
        /// control's events and adds the control to pnlTarget4.
        /// </summary>
        void ThreadFunction(UserControlDeviceControl tmp)
        {
            try
            {
                tmp.ShowTargetEvent += new UserControlDeviceControl.ShowTargetDelegate(tmp_ShowTargetEvent);
                pnlTarget4.Controls.Add(tmp);
                // Only controls added through this method get the dgvTarget_CellValueChanged
                // subscription. The controls built directly by the selection handlers above do
                // not.
                tmp.myTagetsView.dgvTarget.CellValueChanged += new DataGridViewCellEventHandler(dgvTarget_CellValueChanged);
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
    }
}
