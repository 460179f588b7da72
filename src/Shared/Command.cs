/*
 * Assigns numeric codes to commands and their ACK replies, alongside four small value enums. In
 * Command most requests have a reply member whose code is the request plus one, so a reply code
 * can be found by adding one; most broadcast entries and a few single control entries have no
 * reply member. Every Command value fits in 16 bits. Several names share one value, so they
 * compare equal and converting that number back to text yields only one of the names.
 * InfraredType, UIType, SendCount and CurtainStatus each carry their own explicit codes.
 */
namespace Shared
{
    /// <summary>
    /// Literals mix hex and decimal, so compare codes by value: SetSeries 26 equals 0x1A.
    /// </summary>
    public enum Command
    {
        /// <summary>
        /// Zero value, so default(Command) and any unset Command field read as Invoid.
        /// </summary>
        Invoid = 0X0,
        //场景
        SetArm = 0x104,//设置布防
        SetArmACK = 0x105,
        ReadArm = 0x11e,//读取布防
        ReadArmACK = 0x11f,
        //备注
        ReadRemark = 0xe,
        ReadRemarkACK = 0xf,
        //场景
        SetScene = 0x02,//调用场景
        /// <summary>
        /// No explicit value, so it takes 0x02 + 1 = 0x03, keeping the reply one above its request.
        /// </summary>
        SetSceneACK,
        //组合命令 
        SetSeries = 26,//场景存储
        SetSeriesACK = 27,
        //控制灯
        SetCommonSwitch = 0xE01C,
        SetCommonACK = 0xE01D,
        //广播命令
        BroadcastCurtainStatus = 0xE3E4,
        //单灯控制及状态读取
        SetSingleLight = 49,
        /// <summary>
        /// Implicit value 49 + 1 = 50 (0x32), one below ReadLightEquipmentAllLoopBrightness at
        /// 0x33.
        /// </summary>
        SetSingleLightACK,//单灯回值
        ReadLightEquipmentAllLoopBrightness = 0x0033, //读取调光模块中所有回路的当前亮度
        ReadLightEquipmentAllLoopBrightnessACK = 0x0034,
        //数据采集
        ReadAnalogValue = 0xE440,
        ReadAnalogValueACK = 0xE441,
        //宾馆命令
        SetHotelPassword = 0x2142,
        SetHotelPasswordACK = 0x2143,
        //宾馆状态
        ReadHotelDoorState = 0x2077,
        ReadHotelDoorStateACK = 0x2078,
        /// <summary>
        /// Broadcast code with no ACK member, set apart from the 0x2077 to 0x207a read and set
        /// pairs.
        /// </summary>
        BroadcastHotelDoorState = 0x209b,
        //宾馆控制命令
        SetHotelDoorState = 0x2079,
        SetHotelDoorStateACK = 0x207a,
        //联动所有状态
        ReadHotelAllState = 0x2057,
        ReadHotelAllStateACK = 0x2058,
        /// <summary>
        /// Broadcast entry without an ACK; spelled Broadcase, so a text search for Broadcast will
        /// not find it.
        /// </summary>
        BroadcaseHotelAllState = 0x20d2,
        //联动控制命令
        SetHotelCurtain = 0x2069,
        SetHotelCurtainACK = 0x206a,
        ReadHotelAC = 0x2063,
        ReadHotelACACK = 0x2064,
        SetHotelAC = 0x2065,
        SetHotelACACK = 0x2066,
        //空调
        ReadACMode = 0x1938,
        ReadACModeACK = 0x1939,
        SetACMode = 0x193a,
        SetACModeACK = 0x193b,
        //自动分配地址
        AssignedAddress = 0x13f4,
        AssignedAddressACK = 0x13f5,
        //定位应用
        PositioningEquipment = 0xe442,//器件定位
        PositioningEquipmentACK = 0xe443,
        PositioningPanel = 0x1d40,//消息面板定位
        PositioningPanelACK = 0x1d41,
        //网关控制
        ReadGateway = 0xe54a,
        ReadGatewayACK = 0xe54b,
        ReadGatewayProgrammingMode = 0x1400,
        ReadGatewayProgrammingModeACK = 0x1401,
        SetGateway = 0xe54c,
        SetGatewayACK = 0xe54d,
        //网关下设备列表读取
        ReadDeviceModul = 0xe548,
        ReadDeviceModulACK = 0xe549,
        //查看回路类型
        ReadDeviceLoopInfo = 0xe44a,
        ReadDeviceLoopInfoACK = 0xe44b,
        SetDeviceLoopInfo = 0xe44c,
        SetDeviceLoopInfoACK = 0xe44d,

