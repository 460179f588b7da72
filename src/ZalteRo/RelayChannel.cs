/*
 * Relay channel settings built on RenvetoDeviceBackupAndRestore: load type, on and off delays,
 * stair and enable flags per channel; RelayChannelGenerationTwo adds a byte onStair beside the
 * inherited bytOnStair.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class RelayChannel : RenvetoDeviceBackupAndRestore
    {
        public int ID;
        public string Remark;
        public bool isSaveRemark = false;
        public int LoadType;
        public int OnDelay;
        public int ProtectDelay;
        public int OFFDelay;
        public int OFFProtectDelay;
        public int intBelongs;
        public byte bytOnStair;
        public int intONTime;
        public byte bEnableChn;
        public byte bEnableCurtain;
        public int onTime;
    }

    [Serializable]
    public class RelayChannelGenerationTwo : RelayChannel
    {
        public byte onStair;
    }
}
