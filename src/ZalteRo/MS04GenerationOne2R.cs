/*
 * Moves the settings of a wireless MS04 variant with one or two relay channels between this object
 * and a device, but only after the shared base-class upload or download has succeeded. Both
 * directions parse the same "ID1-ID2\name" device string and act on relay data only when the
 * active page is 0 or 12. Upload writes each channel's remark, then the off, on and protect delays
 * as one byte per channel, then the restore-on-power byte. Download queries the same groups and
 * rebuilds Chans from the shared reply buffer CsConst.myReceiveTmp.myRevBuf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class MS04GenerationOne2R : MS04
    {
        /// <summary>
        /// Relay channels in order, with the first entry as channel 1; download replaces the list
        /// with up to ChnIndex new entries.
        /// </summary>
        internal List<RelayChannel> Chans;

        /// <summary>
        /// Single byte sent with command 61523 on upload and read back from reply byte 25 of
        /// command 61527 on download.
        /// </summary>
        public byte RestoreWhenPoweron;
        public byte bTest;
        //===================================================================
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            // Keeps an already loaded list, so the base defaults do not discard channels; only a
            // null list is replaced by an empty one.
            if (Chans == null) Chans = new List<RelayChannel>();
        }

        //========================================================
        public void UploadMS04GenerationOne2R(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            // strDevName must look like "1-23\name", which gives devID1 = 1 and devID2 = 23; a
            // name without a backslash, or a part outside 0 to 255, throws.
            string strRenvetoDev = strDevName.Split('\\')[1].Trim();
            string devIDstr = strDevName.Split('\\')[0].Trim();
            byte devID1 = byte.Parse(devIDstr.Split('-')[0].ToString());
            byte devID2 = byte.Parse(devIDstr.Split('-')[1].ToString());

            // If the base MS04 upload fails, no relay data is sent and no progress is reported.
            if (!UploadMS04ToDevice(strDevName, intDeviceType, intActivePage, 0, 0)) return;

            int ChnIndex = 1;
            if (MS04DeviceTypeList.WirelessMS04WithRelayWith2Chn.Contains(intDeviceType))
                ChnIndex = 2;
            if (intActivePage == 0 || intActivePage == 12)
            {
                byte[] sendbufRelay = new byte[21];
                byte[] sendbufOff = new byte[ChnIndex];
                byte[] sendbufProtect = new byte[ChnIndex];
                byte[] sendbufON = new byte[ChnIndex];
                byte thr = 1;
                // Chans must hold no more entries than ChnIndex, because thr - 1 indexes the
                // fixed-size delay buffers.
                foreach (var RelayChn in Chans)
                {
                    sendbufRelay = new byte[21];
                    string strtmp2 = RelayChn.Remark;
                    if (RelayChn.Remark == null) strtmp2 = "";
                    Byte[] strRemar2 = HDLUDP.StringToByte(strtmp2);
                    // Each channel gets a fresh 21-byte buffer, with the one-based channel number
                    // in byte 0 and the remark from byte 1.
                    sendbufRelay[0] = thr;
                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(strRemar2, sendbufRelay, 1);
                    int SendCmd = 13080;
                    if (MS04DeviceTypeList.WirelessMS04WithRelayWithNewCMD.Contains(intDeviceType))
                    {
                        SendCmd = 61456;
                    }
                    // A failed remark send ends the whole upload, so the delay writes, the restore
                    // write and the final progress report are all skipped.
                    if (CsConst.mySends.AddBufToSndList(sendbufRelay, SendCmd, devID1, devID2, false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        HDLUDP.TimeBetwnNext(50);
                    else
                        return;




                    // Delays are converted through their text form, so byte.Parse throws for any
                    // value outside 0 to 255.
                    sendbufOff[thr - 1] = byte.Parse(RelayChn.OFFDelay.ToString());
                    sendbufProtect[thr - 1] = byte.Parse(RelayChn.ProtectDelay.ToString());
                    sendbufON[thr - 1] = byte.Parse(RelayChn.OnDelay.ToString());
                    thr++;
                }
                // The three delay arrays are sent after the loop in the order off, on, protect,
                // and their send results are not checked.
                CsConst.mySends.AddBufToSndList(sendbufOff, 61574, devID1, devID2, false, false, true, false, DevicestrIP);
                HDLUDP.TimeBetwnNext(50);
                CsConst.mySends.AddBufToSndList(sendbufON, 61519, devID1, devID2, false, false, true, false, DevicestrIP);
                HDLUDP.TimeBetwnNext(50);
                CsConst.mySends.AddBufToSndList(sendbufProtect, 61505, devID1, devID2, false, false, true, false, DevicestrIP);
                HDLUDP.TimeBetwnNext(50);
                MyRead2UpFlags[1] = true;

                byte[] tmpData = new byte[1] { RestoreWhenPoweron };
                if (CsConst.mySends.AddBufToSndList(tmpData, 61523, devID1, devID2, false, true, true, true, DevicestrIP))
                {

                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }


        //========================================================
        public void DownLoadMS04GenerationOne2R(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            if (strDevName == null) return;
            string strRenvetoDev = strDevName.Split('\\')[1].Trim();
            string devIDstr = strDevName.Split('\\')[0].Trim();
            byte devID1 = byte.Parse(devIDstr.Split('-')[0].ToString());
            byte devID2 = byte.Parse(devIDstr.Split('-')[1].ToString());

            byte[] tmpZero = new byte[1];


            if (!DownLoadInformationFrmDevice(strDevName, intDeviceType, intActivePage, 0, 0)) return;


            if (intActivePage == 0 || intActivePage == 12)
            {
                Chans = new List<RelayChannel>();
                int ChnIndex = 1;
                if (MS04DeviceTypeList.WirelessMS04WithRelayWith2Chn.Contains(intDeviceType))
                    ChnIndex = 2;

                for (int i = 0; i < ChnIndex; i++)
                {
                    RelayChannel dimTmp = new RelayChannel();
                    dimTmp.LoadType = 0;
                    dimTmp.OnDelay = 0;
                    dimTmp.ProtectDelay = 0;

                    // The remark query carries the one-based channel number, and the 20-byte
                    // remark is copied from reply offset 26.
                    tmpZero[0] = (byte)(i + 1);
                    int SendCmd = 13082;
                    if (MS04DeviceTypeList.WirelessMS04WithRelayWithNewCMD.Contains(intDeviceType))
                    {
                        SendCmd = 61454;
                    }
                    if (CsConst.mySends.AddBufToSndList(tmpZero, SendCmd, devID1, devID2, false, false, true,
                        false, DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf != null)
                        {
                            byte[] strRemarkbufTmp = new byte[20];

                            RENVETOSysPF.CopyRemarkBufferFrmMyRevBuffer(CsConst.myReceiveTmp.myRevBuf, strRemarkbufTmp, 26);

                            dimTmp.Remark = HDLPF.Byte2String(strRemarkbufTmp);
                        }
                        HDLUDP.TimeBetwnNext(10);
                    }

                    // Progress is i * (50 / ChnIndex) with integer division, giving 0 and 25 for
                    // two channels. Without a busy worker the method returns before adding this
                    // channel, so Chans then holds fewer entries.
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(i * (50 / ChnIndex), null);
                    else return;
                    Chans.Add(dimTmp);
                }

                tmpZero = null;

                // A null payload queries every channel at once, and reply byte 25 + i holds
                // channel i's off delay. LoadType, set to 0 above, is reset to 0 if it is 255 or
                // past the end of CsConst.LoadType.
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61572, devID1, devID2, false, false, true, false, DevicestrIP))
                {
                    for (int i = 0; i < ChnIndex; i++)
                    {
                        Chans[i].OFFDelay = CsConst.myReceiveTmp.myRevBuf[(25 + (i))];
                        if (Chans[i].LoadType == 255 || Chans[i].LoadType > CsConst.LoadType.Length - 1)
                            Chans[i].LoadType = 0;
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                tmpZero = null;
                // On and protect delays use the same layout, one byte per channel starting at
                // reply offset 25.
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61517, devID1, devID2, false, false, true, false, DevicestrIP))
                {
                    for (int i = 0; i < ChnIndex; i++)
                    {
                        Chans[i].OnDelay = CsConst.myReceiveTmp.myRevBuf[(25 + (i))];
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61503, devID1, devID2, false, false, true, false, DevicestrIP))
                {
                    for (int i = 0; i < ChnIndex; i++)
                    {
                        Chans[i].ProtectDelay = CsConst.myReceiveTmp.myRevBuf[(25 + (i))];
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                tmpZero = new byte[0];
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61527, devID1, devID2, false, true, true, true, DevicestrIP))
                {
                    RestoreWhenPoweron = CsConst.myReceiveTmp.myRevBuf[25];
                }
                // Download marks flag 11, whereas upload marks flag 1.
                MyRead2UpFlags[11] = true;

            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100, null);
            else return;
        }
    }
}
