/*
 * Fills the dgvCMD grid with one row per channel, scene or dry contact of whatever device the
 * tvAll selection points to. It also adds rooms to the first project and to the tree, and handles
 * the task-list editors that write a typed value back into a dgvListA cell.
 * DisplayOneDevicesSimpleFunctionListToDataGridview reads myProjectList[0].RoomsList[iRoomID] and
 * the index path of the selected node, so the tree's order must match DevicesList and the
 * security-model lists. The editor handlers share one pattern: find the current dgvListA row,
 * normalise the text, and write "value(label)" into a fixed column. Then, only while the editor
 * has focus, they pass that cell text to RENVETOSysPF.ModifyMultilinesIfNeeds.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace ZalteRo
{
    public partial class frmThirdApp : Form
    {
        #region 添加设备及状态  
        /// <summary>
        /// NodeLevel is the depth of the selected tree node: 0 lists the channels of the room's
        /// first device, 1 the channels of the selected device, 2 one scene of a security device,
        /// and 3 the dry contacts under one scene. Every row is an 11-value array in the same
        /// column order: image, row number, subnet ID, device ID, loop, status text, remark, flag,
        /// icon type, off text, on text. Column visibility and read-only settings changed in a
        /// branch are never reset here, so they stay in force for later fills until another branch
        /// sets them again.
        /// </summary>
        public void DisplayOneDevicesSimpleFunctionListToDataGridview(DataGridView dgvCMD, int NodeLevel)
        {

            // A selection with Index -1 has no place in DevicesList, so nothing is shown.
            if ((tvAll.SelectedNode == null) || (tvAll.SelectedNode.Index == -1))
                return;
            // Only the first project is ever read, and iRoomID must already index a room of that
            // project.
            if (myProjectList == null || myProjectList.Count == 0)
                return;
            if (myProjectList[0].RoomsList == null || myProjectList[0].RoomsList.Count == 0)
                return;
            if (myProjectList[0].RoomsList[iRoomID].DevicesList == null || myProjectList[0].RoomsList[iRoomID].DevicesList.Count == 0)
                return;
            // Rows are cleared only after every guard passes, so an early return leaves the
            // previous rows on screen. isRead is set while the rows are filled
            // (dgvCMD_CellValueChanged returns then).
            isRead = true;
            dgvCMD.Rows.Clear();
            try
            {
                //第1级设备节点是逻辑地址0的回路状态
                if (NodeLevel == 0)
                {
                    // Level 0 always uses DevicesList[0], whatever device node is selected.
                    RenvetoDevice tmpdevice = myProjectList[0].RoomsList[iRoomID].DevicesList[0];
                    String subnetid = tmpdevice.subnetID.ToString();
                    String deviceid = tmpdevice.deviceID.ToString();
                    // Defaults for the last three columns are the first icon type and the shared
                    // off/on texts from the Public section of the INI file; only the
                    // universal-device branch replaces them per row.
                    String iconType = this.cbIconType.Items[0].ToString();
                    String off = CsConst.mstrINIDefault.IniReadValue("Public", "00034");
                    String on = CsConst.mstrINIDefault.IniReadValue("Public", "00035");
                    // Channels are 1-based here, and every per-channel list is read at j - 1, so
                    // sumChns must not exceed that list's length. Example: sumChns 4 gives rows
                    // for channels 1 to 4, reading entries 0 to 3.
                    for (byte j = 1; j <= tmpdevice.sumChns; j++)
                    {
                        // Per-row defaults are status "0", an empty remark, a false flag, the lamp
                        // image and the channel number as loop; each branch below overrides only
                        // what its device supplies.
                        String dat = "0";
                        String remark = "";
                        bool flag = false;
                        // A fresh Image is loaded from disk for each row, and a branch below may
                        // load a second one in its place.
                        Image image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Lamp.png");
                        String loop = j.ToString();
                        // Only BridatorSpecial overrides the row at this level. Other devices keep
                        // the device address, the lamp image, status "0" and a false flag.
                        if (tmpdevice is BridatorSpecial)
                        {
                            dgvchkDisplay.Visible = false;
                            dgvtxtStatus.ReadOnly = true;
                            dgvtxtChn.ReadOnly = false;
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Device.png"); ;
                            // For a bridge device each channel row shows the address, name and
                            // loop of the bridged target, not those of the bridge itself.
                            subnetid = (tmpdevice as BridatorSpecial).Bridator[j - 1].myBridator.SubnetID.ToString();
                            deviceid = (tmpdevice as BridatorSpecial).Bridator[j - 1].myBridator.DeviceID.ToString();
                            remark = (tmpdevice as BridatorSpecial).Bridator[j - 1].myBridator.Name;
                            loop = (tmpdevice as BridatorSpecial).Bridator[j - 1].myBridator.LoopID.ToString();                     
                            dat = CsConst.Status[0];
                            // flag is true only when curStatus holds at least two bytes and its
                            // second byte is 0xF8; a null or one-byte array leaves it false. The
                            // same test recurs in the branches below.
                            if (!((tmpdevice as BridatorSpecial).Bridator[j - 1].curStatus == null || (tmpdevice as BridatorSpecial).Bridator[j - 1].curStatus.Length < 2))
                                flag = ((tmpdevice as BridatorSpecial).Bridator[j - 1].curStatus[1] == 0xF8);
                        }
                        // RowCount is read before the add, so the first row after the clear is
                        // numbered 1, the next 2, and so on.
                        dgvCMD.Rows.Add(new object[] { image, dgvCMD.RowCount + 1, subnetid, deviceid, loop, dat.ToString(), remark, flag ,iconType,off,on }); 

                    }
                }

                //第2级设备节点是 回路到位置
                if (NodeLevel == 1)
                {
                    // At level 1 the selected node's own index picks the device.
                    RenvetoDevice tmpdevice = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Index];
                    String subnetid = tmpdevice.subnetID.ToString();
                    String deviceid = tmpdevice.deviceID.ToString();
                    String iconType = this.cbIconType.Items[0].ToString();
                    String off = CsConst.mstrINIDefault.IniReadValue("Public", "00034");
                    String on = CsConst.mstrINIDefault.IniReadValue("Public", "00035");
                    for (byte j = 1; j <= tmpdevice.sumChns; j++)
                    {
                        String dat = "0";
                        String remark = "";
                        bool flag = false;
                        Image image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Lamp.png");
                        String loop = j.ToString();
                        //HDL普通照明模块
                        if (tmpdevice.bigType == (byte)CsConst.DeviceTypeBigdef.con_DeviceType_Lights)
                        {
                            if (tmpdevice.smallType == (byte)CsConst.DeviceTypeSmalldef.con_DeviceType_DimmerSwitch_General)
                            {
                                // A dimmer shows its first status byte as a plain number; for
                                // example, a byte of 50 shows "50".
                                dat = (tmpdevice as RenvetoSimpleLights).sumLightChns[j - 1].curStatus[0].ToString();
                               

                            }
                            else if (tmpdevice.smallType == (byte)CsConst.DeviceTypeSmalldef.con_DeviceType_RelaySwitch_General)
                            {
                                // A relay shows Status[1] only when its first status byte equals
                                // 0x64 exactly; any other value shows Status[0].
                                if ((tmpdevice as RenvetoSimpleLights).sumLightChns[j - 1].curStatus[0] == 0x64)
                                    dat = CsConst.Status[1];
                                else dat = CsConst.Status[0];
                                
                            }
                            // The RenvetoSimpleLights layout is assumed for every light smallType
                            // numerically below RelaySwitch_MegaAC, so the order of the
                            // DeviceTypeSmalldef values decides which branch a device takes. The
                            // RGB branch below is reached only when smallType is at or above that
                            // value.
                            if (tmpdevice.smallType < (byte)CsConst.DeviceTypeSmalldef.con_DeviceType_RelaySwitch_MegaAC)
                            {
                                // Remark, loop and flag come from the channel entry, while the
                                // address columns keep the device's own values.
                                remark = (tmpdevice as RenvetoSimpleLights).sumLightChns[j - 1].remark;
                                if ((tmpdevice as RenvetoSimpleLights).sumLightChns[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleLights).sumLightChns[j - 1].curStatus.Length < 2) flag = false;
                                else flag = (tmpdevice as RenvetoSimpleLights).sumLightChns[j - 1].curStatus[1] == 0xF8;

                                loop = (tmpdevice as RenvetoSimpleLights).sumLightChns[j - 1].id.ToString();
                                
                                
                            }
                            else if (tmpdevice.smallType == (byte)CsConst.DeviceTypeSmalldef.con_DeviceType_SceneDevice_RGB)
                            {
                                dgvtxtChn.ReadOnly = false;
                                dgvtxtStatus.ReadOnly = true;
                                // For RGB scene devices each row shows the address, name and loop
                                // of the target stored in that channel entry.
                                subnetid = (tmpdevice as RenvetoSimpleRGBLightDevice).sumRGBLightDevice[j - 1].myRGBLightDevice.SubnetID.ToString();
                                deviceid = (tmpdevice as RenvetoSimpleRGBLightDevice).sumRGBLightDevice[j - 1].myRGBLightDevice.DeviceID.ToString();
                                remark = (tmpdevice as RenvetoSimpleRGBLightDevice).sumRGBLightDevice[j - 1].myRGBLightDevice.Name;
                                if ((tmpdevice as RenvetoSimpleRGBLightDevice).sumRGBLightDevice[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleRGBLightDevice).sumRGBLightDevice[j - 1].curStatus.Length < 2) flag = false;
                                else flag = (tmpdevice as RenvetoSimpleRGBLightDevice).sumRGBLightDevice[j - 1].curStatus[1] == 0xF8;

                                loop=(tmpdevice as RenvetoSimpleRGBLightDevice).sumRGBLightDevice[j - 1].myRGBLightDevice.LoopID.ToString();
                            }
                        }
                        //HDL窗帘
                        else if (tmpdevice.bigType == (byte)CsConst.DeviceTypeBigdef.con_DeviceType_Curtain)
                        {
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\ON.png");
                            // The curtain status starts as the Stop text. It is replaced only when
                            // the first status byte is at most the Close value of CurtainMode, and
                            // that byte then indexes CurtainModes directly. Any byte above Close
                            // keeps Stop.
                            dat = CsConst.CurtainModes[(int)CsConst.CurtainMode.con_DeviceState_Curtain_Stop];
                            if (((tmpdevice as RenvetoSimpleCurtains).sumCurtainChns[j - 1].curStatus[0] <= (int)CsConst.CurtainMode.con_DeviceState_Curtain_Close))
                                dat = CsConst.CurtainModes[(int)(tmpdevice as RenvetoSimpleCurtains).sumCurtainChns[j - 1].curStatus[0]];
                            remark = (tmpdevice as RenvetoSimpleCurtains).sumCurtainChns[j - 1].remark;
                            if ((tmpdevice as RenvetoSimpleCurtains).sumCurtainChns[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleCurtains).sumCurtainChns[j - 1].curStatus.Length < 2) flag = false;
                            else flag = (tmpdevice as RenvetoSimpleCurtains).sumCurtainChns[j - 1].curStatus[1] == 0xF8;
                            loop = (tmpdevice as RenvetoSimpleCurtains).sumCurtainChns[j - 1].id.ToString();
                        }
                        //HDL红外解码器
                        else if (tmpdevice.bigType == (byte)CsConst.DeviceTypeBigdef.con_DeviceType_RedDecoder)
                        {
                            // IR channels get a locked status column showing N/A.
                            dgvtxtStatus.ReadOnly = true;
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\IR.png");
                            dat = "N/A";
                            remark = (tmpdevice as RenvetoSimpleIR).sumIRs[j - 1].remark;
                            if ((tmpdevice as RenvetoSimpleIR).sumIRs[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleIR).sumIRs[j - 1].curStatus.Length < 2) flag = false;
                            else flag = (tmpdevice as RenvetoSimpleIR).sumIRs[j - 1].curStatus[1] == 0xF8;

                            loop = (tmpdevice as RenvetoSimpleIR).sumIRs[j - 1].id.ToString();
                        }
                        //HDL空调控制面板
                        else if (tmpdevice.bigType == (byte)CsConst.DeviceTypeBigdef.con_DeviceType_AirConditioningControlPanel)
                        {
                            // AC channels show Status[1] only when the first status byte is 0x01,
                            // and Status[0] for every other value.
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\ACOFF.png");
                            dat = CsConst.Status[0];
                            if ((tmpdevice as RenvetoSimpleHVAC).sumACChnnels[j - 1].curStatus[0] == 0x01)
                            {
                                dat = CsConst.Status[1];
                            }
                            remark = (tmpdevice as RenvetoSimpleHVAC).sumACChnnels[j - 1].remark;
                            if ((tmpdevice as RenvetoSimpleHVAC).sumACChnnels[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleHVAC).sumACChnnels[j - 1].curStatus.Length < 2) flag = false;
                            else flag = (tmpdevice as RenvetoSimpleHVAC).sumACChnnels[j - 1].curStatus[1] == 0xF8;

                            loop = (tmpdevice as RenvetoSimpleHVAC).sumACChnnels[j - 1].id.ToString();

                        }
                        // Dry contacts and button panels (bigType 4), whose remark and Display the edit handler keeps
                        else if (tmpdevice is RenvetoSimpleButtons)
                        {
                            // sumButtonDrys is indexed by channel like the other lists; the flag
                            // test here is written inline but gives the same result as the if/else
                            // form elsewhere.
                            RENVETOButton dry = (tmpdevice as RenvetoSimpleButtons).sumButtonDrys[j - 1];
                            dgvtxtStatus.ReadOnly = true;
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Device.png");
                            dat = "N/A";
                            remark = dry.Remark;
                            flag = dry.curStatus != null && dry.curStatus.Length >= 2 && dry.curStatus[1] == 0xF8;
                            loop = dry.ID.ToString();
                        }
                        //HDL地暖
                        else if (tmpdevice.bigType == (byte)CsConst.DeviceTypeBigdef.con_DeviceType_FloorHeatingAdjustingTemperature)
                        {
                            // Only the switch sub-type takes its address from each floor-heating
                            // entry; other floor-heating devices keep the device address on every
                            // row.
                            if (tmpdevice.smallType == (byte)CsConst.SubDeviceType.con_SubDeviceType_FloorHeatingAdjustingTemperature_Switch)
                            {
                                dgvtxtChn.ReadOnly = false;
                                subnetid = (tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].subnetID.ToString();
                                deviceid = (tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].deviceID.ToString();
                            }
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\HeatOFF.png");
                            dat = CsConst.Status[0];
                            // As in the AC branch, 0x01 in the first status byte selects
                            // Status[1].
                            if ((tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].curStatus[0] == 0x01)
                            {
                                dat = CsConst.Status[1];
                            }
                            remark = (tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].remark;
                            if ((tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].curStatus.Length < 2) flag = false;
                            else flag = (tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].curStatus[1] == 0xF8;

                            loop = (tmpdevice as RenvetoSimpleFloorHeating).sumFloorHeatings[j - 1].id.ToString();
                        }
                        //HDL背景音乐
                        else if (tmpdevice is RenvetoSimpleMusicModel)
                        {
                            dgvtxtStatus.ReadOnly = true;
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Audio.png");
                            dat = cbMusicType.Items[0].ToString();
                            // A bytMusicType of 1 or 2 picks cbMusicType.Items[0] or Items[1]; 0
                            // and any value above 2 fall back to Items[0]. Example: type 2 shows
                            // Items[1], type 3 shows Items[0].
                            if (1 <= (tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].bytMusicType && (tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].bytMusicType <= 2)
                                dat = cbMusicType.Items[(tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].bytMusicType - 1].ToString();
                            remark = (tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].remark;
                            if ((tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].curStatus.Length < 2) flag = false;
                            else flag = (tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].curStatus[1] == 0xF8;

                            loop = (tmpdevice as RenvetoSimpleMusicModel).sumMusicModels[j - 1].id.ToString();
                        }
                        //HDL网页触发接口
                        else if (tmpdevice.bigType == (byte)CsConst.DeviceTypeBigdef.con_DeviceType_TriggerIF)
                        {
                            // Trigger interfaces show the display check column, mark the flag true
                            // on every row and have no loop number; the remark is the device's
                            // own.
                            dgvchkDisplay.Visible = true;
                            dgvtxtStatus.ReadOnly = true;
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Device.png");
                            dat = "N/A";
                            remark = tmpdevice.remark;
                            flag = true;
                            loop = "N/A";
                        }
                        //RenvetoSimpleUniversalDevice通用设备
                        else if (tmpdevice is RenvetoSimpleUniversalDevice)
                        {
                            // Only universal devices reveal the icon, off and on columns, and once
                            // shown they stay visible for later fills.
                            clIconType.Visible = true;
                            clOff.Visible = true;
                            clON.Visible = true;
                            dgvtxtChn.ReadOnly = false;
                            dgvtxtStatus.ReadOnly = true;
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Device.png");
                            subnetid = (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.SubnetID.ToString();
                            deviceid = (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.DeviceID.ToString();
                            remark = (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.Name;
                            loop = (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.LoopID.ToString();
                            dat = this.cbUVActionType.Items[0].ToString();
                            // An ActionType beyond the combo's item list falls back to the first
                            // item instead of indexing past the end.
                            if ((tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.ActionType < cbUVActionType.Items.Count)
                                dat = this.cbUVActionType.Items[(int)(tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.ActionType].ToString();
                            if ((tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].curStatus == null || (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].curStatus.Length < 2) flag = false;
                            else flag = (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].curStatus[1] == 0xF8;

                            // A TargetType at or above Security keeps the default icon type, since
                            // cbIconType is indexed only below that value.
                            if ((tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.TargetType < (int)CsConst.UniversalDeviceisScene.Security)
                                iconType = this.cbIconType.Items[(int)(tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.TargetType].ToString();
                            // Off and on texts come from the stored target, replacing the INI
                            // defaults for this row.
                            off = (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.OFF_Text;
                            on = (tmpdevice as RenvetoSimpleUniversalDevice).sumUniversalDevice[j - 1].myUniversalDevice.ON_Text;
                        }
                        else if (tmpdevice is RenvetoSimpleSTBDevice)
                        {
                            dgvtxtStatus.ReadOnly = true;
                            dgvtxtChn.ReadOnly = false;
                            dat = "N/A";
                            image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Device.png");
                            // The set-top box has a single sumDevice, so every channel row repeats
                            // the same address, loop and name.
                            subnetid = (tmpdevice as RenvetoSimpleSTBDevice).sumDevice.SubnetID.ToString();
                            deviceid = (tmpdevice as RenvetoSimpleSTBDevice).sumDevice.DeviceID.ToString();
                            loop = (tmpdevice as RenvetoSimpleSTBDevice).sumDevice.LoopID.ToString();
                            remark =  (tmpdevice as RenvetoSimpleSTBDevice).sumDevice.Name;
                            // flag comes from the device's own curStatus, not a per-channel entry;
                            // a null or one-byte array raises an exception that the catch below
                            // absorbs, leaving earlier rows in place.
                            flag = (tmpdevice as RenvetoSimpleSTBDevice).curStatus[1] == 0xF8;
                            
                        }
                        dgvCMD.Rows.Add(new object[] { image, dgvCMD.RowCount + 1, subnetid, deviceid, loop, dat.ToString(), remark, flag, iconType, off, on });

                    }

                }

                //第3级设备节点是 房间情景
                if (NodeLevel == 2)
                {
                    // At the third level, the parent node's index picks the device and the
                    // selected node's index picks the scene. Only a RenvetoSimpleSecurityModel
                    // yields a row; any other type leaves the grid empty.
                    RenvetoDevice tmpdevice = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Parent.Index];
                    //HDL设备普通情景
                    if (tmpdevice is RenvetoSimpleSecurityModel)
                    {
                        // Scene rows lock the subnet, device and status columns, and the address
                        // shown is the security device's own.
                        dgvtxtSub.ReadOnly = true;
                        dgvtxtDev.ReadOnly = true;
                        dgvtxtStatus.ReadOnly = true;
                        Image image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Device.png");
                        RenvetoSimpleSecurityModel tmpSecurity = (RenvetoSimpleSecurityModel)tmpdevice;
                        Boolean flag = false;
                        String dat = "N/A";
                        String iconType = this.cbIconType.Items[0].ToString();
                        String off = CsConst.mstrINIDefault.IniReadValue("Public", "00034");
                        String on = CsConst.mstrINIDefault.IniReadValue("Public", "00035");
                        // The selected node's index picks the scene within sumSecurityModels, so
                        // scene nodes must be listed in the same order as that list.
                        if (tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Index].curStatus == null || tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Index].curStatus.Length < 2) flag = false;
                        else flag = tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Index].curStatus[1] == 0xF8;
                        // Exactly one row is added, with the device address, the scene id as loop,
                        // N/A status and the scene's remark.
                        dgvCMD.Rows.Add(new object[] { image, dgvCMD.RowCount + 1, tmpSecurity.subnetID.ToString(), tmpSecurity.deviceID.ToString(), tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Index].id.ToString(), dat, tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Index].remark, flag ,iconType,off,on});

                    }
                }
                //第4级设备节点是 普通情景的内容
                if (NodeLevel == 3)
                {
                    // Level 3 walks up two parents to find the device and uses one parent up to
                    // find the scene.
                    RenvetoDevice tmpdevice = myProjectList[0].RoomsList[iRoomID].DevicesList[tvAll.SelectedNode.Parent.Parent.Index];
                    if (tmpdevice.bigType == (byte)CsConst.DeviceTypeBigdef.con_DeviceType_TriggerIF)
                    {
                        // dgvtxtIndex is made visible here and stays visible afterwards, since
                        // nothing in this method hides it again.
                        dgvtxtIndex.Visible = true;
                        dgvtxtStatus.ReadOnly = true;
                        Image image = Image.FromFile(Application.StartupPath + "\\Icon\\iLife\\Device.png");
                        // The cast assumes every TriggerIF device is a
                        // RenvetoSimpleSecurityModel. Otherwise InvalidCastException lands in the
                        // catch below and no rows are added.
                        RenvetoSimpleSecurityModel tmpSecurity = (RenvetoSimpleSecurityModel)tmpdevice;
                        // A scene with a null or empty dry-contact list leaves the grid empty.
                        if (tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact != null && tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact.Count > 0)
                        {
                            dgvtxtChn.ReadOnly = false;
                            for (int j = 0; j < tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact.Count; j++)
                            {
                                BasicRenvetoSimpleSecurityModelDrycontact drycontact = tmpSecurity.sumSecurityModels[tvAll.SelectedNode.Parent.Index].DryContact[j];
                                Boolean flag = false;
                                String iconType = this.cbIconType.Items[0].ToString();
                                String off = CsConst.mstrINIDefault.IniReadValue("Public", "00034");
                                String on = CsConst.mstrINIDefault.IniReadValue("Public", "00035");
                                String dat = cbSecurity.Items[0].ToString();

                                // SensorType picks the status text from cbSecurity when it is
                                // below the item count; otherwise the first item is kept.
                                if (drycontact.myDryContact.SensorType < cbSecurity.Items.Count)
                                    dat = cbSecurity.Items[(int)drycontact.myDryContact.SensorType].ToString();
                                if (drycontact.curStatus == null || drycontact.curStatus.Length < 2) flag = false;
                                else flag = drycontact.curStatus[1] == 0xF8;
                                String remark = drycontact.myDryContact.Name.ToString();
                                // Here the row-number column shows the dry contact's
                                // IndexOfScurity instead of a running count.
                                dgvCMD.Rows.Add(new object[] { image, (drycontact.myDryContact.IndexOfScurity).ToString(), drycontact.myDryContact.SubnetID.ToString(), drycontact.myDryContact.DeviceID.ToString(), drycontact.myDryContact.LoopID.ToString(), dat, remark, flag, iconType, off, on });
                            }
                        }
                    }
                }
            }
            catch(Exception err)
            {
                // Any exception is only written to the debug output. Rows already added stay in
                // the grid, and isRead is still reset below.
                System.Diagnostics.Debug.WriteLine(err.ToString());
            }
            isRead = false;
        }

        /// <summary>
        /// A DataGridView normally holds a check-box edit until the cell loses focus. Committing as
        /// soon as the cell is dirty makes the new value, and CellValueChanged, arrive at once.
        /// </summary>
        private void dgvCMD_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvCMD.IsCurrentCellDirty)
            {
                dgvCMD.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
       

        //新增一个房间
        private void btnAddRoom_Click(object sender, EventArgs e)
        {
            // Every exception is swallowed by the empty catch, so the user sees no error. A
            // failure after the room is added to RoomsList leaves that room without a tree node.
            try
            {
                // With no project yet, a new one is made and added to myProjectList only after its
                // first room exists.
                ProjectInformation tmpProject = null;
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    myProjectList = new List<ProjectInformation>();
                    tmpProject = new ProjectInformation();
                }
                else
                {
                    tmpProject = myProjectList[0];
                }
                // Null lists are created here so that the count below starts at zero.
                if (tmpProject.RoomsList == null) tmpProject.RoomsList = new List<RoomInformation>();
                if (tmpProject.ScenesList == null) tmpProject.ScenesList = new List<ControlTemplates>();
                RoomInformation Tmp_myrooms = new RoomInformation();
                
                // Names and IDs are 1-based and come from the current count: with two rooms
                // already present, the new room is "Room3" with iRoomId 3.
                Tmp_myrooms.sRoomName = "Room" + (tmpProject.RoomsList.Count + 1);
                Tmp_myrooms.iRoomId = tmpProject.RoomsList.Count + 1;
                //RoomID从1开始，作为索引保存到树节点里
                tmpProject.RoomsList.Add(Tmp_myrooms);
                
                if (myProjectList == null || myProjectList.Count == 0)
                {
                    myProjectList.Add(tmpProject);
                }
                else
                {
                    // On this path tmpProject was read from myProjectList[0], so the assignment
                    // puts back the same object.
                    myProjectList[0] = tmpProject;
                }
                
                TreeNode tmpNode = new TreeNode();
                // The text uses the count after the add, which equals iRoomId, and the Tag carries
                // that 1-based ID.
                tmpNode.Text = "Room" + tmpProject.RoomsList.Count;
                tmpNode.Tag = Tmp_myrooms.iRoomId;
                
                tmpNode.ImageIndex = 0;
                tmpNode.SelectedImageIndex = 0;
                // The room node is appended at the root of tvAll.
                tvAll.Nodes.Add(tmpNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 任务列表补充 数字型文本框事件
        /// </summary>
        private void txtbox4_TextChanged(object sender, EventArgs e)
        {
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            // hIndex is the row that every write below targets.
            Int32 hIndex = dgvListA.CurrentRow.Index;
            String strValue = txtbox4.Text;
            // Text carrying a bracketed label is cut at the first "(", so "120(label)" becomes
            // "120" before the range check.
            if (strValue.Contains("(")) strValue = strValue.Split('(')[0].ToString();

            if (txtbox4.TextLength > 0)
            {
                // cbControlType's text is compared with localised strings from the TargetType
                // section of the INI file, so these branches depend on that file's wording.
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019"))//通用设备是照明状态
                {
                    // HDLPF.IsNumStringMode is given the bounds 0 and 255, and its result replaces
                    // the box text; assigning Text inside TextChanged can raise this handler
                    // again.
                    txtbox4.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                    // Column 7 gets the value followed by a bracketed label from the public INI
                    // section, for example "120(label)".
                    dgvListA[7, hIndex].Value = txtbox4.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99644") + ")";
                }
                if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021"))//通用设备是窗帘状态
                {
                    txtbox4.Text = HDLPF.IsNumStringMode(strValue, 0, 100);
                    dgvListA[7, hIndex].Value = txtbox4.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99640") + ")";
                }
                // Reassigning Text moves the caret to the start, so it is put back at the end to
                // let typing continue.
                txtbox4.SelectionStart = txtbox4.Text.Length;
            }
            // Without a selected row the cell stays updated, but nothing is passed on.
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;

            String strClickValue = dgvListA[7, hIndex].Value.ToString();
            if (strClickValue == null)
                strClickValue = "N/A";
            // The cell text goes to ModifyMultilinesIfNeeds with column 7 only while the user is
            // typing in the box; changes made while focus is elsewhere update the current row
            // only.
            if (txtbox4.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strClickValue, 7, dgvListA);
        } 

        /// <summary>
        /// 任务列表补充 红外控制事件
        /// </summary>
        private void ir_UserControlValueChanged(object sender, NewIRKeyID.TextChangeEventArgs e)
        {
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            Int32 hIndex = dgvListA.CurrentRow.Index;
            String strValue = ir.Text;
            // Visibility gates every write, so events from the hidden IR editor change nothing.
            if (ir.Visible)
            {
                // The IR key text goes to column 6 with the label from the public INI section
                // appended.
                dgvListA[6, hIndex].Value =strValue +"("+CsConst.mstrINIDefault.IniReadValue("public", "99833")+")";
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;

                //保存编辑的数据
                String strClickValue = dgvListA[6, hIndex].Value.ToString();
                if (strClickValue == null)
                    strClickValue = "N/A";
                // The focus test uses the control's toolStrip1, so only edits made through that
                // strip are passed on.
                if (ir.toolStrip1.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strClickValue, 6, dgvListA);
            }
        }

        /// <summary>
        /// 任务列表补充 音乐事件
        /// </summary>
        private void uc2_UserControlValueChanged(object sender, UnivasalControl.TextChangeEventArgs e)
        {
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            Int32 hIndex = dgvListA.CurrentRow.Index;
            String strValue = uc2.Text;
            // As with the IR editor, a hidden uc2 writes nothing.
            if (uc2.Visible)
            {
                // The music editor writes its text to column 5 without a label.
                dgvListA[5,hIndex].Value = strValue;
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;

                //保存编辑的数据
                String strClickValue = dgvListA[5, hIndex].Value.ToString()+"("+CsConst.mstrINIDefault.IniReadValue("public", "99820")+")";
                if (strClickValue == null)
                    strClickValue = "N/A";
                if (uc2.txt1.Focused||uc2.txt2.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strClickValue, 5, dgvListA);
            }
        }

        /// <summary>
        /// 任务列表补充 网络音乐时间区域事件
        /// </summary>
        private void uc1_UserControlValueChanged(object sender, UnivasalControl.TextChangeEventArgs e)
        {
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            Int32 hIndex = dgvListA.CurrentRow.Index;
            String strValue =uc1.Text;
            if (uc1.Visible)
            {
                // Column 4 receives uc1's text unchanged.
                dgvListA[4, hIndex].Value = strValue;
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;

                //保存编辑的数据
                String strClickValue = dgvListA[4, hIndex].Value.ToString();
                if (strClickValue == null)
                    strClickValue = "N/A";
                // The text is passed on only while txt1 or txt2 of uc1 has focus.
                if (uc1.txt1.Focused||uc1.txt2.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strClickValue, 4, dgvListA);
            }
        }
        
        /// <summary>
        /// 任务列表补充 数字型文本框事件
        /// </summary>
        private void txtbox3_TextChanged(object sender, EventArgs e)
        {
            
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            Int32 hIndex = dgvListA.CurrentRow.Index;
            // txtbox3 drives column 6 for several editors, and each block below that matches
            // overwrites the cell, so the last matching block decides its text.
            String strValue = txtbox3.Text; 

            if(strValue.Contains("("))strValue = strValue.Split('(')[0].ToString();

            // For this target type the value is checked only when cbbox1 has index 2 selected,
            // with bounds 0 and 255; other indexes leave the cell as it is.
            if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00018"))
            {
                if (cbbox1.SelectedIndex == 2)
                {
                    txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0,255);
                    dgvListA[6, hIndex].Value = txtbox3.Text +"("+ CsConst.mstrINIDefault.IniReadValue("public","99819")+")";
                    txtbox3.SelectionStart = txtbox3.Text.Length;
                }                
            }
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00019"))
            {
                // These two target types both use bounds 0 to 100 and differ only in the label
                // appended.
                txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0, 100);
                dgvListA[6, hIndex].Value = txtbox3.Text +"("+ CsConst.mstrINIDefault.IniReadValue("public","00011")+")";
                txtbox3.SelectionStart = txtbox3.Text.Length;
            }
            
            else if (cbControlType.Text == CsConst.mstrINIDefault.IniReadValue("TargetType", "00021"))
            {
                    txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0, 100);
                    dgvListA[6, hIndex].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99639") + ")";
                    txtbox3.SelectionStart = txtbox3.Text.Length;
            }
            // Audio control index 2 applies only when cbbox2 is shown with at least six items. Its
            // index 2 uses bounds 1 to 255 and index 5 uses 1 to 50; other cbbox2 indexes leave
            // the value untouched but still move the caret.
            if (cbAudioControl.Visible)
            {
                if (cbAudioControl.SelectedIndex == 2)
                {
                    if (cbbox2.Visible == true&& cbbox2.Items.Count>=6)
                    {
                        if (txtbox3.Text.Length > 0)
                        {
                            if (cbbox2.SelectedIndex == 2)
                            {
                                txtbox3.Text = HDLPF.IsNumStringMode(strValue, 1,255);
                                dgvListA[6, hIndex].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public","00046")+")";
                            }
                            else if (cbbox2.SelectedIndex == 5)
                            {
                                txtbox3.Text = HDLPF.IsNumStringMode(strValue, 1,50);
                                dgvListA[6, hIndex].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99873") + ")";
                            }
                            txtbox3.SelectionStart = txtbox3.Text.Length;
                        }
                    }
                }
                else if (cbAudioControl.SelectedIndex >= 5)
                {
                    // Unlike the target-type blocks, the audio and panel blocks skip an empty box,
                    // so clearing it leaves the previous cell value.
                    if (txtbox3.Text.Length > 0)
                    {
                        txtbox3.Text = HDLPF.IsNumStringMode(strValue, 1, 999);
                        dgvListA[6, hIndex].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "00043") + ")";
                        txtbox3.SelectionStart = txtbox3.Text.Length;
                    }
                }

            }
            if (cbPanleControl.Visible)
            {
                // Ten panel control types, matched by their localised names from the
                // PanelControlType section, share bounds 0 to 255.
                if (cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00007") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00012") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00013") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00014") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00015") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00016") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00017") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00018") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00019") || cbPanleControl.Text == CsConst.mstrINIDefault.IniReadValue("PanelControlType", "00020"))
                {
                    if (txtbox3.Text.Length > 0)
                    {
                        txtbox3.Text = HDLPF.IsNumStringMode(strValue, 0, 255);
                        dgvListA[6, hIndex].Value = txtbox3.Text + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99518")+ ")";
                        txtbox3.SelectionStart = txtbox3.Text.Length;
                    }
                }
            }
            if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;
                
            //保存编辑的数据
            String strClickValue = dgvListA[6, hIndex].Value.ToString();
            if (strClickValue == null)
                strClickValue = "N/A";
            // The cell text is passed on with column 6 only while txtbox3 has focus.
            if (txtbox3.Focused)
                RENVETOSysPF.ModifyMultilinesIfNeeds(strClickValue, 6, dgvListA);
        }

        /// <summary>
        /// 任务列表补充 时间区域事件
        /// </summary>
        private void txtSeries_TextChanged(object sender, EventArgs e)
        {  
            if (dgvListA.CurrentRow.Index < 0) return;
            if (dgvListA.RowCount <= 0) return;
            Int32 hIndex = dgvListA.CurrentRow.Index;
            // The control's text is parsed as an integer and formatted by HDLPF.GetStringFromTime
            // with ":" as separator. This runs before the visibility test, so text that is not a
            // whole number throws here on any change.
            String strValue =HDLPF.GetStringFromTime(Convert.ToInt32(txtSeries.UserControlText),":");
            if (txtSeries.Visible)
            {
                // Column 6 gets the time text followed by the bracketed label.
                dgvListA[6, hIndex].Value =strValue+ "(" + CsConst.mstrINIDefault.IniReadValue("public", "99861") + ")";
                if (dgvListA.SelectedRows == null || dgvListA.SelectedRows.Count == 0) return;

                //保存编辑的数据
                String strClickValue = dgvListA[6, hIndex].Value.ToString();
                if (strClickValue == null)
                    strClickValue = "N/A";
                // The cell text is passed on only while the minute or second field has focus.
                if (txtSeries.minute.Focused||txtSeries.sencond.Focused)
                    RENVETOSysPF.ModifyMultilinesIfNeeds(strClickValue, 6, dgvListA);
            }
        }
        #endregion
    }
}
