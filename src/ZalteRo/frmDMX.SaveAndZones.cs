/*
 * Saves a DMX device's settings, sets up the form's controls by device type, and edits how
 * channels are grouped into zones. What a save does depends on the tab: the network tab becomes
 * one byte packet queued on CsConst.mySends, while the dimming profile tab fills one of four
 * profile arrays and, like every tab but the network one, then runs tsbDown_Click(1). Zone state
 * lives in oDMX.Areas and oDMX.arayZoneChnInfo, which holds one owner area ID per channel, with 0
 * meaning unassigned. tvZone shows the areas as top nodes keyed by ID, which the delete paths
 * assume are in Areas order, and dgvZoneChn1 lists the unassigned channels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace ZalteRo
{
    public partial class frmDMX : Form
    {
        #region 事件
        /// <summary>
        /// isSaved is cleared first and set again only when the chosen branch finishes without an
        /// exception, so btnSaveAndClose4_Click closes the form only after a save that got through.
        /// Any exception, from parsing or from the send, stops the branch where it happened and is
        /// shown as a warning box with its message.
        /// </summary>
        private void btnSave4_Click(object sender, EventArgs e)//DMX
        {
            isSaved = false;
            try
            {
                setActivePage();
                if (tab1.SelectedTab == tabPage1)
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    string ip = txtIP.UserControlText;
                    string router = txtRouter.UserControlText;
                    string mask = txtMask.UserControlText;

                    // Packet layout: bytes 0-3 IP, 4-7 router, 8-10 three fixed values, 11-13
                    // three hex fields, 14-15 port, 16 DMX channel, 17-18 DMX port, 19-22 subnet
                    // mask. The 512-channel device types get the 19-byte form without the mask,
                    // which matches Load hiding the mask box for them.
                    byte[] dat = new byte[23];

                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                    {
                        dat = new byte[19];
                    }

                    // Each address must be four dotted parts of 0-255. A shorter text or a larger
                    // part throws, and the catch below tells the user and sends nothing.
                    dat[0] = Convert.ToByte(ip.Split('.')[0].ToString());
                    dat[1] = Convert.ToByte(ip.Split('.')[1].ToString());
                    dat[2] = Convert.ToByte(ip.Split('.')[2].ToString());
                    dat[3] = Convert.ToByte(ip.Split('.')[3].ToString());
                    dat[4] = Convert.ToByte(router.Split('.')[0].ToString());
                    dat[5] = Convert.ToByte(router.Split('.')[1].ToString());
                    dat[6] = Convert.ToByte(router.Split('.')[2].ToString());
                    dat[7] = Convert.ToByte(router.Split('.')[3].ToString());
                    dat[8] = 72;
                    dat[9] = 68;
                    dat[10] = 76;
                    // These three boxes are read as hexadecimal, so "1A" gives 26; a value above
                    // FF throws and the save ends in the catch.
                    dat[11] = Convert.ToByte(txt4.Text, 16);
                    dat[12] = Convert.ToByte(txt5.Text, 16);
                    dat[13] = Convert.ToByte(txt6.Text, 16);
                    // Ports go high byte first: 6000 gives 6000 / 256 = 23 and 6000 % 256 = 112,
                    // since 23 * 256 = 5888. A port above 65535 makes the high byte exceed 255,
                    // and any negative port gives a negative part, so Convert.ToByte throws in
                    // both cases.
                    int port = Convert.ToInt32(txtPort.Text);
                    dat[14] = Convert.ToByte(port / 256);
                    dat[15] = Convert.ToByte(port % 256);
                    // The DMX channel is plain decimal, so only 0-255 passes here;
                    // txtDMXChannel_Leave runs the box through IsNumStringMode with that same
                    // range when focus leaves it.
                    dat[16] = Convert.ToByte(txtDMXChannel.Text);
                    // port is reused for the DMX port, split the same way into bytes 17 and 18.
                    port = Convert.ToInt32(txtDMXPort.Text);
                    dat[17] = Convert.ToByte(port / 256);
                    dat[18] = Convert.ToByte(port % 256);

                    // The mask is written only for the types that got the 23-byte array; on the
                    // 19-byte form, index 19 would be out of range.
                    if (!DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) && !DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                    {
                        dat[19] = Convert.ToByte(mask.Split('.')[0].ToString());
                        dat[20] = Convert.ToByte(mask.Split('.')[1].ToString());
                        dat[21] = Convert.ToByte(mask.Split('.')[2].ToString());
                        dat[22] = Convert.ToByte(mask.Split('.')[3].ToString());
                    }

                    // Command 0xF001 is queued with the device's subnet and device IDs and its IP.
                    // If any field above failed to parse, the throw comes before this line, so
                    // nothing is queued.
                    CsConst.mySends.AddBufToSndList(dat, 0xF001, SubnetID, DeviceID, false, true, true, false, oDMX.DevicestrIP);
                }
                else if (tab1.SelectedTab == tabDimmimgProfile)
                {
                    // One profile byte per grid row, taken from column 1 after IsNumStringMode
                    // with range 0-255. A cell with a null Value makes ToString throw, so no
                    // profile array is touched.
                    byte[] dat = new byte[gridValueTable.RowCount];
                    for (int i = 0; i < gridValueTable.RowCount; i++)
                    {
                        dat[i] = System.Convert.ToByte(HDLPF.IsNumStringMode(gridValueTable[1, i].Value.ToString(), 0,255));
                    }

                    // The combo's index picks profile 1 to 4. Array.Copy needs the target to hold
                    // at least as many bytes as the grid has rows, or it throws before
                    // tsbDown_Click runs. With no selection (index -1) nothing is copied, but
                    // tsbDown_Click(1) still runs.
                    if (cboDimmingProfile.SelectedIndex == 0)
                    {
                        Array.Copy(dat, 0, oDMX.DimProFile1, 0,dat.Length);
                    }
                    else if (cboDimmingProfile.SelectedIndex == 1)
                    {
                        Array.Copy(dat, 0, oDMX.DimProFile2, 0, dat.Length);
                    }
                    else if (cboDimmingProfile.SelectedIndex == 2)
                    {
                        Array.Copy(dat, 0, oDMX.DimProFile3, 0, dat.Length);
                    }
                    else if (cboDimmingProfile.SelectedIndex == 3)
                    {
                        Array.Copy(dat, 0, oDMX.DimProFile4, 0, dat.Length);
                    }

                    tsbDown_Click(1);
                }
                else
                {
                    tsbDown_Click(1);
                }
                isSaved = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The cursor is reset after the try, so it returns to normal whether the save
            // succeeded or showed an error.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        /// <summary>
        /// When the host is not a Panel inside a Form, the as casts give null, the Close call
        /// throws, and the empty catch leaves the form open without a message.
        /// </summary>
        private void btnSaveAndClose4_Click(object sender, EventArgs e)//DMX
        {
            try
            {
                // Save runs first; a save that fails keeps the form open. The form is closed through
                // its host panel's parent form, so it only works when the form is hosted in a Panel.
                btnSave4_Click(null, null);
                if (isSaved) ((this.Parent as System.Windows.Forms.Panel).Parent as Form).Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// On leaving, the box text is replaced by IsNumStringMode's result for the range 0-255,
        /// the range the save's Convert.ToByte accepts. The caret is then moved to the end of the
        /// new text.
        /// </summary>
        private void txtDMXChannel_Leave(object sender, EventArgs e)//DMX
        {
            string str1 = txtDMXChannel.Text;
            txtDMXChannel.Text = HDLPF.IsNumStringMode(str1, 0, 255);
            txtDMXChannel.SelectionStart = txtDMXChannel.Text.Length;
        }
        #region 检测控件只能输入十六进制数
        /// <summary>
        /// Backspace (char 8) always passes. Any other key whose character is not a hex digit is
        /// marked handled, so it never reaches the box.
        /// </summary>
        private void txt4_KeyPress(object sender, KeyPressEventArgs e)//DMX
        {
            string ss = "abcdefABCDEF1234567890";
            if (e.KeyChar != (char)8)
            { if (ss.IndexOf(e.KeyChar.ToString()) < 0) { e.Handled = true; } }
        }
        #endregion
        /// <summary>
        /// Works like the channel box but with 0-65535, the range the save's two-byte split can
        /// encode. Any exception from the helper or the text update ends silently in the empty
        /// catch.
        /// </summary>
        private void txtDMXPort_Leave(object sender, EventArgs e)//DMX
        {
            try
            {
                string str1 = txtDMXPort.Text;
                txtDMXPort.Text = HDLPF.IsNumStringMode(str1, 0, 65535);
                txtDMXPort.SelectionStart = txtDMXPort.Text.Length;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shown comes after Load, so the controls Load configured are in place when the network
        /// tab is removed for edit mode 0 and the refresh handler runs with btnRef4 as sender.
        /// </summary>
        private void frmDMX_Shown(object sender, EventArgs e)//DMX
        {
            if (CsConst.MyEditMode == 0)
            {
                tab1.TabPages.Remove(tabPage1);
            }
            
            btnRef4_Click(btnRef4,null);
        }
        /// <summary>
        /// Each control is set by whether mintDeviceType is in one of the DMXDeviceTypeList sets.
        /// The checks are independent, so a type in several sets gets each effect, and a later line
        /// can undo an earlier one. Everything is in one try, so an exception part way leaves the
        /// remaining controls unchanged.
        /// </summary>
        private void frmDMX_Load(object sender, EventArgs e)//DMX
        {
            try
            {
               
                cbFormat.Items.Clear();
                cbFormat.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01210", ""));
                cbFormat.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "01211", ""));
                // Index 1, the second of the two INI texts, is the default format.
                cbFormat.SelectedIndex = 1;//默认值
                cbFormat.Visible = DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType);
                lbFormat.Visible =DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType);
                // cl7 is shown for the 512-channel and 99-serial types. The old-48 check runs
                // after this and wins, so a type that is in an allowing set and in old-48 ends up
                // hidden.
                cl7.Visible = (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType)) || DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(mintDeviceType);

                if (DMXDeviceTypeList.old48DMXDeviceTypeLists.Contains(mintDeviceType))
                    cl7.Visible = false;

                // Both panels show for plain DMX types and the 512 normal types. They stay hidden
                // for a type that is only in DMXWith512DeviceType.
                pnl1.Visible = DMXDeviceTypeList.DMXDeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType);
                pnl2.Visible = DMXDeviceTypeList.DMXDeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType); 

                // For the 512-channel types, the scene light box takes 0-255, and the mask is
                // hidden to match the 19-byte save packet. The scene label keeps its text up to
                // the first dash and then ends in "-512)", so a label "Scene(0-99)" would become
                // "Scene(0-512)".
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                {
                    txtSceneLight.MinValue = 0;
                    txtSceneLight.MaxValue = 255;
                    txtSceneLight.SetMinMax();
                    lbMask.Visible = false;
                    txtMask.Visible = false;
                    lbScene.Text = lbScene.Text.Split('-')[0].ToString() + "-512)";
                }
                

                


                //对象赋值
                cbType.Items.Clear();
                cbType.Items.AddRange(CsConst.LoadType);

                dgvcmbSequenceMode.Items.Clear();
                // Sequence modes come from the five INI keys "00180" to "00184", because each key
                // is "0018" followed by the loop index.
                for (int i = 0; i < 5; i++)
                    dgvcmbSequenceMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0018" + i.ToString(), ""));

                dgvcmbStepCount.Items.Clear();

                // The highest step count is 99 by default, 12 for the every-area-sequence types
                // and 36 for the 5800 types. The 5800 check comes second, so it wins for a type in
                // both lists. The loop is inclusive, so 99 gives the 100 entries 0 to 99.
                int nn = 99;
                if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType))
                    nn = 12;

                if (DMXDeviceTypeList.DMXSpecialDeviceType5800.Contains(mintDeviceType))
                    nn = 36;



                for (int i = 0; i <= nn; i++)
                {
                    dgvcmbStepCount.Items.Add(i.ToString());
                }

                dgvcmbRunTimes.Items.Clear();
                // The first run-times entry is an INI text, followed by 1 to 99. An item's index
                // therefore equals its run count for 1-99, and index 0 holds the text entry.
                dgvcmbRunTimes.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "99895", ""));
                for (int i = 0; i < 99; i++)
                {
                    dgvcmbRunTimes.Items.Add((i + 1).ToString());
                }

                SelectScens.Items.Clear();
                // The scene picker uses the same 99, 12 or 36 limit, with a dash after each
                // number. For the 512-channel types it is rebuilt as 0 to 512, which is 513
                // entries.
                nn = 99;
                if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType))
                    nn = 12;
                if (DMXDeviceTypeList.DMXSpecialDeviceType5800.Contains(mintDeviceType))
                    nn = 36;

                for (int i = 0; i <= nn; i++)
                {
                    SelectScens.Items.Add(i.ToString() + "-");
                }

                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                {
                    SelectScens.Items.Clear();
                    for (int i = 0; i <= 512; i++)
                    {
                        SelectScens.Items.Add(i.ToString() + "-");
                    }
                }

                clExit.Items.Clear();
                clExit.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00041", ""));
                clExit.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00042", ""));

                //区域选择

                tvZone.HideSelection = false;
                // With HideSelection off, the selected zone stays highlighted after focus moves to
                // the channel grid, where btn1_Click and btn2_Click still act on
                // tvZone.SelectedNode. Text drawing is handed to RENVETOSysPF.treeView_DrawNode.
                tvZone.DrawMode = TreeViewDrawMode.OwnerDrawText;

                tvZone.DrawNode += new DrawTreeNodeEventHandler(
                        RENVETOSysPF.treeView_DrawNode);

                bool mySeq = DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType);

                if (CsConst.MyEditMode == 0)
                {
                    btnLoad.Visible = false;
                    btnOutputOff.Visible = false;
                    btnRefreshLevel.Visible = false;
                    btnRef4.Visible = false;
                    chbOutput.Visible = false;

                    btnFreeSeq.Visible = false;
                    btnRestoreSeq.Visible = false;
                }

                // Tabs are removed by type: logic channels for the 512-channel and old-48 types,
                // network and zone tabs for the every-area-sequence types, and dimming profiles
                // for any type outside DMXHasDimmingProfileDeviceTypeList.
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType)|| DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                {
                    tab1.TabPages.Remove(tabLogicChannel);
                }

                if (DMXDeviceTypeList.DMXEveryAreaHasSequenceDeviceTypeLists.Contains(mintDeviceType))
                {
                    tab1.TabPages.Remove(tabPage1);
                    tab1.TabPages.Remove(tabZone);
                }

                if (DMXDeviceTypeList.old48DMXDeviceTypeLists.Contains(mintDeviceType))
                {
                    tab1.TabPages.Remove(tabLogicChannel);
                }

                if (!DMXDeviceTypeList.DMXHasDimmingProfileDeviceTypeList.Contains(mintDeviceType))
                {
                    tab1.TabPages.Remove(tabDimmimgProfile);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Copies the clicked zone's name into txtAddZone; a click on a channel node uses its
        /// parent zone. isRead is set during the copy and cleared after the catch, so it never
        /// stays set when the copy fails.
        /// </summary>
        private void tvZone_MouseDown(object sender, MouseEventArgs e)//DMX
        {
            try
            {
                TreeNode node = this.tvZone.GetNodeAt(e.X, e.Y);

                if (node == null) return;

                isRead = true;

                if (node.Level == 1)
                    node = node.Parent;

                string szID = node.Text.Split('-')[0].ToString();


                // The prefix up to the first dash is cut off: "3-Kitchen" gives szID "3", then the
                // 7 characters from index 2, "Kitchen". Text without a dash makes Substring start
                // past the end, and the catch leaves the box as it was.
                txtAddZone.Text = node.Text.Substring(szID.Length + 1, node.Text.Length - szID.Length - 1);
            }
            catch
            {

            }
            isRead = false;
        }

        /// <summary>
        /// Adds one zone to oDMX.Areas and tvZone, but only when channels are loaded and the
        /// unassigned grid has at least one row. The zone limit is the public mode group maximum
        /// capped at 48, then forced to 48 for the 512-channel types or to 16 for the 16-zone
        /// types. At the limit, a message box is shown and nothing is added.
        /// </summary>
        private void btnAddZone_Click(object sender, EventArgs e)//DMX
        {
            try
            {
                if (oDMX == null) return;

                if (oDMX.Chans == null || oDMX.Chans.Count == 0)
                    return;

                if (dgvZoneChn1.RowCount <= 0) return;

                int maxNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(mintDeviceType);

                if (maxNum > 48) maxNum = 48;

                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                {
                    maxNum = 48;                
                }
                else if(DMXDeviceTypeList.DMXWithMaxZoneCount16DeviceTyplists.Contains(mintDeviceType))
                {
                    maxNum = 16;
                }



                if (tvZone.Nodes.Count >= maxNum)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99462", ""), "", MessageBoxButtons.OK, MessageBoxIcon.None,
                       MessageBoxDefaultButton.Button1);

                    return;
                }

                int newAreaId = 1;

                #region Determine next areaId ,idArea must increase progressively

                // With areas present, iend becomes the highest ID, but never below 1. itemp starts
                // at 1 and drops only for a nonzero ID under it, so for IDs of 0 or more it stays
                // 1. The result is therefore always iend + 1. IDs {1, 2, 4} give iend 4; the gap
                // scan finds 3, but since 3 <= 4 the ID becomes 5. IDs {1} make itemp equal iend,
                // which gives 2.
                int istart = 1; int iend = 1; int itemp = 1;

                if (oDMX.Areas.Count > 0)
                {
                    foreach (DMX.Area ar1 in oDMX.Areas)
                    {
                        if (ar1.ID >= iend)
                            iend = ar1.ID;
                        if (ar1.ID < itemp && ar1.ID != 0)
                            itemp = ar1.ID;

                    }

                    if (itemp == iend)
                    {
                        if (itemp == 1)
                        {
                            newAreaId = 2;
                        }
                        else
                        {
                            newAreaId = 1;
                        }
                    }
                    else if (iend > itemp)
                    {
                        for (int i = itemp; i <= iend; i++)
                        {
                            bool ss = true;
                            for (int z = 0; z < oDMX.Areas.Count; z++)
                            {
                                if (oDMX.Areas[z].ID == i)
                                {
                                    ss = false;
                                    break;
                                }
                            }
                            if (ss)
                            {
                                newAreaId = i; break;
                            }
                        }

                        if (newAreaId <= iend)
                        {
                            newAreaId = iend + 1;
                        }
                    }

                }
                else
                    newAreaId = 1;

                #endregion

                DMX.Area newArea = new DMX.Area();
                // The new zone's name is whatever txtAddZone holds, which a click on a zone fills
                // with that zone's name.
                newArea.ID = Convert.ToByte(newAreaId);
                newArea.Remark = txtAddZone.Text;

                // Each new zone gets 13 scenes, IDs 0 to 12. Each scene has one zero light level
                // per channel in oDMX.Chans and time 0, and scene 0 is the default.
                newArea.Scen = new List<DMX.Scene>();
                for (int i = 0; i <= 12; i++)//场景默认0-12
                {
                    DMX.Scene sce = new DMX.Scene();
                    sce.ID = (byte)i;
                    sce.Remark = "Scene" + i.ToString();
                    sce.light = new byte[oDMX.Chans.Count].ToList<byte>();
                    sce.Time = 0;

                    newArea.Scen.Add(sce);
                }
                newArea.bytDefaultSce = 0;

                // In edit mode 0 only, setSceneSeqInfo is given the device type and the new area
                // before the area joins the list.
                if (CsConst.MyEditMode == 0)
                {
                    oDMX.setSceneSeqInfo(mintDeviceType, newArea);
                }

                oDMX.Areas.Add(newArea);
                // The node key is the area ID, which btn1_Click writes into arayZoneChnInfo, while
                // the visible number is the node's position. With IDs {1, 2, 4}, a new zone gets
                // ID 5 but the text "4-name". lb22 then shows the zone count.
                tvZone.Nodes.Add(newArea.ID.ToString(), (tvZone.Nodes.Count + 1).ToString() + "-" + newArea.Remark, 1, 1);

                lb22.Text = tvZone.Nodes.Count.ToString();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes the selected zone together with its channel assignments; a selected channel node
        /// does nothing here.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)//DMX
        {

            try
            {
                if (tvZone.Nodes == null) return;
                if (oDMX == null) return;
                if (oDMX.Areas == null) return;
                if (tvZone.SelectedNode == null) return;

                TreeNode node1 = tvZone.SelectedNode;

                if (node1.Level == 0)
                {
                    int nn = tvZone.SelectedNode.Index;

                    // Each later area's ID drops by one, and the channels it owns in
                    // arayZoneChnInfo follow, before RemoveAt, which would shift the indices this
                    // loop walks. The tree index nn is used on oDMX.Areas, so both must be in the
                    // same order. With IDs 1, 2, 3 and index 0 deleted, area 2 becomes 1 and area
                    // 3 becomes 2, each with its channels.
                    for (int i = nn + 1; i < oDMX.Areas.Count; i++)
                    {
                        for (int j = 0; j < oDMX.arayZoneChnInfo.Length; j++)
                        {
                            if (oDMX.arayZoneChnInfo[j] == oDMX.Areas[i].ID)
                            {
                                oDMX.arayZoneChnInfo[j] = Convert.ToByte(oDMX.Areas[i].ID - 1);
                            }
                        }
                        oDMX.Areas[i].ID = Convert.ToByte(oDMX.Areas[i].ID - 1);
                    }
                    oDMX.Areas.RemoveAt(nn);

                    // The deleted zone's channels still hold its old ID, which a renumbered zone
                    // may now share. They are therefore cleared by the channel number in each
                    // child's text, and each call rebuilds the unassigned grid.
                    foreach (TreeNode node in tvZone.SelectedNode.Nodes)
                    {
                        DeleteNodeInAreaForm(node.Text);
                    }

                    // The node is removed only after the loop, since the loop reads its children.
                    tvZone.SelectedNode.Remove();

                    // Visible numbers are rebuilt as 1..n. Only the text after the first dash is
                    // kept, so a name's later dash-parts are dropped here. Each node's key follows
                    // its area's new ID, which channel assignment reads back.
                    for (int i = 0; i < tvZone.Nodes.Count; i++)
                    {
                        string s = tvZone.Nodes[i].Text.Split('-')[1];
                        tvZone.Nodes[i].Text = (i + 1).ToString() + "-" + s;
                        tvZone.Nodes[i].Name = oDMX.Areas[i].ID.ToString();
                    }

                    lb22.Text = tvZone.Nodes.Count.ToString();

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Unassigns one channel from text such as "7-Spot": the number before the first dash is
        /// the 1-based channel, so arayZoneChnInfo[6] becomes 0. The unassigned grid is then
        /// rebuilt so the channel appears there again. If the first part is not a number, int.Parse
        /// throws and nothing changes.
        /// </summary>
        private void DeleteNodeInAreaForm(string strName)//DMX
        {
            try
            {

                int index = int.Parse(strName.Split('-')[0].ToString());

                oDMX.arayZoneChnInfo[index - 1] = 0;

                resetChnsWaittingAllocation();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Rebuilds dgvZoneChn1 with one row, in channel order, for each channel whose owner byte
        /// is 0: its 1-based number, its remark from oDMX.Chans and an unticked test box. isRead is
        /// held during the rebuild so dgvZoneChn1_CellValueChanged ignores value changes it raises.
        /// If Chans is shorter than arayZoneChnInfo, the exception ends the rebuild with the rows
        /// added so far.
        /// </summary>
        private void resetChnsWaittingAllocation()
        {
            try
            {
                isRead = true;
                dgvZoneChn1.Rows.Clear();
                for (int i = 0; i < oDMX.arayZoneChnInfo.Length; i++)
                {
                    if (oDMX.arayZoneChnInfo[i] == 0)
                    {
                        string strIndex = "";

                        strIndex = (i + 1).ToString();

                       
                        object[] ss = new object[] { strIndex, oDMX.Chans[i].Remark, false };
                        dgvZoneChn1.Rows.Add(ss);

                    }
                }
            }
            catch
            {

            }
            isRead = false;
        }

        /// <summary>
        /// Assigns the grid's selected channels to the selected zone, or to the parent zone when a
        /// channel node is selected. Each channel's owner byte becomes the zone node's Name, and a
        /// "number-remark" child is inserted and later sorted into place. The row then leaves the
        /// grid. Nothing happens when no node is selected.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)//DMX
        {
            try
            {
                if (tvZone.SelectedNode != null && tvZone.SelectedNode.Level == 0)
                {
                    foreach (DataGridViewRow row in dgvZoneChn1.SelectedRows)
                    {
                        if (row.Selected)
                        {
                            int ii = int.Parse(row.Cells[0].Value.ToString());
                            // Name holds the area ID as text, so with IDs {1, 2, 4} the third zone
                            // writes 4 even though it is shown as "3-...".
                            oDMX.arayZoneChnInfo[ii - 1] = System.Convert.ToByte(tvZone.SelectedNode.Name.ToString());

                            tvZone.SelectedNode.Nodes.Insert(0, null, row.Cells[0].Value.ToString() + "-" + oDMX.Chans[ii - 1].Remark, 0, 0);


                            dgvZoneChn1.Rows.Remove(row);
                        }
                    }

                    //将Trancking中的Channel按照ID大小进行升序排列
                    SortNodesByText(tvZone.SelectedNode);
                }
                else if (tvZone.SelectedNode != null && tvZone.SelectedNode.Level == 1)
                {
                    foreach (DataGridViewRow row in dgvZoneChn1.SelectedRows)
                    {
                        if (row.Selected)
                        {
                            int ii = int.Parse(row.Cells[0].Value.ToString());
                            oDMX.arayZoneChnInfo[ii - 1] = System.Convert.ToByte(tvZone.SelectedNode.Parent.Name.ToString());

                            tvZone.SelectedNode.Parent.Nodes.Insert(0, null, row.Cells[0].Value.ToString() + "-" + oDMX.Chans[ii - 1].Remark, 0, 0);


                            dgvZoneChn1.Rows.Remove(row);
                        }
                    }
                    //将LargeLogicChan中的Channel按照ID大小进行升序排列
                    SortNodesByText(tvZone.SelectedNode.Parent);

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Orders a node's children ascending by the number before the first dash in their text.
        /// Each child's number and original index go into intarray's two rows, and the nodes are
        /// kept in childArray. After sorting, the children are cleared and re-added from childArray
        /// in the new order. A child without a leading number throws while being read, before the
        /// Clear, so the order stays as it was.
        /// </summary>
        private void SortNodesByText(TreeNode node)
        {
            TreeNodeCollection childNodes = node.Nodes;
            TreeNode[] childArray = new TreeNode[childNodes.Count];
            int[,] intarray = new int[2, childNodes.Count];
            try
            {
                for (int i = 0; i < childNodes.Count; i++)
                {

                    intarray[0, i] = Convert.ToInt32(childNodes[i].Text.Split('-')[0].ToString());
                    intarray[1, i] = i;
                    childArray[i] = new TreeNode();
                    childArray[i] = childNodes[i];


                }
                // intarray.Length / 2 is the child count, since the array has two rows. For each
                // position i, every later entry smaller than the one held at i is swapped in, with
                // tempint and tempnode tracking what i holds; numbers 9, 3, 5 become 3, 5, 9. The
                // test is strict, so equal numbers are never swapped.
                for (int i = 0; i < intarray.Length / 2; i++)
                {
                    int tempint = 0;
                    int tempnode = 0;
                    tempint = intarray[0, i];
                    tempnode = intarray[1, i];

                    for (int j = i + 1; j < intarray.Length / 2; j++)
                    {
                        int Jint = intarray[0, j];
                        int itjode = intarray[1, j];


                        if (intarray[0, j] < intarray[0, i])
                        {
                            intarray[0, i] = Jint;
                            intarray[1, i] = itjode;

                            intarray[0, j] = tempint;
                            intarray[1, j] = tempnode;
                            tempint = Jint;
                            tempnode = itjode;


                        }


                    }
                }
                // The same node objects are re-added from childArray, so each keeps its own text
                // and settings.
                node.Nodes.Clear();
                for (int i = 0; i < intarray.Length / 2; i++)
                {
                    node.Nodes.Add(childArray[intarray[1, i]]);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removes channel assignments. With a channel node selected, that one channel goes back to
        /// the unassigned grid. With a zone node selected, all its channels go back and the empty
        /// zone stays. Cancelling the question for a zone's last channel leaves everything
        /// unchanged.
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)//DMX
        {
            try
            {
                if (tvZone.Nodes == null) return;
                if (oDMX == null) return;
                if (oDMX.Areas == null) return;
                if (tvZone.SelectedNode == null) return;

                TreeNode node1 = tvZone.SelectedNode;

                if (node1.Level == 1)
                {
                    // Removing the last channel of a zone asks whether to delete the zone too.
                    // The zone is then removed as "Delete zone" removes it: later IDs, their
                    // channels and the node numbers and keys drop by one.
                    if (tvZone.SelectedNode.Parent.Nodes.Count == 1)
                    {
                        DialogResult result = MessageBox.Show("Do you want to remove the blank area as well?", "Warm Hint", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                        if (result == DialogResult.OK)
                        {
                            // The channel is cleared first, so the renumbering below cannot mix it
                            // up with a zone that takes over its zone's ID.
                            DeleteNodeInAreaForm(node1.Text);
                            int nn = tvZone.SelectedNode.Parent.Index;
                            for (int i = nn + 1; i < oDMX.Areas.Count; i++)
                            {
                                for (int j = 0; j < oDMX.arayZoneChnInfo.Length; j++)
                                {
                                    if (oDMX.arayZoneChnInfo[j] == oDMX.Areas[i].ID)
                                    {
                                        oDMX.arayZoneChnInfo[j] = Convert.ToByte(oDMX.Areas[i].ID - 1);
                                    }
                                }
                                oDMX.Areas[i].ID = Convert.ToByte(oDMX.Areas[i].ID - 1);
                            }
                            oDMX.Areas.RemoveAt(nn);

                            // Removing the parent also removes the selected channel node.
                            tvZone.SelectedNode.Parent.Remove();

                            for (int i = 0; i < tvZone.Nodes.Count; i++)
                            {
                                string s = tvZone.Nodes[i].Text.Split('-')[1];
                                tvZone.Nodes[i].Text = (i + 1).ToString() + "-" + s;
                                tvZone.Nodes[i].Name = oDMX.Areas[i].ID.ToString();
                            }

                            lb22.Text = tvZone.Nodes.Count.ToString();
                        }
                    }
                    else
                    {
                        DeleteNodeInAreaForm(node1.Text);
                        tvZone.SelectedNode.Remove();
                    }

                }
                else if (node1.Level == 0)
                {
                    // All channels are cleared inside the loop and the child nodes only after it,
                    // because removing nodes during the foreach would change the collection it
                    // walks.
                    foreach (TreeNode node in tvZone.SelectedNode.Nodes)
                    {
                        DeleteNodeInAreaForm(node.Text);
                    }
                    tvZone.SelectedNode.Nodes.Clear();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Live test for one unassigned channel. Ticking column 2 in edit mode 1 queues command
        /// 0x0031 with the channel number in byte 0, 100 in byte 1 when ticked or 0 when not, and
        /// zeros in bytes 2-3. It is skipped for header cells and while isRead is set, so grid
        /// rebuilds send nothing. A channel number above 255 throws in Convert.ToByte and nothing
        /// is sent. The queue call's boolean result is not acted on.
        /// </summary>
        private void dgvZoneChn1_CellValueChanged(object sender, DataGridViewCellEventArgs e)//DMX
        {
            try
            {
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                if (isRead) return;

                if (e.ColumnIndex == 2)
                {
                    if (CsConst.MyEditMode == 1)
                    {
                        byte[] mydata = new byte[4];

                        mydata[0] = System.Convert.ToByte(dgvZoneChn1[0, e.RowIndex].Value.ToString());
                        mydata[2] = 0;
                        mydata[3] = 0;
                        if (dgvZoneChn1[2, e.RowIndex].Value.ToString().ToLower() == "true")
                            mydata[1] = 100;
                        else
                            mydata[1] = 0;

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        if (!CsConst.mySends.AddBufToSndList(mydata, 0x0031, (int)SubnetID, (int)DeviceID, false, false, false, CsConst.minAllWirelessDeviceType.Contains(mintDeviceType), oDMX.DevicestrIP))
                        {
                        }

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Commits the tick as soon as the cell turns dirty, so CellValueChanged fires on the click
        /// rather than only when the cell loses focus.
        /// </summary>
        private void dgvZoneChn1_CurrentCellDirtyStateChanged(object sender, EventArgs e)//DMX
        {
            dgvZoneChn1.CommitEdit(DataGridViewDataErrorContexts.Commit); //这句非常有用，将修改的数据立即提交
        }

        private void dgvZoneChn1_CellContentClick(object sender, DataGridViewCellEventArgs e)//DMX
        {
            // Mono never raises CurrentCellDirtyStateChanged: the click's tick is ended here, so
            // the live test sends it rather than the click before.
            if (e.ColumnIndex == 2) dgvZoneChn1.EndEdit();
        }

        /// <summary>
        /// Reading scenes runs the refresh button's handler, with btnRef4 as sender.
        /// </summary>
        private void btnReadScene_Click(object sender, EventArgs e)//DMX
        {
            btnRef4_Click(btnRef4, null);
        }

        /// <summary>
        /// The combo index becomes currentSceneId, and the zone is the area whose ID is that index
        /// plus one, so index 2 means area ID 3. If MyRead2UpFlags[MyActivePage - 1] is false,
        /// tsbDown_Click(0) runs. Otherwise, a matching area without scenes also triggers
        /// tsbDown_Click(0), one with scenes is only redrawn, and nothing happens when no area has
        /// that ID.
        /// </summary>
        private void cbScene_SelectedIndexChanged(object sender, EventArgs e)//DMX
        {
            try
            {
                if (isRead) return;
                if (cbScene.SelectedIndex < 0) return;
                currentSceneId = (byte)cbScene.SelectedIndex;

                if (!oDMX.MyRead2UpFlags[MyActivePage - 1])
                {
                    tsbDown_Click(0);
                }
                else
                {
                    foreach (DMX.Area ar in oDMX.Areas)
                    {
                        if (ar.ID == Convert.ToByte(currentSceneId + 1))
                        {
                            if (ar.Scen == null || ar.Scen.Count == 0)
                            {
                                tsbDown_Click(0);
                            }
                            else
                            {
                                UpdateDisplayInformationAccordingly(null,null);
                            }
                        }
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Ticking the box replays a click on column 0 of the current scene row through
        /// dgvScenes_CellClick, so that row's handling runs at once; unticking does nothing here.
        /// When rows exist but there is no current row, CurrentRow is null and the exception ends
        /// in the catch.
        /// </summary>
        private void chbOutput_CheckedChanged_1(object sender, EventArgs e)//DMX
        {
            try
            {
                if (chbOutput.Checked)
                {
                    if (dgvScenes.RowCount > 0 && dgvScenes.CurrentRow.Index >= 0)
                    {
                        dgvScenes_CellClick(dgvScenes, new DataGridViewCellEventArgs(0, dgvScenes.CurrentRow.Index));
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// txtSceneRestore's visibility follows the radio buttons before the isRead check, so it
        /// stays in step even while values are loaded. The flag goes to oDMX.Areas at the combo's
        /// index: 0 for rbScenes1 and 1 for rbScenes2. For rbScenes2, an empty restore box first
        /// becomes "0" and its handler runs directly to store the scene number.
        /// isSavePowerOnRestoreFlag is set after either change.
        /// </summary>
        private void rbScenes2_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbScenes1.Checked)
                {
                    txtSceneRestore.Visible = false;
                }
                else if (rbScenes2.Checked)
                {
                    txtSceneRestore.Visible = true;
                }

                if (isRead) return;
                if (cbScene.Items.Count < 0 || cbScene.SelectedIndex < 0) return;

                if (rbScenes1.Checked)
                {
                    DMX.Area ar = oDMX.Areas[cbScene.SelectedIndex];
                    ar.PowerOnRestoreFlag = 0;
                }
                else if (rbScenes2.Checked)
                {
                    DMX.Area ar = oDMX.Areas[cbScene.SelectedIndex];
                    ar.PowerOnRestoreFlag = 1;

                    if (txtSceneRestore.Text == "")
                        txtSceneRestore.Text = "0";

                    txtSceneRestore_TextChanged(null, null);

                }

                oDMX.isSavePowerOnRestoreFlag = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Numeric text is run through IsNumStringMode with 0-512 for the 512-channel types, stored
        /// as an int, or with 0-255 otherwise, parsed as a byte. The result becomes the default
        /// scene of the area at the combo's index. Non-numeric text stores nothing, but
        /// isSavebytDefaultSce is still set.
        /// </summary>
        private void txtSceneRestore_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (cbScene.Items.Count < 0 || cbScene.SelectedIndex < 0) return;

                string str1 = txtSceneRestore.Text;

                if (GlobalClass.IsNumeric(str1))
                {
                    DMX.Area ar = oDMX.Areas[cbScene.SelectedIndex];

                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(mintDeviceType) || DMXDeviceTypeList.DMXWith512NormalDeviceType.Contains(mintDeviceType))
                    {
                        str1 = HDLPF.IsNumStringMode(str1, 0, 512);
                        ar.bytDefaultSce = System.Convert.ToInt32(str1);
                    }
                    else
                    {
                        str1 = HDLPF.IsNumStringMode(str1, 0, 255);
                        ar.bytDefaultSce = byte.Parse(str1);
                    }
                }

                oDMX.isSavebytDefaultSce = true;
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// Works like cbScene_SelectedIndexChanged but for sequences: the index gives
        /// currentSerieId and the area with ID index + 1. A matching area whose Seq is null
        /// triggers tsbDown_Click(0), while any non-null Seq is only redrawn.
        /// </summary>
        private void cmbSequenceChooseZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (cmbSequenceChooseZone.SelectedIndex < 0) return;
                currentSerieId = Convert.ToByte(cmbSequenceChooseZone.SelectedIndex);

                if (!oDMX.MyRead2UpFlags[MyActivePage - 1])
                {
                    tsbDown_Click(0);
                }
                else
                {
                    foreach (DMX.Area ar in oDMX.Areas)
                    {
                        if (ar.ID == Convert.ToByte(currentSerieId + 1))
                        {
                            if (ar.Seq == null)
                            {
                                tsbDown_Click(0);
                            }
                            else
                            {
                                UpdateDisplayInformationAccordingly(null, null);
                            }
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
