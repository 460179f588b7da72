using System;
using System.Collections.Generic;

namespace ElriTia
{
    /// <summary>
    /// One cloud account: its login data and the homes (zones) under it.
    /// </summary>
    [Serializable]
    public class CloudInfo
    {
        public bool isLogin { get; set; }
        public LoginInfo LoginInfo { get; set; }
        public List<ZoneInfo> myZoneInfo { get; set; }
        public string strEmail { get; set; }
        public string strPassword { get; set; }
    }

    /// <summary>
    /// What the cloud returns on login.
    /// </summary>
    [Serializable]
    public class LoginInfo
    {
        public string Account { get; set; }
        public string Code { get; set; }
        public int MainUserID { get; set; }
        public string TimeStamp { get; set; }
        public string Token { get; set; }
        public int UserType { get; set; }
    }

    /// <summary>
    /// One home (region) of an account with its gateways, devices, scenes and rooms.
    /// </summary>
    [Serializable]
    public class ZoneInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int RegionID { get; set; }
        public string RegionName { get; set; }
        public bool[] MyRead2UpFlags { get; set; }
        public List<Device> myDeviceList { get; set; }
        public List<Gateway> myGatewayList { get; set; }
        public List<Scenes> mySceneList { get; set; }
        public List<RoomInfoRes> myRoomList { get; set; }
    }

    [Serializable]
    public class Gateway
    {
        public int Id { get; set; }
        public string MAC { get; set; }
        public string Password { get; set; }
        public string ProjectName { get; set; }
        public int RegionID { get; set; }
        public string UserName { get; set; }
    }

    [Serializable]
    public class Device
    {
        public string DeviceName { get; set; }
        /// <summary>Name of an ElriTia.DeviceType member.</summary>
        public string DeviceType { get; set; }
        public int Id { get; set; }
        public bool isDelete { get; set; }
        public bool isNeedUpdate { get; set; }
        public bool isNewAdd { get; set; }
        public bool isRemarkRepeat { get; set; }
        public bool isRepeat { get; set; }
        public int LoopID { get; set; }
        public string MAC { get; set; }
        public int RegionID { get; set; }
    }

    /// <summary>
    /// A gateway or a device sent together in one upload.
    /// </summary>
    [Serializable]
    public class Devices
    {
        public Device Device { get; set; }
        public Gateway Gateway { get; set; }
    }

    [Serializable]
    public class Scenes
    {
        public int Id { get; set; }
        public int RegionID { get; set; }
        public string SceneMark { get; set; }
        public List<SceneObjectiveRes> myObjectList { get; set; }
    }

    /// <summary>
    /// A scene as the cloud lists it.
    /// </summary>
    [Serializable]
    public class SceneRes
    {
        public int SceneId { get; set; }
        public string SceneName { get; set; }
    }

    /// <summary>
    /// One device action of a scene.
    /// </summary>
    [Serializable]
    public class SceneObjectiveRes
    {
        public int Command { get; set; }
        public byte[] DataBytes { get; set; }
        public string DataString { get; set; }
        public int DeviceID { get; set; }
        public string DeviceName { get; set; }
        public string DeviceType { get; set; }
        public int Id { get; set; }
        public bool isDeleteSuccee { get; set; }
        public bool isNeedDelete { get; set; }
        public bool isNeedUpdate { get; set; }
        public bool isNewAdd { get; set; }
        public int LoopID { get; set; }
        public string MAC { get; set; }
        public int SceneId { get; set; }
        public int SceneOBJId { get; set; }
    }

    [Serializable]
    public class RoomInfoRes
    {
        public int Id { get; set; }
        public int RegionID { get; set; }
        public int RoomId { get; set; }
        public string RoomMark { get; set; }
        public string RoomName { get; set; }
    }

    /// <summary>
    /// The envelope of every cloud reply: StateCode "SUCCESS" or an error text in two languages.
    /// </summary>
    [Serializable]
    public class ReceiveData
    {
        public string ErrorInfo_En { get; set; }
        public string ErrorInfo_Zh { get; set; }
        public object ResponseData { get; set; }
        public string StateCode { get; set; }
    }
}
