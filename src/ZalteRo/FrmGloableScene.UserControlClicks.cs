/*
 * Fills the form's device combo boxes and zone and scene panels from the shared online-device list
 * and the global scene data, and handles clicks on the zone and item user controls. getZoneList
 * builds one UserZoneID control per zone; pnlZone_ControlAdded positions each one and wires its
 * events, so a zone click rebuilds the scene grid for the current device. Item clicks refill
 * cbChooseDevice2 or cbChooseDevice with one family of device types. isLoad or isLoadScene stays
 * raised during each fill, and afterwards the matching change handler is called by hand. Errors go
 * to debug output and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Management;
using NPOI.XSSF.UserModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// Lists every online device whose type is in any of the six panel, DLP, Enviro, MS04,
        /// RCU-only or logic type lists. These are the same six families that
        /// Targettemp_UserControlClick offers one at a time for item indexes 2 to 7.
        /// </summary>
        private void GetAllSupportTarget()
        {
            try
            {
                cbChooseDevice2.Items.Clear();

                // The sort by description here is overridden by the later subnet/device sort. It
                // survives only as the tie order for devices that share both bytSub and bytDev,
                // because LINQ OrderBy is stable.
                List<DevOnLine> myDevOnlineNOCheck = CsConst.myOnlines
                                    .Where(u =>
                                    NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(u.DeviceType)
                                    || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(u.DeviceType)
                                    || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(u.DeviceType)
                                    || MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(u.DeviceType)
                                    || HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(u.DeviceType)
                                    || LogicDeviceTypeList.LogicDeviceType.Contains(u.DeviceType)
                                    ).OrderBy(u => u.strDescription).ToList();

                if (myDevOnlineNOCheck != null && myDevOnlineNOCheck.Count > 0)
                {
                    // Final order is by subnet, then by device ID. For example, devices 1/5, 1/2
                    // and 0/9 are listed as 0/9, 1/2, 1/5.
                    myDevOnlineNOCheck = myDevOnlineNOCheck.OrderBy(P => P.bytSub).ThenBy(P => P.bytDev).ToList();
                        cbChooseDevice2.Items.AddRange(myDevOnlineNOCheck.Select(P => P.DevName).ToArray());
                }
               
            }
            catch (Exception ex)
            {
                // If anything throws after Clear, the combo is left empty or partly filled.
                Debug.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// Shows the zones that include the given device, meaning those whose myZoneRemarkList has
        /// an entry for this subnet/device pair.
        /// </summary>
        private void getZoneList(byte bytSubnetID, byte bytDeviceID, int DeviceType)
        {
            try
            {
                // Sorts the shared CsConst.myGloableScene list itself by ZoneID and reassigns it,
                // so other readers of that list also see the new order.
                CsConst.myGloableScene = CsConst.myGloableScene.OrderBy(P => P.ZoneID).ToList();
                // A zone number is shared by every device that has it: each of them has its remark entry.
                List<GloableScen> myGloableSceneX = CsConst.myGloableScene.Where(P =>
                    P.myZoneRemarkList.Any(R => R.DeviceID == bytDeviceID
                    && R.SubnetID == bytSubnetID)).ToList();
                UserZoneID UserZoneIDtemp;
                RENVETOSysPF.DisposePanel(pnlZone2);
                // Controls are added in reverse order. With DockStyle.Top the last control added
                // docks topmost, so the panel reads in ascending ZoneID from the top. Each Add
                // also raises pnlZone_ControlAdded, which hooks up the click handler.
                for (int i = myGloableSceneX.Count - 1; i >= 0; i--)
                {
                    UserZoneIDtemp = new UserZoneID(myGloableSceneX[i], bytSubnetID, bytDeviceID, DeviceType,true);
                    UserZoneIDtemp.Dock = DockStyle.Top;
                    pnlZone2.Controls.Add(UserZoneIDtemp);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #region Scene Set

        /// <summary>
        /// Rebuilds the scene grid for CurSubnetID/CurDeviceID from GloableScenTmp when a different
        /// zone is clicked. Clicking the zone that is already selected returns at once and keeps
        /// the grid as it is.
        /// </summary>
        private void UserZoneIDtemp_UserControlClick(object sender, EventArgs e)
        {
            try
            {
                if (CurrentSelectedZoneID == (sender as UserZoneID).ZoneID) return;
                setAllVisible(false);
                RENVETOSysPF.DisposePanel(pnlScene2);
                // isLoadScene stays true while rows are cleared and added, and is reset only after
                // the catch. The manual SelectionChanged call at the end then runs once with the
                // finished grid.
                isLoadScene = true;
                CurrentSelectedZoneID = (sender as UserZoneID).ZoneID;
                dgvScenes.Rows.Clear();
                // Orders entries by SubnetID, then DeviceID, then SceneID, all ascending. Entries
                // equal on all three compare as 0.
                GloableScenTmp.myGloableSceneList.Sort(
                    delegate(GloableSceneList p1, GloableSceneList p2)
                    {
                        int temp = 0;

                        if (p1.SubnetID.CompareTo(p2.SubnetID) < 0) temp = -1;
                        else if (p1.SubnetID.CompareTo(p2.SubnetID) > 0) temp = 1;
                        else
                        {
                            if (p1.DeviceID.CompareTo(p2.DeviceID) < 0) temp = -1;
                            else if (p1.DeviceID.CompareTo(p2.DeviceID) > 0) temp = 1;
                            else
                            {
                                if (p1.SceneID.CompareTo(p2.SceneID) < 0) temp = -1;
                                else if (p1.SceneID.CompareTo(p2.SceneID) > 0) temp = 1;
                            }
                        }
                        return temp;
                    });
                //检测是否有默认场景

                bool bl = false;
                // Values of 99 or more are capped at 12. The loop is inclusive, so scene IDs 0
                // through iMaxSceneCount are ensured. For example, a reported 150 becomes 12,
                // giving IDs 0 to 12 (13 rows). A reported 5 gives IDs 0 to 5.
                int iMaxSceneCount = RENVETOSysPF.GetDeviceMaxSceneCount(CurDeviceType);
                if (iMaxSceneCount >= 99) iMaxSceneCount = 12;
                for (int i = 0; i <= iMaxSceneCount; i++)
                {
                    // Only missing scene IDs get a blank entry, so existing remarks and times are
                    // never overwritten.
                    if (GloableScenTmp.myGloableSceneList.Where(P => P.SceneID == i && P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID).Count() <= 0)
                    {
                        bl = true;
                        GloableSceneList GloableSceneListTemp = new GloableSceneList();
                        GloableSceneListTemp.SubnetID = CurSubnetID;
                        GloableSceneListTemp.DeviceID = CurDeviceID;
                        GloableSceneListTemp.DeviceType = CurDeviceType;
                        GloableSceneListTemp.ZoneID = GloableScenTmp.ZoneID;
                        // After the cap, i never exceeds 98, so the byte cast cannot wrap.
                        GloableSceneListTemp.SceneID = (byte)i;
                        GloableSceneListTemp.SceneRemark = "";
                        GloableSceneListTemp.SceneRuntime = 0;
                        GloableSceneListTemp.DALITime = 0;
                        GloableScenTmp.myGloableSceneList.Add(GloableSceneListTemp);
                    }
                }
                // New entries were appended at the end of the list, so the list is sorted again
                // only when something was added. This keeps the filtered rows below in SceneID
                // order.
                if (bl)
                {
                    GloableScenTmp.myGloableSceneList.Sort(
                    delegate(GloableSceneList p1, GloableSceneList p2)
                    {
                        int temp = 0;
                        if (p1.SubnetID.CompareTo(p2.SubnetID) < 0) temp = -1;
                        else if (p1.SubnetID.CompareTo(p2.SubnetID) > 0) temp = 1;
                        else
                        {
                            if (p1.DeviceID.CompareTo(p2.DeviceID) < 0) temp = -1;
                            else if (p1.DeviceID.CompareTo(p2.DeviceID) > 0) temp = 1;
                            else
                            {
                                if (p1.SceneID.CompareTo(p2.SceneID) < 0) temp = -1;
                                else if (p1.SceneID.CompareTo(p2.SceneID) > 0) temp = 1;
                            }
                        }
                        return temp;
                    });
                }

                // Only this device's entries are shown, in sorted order, so grid rows ascend by
                // SceneID.
                List<GloableSceneList> MyGlobleScene = GloableScenTmp.myGloableSceneList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID)
                    .ToList();
                for (int i = 0; i < MyGlobleScene.Count; i++)
                {
                    // Grid columns, in order: scene ID, remark, runtime text and DALI time text.
                    object[] o = { MyGlobleScene[i].SceneID.ToString(), MyGlobleScene[i].SceneRemark, MyGlobleScene[i].strSceneruntime, MyGlobleScene[i].strDALITime };
                    dgvScenes.Rows.Add(o);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // This runs after the catch, so even after an exception the grid gets a current cell
            // whenever it has rows.
            if (dgvScenes.CurrentCell == null && dgvScenes.RowCount > 0)
            {
                dgvScenes.CurrentCell = dgvScenes.Rows[0].Cells[0];
            }
            isLoadScene = false;
            dgvScenes_SelectionChanged(dgvScenes, null);
        }

        #endregion Scene Set

        #region Zone Set

        /// <summary>
        /// Stacks each added zone control by its child index times its own height, and subscribes
        /// the form to its click and text events. If a control is not a UserZoneID, the cast yields
        /// null. The exception is then logged after Top has already been set, and no events are
        /// wired.
        /// </summary>
        private void pnlZone_ControlAdded(object sender, ControlEventArgs e)
        {
            try
            {
                e.Control.Top = pnlZone2.Controls.GetChildIndex(e.Control) * e.Control.Height;
                (e.Control as UserZoneID).UserControlClick += UserZoneIDtemp_UserControlClick;
                (e.Control as UserZoneID).UserControlTextChanged += FrmGloableScene_UserControlTextChanged;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void FrmGloableScene_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isAddZone) return;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        #endregion Zone Set
        #region Target Set

        /// <summary>
        /// ItemIndex 1 makes bl false. The combo, pnlTarget4 and the change handler are then left
        /// untouched, and only isLoad is reset. Every other index clears the combo and panel first.
        /// </summary>
        private void Targettemp_UserControlClick(object sender, EventArgs e)
        {
            bool bl = (sender as UserZoneItem).ItemIndex != 1;
            try
            {
                if (bl == true)
                {

                    isLoad = true;
                    cbChooseDevice2.Items.Clear();
                    RENVETOSysPF.DisposePanel(pnlTarget4);
                }
                // Indexes 2 to 7 each pick one device-type family, ordered by description. Any
                // other index besides 1 leaves the combo empty, yet the change handler is still
                // called.
                if ((sender as UserZoneItem).ItemIndex == 1)
                {
                }
                else if ((sender as UserZoneItem).ItemIndex == 2)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice2.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 3)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice2.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 4)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice2.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 5)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => MS04DeviceTypeList.HDLMS04DeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice2.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 6)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice2.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 7)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => LogicDeviceTypeList.LogicDeviceType.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice2.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                if (bl)
                {
                    // The first device is auto-selected only when the list has items and nothing
                    // is selected yet.
                    if (cbChooseDevice2.Items.Count > 0 && cbChooseDevice2.SelectedIndex < 0) cbChooseDevice2.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // isLoad is lowered before the handler call, so cbChooseDevice2_SelectedIndexChanged
            // runs its full load. It receives null sender and args.
            isLoad = false;
            if (bl) cbChooseDevice2_SelectedIndexChanged(null, null);
        }
        #endregion Target Set

        #region SceneList Set


        /// <summary>
        /// Indexes 6 and 7 make bl false, so they neither clear cbChooseDevice and pnlChannel4 nor
        /// call the change handler. Indexes 1 to 5 fill the combo from dimmer, relay, DMX,
        /// MS04-with-area or RCU-only types.
        /// </summary>
        private void temp_UserControlClick(object sender, EventArgs e)
        {
            bool bl = (sender as UserZoneItem).ItemIndex != 6 && (sender as UserZoneItem).ItemIndex != 7;
            try
            {
                if (bl == true)
                {
                    isLoad = true;
                    cbChooseDevice.Items.Clear();
                    RENVETOSysPF.DisposePanel(pnlChannel4);
                }
                if ((sender as UserZoneItem).ItemIndex == 1)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => DimmerDeviceTypeList.DimmerWithZoneAndSceneDeviceType.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 2)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => RelayDeviceTypeList.RelayWithZoneAndSceneDeviceType.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 3)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 4)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => MS04DeviceTypeList.MS04HotelMixModuleHasArea.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 5)
                {
                    IOrderedEnumerable<DevOnLine> UserLIST = CsConst.myOnlines.Where(u => HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(u.DeviceType)).OrderBy(u => u.strDescription);
                    cbChooseDevice.Items.AddRange(UserLIST.Select(P => P.DevName).ToArray());
                }
                else if ((sender as UserZoneItem).ItemIndex == 6)
                {
                    isLoad = true;
                    // Index 6 only hides the channel panel and P1 and P8. Index 7 changes nothing.
                    pnlChannle.Visible = false;
                    P1.Visible = false;
                    P8.Visible = false;
                }
                if (bl)
                {
                    // P2 goes back to its stored width and P1 is hidden for any refill.
                    P2.Width = P2Width;
                    P1.Visible = false;
                    // Unlike the target handler, this sets index 0 without checking the count. An
                    // empty combo throws here, the exception is logged, and the handler below
                    // still runs with no selection.
                    cbChooseDevice.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // isLoad is cleared for every index, including the value set for index 6, before the
            // change handler is called with null arguments.
            isLoad = false;
            if (bl) cbChooseDevice_SelectedIndexChanged(null, null);
        }
        #endregion SceneList Set

    }
}
