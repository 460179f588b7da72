/*
 * Builds the in-memory project model while keeping the tree view tvAll in step with it. The model
 * is myProjectList[0].RoomsList, and each room holds a DevicesList. Most add handlers follow the
 * same path: check the selection and the list, reject some nodes by ImageIndex, climb to the room
 * node, and call FoundRoomID to set the shared field iRoomID. They then build a device with fixed
 * subnet, device and type values, fill its child channels with curStatus[1] = 248, add it to the
 * room, and add a TreeNode for it. Several handlers assume a node's Index equals the matching list
 * index, and others reuse an existing group node, select it, call tvAll_AfterSelect and then read
 * CurrentDevice as its device. Text box handlers write only into a CurrentDevice whose bigType is
 * 254, and most handlers end errors in an empty catch.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;

using ZalteRo.PublicClass;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region "AC Setting event"
        /// <summary>
        /// Adds a floor heating device under the selected room. The menu item's Tag text becomes
        /// smallType, and the existing comment marks 1 as the temperature sensor. The Tag is parsed
        /// before the try block, so a Tag that is not a byte is not swallowed by the empty catch.
        /// </summary>
        private void terrestrialHeatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if (((System.Windows.Forms.ToolStripMenuItem)sender).Tag == null) return;
            byte iSmallType = Convert.ToByte(((System.Windows.Forms.ToolStripMenuItem)sender).Tag.ToString());
            try
            {
                TreeNode myNode = tvAll.SelectedNode;
                // Nodes with image 13, 17 or 18 are rejected, so nothing is added under them.
                if (myNode.ImageIndex == 13 || myNode.ImageIndex == 17 || myNode.ImageIndex == 18) return;
                // A level 1 node is a device under a room, so the handler climbs to its parent
                // room node before resolving the room.
                if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                {
                    myNode = myNode.Parent;
                    FoundRoomID(myNode);
                }
                if (myNode != null && selectNodeIsSenceType(tvAll) == false)
                {
                    // FoundRoomID sets iRoomID from the node, and every RoomsList index below
                    // depends on that value.
                    FoundRoomID(myNode);
                    if(myProjectList[0].RoomsList[iRoomID].DevicesList==null)
                        myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                    RenvetoDevice myDevice = new RenvetoSimpleFloorHeating();
                    if (myDevice != null)
                    {
                        // The ID is one past the room's current device count; with 2 devices
                        // already present, the new one gets ID 3.
                        myDevice.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                        myDevice.subnetID = 1;
                        myDevice.deviceID = 50;
                        myDevice.bigType = 8;
                        //溫感為8-1
                        myDevice.smallType = iSmallType;
                        // The default label comes from INI key "01428", and smallType 1 switches
                        // it to key "99396".
                        myDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "01428");
                        if (iSmallType == 0x01)
                            myDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                        myDevice.iDeviceTextID = 104;
                        RenvetoSimpleFloorHeating myDeviceSPnl = (RenvetoSimpleFloorHeating)myDevice;
                        //最大通道6
                        myDeviceSPnl.sumChns = 6;
                        //溫感時通道為1
                        if (iSmallType == 0x01)
                            myDeviceSPnl.sumChns = 0x01;

                        myDeviceSPnl.sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();

                        // Builds one child per channel with ids 1..sumChns: six children for the
                        // panel, or a single child when smallType is 1.
                        for (byte m = 0x01; m <= myDeviceSPnl.sumChns; m++)
                        {
                            BasicRenvetoSimpleFloorHeating childDevice = new BasicRenvetoSimpleFloorHeating();
                            childDevice.id = m;
                            childDevice.curStatus[1] = 248;

                            // Each child's label joins two INI strings, one after the other.
                            childDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "01428") + CsConst.mstrINIDefault.IniReadValue("public", "99416");
                            if (iSmallType == 0x01)
                                myDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                            myDeviceSPnl.sumFloorHeatings.Add(childDevice);
                        }
                    }
                    // The device is added to the model before its tree node, so both end up under
                    // the same room.
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(myDevice);
 
                    TreeNode tempNode = new TreeNode();
                    tempNode.Text = myDevice.remark;
                    // Image 15 marks this device's node under the room node.
                    tempNode.ImageIndex = 15;
                    tempNode.SelectedImageIndex = 15;
                    myNode.Nodes.Add(tempNode);
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds an HVAC device whose channel count is taken from the combo box text. Index -1 (no
        /// selection) does nothing.
        /// </summary>
        private void tscPanelAC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if (tscPanelAC.SelectedIndex == -1)
            {
            }
            else
            {
                try
                {
                    TreeNode treeNode = tvAll.SelectedNode;
                    // Uses the same node filter and room lookup as the floor heating handler
                    // above.
                    if (treeNode.ImageIndex == 13 || treeNode.ImageIndex == 17 || treeNode.ImageIndex == 18) return;
                    if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
                    {
                        treeNode = treeNode.Parent;
                        FoundRoomID(treeNode);
                    }
                    if (treeNode != null && selectNodeIsSenceType(tvAll) == false)
                    {
                        FoundRoomID(treeNode);
                        RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                        if (roomInfo.DevicesList == null)
                        {
                            roomInfo.DevicesList = new List<RenvetoDevice>();
                        }
                        // Fixed values for this device: deviceID 40, bigType 7, smallType 3. Its
                        // ID is not set here.
                        RenvetoDevice device1 = new RenvetoSimpleHVAC();
                        if (device1 != null)
                        {
                            device1.subnetID = 1;
                            device1.deviceID = 40;
                            device1.bigType = 7;
                            device1.smallType = 3;
                            device1.remark = CsConst.mstrINIDefault.IniReadValue("public", "01603");
                            RenvetoSimpleHVAC simpleAC = (RenvetoSimpleHVAC)device1;
                            simpleAC.sumACChnnels = new List<ACChannel>();
                            // The combo text must parse as a byte; text that does not parse throws
                            // into the empty catch before anything is added.
                            simpleAC.sumChns = Convert.ToByte(tscPanelAC.Text);
                            // Creates one ACChannel per channel with ids 1..sumChns; for example,
                            // text "4" gives channels 1, 2, 3 and 4.
                            for (byte i = 1; i <= simpleAC.sumChns; i++)
                            {
                                ACChannel childDevice = new ACChannel();
                                childDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "01603");
                                childDevice.id = i;
                                childDevice.curStatus[1] = 248;

                                    simpleAC.sumACChnnels.Add(childDevice);
                            }
                            roomInfo.DevicesList.Add(device1);
                        }
                        //AC
                        TreeNode tempNode = new TreeNode();
                        // The AC node is always labeled with INI key "01603" and shown with image
                        // 10.
                        tempNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01603"); ;
                        tempNode.ImageIndex = 10;
                        tempNode.SelectedImageIndex = 10;
                        treeNode.Nodes.Add(tempNode);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// After rows are added, hides the edit controls and writes 1-based row numbers into the
        /// first column of every row.
        /// </summary>
        private void dgvListA_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                // Every row is renumbered, not only the new ones, so the numbers stay 1..RowCount.
                for (int i = 0; i < dgvListA.RowCount; i++)
                    dgvListA.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            catch { }
        }

        /// <summary>
        /// Mirrors the RowsAdded handler so row numbers close the gap left by removed rows.
        /// </summary>
        private void dgvListA_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                setAllControlVisible(false);
                for (int i = 0; i < dgvListA.RowCount; i++)
                    dgvListA.Rows[i].Cells[0].Value = (i + 1).ToString();
            }
            catch { }
        }
        #endregion

        #region "Net Module and IP Setting Event"

        /// <summary>
        /// Copies the port text into the IP model each time the text changes. Nothing is written
        /// while isRead is true.
        /// </summary>
        private void txtPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                 if (this.isRead == true) return;
                // bigType 254 is the only case cast to RenvetoSimpleIPModel in these handlers.
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel dev = (RenvetoSimpleIPModel)CurrentDevice;
                    dev.IP1_Port = this.txtPort.Text;
                }
            }
            catch { }

        }
        #endregion "******"
        /// <summary>
        /// Adds a security area (id = the menu item's Tag) to a security module. The selection must
        /// be a module node (level 1, image 17) or an area node (level 2, image 20).
        /// </summary>
        private void SecurityArea1_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if (((System.Windows.Forms.ToolStripMenuItem)sender).Tag == null) return;
            byte subType = Convert.ToByte(((System.Windows.Forms.ToolStripMenuItem)sender).Tag.ToString());
            try
            {
                TreeNode myNode = tvAll.SelectedNode;
                if (myNode.ImageIndex != 17 && myNode.ImageIndex != 20) return;
                TreeNode pNode = null;
                if (myNode.Level == 1 && myNode.ImageIndex == 17)
                    pNode = myNode.Parent;
                // When an area is selected, the handler moves up to its module, so myNode is
                // always the module node from here on.
                if (myNode.Level == 2 && myNode.ImageIndex == 20)
                {
                    pNode = myNode.Parent.Parent;
                    myNode = myNode.Parent;
                }
                // pNode is the room node; FoundRoomID runs only when it was found.
                if (pNode != null)
                {
                    FoundRoomID(pNode);
                    if(myProjectList[0].RoomsList[iRoomID].DevicesList==null)
                     myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                }
                bool isAdding = true;
                //修改重複邏輯
                for (int i = 0; i < myNode.Nodes.Count; i++)
                {
                    // Looks for a duplicate. The module device is found at
                    // DevicesList[myNode.Index], and each area child is matched to
                    // sumSecurityModels at that node's Index. This relies on node order matching
                    // list order.
                    if (myNode.Nodes[i].ImageIndex == 20 && myNode.Nodes[i].SelectedImageIndex == 20 && ((RenvetoSimpleSecurityModel)myProjectList[0].RoomsList[iRoomID].DevicesList[myNode.Index]).sumSecurityModels[myNode.Nodes[i].Index].id == subType)
                    {
                        isAdding = false;
                        // When a duplicate id is found, the handler shows a warning from INI key
                        // "99406" and returns without adding anything.
                        DialogResult dr = System.Windows.Forms.MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99406"), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
                System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        return;
                    }
                }

                if (isAdding)
                {
                    TreeNode tempNode = new TreeNode();
                    // The same index rule gives the module device that receives the new area.
                    RenvetoSimpleSecurityModel achild = (RenvetoSimpleSecurityModel)myProjectList[0].RoomsList[iRoomID].DevicesList[myNode.Index];
                    tempNode.Text = ((System.Windows.Forms.ToolStripMenuItem)sender).Text;
                    tempNode.ImageIndex = 20;
                    tempNode.SelectedImageIndex = 20;
                    myNode.Nodes.Add(tempNode);

                    BasicRenvetoSimpleSecurityModel mychild = new BasicRenvetoSimpleSecurityModel();
                    mychild.id = subType;
                    mychild.curStatus[1] = 248;

                    // The area's remark and its node label both use the menu item's text.
                    mychild.remark = ((System.Windows.Forms.ToolStripMenuItem)sender).Text;
                    achild.sumSecurityModels.Add(mychild);
                    // The new area node is selected and tvAll_AfterSelect is called directly with
                    // it.
                    tvAll.SelectedNode = tempNode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(tempNode));

                }
            }
            catch { }
        }

        private void tsmSecurityDry_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds SelectedIndex + 1 dry contacts to the selected security area. The selection may be
        /// the area node or its dry contact group node (level 3, image 18).
        /// </summary>
        private void cbSecurityDry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null)
            {

            }
            else
            {
                try
                {
                    TreeNode point = tvAll.SelectedNode;
                    if (point != null)
                    {
                        if ((point.Level == 2 && point.ImageIndex == 20 && point.SelectedImageIndex == 20) || (point.Level == 3 && point.ImageIndex == 18 && point.SelectedImageIndex == 18))
                        {
                            // The room is taken from the first top-level node with image 17, not
                            // from the selected node's own ancestors.
                            for (int j = 0; j < tvAll.Nodes.Count; j++)
                            {
                                if (tvAll.Nodes[j].ImageIndex == 17 && tvAll.Nodes[j].SelectedImageIndex == 17)
                                {
                                    FoundRoomID(tvAll.Nodes[j]);
                                    break;
                                }
                            }
                            int selectIndex = point.Index;
                            // From the dry contact group node, the handler climbs to the area, so
                            // point is always the area node.
                            if (point.Level == 3)
                            {
                                point = point.Parent;
                                selectIndex = point.Index;
                            }

                            // The module is found at DevicesList[point.Parent.Index] and the area
                            // at sumSecurityModels[point.Index]. Both rely on tree order matching
                            // list order.
                            RenvetoDevice mC = myProjectList[0].RoomsList[iRoomID].DevicesList[point.Parent.Index];
                            RenvetoSimpleSecurityModel msc = (RenvetoSimpleSecurityModel)mC;
                            if (msc.sumSecurityModels[point.Index].DryContact == null)
                                msc.sumSecurityModels[point.Index].DryContact = new List<BasicRenvetoSimpleSecurityModelDrycontact>();
                            // maxNum is SelectedIndex + 1; for example, index 4 asks for 5
                            // contacts.
                            byte ffalg = 1, maxNum = Convert.ToByte(cbSecurityDry.SelectedIndex + 1);
                            for (byte i = ffalg; i <= maxNum; i++)
                            {
                                // Each area holds at most 32 contacts. With 30 already present and
                                // 5 requested, only 2 are added and the rest of the loop does
                                // nothing.
                                if (msc.sumSecurityModels[point.Index].DryContact.Count < 32)
                                {
                                    BasicRenvetoSimpleSecurityModelDrycontact temp = new BasicRenvetoSimpleSecurityModelDrycontact();
                                    temp.myDryContact = new ZalteRo.PublicClass.Shared.ScurityDryContact();
                                    temp.myDryContact.Name = CsConst.mstrINIDefault.IniReadValue("public", "00203");
                                    temp.myDryContact.SubnetID = 1;
                                    temp.myDryContact.DeviceID = 70;
                                    // AreaNumber takes the area's id, so each contact points back
                                    // to the area that owns it.
                                    temp.myDryContact.AreaNumber = Convert.ToByte(msc.sumSecurityModels[point.Index].id);
                                    temp.myDryContact.SensorType = 0;
                                    temp.myDryContact.LoopID = 1;
                                    // IndexOfScurity is the list count plus one, which numbers
                                    // contacts 1, 2, 3 and so on within the area.
                                    temp.myDryContact.IndexOfScurity = Convert.ToByte(msc.sumSecurityModels[point.Index].DryContact.Count + 1);
                                    // curStatus starts as {SensorType, 248}, the same 248 marker
                                    // the other channel types put in slot 1.
                                    temp.curStatus = new byte[] { temp.myDryContact.SensorType, 248 };
                                    msc.sumSecurityModels[point.Index].DryContact.Add(temp);
                                }
                            }
                            // Only one group node (image 18) is created per area, however many
                            // contacts exist; the contacts themselves get no tree nodes.
                            if (point.Nodes.Count <= 0)
                            {
                                TreeNode drycon = new TreeNode();
                                drycon.Text = CsConst.mstrINIDefault.IniReadValue("public", "00203");
                                drycon.ImageIndex = 18;
                                drycon.SelectedImageIndex = 18;
                                point.Nodes.Add(drycon);
                            }
                            // The group node is selected, and tvAll_AfterSelect is called with it.
                            tvAll.SelectedNode = point.Nodes[0];
                            tvAll_AfterSelect(tvAll, new TreeViewEventArgs(point.Nodes[0]));

                        }
                    }
                }
                catch { }
            }
        }





        /// <summary>
        /// Adds SelectedIndex + 1 universal channels. It reuses the room's existing universal group
        /// node (image 19) and its device when one exists, and otherwise creates the node and a new
        /// device.
        /// </summary>
        private void cbUV_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tvAll.SelectedNode == null) return;
                if (tvAll.Nodes == null) return;
                if (myProjectList == null) return;
                TreeNode treeNode = tvAll.SelectedNode;
                if (treeNode.ImageIndex == 13 || treeNode.ImageIndex == 17 || treeNode.ImageIndex == 18) return;
                if (selectNodeIsSenceType(tvAll)) return;
                // From a level 1 node the handler climbs to the room. Deeper nodes are used as
                // they are.
                if (treeNode.Level == 1)
                {
                    treeNode = treeNode.Parent;
                }
                FoundRoomID(treeNode);
                bool isAdding = true;
                // Only the first child with image 19 counts, so a room has one universal group.
                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    if (treeNode.Nodes[i].ImageIndex == 19 && treeNode.Nodes[i].SelectedImageIndex == 19)
                    {
                        isAdding = false;
                        treeNode = treeNode.Nodes[i];
                        break;
                    }
                }
                RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                if (roomInfo.DevicesList == null) roomInfo.DevicesList = new List<RenvetoDevice>();
                RenvetoSimpleUniversalDevice device1 = new RenvetoSimpleUniversalDevice();
                device1.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                if (isAdding)
                {
                    TreeNode tempNode = new TreeNode();
                    tempNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01630");
                    tempNode.ImageIndex = 19;
                    tempNode.SelectedImageIndex = 19;
                    treeNode.Nodes.Add(tempNode);
                    treeNode = tempNode;
                }
                else
                {
                    // For an existing group, the node is selected and tvAll_AfterSelect is called,
                    // and then CurrentDevice is cast and used as the device to extend. The new
                    // device1 built above is dropped.
                    tvAll.SelectedNode = treeNode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(treeNode));
                    device1 = (RenvetoSimpleUniversalDevice)CurrentDevice;
                }


                // k is computed once. Each new channel id continues from the list count, but
                // LoopID restarts at 1 on every call. For example, with 3 channels, index 1 adds
                // ids 4 and 5 with LoopIDs 1 and 2.
                for (byte k = Convert.ToByte(cbUV.SelectedIndex + 1), m = 1; m <= k; m++)
                {
                    BasicRenvetoSimpleUniversal childDevice = new BasicRenvetoSimpleUniversal();
                    childDevice.id = device1.sumUniversalDevice.Count + 1;
                    // sumChns goes up by one per channel, so it stays equal to the number of
                    // channels added.
                    device1.sumChns = Convert.ToByte(device1.sumChns + 1);
                    childDevice.myUniversalDevice = new Shared.UniversalDevice();
                    childDevice.myUniversalDevice.SubnetID = 1;
                    childDevice.myUniversalDevice.DeviceID = 1;
                    childDevice.myUniversalDevice.LoopID = m;
                    childDevice.myUniversalDevice.Name = CsConst.mstrINIDefault.IniReadValue("public", "99936");
                    childDevice.myUniversalDevice.TargetType = 0x00;
                    childDevice.myUniversalDevice.UniversalType = 0xE00C;
                    childDevice.myUniversalDevice.ActionType = 0x00;
                    // SendBytes and curStatus both start with the channel's LoopID.
                    childDevice.myUniversalDevice.SendBytes = new List<byte>() { childDevice.myUniversalDevice.LoopID, 0x00 };
                    childDevice.curStatus = new byte[] { childDevice.myUniversalDevice.LoopID, 248 };
                    device1.sumUniversalDevice.Add(childDevice);
                }

                // Only a new device goes into DevicesList; an existing one was changed in place.
                if (isAdding)
                {
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device1);
                }
                tvAll.SelectedNode = treeNode;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(treeNode));


            }
            catch { }
        }

        /// <summary>
        /// Adds a security module. The first time, it also creates the security room, a top-level
        /// node with image 17, along with a project if none exists.
        /// </summary>
        private void tsmAddModule_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode pTreeNode = null;
                bool isAdding = true;
                // The first top-level node with image 17 is taken as the security room, so only
                // one such room is created.
                for (int i = 0; i < tvAll.Nodes.Count; i++)
                {
                    if (tvAll.Nodes[i].ImageIndex == 17 && tvAll.Nodes[i].SelectedImageIndex == 17)
                    {
                        isAdding = false;
                        pTreeNode = tvAll.Nodes[i];
                        break;
                    }
                }
                if (isAdding)
                {
                    ProjectInformation pv = null;
                    // With no project yet, a new list and project are made. Otherwise project 0 is
                    // extended in place.
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList = new List<ProjectInformation>();
                        pv = new ProjectInformation();
                    }
                    else
                    {
                        pv = myProjectList[0];
                    }
                    if (pv.RoomsList == null) pv.RoomsList = new List<RoomInformation>();
                    if (pv.ScenesList == null) pv.ScenesList = new List<ControlTemplates>();
                    RoomInformation mRoom = new RoomInformation();
                    mRoom.isSecurity = true;
                    mRoom.sRoomName = CsConst.mstrINIDefault.IniReadValue("public", "01620");
                    // The room id is one past the current room count; the tree node's Tag stores
                    // the same value.
                    mRoom.iRoomId = pv.RoomsList.Count + 1;
                    pv.RoomsList.Add(mRoom);
                    // After a new list was made at the earlier step, the list is empty, so the
                    // project is added. Otherwise slot 0 is set back to the same object.
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList.Add(pv);
                    }
                    else
                    {
                        myProjectList[0] = pv;
                    }
                    pTreeNode = new TreeNode();
                    pTreeNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01620");
                    pTreeNode.Tag = mRoom.iRoomId;
                    pTreeNode.ImageIndex = 17;
                    pTreeNode.SelectedImageIndex = 17;
                    tvAll.Nodes.Add(pTreeNode);
                }
                if (pTreeNode != null)
                {
                    // The room node is selected before FoundRoomID so the model and tree point at
                    // the same room.
                    tvAll.SelectedNode = pTreeNode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(pTreeNode));
                    FoundRoomID(pTreeNode);
                    if(myProjectList[0].RoomsList[iRoomID].DevicesList==null)
                        myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                    RenvetoDevice device1 = new RenvetoSimpleSecurityModel();
                    if (device1 != null)
                    {
                        device1.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                        device1.subnetID = 1;
                        // deviceID is the next device number modulo 256; for example, with 255
                        // devices already present, the new deviceID is 256 % 256 = 0.
                        device1.deviceID = Convert.ToByte((myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1)%256);
                        device1.bigType = 0x0A;
                        device1.smallType = 0;
                        // The remark adds the device's number to the module label, for example the
                        // label followed by 3 for the third device.
                        device1.remark = CsConst.mstrINIDefault.IniReadValue("public", "01620") + (myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1);
                        // sumChns is 1, and the area list starts empty; areas are added later
                        // through SecurityArea1_Click.
                        device1.sumChns = 1;
                        RenvetoSimpleSecurityModel tempDevice = (RenvetoSimpleSecurityModel)device1;
                        tempDevice.sumSecurityModels = new List<BasicRenvetoSimpleSecurityModel>();
                    }
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device1);
                    TreeNode tempNode = new TreeNode();
                    tempNode.Text = device1.remark;
                    // Module nodes also use image 17 but sit at level 1, and SecurityArea1_Click
                    // checks for exactly that.
                    tempNode.ImageIndex = 17;
                    tempNode.SelectedImageIndex = 17;
                    pTreeNode.Nodes.Add(tempNode);
                    tvAll.SelectedNode = tempNode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(tempNode));
                }
            }
            catch { }
            
        }

        private void dgvListA_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Adds one floor heating channel per call, to the room's floor heating group (image 21).
        /// The group and its device are created on first use.
        /// </summary>
        private void floorHeatingPanleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvAll.SelectedNode == null) return;
                if (tvAll.Nodes == null) return;
                if (myProjectList == null) return;
                TreeNode treeNode = tvAll.SelectedNode;
                if (treeNode.ImageIndex == 13 || treeNode.ImageIndex == 17 || treeNode.ImageIndex == 18) return;
                if (selectNodeIsSenceType(tvAll)) return;
                //支線情況
                if (treeNode.Level == 2 || treeNode.Level == 3) return;
                if (treeNode.Level == 1)
                {
                    treeNode = treeNode.Parent;
                }
                FoundRoomID(treeNode);
                bool isAdding = true;
                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    if (treeNode.Nodes[i].ImageIndex == 21 && treeNode.Nodes[i].SelectedImageIndex == 21)
                    {
                        isAdding = false;
                        treeNode = treeNode.Nodes[i];
                        break;
                    }
                }
                RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                if (roomInfo.DevicesList == null) roomInfo.DevicesList = new List<RenvetoDevice>();
                // This new device is used only when no group exists. Otherwise msfl is replaced by
                // CurrentDevice and device1 is not stored.
                RenvetoDevice device1 = new RenvetoSimpleFloorHeating();
                device1.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                device1.subnetID = 1;
                device1.deviceID = 50;
                device1.bigType = 8;
                device1.smallType = 1;
                device1.remark = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                RenvetoSimpleFloorHeating msfl = (RenvetoSimpleFloorHeating)device1;
                msfl.sumFloorHeatings = new List<BasicRenvetoSimpleFloorHeating>();
                if (isAdding)
                {
                    TreeNode tempNode = new TreeNode();
                    tempNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99396");
                    tempNode.ImageIndex = 21;
                    tempNode.SelectedImageIndex = 21;
                    treeNode.Nodes.Add(tempNode);
                    treeNode = tempNode;
                }
                else
                {
                    // tvAll_AfterSelect runs on the existing group node before CurrentDevice is
                    // cast to the floor heating device.
                    tvAll.SelectedNode = treeNode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(treeNode));
                    msfl = (RenvetoSimpleFloorHeating)CurrentDevice;
                }
                //增加班路
                if (dgvCMD.Rows.Count < 99)
                {

                    msfl.sumChns = Convert.ToByte(msfl.sumChns + 1);
                    BasicRenvetoSimpleFloorHeating childDevice = new BasicRenvetoSimpleFloorHeating();
                    childDevice.subnetID = 1;
                    childDevice.deviceID = 50;
                    // Channel ids continue from the list count, and sumChns is raised to match.
                    childDevice.id = msfl.sumFloorHeatings.Count + 1;
                    childDevice.curStatus[1] = 248;

                    childDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "01428") + CsConst.mstrINIDefault.IniReadValue("public", "99416");
                    msfl.sumFloorHeatings.Add(childDevice);
                }

                if (isAdding)
                {
                    myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device1);
                }

                tvAll.SelectedNode = treeNode;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(treeNode));


            }
            catch { }
        }

        #region "設定面板"

        /// <summary>
        /// Normalizes the MAC text when the box loses focus: commas become dots, and any segment
        /// with a non-hex character becomes "00".
        /// </summary>
        private void tbMACMan_Leave(object sender, EventArgs e)
        {
            try
            {
                string strAddress = tbMACMan.Text;
                if (strAddress.Contains(","))
                    strAddress = strAddress.Replace(",", ".");
                string[] vals = strAddress.Split('.');
                // Checks each character against the hex digit set. An empty segment has no
                // characters, so it stays empty.
                const string CODE_STRING = "0123456789abcdefABCDEF";
                for (int i = 0; i < vals.Length; i++)
                {
                    string val = vals[i];
                    for (int j = 0; j < val.Length; j++)
                    {
                        if (!CODE_STRING.Contains(val[j]))
                        {
                            vals[i] = "00"; break;
                        }
                    }
                }
                // Rebuilds the text from exactly eight segments. For example,
                // "1A,2B.zz.04.05.06.07.08" becomes "1A.2B.00.04.05.06.07.08". With fewer than
                // eight, indexing throws into the catch and the text stays as typed; extra
                // segments are dropped.
                tbMACMan.Text = vals[0].ToString() + "." + vals[1].ToString() + "." + vals[2].ToString() + "." + vals[3].ToString() + "." + vals[4].ToString() + "." + vals[5].ToString() + "." + vals[6].ToString() + "." + vals[7].ToString();

                // The box is normalized even while isRead is true; only the model write is
                // skipped.
                if (this.isRead == true) return;
                if (CurrentDevice.bigType == 254) {
                    RenvetoSimpleIPModel dev = (RenvetoSimpleIPModel)CurrentDevice;
                    dev.MAC = tbMACMan.Text;
                }
            }

            catch { }
        }
        #endregion
        /// <summary>
        /// Closes this form, then brings back an open ProjectList whose iFlag is 0, or opens a new
        /// ProjectList(0) if none is open.
        /// </summary>
        private void tsb1_Click(object sender, EventArgs e)
        {
            this.Close();
            Form MyForm = null;
            bool isretn = true;
            System.Windows.Forms.FormCollection fc = System.Windows.Forms.Application.OpenForms;
            foreach (System.Windows.Forms.Form i in fc)
            {
                if (i.Name == "ProjectList")
                {
                    if ((i as ProjectList).iFlag == 0) {//0:藍色
                        MyForm = i as Form;
                        //置顶
                        MyForm.TopMost = true;
                        MyForm.WindowState = FormWindowState.Normal;//(窗体原先是最小化的，因此activate之前，要先显示它)
                        MyForm.Activate();
                        MyForm.TopMost = false;//取消置顶
                        isretn = false;
                        break;
                    }
                }
            }
            if (isretn)
            {
                ProjectList frm1 = new ProjectList(0);
                frm1.Show();
            }

           
        }

        /// <summary>
        /// Closes any open ProjectList whose iFlag is 0, then shows a new ProjectList(0, true,
        /// this) as a modal dialog over this form.
        /// </summary>
        private void tsb2_Click(object sender, EventArgs e)
        {
            ProjectList frm1 = null;
            System.Windows.Forms.FormCollection fc = System.Windows.Forms.Application.OpenForms;
            foreach (System.Windows.Forms.Form i in fc)
            {
                if (i.Name == "ProjectList")
                {
                    if ((i as ProjectList).iFlag == 0)
                    {//0:藍色
                        (i as ProjectList).Close();
                        // The loop stops right after Close, so it does not keep enumerating
                        // OpenForms after the collection has changed.
                        break;
                    }
                }
            }
              frm1 = new ProjectList(0, true, this);
            frm1.ShowDialog();
        }

        /// <summary>
        /// Adds SelectedIndex + 1 RGB channels to the room's RGB group (image 22). The group and
        /// its device are created on first use, and the room lookup works as in
        /// cbUV_SelectedIndexChanged.
        /// </summary>
        private void tsbRGB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tvAll.SelectedNode == null) return;
                if (tvAll.Nodes == null) return;
                if (myProjectList == null) return;
                TreeNode treeNode = tvAll.SelectedNode;
                if (treeNode.ImageIndex == 13 || treeNode.ImageIndex == 17 || treeNode.ImageIndex == 18) return;
                if (selectNodeIsSenceType(tvAll)) return;
                if (treeNode.Level == 1)
                {
                    treeNode = treeNode.Parent;
                }
                FoundRoomID(treeNode);
                bool isAdding = true;
                for (int i = 0; i < treeNode.Nodes.Count; i++)
                {
                    if (treeNode.Nodes[i].ImageIndex == 22 && treeNode.Nodes[i].SelectedImageIndex == 22)
                    {
                        isAdding = false;
                        treeNode = treeNode.Nodes[i];
                        break;
                    }
                }
                RoomInformation roomInfo = myProjectList[0].RoomsList[iRoomID];
                if (roomInfo.DevicesList == null) roomInfo.DevicesList = new List<RenvetoDevice>();
                RenvetoSimpleRGBLightDevice device1 = new RenvetoSimpleRGBLightDevice();
                // Fixed values for this device: bigType 1, smallType 3, deviceID 30, text id 265.
                device1.bigType = 0x01;
                device1.smallType = 0x03; 
                device1.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                device1.subnetID = 1;
                device1.deviceID = 30;
                device1.remark = "RGB";
                device1.iDeviceTextID = 265;
                //modify
               device1.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                if (isAdding)
                {
                    TreeNode tempNode = new TreeNode();
                    tempNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01638");
                    tempNode.ImageIndex = 22;
                    tempNode.SelectedImageIndex = 22;
                    treeNode.Nodes.Add(tempNode);
                    treeNode = tempNode;
                }
                else
                {
                    tvAll.SelectedNode = treeNode;
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(treeNode));
                    // When the group already exists, CurrentDevice is cast to the RGB device and
                    // the newly built device1 is dropped.
                    device1 = (RenvetoSimpleRGBLightDevice)CurrentDevice;
                }


                for (byte k = Convert.ToByte(tsbRGB.SelectedIndex + 1), m = 1; m <= k; m++)
                {
                    // Once sumChns would pass 255, the handler returns. This skips the DevicesList
                    // add and the reselect below.
                    if (device1.sumChns + 1 > 255) return;
                    device1.sumChns = Convert.ToByte(device1.sumChns + 1);
                    BasicRenvetoRGBLight childDevice = new BasicRenvetoRGBLight();
                    childDevice.id = device1.sumRGBLightDevice.Count + 1;
                    childDevice.myRGBLightDevice = new Shared.LightLogic();
                    childDevice.myRGBLightDevice.SubnetID = 1;
                    childDevice.myRGBLightDevice.DeviceID = 1;
                    // LoopID follows sumChns after the increment, so it continues across calls.
                    // With 3 channels, the next two get LoopIDs 4 and 5 and are named "RGB4" and
                    // "RGB5".
                    childDevice.myRGBLightDevice.LoopID = device1.sumChns;
                    childDevice.myRGBLightDevice.Name = "RGB" + childDevice.myRGBLightDevice.LoopID;
                    childDevice.myRGBLightDevice.Type = ZalteRo.PublicClass.Shared.DeviceType.LightRGB;
                    childDevice.curStatus = new byte[] { childDevice.myRGBLightDevice.LoopID, 248 };
                    device1.sumRGBLightDevice.Add(childDevice);
                }

                
                    if (isAdding)
                    {
                        myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device1);
                    }
                tvAll.SelectedNode = treeNode;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(treeNode));


            }
            catch { }
        }

        /// <summary>
        /// Clamps the subnet ID text and writes it to the IP model when the box loses focus. An
        /// empty box is left alone.
        /// </summary>
        private void txtNetSubID_Leave(object sender, EventArgs e)
        {
            if (this.txtNetSubID.Text.Length > 0)
            {
                string strAddress = this.txtNetSubID.Text;
                // The box is rewritten through HDLPF.IsNumStringMode with bounds 0 and 254 (text
                // without digits becomes 0). The caret then moves to the end so typing continues
                // after the rewritten text.
                this.txtNetSubID.Text = HDLPF.IsNumStringMode(strAddress, 0, 254, true);
                this.txtNetSubID.SelectionStart = this.txtNetSubID.TextLength;
                // Unlike txtPort_TextChanged, this write has no isRead check and no try block.
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel dev = (RenvetoSimpleIPModel)CurrentDevice;
                    dev.subnetID = Convert.ToByte(this.txtNetSubID.Text);
                 }
            }
        }

        /// <summary>
        /// Works like txtNetSubID_Leave but for the device ID: the text is clamped to 0..254 and
        /// the caret moves to the end.
        /// </summary>
        private void txtNetDeviceID_Leave(object sender, EventArgs e)
        {
            if (this.txtNetDeviceID.Text.Length > 0)
            {
                string strAddress = this.txtNetDeviceID.Text;
                this.txtNetDeviceID.Text = HDLPF.IsNumStringMode(strAddress, 0, 254, true);
                this.txtNetDeviceID.SelectionStart = this.txtNetDeviceID.TextLength;

                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel dev = (RenvetoSimpleIPModel)CurrentDevice;
                    dev.deviceID = Convert.ToByte(this.txtNetDeviceID.Text);
                }
            }
        }

        /// <summary>
        /// Creates a special room with image 23 holding a seven-channel device. The loop below
        /// returns as soon as such a top-level node exists, so only one is ever made.
        /// </summary>
        private void bridaTorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                
                TreeNode pTreeNode = null;
                 // m is always 1. It supplies the suffix of the room name and remark and the
                 // SubnetID of every channel.
                 byte m = 0X01;
                //同一型號龍昔僅一台
                for (int j = 0; j < tvAll.Nodes.Count; j++)
                {
                    if (tvAll.Nodes[j].ImageIndex == 23 && tvAll.Nodes[j].SelectedImageIndex == 23)
                    {
                        return;
                    }
                }
       
                    ProjectInformation pv = null;
                    // Creates the project the same way tsmAddModule_Click does when the list is
                    // missing or empty.
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList = new List<ProjectInformation>();
                        pv = new ProjectInformation();
                    }
                    else
                    {
                        pv = myProjectList[0];
                    }
                    if (pv.RoomsList == null) pv.RoomsList = new List<RoomInformation>();
                    if (pv.ScenesList == null) pv.ScenesList = new List<ControlTemplates>();
                    RoomInformation mRoom = new RoomInformation();
                    mRoom.isBridator = true;
                    mRoom.sRoomName = CsConst.mstrINIDefault.IniReadValue("public", "99357") + m.ToString();
                    mRoom.iRoomId = pv.RoomsList.Count + 1;
                    pv.RoomsList.Add(mRoom);
                    if (myProjectList == null || myProjectList.Count == 0)
                    {
                        myProjectList.Add(pv);
                    }
                    else
                    {
                        myProjectList[0] = pv;
                    }
                    pTreeNode = new TreeNode();
                    pTreeNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99357") + m.ToString();
                    pTreeNode.Tag = mRoom.iRoomId;
                    pTreeNode.ImageIndex = 23;
                    pTreeNode.SelectedImageIndex = 23;
                    tvAll.Nodes.Add(pTreeNode);
        

                // The room is resolved from the new node. Unlike the other handlers, it is not
                // selected first.
                FoundRoomID(pTreeNode);
                if (myProjectList[0].RoomsList[iRoomID].DevicesList == null)
                    myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                RenvetoDevice device1 = new BridatorSpecial();
                if (device1 != null)
                {
                    // The device uses 0xFF for both subnet and device ID. Its ID is one past the
                    // room's device count.
                    device1.subnetID = 0xFF;
                    device1.deviceID = 0xFF;
                    device1.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
                    device1.remark = CsConst.mstrINIDefault.IniReadValue("public", "99357") + m.ToString();
                    device1.sumChns = 7;
                    BridatorSpecial tempDevice = (BridatorSpecial)device1;
                    tempDevice.Bridator = new List<BasicRenvetoSimpleSpecialBridator>();
                    // Each channel i from 1 to 7 gets DeviceID, LoopID, BridaTorDeviceType and id
                    // all set to i. Its name comes from INI key "0274" followed by i, which gives
                    // keys "02741" through "02747".
                    for (byte i = 0x01; i <= tempDevice.sumChns; i++)
                    {
                        BasicRenvetoSimpleSpecialBridator childDevice = new BasicRenvetoSimpleSpecialBridator();
                        childDevice.myBridator = new Shared.BridaTorAC();
                        childDevice.myBridator.SubnetID = m;
                        childDevice.myBridator.DeviceID = i;
                        childDevice.myBridator.LoopID = i;
                        childDevice.myBridator.BridaTorDeviceType = i;
                        childDevice.id = i;
                        childDevice.curStatus[1] = 248;

                        childDevice.myBridator.Name = CsConst.mstrINIDefault.IniReadValue("public", "0274" + i.ToString());
                        tempDevice.Bridator.Add(childDevice);
                    }
                }
                 
                // The channels get no tree nodes; only the room node is selected afterwards.
                myProjectList[0].RoomsList[iRoomID].DevicesList.Add(device1);              
                tvAll.SelectedNode = pTreeNode;
                tvAll_AfterSelect(tvAll, new TreeViewEventArgs(pTreeNode));
            }
            catch { }
        }

        private void tsmRGB_Click(object sender, EventArgs e)
        {

        }
    }
}
