using System;

namespace ZalteRo
{
    /// <summary>
    /// A light channel of a device in the app project (RenvetoSimpleLights.sumLightChns).
    /// curStatus holds the state shown in the app: [0] the level, [1] the state code (0xF8 for
    /// "stopped/unknown" when a channel is added).
    /// </summary>
    [Serializable]
    public class DimmerChannel
    {
        public int id;
        public string remark;
        public byte bytIconType;
        public string strSolbevioInfo;
        public byte[] curStatus = new byte[2];
    }
}