        //更新部件备注内容
        UpdataRemake = 0x10,
        UpdataRemakeACK = 0x11,
        UpdateEquipmentLoopRemake = 0xf010,//更新器件回路备注内容
        /// <summary>
        /// Reply to UpdateEquipmentLoopRemake by value, 0xf010 + 1, though the two names do not
        /// match.
        /// </summary>
        UpdateLightDimmingLoopRemakeACK = 0xf011,
        UpdateWirelessPanelButtonKeyRemark = 0xE006,//更新无线面板按键备注
        UpdateWirelessPanelButtonKeyRemarkACK = 0xE007,

        ReadWirelessPanelButtonKey = 0xE000,//读取无线面板按键
        ReadWirelessPanelButtonKeyACK = 0xE001,
        WriteWirelessPanelButtonKey = 0xE002,//写入无线面板按键
        WriteWirelessPanelButtonKeyACK = 0xE003,
        ReadWirelessPanelButtonKeyRemark = 0xE004,//读取无线面板按键备注
        ReadWirelessPanelButtonKeyRemarkACK = 0xE005,

        ReadButtonKeyEnable = 0xe474,
        ReadButtonKeyEnableACK = 0xe475,

        ReadDrycontactMode = 0xd205,
        ReadDrycontactModeACK = 0xd206,

        ReadWirelessPanelMode = 0xE008,
        ReadWirelessPanelModeACK = 0xE009,

        UpdataDrycontactMode = 0xd207,
        UpdataDrycontactModeACK = 0xd208,

        UpdataWirelessPanelModel = 0xE00A,
        UpdataWirelessPanelModelACK = 0xE00B,

        //指令面板
        InstructionPanelKey = 0xe3d8,
        InstructionPanelKeyACK = 0xe3d9,
        ReadInstructionPanelKey = 0xe3da,
        ReadInstructionPanelKeyACK = 0xe3db,

        /******** 调光执行器 *********/
        UpdataLightDimmingMaximumOrMinimum = 0xF018,//更新调光器件回路最大最小值
        UpdataLightDimmingMaximumOrMinimumACK = 0xF019,

        /// <summary>
        /// Another request and reply pair, 0xF022 and 0xF023, distinct from the 0xF018 pair above.
        /// </summary>
        UpdataLightDimmingTheLargestLevel = 0xF022,//更新调光器件所有通道最大最小值
        UpdataLightDimmingTheLargestLevelACK = 0xF023,
        /********* 修改密钥************/
        GotoConfigMode = 0x1d38,//进入配置模式
        GotoConfigModeACK = 0x1d39,
        CheckConfigSuccess = 0x1d3a,//检查是否修改密钥需要重新配置
        CheckConfigSuccessACK = 0x1d3b,
        /********* HAC 窗帘电机 *********/
        UpdataCurtainModelRunTime = 0xe802,//窗帘模块回路runtime
        UpdataCurtainModelRunTimeACK = 0xe803,

        UpdataCurtainModelStutas = 0xe3e0,
        UpdataCurtainModelStutasACK = 0xe3e1,

        /// <summary>
        /// Same value 0xE3E4 as BroadcastCurtainStatus, so the two names compare equal and cannot
        /// both be case labels in one switch.
        /// </summary>
        CurtainModelStutasACK = 0xE3E4,

        UpdataCurtainLocalFinish = 0x1f0c,
        /// <summary>
        /// Enum.Parse is case-sensitive by default, so the Ack and _ack spellings used in some
        /// members must be matched as written.
        /// </summary>
        UpdataCurtainLocalFinishAck = 0x1f0d,

        ReadCommandCurtainUserseting = 0x1f02,
        ReadCommandCurtainUsersetingAck = 0x1f03,

