/*
 * Adds devices of several kinds (curtain, dimmer, relay, HVAC, infrared, electrical, music, IP
 * module) to the first project in myProjectList and to the room tree tvAll, and edits the IP
 * module's settings in place. Most add handlers follow one path: check the selected node, move
 * from a level-1 node up to its root node, call FoundRoomID on that node, then use iRoomID to
 * index RoomsList. Each then builds a device with fixed subnet, device ID and bigType codes, fills
 * one channel object per channel, appends the device to the room's DevicesList and adds a child
 * TreeNode. dgvCMD_CellClick reads those bigType and smallType codes from the form's CurrentDevice
 * to decide which in-grid editor to show. The toolbar button saves the project and copies its
 * rooms, devices and scenes into CsConst lists before opening frmTirdPart, and reloads from
 * CsConst.ProjectDownload when that dialog returns OK.
 */
#region NameSpace
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ServiceModel;
#endregion

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region ---- 内部函数 ----

        #region ======== 动作与设备类型按钮 ========
        /// <summary>
        /// 添加窗帘
        /// </summary>
        private void curtainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each guard returns before anything is changed, so with no selection, no tree or no
            // project list, neither the model nor the tree is touched.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            // The menu item's Tag must hold the device's smallType as text.
            if ((sender as ToolStripMenuItem).Tag == null) return;

            // This conversion runs outside the try below, so a Tag that is not a number from 0 to
            // 255 raises its FormatException or OverflowException out of the handler.
            var tag = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                // Image index 13 is what onePortWirelessFRToolStripMenuItem_Click gives the root
                // node it creates for an IP module, so devices are never added under that node;
                // nodes with images 17 and 18 are refused in the same way.
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				// A level-1 node is a child of a root node, such as a device added by these
				// handlers, so the new device goes to that root node as a sibling rather than
				// being nested under the selected child.
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                // selectNodeIsSenceType is given the whole tree, not currNode, so the check
                // applies to the current selection; when it returns true, nothing is added.
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					// Called again on currNode, so when the selection was at level 1, FoundRoomID
					// runs twice on the same root node; iRoomID is read directly after it.
					FoundRoomID(currNode);

					// Only myProjectList[0] is ever used. iRoomID is used directly as a list
					// index, so an out-of-range value throws, the catch below handles it, and no
					// device or node is added.
					RoomInformation project = myProjectList[0].RoomsList[iRoomID];
					// A room may arrive with no device list yet, so one is created on first use.
					if (project.DevicesList == null)
					{
						project.DevicesList = new List<RenvetoDevice>();
					}
					
					RenvetoDevice v_oDevice = new RenvetoSimpleCurtains();
					if (v_oDevice != null)
					{
						v_oDevice.subnetID = 1;
						v_oDevice.deviceID = 20;
						// bigType 2 is the value dgvCMD_CellClick checks to place the oCurtain
						// combo over a channel row.
						v_oDevice.bigType = 2;
						v_oDevice.smallType = tag;//是32还是64还是100类型?
						v_oDevice.remark = (sender as ToolStripMenuItem).Text;
						RenvetoSimpleCurtains cur = (RenvetoSimpleCurtains)v_oDevice;
						cur.sumCurtainChns = new List<BasicCurtain>();

						//百变窗帘的话， 添加设备时需要统计此设备有几回路开关
						if (v_oDevice.smallType == 2)
						{
							// For smallType 2 the channel count is the first space-separated word
							// of the menu text. For example, the text "3 Curtain" gives 3
							// channels. A first word that is not a number throws inside the try,
							// and nothing is added.
							cur.sumChns = Convert.ToByte(Convert.ToInt32((sender as ToolStripMenuItem).Text.Split(' ')[0].ToString()));
						}
						else
						{
							// Every other curtain type has exactly one channel.
							cur.sumChns = 1;
						}

						//添加窗帘类
						for (byte i = 1; i <= cur.sumChns; i++)
						{
							// Channel ids run from 1 up to sumChns, so a device with 3 channels
							// gets ids 1, 2 and 3.
							BasicCurtain aCur = new BasicCurtain();
							aCur.id = i;
							if (v_oDevice.smallType == 100)
							{
								// smallType 100 is mapped to key "01593", because building the key
								// from the number would give "0159100".
								aCur.remark = CsConst.mstrINIDefault.IniReadValue("public", "01593", "");
							}
							else
							{
								// The key is built from smallType. For example, smallType 2 gives
								// "01592", read from the "public" section of the default INI file
								// with an empty string as the fallback.
								aCur.remark = CsConst.mstrINIDefault.IniReadValue("public", "0159" + v_oDevice.smallType.ToString(), "");
							}
							aCur.curStatus[1] = 248;	//添加时设置为当前 0xF8 停止状态
							cur.sumCurtainChns.Add(aCur);
						}

						// The device joins the room only after its channel list is complete.
						project.DevicesList.Add(v_oDevice);
					}
					

					// The tree node takes the menu item's text and image 4, and is added to
					// currNode, which by now is a root node.
					TreeNode node = new TreeNode();

					node.Text = (sender as ToolStripMenuItem).Text.ToString();
					node.ImageIndex = 4;
					node.SelectedImageIndex = 4;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }
        }
        /// <summary>
        /// 添加调光灯
        /// </summary>
        private void dimmerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same guards as the curtain handler: with no selection, tree or project, nothing
            // changes.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;

            // Converted outside the try, so a Tag that is not a number from 0 to 255 throws out of
            // the handler.
            var tag = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				// As in the curtain handler, a selected level-1 child sends the new dimmer to its
				// parent root node.
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					FoundRoomID(currNode);

					// iRoomID indexes RoomsList of the first project, as set up by the FoundRoomID
					// call just before.
					RoomInformation project = myProjectList[0].RoomsList[iRoomID];
					if (project.DevicesList == null)
					{
						project.DevicesList = new List<RenvetoDevice>();
					}

					RenvetoDevice v_oDevice = new RenvetoSimpleLights();
					if (v_oDevice != null)  //说明是调光灯，需要添加
					{
						v_oDevice.subnetID = 1;
						// Dimmers get device ID 30 and share bigType 1 with relays; only deviceID,
						// smallType, the remark key and the tree image tell them apart.
						v_oDevice.deviceID = 30;
						v_oDevice.bigType = 1;
						v_oDevice.smallType = tag;
						v_oDevice.remark = (sender as ToolStripMenuItem).Text;
						RenvetoSimpleLights sl = (RenvetoSimpleLights)v_oDevice;
						sl.sumLightChns = new List<DimmerChannel>();
						// Every dimmer menu item must start its text with the channel count. For
						// example, "4 Dimmer" gives 4 channels; a first word that is not a number
						// throws and the catch ends the handler.
						sl.sumChns = Convert.ToByte(Convert.ToInt32((sender as ToolStripMenuItem).Text.Split(' ')[0].ToString()));

						//添加通道
						for (byte i = 1; i <= sl.sumChns; i++)
						{
							DimmerChannel dc = new DimmerChannel();
							dc.id = i;
							dc.curStatus[1] = 248;
							// Every dimmer channel gets the same default name from key "99598".
							dc.remark = CsConst.mstrINIDefault.IniReadValue("public", "99598", "");
							sl.sumLightChns.Add(dc);
						}

						project.DevicesList.Add(v_oDevice);
					}

					TreeNode node = new TreeNode();

					node.Text = (sender as ToolStripMenuItem).Text.ToString();
					// Image 2 marks dimmer nodes in the tree.
					node.ImageIndex = 2;
					node.SelectedImageIndex = 2;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }
        }
        /// <summary>
        /// 添加继电器
        /// </summary>
        private void relayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same guards as the other add handlers.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;

            var tag = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					FoundRoomID(currNode);

					RoomInformation project = myProjectList[0].RoomsList[iRoomID];
					if (project.DevicesList == null)
					{
						project.DevicesList = new List<RenvetoDevice>();
					}

					// Relays are modeled with the same RenvetoSimpleLights class and channel type
					// as dimmers.
					RenvetoDevice v_oDevice = new RenvetoSimpleLights();
					if (v_oDevice != null)
					{
						v_oDevice.subnetID = 1;
						// Device ID 10 and bigType 1 here; the Tag supplies smallType, which
						// dgvCMD_CellClick later uses to tell a relay from a dimmer.
						v_oDevice.deviceID = 10;
						v_oDevice.bigType = 1;
						v_oDevice.smallType = tag;
						v_oDevice.remark = (sender as ToolStripMenuItem).Text;
						RenvetoSimpleLights sl = (RenvetoSimpleLights)v_oDevice;
						sl.sumLightChns = new List<DimmerChannel>();
						// The relay count is taken from the menu text the same way as for dimmers.
						// For example, "8 Relay" gives 8 channels.
						sl.sumChns = Convert.ToByte(Convert.ToInt32((sender as ToolStripMenuItem).Text.Split(' ')[0].ToString()));

						//添加通道
						for (byte i = 1; i <= sl.sumChns; i++)
						{
							DimmerChannel dc = new DimmerChannel();
							dc.id = i;
							dc.curStatus[1] = 248;
							// Relay channels use key "99597" for their default name, not the
							// dimmer key.
							dc.remark = CsConst.mstrINIDefault.IniReadValue("public", "99597", "");
							sl.sumLightChns.Add(dc);
						}

						project.DevicesList.Add(v_oDevice);
					}

					TreeNode node = new TreeNode();

					node.Text = (sender as ToolStripMenuItem).Text.ToString();
					// Image 3 marks relay nodes.
					node.ImageIndex = 3;
					node.SelectedImageIndex = 3;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }
        }
        /// <summary>
        /// 添加HVAC
        /// </summary>
        private void hVACToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other add handlers, this one does not check the Tag up front; it is read
            // inside the try, so a missing Tag ends the handler through the catch.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					FoundRoomID(currNode);

					RoomInformation project = myProjectList[0].RoomsList[iRoomID];
					if (project.DevicesList == null)
					{
						project.DevicesList = new List<RenvetoDevice>();
					}

					// bigType 7 is the code dgvCMD_CellClick matches to show the oRelay combo for
					// HVAC channel rows.
					RenvetoDevice v_oDevice = new RenvetoSimpleHVAC();
					if (v_oDevice != null)
					{
						v_oDevice.subnetID = 1;
						v_oDevice.deviceID = 40;
						v_oDevice.bigType = 7;
						v_oDevice.smallType = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
						// The default name comes from key "0160" followed by smallType. For
						// example, smallType 2 gives "01602"; for smallType 100 this is replaced
						// on the next lines by key "01604".
						v_oDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "0160" + v_oDevice.smallType.ToString(), "");
						if (v_oDevice.smallType == 100)
						{
							v_oDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "01604", "");
						}
						RenvetoSimpleHVAC sl = (RenvetoSimpleHVAC)v_oDevice;
						sl.sumACChnnels = new List<ACChannel>();
						// Devices added from this menu always have a single channel; the count
						// combo handler below adds several.
						sl.sumChns = 1;

						//添加通道
						for (byte i = 1; i <= sl.sumChns; i++)
						{
							ACChannel dc = new ACChannel();
							// The channel name follows the same key rule as the device remark, so
							// device and channel show the same text.
							if (v_oDevice.smallType == 100)
							{
								dc.remark = CsConst.mstrINIDefault.IniReadValue("public", "01604", "");
							}
							else
							{
								dc.remark = CsConst.mstrINIDefault.IniReadValue("public", "0160" + v_oDevice.smallType.ToString(), "");
							}
							dc.id = i;
							dc.curStatus[1] = 248;
							sl.sumACChnnels.Add(dc);
						}

						project.DevicesList.Add(v_oDevice);
					}

					TreeNode node = new TreeNode();

					// The tree node shows the INI-derived remark rather than the menu text, so its
					// label follows the loaded language file.
					node.Text = v_oDevice.remark;
					// Image 10 marks HVAC nodes, shared with the count-combo handler.
					node.ImageIndex = 10;
					node.SelectedImageIndex = 10;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }

        }
        /// <summary>
        /// 添加小白ui界面
        /// 打开 frmXiaoBaiUi 界面
        /// </summary>
        private void toolStripButtonXiaobai_Click(object sender, EventArgs e)
        {
            // The whole sequence runs inside one try; a failure at any step leaves the current
            // project list as it was.
            try
            {
                // When the connection panel is visible, its leave handler runs first, so its
                // values are stored before the project is written out.
                if (pnlConnetion.Visible) tbMACMan_Leave(null, null); //跳转保存一系列设置值
                // The dialog opens only when no form of that name is already open.
                bool bflg = RENVETOSysPF.IsAlreadyOpenedForm("frmTirdPart");
                if (!bflg)
                {
                    // The save and backup must happen before the dialog is built, because
                    // frmTirdPart receives myProjectList[0] and the CsConst backup lists hold what
                    // it started from.
                    SaveWholeDataToXmlFilesAndBackupData();

					frmTirdPart frm = new frmTirdPart(myProjectList[0]);
                    frm.ShowDialog();
                    // Only an OK result replaces the working list with the one project found in
                    // CsConst.ProjectDownload and redraws the form; any other result keeps the
                    // current data.
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        myProjectList = new List<ProjectInformation>();
                        myProjectList.Add(CsConst.ProjectDownload);
                        DisplayAllProjectInformationToForm();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 保存小白所有数据,：保存3个属性到XML中文件，备份列表数据
        /// </summary>
        private void SaveWholeDataToXmlFilesAndBackupData()
        {
            // Writes the project structure, then rebuilds three CsConst lists from the first
            // project: rooms, all devices of all rooms, and scenes.
            try
            {
                
				SaveWholeStructToXmlFiles();//小白界面写入属性值到工程XML文件

                #region 备份家居房间列表数据
               
                // A new list is created on every call, so an earlier backup is replaced, not
                // appended to.
                CsConst.myiLifeRoomList = new List<RoomInformation>();//CsConst.myiLifeRoomList 家居设备发送备份
				if (myProjectList != null && myProjectList.Count > 0)
				{
					if (myProjectList[0].RoomsList  != null
						&& myProjectList[0].RoomsList.Count > 0
						)
					{
						foreach (RoomInformation room in myProjectList[0].RoomsList)
						{
							CsConst.myiLifeRoomList.Add(room);
						}
					}
				}
                #endregion

                #region 建立设备备份列表

                // The device backup is a flat list in room order, then in each room's device
                // order. For example, rooms with 2, 0 and 3 devices give 5 entries.
                CsConst.oTmpXiaoBaiDeviceList = new List<RenvetoDevice>();
                int y;
				for (y = 0; y < myProjectList[0].RoomsList.Count; y++)
				{
					// Rooms whose device list is null or empty add nothing and are skipped.
					if (myProjectList[0].RoomsList[y].DevicesList == null
						|| myProjectList[0].RoomsList[y].DevicesList.Count == 0
						)
					{
						continue;
					}


					foreach (RenvetoDevice dev in myProjectList[0].RoomsList[y].DevicesList)
					{
						CsConst.oTmpXiaoBaiDeviceList.Add(dev);
					}
				}

				// Scenes are copied in their existing order into a fresh list.
				CsConst.oTmpXiaoBaiSceneList = new List<ControlTemplates>();
                foreach (ControlTemplates item in myProjectList[0].ScenesList)
                {
                    CsConst.oTmpXiaoBaiSceneList.Add(item);
                }


                #endregion
                

            }
            catch { }
        }

        /// <summary>
        /// Adds one HVAC device whose channel count comes from the tscmbHVACCount selection instead
        /// of from a menu item.
        /// </summary>
        private void tscmbHVACCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;

            // SelectedIndex is -1 when the combo has no selection; returning here keeps an empty
            // selection from adding a device.
            if (this.tscmbHVACCount.SelectedIndex == -1)
            {
                return;
            }
            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				// As in the menu handlers, a selected level-1 child sends the new device to its
				// root node.
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					FoundRoomID(currNode);

					RoomInformation project = myProjectList[0].RoomsList[iRoomID];
					if (project.DevicesList == null)
					{
						project.DevicesList = new List<RenvetoDevice>();
					}

					RenvetoDevice v_oDevice = new RenvetoSimpleHVAC();
					if (v_oDevice != null)
					{
						v_oDevice.subnetID = 1;
						v_oDevice.deviceID = 40;
						v_oDevice.bigType = 7;
						// Combo-added HVAC devices are always smallType 0 with the fixed remark
						// "HVAC".
						v_oDevice.smallType = 0;
						v_oDevice.remark = "HVAC";
						RenvetoSimpleHVAC sl = (RenvetoSimpleHVAC)v_oDevice;
						sl.sumACChnnels = new List<ACChannel>();
						// The combo index is zero-based, so index 2 gives 3 channels.
						sl.sumChns = (byte)(this.tscmbHVACCount.SelectedIndex + 1);

						//添加通道
						for (byte i = 1; i <= sl.sumChns; i++)
						{
							ACChannel dc = new ACChannel();
							// Every channel gets the text from key "01600", which is the key the
							// menu handler uses for smallType 0.
							dc.remark = CsConst.mstrINIDefault.IniReadValue("public", "01600", "");
							dc.id = i;
							dc.curStatus[1] = 248;
							sl.sumACChnnels.Add(dc);
						}

						project.DevicesList.Add(v_oDevice);
					}

					TreeNode node = new TreeNode();

					// Same label and image 10 as the device remark, so both ways of adding HVAC
					// look alike in the tree.
					node.Text = "HVAC";
					node.ImageIndex = 10;
					node.SelectedImageIndex = 10;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }


        }

        /// <summary>
        /// Adds an infrared device whose channel count is the tscmbInfraRed index plus one.
        /// </summary>
        private void tscmbInfraRed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					FoundRoomID(currNode);

					RoomInformation project = myProjectList[0].RoomsList[iRoomID];
					if (project.DevicesList == null)
					{
						project.DevicesList = new List<RenvetoDevice>();
					}

					RenvetoDevice v_oDevice = new RenvetoSimpleIR();
					if (v_oDevice != null)
					{
						v_oDevice.subnetID = 1;
						// Device ID 90 and bigType 3; smallType is always 0 for infrared devices
						// added here.
						v_oDevice.deviceID = 90;
						v_oDevice.bigType = 3;
						v_oDevice.smallType = 0;
						v_oDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "01610", "");
						RenvetoSimpleIR sl = (RenvetoSimpleIR)v_oDevice;
						sl.sumIRs = new List<BasicRenvetoSimpleIR>();
						// For example, index 0 gives one IR channel and index 3 gives four.
						sl.sumChns = (byte)(this.tscmbInfraRed.SelectedIndex + 1);

						//添加通道
						for (byte i = 1; i <= sl.sumChns; i++)
						{
							BasicRenvetoSimpleIR dc = new BasicRenvetoSimpleIR();
							dc.id = i;
							// Device, every channel and the tree node all use the text of key
							// "01610".
							dc.remark = CsConst.mstrINIDefault.IniReadValue("public", "01610", "");
							dc.curStatus[1] = 248;
							sl.sumIRs.Add(dc);
						}

						project.DevicesList.Add(v_oDevice);
					}

					TreeNode node = new TreeNode();

					node.Text = CsConst.mstrINIDefault.IniReadValue("public", "01610", "");
					// Image 5 marks infrared nodes.
					node.ImageIndex = 5;
					node.SelectedImageIndex = 5;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }

        }

        /// <summary>
        /// Places the editor that matches the current device's type over the clicked cell of dgvCMD
        /// and loads it with the cell's value.
        /// </summary>
        private void dgvCMD_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on row or column headers report -1 and are ignored.
                if (e.ColumnIndex == -1 || e.RowIndex == -1) return;

                // These editors are hidden first, so after a click at most one of them shows, over
                // the current row.
                if (oChn != null) oChn.Visible = false;
                if (oRelay != null) oRelay.Visible = false;
                if (oCurtain != null) oCurtain.Visible = false;
                if (cbSecurity != null) cbSecurity.Visible = false;
                if (cbUVActionType != null) cbUVActionType.Visible = false;

                byte ichn = 0;
                // Column 4 holds the channel number; ichn stays 0 when that cell is not numeric.
                if (RENVETOSysPF.IsNumeric(dgvCMD[4, e.RowIndex].Value.ToString()))
                {
                    ichn = Convert.ToByte(dgvCMD[4, e.RowIndex].Value.ToString());
                }
                // Dimmers and relays share bigType 1 and RenvetoSimpleLights. Only smallType
                // tells them apart here: 0 gets the level editor and 1 gets none. So the Tag
                // values on the dimmer and relay menu items decide which editor a channel row
                // opens.
                if (CurrentDevice.bigType == 1 && CurrentDevice.smallType == 0)    //调光灯
                {
                    // Column 5 holds the value. For dimmers the text shown passes through
                    // HDLPF.IsNumStringMode with bounds 0 and 100.
                    RENVETOSysPF.addcontrols(5, e.RowIndex, oChn, dgvCMD);
                    oChn.UserControlText = HDLPF.IsNumStringMode(dgvCMD[5, e.RowIndex].Value.ToString(), 0, 100);
                }
                else if (CurrentDevice.bigType == 2)    //窗帘
                {
                    RENVETOSysPF.addcontrols(5, e.RowIndex, oCurtain, dgvCMD);
                    // When the cell text is not among the items, IndexOf gives -1; the next line
                    // then falls back to the first item if there is one.
                    oCurtain.SelectedIndex = oCurtain.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                    if (oCurtain.Items.Count > 0 && oCurtain.SelectedIndex < 0) oCurtain.SelectedIndex = 0;
                }
                else if (CurrentDevice.bigType == 8 || CurrentDevice.bigType == 4 || (CurrentDevice.bigType == 1 && CurrentDevice.smallType == 1)) //地暖 遮阳 继电器 暂不设定
                {

                }
                else if (CurrentDevice.bigType == 7)
                {
                    // Here the selection is set before the combo is placed, and there is no
                    // fallback when the text is not found.
                    oRelay.SelectedIndex = oRelay.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                    RENVETOSysPF.addcontrols(5, e.RowIndex, oRelay, dgvCMD);
                }
                else if (CurrentDevice.bigType == 10)
                {
                    // The security editor is placed only when the tree selection is at level 3.
                    if (tvAll.SelectedNode.Level == 3)
                    {
                        RENVETOSysPF.addcontrols(5, e.RowIndex, cbSecurity, dgvCMD);
                        cbSecurity.SelectedIndex = cbSecurity.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                        if (cbSecurity.Items.Count > 0 && cbSecurity.SelectedIndex < 0) cbSecurity.SelectedIndex = 0;
                    }
                }
                else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                {
                    // Universal devices have two editable columns: 5 for the action type and 8 for
                    // the icon type.
                    if (e.ColumnIndex == 5)
                    {
                        RENVETOSysPF.addcontrols(5, e.RowIndex, cbUVActionType, dgvCMD);
                        cbUVActionType.SelectedIndex = cbUVActionType.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                        if (cbUVActionType.Items.Count > 0 && cbUVActionType.SelectedIndex < 0) cbUVActionType.SelectedIndex = 0;
                    }
                    else if (e.ColumnIndex == 8)
                    {
                        RENVETOSysPF.addcontrols(8, e.RowIndex, cbIconType, dgvCMD);
                        cbIconType.SelectedIndex = cbIconType.Items.IndexOf(dgvCMD[8, e.RowIndex].Value.ToString());
                        if (cbIconType.Items.Count > 0 && cbIconType.SelectedIndex < 0) cbIconType.SelectedIndex = 0;
                    }
                }
                else if (CurrentDevice is RenvetoSimpleMusicModel)
                {
                    // Music modules have only column 5 editable.
                    if (e.ColumnIndex == 5)
                    {
                        RENVETOSysPF.addcontrols(5, e.RowIndex, cbMusicType, dgvCMD);
                        cbMusicType.SelectedIndex = cbMusicType.Items.IndexOf(dgvCMD[5, e.RowIndex].Value.ToString());
                        if (cbMusicType.Items.Count > 0 && cbMusicType.SelectedIndex < 0) cbMusicType.SelectedIndex = 0;
                    }
                }
            }
            catch { }
        }


        #endregion

        #region ======== 动作与设备类型按钮 ========
        /// <summary>
        /// 添加IP模块
        /// </summary>
        private void onePortWirelessFRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds an IP module as a new root room node with its own device, instead of adding
            // under the selected room.
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null)
            {
                return;
            }
            // Tag 0 and any other value give different subnets below.
            byte index = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());
            try
            {
                // Only one IP module room may exist: any root node with image 13 in both index
                // fields stops the handler.
                for (int x = 0; x < tvAll.Nodes.Count; x++)
                {
                    if (tvAll.Nodes[x].ImageIndex == 13 && tvAll.Nodes[x].SelectedImageIndex == 13)
                    {
                        return;
                    }
                }
                ProjectInformation project = null;
                // When there is no project yet, one is created here and stored in the list further
                // down.
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    myProjectList = new List<ProjectInformation>();
                    project = new ProjectInformation();
                }
                else
                {
                    project = myProjectList[0];
                }
                if (project.RoomsList == null) project.RoomsList = new List<RoomInformation>();
                if (project.ScenesList == null) project.ScenesList = new List<ControlTemplates>();
                RoomInformation room = new RoomInformation();
                room.isOneIP = true;
                room.sRoomName = (sender as ToolStripMenuItem).ToolTipText;
                // Room ids count from 1 by position. For example, with two rooms already present,
                // the new room gets id 3, which is also stored in the node's Tag.
                room.iRoomId = project.RoomsList.Count + 1;
                project.RoomsList.Add(room);
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    myProjectList.Add(project);
                }
                else
                {
                    myProjectList[0] = project;
                }
                TreeNode node = new TreeNode();
                node.Text = (sender as ToolStripMenuItem).ToolTipText;
                node.Tag = room.iRoomId;
                node.ImageIndex = 13;
                node.SelectedImageIndex = 13;
                // Unlike the other handlers, the node is added at root level and gets no child
                // node for the device.
                tvAll.Nodes.Add(node);

                // This local hides the form member CurrentDevice, so adding a module leaves the
                // device that the edit handlers use unchanged.
                RenvetoDevice CurrentDevice = new RenvetoSimpleIPModel();
                if (CurrentDevice != null)
                {
                    CurrentDevice.ID = 1;
                    CurrentDevice.deviceID = 0;
                    // bigType 254 is the code the IP setting handlers below test before casting to
                    // RenvetoSimpleIPModel.
                    CurrentDevice.bigType = 254;
                    CurrentDevice.smallType = index;
                    // Tag 0 gives subnet 100; every other value gives subnet 200.
                    if (index == 0) CurrentDevice.subnetID = 100; else CurrentDevice.subnetID = 200;
                    CurrentDevice.remark = (sender as ToolStripMenuItem).ToolTipText;
                    CurrentDevice.iDeviceTextID = -1;
                    RenvetoSimpleIPModel sl = (RenvetoSimpleIPModel)CurrentDevice;
                    sl.sumIPModels = new List<BasicRenvetoSimpleIPModel>();
                    sl.sumChns = 1;
                    // The settings start with fixed default values, which the text boxes handled
                    // below then overwrite one field at a time.
                    sl.GroupName = "RENVETO";
                    sl.ProjectName = "RENVETO";
                    sl.UserName = "RENVETO";
                    sl.Password = "<password>";
                    sl.IP1 = "203.0.113.24";
                    sl.IP1_Port = "9999";
                    sl.MAC = "00:00:00:00:00:00:00:00";

                    BasicRenvetoSimpleIPModel dc = new BasicRenvetoSimpleIPModel();
                    dc.remark = CurrentDevice.remark;
                    dc.id = 1;
                    dc.curStatus[1] = 248;
                    sl.sumIPModels.Add(dc);
                }

                // FoundRoomID is called on the new root node, and iRoomID then picks the room that
                // receives the device.
                FoundRoomID(node);
                
                if (myProjectList[0].RoomsList[iRoomID].DevicesList == null) myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();
                myProjectList[0].RoomsList[iRoomID].DevicesList.Add(CurrentDevice);
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 添加电路板控制组件
        /// </summary>
        private void electricalControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds a single-channel electrical control module under the room of the selected node,
            // following the same path as the other menu handlers.
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null) return;

            byte tag = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					FoundRoomID(currNode);

					// Created before the ID is computed, so the count below is never taken from a
					// null list.
					if (myProjectList[0].RoomsList[iRoomID].DevicesList == null) myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();

					RenvetoDevice CurrentDevice = new RenvetoSimpleLights();
					if (CurrentDevice != null)
					{
						// The ID is the position the device will take. For example, a room with 2
						// devices gives this one ID 3.
						CurrentDevice.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
						CurrentDevice.subnetID = 1;
						CurrentDevice.deviceID = 30;
						CurrentDevice.bigType = 1;
						// smallType 136 with bigType 1 matches neither the dimmer nor the relay
						// test in dgvCMD_CellClick, so its channel rows get no editor.
						CurrentDevice.smallType =136;
						CurrentDevice.remark = "Electrical";//设备备注名称
						CurrentDevice.iDeviceTextID = 265;
						RenvetoSimpleLights sl = (RenvetoSimpleLights)CurrentDevice;
						sl.sumLightChns = new List<DimmerChannel>();
						sl.sumChns = 1;
						DimmerChannel dc = new DimmerChannel();
						dc.id = 1;
						dc.remark = "Electrical";
						dc.curStatus[1] = 248;
						sl.sumLightChns.Add(dc);

					}
					// The device is appended outside the if, after its channel is set up.
					myProjectList[0].RoomsList[iRoomID].DevicesList.Add(CurrentDevice);

					TreeNode node = new TreeNode();

					node.Text = CurrentDevice.remark;
					// Image 8 marks electrical module nodes.
					node.ImageIndex = 8;
					node.SelectedImageIndex = 8;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }
        }


        #region ======== IP模块修改参数 ========
        /// <summary>
        /// Each handler below writes one field of the form's CurrentDevice in place, so the change
        /// is in the project model at once with no separate save step.
        /// </summary>
        private void tbGroup_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While isRead is set, changes to the control are not written back to the device.
                if (isRead) return;
                // In this file only RenvetoSimpleIPModel devices are given bigType 254, which is
                // what makes the cast below hold. Any other type carrying that value would throw,
                // and the edit would be dropped silently.
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel this_IPModule = (RenvetoSimpleIPModel)CurrentDevice;
                    this_IPModule.GroupName = txtGroupName.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes txtProjectName to ProjectName under the same isRead and bigType 254 checks.
        /// </summary>
        private void tbProject_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel this_IPModule = (RenvetoSimpleIPModel)CurrentDevice;
                    this_IPModule.ProjectName = txtProjectName.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes txtUserName to UserName under the same checks.
        /// </summary>
        private void tbUser_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel this_IPModule = (RenvetoSimpleIPModel)CurrentDevice;
                    this_IPModule.UserName = txtUserName.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes txtPassword to the Password field under the same checks.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel this_IPModule = (RenvetoSimpleIPModel)CurrentDevice;
                    this_IPModule.Password = txtPassword.Text;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the server address control's text to IP1; as with the text boxes, nothing is
        /// written while isRead is set.
        /// </summary>
        private void ipAddressPreferredServer_UserControlValueChanged(object sender, IPAddressNew.TextChangeEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (CurrentDevice.bigType == 254)
                {
                    RenvetoSimpleIPModel this_IPModule = (RenvetoSimpleIPModel)CurrentDevice;
                    this_IPModule.IP1 = ipAddressPreferredServer.UserControlText;
                }
            }
            catch
            {
            }
        }
        #endregion

        #region ======== 平台设备 ========
        /// <summary>
        /// Adds a single-channel music module to the room of the selected node.
        /// </summary>
        private void MusicStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (tvAll.SelectedNode == null) return;
            if (tvAll.Nodes == null) return;
            if (myProjectList == null) return;
            if ((sender as ToolStripMenuItem).Tag == null)
            {
                return;
            }

            // Converted outside the try, so a Tag that is not a number from 0 to 255 throws out of
            // the handler.
            byte tag = Convert.ToByte((sender as ToolStripMenuItem).Tag.ToString());

            try
            {
				TreeNode currNode = tvAll.SelectedNode;
                if (currNode.ImageIndex == 13
                    || currNode.ImageIndex == 17
                    || currNode.ImageIndex == 18
                    ) return;
				// As in the other handlers, a selected level-1 child sends the module to its root
				// node.
				if (tvAll.SelectedNode.Level == 1 && tvAll.SelectedNode != null)
				{
					currNode = currNode.Parent;	//home1
					FoundRoomID(currNode);
				}
                if (currNode != null && !selectNodeIsSenceType(tvAll))
                {
					FoundRoomID(currNode);

					if (myProjectList[0].RoomsList[iRoomID].DevicesList == null) myProjectList[0].RoomsList[iRoomID].DevicesList = new List<RenvetoDevice>();

					// This local hides the form member CurrentDevice, so adding a module does not
					// change which device the editors act on.
					RenvetoDevice CurrentDevice = new RenvetoSimpleMusicModel();
					if (CurrentDevice != null)
					{
						// The ID is the list count plus one. For example, an empty room gives ID
						// 1.
						CurrentDevice.ID = myProjectList[0].RoomsList[iRoomID].DevicesList.Count + 1;
						CurrentDevice.subnetID = 1;
						CurrentDevice.deviceID = 30;
						// bigType 9 matches no bigType branch in dgvCMD_CellClick, so clicks on
						// this module's rows reach its RenvetoSimpleMusicModel test.
						CurrentDevice.bigType = 9;
						CurrentDevice.smallType = 0;
						// Device, channel and tree node all show the text of key "01427".
						CurrentDevice.remark = CsConst.mstrINIDefault.IniReadValue("public", "01427", "");//设备备注名称
						CurrentDevice.iDeviceTextID = 44;
						RenvetoSimpleMusicModel sl = (RenvetoSimpleMusicModel)CurrentDevice;
						sl.sumChns = 1;
						sl.sumMusicModels = new List<BasicRenvetoSimpleMusicModel>();
						BasicRenvetoSimpleMusicModel dc = new BasicRenvetoSimpleMusicModel();
						dc.id = 1;
						dc.curStatus[1] = 248;
						dc.remark = CsConst.mstrINIDefault.IniReadValue("public", "01427", "");
						sl.sumMusicModels.Add(dc);

					}
					myProjectList[0].RoomsList[iRoomID].DevicesList.Add(CurrentDevice);

					TreeNode node = new TreeNode();

					node.Text = CurrentDevice.remark;
					// Image 14 marks music module nodes.
					node.ImageIndex = 14;
					node.SelectedImageIndex = 14;
					currNode.Nodes.Add(node);
				}
            }
            catch
            {
            }
        }
        #endregion
        #endregion
    }
}
