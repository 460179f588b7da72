using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>One scene of a global-scene zone: its number, name, run time and DALI fade time on one device.</summary>
    [Serializable]
    public class GloableSceneList
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public byte ZoneID;
        public byte SceneID;
        public string SceneRemark = "";
        /// <summary>Run time in seconds.</summary>
        public int SceneRuntime;
        public int DALITime;
        public bool isSaveSceneRemark;
        public bool isSaveSceneRuntime;
        public bool isSaveDALITime;

        /// <summary>The run time as the scene grid shows it (mm:ss).</summary>
        public string strSceneruntime
        {
            get { return HDLPF.GetStringFromTime(SceneRuntime, ":"); }
        }

        /// <summary>The DALI fade time as the scene grid shows it.</summary>
        public string strDALITime
        {
            get { return DALITime >= 0 && DALITime < CsConst.arayDALITime.Length ? CsConst.arayDALITime[DALITime] : DALITime.ToString(); }
        }
    }

    /// <summary>One channel of a device that belongs to a global-scene zone.</summary>
    [Serializable]
    public class GloableScenChannelList
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public string DevicestrIP = "";
        public byte ZoneID;
        public byte ChannleID;
        public int ChannelType;
        /// <summary>The channel's maximum level (0 or above 100 means 100).</summary>
        public int Level;
        public int DimmingCoefficient;
        public int FixedLevel;
        public bool IsEffect;
    }

    /// <summary>The levels of one scene of a zone on one device, as read from or written to it.</summary>
    [Serializable]
    public class GloableScenSceneLevele
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public string DevicestrIP = "";
        public byte ZoneID;
        public byte SceneID;
        public List<byte> LevelList = new List<byte>();
        public int Time;
        public int DaLiTime;
        public bool isSaveLevel;

        public int SceneNum
        {
            get { return SceneID; }
        }

        public byte SubNetID
        {
            get { return SubnetID; }
        }
    }

    /// <summary>The name of one zone on one device.</summary>
    [Serializable]
    public class ZoneRemarkList
    {
        public byte SubnetID;
        public byte DeviceID;
        public int DeviceType;
        public byte ZoneID;
        public string ZoneRemark = "";
    }
}