        CommandCurtainUserseting = 0x1f00,
        CommandCurtainUsersetingAck = 0x1f01,

        ReadCurtainStatus = 0xe3e2,
        /// <summary>
        /// Reply to ReadCurtainStatus by value, 0xe3e2 + 1, though its name spells Stutas.
        /// </summary>
        ReadCurtainStutasACK = 0xe3e3,
        /***********************************/
        ReadGateWayModelInfo = 0x3007,
        ReadGateWayModelInfoACK = 0x3008,

        ReadGatewayServerIP = 0x3009,
        ReadGatewayServerIPACK = 0x300a,

        SendRemoteInfoToServer = 0x300b,
        SendRemoteInfoToServerACK = 0x300c,

        SetGateWayModelInfo = 0x3003,
        SetGateWayModelInfoACK = 0x3004,

        SetGateWayModelInternetInfo = 0x3005,
        SetGateWayModelInternetInfoACK = 0x3006,

        ReadDeviceMac = 0xF003,
        ReadDeviceMacACK = 0xF004,

        SetDeviceSubnetID = 0xF005,
        SetDeviceSubnetIDACK = 0xF006,
        /*--------地暖命令-----------*/
        //读组合地暖
        ReadFoolHeat = 0x1c5E,
        ReadFoolHeatACK = 0x1c5F,
        //写组合地暖
        SetFoolHeat = 0x1c5C,
        SetFoolHeatACK = 0x1c5D,

        ReadTerrestriaHeatRemark = 0x1D02,
        ReadTerrestriaHeatRemarkACK = 0x1D03,
        SetTerrestriaHeatRemark = 0x1D00,
        SetTerrestriaHeatRemarkACK = 0x1D01,

        //远程升级
        RemoteFirst = 0x300D,
        RemoteFirstACK = 0x300E,

        //无线模块升级
        RemoteSecoud = 0x301F,
        RemoteSecoudACK = 0x3020,

        //下载编程完成
        Remote3th = 0x300F,
        Remote3thACK = 0x3010,

        /******** RENVETO_ACP_HC8 ********/

        SetACPanel = 0xe0e6,
        SetACPanelACK = 0xe0e7,
        ReadACPanel = 0xe0e4,
        ReadACPanelACK = 0xe0e5,

        #region 音乐模块

        ReadMusicPanelEnable = 0x1930,
        ReadMusicPanelEnableACK = 0x1931,

        SetMusicPanelEnable = 0x1932,
        SetMusicPanelEnableACK = 0x1933,

        ReadMusicPanelSetting = 0x1934,
        ReadMusicPanelSettingACK = 0x1935,

        SetMusicPanelSetting = 0x1936,
        SetMusicPanelSettingACK = 0x1937,

        #endregion

        #region 干接点

        ReadDryContactStatus = 0x15CE,
        ReadDryContactStatusACK = 0x15CF,

        BroadcastDryContactStatus = 0x15D0,
        /// <summary>
        /// Unlike the other broadcast entries, this broadcast has an ACK member, 0x15D0 + 1.
        /// </summary>
        BroadcastDryContactStatusACK = 0x15D1,

        SetDryContactRemark = 0xD220,
        SetDryContactRemarkACK = 0xD221,

        #endregion

        #region 红外转发

        InfraredControl = 0xDB90,
        InfraredControlACK = 0xDB91,

        UpLoadInfrared = 0x137A,
        UpLoadInfraredACK = 0x137B,

        DownloadInfrared = 0x137C,
        DownloadInfraredACK = 0x137D,

        InfraredChannelControl = 0xE504,
        InfraredChannelControlACK = 0xE505,


        #endregion

        #region  IP升级

        UpdateGatewayIp = 0xF039,
        UpdateGatewayIpACK = 0xF03A,

        #endregion

        #region  4.3无线管理卡

        WriteManageWirelessNet = 0x1D36,
        WriteManageWirelessNetACK = 0x1D37,

        /// <summary>
        /// 0x1D38 and 0x1D39 are also GotoConfigMode and its ACK; converting either number to text
        /// may yield either name.
        /// </summary>
        TestWriteManageWirelessNet = 0x1D38,
        TestWriteManageWirelessNetACK = 0x1D39,

