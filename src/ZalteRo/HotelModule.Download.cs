/*
 * Reads a hotel room host's settings from the device and stores them in this object's fields and
 * lists, either one UI page at a time or everything at once. The device name is parsed into subnet
 * and device IDs first, and the MAC information is read next. After that, each page block runs
 * when intActivePage is 0 or equals that page's index. Each block sends requests in a fixed order
 * and takes values from CsConst.myReceiveTmp.myRevBuf right after a request returns true. A
 * request that returns false ends the whole method silently. A block that finishes sets its own
 * entry in MyRead2UpFlags, and progress goes to CsConst.calculationWorker when that worker exists
 * and is busy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.UserModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;

namespace ZalteRo
{
    /// <summary>
    /// 酒店模块数据数据类
    /// 酒店模块的所有数据封装在此类中，并在此类中实现酒店模块的所有读写操作
    /// </summary>
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// 读取Hdl酒店模块在线连接参数
        /// </summary>
        /// <param name="strDevName">设备名称，格式（SubnetId-DeviceId\Remark）的设备的完整名称</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="intActivePage">当前主界面的activePage，用于区分当前要读取的数据，
        ///                             如果是0，读取全部数据，
        ///                             如果为1，读取界面“房间设置”要显示的数据，</param>
        public void DownloadMHRCUInforsFrmDevice(String strDevName, int deviceType, int intActivePage, int num1, int num2)
        {
            //因为在我们的UI中，“主机编号”有两种命名方式，即“SubNetID-DeviceId”和“SubetID-Deviceid\Remark”
            //所以必须用此语句将第二种命名方式变为第一种形式
            string strTemp = strDevName;
            // Holds the remark part of the name. In backup mode it is then overwritten with the
            // remark read from the device.
            string strNameNoRemark;
            // The part after the backslash becomes the remark; a name without a backslash gives
            // an empty remark.
            strNameNoRemark = strTemp.IndexOf('\\') >= 0 ? strTemp.Split('\\')[1].Trim() : "";
            // Keeps only the "SubnetId-DeviceId" part. For example, "1-12\Lobby" becomes "1-12",
            // and the remark above becomes "Lobby".
            strDevName = strDevName.Split('\\')[0].Trim();
            // Byte.Parse throws if either side of the '-' is not a number from 0 to 255. A name
            // with no '-' makes the [1] index on the next line throw. Callers must pass a
            // well-formed name.
            this.bSubNetId = Byte.Parse(strDevName.Split('-')[0].ToString());
            this.bDeviceId = Byte.Parse(strDevName.Split('-')[1].ToString());

            ///定义读取该类型设备上的灯光回路接口数目
            int intSceneNum;

            // Both branches set 48. Every per-channel array, and the channel list built on the
            // room-setting page, therefore has 48 slots whatever the device type.
            if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(deviceType))
            {
                intSceneNum = 48;
            }
            else
            {
                intSceneNum = 48;
            }

            ///定义此变量，用于保存读取设备各类参数是，返回的零时buffer
            byte[] bufTemp = new byte[0];

            //备份开始的时候给“device名称”赋值
            if (CsConst.isBackUp == true)
            {
                // In backup mode the remark is read from the device through the ref argument and
                // replaces the parsed one. If that read fails, the method returns before any other
                // request is sent.
                if (RENVETOSysPF.ReadDeviceMainRemark(this.bSubNetId, this.bDeviceId, ref strNameNoRemark) == false)
                {
                    return;
                }
                // Rebuilds the full display name from the parsed IDs and the device remark. For
                // example, subnet 1, device 12 and remark "Lobby" give "1-12\Lobby".
                Devname = bSubNetId.ToString() + "-" + bDeviceId.ToString() + "\\" + strNameNoRemark;
                HDLUDP.TimeBetwnNext(10);
            }

            // Runs on every call, whatever page is requested, and fills sMachineCode through the
            // ref argument. If it fails, nothing else is read and no MyRead2UpFlags entry is set.
            if (RenvetoUdpPublicFunctions.ReadDeviceMacArrayInformation(this.bSubNetId, this.bDeviceId,
                                                  true, ref this.sMachineCode, this.DevicestrIP) == false)
            {
                return;
            }

            // 如果是读取第1页，需要读的参数是：
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_RoomSetting)
            {
                /// 0x000B 读取房间各配置参数
                if (ReadRoomConfigInformation(0x1) == false) return;
                // The same guard appears throughout: progress is reported only when a background
                // worker exists and is running. Without a worker the reads still happen and
                // nothing is reported.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

                ///0X0a 读取窗帘参数
                for (Byte i = 1; i <= 5; i++)
                {
                    // Together with the config part 1 read just above, this loop reads config
                    // parts 2, 4 and 5. Parts 1 and 3 are skipped, so part 1 is never read twice
                    // here.
                    if (i != 0x3 && i != 0x1)
                    {
                        if (ReadRoomConfigInformation(i) == false)
                        {
                            return;
                        }
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);

                // Sized to the channel count here, but bufTemp is reassigned several times later.
                // Its length at any later point depends on the last block that ran.
                bufTemp = new byte[intSceneNum];

                //0x002F 读取调光范围起始位,依次是最小值，最大值，保持值，开启延时，感应保护延时
                byte[] bytChnMin = new byte[intSceneNum];
                // These 48-byte arrays are only defaults. The loop below replaces each one with
                // the buffer its read returns, so after the loop their lengths come from
                // ReadChannelsInformation.
                byte[] bytChnMax = new byte[intSceneNum];
                byte[] bytChnSave = new byte[intSceneNum];
                byte[] bytChnLoadType = new byte[intSceneNum];
                byte[] bytChnSwitchDelay = new byte[intSceneNum];
                byte i2 = 0;
                byte[] bufTemp2;
                // The loop asks for parts 0 to 4. Part 0 is requested but its result is discarded.
                for (; i2 < 5; i2++)
                {
                    // Reset before each call, so the switch stores exactly the buffer that this
                    // part's read produced through the ref argument.
                    bufTemp2 = null;
                    if (this.ReadChannelsInformation(i2, ref bufTemp2) == false)
                    {
                        return;
                    }
                    // Maps parts to arrays: 1 gives the minimum levels, 2 the maximum levels, 3
                    // the saved levels and 4 the load types. Any other part number stores nothing.
                    switch (i2)
                    {
                        case 1:
                            bytChnMin = bufTemp2;
                            break;

                        case 2:
                            bytChnMax = bufTemp2;
                            break;

                        case 3:
                            bytChnSave = bufTemp2;
                            break;

                        case 4:
                            bytChnLoadType = bufTemp2;
                            break;
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);

                //0x17DB 读取延迟时间起始位,依次是大灯开启延时，感应灯开启延时
                byte[] bytChnDelay = new byte[intSceneNum];
                byte[] bytChnQL = new byte[intSceneNum];
                // Part 1 fills the per-channel power-on delays and part 2 the protect delays. Both
                // are later copied into each Channel by index.
                for (Byte i = 1; i <= 2; i++)
                {
                    bufTemp2 = null;
                    if (this.ReadChannelsDelayTimeInformation(i, ref bufTemp2) == false)
                    {
                        return;
                    }
                    switch (i)
                    {
                        case 1:
                            bytChnDelay = bufTemp2;
                            break;

                        case 2:
                            bytChnQL = bufTemp2;
                            break;
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(4);

                //0x01ef 读取调光范围各数值
                this.ChnList = new List<Channel>();
                // 先处理在处理负载类型
                bufTemp = new Byte[1];
                // Rebuilds ChnList from scratch, so channels from an earlier read are dropped.
                // Each array is indexed 0 to 47 here, so every buffer returned by the reads above
                // must hold at least 48 entries.
                for (int i = 0; i < intSceneNum; i++)
                {
                    this.ChnList.Add(new Channel());
                    // Channel IDs are 1-based: list position 0 holds channel 1, and position 47
                    // holds channel 48.
                    this.ChnList[i].ID = i + 1;

                    /////负载类型必须先处理，否则其他的参数会被此参数的大小限定
                    this.ChnList[i].LoadType = bytChnLoadType[i];

                    // Values are copied as raw bytes; no range check is applied here.
                    this.ChnList[i].MinValue = bytChnMin[i];
                    this.ChnList[i].MaxValue = bytChnMax[i];
                    this.ChnList[i].MaxLevel = bytChnSave[i];
                    this.ChnList[i].PowerOnDelay = bytChnDelay[i];
                    this.ChnList[i].ProtectDealy = bytChnQL[i];
                    string strTmp = "";
                    // Reads remark type 0x02 for the 1-based channel number. A failed remark read
                    // ends the method before flag 0 is set, so a partly built ChnList can remain.
                    if (this.ReadConfigRemarkInformation(0x02, (byte)(i + 1), ref strTmp) == false)
                    {
                        return;
                    }
                    // isSaveRemark is set to false right after each remark is read from the
                    // device. The same pattern is used for curtains, air conditioners, fans and
                    // relay keys below.
                    this.ChnList[i].isSaveRemark = false;
                    this.ChnList[i].Remark = strTmp;
                    
                    // Progress runs from 5 to 14 across the 48 channels. For example, i = 47 gives
                    // 5 + 470 / 48 = 5 + 9 = 14 with integer division.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) 
                        CsConst.calculationWorker.ReportProgress((5 + (10 * i) / intSceneNum));
                }

                //0x020C 读取窗帘控制参数 耗时约：窗帘的个数*400ms
                if (ExistedCurtains != null)
                    for (int i = 0; i < this.ExistedCurtains.Count; i++)
                    {
                        // On this page disabled curtains are skipped. The remark request uses the
                        // curtain's own ID, not its position in the list.
                        if (ExistedCurtains[i].Enable == false) continue;
                        string strTmp = "";

                        if (this.ReadConfigRemarkInformation(0x04, (byte)ExistedCurtains[i].ID, ref strTmp) == false)
                        {
                            return;
                        }
                        this.ExistedCurtains[i].Remark = strTmp;
                        this.ExistedCurtains[i].isSaveRemark = false;
                    }

                //0x025B 读取空调控制参数 耗时约：空调的个数*200ms
                if (this.AcLists != null)
                    for (int i = 0; i < this.AcLists.Count; i++)
                    {
                        // Only enabled air conditioners get a remark read. The request number is
                        // the list position plus 1, not a stored ID, so list order must match the
                        // device numbering.
                        if (this.AcLists[i].Enable)
                        {
                            String strAcRemark = "";
                            if (this.ReadConfigRemarkInformation(0x03, (byte)(i + 1), ref strAcRemark) == false)
                            {
                                return;
                            }
                            this.AcLists[i].isSaveRemark = false;
                            this.AcLists[i].Remark = strAcRemark;
                        }
                    }

                //0x041A 读取新风控制参数
                if (this.FanList != null)
                {
                    // Fans are numbered by a running counter that starts at 1 and follows FanList
                    // order. The counter is also used to index FanList, so it stays in step with
                    // the foreach.
                    Int32 inti = 0x1;
                    foreach (Fan fan in this.FanList)
                    {
                        String strRemark = "";
                        if (this.ReadConfigRemarkInformation(0x05, (byte)inti, ref strRemark) == false)
                        {
                            return;
                        }
                        this.FanList[inti - 1].Remark = strRemark;
                        this.FanList[inti - 1].isSaveRemark = false;
                        inti++;
                    }
                }

                // Marks the room-setting group as read. This line is reached only if every request
                // above succeeded.
                this.MyRead2UpFlags[0] = true;
            }

            // 如果是读取第2页，需要读的参数是：
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_ModuleSetting)
            {
                ///0x000B 读取房间各配置参数
                if (ReadRoomConfigInformation(0x2) == false) return;

                //0X0a 读取窗帘参数，耗时约：窗帘的个数*400ms
                if (ExistedCurtains != null)
                    for (int i = 0; i < this.ExistedCurtains.Count; i++)
                    {
                        // Unlike the room-setting page, every curtain is read here, enabled or
                        // not. Each curtain gets its delay read first and then its remark; a
                        // failure in either ends the method.
                        if (this.ReadCurtainDelay((byte)ExistedCurtains[i].ID) == false) return;
                        string strTmp = "";

                        if (this.ReadConfigRemarkInformation(0x04, (byte)ExistedCurtains[i].ID, ref strTmp) == false)
                        {
                            return;
                        }
                        this.ExistedCurtains[i].Remark = strTmp;
                        this.ExistedCurtains[i].isSaveRemark = false;
                        // Progress runs from 15 upward with the curtain count. With 4 curtains, i
                        // = 3 gives 5 * 3 / 4 + 15 = 3 + 15 = 18.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5 * i / (this.ExistedCurtains.Count) + 15);
                    }

                //0x041A 读取新风控制参数
                if (this.FanList != null)
                {
                    // The fan delay is read once before the per-fan remark loop. If it fails, no
                    // fan remarks are read.
                    if (this.ReadFanWindDelay() == false) return;
                    Int32 inti = 0x1;
                    foreach (Fan fan in this.FanList)
                    {
                        String strRemark = "";

                        if (this.ReadConfigRemarkInformation(0x05, (byte)inti, ref strRemark) == false)
                        {
                            return;
                        }
                        this.FanList[inti - 1].Remark = strRemark;
                        this.FanList[inti - 1].isSaveRemark = false;
                        inti++;
                        // inti has already been incremented at this point. With 3 fans, the first
                        // pass reports 5 * 2 / 3 + 20 = 23 and the last pass reports 5 * 4 / 3 +
                        // 20 = 26.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5 * inti / (this.FanList.Count) + 20);
                    }
                }

                // 设置读取成功标志
                this.MyRead2UpFlags[1] = true;
                // Reports a fixed 10 once the module page finishes. Because progress values are
                // hard-coded per block, they do not always rise from one block to the next.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
            }
            #region 
            // 如果是读取第3页，需要读的参数是：
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_ACSetting)
            {
                // The air-conditioner page reads room config part 2 itself, so it works when
                // called alone without the module page.
                if (ReadRoomConfigInformation(0x2) == false) return;

                // Reads the air-conditioner delay and then the panel list. Either failure ends the
                // method before any remark is read.
                if (this.ReadAirConditionerDelay() == false) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(26);

                //0x097B 读取空调控制参数 耗时约：空调的块数*200ms
                if (this.ReadAirConditionerPanelLists() == false) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(27);
                // There is no null check here, so AcLists must be set by the time this loop runs.
                // Every entry gets a remark, enabled or not, and the AC type is read only for
                // device types in the logic list.
                for (int i = 0; i < this.AcLists.Count; i++)
                {
                    string strAcRemark = "";
                    if (this.ReadConfigRemarkInformation(0x03, (byte)(i + 1), ref strAcRemark) == false)
                    {
                        return;
                    }
                    this.AcLists[i].isSaveRemark = false;
                    this.AcLists[i].Remark = strAcRemark;
                    if (HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(deviceType))
                    {
                        if (this.readACType(this.AcLists[i]) == false) return;
                    }
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(28);

                // Marks the air-conditioner page as read.
                MyRead2UpFlags[2] = true;
            }
            #endregion

            #region 
            // 读取开门铃、UV面板状态和面板按键参数
            if (intActivePage == 0 || intActivePage == 7 || intActivePage == 4 || intActivePage == 8)
            {
                //读取并显示开门铃相关信息
                //加入开门铃型号判断
                if (HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(deviceType))
                {
                    // Only device types in the doorbell list send this request, with no payload.
                    // If it fails, the method ends before the UV panel status is read.
                    if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_DOORBELL_CONFIG_INFOR, this.bSubNetId, this.bDeviceId, false, true, true, false, this.DevicestrIP))
                    {
                        // Builds the wait delay from two reply bytes, high byte first. For
                        // example, bytes 0x0E and 0x10 give 14 * 256 + 16 = 3600.
                        this.WaitDelay = (int)(256 * CsConst.myReceiveTmp.myRevBuf[25] + CsConst.myReceiveTmp.myRevBuf[26]);
                        // Values above 3600 are stored as 0. For example, bytes 0x0E and 0x11 give
                        // 3601, which becomes 0.
                        if (this.WaitDelay > 3600) this.WaitDelay = 0;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                }

                ///// 0x02E0 读取UV面板按键状态
                arayUVStaus = new byte[6 * 12];
                // arayUVStaus holds 12 bytes for each of 6 panels. Each panel is read in two
                // requests: payload [panel, 0] for the first six bytes and [panel, 1] for the
                // second six.
                for (byte i = 1; i <= 6; i++)
                {
                    bufTemp = new byte[2];
                    bufTemp[0] = i;
                    bufTemp[1] = 0;
                    if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_UVPANELSTATUSTWO, this.bSubNetId, this.bDeviceId, false, true, true, 
                        CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, arayUVStaus, (i - 1) * 12, 6);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }

                    bufTemp[1] = 1;
                    if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_UVPANELSTATUSTWO, this.bSubNetId, this.bDeviceId, false, true, true, 
                        CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, arayUVStaus, (i - 1) * 12 + 6, 6);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                }
                for (int i = 0; i < arayUVStaus.Length; i++)
                {
                    // Clamps every status byte to at most 3. For example, a read value of 7 is
                    // stored as 3, while 0 to 3 are kept as they are.
                    if (arayUVStaus[i] > 3) arayUVStaus[i] = 3;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(29);
                
                // An existing PanelKey list is kept, so buttons read earlier stay in it. Only
                // button 1 is read and updated below.
                if (this.PanelKey == null)
                    this.PanelKey = new List<RENVETOButton>();

                //0x02A8 读取用户按键1信息,耗时约：80*2ms
                RENVETOButton ButtonTmp = new RENVETOButton();
                ButtonTmp.ID = 1;
                bool isAdd = true;
                // Looks for an existing button with ID 1. If found, that object is updated in
                // place instead of adding a second entry with the same ID.
                for (int i = 0; i < this.PanelKey.Count; i++)
                {
                    if (this.PanelKey[i].ID == ButtonTmp.ID)
                    {
                        isAdd = false;
                        ButtonTmp = this.PanelKey[i];
                        break;
                    }
                }
                ButtonTmp.ID = 1;

                ///开始读取4路(有的商家需求为3路面板按键的功能)
                #region
                {
                    ///先获取按键面板方式
                    bufTemp = new byte[1];
                    // The key mode comes from reply byte 25 and decides below whether a send delay
                    // is read.
                    if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_PANELKEYMODE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                    {
                        bufTemp[0] = CsConst.myReceiveTmp.myRevBuf[25];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

                    ButtonTmp.Mode = bufTemp[0];
                    // Reads button 1's remark and commands through the button object itself. The
                    // mode must already be set, because it is assigned just before this call.
                    if (ButtonTmp.ReadButtonRemarkAndCMDFromDevice(this.bSubNetId, this.bDeviceId, deviceType, true, 0, this.DevicestrIP) == false)
                    {
                        return;
                    }

                    //读取按键消息发送延时
                    if (ButtonTmp.Mode == 0x0E)
                    {
                        // The send delay is read only when the mode is 0x0E. For other modes,
                        // Delay keeps whatever value the reused object already had.
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_PANELKEYMSGSENDDELAYTIME, this.bSubNetId, this.bDeviceId, false, true, true, 
                            CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            // Two reply bytes, high byte first. For example, 0x01 and 0xF4 give
                            // 500.
                            ButtonTmp.Delay = (Int32)(CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26]);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return;
                        }
                    }
                    // A button created in this call is appended only after all its reads succeed.
                    // An early return leaves the list without it.
                    if (isAdd) { this.PanelKey.Add(ButtonTmp); }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(31);
                }
                #endregion
                
                // 设置读取成功标志
                this.MyRead2UpFlags[7] = true;
            }
            #endregion
            
            #region 
            // 读取干接点继电器参数
            if (intActivePage == 0 || intActivePage == 7 || intActivePage == 4)
            {
                // 只有指定的设备类型才可以读
                if (!HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(deviceType))
                {
                    #region

                    // Defaults to 24 relay channels. The 51-channel list is checked first, so a
                    // type listed in both sets 51.
                    Int32 intMs04Num = 24;
                    if (HotelHostDeviceTypeList.HotelHostHas51DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        intMs04Num = 51;
                    }
                    else if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        intMs04Num = 120;
                    }

                    ///定义MS04继电器设置各设置参数的暂存buffer
                    byte[] bytRelayEnable = new byte[intMs04Num];
                    // All eight buffers are sized to the channel count. Each one is filled from
                    // replies below and then merged into MSKeys by index.
                    byte[] bytReflag = new byte[intMs04Num];
                    byte[] bytMode = new byte[intMs04Num];
                    byte[] bytIsDimmer = new byte[intMs04Num];
                    byte[] bytSaveDimmer = new byte[intMs04Num];
                    byte[] bytInOutType = new byte[intMs04Num];
                    byte[] bytInLever = new byte[intMs04Num];
                    byte[] bytOutMaxLevel = new byte[intMs04Num];

                    //0x139C 读取单按键继电器启用状态
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        // For 120-channel types this block reads the first 60 entries of each
                        // parameter with requests that have no payload. The second 60 are read
                        // later with payload 0xF1.
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_INCHENALBLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytRelayEnable, 0, 60);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        // CsConst.IsCheckParam1 is cleared after every request in this section, on
                        // success and on failure, so the next request starts with it false.
                        CsConst.IsCheckParam1 = false;

                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytReflag, 0, 60);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;


                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_GENERALSET, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytMode, 0, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;

                        //读取单按键继电器调光属性
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMOREBINARY, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            // Some parameters start at reply offset 26 and others at 25. Keep each
                            // copy's source offset matched to its request when editing.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytIsDimmer, 0, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;

                        //读取继电器恢复
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMREC, this.bSubNetId, this.bDeviceId, false, true, true, true, this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytSaveDimmer, 0, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;

                        //读取节能模式下的继电器操作属性
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SBINARY, this.bSubNetId, this.bDeviceId, false, true, true, true, this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytInOutType, 0, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SOUTBRIGHT, this.bSubNetId, this.bDeviceId, false, true, true, true, this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytInLever, 0, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_HOTELOUTBRIGHT, this.bSubNetId, this.bDeviceId, false, true, true, true, this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytOutMaxLevel, 0, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        // Non-120 types read only the enable bytes here, copying intMs04Num bytes.
                        // Their other parameters are read in the blocks that follow.
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_INCHENALBLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytRelayEnable, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(34);

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        // The second-half pattern sets payload byte 0xF1, also stores it in
                        // CsConst.bytParam1, and copies 60 reply bytes into positions 60 to 119.
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_INCHENALBLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            // Fills enable entries for channels 61 to 120; the first half was
                            // filled above.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytRelayEnable, 60, 60);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;

                        //0x139C 读取单按键继电器启用状态
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytReflag, 60, 60);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;

                        // Device types in the brightness-range list send one more request of this
                        // kind. Its result lands in the same positions 60 to 119.
                        if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(deviceType))
                        {
                            bufTemp = new byte[1];
                            bufTemp[0] = (byte)(0xF1);
                            CsConst.bytParam1 = bufTemp[0];
                            if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                            {
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytReflag, 60, 60);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else { CsConst.IsCheckParam1 = false; return; }
                            CsConst.IsCheckParam1 = false;
                        }

                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_INCHENALBLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytRelayEnable, 60, 60);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                        if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(deviceType))
                        {
                            bufTemp = new byte[1];
                            bufTemp[0] = (byte)(0xF1);
                            CsConst.bytParam1 = bufTemp[0];
                            if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMOREBINARY, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                            {
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytIsDimmer, 60, 60);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else { CsConst.IsCheckParam1 = false; return; }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                    else
                    {
                        // For non-120 types, types in the brightness-range list read these flags
                        // one extra time before the request that every non-120 type makes.
                        if (HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(deviceType))
                        {
                            if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                            {
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytReflag, 0, intMs04Num);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                return;
                            }
                        }
                 
                        //0x139C 读取单按键继电器启用状态
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            // Copies intMs04Num bytes from offset 25 into bytReflag. The value
                            // kept is whatever the last read of bytReflag before the merge loop
                            // writes.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytReflag, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(35);
                    
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytReflag, 60, 60);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            // This read copies from offset 26 into bytReflag. As the last write
                            // before the merge, it supplies the values stored in each key's
                            // bytReflag.
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytReflag, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else return;
                    }

                    // 0x0014 Read MS08A light curr
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(36);

                    // Second-half mode bytes for 120-channel types, or all mode bytes for other
                    // types. Mode decides later whether on/off delays are read.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_GENERALSET, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytMode, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_GENERALSET, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytMode, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }

                    // 0x0039 Read MS08A light save level
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(37);
                    // Dimmer flags come from offset 26. The merge loop stores values above 4 as 0.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMOREBINARY, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytIsDimmer, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMOREBINARY, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytIsDimmer, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }

                    // 0x003a Read MS08A light recover flag
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(38);
                    // Recovery flags come from offset 25, split into halves for 120-channel types.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMREC, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytSaveDimmer, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMREC, this.bSubNetId, this.bDeviceId, false, true, true, true, this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytSaveDimmer, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }
                    // 0x003B Read MS08A energy save light type
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(39);
                    // Input/output type bytes come from offset 26. The merge loop stores values
                    // above 1 as 0.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SBINARY, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytInOutType, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SBINARY, this.bSubNetId, this.bDeviceId, false, true, true, true, this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytInOutType, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);


                    // 0x003C Read MS08A light curr in energy save mode
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(41);
                    // These progress steps run one after another without any request between them.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(42);

                    // 0x003D Read MS08A light save level in energy save mode
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(43);
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(44);

                    // Fills input levels from offset 25. For 120-channel types the second half is
                    // requested twice into the same positions.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SOUTBRIGHT, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytInLever, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;

                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SOUTBRIGHT, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytInLever, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SOUTBRIGHT, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytInLever, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }


                    // 0x0130 Read MS08A light delay off time
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(45);

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(46);
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(47);

                    // Fills maximum output levels from offset 26, in two halves for 120-channel
                    // types.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_HOTELOUTBRIGHT, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytOutMaxLevel, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        // 0x0134 Read MS08A light min level
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_HOTELOUTBRIGHT, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytOutMaxLevel, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(48);

                    // 0x009F Read MS08A light min level in energy save mode
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(49);

                    // 0x036F MHRCU_ALL remark read
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);


                    // 0x00B2 Read MHRCU_ALL light remark
                    if (MSKeys == null) MSKeys = new List<MS04Key>();
                    // For 120-channel types, positions 60 to 119 of bytInOutType are overwritten
                    // from reply offset 29.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(deviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_INCHENALBLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, bytInOutType, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_INCHENALBLE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            // For other types only MSKeys.Count entries are copied, using the list
                            // length from before the merge. With an empty MSKeys nothing is
                            // copied, and the earlier values stay.
                            for (int i = 0; i < MSKeys.Count; i++)
                            {
                                bytInOutType[i] = CsConst.myReceiveTmp.myRevBuf[26 + i];
                            }
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }

                    // Reads the recovery flags into bytSaveDimmer once more: positions 60 to 119
                    // when the list holds intDeviceType, otherwise intMs04Num bytes from offset
                    // 25.
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(intDeviceType))
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(0xF1);
                        CsConst.bytParam1 = bufTemp[0];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMREC, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytSaveDimmer, 60, 60);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return; }
                        CsConst.IsCheckParam1 = false;
                    }
                    else
                    {
                        if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMREC, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, bytSaveDimmer, 0, intMs04Num);
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(51);
                    // Merges each relay channel into MSKeys by ID, reusing an existing key so
                    // fields this method does not read are kept. Channel i has ID i + 1.
                    for (Byte i = 0; i < intMs04Num; i++)
                    {
                        bool isAdd = true;
                        MS04Key MS04 = new MS04Key();

                        ///判断此键是否已经存在于已有列表中
                        for (int j = 0; j < this.MSKeys.Count; j++)
                        {
                            // Compares against the 1-based ID. With 24 channels, loop index 23
                            // matches the key with ID 24.
                            if (MSKeys[j].ID == Convert.ToByte(i + 1))
                            {
                                isAdd = false;
                                MS04 = MSKeys[j];
                                break;
                            }
                        }

                        MS04.ID = Convert.ToByte(i + 1);
                        MS04.bytEnable = bytRelayEnable[i];

                        if (isAdd) MSKeys.Add(MS04);

                        // From here on the key is addressed as MSKeys[i]. The list must therefore
                        // hold the key with ID i + 1 at position i, which holds when keys are only
                        // added by this loop in order.
                        MSKeys[i].bytReflag = bytReflag[i]; 

                        /// 注意开关需要设置成脉冲输出，调光要设置成开关输出
                        MSKeys[i].Mode = 0x3;
                        // The stored Mode is the byte read for this channel. It decides below
                        // whether the two on/off delays are read.
                        MSKeys[i].Mode = bytMode[i];

                        MSKeys[i].IsDimmer = bytIsDimmer[i];
                        // Dimmer values above 4 are stored as 0. For example, a read of 9 becomes
                        // 0, while 0 to 4 are kept.
                        if (MSKeys[i].IsDimmer > 4) MSKeys[i].IsDimmer = 0;

                        MSKeys[i].SaveDimmer = bytSaveDimmer[i];

                        // 兼容EP80探测Btn1或Btn2类型mhrcu会被判别为table类型
                        MSKeys[i].InputOrOutputType = bytInOutType[i];
                        // Types above 1 are stored as 0, so only 0 or 1 is kept.
                        if (MSKeys[i].InputOrOutputType > 1) MSKeys[i].InputOrOutputType = 0;

                        MSKeys[i].InputOrOutputLevel = bytInLever[i];

                        // Runs only when the version string has at least 4 characters and starts
                        // with none of "2.00", "2.1" or "2.10". For example, "3.05" enters this
                        // block, "2.15" and "2.00" do not, and "2.0" is too short.
                        if ((this.strFileVersion.Length >= 4 && (this.strFileVersion.Substring(0, 4) != "2.00" &&
                                                            this.strFileVersion.Substring(0, 3) != "2.1" &&
                                                            this.strFileVersion.Substring(0, 4) != "2.10")))
                        {
                            {
                                // Fills all four m_bytModel2 bytes with 0xAA and all four
                                // bytWithLogicOrNot2 bytes with 0xFF.
                                MSKeys[i].m_bytModel2[0] = 0xaa;
                                MSKeys[i].m_bytModel2[1] = 0xAA;
                                MSKeys[i].m_bytModel2[2] = 0xAA;
                                MSKeys[i].m_bytModel2[3] = 0xAA;
                                MSKeys[i].bytWithLogicOrNot2[0] = 0xFF;
                                MSKeys[i].bytWithLogicOrNot2[1] = 0xFF;
                                MSKeys[i].bytWithLogicOrNot2[2] = 0xFF;
                                MSKeys[i].bytWithLogicOrNot2[3] = 0xFF;
                            }
                        }

                        MSKeys[i].MaxOutputLevel = bytOutMaxLevel[i];

                        ///0x36F 读取继电器备注//////////////////
                        bufTemp = new byte[2];
                        // The remark request uses the zero-based channel index with second byte
                        // 0x01. The same two values go into CsConst.bytParam1 and
                        // CsConst.bytParam2, with IsCheckParam2 set.
                        bufTemp[0] = (byte)(i);
                        bufTemp[1] = (byte)(0x01);
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = bufTemp[0];
                        CsConst.bytParam2 = bufTemp[1];
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_LIGHT_REMARK, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            // The remark is copied from reply offset 28 into a 20-byte buffer and
                            // then converted to a string.
                            byte[] bt = new byte[20];
                            //获取设备端按键备注
                            RENVETOSysPF.CopyRemarkBufferFrmMyRevBuffer(CsConst.myReceiveTmp.myRevBuf, bt, 28);
                            //按键备注名称
                            MSKeys[i].Remark = HDLPF.Byte2String(bt);
                            MSKeys[i].isSaveRemark = false;
                            HDLUDP.TimeBetwnNext(10);
                        }
                        else { CsConst.IsCheckParam2 = false; return; }
                        // IsCheckParam2 is cleared after the remark request on both success and
                        // failure paths.
                        CsConst.IsCheckParam2 = false;

                        // 保存当前一路输出继电器
                        if (CsConst.isBackUp)
                        {
                            // In backup mode, command group 0x01 for this channel is read into the
                            // backup buffer. A failure ends the method.
                            if (!ReadDryCommandsGroupFrmDeviceToBuf(bSubNetId, bDeviceId, deviceType, i, 0x01)) return;
                        }
                        //设置了自锁或互锁功能的输出继电器读取打开和关闭输出继电器延时时间
                        byte[] bytTmptyepp1 = new byte[2];
                        // The array holds 0 and 9, so on/off delays are read only for channels
                        // whose mode is 0 or 9.
                        bytTmptyepp1[1] = 0x9;
                        if (bytTmptyepp1.Contains(MSKeys[i].Mode))
                        {
                            for (Byte intj = 0; intj < 2; intj++)
                            {
                                bufTemp = new byte[2];
                                bufTemp[0] = (byte)i;
                                bufTemp[1] = intj;
                                // Reads delay 0 and delay 1 with payload [channel index, delay
                                // index]. This request passes false where the others pass the
                                // wireless-type check.
                                if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_LIGHT_ONOFFDELAY, this.bSubNetId, this.bDeviceId, false, true, true, false, this.DevicestrIP) == true)
                                {
                                    // Two reply bytes, high byte first, from offset 28. For
                                    // example, 0x01 and 0x2C give 300.
                                    MSKeys[i].ONOFFDelay[intj] = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                                    HDLUDP.TimeBetwnNext(10);
                                }
                                else return;
                            }

                            // 保存互锁功能的输出继电器
                            if (CsConst.isBackUp)
                            {
                                // In backup mode, channels with these modes also have command
                                // group 0x00 read into the backup buffer.
                                if (!ReadDryCommandsGroupFrmDeviceToBuf(bSubNetId, bDeviceId, deviceType, i, 0x00)) return;
                            }
                        }

                        // Progress runs from 51 to 60. With 24 channels, i = 23 gives 51 + 230 /
                        // 24 = 51 + 9 = 60.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(51 + ((i * 10) / intMs04Num));
                    }
                    #endregion
                }

                // 设置读取成功标志
                this.MyRead2UpFlags[3] = true;
            }
            #endregion
            
            #region  

            // 读取场景参数
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_SceneSetting)
            {
                // Reads 50 scenes, indices 0 to 49. For each one, part 0x06 and the remark are
                // read first.
                for (Byte i = 0; i < 50; i++)
                {
                    ///读取delay,并判断此场景是否有效
                    if (ReadSceneCommands(i, 0x06) == false) return;

                    if (ReadSceneRemark(i) == false) return;

                    // sceneLists[i] is read right after the first two requests, so those reads
                    // must leave an entry at index i. Parts 2, 3, 4, 5 and 7 are read only for
                    // enabled scenes.
                    if (sceneLists[i].enable == true)
                    {
                        if (ReadSceneCommands(i, 0x02) == false) return;
                        if (ReadSceneCommands(i, 0x03) == false) return;
                        if (ReadSceneCommands(i, 0x04) == false) return;
                        if (ReadSceneCommands(i, 0x05) == false) return;
                        if (ReadSceneCommands(i, 0x07) == false) return;
                    }

                    // Progress runs from 61 to 70. The last scene, i = 49, gives 61 + 490 / 49 =
                    // 71 only if the loop bound changes, so at 49 it reports 61 + 10 = 71.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(61 + ((i * 10) / 49));
                }
                // 设置读取成功标志
                this.MyRead2UpFlags[4] = true;
            }
            #endregion

            #region 节电模式与夜间模式参数的读取
            //节电模式与夜间模式参数的读取
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_SleepingAndNightMode)
            {
                // 读取节电模式和夜间模式相关参数
                if (ReadRoomConfigInformation(0x01) == false) return;
                // the room status list names the scenes: their remarks, when no scene page was read
                if (sceneLists == null) for (Byte i = 0; i < 50; i++) if (ReadSceneRemark(i) == false) return;
                // Follows room config part 1 and, when no scene list exists yet, the remarks of
                // all 50 scenes.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(62);

                // 得到是否离开客房场景关灯延时
                if (this.ReadWhenGuestLeaveRoomOffSceneDelay() == false) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(63);

                //得到客户重回客房是否自动恢复关灯场景
                if (this.ReadIfRestoreSceneWhenGuestBackAgain() == false) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(64);

                // 设置读取成功标志
                this.MyRead2UpFlags[5] = true;
            }
            #endregion

            #region 
            // The "more settings" block reads the DMX recovery value, network, door, card reader,
            // doorbell and custom scene data, in that order.
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_MoreSetting)//网络与广播参数
            {
                // Types without dry contacts skip the DMX512 request. It sends whatever bufTemp
                // holds from the last block that ran.
                if (!HotelHostDeviceTypeList.HotelHostWithoutDryDeviceTypeList.Contains(deviceType))
                {
                    // 0x1038 Read MHRCU all DMX512 recovery time
                    if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_DMX512_RESTORETIME, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                    {
                        // Only reply byte 26 is used.
                        this.dimmerLow = CsConst.myReceiveTmp.myRevBuf[26];

                        //数值大于100会出错，改为0
                        if (this.dimmerLow > 100) this.dimmerLow = 0;
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        return;
                    }
                }

                // 0x0032读取设备的网络设置
                //这其中包括设备的ip地址，掩码，默认网关
                if (this.ReadNetWorkInformation() == false) return;
                // The network read comes before the door, card reader and doorbell reads. Each of
                // them ends the method if it fails.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(64);
                
                //读取是否启用门开门时间到的报警，及有无磁情况
                if (this.ReadIfAlarmIfDoorKeepOpenedForLongTime() == false) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(65);

                //读取门卡读卡器是否有卡操作和无卡操作属性
                if (this.ReadCardReaderInformation() == false) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(66);

                //读取开门铃相关信息
                if (this.ReadDoorbellInformation() == false) return;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(67);

                ///另外再读取手动脚灯，勿打扰，阅读，请清扫，省电模式所有未定义的配置编辑信息
                if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_CUSTOMSCENE, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                {
                    // A fresh 18-byte array is filled from reply offset 25. If this request fails
                    // there is no return: arayCustomScene keeps its old value and flag 6 is still
                    // set below.
                    arayCustomScene = new Byte[18];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, this.arayCustomScene, 0, this.arayCustomScene.Length);
                    // Three time fields sit at byte pairs 4-5, 10-11 and 16-17, high byte first. A
                    // pair over 3600 is zeroed; for example, 0x0E and 0x11 give 3601, so both
                    // bytes become 0.
                    if ((this.arayCustomScene[4] * 256 + this.arayCustomScene[5]) > 3600)
                    {
                        this.arayCustomScene[4] = 0;
                        this.arayCustomScene[5] = 0;
                    }
                    if ((this.arayCustomScene[10] * 256 + this.arayCustomScene[11]) > 3600)
                    {
                        this.arayCustomScene[10] = 0;
                        this.arayCustomScene[11] = 0;
                    }
                    if ((this.arayCustomScene[16] * 256 + this.arayCustomScene[17]) > 3600)
                    {
                        this.arayCustomScene[16] = 0;
                        this.arayCustomScene[17] = 0;
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                // Set after the custom scene step whether that request succeeded or not.
                this.MyRead2UpFlags[6] = true;
            }
            #endregion 网络参数

            #region 
            // Only device types in the LED target list read panel targets. Flag 8 is set for any
            // type once this block runs.
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_LedTargetSetting)
            {
                if (HotelHostDeviceTypeList.HotelHostWithDoorBellStatusTargetSetting.Contains(deviceType))
                {
                    if (this.LedTargetInfo == null) this.LedTargetInfo = new List<RENVETOButton>();
                    // Panels are numbered 1 to 6.
                    Byte intPanelNum = 0x6;

                    for (Byte i = 0x1; i <= intPanelNum; i++)
                    {
                        // A panel is read only in backup mode or when its number equals num1. The
                        // other panels keep their existing entries, but progress is still reported
                        // for them.
                        if (CsConst.isBackUp || i == num1)
                        {
                            ///首先要判断下此面板是在列表中
                            bool isAdd = true;
                            RENVETOButton Panel = new RENVETOButton();
                            for (int j = 0; j < this.LedTargetInfo.Count; j++)
                            {
                                if (this.LedTargetInfo[j].ID == i)
                                {
                                    Panel = this.LedTargetInfo[j];
                                    isAdd = false;
                                    break;
                                }
                            }
                            Panel.ID = i;
                            // The panel's target list is replaced, so targets read earlier for
                            // this panel are dropped even when the object is reused.
                            Panel.KeyTargets = new List<UVCMD.ControlTargets>();

                            // Reads 20 targets per panel with payload [panel, target]. Both values
                            // are also placed in bytParam1 and bytParam2, with IsCheckParam2 set.
                            for (byte j = 0x1; j <= 20; j++)
                            {
                                bufTemp = new byte[2];
                                bufTemp[0] = (byte)i;
                                bufTemp[1] = j;
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = bufTemp[0];
                                CsConst.bytParam2 = bufTemp[1];
                                if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_PANELTARGET, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                                {
                                    UVCMD.ControlTargets Target = new UVCMD.ControlTargets();
                                    Target.ID = j;
                                    // Reply bytes 27 to 33 map in order to Type, SubnetID,
                                    // DeviceID and Param1 to Param4.
                                    Target.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                    Target.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                    Target.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                    Target.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                    Target.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                    Target.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                    Target.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                    Panel.KeyTargets.Add(Target);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                            // A new panel is appended only after all 20 targets succeed. An early
                            // return leaves the partly filled object unattached.
                            if (isAdd) this.LedTargetInfo.Add(Panel);
                        }
                        // Reports 71 to 76 as the panel number goes from 1 to 6, whether or not
                        // that panel was read.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70 + i);
                    }
                }
                // 设置读取成功标志
                this.MyRead2UpFlags[8] = true;
            }
            #endregion
            // Reported on every path that gets this far, whichever pages were requested.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(80);

            #region 
            // panelControlList is cleared before the status request, so a failed status request
            // leaves it empty. In that case there is no return and flag 9 stays unset.
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_VirtualButtonSetting)
            {
                //只有指定设备类型才可以读
                this.panelControlList = new List<byte[]>();

                //开始进行虚拟按键使能的控制
                if (CsConst.mySends.AddBufToSndList(null, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_VIRTUALBUTTONSTATUS, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                {
                    //开始进行虚拟按键开关两个按键的控制
                    arayPanelControlEnable = new byte[32];
                    // The enable request uses payload 0x04 with IsCheckParam1 set. Its reply fills
                    // a freshly allocated 32-byte arayPanelControlEnable from offset 26.
                    bufTemp = new byte[1];
                    bufTemp[0] = (byte)(0x04);

                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = bufTemp[0];
                    if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_VIRTUALONOFFBUTTONSTATUS, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, this.arayPanelControlEnable, 0, this.arayPanelControlEnable.Length);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return;
                    }
                    CsConst.IsCheckParam1 = false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(81);
                    //准备增加对门卡这个虚拟未使能按钮的操作
                    for (byte i = 1; i <= 16; i++)
                    {
                        bufTemp = new byte[1];
                        bufTemp[0] = (byte)(i);
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = bufTemp[0];
                        // Sixteen requests, one for each button 1 to 16. Each reply holds 16
                        // three-byte entries, so panelControlList ends with 256 arrays, in button
                        // order.
                        if (CsConst.mySends.AddBufToSndList(bufTemp, HDLUDP.MHRCU_MACRO_READ_HOTEL_ROOM_SINGLEVIRTUALBUTTONSETTING, this.bSubNetId, this.bDeviceId, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), this.DevicestrIP) == true)
                        {
                            for (byte j = 0; j < 16; j++)
                            {
                                byte[] arayTemp = new byte[3];
                                // Entry j starts at offset 26 + 3 * j. For example, j = 15 copies
                                // reply bytes 71 to 73.
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26 + 3 * j, arayTemp, 0, arayTemp.Length);
                                this.panelControlList.Add(arayTemp);
                            }
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            return;
                        }
                        CsConst.IsCheckParam1 = false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(82);
                    // 设置读取成功标志
                    this.MyRead2UpFlags[9] = true;
                }
            }
            #endregion



            #region 
            ////读取和显示逻辑编程信息
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_LogicSetting)
            {
                // Only types in the logic list read logic data. For other types the block only
                // sets flag 10.
                if (HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(deviceType))
                {
                    //读取逻辑编程控制使能 		一组
                    if (ReadLogicEnable() == false) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(83);

                    //循环读取所有逻辑编程的参数进行显示
                    for (Int32 i = 0; i < this.bytLogicEnable.Length; i++)
                    {
                        // Only logic blocks whose enable byte is exactly 1 are read. The block
                        // number sent is the position plus 1.
                        if (this.bytLogicEnable[i] == 1)
                        {
                            //读取每长逻辑编程的主要参数
                            if (ReadLogicInfo((Byte)(i + 1)) == false) return;
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(84);
                    #region
                    /////此段逻辑的意义为：
                    /////有几个UV存在于所有逻辑条件存在
                    List<HotelLogic> myHotelLogicWithUV = (from P in this.myHotelLogic where (P.LogicCondition1Enable == true && P.bytLogicCondition1Type == 5) || (P.LogicCondition2Enable == true && P.bytLogicCondition2Type == 5) || (P.LogicCondition3Enable == true && P.bytLogicCondition3Type == 5)
                                                                                            || (P.LogicCondition4Enable == true && P.bytLogicCondition4Type == 5) || (P.LogicCondition5Enable == true && P.bytLogicCondition5Type == 5) select P).ToList<HotelLogic>();

                    /////根据以上所有的逻辑编程中存在的参考UV组成此链接表
                    List<Byte> UVNums = new List<Byte>();
                    // Collects the first byte of each enabled condition of type 5, without
                    // duplicates, in first-seen order. For example, conditions with values 3 and 7
                    // in one block and 3 in another give [3, 7].
                    if (myHotelLogicWithUV != null && myHotelLogicWithUV.Count > 0)
                    {
                        for (int i = 0; i < myHotelLogicWithUV.Count; i++)
                        {
                            HotelLogic P = myHotelLogicWithUV[i];
                            if (P.LogicCondition1Enable == true && P.bytLogicCondition1Type == 5)
                            {
                                if (UVNums.Contains(P.bytCondition1Value[0]) == false)
                                {
                                    UVNums.Add(P.bytCondition1Value[0]);
                                }
                            }
                            if (P.LogicCondition2Enable == true && P.bytLogicCondition2Type == 5)
                            {
                                if (UVNums.Contains(P.bytCondition2Value[0]) == false)
                                {
                                    UVNums.Add(P.bytCondition2Value[0]);
                                }
                            }
                            if (P.LogicCondition3Enable == true && P.bytLogicCondition3Type == 5)
                            {
                                if (UVNums.Contains(P.bytCondition3Value[0]) == false)
                                {
                                    UVNums.Add(P.bytCondition3Value[0]);
                                }
                            }
                            if (P.LogicCondition4Enable == true && P.bytLogicCondition4Type == 5)
                            {
                                if (UVNums.Contains(P.bytCondition4Value[0]) == false)
                                {
                                    UVNums.Add(P.bytCondition4Value[0]);
                                }
                            }
                            if (P.LogicCondition5Enable == true && P.bytLogicCondition5Type == 5)
                            {
                                if (UVNums.Contains(P.bytCondition5Value[0]) == false)
                                {
                                    UVNums.Add(P.bytCondition5Value[0]);
                                }
                            }
                        }
                    }
                    #endregion

                    //循环读取参考的UV的参数
                    this.myUVSetList = new List<UVSet>();
                    // myUVSetList is rebuilt with one entry per collected number. Each entry is
                    // read before it is added, so a failure leaves only the entries read so far.
                    for (int i = 0; i < UVNums.Count; i++)
                    {
                        UVSet Temp = new UVSet();
                        Temp.UvNum = UVNums[i];
                        if (ReadUVInfo(Temp) == false) return;
                        this.myUVSetList.Add(Temp);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(85);

                    //读取节电模式
                    if (readSleepMode() == false) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(86);
                }
                // 设置读取成功标志
                this.MyRead2UpFlags[10] = true;
            }
            #endregion

            #region 
            if (intActivePage == 0 || intActivePage == (int)TreeView_Index.GuestRoom_OtherSetting)
            {
                // Only logic-capable types read these five settings, in a fixed order. Any failure
                // ends the method before flag 11 is set.
                if (HotelHostDeviceTypeList.HotelHostHasLogicDeviceTypeList.Contains(deviceType))
                {
                    //判断返回之后是否恢复空调
                    if (this.ReadRestroe() == false) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(87);

                    //是否无卡取电
                    if (this.ReadGetElectriWithoutCard() == false) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(88);

                    //备用空调节电模式温度回差
                    if (this.readACSleepECOMode() == false) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(89);

                    //备用空调阳台模式温度回差
                    if (this.readBalconyACECO() == false) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(90);

                    //设置是否启用日程模式
                    if (this.ReadCycleMode() == false) return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(91);

                }
                // 设置读取成功标志
                this.MyRead2UpFlags[11] = true;
            }
            #endregion
            // Reached only when no request ended the method early. Every early return skips this
            // final report.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }

    }
}
