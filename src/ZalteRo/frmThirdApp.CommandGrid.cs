/*
 * Keeps the command grid dgvCMD and the device model behind the tree tvAll in step. A cell edit
 * runs dgvCMD_CellValueChanged, which copies the value to the selected rows and writes it, by
 * column, into the matching entry of CurrentDevice; for security devices the entry is found
 * through the selected tree node's level and parents. The overlay controls oChn, oCurtain, oRelay
 * and cbSecurity put their choice into the grid, and the first three also pass it, with the row's
 * column-4 address, to CurrentDevice.UpdateRenvetoDeviceFrmBasicInformation. Tree deletion removes
 * entries from myProjectList[0], and the editing and leave handlers filter keys and hide the
 * overlays.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.IO.Ports;

using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data.OleDb;

using System.Xml.Serialization;
using System.Text.RegularExpressions;

using System.Management;
using System.Net.NetworkInformation;
using System.Data.SqlTypes;
using System.IO.Pipes;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms.DataVisualization.Charting;
#endregion


namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region 事件
        
        /// <summary>
        /// 当设备参数表改变值时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCMD_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report a row or column index of -1; they map to no model field, so the
            // handler stops before indexing the grid with them.
            if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
            // The rows the form fills itself (DisplayOneDevicesSimpleFunctionListToDataGridview
            // sets isRead) are no edits: Mono raises this handler for each cell filled.
            if (isRead) return;
            // Every branch below calls Value.ToString() on this cell, so a cleared cell is turned
            // into an empty string first; that assignment changes the cell and raises this handler
            // again for the same cell, where the value is then no longer null.
            if (dgvCMD[e.ColumnIndex, e.RowIndex].Value==null) dgvCMD[e.ColumnIndex, e.RowIndex].Value = "";
            // Any exception in the update ends the handler without a message. This covers a cast
            // of CurrentDevice to a class it is not, a row index past the end of a model list, and
            // text that Convert.ToByte or Convert.ToBoolean cannot parse. The grid then keeps the
            // typed text and the model keeps its earlier value.
            try
            {
                // Every selected row takes the edited cell's value. Each assignment changes a grid
                // cell, so this handler can run again for that row, and that is how each selected
                // row reaches the model update below. A row already holding the value is left
                // alone (Mono raises this handler for every set, changed or not).
                for (int i = 0; i < dgvCMD.SelectedRows.Count; i++)
                {
                    // The static object.Equals compares the boxed cell values by content and
                    // accepts null on either side; == on two object references would compare
                    // identity and could treat two equal strings as different.
                    if (!Equals(dgvCMD.SelectedRows[i].Cells[e.ColumnIndex].Value, dgvCMD[e.ColumnIndex, e.RowIndex].Value))
                    dgvCMD.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvCMD[e.ColumnIndex, e.RowIndex].Value;
                }
                // Columns map to fields: 1 is the security zone index, 2 the subnet, 3 the device
                // ID, 4 the loop or channel ID, 5 a type picked from a combo box, 6 a remark or
                // name, 7 a check flag kept in curStatus[1], 8 the icon type, and 9 and 10 the OFF
                // and ON texts. Column 0 holds an image and is written only by the overlay
                // handlers.
                switch (e.ColumnIndex)
                {
                    // Column 1 reaches the model only for a dry contact of a security device,
                    // shown when the tree selection is at level 3; for every other device the
                    // value stays in the grid alone.
                    case 1:
                        {
                            string mstrText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // The text goes through HDLPF.IsNumStringMode with bounds 0 and 255
                            // and is then parsed; if the result is not a whole number from 0 to
                            // 255, Convert.ToByte throws and the catch ends the handler with the
                            // model unchanged.
                            byte bytAresValue = Convert.ToByte(HDLPF.IsNumStringMode(mstrText, 0, 255));
                            // At level 3 the selected node's parent index picks the security model
                            // in sumSecurityModels and the grid row picks the dry contact in its
                            // DryContact list, so the row order must match that list's order.
                            if (CurrentDevice.bigType == 10&&tvAll.SelectedNode.Level==3)
                            {
                                RenvetoSimpleSecurityModel SimpleReadDeviceArrayCommon = (RenvetoSimpleSecurityModel)CurrentDevice;
                                //防区号
                                BasicRenvetoSimpleSecurityModelDrycontact myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                               myModelSecurity.myDryContact.IndexOfScurity = bytAresValue;
                                
                            }
                        }
                        break;
                    // Subnet column. Devices whose rows each stand for a separate target keep a
                    // subnet per row. The others keep one subnet for the whole device and copy it
                    // down every row.
                    case 2:
                        {
                            string strText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // The checked value is written back so the cell shows what is stored
                            // and the conversions below read the checked text. This write, made
                            // only when the text differs, changes the cell again.
                            if (HDLPF.IsNumStringMode(strText, 0, 255) != strText)
                            dgvCMD[e.ColumnIndex, e.RowIndex].Value = HDLPF.IsNumStringMode(strText, 0, 255);
                            // A bigType 10 device takes the per-row subnet only when the tree
                            // selection is at level 3; at any other level it falls through to the
                            // type tests below and, when none matches, to the device-wide branch
                            // at the end.
                            if (CurrentDevice.bigType == 10 && tvAll.SelectedNode.Level == 3)
                            {
                                RenvetoSimpleSecurityModel SimpleReadDeviceArrayCommon = (RenvetoSimpleSecurityModel)CurrentDevice;
                                BasicRenvetoSimpleSecurityModelDrycontact myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                // The cell is parsed again instead of strText, so the model
                                // receives the text written back just above rather than what was
                                // typed.
                                myModelSecurity.myDryContact.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());

                            }
                            //如果是通用控制器
                            else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                // Universal devices, RGB lights and custom devices keep their
                                // subnet per grid row, with e.RowIndex indexing their lists
                                // directly.
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                BasicRenvetoSimpleUniversal myModelUniversal = SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex];
                                myModelUniversal.myUniversalDevice.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            }
                            //如果是RGB灯
                            else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                            {
                                RenvetoSimpleRGBLightDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleRGBLightDevice)CurrentDevice;
                                BasicRenvetoRGBLight myModelCommon = SimpleReadDeviceArrayCommon.sumRGBLightDevice[e.RowIndex];

                                myModelCommon.myRGBLightDevice.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            }
                            else if (CurrentDevice is RenvetoSimpleFloorHeating)
                            {
                                // Floor heating with smallType 1 keeps a subnet for each entry in
                                // sumFloorHeatings; every other floor-heating type shares one
                                // subnet, handled like the final else branch.
                                if (CurrentDevice.smallType == 1)
                                {
                                    RenvetoSimpleFloorHeating SimpleReadDeviceArrayCommon = (RenvetoSimpleFloorHeating)CurrentDevice;
                                    BasicRenvetoSimpleFloorHeating myModelCommon = SimpleReadDeviceArrayCommon.sumFloorHeatings[e.RowIndex];
                                    myModelCommon.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                                }
                                else
                                {
                                    // Each row whose column 2 differs receives the edited value,
                                    // and each such write re-enters this handler for that row.
                                    // Nested calls may set later rows before this loop reaches
                                    // them; the Equals test then skips those rows, and the
                                    // recursion ends once every row holds the same value.
                                    for (int i = 0; i < dgvCMD.RowCount; i++)
                                    {
                                        if (!Equals(dgvCMD[2, i].Value, dgvCMD[2, e.RowIndex].Value))
                                        dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                                    }
                                    // Convert.ToByte is given the cell object here; its string
                                    // value is parsed, so the device-level subnetID receives the
                                    // checked number.
                                    CurrentDevice.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);
                                }
                            }
                            //定制设备
                            else if (CurrentDevice is BridatorSpecial)
                            {
                                BridatorSpecial SimpleReadDeviceArrayCommon = (BridatorSpecial)CurrentDevice;
                                BasicRenvetoSimpleSpecialBridator myModelCommon = SimpleReadDeviceArrayCommon.Bridator[e.RowIndex];
                                myModelCommon.myBridator.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());

                            }
                            //机顶盒
                            else if (CurrentDevice is RenvetoSimpleSTBDevice)
                            {
                                RenvetoSimpleSTBDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleSTBDevice)CurrentDevice;
                                // The set-top box has a single sumDevice rather than a list, so
                                // the row index plays no part.
                                SimpleReadDeviceArrayCommon.sumDevice.SubnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            }
                            else
                            {
                                // All remaining device types use one subnet, so the value is made
                                // equal down column 2 and stored once on the device itself.
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    if (!Equals(dgvCMD[2, i].Value, dgvCMD[2, e.RowIndex].Value))
                                    dgvCMD[2, i].Value = dgvCMD[2, e.RowIndex].Value;
                                }
                                CurrentDevice.subnetID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value);
                            }
                        }
                        break;
                    case 3:
                        {
                            string strText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // Same check as the subnet column: when HDLPF.IsNumStringMode with
                            // bounds 0 and 255 returns other text, the cell is rewritten, which
                            // raises this handler again before the model is written here.
                            if (HDLPF.IsNumStringMode(strText, 0, 255) != strText)
                            dgvCMD[e.ColumnIndex, e.RowIndex].Value = HDLPF.IsNumStringMode(strText, 0, 255);

                            // Device ID follows the same branches as the subnet column. It is per
                            // row for level 3 security dry contacts, universal devices, RGB
                            // lights, smallType 1 floor heating and custom devices, once on the
                            // set-top box, and device-wide otherwise.
                            if (CurrentDevice.bigType == 10 && tvAll.SelectedNode.Level == 3)
                            {
                                RenvetoSimpleSecurityModel SimpleReadDeviceArrayCommon = (RenvetoSimpleSecurityModel)CurrentDevice;
                                BasicRenvetoSimpleSecurityModelDrycontact myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                myModelSecurity.myDryContact.DeviceID= Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            }
                            //如果是通用控制器
                            else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                BasicRenvetoSimpleUniversal myModelUniversal = SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex];
                                myModelUniversal.myUniversalDevice.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            }
                            //如果是RGB灯
                            else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                            {
                                RenvetoSimpleRGBLightDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleRGBLightDevice)CurrentDevice;
                                BasicRenvetoRGBLight myModelCommon = SimpleReadDeviceArrayCommon.sumRGBLightDevice[e.RowIndex];
                                myModelCommon.myRGBLightDevice.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());

                            }
                            else if (CurrentDevice is RenvetoSimpleFloorHeating)
                            {
                                if (CurrentDevice.smallType == 1)
                                {
                                    RenvetoSimpleFloorHeating SimpleReadDeviceArrayCommon = (RenvetoSimpleFloorHeating)CurrentDevice;
                                    BasicRenvetoSimpleFloorHeating myModelCommon = SimpleReadDeviceArrayCommon.sumFloorHeatings[e.RowIndex];
                                    myModelCommon.deviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                                }
                                else
                                {
                                    // Other floor-heating types share one device ID, so as in the
                                    // subnet case it is mirrored to every row and stored once on
                                    // the device.
                                    for (int i = 0; i < dgvCMD.RowCount; i++)
                                    {
                                        if (!Equals(dgvCMD[3, i].Value, dgvCMD[3, e.RowIndex].Value))
                                        dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                                    }
                                    CurrentDevice.deviceID = Convert.ToByte(dgvCMD[3, e.RowIndex].Value.ToString());
                                }
                            }
                            //定制设备
                            else if (CurrentDevice is BridatorSpecial)
                            {
                                BridatorSpecial SimpleReadDeviceArrayCommon = (BridatorSpecial)CurrentDevice;
                                BasicRenvetoSimpleSpecialBridator myModelCommon = SimpleReadDeviceArrayCommon.Bridator[e.RowIndex];
                                myModelCommon.myBridator.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());

                            }
                            //机顶盒
                            else if (CurrentDevice is RenvetoSimpleSTBDevice)
                            {
                                RenvetoSimpleSTBDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleSTBDevice)CurrentDevice;
                                SimpleReadDeviceArrayCommon.sumDevice.DeviceID = Convert.ToByte(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString());
                            }
                            else
                            {
                                // Single-address devices: column 3 is made equal on every row, and
                                // the value is stored once in the device's deviceID.
                                for (int i = 0; i < dgvCMD.RowCount; i++)
                                {
                                    if (!Equals(dgvCMD[3, i].Value, dgvCMD[3, e.RowIndex].Value))
                                    dgvCMD[3, i].Value = dgvCMD[3, e.RowIndex].Value;
                                }
                                CurrentDevice.deviceID = Convert.ToByte(dgvCMD[3, e.RowIndex].Value.ToString());
                            }
                        }
                        break;
                    case 4:
                        {
                            string strText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            // Loop IDs are checked against a lower bound of 1, not 0 as in the
                            // subnet and device columns. The parsed byte goes only to the model,
                            // and the cell keeps the text as typed.
                            byte bytAresValue = Convert.ToByte(HDLPF.IsNumStringMode(strText, 1, 255));
                            // The security dry contact is located as in column 1: parent node
                            // index for the model, grid row for the contact.
                            if (CurrentDevice.bigType == 10&&tvAll.SelectedNode.Level==3)
                            {
                                RenvetoSimpleSecurityModel SimpleReadDeviceArrayCommon = (RenvetoSimpleSecurityModel)CurrentDevice;
                                BasicRenvetoSimpleSecurityModelDrycontact myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                myModelSecurity.myDryContact.LoopID = bytAresValue;

                            }
                            //地暖控制线控
                            else if (CurrentDevice is RenvetoSimpleFloorHeating)
                            {


                                // Floor heating stores the loop in id for every smallType, unlike
                                // the subnet and device columns, which split on smallType 1.
                                RenvetoSimpleFloorHeating SimpleReadDeviceArrayCommon = (RenvetoSimpleFloorHeating)CurrentDevice;
                                BasicRenvetoSimpleFloorHeating myModelCommon = SimpleReadDeviceArrayCommon.sumFloorHeatings[e.RowIndex];
                                myModelCommon.id = bytAresValue;

                            }
                            //如果是通用控制器
                            else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                BasicRenvetoSimpleUniversal myModelUniversal = SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex];
                                // LoopID is set before the send list is rebuilt, because the new
                                // list takes its first byte from it; with LoopID 5 the list
                                // becomes {5, 0}.
                                myModelUniversal.myUniversalDevice.LoopID = bytAresValue;
                                myModelUniversal.myUniversalDevice.SendBytes = new List<byte>() { myModelUniversal.myUniversalDevice.LoopID, 0 };//数据字节重新赋值，并把原来的OM元素值赋到字节发送元素里面

                            }
                            //如果是RGB灯
                            else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                            {
                                RenvetoSimpleRGBLightDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleRGBLightDevice)CurrentDevice;
                                BasicRenvetoRGBLight myModelCommon = SimpleReadDeviceArrayCommon.sumRGBLightDevice[e.RowIndex];
                                myModelCommon.myRGBLightDevice.LoopID = bytAresValue;

                            }
                            //定制设备
                            else if (CurrentDevice is BridatorSpecial)
                            {
                                BridatorSpecial SimpleReadDeviceArrayCommon = (BridatorSpecial)CurrentDevice;
                                BasicRenvetoSimpleSpecialBridator myModelCommon = SimpleReadDeviceArrayCommon.Bridator[e.RowIndex];
                                myModelCommon.myBridator.LoopID = bytAresValue;

                            }
                            //机顶盒
                            else if (CurrentDevice is RenvetoSimpleSTBDevice)
                            {
                                // The set-top box has one sumDevice, so its LoopID is set whatever
                                // row was edited.
                                RenvetoSimpleSTBDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleSTBDevice)CurrentDevice;
                                SimpleReadDeviceArrayCommon.sumDevice.LoopID = bytAresValue;
                            }

                            //灯光回路
                            else if (CurrentDevice is RenvetoSimpleLights)
                            {
                                // For lights, the grid row selects the channel in sumLightChns and
                                // the value becomes its id; curtains, IR, buttons, HVAC and music
                                // devices have no column-4 branch, so their model is left
                                // unchanged.
                                RenvetoSimpleLights SimpleReadDeviceArrayCommon = (RenvetoSimpleLights)CurrentDevice;
                                SimpleReadDeviceArrayCommon.sumLightChns[e.RowIndex].id = bytAresValue;

                            }
                        }
                        break;

                    case 5:
                        {
                            // Column 5 holds a name chosen from a combo box. The model stores the
                            // item's position in that box, so the box's item order defines the
                            // stored codes.
                            string strText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            //如果是Security，安防
                            if (CurrentDevice.bigType==10&&tvAll.SelectedNode.Level==3)
                            {
                                RenvetoSimpleSecurityModel SimpleReadDeviceArrayCommon = (RenvetoSimpleSecurityModel)CurrentDevice;
                                BasicRenvetoSimpleSecurityModelDrycontact myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                // Text that is not an item of cbSecurity ends the handler with the
                                // model unchanged; with the items A, B, C, choosing C stores
                                // SensorType 2.
                                if (cbSecurity.Items.IndexOf(strText)<0) return;
                                myModelSecurity.myDryContact.SensorType = Convert.ToByte(cbSecurity.Items.IndexOf(strText));

                            }
                            else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                BasicRenvetoSimpleUniversal myModelUniversal = SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex];
                                // cbUVActionType supplies ActionType the same way, with the first
                                // item stored as 0.
                                if (cbUVActionType.Items.IndexOf(strText)<0) return;
                                myModelUniversal.myUniversalDevice.ActionType = Convert.ToByte(cbUVActionType.Items.IndexOf(strText));
                            }
                            //music背景音乐
                            else if (CurrentDevice is RenvetoSimpleMusicModel)
                            {
                                RenvetoSimpleMusicModel SimpleReadDeviceArrayCommon = (RenvetoSimpleMusicModel)CurrentDevice;
                                BasicRenvetoSimpleMusicModel myModelCommon = SimpleReadDeviceArrayCommon.sumMusicModels[e.RowIndex];
                                // Music types count from 1 instead: the first item of cbMusicType
                                // is stored as 1 and the third as 3.
                                if (cbMusicType.Items.IndexOf(strText)<0) return;
                                myModelCommon.bytMusicType = Convert.ToByte(cbMusicType.Items.IndexOf(strText)+1);
                            }
                        }
                        break;

                    case 6:
                        {
                            // Remark column. Lights are matched by type first, and the next
                            // branches go by bigType. The type tests for universal, RGB, custom
                            // and set-top devices are reached only when bigType is none of 2, 3,
                            // 4, 7, 8, 9 or 10.
                            if (CurrentDevice is RenvetoSimpleLights)
                            {
                                RenvetoSimpleLights SimpleReadDeviceArrayCommon = (RenvetoSimpleLights)CurrentDevice;
                                DimmerChannel myModelCommon = SimpleReadDeviceArrayCommon.sumLightChns[e.RowIndex];
                                if (dgvCMD[e.ColumnIndex, e.RowIndex].Value == null)
                                    myModelCommon.remark = null;
                                else
                                {
                                    myModelCommon.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                            }
                            else if (CurrentDevice.bigType == 2)
                            {


                                // Each bigType branch casts without a type test, so it depends on
                                // bigType and the device class agreeing; when they differ, the
                                // cast throws and the outer catch ends the handler.
                                RenvetoSimpleCurtains SimpleReadDeviceArrayCommon = (RenvetoSimpleCurtains)CurrentDevice;
                                BasicCurtain myModelCommon = SimpleReadDeviceArrayCommon.sumCurtainChns[e.RowIndex];
                                if (dgvCMD[e.ColumnIndex, e.RowIndex].Value == null)
                                    myModelCommon.remark = null;
                                else
                                {
                                    myModelCommon.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                            }
                            else if (CurrentDevice.bigType == 3)
                            {


                                RenvetoSimpleIR SimpleReadDeviceArrayCommon = (RenvetoSimpleIR)CurrentDevice;
                                BasicRenvetoSimpleIR myModelCommon = SimpleReadDeviceArrayCommon.sumIRs[e.RowIndex];
                                if (dgvCMD[e.ColumnIndex, e.RowIndex].Value == null)
                                    myModelCommon.remark = null;
                                else
                                {
                                    myModelCommon.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                            }
                            else if (CurrentDevice.bigType == 4)
                            {


                                // Buttons index sumButtonDrys by grid row and store the text in
                                // Remark.
                                RenvetoSimpleButtons SimpleReadDeviceArrayCommon = (RenvetoSimpleButtons)CurrentDevice;
                                RENVETOButton myModelCommon = SimpleReadDeviceArrayCommon.sumButtonDrys[e.RowIndex];
                                myModelCommon.Remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            else if (CurrentDevice.bigType == 7)
                            {


                                RenvetoSimpleHVAC SimpleReadDeviceArrayCommon = (RenvetoSimpleHVAC)CurrentDevice;
                                ACChannel myModelCommon = SimpleReadDeviceArrayCommon.sumACChnnels[e.RowIndex];
                                myModelCommon.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            //地暖
                            else if (CurrentDevice.bigType == 8)
                            {
                                RenvetoSimpleFloorHeating SimpleReadDeviceArrayCommon = (RenvetoSimpleFloorHeating)CurrentDevice;
                                BasicRenvetoSimpleFloorHeating myModelCommon = SimpleReadDeviceArrayCommon.sumFloorHeatings[e.RowIndex];
                                myModelCommon.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            //背景音乐
                            else if (CurrentDevice.bigType == 9)
                            {
                                RenvetoSimpleMusicModel SimpleReadDeviceArrayCommon = (RenvetoSimpleMusicModel)CurrentDevice;
                                BasicRenvetoSimpleMusicModel myModelCommon = SimpleReadDeviceArrayCommon.sumMusicModels[e.RowIndex];
                                myModelCommon.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            //Security
                            else if (CurrentDevice.bigType == 10)
                            {
                                RenvetoSimpleSecurityModel SimpleReadDeviceArrayCommon = (RenvetoSimpleSecurityModel)CurrentDevice;
                                //防区号或者设备名称
                                if (tvAll.SelectedNode.Level == 1)
                                {
                                    SimpleReadDeviceArrayCommon.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                                else if (tvAll.SelectedNode.Level == 2)
                                {
                                    BasicRenvetoSimpleSecurityModel myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Index];
                                    myModelSecurity.remark = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                                else if (tvAll.SelectedNode.Level == 3)
                                {
                                    //防区号
                                    BasicRenvetoSimpleSecurityModelDrycontact myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                    myModelSecurity.myDryContact.Name = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                }
                            }


                            else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                // Universal, RGB, custom and set-top rows store the text as the
                                // Name of their inner object rather than as a remark.
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex].myUniversalDevice.Name = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                            {
                                RenvetoSimpleRGBLightDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleRGBLightDevice)CurrentDevice;
                                SimpleReadDeviceArrayCommon.sumRGBLightDevice[e.RowIndex].myRGBLightDevice.Name = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }

                            //定制设备
                            else if (CurrentDevice is BridatorSpecial)
                            {
                                BridatorSpecial SimpleReadDeviceArrayCommon = (BridatorSpecial)CurrentDevice;
                                SimpleReadDeviceArrayCommon.Bridator[e.RowIndex].myBridator.Name = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                            //机顶盒
                            else if (CurrentDevice is RenvetoSimpleSTBDevice)
                            {
                                RenvetoSimpleSTBDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleSTBDevice)CurrentDevice;
                                SimpleReadDeviceArrayCommon.sumDevice.Name = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                        }
                        break;
                    case 7:
                        {
                            // Column 7 is a check box. Its value is turned to text and read by
                            // Convert.ToBoolean, which accepts "True" and "False" in any letter
                            // case. An empty cell, as produced by the null step at the top, throws
                            // and ends in the catch. Checked stores 248 and unchecked 245 in
                            // curStatus[1]; the other curStatus slots are left alone.
                            if (CurrentDevice is RenvetoSimpleLights)
                            {
                                RenvetoSimpleLights SimpleReadDeviceArrayCommon = (RenvetoSimpleLights)CurrentDevice;
                                DimmerChannel myModelCommon = SimpleReadDeviceArrayCommon.sumLightChns[e.RowIndex];
                                //自动广播
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    myModelCommon.curStatus[1] = 248;
                                }
                                else
                                {
                                    myModelCommon.curStatus[1] = 245;
                                }
                            }
                            else if (CurrentDevice.bigType == 2)
                            {


                                RenvetoSimpleCurtains SimpleReadDeviceArrayCommon = (RenvetoSimpleCurtains)CurrentDevice;
                                BasicCurtain myModelCommon = SimpleReadDeviceArrayCommon.sumCurtainChns[e.RowIndex];
                                //自动广播
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    myModelCommon.curStatus[1] = 248;
                                }
                                else
                                {
                                    myModelCommon.curStatus[1] = 245;
                                }
                            }
                            else if (CurrentDevice.bigType == 3)
                            {


                                RenvetoSimpleIR SimpleReadDeviceArrayCommon = (RenvetoSimpleIR)CurrentDevice;
                                BasicRenvetoSimpleIR myModelCommon = SimpleReadDeviceArrayCommon.sumIRs[e.RowIndex];
                                //自动广播
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    myModelCommon.curStatus[1] = 248;
                                }
                                else
                                {
                                    myModelCommon.curStatus[1] = 245;
                                }
                            }
                            else if (CurrentDevice.bigType == 4)
                            {


                                RenvetoSimpleButtons SimpleReadDeviceArrayCommon = (RenvetoSimpleButtons)CurrentDevice;
                                RENVETOButton myModelCommon = SimpleReadDeviceArrayCommon.sumButtonDrys[e.RowIndex];
                                //自动广播
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    myModelCommon.curStatus[1] = 248;
                                }
                                else
                                {
                                    myModelCommon.curStatus[1] = 245;
                                }
                            }
                            else if (CurrentDevice.bigType == 7)
                            {


                                // HVAC channels take the flag the same way, on the channel
                                // selected by the grid row in sumACChnnels.
                                RenvetoSimpleHVAC SimpleReadDeviceArrayCommon = (RenvetoSimpleHVAC)CurrentDevice;
                                ACChannel myModelCommon = SimpleReadDeviceArrayCommon.sumACChnnels[e.RowIndex];

                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    myModelCommon.curStatus[1] = 248;
                                }
                                else
                                {
                                    myModelCommon.curStatus[1] = 245;
                                }
                            }
                            //地暖
                            else if (CurrentDevice.bigType == 8)
                            {
                                RenvetoSimpleFloorHeating SimpleReadDeviceArrayCommon = (RenvetoSimpleFloorHeating)CurrentDevice;
                                BasicRenvetoSimpleFloorHeating myModelCommon = SimpleReadDeviceArrayCommon.sumFloorHeatings[e.RowIndex];
                                //自动广播
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    myModelCommon.curStatus[1] = 248;
                                }
                                else
                                {
                                    myModelCommon.curStatus[1] = 245;
                                }
                            }
                            //背景音乐
                            else if (CurrentDevice.bigType == 9)
                            {
                                RenvetoSimpleMusicModel SimpleReadDeviceArrayCommon = (RenvetoSimpleMusicModel)CurrentDevice;
                                BasicRenvetoSimpleMusicModel myModelCommon = SimpleReadDeviceArrayCommon.sumMusicModels[e.RowIndex];
                                //自动广播
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    myModelCommon.curStatus[1] = 248;
                                }
                                else
                                {
                                    myModelCommon.curStatus[1] = 245;
                                }
                            }
                            //Security
                            else if (CurrentDevice.bigType == 10)
                            {


                                RenvetoSimpleSecurityModel SimpleReadDeviceArrayCommon = (RenvetoSimpleSecurityModel)CurrentDevice;
                                // For security devices the flag goes, at level 2, to the model at
                                // the selected node's own index and, at level 3, to the dry
                                // contact in the edited row; at level 1 nothing is stored.
                                if (tvAll.SelectedNode.Level == 2)
                                {
                                    BasicRenvetoSimpleSecurityModel myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Index];
                                   
                                    if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                    {
                                        myModelSecurity.curStatus[1] = 248;
                                    }
                                    else
                                    {
                                        myModelSecurity.curStatus[1] = 245;
                                    }

                                }
                                else if (tvAll.SelectedNode.Level == 3)
                                {
                                    //防区号
                                    BasicRenvetoSimpleSecurityModelDrycontact myModelSecurity = SimpleReadDeviceArrayCommon.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[e.RowIndex];
                                    
                                    if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                    {
                                        myModelSecurity.curStatus[1] = 248;
                                    }
                                    else
                                    {
                                        myModelSecurity.curStatus[1] = 245;
                                    }
                                }
                            }
                            else if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                // Universal, RGB and custom rows keep the flag on the list entry
                                // itself rather than on its inner object.
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex].curStatus[1] = 248;
                                   
                                }
                                else
                                {
                                    SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex].curStatus[1] = 245;
                                }
                            }
                            else if (CurrentDevice is RenvetoSimpleRGBLightDevice)
                            {
                                RenvetoSimpleRGBLightDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleRGBLightDevice)CurrentDevice;
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    SimpleReadDeviceArrayCommon.sumRGBLightDevice[e.RowIndex].curStatus[1] = 248;
                                    
                                }
                                else
                                {
                                    SimpleReadDeviceArrayCommon.sumRGBLightDevice[e.RowIndex].curStatus[1] = 245;
                                }
                            }

                            //定制设备
                            else if (CurrentDevice is BridatorSpecial)
                            {
                                BridatorSpecial SimpleReadDeviceArrayCommon = (BridatorSpecial)CurrentDevice;
                                if (Convert.ToBoolean(dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString()))
                                {
                                    SimpleReadDeviceArrayCommon.Bridator[e.RowIndex].curStatus[1] = 248;
                                    
                                }
                                else
                                {
                                    SimpleReadDeviceArrayCommon.Bridator[e.RowIndex].curStatus[1] = 245;
                                }
                            }
                        }
                        break;

                    //图标类型
                    case 8:
                        {
                            // Icon type is the position of the text in cbIconType, counted from 0;
                            // text not in that list ends the handler and leaves TargetType
                            // unchanged.
                            string strText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                            //如果是通用控制器
                            if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                BasicRenvetoSimpleUniversal myModelUniversal = SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex];
                                if (cbIconType.Items.IndexOf(strText)<0) return;
                                myModelUniversal.myUniversalDevice.TargetType = Convert.ToByte(cbIconType.Items.IndexOf(strText));
                            }
                        }
                        break;
                    //状态1
                    case 9:
                        {
                            if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                BasicRenvetoSimpleUniversal myModelUniversal = SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex];
                                // An emptied OFF cell is replaced by what
                                // CsConst.mstrINIDefault.IniReadValue returns for section Public
                                // and key 00034, with an empty string passed as its third
                                // argument.
                                string strText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                if (strText == null || strText == "")
                                    strText = CsConst.mstrINIDefault.IniReadValue("Public", "00034", "");
                                myModelUniversal.myUniversalDevice.OFF_Text = strText;
                            }
                        }
                        break;
                    //状态2
                    case 10:
                        {
                            if (CurrentDevice is RenvetoSimpleUniversalDevice)
                            {
                                RenvetoSimpleUniversalDevice SimpleReadDeviceArrayCommon = (RenvetoSimpleUniversalDevice)CurrentDevice;
                                BasicRenvetoSimpleUniversal myModelUniversal = SimpleReadDeviceArrayCommon.sumUniversalDevice[e.RowIndex];
                                // The ON text follows the same rule, with key 00035.
                                string strText = dgvCMD[e.ColumnIndex, e.RowIndex].Value.ToString();
                                if (strText == null || strText == "")
                                    strText = CsConst.mstrINIDefault.IniReadValue("Public", "00035", "");
                                myModelUniversal.myUniversalDevice.ON_Text = strText;
                            }
                        }
                        break;
                }
            }
            catch
            {
                return;
            }
        }

        
        /// <summary>
        /// Empty handler; key filtering for the edit is set up in dgvCMD_EditingControlShowing
        /// instead.
        /// </summary>
        private void dgvCMD_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void cbSecurity_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The Visible check keeps index changes made while the box is hidden from reaching
                // the grid.
                if (cbSecurity.Visible)
                {
                    string mstrText = cbSecurity.Text;
                    // Writing column 5 raises dgvCMD_CellValueChanged, which for a level 3
                    // security row stores the item's position as SensorType. With no current row,
                    // CurrentRow is null and the exception is caught, so nothing changes.
                    dgvCMD[5, dgvCMD.CurrentRow.Index].Value = mstrText;
                }
            }
            catch
            {
                return;
            }
        }

        private void oChn_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (oChn.Visible)
                {
                    // The current row index is narrowed to a byte and used to index the grid;
                    // column 4 of that row holds the address passed to the device.
                    byte bytTTTT = (Byte)dgvCMD.CurrentCell.RowIndex;
                    // Column 4 must hold a number from 0 to 255; otherwise Convert.ToByte throws
                    // and the catch skips both the grid write and the device call.
                    byte bytAddress = Convert.ToByte(dgvCMD[4, bytTTTT].Value.ToString());
                    RenvetoDevice CurrentDevice = this.CurrentDevice;
                    // The text lands in column 5 first and runs dgvCMD_CellValueChanged, which
                    // changes the model only for the device kinds that column handles; the device
                    // call follows with the same text.
                    dgvCMD[5, bytTTTT].Value = oChn.UserControlText;
                    CurrentDevice.UpdateRenvetoDeviceFrmBasicInformation(bytAddress, oChn.UserControlText);
                }
            }
            catch
            {
                return;
            }
        }


        private void oCurtain_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs only while the curtain overlay is shown; the selected index, not the
                // displayed text, decides both the icon and the value passed on.
                if (oCurtain.Visible)
                {
                    byte bytTTTT = (Byte)dgvCMD.CurrentCell.RowIndex;
                    byte bytAddress = Convert.ToByte(dgvCMD[4, bytTTTT].Value.ToString());
                    RenvetoDevice CurrentDevice = this.CurrentDevice;

                    // The icon is loaded before the command is sent. Image.FromFile throws if the
                    // icon file is missing, and the catch then skips
                    // UpdateRenvetoDeviceFrmBasicInformation, so the device is not switched.
                    // Selection index 0 shows Stop, 1 shows ON and 2 shows OFF, and that same
                    // index goes out as the text "0", "1" or "2".
                    if (oCurtain.SelectedIndex == 0)
                    {
                        dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Stop.png");
                    }
                    else if (oCurtain.SelectedIndex == 1)
                    {
                        dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\ON.png");
                    }
                    else if (oCurtain.SelectedIndex == 2)
                    {
                        dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\OFF.png");
                    }

                    CurrentDevice.UpdateRenvetoDeviceFrmBasicInformation(bytAddress, oCurtain.SelectedIndex.ToString());
                }
            }
            catch
            {
                return;
            }
        }

        private void oRelay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Relay overlay: item index 1 counts as on, and every other index counts as off.
                if (oRelay.Visible)
                {
                    byte bytTTTT = (byte)dgvCMD.CurrentCell.RowIndex;

                    byte bytAddress = Convert.ToByte(dgvCMD[4, bytTTTT].Value.ToString());
                    RenvetoDevice CurrentDevice = this.CurrentDevice;
                    // Column 5 receives the item's text, which re-enters dgvCMD_CellValueChanged
                    // for that row before the icon and value are chosen.
                    dgvCMD[5, bytTTTT].Value = oRelay.Text;
                    string strSend = "";
                    // The value passed for on depends on bigType: 7 and 8 pass "1", and other
                    // devices pass "100"; off is "0" for all. A bigType 7 row switched on shows
                    // ACON.png and passes "1".
                    if (oRelay.SelectedIndex == 1)
                    {
                        if (CurrentDevice.bigType == 7)
                        {
                            strSend = "1";
                            // Each icon is loaded from the Icon\iLife folder under the start-up
                            // path. A missing file throws before the device call, as in
                            // oCurtain_TextChanged.
                            dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\ACON.png");
                        }
                        else if (CurrentDevice.bigType == 8)
                        {
                            strSend = "1";
                            dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\HeatON.png");
                        }
                        else
                        {
                            strSend = "100";
                            dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\LampON.png");
                        }
                    }
                    else
                    {
                        strSend = "0";
                        if (CurrentDevice.bigType == 7)
                        {
                            dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\ACOFF.png");
                        }
                        else if (CurrentDevice.bigType == 8)
                        {
                            dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\HeatOFF.png");
                        }
                        else
                        {
                            dgvCMD[0, bytTTTT].Value = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\LampOFF.png");
                        }
                    }
                    // The icon is set before this call, so if the call throws, the grid already
                    // shows the new state while the catch drops the error.
                    CurrentDevice.UpdateRenvetoDeviceFrmBasicInformation(bytAddress, strSend);
                }
            }
            catch
            {
                return;
            }
        }



        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        
        private void toolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion works on the first project only, myProjectList[0]; with no project list
                // or no selected node there is nothing to remove.
                if (myProjectList == null) return;
                if (tvAll.SelectedNode == null) return;
                //如果删除是整个房间或场景
                if (tvAll.SelectedNode.Level == 0)
                {
                    // A level 0 node is a room or a scene. selectNodeIsSenceType tells which, and
                    // the form's iRoomID or iSceneID gives the list position to remove.
                    TreeNode myTreeNode = tvAll.SelectedNode;
                    if (myTreeNode.Level == 0 && myTreeNode != null)
                    {


                        if (!selectNodeIsSenceType(this.tvAll))
                        {
                            myProjectList[0].RoomsList.RemoveAt(this.iRoomID);
                        }
                        else
                        {
                            myProjectList[0].ScenesList.RemoveAt(this.iSceneID);
                        }

                        // The model entry is removed first, so if RemoveAt throws, the catch
                        // leaves the tree node in place and tree and model still match. The grid
                        // is cleared because it showed the removed node.
                        tvAll.SelectedNode.Remove();
                        this.dgvCMD.Rows.Clear();
                    }
                }
                //如果是删除某设备
                else if (tvAll.SelectedNode.Level == 1)
                {
                    TreeNode myTreeNode = tvAll.SelectedNode;
                    // A level 1 node is a device. Its parent's index is the room and its own index
                    // is the device's position in DevicesList, so tree order must mirror the model
                    // lists.
                    int iRoomID = myTreeNode.Parent.Index;
                    myProjectList[0].RoomsList[iRoomID].DevicesList.RemoveAt(myTreeNode.Index);
                    tvAll.SelectedNode.Remove();
                }
                //如果是删除防区号或者设备名称,或者房间
                else if (tvAll.SelectedNode.Level == 3)
                {
                    TreeNode myTreeNode = tvAll.SelectedNode;
                    // A level 3 node sits three levels below its room: Parent is the security
                    // model, Parent.Parent the device and Parent.Parent.Parent the room.
                    int iRoomID = myTreeNode.Parent.Parent.Parent.Index;
                    RenvetoDevice ModelCurrentDevice = myProjectList[0].RoomsList[iRoomID].DevicesList[myTreeNode.Parent.Parent.Index];
                    if (ModelCurrentDevice.bigType == 10)
                    {
                        // For a security device, the parent model's whole DryContact list is
                        // replaced by an empty one, not only the selected entry. For other device
                        // types at this level, only the tree node is removed.
                        RenvetoSimpleSecurityModel ModelSecurity = (RenvetoSimpleSecurityModel)ModelCurrentDevice;
                        //如果是Security防区
                        ModelSecurity.sumSecurityModels[myTreeNode.Parent.Index].DryContact = new List<BasicRenvetoSimpleSecurityModelDrycontact>();

                    }
                    tvAll.SelectedNode.Remove();
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Key filter for the numeric columns. A key passes only when char.IsDigit accepts it or it
        /// is backspace (code 8). IsDigit also accepts Unicode decimal digits other than 0–9, such
        /// as full-width digits.
        /// </summary>
        private void txt_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            //只允许数字0-9
            if (char.IsDigit(e.KeyChar) || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Lets every key through; dgvCMD_EditingControlShowing attaches it to the free-text
        /// columns in place of the digit filter.
        /// </summary>
        private void txtRemark_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            e.Handled = false;
        }

        /// <summary>
        /// 判断输入法是否为中文
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public  static bool IsChineseCh(string input)
        {
            Regex r = new Regex("^[\u4e00-\u9fa5]+$");
            return r.IsMatch(input);
        }

        #region 初始化界面调用的
        /// <summary>
        /// 每次表格对话框编辑前，
        /// 调用此方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void dgvCMD_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The grid can hand the same editing control to later cells, so both filters are
                // detached first; removing a handler that is not attached does nothing. Without
                // this step, a control could keep the digit filter in a text column or gain a
                // second copy of a filter.
                e.Control.KeyPress -= txt_KeyPress;
                e.Control.KeyPress -= txtRemark_KeyPress;
                //三个输入数字的框框
                if (dgvCMD.CurrentCell.ColumnIndex == 1 || dgvCMD.CurrentCell.ColumnIndex == 2 || dgvCMD.CurrentCell.ColumnIndex == 3)
                {
                    e.Control.KeyPress += txt_KeyPress;
                }
                else if (dgvCMD.CurrentCell.ColumnIndex == 4)
                {
                    e.Control.KeyPress += txt_KeyPress;
                }
                else if (dgvCMD.CurrentCell.ColumnIndex == 5)
                {

                }
                else if (dgvCMD.CurrentCell.ColumnIndex == 6||dgvCMD.CurrentCell.ColumnIndex==9
                    ||dgvCMD.CurrentCell.ColumnIndex==10)
                {
                    e.Control.KeyPress += txtRemark_KeyPress;
                }
            }
            catch
            {
                // With no current cell, CurrentCell is null; the exception is caught, and the
                // editing control is left with both filters removed.
                return;
            }
        }

        /// <summary>
        /// 取消监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Leave(System.Object sender, EventArgs e)
        {
            
            // Hides every overlay that is showing. The overlay handlers act only while their
            // control is visible, so after this, changes to them no longer reach the grid or the
            // device.
            if (this.oChn.Visible)
                oChn.Visible = false;
            if (this.oCurtain.Visible)
                oCurtain.Visible = false;
            if (this.oRelay.Visible)
                oRelay.Visible = false;
            if (this.cbSecurity.Visible)
                cbSecurity.Visible = false;
        }
        #endregion
        #endregion
    }
}
