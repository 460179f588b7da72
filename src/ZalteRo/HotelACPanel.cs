/*
 * Reads and writes the settings of a hotel air-conditioner panel, one command code per setting
 * group, and keeps the values in fields of this panel object. DownLoadHotelInformationFrmDevice
 * sends queries and copies reply bytes from CsConst.myReceiveTmp.myRevBuf, mostly from offset 25,
 * into those fields. UploadHotelPanelInfosToDevice packs the same fields into write payloads, so a
 * group has to be read before it can be written back. Both methods pick groups by page index: 0
 * for every group, 1 for backlight and screen settings, 2 for air-conditioner settings, 3 for
 * button colors and sensitivity, and 4 for key modes and targets. Both return false at the first
 * failed send, and ReadDefaultHotelInfo runs a full read in backup mode and passes the panel to
 * the backup buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    #region 继承Panel

    [Serializable]
    public class HotelACPanel : Panel
    {
        /// <summary>
        /// Language index read from the device with 0xE476 and written back with 0xE478. It is only
        /// exchanged for device types in mintHotelNewACDeviceType2 and stays 0 for other types
        /// unless set elsewhere.
        /// </summary>
        public byte LanguageIndex = 0;

        #region 读写面板默认数据方法
        /// <summary>
        /// 读取默认数据方法
        /// </summary>
        public void ReadDefaultHotelInfo()
        {
            // Runs only when CsConst.MyEditMode is 0 and does nothing in any other mode. It looks
            // up this panel's device type in the offline data, reads every group from the device
            // in backup mode, and passes the panel to the backup buffer.
            if (CsConst.MyEditMode == 0)
            {
                #region
                // Takes the first offline entry whose intOFFlineDeviceIndex equals DIndex. If no
                // entry matches, intDevType stays 0 and the read and backup are skipped, but the
                // key targets are still cleared below.
                int intDevType = 0; //根据面板索引获取当前面板代码
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        intDevType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (intDevType != 0)
                {
                    // Backup mode is set before the read, so the download also reads the remark
                    // (0x000E) and walks every key and its targets. This method does not clear the
                    // flag. Page 0 requests all groups, and backup mode overrides the 0,0 key
                    // range.
                    CsConst.isBackUp = true;
                    DownLoadHotelInformationFrmDevice(intDevType, DeviceName, 0, 0, 0);
                    // The panel is passed to the backup buffer after the read, while the key
                    // targets loaded during backup are still attached.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false, false, intDevType);
                }
                // After the backup call, each key in PanelKey gets a new empty target list, so the
                // panel object no longer holds the targets read during backup. A null PanelKey is
                // skipped.
                if (this.PanelKey != null)
                {
                    for (int i = 0; i < this.PanelKey.Count; i++)
                    {
                        this.PanelKey[i].KeyTargets = new List<UVCMD.ControlTargets>();
                    }
                }
                #endregion
            }
        }
        #endregion
        #region 读写按钮属性方法
        /// <summary>
        /// 读写面板信息到设备里
        /// </summary>
        /// <param name="DeviceType">设备类型</param>
        /// <param name="DevName">设备名称(子网ID-设备ID)</param>
        /// <param name="intActivePage">主界面当前被选中的页面组索引</param>
        /// <returns>成功返回True;否则返回False;</returns>
        public bool UploadHotelPanelInfosToDevice(int DeviceType, string DevName, int intActivePage)
        {
            // DevName must look like 'subnet-device\index'. For example, '1-20\3' gives DeviceSub
            // 1, DeviceDev 20 and strDIndex '3'. A name without a backslash throws at arayTmp[1],
            // and byte.Parse throws if either number is not a value from 0 to 255.
            string[] arayTmp = DevName.Split(new char[] { '\\' });//设备类型|子网编号|设备编号
            string strDIndex = arayTmp[1].Trim();
            DevName = DevName.Split(new char[] { '\\' })[0].Trim();
            byte DeviceSub = byte.Parse(DevName.Split(new char[] { '-' })[0].ToString());//设备子网编号
            byte DeviceDev = byte.Parse(DevName.Split(new char[] { '-' })[1].ToString());//设备编号
            //获得当前设备的按键个数
            int intKeyActionAmount = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);

            // In restore mode the device remark for strDIndex is written first. If that write
            // fails, the upload stops before any other setting is sent.
            if (CsConst.isRestore)//
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(DeviceSub, DeviceDev, strDIndex, DeviceType))
                {                   
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {                   
                    return false;
                }
            }

            // Shared buffer for the button payloads in the page 3 and page 4 sections.
            byte[] myBuf = null;

            // Page 1, or page 0 for all groups: backlight and status LED first, then screen-saver
            // or backlight-time settings, then language for the types that support it.
            if (intActivePage == 0 || intActivePage == 1)
            {
                // The payload is 11 bytes, but only bytes 0 and 1 are set, so bytes 2 to 10 are
                // sent as zero.
                byte[] mysndData1 = new byte[11];
                mysndData1[0] = Backlight;
                mysndData1[1] = Ledlight;                

                // Every write follows the same pattern. A true return pauses with
                // TimeBetwnNext(20) before the next command. A false return ends the whole upload
                // with false, so later groups are not written. The wireless flag comes from
                // whether minAllWirelessDeviceType contains this device type.
                if (CsConst.mySends.AddBufToSndList(
                     mysndData1,
                     0xE012,
                     DeviceSub,
                     DeviceDev,
                     false, true, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //设备方式:背光灯、状态灯(0xE012)
                {

                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {                    
                    return false;
                }

                // Progress is reported only while CsConst.calculationWorker exists and is busy.
                // The values move through the sections: 1 and 2 here, 10 to 20 for page 2, 21 to
                // 23 for page 3, 30 and up for page 4, then 40 and 100.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                // New AC types send five screen-saver fields with 0xE13A in a 6-byte payload whose
                // last byte stays 0. Other types send three fields with 0x191B. These match the
                // 0xE138 and 0x1919 reads. If otherInfo is null, neither command is sent.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))//新酒店空调有附加屏保信息
                {
                    if (otherInfo != null)
                    {
                        byte[] mysndData3 = new byte[6];
                        mysndData3[0] = otherInfo.bytBacklightTime;
                        mysndData3[1] = otherInfo.bytBacklight;
                        mysndData3[2] = otherInfo.bytGotoPage;
                        mysndData3[3] = otherInfo.bytGotoTime;
                        mysndData3[4] = otherInfo.SoundClick;
                        if (CsConst.mySends.AddBufToSndList(
                            mysndData3,
                            0xE13A,
                            DeviceSub,
                            DeviceDev,
                            false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //屏保信息编程指令
                        {

                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if (otherInfo != null)
                {
                    // Older layout: backlight time, backlight and click sound. These are the three
                    // bytes that the 0x1919 query fills from reply offsets 25 to 27.
                    byte[] mysndData3 = new byte[3];
                    mysndData3[0] = otherInfo.bytBacklightTime;
                    mysndData3[1] = otherInfo.bytBacklight;
                    mysndData3[2] = otherInfo.SoundClick;
                    if (CsConst.mySends.AddBufToSndList(
                            mysndData3,
                            0x191B,
                            DeviceSub,
                            DeviceDev,
                            false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //背光时间、按键声音编程指令
                    {

                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                // The language index is written only for mintHotelNewACDeviceType2 types, whether
                // or not otherInfo exists.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType2.Contains(DeviceType))//新酒店空调有附加语音信息
                {
                    byte[] mysndData4 = new byte[1];
                    mysndData4[0] = LanguageIndex;                    
                    if (CsConst.mySends.AddBufToSndList(
                               mysndData4,
                               0xE478,
                               DeviceSub,
                               DeviceDev,
                               false, true, true,
                               CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //语言编程指令
                    {

                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
            // Page 2: air-conditioner settings. The whole block depends on DLPAC, which only a
            // page 0 or page 2 read creates. If DLPAC is null, nothing here is sent. bytTempType
            // comes from the 0xE120 query, which runs for pages 0, 1 and 2.
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (this.DLPAC != null)
                {
                    // The temperature type is sent on its own with 0xE122. The same value also
                    // goes into byte 6 of the temperature-range payload below.
                    byte[] mysndData1 = new byte[1];
                    mysndData1[0] = this.bytTempType;       
                    if (CsConst.mySends.AddBufToSndList(
                              mysndData1,
                              0xE122,
                              DeviceSub,
                              DeviceDev,
                              false, true, true,
                              CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //特性信息编程指令，
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(11);
                    // Save-power setting: one byte for older types, or two bytes with bytWind for
                    // new AC types. This matches the two reply bytes that the 0x190F query reads.
                    mysndData1 = new byte[1];
                    mysndData1[0] = this.DLPAC.bytSavePower;

                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        mysndData1 = new byte[2];
                        mysndData1[0] = this.DLPAC.bytSavePower;
                        mysndData1[1] = this.DLPAC.bytWind;
                    }

                    if (CsConst.mySends.AddBufToSndList(
                              mysndData1,
                              0x1911,
                              DeviceSub,
                              DeviceDev,
                              false, true, true,
                              CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //回差编程指令
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(12);
                    // Temperature-range payload: bytes 0 to 5 come from bytTempArea and byte 6 is
                    // the temperature type. New AC types extend it to 11 bytes, with
                    // bytTempArea[6] and [7] at bytes 7 and 8 and a fixed pair at bytes 9 and 10.
                    // bytTempArea needs at least 6 entries, or 8 for new types; the download
                    // creates it with 8.
                    mysndData1 = new byte[7];
                    mysndData1[6] = this.bytTempType;
                    for (byte j = 0; j < 6; j++) mysndData1[j] = this.DLPAC.bytTempArea[j];

                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        mysndData1 = new byte[11];
                        for (byte j = 0; j < 6; j++) mysndData1[j] = this.DLPAC.bytTempArea[j];
                        mysndData1[6] = this.bytTempType;
                        mysndData1[7] = this.DLPAC.bytTempArea[6];
                        mysndData1[8] = this.DLPAC.bytTempArea[7];
                        // The trailing pair depends only on the temperature type. Type 0 gives 5
                        // and 35, and any other value gives 41 and 95. Nothing from DLPAC feeds
                        // these two bytes.
                        if (mysndData1[6] == 0)
                        {
                            mysndData1[9] = 5;
                            mysndData1[10] = 35;
                        }
                        else
                        {
                            mysndData1[9] = 41;
                            mysndData1[10] = 95;
                        }
                    }


                    if (CsConst.mySends.AddBufToSndList(
                              mysndData1,
                              0x1902,
                              DeviceSub,
                              DeviceDev,
                              false, true, true,
                              CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //温度范围编程指令
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(13);
                    // For older types, wind speeds fill bytes 0 to 4 and modes fill bytes 5 to 9.
                    // New AC types add a sixth mode byte at byte 10. bytAryMode is read with six
                    // entries, so older types drop the last one on write.
                    mysndData1 = new byte[10];
                    Array.Copy(this.DLPAC.bytAryWind, 0, mysndData1, 0, 5);
                    Array.Copy(this.DLPAC.bytAryMode, 0, mysndData1, 5, 5);
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        mysndData1 = new byte[11];
                        Array.Copy(this.DLPAC.bytAryWind, 0, mysndData1, 0, 5);
                        Array.Copy(this.DLPAC.bytAryMode, 0, mysndData1, 5, 6);
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(14);

                    if (CsConst.mySends.AddBufToSndList(
                            mysndData1,
                            0xE126,
                            DeviceSub,
                            DeviceDev,
                            false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //风速,模式编程指令
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15);
                    // Sensor payload: byte 0 is bytTempSensor, followed by 24 sensor bytes for
                    // older types or 32 for new AC types. When byte 0 is 0 or TempSensors is null,
                    // the sensor bytes are sent as zeros. TempSensors must hold at least Length-1
                    // bytes; the download fills 32.
                    mysndData1 = new byte[25];
                    if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                        mysndData1 = new byte[33];
                    mysndData1[0] = DLPAC.bytTempSensor;
                    if (mysndData1[0] != 0 && this.DLPAC.TempSensors != null)
                    {
                        Array.Copy(this.DLPAC.TempSensors, 0, mysndData1, 1, mysndData1.Length - 1);
                    }
                    if (CsConst.mySends.AddBufToSndList(
                         mysndData1,
                            0x1915,
                            DeviceSub,
                            DeviceDev,
                            false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //温度传感器编程指令（所能控制信道）
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(16);
                    // A single byte holding bytSendIR, the value that the 0xE0F0 query fills from
                    // reply offset 25.
                    mysndData1 = new byte[1];
                    mysndData1[0] = this.DLPAC.bytSendIR;
                    if (CsConst.mySends.AddBufToSndList(
                        mysndData1,
                        0xE0F2,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //是否启用远距离红外编程指令
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(17);
                    mysndData1 = new byte[1];
                    // Packs the run mode into the high nibble and auto control into the low
                    // nibble. For example, bytRunMode 2 and bytAutoControl 3 give 2*16+3 = 35
                    // (0x23). The download splits the byte the same way. A run mode of 16 or more
                    // pushes the sum past 255, and Convert.ToByte then throws.
                    mysndData1[0] = Convert.ToByte((DLPAC.bytRunMode << 4) + DLPAC.bytAutoControl);
                    if (CsConst.mySends.AddBufToSndList(
                         mysndData1,
                         0x1908,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //运行模式编程指令
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(18);
                    // Byte 0 is the broadcast flag, with true sent as 1. Bytes 1 and 2 are the
                    // target subnet and device. When BrdDev is null, 255 and 255 are sent instead.
                    mysndData1 = new byte[3];
                    mysndData1[0] = Convert.ToByte(DLPAC.IsBrdTemp);//是否广播温度编程指令
                    if (this.DLPAC.BrdDev != null)
                    {
                        mysndData1[1] = this.DLPAC.BrdDev.SubnetID;
                        mysndData1[2] = this.DLPAC.BrdDev.DeviceID;
                    }
                    else
                    {
                        mysndData1[1] = 255;
                        mysndData1[2] = 255;
                    }
                    if (CsConst.mySends.AddBufToSndList(
                        mysndData1,
                        0xE0FA,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //广播温度编程指令
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(19);
                    // The AC control command is sent only when MyHVAC is set. Its six bytes follow
                    // the order in which the 0xE0E4 query reads reply offsets 26 to 31, with
                    // IsEnable written as 1 or 0.
                    if (this.DLPAC.MyHVAC != null)
                    {
                        mysndData1 = new byte[6];
                        mysndData1[0] = Convert.ToByte(DLPAC.IsEnable);//是否使用编程指令
                        mysndData1[1] = this.DLPAC.MyHVAC.SubnetID;
                        mysndData1[2] = this.DLPAC.MyHVAC.DeviceID;
                        mysndData1[3] = this.DLPAC.AdjustValue;
                        mysndData1[4] = this.DLPAC.ACNo;
                        mysndData1[5] = this.DLPAC.ACType;
                        if (CsConst.mySends.AddBufToSndList(
                         mysndData1,
                        0xE0E6,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //空调控制编程指令
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
                }
            }

            #region 按钮参数
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
            // Page 3: button colors, fan balance and touch sensitivity. Only types in
            // mintHotelACDeviceTypeWithColor are handled; other types send nothing in this
            // section.
            if (intActivePage == 0 || intActivePage == 3)
            {
                if (NormalPanelDeviceTypeList.mintHotelACDeviceTypeWithColor.Contains(DeviceType))
                {
                    // One 0xE14E command per key. The payload is the key number followed by six
                    // color bytes from arayButtonColor at (i-1)*6; key 3, for example, uses bytes
                    // 12 to 17. The array needs intKeyActionAmount*6 entries, which the download
                    // allocates.
                    for (int i = 1; i <= intKeyActionAmount; i++)
                    {
                        myBuf = new byte[7];
                        myBuf[0] = Convert.ToByte(i);
                        Array.Copy(
                            this.arayButtonColor,
                            (i - 1) * 6,
                            myBuf, 1, 6); //带颜色編程指令
                        if (CsConst.mySends.AddBufToSndList(
                        myBuf,
                        0xE14E,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //带颜色编程指令
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(21);
                    // Fan balance is skipped in restore mode. arayButtonBalance[0] is a key count,
                    // and the payload is that many triples starting at index 1. A count of 4 sends
                    // indexes 1 to 12, which is 12 bytes. A count of 0 sends nothing.
                    if (CsConst.isRestore == false)
                    {
                        if (this.arayButtonBalance[0] > 0)
                        {
                            myBuf = new byte[this.arayButtonBalance[0] * 3];
                            Array.Copy(
                                this.arayButtonBalance,
                                1,
                                myBuf, 0, myBuf.Length);
                            if (CsConst.mySends.AddBufToSndList(
                             myBuf,
                             0x199A,
                           DeviceSub,
                           DeviceDev,
                           false, true, true,
                               CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //风机温度平衡编程指令
                            {
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(22);
                    }
                    // Touch sensitivity is not sent for new AC types. Types in
                    // mintHotelNewACDeviceType3 send exactly 5 bytes, and other types send one
                    // byte per key, so arayButtonSensitiVity must hold at least that many. This is
                    // the only write here that passes false as the second flag.
                    if (!NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        myBuf = new byte[intKeyActionAmount];
                        if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(DeviceType))
                        {
                            myBuf = new byte[5];
                            Array.Copy(
                            this.arayButtonSensitiVity,
                            0,
                            myBuf, 0, myBuf.Length);
                        }
                        else
                        {
                            Array.Copy(
                            this.arayButtonSensitiVity,
                            0,
                            myBuf, 0, intKeyActionAmount);
                        }
                        if (CsConst.mySends.AddBufToSndList(
                        myBuf,
                        0xE152,
                         DeviceSub,
                         DeviceDev,
                         false,
                         false, //选中则重试编程指令
                         true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //按键触摸灵敏度编程指令
                        {
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(23);
                }
            }
            #endregion


            #region 改键参数
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);
            // Page 4: key modes, plus key targets in restore mode. Only types in
            // mintHotelACPanelWithKey are handled.
            if (intActivePage == 0 || intActivePage == 4)
            {
                if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(DeviceType))
                {
                    // The key-mode array is sized from the device key count, or PanelKey if that is
                    // larger, keeps modes already read for keys not in PanelKey, and is indexed by
                    // ID-1. Button IDs must not exceed that size, or the index goes out of range.
                    byte[] arayOldMode = this.arayKeyMode;
                    this.arayKeyMode = new byte[Math.Max(intKeyActionAmount, this.PanelKey.Count)];
                    if (arayOldMode != null) Array.Copy(arayOldMode, this.arayKeyMode, Math.Min(arayOldMode.Length, this.arayKeyMode.Length));
                    foreach (RENVETOButton bt in this.PanelKey)
                    {
                        // Each button's Mode goes into slot ID-1, so button IDs must start at 1.
                        // An ID of 0 gives an index of -1 and throws.
                        arayKeyMode[bt.ID - 1] = bt.Mode;
                        // Targets are written only in restore mode, and targets with Type 0 or 255
                        // are skipped. Each target is sent as a 9-byte 0xE002 payload: button ID,
                        // target ID, type, subnet, device and four parameters. This is the same
                        // order the 0xE000 query reads from reply offsets 27 to 33.
                        if (CsConst.isRestore)
                        {
                            if (bt.KeyTargets != null)
                            {
                                foreach (UVCMD.ControlTargets ct in bt.KeyTargets)
                                {
                                    if (ct.Type != 0 && ct.Type != 255)
                                    {
                                        myBuf = new byte[9];
                                        myBuf[0] = bt.ID;
                                        myBuf[1] = ct.ID;
                                        myBuf[2] = ct.Type;
                                        myBuf[3] = ct.SubnetID;
                                        myBuf[4] = ct.DeviceID;
                                        myBuf[5] = ct.Param1;
                                        myBuf[6] = ct.Param2;
                                        myBuf[7] = ct.Param3;
                                        myBuf[8] = ct.Param4;
                                        if (CsConst.mySends.AddBufToSndList(
                                                    myBuf,
                                                    0xE002,
                                                    DeviceSub,
                                                    DeviceDev,
                                                    false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //添加多控信道编程
                                        {
                                            HDLUDP.TimeBetwnNext(20);

                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        // Progress is 30 plus the button ID, so button 3 reports 33. Buttons with
                        // IDs above 5 report more than the 35 sent after the loop.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30 + bt.ID);
                    }
                    // The full mode array is written once, after the loop, with 0xE00A. It
                    // includes modes kept from the earlier read for keys that are not in PanelKey.
                    // The read side uses 0xE008 for the same data.
                    if (CsConst.mySends.AddBufToSndList(
                         this.arayKeyMode,
                         0xE00A,
                          DeviceSub,
                          DeviceDev,
                          false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//改键编程指令
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(35);
                }

            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            // Reaching this point means every send in the selected pages returned true.
            return true;
        }
        #endregion

        #region 下载面板信息
        /// <summary>
        /// Reads the selected groups from the device into this panel, using the same page numbering
        /// as the upload. num1 and num2 give the zero-based key range on page 4 for which PanelKey
        /// entries are created or reset; backup mode replaces the range with 0 to the key count.
        /// The method returns false at the first failed query and keeps the groups already read.
        /// </summary>
        public bool DownLoadHotelInformationFrmDevice(int DeviceType, string DevName, int intActivePage, int num1, int num2)
        {
            // Parses DevName the same way as the upload, so a malformed name throws in the same
            // places.
            string[] arayTmp = DevName.Split(new char[] { '\\' }); //设备类型|子网编号|设备编号
            string strDIndex = arayTmp[1].Trim();
            DevName = DevName.Split(new char[] { '\\' })[0].Trim();
            byte DeviceSub = byte.Parse(DevName.Split(new char[] { '-' })[0].ToString());
            byte DeviceDev = byte.Parse(DevName.Split(new char[] { '-' })[1].ToString());

            // Most queries below send no data. This value is replaced by a one-byte key number for
            // color queries and by two-byte key and target pairs for target queries.
            byte[] mAryUpdat = null;

            int intKeyActionAmount = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);

            // In backup mode the device remark is read first. The 20 bytes from reply offset 25
            // are converted with HDLPF.Byte2String and placed after the backslash, so DeviceName
            // becomes 'subnet-device\remark'.
            if (CsConst.isBackUp)//备份
            {
                if (CsConst.mySends.AddBufToSndList( //查询设备用户自定义内容(0x000E)
                     mAryUpdat,
                     0x000E,
                     DeviceSub,
                     DeviceDev,
                     false, true, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    byte[] arayDes = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        arayDes[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }

                    DeviceName = DeviceSub.ToString() + "-" + DeviceDev.ToString() + "\\" + HDLPF.Byte2String(arayDes);

                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }

            // Both the page 1 and page 2 writes need the temperature type, so it is read for pages
            // 0, 1 and 2.
            if (intActivePage == 0 || intActivePage == 1 || intActivePage == 2)
            {
                if (CsConst.mySends.AddBufToSndList(//温度类型查询
                   mAryUpdat,
                   0xE120,
                   DeviceSub,
                   DeviceDev,
                   false, true, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    this.bytTempType = CsConst.myReceiveTmp.myRevBuf[25];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            if (intActivePage == 0 || intActivePage == 1)
            {
                // Each page 1 read replaces otherInfo with a new object. Fields that the chosen
                // branch does not fill, such as goto page and goto time on older types, keep
                // whatever the OtherInfo constructor gives them.
                otherInfo = new OtherInfo();

                if (CsConst.mySends.AddBufToSndList(
                    mAryUpdat,
                      0xE010,
                      DeviceSub,
                      DeviceDev,
                      false, true, true,
                     CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // Backlight and status LED come from reply offsets 25 and 26. These are the
                    // two bytes that the 0xE012 write sends back.
                    this.Backlight = CsConst.myReceiveTmp.myRevBuf[25];
                    this.Ledlight = CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                // New AC types read five screen-saver bytes from offsets 25 to 29 with 0xE138.
                // Other types read three bytes with 0x1919.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(
                        mAryUpdat,
                        0xE138,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP)) //屏保信息查询(0xE138)
                    {
                        otherInfo.bytBacklightTime = CsConst.myReceiveTmp.myRevBuf[25];
                        otherInfo.bytBacklight = CsConst.myReceiveTmp.myRevBuf[26];
                        otherInfo.bytGotoPage = CsConst.myReceiveTmp.myRevBuf[27];
                        otherInfo.bytGotoTime = CsConst.myReceiveTmp.myRevBuf[28];
                        otherInfo.SoundClick = CsConst.myReceiveTmp.myRevBuf[29];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if (CsConst.mySends.AddBufToSndList(
                   mAryUpdat,
                    0x1919,
                    DeviceSub,
                    DeviceDev,
                    false, true, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        otherInfo.bytBacklightTime = CsConst.myReceiveTmp.myRevBuf[25];
                        otherInfo.bytBacklight = CsConst.myReceiveTmp.myRevBuf[26];
                        otherInfo.SoundClick = CsConst.myReceiveTmp.myRevBuf[27];
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                // The language index is read from offset 25 for mintHotelNewACDeviceType2 types
                // only. Other types keep their current LanguageIndex.
                if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType2.Contains(DeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(
                   null,
                    0xE476,
                    DeviceSub,
                    DeviceDev,
                    false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        this.LanguageIndex = CsConst.myReceiveTmp.myRevBuf[25];
                    }
                    else
                    {
                        return false;
                    }
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
                // MyRead2UpFlags records which groups have been read: index 0 for page 1, 1 for
                // page 2, 2 for page 3 and 3 for page 4. Each flag is set only after its section
                // finishes without a failed query.
                MyRead2UpFlags[0] = true;
            }


            #region 设置面板情况;
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(10);
            if (intActivePage == 0 || intActivePage == 2)
            {
                // Each page 2 read rebuilds DLPAC from scratch, with a 10-byte arayControl and a
                // placeholder broadcast device '0-0' that the 0xE0F8 reply later replaces.
                this.DLPAC = new ACSetting();
                this.DLPAC.arayControl = new byte[10];
                this.DLPAC.BrdDev = new DeviceInfo("0-0");

                if (CsConst.mySends.AddBufToSndList(//红外空调特性信息查询指令
                  mAryUpdat,
                    0xE0E4,
                   DeviceSub,
                    DeviceDev,
                    false, true, true,
                       CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    // The AC data in this reply starts at offset 26: enable flag (only 1 counts as
                    // true), HVAC subnet, HVAC device, adjust value, AC number and AC type. The
                    // 0xE0E6 write uses the same order.
                    this.DLPAC.IsEnable = CsConst.myReceiveTmp.myRevBuf[26] == 1;
                    this.DLPAC.MyHVAC = new DeviceInfo(CsConst.myReceiveTmp.myRevBuf[27].ToString() + "-" + CsConst.myReceiveTmp.myRevBuf[28].ToString() + "\\ ");
                    this.DLPAC.AdjustValue = CsConst.myReceiveTmp.myRevBuf[29];
                    this.DLPAC.ACNo = CsConst.myReceiveTmp.myRevBuf[30];
                    this.DLPAC.ACType = CsConst.myReceiveTmp.myRevBuf[31];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(11);
                if (CsConst.mySends.AddBufToSndList(
                      mAryUpdat,
                        0xE124,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                                  CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//风速,模式查询指令
                {
                    // Five wind bytes come from offsets 25 to 29 and six mode bytes from offsets
                    // 30 to 35. Older types write back only the first five modes.
                    this.DLPAC.bytAryWind = new byte[5];
                    for (byte j = 0; j < 5; j++)
                    {
                        this.DLPAC.bytAryWind[j] = CsConst.myReceiveTmp.myRevBuf[25 + j];
                    }
                    this.DLPAC.bytAryMode = new byte[6];
                    for (byte j = 0; j < 6; j++)
                    {
                        this.DLPAC.bytAryMode[j] = CsConst.myReceiveTmp.myRevBuf[30 + j];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(12);
                if (CsConst.mySends.AddBufToSndList(
                      mAryUpdat,
                        0x1900,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                                   CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//温度区间查询指令
                {
                    // Reply offsets 25 to 30 fill slots 0 to 5. Offset 31, the position where the
                    // write puts the temperature type, is skipped. Offsets 32 and 33 fill slots 6
                    // and 7.
                    this.DLPAC.bytTempArea = new byte[8];
                    for (byte j = 0; j < 6; j++)
                    {
                        this.DLPAC.bytTempArea[j] = CsConst.myReceiveTmp.myRevBuf[25 + j];
                    }
                    this.DLPAC.bytTempArea[6] = CsConst.myReceiveTmp.myRevBuf[32];
                    this.DLPAC.bytTempArea[7] = CsConst.myReceiveTmp.myRevBuf[33];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(13);
                if (CsConst.mySends.AddBufToSndList(
                      mAryUpdat,
                        0x1913,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                                   CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//温度传感器分组参数查询指令
                {
                    // The sensor flag comes from offset 25 and 32 sensor bytes from offset 26.
                    // Older types write back only the first 24 sensor bytes.
                    this.DLPAC.bytTempSensor = CsConst.myReceiveTmp.myRevBuf[25];
                    this.DLPAC.TempSensors = new byte[32];
                    Array.Copy(
                        CsConst.myReceiveTmp.myRevBuf,
                        26,
                        this.DLPAC.TempSensors, 0, 32);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(14);
                if (CsConst.mySends.AddBufToSndList(
                        mAryUpdat,
                        0x190F,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                                   CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//节能,风速查询指令
                {
                    // Save-power and wind come from offsets 25 and 26. Older types write back only
                    // save-power.
                    this.DLPAC.bytSavePower = CsConst.myReceiveTmp.myRevBuf[25];
                    this.DLPAC.bytWind = CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15);
                if (CsConst.mySends.AddBufToSndList(
                    null,
                    0xE0F0,
                    DeviceSub,
                    DeviceDev,
                    false, true, true,
                                   CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//是否启用远距离红外查询指令
                {
                    this.DLPAC.bytSendIR = CsConst.myReceiveTmp.myRevBuf[25];
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(16);
                if (CsConst.mySends.AddBufToSndList(
                  null,
                    0x1906,
                    DeviceSub,
                    DeviceDev,
                    false, true, true,
                                   CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//运行模式查询
                {
                    // Splits offset 25 into nibbles: 0x23 gives run mode 2 and auto control 3.
                    // This reverses the packing used on write.
                    this.DLPAC.bytRunMode = Convert.ToByte(CsConst.myReceiveTmp.myRevBuf[25] >> 4 & 15);
                    this.DLPAC.bytAutoControl = Convert.ToByte(CsConst.myReceiveTmp.myRevBuf[25] & 15);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(17);
                if (CsConst.mySends.AddBufToSndList(
                    null,
                    0xE0EC,
                    DeviceSub,
                    DeviceDev,
                    false, true, true,
                                   CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//温控偏差查询
                {
                    // Ten control bytes from offsets 25 to 34 go into arayControl, which was
                    // created above with exactly that size.
                    for (int i = 0; i < 10; i++)
                    {
                        this.DLPAC.arayControl[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(18);
                if (CsConst.mySends.AddBufToSndList(
                    null,
                    0xE0F8,
                    DeviceSub,
                    DeviceDev,
                    false, true, true,
                                   CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//广播温度查询
                {
                    // Only a value of 1 counts as broadcasting. The target device is built from
                    // offsets 26 and 27 and replaces the '0-0' placeholder.
                    if (CsConst.myReceiveTmp.myRevBuf[25] == 1)
                        this.DLPAC.IsBrdTemp = true;
                    else
                        this.DLPAC.IsBrdTemp = false;
                    this.DLPAC.BrdDev = new DeviceInfo(CsConst.myReceiveTmp.myRevBuf[26].ToString() + "-" + CsConst.myReceiveTmp.myRevBuf[27].ToString());
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(19);
                MyRead2UpFlags[1] = true;
                #endregion
            }

            #region 按键参数
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);
            if (intActivePage == 0 || intActivePage == 3)
            {
                if (NormalPanelDeviceTypeList.mintHotelACDeviceTypeWithColor.Contains(DeviceType))
                {
                    // The page 3 arrays are resized to the device's key count before any reply is
                    // copied, so earlier values are lost even if a query later fails. Sensitivity
                    // gets one byte per key, colors six per key, and balance three per key plus a
                    // count byte at index 0.
                    this.arayButtonSensitiVity = new byte[intKeyActionAmount];
                    this.arayButtonColor = new byte[intKeyActionAmount * 6];
                    this.arayButtonBalance = new byte[intKeyActionAmount * 3 + 1];

                    mAryUpdat = null;
                    // Sensitivity is read only for types outside mintHotelNewACDeviceType,
                    // matching the write, so for new AC types the array stays all zeros.
                    // mintHotelNewACDeviceType3 types replace the array with a 5-byte one.
                    if (!NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        if (CsConst.mySends.AddBufToSndList(//按键灵敏度度查询指令
                        mAryUpdat,
                        0xE150,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            if (NormalPanelDeviceTypeList.mintHotelNewACDeviceType3.Contains(DeviceType))
                            {
                                this.arayButtonSensitiVity = new byte[5];
                                Array.Copy(
                                        CsConst.myReceiveTmp.myRevBuf,
                                        25,
                                        this.arayButtonSensitiVity, 0, 5);
                            }
                            else
                                Array.Copy(
                                        CsConst.myReceiveTmp.myRevBuf,
                                        25,
                                        this.arayButtonSensitiVity, 0, intKeyActionAmount);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(21);
                    mAryUpdat = new byte[1];
                    // One 0xE14C query per key, with the key number as the payload. Six color
                    // bytes from reply offset 26 go to (i-1)*6; key 2, for example, fills bytes 6
                    // to 11.
                    for (int i = 1; i <= intKeyActionAmount; i++)
                    {
                        mAryUpdat[0] = Convert.ToByte(i);
                        if (CsConst.mySends.AddBufToSndList(
                        mAryUpdat,
                         0xE14C, //按键取色查询
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            Array.Copy(
                                        CsConst.myReceiveTmp.myRevBuf,
                                        25 + 1,
                                        this.arayButtonColor, (i - 1) * 6, 6);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(22);
                    HDLUDP.TimeBetwnNext(10);
                    // Balance is read only for older types, and the query passes false as the
                    // second flag. If it fails, the method continues with the balance array left
                    // zeroed instead of returning false.
                    if (!NormalPanelDeviceTypeList.mintHotelNewACDeviceType.Contains(DeviceType))
                    {
                        mAryUpdat = null;
                        if (CsConst.mySends.AddBufToSndList(
                        mAryUpdat,
                            0x1998, //风机温度平衡查询
                        DeviceSub,
                        DeviceDev,
                        false,
                        false, //选中则重试编程指令
                         true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                        {
                            // When the loop ends, arayButtonBalance[0] equals the key count, which
                            // the write uses as its triple count. Each key's three bytes move from
                            // reply offset 25+(i-1)*3 to array index 1+(i-1)*3; key 2 takes
                            // offsets 28 to 30 into indexes 4 to 6.
                            for (int i = 1; i <= intKeyActionAmount; i++)
                            {
                                this.arayButtonBalance[0] = Convert.ToByte(i);
                                Array.Copy(
                                    CsConst.myReceiveTmp.myRevBuf,
                                    25 + (i - 1) * 3,
                                    this.arayButtonBalance, (i - 1) * 3 + 1, 3);
                            }
                            HDLUDP.TimeBetwnNext(20);
                        }
                    }
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(23);
                    #endregion
                }
                // This flag is set after the page 3 section even for types without color buttons,
                // where nothing was read.
                MyRead2UpFlags[2] = true;
            }

            #region 改键
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);
            if (intActivePage == 0 || intActivePage == 4)
            {
                if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(DeviceType))
                {
                    // One mode byte per key is read from offset 25 with 0xE008. The new array
                    // replaces any larger array left by an upload.
                    this.arayKeyMode = new byte[intKeyActionAmount];
                    if (CsConst.mySends.AddBufToSndList(
                        mAryUpdat,
                            0xE000 + 8,
                        DeviceSub,
                        DeviceDev,
                        false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        for (int i = 0; i < intKeyActionAmount; i++)
                        {
                            this.arayKeyMode[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                    // PanelKey is created if it is missing, so that buttons can be added below.
                    if (this.PanelKey == null)
                        this.PanelKey = new List<RENVETOButton>();
                    // Backup mode walks every key. Otherwise num1 to num2 (zero-based, end
                    // excluded) come from the caller and must stay within the key count, because i
                    // indexes arayKeyMode.
                    if (CsConst.isBackUp)
                    {
                        num1 = 0;
                        num2 = intKeyActionAmount;
                    }

                    for (int i = num1; i < num2; i++)
                    {
                        RENVETOButton bt = new RENVETOButton();
                        bool IsNew = true;
                        // If a button with ID i+1 already exists, that object is reused and only
                        // genuinely new buttons are appended. Either way, its remark, flags and
                        // targets are reset below.
                        for (int k = 0; k < PanelKey.Count; k++)
                        {
                            if (this.PanelKey[k].ID == Convert.ToByte(i + 1))
                            {
                                IsNew = false;
                                bt = this.PanelKey[k];
                                break;
                            }
                        }
                        bt.Remark = "";
                        bt.ID = Convert.ToByte(i + 1);
                        bt.Mode = arayKeyMode[i];
                        bt.byteLink = 0;
                        bt.bytMutex = 0;
                        bt.IsDimmer = 0;
                        bt.IsLEDON = 0;
                        bt.SaveDimmer = 0;
                        // Targets are cleared for every key in the range. They are refilled from
                        // the device only in backup mode.
                        bt.KeyTargets = new List<UVCMD.ControlTargets>();

                        if (CsConst.isBackUp)
                        {
                            byte bytMax = 1;
                            // Number of targets queried per mode: modes 4, 5, 7 and 13 query 99,
                            // mode 11 queries 98, and modes 16 and 17 query 49. Every other mode,
                            // listed or not, queries 1.
                            switch (bt.Mode)
                            {
                                case 0://迷你开关
                                    bytMax = 1;
                                    break;
                                case 1://开
                                case 2://关
                                case 3://开关切换
                                case 6://先亮后灭
                                case 10://场景切换键
                                    bytMax = 1;
                                    break;
                                case 4://调光加减
                                case 5://场景调用
                                case 7://窗帘按键
                                case 13://窗帘开关切换键
                                    bytMax = 99;
                                    break;
                                case 11://同路锁定按键
                                    bytMax = 98;
                                    break;
                                case 16://多路开
                                case 17://多路关
                                    bytMax = 49;
                                    break;
                            }
                            // Each target k is queried with the payload [button ID, k].
                            // CsConst.IsCheckParam2, bytParam1 and bytParam2 are set to those
                            // values for the call, and IsCheckParam2 is cleared afterward,
                            // including before returning on failure. A successful reply fills
                            // target k from offsets 27 to 33.
                            for (byte k = 1; k <= bytMax; k++)
                            {
                                mAryUpdat = new byte[2];
                                mAryUpdat[0] = Convert.ToByte(bt.ID);
                                mAryUpdat[1] = k;
                                CsConst.IsCheckParam2 = true;
                                CsConst.bytParam1 = (byte)mAryUpdat[0];
                                CsConst.bytParam2 = (byte)mAryUpdat[1];
                                if (CsConst.mySends.AddBufToSndList(
                                    mAryUpdat,
                                     0xE000,
                                    DeviceSub,
                                    DeviceDev,
                                    false, true, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//添加多控信道查询
                                {
                                    UVCMD.ControlTargets ct = new UVCMD.ControlTargets();
                                    ct.ID = k;
                                    ct.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                    ct.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                    ct.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                    ct.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                    ct.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                    ct.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                    ct.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                    bt.KeyTargets.Add(ct);
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam2 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam2 = false;
                            }
                            // Mode 10 also reads targets 50 to 98 after target 1, so a button in
                            // that mode ends up with 1 + 49 = 50 targets.
                            if (bt.Mode == 10)
                            {
                                for (byte k = 50; k <= 98; k++)
                                {
                                    mAryUpdat = new byte[2];
                                    mAryUpdat[0] = Convert.ToByte(bt.ID);
                                    mAryUpdat[1] = k;
                                    if (CsConst.mySends.AddBufToSndList(
                                        mAryUpdat,
                                        0xE000,
                                        DeviceSub,
                                        DeviceDev,
                                        false, true, true,
                                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))//添加多控信道查询
                                    {
                                        UVCMD.ControlTargets ct = new UVCMD.ControlTargets();
                                        ct.ID = k;
                                        ct.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                        ct.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                        ct.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                        ct.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                        ct.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                        ct.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                        ct.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                        bt.KeyTargets.Add(ct);
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        // Only buttons not already in PanelKey are appended, so existing entries
                        // keep their order and new keys go at the end. Progress here is 35 plus
                        // the key index.
                        if (IsNew) PanelKey.Add(bt);
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(35 + i);
                    }
                }

                MyRead2UpFlags[3] = true;
            }
            #endregion
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(40);

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            // A true result means every query in the selected pages succeeded, except the
            // fan-balance query, whose failure does not stop the read.
            return true;
        }
        #endregion

    }
    #endregion
}
