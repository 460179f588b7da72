/*
 * Keeps a wireless receiver's settings in memory and moves them between the device and that model
 * through the send queue in CsConst.mySends. DownLoadWireLessReceiverInfosToBuffer reads the
 * header settings (address code, control way, dimming value) and the address blocks (each key's
 * mode, dimmer flags, remark and, in backup mode, its targets) into ArrayAdress, ControlWay,
 * DimmingValue and MyAddress. UploadWireLessReceiverInfosToBuffer writes the same fields back.
 * Each reply is read from the shared CsConst.myReceiveTmp buffer right after its send succeeds, so
 * requests must run one after another. A failed send ends the method early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    [Serializable]
    public class WirelessReceiver:Panel
    {
        /// <summary>
        /// Read from byte 26 of the reply and written back only for Special325 device types.
        /// </summary>
        public byte ControlWay ;
        /// <summary>
        /// Read from byte 27 of the reply; this is skipped for Special2000 device types.
        /// </summary>
        public byte DimmingValue;
        /// <summary>
        /// Raw 16-byte address code, taken from reply bytes 28 to 43 and written back unchanged.
        /// </summary>
        public byte[] ArrayAdress = new byte[16];
        /// <summary>
        /// The read inserts blocks in ascending AddressID order. The button form and the upload
        /// find blocks by AddressID, not by position.
        /// </summary>
        public List<Address> MyAddress = new List<Address>();
        
        [Serializable]
        public class Address
        {
            public int AddressID;
            /// <summary>
            /// The read appends keys with IDs 1 to n in order, so index i of a newly built block
            /// holds ID i+1. The button form and the upload index this list directly.
            /// </summary>
            internal List<RENVETOButton> WirelessReceiverKey;

        }

        //Read default information
        public override void ReadDefaultInfo()
        {
            base.ReadDefaultInfo();
            // Only in edit mode 0. The device type comes from the offline entry whose index equals
            // DIndex. A type of 0, meaning no entry was found, skips the read.
            if (CsConst.MyEditMode == 0)
            {
                int m = 0;
                for (int n = 0; n < CsConst.myOFFlineData.Count; n++)
                {
                    if (CsConst.myOFFlineData[n].intOFFlineDeviceIndex == DIndex)
                    {
                        m = CsConst.myOFFlineData[n].intDeviceType;
                        break;
                    }
                }
                if (m != 0)
                {
                    // Backup mode makes the read refresh the device name, read every address block
                    // and fetch each key's targets.
                    CsConst.isBackUp = true;
                    //read the information from device
                    DownLoadWireLessReceiverInfosToBuffer(this.DeviceName, m, 0, 0, 0, 0);
                    //using public method to add a device.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, DeviceName, DIndex, true, false, false, m);
                }
                //Initialize the button lists
                for (int t = 0; t < PanelKey.Count; t++)
                {
                    // Every panel key gets an empty target list, whether or not the read ran.
                    PanelKey[t].KeyTargets = new List<UVCMD.ControlTargets>();
                }
            }
        }

        //Write wireless receiver information to buffer 
        public void DownLoadWireLessReceiverInfosToBuffer(string strDevName, int intDeviceType, int intActivePage, int num1, int num2, int num3)
        {
            // Same "subnet-device\remark" format as the form, and a malformed name throws.
            // intActivePage 0 reads both parts, 1 reads only the header settings, and 2 reads only
            // the address blocks. num1 selects the single block to read when not in backup mode.
            string strTmpRemark = strDevName.Split('\\')[1].Trim();
            string DevTmpNum = strDevName.Split('\\')[0].Trim();
            byte Read_SubnetID = byte.Parse(DevTmpNum.Split('-')[0].ToString());
            byte Read_DeviceID = byte.Parse(DevTmpNum.Split('-')[1].ToString());
            byte[] arraySendBuf = new byte[1];
            // In backup mode DeviceName is rebuilt from the remark now stored on the device, and
            // the whole read stops if that remark cannot be read.
            if (CsConst.isBackUp)//如果为联机状态，需要获取最新的设备名称
            {
                if (RENVETOSysPF.ReadDeviceMainRemark(Read_SubnetID, Read_DeviceID, ref DevTmpNum))
                {
                    DeviceName = Read_SubnetID.ToString() + "-" + Read_DeviceID.ToString() + @"\" + DevTmpNum;//重新组装名称
                }
                else
                {
                    return;
                }
            }
            //read the setup of device
            if (intActivePage == 0 || intActivePage == 1)
            {  
                //读取无线接收器地址码
                if (CsConst.mySends.AddBufToSndList(null, 57360, Read_SubnetID, Read_DeviceID, false, true, true,CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                {
                    // The answer is taken from the shared receive buffer right after a successful
                    // send, so no other send may run in between.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, ArrayAdress, 0, 16);
                    HDLUDP.TimeBetwnNext(20);
                    //获取无线接收器地址码
                }
                else
                {
                    return;
                }

                // Progress goes to the shared worker only when one exists and is running. Values 1
                // to 3 mark the header steps, block z reports z*10+4 and z*10+5 and then up to
                // z*10+9 per key, and 100 marks the end.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);

                //Read the address control way.
                if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(intDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 5815, Read_SubnetID, Read_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                    {
                        ControlWay = CsConst.myReceiveTmp.myRevBuf[26];
                        HDLUDP.TimeBetwnNext(20);
                        //获取无线接收器地址码控制模式
                    }
                    else
                    {
                        return;
                    }
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);

                //Read Dimming value
                if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType))
                {
                    if (CsConst.mySends.AddBufToSndList(null, 57568, Read_SubnetID, Read_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                    {
                        DimmingValue = CsConst.myReceiveTmp.myRevBuf[27];
                        HDLUDP.TimeBetwnNext(20);
                        //调光器配置
                    }
                    else
                    {
                        return;
                    }
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
                // Reached only when every header request succeeded, because any failure returns
                // first.
                MyRead2UpFlags[0] = true;
            }
            //读取设备更多信息
            if (intActivePage == 0 || intActivePage == 2)
            {
                //这里面如果用户没有增加地址块 那么就会新增一个地址块
                if (this.MyAddress == null) this.MyAddress = new List<Address>();
                // The block count and keys per block depend on type. Special325 reads 8 blocks of
                // 48 keys, Special2000 reads 4 blocks of 125, and any other type reads 4 blocks of
                // 16.
                int intAddressCounts = 16;//地址计数
                int intKeyCounts = 4; //原E3产品，四位地址功能
                if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(intDeviceType))
                {
                    intKeyCounts = 8; //E3E325，八位地址功能
                    intAddressCounts = 48;
                }
                else if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType))
                {
                    intAddressCounts = 125;//WLRJ100已经为125地址块功能 
                }
                //循环读取地址块
                for (int z = 0; z < intKeyCounts; z++)
                {
                    //扫描种类数据
                    byte[] arrayScanType = new byte[intAddressCounts];
                    //扫描调光数据
                    byte[] arrayScanDimmer = new byte[intAddressCounts];

                    // In backup mode every block is read. Otherwise only block num1 is read, so a
                    // num1 outside 0 to intKeyCounts-1 reads nothing.
                    if (CsConst.isBackUp || z == num1)
                    {
                        // Reuses a stored block with this AddressID so its existing keys are
                        // updated in place; otherwise a new block is built and inserted after its
                        // keys are read.
                        bool isNewAddress = true;
                        Address MyTmpAddress = new Address();
                        MyTmpAddress.AddressID = z;
                        for (int i = 0; i < MyAddress.Count; i++)
                        {
                            if (MyAddress[i].AddressID == z)
                            {
                                MyTmpAddress = MyAddress[i];
                                isNewAddress = false;
                                break;
                            }
                        }
                        // Special2000 types request neither modes nor dimmer bytes. Both arrays
                        // stay zero, so every key gets Mode 0 and both dimmer flags 0.
                        if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType))
                        {
                            arraySendBuf = new byte[1];
                            arraySendBuf[0] = (byte)z;
                            if (CsConst.mySends.AddBufToSndList(arraySendBuf, 57352, Read_SubnetID, Read_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                            {
                                for (int i = 0; i < intAddressCounts; i++)
                                {
                                    // One mode byte per key, starting at reply byte 25.
                                    arrayScanType[i] = (byte)(CsConst.myReceiveTmp.myRevBuf[25 + i]);
                                }
                                HDLUDP.TimeBetwnNext(20);
                                //读取无线接收器地址码扫描状态
                            }
                            else
                            {
                                return;
                            }
                        }

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(z * 10 + 4);

                        //读取调光值设置
                        if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType))
                        {
                            arraySendBuf = new byte[1];
                            arraySendBuf[0] = (byte)z;
                            if (CsConst.mySends.AddBufToSndList(arraySendBuf, 57652, Read_SubnetID, Read_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                            {
                                for (int i = 0; i < intAddressCounts; i++)
                                {
                                    // One dimmer byte per key, also from byte 25; bit 0 and bit 4
                                    // are unpacked below.
                                    arrayScanDimmer[i] = (byte)(CsConst.myReceiveTmp.myRevBuf[25 + i]);
                                }
                                HDLUDP.TimeBetwnNext(20);
                                //读取无线接收器地址块调光模式状态,
                            }
                            else
                            {
                                return;
                            }
                        }

                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(z * 10 + 5);

                        // Created the first time a block is read.
                        if (MyTmpAddress.WirelessReceiverKey == null) MyTmpAddress.WirelessReceiverKey = new List<RENVETOButton>();

                        for (int i = 0; i < intAddressCounts; i++)
                        {
                            // Keys are matched by ID i+1. A matching key object is updated in
                            // place; otherwise the new object is appended at the end of this
                            // iteration.
                            RENVETOButton oTmpRENVETOButton = new RENVETOButton();
                            oTmpRENVETOButton.ID = (byte)(i + 1);
                            bool bIsNew = true;
                            for (int y = 0; y < MyTmpAddress.WirelessReceiverKey.Count; y++)
                            {
                                if (MyTmpAddress.WirelessReceiverKey[y].ID == oTmpRENVETOButton.ID)
                                {
                                    oTmpRENVETOButton = MyTmpAddress.WirelessReceiverKey[y];
                                    bIsNew = false;
                                    break;
                                }
                            }

                            oTmpRENVETOButton.Mode = arrayScanType[i];
                            // A dimmer byte of 0x11 gives SaveDimmer 1 and IsDimmer 1, and 0x10
                            // gives only IsDimmer 1. All other bits are dropped.
                            oTmpRENVETOButton.SaveDimmer = (byte)(arrayScanDimmer[i] & 0x01);
                            oTmpRENVETOButton.IsDimmer = (byte)((arrayScanDimmer[i] >> 4) & 0x01);

                            if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType))
                            {
                                // A failed remark read ends the whole read. Special2000 types skip
                                // it.
                                if (!oTmpRENVETOButton.ReadButtonRemark(Read_SubnetID, Read_DeviceID, intDeviceType, true, z, DevicestrIP)) return;
                            }


                            if (CsConst.isBackUp)
                            {
                                // Backup mode replaces the target list with a fresh one, so
                                // targets from an earlier read are not kept.
                                oTmpRENVETOButton.KeyTargets = new List<UVCMD.ControlTargets>();//初期化

                                // Modes 1, 2, 3 and 6 read one target per key. Other modes read 15
                                // targets, or 5 for Special2000 types.
                                byte[] KeyMode = new byte[4] { 1, 2, 3, 6 };

                                int intFindMax = 0;
                                if (KeyMode.Contains(oTmpRENVETOButton.Mode))
                                {
                                    intFindMax = 1;
                                }
                                else
                                {
                                    intFindMax = 15;
                                    if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType)) intFindMax = 5;
                                }
                                //获取每个按钮联动
                                for (int j = 1; j <= intFindMax; j++)
                                {
                                    // The request payload is the 1-based key ID, the target number
                                    // j and the block number z. The third key's second target in
                                    // block 1 sends {3, 2, 1}.
                                    arraySendBuf = new byte[3];
                                    arraySendBuf[0] = (byte)(i + 1);//控制位置 ID
                                    arraySendBuf[1] = (byte)(j);//控制键值 
                                    arraySendBuf[2] = (byte)(z);//选择到哪个模式块
                                    UVCMD.ControlTargets oTmpControlTarget = new UVCMD.ControlTargets();
                                    if (CsConst.mySends.AddBufToSndList(arraySendBuf, 57344, Read_SubnetID, Read_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                                    {
                                        // The target fields come from reply bytes 27 to 33, in
                                        // this order.
                                        oTmpControlTarget.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                        oTmpControlTarget.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                        oTmpControlTarget.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                        oTmpControlTarget.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                        oTmpControlTarget.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                        oTmpControlTarget.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                        oTmpControlTarget.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                        HDLUDP.TimeBetwnNext(1);
                                        //读取无线接收器地址块,地址快上的按钮联动
                                    }
                                    else
                                    {
                                        return;
                                    }
                                    // Targets are appended in j order, so list index j-1 holds
                                    // target j.
                                    oTmpRENVETOButton.KeyTargets.Add(oTmpControlTarget);
                                }

                            }

                            // Keys already in the block were updated in place above, so only a new
                            // key needs appending.
                            if (bIsNew) MyTmpAddress.WirelessReceiverKey.Add(oTmpRENVETOButton);

                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress((z * 10) + 5 + (5 * i / intAddressCounts));
                        }

                        // The insert position is the count of stored blocks with a smaller
                        // AddressID, which keeps MyAddress sorted. With IDs 0 and 3 stored, a new
                        // ID 2 goes to index 1.
                        if (isNewAddress)
                        {
                            int newAddressID = MyTmpAddress.AddressID;
                            int InsertPosition = 0;
                            for (int j = 0; j < MyAddress.Count; j++)
                            {
                                if (newAddressID > MyAddress[j].AddressID)
                                {
                                    InsertPosition++;
                                }
                            }
                            MyAddress.Insert(InsertPosition, MyTmpAddress);
                        }

                    }
                }

                // Set only when every requested block was read without a failed send.
                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }

        //upload ifno to device
        public void UploadWireLessReceiverInfosToBuffer(string strDevName, int intDeviceType, int intActivePage, int num1, int num2, int num3)
        {
            // Same name format and intActivePage meaning as the read. num1 picks the one block
            // written unless restoring; num2 and num3 are not read.
            string strTmpRemark = strDevName.Split('\\')[1].Trim();
            string DevTmpNum = strDevName.Split('\\')[0].Trim();
            byte Modi_SubnetID = byte.Parse(DevTmpNum.Split('-')[0].ToString());
            byte Modi_DeviceID = byte.Parse(DevTmpNum.Split('-')[1].ToString());
            byte[] arraySendBuf = null;
            // When restoring, the remark part of the name is written first, and a failure stops
            // the upload.
            if (CsConst.isRestore)//如果为联机状态，需要获取最新的设备名称
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(Modi_SubnetID, Modi_DeviceID, strTmpRemark, intDeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                {
                    return;
                }
            }
            if (intActivePage == 0 || intActivePage == 1)
            {


                //更新地址码
                arraySendBuf = new byte[19];
                // The 16 address bytes go at offsets 3 to 18 of a 19-byte payload, and bytes 0 to
                // 2 stay zero.
                Array.Copy(ArrayAdress, 0, arraySendBuf, 3, 16);
                if (CsConst.mySends.AddBufToSndList(arraySendBuf, 57362, Modi_SubnetID, Modi_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else
                {
                    return;
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(1);
                //Modify the address control way
                if (WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial325.Contains<int>(intDeviceType))
                {
                    // Control way is written only for Special325 device types.
                    arraySendBuf = new byte[1];
                    arraySendBuf[0] = ControlWay;
                    if (CsConst.mySends.AddBufToSndList(arraySendBuf, 5817, Modi_SubnetID, Modi_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                    {
                        return;
                    }
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(2);
                //Modify the DimmingValue

                if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType))
                {
                    // The dimming value goes in byte 1 of a 2-byte payload, with byte 0 left at
                    // zero. This is skipped for Special2000 types.
                    arraySendBuf = new byte[2];
                    arraySendBuf[1] = DimmingValue;
                    if (CsConst.mySends.AddBufToSndList(arraySendBuf, 57570, Modi_SubnetID, Modi_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                    {
                        return;
                    }
                }

                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(3);
            }

            if (intActivePage == 0 || intActivePage == 2)
            {
                foreach (Address oTmpAddress in this.MyAddress)
                {
                    // A restore writes every block; otherwise only the block whose AddressID
                    // equals num1 is written.
                    if (oTmpAddress.AddressID == num1 || CsConst.isRestore)
                    {
                        if (!WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains<int>(intDeviceType))
                        {
                            // The mode payload has one byte per key in list order and then the
                            // AddressID, so 48 keys give 49 bytes.
                            arraySendBuf = new byte[oTmpAddress.WirelessReceiverKey.Count + 1];
                            for (int i = 0; i < oTmpAddress.WirelessReceiverKey.Count; i++)
                            {
                                arraySendBuf[i] = oTmpAddress.WirelessReceiverKey[i].Mode;

                            }
                            arraySendBuf[arraySendBuf.Length - 1] = Convert.ToByte(oTmpAddress.AddressID);

                            if (CsConst.mySends.AddBufToSndList(arraySendBuf, 57354, Modi_SubnetID, Modi_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                return;
                            }
                        }

                        // Dimmer flags are written only on restore. Each key packs IsDimmer into
                        // the upper nibble and SaveDimmer into the lower one, the same layout the
                        // button form sends with this command.
                        if (CsConst.isRestore)
                        {
                            arraySendBuf = new byte[oTmpAddress.WirelessReceiverKey.Count + 1];
                            for (byte i = 0; i < oTmpAddress.WirelessReceiverKey.Count; i++)
                            {
                                RENVETOButton oTmpRENVETOButton = oTmpAddress.WirelessReceiverKey[i];
                                arraySendBuf[i] = (byte)((oTmpRENVETOButton.IsDimmer << 4) + oTmpRENVETOButton.SaveDimmer);

                            }

                            arraySendBuf[arraySendBuf.Length - 1] = Convert.ToByte(oTmpAddress.AddressID);

                            if (CsConst.mySends.AddBufToSndList(arraySendBuf, 57654, Modi_SubnetID, Modi_DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains<int>(intDeviceType), DevicestrIP))
                            {
                                HDLUDP.TimeBetwnNext(50);
                            }
                            else
                            {
                                return;
                            }
                        }


                        for (int i = 0; i < oTmpAddress.WirelessReceiverKey.Count; i++)
                        {
                            {//上传按钮备注	
                                // Every key's remark is written, for Special2000 types too, and a
                                // failure ends the upload.
                                if (!oTmpAddress.WirelessReceiverKey[i].ModifyButtonRemark(Modi_SubnetID, Modi_DeviceID, intDeviceType, true, oTmpAddress.AddressID, DevicestrIP)) return;

                            }

                            if (CsConst.isRestore)
                            {
                                // Targets are written only on restore.
                                if (!oTmpAddress.WirelessReceiverKey[i].SaveTargetInfo(Modi_SubnetID, Modi_DeviceID, intDeviceType, true, oTmpAddress.AddressID, DevicestrIP)) return;
                            }

                            // Per-key progress is AddressID*10 plus up to 9. Key 24 of 48 in block
                            // 2 reports 240/48 + 20, which is 25.
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress((i * 10) / oTmpAddress.WirelessReceiverKey.Count + (oTmpAddress.AddressID * 10));
                        }
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(100);
        }

    }

}
