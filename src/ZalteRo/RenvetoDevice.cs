/*
 * Device containers for lights, buttons, sensors, HVAC and fans, plus the project and room records
 * that hold them: a ProjectInformation keeps rooms and scene templates, and each RoomInformation
 * keeps its list of RenvetoDevice objects with room flags, picture bytes and scene names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    /// <summary>
    /// For Setup Tool
    /// </summary>
    [Serializable]
    public class RenvetoSimpleLights : RenvetoDevice
    {
        public List<DimmerChannel> sumLightChns = new List<DimmerChannel>();
    }

    [Serializable]
    public class RenvetoSimpleButtons : RenvetoDevice
    {
        public List<RENVETOButton> sumButtonDrys = new List<RENVETOButton>();
    }

    [Serializable]
    public class RenvetoSimpleSensors : RenvetoDevice
    {
        /// <summary>
        /// Each sensor is kept as a raw parameter byte array rather than a typed record.
        /// </summary>
        public List<byte[]> sensorParameters = new List<byte[]>();
    }

    [Serializable]
    public class RenvetoSimpleHVAC : RenvetoDevice
    {
        public List<ACChannel> sumACChnnels = new List<ACChannel>();
    }

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class RenvetoSimpleFan : RenvetoDevice
    {
        public List<BasicRenvetoSimpleFan> sumFans = new List<BasicRenvetoSimpleFan>();
    }

    [Serializable]
    public class BasicRenvetoSimpleFan
    {
        public int id;
        public string remark;
        public byte[] curStatus;

        public BasicRenvetoSimpleFan()
        {
            remark = "";
            curStatus = new byte[2];
        }
    }

    [Serializable]
    public class ProjectInformation : ICloneable
    {
        public int iProjectId;
        public string sProjectName;
        public string sIp;
        public string Email;
        public string strPassword;
        public byte[] ProjectPicture;
        public List<RoomInformation> RoomsList;
        public List<ControlTemplates> ScenesList;

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the clone shares RoomsList, ScenesList and
        /// ProjectPicture with the original, so adding a room through either one changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    [Serializable]
    public class RoomInformation : ICloneable
    {
        public bool isBridator;
        public bool isOneIP;
        public bool isSpecialScene;
        public bool isSecurity;
        public int iRoomId;
        public string sRoomName;
        public byte[] RoomPicture;
        public List<RenvetoDevice> DevicesList;

        /// <summary>
        /// Also shallow: DevicesList, RoomPicture and lightSceneName stay shared with the original
        /// room.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string strFloor = "";
        /// <summary>
        /// Twelve scene name slots, all null until filled.
        /// </summary>
        public string[] lightSceneName = new string[12];
    }
}
