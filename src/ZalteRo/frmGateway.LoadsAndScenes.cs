using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using static ZalteRo.AdvanceGateway;

namespace ZalteRo
{
    /// <summary>
    /// The advanced gateway form's scene and logic loading (two background workers that build the
    /// rows and items and hand them to the UI thread), the output groups, the device and scene
    /// lists' edits and deletes, and the wireless mode buttons.
    /// </summary>
    public partial class frmGateway : Form
    {
        /// <summary>
        /// Set when a logic rule is shown again after one of its own dialogs closed; the reload
        /// then keeps the output group that was selected.
        /// </summary>
        private bool isReloadSameLogic = false;

        #region background loads

        /// <summary>Asks running loads to stop; each checks CancellationPending between items.</summary>
        private void closeBackground()
        {
            try
            {
                if (backgroundWorker1 != null && backgroundWorker1.IsBusy) backgroundWorker1.CancelAsync();
                if (backgroundWorker2 != null && backgroundWorker2.IsBusy) backgroundWorker2.CancelAsync();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>The UID in the given column of a grid row, read on the UI thread.</summary>
        private string getGridUID(DataGridView dgv, int column, int row)
        {
            Func<string> read = () => (row >= 0 && row < dgv.RowCount && dgv[column, row].Value != null) ? dgv[column, row].Value.ToString() : "";
            return dgv.InvokeRequired ? (string)dgv.Invoke(read) : read();
        }

        private static DeviceFileInfo findFile(renvetoAdvanceGatewayDeviceList list, string strUID)
        {
            if (list == null || list.fileNameList == null) return null;
            foreach (DeviceFileInfo item in list.fileNameList)
            {
                if (item.myUIDInfo != null && item.myUIDInfo.strUID == strUID) return item;
            }
            return null;
        }

        /// <summary>
        /// The object a sid names: its function (parsed from the sid) and the name of the device
        /// object that carries this sid in the gateway's device files ("" when none does).
        /// </summary>
        private FunctionInfo getSidInfo(string sid, out string strName)
        {
            strName = "";
            FunctionInfo oFunction = new FunctionInfo();
            oFunction.sid = sid;
            if (myGateway.deviceLists != null && myGateway.deviceLists.fileNameList != null)
            {
                foreach (DeviceFileInfo item in myGateway.deviceLists.fileNameList)
                {
                    if (item.myUIDInfo == null || item.myUIDInfo.objects == null) continue;
                    foreach (UIDObjectInfo obj in item.myUIDInfo.objects)
                    {
                        if (obj.function == null) continue;
                        foreach (FunctionInfo f in obj.function)
                        {
                            if (f.sid == sid)
                            {
                                strName = obj.name;
                                return f;
                            }
                        }
                    }
                }
            }
            return oFunction;
        }

        /// <summary>A value as the scene table shows it: its four bytes, highest first ("a,r,g,b").</summary>
        private static string valueToBytes(long value)
        {
            return ((value >> 24) & 0xFF).ToString() + "," + ((value >> 16) & 0xFF).ToString() + "," + ((value >> 8) & 0xFF).ToString() + "," + (value & 0xFF).ToString();
        }

        /// <summary>Title of an input or output item: object name, then its device address.</summary>
        private string getItemTitle(string sid, out FunctionInfo oFunction)
        {
            string strName;
            oFunction = getSidInfo(sid, out strName);
            return strName + " (" + oFunction.bytSubnetID.ToString() + "-" + oFunction.bytDeviceID.ToString() + ")";
        }

        /// <summary>Loads the objects of the scene in row e.Argument of dgvScenes into the scene table.</summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            try
            {
                int row = Convert.ToInt32(e.Argument);
                DeviceFileInfo oScene = findFile(myGateway.scenesLists, getGridUID(dgvScenes, 3, row));
                if (oScene == null || oScene.myUIDInfo.objects == null) return;
                string strReadOnly = CsConst.mstrINIDefault.IniReadValue("Public", "99351", "");
                foreach (UIDObjectInfo obj in oScene.myUIDInfo.objects.ToArray())
                {
                    if (worker.CancellationPending || !isLoadingScene)
                    {
                        e.Cancel = true;
                        break;
                    }
                    string strName;
                    FunctionInfo f = getSidInfo(obj.sid, out strName);
                    string strID = AdvanceGateway.getObjectIDStrHint(f.bytObjectType, f.bytObjectPropertie);
                    string strControl = AdvanceGateway.getBoolValue(f.bytObjectType, f.bytObjectPropertie) ? strReadOnly : "";
                    // Same columns as FrmBindGatewayDevice's rows: tick, subnet, device, name,
                    // object ID, type, property, compare, Param2, sid, type, property, value.
                    object[] objRow = { false, f.bytSubnetID.ToString(), f.bytDeviceID.ToString(), strName,
                        f.intObjectID.ToString() + "(" + strID + ")", AdvanceGateway.getTargetString(f.bytObjectType),
                        AdvanceGateway.getPropertieString(f.bytObjectType, f.bytObjectPropertie), "=", strControl, obj.sid,
                        f.bytObjectType.ToString(), f.bytObjectPropertie.ToString(), valueToBytes(obj.value) };
                    this.Invoke(new FlushClient(addSceneRow), new object[] { objRow });
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void addSceneRow(object[] tmp)
        {
            bool isLoadOld = isLoad;
            isLoad = true;
            myScene.dgvTable.Rows.Add(tmp);
            isLoad = isLoadOld;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                isLoadingScene = false;
                if (isStartLoadOtherScene)
                {
                    // Another scene was chosen while this one was loading: it is loaded now.
                    isStartLoadOtherScene = false;
                    myScene.dgvTable.Rows.Clear();
                    myScene.clearAllSceneControl();
                    myScene.ControCount = 0;
                    isLoadingScene = true;
                    backgroundWorker1.RunWorkerAsync(CurSelectedIndex);
                }
                else if (isStartLoadOtherLogic)
                {
                    // A logic rule chosen while the scene load ran is loaded now.
                    isStartLoadOtherLogic = false;
                    CurSelectedLogicIndex = 16777215;
                    dgvLogic_SelectionChanged(dgvLogic, null);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the items of the logic rule in row e.Argument of dgvLogic: its inputs, its output
        /// groups' buttons, its times and its date setting.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            try
            {
                int row = Convert.ToInt32(e.Argument);
                DeviceFileInfo oLogic = findFile(myGateway.logicLists, getGridUID(dgvLogic, 3, row));
                if (oLogic == null) return;
                UIDInfo info = oLogic.myUIDInfo;
                if (info.input != null)
                {
                    for (int i = 0; i < info.input.Count; i++)
                    {
                        if (worker.CancellationPending) { e.Cancel = true; return; }
                        FunctionInfo f;
                        string strTitle = getItemTitle(info.input[i].sid, out f);
                        string strDetail = AdvanceGateway.getPropertieString(f.bytObjectType, f.bytObjectPropertie) + " " + info.input[i].compare + " " + info.input[i].value.ToString();
                        UserLogicInput tmp = new UserLogicInput(strTitle, strDetail);
                        tmp.Tag = i;
                        this.Invoke(new FlushClient2(addInputItem), tmp);
                    }
                }
                if (info.output != null)
                {
                    for (int i = 0; i < info.output.Count; i++)
                    {
                        if (worker.CancellationPending) { e.Cancel = true; return; }
                        tsButton tmp = new tsButton();
                        tmp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                        tmp.ImageTransparentColor = System.Drawing.Color.Magenta;
                        tmp.Name = "tsbGroupTmp" + i.ToString();
                        tmp.AutoSize = false;
                        tmp.Size = new System.Drawing.Size(36, 36);
                        tmp.Text = (i + 1).ToString();
                        tmp.Tag = i;
                        tmp.Click += new System.EventHandler(tsbTmp_Click);
                        this.Invoke(new FlushClient5(addGroupButton), tmp);
                    }
                }
                if (info.time != null)
                {
                    for (int i = 0; i < info.time.Count; i++)
                    {
                        if (worker.CancellationPending) { e.Cancel = true; return; }
                        UserTime2 tmp = new UserTime2(info.time[i]);
                        tmp.Tag = i;
                        this.Invoke(new FlushClient3(addTimeItem), tmp);
                    }
                }
                if (info.date == null) info.date = new mydate();
                this.Invoke(new FlushClient4(addDateItem), new UserTime3(info));
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void addInputItem(UserLogicInput tmp)
        {
            tmp.ContextMenuStrip = cms4;
            pnlInput2.Controls.Add(tmp);
        }

        private void addOutputItem(UserLogicInput tmp)
        {
            tmp.ContextMenuStrip = cms5;
            pnlOutpuInfo4.Controls.Add(tmp);
        }

        private void addTimeItem(UserTime2 tmp)
        {
            tmp.ContextMenuStrip = cms7;
            pnlTime6.Controls.Add(tmp);
        }

        private void addDateItem(UserTime3 tmp)
        {
            tmp.Dock = DockStyle.Fill;
            grpRepeat.Controls.Add(tmp);
        }

        private void addGroupButton(tsButton tmp)
        {
            tsOutput.Items.Add(tmp);
        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                isLoadingLogic = false;
                pnlInput2_SizeChanged(null, null);
                pnlTime6_SizeChanged(null, null);
                // The first output group is shown, or the one shown before when the same rule
                // was reloaded after one of its dialogs.
                int intGroup = isReloadSameLogic ? CurrentSelOutputObjectIndex : 0;
                isReloadSameLogic = false;
                List<ToolStripItem> groups = new List<ToolStripItem>();
                foreach (ToolStripItem item in tsOutput.Items)
                {
                    if (item.Name.Contains("tsbGroupTmp")) groups.Add(item);
                }
                if (groups.Count > 0)
                {
                    if (intGroup < 0 || intGroup >= groups.Count) intGroup = 0;
                    tsbTmp_Click(groups[intGroup], null);
                }
                else
                {
                    CurrentSelOutputObjectIndex = 0;
                    disposePanle(pnlOutpuInfo4);
                }
                if (isStartLoadOtherLogic)
                {
                    isStartLoadOtherLogic = false;
                    CurSelectedLogicIndex = 16777215;
                    dgvLogic_SelectionChanged(dgvLogic, null);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion

        #region logic output groups and dialogs

        /// <summary>The logic rule of the row CurSelectedLogicIndex, found by its UID; null when none.</summary>
        private UIDInfo getCurrentLogic()
        {
            DeviceFileInfo oLogic = findFile(myGateway.logicLists, getGridUID(dgvLogic, 3, CurSelectedLogicIndex));
            return oLogic == null ? null : oLogic.myUIDInfo;
        }

        /// <summary>Selects the output group whose button was clicked (Tag = group index) and shows its objects.</summary>
        private void tsbTmp_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripItem btn = sender as ToolStripItem;
                if (btn == null) return;
                CurrentSelOutputObjectIndex = Convert.ToInt32(btn.Tag);
                foreach (ToolStripItem item in tsOutput.Items)
                {
                    if (!item.Name.Contains("tsbGroupTmp")) continue;
                    if (item == btn) item.BackColor = Color.DeepSkyBlue;
                    else item.BackColor = SystemColors.Control;
                }
                for (int i = pnlOutpuInfo4.Controls.Count - 1; i >= 0; i--)
                {
                    pnlOutpuInfo4.Controls[i].Dispose();
                }
                UIDInfo info = getCurrentLogic();
                if (info == null || info.output == null || CurrentSelOutputObjectIndex >= info.output.Count) return;
                List<outputObject> objects = info.output[CurrentSelOutputObjectIndex].objects;
                if (objects != null)
                {
                    for (int i = 0; i < objects.Count; i++)
                    {
                        FunctionInfo f;
                        string strTitle = getItemTitle(objects[i].sid, out f);
                        string strDetail = AdvanceGateway.getPropertieString(f.bytObjectType, f.bytObjectPropertie) + " = " + objects[i].value.ToString() + ", " + objects[i].delay.ToString() + "s";
                        UserLogicInput tmp = new UserLogicInput(strTitle, strDetail);
                        tmp.Tag = i;
                        addOutputItem(tmp);
                    }
                }
                pnlOutpuInfo4_SizeChanged(null, null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>After a bind or time dialog of the current logic rule: the rule is shown again.</summary>
        private void frmBindLogicDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                isReloadSameLogic = true;
                CurSelectedLogicIndex = 16777215;
                dgvLogic_SelectionChanged(dgvLogic, null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion

        #region device list

        private void dgOnline_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad) return;
                // Column 5 is the device name; column 6 holds its UID.
                if (e.RowIndex < 0 || e.ColumnIndex != 5) return;
                DeviceFileInfo oDevice = findFile(myGateway.deviceLists, dgOnline[6, e.RowIndex].Value.ToString());
                if (oDevice == null) return;
                object value = dgOnline[5, e.RowIndex].Value;
                oDevice.myUIDInfo.name = value == null ? "" : value.ToString();
                oDevice.myUIDInfo.isSave = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void dgOnline_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgOnline.IsCurrentCellDirty) dgOnline.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Deletes the ticked rows' files (1 devices, 2 scenes) from the gateway after the
        /// password; entries added here and not saved yet are dropped as well (DeleteFile).
        /// </summary>
        private bool deleteCheckedFiles(DataGridView dgv, int uidColumn, renvetoAdvanceGatewayDeviceList list, byte bytType)
        {
            bool isAny = false;
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (dgv[0, i].Value == null || dgv[0, i].Value.ToString().ToLower() != "true") continue;
                DeviceFileInfo oFile = findFile(list, dgv[uidColumn, i].Value.ToString());
                if (oFile == null) continue;
                oFile.myUIDInfo.isNeedDelete = true;
                isAny = true;
            }
            if (!isAny) return false;
            FrmPassWord frmPw = new FrmPassWord(true, 0x00);
            if (frmPw.ShowDialog() != DialogResult.OK)
            {
                foreach (DeviceFileInfo item in list.fileNameList) item.myUIDInfo.isNeedDelete = false;
                return false;
            }
            FrmDownloadShow frmDowload = new FrmDownloadShow();
            frmDowload.TaskEvent += () => myGateway.DeleteFile(SubNetID, DevID, bytType);
            frmDowload.ShowDialog();
            return true;
        }

        private void tsmDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (deleteCheckedFiles(dgOnline, 6, myGateway.deviceLists, 1)) showDeviceList();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion

        #region scenes

        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad) return;
                // Column 2 is the scene name; column 3 holds its UID.
                if (e.RowIndex < 0 || e.ColumnIndex != 2) return;
                DeviceFileInfo oScene = findFile(myGateway.scenesLists, dgvScenes[3, e.RowIndex].Value.ToString());
                if (oScene == null) return;
                object value = dgvScenes[2, e.RowIndex].Value;
                oScene.myUIDInfo.name = value == null ? "" : value.ToString();
                oScene.myUIDInfo.isSave = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvScenes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvScenes.IsCurrentCellDirty) dgvScenes.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>Deletes the ticked scenes.</summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (deleteCheckedFiles(dgvScenes, 3, myGateway.scenesLists, 2)) showSceneInfo();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>Shows the current scene's objects again (after a bind or unbind).</summary>
        private void reloadCurrentScene()
        {
            CurSelectedIndex = 16777215;
            dgvScenes_SelectionChanged(dgvScenes, null);
        }

        /// <summary>Adds a scene to the selected zone: its number (unique in the zone) and name come from the dialog.</summary>
        private void btnAddScene_Click(object sender, EventArgs e)
        {
            try
            {
                byte bytZoneID;
                if (!byte.TryParse(cbZone.Text, out bytZoneID)) return;
                if (myGateway.scenesLists == null) myGateway.scenesLists = new renvetoAdvanceGatewayDeviceList();
                if (myGateway.scenesLists.fileNameList == null) myGateway.scenesLists.fileNameList = new List<DeviceFileInfo>();
                CsConst.mstrInputString = "";
                frmAddNewSceneForAdvGateway frmInput = new frmAddNewSceneForAdvGateway(myGateway.scenesLists, bytZoneID);
                frmInput.ShowDialog();
                if (CsConst.mstrInputString == "") return;
                int addr = bytZoneID * 256 + Convert.ToInt32(CsConst.mstcurCardID);
                // The UID as for a new logic rule: file type and driver, then zone and scene.
                string id = (((((int)FileTye.FileScene) << 12) & 0xF000) + ((int)DriverType.buspro & 0x0FFF)).ToString("X4") + addr.ToString("X4");
                DeviceFileInfo info = new DeviceFileInfo();
                info.myUIDInfo = new UIDInfo();
                info.myUIDInfo.module = "";
                info.myUIDInfo.name = CsConst.mstrInputString;
                info.myUIDInfo.isNewAdd = true;
                info.myUIDInfo.strUID = id;
                info.myUIDInfo.objects = new List<UIDObjectInfo>();
                info.myUIDInfo.isSave = true;
                myGateway.scenesLists.fileNameList.Add(info);
                cbZone_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>Binds device objects to the current scene (FrmBindGatewayDevice in scene mode).</summary>
        private void btnAddDeviceToScene_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvScenes.CurrentRow == null) return;
                string strUID = dgvScenes[3, dgvScenes.CurrentRow.Index].Value.ToString();
                int index = myGateway.scenesLists.fileNameList.FindIndex(p => p.myUIDInfo.strUID == strUID);
                if (index < 0) return;
                if (myGateway.scenesLists.fileNameList[index].myUIDInfo.objects == null)
                    myGateway.scenesLists.fileNameList[index].myUIDInfo.objects = new List<UIDObjectInfo>();
                FrmBindGatewayDevice frm = new FrmBindGatewayDevice(index, myGateway, false, 0, myScene.dgvTable.RowCount);
                frm.FormClosed += (s, a) => reloadCurrentScene();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>Removes the ticked objects from the current scene.</summary>
        private void btnUnpinless_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvScenes.CurrentRow == null) return;
                DeviceFileInfo oScene = findFile(myGateway.scenesLists, dgvScenes[3, dgvScenes.CurrentRow.Index].Value.ToString());
                if (oScene == null || oScene.myUIDInfo.objects == null) return;
                bool isAny = false;
                for (int i = 0; i < myScene.dgvTable.RowCount; i++)
                {
                    if (myScene.dgvTable[0, i].Value == null || myScene.dgvTable[0, i].Value.ToString().ToLower() != "true") continue;
                    string sid = myScene.dgvTable[myScene.SidIndex, i].Value.ToString();
                    int k = oScene.myUIDInfo.objects.FindIndex(p => p.sid == sid);
                    if (k < 0) continue;
                    oScene.myUIDInfo.objects.RemoveAt(k);
                    isAny = true;
                }
                if (!isAny) return;
                oScene.myUIDInfo.isSave = true;
                reloadCurrentScene();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion

        #region wireless modes

        /// <summary>
        /// Switches the gateway's wireless state (0 normal, 1 setup/learn, 2 public channel, as
        /// bytStatus of the 0x1d34 reply) with the 0x1d38 request btnModify opens the wireless
        /// settings with, then reads the state back.
        /// </summary>
        private void setWirelessMode(byte bytMode)
        {
            try
            {
                if (CsConst.MyEditMode != 1) return;
                Cursor.Current = Cursors.WaitCursor;
                if (CsConst.mySends.AddBufToSndList(new byte[] { bytMode }, 0x1d38, SubNetID, DevID, false, true, true, false, myGateway.DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                btnRead_Click(null, null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>Enters the public channel, or leaves it when the gateway is in it (Tag 1).</summary>
        private void btnEnterMode_Click(object sender, EventArgs e)
        {
            setWirelessMode((byte)(Convert.ToInt32(btnEnterMode.Tag) == 1 ? 0 : 2));
        }

        /// <summary>Starts setup (learn) mode, or ends it when the gateway is in it (Tag 1).</summary>
        private void btnSetupMode_Click(object sender, EventArgs e)
        {
            setWirelessMode((byte)(Convert.ToInt32(btnSetupMode.Tag) == 1 ? 0 : 1));
        }

        #endregion
    }
}
