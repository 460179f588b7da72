/*
 * Data holders for universal switch devices: RenvetoSimpleUniversalDevice keeps a list of
 * BasicRenvetoSimpleUniversal entries, each pairing a UniversalDevice with an icon type, info text
 * and a two-byte status, while BasicRenvetoSimpleSpecialBridator plays the same role for one
 * BridaTorAC.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleUniversalDevice : RenvetoDevice
    {
        public List<BasicRenvetoSimpleUniversal> sumUniversalDevice = new List<BasicRenvetoSimpleUniversal>();
    }

    [Serializable]
    public class BasicRenvetoSimpleUniversal
    {
        public int id;
        public byte bytIconType;
        public string strSolbevioInfo;
        public UniversalDevice myUniversalDevice = new UniversalDevice();
        /// <summary>
        /// Default status 0x00, 0xF8 matches the RGB light and Bridator entries.
        /// </summary>
        public byte[] curStatus = {0x00, 0xF8};
    }

    [Serializable]
    public class BasicRenvetoSimpleSpecialBridator
    {
        public int id;
        public BridaTorAC myBridator = new BridaTorAC();
        public byte[] curStatus = { 0x00, 0xF8 };
    }
}