        #endregion

        #region  最终版本独立动作地暖命令 添加 

        ReadACFloorHeatingSettingEquipment = 0x1976,//读取暖通(原地暖)参数 命令
        ReadACFloorHeatingSettingEquipmentACK = 0x1977,

        Read43FloorHeatingSettingEquipment = 0x1940,//读取地暖 命令
        Read43FloorHeatingSettingEquipmentACK = 0x1941,

        SetACFloorHeatingSettingEquipment = 0x1978,//设置暖通(原地暖)参数	
        SetACFloorHeatingSettingEquipmentACK = 0x1979,

        Set43FloorHeatingSettingEquipment = 0x1942,//设置地暖 命令
        Set43FloorHeatingSettingEquipmentACK = 0x1943,

        READ_AIR_ALL_Parameter = 0x19AA,//读取空气质量参数
        /// <summary>
        /// Lower-case _ack suffix here; the value is still request + 1, 0x19AA + 1.
        /// </summary>
        READ_AIR_ALL_Parameter_ack = 0x19AB,

        Set_AIR_ALL_Parameter = 0x19AC,//设置空气质量参数
        Set_AIR_ALL_Parameter_ack = 0x19AD,

        ReadFloorHeatProbe = 0x1D12,//读取地温探头传感器数据
        ReadFloorHeatProbeACK = 0x1D13,

        WriteFloorHeatSensor = 0x1C54,//写传感器通道
        WriteFloorHeatSensorACK = 0x1C55,

        ReadFloorHeatSensor = 0x1C56,// 读取传感器通道
        ReadFloorHeatSensorACK = 0x1C57,

        ReadFloorHeatProbeNumber = 0x1D16, //读取探头个数
        ReadFloorHeatProbeNumberACK = 0x1D17,

        #endregion

        #region 新服务器

        Serverx_FH_CMD = 0xE45A,
        Serverx_FH_CMD_ACK = 0xE45B,

        #endregion

        #region 音乐命令

        ControlMusicModel = 0x192E, //控制背景音乐背景音乐播放，关闭
        /// <summary>
        /// Reply to ControlMusicModel, 0x192E + 1; ControlMusicModel2 pairs separately with 0x1970
        /// and 0x1971.
        /// </summary>
        ControlMusicModel1ACK = 0x192F,

        ControlMusicModel2 = 0x1970, //控制背景音乐背景音乐播放，关闭
        ControlMusicModel2ACK = 0x1971,

        #endregion

        #region 逻辑回路

        SetLogicLoopColor = 0xE45C, //write相同色焦的色温基色range
        SetLogicLoopColorACK = 0xE45D,

        ReadLogicLoopColor = 0xE472, //read相同色焦的色温基色range
        ReadLogicLoopColorACK = 0xE473,
        #endregion

        #region 门禁

        ReadDoorLockClock = 0xda00,
        ReadDoorLockClockACK = 0xda01,

        SetDoorLockTime = 0xda02,
        SetDoorLockTimeACK = 0xda03,

        ReadDoorLockStateAndAlarm = 0x1f4b,
        ReadDoorLockStateAndAlarmACK = 0x1f4c,
        /// <summary>
        /// Broadcast with no ACK, taking the next code after the 0x1f4b and 0x1f4c read pair.
        /// </summary>
        BroadcastDoorLockStateAndAlarm = 0x1f4d,

        ReadDoorLockUseRemark = 0x1f4e,
        ReadDoorLockUseRemarkACK = 0x1f4f,

        SetDoorLockUseRemark = 0x1f50,
        SetDoorLockUseRemarkACK = 0x1f51,

        ReadTemporaryPasswordConfigure = 0x1f52,
        ReadTemporaryPasswordConfigureACK = 0x1f53,

        SetTemporaryPassword = 0x1f54,
        SetTemporaryPasswordACK = 0x1f55,

        RemoteOpenOrCloseDoorLock = 0x1f56,
        RemoteOpenOrCloseDoorLockACK = 0x1f57,

        RemoteReadDoorLockPassword = 0x1fe0,
        RemoteReadDoorLockPasswordACK = 0x1fe1,

