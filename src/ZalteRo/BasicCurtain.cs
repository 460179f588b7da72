using System;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// One curtain channel: the app-side entry of RenvetoSimpleCurtains.sumCurtainChns and the
    /// single curtain of MS04GenerationOneCurtain. curStatus holds [0] the curtain mode (see
    /// CsConst.CurtainMode) and [1] the state code (0xF8 when a channel is added).
    /// </summary>
    [Serializable]
    public class BasicCurtain
    {
        /// <summary>Reads the run time of a curtain channel; the payload is the channel.</summary>
        public const int ReadSetupOpcode = 0xE3E4;
        /// <summary>Writes the run time: channel, then the time high and low byte.</summary>
        public const int ModifySetupOpcode = 0xE3E6;

        public int id;
        public string remark;
        public byte bytIconType;
        public string strSolbevioInfo;
        public byte[] curStatus = new byte[2];
        /// <summary>
        /// Time the motor runs from fully open to fully closed, in 0.1 s.
        /// </summary>
        public int runTime;

        /// <summary>
        /// Reads the setup of channel bytChn from the device into this object. Returns false
        /// when the device does not answer; the fields then keep their values.
        /// </summary>
        public bool ReadCurtainSetupInformation(byte bytSubID, byte bytDevID, byte bytChn, int wdDeviceType)
        {
            byte[] arayTmp = new byte[] { bytChn };
            if (CsConst.mySends.AddBufToSndList(arayTmp, ReadSetupOpcode, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType)))
            {
                // The reply echoes the channel at 25; the run time follows, high byte first.
                runTime = CsConst.myReceiveTmp.myRevBuf[26] * 256 + CsConst.myReceiveTmp.myRevBuf[27];
                HDLUDP.TimeBetwnNext(20);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the setup held here to channel bytChn. Returns whether the device confirmed.
        /// </summary>
        public bool ModifyCurtainSetupInformation(byte bytSubID, byte bytDevID, byte bytChn, int wdDeviceType)
        {
            byte[] arayTmp = new byte[] { bytChn, (byte)(runTime / 256), (byte)(runTime % 256) };
            if (CsConst.mySends.AddBufToSndList(arayTmp, ModifySetupOpcode, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType)))
            {
                HDLUDP.TimeBetwnNext(20);
                return true;
            }
            return false;
        }
    }
}
