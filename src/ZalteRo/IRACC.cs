using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// IR air-conditioning gateway edited by frmIRACC. Page 1 is the AC list: myAC holds one
    /// 30-byte record per unit (20-byte remark, unit number, valid flag, then four 16-bit values
    /// low byte first). Page 2 is the central-AC table: aryZhongHong holds three bytes per entry
    /// (the two ID parts, then the unit number). Count is the number of units the gateway holds.
    /// </summary>
    [Serializable]
    public class IRACC
    {
        public const int RecordLength = 30;
        public const int MaxACCount = 64;
        /// <summary>Reads the unit count; no payload.</summary>
        public const int ReadCountOpcode = 0x1920;
        /// <summary>Writes the unit count.</summary>
        public const int ModifyCountOpcode = 0x1922;
        /// <summary>Reads one AC record; payload the 1-based unit.</summary>
        public const int ReadACOpcode = 0x1924;
        /// <summary>Writes one AC record; payload the unit, then the 30 bytes.</summary>
        public const int ModifyACOpcode = 0x1926;
        /// <summary>Reads one central-AC entry; payload the 1-based entry.</summary>
        public const int ReadZhongHongOpcode = 0x1928;
        /// <summary>Writes one central-AC entry; payload the entry, then its three bytes.</summary>
        public const int ModifyZhongHongOpcode = 0x192A;

        public string DevicestrIP = "";
        public int Count;
        public List<byte[]> myAC = new List<byte[]>();
        public byte[] aryZhongHong = new byte[0];
        /// <summary>[0] page 1 and [1] page 2 have been read from the device.</summary>
        public bool[] MyRead2UpFlags = new bool[2];

        public void ReadDefaultInfo()
        {
            Count = 0;
            myAC = new List<byte[]>();
            aryZhongHong = new byte[0];
            MyRead2UpFlags = new bool[2];
        }

        /// <summary>
        /// Reads page intActivePage (0 for both) of the gateway named DevName ("subnet-device\remark"),
        /// on page 1 units 1..intACCount (the AC count typed on the form).
        /// Returns false at the first request without reply.
        /// </summary>
        public bool DownloadIRACCInfoFrmDevice(string DevName, int wdDeviceType, int intActivePage, int intACCount)
        {
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            bool blnWireless = CsConst.minAllWirelessDeviceType.Contains(wdDeviceType);

            if (CsConst.mySends.AddBufToSndList(null, ReadCountOpcode, bytSubID, bytDevID, false, true, true, blnWireless, DevicestrIP))
            {
                Count = Math.Min((int)CsConst.myReceiveTmp.myRevBuf[25], MaxACCount);
                HDLUDP.TimeBetwnNext(20);
            }
            else return false;

            if (intActivePage == 0 || intActivePage == 1)
            {
                myAC = new List<byte[]>();
                for (int i = 1; i <= Math.Min(intACCount, MaxACCount); i++)
                {
                    if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)i }, ReadACOpcode, bytSubID, bytDevID, false, true, true, blnWireless, DevicestrIP))
                    {
                        // The reply echoes the unit at 25; the record follows.
                        byte[] aryRecord = new byte[RecordLength];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, aryRecord, 0, RecordLength);
                        myAC.Add(aryRecord);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(i * 50 / intACCount);
                }
                MyRead2UpFlags[0] = true;
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                aryZhongHong = new byte[Count * 3];
                for (int i = 1; i <= Count; i++)
                {
                    if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)i }, ReadZhongHongOpcode, bytSubID, bytDevID, false, true, true, blnWireless, DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, aryZhongHong, (i - 1) * 3, 3);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// Writes page intActivePage (0 for both) to the gateway named DevName. The count written
        /// is the number of AC records held. Returns false at the first write not confirmed.
        /// </summary>
        public bool UploadIRACCInfoToDevice(string DevName, int wdDeviceType, int intActivePage)
        {
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            bool blnWireless = CsConst.minAllWirelessDeviceType.Contains(wdDeviceType);
            if (myAC == null) myAC = new List<byte[]>();
            if (aryZhongHong == null) aryZhongHong = new byte[0];

            if (intActivePage == 0 || intActivePage == 1)
            {
                Count = Math.Min(myAC.Count, MaxACCount);
                if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)Count }, ModifyCountOpcode, bytSubID, bytDevID, false, true, true, blnWireless, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else return false;
                for (int i = 1; i <= Count; i++)
                {
                    byte[] arayTmp = new byte[1 + RecordLength];
                    arayTmp[0] = (byte)i;
                    Array.Copy(myAC[i - 1], 0, arayTmp, 1, Math.Min(RecordLength, myAC[i - 1].Length));
                    if (CsConst.mySends.AddBufToSndList(arayTmp, ModifyACOpcode, bytSubID, bytDevID, false, true, true, blnWireless, DevicestrIP))
                        HDLUDP.TimeBetwnNext(20);
                    else return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(i * 50 / Count);
                }
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                for (int i = 1; i <= aryZhongHong.Length / 3; i++)
                {
                    byte[] arayTmp = new byte[] { (byte)i, aryZhongHong[(i - 1) * 3], aryZhongHong[(i - 1) * 3 + 1], aryZhongHong[(i - 1) * 3 + 2] };
                    if (CsConst.mySends.AddBufToSndList(arayTmp, ModifyZhongHongOpcode, bytSubID, bytDevID, false, true, true, blnWireless, DevicestrIP))
                        HDLUDP.TimeBetwnNext(20);
                    else return false;
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }
    }
}
