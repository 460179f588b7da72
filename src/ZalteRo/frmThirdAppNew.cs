/*
 * Keeps a project model and the tvAll tree view in step with each other. ImportProject reads a
 * project list from a file with BinaryFormatter and merges its first project's rooms and scenes
 * into myProjectList[0], then DisplayAllProjectInformationToForm rebuilds the tree from that
 * model. When a node is selected, tvAll_AfterSelect turns it back into a list index through
 * FoundRoomID or FoundSceneID and fills the room, connection or scene panels, with iRoomID,
 * iSceneID and CurrentDevice as the shared state. Node image indices also serve as type markers: 1
 * is a scene, 13 an isOneIP room and 23 an isBridator room. The isRead flag mutes selection
 * handling while the tree is rebuilt. LoadControlsTextIdListFromXML and SaveWholeStructToXmlFiles
 * read and write the whole list at sProjectsFilePath + strProjectName + ".dat".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UVCMD;
using ZalteRo;
namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        /// <summary>
        /// Merges the rooms and scenes of the first project in another project file into
        /// myProjectList[0], then redraws the tree. Each room is routed by the first flag that is
        /// set, in the order isOneIP, isSpecialScene, isSecurity, and is otherwise matched by name.
        /// The target lists are searched while they grow, so two imported plain rooms both named
        /// "Hall" end up in one room. Any exception ends the import silently: rooms merged before
        /// it stay in the model and the tree is not redrawn.
        /// </summary>
        public void ImportProject(string strText)
        {
            try
            {
                List<ProjectInformation> myProjectList2 = new List<ProjectInformation>();
                if (File.Exists(strText))
                {
                    FileStream stream = new FileStream(strText, FileMode.Open);
                    BinaryFormatter bFormat = new BinaryFormatter();
                    // This is the same binder that LoadControlsTextIdListFromXML uses, so imported
                    // files and the project's own file resolve serialized types in the same way.
                    bFormat.Binder = new ProjectFunctionLists.ProjectDataBinder();
                    // The as cast gives null when the file holds some other object type, and
                    // indexing that null below throws into the empty catch.
                    myProjectList2 = bFormat.Deserialize(stream) as List<ProjectInformation>;
                    stream.Close();
                }

                // Only the first imported project is merged; any further projects in the file are
                // ignored.
                if (myProjectList2[0] != null)
                {
                    ProjectInformation tempProject = myProjectList2[0];
                    if (tempProject.RoomsList != null)
                    {
                        for (int i = 0; i < tempProject.RoomsList.Count; i++)
                        {
                            // The target keeps at most one isOneIP room. If one already exists,
                            // the imported room and all of its devices are dropped rather than
                            // merged.
                            if (tempProject.RoomsList[i].isOneIP)
                            {
                                bool isNew5 = true;
                                for (int j = 0; j < this.myProjectList[0].RoomsList.Count; j++)
                                {
                                    if (this.myProjectList[0].RoomsList[j].isOneIP)
                                    {
                                        isNew5 = false;
                                        break;
                                    }
                                }

                                if (isNew5)
                                {
                                    RoomInformation tempRoom = new RoomInformation();
                                    // The id is the room count plus one: with 4 rooms already
                                    // present, the new room gets iRoomId 5. The tree later uses
                                    // this id as the node Tag.
                                    tempRoom.iRoomId = (this.myProjectList[0].RoomsList.Count + 1);
                                    tempRoom.sRoomName = tempProject.RoomsList[i].sRoomName;
                                    tempRoom.isOneIP = true;
                                    tempRoom.DevicesList = new List<RenvetoDevice>();
                                    for (int k = 0; k < tempProject.RoomsList[i].DevicesList.Count; k++)
                                    {
                                        tempRoom.DevicesList.Add(tempProject.RoomsList[i].DevicesList[k]);
                                    }
                                    this.myProjectList[0].RoomsList.Add(tempRoom);
                                }
                            }
                            else if (tempProject.RoomsList[i].isSpecialScene)
                            {
                                RoomInformation tempRoom2 = new RoomInformation();
                                bool isNew = true;
                                for (int j2 = 0; j2 < this.myProjectList[0].RoomsList.Count; j2++)
                                {
                                    if (this.myProjectList[0].RoomsList[j2].isSpecialScene)
                                    {
                                        tempRoom2 = this.myProjectList[0].RoomsList[j2];
                                        isNew = false;
                                        break;
                                    }
                                }

                                if (isNew)
                                {
                                    tempRoom2 = new RoomInformation();
                                }

                                tempRoom2.isSpecialScene = true;
                                tempRoom2.sRoomName = CsConst.mstrINIDefault.IniReadValue("public", "99308", "");
                                // The name and id are reassigned even when the room already
                                // exists. For example, an existing special room with id 2 in a
                                // list of 5 rooms becomes id 6. Ids are only compared against
                                // freshly built tree tags, so this holds as long as the tree is
                                // redrawn afterwards.
                                tempRoom2.iRoomId = this.myProjectList[0].RoomsList.Count + 1;
                                for (int l = 0; l < tempProject.RoomsList[i].DevicesList.Count; l++)
                                {
                                    tempRoom2.DevicesList.Add(tempProject.RoomsList[i].DevicesList[l]);
                                }

                                if (isNew)
                                {
                                    this.myProjectList[0].RoomsList.Add(tempRoom2);
                                }
                            }
                            else if (tempProject.RoomsList[i].isSecurity)
                            {
                                // Security rooms merge the same way as special-scene rooms: all of
                                // them go into one isSecurity room, which takes the name under key
                                // 01620.
                                RoomInformation tempRoom3 = new RoomInformation();
                                bool isNew2 = true;
                                for (int m = 0; m < this.myProjectList[0].RoomsList.Count; m++)
                                {
                                    if (this.myProjectList[0].RoomsList[m].isSecurity)
                                    {
                                        tempRoom3 = this.myProjectList[0].RoomsList[m];
                                        isNew2 = false;
                                        break;
                                    }
                                }

                                if (isNew2)
                                {
                                    tempRoom3 = new RoomInformation();
                                }

                                tempRoom3.isSecurity = true;
                                tempRoom3.sRoomName = CsConst.mstrINIDefault.IniReadValue("public", "01620", "");
                                tempRoom3.iRoomId = this.myProjectList[0].RoomsList.Count + 1;
                                for (int n = 0; n < tempProject.RoomsList[i].DevicesList.Count; n++)
                                {
                                    tempRoom3.DevicesList.Add(tempProject.RoomsList[i].DevicesList[n]);
                                    // Each added device's remark is overwritten with the security
                                    // label plus (Count + 1), with Count taken after the Add. If
                                    // the room held 2 devices, the third one added gets the label
                                    // followed by "4".
                                    tempRoom3.DevicesList[tempRoom3.DevicesList.Count - 1].remark = CsConst.mstrINIDefault.IniReadValue("public", "01620", "") + (tempRoom3.DevicesList.Count + 1).ToString();
                                }

                                if (isNew2)
                                {
                                    this.myProjectList[0].RoomsList.Add(tempRoom3);
                                }
                            }
                            else
                            {
                                RoomInformation tempRoom4 = new RoomInformation();
                                bool isNew3 = true;
                                // A plain room merges by exact, case-sensitive name. Devices of an
                                // imported "Kitchen" are appended to an existing "Kitchen", while
                                // "kitchen" would become a separate room.
                                string roomName = tempProject.RoomsList[i].sRoomName;
                                for (int num = 0; num < this.myProjectList[0].RoomsList.Count; num++)
                                {
                                    if (this.myProjectList[0].RoomsList[num].sRoomName == roomName)
                                    {
                                        tempRoom4 = this.myProjectList[0].RoomsList[num];
                                        isNew3 = false;
                                        break;
                                    }
                                }

                                if (isNew3)
                                {
                                    // The id, name and a fresh device list are set only for the
                                    // new object created above. A matched room keeps its own id
                                    // and name and just gains the devices.
                                    tempRoom4.iRoomId = (this.myProjectList[0].RoomsList.Count + 1);
                                    tempRoom4.sRoomName = tempProject.RoomsList[i].sRoomName;
                                    tempRoom4.DevicesList = new List<RenvetoDevice>();
                                }

                                for (int num2 = 0; num2 < tempProject.RoomsList[i].DevicesList.Count; num2++)
                                {
                                    tempRoom4.DevicesList.Add(tempProject.RoomsList[i].DevicesList[num2]);
                                }

                                if (isNew3)
                                {
                                    this.myProjectList[0].RoomsList.Add(tempRoom4);
                                }
                            }
                        }
                    }

                    // Scenes merge by exact Name in the same way. A matching scene gets the
                    // imported GpCMD entries appended, and a new scene gets ID = ScenesList.Count
                    // + 1 and its own command list.
                    if (tempProject.ScenesList != null)
                    {
                        for (int num3 = 0; num3 < tempProject.ScenesList.Count; num3++)
                        {
                            ControlTemplates tempScene = new ControlTemplates();
                            bool isNew4 = true;
                            string scenename = tempProject.ScenesList[num3].Name;
                            for (int num4 = 0; num4 < this.myProjectList[0].ScenesList.Count; num4++)
                            {
                                if (this.myProjectList[0].ScenesList[num4].Name == scenename)
                                {
                                    tempScene = this.myProjectList[0].ScenesList[num4];
                                    isNew4 = false;
                                    break;
                                }
                            }

                            if (isNew4)
                            {
                                tempScene.ID = (this.myProjectList[0].ScenesList.Count + 1);
                                tempScene.Name = tempProject.ScenesList[num3].Name;
                                tempScene.GpCMD = new List<ControlTargets>();
                            }

                            for (int num5 = 0; num5 < tempProject.ScenesList[num3].GpCMD.Count; num5++)
                            {
                                tempScene.GpCMD.Add(tempProject.ScenesList[num3].GpCMD[num5]);
                            }

                            if (isNew4)
                            {
                                this.myProjectList[0].ScenesList.Add(tempScene);
                            }
                        }
                    }
                }

                // Reached only when the whole merge finished without an exception.
                DisplayAllProjectInformationToForm();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds tvAll from myProjectList[0]. The top-level nodes are one per room, in RoomsList
        /// order, followed by all scenes. This order lets tvAll.Nodes[i] stand for RoomsList[i] for
        /// rooms, and it lets a level-1 node's Index equal its device's position in DevicesList.
        /// The Tag of a top-level node holds the room or scene id as a string, which FoundRoomID
        /// and FoundSceneID parse back.
        /// </summary>
        private void DisplayAllProjectInformationToForm()
        {
            try
            {
                // isRead has not been set yet, so leaving here needs no reset.
                if (myProjectList == null || myProjectList.Count == 0)
                    return;

                if (myProjectList[0].RoomsList != null)
                {
                    // Mono selects the next old node as it clears the tree (tvAll_AfterSelect
                    // returns while isRead is set, else it renames a room of this project after it).
                    isRead = true;
                    tvAll.Nodes.Clear();
                    for (int i = 0; i < myProjectList[0].RoomsList.Count; i++)
                    {
                        // isOneIP rooms get image 13 and no child nodes. The device list is only
                        // expanded in the else branch, and tvAll_AfterSelect opens the connection
                        // panel on image 13.
                        if (myProjectList[0].RoomsList[i].isOneIP)
                        {
                            TreeNode rNode = new TreeNode();
                            rNode.Text = myProjectList[0].RoomsList[i].sRoomName;
                            rNode.Tag = myProjectList[0].RoomsList[i].iRoomId.ToString();
                            rNode.ImageIndex = 13;
                            rNode.SelectedImageIndex = 13;
                            tvAll.Nodes.Add(rNode);
                        }
                        else
                        {
                            if (myProjectList[0].RoomsList[i].isSecurity)
                            {
                                TreeNode rNode = new TreeNode();
                                rNode.Text = myProjectList[0].RoomsList[i].sRoomName;
                                rNode.Tag = myProjectList[0].RoomsList[i].iRoomId.ToString();
                                rNode.ImageIndex = 17;
                                rNode.SelectedImageIndex = 17;
                                tvAll.Nodes.Add(rNode);
                            }
                            else if (myProjectList[0].RoomsList[i].isSpecialScene)
                            {
                                TreeNode rNode = new TreeNode();
                                rNode.Text = myProjectList[0].RoomsList[i].sRoomName;
                                rNode.Tag = myProjectList[0].RoomsList[i].iRoomId.ToString();
                                rNode.ImageIndex = 25;
                                rNode.SelectedImageIndex = 25;
                                tvAll.Nodes.Add(rNode);
                            }
                            else if (myProjectList[0].RoomsList[i].isBridator)
                            {
                                TreeNode rNode = new TreeNode();
                                rNode.Text = myProjectList[0].RoomsList[i].sRoomName;
                                rNode.Tag = myProjectList[0].RoomsList[i].iRoomId.ToString();
                                rNode.ImageIndex = 23;
                                rNode.SelectedImageIndex = 23;
                                tvAll.Nodes.Add(rNode);
                            }
                            else
                            {
                                TreeNode rNode = new TreeNode();
                                rNode.Text = myProjectList[0].RoomsList[i].sRoomName;
                                rNode.Tag = myProjectList[0].RoomsList[i].iRoomId.ToString();
                                rNode.ImageIndex = 0;
                                rNode.SelectedImageIndex = 0;
                                tvAll.Nodes.Add(rNode);
                            }

                            if (myProjectList[0].RoomsList[i].DevicesList != null && !myProjectList[0].RoomsList[i].isBridator)
                            {
                                // Only the first universal device of each room is relabelled with
                                // the text under key 01630 and given image 19. Later ones keep
                                // their remark and image 0.
                                bool isNewUVName = true;
                                for (int j = 0; j < myProjectList[0].RoomsList[i].DevicesList.Count; j++)
                                {
                                    TreeNode dNode = new TreeNode();
                                    dNode.Text = myProjectList[0].RoomsList[i].DevicesList[j].remark;
                                    RenvetoDevice mydevice = myProjectList[0].RoomsList[i].DevicesList[j];
                                    dNode.ImageIndex = 0;
                                    dNode.SelectedImageIndex = 0;
                                    // The image defaults to 0 and changes only for the listed
                                    // bigType and smallType pairs. For example, bigType 1 with
                                    // smallType 2 stays 0.
                                    if (mydevice.bigType == 1)
                                    {
                                        if (mydevice.smallType == 0)
                                        {
                                            dNode.ImageIndex = 2;
                                            dNode.SelectedImageIndex = 2;
                                        }
                                        else if (mydevice.smallType == 1)
                                        {
                                            dNode.ImageIndex = 3;
                                            dNode.SelectedImageIndex = 3;
                                        }
                                        else if (mydevice.smallType == 3)
                                        {
                                            dNode.ImageIndex = 22;
                                            dNode.SelectedImageIndex = 22;
                                        }
                                    }
                                    else if (mydevice.bigType == 2)
                                    {
                                        dNode.ImageIndex = 4;
                                        dNode.SelectedImageIndex = 4;
                                    }
                                    else if (mydevice.bigType == 3)
                                    {
                                        dNode.ImageIndex = 5;
                                        dNode.SelectedImageIndex = 5;
                                    }
                                    else if (mydevice.bigType == 7)
                                    {
                                        dNode.ImageIndex = 10;
                                        dNode.SelectedImageIndex = 10;
                                    }
                                    else if (mydevice.bigType == 8)
                                    {
                                        dNode.ImageIndex = 15;
                                        dNode.SelectedImageIndex = 15;
                                    }
                                    else if (mydevice.bigType == 9)
                                    {
                                        dNode.ImageIndex = 14;
                                        dNode.SelectedImageIndex = 14;
                                    }
                                    else if (mydevice.bigType == 10)
                                    {
                                        dNode.ImageIndex = 17;
                                        dNode.SelectedImageIndex = 17;
                                        // A bigType 10 device is cast directly, so it has to be a
                                        // RenvetoSimpleSecurityModel. Otherwise the exception ends
                                        // the rebuild at the catch below, leaving the tree partly
                                        // filled.
                                        RenvetoSimpleSecurityModel tempdevice = (RenvetoSimpleSecurityModel)mydevice;
                                        if (tempdevice != null && tempdevice.sumSecurityModels != null && tempdevice.sumSecurityModels.Count > 0)
                                        {
                                            for (int a = 0; a < tempdevice.sumSecurityModels.Count; a++)
                                            {
                                                // Each security sub-model becomes a level-2 node
                                                // labelled with the key 99405 text plus its id.
                                                // Sub-models with dry contacts also get a level-3
                                                // child, and tvAll_AfterSelect handles those two
                                                // depths.
                                                TreeNode mysubdevice = new TreeNode();
                                                mysubdevice.Text = CsConst.mstrINIDefault.IniReadValue("public", "99405", "") + tempdevice.sumSecurityModels[a].id;
                                                mysubdevice.ImageIndex = 20;
                                                mysubdevice.SelectedImageIndex = 20;
                                                if (tempdevice.sumSecurityModels[a].DryContact != null && tempdevice.sumSecurityModels[a].DryContact.Count > 0)
                                                {
                                                    TreeNode mysubdevice1 = new TreeNode();
                                                    mysubdevice1.Text = CsConst.mstrINIDefault.IniReadValue("public", "00203", "");
                                                    mysubdevice1.ImageIndex = 18;
                                                    mysubdevice1.SelectedImageIndex = 18;
                                                    mysubdevice.Nodes.Add(mysubdevice1);
                                                }
                                                dNode.Nodes.Add(mysubdevice);
                                            }
                                        }

                                    }
                                    else if (mydevice as RenvetoSimpleUniversalDevice != null)//UV Devices
                                    {
                                        if (isNewUVName)
                                        {
                                            isNewUVName = false;
                                            dNode.Text = CsConst.mstrINIDefault.IniReadValue("public", "01630", "");
                                            dNode.ImageIndex = 19;
                                            dNode.SelectedImageIndex = 19;
                                        }
                                    }
                                    else if (mydevice as RoomScene != null)//room scene
                                    {
                                        dNode.ImageIndex = 24;
                                        dNode.SelectedImageIndex = 24;
                                    }
                                    else if (mydevice as SpecialScene != null)//scene Devices
                                    {
                                        dNode.ImageIndex = 25;
                                        dNode.SelectedImageIndex = 25;
                                    }
                                    // Indexing tvAll.Nodes by i relies on exactly one top-level
                                    // node having been added per room, in the same order as
                                    // RoomsList.
                                    tvAll.Nodes[i].Nodes.Add(dNode);
                                }


                            }

                        }
                    }
                }
                // Scene nodes use image 1, which selectNodeIsSenceType requires. Because they come
                // after the rooms, their positions start at RoomsList.Count.
                if (myProjectList[0].ScenesList != null)
                {
                    for (int i = 0; i < myProjectList[0].ScenesList.Count; i++)
                    {
                        TreeNode rNode = new TreeNode();
                        rNode.Text = myProjectList[0].ScenesList[i].Name;
                        rNode.Tag = myProjectList[0].ScenesList[i].ID.ToString();
                        rNode.ImageIndex = 1;
                        rNode.SelectedImageIndex = 1;
                        tvAll.Nodes.Add(rNode);
                    }
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
            // The flag is cleared both after a normal rebuild and after a caught exception.
            isRead = false;
        }

        /// <summary>
        /// Sets iRoomID to the list index of the room whose name and id both match the node. For
        /// example, a node with Text "Kitchen" and Tag "5" finds the room with that name and
        /// iRoomId 5, wherever it sits in the list. If nothing matches, iRoomID keeps its previous
        /// value. The Tag must be a numeric string, which only top-level nodes carry, so callers
        /// pass the room ancestor of a device node.
        /// </summary>
        private void FoundRoomID(TreeNode treenode)
        {
            int selectid = Convert.ToInt32(treenode.Tag.ToString());
            for (int i = 0; i < myProjectList[0].RoomsList.Count; i++)
            {
                if (treenode.Text == myProjectList[0].RoomsList[i].sRoomName && selectid == myProjectList[0].RoomsList[i].iRoomId)
                {
                    iRoomID = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Does the same for scenes and sets iSceneID to the list index. The Tag must parse as an
        /// integer, and a miss leaves iSceneID unchanged.
        /// </summary>
        private void FoundSceneID(TreeNode treenode)
        {
            int selectid = Convert.ToInt32(treenode.Tag.ToString());
            for (int i = 0; i < myProjectList[0].ScenesList.Count; i++)
            {
                if (treenode.Text == myProjectList[0].ScenesList[i].Name && selectid == myProjectList[0].ScenesList[i].ID)
                {
                    iSceneID = i;
                    return;
                }
            }
        }

        private bool selectNodeIsSenceType(TreeView sender) //判断是房间类型还是情景类型 用在tbAll的菜单中
        {
            // The name list is rebuilt on each call, so it always reflects current scene renames.
            // SelectedNode must not be null.
            sencesName.Clear();
            foreach (ControlTemplates v in myProjectList[0].ScenesList)
            {
                sencesName.Add(v.Name);
            }
            // Requiring image 1 as well as a name match keeps a room or device node that shares a
            // scene's name from being treated as a scene, since this file gives image 1 only to
            // scene nodes.
            if (sencesName.Contains(sender.SelectedNode.Text) && sender.SelectedNode.ImageIndex == 1)
                return true;
            else
                return false;
        }

        private bool selectNodeIsRoomType(TreeView sender) //判断是房间类型还是情景类型 用在tbAll的菜单中
        {

            roomName.Clear();
            foreach (RoomInformation v in myProjectList[0].RoomsList)
            {
                roomName.Add(v.sRoomName);
            }
            // Only the text is compared, so a device node whose remark equals some room name also
            // counts as a room.
            if (roomName.Contains(sender.SelectedNode.Text))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Walks the tree depth-first and appends each node before its children, for example room,
        /// device, sub-model, and then the next device. The caller's list is added to, not cleared.
        /// </summary>
        public void GetAllNodes(TreeNodeCollection nodeCollection, List<TreeNode> nodeList)
        {
            foreach (TreeNode tn in nodeCollection)
            {
                nodeList.Add(tn);
                GetAllNodes(tn.Nodes, nodeList);
            }
        }

        #region For room pictures function

        /// <summary>
        /// Re-encodes the image as JPEG whatever its source format was, so the stored bytes are
        /// always JPEG.
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            MemoryStream memStream = new MemoryStream();
            image.Save(memStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            return memStream.ToArray();
        }

        public Image BytesToImage(byte[] bytes)
        {
            // The stream is left open on purpose, because GDI+ needs the source stream for as long
            // as an image made by Image.FromStream is in use.
            MemoryStream memStream = new MemoryStream(bytes);
            Image img = Image.FromStream(memStream);
            return img;
        }
        /// <summary>
        /// Stores the chosen picture on the room at iRoomID, which is the room that was last
        /// resolved by a tree selection. The file is opened twice: once for the on-screen image and
        /// once to produce the JPEG bytes kept in the model. Any failure, such as a file that is
        /// not an image, is swallowed.
        /// </summary>
        private void picRoomPicture_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "picture file|*.bmp;*.jpg;*.jpeg;*.gif;*.png";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    picRoomPicture.BackgroundImage = Image.FromFile(openFile.FileName);
                    picRoomPicture.BackgroundImageLayout = ImageLayout.Stretch;
                    Image img = Image.FromFile(openFile.FileName);
                    myProjectList[0].RoomsList[iRoomID].RoomPicture = ImageToBytes(img);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region For some comboBox selected Change result to save

        #endregion

        #region For tbAll

        private void tvAll_AfterSelect(object sender, TreeViewEventArgs e)//treeview中的选中项改变
        {
            if (isRead) return;
            // The grid's pop-up editors are hidden and the column defaults restored before the new
            // node decides what to show, so no editor from the previous device stays on screen.
            if (cbSecurity != null && cbSecurity.Visible) cbSecurity.Visible = false;
            if (oRelay != null && oRelay.Visible) oRelay.Visible = false;
            if (oChn != null && oChn.Visible) oChn.Visible = false;
            if (oCurtain != null && oCurtain.Visible) oCurtain.Visible = false;
            if (cbUVActionType != null && cbUVActionType.Visible) cbUVActionType.Visible = false;
            if (cbIconType != null && cbIconType.Visible) cbIconType.Visible = false;
            if (cbMusicType != null && cbMusicType.Visible) cbMusicType.Visible = false;
            dgvtxtChn.ReadOnly = false;//default
            dgvtxtSub.ReadOnly = false;
            dgvtxtDev.ReadOnly = false;
            clIconType.Visible = false;
            clOff.Visible = false;
            clON.Visible = false;
            dgvtxtStatus.ReadOnly = false;
            dgvtxtIndex.Visible = false;
            dgvchkDisplay.Visible = true;
            if (tvAll.SelectedNode == null)
            {
            }
            else
            {
                try
                {
                    gbRoomInfo.Visible = true;
                    TreeNode selectedNode = tvAll.SelectedNode;
                    ControlTargets tempCMD;
                    // The panel is chosen by node kind. Scene nodes show their GpCMD list, while
                    // room, device and sub-device nodes resolve iRoomID from their top-level
                    // ancestor and pick CurrentDevice by node position.
                    if (selectNodeIsSenceType(tvAll))
                    {
                        pnlRoomInfoAndDeviceInfo.Visible = false;
                        pnlConnetion.Visible = false;
                        pnlScenenformation.Visible = true;
                        pnlScenenformation.Dock = DockStyle.Fill;
                        FoundSceneID(selectedNode);
                        setAllControlVisible(false);
                        dgvListA.Rows.Clear();
                        tbTemplates.Text = selectedNode.Text;
                        // If there are no scenes, the handler leaves after clearing the grid,
                        // before iSceneID is used to index the list.
                        if (myProjectList[0].ScenesList == null || myProjectList[0].ScenesList.Count == 0)
                            return;
                        if (myProjectList[0].ScenesList[iSceneID].GpCMD != null)
                        {
                            foreach (ControlTargets v in myProjectList[0].ScenesList[iSceneID].GpCMD)
                            {
                                tempCMD = v;
                                DisplayCMDToDataGrid(tempCMD);
                            }
                        }
                    }
                    else if (!selectNodeIsSenceType(tvAll))
                    {
                        pnlScenenformation.Visible = false;
                        pnlRoomInfoAndDeviceInfo.Visible = true;
                        pnlRoomInfoAndDeviceInfo.Dock = DockStyle.Fill;
                        pnlConnetion.Visible = false;
                        if (tvAll.SelectedNode.Level == 0)
                        {
                            dgvCMD.Rows.Clear();
                            txtRoomName.Text = selectedNode.Text;
                            FoundRoomID(selectedNode);
                            // Image 13 marks the isOneIP room. Its first device is cast to
                            // RenvetoSimpleIPModel, and isRead is held while the connection fields
                            // are filled. If the cast fails, the catch below clears the flag
                            // again.
                            if (selectedNode.ImageIndex == 13 && selectedNode.SelectedImageIndex == 13)//以太网模块
                            {
                                CurrentDevice = myProjectList[0].RoomsList[iRoomID].DevicesList[0];
                                isRead = true;
                                pnlRoomInfoAndDeviceInfo.Visible = false;
                                pnlConnetion.Visible = true;
                                pnlConnetion.Dock = DockStyle.Fill;
                                RenvetoSimpleIPModel tempIP = (RenvetoSimpleIPModel)CurrentDevice;
                                txtGroupName.Text = tempIP.GroupName;
                                txtProjectName.Text = tempIP.ProjectName;
                                txtUserName.Text = tempIP.UserName;
                                txtNetSubID.Text = tempIP.subnetID.ToString();
                                txtNetDeviceID.Text = tempIP.deviceID.ToString();
                                txtPassword.Text = tempIP.Password;
                                ipAddressPreferredServer.UserControlText = tempIP.IP1;
                                // The MAC box is written only when a value exists. Otherwise it
                                // keeps whatever text it already had.
                                if (tempIP.MAC != null && tempIP.MAC != "")
                                    tbMACMan.Text = tempIP.MAC;
                                isRead = false;
                            }
                            else
                            {
                                //for room picture display here
                                if (myProjectList[0].RoomsList[iRoomID].RoomPicture != null)
                                {
                                    picRoomPicture.BackgroundImage = BytesToImage(myProjectList[0].RoomsList[iRoomID].RoomPicture);
                                    picRoomPicture.BackgroundImageLayout = ImageLayout.Stretch;
                                }
                                else
                                {
                                    picRoomPicture.BackgroundImage = null;
                                }

                                //for bridator
                                if (selectedNode.ImageIndex == 23 && selectedNode.SelectedImageIndex == 23) //bridator
                                {
                                    CurrentDevice = myProjectList[0].RoomsList[iRoomID].DevicesList[0];
                                    dgvCMD.Rows.Clear();
                                    if (myProjectList != null)
                                        DisplayOneDevicesSimpleFunctionListToDataGridview(dgvCMD, 0);
                                }
                                //for room picture display end
                            }
                            txtFloor.Text = myProjectList[0].RoomsList[iRoomID].strFloor;
                        }
                        else if (tvAll.SelectedNode.Level == 1)
                        {
                            FoundRoomID(selectedNode.Parent);
                            txtRoomName.Text = selectedNode.Parent.Text;
                            txtFloor.Text = myProjectList[0].RoomsList[iRoomID].strFloor;
                            //for room picture display
                            if (myProjectList[0].RoomsList[iRoomID].RoomPicture != null)
                            {
                                picRoomPicture.BackgroundImage = BytesToImage(myProjectList[0].RoomsList[iRoomID].RoomPicture);
                                picRoomPicture.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                            else
                            {
                                picRoomPicture.BackgroundImage = null;
                            }

                            //end
                            CurrentDevice = myProjectList[0].RoomsList[iRoomID].DevicesList[selectedNode.Index];
                            // bigType 254 does nothing here, and dgvCMD is not cleared on this
                            // path, so it keeps the previous rows.
                            if (CurrentDevice.bigType == 254) //bridator  
                            {
                            }
                            else if (CurrentDevice as RoomScene != null)
                            {
                                pnlRoomInfoAndDeviceInfo.Visible = false;
                                pnlConnetion.Visible = false;
                                pnlScenenformation.Visible = true;
                                pnlScenenformation.Dock = DockStyle.Fill;
                                setAllControlVisible(false);
                                dgvListA.Rows.Clear();
                                tbTemplates.Text = selectedNode.Text;
                                if ((CurrentDevice as RoomScene).CMD != null)
                                {
                                    foreach (ControlTargets v in (CurrentDevice as RoomScene).CMD)
                                    {
                                        tempCMD = v;
                                        DisplayCMDToDataGrid(tempCMD);
                                    }
                                }
                            }
                            else if (CurrentDevice as SpecialScene != null)
                            {
                                pnlRoomInfoAndDeviceInfo.Visible = false;
                                pnlConnetion.Visible = false;
                                pnlScenenformation.Visible = true;
                                pnlScenenformation.Dock = DockStyle.Fill;
                                setAllControlVisible(false);
                                dgvListA.Rows.Clear();
                                tbTemplates.Text = selectedNode.Text;
                                if ((CurrentDevice as SpecialScene).CMD != null)
                                {
                                    foreach (ControlTargets v in (CurrentDevice as SpecialScene).CMD)
                                    {
                                        tempCMD = v;
                                        DisplayCMDToDataGrid(tempCMD);
                                    }
                                }
                            }
                            else
                            {
                                dgvCMD.Rows.Clear();
                                if (myProjectList != null)
                                    DisplayOneDevicesSimpleFunctionListToDataGridview(dgvCMD, 1);
                            }


                        }
                        else if (tvAll.SelectedNode.Level == 2)
                        {
                            FoundRoomID(selectedNode.Parent.Parent);
                            txtRoomName.Text = selectedNode.Parent.Parent.Text;
                            txtFloor.Text = myProjectList[0].RoomsList[iRoomID].strFloor;
                            if (myProjectList[0].RoomsList[iRoomID].RoomPicture != null)
                            {
                                picRoomPicture.BackgroundImage = BytesToImage(myProjectList[0].RoomsList[iRoomID].RoomPicture);
                                picRoomPicture.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                            else
                            {
                                picRoomPicture.BackgroundImage = null;
                            }
                            // A level-2 node is a security sub-model, so the device is the one at
                            // its parent's index. The argument 2 tells the grid which depth was
                            // selected.
                            CurrentDevice = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Parent.Index];
                            dgvCMD.Rows.Clear();
                            if (myProjectList != null)
                                DisplayOneDevicesSimpleFunctionListToDataGridview(dgvCMD, 2);
                        }
                        else if (tvAll.SelectedNode.Level == 3)
                        {
                            FoundRoomID(selectedNode.Parent.Parent.Parent);
                            txtRoomName.Text = selectedNode.Parent.Parent.Parent.Text;
                            txtFloor.Text = myProjectList[0].RoomsList[iRoomID].strFloor;
                            if (myProjectList[0].RoomsList[iRoomID].RoomPicture != null)
                            {
                                picRoomPicture.BackgroundImage = BytesToImage(myProjectList[0].RoomsList[iRoomID].RoomPicture);
                                picRoomPicture.BackgroundImageLayout = ImageLayout.Stretch;
                            }
                            else
                            {
                                picRoomPicture.BackgroundImage = null;
                            }
                            // A level-3 node is a dry-contact entry, so the device sits two levels
                            // up.
                            CurrentDevice = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Parent.Parent.Index];
                            dgvCMD.Rows.Clear();
                            if (myProjectList != null)
                                DisplayOneDevicesSimpleFunctionListToDataGridview(dgvCMD, 3);
                        }

                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.ToString());
                    // Clears isRead so that an exception thrown while it was held does not leave
                    // every later selection ignored.
                    isRead = false;
                }
            }

        }

        #endregion

        #region For panel

        /// <summary>
        /// Writes the edited name back to the model and to the tree. FoundRoomID or FoundSceneID
        /// runs before the rename, because both match on the node's current text. The node text is
        /// then updated to the new name so that later lookups still match. This handler also runs
        /// when tvAll_AfterSelect sets txtRoomName.Text, which rewrites the same name and changes
        /// nothing.
        /// </summary>
        private void txtRoomName_TextChanged(object sender, EventArgs e) //房间或情景名称 改变
        {
            if (tvAll.SelectedNode == null)
            {
            }
            else
            {
                try
                {
                    if (selectNodeIsSenceType(tvAll))
                    {
                        FoundSceneID(tvAll.SelectedNode);
                        myProjectList[0].ScenesList[iSceneID].Name = txtRoomName.Text;
                        tvAll.SelectedNode.Text = txtRoomName.Text;
                    }
                    else if (!selectNodeIsSenceType(tvAll) && tvAll.SelectedNode.Level == 0)
                    {
                        FoundRoomID(tvAll.SelectedNode);
                        myProjectList[0].RoomsList[iRoomID].sRoomName = txtRoomName.Text;
                        if (myProjectList[0].RoomsList[iRoomID].isBridator)
                        {
                            // A bridator room's node stands in for its single device, so the
                            // device remark follows the room name.
                            myProjectList[0].RoomsList[iRoomID].DevicesList[0].remark = txtRoomName.Text;
                        }
                        tvAll.SelectedNode.Text = txtRoomName.Text;
                    }
                    else
                    {
                        // For a device node, the edit renames its parent room.
                        FoundRoomID(tvAll.SelectedNode.Parent);
                        myProjectList[0].RoomsList[iRoomID].sRoomName = txtRoomName.Text;
                        tvAll.SelectedNode.Parent.Text = txtRoomName.Text;
                    }
                }
                catch { }
            }
        }

        #endregion

        private void tabMode_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region Save Enter

        /// <summary>
        /// Writes the whole project list to the .dat file, replacing any existing one. No binder is
        /// set for writing. The stream is closed after the try whether or not serialization
        /// succeeded, and errors are swallowed.
        /// </summary>
        public void SaveWholeStructToXmlFiles()
        {
            FileStream stream = null;
            try
            {
                if (this.myProjectList != null)
                {
                    if (File.Exists(this.sProjectsFilePath + this.strProjectName + ".dat"))
                    {
                        File.Delete(this.sProjectsFilePath + this.strProjectName + ".dat");
                    }

                    stream = new FileStream(this.sProjectsFilePath + this.strProjectName + ".dat", FileMode.Create);
                    BinaryFormatter bFormat = new BinaryFormatter();
                    bFormat.Serialize(stream, this.myProjectList);
                }
            }
            catch
            {
            }

            if (stream != null) stream.Close();
        }

        /// <summary>
        /// Replaces myProjectList with the list stored in the project's .dat file. A missing file
        /// leaves an empty list, so DisplayAllProjectInformationToForm returns without drawing.
        /// Null entries are replaced with projects that have empty room and scene lists, so later
        /// code can index RoomsList and ScenesList. If the file holds another type, myProjectList
        /// ends up null and the exception is swallowed.
        /// </summary>
        public void LoadControlsTextIdListFromXML()
        {
            try
            {
                myProjectList = new List<ProjectInformation>();
                if (File.Exists(this.sProjectsFilePath + this.strProjectName + ".dat"))
                {
                    FileStream stream = new FileStream(this.sProjectsFilePath + this.strProjectName + ".dat", FileMode.Open);
                    BinaryFormatter bFormat = new BinaryFormatter();
                    bFormat.Binder = new ProjectFunctionLists.ProjectDataBinder();
                    myProjectList = bFormat.Deserialize(stream) as List<ProjectInformation>;
                    stream.Close();
                }

                for (int i = 0; i < myProjectList.Count; i++)
                {
                    if (myProjectList[i] == null)
                    {
                        myProjectList[i] = new ProjectInformation();
                        myProjectList[i].RoomsList = new List<RoomInformation>();
                        myProjectList[i].ScenesList = new List<ControlTemplates>();
                    }
                }
            }
            catch
            {

            }

        }

        #endregion

        #region

        /// <summary>
        /// Saves the project whenever this closing handler runs, so edits made in the form are
        /// written to disk.
        /// </summary>
        private void iLifeTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveWholeStructToXmlFiles();
        }


        #endregion

    }

}
