/*
 * Holds an in-memory copy of a gateway's device, scene and logic JSON files, its clock bytes, an
 * address block and its driver list, and moves that copy between the gateway and the PC.
 * DownloadZaudioFrmDeviceToBuf drives the read side page by page. GetNameList lists one gateway
 * directory and calls getDeviceInfo for each listed file, which pulls the file in 1024-byte chunks
 * and merges it into a UIDInfo; getDriverInfo reads boot.sys the same way. UploadInfosToDevice
 * drives the write side: UploadFile has CreatFile rebuild the uidFileList folder beside the
 * executable, then streams each file out as the gateway asks for chunks. Every exchange sets
 * shared CsConst flags and parameter bytes before a send and reads the reply from
 * CsConst.myReceiveTmp.myRevBuf, so two exchanges must not overlap, and CsConst.myAdvTableInfo
 * (loaded by getMyTableInfo) must be filled before getDeviceInfo can supply missing attributes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web.Script.Serialization;
namespace ZalteRo
{
    /// <summary>
    /// Of the fields declared here, those marked NonSerialized are left out when an instance goes
    /// through .NET binary serialization. Only the status bytes, intSSID, the two gateway ID bytes
    /// and the path strings travel with the object; the lists, flags and buffers have to be rebuilt
    /// by reading the gateway again.
    /// </summary>
    [Serializable]
    public class AdvanceGateway : RenvetoDeviceBackupAndRestore
    {
        #region field
        [NonSerialized]
        public static int MaxLogicCount = 512;
        [NonSerialized]
        public static int DriverCount = 12;
        /// <summary>
        /// Held in the form "subnet-device\name". DownloadZaudioFrmDeviceToBuf rebuilds it from the
        /// 20 name bytes the gateway returns during a backup, and ReadDefaultInfo passes it back
        /// into that method, so it must keep this shape.
        /// </summary>
        [NonSerialized]
        public string DeviceName;
        [NonSerialized]
        public int DIndex;
        public byte bytStatus;
        public byte bytCFre;
        public byte bytChns;
        [NonSerialized]
        public byte[] bytPWD;
        /// <summary>
        /// Per-page loaded markers for DownloadZaudioFrmDeviceToBuf: slot 0 devices, 1 scenes, 2
        /// clock, drivers and address, 3 logic. A page whose slot is still false is read even when
        /// a different page was requested. Slots 4 and above are not used in this class.
        /// </summary>
        [NonSerialized]
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// Gateway-side folder names. GetNameList, getDeviceInfo, UploadFile and DeleteFile join
        /// them with "/" and a file name, e.g. "/device" + "/" + "10010305.json".
        /// </summary>
        string sDevicePath = "/device";
        string sDriverPath = "/driver";
        string sLogicPath = "/logic";
        string sScenePath = "/scene";
        /// <summary>
        /// Unlike the other paths this one names a file. getDriverInfo reads it, type-4 uploads
        /// write to it, and CreatFile appends it to the local folder path so the local copy is
        /// called boot.sys.
        /// </summary>
        string sBootPath = "/boot.sys";
        [NonSerialized]
        public List<string> driverList = new List<string>();
        public int intSSID;
        public byte bytGateSubID = 0;
        public byte bytGateDevID = 0;
        /// <summary>
        /// Eight bytes copied from offset 29 of the 0x1450 reply during a page-3 read, and sent
        /// back unchanged at offset 4 of the 0x1452 write in UploadInfosToDevice.
        /// </summary>
        [NonSerialized]
        public byte[] arayJW = new byte[8];
        /// <summary>
        /// The three lists are filled by GetNameList and sorted by DownloadZaudioFrmDeviceToBuf;
        /// CreatFile serialises from them and DeleteFile prunes them. Their fileNameList stays null
        /// until GetNameList runs for that type.
        /// </summary>
        [NonSerialized]
        public renvetoAdvanceGatewayDeviceList deviceLists = new renvetoAdvanceGatewayDeviceList();
        [NonSerialized]
        public renvetoAdvanceGatewayDeviceList scenesLists = new renvetoAdvanceGatewayDeviceList();
        [NonSerialized]
        public renvetoAdvanceGatewayDeviceList logicLists = new renvetoAdvanceGatewayDeviceList();
        [NonSerialized]
        public bool isBroadcastTime = false;
        /// <summary>
        /// Seven clock bytes from offset 25 of the 0xDA00 reply. UploadInfosToDevice indexes all
        /// seven when it writes them back with 0xDA02, so the array must keep that length.
        /// </summary>
        [NonSerialized]
        public byte[] DateTimeAry = new byte[7];
        [NonSerialized]
        public List<string> Driver = new List<string>();

        /// <summary>
        /// UploadJsonFileInfo appends to this list on every call and nothing in this class clears
        /// it, so reading the same folder twice lists each file twice.
        /// </summary>
        [NonSerialized]
        public List<UIDInfo> JsonReadResulList = new List<UIDInfo>();
        [NonSerialized]
        public UIDInfo JsonReadResult = new UIDInfo();

        /// <summary>
        /// One row of AdvanceGatewayTargetInfo, keyed by ID and PropertieID, which getDeviceInfo
        /// matches against a function's bytObjectType and bytObjectPropertie. The ContorlName
        /// fields and the ControlItem pair are merged in afterwards from
        /// AdvanceGatewayTargetConttrolItem.
        /// </summary>
        [Serializable]
        public class myTableInfo
        {
            public int ID;
            public string NoteInChn;
            public string NoteInEng;
            public int PropertieID;
            public string PorpertieName;
            public string PorpertieNameEng;
            public int ControlID;
            public string strChannelHint;
            public string strChannelHintEn;
            public string strType;
            public bool Readonly;
            public long minValue;
            public long maxValue;
            public string ContorlName1;
            public string ContorlName2;
            public string ContorlName3;
            public string ContorlName4;
            public string ContorlName5;
            public string ContorlName6;
            public string ContorlName7;
            public string ContorlName8;
            public string ControlItemChn;
            public string ControlItemEng;

        }

        /// <summary>
        /// GetNameList sets iDeviceSum to the count the gateway reports and keeps requesting pages
        /// until fileNameList holds at least that many distinct entries.
        /// </summary>
        [Serializable]
        public class renvetoAdvanceGatewayDeviceList
        {
            public int iDeviceSum;
            public List<DeviceFileInfo> fileNameList; // fileNameList数组元素大小 =  iDeviceSum
        }

        /// <summary>
        /// Shape of a device JSON file as CreatFile writes it with Json.NET. Public field names
        /// become the JSON keys, so renaming a field here changes the file the gateway receives.
        /// </summary>
        [Serializable]
        public class UIDInfoForUpload
        {
            public string module = null;
            public string name = null;
            public Int64 uid = 0;
            public List<UIDObjectInfoForUpload> objects = new List<UIDObjectInfoForUpload>();
        }

        /// <summary>
        /// One object of a device file on the write side; its function entries keep only sid and
        /// attr, not FunctionInfo's decoded address parts.
        /// </summary>
        [Serializable]
        public class UIDObjectInfoForUpload
        {
            public string name = null;
            public string type = null;
            public List<FunctionInfoForUpload> function;
        }
        /// <summary>
        /// sid is filled from FunctionInfo.sid, whose getter rebuilds the 16-hex-digit string from
        /// uid, object type, property and object ID at copy time.
        /// </summary>
        [Serializable]
        public class FunctionInfoForUpload
        {
            public string sid = null;
            public attrInfoForUpload attr;
        }
        /// <summary>
        /// Scene file shape. CreatFile sets sid to the scene's 8-digit strUID followed by
        /// "00000000", and each object keeps only its sid and value.
        /// </summary>
        [Serializable]
        public class SceneInfoForUpload
        {
            public string module = null;
            public string name = null;
            public string sid = null;
            public List<SceneObjectInfoForUpload> objects = new List<SceneObjectInfoForUpload>();
        }
        [Serializable]
        public class SceneObjectInfoForUpload
        {
            public string sid = null;
            public long value = 0;
        }
        /// <summary>
        /// Logic file shape. CreatFile sets sid to strUID followed by "01000000", copies param and
        /// date field by field, and passes time, sunrise and the output object lists through as the
        /// same references.
        /// </summary>
        [Serializable]
        public class LogicObjectInfoForUpload
        {
            public string module = null;
            public string name = null;
            public string sid = null;
            public myparamForUpload param;
            public List<string> time;
            public mydateForUpload date;
            public mysunrise sunrise;
            public List<myinputForUpload> input;
            public List<myoutputForUpload> output;
        }
        /// <summary>
        /// The defaults stand in when a logic entry has no date: type "every_day" and an empty week
        /// array, which CreatFile also puts in when the copied week is null.
        /// </summary>
        [Serializable]
        public class mydateForUpload
        {
            public string date = null;
            public bool chinese_calendar = false;
            public string type = DateType.every_day.ToString();
            public int[] week = new int[0];
        }
        /// <summary>
        /// Json.NET writes member names unchanged, so the keys are "delay", "trigger" and
        /// "operatorX". These defaults are sent when the source logic has no param.
        /// </summary>
        [Serializable]
        public class myparamForUpload
        {
            public int delay = 0;
            public bool trigger = true;
            public string operatorX = "&&";
        }
        /// <summary>
        /// Mirrors myinput with the same defaults; continueX is written under that exact key.
        /// </summary>
        [Serializable]
        public class myinputForUpload
        {
            public string sid = null;
            public long value = 0;
            public int continueX = 0;
            public string compare = "=";
        }
        [Serializable]
        public class myoutputForUpload
        {
            public List<outputObject> objects = null;
        }
        [Serializable]
        public class outputObjectForUplor
        {
            public string sid;
            public long value;
            public int delay;
        }
        [Serializable]
        public class attrInfoForUpload
        {
            public string type;
            public long maxValue;
            public long minValue;
            public bool readOnly;
        }
        /// <summary>
        /// Read-side twin of mydateForUpload. JavaScriptSerializer builds it with these defaults
        /// and overwrites only the keys present in the gateway file.
        /// </summary>
        [Serializable]
        public class mydate
        {
            public string date = null;
            public bool chinese_calendar = false;
            public string type = DateType.every_day.ToString();
            public int[] week = new int[0];
        }
        [Serializable]
        public class myparam
        {
            public
           int delay = 0; public
            bool trigger = true;
            public string operatorX = "&&";
        }
        [Serializable]
        public class myinput
        {
            public string sid = null;
            public long value = 0;
            public int continueX = 0;
            public string compare = "=";
        }
        [Serializable]
        public class myoutput
        {
            public List<outputObject> objects = null;
        }
        /// <summary>
        /// getDeviceInfo sorts the objects of each output by sid read as an unsigned 64-bit hex
        /// number.
        /// </summary>
        [Serializable]
        public class outputObject
        {
            public string sid;
            public long value;
            public int delay;
        }
        /// <summary>
        /// Defaults to type 0 and "00:00:00"; getDeviceInfo installs a fresh instance and replaces
        /// it with the file's sunrise when one is present.
        /// </summary>
        [Serializable]
        public class mysunrise
        {
            public int type = 0; public
            string time = "00:00:00";
        }
        /// <summary>
        /// Read-side model for one gateway file of any kind. GetNameList fills strFileName and
        /// strUID, getDeviceInfo merges the JSON body, and the isNewAdd, isNeedDelete and isSave
        /// flags drive DeleteFile and CreatFile. Device, scene and logic files share the class, so
        /// each kind fills only the members it uses.
        /// </summary>
        [Serializable]
        public class UIDInfo
        {
            public string strFileName;
            /// <summary>
            /// Low 16 bits of the UID: subnet * 256 + device for devices, zone * 256 + scene for
            /// scenes, the logic ID for logic files.
            /// </summary>
            public int DeviceIdenfy;
            public byte bytSubnetID;
            public byte bytDeviceID;
            public byte bytZoneID;
            public byte bytScenID;
            public int intLogicID;


            public string module;
            public string name;
            /// <summary>
            /// Numeric form of the UID, set by the strUID setter and by JSON reads; the strUID
            /// getter does not read it.
            /// </summary>
            public Int64 uid;
            /// <summary>
            /// Eight hex digits: file type in the top digit, driver type in the next three, then
            /// DeviceIdenfy. The getter rebuilds the text from those fields; the setter needs at
            /// least eight characters or Substring throws.
            /// </summary>
            public string strUID
            {
                get
                {
                    string temStr = "00000000";
                    // Example: FileDevice (1), buspro (1) and DeviceIdenfy 0x0305 give "1001" +
                    // "0305" = "10010305". The masks keep the type to 4 bits and the driver to 12
                    // bits.
                    string temV0 = (((int)FileTypeValue << 12 & 0xf000) + ((int)DriverTypeValue & 0xfff)).ToString("X4");
                    string temV2 = DeviceIdenfy.ToString("X4");
                    temStr = temV0 + temV2;
                    return temStr;
                }
                set
                {
                    string temStr = value;
                    // Example "20010305": temV1 is 0x2001 and temV2 is 0x0305, which is 773.
                    int temV1 = Convert.ToInt32(temStr.Substring(0, 4), 16);
                    int temV2 = Convert.ToInt32(temStr.Substring(4, 4), 16);
                    // Only top digits 1 to 4 map to a file type; anything else, 0 included,
                    // becomes Unkonw, for which getDeviceInfo builds no folder path. 0x2001 gives
                    // 2, FileScene.
                    if (1 <= ((temV1 & 0xf000) >> 12) && ((temV1 & 0xf000) >> 12) <= 4)
                        FileTypeValue = (FileTye)((temV1 & 0xf000) >> 12);
                    else FileTypeValue = FileTye.Unkonw;
                    // Driver codes 1 to 12 are kept; 0 and 13 to 4095 fall back to homeServer.
                    // 0x2001 gives 1, buspro.
                    if (1 <= (temV1 & 0x0fff) && (temV1 & 0x0fff) <= 12)
                        DriverTypeValue = (DriverType)(temV1 & 0x0fff);
                    else DriverTypeValue = DriverType.homeServer;

                    DeviceIdenfy = temV2;//0x7fff
                    // From 0x0305 the subnet is 3 and the device 5, set for every file kind;
                    // scenes also get zone 3 and scene 5, logic files get intLogicID 773.
                    bytSubnetID = Convert.ToByte(DeviceIdenfy / 256);
                    bytDeviceID = Convert.ToByte(DeviceIdenfy % 256);
                    if (FileTypeValue == FileTye.FileScene)
                    {
                        bytZoneID = Convert.ToByte(DeviceIdenfy / 256);
                        bytScenID = Convert.ToByte(DeviceIdenfy % 256);
                    }
                    else if (FileTypeValue == FileTye.FileLogic)
                    {
                        intLogicID = DeviceIdenfy;
                    }
                    // uid is parsed from the whole string given, so "20010305" yields 0x20010305.
                    uid = Convert.ToInt64(temStr, 16);
                }
            }
            public List<UIDObjectInfo> objects;
            public myparam param;
            public List<string> time;
            public mydate date;
            public mysunrise sunrise;
            public List<myinput> input;
            public List<myoutput> output;

            /// <summary>
            /// A UIDInfo never given a strUID reports FileDevice and buspro, so its strUID begins
            /// "1001".
            /// </summary>
            public FileTye FileTypeValue = FileTye.FileDevice;
            public DriverType DriverTypeValue = DriverType.buspro;
            /// <summary>
            /// DeleteFile drops isNewAdd entries locally and deletes isNeedDelete entries on the
            /// gateway; GetNameList resets all three flags for every listed file.
            /// </summary>
            public bool isNewAdd = false;
            public bool isNeedUpadate = false;
            public bool isNeedDelete = false;
            public List<int> AddTypeListTmp = new List<int>();
            /// <summary>
            /// CreatFile writes an entry when this is set (or during a restore) and then clears it.
            /// For device entries it is cleared even when the entry was not written.
            /// </summary>
            [NonSerialized]
            public bool isSave = false;

            //把每个UIDObjectInfo的bytObjectType获取出来，作为module的类型；如果只有一种，为这种类型，如果有摸一个不同，则remove为"multi"类型
            public void objectsItemChange()
            {
                // bytType holds the previous function's type, and 0 counts as "not seen yet".
                bool isMulti = false;
                byte bytType = 0;
                // With objects null or empty the method returns without touching module.
                if (objects != null && objects.Count > 0)
                {
                    if (objects.Count == 1)
                    {
                        UIDObjectInfo temp = objects[0];
                        if (temp.function != null)
                        {
                            for (int i = 0; i < temp.function.Count; i++)
                            {
                                // A change counts only when the previous type is non-zero: types
                                // 6, 6 keep bytType 6; 6, 5 set isMulti; 0, 6 do not, because the
                                // first type is 0 and the check is skipped.
                                if (bytType != temp.function[i].bytObjectType && bytType != 0)
                                {
                                    isMulti = true;
                                    break;
                                }
                                bytType = temp.function[i].bytObjectType;
                            }
                        }
                    }
                    else if (objects.Count > 1)
                    {
                        for (int i = 0; i < objects.Count; i++)
                        {
                            UIDObjectInfo temp = objects[i];
                            if (temp.function != null)
                            {
                                for (int j = 0; j < temp.function.Count; j++)
                                {
                                    if (bytType != temp.function[j].bytObjectType && bytType != 0)
                                    {
                                        isMulti = true;
                                        // The break leaves only the inner loop; the outer loop
                                        // goes on to later objects, but isMulti stays true once
                                        // set.
                                        break;
                                    }
                                    bytType = temp.function[j].bytObjectType;
                                }
                            }
                        }
                    }
                    if (isMulti)
                    {
                        module = "multi";
                    }
                    else
                    {
                        // With no functions bytType stays 0 and the module becomes "scene"; a type
                        // outside the enum prints as its number, e.g. "30".
                        module = ((MoudleType)bytType).ToString();
                    }
                }
            }

        }

        /// <summary>
        /// value is the field CreatFile copies for scene objects; function lists carry the
        /// device-side data.
        /// </summary>
        [Serializable]
        public class UIDObjectInfo
        {
            public string sid;
            public long value;  //attr
            public string name;
            public string type;
            public List<FunctionInfo> function;
        }

        /// <summary>
        /// One addressable function. sid packs uid, object type, property and object ID into 16 hex
        /// digits, and setting sid or uid decodes the parts back.
        /// </summary>
        [Serializable]
        public class FunctionInfo
        {
            public byte bytSubnetID;
            public byte bytDeviceID;
            public string strUID;
            public string sid
            {
                get
                {
                    // Example: uid 0x20010305, type 6, property 1 and ID 1 give "20010305" + "06"
                    // + "01" + "0001". The getter reads uid, which parses strUID each time.
                    string temStr = "0000000000000000";
                    string temV0 = bytObjectType.ToString("X2");
                    string temV1 = bytObjectPropertie.ToString("X2");
                    string temV2 = intObjectID.ToString("X4");

                    temStr = uid.ToString("X8") + temV0 + temV1 + temV2;
                    return temStr;
                }
                set
                {
                    string temStr = value;
                    // Only a 16-character value is decoded; any other length is written to debug
                    // output and leaves every part unchanged.
                    if (temStr.Length == 16)
                    {
                        string temV0 = temStr.Substring(0, 8);
                        string temV1 = temStr.Substring(8, 2);
                        string temV2 = temStr.Substring(10, 2);
                        string temV3 = temStr.Substring(12, 4);
                        uid = Convert.ToInt64(temV0, 16);
                        bytObjectType = Convert.ToByte(temV1, 16);
                        bytObjectPropertie = Convert.ToByte(temV2, 16);
                        intObjectID = Convert.ToInt32(temV3, 16);
                    }
                    else
                    {
                        Debug.WriteLine(temStr);
                    }
                }
            }
            /// <summary>
            /// bytObjectType is matched against myTableInfo.ID and bytObjectPropertie against
            /// PropertieID when attributes are filled from the table.
            /// </summary>
            public byte bytObjectType;
            public byte bytObjectPropertie;
            public int intObjectID;
            /// <summary>
            /// The getter parses strUID as hex; the setter writes strUID and derives the subnet and
            /// device bytes.
            /// </summary>
            public long uid
            {
                get
                {
                    return Convert.ToInt64(strUID, 16);
                }
                set
                {
                    // X8 pads to at least eight digits, e.g. 0x10010305 becomes "10010305", and
                    // its last four digits "0305" give subnet 3 and device 5.
                    strUID = value.ToString("X8");
                    int temV1 = Convert.ToInt32(strUID.Substring(0, 4), 16);
                    int temV2 = Convert.ToInt32(strUID.Substring(4, 4), 16);

                    // The file and driver types decoded here stay in locals; only strUID,
                    // bytSubnetID and bytDeviceID change.
                    DriverType DriverTypeValue = DriverType.buspro;
                    FileTye FileTypeValue = FileTye.FileScene;

                    if (1 <= ((temV1 & 0xf000) >> 12) && ((temV1 & 0xf000) >> 12) <= 4)
                        FileTypeValue = (FileTye)((temV1 & 0xf000) >> 12);
                    else FileTypeValue = FileTye.Unkonw;
                    if (1 <= (temV1 & 0x0fff) && (temV1 & 0x0fff) <= 12)
                        DriverTypeValue = (DriverType)(temV1 & 0x0fff);
                    else DriverTypeValue = DriverType.homeServer;
                    int temdeviceid = temV2;//0x7fff
                    bytSubnetID = Convert.ToByte(temdeviceid / 256);
                    bytDeviceID = Convert.ToByte(temdeviceid % 256);
                }
            }
            /// <summary>
            /// A gateway file may omit attr; getDeviceInfo then builds one from the table row for
            /// this function's type and property.
            /// </summary>
            public attrInfo attr;
        }
        [Serializable]
        public class attrInfo
        {
            public string type;
            public long maxValue;
            public long minValue;
            public bool readOnly;
        }

        /// <summary>
        /// objectsItemChange casts bytObjectType to this enum and uses the member name as the
        /// module string, so these names end up in uploaded files.
        /// </summary>
        [Serializable]
        public enum MoudleType
        {

            scene = 0,
            logic = 1,
            air_conditioner = 2,
            heat = 3,
            ventilation = 4,
            curtain = 5,
            light = 6,
            button = 7,
            music = 8,
            sensor = 9,
            doorlock = 10,
            time = 11,
            counter = 12,
            position = 13,
            dry_contact = 14,
            DimmerDevice = 15, ShutterDevice, AudioBoxDevice, HVACDevice, FloorHeatingDevice, NormalPanelDevice, DryContactDevice,
        }

        /// <summary>
        /// Stored in the top hex digit of strUID, so values must stay within 0 to 15. getDeviceInfo
        /// knows folders only for FileDevice, FileScene and FileLogic.
        /// </summary>
        [Serializable]
        public enum FileTye
        {
            Unkonw = 0,
            FileDevice = 1,
            FileScene = 2,
            FileLogic = 3,
            FileGroup = 4,
        }


        /// <summary>
        /// Stored in the 12 bits below the file type in strUID. CreatFile writes buspro's name
        /// first in boot.sys.
        /// </summary>
        [Serializable]
        public enum DriverType
        {

            homeServer = 0,
            buspro,
            knx,
            modbus,
            backnet,
            zjol,
            chinatelecom,
            zigbee,
            sonos,
            homekit,
            lynky,
            c4,
            crestron,
        }

        /// <summary>
        /// The sort comparers and DeleteFile read myUIDInfo without a check, so entries in those
        /// lists need a non-null one.
        /// </summary>
        [Serializable]
        public class DeviceFileInfo
        {
            public UIDInfo myUIDInfo;
        }
        /// <summary>
        /// Written to JSON by name; mydate and mydateForUpload use every_day.ToString() as the
        /// default.
        /// </summary>
        [Serializable]
        public enum DateType
        {
            every_day = 0,
            every_month,
            every_year,
            week,
            day,
        }


        #endregion

        #region Method
        #region 1 读取本地文件
        /// <summary>
        /// Loads the metadata table once, then in edit mode 0 looks up the stored type for this
        /// device and, when one exists, reads every page and hands the result to
        /// AddBackupsBufferToPublicDevices.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (CsConst.myAdvTableInfo.Count <= 0)
            {
                getMyTableInfo();
            }
            // Other edit modes do nothing further; temType stays 0 when no offline entry matches
            // DIndex, which also skips the read.
            if (CsConst.MyEditMode == 0)
            {
                int temType = 0;

                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == this.DIndex)
                    {
                        temType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }

                if (temType != 0)
                {
                    // Raising isBackUp makes the download fetch the device name first, so
                    // DeviceName is refreshed before it is passed on.
                    CsConst.isBackUp = true;
                    //先读,再保存
                    DownloadZaudioFrmDeviceToBuf(this.DeviceName, 0, temType);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, this.DeviceName, this.DIndex, true, false, false, temType);
                }
            }
        }

        /// <summary>
        /// 动态获取表格中的数据
        /// </summary>
        public static void getMyTableInfo()
        {
            // Rebuilds CsConst.myAdvTableInfo. Rows are ordered by ID and then PropertieID, and
            // every lookup helper returns the first matching row, so this order decides which row
            // wins on duplicates.
            try
            {
                // The list is replaced before reading, so a failure part way leaves a partial
                // table, and the empty catch hides the cause.
                CsConst.myAdvTableInfo = new List<myTableInfo>();
                string strTemp = "select * from AdvanceGatewayTargetInfo order by ID ASC, PropertieID ASC";
                System.Data.Common.DbDataReader rd = DataModule.SearchAResultSQLDB(strTemp);
                if (rd != null)
                {
                    while (rd.Read())
                    {
                        myTableInfo myData = new myTableInfo();
                        // Columns are read by position: 0 ID, 1-2 notes, 3 property ID, 4-5
                        // property names, 6 control ID, 7-8 hints, 9 type, 10 read-only, 11-12 min
                        // and max.
                        myData.ID = Convert.ToInt32(rd.GetValue(0).ToString());
                        myData.NoteInChn = rd.GetValue(1).ToString(); if (myData.NoteInChn == null) myData.NoteInChn = "";
                        myData.NoteInEng = rd.GetValue(2).ToString(); if (myData.NoteInEng == null) myData.NoteInEng = "";
                        myData.PropertieID = Convert.ToInt32(rd.GetValue(3).ToString());
                        myData.PorpertieName = rd.GetValue(4).ToString(); if (myData.PorpertieName == null) myData.PorpertieName = "";
                        myData.PorpertieNameEng = rd.GetValue(5).ToString(); if (myData.PorpertieNameEng == null) myData.PorpertieNameEng = "";
                        myData.ControlID = Convert.ToInt32(rd.GetValue(6).ToString());
                        myData.strChannelHint = rd.GetValue(7).ToString(); if (myData.strChannelHint == null) myData.strChannelHint = "";
                        myData.strChannelHintEn = rd.GetValue(8).ToString(); if (myData.strChannelHint == null) myData.strChannelHint = "";
                        myData.strType = rd.GetValue(9).ToString(); if (myData.strType == null) myData.strType = ""; ;
                        // Convert.ToBoolean accepts only "True" or "False" text in any case; other
                        // text throws and ends the load through the catch.
                        myData.Readonly = Convert.ToBoolean(rd.GetValue(10).ToString());
                        myData.minValue = Convert.ToInt32(rd.GetValue(11).ToString());
                        myData.maxValue = Convert.ToInt32(rd.GetValue(12).ToString());
                        CsConst.myAdvTableInfo.Add(myData);
                    }
                    rd.Close();
                }
                strTemp = "select * from AdvanceGatewayTargetConttrolItem";
                rd = DataModule.SearchAResultSQLDB(strTemp);
                if (rd != null)
                {
                    while (rd.Read())
                    {
                        int ID = Convert.ToInt32(rd.GetValue(0).ToString());
                        int PropertieID = Convert.ToInt32(rd.GetValue(1).ToString());
                        // Each control-item row goes into the first table row with the same ID and
                        // PropertieID; rows with no match are dropped, and column 2 is not read.
                        for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                        {
                            if ((CsConst.myAdvTableInfo[i].ID == ID) && (CsConst.myAdvTableInfo[i].PropertieID == PropertieID))
                            {
                                CsConst.myAdvTableInfo[i].ContorlName1 = rd.GetValue(3).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName1 == null) CsConst.myAdvTableInfo[i].ContorlName1 = "";
                                CsConst.myAdvTableInfo[i].ContorlName2 = rd.GetValue(4).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName2 == null) CsConst.myAdvTableInfo[i].ContorlName2 = "";
                                CsConst.myAdvTableInfo[i].ContorlName3 = rd.GetValue(5).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName3 == null) CsConst.myAdvTableInfo[i].ContorlName3 = "";
                                CsConst.myAdvTableInfo[i].ContorlName4 = rd.GetValue(6).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName4 == null) CsConst.myAdvTableInfo[i].ContorlName4 = "";
                                CsConst.myAdvTableInfo[i].ContorlName5 = rd.GetValue(7).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName5 == null) CsConst.myAdvTableInfo[i].ContorlName5 = "";
                                CsConst.myAdvTableInfo[i].ContorlName6 = rd.GetValue(8).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName6 == null) CsConst.myAdvTableInfo[i].ContorlName6 = "";
                                CsConst.myAdvTableInfo[i].ContorlName7 = rd.GetValue(9).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName7 == null) CsConst.myAdvTableInfo[i].ContorlName7 = "";
                                CsConst.myAdvTableInfo[i].ContorlName8 = rd.GetValue(10).ToString(); if (CsConst.myAdvTableInfo[i].ContorlName8 == null) CsConst.myAdvTableInfo[i].ContorlName8 = "";
                                CsConst.myAdvTableInfo[i].ControlItemChn = rd.GetValue(11).ToString(); if (CsConst.myAdvTableInfo[i].ControlItemChn == null) CsConst.myAdvTableInfo[i].ControlItemChn = "";
                                CsConst.myAdvTableInfo[i].ControlItemEng = rd.GetValue(12).ToString(); if (CsConst.myAdvTableInfo[i].ControlItemEng == null) CsConst.myAdvTableInfo[i].ControlItemEng = "";
                                break;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads every .json or .txt file in the uidFileList folder beside the executable and
        /// parses it with ReadDataFromJsonFile. A missing folder or unreadable file shows a message
        /// box and returns what was gathered so far.
        /// </summary>
        public List<UIDInfo> UploadJsonFileInfo()
        {
            try
            {
                String rootPath = Application.StartupPath + @"\uidFileList\"; //项目下的Debug文件夹下的uidFileList文件夹
                //根据路径path获取它下面所有的文件名  //这种路径表示访问窗体所在的执行目录（Debug文件夹）下的一个文件  
                DirectoryInfo di = new DirectoryInfo(rootPath);
                FileInfo[] fiArr = di.GetFiles();
                foreach (FileInfo item in fiArr)
                {
                    if (item.Name.EndsWith(".json") || item.Name.EndsWith(".txt"))
                    {
                        FileStream fr = new FileStream(item.FullName, FileMode.Open, FileAccess.Read);
                        byte[] strRead = new byte[fr.Length];//初始化缓冲区 
                        int readLen = strRead.Length;
                        fr.Read(strRead, 0, strRead.Length); //一次性读取全部文件内容 
                        // Encoding.ASCII turns each byte above 127 into '?', so non-ASCII text in
                        // a file does not survive the read.
                        string strContent = System.Text.Encoding.ASCII.GetString(strRead);
                        JsonReadResult = ReadDataFromJsonFile(strContent);
                        JsonReadResulList.Add(JsonReadResult);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                Debug.WriteLine(e.ToString());
            }
            return JsonReadResulList;
        }

        /// <summary>
        /// Json.NET first requires the text to be one JSON object; the text it writes back is then
        /// mapped onto UIDInfo by JavaScriptSerializer. Any failure returns a fresh default UIDInfo
        /// rather than null.
        /// </summary>
        public static UIDInfo ReadDataFromJsonFile(string sContent)
        {
            UIDInfo temp = new UIDInfo();
            try
            {
                JsonReader reader = new JsonTextReader(new StringReader(sContent));
                JObject jo = JObject.Load(reader);
                JavaScriptSerializer s = new JavaScriptSerializer();
                // When the JSON has a strUID key, the property setter runs and fills the decoded
                // type and ID fields.
                temp = s.Deserialize<UIDInfo>(jo.ToString());
                return temp;
            }
            catch
            {
                return temp;
            }
        }
        #endregion
        #region 2 读取表格

        /// <summary>
        /// Linear scan for the first row matching object type and property. An empty string means
        /// no match, an empty table, or a null table, whose exception is logged here.
        /// </summary>
        public static string getstrValue(int intTpe, int intPropetie)
        {
            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        value = CsConst.myAdvTableInfo[i].strType;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Returns 0 when nothing matches, so a real maximum of 0 cannot be told apart from a
        /// missing row.
        /// </summary>
        public static Int64 getMaxValue(int intTpe, int intPropetie)
        {
            Int64 value = 0;
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        value = CsConst.myAdvTableInfo[i].maxValue;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }
        public static Int64 getMinValue(int intTpe, int intPropetie)
        {
            Int64 value = 0;
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        value = CsConst.myAdvTableInfo[i].minValue;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Returns the row's Readonly flag, and false when nothing matches.
        /// </summary>
        public static bool getBoolValue(int intTpe, int intPropetie)
        {
            bool value = false;
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        value = CsConst.myAdvTableInfo[i].Readonly;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }
        /// <summary>
        /// Language 1 selects strChannelHint and 0 selects strChannelHintEn; any other language id
        /// returns an empty string even for a matching row.
        /// </summary>
        public static string getChannelHint(int intTpe, int intPropetie)
        {
            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        if (CsConst.iLanguageId == 1) {
                            value = CsConst.myAdvTableInfo[i].strChannelHint;
                        }else if(CsConst.iLanguageId ==0)
                        {
                            value = CsConst.myAdvTableInfo[i].strChannelHintEn;
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
            return value;
        }
        /// <summary>
        /// Returns 0 when nothing matches.
        /// </summary>
        public static int getControlID(int intTpe, int intPropetie)
        {
            int value = 0;
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        value = CsConst.myAdvTableInfo[i].ControlID;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Language 1 returns ContorlName1 and 0 returns ContorlName2; other language ids give an
        /// empty string.
        /// </summary>
        public static string getHint1(int intTpe, int intPropetie)
        {
            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        if (CsConst.iLanguageId == 1)
                        {
                            value = CsConst.myAdvTableInfo[i].ContorlName1;
                        }
                        else if (CsConst.iLanguageId == 0)
                        {
                            value = CsConst.myAdvTableInfo[i].ContorlName2;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }
        /// <summary>
        /// Same lookup as getHint1, using ContorlName3 for language 1 and ContorlName4 for language
        /// 0.
        /// </summary>
        public static string getHint2(int intTpe, int intPropetie)
        {
            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        if (CsConst.iLanguageId == 1)
                        {
                            value = CsConst.myAdvTableInfo[i].ContorlName3;
                        }
                        else if (CsConst.iLanguageId == 0)
                        {
                            value = CsConst.myAdvTableInfo[i].ContorlName4;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Language 1 returns ControlItemChn and 0 returns ControlItemEng.
        /// </summary>
        public static string getItemList(int intTpe, int intPropetie)
        {
            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        if (CsConst.iLanguageId == 1)
                        {
                            value = CsConst.myAdvTableInfo[i].ControlItemChn;
                        }
                        else if (CsConst.iLanguageId == 0)
                        {
                            value = CsConst.myAdvTableInfo[i].ControlItemEng;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Matches on ID only, so the note comes from the first row of that type, which is the
        /// lowest PropertieID given the load order.
        /// </summary>
        public static string getTargetString(int intTpe)
        {
            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe))
                    {
                        if (CsConst.iLanguageId == 0) value = CsConst.myAdvTableInfo[i].NoteInEng;
                        else if (CsConst.iLanguageId == 1) value = CsConst.myAdvTableInfo[i].NoteInChn;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return value;
        }

        /// <summary>
        /// Language 0 returns the Eng name and 1 the other; exceptions are swallowed silently.
        /// </summary>
        public static string getPropertieString(int intTpe, int intPropetie)
        {
            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        if (CsConst.iLanguageId == 0) value = CsConst.myAdvTableInfo[i].PorpertieNameEng;
                        else if (CsConst.iLanguageId == 1) value = CsConst.myAdvTableInfo[i].PorpertieName;
                        break;
                    }
                }
            }
            catch
            {
            }
            return value;
        }

        /// <summary>
        /// Returns the same text as getChannelHint for the same arguments.
        /// </summary>
        public static string getObjectIDStrHint(int intTpe, int intPropetie)
        {

            string value = "";
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if ((CsConst.myAdvTableInfo[i].ID == intTpe) && (CsConst.myAdvTableInfo[i].PropertieID == intPropetie))
                    {
                        if (CsConst.iLanguageId == 1)
                        {
                            value = CsConst.myAdvTableInfo[i].strChannelHint;
                        }
                        else if (CsConst.iLanguageId == 0)
                        {
                            value = CsConst.myAdvTableInfo[i].strChannelHintEn;
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
            return value;
        }

        /// <summary>
        /// Collects every property name for one object type in table order; a language id other
        /// than 0 or 1 gives an empty list.
        /// </summary>
        public static List<string> GerPropertieList(int intObjectType)
        {
            List<string> myList = new List<string>();
            try
            {
                for (int i = 0; i < CsConst.myAdvTableInfo.Count; i++)
                {
                    if (CsConst.myAdvTableInfo[i].ID == intObjectType)
                    {
                        if (CsConst.iLanguageId == 1)
                        {
                            myList.Add(CsConst.myAdvTableInfo[i].PorpertieName);
                        }
                        else if (CsConst.iLanguageId == 0)
                        {
                            myList.Add(CsConst.myAdvTableInfo[i].PorpertieNameEng);
                        }
                    }
                }
            }
            catch
            {
            }
            return myList;
        }
        #endregion

        #region 3 与网关交互
        /// <summary>
        /// Page 0 reads everything; otherwise the requested page is read together with any of pages
        /// 1, 2 and 4 whose flag is still false. Returns false at the first failed exchange.
        /// </summary>
        public bool DownloadZaudioFrmDeviceToBuf(string DevName, int PageIndex, int DeviceType)
        {
            string strTemp2 = DevName;
            // DevName must look like "subnet-device\name", e.g. "1-20\Lobby"; without a backslash
            // Split(...)[1] throws, and byte.Parse throws for IDs above 255, neither caught here.
            string strName = strTemp2.Split('\\')[1].Trim();
            string strTemp = DevName;
            DevName = strTemp.Split('\\')[0].Trim();
            byte bytSubnetID = 0, bytDeviceID = 0;

            {
                bytSubnetID = byte.Parse(DevName.Split('-')[0].ToString());
                bytDeviceID = byte.Parse(DevName.Split('-')[1].ToString());
            }
            //1 ============================================================			
            //名称
            byte[] buf = null;
            if (CsConst.isBackUp)
            {
                // In a backup the name is fetched first with 0x000E; a failed send aborts the
                // whole read.
                if (!CsConst.mySends.AddBufToSndList(buf, 0x000E,
                                                          bytSubnetID,
                                                          bytDeviceID,
                                                          false,
                                                          true,
                                                          true,
                                                          false, DevicestrIP))
                    return false;
                byte[] byt = new byte[20];
                for (int i = 0; i < 20; i++)
                {
                    // The 20 name bytes start at offset 25 of the reply buffer.
                    byt[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                }
                this.DeviceName = bytSubnetID + "-" + bytDeviceID + "\\" + HDLPF.Byte2String(byt);
                HDLUDP.TimeBetwnNext(20);
            }

            // Page 3 has no catch-up flag check, so clock, drivers and address are read only for
            // page 0 or 3.
            if (PageIndex == 0 || PageIndex == 1 || MyRead2UpFlags[0] == false)
            {
                if (deviceLists == null)
                    deviceLists = new renvetoAdvanceGatewayDeviceList();
                //2 ============================================================
                //下载设备文件信息

                {
                    if (!GetNameList(bytSubnetID, bytDeviceID, 1)) return false;
                }
                // Sorted by subnet, then device ID: 1-5, 1-20, 2-1. List.Sort is unstable, so
                // entries with equal IDs may swap.
                deviceLists.fileNameList.Sort((DeviceFileInfo p1, DeviceFileInfo p2) =>
                {
                    int result = 0;
                    if (p1.myUIDInfo.bytSubnetID.CompareTo(p2.myUIDInfo.bytSubnetID) < 0)
                        result = -1;
                    else if (p1.myUIDInfo.bytSubnetID.CompareTo(p2.myUIDInfo.bytSubnetID) > 0)
                        result = 1;
                    else
                    {
                        if (p1.myUIDInfo.bytDeviceID.CompareTo(p2.myUIDInfo.bytDeviceID) < 0)
                            result = -1;
                        else if (p1.myUIDInfo.bytDeviceID.CompareTo(p2.myUIDInfo.bytDeviceID) > 0)
                            result = 1;
                        else result = 0;
                    }
                    return result;
                }
                );

                // Progress is reported only while the shared background worker is running.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
                // Set only after a successful listing, so a failed page is read again on the next
                // call.
                MyRead2UpFlags[0] = true;
            }
            if (PageIndex == 0 || PageIndex == 2 || MyRead2UpFlags[1] == false)
            {
                if (scenesLists == null)
                    scenesLists = new renvetoAdvanceGatewayDeviceList();

                //3 ============================================================
                //下载场景文件信息
                {
                    if (!GetNameList(bytSubnetID, bytDeviceID, 2)) return false;
                }
                // Scenes are ordered by zone, then scene number.
                scenesLists.fileNameList.Sort((DeviceFileInfo p1, DeviceFileInfo p2) =>
                {
                    int result = 0;
                    if (p1.myUIDInfo.bytZoneID.CompareTo(p2.myUIDInfo.bytZoneID) < 0)
                        result = -1;
                    else if (p1.myUIDInfo.bytZoneID.CompareTo(p2.myUIDInfo.bytZoneID) > 0)
                        result = 1;
                    else
                    {
                        if (p1.myUIDInfo.bytScenID.CompareTo(p2.myUIDInfo.bytScenID) < 0)
                            result = -1;
                        else if (p1.myUIDInfo.bytScenID.CompareTo(p2.myUIDInfo.bytScenID) > 0)
                            result = 1;
                        else result = 0;
                    }
                    return result;
                }
                );
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
                MyRead2UpFlags[1] = true;
            }

            if (PageIndex == 0 || PageIndex == 3)
            {
                // A new array is allocated before the request, so a failed request leaves it
                // zeroed as the method returns false.
                DateTimeAry = new byte[7];
                //4 主机当前时间
                if (CsConst.mySends.AddBufToSndList(null, 0xDA00, bytSubnetID,
                                                bytDeviceID, false, true, true, false, DevicestrIP))
                {
                    for (int j = 0; j < 7; j++)
                    {
                        DateTimeAry[j] = CsConst.myReceiveTmp.myRevBuf[25 + j];
                    }
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(21);
                //5 网关的基本信息
                if (!getDriverInfo(bytSubnetID, bytDeviceID))
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(22);
                //6 基本信息（网关地址）
                byte[] byt = new byte[4];
                // The same four bytes go into bytParam1-4 while IsCheckParam4 is raised for this
                // exchange.
                byt[1] = 0x01;
                byt[2] = 0x0D;
                byt[3] = 0x01;
                CsConst.IsCheckParam4 = true;
                CsConst.bytParam1 = byt[0];
                CsConst.bytParam2 = byt[1];
                CsConst.bytParam3 = byt[2];
                CsConst.bytParam4 = byt[3];
                if (CsConst.mySends.AddBufToSndList(byt, 0x1450,
                                                 bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                {
                    // Reply bytes 29 to 36 become arayJW.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, arayJW, 0, arayJW.Length);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    // IsCheckParam4 is lowered on both the failure and success paths.
                    CsConst.IsCheckParam4 = false;
                    return false;
                }
                CsConst.IsCheckParam4 = false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(23);
                MyRead2UpFlags[2] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

            if (PageIndex == 0 || PageIndex == 4 || MyRead2UpFlags[3] == false)
            {
                if (logicLists == null)
                    logicLists = new renvetoAdvanceGatewayDeviceList();
                //8 ============================================================
                //下载逻辑文件信息
                {
                    if (!GetNameList(bytSubnetID, bytDeviceID, 3)) return false;
                }
                // Logic files are ordered by intLogicID; equal IDs compare as 0.
                logicLists.fileNameList.Sort((DeviceFileInfo p1, DeviceFileInfo p2) =>
                {
                    int result = 0;
                    if (p1.myUIDInfo.intLogicID.CompareTo(p2.myUIDInfo.intLogicID) < 0)
                        result = -1;
                    else if (p1.myUIDInfo.intLogicID.CompareTo(p2.myUIDInfo.intLogicID) > 0)
                        result = 1;
                    return result;
                }
                );
                MyRead2UpFlags[3] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);
            buf = null; //释放资源
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Writes the in-memory model back. Page 0 runs devices, scenes, clock, address, boot.sys
        /// and logic in that order; any other page runs only its own part. The first failed step
        /// returns false and leaves later steps unsent.
        /// </summary>
        public bool UploadInfosToDevice(string DevName, int intDeviceType, int intActivePage)
        {
            string strTemp2 = DevName;
            string strName = strTemp2.Split('\\')[1].Trim();
            string strTemp = DevName;
            DevName = strTemp.Split('\\')[0].Trim();

            byte bytSubnetID = 0;
            byte bytDeviceID = 0;
            {
                bytSubnetID = byte.Parse(DevName.Split('-')[0].ToString());
                bytDeviceID = byte.Parse(DevName.Split('-')[1].ToString());
            }
            byte[] buf = null;
            // During a restore the gateway is renamed first to the name part of DevName.
            if (CsConst.isRestore)
            {
                //先恢复名称
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubnetID, bytDeviceID, strName, intDeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

            }

            //2 上传文件

            if (intActivePage == 0 || intActivePage == 1)
            {
                // Device files go first; a failure stops before scenes are touched.
                if (!UploadFile(bytSubnetID, bytDeviceID, 1))
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
            }
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (!UploadFile(bytSubnetID, bytDeviceID, 2))
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
            }
            if (intActivePage == 0 || intActivePage == 3)
            {
                buf = new byte[7];
                //3 当前时间
                if (!CsConst.isRestore)
                {
                    // The clock is written only outside a restore, using the bytes the last page-3
                    // read stored.
                    for (int i = 0; i < 7; i++)
                    {
                        buf[i] = DateTimeAry[i];
                    }
                    if (CsConst.mySends.AddBufToSndList(buf, 0xDA02,
                                                  bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(100);
                    }
                    else
                        return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(21);
                //4 基本信息（网关地址）
                buf = new byte[12];
                // The same four header bytes as the 0x1450 read, followed by the eight arayJW
                // bytes, give 12.
                buf[1] = 0x01;
                buf[2] = 0x0D;
                buf[3] = 0x01;
                Array.Copy(arayJW, 0, buf, 4, arayJW.Length);
                CsConst.IsCheckParam4 = true;
                CsConst.bytParam1 = buf[0];
                CsConst.bytParam2 = buf[1];
                CsConst.bytParam3 = buf[2];
                CsConst.bytParam4 = buf[3];
                if (CsConst.mySends.AddBufToSndList(buf, 0x1452,
                                                 bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    CsConst.IsCheckParam4 = false;
                    return false;
                }
                CsConst.IsCheckParam4 = false;

                // boot.sys is rebuilt from driverList and uploaded as part of page 3.
                if (!UploadFile(bytSubnetID, bytDeviceID, 4))
                    return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

            //5 逻辑文件  
            if (intActivePage == 0 || intActivePage == 4)
            {
                if (!UploadFile(bytSubnetID, bytDeviceID, 3))
                    return false;
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }


        /// <summary>
        /// Sends each file CreatFile wrote for one type: 1 device, 2 scene, 3 logic, 4 boot. Each
        /// file starts with a header giving its gateway path and size, then requests queued in
        /// CsConst.myUploadFileForAdvGateway are answered until
        /// CsConst.isUploadFileFinishForAdvGateway becomes true.
        /// </summary>
        public bool UploadFile(byte bytSubnetID, byte bytDeviceID, byte bytType)
        {
            //本机要上传的文件目录
            bool temFlag = true;
            try
            {
                // CreatFile empties uidFileList first, so only the files of this type that it
                // writes now are uploaded. If nothing is marked for saving (and this is not a
                // restore), no .json file is sent and the result is true.
                if (!CreatFile(bytType)) return false;
                String rootPath = Application.StartupPath + @"\uidFileList\";
                DirectoryInfo di = new DirectoryInfo(rootPath);
                int fk = 0;
                foreach (FileInfo item in di.GetFiles())
                {
                    // Type 1 also sends buspro_config.sys, which goes under /driver; type 4 sends
                    // whatever .sys or .json it finds to /boot.sys, and a type outside 1 to 4
                    // leaves the path empty.
                    if (item.Name.EndsWith(".json") || item.Name.EndsWith(".sys"))
                    {
                        FileStream fr = new FileStream(item.FullName, FileMode.Open, FileAccess.Read);
                        byte[] m = new byte[fr.Length];//初始化缓冲区 
                        int fileLength = m.Length;
                        fr.Read(m, 0, m.Length); //一次性读取全部文件内容
                        fr.Flush(); fr.Close();
                        byte[] buf = null;
                        string temstrName = "";
                        //1 文件头
                        if (bytType == 1)
                        { //light
                            if (item.Name.EndsWith(".sys"))
                            {
                                temstrName = sDriverPath + "/" + item.Name;
                            }
                            else
                            {
                                temstrName = sDevicePath + "/" + item.Name; ;
                            }
                        }
                        else if (bytType == 2)
                        { //scene
                            temstrName = sScenePath + "/" + item.Name;
                        }
                        else if (bytType == 3)
                        { //logic
                            temstrName = sLogicPath + "/" + item.Name;
                        }
                        else if (bytType == 4)
                        { //sys
                            temstrName = sBootPath;
                        }
                        // Header: byte 0 is 0, bytes 1-4 the length big-endian, then the path and
                        // one spare byte. A 300-byte file at "/device/10010305.json" (21
                        // characters) gives a 27-byte buffer with bytes 1-4 = 00 00 01 2C.
                        buf = new byte[5 + temstrName.Length + 1];
                        buf[0] = 0;
                        buf[1] = System.Convert.ToByte((fileLength & 0xff000000) >> 24);
                        buf[2] = System.Convert.ToByte((fileLength & 0xff0000) >> 16);
                        buf[3] = System.Convert.ToByte((fileLength & 0xff00) >> 8);
                        buf[4] = System.Convert.ToByte(fileLength & 0xff);

                        byte[] byt = HDLUDP.StringToByte(temstrName);
                        Array.Copy(byt, 0, buf, 5, byt.Length);
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = buf[0];
                        // The finish flag and request queue are reset before the header goes out,
                        // so neither carries over from the previous file.
                        CsConst.isUploadFileFinishForAdvGateway = false;
                        CsConst.myUploadFileForAdvGateway = new Queue<byte[]>();
                        CsConst.isStopDealImageBackground = false;
                        var flag = false;
                        DateTime dtCurrrent = System.DateTime.Now;
                        DateTime dt = System.DateTime.Now;
                        if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE, bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                        {
                            // The target IDs are published through CsConst once the header is
                            // accepted, and the wait timer starts from this point.
                            CsConst.CurrentUploadFiLeSubnetIDForAdvGateway = bytSubnetID;
                            CsConst.CurrentUploadFiLeDeviceIDForAdvGateway = bytDeviceID;
                            dtCurrrent = System.DateTime.Now;
                            // A busy loop with no pause; it ends when the finish flag is set, when
                            // isStopDealImageBackground is set (result false), or on the timeout
                            // below.
                            while (CsConst.isUploadFileFinishForAdvGateway == false)
                            {
                                if (CsConst.isStopDealImageBackground == true)
                                {
                                    temFlag = false;
                                    break;
                                }
                                if (flag == false)
                                {
                                    if (CsConst.myUploadFileForAdvGateway.Count > 0)
                                    {
                                        flag = true;
                                        byte[] byt1 = CsConst.myUploadFileForAdvGateway.Dequeue();
                                        // Each queued request is a 4-byte big-endian offset and a
                                        // 2-byte length; 00 00 01 00 00 64 asks for 100 bytes at
                                        // offset 256.
                                        int iLength = byt1[4] * 256 + byt1[5];
                                        buf = new byte[iLength + 1 + 4 + 2];
                                        long iPosition = (System.Convert.ToInt64(byt1[0]) << 24) + (byt1[1] << 16) + (byt1[2] << 8) + byt1[3];
                                        // Reply layout: byte 0 is 1, then the four offset bytes
                                        // echoed, the requested length, and the data from byte 7.
                                        buf[0] = 1;
                                        Array.Copy(byt1, 0, buf, 1, 4);
                                        // A request past the end copies only what remains: for a
                                        // 300-byte file, offset 256 with length 100 copies 44
                                        // bytes, the last 56 bytes of the 107-byte buffer stay
                                        // zero, and the length field still reads 100.
                                        if ((iLength + iPosition) > m.Length)
                                        {
                                            buf[5] = System.Convert.ToByte(iLength / 256);
                                            buf[6] = System.Convert.ToByte(iLength % 256);
                                            Array.Copy(m, iPosition, buf, 7, m.Length - iPosition);
                                        }
                                        else
                                        {
                                            buf[5] = System.Convert.ToByte(iLength / 256);
                                            buf[6] = System.Convert.ToByte(iLength % 256);
                                            Array.Copy(m, iPosition, buf, 7, iLength);
                                        }
                                        // Chunk replies use false for the last three send flags,
                                        // unlike the header, and the send result is not checked.
                                        CsConst.mySends.AddBufToSndList(buf, 0xAEAE, bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP);
                                        flag = false;
                                    }
                                    else
                                    {
                                        dt = System.DateTime.Now;
                                        // Checked only while the queue is empty. dtCurrrent is set
                                        // once after the header, so the 1000 * 60 limit on
                                        // Compare2 counts from the header, not from the last
                                        // chunk.
                                        if (RENVETOSysPF.Compare2(dt, dtCurrrent) > 1000 * 60)
                                        {
                                            CsConst.IsCheckParam1 = false;
                                            return false; // error
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {

                            CsConst.IsCheckParam1 = false;
                            return false;
                        }
                        CsConst.IsCheckParam1 = false;
                        if (!temFlag) return false;
                        if (bytType == 1)
                        {
                            // Progress maps into 0-10 for devices, 10-20 for scenes and 30-40 for
                            // logic using the folder's file count; type 4 reports a flat 22.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 * fk / di.GetFiles().Length);

                        }
                        else if (bytType == 2)
                        {
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 * fk / di.GetFiles().Length + 10);
                        }
                        else if (bytType == 3)
                        {
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 * fk / di.GetFiles().Length + 30);
                        }
                        else if (bytType == 4)
                        {
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(22);
                        }
                        fk++;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                // Any exception, such as a missing folder or a failed read, turns into false.
                temFlag = false;
            }
            return temFlag;
        }

        /// <summary>
        /// Rebuilds the uidFileList folder for one type: deletes everything in it, then writes one
        /// JSON per entry marked isSave, or every entry during a restore, named after its strUID.
        /// The folder must already exist; otherwise GetFiles throws and the method returns false.
        /// </summary>
        public bool CreatFile(byte bytType)
        {
            try
            {
                String rootPath = Application.StartupPath + @"\uidFileList\";
                DirectoryInfo di = new DirectoryInfo(rootPath);
                foreach (var item in di.GetFiles())
                {
                    // Emptying the folder matters because UploadFile sends each .json and .sys
                    // file it finds there.
                    if (File.Exists(item.FullName))
                        File.Delete(item.FullName);
                }
                if (bytType == 1)
                {
                    FileStream fs = null;
                    JavaScriptSerializer s = null;
                    if (deviceLists != null)
                    {
                        if (deviceLists.fileNameList != null && deviceLists.fileNameList.Count > 0)
                        {
                            for (int i = 0; i < deviceLists.fileNameList.Count; i++)
                            {

                                var itemInfo = deviceLists.fileNameList[i];
                                if (itemInfo != null && itemInfo.myUIDInfo != null)
                                {// if file isChange
                                    if (CsConst.isRestore || itemInfo.myUIDInfo.isSave)
                                    {
                                        UIDInfoForUpload temp_UIDInfoForUpload = new UIDInfoForUpload();
                                        temp_UIDInfoForUpload.module = itemInfo.myUIDInfo.module;
                                        temp_UIDInfoForUpload.name = itemInfo.myUIDInfo.name;
                                        temp_UIDInfoForUpload.uid = itemInfo.myUIDInfo.uid;
                                        // objects, each function list and each attr must be
                                        // non-null; a null anywhere throws and the method returns
                                        // false. getDeviceInfo supplies objects, function lists
                                        // and attr for entries it has read.
                                        for (int j = 0; j < itemInfo.myUIDInfo.objects.Count; j++)
                                        {
                                            UIDObjectInfoForUpload temp_UIDObjectInfo = new UIDObjectInfoForUpload();
                                            temp_UIDObjectInfo.function = new List<FunctionInfoForUpload>();
                                            temp_UIDObjectInfo.name = itemInfo.myUIDInfo.objects[j].name;
                                            temp_UIDObjectInfo.type = itemInfo.myUIDInfo.objects[j].type;
                                            for (int k = 0; k < itemInfo.myUIDInfo.objects[j].function.Count; k++)
                                            {
                                                FunctionInfoForUpload temp_FunctionInfo = new FunctionInfoForUpload();
                                                temp_FunctionInfo.sid = itemInfo.myUIDInfo.objects[j].function[k].sid;
                                                temp_FunctionInfo.attr = new attrInfoForUpload();
                                                temp_FunctionInfo.attr.maxValue = itemInfo.myUIDInfo.objects[j].function[k].attr.maxValue;
                                                temp_FunctionInfo.attr.minValue = itemInfo.myUIDInfo.objects[j].function[k].attr.minValue;
                                                temp_FunctionInfo.attr.readOnly = itemInfo.myUIDInfo.objects[j].function[k].attr.readOnly;
                                                temp_FunctionInfo.attr.type = itemInfo.myUIDInfo.objects[j].function[k].attr.type;
                                                temp_UIDObjectInfo.function.Add(temp_FunctionInfo);
                                            }
                                            temp_UIDInfoForUpload.objects.Add(temp_UIDObjectInfo);
                                        }
                                        String name = itemInfo.myUIDInfo.strUID;
                                        // FileMode.Create overwrites any file of that name, e.g.
                                        // "10010305.json".
                                        fs = new FileStream(rootPath + name + ".json", FileMode.Create);
                                        s = new JavaScriptSerializer();
                                        // Upload files are written by Json.NET as UTF-8, while
                                        // reads in this class go through JavaScriptSerializer.
                                        var MyInfoAsJson = JsonConvert.SerializeObject(temp_UIDInfoForUpload);
                                        var MyInfoAsJson1 = System.Text.Encoding.UTF8.GetBytes(MyInfoAsJson);
                                        fs.Write(MyInfoAsJson1, 0, MyInfoAsJson1.Length);

                                        fs.Close();
                                    }
                                    {
                                        //修改本地Buspro_config.sys   
                                        String name = itemInfo.myUIDInfo.strUID;
                                        // This block runs for every listed device, saved or not,
                                        // so buspro_config.sys lists all devices in list order;
                                        // the first entry creates the file and later ones append.
                                        String name1 = rootPath + "buspro_config.sys";
                                        if (File.Exists(name1))
                                            fs = new FileStream(name1, FileMode.Append, FileAccess.Write);
                                        else
                                            fs = new FileStream(name1, FileMode.Create, FileAccess.Write);
                                        StreamWriter m_streamWriter = new StreamWriter(fs);
                                        // One line per listed device is appended in the form
                                        // ":UID=SSDD", with the subnet and device ID as two hex
                                        // digits each. Example: ":20010305=0305".
                                        m_streamWriter.WriteLine(":" + name + "=" + itemInfo.myUIDInfo.bytSubnetID.ToString("X2") + itemInfo.myUIDInfo.bytDeviceID.ToString("X2") );
                                        m_streamWriter.Close();
                                        fs.Close();
                                        // isSave is cleared here, outside the write condition.
                                        itemInfo.myUIDInfo.isSave = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (bytType == 2)
                {
                    FileStream fs = null;
                    JavaScriptSerializer s = null;
                    if (scenesLists != null)
                    {
                        if (scenesLists.fileNameList != null && scenesLists.fileNameList.Count > 0)
                        {
                            for (int i = 0; i < scenesLists.fileNameList.Count; i++)
                            {

                                var itemInfo = scenesLists.fileNameList[i];
                                if (itemInfo != null && itemInfo.myUIDInfo != null)
                                {// if file isChange
                                    if (CsConst.isRestore || itemInfo.myUIDInfo.isSave)
                                    {
                                        SceneInfoForUpload temp_SceneInfoForUpload = new SceneInfoForUpload();
                                        temp_SceneInfoForUpload.module = itemInfo.myUIDInfo.module;
                                        temp_SceneInfoForUpload.name = itemInfo.myUIDInfo.name;
                                        // Example sid: "20010305" + "00000000" =
                                        // "2001030500000000".
                                        temp_SceneInfoForUpload.sid = itemInfo.myUIDInfo.strUID + "00000000";
                                        for (int j = 0; j < itemInfo.myUIDInfo.objects.Count; j++)
                                        {
                                            SceneObjectInfoForUpload temp_SceneObjectInfo = new SceneObjectInfoForUpload();

                                            temp_SceneObjectInfo.sid = itemInfo.myUIDInfo.objects[j].sid;
                                            temp_SceneObjectInfo.value = itemInfo.myUIDInfo.objects[j].value;

                                            temp_SceneInfoForUpload.objects.Add(temp_SceneObjectInfo);
                                        }
                                        String name = itemInfo.myUIDInfo.strUID;
                                        fs = new FileStream(rootPath + name + ".json", FileMode.Create);
                                        s = new JavaScriptSerializer();
                                        var MyInfoAsJson = JsonConvert.SerializeObject(temp_SceneInfoForUpload);
                                        var MyInfoAsJson1 = System.Text.Encoding.UTF8.GetBytes(MyInfoAsJson);
                                        fs.Write(MyInfoAsJson1, 0, MyInfoAsJson1.Length);

                                        fs.Close();
                                        itemInfo.myUIDInfo.isSave = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (bytType == 3)
                {
                    FileStream fs = null;
                    JavaScriptSerializer s = null;
                    if (logicLists != null)
                    {
                        if (logicLists.fileNameList != null && logicLists.fileNameList.Count > 0)
                        {
                            for (int i = 0; i < logicLists.fileNameList.Count; i++)
                            {

                                var itemInfo = logicLists.fileNameList[i];
                                if (itemInfo != null && itemInfo.myUIDInfo != null)
                                {// if file isChange
                                    if (CsConst.isRestore || itemInfo.myUIDInfo.isSave)
                                    {
                                        LogicObjectInfoForUpload temp_LogicObjectInfoForUpload = new LogicObjectInfoForUpload();
                                        temp_LogicObjectInfoForUpload.module = itemInfo.myUIDInfo.module;
                                        temp_LogicObjectInfoForUpload.name = itemInfo.myUIDInfo.name;
                                        // Example sid for logic 7 on buspro: "30010007" +
                                        // "01000000" = "3001000701000000".
                                        temp_LogicObjectInfoForUpload.sid = itemInfo.myUIDInfo.strUID + "01000000";
                                        temp_LogicObjectInfoForUpload.param = new myparamForUpload();
                                        if (itemInfo.myUIDInfo.param != null)
                                        {
                                            temp_LogicObjectInfoForUpload.param.delay = itemInfo.myUIDInfo.param.delay;
                                            temp_LogicObjectInfoForUpload.param.operatorX = itemInfo.myUIDInfo.param.operatorX;
                                            temp_LogicObjectInfoForUpload.param.trigger = itemInfo.myUIDInfo.param.trigger;
                                        }
                                        temp_LogicObjectInfoForUpload.time = itemInfo.myUIDInfo.time;
                                        temp_LogicObjectInfoForUpload.sunrise = itemInfo.myUIDInfo.sunrise;
                                        temp_LogicObjectInfoForUpload.date = new mydateForUpload();
                                        if (itemInfo.myUIDInfo.date != null)
                                        {
                                            temp_LogicObjectInfoForUpload.date.chinese_calendar = itemInfo.myUIDInfo.date.chinese_calendar;
                                            temp_LogicObjectInfoForUpload.date.date = itemInfo.myUIDInfo.date.date;
                                            temp_LogicObjectInfoForUpload.date.type = itemInfo.myUIDInfo.date.type;
                                            temp_LogicObjectInfoForUpload.date.week = itemInfo.myUIDInfo.date.week;
                                        }
                                        // Guarantees week is written as [] rather than null.
                                        if (temp_LogicObjectInfoForUpload.date.week == null)
                                            temp_LogicObjectInfoForUpload.date.week = new int[0];

                                        temp_LogicObjectInfoForUpload.input = new List<myinputForUpload>();
                                        temp_LogicObjectInfoForUpload.output = new List<myoutputForUpload>();
                                        // input and output must be non-null; GetNameList sets
                                        // defaults for each logic entry and getDeviceInfo replaces
                                        // them with new lists.
                                        for (int j = 0; j < itemInfo.myUIDInfo.input.Count; j++)
                                        {
                                            if (itemInfo.myUIDInfo.input[j] != null)
                                            {
                                                myinputForUpload temp_myinputForUpload = new myinputForUpload();
                                                temp_myinputForUpload.compare = itemInfo.myUIDInfo.input[j].compare;
                                                temp_myinputForUpload.continueX = itemInfo.myUIDInfo.input[j].continueX;
                                                temp_myinputForUpload.sid = itemInfo.myUIDInfo.input[j].sid;
                                                temp_myinputForUpload.value = itemInfo.myUIDInfo.input[j].value;
                                                temp_LogicObjectInfoForUpload.input.Add(temp_myinputForUpload);
                                            }
                                        }
                                        for (int j = 0; j < itemInfo.myUIDInfo.output.Count; j++)
                                        {
                                            // Outputs with no objects are dropped, which matches
                                            // what getDeviceInfo keeps on read.
                                            if (itemInfo.myUIDInfo.output[j] != null && itemInfo.myUIDInfo.output[j].objects != null && itemInfo.myUIDInfo.output[j].objects.Count > 0)
                                            {
                                                myoutputForUpload temp_myoutputForUpload = new myoutputForUpload();
                                                temp_myoutputForUpload.objects = itemInfo.myUIDInfo.output[j].objects;
                                                temp_LogicObjectInfoForUpload.output.Add(temp_myoutputForUpload);
                                            }
                                        }
                                        String name = itemInfo.myUIDInfo.strUID;
                                        fs = new FileStream(rootPath + name + ".json", FileMode.Create);
                                        s = new JavaScriptSerializer();
                                        var MyInfoAsJson = JsonConvert.SerializeObject(temp_LogicObjectInfoForUpload);
                                        var MyInfoAsJson1 = System.Text.Encoding.UTF8.GetBytes(MyInfoAsJson);
                                        fs.Write(MyInfoAsJson1, 0, MyInfoAsJson1.Length);
                                        fs.Close();
                                        itemInfo.myUIDInfo.isSave = false;
                                    }
                                }

                            }
                        }
                    }
                }
                else if (bytType == 4)
                {
                    // The file starts with ":buspro" and then one ":name" line per other driver,
                    // each ended by '\n'; a buspro entry in driverList is skipped so it appears
                    // once. driverList ["buspro", "knx"] gives ":buspro\n:knx\n".
                    string name1 = rootPath + sBootPath;
                    FileStream fs = new FileStream(name1, FileMode.Create, FileAccess.Write);
                    StreamWriter m_streamWriter = new StreamWriter(fs);
                    m_streamWriter.Write(":");
                    m_streamWriter.Write(DriverType.buspro.ToString());
                    m_streamWriter.Write("\n");
                    for (int i = 0; i < driverList.Count; i++)
                    {
                        if (driverList[i] != DriverType.buspro.ToString())
                        {
                            m_streamWriter.Write(":");
                            m_streamWriter.Write(driverList[i]);
                            m_streamWriter.Write("\n");
                        }
                    }

                    m_streamWriter.Close();
                    fs.Close();
                }
            }
            catch
            {
                // Files written before the error stay in the folder, and UploadFile does not send
                // them because it stops on false.
                return false;
            }
            return true;

        }
        /// <summary>
        /// 从网关获取Json文件做列表
        /// </summary>
        /// <param name="bytSubnetID"></param>
        /// <param name="bytDeviceID"></param>
        /// <param name="bytType"></param>
        /// <returns></returns>
        public bool GetNameList(byte bytSubnetID, byte bytDeviceID, byte bytType)
        {
            // Lists one gateway folder (1 /device, 2 /scene, 3 /logic), resetting the matching
            // list first, then downloads each listed file through getDeviceInfo. Returns false if
            // any request fails.
            try
            {
                int sum = 0;
                byte[] buf = null;
                string path = "";
                if (bytType == 1)
                {
                    path = sDevicePath;
                    deviceLists.fileNameList = new List<DeviceFileInfo>();
                }
                else if (bytType == 2)
                {
                    path = sScenePath;
                    scenesLists.fileNameList = new List<DeviceFileInfo>();
                }
                else if (bytType == 3)
                {
                    path = sLogicPath;
                    logicLists.fileNameList = new List<DeviceFileInfo>();
                }

                // Sub-command 6 with page index 0 in bytes 1-2 asks for the count, read big-endian
                // from reply bytes 30 and 31; 00 0C means 12 files. A count of 0 leaves the list
                // empty and returns true.
                buf = new byte[5 + path.Length + 1];
                buf[0] = 6;
                byte[] byt1 = HDLUDP.StringToByte(path);
                Array.Copy(byt1, 0, buf, 5, byt1.Length);

                CsConst.IsCheckParam3 = true;
                CsConst.bytParam1 = buf[0];
                CsConst.bytParam2 = buf[1];
                CsConst.bytParam3 = buf[2];
                if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                               bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                {
                    sum = CsConst.myReceiveTmp.myRevBuf[30] * 256 + CsConst.myReceiveTmp.myRevBuf[31];
                    if (sum > 0)
                    {
                        if (bytType == 1)
                        {
                            deviceLists.iDeviceSum = sum;
                        }
                        else if (bytType == 2)
                        {
                            scenesLists.iDeviceSum = sum;
                        }
                        else if (bytType == 3)
                        {
                            logicLists.iDeviceSum = sum;
                        }
                        // j counts the name lines consumed so far; each later request asks for the
                        // page starting at 1 + j.
                        int j = 0;
                        while (true)
                        {
                            buf = new byte[5 + path.Length + 1];
                            buf[0] = 6;
                            buf[1] = System.Convert.ToByte((1 + j) / 256);
                            buf[2] = System.Convert.ToByte((1 + j) % 256);
                            byt1 = HDLUDP.StringToByte(path);
                            Array.Copy(byt1, 0, buf, 5, byt1.Length);

                            CsConst.IsCheckParam4 = true;
                            CsConst.bytParam1 = buf[0];
                            CsConst.bytParam2 = buf[1];
                            CsConst.bytParam3 = buf[2];
                            CsConst.bytParam4 = buf[3];
                            if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                                   bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                            {
                                int iLength = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                                // The length at reply offsets 25-26 covers the echoed request plus
                                // the name text, so the text is what remains and starts right
                                // after the echo.
                                iLength = iLength - buf.Length;
                                byte[] byt = new byte[iLength];
                                int iIndex = 25 + 2 + buf.Length;
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, iIndex, byt, 0, byt.Length);
                                String temp = HDLPF.Byte2String(byt);

                                // Names arrive newline-separated; a trailing newline leaves an
                                // empty last piece that still adds to j, so "a.json\nb.json\n"
                                // adds 3.
                                string[] strTemp = temp.Split('\n');
                                j = strTemp.Length + j;
                                for (int i = 0; i < strTemp.Length; i++)
                                {
                                    // Only pieces containing a dot are taken; the part before the
                                    // first dot becomes strUID, which decodes file type and IDs.
                                    if (strTemp[i].Contains("."))
                                    {
                                        DeviceFileInfo temp_DeviceFileInfo = new DeviceFileInfo();
                                        temp_DeviceFileInfo.myUIDInfo = new UIDInfo();
                                        temp_DeviceFileInfo.myUIDInfo.strFileName = strTemp[i];
                                        temp_DeviceFileInfo.myUIDInfo.strUID = strTemp[i].Split('.')[0];
                                        temp_DeviceFileInfo.myUIDInfo.isNeedDelete = false;
                                        temp_DeviceFileInfo.myUIDInfo.isNewAdd = false;
                                        temp_DeviceFileInfo.myUIDInfo.AddTypeListTmp = new List<int>();
                                        temp_DeviceFileInfo.myUIDInfo.isNeedUpadate = false;
                                        if (bytType == 1)
                                        {
                                            // An entry whose strUID is already in the list is not
                                            // added again, so repeated pages do not count twice.
                                            bool isForAdd = true;
                                            for (int e = 0; e < deviceLists.fileNameList.Count; e++)
                                            {
                                                if (deviceLists.fileNameList[e].myUIDInfo.strUID == temp_DeviceFileInfo.myUIDInfo.strUID)
                                                {
                                                    isForAdd = false;
                                                }
                                            }
                                            if (isForAdd)
                                                deviceLists.fileNameList.Add(temp_DeviceFileInfo);
                                        }
                                        else if (bytType == 2)
                                        {
                                            bool isForAdd = true;
                                            for (int e = 0; e < scenesLists.fileNameList.Count; e++)
                                            {
                                                if (scenesLists.fileNameList[e].myUIDInfo.strUID == temp_DeviceFileInfo.myUIDInfo.strUID)
                                                {
                                                    isForAdd = false;
                                                }
                                            }
                                            if (isForAdd)
                                                scenesLists.fileNameList.Add(temp_DeviceFileInfo);
                                        }
                                        else if (bytType == 3)
                                        {
                                            bool isForAdd = true;
                                            for (int e = 0; e < logicLists.fileNameList.Count; e++)
                                            {
                                                if (logicLists.fileNameList[e].myUIDInfo.strUID == temp_DeviceFileInfo.myUIDInfo.strUID)
                                                {
                                                    isForAdd = false;
                                                }
                                            }
                                            if (isForAdd)
                                                logicLists.fileNameList.Add(temp_DeviceFileInfo);
                                        }
                                    }
                                }

                                // Paging stops once the list holds at least the reported count;
                                // otherwise the next page is requested, and a failed page returns
                                // false.
                                HDLUDP.TimeBetwnNext(20);
                                bool flag = false;
                                if (bytType == 1)
                                {
                                    if (!(deviceLists.fileNameList.Count < deviceLists.iDeviceSum))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (bytType == 2)
                                {
                                    if (!(scenesLists.fileNameList.Count < scenesLists.iDeviceSum))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (bytType == 3)
                                {
                                    if (!(logicLists.fileNameList.Count < logicLists.iDeviceSum))
                                    {
                                        flag = true;
                                    }
                                }
                                if (!flag)
                                    continue;
                            }
                            else
                            {
                                CsConst.IsCheckParam4 = false;
                                return false;
                            }
                            break;
                        }
                        CsConst.IsCheckParam4 = false;
                    }
                }
                else
                {
                    CsConst.IsCheckParam3 = false;
                    return false;
                }
                CsConst.IsCheckParam3 = false;
                CsConst.IsCheckParam4 = false;
                // Files are then downloaded in list order; one failure returns false with later
                // entries left unfilled.
                if (sum > 0)
                {
                    if (bytType == 1)
                    {//light
                        if (deviceLists != null && deviceLists.fileNameList != null && deviceLists.fileNameList.Count > 0)
                        {
                            for (int i = 0; i < deviceLists.fileNameList.Count; i++)
                            {

                                if (deviceLists.fileNameList[i].myUIDInfo.objects == null) deviceLists.fileNameList[i].myUIDInfo.objects = new List<UIDObjectInfo>();
                                if (!getDeviceInfo(deviceLists.fileNameList[i].myUIDInfo, bytSubnetID, bytDeviceID)) return false;
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 * i / deviceLists.fileNameList.Count);
                            }
                        }
                    }
                    else if (bytType == 2)
                    {//scene
                        if (scenesLists != null && scenesLists.fileNameList != null && scenesLists.fileNameList.Count > 0)
                        {
                            for (int i = 0; i < scenesLists.fileNameList.Count; i++)
                            {
                                if (scenesLists.fileNameList[i].myUIDInfo.objects == null) scenesLists.fileNameList[i].myUIDInfo.objects = new List<UIDObjectInfo>();
                                if (!getDeviceInfo(scenesLists.fileNameList[i].myUIDInfo, bytSubnetID, bytDeviceID)) return false;
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 * i / scenesLists.fileNameList.Count + 10);
                            }
                        }
                    }
                    else if (bytType == 3)
                    {//logic
                        if (logicLists != null && logicLists.fileNameList != null && logicLists.fileNameList.Count > 0)
                        {
                            for (int i = 0; i < logicLists.fileNameList.Count; i++)
                            {
                                // Logic entries get empty defaults first, so these members are
                                // non-null even if the download below fails for that entry.
                                if (logicLists.fileNameList[i].myUIDInfo.objects == null) logicLists.fileNameList[i].myUIDInfo.objects = new List<UIDObjectInfo>();
                                if (logicLists.fileNameList[i].myUIDInfo.input == null) logicLists.fileNameList[i].myUIDInfo.input = new List<myinput>();
                                if (logicLists.fileNameList[i].myUIDInfo.output == null) logicLists.fileNameList[i].myUIDInfo.output = new List<myoutput>();
                                if (logicLists.fileNameList[i].myUIDInfo.param == null) logicLists.fileNameList[i].myUIDInfo.param = new myparam();
                                if (logicLists.fileNameList[i].myUIDInfo.date == null) logicLists.fileNameList[i].myUIDInfo.date = new mydate();
                                if (logicLists.fileNameList[i].myUIDInfo.time == null) logicLists.fileNameList[i].myUIDInfo.time = new List<string>();
                                if (!getDeviceInfo(logicLists.fileNameList[i].myUIDInfo, bytSubnetID, bytDeviceID)) return false;
                                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10 * i / logicLists.fileNameList.Count + 30);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                CsConst.IsCheckParam3 = false;
                CsConst.IsCheckParam4 = false; return false;
            }
            CsConst.IsCheckParam3 = false;
            CsConst.IsCheckParam4 = false;
            return true;
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <returns></returns>
        public bool DeleteFile(byte bytSubnetID, byte bytDeviceID, byte bytType)
        {
            // Applies pending removals to one list: isNewAdd entries are dropped locally only,
            // isNeedDelete entries are deleted on the gateway and then dropped. The first failed
            // delete returns false, leaving that entry and all earlier ones in place.
            string path = "";
            byte[] buf = null;
            int j = 0;
            // This local hides the field of the same name and points at the list bytType selects;
            // other types leave it null and the method returns true without doing anything.
            renvetoAdvanceGatewayDeviceList deviceLists = null;
            if (bytType == 1) //light
            {
                deviceLists = this.deviceLists;
            }
            else if (bytType == 2)//scene
            {
                deviceLists = this.scenesLists;
            }
            else if (bytType == 3)//logic
            {
                deviceLists = this.logicLists;
            }
            if (deviceLists != null)
            {
                //遍历，然后删除本地无用信息

                int tem = deviceLists.fileNameList.Count;
                // Walking backwards keeps the remaining indexes valid after RemoveAt.
                for (int i = deviceLists.fileNameList.Count - 1; i >= 0; i--)
                {
                    if (deviceLists.fileNameList[i].myUIDInfo.isNewAdd)
                    {
                        deviceLists.fileNameList.RemoveAt(i);
                    }
                    else
                    {
                        if (deviceLists.fileNameList[i].myUIDInfo.isNeedDelete)
                        {
                            path = "";
                            if (bytType == 1)
                            {
                                path = sDevicePath;
                            }
                            else if (bytType == 2)
                            {
                                path = sScenePath;
                            }
                            else if (bytType == 3)
                            {
                                path = sLogicPath;
                            }
                            path = path + "/" + deviceLists.fileNameList[i].myUIDInfo.strFileName;
                            buf = new byte[5 + path.Length + 1];
                            // Request: sub-command 8, four 0x55 bytes, then the full gateway path
                            // such as "/scene/20010305.json".
                            buf[0] = 8;
                            buf[1] = 0x55;
                            buf[2] = 0x55;
                            buf[3] = 0x55;
                            buf[4] = 0x55;
                            byte[] byt = HDLUDP.StringToByte(path);
                            Array.Copy(byt, 0, buf, 5, byt.Length);
                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = buf[0];
                            if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                                                    bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                            {
                                deviceLists.fileNameList.RemoveAt(i);
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            CsConst.IsCheckParam1 = false;
                        }
                    }
                    // Progress rises by position in the original count; tem cannot be 0 here
                    // because the loop would not run.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100 * j / tem);
                    j++;

                }
            }
            return true;
        }
        /// <summary>
        /// 更新驱动
        /// </summary>
        /// <param name="bytSubnetID"></param>
        /// <param name="bytDeviceID"></param>
        public void UpdateDriver(byte bytSubnetID, byte bytDeviceID)
        {
            // Sub-command 0x0B followed by "driver" and its NUL; the send's result is ignored.
            string path = "driver\0";
            byte[] buf = new byte[1 + path.Length];
            buf[0] = 0x0B;
            byte[] byt = HDLUDP.StringToByte(path);
            Array.Copy(byt, 0, buf, 1, byt.Length);
            CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                                                    bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP);
        }

        /// <summary>
        /// 重启设备
        /// </summary>
        /// <param name="bytSubnetID"></param>
        /// <param name="bytDeviceID"></param>
        public void RestartDevice(byte bytSubnetID, byte bytDeviceID)
        {
            // Sub-command 0x0A followed by "reboot" and its NUL; the send's result is ignored.
            string path = "reboot\0";
            byte[] buf = new byte[1 + path.Length];
            buf[0] = 0x0A;
            byte[] byt = HDLUDP.StringToByte(path);
            Array.Copy(byt, 0, buf, 1, byt.Length);
            CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                                                    bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP);
        }
        /// <summary>
        /// 更新设备列表
        /// </summary>
        /// <param name="bytSubnetID"></param>
        /// <param name="bytDeviceID"></param>
        public void UpdataDeviceList(byte bytSubnetID, byte bytDeviceID)
        {
            // Sub-command 0x09 followed by "update" and its NUL; the send's result is ignored.
            string path = "update\0";
            byte[] buf = new byte[1 + path.Length];
            buf[0] = 0x09;
            byte[] byt = HDLUDP.StringToByte(path);
            Array.Copy(byt, 0, buf, 1, byt.Length);
            CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                                                    bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP);

        }

        /// <summary>
        /// 获取启动驱动
        /// </summary>
        /// <param name="bytSubnetID"></param>
        /// <param name="bytDeviceID"></param>
        /// <returns></returns>
        public bool getDriverInfo(byte bytSubnetID, byte bytDeviceID)
        {
            // Downloads boot.sys with the same open, chunk-read and close sub-commands as
            // getDeviceInfo and keeps each line that starts with a single ':' as a driver name. A
            // failed open or an exception leaves driverList empty yet returns true; only a failed
            // chunk read returns false.
            try
            {
                driverList = new List<string>();
                string path = "";
                byte[] buf = null;
                byte[] serializableBytes = null;
                byte[] byt = null;
                path = sBootPath;
                buf = new byte[5 + path.Length + 1];
                buf[0] = 0x03;
                byt = HDLUDP.StringToByte(path);
                Array.Copy(byt, 0, buf, 5, byt.Length);
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = buf[0];
                if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                              bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                {
                    int intlen = 1024; //建议最大不要超过1024，网关工程会出错，存在丢包现象
                    // The file length is a big-endian 32-bit value at reply bytes 28 to 31.
                    long fileLength = (System.Convert.ToInt64(CsConst.myReceiveTmp.myRevBuf[28]) << 24) + (CsConst.myReceiveTmp.myRevBuf[29] << 16) + (CsConst.myReceiveTmp.myRevBuf[30] << 8) + CsConst.myReceiveTmp.myRevBuf[31];
                    MemoryStream received = new MemoryStream();
                    //1 计算文件的分块数
                    long fileCounts = 1;
                    // 2500 bytes give 2 full chunks plus a remainder of 452, so 3 chunks; a
                    // zero-length file gives none and the list stays empty.
                    fileCounts = fileLength / intlen;
                    if (fileLength % 1024 != 0)
                        fileCounts++;
                    //2 接收文件的内容

                    for (int i = 0; i < fileCounts; i++)
                    {
                        buf = new byte[7];
                        buf[0] = 0x04;
                        // Every chunk asks for 1024 bytes except a short last one: for 2500 bytes,
                        // chunk 2 asks for offset 2048 (00 00 08 00) and length 452 (01 C4).
                        if (fileLength % intlen != 0)
                        {
                            if (i < (fileCounts - 1))
                            {
                                buf[1] = System.Convert.ToByte((i * intlen & 0xff000000) >> 24);
                                buf[2] = System.Convert.ToByte((i * intlen & 0xff0000) >> 16);
                                buf[3] = System.Convert.ToByte((i * intlen & 0xff00) >> 8);
                                buf[4] = System.Convert.ToByte((i * intlen) % 256);
                                buf[5] = System.Convert.ToByte(intlen / 256);
                                buf[6] = System.Convert.ToByte(intlen % 256);
                            }
                            else if (i == (fileCounts - 1))
                            {
                                buf[1] = System.Convert.ToByte((i * intlen & 0xff000000) >> 24);
                                buf[2] = System.Convert.ToByte((i * intlen & 0xff0000) >> 16);
                                buf[3] = System.Convert.ToByte((i * intlen & 0xff00) >> 8);
                                buf[4] = System.Convert.ToByte((i * intlen) % 256);
                                buf[5] = System.Convert.ToByte((fileLength % intlen) / 256);
                                buf[6] = System.Convert.ToByte((fileLength % intlen) % 256);
                            }
                        }
                        else
                        {
                            buf[1] = System.Convert.ToByte((i * intlen & 0xff000000) >> 24);
                            buf[2] = System.Convert.ToByte((i * intlen & 0xff0000) >> 16);
                            buf[3] = System.Convert.ToByte((i * intlen & 0xff00) >> 8);
                            buf[4] = System.Convert.ToByte((i * intlen) % 256);
                            buf[5] = System.Convert.ToByte(intlen / 256);
                            buf[6] = System.Convert.ToByte(intlen % 256);
                        }
                        // The first five request bytes go into bytParam1-5 with IsCheckParam5
                        // raised for the exchange.
                        CsConst.IsCheckParam5 = true;
                        CsConst.bytParam1 = buf[0];
                        CsConst.bytParam2 = buf[1];
                        CsConst.bytParam3 = buf[2];
                        CsConst.bytParam4 = buf[3];
                        CsConst.bytParam5 = buf[4];
                        if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                               bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                        {
                            int iLength = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                            // Data starts at reply offset 34; the count is capped by the reply's
                            // length minus 7, by the size asked for and by the buffer's size.
                            int iCount = Math.Min(iLength - 7, buf[5] * 256 + buf[6]);
                            iCount = Math.Min(iCount, CsConst.myReceiveTmp.myRevBuf.Length - 34);
                            // Writing at i * 1024 places each chunk by its index, not by the order
                            // replies arrive.
                            received.Position = (long)i * intlen;
                            received.Write(CsConst.myReceiveTmp.myRevBuf, 34, iCount);
                            HDLUDP.TimeBetwnNext(20);

                            //添加关闭fb的fd参数
                            if (i == (fileCounts - 1))
                            {
                                // After the last chunk sub-command 0x05 is sent; its result only
                                // decides whether to pause.
                                buf = new byte[1];
                                buf[0] = 0x05;

                                if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                                               bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                //3 读取系统文件内容
                                serializableBytes = received.ToArray();
                                string strUtf8 = System.Text.Encoding.ASCII.GetString(serializableBytes);
                                string[] strTempList = strUtf8.Split(System.Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                for (int j = 0; j < strTempList.Length; j++)
                                {
                                    if (strTempList[j] != null && strTempList[j] != "")
                                    {
                                        // ":knx" becomes "knx"; lines beginning "::" are skipped,
                                        // and every ':' in a kept line is removed, not just the
                                        // first.
                                        if (strTempList[j].StartsWith(":") && strTempList[j].Substring(1, 1) != ":")
                                        {
                                            string tempStr = strTempList[j];
                                            tempStr = tempStr.Replace(":", "");
                                            driverList.Add(tempStr);
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            CsConst.IsCheckParam5 = false;
                            return false;
                        }
                    }
                }
                else
                {
                    driverList = new List<string>();
                    CsConst.IsCheckParam1 = false;
                    CsConst.IsCheckParam5 = false;
                }
                CsConst.IsCheckParam1 = false;
                CsConst.IsCheckParam5 = false;

            }
            catch
            {
                // An exception here also yields an empty list but the method still returns true.
                driverList = new List<string>();
            }
            return true;
        }
        /// <summary>
        /// 获取单个文件信息
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="bytSubnetID"></param>
        /// <param name="bytDeviceID"></param>
        /// <returns></returns>
        public bool getDeviceInfo(UIDInfo temp, byte bytSubnetID, byte bytDeviceID)
        {
            // Downloads one gateway file named by temp.strFileName from the folder its
            // FileTypeValue picks and merges the JSON into temp. The chunked transfer matches
            // getDriverInfo, but the bytes are decoded as UTF-8 here.
            try
            {
                string path = "";
                byte[] buf = null;
                byte[] serializableBytes = null;
                byte[] byt = null;
                // FileTypeValue comes from the strUID GetNameList set; for Unkonw or FileGroup the
                // path stays empty.
                if (temp.FileTypeValue == FileTye.FileDevice)
                {
                    path = sDevicePath + "/" + temp.strFileName;
                }
                else if (temp.FileTypeValue == FileTye.FileScene)
                {
                    path = sScenePath + "/" + temp.strFileName;
                }
                else if (temp.FileTypeValue == FileTye.FileLogic)
                {
                    path = sLogicPath + "/" + temp.strFileName;
                }
                buf = new byte[5 + path.Length + 1];
                buf[0] = 0x03;
                byt = HDLUDP.StringToByte(path);
                Array.Copy(byt, 0, buf, 5, byt.Length);
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = buf[0];
                if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                              bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                {
                    int intlen = 1024; //建议最大不要超过1024，网关工程会出错，存在丢包现象
                    long fileLength = (System.Convert.ToInt64(CsConst.myReceiveTmp.myRevBuf[28]) << 24) + (CsConst.myReceiveTmp.myRevBuf[29] << 16) + (CsConst.myReceiveTmp.myRevBuf[30] << 8) + CsConst.myReceiveTmp.myRevBuf[31];
                    MemoryStream received = new MemoryStream();
                    //1 计算文件的分块数
                    long fileCounts = 1;
                    fileCounts = fileLength / intlen;
                    if (fileLength % 1024 != 0)
                        fileCounts++;
                    //2 接收文件的内容
                    for (int i = 0; i < fileCounts; i++)
                    {
                        buf = new byte[7];
                        buf[0] = 0x04;
                        if (fileLength % intlen != 0)
                        {
                            if (i < (fileCounts - 1))
                            {
                                buf[1] = System.Convert.ToByte((i * intlen & 0xff000000) >> 24);
                                buf[2] = System.Convert.ToByte((i * intlen & 0xff0000) >> 16);
                                buf[3] = System.Convert.ToByte((i * intlen & 0xff00) >> 8);
                                buf[4] = System.Convert.ToByte((i * intlen) % 256);
                                buf[5] = System.Convert.ToByte(intlen / 256);
                                buf[6] = System.Convert.ToByte(intlen % 256);
                            }
                            else if (i == (fileCounts - 1))
                            {
                                buf[1] = System.Convert.ToByte((i * intlen & 0xff000000) >> 24);
                                buf[2] = System.Convert.ToByte((i * intlen & 0xff0000) >> 16);
                                buf[3] = System.Convert.ToByte((i * intlen & 0xff00) >> 8);
                                buf[4] = System.Convert.ToByte((i * intlen) % 256);
                                buf[5] = System.Convert.ToByte((fileLength % intlen) / 256);
                                buf[6] = System.Convert.ToByte((fileLength % intlen) % 256);
                            }
                        }
                        else
                        {
                            buf[1] = System.Convert.ToByte((i * intlen & 0xff000000) >> 24);
                            buf[2] = System.Convert.ToByte((i * intlen & 0xff0000) >> 16);
                            buf[3] = System.Convert.ToByte((i * intlen & 0xff00) >> 8);
                            buf[4] = System.Convert.ToByte((i * intlen) % 256);
                            buf[5] = System.Convert.ToByte(intlen / 256);
                            buf[6] = System.Convert.ToByte(intlen % 256);
                        }
                        CsConst.IsCheckParam5 = true;
                        CsConst.bytParam1 = buf[0];
                        CsConst.bytParam2 = buf[1];
                        CsConst.bytParam3 = buf[2];
                        CsConst.bytParam4 = buf[3];
                        CsConst.bytParam5 = buf[4];
                        if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                               bytSubnetID, bytDeviceID, true, true, true, false, DevicestrIP))
                        {
                            int iLength = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                            int iCount = Math.Min(iLength - 7, buf[5] * 256 + buf[6]);
                            iCount = Math.Min(iCount, CsConst.myReceiveTmp.myRevBuf.Length - 34);
                            received.Position = (long)i * intlen;
                            received.Write(CsConst.myReceiveTmp.myRevBuf, 34, iCount);
                            HDLUDP.TimeBetwnNext(20);
                            if (i == (fileCounts - 1))
                            {
                                buf = new byte[1];
                                buf[0] = 0x05;
                                if (CsConst.mySends.AddBufToSndList(buf, 0xAEAE,
                                                               bytSubnetID, bytDeviceID, true, false, false, false, DevicestrIP))
                                {
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                //3
                                DeviceFileInfo itemInfo = new DeviceFileInfo();
                                serializableBytes = received.ToArray();
                                string MyInfoAsJson = System.Text.Encoding.UTF8.GetString(serializableBytes);
                                JavaScriptSerializer jss = new JavaScriptSerializer();//实例化一个能够序列化数据的类
                                // JavaScriptSerializer throws on malformed JSON, which the catch
                                // turns into false.
                                itemInfo.myUIDInfo = jss.Deserialize<UIDInfo>(MyInfoAsJson);
                                temp.module = itemInfo.myUIDInfo.module;
                                temp.name = itemInfo.myUIDInfo.name;
                                temp.uid = itemInfo.myUIDInfo.uid;
                                // All collections on temp are replaced, so anything added earlier
                                // is discarded; param is copied field by field, while time, date
                                // and sunrise take the file's own objects.
                                temp.objects = new List<UIDObjectInfo>();
                                temp.param = new myparam();
                                temp.input = new List<myinput>();
                                temp.output = new List<myoutput>();
                                temp.time = new List<string>();
                                temp.date = new mydate();
                                temp.sunrise = new mysunrise();
                                //复制内容
                                if (itemInfo.myUIDInfo.param != null)
                                {
                                    temp.param.delay = itemInfo.myUIDInfo.param.delay;
                                    temp.param.operatorX = itemInfo.myUIDInfo.param.operatorX;
                                    temp.param.trigger = itemInfo.myUIDInfo.param.trigger;
                                }
                                if (itemInfo.myUIDInfo.time != null)
                                {
                                    temp.time = itemInfo.myUIDInfo.time;
                                }
                                if (itemInfo.myUIDInfo.date != null)
                                {
                                    temp.date = itemInfo.myUIDInfo.date;
                                }
                                if (itemInfo.myUIDInfo.sunrise != null) temp.sunrise = itemInfo.myUIDInfo.sunrise;
                                //input
                                if (itemInfo.myUIDInfo.input != null && itemInfo.myUIDInfo.input.Count > 0)
                                {
                                    for (int j = 0; j < itemInfo.myUIDInfo.input.Count; j++)
                                    {
                                        temp.input.Add(itemInfo.myUIDInfo.input[j]);
                                    }
                                    // Inputs are sorted by sid read as an unsigned 64-bit hex
                                    // number, so "3001000706010001" comes before
                                    // "3001000706010002"; a null or non-hex sid throws and the
                                    // method returns false.
                                    temp.input.Sort((myinput p1, myinput p2) =>
                                    {
                                        int result = 0;
                                        if (System.Convert.ToUInt64(p1.sid, 16).CompareTo(System.Convert.ToUInt64(p2.sid, 16)) < 0)
                                            result = -1;
                                        else if (System.Convert.ToUInt64(p1.sid, 16).CompareTo(System.Convert.ToUInt64(p2.sid, 16)) > 0)
                                            result = 1;
                                        else result = 0;
                                        return result;
                                    }
                                    );
                                }
                                //output
                                if (itemInfo.myUIDInfo.output != null && itemInfo.myUIDInfo.output.Count > 0)
                                {
                                    for (int j = 0; j < itemInfo.myUIDInfo.output.Count; j++)
                                    {
                                        // Outputs with no objects are skipped; the kept outputs
                                        // are the deserialised ones, and their objects are sorted
                                        // in place by sid the same way.
                                        if (itemInfo.myUIDInfo.output[j].objects != null && itemInfo.myUIDInfo.output[j].objects.Count > 0)
                                        {
                                            temp.output.Add(itemInfo.myUIDInfo.output[j]);
                                            temp.output[temp.output.Count - 1].objects.Sort(
                                                (outputObject p1, outputObject p2) =>
                                    {
                                        int result = 0;
                                        if (System.Convert.ToUInt64(p1.sid, 16).CompareTo(System.Convert.ToUInt64(p2.sid, 16)) < 0)
                                            result = -1;
                                        else if (System.Convert.ToUInt64(p1.sid, 16).CompareTo(System.Convert.ToUInt64(p2.sid, 16)) > 0)
                                            result = 1;
                                        else result = 0;
                                        return result;
                                    });
                                        }
                                    }
                                }
                                //objects
                                if (itemInfo.myUIDInfo.objects != null && itemInfo.myUIDInfo.objects.Count > 0)
                                {
                                    for (int j = 0; j < itemInfo.myUIDInfo.objects.Count; j++)
                                    {
                                        if (temp.FileTypeValue == FileTye.FileScene)
                                        {
                                            itemInfo.myUIDInfo.objects[j].sid = itemInfo.myUIDInfo.objects[j].sid;
                                        }
                                        if (itemInfo.myUIDInfo.objects[j].function == null) itemInfo.myUIDInfo.objects[j].function = new List<FunctionInfo>();
                                        for (int k = 0; k < itemInfo.myUIDInfo.objects[j].function.Count; k++)
                                        {
                                            // A function without attr gets one from the table row
                                            // for its object type and property; with no match,
                                            // type is empty, the range is 0 to 0 and readOnly is
                                            // false.
                                            if (itemInfo.myUIDInfo.objects[j].function[k].attr == null)
                                            {
                                                itemInfo.myUIDInfo.objects[j].function[k].attr = new attrInfo();
                                                string strType = "";
                                                Int64 maxValue = 0;
                                                Int64 minValue = 0;
                                                bool isReadOnlyForValue = false;
                                                for (int e = 0; e < CsConst.myAdvTableInfo.Count; e++)
                                                {
                                                    if ((CsConst.myAdvTableInfo[e].ID == itemInfo.myUIDInfo.objects[j].function[k].bytObjectType) && (CsConst.myAdvTableInfo[e].PropertieID == itemInfo.myUIDInfo.objects[j].function[k].bytObjectPropertie))
                                                    {
                                                        strType = CsConst.myAdvTableInfo[e].strType;
                                                        maxValue = CsConst.myAdvTableInfo[e].maxValue;
                                                        minValue = CsConst.myAdvTableInfo[e].minValue;
                                                        isReadOnlyForValue = CsConst.myAdvTableInfo[e].Readonly;
                                                        break;
                                                    }
                                                }
                                                itemInfo.myUIDInfo.objects[j].function[k].attr.type = strType;
                                                itemInfo.myUIDInfo.objects[j].function[k].attr.readOnly = isReadOnlyForValue;
                                                itemInfo.myUIDInfo.objects[j].function[k].attr.maxValue = maxValue;
                                                itemInfo.myUIDInfo.objects[j].function[k].attr.minValue = minValue;
                                            }
                                        }
                                        // module is recomputed after each object is added, so for
                                        // files with objects it replaces the module read from the
                                        // file.
                                        temp.objects.Add(itemInfo.myUIDInfo.objects[j]);
                                        temp.objectsItemChange();
                                    }
                                }
                            }
                        }
                        else
                        {
                            CsConst.IsCheckParam1 = false;
                            CsConst.IsCheckParam5 = false;
                            return false;
                        }

                    }
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    CsConst.IsCheckParam5 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
                CsConst.IsCheckParam5 = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                CsConst.IsCheckParam1 = false;
                CsConst.IsCheckParam5 = false;
                return false;
            }
            CsConst.IsCheckParam1 = false;
            CsConst.IsCheckParam5 = false;
            return true;
        }
        #endregion
        #endregion
    }
}
