/*
 * Lets the user pick an online device on the global scene form, rebuild its zone, channel and
 * scene panels, and open dialogs that add zones or scenes. Choosing a device in cbChooseDevice
 * parses its subnet and device IDs into CurSubnetID and CurDeviceID. It then reads the zone info,
 * lists the zones, and finds the device's cached model in one of the CsConst collections. It
 * downloads fresh data when the cached channel count differs from the expected maximum, then fills
 * pnlChannel4 through showChannelList. The two add buttons look the device up again from
 * CurSubnetID and CurDeviceID, so a device must be chosen first. The flags isLoadScene, isAddScene
 * and isAddZone are raised during the work and cleared afterwards, even when an exception was
 * caught.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Only a change to checked triggers the on-site output check; unchecking does nothing
        /// here. Any exception is written to debug output rather than shown.
        /// </summary>
        private void chbOutput_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chbOutput.Checked)
                {
                    CheckOutputOnsite();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Runs three guards in order, each of which ends the click: a zone must be selected, the
        /// scene list must hold fewer than 99 scenes, and a device must be chosen. Only then does
        /// it open the add-scene dialog inside a FrmBorder. Exceptions are swallowed, and
        /// isAddScene is still reset after the try block.
        /// </summary>
        private void btnAddScene_Click(object sender, EventArgs e)
        {

            try
            {
                if (checkSelectedZone() == false)
                {
                    return;
                }
                // For example, with 99 scenes already in myGloableSceneList, Count >= 99 holds and
                // no dialog opens. The warning text is the INI template from key 99284 with the
                // text from key 99268 inserted as its first format argument.
                if (GloableScenTmp.myGloableSceneList.Count >= 99)
                {
                    string s = CsConst.mstrINIDefault.IniReadValue("public", "99284", "");
                    string strSucceed = String.Format(s, CsConst.mstrINIDefault.IniReadValue("public", "99268", ""));
                    MessageBox.Show(strSucceed, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (cbChooseDevice.SelectedIndex < 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99341", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }

                string strText = cbChooseDevice.Text;
                // Finds the chosen device by the subnet and device IDs that
                // cbChooseDevice_SelectedIndexChanged stored. The combo text read on the line
                // above is not used for the lookup.
                DevOnLine onlineTmp = CsConst.myOnlines.Where(P => P.bytSub == CurSubnetID && P.bytDev == CurDeviceID).FirstOrDefault();
                // The device type's maximum scene count goes to the dialog along with the grid and
                // the scene container that it adds to.
                int maxScene = RENVETOSysPF.GetDeviceMaxSceneCount(onlineTmp.DeviceType);
                FrmAddGloableScene FrmAddGSTmp = new FrmAddGloableScene(dgvScenes, GloableScenTmp, maxScene, onlineTmp.bytSub, onlineTmp.bytDev, onlineTmp.DeviceType);
                FrmBorder FrmBorderTmp = new FrmBorder(FrmAddGSTmp, true);
                
                FrmBorderTmp.StartPosition = FormStartPosition.Manual;
                // Places the dialog at the grid's screen position, shifted right by the widths of
                // columns clS1 and clS2 and top-aligned with the grid.
                FrmBorderTmp.Location = new Point(dgvScenes.PointToScreen(dgvScenes.Location).X + clS1.Width + clS2.Width, dgvScenes.PointToScreen(dgvScenes.Location).Y);

                isAddScene = true; // while the dialog is open, the rows it adds are not opened
                FrmBorderTmp.ShowDialog();
            }
            catch
            {
                
            }
            // Sits outside the try block so the flag also falls when the dialog or the setup
            // before it threw.
            isAddScene = false;
        }

        /// <summary>
        ///检查选中的区域 
        /// </summary>
        /// <returns></returns>
        private bool checkSelectedZone()
        {
            // Scans pnlZone2 for the first UserZoneID control whose isClicked is set and stops
            // there. If none is found, it shows the warning from INI key 99318 and returns false.
            // An exception during the scan is swallowed, and the method returns whatever had been
            // found so far.
            bool IsSelectZoneId = false;

            try
            {
                for (int i = 0; i < pnlZone2.Controls.Count; i++)
                {
                    if (pnlZone2.Controls[i] is UserZoneID && ((UserZoneID)pnlZone2.Controls[i]).isClicked)
                    {
                        IsSelectZoneId = true;
                        break;
                    }
                }
                if (IsSelectZoneId == false)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99318", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch { }
            return IsSelectZoneId;
        }

        /// <summary>
        /// 检查是否有未配置通道
        /// </summary>
        private bool checkAllChannelVisible()
        {
            // Returns true as soon as any UserChannel in pnlChannel4 is visible. An empty panel,
            // or a panel with every channel hidden, gives false. showChannelList hides the
            // channels already assigned to a zone, so true means at least one channel is still
            // free to put in a new zone.
            try
            {
                for (int i = 0; i < pnlChannel4.Controls.Count; i++)
                {
                    if (pnlChannel4.Controls[i] is UserChannel && ((UserChannel)pnlChannel4.Controls[i]).Visible)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Three guards stop the click with a warning. pnlZone2 must hold fewer than 48 controls,
        /// counting every control and not just zones. A device must be chosen, and at least one
        /// unassigned channel must still be visible. Only after these checks is isAddZone raised;
        /// it is cleared after the try block, so it falls even when an exception is logged.
        /// </summary>
        private void btnAddNewZone_Click(object sender, EventArgs e)
        {

            try
            {
                if (pnlZone2.Controls.Count >= 48)
                {
                    string s = CsConst.mstrINIDefault.IniReadValue("public", "99284", "");
                    string strSucceed = String.Format(s, CsConst.mstrINIDefault.IniReadValue("public", "99311", ""));
                    MessageBox.Show(strSucceed, "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (cbChooseDevice.SelectedIndex < 0)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99341", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                if (checkAllChannelVisible() == false)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99259", ""), "", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;
                }
                isAddZone = true;
                string strText = cbChooseDevice.Text;
                DevOnLine onlineTmp = CsConst.myOnlines.Where(P => P.bytSub == CurSubnetID && P.bytDev == CurDeviceID).FirstOrDefault();

                // Starts from the public mode group maximum for the device type, then replaces it
                // for special device families. Types in either DMX 512 list get 48. Types in
                // RENVETOJustRcuDeviceTypeList get 22, lowered to 20 when the type is also in
                // RENVETOMxRCUDevieTypeLists. Types in MS04HotelMixModuleHasArea get 12. For
                // example, a type in both RCU lists passes 22 and then ends at 20. The byte cast
                // keeps only the low eight bits of the group maximum.
                byte bytMaxZone = (byte)DeviceTypeList.GetMaxValueFromPublicModeGroup(onlineTmp.DeviceType);
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(onlineTmp.DeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(onlineTmp.DeviceType))
                {//如果是DMX512，要做特殊处理配置的至大值为48
                    bytMaxZone = (byte)48;
                }
                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(onlineTmp.DeviceType))
                {
                    bytMaxZone = (byte)22;
                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(onlineTmp.DeviceType))
                    {
                        bytMaxZone = (byte)20;
                    }
                }
                else if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(onlineTmp.DeviceType))
                {
                    bytMaxZone = (byte)12;
                }

                // Collects the ZoneID of every zone control already in pnlZone2, in panel order,
                // and hands the list to the dialog together with the zone cap.
                List<byte> lstByteZone = new List<byte>();
                for (int i = 0; i < pnlZone2.Controls.Count; i++)
                {
                    if (pnlZone2.Controls[i] is UserZoneID)
                    {
                        lstByteZone.Add(((UserZoneID)pnlZone2.Controls[i]).ZoneID);
                    }
                }

                FrmAddGloableScene FrmAddGSTmp = new FrmAddGloableScene(pnlZone2, bytMaxZone, onlineTmp.bytSub, onlineTmp.bytDev, onlineTmp.DeviceType, lstByteZone);
                FrmBorder FrmBorderTmp = new FrmBorder(FrmAddGSTmp, true);

                FrmBorderTmp.StartPosition = FormStartPosition.Manual;
                // Places the dialog just right of pnlZone1, top-aligned with it.
                FrmBorderTmp.Location = new Point(pnlZone1.PointToScreen(pnlZone1.Location).X + pnlZone1.Width, pnlZone1.PointToScreen(pnlZone1.Location).Y);

                FrmBorderTmp.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            isAddZone = false;
        }

        //选择设备
        private void cbChooseDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing when no item is selected or while isLoad is set. Otherwise it clears
            // the scene, channel and zone panels and the scene grid before loading, so no controls
            // from the previous device remain.
            try
            {
                if (cbChooseDevice.SelectedIndex < 0) return;
                if (isLoad) return;

                btnAddScene.Visible = false;
                CurrentSelectedZoneID = 0;
                isLoadScene = true;
                RENVETOSysPF.DisposePanel(pnlScene2);
                RENVETOSysPF.DisposePanel(pnlChannel4);
                RENVETOSysPF.DisposePanel(pnlZone2);
                dgvScenes.Rows.Clear();
                bool IsDownloadData = false;

                string strText = cbChooseDevice.Text;
                // The combo text is expected as subnet-device before the first backslash. For
                // example, "1-23\..." gives subnet 1 and device 23. Text that is not numeric or is
                // above 255 makes Convert.ToByte throw, and the outer catch logs it.
                CurSubnetID = Convert.ToByte(strText.Split('\\')[0].ToString().Split('-')[0].ToString());
                CurDeviceID = Convert.ToByte(strText.Split('\\')[0].ToString().Split('-')[1].ToString());

                DevOnLine onlineTmp = CsConst.myOnlines.Where(P => P.bytSub == CurSubnetID && P.bytDev == CurDeviceID).FirstOrDefault();
                CurDeviceType = onlineTmp.DeviceType;
                lbModel.Text = onlineTmp.strDescription;
                CurDevicestrIP = onlineTmp.strIP;

                // When the zone info cannot be read, the handler stops here, before zones and
                // channels are rebuilt.
                if (readZoneInfo(onlineTmp.bytSub, onlineTmp.bytDev) == false) return; //读取zone信息

                getZoneList(onlineTmp.bytSub, onlineTmp.bytDev, onlineTmp.DeviceType);

                int intDeviceIndex = onlineTmp.intDIndex;

                // The add-scene button is shown only for device types that allow at least 99
                // scenes. btnAddScene_Click uses that same count of 99 as its limit.
                int maxScene = RENVETOSysPF.GetDeviceMaxSceneCount(CurDeviceType);
                if (maxScene >= 99)
                {
                    btnAddScene.Visible = true;
                }
                #region 执行下载数据和显示数据逻辑
                // The expected channel count uses the same family overrides as the zone cap in
                // btnAddNewZone_Click, but has no DMX 512 case and tests the MS04 list before the
                // RCU lists. A type in RENVETOMxRCUDevieTypeLists ends at 20 only if it is also in
                // RENVETOJustRcuDeviceTypeList.
                byte bytZoneMaxValue = (byte)DeviceTypeList.GetMaxValueFromPublicModeGroup(CurDeviceType);
                if (MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(CurDeviceType))
                {
                    bytZoneMaxValue = (byte)12;
                }
                else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(CurDeviceType))
                {
                    bytZoneMaxValue = (byte)22;
                    if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(CurDeviceType))
                    {
                        bytZoneMaxValue = (byte)20;
                    }
                }
                // The device collections are tried in a fixed order: dimmers, relays, DMX, MS04
                // and RCU mix modules, each matched by intDIndex. The first match becomes
                // RenvetoDeviceBackupAndRestoreTmp, and its channel list is re-sorted by ID. If
                // its channel count is not the expected maximum, a download is requested. For
                // example, a dimmer holding 6 channels when 12 are expected sets IsDownloadData.
                if (CsConst.myDimmers.Where(P => P.intDIndex == intDeviceIndex).Count() > 0)
                {//调光器
                    Dimmer objTmp = CsConst.myDimmers.Where(P => P.intDIndex == intDeviceIndex).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = objTmp;
                    objTmp.Chans = objTmp.Chans.OrderBy(P => P.ID).ToList();
                    if (objTmp.Chans == null || objTmp.Chans.Count != bytZoneMaxValue)
                    {
                        IsDownloadData = true;
                    }
                }
                else if (CsConst.myRelays.Where(P => P.intDIndex == intDeviceIndex).Count() > 0)
                {//继电器
                    Relay objTmp = CsConst.myRelays.Where(P => P.intDIndex == intDeviceIndex).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = objTmp;
                    objTmp.Chans = objTmp.Chans.OrderBy(P => P.ID).ToList();
                    if (objTmp.Chans == null || objTmp.Chans.Count != bytZoneMaxValue)
                    {
                        IsDownloadData = true;
                    }
                }
                else if (CsConst.myDmxs.Where(P => P.intDIndex == intDeviceIndex).Count() > 0)
                {//DMX
                    ZalteRo.DMX objTmp = CsConst.myDmxs.Where(P => P.intDIndex == intDeviceIndex).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = objTmp;
                    objTmp.Chans = objTmp.Chans.OrderBy(P => P.ID).ToList();
                    if (objTmp.Chans == null || objTmp.Chans.Count != bytZoneMaxValue)
                    {
                        IsDownloadData = true;
                    }
                }
                else if (CsConst.myDrys.Where(P => P.intDIndex == intDeviceIndex).Count() > 0)
                {//MS04模块
                    ZalteRo.MS04 mtxObj = CsConst.myDrys.Where(P => P.intDIndex == intDeviceIndex).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = mtxObj;
                    mtxObj.ChnList = mtxObj.ChnList.OrderBy(P => P.ID).ToList();
                    if (mtxObj.ChnList == null || mtxObj.ChnList.Count != bytZoneMaxValue)
                    {
                        IsDownloadData = true;
                    }
                }
                else if (CsConst.myRcuMixModules.Where(P => P.intDIndex == intDeviceIndex).Count() > 0)
                {
                    ZalteRo.MHRCU rcuMxObj = CsConst.myRcuMixModules.Where(P => P.intDIndex == intDeviceIndex).FirstOrDefault();
                    RenvetoDeviceBackupAndRestoreTmp = rcuMxObj;
                    rcuMxObj.ChnList = rcuMxObj.ChnList.OrderBy(P => P.ID).ToList();
                    if (rcuMxObj.ChnList == null || rcuMxObj.ChnList.Count != bytZoneMaxValue)
                    {
                        IsDownloadData = true;
                    }
                }
                // The download dialog is modal, and its task event is subscribed before ShowDialog
                // so the handler is attached while the dialog runs. Channels are rebuilt only
                // after it closes.
                if (IsDownloadData)
                {
                    FrmDownloadShow frmTmp = new FrmDownloadShow();
                    frmTmp.TaskEvent += new FrmDownloadShow.BoolTaskDelegate(frmTmp_TaskEvent);
                    frmTmp.ShowDialog();
                }

                // Builds the channel controls from the model chosen above, after any download has
                // run.
                showChannelList(RenvetoDeviceBackupAndRestoreTmp);
                #endregion
                // Calls the panel's resize handler directly with no event arguments, so its resize
                // logic runs for the newly added channel controls.
                pnlChannel4_SizeChanged(pnlChannel4, null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            isLoadScene = false;
        }


        /// <summary>
        /// 显示通道列表
        /// </summary>
        /// <param name="obj"></param>
        private void showChannelList(RenvetoDeviceBackupAndRestore obj)
        {
            // Builds one UserChannel per channel of the given model and adds it to the emptied
            // pnlChannel4. Each branch looks up the subnet ID, device ID and device type in
            // myOnlines by the model's intDIndex. It sets the control's Tag to the channel ID and
            // wires the label's MouseDown to the control's own handler. arayZoneChnInfo is read at
            // the loop index, so it pairs with the channel order sorted by ID in the caller. Any
            // exception is logged to debug output.
            try
            {
                RENVETOSysPF.DisposePanel(pnlChannel4);
                byte bytSubnetID = 0, bytDeviceID = 0;
                Int32 iDeviceType = 0;
                if (obj is Dimmer)
                {
                    bytSubnetID = CsConst.myOnlines.Where(P => P.intDIndex == ((Dimmer)obj).intDIndex).FirstOrDefault().bytSub;
                    bytDeviceID = CsConst.myOnlines.Where(P => P.intDIndex == ((Dimmer)obj).intDIndex).FirstOrDefault().bytDev;
                    iDeviceType = CsConst.myOnlines.Where(P => P.intDIndex == ((Dimmer)obj).intDIndex).FirstOrDefault().DeviceType;
                    int maxValues = DeviceTypeList.GetMaxValueFromPublicModeGroup(iDeviceType);

                    for (int i = 0; i < ((Dimmer)obj).Chans.Count; i++)
                    {
                        UserChannel uTmp = new UserChannel(((Dimmer)obj).Chans[i], bytSubnetID, bytDeviceID, obj.DevicestrIP, iDeviceType, false, (byte)0, null, 0, null);
                        uTmp.Tag = ((Dimmer)obj).Chans[i].ID;
                        uTmp.lbChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(uTmp.lbChannel_MouseDown);
                        pnlChannel4.Controls.Add(uTmp);

                        // A channel stays visible when its zone entry is 0, 255, or above the
                        // group maximum, meaning it belongs to no valid zone. It is hidden when
                        // the entry is from 1 to the maximum. For example, with a maximum of 12,
                        // an entry of 3 is hidden, while entries of 0 and 13 are shown.
                        if (((Dimmer)obj).arayZoneChnInfo[i] == 0 || ((Dimmer)obj).arayZoneChnInfo[i] == 255 || ((Dimmer)obj).arayZoneChnInfo[i] > maxValues)
                        {
                            uTmp.Visible = true;
                        }
                        else
                        {
                            uTmp.Visible = false;
                        }
                    }
                }
                else if (obj is Relay)
                {
                    bytSubnetID = CsConst.myOnlines.Where(P => P.intDIndex == ((Relay)obj).intDIndex).FirstOrDefault().bytSub;
                    bytDeviceID = CsConst.myOnlines.Where(P => P.intDIndex == ((Relay)obj).intDIndex).FirstOrDefault().bytDev;
                    iDeviceType = CsConst.myOnlines.Where(P => P.intDIndex == ((Relay)obj).intDIndex).FirstOrDefault().DeviceType;
                    int maxValues = DeviceTypeList.GetMaxValueFromPublicModeGroup(iDeviceType);

                    for (int i = 0; i < ((Relay)obj).Chans.Count; i++)
                    {
                        // Relay channels pass 1 as the seventh argument, where dimmer and DMX
                        // channels pass 0.
                        UserChannel uTmp = new UserChannel(((Relay)obj).Chans[i], bytSubnetID, bytDeviceID, obj.DevicestrIP, iDeviceType, false, (byte)1, null, 0, null);
                        uTmp.Tag = ((Relay)obj).Chans[i].ID;
                        uTmp.lbChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(uTmp.lbChannel_MouseDown);
                        pnlChannel4.Controls.Add(uTmp);

                        if (((Relay)obj).arayZoneChnInfo[i] == 0 || ((Relay)obj).arayZoneChnInfo[i] == 255 || ((Relay)obj).arayZoneChnInfo[i] > maxValues)
                        {
                            uTmp.Visible = true;
                        }
                        else
                        {
                            uTmp.Visible = false;
                        }
                    }
                }
                else if (obj is DMX)
                {
                    bytSubnetID = CsConst.myOnlines.Where(P => P.intDIndex == ((DMX)obj).intDIndex).FirstOrDefault().bytSub;
                    bytDeviceID = CsConst.myOnlines.Where(P => P.intDIndex == ((DMX)obj).intDIndex).FirstOrDefault().bytDev;
                    iDeviceType = CsConst.myOnlines.Where(P => P.intDIndex == ((DMX)obj).intDIndex).FirstOrDefault().DeviceType;
                    int maxValues = DeviceTypeList.GetMaxValueFromPublicModeGroup(iDeviceType);

                    for (int i = 0; i < ((DMX)obj).Chans.Count; i++)
                    {
                        UserChannel uTmp = new UserChannel(((DMX)obj).Chans[i], bytSubnetID, bytDeviceID, obj.DevicestrIP, iDeviceType, false, (byte)0, null, 0, null);
                        uTmp.Tag = ((DMX)obj).Chans[i].ID;
                        uTmp.lbChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(uTmp.lbChannel_MouseDown);
                        pnlChannel4.Controls.Add(uTmp);

                        if (((DMX)obj).arayZoneChnInfo[i] == 0 || ((DMX)obj).arayZoneChnInfo[i] == 255 || ((DMX)obj).arayZoneChnInfo[i] > maxValues)
                        {
                            uTmp.Visible = true;
                        }
                        else
                        {
                            uTmp.Visible = false;
                        }
                    }
                }
                else if (obj is MixHotelModuleWithZone)
                {
                    bytSubnetID = CsConst.myOnlines.Where(P => P.intDIndex == ((MixHotelModuleWithZone)obj).intDIndex).FirstOrDefault().bytSub;
                    bytDeviceID = CsConst.myOnlines.Where(P => P.intDIndex == ((MixHotelModuleWithZone)obj).intDIndex).FirstOrDefault().bytDev;
                    iDeviceType = CsConst.myOnlines.Where(P => P.intDIndex == ((MixHotelModuleWithZone)obj).intDIndex).FirstOrDefault().DeviceType;
                    // This branch uses a fixed zone maximum of 12 instead of the group lookup. It
                    // passes 0 as the flag only for the channels with IDs 1 and 2, and 1 for all
                    // others.
                    int maxValues = 12;

                    for (int i = 0; i < ((MS04)obj).ChnList.Count; i++)
                    {
                        byte flag = (byte)1;
                        if (((MS04)obj).ChnList[i].ID == 1 || ((MS04)obj).ChnList[i].ID == 2)
                        {
                            flag = (byte)0;
                        }

                        UserChannel uTmp = new UserChannel(((MS04)obj).ChnList[i], bytSubnetID, bytDeviceID, obj.DevicestrIP, iDeviceType, false, flag, null, 0, null);
                        uTmp.Tag = ((MS04)obj).ChnList[i].ID;
                        uTmp.lbChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(uTmp.lbChannel_MouseDown);
                        pnlChannel4.Controls.Add(uTmp);

                        if (((MixHotelModuleWithZone)obj).arayZoneChnInfo[i] == 0 || ((MixHotelModuleWithZone)obj).arayZoneChnInfo[i] == 255 || ((MixHotelModuleWithZone)obj).arayZoneChnInfo[i] > maxValues)
                        {
                            uTmp.Visible = true;
                        }
                        else
                        {
                            uTmp.Visible = false;
                        }
                    }
                }
                else if (obj is MHRCU)
                {
                    bytSubnetID = CsConst.myOnlines.Where(P => P.intDIndex == ((MHRCU)obj).intDIndex).FirstOrDefault().bytSub;
                    bytDeviceID = CsConst.myOnlines.Where(P => P.intDIndex == ((MHRCU)obj).intDIndex).FirstOrDefault().bytDev;
                    iDeviceType = CsConst.myOnlines.Where(P => P.intDIndex == ((MHRCU)obj).intDIndex).FirstOrDefault().DeviceType;
                    // This branch uses a fixed zone maximum of 22 for visibility. It passes flag 0
                    // for the channels with IDs 18 to 21, and 1 for all others.
                    int maxValues = 22;
                    for (int i = 0; i < ((MHRCU)obj).ChnList.Count; i++)
                    {
                        byte flag = (byte)1;
                        if (((MHRCU)obj).ChnList[i].ID == 18 || ((MHRCU)obj).ChnList[i].ID == 19 || ((MHRCU)obj).ChnList[i].ID == 20 || ((MHRCU)obj).ChnList[i].ID == 21)
                        {
                            flag = (byte)0;
                        }

                        UserChannel uTmp = new UserChannel(((MHRCU)obj).ChnList[i], bytSubnetID, bytDeviceID, obj.DevicestrIP, iDeviceType, false, flag, null, 0, null);
                        uTmp.Tag = ((MHRCU)obj).ChnList[i].ID;
                        uTmp.lbChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(uTmp.lbChannel_MouseDown);
                        pnlChannel4.Controls.Add(uTmp);

                        // The same visibility rule applies here against the cap of 22. An entry of
                        // 21 hides the channel, and an entry of 23 shows it.
                        if (((MHRCU)obj).arayZoneChnInfo[i] == 0 || ((MHRCU)obj).arayZoneChnInfo[i] == 255 || ((MHRCU)obj).arayZoneChnInfo[i] > maxValues)
                        {
                            uTmp.Visible = true;
                        }
                        else
                        {
                            uTmp.Visible = false;
                        }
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
