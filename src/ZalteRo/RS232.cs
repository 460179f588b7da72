/*
 * RS232-to-bus mappings: Rs232ToBus pairs an ID and remark with one Rs232Param (index, enable,
 * type and raw command bytes) and the bus control targets it drives.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace ZalteRo
{
    [Serializable]
    public class Rs232Param
    {
        public int Index; //Rs 232 index
        public byte enable;
        public byte type;
        public byte[] RSCMD;
    }

    [Serializable]
    public class Rs232ToBus
    {
        public int ID;
        public string remark;
        public Rs232Param rs232Param;
        public List<UVCMD.ControlTargets> busTargets;
    }
}
