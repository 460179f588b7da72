/*
 * Reads and writes the hotel-room settings of one bus device, addressed by bSubNetId, bDeviceId
 * and DevicestrIP, and keeps them in the fields of this class for backup and restore. Each Read
 * method sends one request through CsConst.mySends.AddBufToSndList, copies fixed offsets of
 * CsConst.myReceiveTmp.myRevBuf into a settings object, clears that object's isSave flag and
 * pauses 10 ms. Each Save method packs the same fields into a byte payload and sends it only when
 * CsConst.isRestore is set or the object is marked dirty, pausing 20 ms afterwards. Methods that
 * send an index raise the shared CsConst.IsCheckParam1 flag with CsConst.bytParam1 set to that
 * index, and lower it again before returning. HotelLogic edits are tracked through a list-change
 * handler that flags the matching byte in bytLogicEnable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data;
using System.ComponentModel;
using System.Linq;

namespace ZalteRo
{
    [Serializable()]
    public partial class HotelModule : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Index of this device in the program's device collections; ReadDefaultInfo matches it
        /// against CsConst.myOFFlineData entries and passes it on when adding the backup buffer.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Subnet and device ID used as the destination of every request this class sends.
        /// </summary>
        public byte bSubNetId;
        public byte bDeviceId;
        public string sHotelName;//工程名称

        public byte bBuildId;//建筑号
        public byte bFloorId;//楼层号
        public string Devname;//设备名称
        public string sRemark;//设备备注
        /// <summary>
        /// The byte arrays below are allocated with fixed lengths, so code that copies into them
        /// relies on those sizes.
        /// </summary>
        public byte[] sMachineCode = new byte[8];//设备机器码
        public byte[] IpAddress = new byte[4];
        public byte[] RouteIp = new byte[4];
        public byte[] IpMac = new byte[6];
        public byte[] MaskIp = new byte[4];
        public byte[] bytAryExclusion = new byte[8];
        public byte[] arayCustomScene = new byte[18];
        public byte[] StatesWithCardsScenes;//有卡无卡场景情景号
        public byte dimmerLow;//最低亮度
        public byte bStartAddress;
        #region 模块主界面信息
        /// <summary>
        /// 门铃信息
        /// </summary>
        internal Doorbell hotelDoorbell;

        /// <summary>
        /// 制冷剂空调
        /// </summary>
        internal List<AC> AcLists;

        /// <summary>
        /// 输出
        /// </summary>
        internal List<Channel> ChnList;

        /// <summary>
        /// 窗帘
        /// </summary>
        internal List<Curtain> ExistedCurtains;

        /// <summary>
        /// 面板
        /// </summary>
        internal PanelsInRoom PanelList;

        /// <summary>
        /// 风机盘管
        /// </summary>
        internal List<Fan> FanList;

        /// <summary>
        /// 卧室面板控制窗帘、灯光、场景控制
        /// </summary>
        public byte[] arayPanelControlEnable;

        /// <summary>
        /// Starts empty, unlike several list fields below that start as null until filled
        /// elsewhere.
        /// </summary>
        public List<byte[]> panelControlList = new List<byte[]>();

        /// <summary>
        /// 场景选择
        /// </summary>
        internal sceneInHost[] sceneLists;

        internal byte[] leaveDelay;//离开模式        

        internal byte[] RestoreListWhenBackAgain;//回复模式下用于备份还原列表        

        internal byte[] DoorAlarmInformation;//门磁报警        

        internal byte[] CardReader;//门禁        

        internal byte[] DoorbellInformation;//门铃信息
        #endregion
        /// <summary>
        /// Null until assigned elsewhere, so readers must check it before use.
        /// </summary>
        public List<byte> UsedChnByOtherLoadType = null;
        public byte[] arayUVStaus = new byte[72];
        public bool[] MyRead2UpFlags = new bool[20];
        public bool isReadNetworInfo = false;
        public int WaitDelay;
        public List<RENVETOButton> PanelKey;  //扩充按钮       
        public List<RENVETOButton> LedTargetInfo; //led按钮目标
        internal List<MS04Key> MSKeys = null;
        /// <summary>
        /// Logic blocks read from the device; the constructor hooks its ListChanged event so that
        /// changes mark the logic-enable table for saving.
        /// </summary>
        public MyList<HotelLogic> myHotelLogic = new MyList<HotelLogic>();
        public HotelModule()
        {
            // Subscribing here means every HotelModule reports changes to its own logic list,
            // including instances built during deserialization through this constructor.
            myHotelLogic.ListChanged += new ListChangedEventHandler<HotelLogic>(myHotelLogic_ListChanged);
        }
        /// <summary>
        /// One enable byte per logic block: LogicID n maps to index n-1, so IDs 1 to 50 fit.
        /// ReadLogicEnable replaces the array and SaveLogicEnable sends the whole of it.
        /// </summary>
        public byte[] bytLogicEnable = new byte[50];
        public bool isSaveLogicEnable = false;
        public GetElectriWithoutCard myGetElectriWithoutCard = new GetElectriWithoutCard();
        public List<RestoreMode> myResortList = new List<RestoreMode>();
        public List<UVSet> myUVSetList = new List<UVSet>();
        public HotelSleepMode myHotelSleepMode = new HotelSleepMode();
        public ACSleepECOMode myACSleepECOMode = new ACSleepECOMode();
        public List<HotelCycleMode> myHotelCycleMode = new List<HotelCycleMode>();
        public BalconyACECO myBalconyACECO = new BalconyACECO();
        /// <summary>
        /// Prepares a device in edit mode 0: if offline data knows its type, downloads all settings
        /// in backup mode and registers the result as a public backup, then gives every key a
        /// fresh, empty target list.
        /// </summary>
        public void ReadDefaultInfo()
        {
            // Created on demand so later code can add to it without a null check.
            if (LedTargetInfo == null) LedTargetInfo = new List<RENVETOButton>();
            if (CsConst.MyEditMode == 0)
            {
                // A device type of 0 means no offline entry matched DIndex, and then nothing is
                // downloaded.
                int temp = 0;    //当断网重连时，从离线数据中获取设备类型
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        temp = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (temp != 0)
                {
                    // Set before the download so that readers such as ReadLogicInfo, which check
                    // CsConst.isBackUp, also fetch their true and false targets.
                    CsConst.isBackUp = true;
                    DownloadMHRCUInforsFrmDevice(Devname, temp, 0, 0, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, temp);
                }
                // MSKeys starts as null and may still be null here in edit mode 0.
                // MSKeys and PanelKey are both checked for null.
                for (int i = 0; MSKeys != null && i < MSKeys.Count; i++)
                {
                    // Target lists are replaced, not cleared, so any list object held elsewhere
                    // keeps its old contents.
                    MSKeys[i].KeyTargets = new List<UVCMD.ControlTargets>();
                    MSKeys[i].KeyOffTargets = new List<UVCMD.ControlTargets>();
                }
                if (PanelKey != null)  //扩充按键
                {
                    for (int i = 0; i < PanelKey.Count; i++)
                    {
                        PanelKey[i].KeyTargets = new List<UVCMD.ControlTargets>();
                    }
                }
            }
        }

        /// <summary>
        /// Marks the changed logic block as enabled and flags the table for saving. Example: a
        /// change to LogicID 3 sets bytLogicEnable[2] to 1. A LogicID of 0 or above 50, or an
        /// argument that is not a HotelLogic, throws inside the try and is ignored, leaving
        /// isSaveLogicEnable unchanged.
        /// </summary>
        private void myHotelLogic_ListChanged(object sender, object T)
        {
            try
            {
                this.bytLogicEnable[((HotelLogic)T).LogicID - 1] = 1;
                this.isSaveLogicEnable = true;
            }
            catch { }
        }

        /// <summary>
        /// Reads the remark, auto-off flag and off time of one UV entry, selected by temp.UvNum,
        /// into temp. Returns false when the send fails or an exception occurs. IsCheckParam1 is
        /// lowered on every path out.
        /// </summary>
        public bool ReadUVInfo(UVSet temp)
        {
            bool bo = true;
            try
            {
                // A null argument is replaced by a local UVSet, so the request is still sent with
                // that object's default UvNum.
                if (temp == null) temp = new UVSet();
                CsConst.IsCheckParam1 = true;//用参数1来检测
                CsConst.bytParam1 = temp.UvNum;
                byte[] tempData = new Byte[] { temp.UvNum };
                if (CsConst.mySends.AddBufToSndList(tempData, 5642, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                {
                    byte[] remarkTemp = new byte[20];
                    // Reply layout: a 20-byte remark at offset 27, the auto-off flag at 47 (only
                    // the value 1 counts as on) and the off time as a big-endian 16-bit value at
                    // 48-49. Example: bytes 0x01, 0x2C give 256 + 44 = 300.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, remarkTemp, 0, 20);
                    temp.UvRemark = HDLPF.Byte2String(remarkTemp);
                    temp.AutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 1;
                    temp.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                    temp.isSave = false;
                    HDLUDP.TimeBetwnNext(10);
                }
                else
                {
                    tempData = null;
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                tempData = null;
            }
            catch
            {
                bo = false;
            }
            CsConst.IsCheckParam1 = false;//用参数1来检测
            return bo;
        }

        /// <summary>
        /// Sends one UV entry as a 24-byte payload, but only when temp.isSave is set;
        /// CsConst.isRestore is not consulted here. Layout: number at 0, remark at 1-20, auto-off
        /// at 21, off time big-endian at 22-23.
        /// </summary>
        public bool SaveUVInfo(UVSet temp)
        {
            bool bo = true;
            try
            {

                if (temp.isSave)
                {
                    byte[] tempData = new Byte[24];
                    tempData[0] = temp.UvNum;
                    byte[] remarkTemp = HDLUDP.StringToByte(temp.UvRemark);
                    // Remarks longer than 20 bytes are cut to 20 so they cannot run into the flag
                    // and time bytes; shorter ones leave the rest zero.
                    if (!(remarkTemp.Length > 20))
                        Array.Copy(remarkTemp, 0, tempData, 1, remarkTemp.Length);
                    else
                        Array.Copy(remarkTemp, 0, tempData, 1, 20);
                    if (temp.AutoOff) tempData[21] = 1;
                    // Example: an off time of 300 gives 1 and 44. A value above 65535 or below 0
                    // makes Convert.ToByte throw, which the catch turns into a false result.
                    int tmp = Convert.ToInt32(temp.OffTime);
                    tempData[22] = Convert.ToByte(tmp / 256);
                    tempData[23] = Convert.ToByte(tmp % 256);
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = tempData[0];
                    if (CsConst.mySends.AddBufToSndList(tempData, 5644, bSubNetId, bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        temp.isSave = false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    tempData = null;
                }
            }
            catch
            {
                bo = false;
            }
            CsConst.IsCheckParam1 = false;
            return bo;
        }

        /// <summary>
        /// Rebuilds myResortList from scratch by asking for modes 1 to 4 in order. The first failed
        /// request returns false and leaves the list holding only the modes read so far.
        /// </summary>
        public bool ReadRestroe()
        {
            bool bo = true;
            try
            {
                myResortList = new List<RestoreMode>();

                for (byte i = 1; i <= 4; i++)
                {
                    byte[] tempByte = new Byte[] { i };
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = i;
                    // The mode number is both the one-byte payload and the check parameter for
                    // this request.
                    if (CsConst.mySends.AddBufToSndList(tempByte, 8538, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        RestoreMode tempData = new RestoreMode();
                        tempData.ID = i;
                        tempData.bytData = new byte[68];
                        // Copies 68 bytes starting at reply offset 25 (the mode ID first). The same
                        // block is sent back unchanged by SaveRestoreMode.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, tempData.bytData, 0, tempData.bytData.Length);
                        tempData.isSave = false;
                        myResortList.Add(tempData);
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    tempByte = null;
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Sends every restore mode whose isSave is set, or all of them during a restore, as its
        /// stored 68-byte block. Stops at the first failed send and returns false. A null list
        /// sends nothing and returns true.
        /// </summary>
        public bool SaveRestoreMode()
        {
            bool bo = true;
            try
            {
                if (myResortList != null)
                {
                    for (int n = 0; n < myResortList.Count; n++)
                    {
                        RestoreMode temp = myResortList[n];
                        if (CsConst.isRestore || temp.isSave)
                        {
                            CsConst.IsCheckParam1 = true;
                            // The check parameter is the mode's ID, which is also the first byte
                            // of the block being sent.
                            CsConst.bytParam1 = temp.ID;
                            if (CsConst.mySends.AddBufToSndList(temp.bytData, 8540, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Reads the no-card power settings, a request with no payload. Reply layout: seven single
        /// bytes at offsets 25-31, then five button bytes at 32-36.
        /// </summary>
        public bool ReadGetElectriWithoutCard()
        {
            bool bo = true;
            try
            {
                // Only created when null, so an existing object is updated in place.
                if (myGetElectriWithoutCard == null) myGetElectriWithoutCard = new GetElectriWithoutCard();
                if (CsConst.mySends.AddBufToSndList(null, 8542, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                {
                    myGetElectriWithoutCard.bytEnable = CsConst.myReceiveTmp.myRevBuf[25];
                    myGetElectriWithoutCard.bytSensorType = CsConst.myReceiveTmp.myRevBuf[26];
                    myGetElectriWithoutCard.bytKey1 = CsConst.myReceiveTmp.myRevBuf[27];
                    myGetElectriWithoutCard.bytKey2 = CsConst.myReceiveTmp.myRevBuf[28];
                    myGetElectriWithoutCard.bytDelayTime = CsConst.myReceiveTmp.myRevBuf[29];
                    myGetElectriWithoutCard.bytCallScene = CsConst.myReceiveTmp.myRevBuf[30];
                    myGetElectriWithoutCard.bytCallSceneDelay = CsConst.myReceiveTmp.myRevBuf[31];
                    myGetElectriWithoutCard.shaidButtonList = new byte[5];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 32, myGetElectriWithoutCard.shaidButtonList, 0, myGetElectriWithoutCard.shaidButtonList.Length);
                    myGetElectriWithoutCard.isSave = false;
                    HDLUDP.TimeBetwnNext(10);
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Writes the no-card power settings when restoring or when they are marked dirty. The
        /// 12-byte payload holds the seven single fields at 0-6 and the button list at 7-11. A
        /// button list longer than 5 bytes, or null, makes Array.Copy throw and the method return
        /// false.
        /// </summary>
        public bool SaveGetElectriWithoutCard()
        {
            bool bo = true;
            try
            {
                if (CsConst.isRestore || myGetElectriWithoutCard.isSave)
                {
                    byte[] tempData = new byte[12];
                    tempData[0] = myGetElectriWithoutCard.bytEnable;
                    tempData[1] = myGetElectriWithoutCard.bytSensorType;
                    tempData[2] = myGetElectriWithoutCard.bytKey1;
                    tempData[3] = myGetElectriWithoutCard.bytKey2;
                    tempData[4] = myGetElectriWithoutCard.bytDelayTime;
                    tempData[5] = myGetElectriWithoutCard.bytCallScene;
                    tempData[6] = myGetElectriWithoutCard.bytCallSceneDelay;
                    Array.Copy(myGetElectriWithoutCard.shaidButtonList, 0, tempData, 7, myGetElectriWithoutCard.shaidButtonList.Length);
                    if (CsConst.mySends.AddBufToSndList(tempData, 8544, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        myGetElectriWithoutCard.isSave = false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                    tempData = null;
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Replaces myHotelSleepMode with a new object and fills it from the reply: single bytes at
        /// 25-27, the enter-sleep delay big-endian at 28-29, scene and key bytes at 30-41, 20
        /// close-panel keys at 42-61 and the bus sleep group at 62.
        /// </summary>
        public bool readSleepMode()
        {
            bool bo = true;
            try
            {
                myHotelSleepMode = new HotelSleepMode();
                if (CsConst.mySends.AddBufToSndList(null, 8546, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                {
                    myHotelSleepMode.bytEnable = CsConst.myReceiveTmp.myRevBuf[25];
                    myHotelSleepMode.bytPanelType = CsConst.myReceiveTmp.myRevBuf[26];
                    myHotelSleepMode.bytSleepMode = CsConst.myReceiveTmp.myRevBuf[27];
                    // Example: bytes 0x02 and 0x58 give a delay of 2 * 256 + 88 = 600.
                    myHotelSleepMode.bytEnterSleepDelay = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                    myHotelSleepMode.bytCallSceneNumAll = CsConst.myReceiveTmp.myRevBuf[30];
                    myHotelSleepMode.bytCallSceneNumSleep = CsConst.myReceiveTmp.myRevBuf[31];
                    myHotelSleepMode.bytCallSceneNumWakeup = CsConst.myReceiveTmp.myRevBuf[32];
                    myHotelSleepMode.bytKeyAll1 = CsConst.myReceiveTmp.myRevBuf[33];
                    myHotelSleepMode.bytKeyAll2 = CsConst.myReceiveTmp.myRevBuf[34];
                    myHotelSleepMode.bytKeyAll3 = CsConst.myReceiveTmp.myRevBuf[35];
                    myHotelSleepMode.bytKeyAll4 = CsConst.myReceiveTmp.myRevBuf[36];
                    myHotelSleepMode.bytKeyNight1 = CsConst.myReceiveTmp.myRevBuf[37];
                    myHotelSleepMode.bytKeyNight2 = CsConst.myReceiveTmp.myRevBuf[38];
                    myHotelSleepMode.bytKeyNight3 = CsConst.myReceiveTmp.myRevBuf[39];
                    myHotelSleepMode.bytKeyNight4 = CsConst.myReceiveTmp.myRevBuf[40];
                    myHotelSleepMode.bytPanleBackLightCloseType = CsConst.myReceiveTmp.myRevBuf[41];
                    myHotelSleepMode.arayClosePanleKey = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 42, myHotelSleepMode.arayClosePanleKey, 0, myHotelSleepMode.arayClosePanleKey.Length);
                    myHotelSleepMode.bytBusSleepGroup = CsConst.myReceiveTmp.myRevBuf[62];
                    myHotelSleepMode.isSave = false;
                    HDLUDP.TimeBetwnNext(10);
                }
                else return false;
            }
            catch
            {
                bo = false;
            }

            return bo;
        }

        /// <summary>
        /// Writes sleep mode as a 38-byte payload whose order matches the reply read by
        /// readSleepMode, minus its leading offset: fields at 0-16, close-panel keys at 17-36,
        /// group at 37.
        /// </summary>
        public bool SaveSleepMode()
        {
            bool bo = true;
            try
            {
                if (myHotelSleepMode != null)
                {
                    if (CsConst.isRestore || myHotelSleepMode.isSave)
                    {
                        byte[] tempData = new byte[38];
                        tempData[0] = myHotelSleepMode.bytEnable;
                        tempData[1] = myHotelSleepMode.bytPanelType;
                        tempData[2] = myHotelSleepMode.bytSleepMode;
                        // The delay is split high byte first. Example: 600 gives 2 and 88. Values
                        // above 65535 throw in Convert.ToByte and lead to a false result.
                        tempData[3] = Convert.ToByte(myHotelSleepMode.bytEnterSleepDelay / 256);
                        tempData[4] = Convert.ToByte(myHotelSleepMode.bytEnterSleepDelay % 256);
                        tempData[5] = myHotelSleepMode.bytCallSceneNumAll;
                        tempData[6] = myHotelSleepMode.bytCallSceneNumSleep;
                        tempData[7] = myHotelSleepMode.bytCallSceneNumWakeup;
                        tempData[8] = myHotelSleepMode.bytKeyAll1;
                        tempData[9] = myHotelSleepMode.bytKeyAll2;
                        tempData[10] = myHotelSleepMode.bytKeyAll3;
                        tempData[11] = myHotelSleepMode.bytKeyAll4;
                        tempData[12] = myHotelSleepMode.bytKeyNight1;
                        tempData[13] = myHotelSleepMode.bytKeyNight2;
                        tempData[14] = myHotelSleepMode.bytKeyNight3;
                        tempData[15] = myHotelSleepMode.bytKeyNight4;
                        tempData[16] = myHotelSleepMode.bytPanleBackLightCloseType;
                        // The key array must be exactly 20 bytes. A longer one overruns index 37
                        // and throws, and a shorter one leaves zero bytes before the group.
                        Array.Copy(myHotelSleepMode.arayClosePanleKey, 0, tempData, 17, myHotelSleepMode.arayClosePanleKey.Length);
                        tempData[37] = myHotelSleepMode.bytBusSleepGroup;
                        if (CsConst.mySends.AddBufToSndList(tempData, 8548, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                        {
                            myHotelSleepMode.isSave = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else return false;
                        tempData = null;
                    }
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Replaces myACSleepECOMode and reads the AC sleep ECO window and temperature limits from
        /// reply offsets 25-33. The object's isSaveECO flag is left at its default value from
        /// construction.
        /// </summary>
        public bool readACSleepECOMode()
        {
            bool bo = true;
            try
            {
                myACSleepECOMode = new ACSleepECOMode();
                // No payload is sent, so IsCheckParam1 is not raised for this request.
                if (CsConst.mySends.AddBufToSndList(null, 8558, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                {
                    myACSleepECOMode.bytACECOEnable = CsConst.myReceiveTmp.myRevBuf[25];
                    myACSleepECOMode.bytStartH = CsConst.myReceiveTmp.myRevBuf[26];
                    myACSleepECOMode.bytStartM = CsConst.myReceiveTmp.myRevBuf[27];
                    myACSleepECOMode.bytEndH = CsConst.myReceiveTmp.myRevBuf[28];
                    myACSleepECOMode.bytEndM = CsConst.myReceiveTmp.myRevBuf[29];
                    myACSleepECOMode.CoolRiseTemp = CsConst.myReceiveTmp.myRevBuf[30];
                    myACSleepECOMode.bytMaxCool = CsConst.myReceiveTmp.myRevBuf[31];
                    myACSleepECOMode.HeatReduceTemp = CsConst.myReceiveTmp.myRevBuf[32];
                    myACSleepECOMode.bytMinHeat = CsConst.myReceiveTmp.myRevBuf[33];
                    HDLUDP.TimeBetwnNext(10);
                }
                else return false;
            }
            catch
            {
                bo = false;
            }

            return bo;
        }

        /// <summary>
        /// Writes the nine ECO bytes in the same order as they were read, when restoring or when
        /// isSaveECO is set, and clears isSaveECO after a successful send.
        /// </summary>
        public bool saveACSleepECOMode()
        {
            bool bo = true;
            try
            {
                if (myACSleepECOMode != null)
                {
                    if (CsConst.isRestore || myACSleepECOMode.isSaveECO)
                    {
                        byte[] tempData = new byte[9];
                        tempData[0] = myACSleepECOMode.bytACECOEnable;
                        tempData[1] = myACSleepECOMode.bytStartH;
                        tempData[2] = myACSleepECOMode.bytStartM;
                        tempData[3] = myACSleepECOMode.bytEndH;
                        tempData[4] = myACSleepECOMode.bytEndM;
                        tempData[5] = myACSleepECOMode.CoolRiseTemp;
                        tempData[6] = myACSleepECOMode.bytMaxCool;
                        tempData[7] = myACSleepECOMode.HeatReduceTemp;
                        tempData[8] = myACSleepECOMode.bytMinHeat;
                        if (CsConst.mySends.AddBufToSndList(tempData, 8560, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                        {
                            myACSleepECOMode.isSaveECO = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else return false;
                        tempData = null;
                    }
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Rebuilds myHotelCycleMode with cycle modes 1 to 4. Fields are read from offset 26 on,
        /// one past where the payload-less reads start, and the ID is taken from the loop counter
        /// rather than the reply.
        /// </summary>
        public bool ReadCycleMode()
        {
            bool bo = true;
            try
            {
                myHotelCycleMode = new List<HotelCycleMode>();

                for (byte i = 1; i <= 4; i++)
                {
                    byte[] tempByte = new Byte[] { i };
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = i;
                    if (CsConst.mySends.AddBufToSndList(tempByte, 8550, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        HotelCycleMode tempData = new HotelCycleMode();
                        tempData.ID = i;
                        // Five scene numbers follow the enable byte at offsets 27-31.
                        tempData.Enable = CsConst.myReceiveTmp.myRevBuf[26];
                        tempData.bytCallScene1 = CsConst.myReceiveTmp.myRevBuf[27];
                        tempData.bytCallScene2 = CsConst.myReceiveTmp.myRevBuf[28];
                        tempData.bytCallScene3 = CsConst.myReceiveTmp.myRevBuf[29];
                        tempData.bytCallScene4 = CsConst.myReceiveTmp.myRevBuf[30];
                        tempData.bytCallScene5 = CsConst.myReceiveTmp.myRevBuf[31];
                        tempData.isSave = false;
                        myHotelCycleMode.Add(tempData);
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                    tempByte = null;
                }
            }
            catch
            {
                bo = false;
            }
            CsConst.IsCheckParam1 = false;
            return bo;
        }

        /// <summary>
        /// Sends each cycle mode that is dirty, or all during a restore, as seven bytes: ID, enable
        /// flag, then five scenes. The ID goes first so the payload matches the layout the read
        /// reply uses from offset 25 on.
        /// </summary>
        public bool saveCycleMode()
        {
            bool bo = true;
            try
            {
                if (myHotelCycleMode != null)
                {
                    for (int n = 0; n < myHotelCycleMode.Count; n++)
                    {
                        HotelCycleMode temp = myHotelCycleMode[n];
                        if (CsConst.isRestore || temp.isSave)
                        {
                            byte[] tempData = new byte[7];
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = temp.ID;
                            tempData[0] = temp.ID;
                            tempData[1] = temp.Enable;
                            tempData[2] = temp.bytCallScene1;
                            tempData[3] = temp.bytCallScene2;
                            tempData[4] = temp.bytCallScene3;
                            tempData[5] = temp.bytCallScene4;
                            tempData[6] = temp.bytCallScene5;
                            if (CsConst.mySends.AddBufToSndList(tempData, 8552, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                }
            }
            catch
            {
                bo = false;
            }
            CsConst.IsCheckParam1 = false;
            return bo;
        }

        /// <summary>
        /// Replaces myBalconyACECO and reads six single-byte settings from reply offsets 25-30,
        /// with no request payload.
        /// </summary>
        public bool readBalconyACECO()
        {
            bool bo = true;
            try
            {
                myBalconyACECO = new BalconyACECO();
                if (CsConst.mySends.AddBufToSndList(null, 8554, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                {
                    myBalconyACECO.bytEnable = CsConst.myReceiveTmp.myRevBuf[25];
                    myBalconyACECO.bytKeyNo = CsConst.myReceiveTmp.myRevBuf[26];
                    myBalconyACECO.bytCallSceneNo = CsConst.myReceiveTmp.myRevBuf[27];
                    myBalconyACECO.bytACStateWhenCloseDoor = CsConst.myReceiveTmp.myRevBuf[28];
                    myBalconyACECO.bytCloseACEnable = CsConst.myReceiveTmp.myRevBuf[29];
                    myBalconyACECO.CallSceneDelay = CsConst.myReceiveTmp.myRevBuf[30];
                    myBalconyACECO.isSave = false;
                    HDLUDP.TimeBetwnNext(10);
                }
                else return false;
            }
            catch
            {
                bo = false;
            }

            return bo;
        }

        /// <summary>
        /// Sends the six balcony settings in read order when restoring or when isSave is set. A
        /// null object sends nothing and returns true.
        /// </summary>
        public bool saveBalconyACECO()
        {
            bool bo = true;
            try
            {
                if (myBalconyACECO != null)
                {
                    if (CsConst.isRestore || myBalconyACECO.isSave)
                    {
                        byte[] tempData = new byte[6];
                        tempData[0] = myBalconyACECO.bytEnable;
                        tempData[1] = myBalconyACECO.bytKeyNo;
                        tempData[2] = myBalconyACECO.bytCallSceneNo;
                        tempData[3] = myBalconyACECO.bytACStateWhenCloseDoor;
                        tempData[4] = myBalconyACECO.bytCloseACEnable;
                        tempData[5] = myBalconyACECO.CallSceneDelay;
                        if (CsConst.mySends.AddBufToSndList(tempData, 8556, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                        {
                            myBalconyACECO.isSave = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else return false;
                    }
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Reads the 50-byte logic-enable table from reply offset 26. The array is replaced before
        /// the send, so a failed request leaves it all zero.
        /// </summary>
        public bool ReadLogicEnable()
        {
            bool bo = true;
            try
            {
                int t = 50;
                bytLogicEnable = new byte[t];
                if (CsConst.mySends.AddBufToSndList(null, 5656, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                {
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, bytLogicEnable, 0, bytLogicEnable.Length);
                    isSaveLogicEnable = false;
                    HDLUDP.TimeBetwnNext(10);
                }
                else return false;
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Sends the whole enable table when restoring or when the ListChanged handler, or other
        /// code, has set isSaveLogicEnable.
        /// </summary>
        public bool SaveLogicEnable()
        {
            bool bo = true;
            try
            {
                if (CsConst.isRestore || isSaveLogicEnable)
                {
                    if (CsConst.mySends.AddBufToSndList(bytLogicEnable, 5658, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        isSaveLogicEnable = false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
            }
            catch
            {
                bo = false;
            }
            return bo;
        }

        /// <summary>
        /// Reads one logic block with two requests that share the same one-byte payload: the first
        /// for its settings, the second for its remark. Returns false if either request fails. When
        /// CsConst.isBackUp is set, it also reads the true and false target lists.
        /// </summary>
        public bool ReadLogicInfo(byte LogicID)
        {
            bool bo = true;
            byte[] tempData = new Byte[] { LogicID };
            try
            {
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = LogicID;
                if (CsConst.mySends.AddBufToSndList(tempData, 8534, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                {
                    bool isNew = false;
                    // Reuses the entry already in myHotelLogic for this ID, so repeated reads
                    // update it in place instead of adding a duplicate.
                    HotelLogic temp = myHotelLogic.Where(a => a.LogicID == LogicID).FirstOrDefault();
                    if (temp == null)
                    {
                        isNew = true;
                        temp = new HotelLogic();
                        temp.TrueTargets = new List<UVCMD.ControlTargets>();
                        temp.FalseTargets = new List<UVCMD.ControlTargets>();
                    }
                    temp.LogicID = LogicID;
                    temp.LogicRelationship = CsConst.myReceiveTmp.myRevBuf[27];
                    // Both delays are big-endian. Example: bytes 0x00 and 0x3C at 28-29 give a
                    // true delay of 60.
                    temp.TrueDelay = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                    temp.FalseDelay = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                    temp.bytLogicConditionEnable = CsConst.myReceiveTmp.myRevBuf[32];
                    // Five conditions follow, each a type byte and four value bytes, at a stride
                    // of 5: types at 33, 38, 43, 48 and 53, with values right after each.
                    temp.bytLogicCondition1Type = CsConst.myReceiveTmp.myRevBuf[33];
                    temp.bytCondition1Value = new byte[4];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 34, temp.bytCondition1Value, 0, temp.bytCondition1Value.Length);
                    temp.bytLogicCondition2Type = CsConst.myReceiveTmp.myRevBuf[38];
                    temp.bytCondition2Value = new byte[4];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 39, temp.bytCondition2Value, 0, temp.bytCondition2Value.Length);
                    temp.bytLogicCondition3Type = CsConst.myReceiveTmp.myRevBuf[43];
                    temp.bytCondition3Value = new byte[4];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 44, temp.bytCondition3Value, 0, temp.bytCondition3Value.Length);
                    temp.bytLogicCondition4Type = CsConst.myReceiveTmp.myRevBuf[48];
                    temp.bytCondition4Value = new byte[4];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 49, temp.bytCondition4Value, 0, temp.bytCondition4Value.Length);
                    temp.bytLogicCondition5Type = CsConst.myReceiveTmp.myRevBuf[53];
                    temp.bytCondition5Value = new byte[4];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 54, temp.bytCondition5Value, 0, temp.bytCondition5Value.Length);
                    // The second request reuses CsConst.myReceiveTmp, so every field from the
                    // first reply has to be copied out before this call; afterwards offset 27
                    // holds the remark, not the relationship byte.
                    if (CsConst.mySends.AddBufToSndList(tempData, 5638, this.bSubNetId, this.bDeviceId, false, true, true, false, DevicestrIP))
                    {
                        byte[] remarkTemp = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, remarkTemp, 0, 20);
                        temp.LogicRemark = HDLPF.Byte2String(remarkTemp);
                        temp.isSaveRemark = false;
                        HDLUDP.TimeBetwnNext(10);
                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    // Target lists are fetched only during a backup. A normal read keeps the lists
                    // an existing entry already holds, or the empty ones a new entry was given.
                    if (CsConst.isBackUp)
                    {
                        if (!ReadTrueTargets(temp)) return false;
                        if (!ReadFalseTargets(temp)) return false;
                    }
                    temp.isSaveLogic = false;
                    // A new entry is added only after it is fully read, so a failed read never
                    // leaves a half-filled block in the list.
                    if (isNew) myHotelLogic.Add(temp);
                    HDLUDP.TimeBetwnNext(10);
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
            }
            catch
            {
                bo = false;
            }
            tempData = null;
            CsConst.IsCheckParam1 = false;
            return bo;
        }
    }
}
