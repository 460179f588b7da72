/*
 * Holds one fan module's channel names and memory byte and moves them between the device and this
 * object over the shared send queue CsConst.mySends. After each successful send, the reply is read
 * from the shared buffer CsConst.myReceiveTmp.myRevBuf at fixed offsets. DownloadInfosToDevice
 * reads the device remark, four channel names and, for listed types, the memory byte into this
 * object, and UploadInfosToDevice writes them back. ReadDefaultInfo works only in offline mode: it
 * looks up the device type for DIndex, reads the device with backup mode on, registers the result,
 * and then sets each channel remark from the project device tree or a default. When
 * CsConst.calculationWorker is busy, progress is reported to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// 风机控制模块
    /// </summary>
    [Serializable]
    public class FANController : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// 配置计算机中的列表
        /// </summary>
        public int DIndex;

        /// <summary>
        /// 配置软件内的名称
        /// </summary>
        public String Devname;

        /// <summary>
        /// 通道列表
        /// </summary>
        public List<Channel> Channels;

        /// <summary>
        /// 读取默认数据
        /// </summary>
        public void ReadDefaultInfo()
        {
            // Channels is created here so the remark loop works on an existing list; outside
            // offline mode nothing else happens.
            if (Channels == null)
            {
                Channels = new List<Channel>();
            }

            if (CsConst.MyEditMode == EditMode.OFFline)
            {
                int wdDeviceType = 0;
                // The first offline record whose index equals DIndex supplies the device type.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        wdDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }

                // Type 0 means no matching record, and the channels are left untouched.
                if (wdDeviceType != 0)
                {
                    // Backup mode makes the read below fetch the device remark with 0x000E and
                    // rewrite Devname.
                    CsConst.isBackUp = true;
                    // Page 0 requests the channel names and memory byte; this call replaces
                    // Channels with the four channels read.
                    this.DownloadInfosToDevice(this.Devname, wdDeviceType, 0);
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, wdDeviceType);

                    //比较然后强制修正Remark
                    for (int i = 0; i < Channels.Count; i++)
                    {
                        // DataExist is checked at each nesting level so that the first match ends
                        // all four loops.
                        Boolean DataExist = false;
                        for (int z = 0; z < CsConst.myZoneList.Count; z++)
                        {
                            if (DataExist)
                            {
                                break;
                            }
                            for (int y = 0; y < CsConst.myZoneList[z].FloorList.Count; y++)
                            {
                                if (DataExist)
                                {
                                    break;
                                }
                                for (int x = 0; x < CsConst.myZoneList[z].FloorList[y].RoomList.Count; x++)
                                {
                                    if (DataExist)
                                    {
                                        break;
                                    }
                                    for (int k = 0; k < CsConst.myZoneList[z].FloorList[y].RoomList[x].myDeviceList.Count; k++)
                                    {
                                        DeviceForProject forPro = CsConst.myZoneList[z].FloorList[y].RoomList[x].myDeviceList[k];
                                        // A project device matches on both the device index and
                                        // the channel ID, and its name becomes the channel remark.
                                        if (forPro.DeviceDataIndex == DIndex && forPro.Channel == Channels[i].ID)
                                        {
                                            DataExist = true;
                                            Channels[i].Remark = forPro.strName;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // Without a project match, only a null or empty remark is replaced, so a
                        // remark read from the device is kept.
                        if (!DataExist && ((Channels[i].Remark == null) || (Channels[i].Remark == "")))
                        {
                            // The default is the INI value followed by "-" and the channel ID,
                            // e.g. channel 3 gets the INI text plus "-3".
                            Channels[i].Remark = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "01000", "")
                                                 + "-" + Channels[i].ID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 数据上传到设备
        /// </summary>
        /// <param name="strDevName">设备名</param>
        /// <param name="wdDeviceType">设备类型</param>
        /// <param name="intActivePage">页面序号</param>
        /// <returns>成功或失败</returns>
        public Boolean UploadInfosToDevice(String strDevName, Int32 wdDeviceType, Int32 intActivePage)
        {
            // strDevName must look like "subnet-device\name", e.g. "1-12\Fan" gives name "Fan",
            // subnet 1 and device 12; a missing part or a number outside 0 to 255 throws.
            String strName = strDevName.Split('\\')[1].Trim();

            strDevName = strDevName.Split('\\')[0].Trim();

            Byte bytSubnetID = Byte.Parse(strDevName.Split('-')[0].ToString());
            Byte bytDeviceID = Byte.Parse(strDevName.Split('-')[1].ToString());

            Byte[] btnAryName = new Byte[20];
            // On restore, the device's main remark is written first, and a failure stops the
            // upload.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubnetID, bytDeviceID, strName, wdDeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }

            // Only pages 0 and 1 send channel data; any other page goes straight to the final
            // progress report.
            if ((intActivePage == 0) || (intActivePage == 1))
            {
                for (int i = 0; i < this.Channels.Count; i++)
                {
                    // Payload is 0x10, 0x00, the channel ID, then up to 20 remark bytes,
                    // zero-padded; a longer remark is cut to 20 bytes.
                    Byte[] bufMyID = new Byte[23];
                    bufMyID[0] = 0x10;
                    bufMyID[1] = 0x00;
                    bufMyID[2] = Convert.ToByte(this.Channels[i].ID);

                    btnAryName = HDLUDP.StringToByte(this.Channels[i].Remark);
                    if (btnAryName.Length > 20)
                    {
                        Array.Copy(btnAryName, 0, bufMyID, 3, 20);
                    }
                    else
                    {
                        Array.Copy(btnAryName, 0, bufMyID, 3, btnAryName.Length);
                    }

                    // Each channel goes out with 0xE44C; the first failed send returns false and
                    // leaves the earlier channels already written.
                    if (CsConst.mySends.AddBufToSndList(bufMyID, 0xE44C, bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                    {
                        return false;
                    }


                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    {
                        // Reports i * 10 / Count, e.g. 0, 2, 5, 7 for four channels.
                        CsConst.calculationWorker.ReportProgress(i * 10 / this.Channels.Count);
                    }
                }

                //下载记忆
                if (FanModuleDeviceTypeList.RENVETOFanModuleWithPowerRestoreDeviceTypeList.Contains(wdDeviceType))
                {
                    // The memory byte is sent with 0x3522, only for device types in the
                    // power-restore list.
                    btnAryName = new Byte[1];
                    btnAryName[0] = this.bytMemory;

                    // isCheckF5orF8 is raised only around this send and cleared on both outcomes.
                    CsConst.isCheckF5orF8 = true;
                    if (CsConst.mySends.AddBufToSndList(btnAryName, 0x3522, bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                    {
                        CsConst.isCheckF5orF8 = false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.isCheckF5orF8 = false;
                        return false;
                    }

                    CsConst.isCheckF5orF8 = false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// 从设备下载数据
        /// </summary>
        /// <param name="strDevName">设备名</param>
        /// <param name="wdDeviceType">设备类型</param>
        /// <param name="intActivePage">页面序号</param>
        /// <returns>成功或失败</returns>
        public Boolean DownloadInfosToDevice(String strDevName, Int32 wdDeviceType, Int32 intActivePage)
        {
            // Same "subnet-device\name" format as the upload; bad numbers throw.
            String strName = strDevName.Split('\\')[1].Trim();
            strDevName = strDevName.Split('\\')[0].Trim();
            Byte bytSubnetID = Convert.ToByte(strDevName.Split('-')[0].ToString());
            Byte bytDeviceID = Convert.ToByte(strDevName.Split('-')[1].ToString());

            Byte[] bufMyID = null;

            // In backup mode, 0x000E is sent with no payload, and reply bytes 25 to 44 become the
            // name part of Devname.
            if (CsConst.isBackUp)
            {
                if (CsConst.mySends.AddBufToSndList(bufMyID, 0x000E, bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                {
                    Byte[] btnAryName = new Byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        btnAryName[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }

                    // Devname is rebuilt as "subnet-device\name" from the IDs and the received
                    // text.
                    this.Devname = bytSubnetID + "-" + bytDeviceID + "\\" + HDLPF.Byte2String(btnAryName);
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(1);
            }

            // Channels is rebuilt from scratch with IDs 1 to 4; a failed request returns false
            // with only the channels read so far.
            if ((intActivePage == 0) || (intActivePage == 1))
            {
                this.Channels = new List<Channel>();
                // Request payload is 0x10, 0x00, then the channel ID filled in per loop.
                bufMyID = new Byte[3];
                bufMyID[0] = 0x10;
                bufMyID[1] = 0x00;
                for (Byte i = 1; i <= 4; i++)
                {
                    Channel ch = new Channel();

                    ch.ID = i;
                    bufMyID[2] = i;
                    if (CsConst.mySends.AddBufToSndList(bufMyID, 0xE44A, bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                    {
                        Byte[] btnAryName = new Byte[20];
                        for (int x = 0; x < 20; x++)
                        {
                            // The channel name is taken from reply bytes 28 to 47.
                            btnAryName[x] = CsConst.myReceiveTmp.myRevBuf[28 + x];
                        }

                        ch.Remark = HDLPF.Byte2String(btnAryName);
                        this.Channels.Add(ch);
                        HDLUDP.TimeBetwnNext(10);

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        {
                            // Reports i * 10 / 4, giving 2, 5, 7 and 10 for channels 1 to 4.
                            CsConst.calculationWorker.ReportProgress(i * 10 / 4);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                //读取记忆
                if (FanModuleDeviceTypeList.RENVETOFanModuleWithPowerRestoreDeviceTypeList.Contains(wdDeviceType))
                {
                    // For listed device types, 0x3520 is sent with no payload, and the memory byte
                    // is taken from reply byte 25.
                    if (CsConst.mySends.AddBufToSndList(null, 0x3520, bytSubnetID, bytDeviceID, false, true, true, false, DevicestrIP))
                    {
                        this.bytMemory = CsConst.myReceiveTmp.myRevBuf[25];
                    }
                    else
                    {
                        return false;
                    }
                }

                // Flag 0 is set only after all four channels, and the memory byte where needed,
                // were read.
                this.MyRead2UpFlags[0] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
            {
                CsConst.calculationWorker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Twenty flags; this class sets only index 0, after a successful channel read.
        /// </summary>
        public Boolean[] MyRead2UpFlags = new Boolean[20];

        /// <summary>
        /// Read by 0x3520 and sent by 0x3522, only for device types in the power-restore list.
        /// </summary>
        public Byte bytMemory = 0x00;

        /// <summary>
        /// 通道
        /// </summary>
        [Serializable]
        public class Channel
        {
            /// <summary>
            /// Channel number: 1 to 4 when read from the device, and sent as a single byte.
            /// </summary>
            public Int32 ID;

            /// <summary>
            /// Channel name: read from 20 reply bytes, and sent cut to 20 bytes.
            /// </summary>
            public String Remark;
        }
    }

}
