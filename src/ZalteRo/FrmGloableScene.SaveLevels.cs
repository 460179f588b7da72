/*
 * Lays out the scene editor's channel rows and writes edited scene levels and channel remarks back
 * to devices. When a scene panel resizes, its UserChannel rows are re-stacked: plain channel rows
 * come first and scene-view rows after them, each group sorted by subnet, device and channel, with
 * isPaintSceneList guarding against re-entry. The save button asks for confirmation and shows a
 * FrmDownloadShow dialog whose TaskEvent is hooked to sysSceneLevel. After that dialog closes, and
 * only while pnlTarget is visible, it copies scene levels into the target grid of the first device
 * control in pnlTarget4 and calls that control's save handler. sysSceneLevel merges row levels per
 * device, zone and scene and sends them through the matching device object found in the CsConst
 * lists, then sends changed remarks, setting the CsConst check flags around each remark send.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;





namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Re-stacks the UserChannel rows of the sending panel. Each row gets a slot number: Top
        /// becomes the slot times that row's Height, and Tag holds the slot. Rows are found again
        /// by key (subnet, device, channel) after sorting rather than kept by reference. Example
        /// with rows of height 30: channel rows (1,2,3), (1,2,1) and (1,1,5) plus one scene-view
        /// row (1,1,2) take slots 0 to 3 in the order (1,1,5), (1,2,1), (1,2,3), then the scene
        /// row. That gives Tops of 0, 30, 60 and 90. Controls that are not UserChannel are not
        /// moved.
        /// </summary>
        private void pnlScene2_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // A call made while a pass is already running returns here at once and leaves the
                // flag set; only the running pass clears it, after its catch, so an exception does
                // not leave the guard stuck.
                if (isPaintSceneList) return;
                isPaintSceneList = true;

                // The first list holds keys of plain channel rows (isSceneView false) and the
                // second holds keys of scene-view rows. Only keys are stored, so each row is
                // located again by matching after the sort.
                List<GloableScenChannelList> GloableScenChannelLists = new List<GloableScenChannelList>();
                List<GloableScenChannelList> GloableScenChannelListsTmp = new List<GloableScenChannelList>();

                for (int i = 0; i < (sender as System.Windows.Forms.Panel).Controls.Count; i++)
                {
                    //场景通道
                    if ((sender as System.Windows.Forms.Panel).Controls[i] is UserChannel
                        && !((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).isSceneView)
                    {
                        GloableScenChannelList GloableScenChannelListTmp = new GloableScenChannelList();
                        GloableScenChannelListTmp.SubnetID = ((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).SubnetID;
                        GloableScenChannelListTmp.DeviceID = ((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).DeviceID;
                        GloableScenChannelListTmp.ChannleID = ((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).ChannelID;
                        GloableScenChannelLists.Add(GloableScenChannelListTmp);
                    }
                }

                // The second scan collects scene-view rows separately so that they can all be
                // placed after every channel row.
                for (int i = 0; i < (sender as System.Windows.Forms.Panel).Controls.Count; i++)
                {
                    //场景通道
                    if ((sender as System.Windows.Forms.Panel).Controls[i] is UserChannel
                        && ((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).isSceneView)
                    {
                        GloableScenChannelList GloableScenChannelListTmp = new GloableScenChannelList();
                        GloableScenChannelListTmp.SubnetID = ((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).SubnetID;
                        GloableScenChannelListTmp.DeviceID = ((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).DeviceID;
                        GloableScenChannelListTmp.ChannleID = ((sender as System.Windows.Forms.Panel).Controls[i] as UserChannel).ChannelID;
                        GloableScenChannelListsTmp.Add(GloableScenChannelListTmp);
                    }
                }

                // Slot counter shared by both passes and not reset between them, so scene-view
                // rows continue numbering right after the last channel row.
                int Protime = 0;

                if (GloableScenChannelLists.Count > 0)
                {
                    // Ascending order by SubnetID, then DeviceID, then ChannleID; OrderBy is
                    // stable, so entries with equal keys keep their panel order.
                    GloableScenChannelLists = GloableScenChannelLists.OrderBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();

                    for (int i = 0; i < GloableScenChannelLists.Count; i++)
                    {
                        // Linear search for the first control with this key, so a pass costs rows
                        // times controls. If two channel rows share one key, both sorted entries
                        // find the first of them. That row ends up at the later slot, and the
                        // other row keeps its old Top and Tag.
                        for (int j = 0; j < (sender as System.Windows.Forms.Panel).Controls.Count; j++)
                        {
                            if ((sender as System.Windows.Forms.Panel).Controls[j] is UserChannel
                                && !((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).isSceneView
                                && ((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).SubnetID == GloableScenChannelLists[i].SubnetID
                                && ((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).DeviceID == GloableScenChannelLists[i].DeviceID
                                && ((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).ChannelID == GloableScenChannelLists[i].ChannleID)
                            {
                                (sender as System.Windows.Forms.Panel).Controls[j].Top = Protime * (sender as System.Windows.Forms.Panel).Controls[j].Height;
                                (sender as System.Windows.Forms.Panel).Controls[j].Tag = Protime;
                                // Only a placed row advances the counter, so the slots stay
                                // contiguous from 0.
                                Protime++;

                                break;
                            }
                        }
                    }
                }

                // Same placement for scene-view rows with the isSceneView test reversed. Since
                // Protime carries over, the first scene row sits one row height below the last
                // channel row when heights are equal.
                if (GloableScenChannelListsTmp.Count > 0)
                {
                    // Scene-view rows are ordered by the channel key as well, not by SceneID, so
                    // rows of different scenes on one device interleave by channel.
                    GloableScenChannelListsTmp = GloableScenChannelListsTmp.OrderBy(P => P.SubnetID).ThenBy(P => P.DeviceID).ThenBy(P => P.ChannleID).ToList();

                    for (int i = 0; i < GloableScenChannelListsTmp.Count; i++)
                    {
                        for (int j = 0; j < (sender as System.Windows.Forms.Panel).Controls.Count; j++)
                        {
                            if ((sender as System.Windows.Forms.Panel).Controls[j] is UserChannel
                                && ((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).isSceneView
                                && ((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).SubnetID == GloableScenChannelListsTmp[i].SubnetID
                                && ((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).DeviceID == GloableScenChannelListsTmp[i].DeviceID
                                && ((sender as System.Windows.Forms.Panel).Controls[j] as UserChannel).ChannelID == GloableScenChannelListsTmp[i].ChannleID)
                            {
                                (sender as System.Windows.Forms.Panel).Controls[j].Top = Protime * (sender as System.Windows.Forms.Panel).Controls[j].Height;
                                (sender as System.Windows.Forms.Panel).Controls[j].Tag = Protime;
                                Protime++;

                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // Any exception, for example when sender is not a Panel and the cast yields null,
                // is written to the debug output and swallowed. Rows placed before it keep their
                // new positions.
                Debug.WriteLine(Err.ToString());
            }

            // Runs after the catch as well, so a failed pass still releases the guard for the next
            // size change.
            isPaintSceneList = false;
        }

        /// <summary>
        /// Save handler. Nothing happens unless the confirmation box, whose text is read from the
        /// INI file, returns OK. TaskEvent is hooked to frmLevelTmp_TaskEvent, which runs
        /// sysSceneLevel.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            try
            {
                if ((MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99258", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1)) == System.Windows.Forms.DialogResult.OK)
                {
                    FrmDownloadShow fCopy = new FrmDownloadShow();
                    fCopy.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmLevelTmp_TaskEvent);
                    // ShowDialog is modal and blocks until the dialog closes, so the target grid
                    // below is rewritten only after it.
                    fCopy.ShowDialog();

                    // Runs only when the target view is shown. Even then, only the first
                    // UserControlDeviceControl in pnlTarget4 is processed, because of the break
                    // after its save call.
                    if (pnlTarget.Visible)
                    {
                        for (int j = 0; j < this.pnlTarget4.Controls.Count; j++)
                        {
                            if (this.pnlTarget4.Controls[j] is UserControlDeviceControl)
                            {
                                for (int k = 0; k < (this.pnlTarget4.Controls[j] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows.Count; k++)
                                {
                                    string strSubnetID, strDeviceID, TargetType;
                                    // Grid columns 1 to 4 hold subnet, device, target type and
                                    // channel as text. A cell with a null Value throws here, and
                                    // the catch ends the whole update before the save call.
                                    strSubnetID = (this.pnlTarget4.Controls[j] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[k].Cells[1].Value.ToString();
                                    strDeviceID = (this.pnlTarget4.Controls[j] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[k].Cells[2].Value.ToString();
                                    TargetType = (this.pnlTarget4.Controls[j] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[k].Cells[3].Value.ToString();
                                    string TargetChannNum = (this.pnlTarget4.Controls[j] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[k].Cells[4].Value.ToString();


                                    // Channel text may carry a suffix in parentheses. Only the
                                    // part before the first "(" is compared, so "3(x)" becomes
                                    // "3".
                                    if (TargetChannNum.Contains("("))
                                        TargetChannNum = TargetChannNum.Split(new char[] { '(' })[0].ToString();

                                    //场景
                                    if (TargetType == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))
                                    {
                                        // Matching compares the row's numbers, as decimal text,
                                        // with the cell text, so a cell holding "1" matches
                                        // SubnetID 1 but "01" does not. Only plain channel rows
                                        // (isSceneView false) of pnlTargetScene are searched, and
                                        // the first match wins. Cell 5 then receives that row's
                                        // level followed by an INI text in parentheses; level 80
                                        // gives "80(" + that text + ")".
                                        for (int i = 0; i < this.pnlTargetScene.Controls.Count; i++)
                                        {
                                            if (this.pnlTargetScene.Controls[i] is UserChannel
                                                && !(this.pnlTargetScene.Controls[i] as UserChannel).isSceneView
                                                && (this.pnlTargetScene.Controls[i] as UserChannel).SubnetID.ToString() == strSubnetID
                                                && (this.pnlTargetScene.Controls[i] as UserChannel).DeviceID.ToString() == strDeviceID
                                                && TargetChannNum == (this.pnlTargetScene.Controls[i] as UserChannel).ChannelID.ToString())
                                            {
                                                (this.pnlTarget4.Controls[j] as UserControlDeviceControl).myTagetsView.dgvTarget.Rows[k].Cells[5].Value = ((this.pnlTargetScene.Controls[i] as UserChannel).bytLevel.ToString()
                                                                    + "("
                                                                    + CsConst.mstrINIDefault.IniReadValue("public", "99860", "")
                                                                    + ")").ToString();
                                                break;
                                            }
                                        }
                                    }
                                }

                                (this.pnlTarget4.Controls[j] as UserControlDeviceControl).btnSave_Click((this.pnlTarget4.Controls[j] as UserControlDeviceControl).btnSave, null);

                                // The save runs by calling the control's btnSave_Click directly,
                                // with its btnSave as sender and null event args, after all of its
                                // rows were rewritten. This break then stops the search at this
                                // first device control.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                // Exceptions are written to the debug output and dropped. Grid cells already
                // rewritten stay changed and are not saved when the failure comes before the save
                // call.
                Debug.WriteLine(Err.ToString());
            }
        }

        #region 执行场景

        /// <summary>
        /// Handler passed to FrmDownloadShow.TaskEvent in tsbSave_Click; it only forwards to
        /// sysSceneLevel, which does all the sending.
        /// </summary>
        void frmLevelTmp_TaskEvent()
        {
            sysSceneLevel();
        }

        /// <summary>
        /// For each scene row whose scene is marked isSaveLevel, this merges the levels of all rows
        /// of the same device, zone and scene into one array and sends it to the online device.
        /// Then it sends each changed channel remark. Any failed send or zone read returns at once,
        /// and the remaining rows are skipped. The rows are those shown: the zone view's scene
        /// panel (pnlScene2) or the target view's (pnlTargetScene).
        /// </summary>
        public void sysSceneLevel()
        {
            // Any exception ends the whole pass at the catch below. Records already sent have
            // their flags cleared, and the rest keep them set for the next save.
            try
            {
                // The zone view's panel is used whenever it is visible. Otherwise pnlTargetScene
                // is used without checking whether it is visible.
                System.Windows.Forms.Panel pnlScenes = pnlScene2.Visible ? pnlScene2 : pnlTargetScene;
                // Each control is visited once. A scene-view row may trigger the level send for
                // its whole scene, and after that any row whose Myobj is set goes through the
                // remark step.
                for (int i = 0; i < pnlScenes.Controls.Count; i++)
                {
                    if (pnlScenes.Controls[i] is UserChannel
                        && (pnlScenes.Controls[i] as UserChannel).isSceneView)
                    {
                        #region//设置场景

                        Byte ZoneID;
                        GloableScenSceneLevele GloableScenSceneLeveleTmp;

                        Byte[] bytLevel;

                        // Zone of this row. Together with subnet, device and scene, it decides
                        // which other rows are merged into the same level array.
                        ZoneID = (pnlScenes.Controls[i] as UserChannel).GloableScenTmp.ZoneID;

                        // Looks up the level record for this row's subnet, device and scene in the
                        // row's own zone data. With no record nothing is sent for this row, but
                        // its remark step still runs.
                        if ((pnlScenes.Controls[i] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where(P => P.SubnetID == (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                               && P.DeviceID == (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                               && P.SceneID == (pnlScenes.Controls[i] as UserChannel).SceneID).Count() > 0)
                        {
                            GloableScenSceneLeveleTmp = (pnlScenes.Controls[i] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where(P => P.SubnetID == (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                               && P.DeviceID == (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                               && P.SceneID == (pnlScenes.Controls[i] as UserChannel).SceneID).FirstOrDefault();

                            // Only flagged records are sent. Once a send succeeds the flag is
                            // cleared, so a later row that reaches the same record does not send
                            // that scene again.
                            if (GloableScenSceneLeveleTmp.isSaveLevel)
                            {
                                // The run time sent is the one the scene grid shows (the zone's scene list).
                                GloableSceneList sceneShown = (pnlScenes.Controls[i] as UserChannel).GloableScenTmp.myGloableSceneList.Where(P => P.SubnetID == GloableScenSceneLeveleTmp.SubnetID
                                                                               && P.DeviceID == GloableScenSceneLeveleTmp.DeviceID && P.SceneID == GloableScenSceneLeveleTmp.SceneID).FirstOrDefault();
                                // Without a matching scene in the list, the record keeps its own
                                // Time.
                                if (sceneShown != null) GloableScenSceneLeveleTmp.Time = sceneShown.SceneRuntime;
                                // Starts from the stored levels, so channels with no row in the
                                // panel are sent with their last saved value. The array length is
                                // the record's LevelList count.
                                bytLevel = new Byte[GloableScenSceneLeveleTmp.LevelList.Count];
                                GloableScenSceneLeveleTmp.LevelList.CopyTo(bytLevel, 0);

                                //修改通道
                                for (int j = 0; j < pnlScenes.Controls.Count; j++)
                                {
                                    if (pnlScenes.Controls[j] is UserChannel
                                        && (pnlScenes.Controls[j] as UserChannel).isSceneView)
                                    {
                                        if ((pnlScenes.Controls[j] as UserChannel).SubnetID == (pnlScenes.Controls[i] as UserChannel).SubnetID
                                            && (pnlScenes.Controls[j] as UserChannel).DeviceID == (pnlScenes.Controls[i] as UserChannel).DeviceID
                                            && (pnlScenes.Controls[j] as UserChannel).GloableScenTmp.ZoneID == ZoneID
                                            && (pnlScenes.Controls[j] as UserChannel).SceneID == (pnlScenes.Controls[i] as UserChannel).SceneID
                                            )
                                        {
                                            bytLevel[(pnlScenes.Controls[j] as UserChannel).ChannelID - 1] = (pnlScenes.Controls[j] as UserChannel).bytLevel;
                                        }
                                    }
                                }

                                // Only a device present in CsConst.myOnlines is written. Otherwise
                                // the record keeps isSaveLevel set and nothing is sent for it.
                                if (CsConst.myOnlines.Where(P => P.SubnetID == (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                && P.DeviceID == (pnlScenes.Controls[i] as UserChannel).DeviceID).Count() > 0)
                                {
                                    //发送数据
                                    DevOnLine myOnline = CsConst.myOnlines.Where(P => P.SubnetID == (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                && P.DeviceID == (pnlScenes.Controls[i] as UserChannel).DeviceID).FirstOrDefault();

                                    // maxdimmer is used only to compare with the cached
                                    // arayZoneChnInfo length, which decides whether zones must be
                                    // read again. It starts from the public mode group maximum. It
                                    // is set to 12 for MS04HotelMixModuleHasArea types and 22 for
                                    // RENVETOJustRcuDeviceTypeList types, or 20 when such a type
                                    // is also in RENVETOMxRCUDevieTypeLists.
                                    int maxdimmer = DeviceTypeList.GetMaxValueFromPublicModeGroup(myOnline.DeviceType);
                                    if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(myOnline.DeviceType))
                                        maxdimmer = 12;
                                    else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(myOnline.DeviceType))
                                    {
                                        maxdimmer = 22;
                                        if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(myOnline.DeviceType))
                                            maxdimmer = 20;
                                    }

                                    int deviceType = myOnline.DeviceType;
                                    int int_dIndex = myOnline.intDIndex;

                                    // The device object is looked up by DeviceType and intDIndex
                                    // in five lists, tried in this order: dimmers, relays, DMX,
                                    // RCU mix modules and dry modules. The first list with a match
                                    // is used. When none matches, nothing is sent and the flag
                                    // stays set.
                                    if (CsConst.myDimmers.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).Count() > 0)
                                    {
                                        Dimmer Dimmer_Is_Exist = CsConst.myDimmers.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).FirstOrDefault();

                                        // Zone data is read from the device again before the send
                                        // when the cache is missing, has a length other than
                                        // maxdimmer, or has no Areas.
                                        if (Dimmer_Is_Exist.arayZoneChnInfo == null || Dimmer_Is_Exist.arayZoneChnInfo.Length != maxdimmer || Dimmer_Is_Exist.Areas == null)
                                            if (!Dimmer_Is_Exist.ReadZone((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType))
                                                return;

                                        // The dimmer send takes the zone, the scene, the merged
                                        // levels and the run time, plus DaLiTime, which the other
                                        // device kinds do not receive.
                                        if (!Dimmer_Is_Exist.SysrunTime((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType
                                                                                , ZoneID
                                                                                , (byte)(pnlScenes.Controls[i] as UserChannel).SceneID
                                                                                , bytLevel.ToList()
                                                                                , GloableScenSceneLeveleTmp.Time
                                                                                , GloableScenSceneLeveleTmp.DaLiTime))
                                            return;

                                        // After a successful send the flag is cleared, and the
                                        // merged array becomes the stored level list, so the next
                                        // merge starts from the values just sent.
                                        GloableScenSceneLeveleTmp.isSaveLevel = false;
                                        GloableScenSceneLeveleTmp.LevelList = bytLevel.ToList<byte>();
                                    }
                                    else if (CsConst.myRelays.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).Count() > 0)
                                    {
                                        Relay Relay_Is_Exist = CsConst.myRelays.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).FirstOrDefault();

                                        // Same zone-cache check and read as for dimmers, on the
                                        // relay object.
                                        if (Relay_Is_Exist.arayZoneChnInfo == null || Relay_Is_Exist.arayZoneChnInfo.Length != maxdimmer || Relay_Is_Exist.Areas == null)
                                            if (!Relay_Is_Exist.ReadZone((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType))
                                                return;

                                        // The relay send has no DaLiTime argument. The rest of the
                                        // sequence matches the dimmer branch.
                                        if (!Relay_Is_Exist.SysrunTime((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType
                                                                                , ZoneID
                                                                                , (byte)(pnlScenes.Controls[i] as UserChannel).SceneID
                                                                                , bytLevel.ToList()
                                                                                , GloableScenSceneLeveleTmp.Time))
                                            return;

                                        GloableScenSceneLeveleTmp.isSaveLevel = false;
                                        GloableScenSceneLeveleTmp.LevelList = bytLevel.ToList<byte>();
                                    }
                                    else if (CsConst.myDmxs.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).Count() > 0)
                                    {
                                        DMX DMX_Is_Exist = CsConst.myDmxs.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).FirstOrDefault();

                                        if (DMX_Is_Exist.arayZoneChnInfo == null || DMX_Is_Exist.arayZoneChnInfo.Length != maxdimmer || DMX_Is_Exist.Areas == null)
                                            if (!DMX_Is_Exist.ReadZone((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType))
                                                return;

                                        // DMX send; like the relay branch, it passes no DaLiTime.
                                        if (!DMX_Is_Exist.SysrunTime((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType
                                                                                , ZoneID
                                                                                , (pnlScenes.Controls[i] as UserChannel).SceneID
                                                                                , bytLevel.ToList()
                                                                                , GloableScenSceneLeveleTmp.Time))
                                            return;

                                        GloableScenSceneLeveleTmp.isSaveLevel = false;
                                        GloableScenSceneLeveleTmp.LevelList = bytLevel.ToList<byte>();
                                    }
                                    else if (CsConst.myRcuMixModules.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).Count() > 0)
                                    {
                                        MHRCU MHRCU_Is_Exist = CsConst.myRcuMixModules.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).FirstOrDefault<MHRCU>();

                                        if (MHRCU_Is_Exist.arayZoneChnInfo == null || MHRCU_Is_Exist.arayZoneChnInfo.Length != maxdimmer || MHRCU_Is_Exist.Areas == null)
                                            if (!MHRCU_Is_Exist.ReadZone((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType))
                                                return;

                                        // RCU mix modules follow the same read, send and record
                                        // update steps.
                                        if (!MHRCU_Is_Exist.SysrunTime((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType
                                                                                , ZoneID
                                                                                , (byte)(pnlScenes.Controls[i] as UserChannel).SceneID
                                                                                , bytLevel.ToList()
                                                                                , GloableScenSceneLeveleTmp.Time))
                                            return;

                                        GloableScenSceneLeveleTmp.isSaveLevel = false;
                                        GloableScenSceneLeveleTmp.LevelList = bytLevel.ToList<byte>();
                                    }

                                    else if (CsConst.myDrys.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).Count() > 0)
                                    {
                                        // The dry list entry is taken as MixHotelModuleWithZone.
                                        // An entry of another type becomes null here, and the next
                                        // line throws into the catch.
                                        MixHotelModuleWithZone DryItem = CsConst.myDrys.Where(P => P.DeviceType == deviceType && P.intDIndex == int_dIndex).FirstOrDefault() as MixHotelModuleWithZone;

                                        if (DryItem.arayZoneChnInfo == null || DryItem.arayZoneChnInfo.Length != maxdimmer || DryItem.Areas == null)
                                            if (!DryItem.ReadZone((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType))
                                                return;

                                        if (!DryItem.SysrunTime((pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                                , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                                , deviceType
                                                                                , ZoneID
                                                                                , (byte)(pnlScenes.Controls[i] as UserChannel).SceneID
                                                                                , bytLevel.ToList()
                                                                                , GloableScenSceneLeveleTmp.Time))
                                            return;

                                        // Same record update as the other branches. A flagged
                                        // record is therefore cleared only when one of the five
                                        // device lists had a match and its send succeeded.
                                        GloableScenSceneLeveleTmp.isSaveLevel = false;
                                        GloableScenSceneLeveleTmp.LevelList = bytLevel.ToList<byte>();
                                    }
                                   
                                }
                            }
                        }

                        #endregion
                    }

                    //修改备注
                    if ((pnlScenes.Controls[i] as UserChannel).Myobj != null)
                    {
                        byte[] TmpBuf;
                        byte[] RemarkBuf;

                        if ((pnlScenes.Controls[i] as UserChannel).Myobj is Dimmer.Channel)
                        {
                            if (((pnlScenes.Controls[i] as UserChannel).Myobj as Dimmer.Channel).Remark != (pnlScenes.Controls[i] as UserChannel).txtRemark.Text)
                            {
                                // Buffer layout: byte 0 is the channel and bytes 1 to 20 hold the
                                // remark bytes from HDLUDP.StringToByte. Longer remarks are cut to
                                // 20 bytes, and shorter ones leave the tail zero. For example, 5
                                // bytes fill bytes 1 to 5, and bytes 6 to 20 stay 0.
                                TmpBuf = new byte[21];
                                RemarkBuf = HDLUDP.StringToByte((pnlScenes.Controls[i] as UserChannel).txtRemark.Text);
                                TmpBuf[0] = (byte)(pnlScenes.Controls[i] as UserChannel).ChannelID;

                                if (RemarkBuf.Length > 20)
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, 20);
                                else
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, RemarkBuf.Length);

                                // The global check flag and parameter are set only for the length
                                // of this send and cleared on both outcomes, so no later send
                                // inherits them.
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = TmpBuf[0];
                                // Passed to AddBufToSndList with command 0xF050, the row's subnet,
                                // device and IP, and an argument that is true when the row's
                                // DeviceType is in minAllWirelessDeviceType. Success stores the
                                // remark locally, so the next save skips it. Failure returns from
                                // the whole method and leaves later rows unsent.
                                if (CsConst.mySends.AddBufToSndList(TmpBuf
                                                                    , 0xF050
                                                                    , (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                    , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                    , false
                                                                    , true
                                                                    , true
                                                                    , CsConst.minAllWirelessDeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType)
                                                                    , (pnlScenes.Controls[i] as UserChannel).DevicestrIP))
                                {
                                    ((pnlScenes.Controls[i] as UserChannel).Myobj as Dimmer.Channel).Remark = (pnlScenes.Controls[i] as UserChannel).txtRemark.Text;
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                        }
                        else if ((pnlScenes.Controls[i] as UserChannel).Myobj is RelayChannel)
                        {
                            // A relay channel remark uses the same 21-byte layout, flags and send
                            // as the dimmer case.
                            if (((pnlScenes.Controls[i] as UserChannel).Myobj as RelayChannel).Remark != (pnlScenes.Controls[i] as UserChannel).txtRemark.Text)
                            {
                                TmpBuf = new byte[21];
                                RemarkBuf = HDLUDP.StringToByte((pnlScenes.Controls[i] as UserChannel).txtRemark.Text);
                                TmpBuf[0] = (byte)(pnlScenes.Controls[i] as UserChannel).ChannelID;

                                if (RemarkBuf.Length > 20)
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, 20);
                                else
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, RemarkBuf.Length);

                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = TmpBuf[0];
                                if (CsConst.mySends.AddBufToSndList(TmpBuf
                                                                    , 0xF050
                                                                    , (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                    , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                    , false
                                                                    , true
                                                                    , true
                                                                    , CsConst.minAllWirelessDeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType)
                                                                    , (pnlScenes.Controls[i] as UserChannel).DevicestrIP))
                                {
                                    ((pnlScenes.Controls[i] as UserChannel).Myobj as RelayChannel).Remark = (pnlScenes.Controls[i] as UserChannel).txtRemark.Text;
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                        }
                        else if ((pnlScenes.Controls[i] as UserChannel).Myobj is DMX.Channel)
                        {
                            if (((pnlScenes.Controls[i] as UserChannel).Myobj as DMX.Channel).Remark != (pnlScenes.Controls[i] as UserChannel).txtRemark.Text)
                            {
                                TmpBuf = null;

                                // Types in the two 512 DMX lists get the channel as two bytes,
                                // high then low, which carries channels above 255. Channel 300
                                // gives 1 and 44, and the remark starts at byte 2 of a 22-byte
                                // buffer.
                                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType)
                                    || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType))
                                {
                                    TmpBuf = new byte[22];
                                    RemarkBuf = HDLUDP.StringToByte((pnlScenes.Controls[i] as UserChannel).txtRemark.Text);
                                    TmpBuf[0] = Convert.ToByte((pnlScenes.Controls[i] as UserChannel).ChannelID / 256);
                                    TmpBuf[1] = Convert.ToByte((pnlScenes.Controls[i] as UserChannel).ChannelID % 256);

                                    if (RemarkBuf.Length > 20)
                                        Array.Copy(RemarkBuf, 0, TmpBuf, 2, 20);
                                    else
                                        RemarkBuf.CopyTo(TmpBuf, 2);


                                    // This form sets IsCheckParam2 and no bytParam1. After a
                                    // successful send it calls HDLUDP.TimeBetwnNext(20) before
                                    // storing the remark.
                                    CsConst.IsCheckParam2 = true;
                                    //设置昵称
                                    if (CsConst.mySends.AddBufToSndList(TmpBuf
                                                                        , 0xF050
                                                                        , (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                        , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                        , false
                                                                        , true
                                                                        , true
                                                                        , CsConst.minAllWirelessDeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType)
                                                                        , (pnlScenes.Controls[i] as UserChannel).DevicestrIP))
                                    {
                                        HDLUDP.TimeBetwnNext(20);
                                        ((pnlScenes.Controls[i] as UserChannel).Myobj as DMX.Channel).Remark = (pnlScenes.Controls[i] as UserChannel).txtRemark.Text;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam2 = false;
                                        return;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }
                                else
                                {
                                    // Other DMX types use the one-byte channel form of the dimmer
                                    // case.
                                    TmpBuf = new byte[21];
                                    RemarkBuf = HDLUDP.StringToByte((pnlScenes.Controls[i] as UserChannel).txtRemark.Text);
                                    TmpBuf[0] = (byte)(pnlScenes.Controls[i] as UserChannel).ChannelID;


                                    if (RemarkBuf.Length > 20)
                                        Array.Copy(RemarkBuf, 0, TmpBuf, 1, 20);
                                    else
                                        Array.Copy(RemarkBuf, 0, TmpBuf, 1, RemarkBuf.Length);


                                    CsConst.IsCheckParam1 = true;
                                    CsConst.bytParam1 = TmpBuf[0];
                                    if (CsConst.mySends.AddBufToSndList(TmpBuf
                                                                        , 0xF050
                                                                        , (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                        , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                        , false
                                                                        , true
                                                                        , true
                                                                        , CsConst.minAllWirelessDeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType)
                                                                        , (pnlScenes.Controls[i] as UserChannel).DevicestrIP))
                                    {
                                        ((pnlScenes.Controls[i] as UserChannel).Myobj as DMX.Channel).Remark = (pnlScenes.Controls[i] as UserChannel).txtRemark.Text;
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return;
                                    }
                                    CsConst.IsCheckParam1 = false;
                                }
                            }
                        }
                        else if ((pnlScenes.Controls[i] as UserChannel).Myobj is MHRCU.Channel)
                        {
                            // RCU mix channel remarks use the same layout, flags and send as
                            // dimmers.
                            if (((pnlScenes.Controls[i] as UserChannel).Myobj as MHRCU.Channel).Remark != (pnlScenes.Controls[i] as UserChannel).txtRemark.Text)
                            {
                                TmpBuf = new byte[21];
                                RemarkBuf = HDLUDP.StringToByte((pnlScenes.Controls[i] as UserChannel).txtRemark.Text);
                                TmpBuf[0] = (byte)(pnlScenes.Controls[i] as UserChannel).ChannelID;

                                if (RemarkBuf.Length > 20)
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, 20);
                                else
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, RemarkBuf.Length);

                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = TmpBuf[0];
                                if (CsConst.mySends.AddBufToSndList(TmpBuf
                                                                    , 0xF050
                                                                    , (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                    , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                    , false
                                                                    , true
                                                                    , true
                                                                    , CsConst.minAllWirelessDeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType)
                                                                    , (pnlScenes.Controls[i] as UserChannel).DevicestrIP))
                                {
                                    ((pnlScenes.Controls[i] as UserChannel).Myobj as MHRCU.Channel).Remark = (pnlScenes.Controls[i] as UserChannel).txtRemark.Text;
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                        }
                        else if ((pnlScenes.Controls[i] as UserChannel).Myobj is MHRCU.Channel)
                        {
                            if (((pnlScenes.Controls[i] as UserChannel).Myobj as MHRCU.Channel).Remark != (pnlScenes.Controls[i] as UserChannel).txtRemark.Text)
                            {
                                TmpBuf = new byte[21];
                                RemarkBuf = HDLUDP.StringToByte((pnlScenes.Controls[i] as UserChannel).txtRemark.Text);
                                TmpBuf[0] = (byte)(pnlScenes.Controls[i] as UserChannel).ChannelID;

                                if (RemarkBuf.Length > 20)
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, 20);
                                else
                                    Array.Copy(RemarkBuf, 0, TmpBuf, 1, RemarkBuf.Length);

                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = TmpBuf[0];
                                if (CsConst.mySends.AddBufToSndList(TmpBuf
                                                                    , 0xF050
                                                                    , (pnlScenes.Controls[i] as UserChannel).SubnetID
                                                                    , (pnlScenes.Controls[i] as UserChannel).DeviceID
                                                                    , false
                                                                    , true
                                                                    , true
                                                                    , CsConst.minAllWirelessDeviceType.Contains((pnlScenes.Controls[i] as UserChannel).DeviceType)
                                                                    , (pnlScenes.Controls[i] as UserChannel).DevicestrIP))
                                {
                                    ((pnlScenes.Controls[i] as UserChannel).Myobj as MHRCU.Channel).Remark = (pnlScenes.Controls[i] as UserChannel).txtRemark.Text;
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return;
                                }
                                CsConst.IsCheckParam1 = false;
                            }
                        }

                    }
                }
            }
            catch (Exception Err)
            {
                // Exceptions are written to the debug output and swallowed. A failure midway
                // leaves earlier scenes sent with their flags cleared, while later ones stay
                // flagged for the next save.
                Debug.WriteLine(Err.ToString());
            }
        }
        #endregion
    }
}
