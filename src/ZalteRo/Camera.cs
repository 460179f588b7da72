/*
 * Holds one camera or NVR device's credentials and camera list, and moves them between the device
 * and memory through the shared send queue in CsConst. ReadDefaultInfo, in offline edit mode,
 * finds the device type for dIndex, runs DownloadInfosToDevice, then adds the object to the public
 * device list. DownloadInfosToDevice and UploadInfosToDevice mirror each other. Both parse a
 * "network-device\\remark" name and use intActivePage to pick the credential part (1), the NVR
 * camera list (2) or both (0). Download reads each reply from CsConst.myReceiveTmp right after its
 * send succeeds. The global flags isBackUp and isRestore add a remark read or write first, and
 * calculationWorker gets progress reports that end at 100.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Marked Serializable, so all fields here, including UserName and Password, are part of its
    /// serialized state.
    /// </summary>
    [Serializable] public class Camera : RenvetoDeviceBackupAndRestore
    {

        /// <summary>
        /// 设备索引，用于执行读取和下载时与界面设备绑定
        /// </summary>
        public int dIndex = 0; //设备索引，用于执行读取和下载时与界面设备绑定
        /// <summary>
        /// Holds "network-device\\remark". With isBackUp set, DownloadInfosToDevice rewrites it
        /// using the remark read from the device.
        /// </summary>
        public string Devname;
        /// <summary>
        /// Credentials of a third-party camera. Download fills them from the reply (user name 16
        /// bytes, password 32), and upload cuts each to 16 bytes.
        /// </summary>
        public string UserName;
        public string Password;

        /// <summary>
        /// Created on demand by ReadDefaultInfo if it is still null.
        /// </summary>
        public NetworkInformation networkInformation = null;

        /// <summary>
        /// One row per NVR camera slot, with string columns [slot, dotted IP, port, type, user,
        /// password]. Download rebuilds it and upload reads it column by column, so both sides must
        /// keep this order.
        /// </summary>
        public List<string[]> cameraLists;

        /// <summary>
        /// Read-done markers. Index 0 is set after the credential part and index 1 after the NVR
        /// part, even when the device type skips the transfer.
        /// </summary>
        public bool[] read2UpFlags = new bool[20];


        /// <summary>
        /// Does nothing unless MyEditMode is 0. It then takes the type from the first offline
        /// record whose intOFFlineDeviceIndex equals dIndex, and a type of 0 (no match) stops here.
        /// </summary>
        public void ReadDefaultInfo()
        {
            if (networkInformation == null)
            {
                 networkInformation = new NetworkInformation();
            }

            if (CsConst.MyEditMode == 0)
            {
                //离线编程时读取

                int wdDeviceType = 0;
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == dIndex)
                    {
                        wdDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }

                if (wdDeviceType != 0)
                {
                    // Sets the global isBackUp so the download also reads the remark. The flag
                    // stays set after this method.
                    CsConst.isBackUp = true;
                    // intActivePage 0 requests every part. The device is added to the public list
                    // whatever this call returns.
                    DownloadInfosToDevice(Devname, wdDeviceType, 0);
                    //添加到设备列表
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, dIndex, true, false, false, wdDeviceType);
                }
            }
        }



        /// <summary>
        /// Returns false at the first send that AddBufToSndList rejects, and keeps any part already
        /// read. Otherwise it returns true after reporting 100. Each reply is read from
        /// CsConst.myReceiveTmp.myRevBuf at fixed offsets.
        /// </summary>
        public bool DownloadInfosToDevice(String DevName, int wdDeviceType, int intActivePage)
        {

            // DevName must look like "1-12\\Lobby", which gives networkPart 1 and device 12. A
            // missing backslash or dash throws IndexOutOfRangeException, and a part outside 0..255
            // makes byte.Parse throw.
            string devID = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            Byte networkPart = byte.Parse(DevName.Split('-')[0].ToString());
            Byte device = byte.Parse(DevName.Split('-')[1].ToString());
            byte[] sndBuffer, rEcvBuf, sndBufPart;
            int i;


            sndBuffer = null;

            if (CsConst.isBackUp)
            {
                // Remark query with no payload. The 20 reply bytes from offset 25 become the new
                // remark in the Devname field, not in the DevName parameter.
                if (CsConst.mySends.AddBufToSndList(sndBuffer, 0x000E, networkPart, device, false, true, true, false, this.DevicestrIP))
                {
                    rEcvBuf = new byte[20];
                    for (i = 0; i < 20; i++)
                    {
                        rEcvBuf[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    Devname = networkPart + "-" + device + "\\" + HDLPF.Byte2String(rEcvBuf);

                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);

            }

            // Page 0 runs both parts, page 1 only the credentials, page 2 only the NVR list.
            if (intActivePage == 0 || intActivePage == 1)
            {
                // Only the four network-only camera types read credentials. Other types still set
                // read2UpFlags[0].
                if (CameraNvrDeviceType.cameraThirdPartDeviceTypeJustWithNetwork.Contains(wdDeviceType))
                {
                    sndBufPart = new byte[] { 0x0f, 0x00, 0x01 };
                    sndBuffer = sndBufPart;

                    if (CsConst.mySends.AddBufToSndList(sndBuffer, 0xE464, networkPart, device, false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), this.DevicestrIP))
                    {
                        rEcvBuf = new byte[32];
                        // The user name is 16 reply bytes from offset 30. The password is 32 bytes
                        // from offset 46 and overwrites the whole buffer, so no user name bytes
                        // remain.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 30, rEcvBuf, 0, 16);
                        UserName = HDLPF.Byte2String(rEcvBuf);
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 46, rEcvBuf, 0, 32);
                        Password = HDLPF.Byte2String(rEcvBuf);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(1);

                }
                this.read2UpFlags[0] = true;
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                if (CameraNvrDeviceType.nvrThridPartDeviceType.Contains(wdDeviceType))
                {
                    byte cameraCounts = 0;

                    sndBufPart = new byte[2];
                    // Two zero bytes ask for the slot count, which is read from reply offset 49.
                    if (CsConst.mySends.AddBufToSndList(sndBufPart, 0xE548, networkPart, device, false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), this.DevicestrIP))
                    {
                        cameraCounts = CsConst.myReceiveTmp.myRevBuf[49];
                    }
                    else return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2);

                    string[] dataArray;
                    // The list is replaced before the loop, so a count of 0 leaves it empty rather
                    // than null.
                    cameraLists = new List<string[]>();
                    for (byte IndexReadInfo = 1; IndexReadInfo <= cameraCounts; IndexReadInfo++)
                    {
                        // Default row values. A successful read overwrites them, and a failed read
                        // returns before the row is added.
                        dataArray = new string[6];
                        dataArray[0] = IndexReadInfo.ToString();
                        dataArray[1] = "0.0.0.0";
                        dataArray[2] = "0";
                        dataArray[3] = "1";
                        dataArray[4] = "";
                        dataArray[5] = "";

                        sndBufPart = new byte[] { 0x0f, 0x01, IndexReadInfo };
                        sndBuffer = sndBufPart;

                        if (CsConst.mySends.AddBufToSndList(sndBuffer, 0xE464, networkPart, device, false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(wdDeviceType), this.DevicestrIP))
                        {
                            // Reply layout: IP at 31..34, then the port big-endian at 35..36
                            // (0x1F,0x90 gives 31*256+144 = 8080). Type is at 37, user at 38 and
                            // password at 54, 16 bytes each.
                            string ip = string.Format("{0}.{1}.{2}.{3}", CsConst.myReceiveTmp.myRevBuf[31], CsConst.myReceiveTmp.myRevBuf[32], CsConst.myReceiveTmp.myRevBuf[33], CsConst.myReceiveTmp.myRevBuf[34]);
                            int port = (CsConst.myReceiveTmp.myRevBuf[35]) * 256 + CsConst.myReceiveTmp.myRevBuf[36];
                            Byte nvrType = CsConst.myReceiveTmp.myRevBuf[37];

                            rEcvBuf = new byte[16];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 38, rEcvBuf, 0, 16);
                            string userName = HDLPF.Byte2String(rEcvBuf);

                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 54, rEcvBuf, 0, 16);
                            string passWord = HDLPF.Byte2String(rEcvBuf);
                            
                            dataArray[0] = IndexReadInfo.ToString();
                            dataArray[1] = ip;
                            dataArray[2] = port.ToString();
                            dataArray[3] = nvrType.ToString();
                            dataArray[4] = userName;
                            dataArray[5] = passWord;

                            cameraLists.Add(dataArray);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else return false;

                        // Integer progress per slot reaches 12 at the last slot. With 4 cameras,
                        // slot 2 reports 10*2/4+2 = 7.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * IndexReadInfo / cameraCounts + 2);

                    }
                }
                this.read2UpFlags[1] = true;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

            return true;
        }


        /// <summary>
        /// Reverse of DownloadInfosToDevice, with the same name format and page numbers. Writes use
        /// 0xE466, and the method returns false at the first rejected send.
        /// </summary>
        public bool UploadInfosToDevice(String DevName, int DeviceType, int intActivePage)
        {
            string devID = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            Byte networkPart = byte.Parse(DevName.Split('-')[0].ToString());
            Byte device = byte.Parse(DevName.Split('-')[1].ToString());

            // With isRestore set, the remark part of DevName is written first through
            // ModifyDeviceMainRemark.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(networkPart, device, devID, DeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            }

            if (intActivePage == 0 || intActivePage == 1)
            {
                if (CameraNvrDeviceType.cameraThirdPartDeviceTypeJustWithNetwork.Contains(DeviceType))
                {
                    // 53-byte frame: 5 header bytes, user name at 5..20, password at 21..36, the
                    // rest zero. Longer strings are cut to 16 bytes, and shorter ones leave zero
                    // padding because the array is new.
                    byte[] sndBuffer = new byte[53];
                    byte[] sndBufPart = new byte[] { 0x0f, 0x00, 0x01, 0x01, 0x07 };
                    sndBufPart.CopyTo(sndBuffer, 0);
                    byte[] eachBytes = HDLUDP.StringToByte(this.UserName);
                    if (eachBytes.Length > 16)
                    {
                        Array.Copy(eachBytes, 0, sndBuffer, 5, 16);
                    }
                    else
                    {
                        Array.Copy(eachBytes, 0, sndBuffer, 5, eachBytes.Length);
                    }

                    eachBytes = HDLUDP.StringToByte(this.Password);

                    if (eachBytes.Length > 16)
                    {
                        Array.Copy(eachBytes, 0, sndBuffer, 21, 16);
                    }
                    else
                    {
                        Array.Copy(eachBytes, 0, sndBuffer, 21, eachBytes.Length);
                    }

                    if (CsConst.mySends.AddBufToSndList(sndBuffer, 0xE466, networkPart, device, false, true, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else return false;

                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(2);
                }
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                if (CameraNvrDeviceType.nvrThridPartDeviceType.Contains(DeviceType))
                {
                    // One buffer is reused for every slot. The name and password bytes are
                    // cleared for each slot.
                    byte[] sndBufPart = new byte[60];
                    sndBufPart[0] = 0x0f;
                    sndBufPart[1] = 0x01;
                    sndBufPart[3] = 0x01;
                    sndBufPart[4] = 0x06;

                    // cameraLists must be non-null here, which a prior NVR download ensures. Slot
                    // numbers are sent 1-based (i + 1) to match the download.
                    for (byte i = 0; i < cameraLists.Count; i++)
                    {
                        sndBufPart[2] = (byte)(i + 1);
                        // Each IP needs four dotted parts of 0..255 and each port must be
                        // 0..65535, or Convert throws. Port 8080 goes out as 31 and 144.
                        string[] arrayip = cameraLists[i][1].ToString().Split('.').ToArray();
                        sndBufPart[5] = Convert.ToByte(arrayip[0]);
                        sndBufPart[6] = Convert.ToByte(arrayip[1]);
                        sndBufPart[7] = Convert.ToByte(arrayip[2]);
                        sndBufPart[8] = Convert.ToByte(arrayip[3]);
                        sndBufPart[9] = Convert.ToByte(Convert.ToInt32(cameraLists[i][2].ToString()) / 256);
                        sndBufPart[10] = Convert.ToByte(Convert.ToInt32(cameraLists[i][2].ToString()) % 256);
                        sndBufPart[11] = Convert.ToByte(cameraLists[i][3].ToString());
                        // Without this clear, a shorter name or password would keep the tail of
                        // the previous slot's value.
                        Array.Clear(sndBufPart, 12, 32);

                        byte[] eachBytes = HDLUDP.StringToByte(cameraLists[i][4].ToString());

                        // An empty string leaves its 16 bytes zero.
                        if (eachBytes.Length != 0)
                        {
                            if (eachBytes.Length > 16)
                            {
                                Array.Copy(eachBytes, 0, sndBufPart, 12, 16);
                            }
                            else
                            {
                                Array.Copy(eachBytes, 0, sndBufPart, 12, eachBytes.Length);
                            }
                        }
                        eachBytes = HDLUDP.StringToByte(cameraLists[i][5].ToString());
                        if (eachBytes.Length != 0)
                        {
                            if (eachBytes.Length > 16)
                            {
                                Array.Copy(eachBytes, 0, sndBufPart, 28, 16);
                            }
                            else
                            {
                                Array.Copy(eachBytes, 0, sndBufPart, 28, eachBytes.Length);
                            }
                        }
                        if (CsConst.mySends.AddBufToSndList(sndBufPart, 0xE466, networkPart, device, false, true, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), this.DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else return false;

                        // Here i is 0-based, so with 4 cameras the reports are 2, 4, 7, 9.
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * i / cameraLists.Count + 2);
                    }
                }
            }


            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                CsConst.calculationWorker.ReportProgress(100);

            return true;
        }

    }
}
