using System;

namespace ZalteRo
{
    /// <summary>
    /// Bus requests that several device models share.
    /// </summary>
    public static class RenvetoUdpPublicFunctions
    {
        /// <summary>
        /// Reads the device's MAC (machine code, 8 bytes) with 0xF003 and copies it into
        /// <paramref name="arayMac"/>. Returns false if the device does not answer.
        /// </summary>
        public static bool ReadDeviceMacArrayInformation(byte bytSubnetID, byte bytDeviceID, bool isShowTimeOut,
                                                         ref byte[] arayMac, string strDevIP)
        {
            if (arayMac == null || arayMac.Length < 8) arayMac = new byte[8];
            if (!CsConst.mySends.AddBufToSndList(null, 0xF003, bytSubnetID, bytDeviceID, false, isShowTimeOut, true, false, strDevIP))
                return false;
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayMac, 0, 8);
            HDLUDP.TimeBetwnNext(10);
            return true;
        }
    }
}
