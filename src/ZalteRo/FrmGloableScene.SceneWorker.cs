/*
 * Loads the stored channel settings of one scene into the scene panel on a background worker, then
 * refreshes the channel panel and opens a dialog to read the scene from the device. The worker
 * sorts the shared scene channel list, keeps the entries of the current subnet and device, finds
 * each entry's device in the online list and one of the device collections, and reads channel
 * remarks when none are marked read. UI changes go through Invoke, because DoWork runs off the UI
 * thread. When the worker finishes, the completion handler either restarts it for a newly chosen
 * scene or finishes the display. OnSiteOutput builds a zone and scene level packet for one device
 * and queues it for sending.
 */
using System;
using System.IO.Ports;
using System.Data;
using ZalteRo.Properties;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Media;
using System.ServiceModel;
using System.Linq;
using System.Collections.Generic;
using NPOI.SS.Formula.Functions;
using System.Xml.Serialization;
using System.Collections;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Runs on the worker thread with the scene ID as its argument. It returns early with
        /// nothing more updated when a channel remark read fails, and it stops between entries once
        /// isStopBackground is set. Any exception, including one raised inside the Invoke callback,
        /// is caught and only written to the debug output.
        /// </summary>
        private void myBackgroundWorker_DoWork(Object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument is the scene number passed to RunWorkerAsync, for example the value
                // in column 0 of the current row of dgvScenes.
                var CurSceneID = Convert.ToInt32(e.Argument);

                // Sorts the shared list in place, ascending by SubnetID, then DeviceID, then
                // ChannleID, so entries of one device come out in channel order. For example,
                // entries (1,5,3), (1,5,1) and (1,4,9) end up as (1,4,9), (1,5,1), (1,5,3).
                GloableScenTmp.myGloableScenChannelList.Sort(delegate(GloableScenChannelList p1, GloableScenChannelList p2)
                {
                    var re = 0;
                    if (p1.SubnetID.CompareTo(p2.SubnetID) < 0) re = -1;
                    else if (p1.SubnetID.CompareTo(p2.SubnetID) > 0) re = 1;
                    else
                    {
                        if (p1.DeviceID.CompareTo(p2.DeviceID) < 0) re = -1;
                        else if (p1.DeviceID.CompareTo(p2.DeviceID) > 0) re = 1;
                        else
                        {
                            if (p1.ChannleID.CompareTo(p2.ChannleID) < 0) re = -1;
                            else if (p1.ChannleID.CompareTo(p2.ChannleID) > 0) re = 1;
                        }
                    }
                    return re;
                });

                // Only entries of the current subnet and device are shown; the filtered list keeps
                // the sorted order.
                List<GloableScenChannelList> templst = GloableScenTmp.myGloableScenChannelList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID).ToList();

                for (var i = 0; i < templst.Count; ++i)
                {
                    // Checked before each entry so that a scene switch can cut the run short.
                    // RunWorkerCompleted then starts a new worker.
                    if (isStopBackground)
                    {
                        break;
                    }
                    var temp = templst[i];

                    // Default channel count for the device type. The lists below override it for
                    // some hotel and RCU types.
                    int chancount = DeviceTypeList.GetMaxValueFromPublicModeGroup(temp.DeviceType);

                    // Hotel mix modules with areas use 12 channels.
                    if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(temp.DeviceType))
                        chancount = 12;
                    else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(temp.DeviceType))
                    {
                        // RCU types use 22 channels, and 20 when the type is also in the Mx RCU
                        // list. For a type in both lists, chancount ends at 20.
                        chancount = 22;
                        if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(temp.DeviceType))
                            chancount = 20;
                    }

                    //场景数量
                    int itemp = RENVETOSysPF.GetDeviceMaxSceneCount(temp.DeviceType);

                    // Skips an entry when the open zone number is above the device's channel count
                    // or the scene number is above its scene count. For example, ZoneID 13 on a
                    // 12-channel module, or scene 40 on a device with 32 scenes, leaves that entry
                    // unshown.
                    if (GloableScenTmp.ZoneID > chancount || CurSceneID > itemp)
                    {
                        continue;
                    }

                    object obj = null;
                    var dindex = 0;
                    var chk = false;
                    var chk1 = false;

                    // Finds the device's index in the online list by subnet and device ID. The
                    // first match wins, and chk stays false when the device is not online, so obj
                    // stays null.
                    for (var j = 0; j < CsConst.myOnlines.Count; ++j)
                    {
                        if (isStopBackground)
                        {
                            break;
                        }
                        if (CsConst.myOnlines[j].bytSub == temp.SubnetID && CsConst.myOnlines[j].bytDev == temp.DeviceID)
                        {
                            dindex = CsConst.myOnlines[j].intDIndex;
                            chk = true;
                            break;
                        }
                    }

                    // The five collections are searched in order: dimmers, relays, DMX, dry
                    // contact modules, then RCU mix modules. chk1 is set by the first collection
                    // that has the index, so the later loops exit at once.
                    if (chk)
                    {
                        for (var j = 0; j < CsConst.myDimmers.Count; ++j)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }
                            // Once a match was handled in an earlier collection, this loop does
                            // nothing.
                            if (chk1)
                                break;
                            if (CsConst.myDimmers[j].DIndex == dindex)
                            {
                                chk1 = true;
                                // When channels are already marked read, the device IP is copied
                                // onto the entry and the first channel marked read is kept for the
                                // RGB check below.
                                if (CsConst.myDimmers[j].Chans != null && CsConst.myDimmers[j].Chans.Where(P => P.Bln_IsRead == true).Count() > 0)
                                {
                                    temp.DevicestrIP = CsConst.myDimmers[j].DevicestrIP;
                                    obj = CsConst.myDimmers[j].Chans.Where(P => P.Bln_IsRead == true).FirstOrDefault();
                                }
                                else
                                {
                                    // With no channels read yet, the remarks are read from the
                                    // device for this channel. A failed read ends the whole
                                    // DoWork, not just this entry.
                                    if (!CsConst.myDimmers[j].readChannelRemark(true, true, temp.ChannleID))
                                        return;
                                    obj = CsConst.myDimmers[j].Chans.Where(P => P.Bln_IsRead == true).FirstOrDefault();
                                }
                                break;
                            }
                        }

                        // Same lookup as for dimmers, on relays.
                        for (var j = 0; j < CsConst.myRelays.Count; ++j)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }
                            if (chk1)
                                break;
                            if (CsConst.myRelays[j].DIndex == dindex)
                            {
                                chk1 = true;
                                if (CsConst.myRelays[j].Chans != null && CsConst.myRelays[j].Chans.Where(P => P.Bln_IsRead == true).Count() > 0)
                                {
                                    temp.DevicestrIP = CsConst.myRelays[j].DevicestrIP;
                                    obj = CsConst.myRelays[j].Chans.Where(P => P.Bln_IsRead == true).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myRelays[j].readChannelRemark(true, true, temp.ChannleID))
                                        return;
                                    obj = CsConst.myRelays[j].Chans.Where(P => P.Bln_IsRead == true).FirstOrDefault();
                                }
                                break;
                            }
                        }

                        for (var j = 0; j < CsConst.myDmxs.Count; ++j)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }
                            if (chk1)
                                break;
                            if (CsConst.myDmxs[j].DIndex == dindex)
                            {
                                chk1 = true;
                                if (CsConst.myDmxs[j].Chans != null && CsConst.myDmxs[j].Chans.Where(P => P.Bln_IsRead == true).Count() > 0)
                                {
                                    temp.DevicestrIP = CsConst.myDmxs[j].DevicestrIP;
                                    obj = CsConst.myDmxs[j].Chans.Where(P => P.Bln_IsRead == true).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myDmxs[j].readChannelRemark(true, true, temp.ChannleID))
                                        return;
                                    obj = CsConst.myDmxs[j].Chans.Where(P => P.Bln_IsRead == true).FirstOrDefault();
                                }
                                break;
                            }
                        }

                        // Dry contact modules use ChnList and Bln_Read instead of Chans and
                        // Bln_IsRead, and a two-argument readChannelRemark.
                        for (var j = 0; j < CsConst.myDrys.Count; ++j)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }
                            if (chk1)
                                break;
                            if (CsConst.myDrys[j].DIndex == dindex)
                            {
                                chk1 = true;
                                // Same read-or-load pattern as above, on the dry contact module's
                                // channel list.
                                if (CsConst.myDrys[j].ChnList != null && CsConst.myDrys[j].ChnList.Where(P => P.Bln_Read == true).Count() > 0)
                                {
                                    temp.DevicestrIP = CsConst.myDrys[j].DevicestrIP;
                                    obj = CsConst.myDrys[j].ChnList.Where(P => P.Bln_Read == true).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myDrys[j].readChannelRemark(true, temp.ChannleID))
                                        return;
                                    obj = CsConst.myDrys[j].ChnList.Where(P => P.Bln_Read == true).FirstOrDefault();
                                }
                                break;
                            }
                        }

                        // Same lookup as for dry contact modules, on RCU mix modules.
                        for (var j = 0; j < CsConst.myRcuMixModules.Count; ++j)
                        {
                            if (isStopBackground)
                            {
                                break;
                            }
                            if (chk1)
                                break;
                            if (CsConst.myRcuMixModules[j].DIndex == dindex)
                            {
                                chk1 = true;
                                if (CsConst.myRcuMixModules[j].ChnList != null && CsConst.myRcuMixModules[j].ChnList.Where(P => P.Bln_Read == true).Count() > 0)
                                {
                                    temp.DevicestrIP = CsConst.myRcuMixModules[j].DevicestrIP;
                                    obj = CsConst.myRcuMixModules[j].ChnList.Where(P => P.Bln_Read == true).FirstOrDefault();
                                }
                                else
                                {
                                    if (!CsConst.myRcuMixModules[j].readChannelRemark(true, temp.ChannleID))
                                        return;
                                    obj = CsConst.myRcuMixModules[j].ChnList.Where(P => P.Bln_Read == true).FirstOrDefault();
                                }
                                break;
                            }
                        }
                    }

                    // Control changes are sent to the UI thread, and Invoke blocks until that
                    // update is done, so the next entry starts only after it.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        for (int p = 0; p < pnlScene2.Controls.Count; p++)
                        {
                            UserChannel ss = pnlScene2.Controls[p] as UserChannel;
                            // A panel row matches when its scene label equals the scene number and
                            // its subnet, device, type and channel equal the entry's.
                            if (ss.lblChannel.Text == CurSceneID.ToString() && temp.SubnetID == ss.SubnetID
                                && temp.DeviceID == ss.DevID && temp.DeviceType == ss.DevType && temp.ChannleID == ss.ChannelID)
                            {
                                //记录选择的回路
                                ss.chkSelect.Checked = true;
                                ss.txtLevel.ReadOnly = false;
                                ss.tbarLevel.Enabled = true;
                                ss.lblLevel.Text = RENVETOSysPF.GetPercent(temp.Level, temp.DeviceType, false, Convert.ToByte(CurSceneID));
                                ss.txtLevel.Text = RENVETOSysPF.GetPercentFromLevel(temp.Level, temp.DeviceType, false, Convert.ToByte(CurSceneID));
                                // The percent text has its "%" removed and is capped at 100 for
                                // the track bar. For example, "80%" gives 80 and "120%" gives 100.
                                ss.tbarLevel.Value = Math.Min(100, Convert.ToInt32(RENVETOSysPF.GetPercentFromLevel(temp.Level, temp.DeviceType, false, Convert.ToByte(CurSceneID)).Replace("%", "")));
                                ss.IsEffect = temp.IsEffect;

                                if (obj != null)
                                {
                                    // Only for device type group 5 is the found channel treated as
                                    // a Dimmer.Channel, and the extra fields appear only when its
                                    // subcategory is RGB_DIMMER.
                                    if (PublicFunction.JudgmentDeviceType(temp.DeviceType) == 5)
                                    {
                                        Dimmer.Channel chan = (Dimmer.Channel)obj;

                                        if (SubCategory.RGB_DIMMER.Equals(SubCategoryConfig.GetDLPCSubCategory(temp.DevicestrIP, chan.ChanType)))
                                        {
                                            ss.nudCoefficient.Visible = true;
                                            // The coefficient range is symmetric around the level:
                                            // a level of 60 gives -60 to 60, while a level of 0 or
                                            // above 100 gives -100 to 100.
                                            ss.nudCoefficient.Maximum = temp.Level > 100 || temp.Level == 0 ? 100 : temp.Level;
                                            ss.nudCoefficient.Minimum = -1 * (temp.Level > 100 || temp.Level == 0 ? 100 : temp.Level);
                                            ss.nudCoefficient.Value = temp.DimmingCoefficient;
                                            ss.nudFixedLevel.Visible = true;
                                            ss.nudFixedLevel.Value = temp.FixedLevel;
                                            ss.nudFixedLevel.Maximum = 100;
                                        }
                                    }
                                }
                            }
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any failure in the loop, or in the UI callback, ends the run here without
                // further UI feedback.
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it finished, stopped or returned early.
        /// </summary>
        private void myBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A different scene was chosen while the worker ran. The panel is cleared and a
                // fresh worker is started for the scene in the current row, skipping the rest of
                // this handler.
                if (isChooseOtherScene)
                {
                    RENVETOSysPF.DisposePanel(pnlScene2);
                    // The cell value goes through Convert.ToByte, so a scene number above 255
                    // throws and ends in the catch.
                    int CurSceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
                    isChooseOtherScene = false;
                    isStopBackground = false;
                    // A new worker is created each time, with both handlers attached again,
                    // because this handler does not reuse the finished one.
                    myBackgroundWorker = new BackgroundWorker();
                    myBackgroundWorker.DoWork += new DoWorkEventHandler(myBackgroundWorker_DoWork);
                    myBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(myBackgroundWorker_RunWorkerCompleted);
                    myBackgroundWorker.RunWorkerAsync(CurSceneID);
                    myBackgroundWorker.WorkerSupportsCancellation = true;
                    return;
                }

                // Needs a scene row and a current cell. Otherwise nothing else is refreshed.
                if (dgvScenes.RowCount > 0 && dgvScenes.CurrentCell != null)
                {
                    int CurSceneID = Convert.ToByte(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());

                    for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                    {
                        if (pnlChannel4.Controls[i] is UserChannel)
                        {
                            // A channel that already has a row in the open scene is hidden, because
                            // it is shown in the scene panel instead.
                            IEnumerable<UserChannel> temp = pnlScene2.Controls.OfType<UserChannel>().Where(P => { return P.ChannelID == (this.pnlChannel4.Controls[i] as UserChannel).ChannelID && P.SubnetID == (this.pnlChannel4.Controls[i] as UserChannel).SubnetID && P.DevID == (this.pnlChannel4.Controls[i] as UserChannel).DevID && P.DevType == (this.pnlChannel4.Controls[i] as UserChannel).DevType; });
                            if (temp != null && temp.Count() > 0)
                            {
                                pnlChannel4.Controls[i].Visible = false;
                                continue;
                            }
                            // A channel that is not in the scene is shown only when the zone and
                            // the scene number both fit its device's limits. This is the same test
                            // DoWork applies to scene entries.
                            if (GloableScenTmp.ZoneID > (pnlChannel4.Controls[i] as UserChannel).MaxChannelCount || CurSceneID > (pnlChannel4.Controls[i] as UserChannel).MaxSceneCount)
                            {
                                pnlChannel4.Controls[i].Visible = false;
                            }
                            else
                            {
                                pnlChannel4.Controls[i].Visible = true;
                            }
                        }
                    }
                    // Called directly so that the channel panel lays out again after visibility
                    // changed.
                    pnlChannel4_SizeChanged(pnlChannel4, null);
                    // With on-site output checked, the scene is also output to the devices.
                    if (chbOutput.Checked)
                    {
                        OnSiteOutput();
                    }
                    // Opens a modal dialog for this zone, scene and panel. Its TaskEvent5 is
                    // handled by frmReadSceneInfoTmp_TaskEvent, and the code below runs only after
                    // the dialog closes.
                    FrmDownloadShow frmReadSceneInfoTmp = new FrmDownloadShow(CurrentSelectedZoneID, CurSceneID, pnlScene2);
                    frmReadSceneInfoTmp.TaskEvent5 += new FrmDownloadShow.TaskDelegate5(frmReadSceneInfoTmp_TaskEvent);
                    frmReadSceneInfoTmp.ShowDialog();
                    // The row shows the scene's run time as the read left it (read from the device with the scene).
                    GloableSceneList sceneShown = GloableScenTmp.myGloableSceneList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID && P.SceneID == CurSceneID).FirstOrDefault();
                    // The cell is written only when the text differs, and only when the scene
                    // exists for the current subnet and device.
                    if (sceneShown != null && Convert.ToString(dgvScenes[SceneRuntimeIndex, dgvScenes.CurrentRow.Index].Value) != sceneShown.strSceneruntime)
                        dgvScenes[SceneRuntimeIndex, dgvScenes.CurrentRow.Index].Value = sceneShown.strSceneruntime;
                }

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Sends one device's levels for the open zone and scene. LevelList holds one level per
        /// channel position of the device, and GloableScenChannelListtmp supplies its subnet,
        /// device, type and IP.
        /// </summary>
        private void OnSiteOutput(GloableScenChannelList GloableScenChannelListtmp, List<byte> LevelList)
        {
            try
            {
                //当前场景
                var CurSceneID = Convert.ToInt32(dgvScenes[0, dgvScenes.CurrentRow.Index].Value.ToString());
                //子网设备ID
                byte bytSubnetID = GloableScenChannelListtmp.SubnetID;
                byte bytDeviceID = GloableScenChannelListtmp.DeviceID;
                int bytDeviceType = GloableScenChannelListtmp.DeviceType;
                String bytDevicestrIP = GloableScenChannelListtmp.DevicestrIP;

                // Takes the device's index from the online list. If the device is not online,
                // FirstOrDefault gives null, the access throws, and nothing is sent.
                int DIndex = CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).FirstOrDefault().intDIndex;

                List<int> rangelst = new List<int>();

                // The first collection that holds the index supplies arayZoneChnInfo. The query
                // keeps the positions whose zone byte equals ZoneID. For example, {1,2,1,3} with
                // ZoneID 1 gives {0,2}.
                if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    var d = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    rangelst = d.arayZoneChnInfo.ToList().Select((byte a, int s) => new bo<byte, int>(a, s)).Where(b => b.Value == GloableScenTmp.ZoneID).Select(c => c.Index).ToList();
                }
                else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    var d = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    rangelst = d.arayZoneChnInfo.ToList().Select((byte a, int s) => new bo<byte, int>(a, s)).Where(b => b.Value == GloableScenTmp.ZoneID).Select(c => c.Index).ToList();
                }
                else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    var d = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    rangelst = d.arayZoneChnInfo.ToList().Select((byte a, int s) => new bo<byte, int>(a, s)).Where(b => b.Value == GloableScenTmp.ZoneID).Select(c => c.Index).ToList();
                }
                else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    // Dry contact modules are cast to MixHotelModuleWithZone to reach their zone
                    // array.
                    MixHotelModuleWithZone d = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault() as MixHotelModuleWithZone;
                    rangelst = d.arayZoneChnInfo.ToList().Select((byte a, int s) => new bo<byte, int>(a, s)).Where(b => b.Value == GloableScenTmp.ZoneID).Select(c => c.Index).ToList();
                }
                else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                {
                    var d = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                    rangelst = d.arayZoneChnInfo.ToList().Select((byte a, int s) => new bo<byte, int>(a, s)).Where(b => b.Value == GloableScenTmp.ZoneID).Select(c => c.Index).ToList();
                }

                // totalLeng is the header size before the levels: two bytes by default, three for
                // 512-channel DMX types.
                int totalLeng = 2;
                byte[] SendBuffer = new byte[2 + rangelst.Count];

                // For DMX 512 types, the scene number takes two bytes, high then low, after the
                // zone byte.
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(bytDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(bytDeviceType))
                {
                    totalLeng = 3;
                    SendBuffer = new byte[3 + rangelst.Count];
                    SendBuffer[0] = GloableScenTmp.ZoneID;
                    // For example, scene 300 gives a high byte of 1 (300 / 256) and a low byte of
                    // 44 (300 % 256).
                    SendBuffer[1] = Convert.ToByte(CurSceneID / 256);
                    SendBuffer[2] = Convert.ToByte(CurSceneID % 256);
                }
                else
                {
                    SendBuffer[0] = GloableScenTmp.ZoneID;
                    // Other types carry the scene in one byte, so the value is cut to its low 8
                    // bits.
                    SendBuffer[1] = (byte)CurSceneID;
                }
                //生成要发送的字节数组
                for (var i = 0; i < rangelst.Count; i++)
                {
                    // Levels follow the header in zone channel order. For example, positions {0,2}
                    // with LevelList {50,0,80} give [zone, scene, 50, 80].
                    SendBuffer[totalLeng + i] = LevelList[rangelst[i]];
                }
                //装入发送列表
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(bytDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(bytDeviceType))
                {
                    // DMX 512 types are queued with operation code 0x1120 and the first flag set.
                    // All other types use 0xF074 with every flag clear. Both go to the same
                    // subnet, device and IP.
                    CsConst.mySends.AddBufToSndList(SendBuffer, 0x1120, bytSubnetID, bytDeviceID, true, false, false, false, bytDevicestrIP);
                }
                else
                {
                    CsConst.mySends.AddBufToSndList(SendBuffer, 0xF074, bytSubnetID, bytDeviceID, false, false, false, false, bytDevicestrIP);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
