/*
 * Carries the settings of a wireless MS04 dimmer variant between this object and a device. These
 * are each channel's remark, minimum and maximum value, max level and dimming profile number, plus
 * a restore-on-power byte and, for curve-capable types, a 101-byte dimming curve. Upload and
 * download each run only after the shared base-class transfer succeeds, and act on dimmer data
 * only for page 0 or 3. Upload builds one array per setting from Chans and sends them in sequence.
 * Download queries the same settings and fills a freshly built Chans from bytes in
 * CsConst.myReceiveTmp.myRevBuf, and many steps return early when no busy
 * CsConst.calculationWorker is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    [Serializable]
    public class MS04GenerationOneD : MS04
    {
        /// <summary>
        /// Dimmer channels in order; on upload, each entry's id goes into byte 0 of its remark
        /// packet.
        /// </summary>
        internal List<DimmerChannelGenerationTwo> Chans;

        public byte RestoreWhenPoweron;
        /// <summary>
        /// The dimming curve is split across two packets, entries 0 to 49 and 50 to 100. Upload
        /// sends it only when restoring, and download fills it only for curve-capable device types.
        /// </summary>
        public byte[] DimProFile = new byte[101];
        //===================================================================
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            // Only a null list is replaced, so channels that are already loaded survive the base
            // defaults.
            if (Chans == null) Chans = new List<DimmerChannelGenerationTwo>();
        }

        //========================================================
        public void UploadMS04GenerationOneD(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            // Parses "ID1-ID2\name"; for example, "1-23\name" gives devID1 1 and devID2 23. A
            // missing backslash or a value over 255 throws.
            string strRenvetoDev = strDevName.Split('\\')[1].Trim();
            string devIDstr = strDevName.Split('\\')[0].Trim();
            byte devID1 = byte.Parse(devIDstr.Split('-')[0].ToString());
            byte devID2 = byte.Parse(devIDstr.Split('-')[1].ToString());

            if (!UploadMS04ToDevice(strDevName, intDeviceType, intActivePage, 0, 0)) return;

            if (intActivePage == 0 || intActivePage == 3)
            {
                byte[] sendbufLoadType = new byte[21];
                // Array sizes follow Chans.Count here, whereas download fixes the channel count
                // from the device type.
                byte[] sendbufLoadTypeRemark = new byte[Chans.Count];
                byte[] sendbufminLvl = new byte[1 + Chans.Count];
                // The min and max tables are both sent with command 61464 and differ only in the
                // leading selector byte: 0 for minimum, 1 for maximum. These match the selectors
                // that download sends with 61462. For two channels with minimums 5 and 10, the
                // buffer is {0, 5, 10}.
                sendbufminLvl[0] = (byte)0;
                byte[] sendbufmaxLvl = new byte[1 + Chans.Count];
                sendbufmaxLvl[0] = (byte)1;
                byte[] sendbufmaxTmp = new byte[Chans.Count];

                int tmpChnIndex = 0;
                foreach (var DimChn in Chans)
                {
                    // byte.Parse of the text form throws for any value outside 0 to 255, which
                    // aborts the whole upload.
                    sendbufLoadTypeRemark[tmpChnIndex] = byte.Parse(DimChn.dimmingProfile.ToString());
                    sendbufmaxTmp[tmpChnIndex] = byte.Parse(DimChn.maxLevel.ToString());

                    sendbufminLvl[1 + tmpChnIndex] = byte.Parse(DimChn.minValue.ToString());
                    sendbufmaxLvl[1 + tmpChnIndex] = byte.Parse(DimChn.maxValue.ToString());


                    sendbufLoadType = new byte[21];
                    string strtmp2 = DimChn.remark;
                    if (DimChn.remark == null) strtmp2 = "";
                    Byte[] strRemar2 = HDLUDP.StringToByte(strtmp2);

                    // The remark packet is 21 bytes, with the channel id in byte 0 and the remark
                    // from byte 1. Its send result is not checked, and the loop continues either
                    // way.
                    sendbufLoadType[0] = byte.Parse(DimChn.id.ToString());
                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(strRemar2, sendbufLoadType, 1);
                    CsConst.mySends.AddBufToSndList(sendbufLoadType, 61456, devID1, devID2, false, false, true, false, DevicestrIP);
                    HDLUDP.TimeBetwnNext(20);
                    tmpChnIndex++;
                }
                CsConst.mySends.AddBufToSndList(sendbufminLvl, 61464, devID1, devID2, false, false, true, true, DevicestrIP);
                HDLUDP.TimeBetwnNext(20);

                // Without a busy worker the upload stops here, before the max-level and profile
                // buffers are sent.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
                else return;

                CsConst.mySends.AddBufToSndList(sendbufmaxLvl, 61464, devID1, devID2, false, false, true, true, DevicestrIP);
                HDLUDP.TimeBetwnNext(20);

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(4);
                else return;

                CsConst.mySends.AddBufToSndList(sendbufmaxTmp, 61474, devID1, devID2, false, false, true, true, DevicestrIP);
                HDLUDP.TimeBetwnNext(20);

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);
                else return;


                // The profile-number batch is the only send whose failure ends the upload, which
                // skips MyRead2UpFlags[1] and the restore byte.
                if (!CsConst.mySends.AddBufToSndList(sendbufLoadTypeRemark, 13156, devID1, devID2, false, true, true, true, DevicestrIP))
                    return;
                HDLUDP.TimeBetwnNext(20);
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(9);
                else return;
                MyRead2UpFlags[1] = true;

                byte[] tmpData = new byte[1] { RestoreWhenPoweron };
                if (CsConst.mySends.AddBufToSndList(tmpData, 61523, devID1, devID2, false, true, true, true, DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(20);
                }

                // The curve is written only when CsConst.isRestore is set and the device type is
                // in the curve list.
                if (CsConst.isRestore)
                {
                    if (MS04DeviceTypeList.WirelessMS04WithDimmerCurve.Contains(intDeviceType))
                    {
                        // First packet: selector 0 in byte 0 and DimProFile[0..49] in bytes 1 to
                        // 50, 51 bytes in total.
                        tmpData = new byte[51];
                        Array.Copy(DimProFile, 0, tmpData, 1, 50);
                        tmpData[0] = 0;
                        if (CsConst.mySends.AddBufToSndList(tmpData, 13160,
                            devID1, devID2, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(76);

                        }

                        // Second packet: selector 1 and the remaining 51 entries,
                        // DimProFile[50..100], 52 bytes in total; both packets report progress 76.
                        tmpData = new byte[52];
                        Array.Copy(DimProFile, 50, tmpData, 1, 51);
                        tmpData[0] = 1;
                        if (CsConst.mySends.AddBufToSndList(tmpData, 13160,
                            devID1, devID2, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(20);
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(76);
                        }

                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }



        //========================================================
        public void DownLoadMS04GenerationOneD(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            if (strDevName == null) return;
            string strRenvetoDev = strDevName.Split('\\')[1].Trim();
            string devIDstr = strDevName.Split('\\')[0].Trim();
            byte devID1 = byte.Parse(devIDstr.Split('-')[0].ToString());
            byte devID2 = byte.Parse(devIDstr.Split('-')[1].ToString());


            // This one-byte payload is reused below for each per-channel or per-table selector.
            byte[] tmpZero = new byte[1];
            if (!DownLoadInformationFrmDevice(strDevName, intDeviceType, intActivePage, 0, 0)) return;


            // The channel count comes from the device type: 4 for types in
            // Wireless010VDimmerWithDimmerChn, otherwise 1.
            int ChnIndex = 1;
            if (MS04DeviceTypeList.Wireless010VDimmerWithDimmerChn.Contains(intDeviceType))
                ChnIndex = 4;

            if (intActivePage == 0 || intActivePage == 3)
            {
                // Chans is replaced before any query, so the defaults below (minimum 0, maximum
                // 100, max level 100) remain wherever a query fails.
                Chans = new List<DimmerChannelGenerationTwo>();

                for (int i = 0; i < ChnIndex; i++)
                {
                    DimmerChannelGenerationTwo dimTmp = new DimmerChannelGenerationTwo();
                    dimTmp.id = i + 1;
                    dimTmp.loadType = 0;
                    dimTmp.minValue = 0;
                    dimTmp.maxValue = 100;
                    dimTmp.maxLevel = 100;

                    // The remark query takes the one-based channel number, and the 20-byte remark
                    // is copied from reply offset 26. Progress counts up from 95, one step per
                    // channel.
                    tmpZero[0] = (byte)(i + 1);
                    if (CsConst.mySends.AddBufToSndList(tmpZero, 61454, devID1, devID2, false, false, true,
                        false, DevicestrIP))
                    {
                        if (CsConst.myReceiveTmp.myRevBuf != null)
                        {
                            byte[] strRemarkbufTmp = new byte[20];

                            RENVETOSysPF.CopyRemarkBufferFrmMyRevBuffer(CsConst.myReceiveTmp.myRevBuf, (strRemarkbufTmp), 26);

                            dimTmp.remark = HDLPF.Byte2String(strRemarkbufTmp);
                        }
                        HDLUDP.TimeBetwnNext(10);
                    }
                    Chans.Add(dimTmp);
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(i + 95, null);
                }




                tmpZero = null;
                tmpZero = new byte[1];
                tmpZero[0] = 0;
                // Selector 0 requests the minimum table. Reply byte 16 is compared with ChnIndex +
                // 11, which is 15 for four channels and 12 for one. If they are equal, values
                // start at offset 25; otherwise they start at 26.
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61462, devID1, devID2, false, false, true,
                    false, DevicestrIP))
                {
                    if (CsConst.myReceiveTmp.myRevBuf != null)
                    {
                        if (CsConst.myReceiveTmp.myRevBuf[16] == (ChnIndex + 2 + 9))
                        {
                            for (int i = 0; i < Chans.Count; i++)
                            {
                                Chans[i].minValue = CsConst.myReceiveTmp.myRevBuf[(25 + (i))];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < Chans.Count; i++)
                            {
                                Chans[i].minValue = CsConst.myReceiveTmp.myRevBuf[(26 + (i))];
                            }
                        }
                    }
                    HDLUDP.TimeBetwnNext(10);
                }

                // Selector 1 requests the maximum table, which is decoded with the same byte-16
                // rule.
                tmpZero[0] = 1;
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61462, devID1, devID2, false, false, true,
                    false, DevicestrIP))
                {
                    if (CsConst.myReceiveTmp.myRevBuf != null)
                    {
                        if (CsConst.myReceiveTmp.myRevBuf[16] == (ChnIndex + 2 + 9))
                        {
                            for (int i = 0; i < Chans.Count; i++)
                            {
                                Chans[i].maxValue = CsConst.myReceiveTmp.myRevBuf[(25 + (i))];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < Chans.Count; i++)
                            {
                                Chans[i].maxValue = CsConst.myReceiveTmp.myRevBuf[(26 + (i))];
                            }
                        }
                    }
                    HDLUDP.TimeBetwnNext(10);
                }

                tmpZero = null;
                // A null payload requests all max levels in one reply.
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61472, devID1, devID2,
                    false, false, true, false, DevicestrIP))
                {
                    for (int i = 0; i < ChnIndex; i++)
                    {
                        // Each channel's max level is read from its own byte, starting at offset 25.
                        Chans[i].maxLevel = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    HDLUDP.TimeBetwnNext(10);
                }
                // Reply byte 25 + i holds channel i's dimming profile number, which upload writes
                // back with command 13156.
                if (CsConst.mySends.AddBufToSndList(tmpZero, 13158,
                    devID1, devID2,
                    false, true, true, true, DevicestrIP))
                {
                    if (CsConst.myReceiveTmp.myRevBuf != null)
                    {
                        for (int i = 0; i < ChnIndex; i++)
                        {
                            Chans[i].dimmingProfile = CsConst.myReceiveTmp.myRevBuf[25 + i];
                        }
                    }
                    HDLUDP.TimeBetwnNext(10);
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(39, null);
                    else return;
                }
                tmpZero = new byte[0];
                // An empty payload queries the restore-on-power byte, which is taken from reply
                // offset 25.
                if (CsConst.mySends.AddBufToSndList(tmpZero, 61527, devID1, devID2, false, true, true, true, DevicestrIP))
                {
                    RestoreWhenPoweron = CsConst.myReceiveTmp.myRevBuf[25];
                }



                if (MS04DeviceTypeList.WirelessMS04WithDimmerCurve.Contains(intDeviceType))
                {
                    // The curve is rebuilt from two replies. Selector 0 copies 50 bytes from
                    // offset 26 into entries 0 to 49, and selector 1 copies 51 bytes into entries
                    // 50 to 100. A failed request returns at once, leaving MyRead2UpFlags[2] and
                    // [0] unset.
                    DimProFile = new byte[101];
                    tmpZero = new byte[1];
                    tmpZero[0] = 0;
                    if (CsConst.mySends.AddBufToSndList(tmpZero, 13162,
                        devID1, devID2, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, DimProFile, 0, 50);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(70, null);

                    tmpZero[0] = 1;
                    if (CsConst.mySends.AddBufToSndList(tmpZero, 13162,
                        devID1, devID2, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, DimProFile, 50, 51);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(71, null);
                    else return;
                    MyRead2UpFlags[2] = true;
                }
            }
            // Flag 0 is set even when the page is not 0 or 3, as long as no earlier return
            // happened.
            MyRead2UpFlags[0] = true;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100, null);
            else return;
        }
    }
}
