using System;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Motor curtain device edited by FrmChuanMingCurtain and FrmRollerCuatain.
    /// arayChuangMingMotelParam[0] holds the motor flags: bit 0 allows drag start, bit 1 reverses
    /// the motor. bytInvert is the direction of a roller curtain (0 normal, 1 reversed) and is the
    /// same bit seen on its own.
    /// </summary>
    [Serializable]
    public class Curtain
    {
        /// <summary>Reads the motor parameter block; no payload.</summary>
        public const int ReadParamOpcode = 0x7030;
        /// <summary>Writes the motor parameter block.</summary>
        public const int ModifyParamOpcode = 0x7032;

        public string DevicestrIP = "";
        public byte[] arayChuangMingMotelParam = new byte[4];
        public byte bytInvert;
        /// <summary>[0] the basic settings have been read from the device.</summary>
        public bool[] MyRead2UpFlags = new bool[2];

        public void ReadDefaultInfo()
        {
            arayChuangMingMotelParam = new byte[4];
            bytInvert = 0;
            MyRead2UpFlags = new bool[2];
        }

        /// <summary>
        /// Reads the motor parameters of DevName ("subnet-device\remark") into this object.
        /// Returns false at the first failed request.
        /// </summary>
        public bool DownloadCurtainInfosFrmDevice(string DevName, int wdDeviceType, int intActivePage)
        {
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            if (CsConst.mySends.AddBufToSndList(null, ReadParamOpcode, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
            {
                if (arayChuangMingMotelParam == null || arayChuangMingMotelParam.Length < 4) arayChuangMingMotelParam = new byte[4];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayChuangMingMotelParam, 0, 4);
                bytInvert = RENVETOSysPF.GetBit(arayChuangMingMotelParam[0], 1) == 1 ? (byte)1 : (byte)0;
                HDLUDP.TimeBetwnNext(20);
            }
            else return false;
            MyRead2UpFlags[0] = true;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Writes the motor parameters held here to DevName. A roller curtain edits bytInvert, so
        /// for the types outside the ChuangMing lists the direction bit is taken from it.
        /// </summary>
        public bool UploadCurtainInfosToDevice(string DevName, int wdDeviceType, int intActivePage)
        {
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            if (arayChuangMingMotelParam == null || arayChuangMingMotelParam.Length < 4) arayChuangMingMotelParam = new byte[4];
            if (!CurtainDeviceType.ChuangMingCurtainDeviceType.Contains(wdDeviceType)
                && !CurtainDeviceType.ChuangMingRollerCurtainDeviceType.Contains(wdDeviceType))
            {
                if (bytInvert == 0)
                    arayChuangMingMotelParam[0] = RENVETOSysPF.ClearBit(arayChuangMingMotelParam[0], 1);
                else
                    arayChuangMingMotelParam[0] = RENVETOSysPF.SetBit(arayChuangMingMotelParam[0], 1);
            }
            byte[] arayTmp = new byte[4];
            Array.Copy(arayChuangMingMotelParam, 0, arayTmp, 0, 4);
            if (CsConst.mySends.AddBufToSndList(arayTmp, ModifyParamOpcode, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else return false;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
