using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Four-channel temperature sensor edited by frm4Temp. Page 1 is the broadcast setup of each
    /// channel, page 2 the probe type and its three resistance values.
    /// </summary>
    [Serializable]
    public class TempSensor
    {
        public const int ChannelCount = 4;
        /// <summary>Reads the broadcast setup of a channel; payload the 1-based channel.</summary>
        public const int ReadBroadcastOpcode = 0x1950;
        /// <summary>Writes it: channel, broadcast flag, target subnet, target device, adjustment.</summary>
        public const int ModifyBroadcastOpcode = 0x1952;
        /// <summary>Reads the probe setup of a channel; payload the 1-based channel.</summary>
        public const int ReadProbeOpcode = 0x1956;
        /// <summary>Writes it: channel, probe type, three 16-bit resistance values high byte first.</summary>
        public const int ModifyProbeOpcode = 0x1958;
        /// <summary>Reads the current temperature of a channel; payload the 1-based channel.</summary>
        public const int ReadTemperatureOpcode = 0x195C;

        [Serializable]
        public class Channel
        {
            /// <summary>1 when the channel broadcasts its temperature to bytSubID/bytDevID.</summary>
            public byte blnBroadTemp;
            public byte bytSubID;
            public byte bytDevID;
            /// <summary>Adjustment plus 10, so 10 means no adjustment.</summary>
            public byte byAdjustVal = 10;
            public byte bytCurrentTemp;
            public byte bytTheType;
            public byte[] bytRValue = new byte[6];
        }

        public List<Channel> Chans = new List<Channel>();
        /// <summary>[0] page 1 and [1] page 2 have been read from the device.</summary>
        public bool[] MyRead2UpFlags = new bool[2];

        public void ReadDefaultInfo()
        {
            Chans = new List<Channel>();
            for (int i = 0; i < ChannelCount; i++) Chans.Add(new Channel());
            MyRead2UpFlags = new bool[2];
        }

        /// <summary>
        /// Reads page intActivePage (0 for both) of the sensor named DevName ("subnet-device\remark").
        /// Returns false at the first request without reply.
        /// </summary>
        public bool DownloadTempSensorInfoFrmDevice(string DevName, int wdDeviceType, int intActivePage)
        {
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            bool blnWireless = CsConst.minAllWirelessDeviceType.Contains(wdDeviceType);
            if (Chans == null || Chans.Count == 0) ReadDefaultInfo();
            for (int i = 0; i < Chans.Count; i++)
            {
                byte[] arayChn = new byte[] { (byte)(i + 1) };
                byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                if (intActivePage == 0 || intActivePage == 1)
                {
                    if (CsConst.mySends.AddBufToSndList(arayChn, ReadBroadcastOpcode, bytSubID, bytDevID, false, true, true, blnWireless))
                    {
                        buf = CsConst.myReceiveTmp.myRevBuf;
                        Chans[i].blnBroadTemp = buf[26];
                        Chans[i].bytSubID = buf[27];
                        Chans[i].bytDevID = buf[28];
                        Chans[i].byAdjustVal = buf[29];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                    if (CsConst.mySends.AddBufToSndList(arayChn, ReadTemperatureOpcode, bytSubID, bytDevID, false, true, true, blnWireless))
                    {
                        Chans[i].bytCurrentTemp = CsConst.myReceiveTmp.myRevBuf[26];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                if (intActivePage == 0 || intActivePage == 2)
                {
                    if (CsConst.mySends.AddBufToSndList(arayChn, ReadProbeOpcode, bytSubID, bytDevID, false, true, true, blnWireless))
                    {
                        buf = CsConst.myReceiveTmp.myRevBuf;
                        Chans[i].bytTheType = buf[26];
                        Chans[i].bytRValue = new byte[6];
                        Array.Copy(buf, 27, Chans[i].bytRValue, 0, 6);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress((i + 1) * 100 / Chans.Count);
            }
            if (intActivePage == 0 || intActivePage == 1) MyRead2UpFlags[0] = true;
            if (intActivePage == 0 || intActivePage == 2) MyRead2UpFlags[1] = true;
            return true;
        }

        /// <summary>
        /// Writes page intActivePage (0 for both) to the sensor named DevName. Returns false at
        /// the first write not confirmed.
        /// </summary>
        public bool UploadTempSensorInfoToDevice(string DevName, int wdDeviceType, int intActivePage)
        {
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            bool blnWireless = CsConst.minAllWirelessDeviceType.Contains(wdDeviceType);
            if (Chans == null) return true;
            for (int i = 0; i < Chans.Count; i++)
            {
                Channel oChn = Chans[i];
                if (intActivePage == 0 || intActivePage == 1)
                {
                    byte[] arayTmp = new byte[] { (byte)(i + 1), oChn.blnBroadTemp, oChn.bytSubID, oChn.bytDevID, oChn.byAdjustVal };
                    if (CsConst.mySends.AddBufToSndList(arayTmp, ModifyBroadcastOpcode, bytSubID, bytDevID, false, true, true, blnWireless))
                        HDLUDP.TimeBetwnNext(20);
                    else return false;
                }
                if (intActivePage == 0 || intActivePage == 2)
                {
                    byte[] arayTmp = new byte[8];
                    arayTmp[0] = (byte)(i + 1);
                    arayTmp[1] = oChn.bytTheType;
                    if (oChn.bytRValue != null) Array.Copy(oChn.bytRValue, 0, arayTmp, 2, Math.Min(6, oChn.bytRValue.Length));
                    if (CsConst.mySends.AddBufToSndList(arayTmp, ModifyProbeOpcode, bytSubID, bytDevID, false, true, true, blnWireless))
                        HDLUDP.TimeBetwnNext(20);
                    else return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress((i + 1) * 100 / Chans.Count);
            }
            return true;
        }
    }
}
