using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The program's global state: settings read at start-up, the open project's devices, the bus
    /// sender and its last reply, and the flags that forms and models share while a job runs.
    /// The members whose types belong to one device family stand in that family's part (CsConst.*.cs).
    /// </summary>
    public static partial class CsConst
    {
        // ---- start-up settings and texts ----
        /// <summary>Texts of the chosen language (ini\LAN{n}.ini) once FrmProject_Load has run; ini\Default.ini before.</summary>
        public static IniFile mstrINIDefault;
        public static string strConfigFile = Application.StartupPath + @"\ini\Config.ini";
        public static string mstrDefaultPath;
        public static string mstrCurPathIR;
        public static int iLanguageId;
        /// <summary>The window title of the project chooser; Program finds a running copy by it.</summary>
        public static string softwareverson = "ZalteRo";
        public static string strcompany2 = "ZalteRo-C2";
        public static bool isEltavik;
        public static bool isCompany2;
        public static bool isTorsatec;
        public static bool isZalmeBex;
        public static bool isAllwaysShowChooseProject = true;
        public static bool isAutoLogin;
        public static string strUserEmail = "";
        public static string strUserPW = "";
        public static bool isNoHintAnyMore;
        public static bool isNewSoftwareVerson;
        public static string DownloadSoftwareVerionFromServer = "";
        public static List<DisplayText> WholeTextsList = new List<DisplayText>();
        public static List<ButtonModeInfo> myPublicButtonMode = new List<ButtonModeInfo>();

        // ---- work mode ----
        /// <summary>0: the whole project is edited (FrmProjectDetail); 1: online and offline editing (frmMain).</summary>
        public static int MyEditMode;
        public enum enumEditMode { emEditMode = 0, emOnline = 1, emOFFline = 2 }
        public static class FrmMode
        {
            public const int frmReadMe = 1;
        }
        public const byte bytTrue = 1;
        public const byte bytFalse = 0;

        // ---- the bus ----
        public static string myLocalIP = "127.0.0.1";
        internal static RENVETOSend mySends = new RENVETOSend();
        public static CommonReceiveBuffer myReceiveTmp = new CommonReceiveBuffer();
        /// <summary>Reply checks for the next AddBufToSndList: the reply's first payload bytes must equal bytParam1..5.</summary>
        public static bool IsCheckParam1;
        public static bool IsCheckParam2;
        public static bool IsCheckParam3;
        public static bool IsCheckParam4;
        public static bool IsCheckParam5;
        public static byte bytParam1;
        public static byte bytParam2;
        public static byte bytParam3;
        public static byte bytParam4;
        public static byte bytParam5;
        /// <summary>The reply must start with 0xF8 (success) or 0xF5.</summary>
        public static bool isCheckF5orF8;
        public static int DevOperationDelay = 20;
        public static bool isStartPTPDeviceMode;
        public static byte bytSubnetIDForPTPDevice;
        public static byte bytDeviceIDForPTPDevice;
        /// <summary>Wireless device types: their frames are sent with the wireless flag.</summary>
        public static List<int> minAllWirelessDeviceType = new List<int>();
        public static List<int> UnSurportDeviceTypeList = new List<int>();

        // ---- read/write jobs ----
        public static BackgroundWorker calculationWorker;
        /// <summary>The devices FrmDownloadShow works through: [subnet, device, typeH, typeL, page, indexH, indexL, …].</summary>
        public static List<byte[]> MyUPload2DownLists = new List<byte[]>();
        /// <summary>0: read from the device; 1: write to it; other codes as the caller sets them.</summary>
        public static int MyUpload2Down;
        public static bool isBackUp;
        public static bool isRestore;
        public static bool IsOnlyReadTargets;
        public static bool bIsSmartReadCommands;
        public static bool isStopDealReadTargets;
        public static bool isEndDealTargetsBackground;
        public static bool isStopDealImageBackground;
        public static bool isSendEndHeads;
        public static bool isRightPasswork;
        public static Queue<byte[]> TargetsBuf = new Queue<byte[]>();
        public static List<UVCMD.ControlTargets> copyCMDGroup;
        public static List<object[]> RowObj;
        public static List<List<int[]>> bytAryTmp = new List<List<int[]>>();
        public static int DownloadPictruePageID = 255;
        public static int UploadColorDLPType;
        public static bool isReadVingcardLockStatusSucess;
        public static bool isRefreshDeviceListInEditCloundDeviceForm;
        public static bool UploadRENVETOCloundResult;
        public static bool isUploadFileFinishForAdvGateway;
        public static byte CurrentUploadFiLeSubnetIDForAdvGateway;
        public static byte CurrentUploadFiLeDeviceIDForAdvGateway;
        public static Queue<byte[]> myUploadFileForAdvGateway = new Queue<byte[]>();
        public static bool bl1;
        public static bool bl2;
        public static bool bl3;
        public static bool bl4;

        // ---- the project ----
        public static string strProjectName = "";
        public static List<ProgramData> myProgramData = new List<ProgramData>();
        public static List<DevOnLine> myOnlines = new List<DevOnLine>();
        public static DataGridView DgvMain;
        public static MyList<RenvetoDeviceBackupAndRestore> myOFFlineData = new MyList<RenvetoDeviceBackupAndRestore>();
        public static List<Panel> myPanels = new List<Panel>();
        public static List<string> strListAll = new List<string>();
        public static List<string> MyTmpName = new List<string>();
        public static string MyUnnamed = "Unnamed";
        public static string mstrInputString = "";
        public static string mstcurCardID = "";

        // ---- display values ----
        public static string mstrInvalid = "N/A";
        public static string mstrUnRead = "Unread";
        public static string[] InvalidAndValid = { "Invalid", "Valid" };
        public static string[] TrueAndFalse = { "False", "True" };
        public static string[] Status = { "Off", "On" };
        public static string[] LoadType = { "Incandescent", "Inductive", "Capacitive", "Fluorescent", "LED" };
        public static string[] CurtainModes = { "Stop", "Open", "Close" };
        public static string[] arayDALITime = { "0s", "0.7s", "1s", "1.4s", "2s", "2.8s", "4s", "5.7s", "8s", "11.3s", "16s", "22.6s", "32s", "45.3s", "64s", "90.5s" };
        public static Color[] colorAry = { Color.WhiteSmoke, Color.LightCyan };

        public enum CurtainMode
        {
            con_DeviceState_Curtain_Stop = 0,
            con_DeviceState_Curtain_Open = 1,
            con_DeviceState_Curtain_Close = 2,
        }

        /// <summary>Device kinds (big classes) of the app projects: the bigType the device menu and the download give them.</summary>
        public enum DeviceTypeBigdef
        {
            con_DeviceType_Lights = 1,
            con_DeviceType_Curtain = 2,
            con_DeviceType_AirConditioningControlPanel = 7,
            con_DeviceType_FloorHeatingAdjustingTemperature = 8,
            con_DeviceType_RedDecoder = 3,
            con_DeviceType_TriggerIF = 10,
        }

        /// <summary>Device sub-kinds (small classes) of the app projects.</summary>
        public enum DeviceTypeSmalldef
        {
            con_DeviceType_DimmerSwitch_General = 0,
            con_DeviceType_RelaySwitch_General = 1,
            con_DeviceType_RelaySwitch_MegaAC = 2,
            con_DeviceType_SceneDevice_RGB = 3,
        }

        public enum SubDeviceType
        {
            con_SubDeviceType_FloorHeatingAdjustingTemperature_Switch = 1,
        }

        public enum UniversalDeviceisScene
        {
            Scene = 0,
            Sequence = 1,
            Security = 2,
        }
    }

    /// <summary>One text of the language data, by its id (CsConst.WholeTextsList).</summary>
    [Serializable]
    public class DisplayText
    {
        public int ID;
        public string sDisplayName = "";
    }

    /// <summary>One key mode of the public mode group (CsConst.myPublicButtonMode).</summary>
    [Serializable]
    public class ButtonModeInfo
    {
        public int ModeID;
        public string ModeName = "";
    }

    /// <summary>The last frame the bus layer matched to a request (CsConst.myReceiveTmp).</summary>
    public class CommonReceiveBuffer
    {
        public byte[] myRevBuf = new byte[1200];
        public string SourceIP = "";
    }
}
