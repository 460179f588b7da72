/*
 * Writes targets onto one key of a panel-style device when grid rows or a command template are
 * dropped onto the button grid. The handler reads the key's device from the drop row, finds its
 * object in the matching CsConst device list, and uses the key mode to size the slot range and
 * pick the first free slot. It then queues one record per target in CsConst.TargetsBuf, places a
 * 30-byte header in CsConst.MyUPload2DownLists, and opens FrmDownloadShow. The form fields
 * isRemaid1, isRemaid2 and dl carry hint answers from one drop to the next.
 */
using System;
using System.Data;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;
using NPOI.SS.Util;
using System.Data.SqlClient;
using System.Diagnostics;
namespace ZalteRo
{
    public partial class FrmEasyDesign : Form
    {
        #region 一行按键上的 1 个选项映射到下面整排 1 个或多个按键上
        /// <summary>
        /// Handles a drop onto a panel key row. It works out how many target slots the key's mode
        /// allows and which slot to start at, queues one target record per source row or template
        /// command, then sends a download header and opens the download dialog.
        /// </summary>
        private void dgvButton_DragDrop(object sender, DragEventArgs e)
        {
            // Every exception inside goes to the catch at the end. No error message is shown for a
            // failure, so the user only sees that no download dialog opened.
            try
            {
                // Each drop starts from an empty queue. Records left over from an earlier drop
                // must not be sent along with this key's targets.
                CsConst.isEndDealTargetsBackground = false;
                CsConst.TargetsBuf = new Queue<byte[]>();

                DataGridView.HitTestInfo hit;
                // DragEventArgs gives e.X and e.Y in screen coordinates, while HitTest takes
                // coordinates relative to dgvButton. Without this conversion the hit test would
                // find the wrong row or none at all.
                Point newPoint = this.dgvButton.PointToClient(new Point(e.X, e.Y));
                hit = this.dgvButton.HitTest(newPoint.X, newPoint.Y);
                // HitTest returns -1 when the drop lands outside the data rows, such as on the
                // header or on empty space, so nothing is done there.
                int index = hit.RowIndex;//获取DataGridView.SelectRow值
                if (index < 0)
                {
                    return;
                }
                // Column 7 holds the device index that is matched against each device object's
                // DIndex. Column 9 holds the device type that decides which CsConst list is
                // searched. Columns 1 and 2 give the subnet and device IDs, column 0 the key
                // number and column 5 the display name. A null cell makes ToString throw, and the
                // catch ends the drop.
                int iDevice = Convert.ToInt32(dgvButton[7, index].Value.ToString());
                int iDeviceType = Convert.ToInt32(dgvButton[9, index].Value.ToString());
                byte subnetID = Convert.ToByte(this.dgvButton[1, index].Value.ToString());
                byte deviceID = Convert.ToByte(this.dgvButton[2, index].Value.ToString());
                // Key is the index Key - 1 into the device's key list and also becomes UD[12] in
                // the header. The records read column 0 again for their first byte, which gives
                // the same number.
                int Key = Convert.ToInt32(dgvButton[0, index].Value.ToString());
                string strDeivceName = dgvButton[5, index].Value.ToString();
                // Strips the trailing "[...]" part from the displayed device name. For example,
                // "Hall Panel [12]" splits to a last piece of "12]", which becomes "Hall Panel ["
                // after the Replace. The Substring then drops the "[" and Trim leaves "Hall
                // Panel".
                string[] strs = strDeivceName.Split(new char[] { '[' });
                strDeivceName = strDeivceName.Replace(strs[strs.Length - 1], "");
                strDeivceName = strDeivceName.Substring(0, strDeivceName.Length - 1).Trim();
                // Builds the sender label as subnet-device\name, for example "1-20\Hall Panel".
                // The same string goes to the mode editor and to the final key-target refresh.
                string strSender = subnetID.ToString() + '-' + deviceID.ToString() + '\\' + strDeivceName;

                // KeyMode stays 0 unless a matching device is found below. At most one of P and
                // EnviroP gets set, depending on which list held the device.
                byte KeyMode = 0;
                Panel P = null;
                EnviroPanel EnviroP = null;
                // Other drag data, such as plain text, passes through with no action. A
                // RowMergeView is checked on its own because the drag data is keyed by the dragged
                // control's own type. It is then handled as a DataGridView.
                if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    // Rows whose device type column is 0 are skipped entirely. No header is sent
                    // and no dialog is shown.
                    if (iDeviceType != 0)
                    {
                        DataGridView Dgv = null;
                        if (e.Data.GetDataPresent(typeof(DataGridView)))
                        Dgv = (DataGridView)e.Data.GetData(typeof(DataGridView));
                        else if (e.Data.GetDataPresent(typeof(RowMergeView)))
                        Dgv = (DataGridView)e.Data.GetData(typeof(RowMergeView));
                        // Rows dragged from the lighting, relay, DMX, curtain or music grids are
                        // first turned into target rows by the matching menu handler. The code
                        // then reads from dgvTargetTmp, so the handler must fill that grid before
                        // Dgv is switched over.
                        if (Dgv.Name == dgvLighting.Name || Dgv.Name == dgvRelay.Name || Dgv.Name == dgvDMX.Name || Dgv.Name == dgvCurtain.Name || Dgv.Name == dgvMusic.Name)
                        {
                            // Lighting, relay and DMX rows share one handler, while curtain and
                            // music rows each have their own.
                            if (Dgv.Name == dgvLighting.Name || Dgv.Name == dgvRelay.Name || Dgv.Name == dgvDMX.Name)
                            {
                                // These handlers are called with a null sender and null event
                                // arguments, so they must not depend on either.
                                creatTargetInformationToolStripMenuItem_Click(null, null);
                            }
                            else if (Dgv.Name == dgvCurtain.Name)
                            {
                                tsmC1_Click(null, null);
                            }
                            else if (Dgv.Name == dgvMusic.Name)
                            {
                                tsmM1_Click(null, null);
                            }
                            Dgv = this.dgvTargetTmp;
                        }
                        else if (Dgv.Name == dgvButton.Name)
                        {
                            // A row dragged from this same grid is ignored, so a key cannot be
                            // dropped onto itself.
                            return;
                        }
                        // bl records which source the queuing loop reads. It is true for the rows
                        // of Dgv and false for the GpCMD list of a template.
                        bool bl = true;
                        int intRowIndex = 0,intTarTmpRow = 0;
                        // toID is the first slot number to write. It starts at 1 and is replaced
                        // by the slot searches below when the key mode allows several targets.
                        byte toID = 1;
                        // A grid with 8 or more columns is read as a target list with one target
                        // per row. A narrower grid is read as the template list, where the
                        // selected template's GpCMD entries become the targets.
                        if (Dgv.ColumnCount >= 8)
                        {
                            bl = true;
                            // An empty target list ends the drop before any device lookup or
                            // dialog.
                            if (Dgv.RowCount <= 0) return;
                            // For a target list, intRowIndex holds the number of dragged targets.
                            // It is only used in the hint messages.
                            intRowIndex = Dgv.RowCount;
                        }
                        else
                        {
                            bl = false;
                            if (Dgv.RowCount == 0)
                                return;
                            if (Dgv.SelectedRows == null ) return;
                            // With no templates loaded there is nothing to copy, so the drop ends
                            // with no message.
                            if (CsConst.myTemplates == null || CsConst.myTemplates.Count == 0)
                                return;
                            // The template is picked by the current row's index, so the template
                            // grid rows must stay in the same order as CsConst.myTemplates.
                            intTarTmpRow = Dgv.CurrentRow.Index;
                            // intRowIndex becomes the number of commands in the chosen template,
                            // so the hints report how many targets the template would add.
                            intRowIndex = CsConst.myTemplates[intTarTmpRow].GpCMD.Count;
                        }
                        // The device type decides which CsConst list is searched for the object
                        // that owns the key. Each search stops at the first entry whose DIndex
                        // equals the device index. A type found in none of the lists leaves
                        // KeyMode at 0.
                        if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(iDeviceType)
                            || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(iDeviceType))
                        {
                            if (CsConst.myPanels != null)
                            {
                                for (int i = 0; i < CsConst.myPanels.Count; i++)
                                {
                                    // DIndex is matched with the device index from column 7, not
                                    // with the subnet and device IDs.
                                    if (CsConst.myPanels[i].DIndex == iDevice)
                                    {
                                        if (CsConst.myPanels[i].PanelKey == null || CsConst.myPanels[i].PanelKey.Count == 0)
                                        {
                                            // Key modes are read from the device only when this
                                            // panel has none loaded yet. Key is 1-based, which is
                                            // why every lookup uses Key - 1.
                                            CsConst.myPanels[i].ReadButtonModeFrmDeviceToBuf();
                                        }
                                        // If no panel in the list matches DIndex, KeyMode stays 0
                                        // and P stays null. The drop then takes the mode-0 path
                                        // below.
                                        KeyMode = CsConst.myPanels[i].PanelKey[Key - 1].Mode;
                                        // Holding the panel in P lets the code after the searches
                                        // read PanelKey without knowing which list the panel came
                                        // from.
                                        P = CsConst.myPanels[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else if (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(iDeviceType))
                        {
                            if (CsConst.myDoorbells != null)
                            {
                                // This is the same lookup as for panels, run against the doorbell
                                // list.
                                for (int i = 0; i < CsConst.myDoorbells.Count; i++)
                                {
                                    if (CsConst.myDoorbells[i].DIndex == iDevice)
                                    {
                                        if (CsConst.myDoorbells[i].PanelKey == null || CsConst.myDoorbells[i].PanelKey.Count == 0)
                                        {
                                            CsConst.myDoorbells[i].ReadButtonModeFrmDeviceToBuf();
                                        }
                                        // A Key past the end of PanelKey throws here, and the
                                        // catch ends the drop before anything is queued.
                                        KeyMode = CsConst.myDoorbells[i].PanelKey[Key - 1].Mode;
                                        // Doorbells, card readers, hotel AC panels and Vingcard
                                        // devices are all held in P. Their keys therefore go
                                        // through the same PanelKey path as ordinary panels.
                                        P = CsConst.myDoorbells[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else if (MHICDeviceTypeList.RENVETOCardReaderDeviceType.Contains(iDeviceType))
                        {
                            if (CsConst.myCardReader != null)
                            {
                                for (int i = 0; i < CsConst.myCardReader.Count; i++)
                                {
                                    if (CsConst.myCardReader[i].DIndex == iDevice)
                                    {
                                        if (CsConst.myCardReader[i].PanelKey == null || CsConst.myCardReader[i].PanelKey.Count == 0)
                                        {
                                            // As with panels, the card reader's key modes are read
                                            // from the device only when its key list is empty.
                                            CsConst.myCardReader[i].ReadButtonModeFrmDeviceToBuf();
                                        }
                                        KeyMode = CsConst.myCardReader[i].PanelKey[Key - 1].Mode;
                                        P = CsConst.myCardReader[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(iDeviceType))
                        {
                            if (CsConst.myHotelACPanle != null)
                            {
                                for (int i = 0; i < CsConst.myHotelACPanle.Count; i++)
                                {
                                    if (CsConst.myHotelACPanle[i].DIndex == iDevice)
                                    {
                                        if (CsConst.myHotelACPanle[i].PanelKey == null || CsConst.myHotelACPanle[i].PanelKey.Count == 0)
                                        {
                                            // Hotel AC panels with keys follow the same rule:
                                            // their key modes are read from the device only once,
                                            // while the list is empty.
                                            CsConst.myHotelACPanle[i].ReadButtonModeFrmDeviceToBuf();
                                        }
                                        KeyMode = CsConst.myHotelACPanle[i].PanelKey[Key - 1].Mode;
                                        P = CsConst.myHotelACPanle[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else if (VingcardDeviceTypeList.mintVindcardDviceType.Contains(iDeviceType))
                        {
                            if (CsConst.myVingcard != null)
                            {
                                for (int i = 0; i < CsConst.myVingcard.Count; i++)
                                {
                                    if (CsConst.myVingcard[i].DIndex == iDevice)
                                    {
                                        if (CsConst.myVingcard[i].PanelKey == null || CsConst.myVingcard[i].PanelKey.Count == 0)
                                        {
                                            CsConst.myVingcard[i].ReadButtonModeFrmDeviceToBuf();
                                        }
                                        KeyMode = CsConst.myVingcard[i].PanelKey[Key - 1].Mode;
                                        P = CsConst.myVingcard[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(iDeviceType))
                        {
                            if (CsConst.myEnviroPanels != null)
                            {
                                for (int i = 0; i < CsConst.myEnviroPanels.Count; i++)
                                {
                                    if (CsConst.myEnviroPanels[i].DIndex == iDevice)
                                    {
                                        if (CsConst.myEnviroPanels[i].MyKeys == null || CsConst.myEnviroPanels[i].MyKeys.Count == 0)
                                        {
                                            CsConst.myEnviroPanels[i].ReadButtonModeFrmDeviceToBuf();
                                        }
                                        // Enviro panels keep their keys in MyKeys rather than
                                        // PanelKey, so they are held in EnviroP instead of P.
                                        KeyMode = CsConst.myEnviroPanels[i].MyKeys[Key - 1].Mode;
                                        EnviroP = CsConst.myEnviroPanels[i];
                                        break;
                                    }
                                }
                            }
                        }

                        // Modes not listed in the switch below keep this default of 99 slots.
                        int iMax = 99;

                        // minIDTar1 is the slot number just before the chosen slot group. The
                        // queuing loops compare toID - minIDTar1 against iMax, so the cap counts
                        // positions inside that group rather than absolute slot IDs.
                        byte minIDTar1 = 0;
                        // minID is the group number written into the header at UD[10]. It stays 1
                        // unless a group is chosen below.
                        byte minID = 1;
                        // For these modes a dialog asks which slot group the targets should go
                        // into.
                        bool isHt = new byte[] { 9, 10, 11, 14, 16, 17, 18, 19, 21 }.Contains(KeyMode);
                        // listkeyTargets refers to the key's own KeyTargets list. The slot
                        // searches below scan it for the first free slot or the highest used one.
                        List<UVCMD.ControlTargets> listkeyTargets = null;

                        // Only one of P and EnviroP can be set, since each search branch assigns
                        // just one of them.
                        if (P != null)
                        {
                            listkeyTargets = P.PanelKey[Key - 1].KeyTargets;
                        }
                        else if (EnviroP != null)
                        {
                            listkeyTargets = EnviroP.MyKeys[Key - 1].KeyTargets;
                        }
                          
                        // A key with no target list is given an empty list here. The searches
                        // below then find no slots, and the count checks see zero.
                        if (listkeyTargets == null)
                            listkeyTargets = new List<UVCMD.ControlTargets>();

                        // This sets the number of target slots each key mode allows. Mode 0 allows
                        // none, the single-action modes allow 1, and the group modes get 49, 24 or
                        // 48.
                        switch (KeyMode)
                        {
                            case 0:
                                // Mode 0 allows no targets and leads to the mode editor below.
                                iMax = 0;
                                break;
                            case 1:
                            case 2:
                            case 3:
                            case 6:
                            case 8:
                            case 15:
                            case 20:
                                // Single-target modes keep one slot. Extra dragged targets are
                                // dropped after a warning.
                                iMax = 1;
                                break;
                            case 4:
                            case 5:
                            case 7:
                            case 13:
                                // These modes take up to 99 slots, numbered from 1, and use the
                                // shared search with no group chooser.
                                iMax = 99;
                                break;
                            case 9:
                            case 10:
                            case 11:
                            case 14:
                            case 16:
                            case 17:
                                // These modes split their slots into two groups of 49. The shared
                                // path uses slots 1 to 49, and the second group uses slots 50 to
                                // 98.
                                iMax = 50 - 1;
                                break;
                            case 18:
                            case 19:
                                // Modes 18 and 19 use four groups of 24 slots each: 1 to 24, 25 to
                                // 48, 49 to 72 and 73 to 96.
                                iMax = 25 - 1;
                                break;
                            case 21:
                                // Mode 21 has a single range of 48 slots. It is in the chooser
                                // list, but no group branch below matches it, so it takes the
                                // shared path with slots 1 to 48.
                                iMax = 49 - 1;
                                break;
                            default:
                                break;
                        }
                        // For mode 0, nothing can be queued. With toID 1 and minIDTar1 0, the test
                        // 1 - 0 <= 0 fails, so the user is sent to the mode editor instead. The
                        // header is still sent with a count of 0.
                        if (KeyMode == 0)
                        {
                            // The hint text comes from the Public section of the INI settings
                            // under a numeric key, with an empty string as the fallback.
                            string msg=CsConst.mstrINIDefault.IniReadValue("Public", "99387", "");
                            MessageBox.Show(msg, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                            if (P != null)
                            {
                                // The mode editor is modal, so the drop waits until it closes.
                                // KeyMode is not read again afterwards, so this drop still queues
                                // nothing and only the header with a count of 0 follows.
                                FrmEditPanelMode _newFrm = new FrmEditPanelMode(strSender, P, iDeviceType);
                                _newFrm.ShowDialog();
                            }
                            else if (EnviroP != null)
                            {
                                FrmEditPanelMode _newFrm = new FrmEditPanelMode(strSender, EnviroP, iDeviceType);
                                _newFrm.ShowDialog();
                            }
                        }
                        else if (iMax == 1)
                        {
                            // When several targets are dropped onto a single-target mode, only
                            // slot 1 is filled. toID 1 passes the test (1 <= 1), but toID 2 fails
                            // it. The warning appears once per form because isRemaid1 stays set.
                            if (intRowIndex > 1)
                            {
                                if (!isRemaid1)
                                {
                                    // The mode name comes from the keyMode section under a key
                                    // made of "000" plus the two-digit mode, so mode 3 looks up
                                    // "00003". The slot limit and the number of dragged targets
                                    // fill the other placeholders.
                                    string strMsg = string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99385", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + KeyMode.ToString("D2"), ""), iMax.ToString(), intRowIndex.ToString());
                                    FrmHintDialog fhd = new FrmHintDialog(true, true, strMsg, isRemaid1);
                                    fhd.ShowDialog();
                                    // isRemaid1 is set whatever the dialog returns, so this
                                    // warning shows at most once for the life of this form.
                                    isRemaid1 = true;
                                }
                            }
                            // Slot 1 and group 1 are forced, so the first dropped target is always
                            // written to slot 1.
                            toID = 1;
                            minID = 1;
                        }
                        else if (iMax > 1)
                        {
                            // isDo selects the shared slot search at the end of this branch. It is
                            // used when no slot group was chosen.
                            bool isDo = false;
                            if (isHt)
                            {
                                // The chooser sets CsConst.bl1 to bl4, which are read right after
                                // it closes to tell which slot group was picked.
                                FrmChooseKeyTargetType frmChooseKeyTargetType = new FrmChooseKeyTargetType(P != null ? P.PanelKey[Key-1] : EnviroP.MyKeys[Key - 1]);
                                frmChooseKeyTargetType.ShowDialog();

                                // Mode 10 with the first group behaves like a single-target mode
                                // and always writes to slot 1.
                                if (KeyMode == 10 && CsConst.bl1 == true)
                                {
                                    // An intRowIndex above 1 means more targets were dragged than
                                    // slot 1 can hold.
                                    if (intRowIndex > 1)
                                    {
                                        if (!isRemaid1)
                                        {
                                            string strMsg = string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99385", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + KeyMode.ToString("D2"), ""), iMax.ToString(), intRowIndex.ToString());
                                            FrmHintDialog fhd = new FrmHintDialog(true, true, strMsg, isRemaid1);
                                            fhd.ShowDialog();
                                            isRemaid1 = true;
                                        }
                                    }
                                    toID = 1;
                                    minID = 1;
                                }
                                else
                                {
                                    // The question about reading existing targets from the device
                                    // is asked only while isRemaid2 is false. Otherwise dl keeps
                                    // its value from the last time it was answered.
                                    if (!isRemaid2)
                                    {
                                        String msg = String.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99384", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + KeyMode.ToString("D2"), ""), iMax.ToString(), intRowIndex.ToString());
                                        FrmHintDialog fhd = new FrmHintDialog(true, true, isRemaid2, msg);
                                        dl = fhd.ShowDialog();
                                        // The hint is suppressed for later drops only when the
                                        // dialog left CsConst.isNoHintAnyMore set.
                                        this.isRemaid2 = CsConst.isNoHintAnyMore;
                                    }
                                    // Second group for these modes: slots 50 to 98. With minIDTar1
                                    // at 49, slot 50 counts as position 1 and slot 98 as position
                                    // 49, which matches iMax.
                                    if ((KeyMode == 9 && CsConst.bl2 == true) || (KeyMode == 10 && CsConst.bl2 == true)
                                        || (KeyMode == 11 && CsConst.bl2 == true) || (KeyMode == 14 && CsConst.bl2 == true)
                                        || (KeyMode == 16 && CsConst.bl2 == true) || (KeyMode == 17 && CsConst.bl2 == true)
                                        || (KeyMode == 20 && CsConst.bl2 == true))
                                    {
                                        minIDTar1 = 49;
                                        // With no targets loaded for this key, they are read from
                                        // the device only when the user agreed. Otherwise filling
                                        // starts at the slot after minIDTar1.
                                        if (listkeyTargets == null || listkeyTargets.Count == 0)
                                        {
                                            // The device is read only when the last answer was OK.
                                            // Any other answer starts filling at the group's first
                                            // slot.
                                            if (dl == DialogResult.OK)
                                            {
                                                if (P != null)
                                                {
                                                    // The key checks its targets on the device, using
                                                    // the subnet, device ID, type and index from the
                                                    // drop row, before the free slot is searched.
                                                    P.PanelKey[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                }
                                                else if (EnviroP != null)
                                                {
                                                    EnviroP.MyKeys[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                }
                                                if (listkeyTargets != null)
                                                {
                                                    // isDo2 stays true until an empty slot is found. If
                                                    // none is found, the search switches from
                                                    // first-empty to after-highest.
                                                    bool isDo2 = true;
                                                    for (int k = 0; k < listkeyTargets.Count; k++)
                                                    {
                                                        // A slot of type 0 or 255 counts as empty, so
                                                        // filling starts at the first empty slot found in 50 to 98.
                                                        if (50 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 98 && (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255))
                                                        {
                                                            toID = listkeyTargets[k].ID;
                                                            isDo2 = false;
                                                            break;
                                                        }
                                                    }
                                                    if (isDo2)
                                                    {
                                                        // With no empty slot found, filling continues after
                                                        // the highest slot in use in 50 to 98. For example,
                                                        // if that is 60, toID becomes 61.
                                                        toID = Convert.ToByte(listkeyTargets.Where(Tar => (50 <= Tar.ID && Tar.ID <= 98)).Select(Tar => Tar.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without a device read, filling starts at the
                                                // group's first slot: 49 + 1 gives slot 50.
                                                toID = Convert.ToByte(minIDTar1 + 1);
                                            }
                                        }
                                        else
                                        {
                                            // Targets already loaded for this key are used as they
                                            // are, without asking about a device read.
                                            if (listkeyTargets != null)
                                            {
                                                bool isDo2 = true;
                                                for (int k = 0; k < listkeyTargets.Count; k++)
                                                {
                                                    if (50 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 98 && (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255))
                                                    {
                                                        toID = listkeyTargets[k].ID;
                                                        isDo2 = false;
                                                        break;
                                                    }
                                                }
                                                if (isDo2)
                                                {
                                                    // If slot 98 is the highest in use, toID becomes 99.
                                                    // Then 99 - 49 = 50 is over the cap of 49, so no
                                                    // record is queued for this group.
                                                    toID = Convert.ToByte(listkeyTargets.Where(Tar => (50 <= Tar.ID && Tar.ID <= 98)).Select(Tar => Tar.ID).Max() + 1);
                                                }
                                            }
                                        }
                                        // minID 2 marks the second group in UD[10] of the header.
                                        minID = 2;
                                    }
                                    else if ((KeyMode == 18 && CsConst.bl1 == true) || (KeyMode == 19 && CsConst.bl1 == true))
                                    {
                                        // The first group uses minIDTar1 = 0. Slot 1 is therefore
                                        // position 1, and slots up to 24 pass the cap of 24.
                                        minIDTar1 = 0;
                                        // As in the second group, the device is read only for a
                                        // key with no loaded targets and an OK answer.
                                        if (listkeyTargets == null || listkeyTargets.Count == 0)
                                        {
                                            if (dl == DialogResult.OK)
                                            {
                                                if (P != null)
                                                    P.PanelKey[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                else if (EnviroP != null)
                                                    EnviroP.MyKeys[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                if (listkeyTargets != null)
                                                {
                                                    bool isDo2 = true;
                                                    for (int k = 0; k < listkeyTargets.Count; k++)
                                                    {
                                                        // Only slots 1 to 24 are considered, and the first
                                                        // of them with type 0 or 255 is taken.
                                                        if (1 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 24)
                                                        {
                                                            if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                            {
                                                                toID = listkeyTargets[k].ID;
                                                                isDo2 = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (isDo2)
                                                    {
                                                        // Continues after the highest slot in use in 1 to
                                                        // 24. For example, if 10 is in use, toID becomes 11.
                                                        toID = Convert.ToByte(listkeyTargets.Where(Tar => (1 <= Tar.ID && Tar.ID <= 24)).Select(Tar => Tar.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without a device read, filling starts at 0 + 1,
                                                // which is slot 1.
                                                toID = Convert.ToByte(minIDTar1 + 1);
                                            }
                                        }
                                        else
                                        {
                                            if (listkeyTargets != null)
                                            {
                                                bool isDo2 = true;
                                                for (int k = 0; k < listkeyTargets.Count; k++)
                                                {
                                                    if (1 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 24)
                                                    {
                                                        if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                        {
                                                            toID = listkeyTargets[k].ID;
                                                            isDo2 = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (isDo2)
                                                {
                                                    // For example, if slots 1 to 24 are all in use with
                                                    // other types, toID becomes 25. Since 25 - 0 = 25 is
                                                    // over the cap of 24, nothing is queued.
                                                    toID = Convert.ToByte(listkeyTargets.Where(Tar => (1 <= Tar.ID && Tar.ID <= 24)).Select(Tar => Tar.ID).Max() + 1);
                                                }
                                            }
                                        }
                                        // Group 1 goes into UD[10], and minIDTar1 0 goes into
                                        // UD[11].
                                        minID = 1;
                                    }
                                    else if ((KeyMode == 18 && CsConst.bl2 == true) || (KeyMode == 19 && CsConst.bl2 == true))
                                    {
                                        // Third-row group of 24 slots starting at 25. Slot 48 is
                                        // position 24.
                                        minIDTar1 = 24;
                                        if (listkeyTargets == null || listkeyTargets.Count == 0)
                                        {
                                            if (dl == DialogResult.OK)
                                            {
                                                if (P != null)
                                                    P.PanelKey[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                else if (EnviroP != null)
                                                    EnviroP.MyKeys[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                if (listkeyTargets != null)
                                                {
                                                    bool isDo2 = true;
                                                    for (int k = 0; k < listkeyTargets.Count; k++)
                                                    {
                                                        if (25 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 48)
                                                        {
                                                            if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                            {
                                                                toID = listkeyTargets[k].ID;
                                                                isDo2 = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (isDo2)
                                                    {
                                                        toID = Convert.ToByte(listkeyTargets.Where(Tar => (25 <= Tar.ID && Tar.ID <= 48)).Select(Tar => Tar.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without a device read, filling starts at 24 + 1,
                                                // which is slot 25.
                                                toID = Convert.ToByte(minIDTar1 + 1);
                                            }
                                        }
                                        else
                                        {
                                            if (listkeyTargets != null)
                                            {
                                                bool isDo2 = true;
                                                for (int k = 0; k < listkeyTargets.Count; k++)
                                                {
                                                    if (25 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 48)
                                                    {
                                                        if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                        {
                                                            toID = listkeyTargets[k].ID;
                                                            isDo2 = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (isDo2)
                                                {
                                                    // If 30 is the highest slot used in 25 to 48, toID
                                                    // becomes 31. That is position 31 - 24 = 7 in this
                                                    // group.
                                                    toID = Convert.ToByte(listkeyTargets.Where(Tar => (25 <= Tar.ID && Tar.ID <= 48)).Select(Tar => Tar.ID).Max() + 1);
                                                }
                                            }
                                        }
                                        // minID 2 marks the second row group of modes 18 and 19 in
                                        // the header.
                                        minID = 2;
                                    }
                                    else if ((KeyMode == 18 && CsConst.bl3 == true) || (KeyMode == 19 && CsConst.bl3 == true))
                                    {
                                        // Group 3 covers slots 49 to 72. Slot 49 is position 1,
                                        // and slot 72 is position 24.
                                        minIDTar1 = 48;
                                        if (listkeyTargets == null || listkeyTargets.Count == 0)
                                        {
                                            if (dl == DialogResult.OK)
                                            {
                                                if (P != null)
                                                    P.PanelKey[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                else if (EnviroP != null)
                                                    EnviroP.MyKeys[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                if (listkeyTargets != null)
                                                {
                                                    bool isDo2 = true;
                                                    for (int k = 0; k < listkeyTargets.Count; k++)
                                                    {
                                                        if (49 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 72)
                                                        {
                                                            if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                            {
                                                                toID = listkeyTargets[k].ID;
                                                                isDo2 = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (isDo2)
                                                    {
                                                        toID = Convert.ToByte(listkeyTargets.Where(Tar => (49 <= Tar.ID && Tar.ID <= 72)).Select(Tar => Tar.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without a device read, filling starts at 48 + 1,
                                                // which is slot 49.
                                                toID = Convert.ToByte(minIDTar1 + 1);
                                            }
                                        }
                                        else
                                        {
                                            if (listkeyTargets != null)
                                            {
                                                bool isDo2 = true;
                                                for (int k = 0; k < listkeyTargets.Count; k++)
                                                {
                                                    if (49 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 72)
                                                    {
                                                        if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                        {
                                                            toID = listkeyTargets[k].ID;
                                                            isDo2 = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (isDo2)
                                                {
                                                    toID = Convert.ToByte(listkeyTargets.Where(Tar => (49 <= Tar.ID && Tar.ID <= 72)).Select(Tar => Tar.ID).Max() + 1);
                                                }
                                            }
                                        }
                                        // minID 3 marks the third group in the header.
                                        minID = 3;
                                    }
                                    else if ((KeyMode == 18 && CsConst.bl4 == true) || (KeyMode == 19 && CsConst.bl4 == true))
                                    {
                                        // Group 4 covers slots 73 to 96. Slot 96 is position 96 -
                                        // 72 = 24.
                                        minIDTar1 = 72;
                                        if (listkeyTargets == null || listkeyTargets.Count == 0)
                                        {
                                            if (dl == DialogResult.OK)
                                            {
                                                if (P != null)
                                                    P.PanelKey[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                else if (EnviroP != null)
                                                    EnviroP.MyKeys[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                                if (listkeyTargets != null)
                                                {
                                                    bool isDo2 = true;
                                                    for (int k = 0; k < listkeyTargets.Count; k++)
                                                    {
                                                        if (73 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 96)
                                                        {
                                                            if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                            {
                                                                toID = listkeyTargets[k].ID;
                                                                isDo2 = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (isDo2)
                                                    {
                                                        toID = Convert.ToByte(listkeyTargets.Where(Tar => (73 <= Tar.ID && Tar.ID <= 96)).Select(Tar => Tar.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without a device read, filling starts at 72 + 1,
                                                // which is slot 73.
                                                toID = Convert.ToByte(minIDTar1 + 1);
                                            }
                                        }
                                        else
                                        {
                                            if (listkeyTargets != null)
                                            {
                                                bool isDo2 = true;
                                                for (int k = 0; k < listkeyTargets.Count; k++)
                                                {
                                                    if (73 <= listkeyTargets[k].ID && listkeyTargets[k].ID <= 96)
                                                    {
                                                        if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                        {
                                                            toID = listkeyTargets[k].ID;
                                                            isDo2 = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (isDo2)
                                                {
                                                    toID = Convert.ToByte(listkeyTargets.Where(Tar => (73 <= Tar.ID && Tar.ID <= 96)).Select(Tar => Tar.ID).Max() + 1);
                                                }
                                            }
                                        }
                                        // minID 4 marks the fourth group in the header.
                                        minID = 4;
                                    }
                                    else
                                    {
                                        // The chooser gave no recognised group, so the whole slot
                                        // range is treated as one group starting at slot 1.
                                        isDo = true;
                                        minID = 1;
                                    }
                                  
                                }
                            }
                            else
                            {
                                // Modes without a chooser, such as 4, 5, 7 and 13, go straight to
                                // the shared search with group 1.
                                isDo = true;
                                minID = 1;
                            }
                            // Shared path for modes without a group chooser and for unmatched
                            // choices. It considers only slots up to iMax.
                            if (isDo)//判断类目标是否指定需要创建选项
                            {
                                // Here the read-from-device question is asked only when the key
                                // has no loaded targets. For a key that has targets, the search
                                // runs on what is already loaded.
                                if (listkeyTargets == null || listkeyTargets.Count == 0)
                                {
                                    if (!isRemaid2)
                                    {
                                        String msg = String.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99384", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + KeyMode.ToString("D2"), ""), iMax.ToString(), intRowIndex.ToString());
                                        FrmHintDialog fhd = new FrmHintDialog(true, true, isRemaid2, msg);
                                        dl = fhd.ShowDialog();
                                        this.isRemaid2 = CsConst.isNoHintAnyMore;
                                    }
                                    // An OK answer, whether new or remembered in dl, starts a
                                    // device read before the search.
                                    if (dl == DialogResult.OK)
                                    {
                                        if (P != null)
                                        {
                                            P.PanelKey[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                        }
                                        else if (EnviroP != null)
                                        {
                                            EnviroP.MyKeys[Key - 1].BackGroundCheckValidTargets(subnetID, deviceID, iDeviceType, iDevice);
                                        }
                                        if (listkeyTargets != null)
                                        {
                                            bool isDo2 = true;
                                            for (int k = 0; k < listkeyTargets.Count; k++)
                                            {
                                                // With minIDTar1 at 0, the search covers slots 1 to
                                                // iMax. For example, that is 1 to 49 for mode 9 or 1
                                                // to 99 for mode 4.
                                                if (listkeyTargets[k].ID <= iMax)
                                                {
                                                    if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                    {
                                                        toID = listkeyTargets[k].ID;
                                                        isDo2 = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (isDo2)
                                            {
                                                // Continues after the highest slot at or below iMax.
                                                // For example, with iMax 99 and slot 5 the highest
                                                // in use, toID becomes 6.
                                                toID = Convert.ToByte(listkeyTargets.Where(Tar => Tar.ID <= iMax).Select(Tar => Tar.ID).Max() + 1);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // If the user declined reading from the device, filling
                                        // starts at slot 1.
                                        toID = 1;
                                    }
                                }
                                else
                                {
                                    if (listkeyTargets != null)
                                    {
                                        bool isDo2 = true;
                                        for (int k = 0; k < listkeyTargets.Count; k++)
                                        {
                                            if (listkeyTargets[k].ID <= iMax)
                                            {
                                                if (listkeyTargets[k].Type == 0 || listkeyTargets[k].Type == 255)
                                                {
                                                    toID = listkeyTargets[k].ID;
                                                    isDo2 = false;
                                                    break;
                                                }
                                            }
                                        }
                                        if (isDo2)
                                        {
                                            // If no loaded target has an ID at or below iMax, Max
                                            // runs on an empty set and throws
                                            // InvalidOperationException. The catch then ends the
                                            // drop.
                                            toID = Convert.ToByte(listkeyTargets.Where(Tar => Tar.ID <= iMax).Select(Tar => Tar.ID).Max() + 1);
                                        }
                                    }

                                }
                            }
                        }

                        if (bl == true)
                        {
                            // Every row of Dgv is sent in row order, not only the selected rows.
                            // The slot rises by one for each row that is kept.
                            for (int i = 0; i < Dgv.RowCount; i++)
                            {
                                // Rows past the slot cap are skipped, not failed. For example, in
                                // the bl2 group toID 98 gives 98 - 49 = 49 <= 49 and is kept,
                                // while 99 gives 50 and is dropped.
                                if (toID - minIDTar1 <= iMax)
                                {
                                    // Each record is 9 bytes for ordinary devices. It is widened
                                    // to 12 bytes below for Enviro panels.
                                    byte[] TargetCMD = new Byte[9];
                                    // Byte 0 is the key number and byte 1 the target slot. Bytes 2
                                    // to 8 come from the grid row.
                                    TargetCMD[0] = Convert.ToByte(this.dgvButton[0, index].Value.ToString());
                                    TargetCMD[1] = toID;
                                    // The returned array must hold at least 9 bytes, since bytes 2
                                    // to 8 are copied from it. A shorter array makes Array.Copy
                                    // throw.
                                    byte[] valueAry = RENVETOSysPF.GetReadyCMDDataFromDataGrid(Dgv, i, iDeviceType);
                                    // Only bytes 2 to 8 of the row data are used. Its first two
                                    // bytes are replaced by this key and slot.
                                    Array.Copy(valueAry, 2, TargetCMD, 2, 7);

                                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(iDeviceType))
                                    {
                                        // The 9 bytes are copied aside first because TargetCMD is
                                        // then replaced by a new 12-byte array.
                                        byte[] TargetCmd = new byte[9];
                                        Array.Copy(TargetCMD, 0, TargetCmd, 0, 9);
                                        // Enviro panels take 12-byte records. The extra bytes are
                                        // 4 and 36 for the 36-button models and 5 and 60 for the
                                        // others, while byte 10 stays 0.
                                        TargetCMD = new byte[12];//add this 3 byte for enviro
                                        Array.Copy(TargetCmd, 0, TargetCMD, 0, 9);
                                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(iDeviceType))
                                        {
                                            TargetCMD[9] = 4;
                                            TargetCMD[11] = 36;
                                        }
                                        else
                                        {
                                            TargetCMD[9] = 5;
                                            TargetCMD[11] = 60;
                                        }
                                    }
                                    // Records leave the queue in the order they were added, which
                                    // is rising slot order.
                                    CsConst.TargetsBuf.Enqueue(TargetCMD);

                                    // toID is a byte, so Convert.ToByte throws an
                                    // OverflowException once it would pass 255. The catch below
                                    // then ends the drop without sending anything.
                                    toID = Convert.ToByte(toID + 1);
                                }
                            }
                        }
                        else
                        {
                            // Each template command is copied field by field into the same 9-byte
                            // layout that a grid row produces.
                            foreach (UVCMD.ControlTargets CT in CsConst.myTemplates[intTarTmpRow].GpCMD)
                            {
                                if (toID - minIDTar1 <= iMax)
                                {
                                    // The template path builds the same layout from CT: type,
                                    // subnet, device ID and the four parameters.
                                    byte[] TargetCmd = new byte[9];
                                    TargetCmd[0] = Convert.ToByte(this.dgvButton[0, index].Value.ToString());
                                    TargetCmd[1] = toID;
                                    TargetCmd[2] = CT.Type;
                                    TargetCmd[3] = CT.SubnetID;
                                    TargetCmd[4] = CT.DeviceID;
                                    TargetCmd[5] = CT.Param1;
                                    TargetCmd[6] = CT.Param2;
                                    TargetCmd[7] = CT.Param3;
                                    TargetCmd[8] = CT.Param4;

                                    // Enviro panels get the same 12-byte widening as on the grid
                                    // path.
                                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(iDeviceType))
                                    {
                                        byte[] TargetCMD = new byte[9];
                                        Array.Copy(TargetCmd, 0, TargetCMD, 0, 9);
                                        TargetCmd = new byte[12];//add this 3 byte for enviro
                                        Array.Copy(TargetCMD, 0, TargetCmd, 0, 9);
                                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(iDeviceType))
                                        {
                                            TargetCmd[9] = 4;
                                            TargetCmd[11] = 36;
                                        }
                                        else
                                        {
                                            TargetCmd[9] = 5;
                                            TargetCmd[11] = 60;
                                        }
                                    }
                                    CsConst.TargetsBuf.Enqueue(TargetCmd);
                                    // Slots advance only for kept commands, so a template longer
                                    // than the free range is cut off at the cap.
                                    toID = Convert.ToByte(toID + 1);
                                }
                            }
                        }

                        // The download header goes in a fresh list so that only this key's header
                        // is sent.
                        CsConst.MyUPload2DownLists = new List<byte[]>();
                        // Bytes 13 to 29 of the header stay zero.
                        byte[] UD = new byte[30];
                        UD[0] = subnetID;
                        UD[1] = deviceID;
                        // Command 0xE002 is written high byte first: 0xE0, then 0x02. The device
                        // type and device index below use the same high-then-low split.
                        int iCommand = 0xE002;
                        // 0xE002 is 57346. Dividing by 256 gives 224 (0xE0), and the remainder is
                        // 2.
                        UD[2] = Convert.ToByte(iCommand / 256);
                        UD[3] = Convert.ToByte(iCommand % 256);
                        // For example, device type 1000 is written as 3 and 232.
                        UD[4] = Convert.ToByte(iDeviceType / 256);
                        UD[5] = Convert.ToByte(iDeviceType % 256);
                        // For example, device index 300 is written as 1 and 44.
                        UD[6] = Convert.ToByte(iDevice / 256);
                        UD[7] = Convert.ToByte(iDevice % 256);
                        UD[8] = 0x01;
                        // This count is taken after queuing, so it always matches the records in
                        // TargetsBuf. Convert.ToByte throws if more than 255 were queued.
                        UD[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
                        // UD[10] and UD[11] carry the chosen group and the slot offset before it.
                        // For mode 18 with group 3 chosen, they are 3 and 48.
                        UD[10] = minID;
                        UD[11] = minIDTar1;
                        // UD[12] repeats the key number that also opens every record.
                        UD[12] = Convert.ToByte(Key);
                        CsConst.MyUPload2DownLists.Add(UD);
                        CsConst.MyUpload2Down = 5;
                        // The header and queue must both be filled before this modal dialog opens.
                        FrmDownloadShow frmdownloaddata = new FrmDownloadShow();
                        frmdownloaddata.ShowDialog();
                        // Key target info is refreshed for this device after the download dialog
                        // closes.
                        RENVETOSysPF.sysKeyTargetInfo(strSender, iDevice);
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure, such as a missing cell value or a key number past the end of the
                // key list, ends the drop with only debug output. Records already queued stay in
                // CsConst.TargetsBuf until the next drop resets it.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return;
            }
        }
        #endregion
    }
}
