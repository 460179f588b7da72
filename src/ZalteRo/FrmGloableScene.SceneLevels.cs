/*
 * Sends scene commands from the scene target grids and fills those grids with channel remarks read
 * from online devices. Editing a grid cell can queue a scene command for one target type. The
 * first loadSceneLevel overload opens a FrmDownloadShow dialog for a grid, and that dialog's
 * TaskEvent3 runs frmloadSceneLevelTmp_TaskEvent3, which walks the grid's rows, reads zone and
 * scene data, and writes one remark row per channel. Form fields are shared across these calls:
 * isLoad, CurDeviceType, DeviceChannelListTmp2 (channels already written) and
 * RenvetoDeviceBackupAndRestoreTmp (the device whose remark is being written). The next grid row
 * to write is kept one-based in the config file under DataGridViewRowIndex, keyed by the grid's
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        #region dgvTarget

        /// <summary>
        /// Runs on every cell edit of a target grid. It sends nothing while isLoad is set or while
        /// the owning UserControlDeviceControl has isReadTarget set, so values filled in by reads
        /// are not echoed back as commands. It sends only when chbOutput is checked and column 3
        /// equals the INI TargetType entry read with key "00005".
        /// </summary>
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad) return;
                DataGridView Dgv = (DataGridView)sender;

                // The grid is expected to sit exactly four Parent levels below the control. A null
                // Parent anywhere in the chain throws, and the catch below absorbs it.
                if (Dgv.Parent.Parent.Parent.Parent is UserControlDeviceControl &&
                    (Dgv.Parent.Parent.Parent.Parent as UserControlDeviceControl).isReadTarget)
                    return;

                if (chbOutput.Checked)
                {
                    // Column layout used here: 1 is subnet, 2 is device, 3 is target type, 4 is
                    // scene, and 5 is group. A null cell value throws and lands in the catch.
                    string strType = Dgv[3, e.RowIndex].Value.ToString();
                    if (strType == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005"))
                    {
                        string strIP = "";
                        byte bytSubnetID = Convert.ToByte(Dgv[1, e.RowIndex].Value.ToString());
                        byte bytDeviceID = Convert.ToByte(Dgv[2, e.RowIndex].Value.ToString());

                        string scene = Dgv[4, e.RowIndex].Value.ToString();
                        string group = Dgv[5, e.RowIndex].Value.ToString();
                        // Cells may hold a number followed by a label, and only the text before
                        // the first "(" is kept, so "3(Living)" becomes "3". Convert.ToByte then
                        // throws on text that is not a number from 0 to 255.
                        if (scene.Contains("("))
                            scene = scene.Split('(')[0].ToString();
                        if (group.Contains("("))
                            group = group.Split('(')[0].ToString();

                        byte tmpscene = Convert.ToByte(scene);
                        byte tmpgroup = Convert.ToByte(group);

                        // The IP comes from the first online entry with the same subnet and
                        // device. If there is none, the command is queued with an empty IP string.
                        if (CsConst.myOnlines.Where(O => O.bytSub == bytSubnetID && O.bytDev == bytDeviceID).Count() > 0)
                        {
                            strIP = CsConst.myOnlines.Where(O => O.bytSub == bytSubnetID && O.bytDev == bytDeviceID).FirstOrDefault().strIP;
                        }

                        // The payload is four bytes: the scene number, the group number, and two
                        // zeros. It is queued together with 49 for the row's subnet and device.
                        byte[] gloabledata = new byte[] { tmpscene, tmpgroup, 0, 0 };
                        CsConst.mySends.AddBufToSndList(gloabledata, 49, bytSubnetID, bytDeviceID, false, false, false, false, strIP);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure from a bad cell, a parse error or the parent chain is only written to
                // debug output, and the edited value stays in the grid.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvTarget_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

        #region loadSceneLevel



        /// <summary>
        /// The TaskEvent3 handler is attached before ShowDialog, so it is in place for the whole
        /// modal session. A new dialog and a new subscription are created on every call.
        /// </summary>
        private void loadSceneLevel(DataGridView DgvTmp)
        {
            try
            {
                FrmDownloadShow frm = new FrmDownloadShow(DgvTmp);
                frm.TaskEvent3 += new FrmDownloadShow.ObjectTaskDelegate(frmloadSceneLevelTmp_TaskEvent3);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }




        }

        /// <summary>
        /// Takes each grid row with an online device whose type equals the INI TargetType "00001".
        /// For that device it reads zone info and then scene info, and then writes one row per
        /// channel of that device that has not been written before. If any device read returns
        /// false, the whole handler returns and later rows are left unprocessed. Any exception is
        /// swallowed by the empty outer catch, which also ends the loop.
        /// </summary>
        private void frmloadSceneLevelTmp_TaskEvent3(object MyObj)
        {
            try
            {
                // Objects that are not a DataGridView are ignored.
                if (MyObj is DataGridView)
                {
                    DataGridView DgvTmp = (DataGridView)MyObj;

                    for (int i = 0; i < DgvTmp.RowCount; i++)
                    {
                        byte bytSubnetID = Convert.ToByte(DgvTmp.Rows[i].Cells[1].Value.ToString());
                        byte bytDeviceID = Convert.ToByte(DgvTmp.Rows[i].Cells[2].Value.ToString());
                        string strType = DgvTmp.Rows[i].Cells[3].Value.ToString();
                        string scene = DgvTmp.Rows[i].Cells[4].Value.ToString();
                        string group = DgvTmp.Rows[i].Cells[5].Value.ToString();

                        if (scene.Contains("("))
                            scene = scene.Split('(')[0].ToString();
                        if (group.Contains("("))
                            group = group.Split('(')[0].ToString();

                        // Rows whose device is not in CsConst.myOnlines are skipped without any
                        // read.
                        if (CsConst.myOnlines.Where(O => O.bytSub == bytSubnetID && O.bytDev == bytDeviceID).Count() > 0)
                        {
                            if (strType == CsConst.mstrINIDefault.IniReadValue("TargetType", "00001"))
                            {
                                // For this target type, column 4 holds the zone ID and column 5
                                // holds the scene ID, unlike the edit handler, which reads them as
                                // scene and group.
                                byte bytZoneID = Convert.ToByte(scene);
                                byte bytSceenID = Convert.ToByte(group);

                                DevOnLine myDevice = CsConst.myOnlines.Where(O => O.bytSub == bytSubnetID && O.bytDev == bytDeviceID).FirstOrDefault();
                                // The limit depends on the form's CurDeviceType, not on the row's
                                // device. The MS04 area list is checked first and gives 12.
                                // Otherwise a type in the RENVETO RCU list gives 22, and that
                                // drops to 20 when the type is also in the Mx RCU list.
                                int MaxValue = DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);

                                if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(CurDeviceType))
                                    MaxValue = 12;
                                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))
                                {
                                    MaxValue = 22;

                                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType))
                                        MaxValue = 20;
                                }

                                // The online entry's intDIndex is the key used to find the device
                                // object in the stores below.
                                int index = myDevice.intDIndex;


                                // Zone info is read before scene info, and the order is kept. The
                                // lookup that follows needs a CsConst.myGloableScene entry with
                                // this zone ID. Without one, FirstOrDefault yields null, the
                                // dereference throws, and the outer catch ends the handler.
                                if (!readZoneInfo(myDevice.bytSub, myDevice.bytDev)) return;

                                if (!ReadOneSceneInfo(bytSubnetID, bytDeviceID, myDevice.DeviceType, MaxValue, myDevice.strIP, bytZoneID, bytSceenID)) return;

                                MyList<GloableScenChannelList> DeviceChannelListTmp = CsConst.myGloableScene.Where(P => P.ZoneID == bytZoneID).FirstOrDefault().myGloableScenChannelList;

                                // Only this device's channels are taken, sorted by channel ID, so
                                // remark rows come out in ascending channel order.
                                List<GloableScenChannelList> tempList = DeviceChannelListTmp.Where(P => P.SubnetID == bytSubnetID && P.DeviceID == bytDeviceID).OrderBy(P => P.ChannleID).ToList();

                                for (int j = 0; j < tempList.Count; j++)
                                {
                                    GloableScenChannelList temp = tempList[j];

                                    // A channel already in DeviceChannelListTmp2 with the same
                                    // subnet, device and channel is skipped. This keeps a channel
                                    // that appears under several zones or scenes from being
                                    // written twice during one load.
                                    if (DeviceChannelListTmp2.Count == 0 ||
                                        DeviceChannelListTmp2.Where(P => P.SubnetID == temp.SubnetID && P.DeviceID == temp.DeviceID && P.ChannleID == temp.ChannleID).Count() <= 0)
                                    {
                                        // The stores are tried in order: dimmers, relays, DMX,
                                        // MS04, and then RCU mix modules. The first store holding
                                        // the index wins and becomes
                                        // RenvetoDeviceBackupAndRestoreTmp. A channel remark is
                                        // read only when the channel list is null or lacks this
                                        // channel, and a failed read ends the whole handler.
                                        if (CsConst.myDimmers.Where(P => P.DIndex == index).Count() > 0)
                                        {
                                            Dimmer devDivTmp = CsConst.myDimmers.Where(P => P.DIndex == index).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = devDivTmp;

                                            if (devDivTmp.Chans == null || devDivTmp.Chans.Where(P => P.ChannelID == temp.ChannleID).Count() <= 0)
                                            {
                                                if (!devDivTmp.readChannelRemark(true, true, temp.ChannleID)) return;
                                            }
                                        }
                                        else if (CsConst.myRelays.Where(P => P.DIndex == index).Count() > 0)
                                        {
                                            Relay devOpTmp = CsConst.myRelays.Where(P => P.DIndex == index).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = devOpTmp;

                                            if (devOpTmp.Chans == null || devOpTmp.Chans.Where(P => P.ChannelID == temp.ChannleID).Count() <= 0)
                                            {
                                                if (!devOpTmp.readChannelRemark(true, true, temp.ChannleID)) return;
                                            }
                                        }
                                        else if (CsConst.myDmxs.Where(P => P.DIndex == index).Count() > 0)
                                        {
                                            DMX devDmxTmp = CsConst.myDmxs.Where(P => P.DIndex == index).FirstOrDefault();

                                            RenvetoDeviceBackupAndRestoreTmp = devDmxTmp;

                                            if (devDmxTmp.Chans == null || devDmxTmp.Chans.Where(P => P.ChannelID == temp.ChannleID).Count() <= 0)
                                            {
                                                if (!devDmxTmp.readChannelRemark(true, true, temp.ChannleID)) return;
                                            }
                                        }
                                        else if (CsConst.myDrys.Where(P => P.DIndex == index).Count() > 0)
                                        {
                                            MS04 MS04Tmp = CsConst.myDrys.Where(P => P.DIndex == index).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = MS04Tmp;

                                            if (MS04Tmp.ChnList == null || MS04Tmp.ChnList.Where(P => P.ChannelID == temp.ChannleID).Count() <= 0)
                                            {
                                                if (!MS04Tmp.readChannelRemark(true, temp.ChannleID)) return;
                                            }
                                        }
                                        else if (CsConst.myRcuMixModules.Where(P => P.intMyDeviceID == index).Count() > 0)
                                        {
                                            MHRCU MHRCUTmp = CsConst.myRcuMixModules.Where(P => P.intMyDeviceID == index).FirstOrDefault();
                                            RenvetoDeviceBackupAndRestoreTmp = MHRCUTmp;

                                            if (MHRCUTmp.ChnList == null || MHRCUTmp.ChnList.Where(P => P.ChannelID == temp.ChannleID).Count() <= 0)
                                            {
                                                if (!MHRCUTmp.readChannelRemark(true, temp.ChannleID)) return;
                                            }
                                        }
                                        else
                                        {
                                            continue;
                                        }

                                        // If no store above matched, the channel is skipped.
                                        // obj is filled but not used after
                                        // this point.
                                        object obj = null;
                                        if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                                        {
                                            obj = (RenvetoDeviceBackupAndRestoreTmp as Dimmer).Chans.Where(P => P.ChannelID == temp.ChannleID).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is Relay)
                                        {
                                            obj = (RenvetoDeviceBackupAndRestoreTmp as Relay).Chans.Where(P => P.ChannelID == temp.ChannleID).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is DMX)
                                        {
                                            obj = (RenvetoDeviceBackupAndRestoreTmp as DMX).Chans.Where(P => P.ChannelID == temp.ChannleID).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is MS04)
                                        {
                                            obj = (RenvetoDeviceBackupAndRestoreTmp as MS04).ChnList.Where(P => P.ChannelID == temp.ChannleID).FirstOrDefault();
                                        }
                                        else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
                                        {
                                            obj = (RenvetoDeviceBackupAndRestoreTmp as MHRCU).ChnList.Where(P => P.ChannelID == temp.ChannleID).FirstOrDefault();
                                        }

                                        // The channel is recorded before the grid write. If the UI
                                        // step fails, the channel still counts as done and is not
                                        // retried in this load.
                                        GloableScenChannelList GloableScenChannelListTmp = new GloableScenChannelList();
                                        GloableScenChannelListTmp.SubnetID = temp.SubnetID;
                                        GloableScenChannelListTmp.DeviceID = temp.DeviceID;
                                        GloableScenChannelListTmp.ChannleID = temp.ChannleID;
                                        DeviceChannelListTmp2.Add(GloableScenChannelListTmp);

                                        // Invoke runs the delegate on the form's thread and blocks
                                        // the loop until it finishes, so rows are written in
                                        // channel order.
                                        this.Invoke(new MethodInvoker(delegate ()
                                        {
                                            // The stored value is one-based and converted to a
                                            // zero-based index here. A missing key gives 9999,
                                            // which becomes index 9998, normally past the last
                                            // row, so the insert path in the catch is taken. A
                                            // stored 3 gives index 2: the third row is filled, the
                                            // index becomes 3, and 4 is saved.
                                            int DRowIndex = (int)Common.GetPrivateProfileInt("DataGridViewRowIndex", DgvTmp.Name, 9999, CsConst.strConfigFile) - 1;

                                            try
                                            {
                                                DataGridViewCellCollection gc = DgvTmp.Rows[DRowIndex].Cells;
                                                // The in-place fill uses column 6 for the
                                                // "RemarkMode" marker, column 7 for the channel ID,
                                                // and column 8 for the remark.
                                                gc[6].Value = "RemarkMode";
                                                gc[7].Value = temp.ChannleID;
                                                int remarkmode = CsConst.mstrINIDefault.IniReadIntValue("Remark", "RemarkMode");
                                                // When the current device type is the USB gateway,
                                                // the device-level remark is written even for
                                                // dimmers. For other types, dimmers get a
                                                // per-channel remark and every other device gets the
                                                // device-level remark.
                                                if (CurDeviceType == DeviceTypeList.DeviceTypeCmdUsbGateway)
                                                {
                                                    gc[8].Value = RenvetoDeviceBackupAndRestoreHelper.GetDeviceRemark(RenvetoDeviceBackupAndRestoreTmp, remarkmode, true, false);
                                                }
                                                else
                                                {
                                                    if (RenvetoDeviceBackupAndRestoreTmp is Dimmer)
                                                    {
                                                        Dimmer Dimmermp = RenvetoDeviceBackupAndRestoreTmp as Dimmer;
                                                        gc[8].Value = RenvetoDeviceBackupAndRestoreHelper.GetDeviceDimmerChannelRemark(Dimmermp, remarkmode, true, false, temp.ChannleID);
                                                    }
                                                    else
                                                    {
                                                        gc[8].Value = RenvetoDeviceBackupAndRestoreHelper.GetDeviceRemark(RenvetoDeviceBackupAndRestoreTmp, remarkmode, true, false);
                                                    }
                                                }
                                                DRowIndex += 1;
                                            }
                                            catch (Exception ex)
                                            {
                                                // Reached when DRowIndex is past the existing rows
                                                // (or the fill above threw). A new row is inserted
                                                // at DRowIndex instead. Its layout differs from the
                                                // in-place fill: cell 0 (the ID) stays empty, then
                                                // subnet, device, zone and scene come in cells 1 to
                                                // 4, and the remark sits in cell 7 rather than 8.
                                                DataGridViewRow newdRow = new DataGridViewRow();

                                                // CreateCells gives the new row one cell per grid
                                                // column, so the cell indices below line up with the
                                                // grid's columns.
                                                newdRow.CreateCells(DgvTmp);

                                                newdRow.Cells[1].Value = bytSubnetID.ToString();
                                                newdRow.Cells[2].Value = bytDeviceID.ToString();
                                                newdRow.Cells[3].Value = bytZoneID.ToString();
                                                newdRow.Cells[4].Value = bytSceenID.ToString();
                                                newdRow.Cells[5].Value = "RemarkMode";
                                                newdRow.Cells[6].Value = temp.ChannleID;
                                                int remarkmode = CsConst.mstrINIDefault.IniReadIntValue("Remark", "RemarkMode");
                                                newdRow.Cells[7].Value = RenvetoDeviceBackupAndRestoreHelper.GetDeviceRemark(RenvetoDeviceBackupAndRestoreTmp, remarkmode, true, false);
                                                // DRowIndex is kept within the existing rows so
                                                // Rows.Insert can place the new row.
                                                DRowIndex = Math.Min(DRowIndex, DgvTmp.NewRowIndex >= 0 ? DgvTmp.NewRowIndex : DgvTmp.RowCount);
                                                // For example, with five committed rows and the
                                                // new-row placeholder at index 5, a default index of
                                                // 9998 is clamped to 5. The row is inserted at 5,
                                                // the index becomes 6, and 7 is saved.
                                                DgvTmp.Rows.Insert(DRowIndex, newdRow);
                                                DRowIndex += 1;
                                            }

                                            try
                                            {
                                                // The advanced index is saved back, one-based as
                                                // the read above takes it, before the current cell
                                                // is moved. The next channel then writes to the
                                                // following row even if setting CurrentCell fails.
                                                Common.WritePrivateProfileString("DataGridViewRowIndex", DgvTmp.Name, (DRowIndex + 1).ToString(), CsConst.strConfigFile);
                                                // The current cell moves to column 0 of the row the
                                                // next channel will use. If that index is out of
                                                // range, the exception is only logged, and the saved
                                                // index still stands.
                                                DgvTmp.CurrentCell = DgvTmp[0, DRowIndex];
                                            }
                                            catch (Exception ex)
                                            {
                                                System.Diagnostics.Debug.WriteLine(ex.ToString());
                                            }
                                        }));
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch
            {
            }

        }
        #endregion

        #region SceneLevelOfOneChannel
        /// <summary>
        /// Single-channel variant: opens FrmDownloadShow with the subnet, device, zone and scene,
        /// and routes its TaskEvent4 to frmTmp_TaskEvent4. The handler is attached before the modal
        /// dialog is shown, and exceptions are only written to debug output.
        /// </summary>
        private void loadSceneLevel(byte bytSubnetID, byte bytDeviceID, byte ZoneID, int SceneID)
        {
            try
            {
                FrmDownloadShow frm = new FrmDownloadShow(bytSubnetID, bytDeviceID, ZoneID, SceneID);
                frm.TaskEvent4 += new FrmDownloadShow.TaskDelegate4(frmTmp_TaskEvent4);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        #endregion
    }
}
