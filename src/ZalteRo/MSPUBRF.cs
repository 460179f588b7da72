/*
 * Keeps the settings of a wireless light and motion sensor and moves them between this object and
 * the device through the send queue in CsConst.mySends. DownLoadInformationFrmDevice resets the
 * object, then issues one read command per setting and takes each reply's data from
 * CsConst.myReceiveTmp.myRevBuf starting at byte 25; in backup mode it also fills two target
 * lists. UploadPanelInfosToDevice sends the same settings back, and for each setting sent both
 * ways the write code is the read code minus 2, e.g. 0x3356 reads AwakeTime and 0x3354 writes it.
 * Targets are pushed only during a restore. ReadDefaultInfo runs a download in backup mode when
 * the device index is found in the offline data, and each transfer stops with false at the first
 * failed send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace ZalteRo
{
    /// <summary>
    /// Device record for one sensor; SensorInfo carries the attribute too, so the whole object with
    /// its nested sensor data can be serialized by formatters that require it.
    /// </summary>
    [Serializable]
    public class MSPUBRF : RenvetoDeviceBackupAndRestore
    {
        #region Variable

        /// <summary>
        /// Holds "subnet-device\remark"; a download rebuilds it from the device reply, e.g. subnet
        /// 1, device 23 and remark Hall give "1-23\Hall".
        /// </summary>
        public string DeviceName;
        /// <summary>
        /// ReadDefaultInfo matches this index against CsConst.myOFFlineData to find the device
        /// type.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Raw byte taken from reply byte 25 of command 0x332A, with no scaling applied.
        /// </summary>
        public byte Temperature;
        /// <summary>
        /// Big-endian value from reply bytes 25 and 26 of 0x3348, e.g. 0x01 0x2C gives 1*256+44 =
        /// 300.
        /// </summary>
        public int CurrentLUX;
        /// <summary>
        /// Big-endian value from reply bytes 27 and 28 of the same 0x3348 reply.
        /// </summary>
        public int CurrentVoltage;

        /// <summary>
        /// sensor information
        /// </summary>
        public SensorInfo mySensor;
        /// <summary>
        /// Targets for the true state; in backup mode they are read from command slots 1 to 8.
        /// </summary>
        public List<UVCMD.ControlTargets> TrueTargets;
        /// <summary>
        /// Targets for the false state; in backup mode they are read from slots 9 to 16.
        /// </summary>
        public List<UVCMD.ControlTargets> FalseTargets;
        #endregion

        #region Sensor
        /// <summary>
        /// MSPU Sensor
        /// </summary>
        [Serializable]
        public class SensorInfo
        {
            public byte Enable;
            public byte LUXEnable;
            /// <summary>
            /// Read from reply byte 25 of 0x3336 during a download.
            /// </summary>
            public byte PIREnable;
            /// <summary>
            /// MaxLUX and MinLUX are sent as two big-endian bytes each, so an upload needs them
            /// between 0 and 65535; a download caps MaxLUX at 100.
            /// </summary>
            public int MaxLUX;
            public int MinLUX;
            /// <summary>
            /// SleepTime and AwakeTime are single raw bytes, read with 0x3346 and 0x3356 and
            /// written with 0x3344 and 0x3354.
            /// </summary>
            public byte SleepTime;
            public byte AwakeTime;
        }

        #endregion

        /// <summary>
        /// Leaves every reference field null except BroadcastAry and MyRead2UpFlags;
        /// ReadDefaultInfo or a download creates the rest.
        /// </summary>
        public MSPUBRF()
        {
        }

        /// <summary>
        /// 从设备读取信息
        /// </summary>
        public void ReadDefaultInfo()
        {
            // The sensor and both lists are created up front so callers can use them even when
            // nothing is loaded below.
            if (mySensor == null) mySensor = new SensorInfo();
            if (TrueTargets == null) TrueTargets = new List<UVCMD.ControlTargets>();
            if (FalseTargets == null) FalseTargets = new List<UVCMD.ControlTargets>();

            // Only offline mode (MyEditMode 0) goes further; in any other mode the method ends
            // after the null checks.
            if (CsConst.MyEditMode == 0)//离线
            {
                //离线时自动转为备份
                int intDevType = 0;
                // The first entry whose index matches DIndex supplies the device type, and 0 means
                // no entry was found.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == this.DIndex)
                    {
                        intDevType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }

                if (intDevType != 0)
                {
                    // isBackUp is set before the download so that DownLoadInformationFrmDevice
                    // also reads both target lists.
                    CsConst.isBackUp = true;
                    this.DownLoadInformationFrmDevice(this.DeviceName, intDevType, 0);
                    // The object is registered under its name and index after the download,
                    // whatever the download returned.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, this.DeviceName, this.DIndex, true, false, false, intDevType);
                }

                // The target lists are replaced with empty ones only when no offline data was
                // found, so targets read during an offline load are kept on this object.
                if (intDevType == 0)
                {
                    TrueTargets = new List<UVCMD.ControlTargets>();
                    FalseTargets = new List<UVCMD.ControlTargets>();
                }
            }
        }

        /// <summary>
        /// Only indices 0 to 6 are used: 0 to 2 go through 0x3380 and 0x3382, 3 to 6 through 0x337C
        /// and 0x337E.
        /// </summary>
        public byte[] BroadcastAry = new byte[20];
        /// <summary>
        /// A completed download sets index 0 to true; no other index is touched here.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>
        /// 将信息数据上传到设备
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="intActivePage"></param>
        /// <returns></returns>
        public bool UploadPanelInfosToDevice(String DevName, int DeviceType, int intActivePage)
        {
            byte[] DataContent;
            String DevRemark;
            // DevName must have the form "subnet-device\remark", so "1-23\Hall" gives remark Hall,
            // SubNetID 1 and DeviceID 23. A name without a backslash or hyphen, or a number above
            // 255, throws.
            DevRemark = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte SubNetID = Convert.ToByte(DevName.Split('-')[0].ToString());
            byte DeviceID = Convert.ToByte(DevName.Split('-')[1].ToString());

            // On restore the device remark is written first, and a failure there ends the upload
            // before any setting is sent.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(SubNetID, DeviceID, DevRemark, DeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return false;
                }
            }
            
            if(CsConst.calculationWorker !=null && CsConst.calculationWorker.IsBusy)CsConst.calculationWorker.ReportProgress(5);

            //LUX
            DataContent = new byte[1] { this.mySensor.LUXEnable };
            // Each send passes whether DeviceType is in the wireless type list. A false return
            // from AddBufToSndList aborts the upload, and a success is followed by a 20 ms gap
            // before the next command.
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3330, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15);

            //AwakeTime
            DataContent[0] = this.mySensor.AwakeTime;
            // The one-byte buffer is reused, so AwakeTime overwrites LUXEnable in place once the
            // previous send is done.
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3354, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(16);

            //SleepTime
            DataContent[0] = this.mySensor.SleepTime;
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3344, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);

            DataContent = new byte[4]; ;
            // Max comes first, then min, each high byte first: MaxLUX 300 gives 1 and 44.
            // Convert.ToByte throws if a quotient exceeds 255.
            DataContent[0] = System.Convert.ToByte(this.mySensor.MaxLUX / 256);
            DataContent[1] = System.Convert.ToByte(this.mySensor.MaxLUX % 256);
            DataContent[2] = System.Convert.ToByte(this.mySensor.MinLUX / 256);
            DataContent[3] = System.Convert.ToByte(this.mySensor.MinLUX % 256);
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3340, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(25);

            //Broadcast
            DataContent = new byte[3];
            // Bytes 0 to 2 of BroadcastAry go out with 0x3380.
            Array.Copy(BroadcastAry, 0, DataContent, 0, 3);
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3380, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

            //Broadcast2
            DataContent = new byte[4];
            // Bytes 3 to 6 of BroadcastAry go out with 0x337C.
            Array.Copy(BroadcastAry, 3, DataContent, 0, 4);
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x337C, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

            // Targets are sent only during a restore; slot argument 0 selects TrueTargets and 1
            // selects FalseTargets.
            if (CsConst.isRestore)
            {
                if (this.TrueTargets != null)
                {
                    if (!UploadButtonRemarkAndCMDToDevice(SubNetID, DeviceID, DeviceType, 0, 1)) return false;
                }
                if (this.FalseTargets != null)
                {
                    if (!UploadButtonRemarkAndCMDToDevice(SubNetID, DeviceID, DeviceType, 1, 1)) return false;
                }
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 从设备读取信息
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="intActivePage"></param>
        /// <returns></returns>
        public bool DownLoadInformationFrmDevice(String DevName, int DeviceType, int intActivePage)
        {
            String DevRemark;
            // Uses the same name parsing as the upload; the remark part is parsed here but
            // replaced below by the remark read from the device.
            DevRemark = DevName.Split('\\')[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte SubNetID = Convert.ToByte(DevName.Split('-')[0].ToString());
            byte DeviceID = Convert.ToByte(DevName.Split('-')[1].ToString());

            Byte[] DataContent = null;
            byte[] Value;
            
            // Settings, both target lists and the broadcast bytes are reset first, so a download
            // that stops early leaves defaults in every field it did not reach.
            mySensor = new SensorInfo();
            TrueTargets = new List<UVCMD.ControlTargets>();
            FalseTargets = new List<UVCMD.ControlTargets>();

            BroadcastAry = new byte[20];

            //Remark
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x000E, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                // The remark is 20 bytes at reply offset 25; HDLPF.Byte2String turns it into text,
                // which is joined into DeviceName.
                Value = new byte[20];
                for (int i = 0; i < 20; ++i)
                {
                    Value[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                }
                DeviceName = SubNetID.ToString() + "-" + DeviceID.ToString() + "\\" + HDLPF.Byte2String(Value);
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(5);

            //Temperature
            DataContent = new byte[0] { };
            // Every read below reuses this empty payload and sends only a command code.
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x332A, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                Temperature = CsConst.myReceiveTmp.myRevBuf[25];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(15);

            //LUX
            
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3348, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                CurrentLUX = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                CurrentVoltage = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(16);
            
            //Awake Time
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3356, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                this.mySensor.AwakeTime = CsConst.myReceiveTmp.myRevBuf[25];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(17);

            //PIR Enable
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3336, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                this.mySensor.PIREnable = CsConst.myReceiveTmp.myRevBuf[25];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(20);

            //LUX Enable
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3332, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                this.mySensor.LUXEnable = CsConst.myReceiveTmp.myRevBuf[25];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(25);

            //Sleep Time
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3346, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                this.mySensor.SleepTime = CsConst.myReceiveTmp.myRevBuf[25];
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(30);

            //Range
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3342, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                // The range reply carries the maximum in bytes 25 and 26 and the minimum in bytes
                // 27 and 28, each as a big-endian value, e.g. 0x00 0x64 gives 0*256+100 = 100;
                // maximum values above 100 are clamped to 100.
                this.mySensor.MaxLUX = CsConst.myReceiveTmp.myRevBuf[25] * 256 + CsConst.myReceiveTmp.myRevBuf[26];
                this.mySensor.MinLUX = CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28];

                if (mySensor.MaxLUX > 100)
                    mySensor.MaxLUX = 100;

                // A minimum above 100 is dropped to 0, not clamped.
                if (mySensor.MinLUX > 100)
                    mySensor.MinLUX = 0;

                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(31);

            //Broadcast
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x3382, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, BroadcastAry, 0, 3);
                // Only byte 0 is forced to 0 when it is above 1; bytes 1 and 2 are kept as
                // received.
                if (BroadcastAry[0] > 1)
                    BroadcastAry[0] = 0;

                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(32);

            //Range
            if (CsConst.mySends.AddBufToSndList(DataContent, 0x337E, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
            {
                // The four bytes land at indices 3 to 6. The loop resets 3, 4 and 5 when they are
                // above 1 and leaves index 6 as received.
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, BroadcastAry, 3, 4);
                for (int i = 3; i < 6; ++i)
                {
                    if (BroadcastAry[i] > 1)
                        BroadcastAry[i] = 0;
                }
                HDLUDP.TimeBetwnNext(20);
            }
            else
            {
                return false;
            }

            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(35);

            //Targets
            if (CsConst.isBackUp)
            {
                // In backup mode slots 1 to 8 become TrueTargets and slots 9 to 16 FalseTargets; a
                // failure in either read ends the download.
                if (!ReadButtonRemarkAndCMDFromDevice(SubNetID, DeviceID, DeviceType, 0, false, 1, 8))
                    return false;

                if (!ReadButtonRemarkAndCMDFromDevice(SubNetID, DeviceID, DeviceType, 1, false, 9, 16))
                    return false;
            }

            // Reached only after every read above succeeded.
            MyRead2UpFlags[0] = true;
            
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 将按键的CMD和Remark上传到键盘
        /// 
        /// </summary>
        /// <param name="bTrueOrFalse"></param>
        /// <param name="ReadOnlyRemarkorCMD"></param>
        /// <returns></returns>
        public bool UploadButtonRemarkAndCMDToDevice(byte SubNetID, byte DeviceID, int DeviceType, byte bTrueOrFalse, byte ReadOnlyRemarkorCMD)
        {
            // Each target in the chosen list is sent as 0xE002 with payload 1, ID, Type, subnet,
            // device and four params. Any exception or failed send returns false.
            try
            {
                // bTrueOrFalse 0 picks TrueTargets and any other value picks FalseTargets; a null
                // list sends nothing and returns true.
                List<UVCMD.ControlTargets> myTargets = new List<UVCMD.ControlTargets>();
                if (bTrueOrFalse == 0)
                    myTargets = this.TrueTargets;
                else
                    myTargets = this.FalseTargets;

                if (myTargets != null)
                {
                    foreach (UVCMD.ControlTargets myTarget in myTargets)
                    {
                        // Types 0 and 255 are skipped, so those slots are not written.
                        if (myTarget.Type != 0 && myTarget.Type != 255)
                        {
                            Byte[] DataContent = { 1, myTarget.ID, myTarget.Type, myTarget.SubnetID, 
                                         myTarget.DeviceID, myTarget.Param1, myTarget.Param2, myTarget.Param3, myTarget.Param4 };
                            // Here the wireless flag is always true, whatever DeviceType is.
                            if (CsConst.mySends.AddBufToSndList(DataContent, 0xE002, SubNetID, DeviceID, false, true, true, true, DevicestrIP))
                            {
                            }
                            else
                            {
                                return false;
                            }

                            // A 50 ms gap follows each written target.
                            HDLUDP.TimeBetwnNext(50);
                        }
                    }
                }
                
            }
            catch 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 从键盘读取按键的CMD和Remark
        /// 
        /// </summary>
        /// <param name="bTrueOrFalse"></param>
        /// <param name="blnIsSupportE474"></param>
        /// <param name="bStartCmd"></param>
        /// <param name="bToCmd"></param>
        /// <returns></returns>
        public bool ReadButtonRemarkAndCMDFromDevice(byte SubNetID, byte DeviceID, int DeviceType, byte bTrueOrFalse,
                bool blnIsSupportE474, byte bStartCmd, byte bToCmd)
        {
            // Slots bStartCmd to bToCmd are read with 0xE000 and payload 1, slot; reply bytes 27
            // to 33 hold type, subnet, device and the four params.
            try
            {
                List<UVCMD.ControlTargets> myTargets = new List<UVCMD.ControlTargets>();
                for (byte i = bStartCmd; i <= bToCmd; ++i)
                {
                    // When the read for this slot fails, this placeholder with Type 0 is kept, so
                    // the list still gets one entry per slot.
                    UVCMD.ControlTargets myTarget = new UVCMD.ControlTargets();

                    myTarget.ID = i;
                    myTarget.Type = 0;

                    Byte[] DataContent = { 1, i };
                    if (CsConst.mySends.AddBufToSndList(DataContent, 0xE000, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    {
                        myTarget = new UVCMD.ControlTargets();
                        myTarget.ID = i;
                        myTarget.Type = CsConst.myReceiveTmp.myRevBuf[27];
                        myTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                        myTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                        myTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[30]; ;
                        myTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                        myTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                        myTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                    }

                    // After every slot the receive buffer is reset and a 300 ms pause is taken,
                    // whether or not the read succeeded.
                    HDLPF.InitialBufferAndWait300Mseconds();
                    // An entry with the same ID replaces the existing one and any other is
                    // appended, so IDs stay unique in the list.
                    if (myTargets.Count == 0)
                    {
                        myTargets.Add(myTarget);
                    }
                    else
                    {
                        bool contain = false;
                        for (int j = 0; j < myTargets.Count; ++j)
                        {
                            if (myTargets[j].ID == myTarget.ID)
                            {
                                contain = true;
                                myTargets[j] = myTarget;
                                break;
                            }
                        }
                        if (!contain)
                        {
                            myTargets.Add(myTarget);
                        }
                    }
                }
                // The chosen list is replaced only after the loop ends, so an exception leaves the
                // old list in place.
                if (bTrueOrFalse == 0)
                    this.TrueTargets = myTargets;
                else
                    this.FalseTargets = myTargets;
            }
            catch
            {
                return false;
            }

            return true;
        }
    }


    class MSPUBRFDeviceTypeList
    {
        #region Variable
        /// <summary>
        /// Device type codes for this sensor; the list holds one code.
        /// </summary>
        public static int[] RENVETONormalWirelessSensorDeviceTypeList = new int[]
        {
            0x05DD
        };
        #endregion

        public MSPUBRFDeviceTypeList() { }
    }
}
