/*
 * RGB light devices: RenvetoSimpleRGBLightDevice lists BasicRenvetoRGBLight entries, each wrapping
 * a LightLogic with an icon type, info text and a status that starts as 0x00, 0xF8.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Shared;

namespace ZalteRo
{
    [Serializable]
    public class RenvetoSimpleRGBLightDevice : RenvetoDevice
    {
        public List<BasicRenvetoRGBLight> sumRGBLightDevice = new List<BasicRenvetoRGBLight>();
    }

    [Serializable]
    public class BasicRenvetoRGBLight
    {
        public int id;
        public byte bytIconType;
        public string strSolbevioInfo;
        public LightLogic myRGBLightDevice = new LightLogic();
        public byte[] curStatus = { 0x00, 0xF8 };
    }
}
