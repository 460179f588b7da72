/*
 * Builds one UserChannel control in pnlTargetScene for each grid row that names an online device,
 * a configured target type and a channel, then pushes levels to the live devices. When the channel
 * list is empty, its remarks are first read from the device, and the device object is kept in
 * RenvetoDeviceBackupAndRestoreTmp. CheckOutputOnsite walks the built controls. Scene-view
 * channels are merged per subnet, device and zone into one level list and sent with OnSiteOutput.
 * Every other channel goes to the single-channel handler, which queues a 4-byte command while
 * chbOutput is checked. frmTargetTmp_TaskEvent reads button or design data for whichever device
 * type RenvetoDeviceBackupAndRestoreTmp holds.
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
        /// 显示继电器、调光器、面板、DMX、4in1四通道调光器等需要情景模式的调光面板
        /// </summary>
        /// <param name="dgvTmp">存放所有调光器、继电器、调光面板的信息和模式的datagirdview</param>
        /// <param name="isLoadChannel">是否读取通道数据，读取 可以使用输出功能，不读取就不能输出（默认为false）</param>
        private void tmp_ShowTargetEvent(DataGridView dgvTmp, bool isLoadChannel)
        {
            // Any exception here, including a bad cell value, ends the whole pass; controls
            // created before it stay in the panel.
            try
            {
                lbCount.Text = "";
                // Both lists are replaced on every call, so duplicate detection only covers rows
                // handled in this call.
                DeviceChannelListTmp1 = new List<GloableScenChannelList>();
                DeviceChannelListTmp2 = new List<GloableScenChannelList>();

                // The handler's body is empty, so this call has no effect.
                pnlTarget4_SizeChanged(pnlTarget4, null);

                // When isLoadChannel is false, no controls are rebuilt, but the output step at the
                // end still runs on whatever controls the panel already holds.
                if (isLoadChannel)
                {
                    RENVETOSysPF.DisposePanel(pnlTargetScene);//清空所有资源

                    for (int i = 0; i < dgvTmp.RowCount; i++)
                    {
                        // Column 1 holds the subnet and column 2 the device. Convert.ToByte throws
                        // on text that is not a number from 0 to 255, which aborts the loop
                        // through the outer catch.
                        var bytSubnetID = Convert.ToByte(dgvTmp.Rows[i].Cells[1].Value.ToString());//获取当前行的网段ID
                        var bytDeviceID = Convert.ToByte(dgvTmp.Rows[i].Cells[2].Value.ToString());//获取当前行的设备ID
                        // Rows whose subnet and device pair is not in the online list are skipped
                        // silently. When several entries match, the first one is used.
                        if (CsConst.myOnlines.Where(P => (P.bytSub == bytSubnetID) && (P.bytDev == bytDeviceID)).Count() > 0)//如果设备在当前在线的列表
                        {
                            var _DevOnLine = CsConst.myOnlines.Where(P => (P.bytSub == bytSubnetID) && (P.bytDev == bytDeviceID)).FirstOrDefault();

                            #region 框架参数
                            // DIndex is the key used below to find this device in the dimmer,
                            // relay, DMX, MS04 and RCU collections.
                            int DIndex = _DevOnLine.intDIndex;//选中的设备列表里的引索
                            // The limit is worked out from CurDeviceType, the form's current type,
                            // not from the row's device. Area-capable MS04 hotel mix types
                            // override it to 12, Just RCU types to 22, and the MxRCU subset of
                            // those to 20.
                            int TargetCHmax = DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);
                            if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(CurDeviceType))//如（MS04Hotel-MixDLP320面板、MS04A-HotelMixDLP320面板）有区域
                                TargetCHmax = 12;
                            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))//（Just RCU酒店打扫模块，RCU系列面板）
                            {
                                TargetCHmax = 22;
                                if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType))
                                    TargetCHmax = 20;
                            }
                            #endregion

                            // Column 3 is the target type text, column 4 the channel and column 5
                            // the value later given to SetPercent.
                            string _TargetType = dgvTmp.Rows[i].Cells[3].Value.ToString();/*面板、调光器、继电器*/
                            string TargetI = dgvTmp.Rows[i].Cells[4].Value.ToString();/*通道Id*/
                            // Only the part before the first '(' is kept. For example "5(xx)"
                            // becomes "5", which Convert.ToByte can then parse.
                            if (TargetI.Contains("("))/*假如包含（*/
                                TargetI = TargetI.Split('(')[0].ToString();/*截取前面的字符*/
                            string tarZoneId = dgvTmp.Rows[i].Cells[5].Value.ToString();/*区域号*/
                            if (tarZoneId.Contains("("))/*假如包含（*/
                                tarZoneId = tarZoneId.Split('(')[0].ToString();/*截取前面的字符*/

                            // irow stays 0 and is passed unchanged to every UserChannel.
                            int irow = 0;
                            // IsDLP 0 shows the dimmer control P4 and 1 shows the relay control
                            // P5. Each device branch below sets it.
                            byte IsDLP = 0;/*用于判断是不是调光面板*/
                            string DevicestrIP = "";
                            // Stays null when the device is in none of the collections or has no
                            // channel with this ID. The null is still passed to UserChannel.
                            object QueryDevice = null;/*通道对象*/

                            // The row's type text must equal the value read from the INI file
                            // under section TargetType, key 00005. Rows of any other type are
                            // skipped.
                            if (_TargetType == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))/*判断是不是调光器面板*/
                            {
                                var ChannelID = Convert.ToByte(TargetI);/*当前通道号*/
                                // Convert.ToByte throws for values outside 0 to 255. This number
                                // is the one handed to SetPercent after the control is built.
                                var bytTmp = Convert.ToByte(tarZoneId);/*当前区域号*/

                                #region 回读该调光面板的通道类型
                                // A subnet, device and channel triple already added in this call
                                // is skipped, so duplicate grid rows produce a single control.
                                if (DeviceChannelListTmp1.Count == 0 || DeviceChannelListTmp1.Where(P => (P.SubnetID == bytSubnetID) && (P.DeviceID == bytDeviceID) && (P.ChannleID == ChannelID)).Count() <= 0)
                                {
                                    // The collections are tried in a fixed order: dimmers, relays,
                                    // DMX, MS04, RCU. The first one holding this DIndex decides
                                    // the device type.
                                    if (CsConst.myDimmers.Where(P => P.DIndex == DIndex).Count() > 0)
                                    {
                                        #region 调光器面板
                                        IsDLP = 0;
                                        var DimmerTmp = CsConst.myDimmers.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                        // The shared field keeps the device so the channel lookup
                                        // further down, and frmTargetTmp_TaskEvent, can tell its
                                        // type.
                                        RenvetoDeviceBackupAndRestoreTmp = DimmerTmp;
                                        DevicestrIP = DimmerTmp.DevicestrIP;
                                        // The channels are sorted by ID and the sorted list is
                                        // written back to the device object.
                                        DimmerTmp.Chans = DimmerTmp.Chans.OrderBy(P => P.ID).ToList();
                                        bool IsNullChannelRemark = true;
                                        if (DimmerTmp.Chans != null && DimmerTmp.Chans.Count > 0)
                                        {
                                            // One non-empty remark on any channel counts as
                                            // already loaded for the whole device, so nothing is
                                            // read from the device.
                                            if (DimmerTmp.Chans.Where(P => P.Remark != null && !P.Remark.Equals("")).Count() > 0)/*如果设备已有备注，则取消查询*/
                                                IsNullChannelRemark = false;
                                        }
                                        if (IsNullChannelRemark)/*如果通道类型不能确认*/
                                        {
                                            // If the read fails, the method returns at once. Later
                                            // rows are not shown, loadSceneLevel is not called and
                                            // nothing is sent to site.
                                            if (!DimmerTmp.readChannelRemark(true, true, ChannelID))
                                                return;
                                        }
                                        #endregion
                                    }
                                    else if (CsConst.myRelays.Where(P => P.DIndex == DIndex).Count() > 0)
                                    {
                                        #region 继电器面板
                                        // Relay channels are on/off, so the relay control P5 is
                                        // shown.
                                        IsDLP = 1;
                                        var RelayTmp = CsConst.myRelays.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                        DevicestrIP = RelayTmp.DevicestrIP;
                                        RenvetoDeviceBackupAndRestoreTmp = RelayTmp;
                                        // Same pattern as the dimmer branch: sort by ID, read
                                        // remarks only when none exist, and return from the whole
                                        // method if the read fails.
                                        RelayTmp.Chans = RelayTmp.Chans.OrderBy(P => P.ID).ToList();
                                        bool IsNullChannelRemark = true;
                                        if (RelayTmp.Chans != null && RelayTmp.Chans.Count > 0)
                                        {
                                            if (RelayTmp.Chans.Where(P => P.Remark != null && !P.Remark.Equals("")).Count() > 0)/*如果设备已有备注，则取消查询*/
                                                IsNullChannelRemark = false;
                                        }
                                        if (IsNullChannelRemark)/*如果通道类型不能确认*/
                                        {
                                            // A failed remark read ends the method here too, with
                                            // the same effect as in the dimmer branch.
                                            if (!RelayTmp.readChannelRemark(true, true, ChannelID))
                                                return;
                                        }
                                        #endregion
                                    }
                                    else if (CsConst.myDmxs.Where(P => P.DIndex == DIndex).Count() > 0)
                                    {
                                        #region 调光面板
                                        // DMX channels are treated as dimmable, so P4 is shown.
                                        IsDLP = 0;
                                        var DMXTmp = CsConst.myDmxs.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                        DevicestrIP = DMXTmp.DevicestrIP;
                                        RenvetoDeviceBackupAndRestoreTmp = DMXTmp;
                                        // The DMX device is handled like the dimmer: sort by ID,
                                        // read remarks only when none exist, and stop everything
                                        // if the read fails.
                                        DMXTmp.Chans = DMXTmp.Chans.OrderBy(P => P.ID).ToList();
                                        bool IsNullChannelRemark = true;
                                        if (DMXTmp.Chans != null && DMXTmp.Chans.Count > 0)
                                        {
                                            if (DMXTmp.Chans.Where(P => P.Remark != null && !P.Remark.Equals("")).Count() > 0)/*如果设备已有备注，则取消查询*/
                                                IsNullChannelRemark = false;
                                        }
                                        if (IsNullChannelRemark)/*如果通道类型不能确认*/
                                        {
                                            if (!DMXTmp.readChannelRemark(true, true, ChannelID))
                                                return;
                                        }
                                        #endregion
                                    }
                                    else if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                                    {
                                        #region 4in1调光面板
                                        // MS04 channels default to relay-style display. The check
                                        // below makes channels 1 and 2 dimmable.
                                        IsDLP = 1;
                                        var MS04Tmp = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                        DevicestrIP = MS04Tmp.DevicestrIP;
                                        RenvetoDeviceBackupAndRestoreTmp = MS04Tmp;
                                        // MS04 keeps its channels in ChnList, and its
                                        // readChannelRemark takes one flag fewer than the dimmer's
                                        // version.
                                        MS04Tmp.ChnList = MS04Tmp.ChnList.OrderBy(P => P.ID).ToList();
                                        bool IsNullChannelRemark = true;
                                        if (MS04Tmp.ChnList != null && MS04Tmp.ChnList.Count > 0)
                                        {
                                            if (MS04Tmp.ChnList.Where(P => P.Remark != null && !P.Remark.Equals("")).Count() > 0)/*如果设备已有备注，则取消查询*/
                                                IsNullChannelRemark = false;
                                        }
                                        if (IsNullChannelRemark)/*如果通道类型不能确认*/
                                        {
                                            // A failed read ends the whole method, as in the other
                                            // branches.
                                            if (!MS04Tmp.readChannelRemark(true, ChannelID))
                                                return;
                                        }
                                        // For example, channel 2 gets IsDLP 0 and the dimmer
                                        // control, while channel 3 keeps IsDLP 1 and the relay
                                        // control.
                                        if (ChannelID >= 1 && ChannelID <= 2)
                                            IsDLP = 0;
                                        #endregion
                                    }
                                    else if (CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).Count() > 0)
                                    {
                                        #region RCU调光面板
                                        // RCU channels default to relay-style display. Only
                                        // channels 18 to 21 become dimmable, through the check
                                        // below.
                                        IsDLP = 1;
                                        var MHRCUTmp = CsConst.myRcuMixModules.Where(P => P.DIndex == DIndex).FirstOrDefault();
                                        DevicestrIP = MHRCUTmp.DevicestrIP;
                                        RenvetoDeviceBackupAndRestoreTmp = MHRCUTmp;
                                        // The RCU module uses ChnList like the MS04, with the same
                                        // sort and remark handling.
                                        MHRCUTmp.ChnList = MHRCUTmp.ChnList.OrderBy(P => P.ID).ToList();
                                        bool IsNullChannelRemark = true;
                                        if (MHRCUTmp.ChnList != null && MHRCUTmp.ChnList.Count > 0)
                                        {
                                            if (MHRCUTmp.ChnList.Where(P => P.Remark != null && !P.Remark.Equals("")).Count() > 0)/*如果设备已有备注，则取消查询*/
                                                IsNullChannelRemark = false;
                                        }
                                        if (IsNullChannelRemark)/*如果通道类型不能确认*/
                                        {
                                            // A failed read ends the whole method, as in the other
                                            // branches.
                                            if (!MHRCUTmp.readChannelRemark(true, ChannelID))
                                                return;
                                        }
                                        // For example, channel 20 gets the dimmer control, while
                                        // channels 17 and 22 keep the relay control.
                                        if (ChannelID >= 18 && ChannelID <= 21)
                                            IsDLP = 0;
                                        #endregion
                                    }
                                    /*获取通道的备注*/
                                    if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                                        QueryDevice = (RenvetoDeviceBackupAndRestoreTmp as Dimmer).Chans.Where(P => (P.ID == ChannelID)).FirstOrDefault();/*调光通道*/
                                    else if (RenvetoDeviceBackupAndRestoreTmp is Relay)
                                        QueryDevice = (RenvetoDeviceBackupAndRestoreTmp as Relay).Chans.Where(P => (P.ID == ChannelID)).FirstOrDefault();/*继电器通道*/
                                    else if (RenvetoDeviceBackupAndRestoreTmp is DMX)
                                        QueryDevice = (RenvetoDeviceBackupAndRestoreTmp as DMX).Chans.Where(P => (P.ID == ChannelID)).FirstOrDefault();/*DMX通道*/
                                    else if (RenvetoDeviceBackupAndRestoreTmp is MS04)
                                        QueryDevice = (RenvetoDeviceBackupAndRestoreTmp as MS04).ChnList.Where(P => (P.ID == ChannelID)).FirstOrDefault();/*4in1调光面板通道*/
                                    else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
                                        QueryDevice = (RenvetoDeviceBackupAndRestoreTmp as MHRCU).ChnList.Where(P => (P.ID == ChannelID)).FirstOrDefault();/*RCU调光面板通道*/
                                    #endregion

                                    /*创建通道并保存*/
                                    GloableScenChannelList _GloableScenChannelList = new GloableScenChannelList();
                                    // The triple is recorded so a later row naming the same
                                    // channel is skipped.
                                    _GloableScenChannelList.SubnetID = bytSubnetID;
                                    _GloableScenChannelList.DeviceID = bytDeviceID;
                                    _GloableScenChannelList.ChannleID = ChannelID;
                                    DeviceChannelListTmp1.Add(_GloableScenChannelList);

                                    /*创建控件对象，显示在框架中 */
                                    var TargetUserChannelTmp = new UserChannel(QueryDevice, bytSubnetID, bytDeviceID, DevicestrIP, irow, false, IsDLP);
                                    // The control's own output event is wired to the
                                    // single-channel sender. Changing a level on the control can
                                    // then send one command, but only while chbOutput is checked.
                                    TargetUserChannelTmp.mySingleChannelOuputOnsiteDeleget += new UserChannel.SingleChannelOuputOnsiteDeleget(TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget);/*发送到现场*/
                                    // Tag holds the child count before the add, which is the index
                                    // the new control takes in pnlTargetScene.Controls.
                                    TargetUserChannelTmp.Tag = pnlTargetScene.Controls.Count;
                                    TargetUserChannelTmp.lbHint.Visible = true;
                                    pnlTargetScene.Controls.Add(TargetUserChannelTmp);

                                    // Only one of P4 or P5 is made visible. P2 is hidden for every
                                    // target channel.
                                    TargetUserChannelTmp.P2.Visible = false;
                                    /*分别显示*/
                                    if (IsDLP == 0)//可调光
                                        TargetUserChannelTmp.P4.Visible = true;
                                    else if (IsDLP == 1)//继电器
                                        TargetUserChannelTmp.P5.Visible = true;
                                    TargetUserChannelTmp.SetPercent(bytTmp);/*设置增益*/
                                    // pnlDevice is moved to the last child index, which is the
                                    // back of the WinForms z-order.
                                    TargetUserChannelTmp.Controls.SetChildIndex(TargetUserChannelTmp.pnlDevice, TargetUserChannelTmp.Controls.Count - 1);
                                }
                            }
                        }
                    }
                    // Scene levels are loaded only after every row's control exists, so they can
                    // be applied to the finished set.
                    loadSceneLevel(dgvTmp);/*加载情景亮度数据*/
                }
                if (chbOutput.Checked)
                {
                    // Live output runs after loading, and also when isLoadChannel is false.
                    CheckOutputOnsite();
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the debug output; the user sees nothing.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 发送输出到现场
        /// </summary>
        private void CheckOutputOnsite()
        {
            // Any exception is swallowed without logging. Once one control fails, no further
            // controls are processed and none of the collected scene commands are sent.
            try
            {
                // The scene-side output runs first, and only when a scene row is selected and
                // pnlScene2 has controls.
                if (dgvScenes.RowCount > 0 && dgvScenes.CurrentRow != null && pnlScene2.Controls.Count > 0)
                {
                    OnSiteOutput();
                }
                // Controls that are not UserChannel are ignored in the loop below.
                if (pnlTarget.Visible && pnlTargetScene.Controls.Count > 0)
                {
                    /*输出亮度*/
                    List<GloableScenSceneLevele> mySceneCmdTmp = new List<GloableScenSceneLevele>();
                    for (int i = 0; i < pnlTargetScene.Controls.Count; i++)
                    {
                        if (pnlTargetScene.Controls[i] is UserChannel)
                        {
                            // Scene-view channels are merged into one command per subnet, device
                            // and zone. Other channels are each sent on their own.
                            if ((pnlTargetScene.Controls[i] as UserChannel).isSceneView)
                            {
                                // The first control of a group creates its entry. Later controls
                                // of the same group only overwrite one slot in that entry's list.
                                if (!(mySceneCmdTmp.Where(P => (P.SubnetID == (pnlTargetScene.Controls[i] as UserChannel).SubnetID) && (P.DeviceID == ((pnlTargetScene.Controls[i] as UserChannel).DeviceID)) && (P.ZoneID == ((pnlTargetScene.Controls[i] as UserChannel).GloableScenTmp as GloableScen).ZoneID)).Count() > 0))
                                {
                                    GloableScenSceneLevele _GloableScenSceneLevele = new GloableScenSceneLevele();
                                    _GloableScenSceneLevele.SubnetID = (pnlTargetScene.Controls[i] as UserChannel).SubnetID;
                                    _GloableScenSceneLevele.DeviceID = (pnlTargetScene.Controls[i] as UserChannel).DeviceID;
                                    _GloableScenSceneLevele.ZoneID = (pnlTargetScene.Controls[i] as UserChannel).GloableScenTmp.ZoneID;
                                    // The SceneID sent for a group comes from the first control
                                    // that created the group.
                                    _GloableScenSceneLevele.SceneID = (pnlTargetScene.Controls[i] as UserChannel).SceneID;
                                    // The stored levels are found by subnet and device only, not
                                    // by zone. ToList().ToArray() works on a new array, so the
                                    // stored list is left unchanged.
                                    var LevelList = (pnlTargetScene.Controls[i] as UserChannel).GloableScenTmp.myGloableScenSceneLevele.Where(P => (P.SubnetID == (pnlTargetScene.Controls[i] as UserChannel).SubnetID) && (P.DeviceID == ((pnlTargetScene.Controls[i] as UserChannel).DeviceID)))
                                        .FirstOrDefault().LevelList.ToList().ToArray();
                                    // The slot index is ChannelID minus 1. For example, channel 3
                                    // at level 80 sets LevelList[2] to 80 and keeps the other
                                    // stored levels.
                                    LevelList[((pnlTargetScene.Controls[i] as UserChannel).ChannelID) - 1] = ((pnlTargetScene.Controls[i] as UserChannel).bytLevel);
                                    _GloableScenSceneLevele.LevelList = LevelList.ToList();
                                    mySceneCmdTmp.Add(_GloableScenSceneLevele);
                                }
                                else
                                {
                                    var LevelList = mySceneCmdTmp.Where(P => (P.SubnetID == (pnlTargetScene.Controls[i] as UserChannel).SubnetID) && (P.DeviceID == ((pnlTargetScene.Controls[i] as UserChannel).DeviceID)) && (P.ZoneID == ((pnlTargetScene.Controls[i] as UserChannel).GloableScenTmp as GloableScen).ZoneID))
                                        .FirstOrDefault();
                                    // This edits the group's list in place, so each channel of the
                                    // group ends up in the single command sent below.
                                    LevelList.LevelList[((pnlTargetScene.Controls[i] as UserChannel).ChannelID) - 1] = ((pnlTargetScene.Controls[i] as UserChannel).bytLevel);
                                }
                            }
                            else
                            {
                                // Non-scene channels go through the same handler as the control's
                                // own event, so they are sent only while chbOutput is checked.
                                TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget((pnlTargetScene.Controls[i] as UserChannel).SubnetID
                                    , (pnlTargetScene.Controls[i] as UserChannel).DeviceID,
                                    (pnlTargetScene.Controls[i] as UserChannel).ChannelID,
                                     (pnlTargetScene.Controls[i] as UserChannel).bytLevel,
                                     (pnlTargetScene.Controls[i] as UserChannel).DevicestrIP);
                            }
                        }
                    }
                    // One OnSiteOutput call is made per subnet, device and zone group, after all
                    // controls have been merged.
                    for (int k = 0; k < mySceneCmdTmp.Count; k++)
                    {
                        OnSiteOutput(mySceneCmdTmp[k].SubnetID, mySceneCmdTmp[k].DeviceID, mySceneCmdTmp[k].ZoneID, mySceneCmdTmp[k].SceneID, mySceneCmdTmp[k].LevelList);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 发送输出到现场
        /// </summary>
        /// <param name="bytSubnetID">网段号</param>
        /// <param name="bytDeviceID">设备号</param>
        /// <param name="ChannelID">通道号</param>
        /// <param name="bytLevel">开关亮度</param>
        private void TargetUserChannelTmp_mySingleChannelOuputOnsiteDeleget(byte bytSubnetID, byte bytDeviceID, int ChannelID, byte bytLevel, string DevicestrIP)
        {
            try
            {
                /*发送到现场*/
                if (chbOutput.Checked)
                {
                    // The buffer has 4 bytes: byte 0 is the channel and byte 1 the level. Bytes 2
                    // and 3 stay zero.
                    byte[] temp = new byte[4];
                    // The cast keeps only the low 8 bits of ChannelID, so 256 would be sent as 0.
                    temp[0] = (byte)ChannelID;
                    temp[1] = (byte)bytLevel;
                    // The buffer is queued with command 0x0031 for the given subnet and device at
                    // DevicestrIP, with all four flags false.
                    CsConst.mySends.AddBufToSndList(temp, 0x0031, bytSubnetID, bytDeviceID, false, false, false, false, DevicestrIP);
                }
            }
            catch (Exception ex)
            {
                // Send errors are only logged to the debug output.
                Debug.WriteLine(ex.ToString());
            }
        }         

        /// <summary>
        /// 读取可编程面板上的按键
        /// </summary>
        private void frmTargetTmp_TaskEvent()
        {
            try
            {
                // Only the device type held in the shared field decides what is read. A type not
                // matched below does nothing.
                if (RenvetoDeviceBackupAndRestoreTmp is Panel)
                {
                    Panel DeviceTmp = RenvetoDeviceBackupAndRestoreTmp as Panel;

                    /*获取设备类型*/
                    int DeviceType = CsConst.myOnlines.Where(P => (P.bytSub == DeviceTmp.SubnetID) && (P.bytDev == DeviceTmp.DeviceID)).FirstOrDefault().DeviceType;
                    // The device type comes from the online list entry with the panel's subnet and
                    // device. If there is no such entry, the resulting exception goes to the catch
                    // below.
                    int TargetCHmax = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);/*通用按键数*/

                    /*首先获取按键模式*/
                    if (!DeviceTmp.ReadButtonModeFrmDeviceToBuf()) return;

                    if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType))
                    {
                        // HDL DLP panels have four times the common key count, and min-color DLP
                        // types a further six times. For example, a base of 4 gives 16, and then
                        // 96.
                        TargetCHmax *= 4;
                        if (DLPPanelDeviceTypeList.minColorDLPDeviceType.Contains(DeviceType))
                            TargetCHmax *= 6;
                    }

                    /*回读所有已修改按键数据*/
                    for (int i = 1; i <= TargetCHmax; i++)
                    {
                        // Only keys missing from PanelKey are read, one ID at a time from 1 to the
                        // computed maximum. The first failed read stops the remaining keys.
                        if (!(DeviceTmp.PanelKey.Where(P => (P.ID == i)).Count() > 0)/*如果已有该按键，不查询*/)
                            if (!DeviceTmp.readButtonRemark(true, true, i))/*否则查询备注信息*/
                                return;/*异常，直接退出*/
                    }
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is EnviroPanel)/*回读情景群控面板*/
                {
                    EnviroPanel DeviceTmp = RenvetoDeviceBackupAndRestoreTmp as EnviroPanel;
                    // The button mode must be read before the remarks. If it fails, the remarks
                    // are not requested.
                    if (!DeviceTmp.ReadButtonModeFrmDeviceToBuf()) return;/*首先回读模式*/
                    if (!DeviceTmp.readButtonRemark(true))/*回去按键备注*/
                        return;/*异常，直接退出*/
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is MS04)/*回读MS04调光面板*/
                {
                    MS04 DeviceTmp = RenvetoDeviceBackupAndRestoreTmp as MS04;
                    // For MS04 only the button mode is read, with no per-key remarks.
                    if (!DeviceTmp.readButtonMode()) return;/*首先回读模式*/
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)/*回读RCU酒店模块*/
                {
                    MHRCU DeviceTmp = RenvetoDeviceBackupAndRestoreTmp as MHRCU;
                    // The RCU module, like the MS04, only reads its button mode.
                    if (!DeviceTmp.readButtonMode()) return;/*首先回读模式*/
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is Logic)/*回读逻辑排*/
                {
                    Logic DeviceTmp = RenvetoDeviceBackupAndRestoreTmp as Logic;/*获取设备*/
                    /*获取设备地址*/
                    byte bytSub = CsConst.myOnlines.Where(P => (P.bytSub == DeviceTmp.SubnetID) && (P.bytDev == DeviceTmp.DeviceID)).FirstOrDefault().bytSub;
                    // Because the filter matches the device's own subnet and device, these values
                    // equal DeviceTmp.SubnetID and DeviceID. The lookup still throws if the device
                    // is not online.
                    byte bytDev = CsConst.myOnlines.Where(P => (P.bytSub == DeviceTmp.SubnetID) && (P.bytDev == DeviceTmp.DeviceID)).FirstOrDefault().bytDev;
                    /*回读所有已决策数据*/
                    for (byte i = 0; i < 12; i++)
                    {
                        // Only design slots 0 to 11 that are still null are read. The first failed
                        // read stops the rest.
                        if (DeviceTmp.MyDesign[i] == null)/*如果决策已经被读取过，不查询*/
                            if (!DeviceTmp.readDesignRemark(bytSub, bytDev, i)) /*否则查询备注信息*/
                                return;/*异常，直接退出*/
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in any branch are only logged to the debug output.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Has an empty body, so the call at the start of tmp_ShowTargetEvent and any size change
        /// do nothing.
        /// </summary>
        private void pnlTarget4_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scroll events on the panel are accepted and ignored.
        /// </summary>
        private void pnlTarget4_Scroll(object sender, ScrollEventArgs e)
        {
        }
    }
}
