/*
 * Serializable data holders for air-conditioning channels, floor heating, music, IP and IR
 * devices, where the device classes hold lists of per-channel records. Every per-channel record
 * here starts with an empty remark and a zero-filled two-byte status, unlike the 0x00, 0xF8
 * default used by the RGB light, universal and Bridator entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    [Serializable]
    public class ACChannel
    {
        public int id;
        public string remark;
        public byte[] curStatus;
        public byte bytIconType;
        public string strSolbevioInfo;
        public ACChannel()
        {
            remark = "";
            curStatus = new byte[2];
        }
    }

    [Serializable]
    public class BasicRenvetoSimpleFloorHeating
    {
        /// <summary>
        /// Floor heating entries carry their own subnet and device IDs, which the other channel
        /// records in this file do not.
        /// </summary>
        public byte subnetID;
        public byte deviceID;
        public int id;
        public string remark;
        public byte[] curStatus;
        public BasicRenvetoSimpleFloorHeating()
        {
            remark = "";
            curStatus = new byte[2];
        }
    }
}

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleMusicModel : RenvetoDevice
    {
        public List<BasicRenvetoSimpleMusicModel> sumMusicModels = new List<BasicRenvetoSimpleMusicModel>();
    }

    [Serializable]
    public class BasicRenvetoSimpleMusicModel
    {
        public int id;
        public string remark;
        public byte[] curStatus;
        public byte bytIconType;
        public string strSolbevioInfo;
        /// <summary>
        /// Music type starts at 1 rather than the zero default of the other byte fields.
        /// </summary>
        public byte bytMusicType = 1;
        public BasicRenvetoSimpleMusicModel()
        {
            remark = "";
            curStatus = new byte[2];
        }
    }
}

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleIPModel : RenvetoDevice
    {
        public string GroupName;
        public string ProjectName;
        public string UserName;
        public string Password;
        public string IP1;
        public string IP1_Port;
        public string MAC;
        /// <summary>
        /// Unlike the other device lists this one starts as null, so a list must be assigned before
        /// adding IP entries or reading its Count.
        /// </summary>
        public List<BasicRenvetoSimpleIPModel> sumIPModels = null;
        public RenvetoSimpleIPModel()
        {
            GroupName = "";
            ProjectName = "";
            UserName = "";
            Password = "";
            IP1 = "0.0.0.0";
            IP1_Port = "9999";
        }
    }

    [Serializable]
    public class BasicRenvetoSimpleIPModel
    {
        public int id;
        public string remark;
        public byte[] curStatus;
        public BasicRenvetoSimpleIPModel()
        {
            remark = "";
            curStatus = new byte[2];
        }
    }
}

namespace ZalteRo
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class RenvetoSimpleIR : RenvetoDevice
    {
        public List<BasicRenvetoSimpleIR> sumIRs = new List<BasicRenvetoSimpleIR>();
    }

    [Serializable]
    public class BasicRenvetoSimpleIR
    {
        public int id;
        public string remark;
        public byte[] curStatus;
        public byte bytIconType;
        public string strSolbevioInfo;
        public BasicRenvetoSimpleIR()
        {
            remark = "";
            curStatus = new byte[2];
        }
    }
}
