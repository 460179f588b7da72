/*
 * Menu and text handlers of the form that add items to the project tree and to the first project's
 * room data: a door lock, a set-top box infrared device, room scenes and a special-scene room,
 * plus the room floor text and key filtering for the template name box. Each adding handler
 * resolves the room from the selected tree node through FoundRoomID, which sets iRoomID. It then
 * appends an object to that room's DevicesList with ID set to the current count plus one, and adds
 * a matching child TreeNode. Tree and data are kept in step only by doing both appends in the same
 * handler. Any exception ends a handler silently, keeping whatever steps already ran.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZalteRo
{
    public partial class frmThirdApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds a door lock, stored as a one-channel RenvetoSimpleLights, to the room of the
        /// selected node; the guards before the try return early when there is no selection, no
        /// tree, no project or no menu Tag.
        /// </summary>
        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (this.myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;
            Byte tmpByte = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
            try
            {
                TreeNode tmpNode = tvAll.SelectedNode;
                
                 //all binary device return
                if (tmpNode.ImageIndex == 13 || tmpNode.ImageIndex == 17 ||
                    tmpNode.ImageIndex == 18)
                    return;

                // A Level 1 node is a child of a room node, so the handler climbs to the parent so
                // the new device is added to the room and not nested under a device.
                if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null) // device node
                {
                    tmpNode = tmpNode.Parent;
                    this.FoundRoomID(tmpNode);
                }

                // Nothing is added when selectNodeIsSenceType reports the current selection, and
                // FoundRoomID runs again here so iRoomID also matches a room node selected at
                // Level 0.
                if (tmpNode != null && !this.selectNodeIsSenceType(this.tvAll))
                {
                    this.FoundRoomID(tmpNode);

                    if (this.myProjectList[0].RoomsList[this.iRoomID].DevicesList == null)
                        this.myProjectList[0].RoomsList[this.iRoomID].DevicesList = new List<RenvetoDevice>();
                    RenvetoDevice im1 = new RenvetoSimpleLights();
                    if (im1 != null)
                    {
                        // The ID is the room's device count plus one, so a room that already holds
                        // 3 devices gives the lock ID 4.
                        im1.ID = this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Count + 1;
                        im1.subnetID = 1;
                        im1.deviceID = 30;
                        im1.bigType = 0x0E;
                        im1.smallType = 0x03;

                        im1.remark = "Door Lock";
                        im1.iDeviceTextID = 265;

                        RenvetoSimpleLights pTmp = (RenvetoSimpleLights)im1;
                        pTmp.sumLightChns = new List<DimmerChannel>();
                        pTmp.sumChns = 1;
                        DimmerChannel pChannel = new DimmerChannel();
                        pChannel.id = 1;
                        pChannel.remark = "Door Lock";
                        // Only index 1 is written here, so curStatus has to be allocated with at
                        // least two bytes by DimmerChannel itself.
                        pChannel.curStatus[1] = 0xF8;

                        pTmp.sumLightChns.Add(pChannel); //add into the temp index
                    }
                    //Add into the device list
                    this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Add(im1);
                    //Create the tree node of control interface
                    TreeNode newNode = new TreeNode();
                    newNode.Text = im1.remark;
                    newNode.ImageIndex = 0;
                    newNode.SelectedImageIndex = 0;
                    // The node goes under the room node right after the device is appended, so
                    // children and DevicesList entries line up in the same order.
                    tmpNode.Nodes.Add(newNode);
                }
            }
            catch { }
        }
        /// <summary>
        /// Setting Handled to true drops the keystroke, so forward and back slashes can never be
        /// typed into the templates box, while every other key passes through.
        /// </summary>
        private void tbTemplates_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '/' || e.KeyChar == '\\')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        /// <summary>
        /// Adds one or more room scenes to the selected room, with the count taken from the
        /// tscRoomScene combo box.
        /// </summary>
        private void tsmRoomScene_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.tvAll.SelectedNode == null) return;

                if (this.tvAll.Nodes == null) return;

                if (this.myProjectList == null) return;

                // The count is the selected index plus one, so index 2 creates 3 scenes, and an
                // index of -1 gives 0 and the loop does not run.
                Byte tmpByte = Convert.ToByte(this.tscRoomScene.SelectedIndex + 1);

                for (int i = 0; i < tmpByte; i++)
                {
                    // SelectedNode is read again on every pass, and each pass moves the selection
                    // to the scene it just created. That scene is a child of the room, so on the
                    // next pass Level 1 takes the code back to the room, as long as the checks
                    // above do not end the handler first.
                    TreeNode tmpNode = this.tvAll.SelectedNode;

                    if (tmpNode.ImageIndex == 13 || tmpNode.ImageIndex == 17 ||
                        tmpNode.ImageIndex == 18) return;

                    if (this.selectNodeIsSenceType(this.tvAll)) return;

                    if (tmpNode.Level == 1)
                    {
                        tmpNode = tmpNode.Parent;
                    }

                    this.FoundRoomID(tmpNode);

                    RoomInformation tmpRoomInfo = this.myProjectList[0].RoomsList[this.iRoomID];
                    if (this.myProjectList[0].RoomsList[this.iRoomID].DevicesList == null)
                        this.myProjectList[0].RoomsList[this.iRoomID].DevicesList = new List<RenvetoDevice>();


     
                    RoomScene pSceneRes = new RoomScene();
                    pSceneRes.ID = this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Count + 1;
                    pSceneRes.CMD = new List<UVCMD.ControlTargets>();
                    // Names use the form-wide bytRoomSceneIndex counter, not the scene ID. A
                    // counter of 5 gives the text of INI key 99309 followed by "-5", and the
                    // increment below makes the next one "-6".
                    pSceneRes.remark = CsConst.mstrINIDefault.IniReadValue("public", "99309", "") + "-" + this.bytRoomSceneIndex.ToString(); 
                   
                    
                    TreeNode tmpSceneNode = new TreeNode();
                    tmpSceneNode.Text =CsConst.mstrINIDefault.IniReadValue("public", "99309", "") + "-" + this.bytRoomSceneIndex.ToString();
                    tmpSceneNode.ImageIndex = 0x18;
                    tmpSceneNode.SelectedImageIndex = 0x18;

                    tmpNode.Nodes.Add(tmpSceneNode);
                    tmpNode = tmpSceneNode;

                    this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Add(pSceneRes);
                    this.bytRoomSceneIndex++;

                    this.tvAll.SelectedNode = tmpNode;
                    // The selection handler is invoked directly with the new node after
                    // SelectedNode is set.
                    tvAll_AfterSelect(tvAll, new TreeViewEventArgs(tmpNode));
                }

            }
            catch { }
        }
        /// <summary>
        /// Copies the floor text into the room that owns the selected node. A Level 0 node that
        /// selectNodeIsSenceType does not report is used as the room itself. Any other node is
        /// resolved through its parent.
        /// </summary>
        private void txtFloor_TextChanged(object sender, EventArgs e)
        {
            if (this.tvAll.SelectedNode == null)
            {
                return;
            }
            try
            {
                if (!this.selectNodeIsSenceType(this.tvAll) && this.tvAll.SelectedNode.Level == 0)
                {
                    this.FoundRoomID(this.tvAll.SelectedNode);
                    this.myProjectList[0].RoomsList[this.iRoomID].strFloor = this.txtFloor.Text;
                }
                else
                {
                    this.FoundRoomID(this.tvAll.SelectedNode.Parent);
                    this.myProjectList[0].RoomsList[this.iRoomID].strFloor = this.txtFloor.Text;
                }
            }
            catch { }
        }
        /// <summary>
        /// Makes sure a project with room and scene lists exists. It then finds or creates the
        /// single special-scene root node and adds one SpecialScene beneath it.
        /// </summary>
        private void tsmSpecial_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode lSpecTN = null;
                ProjectInformation lTmp = null;
                if (this.myProjectList == null || this.myProjectList.Count == 0)
                {
                    this.myProjectList = new List<ProjectInformation>();
                    lTmp = new ProjectInformation();//创建一个新的工程信息
                }
                else lTmp = this.myProjectList[0];//选中当前工程信息
                if (lTmp.RoomsList == null) lTmp.RoomsList = new List<RoomInformation>();//如果房间信息不存在则创建一个新的房间列表
                if (lTmp.ScenesList == null) lTmp.ScenesList = new List<ControlTemplates>();//如果控制列表不存在则创建一个新的控制列表
                bool lAddNew = true;
                for (int i = 0; i < this.tvAll.Nodes.Count; i++)//遍历节点列表
                {
                    // The special-scene root is recognised only by having 0x19 as both ImageIndex
                    // and SelectedImageIndex, and only top-level nodes are searched.
                    if (this.tvAll.Nodes[i].ImageIndex == 0x19 && this.tvAll.Nodes[i].SelectedImageIndex == 0x19)
                    {
                        lAddNew = false;
                        lSpecTN = this.tvAll.Nodes[i];//找到节点，存储该节点
                        break;
                    }
                }
                if (lAddNew)
                {
                    RoomInformation lSpecRom = new RoomInformation();//创建一个房间信息
                    lSpecRom.isSpecialScene = true;
                    lSpecRom.sRoomName = (sender as ToolStripMenuItem).Text;
                    // The room ID is the room count plus one, so with 2 rooms the special room
                    // gets 3, and the same value is stored in the node Tag.
                    lSpecRom.iRoomId = lTmp.RoomsList.Count + 1;//设置房间ID
                    lTmp.RoomsList.Add(lSpecRom);//将新建的房间信息添加到房间列表中
                    // A project created above is appended here; an existing project is written
                    // back to index 0, which holds the same object.
                    if (this.myProjectList == null || this.myProjectList.Count == 0)
                    {
                        this.myProjectList.Add(lTmp);
                    }
                    else this.myProjectList[0] = lTmp;
                    lSpecTN = new TreeNode();
                    lSpecTN.Text = (sender as ToolStripMenuItem).Text;
                    lSpecTN.Tag = lSpecRom.iRoomId;
                    lSpecTN.ImageIndex = 0x19;
                    lSpecTN.SelectedImageIndex = 0x19;
                    this.tvAll.Nodes.Add(lSpecTN);
                }
                if (lSpecTN != null)
                {
                    // Selection and the selection handler run before FoundRoomID, which then
                    // resolves iRoomID from the special root node so the scene goes into that
                    // room's list.
                    this.tvAll.SelectedNode = lSpecTN;
                    this.tvAll_AfterSelect(this.tvAll, new TreeViewEventArgs(lSpecTN));
                    this.FoundRoomID(lSpecTN);
                    if (this.myProjectList[0].RoomsList[this.iRoomID].DevicesList == null)
                        this.myProjectList[0].RoomsList[this.iRoomID].DevicesList = new List<RenvetoDevice>();//如果没有设备列表，则创建
                    SpecialScene tmpSceneRes = new SpecialScene() ;
                    if (tmpSceneRes != null)
                    {
                        tmpSceneRes.ID = this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Count + 1;
                        tmpSceneRes.CMD = new List<UVCMD.ControlTargets>();
                        // Unlike room scenes, the special scene name is built from the text of INI
                        // key 99308 and the new ID, so the fourth entry in that room ends in "-4".
                        tmpSceneRes.remark = CsConst.mstrINIDefault.IniReadValue("public", "99308", "") + "-" + (tmpSceneRes).ID.ToString();
                    }
                    this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Add(tmpSceneRes);
                    TreeNode tmpNode1 = new TreeNode();
                    tmpNode1.Text = (tmpSceneRes).remark;
                    tmpNode1.ImageIndex = 0x19;
                    tmpNode1.SelectedImageIndex = 0x19;
                    lSpecTN.Nodes.Add(tmpNode1);
                    this.tvAll.SelectedNode = tmpNode1;
                    this.tvAll_AfterSelect(this.tvAll, new TreeViewEventArgs(tmpNode1));
                }
            }
            catch { }
        }
        /// <summary>
        /// Adds a set-top box infrared device to the room of the selected node, using the same
        /// guards and room resolution as the door lock handler.
        /// </summary>
        private void tsmBox_Click(object sender, EventArgs e)
        {
            if (this.tvAll.SelectedNode == null) return;

            if (this.tvAll.Nodes == null) return;

            if (this.myProjectList == null) return;

            try
            {
                TreeNode tmpNode = this.tvAll.SelectedNode;
                if (tmpNode.ImageIndex == 13 || tmpNode.ImageIndex == 17 || tmpNode.ImageIndex == 18)
                    return;
                if (this.tvAll.SelectedNode.Level == 1 && this.tvAll.SelectedNode != null)
                {
                    tmpNode = tmpNode.Parent;
                    this.FoundRoomID(tmpNode);
                }
                if (tmpNode != null && !this.selectNodeIsSenceType(this.tvAll))
                {
                    this.FoundRoomID(tmpNode);
                    if (this.myProjectList[0].RoomsList[this.iRoomID].DevicesList == null)
                        this.myProjectList[0].RoomsList[this.iRoomID].DevicesList = new List<RenvetoDevice>();
                    RenvetoSimpleSTBDevice tmpIR = new RenvetoSimpleSTBDevice();
                    tmpIR.sumChns = 1;
                    // curStatus is allocated here with two bytes, so writing index 1 stays in
                    // range.
                    tmpIR.curStatus = new byte[2];
                    tmpIR.curStatus[1] = 0xF8;
                    tmpIR.sumDevice = new Shared.InfraredMode();
                    tmpIR.sumDevice.InfraredType = Shared.InfraredType.STB;
                    tmpIR.ID = this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Count + 1;
                    tmpIR.sumDevice.SubnetID = 1;
                    tmpIR.sumDevice.DeviceID = 1;
                    tmpIR.sumDevice.LoopID = 1;
                    // The device name comes from the NewIRDevice section of the default INI, and
                    // it is also used as the tree node text.
                    tmpIR.sumDevice.Name = CsConst.mstrINIDefault.IniReadValue("NewIRDevice", "00002", "");
                    this.myProjectList[0].RoomsList[this.iRoomID].DevicesList.Add(tmpIR);
                    TreeNode newNode = new TreeNode();
                    newNode.Text = tmpIR.sumDevice.Name;
                    newNode.ImageIndex = 26;
                    newNode.SelectedImageIndex = 26;
                    tmpNode.Nodes.Add(newNode);
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Releases the components container only when disposing is true, meaning a call from
        /// Dispose and not from the finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