        ReadDoorLockSceneObj = 0x1f58,
        ReadDoorLockSceneObjACK = 0x1f59,

        SetDoorLockSceneObj = 0x1f5a,
        SetDoorLockSceneObjACK = 0x1f5b,

        #endregion

        #region 双向认证与加密

        // 第1步： 读取授权码发送给服务器
        CreatConnection = 0xe4ee,

        CreatConnectionACK = 0xe4ef,
        //第3步:读取加密密钥发送给服务器 
        SendEncryptionAfterConnected = 0xE4F0,//即第3步
        SendEncryptionAfterConnectedACK = 0xE4F1,
        #endregion

        /// <summary>
        /// No ACK member follows; 0xE3D5 is not assigned anywhere in this enum.
        /// </summary>
        GPRSControl = 0xE3D4,//遥控
        #region 安防模块
        /// <summary>
        /// Same value as ReadArm, 0x11e, so a received 0x11e maps to one Command value carrying
        /// both names.
        /// </summary>
        SecurityModule = 0x011e,
        #endregion
        #region 音乐模块
        MusicControl = 0x0218,
        #endregion
        #region 逻辑回路调节
        /// <summary>
        /// Single entry without a reply member; 0xE45F is unassigned in this enum.
        /// </summary>
        LogicLightAdjust = 0xE45E,
        #endregion
        #region 历史数据
        /// <summary>
        /// These upper-case names still pair request and reply as n and n + 1, here 0x0138 and
        /// 0x0139.
        /// </summary>
        RED_HSFH_TOTAL = 0x0138,
        RED_HSFH_TOTAL_ACK = 0x0139,

        RED_HSFH_INFORMATION = 0x013a,
        RED_HSFH_INFORMATION_ACK = 0x013b,

        /// <summary>
        /// Written without a leading zero; 0x174 is the same value as 0x0174.
        /// </summary>
        RED_HSRM_TOTAL = 0x174,
        RED_HSRM_TOTAL_ACK = 0x175,

        RED_HSRM_INFORMATION = 0x176,
        RED_HSRM_INFORMATION_ACK = 0x177,

        CLEAR_SYSTEM_HISTORY = 0x014a,
        CLEAR_SYSTEM_HISTORY_ACK = 0x014b,
        #endregion

        #region 安防模块
        /// <summary>
        /// Read and write pairs here are not adjacent: 0x15e4 and 0x15e5, then 0x15e0 and 0x15e1.
        /// </summary>
        ReadSecurityStatus = 0x15e4, // 读防区
        ReadSecurityStatusACK = 0x15e5,

        SetSecurityByPass = 0x15e0,// 写防区
        SetSecurityByPassACK = 0x15e1,
        #endregion
    }

    /// <summary>
    /// Codes are sparse, and NULL is 0xff rather than zero, so default(InfraredType) is 0 and
    /// matches no member.
    /// </summary>
    public enum InfraredType
    {
        STB = 0x02,
        TV = 0x04,
        AC = 0x05,
        NULL = 0xff 
    }

    /// <summary>
    /// The first seven members run 0x0101 to 0x0107 under high byte 0x01; DryContact and MusicModel
    /// sit at 0x0400 and 0x0900.
    /// </summary>
    public enum UIType
    {
        Dimming = 0x0101,
        Switch = 0x0102,
        Curtain = 0x0103,
        Scene = 0x0104,
        ACHost = 0x0105,
        Monitor = 0x0106,
        TerrestrialHeat = 0x0107,
        DryContact = 0x0400,
        MusicModel = 0x0900,
    }

    /// <summary>
    /// Each member's value equals the count it names, so (int)SendCount.Three is 3.
    /// </summary>
    public enum SendCount
    {
        Zero = 0x00,
        One = 0x01,
        Two = 0x02,
        Three = 0x03
    }
    /// <summary>
    /// Stop is 0, so default(CurtainStatus) and any unset field read as Stop; Open is 1 and Close
    /// 2.
    /// </summary>
    public enum CurtainStatus
    {
        Open = 0x01,
        Close = 0x02,
        Stop = 0x00
    }
}
