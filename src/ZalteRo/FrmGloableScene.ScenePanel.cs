using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The scene grid, the scene panel (drag channels in, one row per channel of the zone) and the
    /// download of the chosen device's channels.
    /// </summary>
    public partial class FrmGloableScene : Form
    {
        /// <summary>Shows or hides the channel rows of the scene panel.</summary>
        private void setAllVisible(bool isVisible)
        {
            try
            {
                for (int i = 0; i < pnlScene2.Controls.Count; i++)
                {
                    if (pnlScene2.Controls[i] is UserChannel) pnlScene2.Controls[i].Visible = isVisible;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Task of the download dialog opened when a device is chosen: reads the zone table and the
        /// remarks of all channels of the device into its model.
        /// </summary>
        private void frmTmp_TaskEvent()
        {
            try
            {
                int intMax = DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);
                if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(CurDeviceType)) intMax = 12;
                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))
                {
                    intMax = 22;
                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType)) intMax = 20;
                }
                for (int i = 1; i <= intMax; i++)
                {
                    if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                    {
                        if (!(RenvetoDeviceBackupAndRestoreTmp as Dimmer).readChannelRemark(true, true, i)) return;
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is Relay)
                    {
                        if (!(RenvetoDeviceBackupAndRestoreTmp as Relay).readChannelRemark(true, true, i)) return;
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is DMX)
                    {
                        if (!(RenvetoDeviceBackupAndRestoreTmp as DMX).readChannelRemark(true, true, i)) return;
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is MS04)
                    {
                        if (!(RenvetoDeviceBackupAndRestoreTmp as MS04).readChannelRemark(true, (byte)i)) return;
                    }
                    else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
                    {
                        if (!(RenvetoDeviceBackupAndRestoreTmp as MHRCU).readChannelRemark(true, (byte)i)) return;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(i * 100 / intMax);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>The channel object of channel ChannelID in the chosen device's model.</summary>
        private object GetChannelObject(byte ChannelID)
        {
            if (RenvetoDeviceBackupAndRestoreTmp is Dimmer && (RenvetoDeviceBackupAndRestoreTmp as Dimmer).Chans != null)
                return (RenvetoDeviceBackupAndRestoreTmp as Dimmer).Chans.Where(P => P.ID == ChannelID).FirstOrDefault();
            if (RenvetoDeviceBackupAndRestoreTmp is Relay && (RenvetoDeviceBackupAndRestoreTmp as Relay).Chans != null)
                return (RenvetoDeviceBackupAndRestoreTmp as Relay).Chans.Where(P => P.ID == ChannelID).FirstOrDefault();
            if (RenvetoDeviceBackupAndRestoreTmp is DMX && (RenvetoDeviceBackupAndRestoreTmp as DMX).Chans != null)
                return (RenvetoDeviceBackupAndRestoreTmp as DMX).Chans.Where(P => P.ID == ChannelID).FirstOrDefault();
            if (RenvetoDeviceBackupAndRestoreTmp is MS04 && (RenvetoDeviceBackupAndRestoreTmp as MS04).ChnList != null)
                return (RenvetoDeviceBackupAndRestoreTmp as MS04).ChnList.Where(P => P.ID == ChannelID).FirstOrDefault();
            if (RenvetoDeviceBackupAndRestoreTmp is MHRCU && (RenvetoDeviceBackupAndRestoreTmp as MHRCU).ChnList != null)
                return (RenvetoDeviceBackupAndRestoreTmp as MHRCU).ChnList.Where(P => P.ID == ChannelID).FirstOrDefault();
            return null;
        }

        /// <summary>The zone table (zone number per channel) of the chosen device's model.</summary>
        private byte[] GetZoneTable()
        {
            if (RenvetoDeviceBackupAndRestoreTmp == null) return null;
            FieldInfo f = RenvetoDeviceBackupAndRestoreTmp.GetType().GetField("arayZoneChnInfo");
            return f == null ? null : f.GetValue(RenvetoDeviceBackupAndRestoreTmp) as byte[];
        }

        /// <summary>0 for a dimmable channel, 1 for a switched one (as the channel list passes it).</summary>
        private byte GetChannelKind(int DeviceType, byte ChannelID)
        {
            if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(DeviceType)) return 1;
            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(DeviceType)) return (byte)(ChannelID == 1 || ChannelID == 2 ? 0 : 1);
            if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType)) return (byte)(ChannelID >= 18 && ChannelID <= 21 ? 0 : 1);
            return 0;
        }

        /// <summary>The zone's channel entry of a channel of the chosen device (added when missing).</summary>
        private GloableScenChannelList GetZoneChannel(byte ChannelID)
        {
            GloableScenChannelList entry = GloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID && P.ChannleID == ChannelID).FirstOrDefault();
            if (entry == null)
            {
                entry = new GloableScenChannelList();
                entry.SubnetID = CurSubnetID;
                entry.DeviceID = CurDeviceID;
                entry.DeviceType = CurDeviceType;
                entry.DevicestrIP = CurDevicestrIP;
                entry.ZoneID = GloableScenTmp.ZoneID;
                entry.ChannleID = ChannelID;
                entry.ChannelType = GetChannelKind(CurDeviceType, ChannelID);
                GloableScenTmp.myGloableScenChannelList.Add(entry);
            }
            return entry;
        }

        /// <summary>Adds one scene row for a channel of the chosen device to the scene panel.</summary>
        private UserChannel AddSceneChannel(byte ChannelID, byte SceneID)
        {
            GloableScenChannelList entry = GetZoneChannel(ChannelID);
            UserChannel uTmp = new UserChannel(GetChannelObject(ChannelID), CurSubnetID, CurDeviceID, CurDevicestrIP, CurDeviceType, true,
                GetChannelKind(CurDeviceType, ChannelID), GloableScenTmp, SceneID, entry);
            uTmp.mySingleChannelOuputOnsiteDeleget += TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget; // a level set is output on site (chbOutput)
            uTmp.Dock = DockStyle.None;
            uTmp.Width = pnlScene2.ClientSize.Width;
            uTmp.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            pnlScene2.Controls.Add(uTmp);
            if (SceneID == 0) uTmp.setZeroSceneInfo();
            else
            {
                // A channel of the zone takes part in its scenes (as the scene load marks it).
                uTmp.SetSceneLevel();
                uTmp.chkSelect.Checked = true;
            }
            return uTmp;
        }

        /// <summary>One row in the scene panel for each channel of the chosen device that is in the open zone.</summary>
        private void AddZoneChannels(byte CurSceneID)
        {
            RENVETOSysPF.DisposePanel(pnlScene2);
            List<byte> channels = new List<byte>();
            byte[] zones = GetZoneTable();
            if (zones != null)
            {
                for (int i = 0; i < zones.Length; i++)
                    if (zones[i] == GloableScenTmp.ZoneID) channels.Add((byte)(i + 1));
            }
            foreach (GloableScenChannelList c in GloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID && P.ZoneID == GloableScenTmp.ZoneID).ToList())
            {
                if (zones == null && !channels.Contains(c.ChannleID)) channels.Add(c.ChannleID);
            }
            foreach (byte ch in channels.OrderBy(P => P)) AddSceneChannel(ch, CurSceneID);
            pnlScene2_SizeChanged(pnlScene2, null);
        }

        private void dgvScenes_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The run-time editor writes into the current row: it stays only over that row's run-time cell.
                if (dgvScenes.CurrentRow == null || TimeTextTmp.Top != dgvScenes.GetCellDisplayRectangle(SceneRuntimeIndex, dgvScenes.CurrentRow.Index, true).Top)
                    TimeTextTmp.Visible = false;
                if (isLoadScene || isLoad) return;
                if (GloableScenTmp == null || dgvScenes.CurrentRow == null || dgvScenes.RowCount == 0) return;
                byte CurSceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
                // Mono's grid raises this twice for one change of row: the second time, the load of
                // that row is already running (restarting it could end before its rows are added).
                if (e != null && myBackgroundWorker != null && myBackgroundWorker.IsBusy && CurrentSelectSceneIndex == dgvScenes.CurrentRow.Index) return;
                // A load still running is stopped; its completion clears the scene panel and starts
                // the load of this row, whose rows are added once it has.
                if (myBackgroundWorker != null && myBackgroundWorker.IsBusy)
                {
                    isChooseOtherScene = true;
                    isStopBackground = true;
                    BackgroundWorker running = myBackgroundWorker;
                    while (running.IsBusy)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    CurrentSelectSceneIndex = dgvScenes.CurrentRow.Index;
                    GloableScenTmp.SceneID = CurSceneID;
                    AddZoneChannels(CurSceneID);
                    return;
                }
                CurrentSelectSceneIndex = dgvScenes.CurrentRow.Index;
                GloableScenTmp.SceneID = CurSceneID;
                AddZoneChannels(CurSceneID);

                isStopBackground = false;
                myBackgroundWorker = new BackgroundWorker();
                myBackgroundWorker.WorkerSupportsCancellation = true;
                myBackgroundWorker.DoWork += new DoWorkEventHandler(myBackgroundWorker_DoWork);
                myBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(myBackgroundWorker_RunWorkerCompleted);
                myBackgroundWorker.RunWorkerAsync((int)CurSceneID);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>Keeps an edited remark, run time or DALI time in the zone's scene list and marks it for saving.</summary>
        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoadScene || e.RowIndex < 0 || GloableScenTmp == null) return;
                byte bytSceneID = Convert.ToByte(dgvScenes[0, e.RowIndex].Value.ToString());
                GloableSceneList scene = GloableScenTmp.myGloableSceneList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID && P.SceneID == bytSceneID).FirstOrDefault();
                if (scene == null) return;
                object value = dgvScenes[e.ColumnIndex, e.RowIndex].Value;
                string strValue = value == null ? "" : value.ToString();
                if (e.ColumnIndex == SceneRemarkIndex)
                {
                    scene.SceneRemark = strValue;
                    scene.isSaveSceneRemark = true;
                }
                else if (e.ColumnIndex == SceneRuntimeIndex)
                {
                    scene.SceneRuntime = Convert.ToInt32(HDLPF.GetTimeFromString(strValue, ':'));
                    scene.isSaveSceneRuntime = true;
                }
                else if (e.ColumnIndex == SceneDALITimeIndex)
                {
                    int index = Array.IndexOf(CsConst.arayDALITime, strValue);
                    if (index >= 0)
                    {
                        scene.DALITime = index;
                        scene.isSaveDALITime = true;
                    }
                }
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

        private void dgvScenes_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            btnAddScene_SizeChanged(btnAddScene, null);
        }

        /// <summary>
        /// A scene row added otherwise than by the add-scene dialog is opened at once; while that
        /// dialog is open the current cell stays (opening a scene would take the focus from it).
        /// </summary>
        private void dgvScenes_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (isLoadScene || isLoad || isAddScene) return;
                dgvScenes.CurrentCell = dgvScenes[0, e.RowIndex + e.RowCount - 1];
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvScenes_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (dgvScenes.RowCount == 0)
            {
                RENVETOSysPF.DisposePanel(pnlScene2);
                TimeTextTmp.Visible = false;
            }
        }

        /// <summary>Keeps the add-scene button at the right end of the remark column header.</summary>
        private void btnAddScene_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (!dgvScenes.Controls.Contains(btnAddScene)) return;
                Rectangle rect = dgvScenes.GetCellDisplayRectangle(dgvScenes.Columns[clS2.Name.ToString()].Index, -1, true);
                btnAddScene.Top = rect.Top + 2;
                btnAddScene.Left = rect.Left + rect.Width - btnAddScene.Width - 4;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void pnlScene2_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is UserChannel && (e.Control as UserChannel).isSceneView)
                (e.Control as UserChannel).lbChannel.MouseDown += new MouseEventHandler((e.Control as UserChannel).lbChannel_MouseDown);
            pnlScene2_SizeChanged(sender, null);
        }

        private void pnlScene2_ControlRemoved(object sender, ControlEventArgs e)
        {
            pnlScene2_SizeChanged(sender, null);
        }

        private void pnlScene2_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (e.Data.GetDataPresent(typeof(UserChannel)) && GloableScenTmp != null && dgvScenes.CurrentRow != null)
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// A channel dropped from the channel list joins the zone: it gets the zone number in the
        /// device's zone table, the table is written to the device and read back (readZoneInfo, so
        /// the model knows the zone when its scenes are saved), and the channel gets a row in the
        /// open scene.
        /// </summary>
        private void pnlScene2_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                UserChannel src = e.Data.GetData(typeof(UserChannel)) as UserChannel;
                if (src == null || GloableScenTmp == null || dgvScenes.CurrentRow == null) return;
                if (src.SubnetID != CurSubnetID || src.DeviceID != CurDeviceID) return;
                byte CurSceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
                if (pnlScene2.Controls.OfType<UserChannel>().Any(P => P.ChannelID == src.ChannelID)) return;

                byte[] zones = GetZoneTable();
                if (zones != null && src.ChannelID >= 1 && src.ChannelID <= zones.Length)
                {
                    zones[src.ChannelID - 1] = GloableScenTmp.ZoneID;
                    // A DMX writes its zone table in blocks, as it reads it (DMX.ReadZone).
                    bool written = RenvetoDeviceBackupAndRestoreTmp is DMX
                        ? (RenvetoDeviceBackupAndRestoreTmp as DMX).WriteZone(CurSubnetID, CurDeviceID, CurDeviceType, zones)
                        : ZoneSceneCommands.WriteZoneTable(CurSubnetID, CurDeviceID, CurDeviceType, CurDevicestrIP, zones);
                    if (!written) return;
                    if (!readZoneInfo(CurSubnetID, CurDeviceID)) return;
                }
                AddSceneChannel(src.ChannelID, CurSceneID);
                src.Visible = false;
                pnlChannel4_SizeChanged(pnlChannel4, null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
